/*
 * Groups the GUI entry points for several unrelated report queries: the finance workload report,
 * the drug pick-up summary, department and employee lists, the ride-subsidy statistic, a local
 * setting lookup and the hjalriria name. The methods talk to five different service interfaces
 * (Inf_clsReportSvc, Inf_clsSvcChargeReportByDept, Inf_clsReport, Inf_clsReportQuerySvc and
 * Inf_clsReportZY_Svc), so each one creates its own proxy type rather than sharing one. They share
 * no state and can be called in any order. Results come back through out or ref parameters beside
 * the returned code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller for several report services. Each method creates a service proxy and makes one
    /// call, passing the current hjalriria's ID as the last argument. Any exception becomes a logged
    /// error and a return value of 0.
    /// </summary>
    public class clsDclReport : clsDomainController_Base
    {

        #region 财务工作量统计 Rpt_ControlFinanceworkload
        /// <summary>
        /// Start date, end date and department ID go to the service unchanged and in that order.
        /// p_dtbData stays null if the proxy cannot be created.
        /// </summary>
        public long m_lngGetFinanceWorkLoadRpt(string p_strStartDate, string p_strEndDate, string p_strDeptID,
                                                       out DataTable p_dtbData)
        {
            p_dtbData = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsReportSvc proxy = null;
            try
            {
                proxy =
            clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReportSvc>();
                // objPrincipal is inherited from the base controller, and every method in this
                // class passes it as the service's first argument.
                lngRes = proxy.m_lngGetFinanceWorkLoadRpt(objPrincipal, p_strStartDate, p_strEndDate, p_strDeptID, out p_dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }
        #endregion

        #region 领药情况汇总 　rpt_ch_ZyDrugPickinfo_SumUp
        /// <summary>
        /// dtCharge is set to an empty DataTable before the try. If proxy creation throws, the
        /// caller therefore receives an empty table instead of null, unlike the other methods here.
        /// </summary>
        public long m_lngGetRptPayoffCharge(string BeginDate, string EndDate, string EmpID, out DataTable dtCharge)
        {
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsReportSvc proxy = null;
            dtCharge = new DataTable();
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReportSvc>();
                // Once the call completes, the out argument replaces the empty table set above.
                lngRes = proxy.m_lngGetRptPayoffCharge(objPrincipal, BeginDate, EndDate, EmpID, out dtCharge, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }

        #endregion

        #region 科室信息



        /// <summary>
        /// 功能：获取科室列表
        /// 创建时间：2012-10-12
        /// </summary>
        /// <returns>返回科室表</returns>
        public long m_lngDclGetDepartInfo(ref DataTable dtResult)
        {
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsSvcChargeReportByDept proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsSvcChargeReportByDept>();
                // dtResult is passed by ref, so whatever the service leaves in it comes back to
                // the caller. If proxy creation throws, the caller's table is returned untouched.
                lngRes = proxy.m_lngGetDepartInfo(objPrincipal, ref dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }
        #endregion

        #region 业务员信息

        /// <summary>
        /// 功能：获取业务员信息
        /// 创建时间：2012-10-12
        /// </summary>
        public long m_lngDclGetEmployee(out DataTable dt)
        {
            long lngRes = 0;
            dt = null;
            global::Ipd.Charge.Rpt.Svc.Inf_clsReport proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReport>();
                // This method uses Inf_clsReport rather than Inf_clsReportSvc. dt stays null if
                // proxy creation fails.
                lngRes = proxy.m_lngGetEmployee(objPrincipal, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }

        #endregion

        #region 医院通：乘车补贴金统计表

        /// <summary>
        /// 功能：统计医院通：乘车补贴金统计表
        /// 创建时间：2012-10-15
        /// </summary>
        public long m_lngDclYYT_CCBXJ(List<clsYYTVO_CCBXJ> p_lstCCBXJVO)
        {
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsReportQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReportQuerySvc>();
                // The list is handed to the service as it is, and no table comes back. The long
                // result is the only value this method itself returns.
                lngRes = proxy.m_lngYYT_CCBXJ(objPrincipal, p_lstCCBXJVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }

        #endregion 医院通：乘车补贴金统计表

        #region 从clsLocalSettingQuerySvc中复制上来的
        public long m_lngDclGetLocalSetting(string p_strIP, string p_strKey, ref string p_strVal)
        {
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsReportQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReportQuerySvc>();
                // p_strIP and p_strKey are forwarded unchanged; nothing here checks the IP format.
                // p_strVal is passed by ref, so a value the caller sets beforehand is what it gets
                // back if proxy creation throws.
                lngRes = proxy.m_lngGetLocalSetting(objPrincipal, p_strIP, p_strKey, ref p_strVal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }
        #endregion 从clsLocalSettingQuerySvc中复制上来的
        #region 住院念生保人的院名
        public long m_lngDclGetHjalririaName(ref string s)
        {
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsReportZY_Svc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReportZY_Svc>();
                // Like p_strVal above, s is passed by ref. It keeps the caller's value if proxy
                // creation throws, and otherwise holds whatever the service left in it.
                lngRes = proxy.m_lngGetHjalririaName(objPrincipal, ref s, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsReportSvc)操作异常，" + ex.Message);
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
