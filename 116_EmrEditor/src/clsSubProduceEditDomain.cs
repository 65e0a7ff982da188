/*
 * Wraps the editor's back-end service calls for case templates, case records, text blocks,
 * diagnosis groups, departments, block and paragraph constraints, patient details and case
 * structure definitions. Each method builds a fresh proxy through clsServiceProxyFactory, makes
 * one call, and hands back the service's out data. Most methods also return the service's long
 * result, which the caller can use as a status. m_lngGetAllDept works differently: it reshapes the
 * returned department table and shows errors in a message box. The only shared state is the global
 * id on clsGlobalValueTool.m_OblGlobalHjalriria and the inherited objPrincipal.
 */
using System;
using System.Linq;

using Emr.EditorToolValueObject;

using jalmeDor;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using Emr.EditorTool.Svc;
using jalmeDor.Emr.IWcf;
using Emr.EditorValueObject;
using jalmeDor.Emr.ValueObject;
using System.Data;
using System.Security.Principal;
using clsCaseElementItemVO = Emr.EditorToolValueObject.clsCaseElementItemVO;

namespace Emr.Editor
{
    /// <summary>
    /// Each method here asks the back-end service for the current hjalriria's data, passing the
    /// global hjalriria id first. Service exceptions are caught and logged, not rethrown.
    /// </summary>
    public class clsSubProduceEditDomain : clsDomainController_Base
    {
        /// <summary>
        /// 查询病历模板数据
        /// </summary>
        public long m_lngGetCaseTemplateById(string p_strCaseTemplateId, out clsCaseTemplateVO p_objTemplateData)
        {
            Inf_clsDesignModeEditorSvc tmpClient = null;
            // The out value is cleared before the try so it is definitely assigned even if proxy
            // creation or the call throws; in that case the caller receives null.
            p_objTemplateData = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc>();
                tmpClient.m_objGetCaseTemplateById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, out p_objTemplateData);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // Only drops the local reference to the proxy; no close or dispose call is made on
                // it here.
                if (tmpClient != null) { tmpClient = null; }
            }


