/*
 * Forwards report-design requests from the GUI to two middleware service classes, one for updates
 * and one for queries. Every method follows one pattern: build a fresh service instance through
 * clsObjectGenerator, make one call, return the service's long result, and dispose the instance in
 * finally. Exceptions are logged through clsLogText and swallowed, so callers see only the
 * starting result 0 and whatever out or ref values were set. No method depends on another having
 * run first, so they can be called in any order.
 */
using System;

using jalmeDor.Base.CustomReport.Svc;

using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using System.Data;

namespace jalmeDor.Base.CustomReport.Gui
{
  /// <summary>
  /// Holds no fields of its own; every public method is a self-contained wrapper around one service
  /// call.
  /// </summary>
  class clsDclDesignForm: jalmeDor.Base.Gui.clsDomainController_Base
  {
    #region Method of Save/Delete/EditReportCategory,Save/Delete/EditReport

        public long m_lngSaveNewReportCategory(ref cls_pbreport_categoryVO p_objRecord)
        {
            // Starts at 0 and is only replaced by the service's return value, so 0 also comes back
            // when creating or calling the service throws.
            long lngRes=0;
            // Declared outside try so finally can see it; it stays null if creation fails.
            clsDesignFormSvc_Update objUpt = null;

            try
            {
                // The generator builds the instance from the given type, and the cast requires a
                // clsDesignFormSvc_Update; otherwise an InvalidCastException is raised and caught
                // below.
                objUpt = (clsDesignFormSvc_Update)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Update));
                // With ref, any assignment the service makes to the parameter lands directly in
                // the caller's variable, so the caller may get back a different category object.
                lngRes = objUpt.m_lngSaveNewReportCategory(ref p_objRecord);
            }
            catch (Exception ex)
            {
                // The exception stops here: its message is logged with the service name and
                // nothing is rethrown, so callers judge success from the return value only.
                clsLogText objLogApp = new clsLogText();
                // The log line names clsDesignFormSvc_Update and keeps only the exception message,
                // not its type or stack trace.
                objLogApp.LogError("连接中间件clsDesignFormSvc_Update异常：\r\n" + ex.Message);
                objLogApp = null;
            }
            finally
            {
                // The null check matters because objUpt is still null when creation threw; calling
                // Dispose then would raise a NullReferenceException that escapes the method.
                if (objUpt != null)
                {
                    // Runs on success and failure alike, so every call releases its own service
                    // instance before returning.
                    objUpt.Dispose();
                    objUpt = null;
                }
            }

