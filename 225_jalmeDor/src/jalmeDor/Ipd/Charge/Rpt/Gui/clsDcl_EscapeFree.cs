/*
 * Serves two date-range reports from the escape-fee query service. One lists the ward and bed of
 * patients over a period; the other gives statistics on patients recorded as having escaped their
 * charges. Both methods take the same steps: clear the out table, create a new
 * Inf_clsEscapeFreeQuerySvc proxy, and call it with objPrincipal first and the hjalriria ID last.
 * Any exception is logged and swallowed, and the method returns the service's code, or 0 after a
 * failure.
 */
using System;
using System.Data;
using jalmeDor;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Both queries take start and end date strings and pass them to the service unchanged, so
    /// their format is whatever the service expects. Results are scoped to the current hjalriria.
    /// </summary>
    class clsDcl_EscapeFree:jalmeDor.Base.Gui.clsDomainController_Base
    {


        #region 根据查询条件一段时间内食宿的病人所在病区、病床
        /// <summary>
        /// 根据查询条件一段时间内食宿的病人所在病区、病床
        /// </summary>
        public long m_lngEscapePart(string p_strStartDate, string p_strEndDate,out DataTable p_dtbReulst)
        {
            p_dtbReulst = null;
            long lngRes = 0;

            Inf_clsEscapeFreeQuerySvc svcQuery = null;

            try
            {
                svcQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEscapeFreeQuerySvc>();
                // The dates are not checked on this side. Any exception the service raises for a
                // bad date is caught below, and the method returns 0.
                lngRes = svcQuery.m_lngEscapePart(objPrincipal, p_strStartDate, p_strEndDate, out p_dtbReulst, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEscapeFreeQuerySvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (svcQuery != null)
                {
                    svcQuery = null;
                }
            }

            return lngRes;
        }
        #endregion

        #region 逃费患者统计信息

        /// <summary>
        /// 根据条件查询逃费患者统计数据
        /// </summary>
        public long m_lngGetEscapeChargeRpt(string p_strStartDate, string p_strEndDate,  out DataTable p_dtbReulst)
        {
            p_dtbReulst = null;
            long lngRes = 0;

            Inf_clsEscapeFreeQuerySvc svcQuery = null;

            try
            {
                svcQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEscapeFreeQuerySvc>();
                // The argument order and error handling match m_lngEscapePart; only the service
                // method differs. Both reports can therefore be run over the same date range, in
                // either order.
                lngRes = svcQuery.m_lngGetEscapeChargeRpt(objPrincipal, p_strStartDate, p_strEndDate, out p_dtbReulst,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEscapeFreeQuerySvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (svcQuery != null)
                {
                    svcQuery = null;
                }
            }

            return lngRes;
        }
        #endregion


    }

}
