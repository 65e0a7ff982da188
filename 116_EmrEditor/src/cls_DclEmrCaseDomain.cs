/*
 * Wraps editor-side calls to remote case, node, permission, run-mode, design-mode and
 * editor-module services behind one domain controller. Every method follows one pattern: create a
 * new service proxy through clsServiceProxyFactory.Create, call it with
 * clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR as the first argument, and return
 * the service's long result while the service fills the out values. Calls share no state beyond
 * that global value and, for some calls, objPrincipal. Proxies are not kept between calls, so the
 * methods can be called in any order. Exceptions are caught and logged instead of thrown, so a
 * failed call gives the caller 0 and a null or empty out value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using Emr.EditorTool.Svc;
using jalmeDor.Base.Global.Info;
using Emr.EditorToolValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;

namespace Emr.Editor
{
    /// <summary>
    /// Domain controller whose methods each make one service round trip. No exception escapes any
    /// method, so a caught failure shows only as a returned 0 (or null for the template lookup)
    /// plus the out value set before the call.
    /// </summary>
    public class cls_DclEmrCaseDomain : clsDomainController_Base
    {
        #region 节点操作方法 2011.03.18
        /// <summary>
        /// 调用中间件方法:m_lngGetAllCaseNode 获取节点
        /// 获取当前医院全部节点
        /// </summary>
        /// <param name="p_ArrCaseNodes"></param>
        /// <returns></returns>
        public long m_lngGetCaseNode(out clsCaseNodeVO[] p_ArrCaseNodes)
        {
            // Stays 0 when proxy creation or the service call throws, because the assignment from
            // the call never completes.
            long lngRes = 0;
            // An out parameter must be assigned before the try. The service then fills it through
            // ref, so a thrown call leaves it null.
            p_ArrCaseNodes = null;
            Emr.EditorTool.Svc.Inf_clsCaseNodeSvc m_DclCaseNode = null;
            try
            {
                // Proxy creation sits inside the try, so a service that cannot be reached is
                // logged the same way as a call that fails.
                m_DclCaseNode = clsServiceProxyFactory.Create<Inf_clsCaseNodeSvc>();
                // Only the global m_strHJALRIRIAID_CHR value is sent, with no employee filter;
                // m_lngGetCaseNodeByEmpID calls the same service with an added employee id.
                lngRes = m_DclCaseNode.m_lngGetAllCaseNode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,ref p_ArrCaseNodes);
            }
            catch (Exception e)
            {
                // The exception is logged instead of rethrown, so callers get the 0 result and a
                // null array.
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsCaseNodeSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCaseNode != null)
                {                  
                    m_DclCaseNode = null;
                }
            }
            return lngRes;
        }


        #endregion
        /// <summary>
        /// Fetches the case templates open to an employee through the permission service.
        /// p_blnGetAll defaults to true and is passed unchanged as the last argument of
        /// m_lngGetCaseListByEmpIdALL.
        /// </summary>
        public long m_lngGetCaseTemplate(string p_strEmpId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll = true)
        {
            long lngRes = 0;
            p_ArrCaseTemplates = null;
            Emr.EditorTool.Svc.Inf_clsCasePermissionSvc m_DclCasePermission = null;
            try
            {
                m_DclCasePermission = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                lngRes = m_DclCasePermission.m_lngGetCaseListByEmpIdALL(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strEmpId, ref p_ArrCaseTemplates,p_blnGetAll);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCasePermission != null)
                {                  
                    m_DclCasePermission = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Returns three results from one service call: the case list plus two arrays of case nodes
        /// for the employee.
        /// </summary>
        public long m_lngGetALLCases(string p_strEmpId, out List<clsEmrCaseVO> p_lstAllCases,out clsEmrCaseNodeVO[] p_lstAllContentNodes, out clsEmrCaseNodeVO[] p_objBseNodesArr)
        {
            long lngRes = 0;
            // All three outs are cleared first, so if the call throws, each of them is null.
            p_lstAllCases = null;
            p_objBseNodesArr = null;
            p_lstAllContentNodes = null;
            Emr.EditorTool.Svc.Inf_clsEmrCaseSvc m_DclCaseText = null;
            try
            {
                m_DclCaseText = clsServiceProxyFactory.Create<Inf_clsEmrCaseSvc>();
                // Also passes objPrincipal, the same value both m_lngGetAllCases overloads pass.
                // m_lngGetParagraph by case id and m_lngGetBlock pass a null principal instead.
                lngRes = m_DclCaseText.m_lngGetALLCases(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,objPrincipal,p_strEmpId, ref p_lstAllCases, ref p_lstAllContentNodes, ref p_objBseNodesArr);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsTextBlockListSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCaseText != null)
                {                  
                    m_DclCaseText = null;
                }
            }
            return lngRes;
        }
        public long m_lngGetCaseNodeByEmpID(string p_strEmpID, out clsCaseNodeVO[] p_ArrCaseNodes)
        {
            long lngRes = 0;
            p_ArrCaseNodes = null;
            Emr.EditorTool.Svc.Inf_clsCaseNodeSvc m_DclCaseNode = null;
            try
            {
                m_DclCaseNode = clsServiceProxyFactory.Create<Inf_clsCaseNodeSvc>();
                // Same node service as m_lngGetCaseNode, but the nodes are narrowed by p_strEmpID;
                // p_ArrCaseNodes stays null on failure.
                lngRes = m_DclCaseNode.m_lngGetCaseNodeByEmpID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strEmpID, ref p_ArrCaseNodes);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsCaseNodeSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCaseNode != null)
                {                  
                    m_DclCaseNode = null;
                }
            }
            return lngRes;
        }

        #region Paragraph
        /// <summary>
        /// 调用中间件方法:m_lngGetParagraph 段落
        /// 通过病历ID获取
        /// </summary>
        /// <param name="p_strCaseId">病历ID</param>
        /// <param name="p_arrCase"></param>
        /// <returns></returns>
        public long m_lngGetParagraph(string p_strCaseId, out clsEmrCaseVO[] p_arrCase)
        {
            long lngRes = 0;
            p_arrCase = null;
            Emr.EditorTool.Svc.Inf_clsEmrCaseSvc m_DclCase = null;
            try
            {
                m_DclCase = clsServiceProxyFactory.Create<Inf_clsEmrCaseSvc>();
                // The cast gives the null argument the IPrincipal type, so it binds to the service
                // overload that has a principal parameter; no principal is sent for this read.
                lngRes = m_DclCase.m_lngGetParagraph(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, (System.Security.Principal.IPrincipal)null, p_strCaseId, ref p_arrCase);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsEmrCaseSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCase != null)
                {                 
                    m_DclCase = null;
                }
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 获取块
        /// </summary>
        /// <param name="p_strCaseId"></param>
        /// <param name="paragraphid"></param>
        /// <param name="p_arrCase"></param>
        /// <returns></returns>
        public long m_lngGetBlock(string p_strCaseId, string paragraphid, out clsEmrCaseVO[] p_arrCase)
        {
            long lngRes = 0;
            p_arrCase = null;
            Emr.EditorTool.Svc.Inf_clsEmrCaseSvc m_DclCase = null;
            try
            {
                m_DclCase = clsServiceProxyFactory.Create<Inf_clsEmrCaseSvc>();
                // Blocks are looked up by the case id and paragraphid together, in that order,
                // with a null principal as in the paragraph-by-case call.
                lngRes = m_DclCase.m_lngGetBlock(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, (System.Security.Principal.IPrincipal)null, p_strCaseId, paragraphid, ref p_arrCase);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsEmrCaseSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCase != null)
                {
                    m_DclCase = null;
                }
            }
            return lngRes;
        }
        #region Paragraph
        /// <summary>
        /// 调用中间件方法:m_lngGetParagraph 段落
        /// 通过段落ID获取
        /// </summary>
        /// <param name="p_strParaId">段落ID</param>
        /// <param name="p_objParagraph"></param>
        /// <returns></returns>
        public long m_lngGetParagraph(string p_strParaId, out Emr.EditorValueObject.clsParagraphVo p_objParagraph)
        {
            long lngRes = 0;
            p_objParagraph = null;
            Emr.EditorTool.Svc.Inf_clsEmrCaseSvc m_DclCase = null;
            try
            {
                m_DclCase = clsServiceProxyFactory.Create<Inf_clsEmrCaseSvc>();
                // This service overload takes no principal and fills a single clsParagraphVo
                // rather than an array. The two m_lngGetParagraph methods here both take one
                // string, so the type of the out argument decides which one a caller reaches.
                lngRes = m_DclCase.m_lngGetParagraph(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strParaId, ref p_objParagraph);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsTextBlockListSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCase != null)
                {                   
                    m_DclCase = null;
                }
            }
            return lngRes;
        }
        #endregion
        /// <summary>
        /// 获取病历本及下一级文件夹
        /// </summary>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_strParentNodeId"></param>
        /// <param name="p_ArrCaseTemplates"></param>
        /// <returns></returns>
        public long m_lngGetCaseTemplate(string p_strEmpId, string p_strParentNodeId, out clsCaseTemplateVO[] p_ArrCaseTemplates)
        {
            long lngRes = 0;
            p_ArrCaseTemplates = null;
            Emr.EditorTool.Svc.Inf_clsCasePermissionSvc m_DclCasePermission = null;
            try
            {
                m_DclCasePermission = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // Differs from the three-argument m_lngGetCaseTemplate in two ways: it also
                // filters by p_strParentNodeId, and it always sends true in the last position,
                // where that overload sends p_blnGetAll.
                lngRes = m_DclCasePermission.m_lngGetCaseListByEmpIdAndParentNodeId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strEmpId, p_strParentNodeId, ref p_ArrCaseTemplates,true);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCasePermission != null)
                {                 
                    m_DclCasePermission = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 调用中间件方法:m_lngGetCaseElementsByBlockId 获取块商包含的元素
        /// </summary>
        /// <param name="p_strBlockId"></param>
        /// <param name="p_objElementsArr"></param>
        /// <returns></returns>
        public long m_lngGetCaseElementsByBlockId(string p_strBlockId, out clsCaseElementItemVO[] p_objElementsArr)
        {
            long lngRes = 0;
            // Cleared before the try so the out parameter is assigned even when proxy creation
            // throws.
            p_objElementsArr = null;
            Emr.EditorTool.Svc.Inf_clsRunModeEditorSvc m_DclRunModeEditorSrv = null;
            try
            {
                m_DclRunModeEditorSrv = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // The run-mode service takes an out argument rather than ref, so a completed call
                // sets p_objElementsArr; the earlier null is what remains when it throws.
                lngRes = m_DclRunModeEditorSrv.m_lngGetCaseElementsByBlockId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strBlockId, out p_objElementsArr);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclRunModeEditorSrv != null)
                {                  
                    m_DclRunModeEditorSrv = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取科室
        /// </summary>
        /// <param name="p_empid"></param>
        /// <param name="p_dtbdept"></param>
        /// <returns></returns>
        public long m_lngGetDept(string p_empid, out DataTable p_dtbdept)
        {
            long lngRes = 0;
            p_dtbdept = null;
            Emr.EditorTool.Svc.Inf_clsEmrCaseSvc m_DclCase = null;
            try
            {
                m_DclCase = clsServiceProxyFactory.Create<Inf_clsEmrCaseSvc>();
                // Departments come back as a DataTable for p_empid. It stays null on failure,
                // unlike the case searches below, which start from an empty table.
                lngRes = m_DclCase.m_lngGetDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_empid, ref p_dtbdept);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsTextBlockListSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCase != null)
                {                   
                    m_DclCase = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 通过复杂条件获取病历
        /// </summary>
        /// <param name="p_SqlWhereBy"></param>
        /// <param name="p_strSqlConnetSreach"></param>
        /// <param name="p_sqlSrearch_byParagraph"></param>
        /// <param name="p_sqlSrearch_byBlock"></param>
        /// <param name="p_dtbCases"></param>
        /// <returns></returns>
        public long m_lngGetAllCases(string p_SqlWhereBy, string p_strSqlConnetSreach, string p_sqlSrearch_byParagraph, string p_sqlSrearch_byBlock, out DataTable p_dtbCases)
        {
            long lngRes = 0;
            // An empty DataTable is created first and passed by ref, so a caught exception leaves
            // the caller an empty table with no columns or rows rather than null.
            p_dtbCases = new DataTable();
            Emr.EditorTool.Svc.Inf_clsEmrCaseSvc m_DclCase = null;
            try
            {
                m_DclCase = clsServiceProxyFactory.Create<Inf_clsEmrCaseSvc>();
                // The four string arguments are forwarded unchanged and in the same order,
                // together with objPrincipal; this method neither checks nor changes them.
                lngRes = m_DclCase.m_lngGetAllCases(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,objPrincipal,p_SqlWhereBy, p_strSqlConnetSreach, p_sqlSrearch_byParagraph, p_sqlSrearch_byBlock, ref p_dtbCases);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsTextBlockListSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCase != null)
                {
                    m_DclCase = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 通过简单条件获取病历
        /// </summary>
        /// <param name="p_SqlMainSearch"></param>
        /// <param name="p_dtbCases"></param>
        /// <returns></returns>
        public long m_lngGetAllCases(string p_SqlMainSearch ,out DataTable p_dtbCases)
        {
            long lngRes = 0;
            // As in the four-string overload, an empty table is the result when the call throws.
            p_dtbCases = new DataTable();
            Emr.EditorTool.Svc.Inf_clsEmrCaseSvc m_DclCase = null;
            try
            {
                m_DclCase = clsServiceProxyFactory.Create<Inf_clsEmrCaseSvc>();
                // Single-string overload of the case search. It calls the same service method name
                // with one condition string and the same objPrincipal.
                lngRes = m_DclCase.m_lngGetAllCases(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_SqlMainSearch, ref p_dtbCases);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsTextBlockListSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCase != null)
                {
                    m_DclCase = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取病历
        /// </summary>
        /// <param name="p_registerid"></param>
        /// <param name="p_dtbMainContents"></param>
        /// <returns></returns>
        public long m_lngGetEmrCases(string p_registerid, out DataTable p_dtbMainContents)
        {
            long lngRes = 0;
            // Starts as an empty table, so callers can read Rows without a null check even after a
            // failure.
            p_dtbMainContents = new DataTable();
            Emr.EditorTool.Svc.Inf_clsEmrCaseSvc m_DclCase = null;
            try
            {
                m_DclCase = clsServiceProxyFactory.Create<Inf_clsEmrCaseSvc>();
                // Cases are fetched by p_registerid alone, without a principal.
                lngRes = m_DclCase.m_lngGetEmrCases(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_registerid, ref p_dtbMainContents);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsTextBlockListSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCase != null)
                {
                    m_DclCase = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 获取整套病历
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <returns></returns>
        public clsCaseTemplateVO m_objGetCaseTemplateById(string p_strCaseTemplateId)
        {
           // Unlike the other methods, this one returns the template itself, not a status code.
           Inf_clsDesignModeEditorSvc m_objDclEditorManageService = null ;
           clsCaseTemplateVO p_objEmrCaseTemplateHead = null;
            try
            {
                // A null or empty id skips the service entirely, so no proxy is created and the
                // method returns null.
                if (!string.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    m_objDclEditorManageService = clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc>();
                    // The service's return value is discarded; the result comes only from the out
                    // argument.
                    m_objDclEditorManageService.m_objGetCaseTemplateById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strCaseTemplateId, out p_objEmrCaseTemplateHead);
                }
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_objDclEditorManageService != null)
                {
                    m_objDclEditorManageService = null;
                }
            }

            // Null when the id is empty, when the call throws, or when the service leaves the out
            // value null.
            return p_objEmrCaseTemplateHead;
        }

        /// <summary>
        /// 调用中间件方法: 检察当前目录是否存在病历
        /// </summary>
        /// <param name="p_strCaseNode"></param>
        /// <param name="p_strCaseName"></param>
        /// <returns></returns>
        public long m_lngCheckExistCaseNameInNode(string p_strCaseNode, string p_strCaseName, out bool p_blnIsExist)
        {
           long lngRes = 0;
           // Starts false, so a call that throws reports false, the same as a name that is not
           // found in the node; the returned 0 is the only sign of the failure.
           p_blnIsExist = false;
           Inf_clsCaseNodeSvc m_objDomain = null;
            try
            {
                m_objDomain = clsServiceProxyFactory.Create<Inf_clsCaseNodeSvc>();
                // Sends the node first and the case name second; the service sets p_blnIsExist
                // through ref.
                lngRes = m_objDomain.m_lngCheckExistCaseNameInNode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strCaseNode, p_strCaseName, ref p_blnIsExist);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsCaseNodeSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (m_objDomain != null)
                {
                    m_objDomain = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 更具病人号获取可以浏览的病历
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllCaseByRegisterId(string p_strRegisterId, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;
            // Uses the editor-module service namespace instead of the editor-tool services used by
            // every other method in this class.
            Emr.EditorModule.Svc.Inf_clsEditorModuleServ m_DclCaseNode = null;
            try
            {
                m_DclCaseNode = clsServiceProxyFactory.Create<Emr.EditorModule.Svc.Inf_clsEditorModuleServ>();
                // Returns the cases for p_strRegisterId as a DataTable; p_dtResult stays null when
                // the call throws.
                lngRes = m_DclCaseNode.m_lngGetAllCaseByRegisterId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strRegisterId, ref p_dtResult);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + e.Message);
            }
            finally
            {
                if (m_DclCaseNode != null)
                {
                    m_DclCaseNode = null;
                }
            }
            return lngRes;
        }
    }
}