            // Whatever the service returned, or 0 after a logged exception.
            return lngRes;
        }

        /// <summary>
        /// Same create, call, dispose pattern; the ID goes to the service unchecked, so 0 or a
        /// negative value reaches it as given.
        /// </summary>
        public long m_lngDelReportCategory(int p_intReportCategoryID)
        {
            long lngRes = 0;
            clsDesignFormSvc_Update objUpt = null;

            try
            {
                objUpt = (clsDesignFormSvc_Update)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Update));
                // A failed delete inside the service shows up only in this return value, since
                // nothing here inspects it.
                lngRes = objUpt.m_lngDelReportCategory(p_intReportCategoryID);
            }
            catch (Exception ex)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Update异常：\r\n" + ex.Message);
                objLogApp = null;
            }
            finally
            {
                if (objUpt != null)
                {
                    objUpt.Dispose();
                    objUpt = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// The category is passed without ref, so the service can change its fields but cannot swap
        /// the caller's object, unlike the save method above.
        /// </summary>
        public long m_lngEditReportCategory(cls_pbreport_categoryVO p_objRecord)
        {
            long lngRes = 0;
            clsDesignFormSvc_Update objUpt = null;

            try
            {
                objUpt = (clsDesignFormSvc_Update)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Update));
                lngRes = objUpt.m_lngEditReportCategory(p_objRecord);
            }
            catch (Exception ex)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Update异常：\r\n" + ex.Message);
                objLogApp = null;
            }
            finally
            {
                if (objUpt != null)
                {
                    objUpt.Dispose();
                    objUpt = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Sends the report header by ref together with a table of its new controls in a single
        /// call; a null table is forwarded without a check.
        /// </summary>
        public long m_lngSaveNewReport(ref clsPbreportVO p_objRecord, DataTable p_dtbNewControls)
        {
            long lngRes = 0;
            clsDesignFormSvc_Update objUpt = null;

            try
            {
                objUpt = (clsDesignFormSvc_Update)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Update));
                // If the service throws midway, any assignment it already made to p_objRecord has
                // still reached the caller.
                lngRes = objUpt.m_lngSaveNewReport(ref p_objRecord, p_dtbNewControls);
            }
            catch (Exception ex)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Update异常：\r\n" + ex.Message);
                objLogApp = null;
            }
            finally
            {
                if (objUpt != null)
                {
                    objUpt.Dispose();
                    objUpt = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Deletes one report by ID with the same pattern; like the other wrappers it returns 0 if
        /// the service cannot be reached.
        /// </summary>
        public long m_lngDelReprot(int p_intReportID)
        {
            long lngRes = 0;
            clsDesignFormSvc_Update objUpt = null;

            try
            {
                objUpt = (clsDesignFormSvc_Update)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Update));
                lngRes = objUpt.m_lngDelReprot(p_intReportID);
            }
            catch (Exception ex)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Update异常：\r\n" + ex.Message);
                objLogApp = null;
            }
            finally
            {
                if (objUpt != null)
                {
                    objUpt.Dispose();
                    objUpt = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Carries a whole edit in one request: the report, its current control rows, rows to add,
        /// and a string of control IDs to remove, which is passed untouched so its format is set by
        /// the service.
        /// </summary>
        public long m_lngEditReport(clsPbreportVO p_objReport, DataTable p_dtbControls, 
                                    DataTable p_dtbNewControls, string p_strDelControlID)
        {
            long lngRes = 0;
            clsDesignFormSvc_Update objUpt = null;

            try
            {
                objUpt = (clsDesignFormSvc_Update)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Update));
                lngRes = objUpt.m_lngEditReport(p_objReport,p_dtbControls,p_dtbNewControls,p_strDelControlID);
            }
            catch (Exception ex)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Update异常：\r\n" + ex.Message);
                objLogApp = null;
            }
            finally
            {
                if (objUpt != null)
                {
                    objUpt.Dispose();
                    objUpt = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Sends only the report object; which of its fields get written is decided by the service.
        /// </summary>
        public long m_lngEditNameCategory(clsPbreportVO p_objReport)
        {
            long lngRes = 0;
            clsDesignFormSvc_Update objUpt = null;

            try
            {
                objUpt = (clsDesignFormSvc_Update)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Update));
                lngRes = objUpt.m_lngEditNameCategory(p_objReport);
            }
            catch (Exception ex)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Update异常：\r\n" + ex.Message);
                objLogApp = null;
            }
            finally
            {
                if (objUpt != null)
                {
                    objUpt.Dispose();
                    objUpt = null;
                }
            }

            return lngRes;
        }

    #endregion

    #region Method of Get

        /// <summary>
        /// The query wrappers below mirror the update pattern with clsDesignFormSvc_Query and
        /// return the service's data through out parameters.
        /// </summary>
        public long m_lngGetReportCategory(out DataTable p_dtbResult)
        {
            // C# requires out values to be assigned before return; setting null first means a
            // failure before the service call still hands the caller null.
            p_dtbResult = null;

            long lngRes = 0;

            clsDesignFormSvc_Query objFormQuery = null;

            try
            {
                objFormQuery = (clsDesignFormSvc_Query)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Query));
                // The out argument is the caller's own variable, so the table the service assigns
                // is the one the caller sees.
                lngRes = objFormQuery.m_lngGetReportCategory(out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Query异常：\r\n" + objEx.Message);
                objLogApp = null;
            }
            finally
            {
                if (objFormQuery != null)
                {
                    // Each query object is disposed right after its one call, so no query instance
                    // is reused between methods.
                    objFormQuery.Dispose();
                    objFormQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// The int parameter is forwarded to the service's category lookup unchanged; p_objResult
        /// stays null when the lookup is never reached.
        /// </summary>
        public long m_lngGetReportCategoryByID(int p_intReportID, out cls_pbreport_categoryVO p_objResult)
        {
            p_objResult = null;

            long lngRes = 0;

            clsDesignFormSvc_Query objFormQuery = null;

            try
            {
                objFormQuery = (clsDesignFormSvc_Query)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Query));

                lngRes = objFormQuery.m_lngGetReportCategoryByID(p_intReportID, out p_objResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Query异常：\r\n" + objEx.Message);
                objLogApp = null;
            }
            finally
            {
                if (objFormQuery != null)
                {
                    objFormQuery.Dispose();
                    objFormQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Returns the child categories of one parent as an array; whether an empty result comes
        /// back as null or as a zero-length array is left to the service.
        /// </summary>
        public long m_lngGetReportCategoryByParentID(int p_intParentID, out cls_pbreport_categoryVO[] p_objResultArr)
        {
            p_objResultArr = null;

            long lngRes = 0;

            clsDesignFormSvc_Query objFormQuery = null;

            try
            {
                objFormQuery = (clsDesignFormSvc_Query)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Query));

                lngRes = objFormQuery.m_lngGetReportCategoryByParentID(p_intParentID, out p_objResultArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Query异常：\r\n" + objEx.Message);
                objLogApp = null;
            }
            finally
            {
                if (objFormQuery != null)
                {
                    objFormQuery.Dispose();
                    objFormQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Fetches only the control rows of one report; m_lngLoadReport below returns these
        /// together with the report itself from one service call.
        /// </summary>
        public long m_lngGetReport_ctl(int p_intReportID, out clsPbreport_ctlVO[] p_objResultArr)
        {
            p_objResultArr = null;

            long lngRes = 0;

            clsDesignFormSvc_Query objFormQuery = null;

            try
            {
                objFormQuery = (clsDesignFormSvc_Query)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Query));

                lngRes = objFormQuery.m_lngGetReport_ctl(p_intReportID, out p_objResultArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Query异常：\r\n" + objEx.Message);
                objLogApp = null;
            }
            finally
            {
                if (objFormQuery != null)
                {
                    objFormQuery.Dispose();
                    objFormQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Lists the reports filed under one category ID as value objects rather than a DataTable.
        /// </summary>
        public long m_lngGetReportsByCategoryID(int p_intCategoryID, out clsPbreportVO[] p_objResultArr)
        {
            p_objResultArr = null;

            long lngRes = 0;

            clsDesignFormSvc_Query objFormQuery = null;

            try
            {
                objFormQuery = (clsDesignFormSvc_Query)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Query));

                lngRes = objFormQuery.m_lngGetReportsByCategoryID(p_intCategoryID, out p_objResultArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Query异常：\r\n" + objEx.Message);
                objLogApp = null;
            }
            finally
            {
                if (objFormQuery != null)
                {
                    objFormQuery.Dispose();
                    objFormQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 加载报表属性及控制属性
        /// </summary>
        /// <param name="p_intReportID">报表ID</param>
        /// <param name="p_objReportVO">报表属性信息</param>
        /// <param name="p_objReportControlsArr">报表控制属性</param>
        public long m_lngLoadReport(int p_intReportID, out clsPbreportVO p_objReportVO, out clsPbreport_ctlVO[] p_objReportControlsArr)
        {
            // Both outs are cleared before the try, so an exception during creation leaves the
            // caller with two nulls.
            p_objReportVO = null;
            p_objReportControlsArr = null;
            
            long lngRes = 0;

            clsDesignFormSvc_Query objFormQuery = null;

            try
            {
                objFormQuery = (clsDesignFormSvc_Query)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Query));

                // Both results come from the same service call, so the report and its controls
                // arrive together.
                lngRes = objFormQuery.m_lngLoadReport(p_intReportID, out p_objReportVO,out p_objReportControlsArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Query异常：\r\n" + objEx.Message);
                objLogApp = null;
            }
            finally
            {
                if (objFormQuery != null)
                {
                    objFormQuery.Dispose();
                    objFormQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// The SQL text is forwarded verbatim; this layer does no checking or parameter binding, so
        /// the caller supplies the complete statement.
        /// </summary>
        public long m_lngGetReportData(string strSQL, out DataTable p_dtbResult)
        {
            p_dtbResult = null;

            long lngRes = 0;

            clsDesignFormSvc_Query objFormQuery = null;

            try
            {
                objFormQuery = (clsDesignFormSvc_Query)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Query));
                lngRes = objFormQuery.m_lngGetReportData(strSQL, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Query异常：\r\n" + objEx.Message);
                objLogApp = null;
            }
            finally
            {
                if (objFormQuery != null)
                {
                    objFormQuery.Dispose();
                    objFormQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Takes no filter; the whole list comes back in p_dtbResult, or null if the service was
        /// not reached.
        /// </summary>
        public long m_lngGetDoctorList(out DataTable p_dtbResult)
        {
            p_dtbResult = null;

            long lngRes = 0;

            clsDesignFormSvc_Query objFormQuery = null;

            try
            {
                objFormQuery = (clsDesignFormSvc_Query)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Query));
                lngRes = objFormQuery.m_lngGetDoctorList(out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Query异常：\r\n" + objEx.Message);
                objLogApp = null;
            }
            finally
            {
                if (objFormQuery != null)
                {
                    objFormQuery.Dispose();
                    objFormQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Returns the area list without any filter, in contrast to m_lngGetOwnerAreaList, which
        /// also takes an employee ID.
        /// </summary>
        public long m_lngGetAreaList(out DataTable p_dtbResult)
        {
            p_dtbResult = null;

            long lngRes = 0;

            clsDesignFormSvc_Query objFormQuery = null;

            try
            {
                objFormQuery = (clsDesignFormSvc_Query)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Query));
                lngRes = objFormQuery.m_lngGetAreaList(out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Query异常：\r\n" + objEx.Message);
                objLogApp = null;
            }
            finally
            {
                if (objFormQuery != null)
                {
                    objFormQuery.Dispose();
                    objFormQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// The employee ID string is passed straight through; a null or empty value is not checked
        /// here and reaches the service as given.
        /// </summary>
        public long m_lngGetOwnerAreaList(string p_strEmpId, out DataTable p_dtbResult)
        {
            p_dtbResult = null;

            long lngRes = 0;

            clsDesignFormSvc_Query objFormQuery = null;

            try
            {
                objFormQuery = (clsDesignFormSvc_Query)clsObjectGenerator.objCreatorObjectByType(typeof(clsDesignFormSvc_Query));
                lngRes = objFormQuery.m_lngGetOwnerAreaList(p_strEmpId,out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogApp = new clsLogText();
                objLogApp.LogError("连接中间件clsDesignFormSvc_Query异常：\r\n" + objEx.Message);
                objLogApp = null;
            }
            finally
            {
                if (objFormQuery != null)
                {
                    objFormQuery.Dispose();
                    objFormQuery = null;
                }
            }

            return lngRes;
        }


    #endregion
    }
}
