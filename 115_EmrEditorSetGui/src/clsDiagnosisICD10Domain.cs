/*
 * Forwards ICD10 diagnosis settings work to two service contracts: queries go to
 * Inf_clsDiagnosisICD10SetSvc and changes go to Inf_clsDiagnosisICD10SetSvc_Modify. It covers
 * ICD10 dictionary groups and their detail items, diagnosis-to-paragraph keyword links, department
 * hospital-diagnosis-to-ICD10 mappings with a bulk import, and ICD10-diagnosis-to-EMR relations.
 * The class has no fields, so its methods share no state and can be called in any order. The only
 * shared input is the global hjalriria ID, which is read from clsGlobalValueTool on every call.
 * Exceptions are caught and logged, never rethrown, so the long return code and the out values are
 * the caller's only signal.
 */
using System;
using jalmeDor;
using System.Data;
using System.Windows;
using Emr.EditorValueObject; 
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;

using System.Security.Principal;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 诊断ICD10指控制器
    /// </summary>
    public class clsDiagnosisICD10Domain
    {
        /// <summary>
        /// 查询诊断ICD10数据源
        /// </summary>
        /// <param name="p_dtbDiagnosisICD10">诊断ICD10信息ValueObject</param>
        public long m_lngGetDiagnosisICD10(out DataTable p_dtbDiagnosisICD10)
        {
            // Every method in this class follows one shape: create a new proxy, send the global
            // hjalriria ID first, log any exception, and return what the service returned. If
            // anything in the try block throws, lngret keeps this 0 and the out value keeps its
            // default, so a 0 result alone does not show that the call reached the service.
            long lngret = 0;
            // The out table is set to null before the try because the catch path returns without
            // the service call having completed, and C# requires every out parameter to be
            // assigned on each exit. Callers should test the table for null even when the return
            // is 0.
            p_dtbDiagnosisICD10 = null;
            Inf_clsDiagnosisICD10SetSvc client = null;
            try
            {
                // Each call builds its own proxy from the factory by interface type. The proxy is
                // never stored in a field, so it lives only for this one request.
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // The hjalriria ID is read inside the try. If the global hjalriria object is
                // missing, the NullReferenceException is logged here and does not reach the
                // caller.
                lngret = client.m_lngGetDiagnosisICD10(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDiagnosisICD10);
            }
            catch (Exception ex)
            {
                // A new clsLogText is created for each failure and only ex.Message is written, so
                // the exception type, the stack trace and any inner exception do not appear in the
                // log.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDiagnosisICD10SetSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // Assigning null only clears this local reference. It does not call Close or
                // Dispose on the proxy, and the null check adds nothing beyond that assignment.
                if (client != null)
                    client = null;
            }
            // On the success path this is exactly the code the service returned. Nothing here maps
            // or checks it, so any nonzero service code passes through unchanged.
            return lngret;
        }
        /// <summary>
        /// 根据GROUPID查询诊断ICD10信息
        /// </summary>
        /// <param name="p_strGroupID">诊断ICD10分组标识</param>
        /// <param name="p_objArrDiagnosisSetItems">诊断ICD10信息ValueObject</param>
        public long m_lngGetDiagnosisSetDetail(string p_strGroupID, out clsclsDiagnosisItemVO[] p_objArrDiagnosisSetItems)
        {
            // Both the hjalriria ID and p_strGroupID go to the service as given; this method checks
            // neither.
            long lngret = 0;
            // Nulled up front for the same definite-assignment reason as above. A failed call
            // gives the caller null rather than an empty array, so code that loops over the items
            // needs a null check first.
            p_objArrDiagnosisSetItems = null;
            Inf_clsDiagnosisICD10SetSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                lngret = client.m_lngGetDiagnosisSetDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strGroupID, out p_objArrDiagnosisSetItems);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDiagnosisICD10SetSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }
        /// <summary>
        /// 添加诊断ICD10字典分组
        /// </summary>
        /// <param name="p_objDiagnosisICD10">诊断ICD10信息ValueObject</param>
        /// <returns>0 成功 -1 错误</returns>
        public long m_lngAddDiagnosisICD10Group(clsDiagnosisICD10VO p_objDiagnosisICD10)
        {
            // Unlike the queries above, this method's catch overwrites lngret with -1. A failure
            // to create the proxy or to reach the service therefore reaches the caller as -1
            // instead of the initial 0.
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                // Changes use the _Modify contract, which is a different proxy type from the one
                // used for reads, so each method builds the proxy that matches its own contract.
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                // The value object is forwarded as it is; neither the object nor any of its fields
                // is checked for null here.
                lngret = client.m_lngAddDiagnosisICD10Group(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objDiagnosisICD10);
            }
            catch (Exception ex)
            {
                lngret = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDiagnosisICD10SetSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 编辑诊断是否自动检查
        /// </summary>
        /// <param name="p_objDiagnosisICD10">诊断ICD10信息ValueObject</param>
        /// <returns>0 成功 -1 错误</returns>
        public long m_lngUpdateDiagnosisCheckType(clsDiagnosisICD10VO p_objDiagnosisICD10)
        {
            // This update keeps 0 after an exception because its catch does not set -1. The
            // add-group and delete-group methods beside it return -1 in that case.
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                // The check-type setting travels inside the same clsDiagnosisICD10VO type that the
                // group add and delete use, and the whole object is sent.
                lngret = client.m_lngUpdateDiagnosisCheckType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objDiagnosisICD10);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDiagnosisICD10SetSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }
        /// <summary>
        /// 删除诊断ICD10字典分组（包括该分组下的所有明细）
        /// </summary>
        /// <param name="p_objDiagnosisICD10">诊断ICD10信息ValueObject</param>
        /// <returns>0 成功 -1 错误</returns>
        public long m_lngDeleteDiagnosisICD10Group(clsDiagnosisICD10VO p_objDiagnosisICD10)
        {
            // Per its summary, the service removes the group together with every detail item under
            // it. This method only forwards the value object, so any confirmation before that
            // cascading delete has to be done by the caller.
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                lngret = client.m_lngDeleteDiagnosisICD10Group(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objDiagnosisICD10);
            }
            catch (Exception ex)
            {
                // Here -1 marks only a thrown exception. When the call completes, the service's
                // own code is returned whatever its value.
                lngret = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDiagnosisICD10SetSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }
        /// <summary>
        /// 添加诊断ICD10字典分组明细
        /// </summary>
        /// <param name="p_objDiagnosisICD10Item">添加诊断ICD10分组知名ValueObject</param>
        /// <returns>0 成功 -1 错误</returns>
        public long m_lngAddDiagnosisICD10Set(clsclsDiagnosisItemVO p_objDiagnosisICD10Item)
        {
            // Only the hjalriria ID and the item value object are sent.
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                // Detail items are written through the same _Modify contract as groups, with a new
                // proxy for each call.
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                lngret = client.m_lngAddDiagnosisICD10Set(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objDiagnosisICD10Item);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDiagnosisICD10SetSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }
        /// <summary>
        /// 修改诊断ICD10字典分组明细
        /// </summary>
        /// <param name="p_objDiagnosisICD10Item">修改诊断ICD10分组知名ValueObject</param>
        /// <returns>0 成功 -1 错误</returns>
        public long m_lngUpdateDiagnosisICD10Set(clsclsDiagnosisItemVO p_objDiagnosisICD10Item)
        {
            // The item to change is identified only by what the value object carries, with no
            // separate ID argument. The delete below is different: it takes just the detail ID
            // string. After an exception this method returns 0.
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                lngret = client.m_lngUpdateDiagnosisICD10Set(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objDiagnosisICD10Item);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDiagnosisICD10SetSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }
        /// <summary>
        /// 删除诊断ICD10字典分组明细
        /// </summary>
        /// <param name="p_strItemDetailID">要删除的检诊断10字典分组明细ID</param>
        /// <returns>0 成功 -1 错误</returns>
        public long m_lngDeleteDiagnosisICD10Set(string p_strItemDetailID)
        {
            // Only the detail ID string is sent, so the item is deleted by ID alone. A null or
            // empty ID is forwarded unchecked.
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                lngret = client.m_lngDeleteDiagnosisICD10Set(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strItemDetailID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDiagnosisICD10SetSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 查询诊断关联段落关键字
        /// </summary>
        /// <param name="p_objResultArr">查询结果集</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngGetParagraphKeyWord(String p_selectType, out clsDPKWSetupInfoVO[] p_objResultArr)
        {
            // p_selectType is forwarded unchecked after the null argument.
            // m_lngGetParagraphKeyWordCount takes the same parameter in the same position, so a
            // list and its count can be requested for one select type.
            long lngret = 0;
            p_objResultArr = null;
            Inf_clsDiagnosisICD10SetSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // From this call on, every service call in this class passes null as its second
                // argument, after the hjalriria ID. The calls above use shorter signatures without
                // it.
                lngret = client.m_lngGetParagraphKeyWord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_selectType, out p_objResultArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }
        /// <summary>
        /// 查询诊断关联段落关键字数量
        /// </summary>
        /// <param name="count">数量</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngGetParagraphKeyWordCount(String p_selectType, out int count)
        {
            long lngret = 0;
            // count starts at 0 so the out int is assigned on the catch path. Because this catch
            // leaves lngret at 0, a failed call returns 0 with a count of 0, which is the same
            // pair an empty result gives.
            count = 0;
            Inf_clsDiagnosisICD10SetSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // The out count goes straight into the service call, so after a completed call it
                // holds the service's value in place of the preset 0.
                lngret = client.m_lngGetParagraphKeyWordCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_selectType,out count);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 删除诊断关联段落关键字
        /// </summary>
        /// <param name="p_diagnoseID">诊断ID</param>
        /// <param name="ParagraphID">段落ID</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngDelParagraphKeyWord(string p_diagnoseID,string ParagraphID)
        {
            // A keyword link is named by the pair of diagnosis ID and paragraph ID, both forwarded
            // as given. After an exception this method returns 0 rather than -1.
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                lngret = client.m_lngDelParagraphKeyWord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_diagnoseID,ParagraphID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 添加诊断关联段落关键字
        /// </summary>
        /// <param name="p_objResultArr">添加结果集</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngAddParagraphKeyWord(clsDPKWSetupInfoVO[] p_objResultArr)
        {
            // The whole array goes to the service in one call rather than one call per item. For
            // example, three keyword links are sent as a single three-element array, and an
            // exception in that call gives -1 below.
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                // A null or empty array is forwarded unchecked, so what happens with zero items is
                // left to the service.
                lngret = client.m_lngAddParagraphKeyWord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_objResultArr);
            }
            catch (Exception ex)
            {
                lngret = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDiagnosisICD10SetSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 获取科室字典
        /// </summary>
        /// <param name="p_dtbDeptInfo">返回结果集</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngGetDeptInfo(out DataTable p_dtbDeptInfo)
        {
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc client = null;
            // Only the hjalriria ID and null are sent, so this call takes no department or filter
            // argument. The table is null after a failed call.
            p_dtbDeptInfo = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                lngret = client.m_lngGetDeptInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, out p_dtbDeptInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 获取科室医院诊断对应ICD10
        /// </summary>
        /// <param name="p_deptID">科室ID</param>
        /// <param name="p_objResultArr">返回结果集</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngGetDeptDiagnoseToICD10(string p_deptID, out clsHjalririaDiagnosisToICD10VO[] p_objResultArr)
        {
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc client = null;
            // p_deptID selects the department whose mappings come back. It is forwarded unchecked,
            // and the array is null after a failed call.
            p_objResultArr = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                lngret = client.m_lngGetDeptDiagnoseToICD10(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_deptID, out  p_objResultArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 检查是否有重复医院诊断
        /// </summary>
        /// <param name="p_deptID">科室ID</param>
        /// <param name="p_strHjalririaDiagnoseId">医院诊断ID</param>
        /// <param name="count">返回结果</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngGetDiagnoseIDCount(string p_deptID, string p_strHjalririaDiagnoseId, out int count)
        {
            long lngret = 0;
            // A thrown exception leaves count at 0 and sets the return to -1.
            count = 0; ;
            Inf_clsDiagnosisICD10SetSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // The department ID and the hospital diagnosis ID are sent together, so the count
                // is per department. For example, a count of 1 means a mapping already exists for
                // that pair. A return of -1 with a count of 0 means the check itself threw, which
                // says nothing about duplicates.
                lngret = client.m_lngGetDiagnoseIDCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_deptID, p_strHjalririaDiagnoseId, out count);
            }
            catch (Exception ex)
            {
                lngret = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 更新科室医院诊断对应ICD10
        /// </summary>
        /// <param name="p_RID">记录标识</param>
        /// <param name="p_objDiagnose">诊断信息</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngEditDeptDiagnoseToICD10(string p_RID, clsHjalririaDiagnosisToICD10VO p_objDiagnose)
        {
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                // The record to change is named by p_RID, which is passed separately from the
                // value object. Neither is checked here, and an exception gives a return of 0.
                lngret = client.m_lngEditDeptDiagnoseToICD10(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_RID, p_objDiagnose);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 根据包含ID、包含名称查询ICD10诊断的数量
        /// </summary>
        /// <param name="ICD10Id">包含ID</param>
        /// <param name="ICD10Name">包含名称</param>
        /// <param name="count">数量</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngGetDiagnoseByIdNameCount(string ICD10Id, string ICD10Name, out int count)
        {
            long lngret = 0;
            count = 0;
            Inf_clsDiagnosisICD10SetSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // Per its summary, both strings are matched as contained text. They are forwarded
                // as given, so the service decides how a null or empty value filters.
                lngret = client.m_lngGetDiagnoseByIdNameCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ICD10Id, ICD10Name,out count);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 添加科室医院诊断对应ICD10
        /// </summary>
        /// <param name="p_deptID">科室ID</param>
        /// <param name="p_objDiagnose">诊断信息</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngAddDeptDiagnoseToICD10(string p_deptID, clsHjalririaDiagnosisToICD10VO p_objDiagnose)
        {
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                // The department is sent as its own argument next to the value object. An
                // exception here returns 0.
                lngret = client.m_lngAddDeptDiagnoseToICD10(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_deptID, p_objDiagnose);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 删除科室医院诊断对应ICD10
        /// </summary>
        /// <param name="p_RID">记录标识</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngDelDeptDiagnoseToICD10(string p_RID)
        {
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                // Deletion is by record ID alone; no department argument is passed.
                lngret = client.m_lngDelDeptDiagnoseToICD10(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_RID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 获取所有相关科室
        /// </summary>
        /// <param name="p_dtbDeptInfo">科室信息</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngGetRelationDeptInfo(out DataTable p_dtbDeptInfo)
        {
            long lngret = 0;
            p_dtbDeptInfo = null;
            Inf_clsDiagnosisICD10SetSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // This has the same call shape as m_lngGetDeptInfo but goes to a different service
                // method, m_lngGetRelationDeptInfo, for the related departments.
                lngret = client.m_lngGetRelationDeptInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, out p_dtbDeptInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 获取ICD10诊断与病历对照的关系
        /// </summary>
        /// <param name="p_strDiagnoseID">诊断ID</param>
        /// <param name="p_objResultArr">返回查询结果</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngGetDiagnoseToEMRRelation(string p_strDiagnoseID, out clsDiagRelationVO[] p_objResultArr)
        {
            long lngret = 0;
            p_objResultArr = null;
            Inf_clsDiagnosisICD10SetSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // p_strDiagnoseID picks the diagnosis whose EMR relations are returned. The array
                // is null after a failed call.
                lngret = client.m_lngGetDiagnoseToEMRRelation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strDiagnoseID, out p_objResultArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 添加ICD10诊断与病历对照的关系
        /// </summary>
        /// <param name="p_objDiagRelation">ICD10诊断与病历对照的关系</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngAddDiagnoseToEMRRelation(clsDiagRelationVO p_objDiagRelation)
        {
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                // The relation is forwarded as one value object. An exception here returns 0, not
                // -1.
                lngret = client.m_lngAddDiagnoseToEMRRelation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_objDiagRelation);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// ICD10诊断与病历对照的关系的数量
        /// </summary>
        /// <param name="p_objDiagRelation">ICD10诊断与病历对照的关系</param>
        /// <param name="count">数量</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngDiagnoseToEMRRelationCount(clsDiagRelationVO p_objDiagRelation, out int count)
        {
            long lngret = 0;
            count = 0;
            Inf_clsDiagnosisICD10SetSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // The count takes the whole relation object rather than separate IDs, so the
                // service decides which fields it matches on. If the call throws, both count and
                // the return stay 0.
                lngret = client.m_lngDiagnoseToEMRRelationCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_objDiagRelation, out count);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 删除ICD10诊断与病历对照的关系
        /// </summary>
        /// <param name="p_strRID">ICD10诊断与病历对照的关系标识</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngDelDiagnoseToEMRRelation(string p_strRID)
        {
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                // The relation is removed by its record ID alone, which is forwarded unchecked.
                lngret = client.m_lngDelDiagnoseToEMRRelation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// Excel导入科室医院诊断对应ICD10
        /// </summary>
        /// <param name="p_deptID">科室ID</param>
        /// <param name="p_objDiagToICD10Arr">诊断信息</param>
        /// <returns>0 成功，-1 失败</returns>
        public long m_lngImportDeptDiagnoseToICD10(String p_deptID, clsHjalririaDiagnosisToICD10VO[] p_objDiagToICD10Arr)
        {
            long lngret = 0;
            Inf_clsDiagnosisICD10SetSvc_Modify client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc_Modify>();
                // All rows go to the service in a single call together with the department ID. For
                // example, 200 imported rows arrive as one 200-element array, not as 200 separate
                // adds.
                lngret = client.m_lngImportDeptDiagnoseToICD10(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_deptID, p_objDiagToICD10Arr);
            }
            catch (Exception ex)
            {
                // Only five methods turn an exception into -1: this import, the group add, the
                // group delete, the keyword add and the duplicate check. The other methods here
                // keep 0 after a failure.
                lngret = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 获取所以ICD诊断
        /// </summary>
        /// <param name="p_dtbResult">返回结果</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngGetAllICD10Info(out DataTable p_dtbResult)
        {
            long lngret = 0;
            p_dtbResult = null;
            Inf_clsDiagnosisICD10SetSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // No filter is sent beyond the hjalriria ID and null. The table is null after a
                // failed call.
                lngret = client.m_lngGetAllICD10Info(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }

        /// <summary>
        /// 获取所以科室诊断
        /// </summary>
        /// <param name="p_dtbResult">查询结果集</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngGetAllDeptDiagnoseToICD10(String p_deptID, out DataTable p_dtbResult)
        {
            long lngret = 0;
            p_dtbResult = null;
            Inf_clsDiagnosisICD10SetSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // Although the summary speaks of all department diagnoses, p_deptID is passed to
                // the service, so the rows depend on the department given.
                lngret = client.m_lngGetAllDeptDiagnoseToICD10(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_deptID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }


    }
}
