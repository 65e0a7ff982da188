/*
 * Forwards lock, sign and archiving requests for case records to service proxies and hands their
 * long result codes back to the caller. Each public method gets a new proxy from
 * clsServiceProxyFactory.Create, passes the global m_strHJALRIRIAID_CHR in almost every call, and
 * returns the code the service gives. When an exception is caught inside the try block, most
 * methods log it through clsLogText and return 0, or the code already received. Out parameters are
 * set before the call so they hold a value on every path. Two steps work on the data locally:
 * m_lngGetAllDept filters and sorts department rows, and m_lngGetDeptByEmp maps rows to
 * clsEmrDept_VO objects.
 */
using System;
using System.Data;

using System.Security.Principal;

using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;

using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using Emr.EditorTool.Svc;
namespace Emr.Editor
{
    /// <summary>
    /// 病历锁定领域
    /// </summary>
    public class clsEmrLockDomain
    {

        /// <summary>
        /// 病历锁定
        /// </summary>
        /// <param name="p_objUnLockInfo"></param>
        /// <returns></returns>
        public long m_lngLockCase(Emr.EditorToolValueObject.clsEmrLock_VO[] p_objUnLockInfo)
        {
            // lngRes starts at 0 and is set only when the service call completes, so any failure
            // before that gives the caller 0.
            long lngRes = 0;
            Inf_clsEmrLockSvc_Modify svcplug = null;
            try
            {
                // The proxy is created inside try, so a failure to build it is logged like a
                // failed call and not thrown to the caller.
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmrLockSvc_Modify>();
                // Each call builds a new proxy and passes the global hjalriria id as the first
                // argument. The result code is returned unchanged on success.
                lngRes = svcplug.m_lngLockCase(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objUnLockInfo);
                // Returning here still runs the finally block first; the return after finally is
                // reached only after the catch block has run.
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                // The exception is not rethrown and only its Message is logged; the caller sees 0,
                // because lngRes was never assigned.
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    // Setting the local to null only drops this reference; nothing is called on
                    // the proxy itself.
                    svcplug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 病历解锁
        /// </summary>
        /// <param name="p_objUnLockInfo"></param>
        /// <returns></returns>
        public long m_lngUnLockCase(Emr.EditorToolValueObject.clsCaseUnlockTempVO[] p_objUnLockInfo)
        {
            long lngRes = 0;
            Inf_clsEmrLockSvc_Modify svcplug = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmrLockSvc_Modify>();
                // Sends clsCaseUnlockTempVO items, a different type from the clsEmrLock_VO array
                // that m_lngLockCase sends, though both go to Inf_clsEmrLockSvc_Modify.
                lngRes = svcplug.m_lngUnLockCase(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objUnLockInfo);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 病历解锁申请
        /// </summary>
        /// <param name="p_objLockApplyArr"></param>
        /// <returns></returns>
        public long m_lngAddEmrUnLockApply(Emr.EditorToolValueObject.clsEmrLockApplyVO[] p_objLockApplyArr)
        {
            long lngRes = 0;
            Inf_clsEmrLockSvc_Modify svcplug = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmrLockSvc_Modify>();
                // Sends clsEmrLockApplyVO items, the same type that m_lngRefuseUnLock sends and
                // m_lngGetAllEmrUnLockApply reads back.
                lngRes = svcplug.m_lngAddEmrUnLockApply(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objLockApplyArr);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 永久解锁
        /// </summary>
        /// <param name="p_strLockIdArr"></param>
        /// <returns></returns>
        public long m_lngUnLockForever(string[] p_strLockIdArr)
        {
            long lngRes = 0;
            Inf_clsEmrLockSvc_Modify svcplug = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmrLockSvc_Modify>();
                // Only lock ids are sent here, not value objects; a null or empty array is passed
                // on unchanged, with no check in this method.
                lngRes = svcplug.m_lngUnLockForever(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strLockIdArr);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 拒绝解锁
        /// </summary>
        /// <param name="p_objLockApplyArr"></param>
        /// <returns></returns>
        public long m_lngRefuseUnLock(Emr.EditorToolValueObject.clsEmrLockApplyVO[] p_objLockApplyArr)
        {
            long lngRes = 0;
            Inf_clsEmrLockSvc_Modify svcplug = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmrLockSvc_Modify>();
                // Same shape as m_lngAddEmrUnLockApply: the clsEmrLockApplyVO array goes to the
                // modify proxy unchanged, and a failure returns 0.
                lngRes = svcplug.m_lngRefuseUnLock(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objLockApplyArr);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 取出所有未签名病历及其相关锁定信息
        /// </summary>
        /// <param name="p_strRegsterid"></param>
        /// <param name="p_dtmHISInpatientDate"></param>
        /// <param name="p_objLockArr"></param>
        /// <returns></returns>
        public long m_lngGetAllUnEmrLock(string p_strRegsterid, DateTime p_dtmHISInpatientDate, out Emr.EditorToolValueObject.clsEmrLock_VO[] p_objLockArr)
        {
            long lngRes = 0;

            // The out array must be assigned before any return; setting it to null first means the
            // caller gets null when proxy creation or the call throws.
            p_objLockArr = null;

            // The read methods use Inf_clsEmrLockSvc, while the methods above that change locks
            // use Inf_clsEmrLockSvc_Modify.
            Inf_clsEmrLockSvc svcplug = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmrLockSvc>();
                // The register id and inpatient date are passed as given; no null or range check
                // is done here.
                lngRes = svcplug.m_lngGetAllUnEmrLock(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegsterid, p_dtmHISInpatientDate,
                    out p_objLockArr);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 所有病历锁定信息
        /// </summary>
        /// <param name="p_objLockArr"></param>
        /// <returns></returns>
        public long m_lngGetAllEmrLock(string p_strDeptID, out Emr.EditorToolValueObject.clsEmrLock_VO[] p_objLockArr)
        {
            long lngRes = 0;

            Inf_clsEmrLockSvc svcplug = null;
            // Assigned before try for the same reason as in m_lngGetAllUnEmrLock: the catch path
            // returns with the out array still null.
            p_objLockArr = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmrLockSvc>();
                // p_strDeptID is forwarded unchecked, so a null or empty id reaches the service as
                // is.
                lngRes = svcplug.m_lngGetAllEmrLock(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDeptID, out p_objLockArr);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 所有病历解锁申请信息
        /// </summary>
        /// <param name="p_objLockApplyArr"></param>
        /// <returns></returns>
        public long m_lngGetAllEmrUnLockApply(string p_strDeptID, out Emr.EditorToolValueObject.clsEmrLockApplyVO[] p_objLockApplyArr)
        {
            long lngRes = 0;

            Inf_clsEmrLockSvc svcplug = null;
            p_objLockApplyArr = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmrLockSvc>();
                // Same pattern as m_lngGetAllEmrLock, but it fills clsEmrLockApplyVO items, the
                // type the unlock-apply and refuse methods send.
                lngRes = svcplug.m_lngGetAllEmrUnLockApply(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDeptID, out p_objLockApplyArr);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 取出所有的科室
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetAllDept(out DataTable p_dtbResult)
        {
            // p_dtbResult starts as an empty table and not null, so callers can read Rows even
            // when the query fails or returns nothing.
            p_dtbResult = new DataTable();
            // lngRes is never updated, so this method returns 0 in every case; the filled table is
            // the only sign of success.
            long lngRes = 0;
            try
            {
                // dtbResult is a separate local so that p_dtbResult keeps its empty table until
                // the filtered, sorted copy is ready.
                DataTable dtbResult = null;
                Inf_clsRunModeEditorSvc svcPlug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                
                // The service's own return code is discarded and only dtbResult is used; the null
                // argument and the string "0000002" are passed as they are.
                svcPlug.m_lngGetAllDeptInfoByAttributeid(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    null,
                    "0000002",
                    out dtbResult);

                // A null or empty result leaves p_dtbResult as the empty table created at entry.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // Two disjoint selections: every row with category_int 0, and rows with
                    // category_int 1 whose inpatientoroutpatient_int is 2 or 3. Rows with
                    // category_int 1 and any other inpatientoroutpatient_int, and rows with any
                    // other category_int, are dropped.
                    DataRow[] arrDr0 = dtbResult.Select("category_int = 0");
                    // Select returns an empty array, not null, when nothing matches, so the length
                    // checks below are what skip an empty load.
                    DataRow[] arrDr1 = dtbResult.Select("category_int = 1 and (inpatientoroutpatient_int = 2 or inpatientoroutpatient_int = 3)");

                    //将查询出来的科室信息的DataRow装入dtbResult表中
                    DataTable dtbRow = dtbResult.Clone();

                    // dtbRow, cloned from dtbResult, has its columns and constraints but no rows;
                    // BeginLoadData turns off notifications, index upkeep and constraint checks
                    // until EndLoadData turns them back on.
                    if (arrDr0 != null && arrDr0.Length > 0)
                    {
                        dtbRow.BeginLoadData();
                        for (int i = 0; i < arrDr0.Length; i++)
                        {
                            // LoadDataRow with true accepts changes, so loaded rows are Unchanged;
                            // if the cloned schema has a primary key, a row with a key already
                            // present updates that row instead of adding a second one.
                            dtbRow.LoadDataRow(arrDr0[i].ItemArray, true);
                        }
                        dtbRow.EndLoadData();
                    }
                    if (arrDr1 != null && arrDr1.Length > 0)
                    {
                        dtbRow.BeginLoadData();
                        for (int i = 0; i < arrDr1.Length; i++)
                        {
                            // These rows are added after the category 0 rows, but the final order
                            // comes from the sort below, not from load order.
                            dtbRow.LoadDataRow(arrDr1[i].ItemArray, true);
                        }
                        dtbRow.EndLoadData();
                    }

                    //科室视图,主要处理在门诊也在住院的科室
                    DataView dv = new DataView(dtbRow);
                    // Example: loaded rows (1,2), (0,1), (1,3), given as (category_int,
                    // inpatientoroutpatient_int), come out as (0,1), (1,3), (1,2): category 0
                    // first, and within a category the higher inpatientoroutpatient_int first.
                    dv.Sort = "category_int asc,inpatientoroutpatient_int desc";

                    // ToTable copies the view's rows in sorted order into a new table, which
                    // replaces the empty one assigned at entry.
                    p_dtbResult = dv.ToTable();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, a failure here shows a WPF message box and writes
                // nothing to clsLogText; p_dtbResult keeps its empty table.
                System.Windows.MessageBox.Show("查询科室信息出错，原因：" + Environment.NewLine + ex.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 获取某个员工所在的所有科室
        /// 参数时医师ID
        /// 增加返回主科室的科室
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        public long m_lngGetDeptByEmp(string p_strEmpID, out clsEmrDept_VO[] p_objResultArr)
        {
            // p_objResultArr stays null when the query fails, returns no rows, or throws before
            // the array is built.
            p_objResultArr = null;
            long lngRes = 0;
            // The proxy is created before the try block, so an exception from Create reaches the
            // caller instead of being logged.
            Inf_clsHjalririaManagerSvc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            try
            {
                // The empty table is only a starting value; the call's out argument replaces it.
                DataTable dtDeptList = new DataTable();

                // The arguments null and true are passed as they are. A code above 0 counts as
                // success, while zero or a negative code leaves the result array null.
                lngRes = objService.m_lngGetDeptByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strEmpID, true, out dtDeptList);

                if (lngRes > 0) //查询成功
                {
                    if (dtDeptList.Rows.Count > 0)
                    {
                        // The array is sized to the row count and filled in row order, one
                        // clsEmrDept_VO per row.
                        p_objResultArr = new clsEmrDept_VO[dtDeptList.Rows.Count];
                        for (int i = 0; i < dtDeptList.Rows.Count; i++)
                        {
                            p_objResultArr[i] = new clsEmrDept_VO();
                            p_objResultArr[i] = m_objAddToEmrDept_VO(dtDeptList.Rows[i]);
                            // Every returned department gets m_intDEFAULT_INPATIENT_DEPT_INT set
                            // to 0, since m_objAddToEmrDept_VO does not read that column.
                            p_objResultArr[i].m_intDEFAULT_INPATIENT_DEPT_INT = 0;
                        }
                    }
                }
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                // Here the whole exception goes to LogError, not just its Message; if mapping
                // fails partway, the array keeps null entries for the remaining rows and lngRes
                // still holds the query's code.
                bool blnIsWriteLog = objLogText.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// Maps one department row to a clsEmrDept_VO from DEPTID_CHR, DEPTNAME_VCHR, ADDRESS_VCHR
        /// and SHORTNO_CHR. DEPTID_CHR and SHORTNO_CHR are trimmed, but the name and address are
        /// kept as stored. A DBNull value becomes an empty string through ToString, and a missing
        /// column throws, which the calling method's catch logs.
        /// </summary>
        private clsEmrDept_VO m_objAddToEmrDept_VO(DataRow p_dr)
        {
            clsEmrDept_VO m_objEmrDept_VO = new clsEmrDept_VO();

            m_objEmrDept_VO.m_strDEPTID_CHR = p_dr["DEPTID_CHR"].ToString().Trim();
            m_objEmrDept_VO.m_strDEPTNAME_VCHR = p_dr["DEPTNAME_VCHR"].ToString();
            m_objEmrDept_VO.m_strADDRESS_VCHR = p_dr["ADDRESS_VCHR"].ToString();


            // Example: a stored short number " AB " becomes "AB", while DEPTNAME_VCHR keeps any
            // spaces around it.
            m_objEmrDept_VO.m_strSHORTNO_CHR = p_dr["SHORTNO_CHR"].ToString();
            if (m_objEmrDept_VO.m_strSHORTNO_CHR != null)
                m_objEmrDept_VO.m_strSHORTNO_CHR = m_objEmrDept_VO.m_strSHORTNO_CHR.Trim();

            return m_objEmrDept_VO;
        }

        //解锁病历暂存及下一次进来还是解锁，并删除解锁病历暂存
        public long m_lngDelLockTemp(string p_strCaseSeqId, string p_strRegisterId)
        {
            long lngRes = 0;
            Inf_clsEmrLockSvc_Modify svcplug = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmrLockSvc_Modify>();
                // Both ids are forwarded unchecked with the global id, so a null or empty case
                // sequence id or register id reaches the service as is.
                lngRes = svcplug.m_lngDelLockTemp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseSeqId, p_strRegisterId);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }

    }

    /// <summary>
    /// 签名领域类
    /// </summary>
    public class clsEmrSignDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 医生签名部署
        /// </summary>
        /// <param name="p_intFlag">0医生，1护士</param>
        /// <param name="p_objdt"></param>
        /// <returns></returns>
        public long m_lngGetEmployeeSignWithoutDept(int p_intFlag, out DataTable p_objdt)
        {
            long lngRes = 0;

            // p_objdt is set to null first so it is assigned on the logged-failure path.
            p_objdt = null;
            Inf_clsRunModeEditorSvc svcplug = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // p_intFlag is sent unchanged, and nothing limits it to the two documented values.
                // This call also passes objPrincipal, which is not declared in this class and so
                // comes from clsDomainController_Base.
                lngRes = svcplug.m_lngGetEmployeeSignWithoutDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_intFlag, out p_objdt);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 取出所有签名部门
        /// </summary>
        /// <param name="p_dtRecord"></param>
        /// <returns></returns>
        public long m_lngGetSignDepts(out DataTable p_dtRecord)
        {
            long lngRes = 0;
            // A failure leaves p_dtRecord null and returns 0, since lngRes is set only when the
            // call completes.
            p_dtRecord = null;
            try
            {
                // This method has no finally block; the proxy reference is cleared only on the
                // success path, right after the call.
                Inf_clsDeptSignDeploy_srv svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptSignDeploy_srv>();
                lngRes = svc.m_lngGetSignDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtRecord);
                svc = null;
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                bool blnIsWriteLog = objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 医生签名
        /// </summary>
        /// <param name="p_strCaseId"></param>
        /// <param name="p_strRegisterid"></param>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_datCreateTime"></param>
        /// <param name="p_intSignType"></param>
        /// <returns></returns>
        public long m_lngSign(string p_strCaseId, string p_strRegisterid, string p_strEmpId, DateTime p_datCreateTime, int p_intSignType, string p_strTechnicalLevel)
        {
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify svcplug = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // p_datCreateTime, p_intSignType and p_strTechnicalLevel go to the service
                // unchanged; no value range is checked here.
                lngRes = svcplug.m_lngSign(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseId, p_strRegisterid, p_strEmpId, p_datCreateTime
                    , p_intSignType, p_strTechnicalLevel);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 取消医生签名
        /// </summary>
        /// <param name="p_strCaseId"></param>
        /// <param name="p_strRegisterid"></param>
        /// <param name="p_strEmpId"></param>
        /// <returns></returns>
        public long m_lngCancelSign(string p_strCaseId, string p_strRegisterid, string p_strEmpId)
        {
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify svcplug = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // Takes the same case, register and employee ids as m_lngSign but none of its
                // time, type or level values.
                lngRes = svcplug.m_lngCancelSign(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseId, p_strRegisterid, p_strEmpId);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }

    }
    
    /// <summary>
    /// 病历归档业务逻辑
    /// </summary>
    public class cls_DclCaseArchivingDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 病历归档
        /// </summary>
        /// <param name="p_strEmpID">医师ID</param>
        /// <param name="p_lngArchivedIDArr">归档的病历的SEQ_LNG</param>
        /// <param name="p_strRegisterIDArr">住院病人的REGISTER_ID</param>
        /// <param name="p_dtmOutDateArr">出院日期数组</param>
        /// <param name="dtmArcheTime">Archive的CREATE_TIME_DAT</param>
        /// <param name="p_strArchiveIds"></param>
        /// <returns></returns>
        public long m_lngArchiving(string p_strEmpID, long[] p_lngArchivedIDArr, string[] p_strRegisterIDArr,
                                   DateTime[] p_dtmOutDateArr, out DateTime? dtmArcheTime, out long[] p_strArchiveIds)
        {
            long lngRes = 0;
            Inf_clsCaseArchivingSvc_Modify svcPlug = null;
            // Both out values start as null, so the caller gets null for the archive time and ids
            // when the call throws; dtmArcheTime is DateTime? so it can hold that null.
            dtmArcheTime = null;

            p_strArchiveIds = null;
            try
            {
                svcPlug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc_Modify>();
                // Nothing here checks that p_lngArchivedIDArr, p_strRegisterIDArr and
                // p_dtmOutDateArr have the same length; they go to the service in that order after
                // the employee id.
                lngRes = svcPlug.m_lngArchiving(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    objPrincipal,
                    p_strEmpID,
                    p_lngArchivedIDArr,
                    p_strRegisterIDArr,
                    p_dtmOutDateArr,
                    out dtmArcheTime,
                    out p_strArchiveIds);
            }
            catch (Exception ex)
            {
                clsLogText m_objLogText = new clsLogText();
                bool m_blnIsWriteLog = m_objLogText.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPlug != null)
                {
                    svcPlug = null;
                }
            }

            // There is no return inside try, so success and failure both end here; after an
            // exception lngRes is still 0.
            return lngRes;
        }

        /// <summary>
        /// 取消归档
        /// </summary>
        /// <param name="p_lngArchivedIDArr"></param>
        /// <param name="p_strEMPID"></param>
        /// <returns></returns>
        public long m_lngCancelArchiving(long[] p_lngArchivedIDArr, string p_strEMPID, string[] strRegisterIDArr)
        {
            long lngRes = 0;
            Inf_clsCaseArchivingSvc_Modify svcPlug = null;
            try
            {
                svcPlug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc_Modify>();
                // p_lngArchivedIDArr and strRegisterIDArr are sent as given, with p_strEMPID
                // between them in the service's argument order.
                lngRes = svcPlug.m_lngCancelArchiving(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    objPrincipal,
                    p_lngArchivedIDArr,
                    p_strEMPID,
                    strRegisterIDArr);
            }
            catch (Exception ex)
            {
                clsLogText m_objLogText = new clsLogText();
                bool m_blnIsWriteLog = m_objLogText.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPlug != null)
                {
                    svcPlug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 根据科室获取病历
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <param name="strDeptID"></param>
        /// <param name="strCaseType"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetMyCaseList(string strRegisterID, string strDeptID, string strCaseType, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsCaseArchivingSvc svcPlug = null;
            try
            {
                svcPlug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();

                lngRes = svcPlug.m_lngGetMyCaseList(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    objPrincipal,
                    strRegisterID,
                     strDeptID,
                    strCaseType,
                    out p_dtbResult
                    );
                // Setting DefaultView.Sort and calling ToTable builds a new table ordered newest
                // first by creatdate_dat; rows with times t1 < t2 < t3 come back as t3, t2, t1.
                p_dtbResult.DefaultView.Sort = "creatdate_dat desc";
                // If the service leaves p_dtbResult null, the Sort line throws, the catch logs it,
                // and the method returns the service's code with p_dtbResult still null. A table
                // without a creatdate_dat column also throws there, and p_dtbResult keeps the
                // unsorted table.
                p_dtbResult = p_dtbResult.DefaultView.ToTable();

            }
            catch (Exception ex)
            {
                clsLogText m_objLogText = new clsLogText();
                bool m_blnIsWriteLog = m_objLogText.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPlug != null)
                {
                    svcPlug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 修改已归档病历的创建时间
        /// </summary>
        /// <param name="newCreateDates">修改的时间值</param>
        /// <param name="p_ArrayRegisterID"></param>
        /// <param name="p_ArrayCaseID">归档病历ID（caseid）</param>
        /// <returns></returns>
        public long m_lngUpdateCreateDateOfEMR(DateTime[] newCreateDates, string[] p_ArrayRegisterID, string[] p_ArrayCaseID)
        {
            long lngRes = 0;
            // The date, register and case arrays are passed as given; nothing here checks that
            // they line up by index or have equal lengths.
            Inf_clsCaseArchivingSvc_Modify svcPlug = null;
            try
            {
                svcPlug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc_Modify>();
                // This service takes the date array ahead of the hjalriria id, unlike every other
                // call in this file.
                lngRes = svcPlug.m_lngModifyCreateDateOfElectronicMedicalRecord(
                    newCreateDates,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_ArrayRegisterID,
                    p_ArrayCaseID);
            }
            catch (Exception ex)
            {
                clsLogText m_objLogText = new clsLogText();
                bool m_blnIsWriteLog = m_objLogText.LogError("Inf_clsCaseArchivingSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPlug != null)
                {
                    svcPlug = null;
                }
            }

            return lngRes;
        }



        /// <summary>
        /// 取得护理状态
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetBihHistoryByRegisterID(string strRegisterID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsCaseArchivingSvc svcPlug = null;
            try
            {
                svcPlug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();

                // Calls m_lngGeBihHistroyByRegisterID, spelled as the service names it; the detail
                // variant below calls m_lngGeBihHistroyDetailByRID with the same arguments.
                lngRes = svcPlug.m_lngGeBihHistroyByRegisterID(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    objPrincipal,
                    strRegisterID,
                    out p_dtbResult
                    );

            }
            catch (Exception ex)
            {
                clsLogText m_objLogText = new clsLogText();
                bool m_blnIsWriteLog = m_objLogText.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPlug != null)
                {
                    svcPlug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 取得护理状态
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetBihHistoryDetailByRID(string strRegisterID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsCaseArchivingSvc svcPlug = null;
            try
            {
                svcPlug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();

                // Same arguments and null-on-failure out table as m_lngGetBihHistoryByRegisterID;
                // only the service method differs.
                lngRes = svcPlug.m_lngGeBihHistroyDetailByRID(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    objPrincipal,
                    strRegisterID,
                    out p_dtbResult
                    );
            }
            catch (Exception ex)
            {
                clsLogText m_objLogText = new clsLogText();
                bool m_blnIsWriteLog = m_objLogText.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPlug != null)
                {
                    svcPlug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 取得医嘱
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOrderDetailByRegisterID(string strRegisterID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsCaseArchivingSvc svcPlug = null;
            try
            {
                svcPlug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();

                // Returns whatever table m_lngGetOrderDetail yields for the register id; unlike
                // m_lngGetMyCaseList, no sorting is applied here.
                lngRes = svcPlug.m_lngGetOrderDetail(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    objPrincipal,
                    strRegisterID,
                    out p_dtbResult
                    );

            }
            catch (Exception ex)
            {
                clsLogText m_objLogText = new clsLogText();
                bool m_blnIsWriteLog = m_objLogText.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPlug != null)
                {
                    svcPlug = null;
                }
            }

            return lngRes;
        }
        //获取病历归档状态，病历锁定用
        public long m_lngGetCaseStatus(string m_strCaseSeqId, out string p_strResult)
        {
            long lngRes = 0;
            // p_strResult stays null unless the service call completes, so null means the call
            // failed or the service set null.
            p_strResult = null;
            Inf_clsCaseArchivingSvc svcPlug = null;
            try
            {
                svcPlug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();

                // m_strCaseSeqId is a parameter despite its m_ prefix, and it is passed on
                // unchanged.
                lngRes = svcPlug.m_lngGetCaseStatus(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    objPrincipal,
                    m_strCaseSeqId,
                    out p_strResult
                    );

            }
            catch (Exception ex)
            {
                clsLogText m_objLogText = new clsLogText();
                bool m_blnIsWriteLog = m_objLogText.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPlug != null)
                {
                    svcPlug = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取指定科室的归档门诊病历
        /// </summary>
        /// <returns></returns>
        public long m_lngGetSepcifyDeptArchivingOutPatient(string p_strDeptID, string p_CaseType, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsCaseArchivingSvc svcPlug = null;
            try
            {
                svcPlug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();

                // Start and end times are passed as given; nothing here checks that p_dtmStart
                // comes before p_dtmEnd.
                lngRes = svcPlug.m_lngGetSepcifyDeptArchivingOutPatient(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    objPrincipal,
                    p_strDeptID,
                    p_CaseType,
                    p_dtmStart,
                    p_dtmEnd,
                    out p_dtbResult);



            }
            catch (Exception ex)
            {
                clsLogText m_objLogText = new clsLogText();
                bool m_blnIsWriteLog = m_objLogText.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPlug != null)
                {
                    svcPlug = null;
                }
            }

            return lngRes;

        }

        /// <summary>
        /// 获取病人是否归档
        /// </summary>
        /// <returns></returns>
        public long m_lngGetSepcifyDeptArchivingOutPatient(string p_strRegisterID)
        {
            long lngRes = 0;
            Inf_clsCaseArchivingSvc svcPlug = null;
            try
            {
                svcPlug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();
                // This overload returns only the service's code and no table; it shares its name
                // with the filtered query above but sends just the global id and the register id,
                // with no objPrincipal.
                lngRes = svcPlug.m_lngGetSepcifyDeptArchivingOutPatient(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID);
            }
            catch (Exception ex)
            {
                clsLogText m_objLogText = new clsLogText();
                bool m_blnIsWriteLog = m_objLogText.LogError("连接中间件Inf_clsCaseArchivingSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPlug != null)
                {
                    svcPlug = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取某个员工所在的所有科室
        /// 参数时医师ID
        /// 增加返回主科室的科室
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        public long m_lngGetDeptByEmp(string p_strEmpID, out clsEmrDept_VO[] p_objResultArr)
        {
            p_objResultArr = null;
            long lngRes = 0;
            // Works the same way as clsEmrLockDomain.m_lngGetDeptByEmp: the proxy is created
            // outside try, a code above 0 with rows gives one clsEmrDept_VO per row, and each gets
            // m_intDEFAULT_INPATIENT_DEPT_INT set to 0.
            Inf_clsHjalririaManagerSvc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            try
            {
                DataTable dtDeptList = new DataTable();

                lngRes = objService.m_lngGetDeptByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strEmpID, true, out dtDeptList);

                if (lngRes > 0) //查询成功
                {
                    if (dtDeptList.Rows.Count > 0)
                    {
                        p_objResultArr = new clsEmrDept_VO[dtDeptList.Rows.Count];
                        for (int i = 0; i < dtDeptList.Rows.Count; i++)
                        {
                            p_objResultArr[i] = new clsEmrDept_VO();
                            p_objResultArr[i] = m_objAddToEmrDept_VO(dtDeptList.Rows[i]);
                            p_objResultArr[i].m_intDEFAULT_INPATIENT_DEPT_INT = 0;
                        }
                    }
                }
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                bool blnIsWriteLog = objLogText.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// Same row mapping as the clsEmrLockDomain helper: DEPTID_CHR and SHORTNO_CHR are trimmed,
        /// while DEPTNAME_VCHR and ADDRESS_VCHR are not. This copy is private to this class, so
        /// editing one does not change the other.
        /// </summary>
        private clsEmrDept_VO m_objAddToEmrDept_VO(DataRow p_dr)
        {
            clsEmrDept_VO m_objEmrDept_VO = new clsEmrDept_VO();

            m_objEmrDept_VO.m_strDEPTID_CHR = p_dr["DEPTID_CHR"].ToString().Trim();
            m_objEmrDept_VO.m_strDEPTNAME_VCHR = p_dr["DEPTNAME_VCHR"].ToString();
            m_objEmrDept_VO.m_strADDRESS_VCHR = p_dr["ADDRESS_VCHR"].ToString();


            m_objEmrDept_VO.m_strSHORTNO_CHR = p_dr["SHORTNO_CHR"].ToString();
            if (m_objEmrDept_VO.m_strSHORTNO_CHR != null)
                m_objEmrDept_VO.m_strSHORTNO_CHR = m_objEmrDept_VO.m_strSHORTNO_CHR.Trim();

            return m_objEmrDept_VO;
        }

        /// <summary>
        /// 查找历史病例
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetHistory(string p_registerid_chr, string p_caseseqid_chr, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            // The out table is null on entry and stays null if proxy creation or the call throws.
            p_dtbResult = null;
            Inf_clsCaseArchivingSvc svcplug = null;
            try
            {
                svcplug = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();
                // Passes the register and case sequence ids without objPrincipal, unlike most
                // archiving calls in this class, and returns from inside try, so finally runs
                // before the return.
                lngRes = svcplug.m_lngGetHistory(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_registerid_chr, p_caseseqid_chr, out p_dtbResult);
                return lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsTextBlockListSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcplug != null)
                {
                    svcplug = null;
                }
            }

            return lngRes;
        }
    }
}
