/*
 * Forwards department-group edits and reads from the department mapping form to the charge
 * dictionary update and query services. Each public method creates its own service proxy, passes
 * its arguments plus the hjalriria ID taken from global state, and then drops the proxy reference.
 * Update methods return the service's long result. Read methods hand back data through out
 * parameters. Set_GUI_Apperance binds the controller to its form and is the only place the form
 * field is set.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

using jalmeDor;
using jalmeDor.Opd;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Charge.Dict.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Dict.Gui
{
    /// <summary>
    /// Each call opens its own service proxy and passes the current hjalriria ID, which is read from
    /// global state at call time. A service exception is logged with its message only and never
    /// reaches the caller.
    /// </summary>
    public class clsClt_DeptMapping : clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance, so it stays null until that method has run.
        /// </summary>
        private frmDeptMapping m_objViewer;

        public clsClt_DeptMapping()
        {
        }

        public override void  Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class is given the form before the cast below. If the cast then fails, the
            // base has already been bound.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Throws InvalidCastException when the form passed in is not a frmDeptMapping.
            this.m_objViewer = (frmDeptMapping)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 添加部门组（部门对照）
        /// </summary>
        public long m_lngAddDeptGroup(clsDeptGroupVO objDeptgroupVo)
        {
            // Stays 0 when an exception is caught, so callers get 0 for a failed connection or
            // call.
            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Update CltQueryObj = null;
            try
            {
                CltQueryObj = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                // The global hjalriria object is read inside the try. If it is null, the
                // NullReferenceException is caught and logged like a service error, and 0 is
                // returned.
                lngRes = CltQueryObj.m_lngAddDeptGroup(objDeptgroupVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Only ex.Message is logged, so the stack trace and inner exception are not
                // recorded.
                objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + ex.Message);
            }
            finally
            {
                if (CltQueryObj != null)
                {
                    // This only clears the local reference. The proxy is not closed or disposed
                    // here, and the value is already in lngRes, so this does not affect the
                    // result.
                    CltQueryObj = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sends the group ID and new values for the current hjalriria. Returns 0 when an exception
        /// is caught.
        /// </summary>
        public long m_lngModifyDeptGroup(string p_strGroupID, clsDeptGroupVO objDeptgroupVo)
        {
            // This proxy is created before the try, so a failure to create it reaches the caller
            // instead of being logged. It is the proxy that makes the modify call below.
            Inf_clsSvc_ChargeDict_Update CltQueryObj = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Update objDictquerydal = null;
            try
            {
                // A second proxy is created here. Its reference is cleared in the finally block,
                // and the modify call goes through CltQueryObj.
                objDictquerydal = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                // The group ID chooses the record to change. The new values come from the value
                // object.
                lngRes = CltQueryObj.m_lngModifyDeptGroup(p_strGroupID, objDeptgroupVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + ex.Message);
            }
            finally
            {
                // This clears only the second proxy's reference. CltQueryObj from outside the try
                // is left as it was.
                if (objDictquerydal != null)
                {
                    objDictquerydal = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Deletes the group identified by the ID for the current hjalriria. Returns 0 when an
        /// exception is caught.
        /// </summary>
        public long m_lngDelDeptGroupRecord(string p_strGroupID)
        {
            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Update CltQueryObj = null;
            try
            {
                CltQueryObj = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                // The hjalriria ID is sent with the group ID, so the delete is scoped to the
                // current hjalriria.
                lngRes = CltQueryObj.m_lngDelDeptGroupRecord(p_strGroupID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + ex.Message);
            }
            finally
            {
                if (CltQueryObj != null)
                {
                    CltQueryObj = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Deletes several group entries in one service call. Returns the service result, or 0 when
        /// an exception is caught.
        /// </summary>
        public long m_lngDeleteEntryBatch(List<clsDeptGroupVO> p_lstDeptGroup)
        {
            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Update CltQueryObj = null;
            try
            {
                CltQueryObj = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                // The whole list goes in one request. An empty or null list is passed through as
                // is, and the service decides how to handle it.
                lngRes = CltQueryObj.m_lngDeleteEntryBatch(p_lstDeptGroup, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + ex.Message);
            }
            finally
            {
                if (CltQueryObj != null)
                {
                    CltQueryObj = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Reads all groups for the current hjalriria.
        /// </summary>
        public void m_mthGetDeptGroup(out List<clsDeptGroupVO> p_lstDeptGroup)
        {
            // The out parameter is set to null first so it has a value even if proxy creation
            // throws before the service call.
            p_lstDeptGroup = null;
            // The service status is stored here but not returned. Callers can only tell success
            // from failure by looking at the out list.
            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Query CltQueryObj = null;
            try
            {
                CltQueryObj = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // This overload sends only the hjalriria ID, so no type filter is applied.
                lngRes = CltQueryObj.m_lngGetDeptGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstDeptGroup);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (CltQueryObj != null)
                {
                    CltQueryObj = null;
                }
            }
        }

        /// <summary>
        /// Same as the overload without p_strType, with the type sent to the service ahead of the
        /// hjalriria ID.
        /// </summary>
        public void m_mthGetDeptGroup(string p_strType, out List<clsDeptGroupVO> p_lstDeptGroup)
        {
            // Set to null up front for the same reason as in the overload without p_strType.
            p_lstDeptGroup = null;
            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Query CltQueryObj = null;
            try
            {
                CltQueryObj = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // p_strType is passed through unchanged, and the service interprets it.
                lngRes = CltQueryObj.m_lngGetDeptGroup(p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstDeptGroup);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (CltQueryObj != null)
                {
                    CltQueryObj = null;
                }
            }
        }

        /// <summary>
        /// Adds one entry for the current hjalriria. Returns 0 when an exception is caught.
        /// </summary>
        public long m_lngInsertSingelEntry(clsDeptGroupVO objDeptgroupVo)
        {
            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Update CltQueryObj = null;
            try
            {
                CltQueryObj = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                // The whole value object goes to the service in one call, together with the
                // current hjalriria ID.
                lngRes = CltQueryObj.m_lngInsertSingelEntry(objDeptgroupVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + ex.Message);
            }
            finally
            {
                if (CltQueryObj != null)
                {
                    CltQueryObj = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the current hjalriria's department list as a DataTable. The service status is not
        /// returned to the caller.
        /// </summary>
        public void m_mthGetDeptList(out DataTable p_dtbResult)
        {
            // Set to null first, so a failed call leaves the caller with null rather than an unset
            // table.
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Query CltQueryObj = null;
            try
            {
                CltQueryObj = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // lngRes holds the service status, but the method returns void, so the status goes
                // no further.
                lngRes = CltQueryObj.m_lngGetDeptList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (CltQueryObj != null)
                {
                    CltQueryObj = null;
                }
            }
        }

        /// <summary>
        /// Reads the departments in one group for the current hjalriria into p_lstDept. If an
        /// exception is caught before the service sets the list, it stays null.
        /// </summary>
        public void m_mthGetDeptGroupEntry(string p_strGroupID, out List<clsDepartmentVO> p_lstDept)
        {
            p_lstDept = null;
            Inf_clsSvc_ChargeDict_Query CltQueryObj = null;
            try
            {
                CltQueryObj = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // The service's return value is not stored, so the only outcome the caller sees is
                // the list.
                CltQueryObj.m_lngGetDeptGroupEntry(p_strGroupID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstDept);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // A query failure is logged with the query service's message prefix. The caller is
                // not told.
                objLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (CltQueryObj != null)
                {
                    CltQueryObj = null;
                }
            }
        }
    }
}
