/*
 * Holds one query for the city patient statistics report. It sends a list of area IDs, a date
 * range and three extra filters to Inf_clsRptCollectSocializedMedicineSvc and gets back three
 * tables: totals, details and bed information. The flow matches the other report controllers: null
 * the outputs, build a proxy, call with base.objPrincipal and the current hjalriria's ID, return
 * the service code, and log any exception before returning 0.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.Utility;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 功能:城镇度医病人统计
    /// 描述:查询城镇度医病人统计
    /// </summary>
    class clsDcl_RptCitySocializedMedicine : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDcl_RptCitySocializedMedicine()
            : base()
        {

        }

        #region 城镇度医病人统计
        /// <summary>
        /// 城镇度医病人统计
        /// </summary>
        /// <param name="p_strAreaSocializedIDArr">统筹区id集合</param>
        /// <param name="p_strStartDate">开始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_dtDate">总金额数据集</param>
        /// <param name="p_dtDateDetial">明细数据集</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于等于0操作失败)</returns>
        public long m_lngQueryCitySocialized(string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, out DataTable p_dtDateDetial, out DataTable p_dtbBedInfo, bool m_bolFylb, string m_strPIdentity, string m_strTxcw)
        {
            // The bed-information table is the third output alongside totals and details. All
            // three start as null so the catch path can return with them assigned.
            p_dtDate = null;
            p_dtbBedInfo = null;
            p_dtDateDetial = null;
            long m_lngRes = 0;

            // This uses the same service interface as clsDcl_RptCollectSocializedMedicine but
            // calls its m_lngQueryCitySocialized member.
            Inf_clsRptCollectSocializedMedicineSvc m_objSvc = null;
            try
            {
                // m_bolFylb, m_strPIdentity and m_strTxcw are passed through untouched. The
                // hjalriria ID is appended after them as the last argument.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptCollectSocializedMedicineSvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngQueryCitySocialized(base.objPrincipal, p_strAreaSocializedIDArr,
                    p_strStartDate, p_strEndDate, out p_dtDate, out p_dtDateDetial,out p_dtbBedInfo, m_bolFylb, m_strPIdentity, m_strTxcw,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The service's code is passed back unchanged, so a value of 0 or below from the
                // service also means failure.
                return m_lngRes;
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their message only, and the method then returns 0.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptCollectSocializedMedicineSvc)操作异常，" + ex.Message);
                return 0;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }
     
        #endregion
    }
}
