/*
 * Fetches pharmacy report tables for a date range from a remote query service, returning a count
 * and filling a DataTable through an out parameter. Both methods follow the same pattern: create a
 * proxy, call the service, log and swallow any exception, then drop the proxy reference. A failed
 * call shows up only as a return value of 0, so callers must check the result rather than expect
 * an exception.
 */
using System;
using jalmeDor;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    /// <summary>
    /// Each call creates a new service proxy and passes the caller principal and the current
    /// hjalriria ID.
    /// </summary>
    class clsDclHisMed2Rpt : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public long GetMed2icineByDate(string p_strBegin, string p_strEnd, out DataTable p_dtResult)
        {
            // Assigned first so the out parameter is set on every path, including when proxy
            // creation throws.
            p_dtResult = null;
            long m_lngcount = 0;
            global::Ipd.Pharmacy.Rpt.Svc.Inf_clsAreaMed2Query m_service = null;
            try
            {
                m_service = clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsAreaMed2Query>();
                // The hjalriria ID comes from global settings, not from a parameter.
                m_lngcount = m_service.GetMed2icineByDate(objPrincipal,p_strBegin, p_strEnd, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The error is written to the text log and not rethrown, so the method still
                // returns normally.
                jalmeDor.Pub.Utility.clsLogText trackLog_log = new jalmeDor.Pub.Utility.clsLogText();
                trackLog_log.LogError("连接中间件clsAreaMed2Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_service != null)
                {
                    m_service = null;
                }
            }
            // Holds the service's return value, or 0 if the call failed before it could be
            // assigned.
            return m_lngcount;
        }
        /// <summary>
        /// 查询所有药剂房退药统计
        /// </summary>
        public long GetWithdrawMedicineByDate(string p_strBegin, string p_strEnd,string p_strMedType, out DataTable p_dtResult)
        {
            long m_lngcount=0;
            p_dtResult = null;
            global::Ipd.Pharmacy.Rpt.Svc.Inf_clsAreaMed2Query m_service = null;
            try
            {
                m_service = clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsAreaMed2Query>();
                // Passes the medicine type filter on and calls the service's
                // GetChargeMedDetailByDate.
                m_lngcount = m_service.GetChargeMedDetailByDate(objPrincipal,p_strBegin, p_strEnd,p_strMedType, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText trackLog_log = new jalmeDor.Pub.Utility.clsLogText();
                trackLog_log.LogError("连接中间件clsAreaMed2Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_service != null)
                {
                    m_service = null;
                }
            }

            // A zero here can mean a failed call or a zero result from the service; the two cases
            // are not told apart.
            return m_lngcount;

        }
    }
}
