/*
 * Client-side domain controller that forwards editor requests to middleware services: case
 * templates (back, cover and child kinds), cases, paragraphs, text blocks, expression conditions,
 * permissions, configured data sources, patient data and saving. Every method takes the same path.
 * It builds a proxy with clsServiceProxyFactory.Create for one service interface, forwards its
 * arguments (usually preceded by the ID read from clsGlobalValueTool.m_OblGlobalHjalriria), and
 * hands the service's return value and out values back. Exceptions are caught and logged through
 * clsLogText, never rethrown. Callers therefore see a failure only as the returned value or as out
 * values left at their initial null, empty or zero state.
 */
#region Namespaces

using System;
using System.Collections.Generic;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

using Pe.Dict.Project.Series.Svc;

using Emr.EditorTool.Svc;
using Emr.EditorValueObject;
using Emr.EditorToolValueObject;

using System.Data;
#endregion

namespace jalmeDor.Pe.Dict.Project.Gui.DomainController
{
    /// <summary>
    /// Holds no fields, and each call builds its own proxy, so calls do not depend on one another's
    /// order. The static values in clsGlobalValueTool are read inside each try block on every call.
    /// If they are not set, the resulting exception is only logged and the method returns its
    /// initial values.
    /// </summary>
    public class clsEditorModuleDomain:clsDomainController_Base
    {
        /// <summary>
        /// 根据自定义Sql语句获取数据集合
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_mthGetDatableBySqlConfig(string p_strSql, out DataTable p_dtResult)
        {
            // Stays 0 when proxy creation or the service call throws, because the assignment below
            // never completes.
            long lngRes = 0;
            // An out parameter must be assigned on every path, including the catch path, so it
            // starts as null; callers get null when the call fails.
            p_dtResult = null;
            Inf_clsEditorModuleServ objInf = null;

            try
            {
                // A new proxy is created on every call; this class keeps no proxy between calls.
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // The SQL text goes to the service unchanged. Unlike most methods here, no global
                // ID is sent with it, and this method does not inspect the text.
                lngRes = objInf.m_mthGetDatableBySqlConfig(p_strSql, out p_dtResult);
            }
            catch (Exception objEx)
            {
                // The exception is logged with its message and swallowed, so control falls through
                // to the return below with whatever lngRes and p_dtResult held at the throw.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                // Only clears the local reference; no close or dispose call is made on the proxy
                // here.
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据病历回退模版Id获取病历回退模版
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="clsCaseTemp"></param>
        /// <returns></returns>
        public long m_objGetCaseBackTemplateById(string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            // Same shape as the other single-template lookups: 0 and a null template are returned
            // when the call fails.
            long lngRes = 0;
            clsCaseTemp = null;

            Inf_clsEditorModuleServ objInf = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // The first argument is the global ID from clsGlobalValueTool, not a caller value;
                // contrast m_objGetCaseTemplateById, which takes that ID as a parameter.
                lngRes = objInf.m_objGetCaseBackTemplateById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, out clsCaseTemp);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取病历回退模版列表
        /// </summary>
        /// <param name="clsCaseName"></param>
        /// <param name="clsCaseId"></param>
        /// <param name="clsCaseCreateDate"></param>
        public long m_objGetCaseBackName(out List<string> clsCaseName, out List<string> clsCaseId, out List<string> clsCaseCreateDate)
        {
            // Returns the service's value, or 0 when the call throws.
            long lngRes = 0;

            Inf_clsEditorModuleServ objInf = null;

            // All three lists start as null, so a failed call leaves the caller with three nulls
            // rather than empty lists.
            clsCaseName = null;
            clsCaseId = null;
            clsCaseCreateDate = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // The three lists are filled by one service call and returned as built; this
                // method does not compare their lengths or align their entries.
                lngRes = objInf.m_objGetCaseBackName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseName, out clsCaseId, out clsCaseCreateDate);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;

        }
        /// <summary>
        /// 根据病历回退模版Id列表获取病历回退模版列表
        /// </summary>
        /// <param name="clsCaseTemp"></param>
        /// <param name="p_strCaseTemplateIds"></param>
        /// <returns></returns>
        public long m_objGetCaseBackTemplateCollectionById(out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds)
        {
            // The out list comes first and the ID list second in this signature, matching the
            // order used by the service call below.
            long lngRes = 0;
            clsCaseTemp = null;

            Inf_clsEditorModuleServ objInf = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // p_strCaseTemplateIds is forwarded as given; a null or empty list is not checked
                // here and is left to the service.
                lngRes = objInf.m_objGetCaseBackTemplateCollectionById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseTemp, p_strCaseTemplateIds);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据病历覆盖模版Id获取病历覆盖模版
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="clsCaseTemp"></param>
        /// <returns></returns>
        public long m_objGetCaseCoverTemplateById(string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            // Mirrors m_objGetCaseBackTemplateById but calls the service's cover-template lookup;
            // the same null/0 result on failure applies.
            long lngRes = 0;
            clsCaseTemp = null;

            Inf_clsEditorModuleServ objInf = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // Scoped by the global ID, with the template ID supplied by the caller.
                lngRes = objInf.m_objGetCaseCoverTemplateById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, out clsCaseTemp);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取病历覆盖列表
        /// </summary>
        /// <param name="clsCaseName"></param>
        /// <param name="clsCaseId"></param>
        /// <param name="clsCaseCreateDate"></param>
        /// <returns></returns>
        public long m_objGetCaseCoverName(out List<string> clsCaseName, out List<string> clsCaseId, out List<string> clsCaseCreateDate)
        {
            // Mirrors m_objGetCaseBackName for cover templates; a failed call gives 0 and three
            // null lists.
            long lngRes = 0;

            Inf_clsEditorModuleServ objInf = null;

            clsCaseName = null;
            clsCaseId = null;
            clsCaseCreateDate = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // One service call fills all three lists together.
                lngRes = objInf.m_objGetCaseCoverName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseName, out clsCaseId, out clsCaseCreateDate);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据病历覆盖模版Id列表获取病历覆盖模版列表
        /// </summary>
        /// <param name="clsCaseTemp"></param>
        /// <param name="p_strCaseTemplateIds"></param>
        /// <returns></returns>
        public long m_objGetCaseCoverTemplateCollectionById(out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds)
        {
            // Mirrors m_objGetCaseBackTemplateCollectionById but calls the cover-template
            // collection lookup on the service.
            long lngRes = 0;
            clsCaseTemp = null;

            Inf_clsEditorModuleServ objInf = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // The ID list is forwarded unchecked, and the out list stays null if this call
                // throws.
                lngRes = objInf.m_objGetCaseCoverTemplateCollectionById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseTemp, p_strCaseTemplateIds);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据病历附加模版ID获取病历附加模版
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="clsCaseTemp"></param>
        /// <returns></returns>
        public long m_objGetCaseChildTemplateById(string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            // Mirrors the back and cover single-template lookups, calling the service's
            // child-template method instead.
            long lngRes = 0;
            clsCaseTemp = null;

            Inf_clsEditorModuleServ objInf = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // The global ID goes first, then the caller's template ID.
                lngRes = objInf.m_objGetCaseChildTemplateById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, out clsCaseTemp);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取病历附加模版列表
        /// </summary>
        /// <param name="clsCaseName"></param>
        /// <param name="clsCaseId"></param>
        /// <param name="clsCaseCreateDate"></param>
        /// <returns></returns>
        public long m_objGetCaseChildName(out List<string> clsCaseName, out List<string> clsCaseId, out List<string> clsCaseCreateDate)
        {
            // Mirrors the back and cover name lists for child templates; all three outs are null
            // on failure.
            long lngRes = 0;

            Inf_clsEditorModuleServ objInf = null;

            clsCaseName = null;
            clsCaseId = null;
            clsCaseCreateDate = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // The three out lists come from this single service call.
                lngRes = objInf.m_objGetCaseChildName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseName, out clsCaseId, out clsCaseCreateDate);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据病历附加模版Id列表获取病历附加模版列表
        /// </summary>
        /// <param name="clsCaseTemp"></param>
        /// <param name="p_strCaseTemplateIds"></param>
        /// <returns></returns>
        public long m_objGetCaseChildTemplateCollectionById(out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds)
        {
            // Child-template counterpart of the back and cover collection lookups.
            long lngRes = 0;
            clsCaseTemp = null;

            Inf_clsEditorModuleServ objInf = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // As with the other collection lookups, the ID list is passed through without null
                // or empty checks.
                lngRes = objInf.m_objGetCaseChildTemplateCollectionById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseTemp, p_strCaseTemplateIds);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 根据病历附加模版ID获取病历附加模版
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="str_SpecialInfoId"></param>
        /// <param name="clsCase"></param>
        /// <returns></returns>
        public long m_objGetCaseChildById(string p_strCaseTemplateId, string str_SpecialInfoId, out clsCaseInfoVO clsCase) 
        {
            // Returns a clsCaseInfoVO rather than the clsCaseTemplateVO returned by the template
            // lookups above.
            long lngRes=0;
            clsCase = null;

            Inf_clsEditorModuleServ objInf = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // Takes both the template ID and str_SpecialInfoId. It is the same service call as
                // m_objGetCaseById, except that the first argument comes from the global value
                // rather than from the caller.
                lngRes = objInf.m_objGetCaseChildById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, str_SpecialInfoId, out clsCase);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 根据病历模版ID获取病历模版
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="clsCaseTemp"></param>
        /// <returns></returns>
        public long m_objGetCaseTemplateById(string p_strHjalririaID,string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            // A failed call yields 0 and a null template.
            long lngRes=0;
            clsCaseTemp=null;

            Inf_clsEditorModuleServ objInf = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // Passes the caller's p_strHjalririaID instead of the global one. This is the
                // lookup to use when the template must be read under an ID other than the current
                // global value.
                lngRes = objInf.m_objGetCaseTemplateById(p_strHjalririaID, p_strCaseTemplateId, out clsCaseTemp);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取普通段落Id
        /// </summary>
        /// <param name="p_strNormalParaId"></param>
        /// <returns></returns>
        public long m_lngGetNormalParagraphId(out string p_strNormalParaId)
        {
            // The result is the service's value, or 0 if it throws.
            long lngRes = 0;
            // Starts as string.Empty rather than null, so a failed call hands back an empty
            // string.
            p_strNormalParaId = string.Empty;
            Inf_clsDesignModeEditorSvc objInf = null;

            try
            {
                // Uses the read-side Inf_clsDesignModeEditorSvc; adding a paragraph below goes
                // through the separate Inf_clsDesignModeEditorSvc_Modify interface.
                objInf = clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc>();
                lngRes = objInf.m_lngGetNormalParagraphId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strNormalParaId);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;


        }

        /// <summary>
        /// 添加普通段落
        /// </summary>
        /// <param name="p_strNormalParaId"></param>
        /// <returns></returns>
        public long m_lngAddNormalParagraph(out string p_strNormalParaId)
        {
            // Same pattern as m_lngGetNormalParagraphId, but it calls the modify interface.
            long lngRes = 0;
            // Empty string on failure, so callers should check lngRes before using the returned
            // ID.
            p_strNormalParaId = string.Empty;
            Inf_clsDesignModeEditorSvc_Modify objInf = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc_Modify>();
                // The out value is the ID produced by the service's add call, sent under the
                // global ID.
                lngRes = objInf.m_lngAddNormalParagraph(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strNormalParaId);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsDesignModeEditorSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据病历Id获取关联表达式
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <returns></returns>
        public Dictionary<string, clsBlockConditions_VO[]> m_objGetConditionsByCaseId(string p_strCaseTemplateId)
        {

            // Unlike most methods here, this one returns the service result directly instead of a
            // status code. Null means either that the ID was empty or that the call failed.
            Inf_clsRunModeEditorSvc IC_Datdomaiobj = null;
            Dictionary<string, clsBlockConditions_VO[]> objRes = null;
            try
            {
                // A null or empty template ID skips the service entirely and returns null, without
                // creating a proxy or writing a log entry.
                if (!string.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    // Both the service lookup and its result use the current global ID.
                    objRes = IC_Datdomaiobj.m_objGetConditionsByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return objRes;
        }

        /// <summary>
        /// 根据病历Id获取段落，文本块权限
        /// </summary>
        /// <param name="p_strCaseId"></param>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_objCasePermission"></param>
        /// <param name="p_objParagPerArr"></param>
        /// <param name="p_objBlockPerArr"></param>
        /// <returns></returns>
        public long m_lngGetParagNBlockPermissionByCaseId(string p_strCaseId,string p_strEmpId,out clsCasePermissionVO p_objCasePermission, out List<clsCasePermissionVO> p_objParagPerArr, out List<clsCasePermissionVO> p_objBlockPerArr)
        {
            // Result of the permission query for one case and employee.
            Inf_clsCasePermissionSvc IC_Datdomaiobj = null;
            // Starts at -1, not 0 as elsewhere, so a thrown exception makes this method return -1.
            long lngRes = -1;
            
            // These three are passed to the service by ref, so they must hold a value first; all
            // start as null.
            p_objParagPerArr = null;
            p_objBlockPerArr = null;
            p_objCasePermission = null;

            try
            {
                IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // The second argument is always null here. The case-level permission and the
                // paragraph and block permission lists are filled through the ref parameters,
                // which stay null if the call throws.
                lngRes = IC_Datdomaiobj.m_lngGetParagNBlockPermissionByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strCaseId, p_strEmpId, ref p_objCasePermission, ref p_objParagPerArr, ref p_objBlockPerArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病人病案号获取病人住院基本信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <returns></returns>
        public clsEmrPatient_VO m_objGetEmrPatientInfo(string p_strPatientID)
        {
            // Returns the patient object itself. The service's return value from
            // m_lngGetBasePatientInfo is not read, so the caller sees only null or an object.
            Inf_clsEditorModuleServ IC_Datdomaiobj = null;
            // Stays null when the proxy or call throws, or when the service leaves it unset.
            clsEmrPatient_VO objRes = null;
            try
            {
                IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // The return value of this call is discarded; success is judged only by whether
                // objRes was filled.
                IC_Datdomaiobj.m_lngGetBasePatientInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPatientID, out objRes);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHjalririaManagerSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return objRes;
        }

        /// <summary>
        /// 获取全部 段落,文本块对应表达式关系
        /// </summary>
        /// <param name="p_objBlockPrapRelArr"></param>
        /// <returns></returns>
        public long m_lngGetBlockPrapContratGroup(out clsBlockPrapRelVO[] p_objBlockPrapRelArr)
        {
            // Fetches every paragraph/text-block relation to expressions under the global ID; the
            // Fix variant below narrows this by ID lists.
            Inf_clsRunModeEditorSvc IC_Datdomaiobj = null;
            long lngRes = 0;
            // Null on failure, and 0 is returned.
            p_objBlockPrapRelArr = null;

            try
            {
                IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = IC_Datdomaiobj.m_lngGetBlockPrapContratGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlockPrapRelArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取指定 段落,文本块对应表达式关系
        /// </summary>
        /// <param name="p_objBlockPrapRelArr"></param>
        /// <param name="m_lstParIDs"></param>
        /// <param name="m_lstBlockIDs"></param>
        /// <returns></returns>
        public long m_lngGetBlockPrapContratGroupFix(out clsBlockPrapRelVO[] p_objBlockPrapRelArr, List<string> m_lstParIDs, List<string> m_lstBlockIDs)
        {
            // Filtered form of m_lngGetBlockPrapContratGroup: the paragraph ID list and block ID
            // list select which relations come back.
            Inf_clsRunModeEditorSvc IC_Datdomaiobj = null;
            long lngRes = 0;
            // Null on failure, so a caller can tell a failed call from an empty array only if the
            // service returns an empty array on success.
            p_objBlockPrapRelArr = null;

            try
            {
                IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // Both ID lists are forwarded after the out array, in the service's parameter
                // order; neither is checked here.
                lngRes = IC_Datdomaiobj.m_lngGetBlockPrapContratGroupFix(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlockPrapRelArr, m_lstParIDs, m_lstBlockIDs);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取全部 文本块，文本块对应表达式关系
        /// </summary>
        /// <param name="p_objTextBlockRelArr"></param>
        /// <returns></returns>
        public long m_lngGetBlockContratGroup(out clsTextBlockRelVO[] p_objTextBlockRelArr)
        {
            // Fetches all text-block relation entries; the Fix variant below takes a block ID list
            // instead.
            Inf_clsRunModeEditorSvc IC_Datdomaiobj = null;
            long lngRes = 0;
            // Null until the service assigns it.
            p_objTextBlockRelArr = null;

            try
            {
                IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = IC_Datdomaiobj.m_lngGetBlockContratGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objTextBlockRelArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取指定 文本块，文本块对应表达式关系
        /// </summary>
        /// <param name="p_objTextBlockRelArr"></param>
        /// <param name="m_lstBlockIDs"></param>
        /// <returns></returns>
        public long m_lngGetBlockContratGroupFix(out clsTextBlockRelVO[] p_objTextBlockRelArr, List<string> m_lstBlockIDs)
        {
            // Filtered counterpart of m_lngGetBlockContratGroup, restricted by m_lstBlockIDs only
            // (no paragraph list, unlike m_lngGetBlockPrapContratGroupFix).
            Inf_clsRunModeEditorSvc IC_Datdomaiobj = null;
            long lngRes = 0;
            p_objTextBlockRelArr = null;

            try
            {
                IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // The block ID list is passed unchanged after the out array.
                lngRes = IC_Datdomaiobj.m_lngGetBlockContratGroupFix(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objTextBlockRelArr, m_lstBlockIDs);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历Id获取病历
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="str_SpecialInfoId"></param>
        /// <param name="clsCase"></param>
        /// <returns></returns>
        public long m_objGetCaseById(string p_strHjalririaID, string p_strCaseTemplateId, string str_SpecialInfoId, out clsCaseInfoVO clsCase)
        {

            // 0 and a null case on failure.
            long lngRes=0;
            clsCase=null;

            Inf_clsEditorModuleServ objInf = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // All three identifiers come from the caller, including p_strHjalririaID.
                // m_objGetCaseChildById makes the same service call with the global ID instead.
                lngRes = objInf.m_objGetCaseById(p_strHjalririaID, p_strCaseTemplateId, str_SpecialInfoId, out clsCase);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取全部文本块
        /// </summary>
        /// <param name="p_ArrTextBlock"></param>
        /// <returns></returns>
        public long m_lngGetTextBlockList(out clsTextBlockVO[] p_ArrTextBlock)
        {
            // The service's value, or 0 if it throws.
            long lngRes = 0;
            // Null when the call fails.
            p_ArrTextBlock = null;
            Inf_clsTextBlockListSvc IC_Datdomaiobj = null;

            try
            {
                IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();
                // Returns every text block under the global ID; no filter is passed.
                lngRes = IC_Datdomaiobj.m_lngGetTextBlockList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrTextBlock);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取全部框架文本块
        /// </summary>
        /// <param name="p_ArrTextBlock"></param>
        /// <returns></returns>
        public long m_lngGetTextSimbleBlockList(out clsTextBlockVO[] p_ArrTextBlock)
        {
            // Same shape as m_lngGetTextBlockList, but it calls the service's
            // m_lngGetSimbleTextBlockList.
            long lngRes = 0;
            p_ArrTextBlock = null;
            Inf_clsTextBlockListSvc IC_Datdomaiobj = null;

            try
            {
                IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();
                // The service method name differs from this wrapper's name; callers of
                // m_lngGetTextSimbleBlockList reach m_lngGetSimbleTextBlockList.
                lngRes = IC_Datdomaiobj.m_lngGetSimbleTextBlockList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrTextBlock);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取全部段落
        /// </summary>
        /// <param name="p_ArrParagraph"></param>
        /// <returns></returns>
        public long m_lngGetParagraphList(out clsParagraphVo[] p_ArrParagraph)
        {
            // The service's value, or 0 on exception.
            long lngRes = 0;
            // Null when the call fails.
            p_ArrParagraph = null;
            Inf_clsParagraphListSvc IC_Datdomaiobj = null;

            try
            {
                IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsParagraphListSvc>();
                // Returns all paragraphs under the global ID, without filtering.
                lngRes = IC_Datdomaiobj.m_lngGetParagraphList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrParagraph);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsParagraphListSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据字段序列获取 数据源
        /// </summary>
        /// <param name="p_strRegsterId"></param>
        /// <param name="p_strSql"></param>
        /// <param name="p_strResult"></param>
        /// <returns></returns>
        public long m_lngGetConfigFieldByAllSql(string p_strRegsterId, List<string> p_strSql, out DataTable p_strResult)
        {
            // Result of running a list of SQL statements for one register ID.
            long lngRes = 0;
            // Null when the proxy or call throws.
            p_strResult = null;
            Inf_clsRunModeEditorSvc IC_Datdomaiobj = null;
            try
            {
                IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // Argument order differs from the other calls: p_strRegsterId comes before the
                // global ID. The whole SQL list is sent in one call, and the results come back as
                // a single DataTable.
                lngRes = IC_Datdomaiobj.m_lngGetConfigFieldByAllSql(p_strRegsterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strSql, out p_strResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取指定业务的 配置字段
        /// </summary>
        /// <param name="p_intUsage"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetAllConfigFieldInfo(int p_intUsage, out DataTable p_dtbResult)
        {
            // The service's value, or 0 on exception.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc IC_Datdomaiobj = null;
            // Starts as an empty DataTable rather than null. If an exception is thrown before the
            // service assigns the out value, the caller still gets a usable empty table.
            p_dtbResult = new DataTable();
            try
            {
                IC_Datdomaiobj = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // p_intUsage is forwarded as is; this method does not check which values are
                // valid.
                lngRes = IC_Datdomaiobj.m_lngGetAllConfigFieldInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_intUsage, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (IC_Datdomaiobj != null)
                    IC_Datdomaiobj = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存患者Xaml文档
        /// </summary>
        /// <param name="str_xaml"></param>
        /// <param name="str_PatientId"></param>
        /// <param name="str_SpecialInfoId"></param>
        /// <param name="str_CaseId"></param>
        /// <param name="IsNew"></param>
        /// <param name="str_FormDataId"></param>
        /// <returns></returns>
        public long m_lngSavePatientXamlContent(string str_xaml, string str_PatientId, string str_SpecialInfoId, 
            string str_CaseId, bool IsNew, out string str_FormDataId)
        {
            // The service's value, or 0 when the save call throws.
            long lngRes = 0;
            // Empty string on failure; the form data ID is only set by a completed service call.
            str_FormDataId = string.Empty;
            Inf_clsEditorModuleServ objInf = null;
            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // Besides the caller's values, sends the current employee ID from
                // clsGlobalValueTool.m_ObjGlobalEmployee and the global ID, both read at call
                // time. IsNew is forwarded so the service can choose between creating and
                // updating.
                lngRes = objInf.m_lngSavePatientXamlContent(str_xaml, str_PatientId, str_SpecialInfoId, str_CaseId, 
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, IsNew, out  str_FormDataId);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病历列表
        /// </summary>
        /// <param name="clsCaseName"></param>
        /// <param name="clsCaseId"></param>
        /// <returns></returns>
        public long m_objGetCaseName(out List<string> clsCaseName, out List<string> clsCaseId)
        {
            // The service's value, or 0 if it throws.
            long lngRes = 0;

            Inf_clsEditorModuleServ objInf = null;

            // Both lists start as null and stay null if the call fails.
            clsCaseName = null;
            clsCaseId = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // Names and IDs come from one call as two separate lists; their pairing is
                // whatever the service produces.
                lngRes = objInf.m_objGetCaseName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseName, out clsCaseId);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 获取病人列表
        /// </summary>
        /// <param name="clsCasePaitent"></param>
        /// <param name="clsPaitentId"></param>
        /// <returns></returns>
        public long m_objGetPaitents(out List<string> clsCasePaitent, out List<string> clsPaitentId)
        {
            // The service's value, or 0 on exception.
            long lngRes = 0;

            Inf_clsEditorModuleServ objInf = null;

            // Both lists are null on failure.
            clsCasePaitent = null;
            clsPaitentId = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // Like m_objGetCaseName, fills two parallel lists from one service call under the
                // global ID.
                lngRes = objInf.m_objGetPaitents(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCasePaitent, out clsPaitentId);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }




        /// <summary>
        /// 新增一份新病历
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="str_SpecialInfoId"></param>
        /// <param name="str_PatientId"></param>
        /// <param name="str_formDataId"></param>
        /// <param name="vo_BlocksLst"></param>
        /// <param name="vo_CalculateBlockLst"></param>
        /// <returns></returns>
        public long m_insertBlockStruct(string p_strCaseTemplateId, string str_SpecialInfoId, string str_PatientId, string str_formDataId,List<clsBlockVO> vo_BlocksLst, List<clsCalculateBlockVo> vo_CalculateBlockLst)
        {
            // The only output is this value: there are no out parameters, so 0 is also what a
            // thrown exception leaves.
            long lngRes = 0;

            Inf_clsEditorModuleServ objInf = null;

            try
            {
                objInf = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // Sends the global ID first, then the case template, special-info, patient and
                // form data IDs, followed by both block lists, which are passed unchanged.
                lngRes = objInf.m_insertBlockStruct(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, str_SpecialInfoId, str_PatientId, str_formDataId, vo_BlocksLst, vo_CalculateBlockLst);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf != null)
                    objInf = null;
            }

            return lngRes;
        }
    }

}
