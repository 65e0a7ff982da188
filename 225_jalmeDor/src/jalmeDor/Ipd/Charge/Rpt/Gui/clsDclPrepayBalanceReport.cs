/*
 * Wraps three prepay-checkout report queries for the GUI. Each method creates an
 * Inf_clsPrepayCheckoutSvc proxy through clsServiceProxyFactory, forwards its date range and the
 * current hjalriria ID from clsGlobalValueTool, and returns the service's long result. No state is
 * kept between calls, so the methods can be called in any order. Exceptions are caught, logged
 * through clsLogText with the exception message appended, and the method then returns 0.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsDclPrepayBalanceReport : clsDomainController_Base
    {
        # region 预交金日结算报表: 按操作员统计工作量

        /// <summary>
        /// The dates are passed as strings exactly as given, and nothing here parses or checks
        /// them. The principal handed to the service is a local null, not the inherited
        /// objPrincipal.
        /// </summary>
        public long GetPrepayBalanceInfoByDate(string p_strStartDate, string p_strEndDate, out DataTable p_dtResult)
        {
            IPrincipal principal = null;
            p_dtResult = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayCheckoutSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayCheckoutSvc>();
                lngRes = proxy.GetPrepayBalanceInfoByDate(principal, p_strStartDate, p_strEndDate, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPrepayCheckoutSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }
        #endregion

        #region 交接后未结明细表
        /// <summary>
        /// Unlike its neighbours, this call sends no principal. intMark is forwarded untouched, and
        /// the service's text result comes back through p_strInfo, which stays null if the proxy
        /// cannot be created.
        /// </summary>
        public long GetChargeNoBalance(string p_strStartDate, string p_strEndDate, int intMark, out string p_strInfo)
        {
            p_strInfo = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayCheckoutSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayCheckoutSvc>();
                lngRes = proxy.m_lngGetChargeNoBalance(p_strStartDate, p_strEndDate, intMark, out p_strInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPrepayCheckoutSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;

        }
        #endregion

        #region 退预交金日结算报表

        /// <summary>
        /// Same shape as GetPrepayBalanceInfoByDate, including the null local principal, but it
        /// calls the service's GetPrepayBalanceRemarkByDate for the refund report.
        /// </summary>
        public long GetPrepayBalanceRemarkByDate(string p_strStartDate, string p_strEndDate, out DataTable p_dtResult)
        {
            p_dtResult = null;
            IPrincipal principal = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayCheckoutSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayCheckoutSvc>();
                lngRes = proxy.GetPrepayBalanceRemarkByDate(principal, p_strStartDate, p_strEndDate, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPrepayCheckoutSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }
        #endregion
    }
}
