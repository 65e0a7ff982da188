/*
 * Client-side entry point for consultation request forms and consultation statistics, passing each
 * call through to a remote service. Each service method makes a proxy from clsServiceProxyFactory
 * and sends the global id from clsGlobalValueTool, plus the caller's arguments. It returns the
 * service's long result and hands back whatever the service writes into the out parameters. Writes
 * (add, modify, delete, first-print date) go through Inf_clsConsultationCPService_Modify, and
 * queries go through Inf_clsConsultationCPService or Inf_clsConsultationService. The methods keep
 * no state of their own, so they can be called in any order. The department list is the exception:
 * it loads another module by reflection and filters, merges and sorts the rows locally.
 */
using System;
using System.Data;
using System.Linq;
using jalmeDor.Base.Gui;
using System.Windows;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using System.Reflection;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult
{
    /// <summary>
    /// 会诊申请单业务域控制器类
    /// </summary>
    public class clsConsultationCPDomain : clsDomainController_Base
    {
        #region 申请单单据业务
        /// <summary>
        /// 新增一份新的会诊申请单记录
        /// </summary>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public long m_lngAddNewRecord2DB(clsConsultationCPRecordContent  p_objRecordContent)
        {
            // A new proxy is created for each call and none is kept on the controller. Every
            // request is scoped to the current hjalriria's id taken from the global settings.
            Inf_clsConsultationCPService_Modify l_objConsultationApplicationService = clsServiceProxyFactory.Create<Inf_clsConsultationCPService_Modify>();
            return l_objConsultationApplicationService.m_lngAddNewRecord2DB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objRecordContent);
        }
        /// <summary>
        /// 更改会诊申请单记录
        /// </summary>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public long m_lngModifyRecord2DB(clsConsultationCPRecordContent p_objRecordContent)
        {
            // Works the same way as the add call, with the service's result code passed straight
            // back; this controller does not check the record content before sending it.
            Inf_clsConsultationCPService_Modify l_objConsultationApplicationService = clsServiceProxyFactory.Create<Inf_clsConsultationCPService_Modify>();
            return l_objConsultationApplicationService.m_lngModifyRecord2DB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objRecordContent);
        }
        /// <summary>
        /// 删除会诊申请单记录
        /// </summary>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public long m_lngDeleteRecord2DB(clsConsultationCPRecordContent p_objRecordContent)
        {
            // The whole record object is sent to the service, not a bare key, so the service
            // decides which of its fields identify the row to remove.
            Inf_clsConsultationCPService_Modify l_objConsultationApplicationService = clsServiceProxyFactory.Create<Inf_clsConsultationCPService_Modify>();
            return l_objConsultationApplicationService.m_lngDeleteRecord2DB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objRecordContent);
        }
        /// <summary>
        /// 会诊查询
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strCreateDateArr"></param>
        /// <param name="p_strOpenDateArr"></param>
        /// <returns></returns>
        public long m_lngGetRecordTimeList(string p_strRegisterID, 
            out string[] p_strCreateDateArr, 
            out string[] p_strOpenDateArr)
        {
            Inf_clsConsultationCPService l_objConsultationApplicationService = clsServiceProxyFactory.Create<Inf_clsConsultationCPService>();
            long l_lngRes = 0;
            // Unlike the add, modify and delete calls, this query also passes the inherited
            // objPrincipal. Both out arrays are filled by the service and returned unchanged.
            l_lngRes = l_objConsultationApplicationService.m_lngGetRecordTimeList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID,
                out p_strCreateDateArr,
                out p_strOpenDateArr);

            return l_lngRes;
        }

        /// <summary>
        /// 根据ID得到科室名称添加判断方法
        /// </summary>
        /// <returns></returns>
        public long m_lngGetDeptNameById(string p_strDeptId, out string p_strDeptName)
        {
            Inf_clsConsultationService l_objService = clsServiceProxyFactory.Create<Inf_clsConsultationService>();
            // The argument is passed by ref, and C# requires an out parameter to be assigned
            // before it is used, so it starts as an empty string. If the service leaves it
            // untouched, the caller gets "" rather than null.
            p_strDeptName = "";
            return l_objService.m_lngGetDeptNameById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strDeptId, ref p_strDeptName);
        }
                /// <summary>
        /// 根据住院号会诊查询
        /// </summary>
        /// <param name="p_strTREATID"></param>
        /// <param name="p_strCreateDateArr"></param>
        /// <param name="p_strOpenDateArr"></param>
        /// <returns></returns>
        public long m_lngGetRecordTimeListByZL(string p_strTREATID,
            out string[] p_strCreateDateArr,
            out string[] p_strOpenDateArr)
        {
            Inf_clsConsultationCPService l_objConsultationApplicationService = clsServiceProxyFactory.Create<Inf_clsConsultationCPService>();
            long l_lngRes = 0;
            // Same query as m_lngGetRecordTimeList, but keyed by the treatment id instead of the
            // register id.
            l_lngRes = l_objConsultationApplicationService.m_lngGetRecordTimeListByZL(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strTREATID,
                out p_strCreateDateArr,
                out p_strOpenDateArr);

            return l_lngRes;
        }

        /// <summary>
        /// 根据申请日期得到某次会诊申请单的详细内容
        /// </summary>
        /// <param name="p_strTREATID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public long m_lngGetRecordContent(string p_strTREATID, string p_strOpenDate, out clsConsultationCPRecordContent p_objRecordContent)
        {
            Inf_clsConsultationCPService l_objConsultationApplicationService = clsServiceProxyFactory.Create<Inf_clsConsultationCPService>();
            long l_lngRes = 0;
            // This service method is named with the suffix WithServ and takes no objPrincipal. The
            // treatment id and the open date together select the single form whose content is
            // returned.
            l_lngRes = l_objConsultationApplicationService.m_lngGetRecordContentWithServ(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strTREATID, p_strOpenDate,
                out p_objRecordContent);
            return l_lngRes;
        }

        /// <summary>
        /// 注释：打印完成后更新打印标志以及打印时间标志
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <returns></returns>
        public long m_lngUpdateFirstPrintDate(string p_strRegisterID, string p_strOpenDate, DateTime p_dtmFirstPrintDate)
        {
            Inf_clsConsultationCPService_Modify l_objConsultationApplicationService = clsServiceProxyFactory.Create<Inf_clsConsultationCPService_Modify>();
            long l_lngRes = 0;
            // The print date comes from the caller and is not read from the clock here, so callers
            // decide what time counts as the first print.
            l_lngRes = l_objConsultationApplicationService.m_lngUpdateFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal,
                p_strRegisterID, p_strOpenDate, p_dtmFirstPrintDate);
            return l_lngRes;
        }

        #endregion

        #region 会诊统计
        /// <summary>
        /// 调用PatientManage模块中获取所有科室的方法
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetAllDept(out DataTable p_dtbResult)
        {
            // The result starts as an empty table, so callers receive a non-null table even when
            // no rows are found or an exception is caught. l_lngRes is never changed, so the
            // method returns 0 on every path, and success can only be judged by the table's
            // contents.
            p_dtbResult = new DataTable ();
            long l_lngRes=0;
            try
            {
                DataTable l_dtb = null;
                // The assembly is loaded by file path from the application's startup directory,
                // and the type is created by its full name and called through dynamic. A missing
                // file makes LoadFrom throw. A type that is not found makes CreateInstance return
                // null, so the dynamic call throws. Both cases end in the catch below.
                Assembly l_objAssembly = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Emr.PatientManage.Gui.dll");
                dynamic l_objTemp = l_objAssembly.CreateInstance("jalmeDor.Emr.PatientManage.Gui.clsHjalririaManagerDomain");
                // The attribute id literal is passed as given, and the called method fills l_dtb
                // through its out parameter.
                l_objTemp.m_lngGetAllDeptInfoByAttributeid("0000002", out l_dtb);
                DataRow[] l_drwOutpActDepts = null;
                DataRow[] l_drwInpDepts = null;
                DataTable l_dtbActDataTable = null;

                // Filtering, merging and renaming happen only for a non-empty source table.
                // Otherwise p_dtbResult stays the empty table with no columns, not even DeptName
                // or DeptID.
                if (l_dtb != null && l_dtb.Rows.Count > 0)
                {
                    //the head department,out patient the flags for company
                    l_drwOutpActDepts = l_dtb.Select("category_int = 0");

                    //the sub outp actdept,out patient department sub and emergency department
                    l_drwInpDepts = l_dtb.Select("category_int = 1 and (inpatientoroutpatient_int = 2 or inpatientoroutpatient_int = 3)");
                    //declare a datatable
                    l_dtbActDataTable = l_dtb.Clone();

                    // The clone holds the schema only. The rows selected with category_int = 0 are
                    // loaded first, then the category 1 rows. LoadDataRow with true accepts each
                    // row at once. If the cloned schema carries a primary key, a row with an
                    // existing key updates that row instead of adding another.
                    if (l_drwOutpActDepts != null && l_drwOutpActDepts.Length > 0)
                    {
                        // BeginLoadData suspends notifications, index maintenance and constraint
                        // checks while the rows are copied, and EndLoadData turns them back on.
                        l_dtbActDataTable.BeginLoadData();
                        for (int l_intCount = 0; l_intCount < l_drwOutpActDepts.Length; l_intCount++)
                        {
                            l_dtbActDataTable.LoadDataRow(l_drwOutpActDepts[l_intCount].ItemArray, true);
                        }
                        l_dtbActDataTable.EndLoadData();
                    }
                    if (l_drwInpDepts != null && l_drwInpDepts.Length > 0)
                    {
                        l_dtbActDataTable.BeginLoadData();
                        for (int l_intCount = 0; l_intCount < l_drwInpDepts.Length; l_intCount++)
                        {
                            l_dtbActDataTable.LoadDataRow(l_drwInpDepts[l_intCount].ItemArray, true);
                        }
                        l_dtbActDataTable.EndLoadData();
                    }

                    DataView l_dtvActDataTableView = new DataView(l_dtbActDataTable);
                    // Worked example: rows (category 1, value 2), (category 0, value 1) and
                    // (category 1, value 3) come out as (0,1), (1,3), (1,2). Category 0 sorts
                    // first, and higher inpatientoroutpatient_int values come first within a
                    // category. ToTable copies the rows in that order.
                    l_dtvActDataTableView.Sort = "category_int asc,inpatientoroutpatient_int desc";
                    p_dtbResult = l_dtvActDataTableView.ToTable();

                    // Columns[...] returns null if a column is missing, and the rename would then
                    // throw into the catch. If that happens here, p_dtbResult is already the
                    // sorted table and keeps its original column names.
                    p_dtbResult.Columns["deptname_vchr"].ColumnName = "DeptName";
                    p_dtbResult.Columns["deptid_chr"].ColumnName = "DeptID";
                }
            }
            catch(Exception l_expErrMsg)
            {
                // The exception is shown to the user in a message box and not rethrown, so the
                // caller carries on with whatever p_dtbResult holds at that point.
                clsEmrPublicMethod.ShowInformationMessageBox("查询科室信息出错，原因：" + Environment.NewLine + l_expErrMsg .Message );
            }
             
            return l_lngRes;
        }

        /// <summary>
        /// 指定科室会诊情况查询
        /// </summary>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_dtmStartTime"></param>
        /// <param name="p_dtmEndTime"></param>
        /// <param name="p_intSendOrReceive"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngSearchSpesifyDeptConsultationSituation(string p_strDeptID,
                                                                DateTime p_dtmStartTime,
                                                                DateTime p_dtmEndTime,
                                                                int p_intSendOrReceive,
                                                                out DataTable p_dtbResult)
        {
            Inf_clsConsultationCPService l_objConsultationApplicationService = clsServiceProxyFactory.Create<Inf_clsConsultationCPService>();
            long l_lngRes = 0;
            // The department id, the time range and p_intSendOrReceive are forwarded as given. No
            // check is made here that the start time is before the end time.
            l_lngRes = l_objConsultationApplicationService.m_lngSearchSpesifyDeptConsultationSituation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                p_strDeptID,
                                                                          p_dtmStartTime,
                                                                          p_dtmEndTime,
                                                                          p_intSendOrReceive,
                                                                          out p_dtbResult);
            return l_lngRes;
        }
        /// <summary>
        /// 全科室会诊情况查询
        /// </summary>
        /// <param name="p_dtmStartTime"></param>
        /// <param name="p_dtmEndTime"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngSearchAllDeptConsultationSituation(DateTime p_dtmStartTime,
                                                            DateTime p_dtmEndTime,
                                                            out DataTable p_dtbResult)
        {
            Inf_clsConsultationCPService l_objConsultationApplicationService = clsServiceProxyFactory.Create<Inf_clsConsultationCPService>();
            long l_lngRes = 0;
            // Same as the single-department query but with no department filter. The whole result
            // table is built by the service.
            l_lngRes = l_objConsultationApplicationService.m_lngSearchAllDeptConsultationSituation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                p_dtmStartTime,
                                                                         p_dtmEndTime,
                                                                         out p_dtbResult);
            return l_lngRes;
        }
        #endregion

        #region 取出本次住院的所有申请单的状态(类型)

        /// <summary>
        /// 取出本次住院所有申请单的状态
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objInactiveRecordInfoArr"></param>
        /// <returns></returns>
        public long m_lngGetAllInactiveInfo(string p_strRegisterID,
                                                    out clsInactiveRecordInfo_VO[] p_objInactiveRecordInfoArr)
        {
            Inf_clsConsultationCPService l_objConsultationApplicationService = clsServiceProxyFactory.Create<Inf_clsConsultationCPService>();
            long l_lngRes = 0;
            // The service fills the array for the given register id. This controller neither
            // filters nor sorts the entries it returns.
            l_lngRes = l_objConsultationApplicationService.m_lngGetAllInactiveInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                                                                          p_strRegisterID,
                                                                          out p_objInactiveRecordInfoArr);
            l_objConsultationApplicationService = null;
            return l_lngRes;
        }

        #endregion
    }
}
