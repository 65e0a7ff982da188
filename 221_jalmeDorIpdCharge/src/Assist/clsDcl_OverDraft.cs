/*
 * Forwards overdraft, cost and department requests from the inpatient charge screens to two remote
 * services obtained from clsServiceProxyFactory: Inf_clsHISZYNoTransation_Svc for lookups and
 * Inf_clsCharge for the four update, stop and save operations. Each method creates a fresh proxy
 * on every call and passes its arguments through unchanged with the global hjalriria ID. All but
 * m_lngNurseunitGetDept also pass objPrincipal, inherited from the base controller. Each method
 * returns the service's long result. Most wrap the call in try/catch, log the message through
 * clsLogText and return 0. m_lngNurseunitGetDept, m_lngStopPatientOverDraft and
 * m_lngSaveDeptOverDraftLimit have no handler, so their exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Charge.Svc;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Ipd.Charge.Assist
{
    /// <summary>
    /// Thin client over the inpatient query service and the charge service for overdraft data.
    /// Every call passes the current user principal and the global hjalriria ID, so results are
    /// always scoped to the logged-in hjalriria.
    /// </summary>
    public class clsDcl_OverDraft : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Asks the query service for overdraft records filtered by department ID, inpatient ID and
        /// the integer in-status, and hands them back through p_objOverDraftArr; this method does
        /// not inspect the array.
        /// </summary>
        public long m_lngGetOverDraftInfo(string p_strDeptID, string p_strInpatientId, int p_intInStatu, out clsOverDraftVO[] p_objOverDraftArr)
        {
            // The out value stays null if the
            // proxy cannot be created.
            p_objOverDraftArr = null;
            // The catch block never assigns lngRes, so a caller receives 0 after any caught
            // exception, whether it came from proxy creation or from the service call itself.
            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc objInpatient_Svc = null;
            try
            {
                objInpatient_Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                lngRes = objInpatient_Svc.m_lngGetOverDraftInfo(this.objPrincipal, p_strDeptID, p_strInpatientId, p_intInStatu, out p_objOverDraftArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                // Only the exception message is logged, prefixed with the service interface name;
                // the stack trace is not written and the exception is not rethrown.
                new clsLogText().LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + objException.Message);
            }
            finally
            {
                // This only drops the local reference; nothing else is done with the proxy before
                // the method returns.
                if (objInpatient_Svc != null)
                {
                    objInpatient_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Forwards the register ID and the prepay amount to the service's m_lngGetCost; this
        /// method does no arithmetic with the decimal and returns the table exactly as the service
        /// fills it.
        /// </summary>
        public long m_lngGetCost(string p_strRegisterID, decimal p_decPrepay, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc objInpatient_Svc = null;
            try
            {
                objInpatient_Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                lngRes = objInpatient_Svc.m_lngGetCost(this.objPrincipal, p_strRegisterID, p_decPrepay, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                // Same logging pattern as the other wrapped methods: message only, no rethrow, and
                // lngRes stays 0.
                new clsLogText().LogError("连接中间件(Inf_clsHISZYNoTransation_Svc)操作异常，" + objException.Message);
            }
            finally
            {
                if (objInpatient_Svc != null)
                {
                    objInpatient_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Returns clsBIHArea records for a find code and an employee ID; both strings are passed
        /// through without trimming or null checks.
        /// </summary>
        public long m_lngGetDeptInfo(string p_strFindCode, string p_strEmpID, out clsBIHArea[] p_objAreaArr)
        {
            p_objAreaArr = null;
            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc objInpatient_Svc = null;
            try
            {
                objInpatient_Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                lngRes = objInpatient_Svc.m_lngGetDeptInfo(this.objPrincipal, p_strFindCode, p_strEmpID, out p_objAreaArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + objException.Message);
            }
            finally
            {
                if (objInpatient_Svc != null)
                {
                    objInpatient_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Unlike the other methods, this one has no try/catch and sends no objPrincipal. Only the
        /// nurse-unit string and the hjalriria ID reach the service, and any exception propagates
        /// to the caller instead of being logged.
        /// </summary>
        public long m_lngNurseunitGetDept(string p_strEmpNurseunit, out jalmeDor.Base.ValueObject.clsDept[] p_objDept)
        {
            Inf_clsHISZYNoTransation_Svc objInpatient_Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
            return objInpatient_Svc.m_lngNurseunitGetDept(p_strEmpNurseunit, out p_objDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// This is the register-ID overload, which returns the history as a DataTable. The overload
        /// further down returns typed clsOverDraftVO records plus a department name.
        /// </summary>
        public long m_lngGetOverDraftHistory(string p_strRegisterID, out System.Data.DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc objInpatient_Svc = null;
            try
            {
                objInpatient_Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                lngRes = objInpatient_Svc.m_lngGetOverDraftHistory(objPrincipal, p_strRegisterID, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + objException.Message);
            }
            finally
            {
                if (objInpatient_Svc != null)
                {
                    objInpatient_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends a single clsOverDraftVO to the charge service unchanged. The result is whatever
        /// the service returns, or 0 when an exception is caught.
        /// </summary>
        public long m_lngUpdatePateintOverDraft(clsOverDraftVO p_objOverDraft)
        {
            long lngRes = 0;
            Inf_clsCharge objCharge_Svc = null;
            try
            {
                objCharge_Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                lngRes = objCharge_Svc.m_lngUpdatePateintOverDraft(this.objPrincipal, p_objOverDraft, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The log prefix names Inf_clsCharge, so failures on the write path can be told
                // apart in the log from those of the query service.
                new clsLogText().LogError("连接中间件Inf_clsCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (objCharge_Svc != null)
                {
                    objCharge_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Stops overdraft for one registration and records p_strOperaterID as given. There is no
        /// try/catch, so proxy or service failures are thrown to the caller rather than logged.
        /// </summary>
        public long m_lngStopPatientOverDraft(string p_strRegisterID, string p_strOperaterID)
        {
            Inf_clsCharge objCharge_Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
            return objCharge_Svc.m_lngStopPatientOverDraft(this.objPrincipal, p_strRegisterID, p_strOperaterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// p_intFlags is forwarded as-is; this method does not inspect it or choose a case from it.
        /// </summary>
        public long m_lngGetOverDraftHistory(string p_strID, string p_strInPatientId, out clsOverDraftVO[] p_objOverDraftArr, int p_intFlags, out string p_strDeptName)
        {
            // Both outputs start with defined values before the call: the department name as an
            // empty string and the array as null.
            p_strDeptName = "";
            p_objOverDraftArr = null;
            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc objInpatient_Svc = null;
            try
            {
                objInpatient_Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                lngRes = objInpatient_Svc.m_lngGetOverDraftHistory(objPrincipal, p_strID, p_strInPatientId, out p_objOverDraftArr, p_intFlags, out p_strDeptName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + objException.Message);
            }
            finally
            {
                if (objInpatient_Svc != null)
                {
                    objInpatient_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// No filter argument is sent, so the only scoping is the principal and the hjalriria ID
        /// added to every query.
        /// </summary>
        public long m_lngGetAllDeptInfo(out System.Data.DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc objInpatient_Svc = null;
            try
            {
                objInpatient_Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                lngRes = objInpatient_Svc.m_lngGetAllDeptInfo(objPrincipal, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + objException.Message);
            }
            finally
            {
                if (objInpatient_Svc != null)
                {
                    objInpatient_Svc = null;
                }
            }
            return lngRes;

        }
        /// <summary>
        /// Returns the table that the service's m_lngGetDeptPayTypeOverDraftSet builds for
        /// p_strDeptId; the DataTable reaches the caller without any post-processing.
        /// </summary>
        public long m_lngGetDeptPayTypeOverDraftSet(string p_strDeptId, out System.Data.DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc objInpatient_Svc = null;
            try
            {
                objInpatient_Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                lngRes = objInpatient_Svc.m_lngGetDeptPayTypeOverDraftSet(objPrincipal, p_strDeptId, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + objException.Message);
            }
            finally
            {
                if (objInpatient_Svc != null)
                {
                    objInpatient_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends the whole list to the service in one call, without a null or empty check. With no
        /// try/catch, a failure surfaces as an exception and not as a 0 return.
        /// </summary>
        public long m_lngSaveDeptOverDraftLimit(List<clsDeptOverDraftLimit_VO> p_glsDeptOverDraftLimitVo)
        {
            Inf_clsCharge objCharge_Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
            return objCharge_Svc.m_lngSaveDeptOverDraftLimit(objPrincipal, p_glsDeptOverDraftLimitVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Takes the same list type as m_lngSaveDeptOverDraftLimit but calls the service's
        /// save-and-update operation. Exceptions are caught and logged, and the method then returns
        /// 0.
        /// </summary>
        public long m_lngSaveAndUpdateDeptOverDraftLimit(List<clsDeptOverDraftLimit_VO> p_glsDeptOverDraftLimitVo)
        {
            long lngRes = 0;
            Inf_clsCharge objCharge_Svc = null;
            try
            {
                objCharge_Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                lngRes = objCharge_Svc.m_lngSaveAndUpdateDeptOverDraftLimit(objPrincipal, p_glsDeptOverDraftLimitVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsCharge)操作异常，" + objException.Message);
            }
            finally
            {
                if (objCharge_Svc != null)
                {
                    objCharge_Svc = null;
                }
            }
            // Returns the charge service's result unchanged, or 0 if the catch block ran.
            return lngRes;
        }
    }
}
