/*
 * Client-side wrappers for the medical record services: each public method forwards its arguments
 * to one remote service call and hands back that call's result. In most methods the logged-in
 * hjalriria ID from clsGlobalValueTool is added as the first argument; the large-text readers send
 * none, and the conversion methods take it as a parameter. Each method wraps its work in try/catch
 * and writes only the exception message through clsLogText. Callers therefore see a failure as 0,
 * false or a null out value, never as an exception. The class keeps no fields: every call gets a
 * fresh proxy from clsServiceProxyFactory, except m_objGetCaseTemplateById, which skips the proxy
 * when the ID is empty. The methods cover listing cases and templates, large-text readers paired
 * with per-record conversion calls, folder node changes, and permission checks.
 */
using Emr.CheckRoom.VO;
using Emr.EditorTool.Svc;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;

namespace EmrControl.Domain
{
    /// <summary>
    /// 病历模块
    /// </summary>
    public class clsCaseTemplateInfoDomain
    {
        /// <summary>
        /// 获取操作员有权限的全部病历列表
        /// </summary>
        /// <param name="strEmpID">登录员ID</param>
        public long m_lngGetALLCases(String strEmpID, out List<clsEmrCaseVO> p_lstAllCases)
        {
            // lngRes is replaced only by the service's return value. An exception anywhere in the
            // try block therefore leaves the method returning 0 with p_lstAllCases still null.
            long lngRes = 0;
            p_lstAllCases = null;
            // These two arrays only receive the service's extra out values. The caller of this
            // method gets the case list alone.
            clsEmrCaseNodeVO[] arrModule = null;
            clsEmrCaseNodeVO[] arrNodes = null;

            Emr.EditorTool.Svc.Inf_clsEmrCaseSvc localClient = null;
            try
            {
                // A new proxy is built on every call and nothing from an earlier call is reused,
                // so calls from different places do not affect one another through this class.
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsEmrCaseSvc>();
                //根据程序操作者的ID获取该操作者有权限的病历目录List
                lngRes = localClient.m_lngGetALLCases(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, strEmpID, out p_lstAllCases, out arrModule, out arrNodes);
                arrModule = null;
                arrNodes = null;
            }
            catch (Exception objException)
            {
                // The exception is logged and swallowed here. The caller learns of the failure
                // only from the 0 return and the null list.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrCaseSvc)操作异常，" + objException.Message);
            }
            finally
            {
                // This clears only the local variable. The proxy object gets no further call from
                // this method.
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Loads every case template together with its large text column, passing no hjalriria
        /// filter. The out array stays null if the call throws.
        /// </summary>
        public long m_lngGetCaseTemplateAllClob(out clsCaseTemplateVO[] p_ArrCaseTemplates)
        {
            // A 0 return covers two cases: the proxy could not be created or the call threw, or
            // the service itself returned 0. The value alone does not tell them apart.
            long lngRes = 0;
            p_ArrCaseTemplates = null;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();

                // m_lngUpdateCaseClobToVar converts one template at a time by ID and hjalriria. A
                // caller converting every template needs both values for each record listed here.
                lngRes = localClient.m_lngGetCaseTemplateListAllClob(out p_ArrCaseTemplates);
            }
            catch (Exception objException)
            {
                // The log text names the service interface that failed. That name is the only hint
                // in the log of which proxy or call went wrong.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Converts the large text of one template to the shorter column. The hjalriria comes from
        /// the parameter, not from the logged-in hjalriria, so any hjalriria's records can be
        /// processed.
        /// </summary>
        public long m_lngUpdateCaseClobToVar(String CaseId, string p_strHjalririaID)
        {
            // There is no out parameter, so the service's return code is the only result. A 0 also
            // stands for a logged exception.
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();
                // CaseId is forwarded as given, with no null or empty check on this side. Handling
                // such values is left to the service.
                lngRes = localClient.m_lngCaseTemplateClobToVarChar(CaseId, p_strHjalririaID);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Reads every case record with its large text column. As with the template reader above,
        /// no hjalriria is sent and the out array is null until the service fills it.
        /// </summary>
        public long m_lngGetCaseAllClob(out clsCaseInfoVO[] p_ArrCase)
        {
            long lngRes = 0;
            p_ArrCase = null;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();
                // The records listed here are what m_lngUpdateCaseInfoClobToVar later picks out
                // one by one, using four key values.
                lngRes = localClient.m_lngGetCaseListAllClob(out p_ArrCase);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// A case record is identified to the service by hjalriria, case ID, register ID and
        /// creation date together. All four must match the row being converted.
        /// </summary>
        public long m_lngUpdateCaseInfoClobToVar(string strHjalririaid, String CaseId, string registerid, DateTime creatdate)
        {
            // Returns the service's code unchanged. 0 can mean either that the service reported 0
            // or that the call threw and was logged.
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();
                // The arguments keep this method's parameter order: hjalriria, case ID, register
                // ID, date. Swapping two of the string IDs would still compile, so keep the order
                // when editing.
                lngRes = localClient.m_lngCaseInfoClobToVarChar(strHjalririaid, CaseId, registerid, creatdate);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Reads every verification record with its large text and sends no hjalriria. The out
        /// array stays null if creating the proxy or the call throws.
        /// </summary>
        public long m_lngGetCaseVerifyAllClob(out clsCaseTempVerify_VO[] p_ArrCase)
        {
            long lngRes = 0;
            p_ArrCase = null;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();
                // The matching per-record conversion is m_lngUpdateCaseVerifyClobToVar, which
                // needs the hjalriria and record ID of each record.
                lngRes = localClient.m_lngGetCaseVerifyAllClob(out p_ArrCase);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Converts one verification record, identified by hjalriria and record ID, to the shorter
        /// column.
        /// </summary>
        public long m_lngUpdateCaseVerifyClobToVar(string strHjalririaid, String strRecID)
        {
            // Both IDs are plain strings, hjalriria first. The compiler would not catch them being
            // passed the other way round.
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();
                lngRes = localClient.m_lngCaseVerifyClobToVarChar(strHjalririaid, strRecID);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Page templates are read the same way as the other large-text readers: no hjalriria
        /// argument, a null out array on failure, and 0 on exception.
        /// </summary>
        public long m_lngGetPageTempAllClob(out clsPageTempl[] p_ArrCase)
        {
            long lngRes = 0;
            p_ArrCase = null;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();
                lngRes = localClient.m_lngGetPageTempAllClob(out p_ArrCase);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Converts one page template, identified by hjalriria and ID, to the shorter column.
        /// </summary>
        public long m_lngUpdatePageTempClobToVar(string strHjalririaid, String strId_vchr)
        {
            // Only a return code comes back. On exception the error is logged and 0 is returned.
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();
                // The hjalriria comes first and the page template ID second, both as strings taken
                // straight from the parameters.
                lngRes = localClient.m_lngPageTempClobToVarChar(strHjalririaid, strId_vchr);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Reads every review verification record with its large text. No hjalriria filter is sent,
        /// and the out array stays null if the call throws.
        /// </summary>
        public long m_lngGetReviewVerifyAllClob(out clsEmrReviewVerify_VO[] p_ArrCase)
        {
            long lngRes = 0;
            p_ArrCase = null;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();
                lngRes = localClient.m_lngGetReviewVerifyAllClob(out p_ArrCase);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// A review verification record is identified by hjalriria, case ID, creation date and
        /// employee ID. All four are passed in and none is read from the globals.
        /// </summary>
        public long m_lngUpdateReviewVerifyClobToVar(string strHjalririaid,string strCaseId_vchr, DateTime dtCreateDate, string strEmpid)
        {
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();
                // The arguments follow this method's parameter order: hjalriria, case ID, creation
                // date, employee ID.
                lngRes = localClient.m_lngReviewVerifyClobToVarChar(strHjalririaid,strCaseId_vchr, dtCreateDate, strEmpid);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取当前登录员有权限的病历模板列表
        /// </summary>
        public long m_lngGetCaseTemplate(string p_strDeptId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll = true)
        {
            // Hjalriria and employee are both taken from the logged-in globals; the department ID
            // parameter is not sent to the service. p_blnGetAll is forwarded unchanged.
            long lngRes = 0;
            p_ArrCaseTemplates = null;
            Emr.EditorTool.Svc.Inf_clsCasePermissionSvc localClient = null;
            try
            {
                // The logged-in employee ID goes to the permission service together with the
                // hjalriria, so the result depends on who is logged in when this runs.
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCasePermissionSvc>();

                //根据程序操作者的ID获取该操作者有权限的病历目录List
                lngRes = localClient.m_lngGetCaseListByEmpIdALL(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                            , clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR
                                                            , out p_ArrCaseTemplates
                                                            , p_blnGetAll);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                // The message here is built with string.Format, while the earlier methods
                // concatenate. Both forms log only the exception message, not the stack trace.
                objLogText.LogError(string.Format("连接中间件Inf_clsCasePermissionSvc)操作异常，{0}", objException.Message));
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// The employee and hjalriria globals are read inside the try block. A missing login
        /// therefore shows up as a logged error and a 0 return instead of an exception.
        /// </summary>
        public long m_lngGetCaseTemplateByPemission(out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll = true)
        {
            long lngRes = 0;
            p_ArrCaseTemplates = null;
            Emr.EditorTool.Svc.Inf_clsCasePermissionSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCasePermissionSvc>();
                string xResEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                string xHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                // The employee ID goes second, after the hjalriria ID, in this permission call.
                // m_blnIsHaveDeletePermission takes its IDs in a different order.
                lngRes = localClient.m_lngGetCaseListByPermission(xHjalririaID, xResEmpID, out p_ArrCaseTemplates, p_blnGetAll);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(string.Format("连接中间件Inf_clsCasePermissionSvc)操作异常，{0}", objException.Message));
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Lists the logged-in hjalriria's templates without any employee permission filter.
        /// </summary>
        public long m_lngGetCaseTemplateAll(out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll = true)
        {
            // p_blnGetAll defaults to true and is forwarded as is. What it includes or leaves out
            // is decided by the service.
            long lngRes = 0;
            p_ArrCaseTemplates = null;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();

                lngRes = localClient.m_lngGetCaseTemplateListAll(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                            , out p_ArrCaseTemplates
                                                            , p_blnGetAll);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(string.Format("连接中间件Inf_clsDesignModeEditorSvc)操作异常，{0}", objException.Message));
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Only templates directly under the given parent node are requested; the hjalriria still
        /// comes from the logged-in global.
        /// </summary>
        public long m_lngGetCaseTemplateByNodeId(string p_strParentNodeId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll = true)
        {
            // p_strParentNodeId is forwarded without a null or empty check. What an empty parent
            // ID returns is up to the service.
            long lngRes = 0;
            p_ArrCaseTemplates = null;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();

                //根据父类节点获取该节点下的模板
                lngRes = localClient.m_lngGetCaseTemplateListByParentNodeId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                            , p_strParentNodeId
                                                            , out p_ArrCaseTemplates
                                                            , p_blnGetAll);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(string.Format("连接中间件Inf_clsDesignModeEditorSvc)操作异常，{0}", objException.Message));
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取本人病历分类节点下的模板列表
        /// </summary>
        /// <param name="p_strEmpId">登录员ID</param>
        public long m_lngGetCaseTemplate(string p_strEmpId, string p_strParentNodeId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll = true)
        {
            // This overload is chosen when two strings come before the out array. With a single
            // string, the department overload above runs instead, and that one ignores its string
            // and uses the logged-in employee.
            long lngRes = 0;
            p_ArrCaseTemplates = null;
            Emr.EditorTool.Svc.Inf_clsCasePermissionSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCasePermissionSvc>();

                //根据程序操作者的ID获取该操作者有权限的病历目录List
                lngRes = localClient.m_lngGetCaseListByEmpIdAndParentNodeId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                                            , p_strEmpId
                                                                            , p_strParentNodeId
                                                                            , out p_ArrCaseTemplates
                                                                            , p_blnGetAll);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(string.Format("连接中间件Inf_clsCasePermissionSvc)操作异常，{0}", objException.Message));
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取本院的病历模板列表
        /// </summary>
        public long m_lngGetCaseTemplate(out clsCaseTemplateVO[] p_ArrCaseTemplates)
        {
            // Lists templates for the logged-in hjalriria with no employee filter and no get-all
            // flag.
            long lngRes = 0;
            // The out array is set to null first, so an exception leaves the caller with null
            // rather than a partial result.
            p_ArrCaseTemplates = null;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();

                lngRes = localClient.m_lngGetCaseTemplateList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrCaseTemplates);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据模板ID获取病历模板
        /// </summary>
        public clsCaseTemplateVO m_objGetCaseTemplateById(string p_strCaseTemplateId)
        {
            // The result here is the template itself, not a return code. Null comes back for an
            // empty or null ID, for a thrown exception, and whenever the service leaves its out
            // value null.
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            
            clsCaseTemplateVO objCaseTemplate = null;
            try
            {
                // An empty or null ID skips creating the proxy entirely. In that case there is no
                // service call and no log entry, only a null result.
                if (!string.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();

                    // The service's return value is not read. Only the out template decides what
                    // the caller gets.
                    localClient.m_objGetCaseTemplateById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, out objCaseTemplate);

                }
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(string.Format("连接中间件123  Inf_clsDesignModeEditorSvc)操作异常，{0}", objException.Message));
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return objCaseTemplate;
        }
        /// <summary>
        /// 获取本次就诊的所有的病历信息
        /// </summary>
        public long m_lngGetCaseInfoList(string p_strRegisterId, out clsCaseInfoVO[] p_ArrCaseInfos)
        {
            // Cases are fetched for one register ID within the logged-in hjalriria. The out array
            // stays null on failure.
            long lngRes = 0;
            p_ArrCaseInfos = null;
            Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc localClient = null;
            try
            {
                // This call goes to the run-mode editor service, not the design-mode service used
                // for template listing and conversion.
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc>();

                lngRes = localClient.m_objGetCaseInfoList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterId, out p_ArrCaseInfos);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 过滤未确认的病历
        /// </summary>
        public long m_lngFilterConfirmTemp(clsCaseTemplateVO[] p_ArrCase, out clsCaseTemplateVO[] p_arrFilterCase)
        {
            // p_ArrCase goes to the service as given and no filtering happens locally. The result
            // is whatever array the service puts into p_arrFilterCase.
            long lngRes = 0;
            // On failure p_arrFilterCase is null, not the unfiltered input. Callers that want to
            // fall back to p_ArrCase must do so themselves.
            p_arrFilterCase = null;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();

                lngRes = localClient.m_lngFilterConfirmTemp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ArrCase, out p_arrFilterCase);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }


        #region 病历目录
        /// <summary>
        /// 获取全部病历目录列表
        /// </summary>
        public long m_lngGetCaseNode(out clsCaseNodeVO[] p_ArrCaseNodes)
        {
            // Returns every folder node of the logged-in hjalriria, regardless of employee.
            long lngRes = 0;
            p_ArrCaseNodes = null;
            Emr.EditorTool.Svc.Inf_clsCaseNodeSvc localClient = null;
            try
            {
                // Reading nodes uses Inf_clsCaseNodeSvc, while the methods that add, update,
                // delete or move nodes use the separate Inf_clsCaseNodeSvc_Modify service.
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseNodeSvc>();

                lngRes = localClient.m_lngGetAllCaseNode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrCaseNodes);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseNodeSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        ///取得病程类型的节点
        /// </summary>
        public long m_lngGetCaseNodeAdd(string strEmpId, out clsCaseNodeVO[] p_ArrCaseNodes)
        {
            // Node selection for the given employee is done by the service; the hjalriria comes
            // from the logged-in global.
            long lngRes = 0;
            p_ArrCaseNodes = null;
            Emr.EditorTool.Svc.Inf_clsCaseNodeSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseNodeSvc>();

                // strEmpId is passed through unchanged, with no fallback to the logged-in employee
                // when it is null or empty.
                lngRes = localClient.m_lngGetCaseNodeAdd(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strEmpId, out p_ArrCaseNodes);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetCaseNodeAdd)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有病历目录列表
        /// </summary>
        /// <param name="p_strEmpID">操作员ID</param>
        public long m_lngGetCaseNodeByEmpID(string p_strEmpID, out clsCaseNodeVO[] p_ArrCaseNodes)
        {
            // Nodes are filtered by the given employee ID within the logged-in hjalriria. The out
            // array stays null on failure.
            long lngRes = 0;
            p_ArrCaseNodes = null;
            Emr.EditorTool.Svc.Inf_clsCaseNodeSvc localClient = null;
            try
            {
                // Returns the service's code. The caller should check it before using
                // p_ArrCaseNodes, which stays null if the call failed.
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseNodeSvc>();

                lngRes = localClient.m_lngGetCaseNodeByEmpID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strEmpID, out p_ArrCaseNodes);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseNodeSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 新增病历目录节点
        /// </summary>
        public long m_lngAddCaseNode(string strEmpId,string strEmpName, ref clsCaseNodeVO p_AddingCaseNode)
        {
            // The employee ID and name are both passed in by the caller. Neither is read from the
            // globals here.
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsCaseNodeSvc_Modify localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseNodeSvc_Modify>();

                // p_AddingCaseNode is passed by ref, so after the call the caller's variable holds
                // whatever node object the service hands back.
                lngRes = localClient.m_lngAddCaseNode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strEmpId, strEmpName, ref  p_AddingCaseNode);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseNodeSvc_ModifyTemp)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新病程节点信息
        /// </summary>
        public long m_lngUpdateCaseNodeInfo(clsCaseNodeVO p_UpdateingCaseNode)
        {
            // The whole node object goes to the service with the logged-in hjalriria. Nothing in
            // it is checked or changed on this side.
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsCaseNodeSvc_Modify localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseNodeSvc_Modify>();

                lngRes = localClient.m_lngUpdateCaseNode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_UpdateingCaseNode);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseNodeSvc_Modify)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        public long m_lngDeleteCaseNode(string p_strCaseNodeId)
        {
            // Deletes by node ID within the logged-in hjalriria. No permission check is made here;
            // callers that need one call m_blnCheckDeletePermission first.
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsCaseNodeSvc_Modify localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseNodeSvc_Modify>();

                lngRes = localClient.m_lngDeleteCaseNode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseNodeId);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseNodeSvc_Modify)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 数据库要删除节点
        /// </summary>
        public long m_lngDeleteCaseTemplateNode(string p_strCaseTemplateNodeId)
        {
            // Forwards the given ID to the service's m_lngDeleteCase, which is a different service
            // method from the one m_lngDeleteCaseNode uses.
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsCaseNodeSvc_Modify localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseNodeSvc_Modify>();

                lngRes = localClient.m_lngDeleteCase(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateNodeId);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseNodeSvc_Modify)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 检查指定病历目录或病历模板是否拥有阅读权限
        /// </summary>
        /// <param name="p_strParentID">可以传空，如果置空，则需要计算父节点</param>
        public bool m_blnCheckReadPermission(string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strParentID = null)
        {
            // Starts as false, so any failure (proxy creation, the service call, or a missing
            // global hjalriria) reads as "no read permission". The exception is logged, not thrown
            // to the caller.
            bool blnReadPermission = false;
            Emr.EditorTool.Svc.Inf_clsCasePermissionSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCasePermissionSvc>();
                // p_strParentID defaults to null and is forwarded as null. Per the parameter note,
                // the parent must then be worked out, and nothing here computes it, so that
                // happens in the service.
                blnReadPermission = localClient.m_blnCheckReadPermission(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                                        , p_strNodeId
                                                                        , p_intNodeType
                                                                        , p_strEmpId
                                                                        , p_strParentID);


            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return blnReadPermission;
        }

        /// <summary>
        /// 检查指定病历目录或病历模板是否拥有修改权限
        /// </summary>
        /// <param name="p_strParentID">可以传空，如果置空，则需要计算父节点</param>
        public bool m_blnCheckWritePermission(string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strParentID = null)
        {
            // Starts as false, so any failure to reach the service or read the global hjalriria
            // reads as "no write permission" rather than an exception.
            bool blnWritePermission = false;
            Emr.EditorTool.Svc.Inf_clsCasePermissionSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCasePermissionSvc>();
                // The argument order matches the read check: hjalriria, node ID, node type,
                // employee ID, parent ID.
                blnWritePermission = localClient.m_blnCheckWritePermission(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                                        , p_strNodeId
                                                                        , p_intNodeType
                                                                        , p_strEmpId
                                                                        , p_strParentID);


            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return blnWritePermission;
        }

        /// <summary>
        ///  添加前执行检查指定父节点是否拥有添加权限
        /// </summary>
        public bool m_blnCheckAddPermissionOfParent(string p_strNodeId, string p_strEmpId)
        {
            // Starts false, so a failed call or a missing global hjalriria reads as no add
            // permission. The error is logged and not rethrown.
            bool blnCheckAddPermission = false;
            Emr.EditorTool.Svc.Inf_clsCasePermissionSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCasePermissionSvc>();
                // Only the node ID and employee ID go with the hjalriria. Unlike the read, write
                // and delete checks, no node type or parent ID is sent.
                blnCheckAddPermission = localClient.m_blnCheckAddPermissionOfParent(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strNodeId, p_strEmpId);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return blnCheckAddPermission;
        }

        /// <summary>
        /// 检查指定病历目录或病历模板是否拥有删除权限
        /// </summary>
        /// <param name="p_strParentID">可以传空，如果置空，则需要计算父节点</param>
        public bool m_blnCheckDeletePermission(string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strParentID = null)
        {
            // Starts false, so any exception leaves the answer as no delete permission instead of
            // reaching the caller.
            bool blnCheckDeletePermission = false;
            Emr.EditorTool.Svc.Inf_clsCasePermissionSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCasePermissionSvc>();
                // The node type and optional parent ID are forwarded exactly as in the read and
                // write checks.
                blnCheckDeletePermission = localClient.m_blnCheckDeletePermission(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                                        , p_strNodeId
                                                                        , p_intNodeType
                                                                        , p_strEmpId
                                                                        , p_strParentID);


            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return blnCheckDeletePermission;
        }

        /// <summary>
        /// 检查本人是否拥有节点的删除权限
        /// </summary>
        public bool m_blnIsHaveDeletePermission(string p_strNodeId)
        {
            // Both IDs come from the logged-in globals rather than from parameters, so this only
            // answers for the current user in the current hjalriria. The result starts as false, so
            // any failure reads as "no delete permission".
            bool blnPatientDtails = false;
            Emr.EditorTool.Svc.Inf_clsCasePermissionSvc localClient = null;
            try
            {
                // The globals are read before the proxy is created but still inside the try block,
                // so a missing login is logged and returns false.
                string xResEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                string xHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCasePermissionSvc>();
                // The service takes the employee ID first and the hjalriria ID last, unlike the
                // other permission calls in this class, which lead with the hjalriria ID. Keep this
                // argument order when editing the call.
                blnPatientDtails = localClient.m_blnIsHaveDeletePermission(xResEmpID, p_strNodeId, xHjalririaID);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return blnPatientDtails;
        }

        /// <summary>
        /// 获取病例完成进度
        /// </summary>
        public long m_lngGetCaseFinishStatus(string p_strRegisterId, out System.Data.DataTable p_dtbResult)
        {
            // lngRes starts at 0 and p_dtbResult at null, so a failed call returns 0 with no
            // table.
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc localClient = null;
            p_dtbResult = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc>();
                // The table's columns are whatever the service builds. Nothing on this side reads
                // or checks them.
                lngRes = localClient.m_lngGetCaseFinishStatus(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterId, out p_dtbResult);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 移动病历目录节点位置
        /// </summary>
        /// <param name="p_strCaseNodeId">要移动的节点</param>
        /// <param name="p_strCaseNodeIds">要移动的目标位置，交换</param>
        public long m_lngMoveCaseNode(string p_strCaseNodeId, string p_strCaseNodeIds, int intItem, int intItems)
        {
            // intItem and intItems are forwarded unchanged, with no range check on this side.
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsCaseNodeSvc_Modify localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseNodeSvc_Modify>();

                // Both node IDs and both integers follow the hjalriria in parameter order. The
                // move itself is carried out by the service.
                lngRes = localClient.m_lngMoveCaseNode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseNodeId, p_strCaseNodeIds, intItem, intItems);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseNodeSvc_Modify)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 检查对应节点下是否存在对应名字的节点，返回true or false 
        /// </summary>
        /// <param name="p_strNodeName">检查的名字</param>
        /// <param name="p_strParentNodeId">父节点</param>
        /// <param name="p_blnIsExist">返回结果</param>
        public long m_lngCheckExistNodeNameInParentNodeId(string p_strNodeName, string p_strParentNodeId, out bool p_blnIsExist)
        {
            // p_blnIsExist starts false, so an exception reports the name as not existing. A 0
            // return together with false may come from a failed call, so check the code before
            // treating the name as free.
            long lngRes = 0;
            p_blnIsExist = false;
            Emr.EditorTool.Svc.Inf_clsCaseNodeSvc localClient = null;
            try
            {
                localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseNodeSvc>();
                // The name is sent as given, with no trimming or case change done here.
                lngRes = localClient.m_lngCheckExistNodeNameInParentNodeId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strNodeName, p_strParentNodeId, out p_blnIsExist);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseNodeSvc)操作异常，" + objException.Message);
            }
            finally
            {
                if (localClient != null)
                    localClient = null;
            }
            return lngRes;
        }
        #endregion
    }
}