            // Returns 1 whatever happened, including after a logged exception, so a caller must
            // judge success by whether p_objTemplateData came back non-null.
            return 1;
        }

        /// <summary>
        /// 添加病历信息
        /// </summary>
        public long m_lngAddCaseInfo(clsCaseInfoVO p_objCaseInfo)
        {
            // Stays 0 when the proxy cannot be created or the call throws, so a failed add shows
            // up as 0 rather than as an exception.
            long _svcResult = 0;
            Inf_clsRunModeEditorSvc_Motify tmpClient = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                _svcResult = tmpClient.m_lngAddCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseInfo);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }


            return _svcResult;
        }

        /// <summary>
        /// 更新病历信息
        /// </summary>
        public long m_lngUpdateCaseInfo(clsCaseInfoVO p_objCaseInfo)
        {
            long _svcResult = 0;
            Inf_clsRunModeEditorSvc_Motify tmpClient = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // The whole case VO is sent to the update service; this method adds no checks of
                // its own.
                _svcResult = tmpClient.m_lngUpdateCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseInfo);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }


            return _svcResult;
        }

        /// <summary>
        /// 删除病历信息
        /// </summary>
        public long m_lngDeleteCaseInfo(clsCaseInfoVO p_objCaseInfo)
        {
            long _svcResult = 0;
            Inf_clsRunModeEditorSvc_Motify tmpClient = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // Forwards to the service method m_lngDelCaseInfo with the full case VO, not just
                // a key.
                _svcResult = tmpClient.m_lngDelCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseInfo);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }


            return _svcResult;
        }

        /// <summary>
        /// 查询病历信息
        /// </summary>
        public long m_lngGetCaseInfoById(string p_strCaseTemplateId, string p_strRegisterId, DateTime p_dtmCreatDate, out clsCaseInfoVO p_objCaseInfoData)
        {
            long _svcResult = 0;
            Inf_clsRunModeEditorSvc tmpClient = null;
            // Cleared first so the out value is assigned on every path, including the path where
            // no service call is made.
            p_objCaseInfoData = null;
            try
            {
                // A null or empty template id skips the service entirely: no proxy is created, the
                // out value stays null and 0 is returned.
                if (!string.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    tmpClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    // The template id, register id and creation date together select the case
                    // record.
                    _svcResult = tmpClient.m_lngGetCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, p_strRegisterId, p_dtmCreatDate, out p_objCaseInfoData);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }


            return _svcResult;
        }

        /// <summary>
        /// 查询文本块列表
        /// </summary>
        public long m_lngGetTextBlockList(out clsTextBlockVO[] p_ArrTextBlock)
        {
            long _svcResult = 0;
            // Cleared before the call so the caller gets null rather than an unassigned array when
            // the call throws.
            p_ArrTextBlock = null;
            Inf_clsTextBlockListSvc tmpClient = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();
                _svcResult = tmpClient.m_lngGetTextBlockList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrTextBlock);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsTextBlockListSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }


            return _svcResult;
        }

        /// <summary>
        /// 查询诊断分组
        /// </summary>
        public long m_lngGetDiagnosisCheck(string p_strRegsterID,string p_strICD10Code, out clsDiagnosisGroupVO[] p_objDiagnosisGroupArr)
        {
            long _svcResult = 0;
            p_objDiagnosisGroupArr = null;
            Inf_clsDiagnosisCheckSvc tmpClient = null;
               try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsDiagnosisCheckSvc>();
                // The register id and ICD10 code are passed through unchanged, together with the
                // global id, to select the diagnosis groups.
                _svcResult = tmpClient.m_lngGetDiagnosisCheck(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegsterID, p_strICD10Code, out p_objDiagnosisGroupArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsDiagnosisCheckSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }


            return _svcResult;
        }

        /// <summary>
        /// 查询当前活动科室，
        /// </summary>
        public long m_lngGetAllDept(out DataTable p_dtbResult)
        {
            // Starts as an empty table with no columns; the caller gets this if the service
            // returns no rows or an exception occurs before the reshaped table is assigned.
            p_dtbResult = new DataTable();

            // Never reassigned, so this method returns 0 on every path; the result of
            // m_lngGetAllDeptInfoByAttributeid is not kept.
            long _svcResult = 0;
            try
            {
                DataTable dt = null;
                // Unlike the other methods, the proxy is held in a local with no finally block; a
                // failure here goes to the catch below.
                var svr = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // The null second argument and the literal attribute id are passed through
                // unchanged.
                svr.m_lngGetAllDeptInfoByAttributeid(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, "0000002", out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Keeps rows whose category_int is 0.
                    var datarowArr = dt.Select("category_int = 0");//职能科室
                    // Keeps category_int 1 rows whose inpatientoroutpatient_int is 2 or 3; because
                    // the two filters differ on category_int, no row can land in both sets.
                    var datarowOtherArr = dt.Select("category_int = 1 and (inpatientoroutpatient_int = 2 or inpatientoroutpatient_int = 3)");//临床科室中的门诊
                    // Clone copies the columns and constraints but no rows, giving an empty table
                    // with the service's schema to collect the filtered rows.
                    var ax = dt.Clone();
                    if (datarowArr != null && datarowArr.Length != 0)
                    {
                        // BeginLoadData suspends notifications, index upkeep and constraints while
                        // rows are loaded, and EndLoadData restores them; passing true to
                        // LoadDataRow accepts each row so it is marked Unchanged.
                        ax.BeginLoadData();
                        for (int i = 0; i < datarowArr.Length; i++)
                            ax.LoadDataRow(datarowArr[i].ItemArray, true);
                        ax.EndLoadData();
                    }
                    if (datarowOtherArr != null && datarowOtherArr.Length != 0)
                    {
                        ax.BeginLoadData();
                        for (int i = 0; i < datarowOtherArr.Length; i++)
                            ax.LoadDataRow(datarowOtherArr[i].ItemArray, true);
                        ax.EndLoadData();
                    }

                    DataView dv4 = new DataView(ax);

                    // Example: rows (category 1, 2), (category 0, 1) and (category 1, 3) come out
                    // as the category 0 row first, then the category 1 row with 3, then the one
                    // with 2.
                    dv4.Sort = "category_int asc,inpatientoroutpatient_int desc";

                    // ToTable copies the view into a new table, so the rows are physically stored
                    // in the sorted order.
                    p_dtbResult = dv4.ToTable();


                    // Added after sorting so it is always the last row, and only when the service
                    // returned at least one row; only deptname_vchr is set, so every other column
                    // is DBNull.
                    var dataRow = p_dtbResult.NewRow();
                    dataRow["deptname_vchr"] = "外院会诊";
                    p_dtbResult.Rows.Add(dataRow);
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown to the user in a message box instead of being written to
                // the log, and the method then returns 0.
                System.Windows.MessageBox.Show("查询科室信息出错，原因：" + Environment.NewLine + ex.Message);
            }
            return _svcResult;
        }

        /// <summary>
        /// 查询文本块与段落约束关系
        /// </summary>
        public long m_lngGetBlockPrapContratGroup(out clsBlockPrapRelVO[] p_objBlockPrapRelArr)
        {
            long _svcResult = 0;
            p_objBlockPrapRelArr = null;
            Inf_clsRunModeEditorSvc tmpClient = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                _svcResult = tmpClient.m_lngGetBlockPrapContratGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlockPrapRelArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }


            return _svcResult;
        }
        /// <summary>
        /// 查询文本块与文本块约束关系
        /// </summary>
        public long m_lngGetBlockContratGroup(out clsTextBlockRelVO[] p_objTextBlockRelArr)
        {
            long _svcResult = 0;
            p_objTextBlockRelArr = null;
            Inf_clsRunModeEditorSvc tmpClient = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                _svcResult = tmpClient.m_lngGetBlockContratGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objTextBlockRelArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }
            return _svcResult;
        }

        /// <summary>
        /// 查询病人住院信息
        /// </summary>
        /// <param name="p_strRegisterID">住院登记号</param>
        public clsEmrPatient_VO m_objGetEmrPatientInfo(string p_strRegisterID)
        {
            // Assigned from the service but never returned; the method's only output is objResult.
            long _svcResult = 0;
            Inf_clsHjalririaManagerSvc tmpClient = null;
            clsEmrPatient_VO objResult = null;

                try
                {
                    tmpClient = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                    // objPrincipal comes from clsDomainController_Base; this service call takes it
                    // in addition to the hjalriria id.
                    _svcResult = tmpClient.m_lngGetPatientInfoDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, out objResult);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogError = new clsLogText();
                    objLogError.LogError("连接中间件Inf_clsHjalririaManagerSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (tmpClient != null) { tmpClient = null; }
                }


            // Null when the proxy or call throws; otherwise whatever the service set in its out
            // argument.
            return objResult;
        }

        /// <summary>
        /// 根据文本块查询病程元素
        /// </summary>
        public long m_lngGetCaseElementsByBlockId(string p_strBlockId,  out clsCaseElementItemVO[] p_objElementsArr)
        {
            p_objElementsArr = null;
            long _svcResult = 0;
            Inf_clsRunModeEditorSvc tmpClient = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // The block id selects which case elements the service returns; the out array
                // stays null on failure.
                _svcResult = tmpClient.m_lngGetCaseElementsByBlockId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strBlockId, out p_objElementsArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件clsTimeLimitSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }


            return _svcResult;
        }

        /// <summary>
        /// 查询段落结构
        /// </summary>
        public long m_lngGetParStruct(out clsCaseParStructVO[] p_objParStructArr)
        {
            long _svcResult = 0;
            p_objParStructArr = null;
            Inf_clsCaseStructSvc tmpClient = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsCaseStructSvc>();
                // Paragraph and block structures come from the same service interface, but each
                // method creates its own proxy.
                _svcResult = tmpClient.m_lngGetParStruct(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objParStructArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件clsCaseStructSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }


            return _svcResult;
        }

        /// <summary>
        /// 查询文本块结构
        /// </summary>
        public long m_lngGetBlockStruct(out clsBlockStructVO[] p_objBlockStructArr)
        {
            long _svcResult = 0;
            p_objBlockStructArr = null;
            Inf_clsCaseStructSvc tmpClient = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsCaseStructSvc>();
                // Same pattern as m_lngGetParStruct: a fresh Inf_clsCaseStructSvc proxy and an out
                // array that stays null on failure.
                _svcResult = tmpClient.m_lngGetBlockStruct(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlockStructArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件clsCaseStructSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }


            return _svcResult;
        }

 
    }
}
