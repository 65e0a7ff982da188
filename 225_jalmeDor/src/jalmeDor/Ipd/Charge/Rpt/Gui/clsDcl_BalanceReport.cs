/*
 * Runs two balance report queries against Inf_clsBalanceReportQuerySvc for a string date range.
 * Each call creates a new proxy and passes the inherited objPrincipal and the current hjalriria
 * ID. Exceptions are logged with their message, and the method then returns 0.
 */
using System;
using System.Data;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsDcl_BalanceReport : clsDomainController_Base
    {
        /// <summary>
        /// Returns a single table. p_dtbData stays null if proxy creation throws.
        /// </summary>
        public long m_lngGetPreBalanceReport(string p_strStartDate, string p_strEndDate, out DataTable p_dtbData)
        {
            p_dtbData = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsBalanceReportQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsBalanceReportQuerySvc>();
                lngRes = proxy.m_lngGetPreBalanceReport(objPrincipal, p_strStartDate, p_strEndDate, out p_dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsBalanceReportQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Returns two tables from one service call, p_dtbCharge and p_dtbPayment. Both are set to
        /// null first because an out parameter must be assigned before the method returns,
        /// including on the catch path. They remain null if the proxy cannot be created.
        /// </summary>
        public long lngGetIncomeBalanceReport(string p_strStartDate, string p_strEndDate, out DataTable p_dtbCharge, out DataTable p_dtbPayment)
        {
            p_dtbCharge = null;
            p_dtbPayment = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsBalanceReportQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsBalanceReportQuerySvc>();
                lngRes = proxy.lngGetIncomeBalanceReport(objPrincipal, p_strStartDate, p_strEndDate, out p_dtbCharge, out p_dtbPayment, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsBalanceReportQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }
    }
}
