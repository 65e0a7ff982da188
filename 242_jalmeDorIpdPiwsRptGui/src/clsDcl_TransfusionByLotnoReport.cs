/*
 * Wraps the middleware calls behind the report controller: department and store room lookups and
 * the report rows go through Inf_clsPutMedicineReport_SVC, the ward list through
 * Inf_clsBIHNoTransation. Each method presets its out value to null, creates a proxy, passes the
 * inherited objPrincipal and the current hjalriria ID along with the caller's arguments, and
 * returns the service's status. The proxy reference is dropped in finally.
 */
using System;
using System.Data;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Piws.Rpt.Gui;

namespace jalmeDor.Ipd.Piws.Rpt.Gui
{
    /// <summary>
    /// Each call creates a new service proxy. Exceptions are logged and not rethrown, and the
    /// method then returns 0 (m_lngGetNurseUnitInfo returns -1).
    /// </summary>
    internal class clsDcl_TransfusionByLotnoReport : clsDomainController_Base
    {
        internal long m_lngGetDeptIDForStore(string p_strStorageID, out string p_strDeptID)
        {
            long m_lngRes = 0;
            // C# requires the out value to be assigned on every path; presetting it means callers
            // see null when proxy creation throws.
            p_strDeptID = null;
            Inf_clsPutMedicineReport_SVC m_objSvc = null;

            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();
                // The current hjalriria ID is always passed as the last argument.
                m_lngRes = m_objSvc.m_lngGetDeptIDForStore(objPrincipal, p_strStorageID, out p_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                // Only exp.Message is logged; the stack trace and exception type are not recorded.
                clsLogText objLogin = new clsLogText();
                objLogin.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + exp.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    // Setting the local to null only drops the reference; nothing is closed or
                    // disposed here.
                    m_objSvc = null;
                }
            }

            // The controller's wrapper ignores this value, so its callers learn of failure only
            // from a null out value.
            return m_lngRes;
        }

        internal long m_lngGetDrugStoreRoomName(string p_strStorageID, out string p_strStorageName)
        {
            long m_lngRes = 0;
            p_strStorageName = null;
            Inf_clsPutMedicineReport_SVC m_objSvc = null;

            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();
                m_lngRes = m_objSvc.m_lngGetDrugStoreRoomName(objPrincipal, p_strStorageID, out p_strStorageName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogin = new clsLogText();
                objLogin.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + exp.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }

            return m_lngRes;
        }

        internal long m_lngGetTransfusionByLotnoReport(string p_strDrugStoreDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strNurseUnit, string str9003, string str9004, string str9005, string str9006, out DataTable p_dtbReport)
        {
            long m_lngRes = 0;
            p_dtbReport = null;
            Inf_clsPutMedicineReport_SVC m_objSvc = null;

            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();
                // The dates and the four parameter strings are forwarded unchanged; no range or
                // emptiness check happens at this layer.
                m_lngRes = m_objSvc.m_lngGetTransfusionByLotnoReport(objPrincipal, p_strDrugStoreDeptID, p_dtmBegin, p_dtmEnd, p_strNurseUnit, str9003,str9004,str9005,str9006,out p_dtbReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogin = new clsLogText();
                objLogin.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + exp.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            // When the proxy cannot be created, p_dtbReport stays null while the status stays 0.
            return m_lngRes;
        }

        /// <summary>
        /// 获取病区信息
        /// </summary>
        /// <param name="p_dtbUnit"></param>
        /// <returns></returns>
        internal long m_lngGetNurseUnitInfo(out DataTable p_dtbUnit)
        {
            long m_lngRes = 0;
            // The table starts as null; the service call is expected to fill
            // it.
            p_dtbUnit = null;
            // Uses a different contract from the other three methods.
            Inf_clsBIHNoTransation m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // The controller expects the returned table to have deptname_vchr and deptid_chr
                // columns.
                m_lngRes = m_objSvc.m_lngGetAllArea(objPrincipal, out p_dtbUnit, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogin = new clsLogText();
                objLogin.LogError("连接中间件clsBIHNoTransation)操作异常，" + exp.Message);
                // Only this method reports a caught exception as -1; the controller checks the
                // table for null instead of this status.
                m_lngRes = -1;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }
    }
}
