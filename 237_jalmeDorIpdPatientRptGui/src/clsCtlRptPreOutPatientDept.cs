/*
 * Builds the same pre-discharge report as clsCtlPreOutPatient, but fetches the data through a
 * service proxy for the date range and a value from clsGlobalValueTool, and it adds a status
 * column. It then narrows the DataWindow to a department list. That list comes from p_strDeptId
 * when given, otherwise from every department in the logged-in employee's m_objInDept. A failed
 * service call is only logged. With no table returned, or no employee departments, the DataWindow
 * is left as it was.
 */
using System;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    public class clsCtlRptPreOutPatientDept : clsController_Base
    {
        /// <summary>
        /// 统计功能类
        /// </summary>
        clsDclRptPreOutPatientDept objReport;
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public clsCtlRptPreOutPatientDept()
        {
            objReport = new clsDclRptPreOutPatientDept();
        }

        /// <summary>
        /// 获得查询结果
        /// </summary>
        /// <param name="p_strDeptId">科室Id</param>
        /// <param name="p_strEmpId">医生Id</param>
        /// <param name="p_strStartDate">起始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_dwRePort">显示Dw</param>
        public void m_mthGetPreOutPatientsDept(string p_strDeptId, string p_strEmpId, string p_strStartDate, string p_strEndDate,
                                            Sybase.DataWindow.DataWindowControl p_dwRePort)
        {
            DataTable dtbDate = null;
            long lngRes = 0;
            // This local proxy hides the objReport field, which this method does not use.
            Inf_clsBihStatQuerySvc objReport = null;
            try
            {
                objReport = clsServiceProxyFactory.Create<Inf_clsBihStatQuerySvc>();
                // The department restriction is not done by the service; it happens afterwards on
                // the DataWindow through the filter below.
                lngRes = objReport.m_lngGetPreOutPatientsDept(this.objPrincipal, p_strStartDate, p_strEndDate, out dtbDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                // dtbDate stays null on this path, so the display block below is skipped.
                log.LogError("连接中间件clsBihStatQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objReport != null)
                {
                    objReport = null;
                }
            }
            //通过当前科室进行二次过滤
            clsGlobalDeptVO[] depts = clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept;
            // Both must be present; otherwise the previous report contents remain on screen.
            if (depts != null && dtbDate != null)
            {
                p_dwRePort.SetRedrawOff();
                p_dwRePort.Reset();
                int intRowCount = dtbDate.Rows.Count;

                string deptid = "", outsign = "", outpstatus = "";
                DataRow dr;

                DataView temp = new DataView(dtbDate);
                string strArrDeptId = null;
                #region 过滤存在科室
                if (string.IsNullOrEmpty(p_strDeptId))
                {
                    for (int i = 0; i < depts.Length; i++)
                    {
                        // Builds a quoted, comma-separated list: ids 0101 and 0102 become
                        // '0101','0102' once the trailing comma is trimmed.
                        strArrDeptId += "'" + depts[i].m_strDEPTID_CHR + "',";
                    }
                    // With an empty department array the loop adds nothing and the list becomes
                    // '', so the filter below hides every row.
                    strArrDeptId = (strArrDeptId ?? "''").TrimEnd(",".ToCharArray());
                }
                else
                {
                    // Used verbatim inside the filter's in(...), so the caller must pass it
                    // already quoted in the same form the loop builds.
                    strArrDeptId = p_strDeptId;
                }
                #endregion
                for (int i = 0; i < intRowCount; i++)
                {
                    dr = dtbDate.Rows[i];
                    // Every fetched row is inserted, including those of other departments; only
                    // the DataWindow filter afterwards restricts them.
                    int intRow = p_dwRePort.InsertRow(0);
                    p_dwRePort.SetItemString(intRow, "deptid", dr["deptid"].ToString().Trim());
                    // The department name goes only on the first row of each run of equal deptid
                    // values, as in clsCtlPreOutPatient.
                    if (deptid != dr["deptid"].ToString())
                    {
                        deptid = dr["deptid"].ToString();

                        p_dwRePort.SetItemString(intRow, "deptname", dr["deptname"].ToString().Trim());
                    }
                    p_dwRePort.SetItemString(intRow, "bedno", dr["bedno"].ToString().Trim());

                    p_dwRePort.SetItemString(intRow, "patientid", dr["patientid"].ToString().TrimStart(new char[] { '0' }));
                    p_dwRePort.SetItemString(intRow, "patientname", dr["patientname"].ToString().Trim());
                    p_dwRePort.SetItemString(intRow, "sex", dr["sex"].ToString().Trim());
                    p_dwRePort.SetItemString(intRow, "paytype", dr["paytype"].ToString().Trim());
                    p_dwRePort.SetItemString(intRow, "outdate", ((DateTime)dr["outdate"]).ToString());
                    p_dwRePort.SetItemString(intRow, "noticedate", ((DateTime)dr["notedate"]).ToString());
                    switch (dr["type"].ToString().Trim())
                    {
                        case "1":
                            outsign = "医嘱离院(治愈出院)";
                            break;
                        case "2":
                            outsign = "医嘱转院";
                            break;
                        case "3":
                            outsign = "其它";
                            break;
                        case "4":
                            outsign = "死亡";
                            break;
                        case "5":
                            outsign = "医嘱离院(病情好转)";
                            break;
                        case "6":
                            outsign = "医嘱离院";
                            break;
                        case "7":
                            outsign = "医嘱转社区卫生服务机构/乡镇卫生院";
                            break;
                        case "8":
                            outsign = "非医嘱出院";
                            break;

                        default:
                            outsign = "";
                            break;
                    }
                    p_dwRePort.SetItemString(intRow, "outsign", outsign);
                    p_dwRePort.SetItemString(intRow, "diagnose", dr["diagnose"].ToString().Trim());

                    // Status codes 2 and 3 map to 预出院 and 出院; any other value shows blank.
                    switch (dr["outpstatus"].ToString().Trim())
                    {
                        case "2":
                            outpstatus = "预出院";
                            break;
                        case "3":
                            outpstatus = "出院";
                            break;
                        default:
                            outpstatus = "";
                            break;
                    }
                    p_dwRePort.SetItemString(intRow, "outpstatus", outpstatus);
                }
                if (p_dwRePort.RowCount > 0)
                {
                    // Setting the filter to 1=1 first brings every row back into view, so the
                    // department filter is evaluated against all inserted rows.
                    p_dwRePort.SetFilter("1=1");
                    p_dwRePort.Filter();
                    p_dwRePort.SetFilter("deptid in (" + strArrDeptId + ")");
                    p_dwRePort.Filter();
                }
                // RowCount here counts only rows the filter left visible, so the header shows the
                // filtered patient total.
                p_dwRePort.Modify("t_patients.text = '" + p_dwRePort.RowCount.ToString() + "'");
                p_dwRePort.Modify("t_date.text = '" + p_strStartDate + " ～ " + p_strEndDate + "'");
                p_dwRePort.SetRedrawOn();
                p_dwRePort.Refresh();
            }
        }
    }
}
