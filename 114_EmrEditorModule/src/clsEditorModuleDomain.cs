/*
 * Client-side domain layer for the EMR editor module. Nearly every instance method follows one
 * pattern: it creates a fresh service proxy through clsServiceProxyFactory.Create<T>, forwards its
 * arguments together with the global m_strHJALRIRIAID_CHR value from clsGlobalValueTool, and
 * returns the service's long code and out values. If an exception occurs, most wrappers log it
 * through clsLogText and return the initial value. The static helpers serialize clsCaseTemplateVO
 * to XML and keep a local cache file, PECaseTemplate.txt, in the application startup folder.
 * m_objGetCaseTemplateById reads that cache before calling the service and appends each fetched
 * template to it. The class holds no fields of its own, so the only state shared between calls is
 * the global value tool and the cache file.
 */
using System.Text;
using System.Windows.Documents;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using Emr.EditorValueObject;
using Emr.EditorTool.Svc;
using Emr.EditorModule.Svc;
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using System.Data;
using Emr.EditorToolValueObject;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.ImageExt;
using jalmeDor.Emr.ValueObject;
using System.Collections.Generic;
using System;
using jalmeDor.Emr.IWcf;
using clsCaseElementItemVO = Emr.EditorValueObject.clsCaseElementItemVO;
using Svc = Emr.EditorTool.Svc;
using EmrSvc = Emr.EditorModule.Svc;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Emr.EditorModule
{
    /// <summary>
    /// 电子病历编辑器模块的领域对象
    /// </summary>
    public class clsEditorModuleDomain : clsDomainController_Base
    {
        /// <summary>
        /// Fetches the judgement conditions for one block id from the run-mode editor service.
        /// p_ArrJudgement is set to null first, so a failure before the service assigns it returns
        /// 0 with a null array.
        /// </summary>
        public long m_lngGetNumberJudgementByBlockID(string p_strBlockID, out clsJudgementConditionVO[] p_ArrJudgement)
        {
            // Starts at 0, so when an exception is caught the caller receives 0 rather than a
            // service code.
            long lngRes = 0;
            p_ArrJudgement = null;
            Inf_clsRunModeEditorSvc RunModeClient = null;
            try
            {
                // A new proxy is created on every call. Nothing is cached between calls.
                RunModeClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // The global m_strHJALRIRIAID_CHR value goes first, followed by the caller's block
                // id.
                lngRes = RunModeClient.m_lngGetNumberJudgementByBlockID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strBlockID, out p_ArrJudgement);
            }
            catch (Exception ex)
            {
                // The exception is logged with its message appended to the fixed prefix. The
                // method then falls through to return the current lngRes.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // This only clears the local reference. No close or dispose call is made on the
                // proxy here. Every other wrapper in the class uses the same finally block.
                if (RunModeClient != null)
                    RunModeClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 病案首页取科室
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：病案首页取科室</b>
        /// <!--**********/ -->
        public long m_lngGetAllDept(out DataTable p_dtbResult)
        {
            // The output starts as an empty DataTable rather than null. When the service returns
            // no rows, the caller gets a table with no columns and no rows.
            p_dtbResult = new DataTable();
            long lngRes = 0;

            try
            {
                DataTable dt = null;
                // Unlike the other wrappers, this proxy lives in a local variable that the method
                // never clears.
                var SubjectClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>(); 
                // The method passes a null principal and the fixed attribute argument "0000002"
                // unchanged to the service.
                lngRes = SubjectClient.m_lngGetAllDeptInfoByAttributeid(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, (IPrincipal)null, "0000002", out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The first group is rows whose category_int is 0, with any
                    // inpatientoroutpatient_int.
                    DataRow[] rows1 = dt.Select("category_int = 0");
                    // The second group is rows with category_int 1 whose inpatientoroutpatient_int
                    // is 2 or 3. Rows matching neither filter are dropped from the result.
                    DataRow[] rows2 = dt.Select("category_int = 1 and (inpatientoroutpatient_int = 2 or inpatientoroutpatient_int = 3)");
                    // Clone copies only the schema, including any constraints. The filtered rows
                    // are then loaded into this empty copy.
                    DataTable tmp = dt.Clone();
                    if (rows1 != null && rows1.Length > 0)
                    {
                        // BeginLoadData suspends notifications and index maintenance while rows
                        // load. LoadDataRow with true marks each row Unchanged. If the cloned
                        // schema has a primary key, a row with an existing key updates that row
                        // instead of adding a new one.
                        tmp.BeginLoadData();
                        for (int i = 0; i < rows1.Length; ++i)
                        {
                            tmp.LoadDataRow(rows1[i].ItemArray, true);
                        }
                        tmp.EndLoadData();
                    }

                    // The second group is appended after the first. The final order comes from the
                    // sort below, not from load order.
                    if (rows2 != null && rows2.Length > 0)
                    {
                        tmp.BeginLoadData();
                        for (int i = 0; i < rows2.Length; ++i)
                        {
                            tmp.LoadDataRow(rows2[i].ItemArray, true);
                        }
                        tmp.EndLoadData();
                    }

                    // The sort is category_int ascending, then inpatientoroutpatient_int
                    // descending. For example, rows (1,2), (0,5), (1,3) come out as (0,5), (1,3),
                    // (1,2).
                    DataView view = new DataView(tmp);
                    view.Sort = "category_int asc,inpatientoroutpatient_int desc";
                    p_dtbResult = view.ToTable();

                    // The extra row is added after sorting, so it is always the last row. Only
                    // deptname_vchr is set, and every other column stays DBNull.
                    var row = p_dtbResult.NewRow();
                    row["deptname_vchr"] = "外院会诊";

                    p_dtbResult.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
            	
            }
            return lngRes;
        }

        /// <summary>
        /// 根据节点的CASEID删除病历
        /// </summary>
        /// <param name="m_strCaseId"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：根据节点的CASEID删除病历</b>
        /// <!--**********/ -->
        public long m_mthDeleteCaseByCaseId(string m_strCaseId, string m_strSpecialInfoId, string p_strRecordId)
        {
            // Deletes a case through the editor module service. The service's code is returned, or
            // 0 after a logged exception.
            long lngRes = 0;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // Here the global m_strHJALRIRIAID_CHR is the third argument, after the case id
                // and special info id, and before the record id.
                lngRes = CaseClient.m_mthDeleteCaseByCaseId(m_strCaseId, m_strSpecialInfoId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRecordId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 提供个性化sql操作
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_mthGetDatableBySqlConfig(string p_strSql, out DataTable p_dtResult)
        {
            // Runs caller-supplied SQL through the service and returns the resulting table.
            // p_dtResult is null when the call fails.
            long lngRes = 0;
            p_dtResult = null;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // p_strSql is forwarded exactly as given. The client side does no building,
                // checking or escaping.
                lngRes = CaseClient.m_mthGetDatableBySqlConfig(p_strSql, out p_dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存模板到个人
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="clsCaseTemp"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：保存模板到个人</b>
        /// <!--**********/ -->
        public long m_objGetCaseBackTemplateById(string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            // Retrieves a single clsCaseTemplateVO by id through the service's back-template call.
            // clsCaseTemp is null when the call fails.
            long lngRes = 0;
            clsCaseTemp = null;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // The global m_strHJALRIRIAID_CHR comes first, then the template id.
                lngRes = CaseClient.m_objGetCaseBackTemplateById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, out clsCaseTemp);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取个人的病程集合
        /// </summary>
        /// <param name="clsCaseName"></param>
        /// <param name="clsCaseId"></param>
        /// <param name="clsCaseCreateDate"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：获取个人的病程集合</b>
        /// <!--**********/ -->
        public long m_objGetCaseBackName(out List<string> clsCaseName, out List<string> clsCaseId, out List<string> clsCaseCreateDate)
        {
            // Fills three lists of names, ids and creation dates from the service. All three start
            // null, so a failed call returns null lists rather than empty ones.
            long lngRes = 0;
            Inf_clsEditorModuleServ CaseClient = null;
            clsCaseName = null;
            clsCaseId = null;
            clsCaseCreateDate = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // Only the global m_strHJALRIRIAID_CHR is sent. The service decides which records
                // belong in the lists.
                lngRes = CaseClient.m_objGetCaseBackName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseName, out clsCaseId, out clsCaseCreateDate);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据ID获取病程个人
        /// </summary>
        /// <param name="clsCaseTemp"></param>
        /// <param name="p_strCaseTemplateIds"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：根据ID获取病程个人</b>
        /// <!--**********/ -->
        public long m_objGetCaseBackTemplateCollectionById(out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds)
        {
            // Resolves a list of template ids into clsCaseTemplateVO objects in one service call.
            // The id list is forwarded unchanged.
            long lngRes = 0;
            clsCaseTemp = null;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // Note the argument order: the out list comes before the id list.
                lngRes = CaseClient.m_objGetCaseBackTemplateCollectionById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseTemp, p_strCaseTemplateIds);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 覆盖病历模板
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="clsCaseTemp"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：覆盖病历模板</b>
        /// <!--**********/ -->
        public long m_objGetCaseCoverTemplateById(string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            // Same shape as m_objGetCaseBackTemplateById, but it calls the service's
            // cover-template method instead.
            long lngRes = 0;
            clsCaseTemp = null;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                lngRes = CaseClient.m_objGetCaseCoverTemplateById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, out clsCaseTemp);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }
        
        /// <summary>
        /// 提事覆盖的病程集合
        /// </summary>
        /// <param name="clsCaseName"></param>
        /// <param name="clsCaseId"></param>
        /// <param name="clsCaseCreateDate"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：提事覆盖的病程集合</b>
        /// <!--**********/ -->
        public long m_objGetCaseCoverName(out List<string> clsCaseName, out List<string> clsCaseId, out List<string> clsCaseCreateDate)
        {
            // Returns name, id and creation-date lists from the service's cover listing. All three
            // are null if the call fails.
            long lngRes = 0;
            Inf_clsEditorModuleServ CaseClient = null;
            clsCaseName = null;
            clsCaseId = null;
            clsCaseCreateDate = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                lngRes = CaseClient.m_objGetCaseCoverName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseName, out clsCaseId, out clsCaseCreateDate);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据ID获取病程
        /// </summary>
        /// <param name="clsCaseTemp"></param>
        /// <param name="p_strCaseTemplateIds"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：根据ID获取病程</b>
        /// <!--**********/ -->
        public long m_objGetCaseCoverTemplateCollectionById(out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds)
        {
            // Batch form of the cover-template lookup. The id list goes to the service and a list
            // of clsCaseTemplateVO comes back.
            long lngRes = 0;
            clsCaseTemp = null;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                lngRes = CaseClient.m_objGetCaseCoverTemplateCollectionById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseTemp, p_strCaseTemplateIds);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }
        
        /// <summary>
        /// 根据子类模板ID获取子类病程
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="clsCaseTemp"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：根据子类模板ID获取子类病程</b>
        /// <!--**********/ -->
        public long m_objGetCaseChildTemplateById(string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            // Fetches one child template by id through the service's child-template call.
            // clsCaseTemp is null on failure.
            long lngRes = 0;
            clsCaseTemp = null;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                lngRes = CaseClient.m_objGetCaseChildTemplateById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, out clsCaseTemp);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取到探视病历名称
        /// </summary>
        /// <param name="clsCaseName"></param>
        /// <param name="clsCaseId"></param>
        /// <param name="clsCaseCreateDate"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：获取到探视病历名称</b>
        /// <!--**********/ -->
        public long m_objGetCaseChildName(out List<string> clsCaseName, out List<string> clsCaseId, out List<string> clsCaseCreateDate)
        {
            // Child counterpart of m_objGetCaseBackName. It fills three lists, which stay null
            // when the call fails.
            long lngRes = 0;
            Inf_clsEditorModuleServ CaseClient = null;
            clsCaseName = null;
            clsCaseId = null;
            clsCaseCreateDate = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                lngRes = CaseClient.m_objGetCaseChildName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseName, out clsCaseId, out clsCaseCreateDate);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据ID获取集合
        /// </summary>
        /// <param name="clsCaseTemp"></param>
        /// <param name="p_strCaseTemplateIds"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：根据ID获取集合</b>
        /// <!--**********/ -->
        public long m_objGetCaseChildTemplateCollectionById(out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds)
        {
            // Batch lookup of child templates by id. The out list comes before the id list, as in
            // the other collection wrappers.
            long lngRes = 0;
            clsCaseTemp = null;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                lngRes = CaseClient.m_objGetCaseChildTemplateCollectionById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseTemp, p_strCaseTemplateIds);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }
        
        /// <summary>
        /// 根据病历ID获取探视病历数据
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="str_SpecialInfoId"></param>
        /// <param name="clsCase"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：根据病历ID获取探视病历数据</b>
        /// <!--**********/ -->
        public long m_objGetCaseChildById(string p_strCaseTemplateId,string str_SpecialInfoId, out clsCaseInfoVO clsCase)
        {
            // Fetches case data as a clsCaseInfoVO using a template id and a special info id.
            // clsCase is null when the call fails.
            long lngRes = 0;
            clsCase = null;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // The global m_strHJALRIRIAID_CHR comes first, then both caller ids in the order
                // received.
                lngRes = CaseClient.m_objGetCaseChildById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId,str_SpecialInfoId, out clsCase);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Serializes with the runtime type from obj.GetType() rather than typeof(T), so a derived
        /// instance is written as its own type. A null obj throws a NullReferenceException, which
        /// this method does not catch.
        /// </summary>
        public static string XmlSerialize<T>(T obj)
        {
            using (StringWriter stringWriter = new StringWriter())
            {
                Type t = obj.GetType();
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                serializer.Serialize(stringWriter, obj);
                // Closing the StringWriter does not discard its buffer, so ToString below still
                // returns the full XML text.
                stringWriter.Close();


                return stringWriter.ToString();
            }
        }

        /// <summary>
        /// The class constraint lets the result be cast with as T. Any failure, including malformed
        /// XML, a mismatched root element or a null string, is swallowed and returns null.
        /// </summary>
        public static T DESerializer<T>(string strXML) where T : class
        {
            try
            {
                using (StringReader sr = new StringReader(strXML))
                {
                    // The serializer is built for typeof(T), so the XML must have T's root. Text
                    // written by XmlSerialize for an exact T instance round-trips.
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    return serializer.Deserialize(sr) as T;
                }
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        /// <summary>
        /// Loads every cached template from PECaseTemplate.txt into a dictionary keyed by template
        /// id. The dictionary is always created, so when the file is missing the caller gets an
        /// empty one, not null.
        /// </summary>
        public static void GetLocalCase(out Dictionary<string, clsCaseTemplateVO> docimg)
        {
            docimg = new Dictionary<string, clsCaseTemplateVO>();
            // The cache file sits next to the executable, at the WinForms Application.StartupPath.
            string strPath = Application.StartupPath;
            string strPDFPath = Path.Combine(strPath, "PECaseTemplate.txt");
            if (File.Exists(strPDFPath))
            {
                string temp = "";
                // FileShare.ReadWrite lets the file open even while another handle has it open for
                // writing.
                FileStream fs = new FileStream(strPDFPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The file is read with Encoding.Default.
                StreamReader sr = new StreamReader(fs, Encoding.Default);
                StringBuilder stringBuilder = new StringBuilder();
                // ReadLine strips each line ending and AppendLine adds Environment.NewLine back.
                // Line breaks inside the stored XML therefore survive, and the text ends with one
                // extra newline.
                while (!sr.EndOfStream)
                {
                    stringBuilder.AppendLine(sr.ReadLine());
                }
                // Closing the reader also closes the underlying FileStream.
                sr.Close();
                temp = stringBuilder.ToString();
                // AddLocalCase writes each record as id, separator, XML, separator. For two
                // records A and B, the text splits into A, X1, B, X2 and a trailing newline piece:
                // five elements.
                string[] temps = temp.Split(new string[] { "|>||<|" }, StringSplitOptions.None);
                // Starting at 1 and stepping by 2 pairs each XML piece with the id before it. In
                // the example above, i takes the values 1 and 3, giving (A,X1) and (B,X2). The
                // trailing fifth piece is ignored because i=5 is not below 5.
                for (int i = 1; i < temps.Length; i = i + 2)
                {
                    // Dictionary.Add throws an ArgumentException if an id appears twice in the
                    // file, and nothing here catches it. An entry whose XML fails to parse is
                    // stored with a null value.
                    docimg.Add(temps[i - 1], DESerializer<clsCaseTemplateVO>(temps[i]));

                }

            }
        }

        /// <summary>
        /// Appends one template to the cache file as id, separator, serialized XML and a closing
        /// separator. The closing separator lets the next record's id follow directly.
        /// </summary>
        public static void AddLocalCase(string temp, clsCaseTemplateVO xaml)
        {
            string strPath = Application.StartupPath;
            string strPDFPath = Path.Combine(strPath, "PECaseTemplate.txt");
            // Both branches write the same record. The else branch first creates the empty file.
            if (File.Exists(strPDFPath))
            {
                // File.AppendText writes UTF-8 at the end of the existing file. Earlier records
                // are never rewritten.
                StreamWriter sw = File.AppendText(strPDFPath);
                // A null xaml makes XmlSerialize throw before anything is written.
                sw.Write(temp + "|>||<|" + XmlSerialize<clsCaseTemplateVO>(xaml) + "|>||<|");
                sw.Close();
            }
            else
            {
                // File.Create returns an open stream. It is closed at once so AppendText can open
                // the file next.
                FileStream fs = File.Create(strPDFPath);
                fs.Close();
                StreamWriter sw = File.AppendText(strPDFPath);
                sw.Write(temp + "|>||<|" + XmlSerialize<clsCaseTemplateVO>(xaml) + "|>||<|");
                sw.Close();
            }

        }

        /// <summary>
        /// 根据病历模板ID获取病历模板
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="clsCaseTemp"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：根据病历模板ID获取病历模板</b>
        /// <!--**********/ -->
        public long m_objGetCaseTemplateById(string p_strHjalririaID,string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            // Looks up a template in the local cache first and falls back to the service. A cache
            // hit returns 1. A service fetch returns the service's code and appends the result to
            // the cache.
            long lngRes = 0;
            clsCaseTemp = null;
            Inf_clsEditorModuleServ CaseClient = null;
            Dictionary<string, clsCaseTemplateVO> docimg;
            // The whole cache file is read and parsed on every call to this method.
            GetLocalCase(out docimg);
            // The cache is keyed only by template id. p_strHjalririaID plays no part in the cache
            // lookup.
            if (docimg.ContainsKey(p_strCaseTemplateId))
            {
                clsCaseTemp = docimg[p_strCaseTemplateId];
                // A cached entry is used only when it is non-null and its m_strCaseXaml has no '>'
                // character. If m_strCaseXaml is null, this line throws outside the try block, so
                // the exception reaches the caller.
                if (clsCaseTemp != null && !clsCaseTemp.m_strCaseXaml.Contains(">"))
                {
                    return 1;
                }
                else
                {
                    // When a cached entry is rejected, the whole cache file is deleted, not just
                    // that one id. The template is then fetched again below. For example, if id
                    // X's cached XAML contains '>', every cached template is dropped and only X is
                    // re-added.
                    string strPath = Application.StartupPath;
                    string strPDFPath = Path.Combine(strPath, "PECaseTemplate.txt");
                    File.Delete(strPDFPath);
                }
            }
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // This call uses the p_strHjalririaID parameter rather than the global value.
                lngRes = CaseClient.m_objGetCaseTemplateById(p_strHjalririaID, p_strCaseTemplateId, out clsCaseTemp);
                // Every fetched template is appended to the cache. If the service returned null,
                // XmlSerialize throws, the exception is logged below, and lngRes keeps the
                // service's code.
                AddLocalCase(p_strCaseTemplateId, clsCaseTemp);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Gets an id from the design-mode editor service. p_strNormalParaId starts as an empty
        /// string, not null, and stays empty on failure.
        /// </summary>
        public long m_lngGetNormalParagraphId(out string p_strNormalParaId)
        {
            long lngRes = 0;
            p_strNormalParaId = string.Empty;
            Inf_clsDesignModeEditorSvc dmSvc = null;
            try
            {
                dmSvc = clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc>();
                lngRes = dmSvc.m_lngGetNormalParagraphId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strNormalParaId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (dmSvc != null)
                    dmSvc = null;
            }
            return lngRes;
            
        }

        /// <summary>
        /// Asks the modify variant of the design-mode service to add an entry and return its new
        /// id. The id stays an empty string if the call fails.
        /// </summary>
        public long m_lngAddNormalParagraph(out string p_strNormalParaId)
        {
            long lngRes = 0;
            p_strNormalParaId = string.Empty;
            Inf_clsDesignModeEditorSvc_Modify dmSvc = null;
            try
            {
                dmSvc = clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc_Modify>();
                lngRes = dmSvc.m_lngAddNormalParagraph(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strNormalParaId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsDesignModeEditorSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (dmSvc != null)
                    dmSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历ID获取病历中段落层的判断条件
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <returns>返回判断条件Key：ParaBlockId +HjalririaID</returns>
        public Dictionary<string, clsBlockConditions_VO[]> m_objGetConditionsByCaseId(string p_strCaseTemplateId)
        {
            // Returns the service's dictionary of block condition arrays for a case template. The
            // result is null if the id is null or empty (in which case no service call is made) or
            // if the call fails.
            Inf_clsRunModeEditorSvc RunModeClient = null;
            Dictionary<string, clsBlockConditions_VO[]> p_objConditionsArr = null;
            try
            {
                // The proxy is only created when there is an id to send. An empty id never reaches
                // the service.
                if (!string.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    RunModeClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    p_objConditionsArr = RunModeClient.m_objGetConditionsByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (RunModeClient != null)
                    RunModeClient = null;
            }
            return p_objConditionsArr;
        }

        /// <summary>
        /// 根据病历模板ID获取段落权限和文本块权限
        /// </summary>
        /// <param name="p_strCaseId"></param>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_objCasePermission"></param>
        /// <param name="p_objParagPerArr"></param>
        /// <param name="p_objBlockPerArr"></param>
        /// <returns></returns>
        public long m_lngGetParagNBlockPermissionByCaseId(string p_strCaseId, string p_strEmpId, out clsCasePermissionVO p_objCasePermission,
                                                    out List<clsCasePermissionVO> p_objParagPerArr, out List<clsCasePermissionVO> p_objBlockPerArr)
        {
            // This wrapper starts at -1, unlike the others, so a caught exception returns -1. All
            // three outputs start null.
            long lngRes = -1;
            p_objParagPerArr = null;
            p_objBlockPerArr = null;
            p_objCasePermission = null;
            Inf_clsCasePermissionSvc wsClient = null;
            try
            {
                wsClient = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // The second argument is passed as null. The service fills the case-level
                // permission plus separate lists for paragraph-level and block-level permissions.
                lngRes = wsClient.m_lngGetParagNBlockPermissionByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strCaseId, p_strEmpId, out p_objCasePermission, out p_objParagPerArr, out p_objBlockPerArr);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (wsClient != null)
                    wsClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病人基本病人信息
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        /// <example> 
        /// <code>
        /// lngRes = domain.m_objGetEmrPatientInfo(p_strPatientID);
        /// </code>
        /// </example >
        /// <returns></returns>
        public clsEmrPatient_VO m_objGetEmrPatientInfo(string p_strPatientID)
        {
            // Returns the patient VO itself rather than the service code. The code in lngRes is
            // never handed back, so a failed call shows up only as a null result.
            long lngRes = 0;
            Inf_clsEditorModuleServ PatientClient = null;
            clsEmrPatient_VO objEmrPatient_VO = null;
            try
            {
                PatientClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // The global m_strHJALRIRIAID_CHR comes first, then the patient id. The VO comes
                // back through the out argument.
                lngRes = PatientClient.m_lngGetBasePatientInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                               p_strPatientID,
                                                               out objEmrPatient_VO);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHjalririaManagerSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (PatientClient != null)
                    PatientClient = null;
            }
            return objEmrPatient_VO;
        }

        /// <summary>
        /// Fetches the full clsBlockPrapRelVO array for the global m_strHJALRIRIAID_CHR. The array
        /// is null on failure.
        /// </summary>
        public long m_lngGetBlockPrapContratGroup(out clsBlockPrapRelVO[] p_objBlockPrapRelArr)
        {
            long lngRes = 0;
            p_objBlockPrapRelArr = null;
            Inf_clsRunModeEditorSvc RunModeClient = null;
            try
            {
                RunModeClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = RunModeClient.m_lngGetBlockPrapContratGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlockPrapRelArr);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (RunModeClient != null)
                    RunModeClient = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Variant of the call above that also forwards m_lstParIDs and m_lstBlockIDs unchanged to
        /// the service's Fix method. The out array comes before the two lists.
        /// </summary>
        public long m_lngGetBlockPrapContratGroupFix(out clsBlockPrapRelVO[] p_objBlockPrapRelArr,List<string> m_lstParIDs,List<string> m_lstBlockIDs)
        {
            long lngRes = 0;
            p_objBlockPrapRelArr = null;
            Inf_clsRunModeEditorSvc RunModeClient = null;
            try
            {
                RunModeClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = RunModeClient.m_lngGetBlockPrapContratGroupFix(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlockPrapRelArr, m_lstParIDs, m_lstBlockIDs);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (RunModeClient != null)
                    RunModeClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Fetches the clsTextBlockRelVO array for the global m_strHJALRIRIAID_CHR. The array is
        /// null on failure.
        /// </summary>
        public long m_lngGetBlockContratGroup(out clsTextBlockRelVO[] p_objTextBlockRelArr)
        {
            long lngRes = 0;
            p_objTextBlockRelArr = null;
            Inf_clsRunModeEditorSvc RunModeClient = null;
            try
            {
                RunModeClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = RunModeClient.m_lngGetBlockContratGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objTextBlockRelArr);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (RunModeClient != null)
                    RunModeClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Same as m_lngGetBlockContratGroup, but it also forwards m_lstBlockIDs to the service's
        /// Fix method.
        /// </summary>
        public long m_lngGetBlockContratGroupFix(out clsTextBlockRelVO[] p_objTextBlockRelArr,List<string> m_lstBlockIDs)
        {
            long lngRes = 0;
            p_objTextBlockRelArr = null;
            Inf_clsRunModeEditorSvc RunModeClient = null;
            try
            {
                RunModeClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = RunModeClient.m_lngGetBlockContratGroupFix(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objTextBlockRelArr, m_lstBlockIDs);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (RunModeClient != null)
                    RunModeClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历ID获取病历内容
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="str_SpecialInfoId"></param>
        /// <param name="clsCase"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：根据病历ID获取病历内容</b>
        /// <!--**********/ -->
        public long m_objGetCaseById(string p_strHjalririaID,string p_strCaseTemplateId,string str_SpecialInfoId, out clsCaseInfoVO clsCase)
        {
            // Fetches case content by template id and special info id. Unlike
            // m_objGetCaseChildById, the first argument comes from the p_strHjalririaID parameter
            // instead of the global value.
            long lngRes = 0;
            clsCase = null;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                lngRes = CaseClient.m_objGetCaseById(p_strHjalririaID, p_strCaseTemplateId,str_SpecialInfoId, out clsCase);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取所有的文本块
        /// </summary>
        /// <param name="p_ArrTextBlock"></param>
        /// <returns></returns>
        public long m_lngGetTextBlockList(out clsTextBlockVO[] p_ArrTextBlock)
        {
            // Fetches the full text block list from the text block list service. The array is null
            // on failure.
            long lngRes = 0;
            p_ArrTextBlock = null;
            Inf_clsTextBlockListSvc TextBlockClient = null;
            try
            {
                TextBlockClient = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();
                lngRes = TextBlockClient.m_lngGetTextBlockList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrTextBlock);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (TextBlockClient != null)
                    TextBlockClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有的文本块简单信息,该方法只返回当前登录医院的文本块数据
        /// </summary>
        /// <param name="p_ArrTextBlock"></param>
        /// <returns></returns>
        public long m_lngGetTextSimbleBlockList(out clsTextBlockVO[] p_ArrTextBlock)
        {
            // Same service as above, but it calls its simple-list method. Only the global
            // m_strHJALRIRIAID_CHR is sent.
            long lngRes = 0;
            p_ArrTextBlock = null;
            Inf_clsTextBlockListSvc TextBlockClient = null;
            try
            {
                TextBlockClient = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();
                lngRes = TextBlockClient.m_lngGetSimbleTextBlockList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrTextBlock);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (TextBlockClient != null)
                    TextBlockClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取段落列表
        /// </summary>
        /// <param name="p_ArrParagraph"></param>
        /// <returns></returns>
        public long m_lngGetParagraphList(out clsParagraphVo[] p_ArrParagraph)
        {
            // Fetches the paragraph list from the paragraph list service. The array is null on
            // failure.
            long lngRes = 0;
            p_ArrParagraph = null;
            Inf_clsParagraphListSvc ParagraphClient = null;
            try
            {
                ParagraphClient = clsServiceProxyFactory.Create<Inf_clsParagraphListSvc>();
                lngRes = ParagraphClient.m_lngGetParagraphList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrParagraph);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsParagraphListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ParagraphClient != null)
                    ParagraphClient = null;
            }
            return lngRes;
        }
        
        /// <summary>
        /// Sends a list of SQL strings with a registration id and receives one DataTable.
        /// p_strResult is null on failure.
        /// </summary>
        public long m_lngGetConfigFieldByAllSql(string p_strRegsterId,List<string> p_strSql,out DataTable p_strResult)
        {
            long lngRes = 0;
            p_strResult = null;
            Inf_clsRunModeEditorSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // Here the caller's p_strRegsterId comes first and the global m_strHJALRIRIAID_CHR
                // second.
                lngRes = client.m_lngGetConfigFieldByAllSql(p_strRegsterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            p_strSql, out p_strResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 用于调用中间件中m_lngGetAllConfigFieldInfo用于获取字段信息
        /// </summary>
        /// <param name="p_intUsage"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetAllConfigFieldInfo(int p_intUsage, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            Inf_clsRunModeEditorSvc client = null;
            // The empty table set here is replaced by the service's out value when the call
            // completes. It only survives if the proxy could not be created.
            p_dtbResult = new DataTable();
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // p_intUsage is forwarded unchanged between the global value and the out table.
                lngRes = client.m_lngGetAllConfigFieldInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_intUsage,out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Saves XAML content for a patient case. The service returns the saved form data id
        /// through str_FormDataId, which stays an empty string if the call fails.
        /// </summary>
        public long m_lngSavePatientXamlContent(string str_xaml,string str_PatientId,string str_SpecialInfoId,string str_CaseId,bool IsNew,out string str_FormDataId)
        {
            long lngRes = 0;
            str_FormDataId = string.Empty;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // Besides the caller's values, the method adds the current employee id from
                // m_ObjGlobalEmployee and the global m_strHJALRIRIAID_CHR. IsNew is passed through
                // so the service can choose between its paths.
                lngRes = CaseClient.m_lngSavePatientXamlContent(str_xaml, str_PatientId, str_SpecialInfoId, str_CaseId, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, IsNew, out str_FormDataId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取所有的病例名称
        /// </summary>
        /// <param name="clsCaseName"></param>
        /// <param name="clsCaseId"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：获取所有的病例名称</b>
        /// <!--**********/ -->
        public long m_objGetCaseName(out List<string> clsCaseName, out List<string> clsCaseId)
        {
            // Returns two lists, case names and case ids, from the service. Both start null and
            // stay null on failure.
            long lngRes = 0;
            Inf_clsEditorModuleServ CaseClient = null;
            clsCaseName = null;
            clsCaseId = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                lngRes = CaseClient.m_objGetCaseName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCaseName, out clsCaseId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有病人姓名
        /// </summary>
        /// <param name="clsCasePaitent"></param>
        /// <param name="clsPaitentId"></param>
        /// <returns></returns>
        /// <!--数据元-->
        /// <b>修改描述：获取所有病人姓名</b>
        /// <!--**********/ -->
        public long m_objGetPaitents(out List<string> clsCasePaitent, out List<string> clsPaitentId)
        {
            // Returns patient names and patient ids as two lists. Both are null when the call
            // fails.
            long lngRes = 0;
            Inf_clsEditorModuleServ CaseClient = null;
            clsCasePaitent = null;
            clsPaitentId = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                lngRes = CaseClient.m_objGetPaitents(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsCasePaitent, out clsPaitentId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存病人病历信息和块的结构信息，供查询使用
        /// </summary>
        /// <param name="p_strCaseTemplateId"></param>
        /// <param name="str_SpecialInfoId"></param>
        /// <param name="str_PatientId"></param>
        /// <param name="str_formDataId"></param>
        /// <param name="vo_BlocksLst"></param>
        /// <param name="vo_CalculateBlockLst"></param>
        /// <returns></returns>
        public long m_insertBlockStruct(string p_strCaseTemplateId, string str_SpecialInfoId, string str_PatientId,string str_formDataId,List<clsBlockVO> vo_BlocksLst, List<clsCalculateBlockVo> vo_CalculateBlockLst)
        {
            // Sends the block structure and calculated-block lists for one saved case to the
            // service. Both lists are forwarded unchanged, and only the service's code comes back.
            long lngRes = 0;
            Inf_clsEditorModuleServ CaseClient = null;
            try
            {
                CaseClient = clsServiceProxyFactory.Create<Inf_clsEditorModuleServ>();
                // The global m_strHJALRIRIAID_CHR comes first, followed by the template, special
                // info, patient and form data ids in the order the caller gave them.
                lngRes = CaseClient.m_insertBlockStruct(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, str_SpecialInfoId, str_PatientId, str_formDataId, vo_BlocksLst, vo_CalculateBlockLst);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsEditorModuleServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (CaseClient != null)
                    CaseClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取块中包含的控件信息
        /// </summary>
        /// <param name="p_strBlockId"></param>
        /// <param name="p_objElementsArr"></param>
        /// <returns></returns>
        public long m_lngGetCaseElementsByBlockId(string p_strBlockId, out clsCaseElementItemVO[] p_objElementsArr)
        {
            // Fetches the element items in one block from the run-mode editor service.
            // p_objElementsArr is null when the call fails.
            p_objElementsArr = null;
            long lngRes = 0;
            Inf_clsRunModeEditorSvc RunModeClient = null;
            try
            {
                RunModeClient = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = RunModeClient.m_lngGetCaseElementsByBlockId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strBlockId, out p_objElementsArr);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (RunModeClient != null)
                    RunModeClient = null;
            }
            return lngRes;
        }
    }
}
