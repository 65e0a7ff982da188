/*
 * Holds one query for the fee statistics report. It forwards a list of area IDs and a date range
 * to Inf_clsRptCollectSocializedMedicineSvc and returns a totals table and a detail table through
 * out parameters. As elsewhere, a thrown exception is logged and turned into a return of 0.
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
     /// 功能:城镇度医费用统计
     /// 描述:查询未结账病人的费用统计
     /// </summary>
    class clsDcl_RptCollectSocializedMedicine : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDcl_RptCollectSocializedMedicine()
            : base()
        {

        }

        #region 城镇度医费用统计
        /// <summary>
        /// 城镇度医费用统计
        /// </summary>
        /// <param name="p_strAreaSocializedIDArr">统筹区id集合</param>
        /// <param name="p_strStartDate">开始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_dtDate">总金额数据集</param>
        /// <param name="p_dtDateDetial">明细数据集</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于等于0操作失败)</returns>
        public long m_lngQueryCityCollectSocialized(string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate
            , out DataTable p_dtDate, out DataTable p_dtDateDetial)
        {
            // Both tables start as null so the catch path can return with them assigned.
            p_dtDateDetial = null;
            p_dtDate = null;
            long m_lngRes = 0;
            Inf_clsRptCollectSocializedMedicineSvc m_objSvc = null;
            try
            {
                // The area array and date strings go through unchecked. What an empty or null
                // array, or a badly formed date, means is left to the service.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptCollectSocializedMedicineSvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngQueryCityCollectSocialized(base.objPrincipal,
                    p_strAreaSocializedIDArr, p_strStartDate, p_strEndDate, out p_dtDate, out p_dtDateDetial,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The service's code is returned as is.
                return m_lngRes;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the method then returns 0.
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
