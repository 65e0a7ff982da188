/*
 * Wraps the remote calls for reviewing medical-record applications. It fetches pending
 * modification applications and non-rejected case applications, and it passes, rejects or
 * batch-updates them. Every method follows the same pattern: it builds a service proxy through
 * clsServiceProxyFactory, adds the hjalriria ID from clsGlobalValueTool, and, where the call needs
 * them, the logged-in employee's ID, department code or default IPD ID. It then forwards the call
 * and returns the service's long result. Any exception is logged and swallowed, including one
 * raised because the global settings are not loaded, so callers see 0. The class keeps no state
 * between calls, so the methods can be used in any order.
 */
using System;
using System.Data;
using System.Windows;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using System.Windows.Forms;
using System.Collections.Generic;
using Emr.EditorToolValueObject;

namespace WpfControlLib.DataDomain
{
    public class clsEmrAcrossBorrowDeptDomain
    {
        /// <summary>
        /// 获取待审数据
        /// </summary>
        public long m_lngGetEMRModificationApp(out DataTable p_dtbResult)
        {
            // p_dtbResult is an out parameter, so it must be assigned before any exit; null is
            // what the caller receives if the proxy cannot be created or the call throws.
            p_dtbResult = null;
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc objSer = null;
            try
            {
                DataTable tempDt = new DataTable();
                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc>();
                // Pending items are scoped by hjalriria, the logged-in employee and that employee's
                // default IPD ID.
                lngRes = objSer.m_lngGetEMRModificationApp(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, 
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID, 
                    out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // The exception is logged rather than rethrown, so a failure shows up only as
                // lngRes still being 0 and p_dtbResult still being null.
                objLog.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSer != null)
                {
                    // Clearing the local only drops the reference; each call builds a new proxy,
                    // so nothing is reused from one call to the next.
                    objSer = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 通过或拒绝病历申请的病历
        /// </summary>
        /// <param name="RID">主键</param>
        /// <param name="PassType">类型</param>
        public long m_lngIsPass(string RID, bool PassType,string p_strNoPassReason=null)
        {
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc_Motify objSer = null;
            try
            {
                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc_Motify>();
                // p_strNoPassReason defaults to null, so a pass call can leave it out, and it is
                // forwarded unchanged whatever PassType is. Unlike m_lngCaseIsPass, no employee ID
                // is sent.
                lngRes = objSer.m_lngIsPass(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, RID, PassType, p_strNoPassReason);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSer != null)
                {
                    objSer = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 未拒绝的病历申请
        /// </summary>
        public long m_lngCheckoutApp(out List<clsCaseApplyVO> lstCaseApplyVO)
        {
            long lngRes = 0;
            // This is set before the try so the out parameter is already assigned when reading the
            // global employee below throws.
            lstCaseApplyVO = null;
            Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc_Motify objSer = null;
            try
            {
                DataTable tempDt = new DataTable();
                // Applications are scoped by the employee's department code, where
                // m_lngGetEMRModificationApp uses the default IPD ID. These globals are read
                // before the proxy exists, so a missing employee object throws here and the method
                // returns 0.
                string loginEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                string strDeptId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strDEPTCODE_CHR;

                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc_Motify>();
                lngRes = objSer.m_lngCheckoutApp(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                    loginEmpId, 
                    strDeptId, 
                    out lstCaseApplyVO);
            }
            catch(Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSer != null)
                {
                    objSer = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Passes or rejects one application identified by RID. Unlike m_lngIsPass, it also sends
        /// the logged-in employee's ID. It carries no reason text; m_lngCaseIsNoPass is the variant
        /// that carries one.
        /// </summary>
        public long m_lngCaseIsPass(
            string RID, 
            bool PassType)
        {
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc_Motify objSer = null;
            try
            {
                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc_Motify>();
                string loginEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                lngRes = objSer.m_lngCaseIsPass(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, RID, PassType, loginEmpId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSer != null)
                {
                    objSer = null;
                }
            }
            return lngRes;
        }

        /// <summary> 
        /// 未通过标记：刷新状态、保存原因
        /// </summary>
        public long m_lngCaseIsNoPass(string RID, string p_strReason)
        {
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc_Motify objSer = null;
            try
            {
                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc_Motify>();
                string loginEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                // The reason is sent together with RID and the logged-in employee's ID; a null or
                // empty reason is forwarded as it is.
                lngRes = objSer.m_lngCaseIsNoPass(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, RID, p_strReason, loginEmpId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSer != null)
                {
                    objSer = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// Applies one pass/reject flag to every ID in m_objCaseSeqID in a single service call. The
        /// list is forwarded as given, so how empty lists or duplicate IDs are handled is up to the
        /// service.
        /// </summary>
        public long m_lngUpdateCaseStatus(List<string> m_objCaseSeqID, bool PassType)
        {
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc_Motify objSer = null;
            try
            {
                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc_Motify>();
                string loginEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                lngRes = objSer.m_lngUpdateCaseStatus(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_objCaseSeqID, PassType, loginEmpId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSer != null)
                {
                    objSer = null;
                }
            }
            // Returns 0 if the global hjalriria or employee object is not loaded, because the
            // NullReferenceException raised when reading them is caught above.
            return lngRes;
        }
    }
}
