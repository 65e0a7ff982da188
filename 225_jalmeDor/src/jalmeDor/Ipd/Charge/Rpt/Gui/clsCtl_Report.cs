/*
 * Builds two inpatient charge reports into a Sybase DataWindow control. The doctor-performance
 * report gets seven DataTables from the report service proxy. It then filters each table by doctid
 * for every doctor in the doctor list, derives an average and a medicine share, and inserts one
 * row per doctor. The department charge-item report instead builds an Oracle-style SQL string from
 * item categories, department IDs and a date range, with quotes escaped by m_strEscapeSql, and
 * hands it to the DataWindow to retrieve. Both methods switch redraw off while filling the control
 * and back on at the end.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using Ipd.Charge.Rpt.Svc;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 类名:clsCtl_Report
    /// 描述:控制报表，统计业务
    /// </summary>
    public class clsCtl_Report : clsController_Base
    {
        /// <summary>
        /// 初始化类clsCtl_Report的实例
        /// </summary>
        public clsCtl_Report()
            : base()
        {
        }
        /// <summary>
        /// Fills dwRep with one row per doctor returned in dtDocter; any figure that has no
        /// matching row in the other tables stays 0. EmpName and the date range also go into the
        /// header labels, while DoctIDArr, MedCatArr and FeeType are only passed through to the
        /// service calls.
        /// </summary>
        public void m_mthRptDoctorPerformance(string BeginDate, string EndDate, string EmpName,string DoctIDArr, string MedCatArr, int FeeType, DataWindowControl dwRep)
        {
            dwRep.Modify("t_date.text = '" + BeginDate + " ~ " + EndDate + "'");
            dwRep.Modify("t_opername.text = '" + EmpName + "'");
            // Redraw stays off while rows are inserted one by one, and is switched back on once
            // all doctors are added or when there is nothing to add.
            dwRep.SetRedrawOff();
            // Reset clears rows from any earlier run, so running the report again does not add to
            // the old rows.
            dwRep.Reset();
            // Each of these tables is filled by one service call below; dtDocter drives the loop,
            // and the others are only looked up by doctid.
            DataTable dtDocter = null;                              //医生列表
            DataTable dtRptDoctorPerformance_Dept = null;           //医生科别
            DataTable dtPersonInDays = null;                        //医生工作量
            DataTable dtPersonNums = null;                          //包床天数
            DataTable dtRptDoctorPerformance_total = null;          //医生费用
            DataTable dtRptDoctorPerformance_medfee = null;         //药品费用
            DataTable dtRptDoctorPerformance_nonmedfee = null;      //非药品费用
            long lngRes = 0;
            //01 调用中间件
            Inf_clsReport svcRpt = null;
            try
            {
                // Every call passes objPrincipal from the base controller plus the
                // m_strHJALRIRIAID_CHR value from the global settings, and returns its table
                // through an out parameter.
                svcRpt = clsServiceProxyFactory.Create<Inf_clsReport>();

                //01-1医生列表
                lngRes = svcRpt.m_lngRptDoctorPerformance_Doct(
                objPrincipal, BeginDate, EndDate,
                            DoctIDArr, FeeType, out dtDocter, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                //01-2医生科别
                lngRes = svcRpt.m_lngRptDoctorPerformance_Dept(
                objPrincipal, BeginDate, EndDate,
                            DoctIDArr, out dtRptDoctorPerformance_Dept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                //01-3医生工作量无包床天数 
                lngRes = svcRpt.m_lngRptDoctorPerformance_PersonNums(
                objPrincipal, BeginDate, EndDate,
                            DoctIDArr, out dtPersonInDays, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                //01-4包床天数
                lngRes = svcRpt.m_lngRptDoctorPerformance_BedDays(objPrincipal, BeginDate, EndDate,
                            DoctIDArr, out dtPersonNums, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                //01-5医生费用
                lngRes = svcRpt.m_lngRptDoctorPerformance_FeeSum(
                objPrincipal, BeginDate, EndDate,
                            DoctIDArr, FeeType, out dtRptDoctorPerformance_total, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                //01-6 药品费用
                lngRes = svcRpt.m_lngRptDoctorPerformance_MedSum(
                objPrincipal, BeginDate, EndDate,
                            DoctIDArr, MedCatArr, FeeType, out dtRptDoctorPerformance_medfee, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                //01-7 非药品费用
                lngRes = svcRpt.m_lngRptDoctorPerformance_NonMedSum(
                objPrincipal, BeginDate, EndDate,
                            DoctIDArr, MedCatArr, FeeType, out dtRptDoctorPerformance_nonmedfee, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                // On an exception the error is logged and lngRes is forced to 0, so no rows are
                // built and the else branch turns redraw back on.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport)操作异常，" + objEx.Message);    
                lngRes = 0;
            }
            finally
            {
                // Only the local reference is cleared; nothing is closed or disposed here.
                if (svcRpt != null) { svcRpt = null; }
            }

            // lngRes holds only the result of the last service call that completed, so the grid is
            // filled only when that call returned a positive value; an exception on any call
            // sets it to 0.
            if (lngRes > 0)
            {
                //02 数据理明细
                #region 理统计数据
                DataView dvRptDoctorPerformance_Dept = new DataView(dtRptDoctorPerformance_Dept);                   //医生科室
                // Each table is wrapped in a DataView so its RowFilter can be swapped for each
                // doctor without copying rows.
                DataView dvPersonInDays = new DataView(dtPersonInDays);                                             //医生工作量无包床天数 
                DataView dvPersonNums = new DataView(dtPersonNums);                                                 //包床天数
                DataView dvRptDoctorPerformance_total = new DataView(dtRptDoctorPerformance_total);                 //医生费用合计
                DataView dvRptDoctorPerformance_medfee = new DataView(dtRptDoctorPerformance_medfee);               //医生药品费用
                DataView dvRptDoctorPerformance_nonmedfee = new DataView(dtRptDoctorPerformance_nonmedfee);         //医生非药品费用

                string doct_id = "";
                #endregion




                // The doctor list decides which rows appear; a doctor missing from dtDocter gets
                // no row even if the other tables hold data for them.
                for (int i = 0; i < dtDocter.Rows.Count; i++)
                {
                    DataRow dtRow = dtDocter.Rows[i];
                    #region
                    doct_id = dtRow["doctid"].ToString();
                    string deptname = "";

                    decimal decInP = 0;
                    decimal decOutP = 0;
                    decimal decDays = 0;
                    decimal decAveP = 0;
                    decimal decChargeTotal = 0;
                    decimal decMedTotal = 0;
                    decimal decNonMedTotal = 0;
                    #endregion 
                    #region 统计医生科室名称
                    // doctid is compared as a quoted string. When a doctor has several department
                    // rows, only the first is shown; with none, the department cell stays empty.
                    dvRptDoctorPerformance_Dept.RowFilter = "doctid = '" + doct_id + "'";

                    int dvRptDoctorPerformance_Deptcount = dvRptDoctorPerformance_Dept.Count;
                    if (dvRptDoctorPerformance_Deptcount > 0) {deptname = dvRptDoctorPerformance_Dept[0]["deptname_vchr"].ToString().Trim();}
                    #endregion

                    #region 统计医生收入人数
                    dvPersonInDays.RowFilter = "doctid = '" + doct_id + "'";

                    int dvPersonInDayscount = dvPersonInDays.Count;
                    // A value is read only when exactly one row matches; zero or several matches
                    // leave decInP at 0. The same rule applies to each of the lookups below.
                    if (dvPersonInDayscount == 1)
                    {
                        decInP = clsPublic.ConvertObjToDecimal(dvPersonInDays[0]["inpersonnums"]);
                    }
                    #endregion


                    #region 统计医生离院人数和包床天数
                    // Discharge count and day count both come from the table filled by the BedDays
                    // call.
                    dvPersonNums.RowFilter = "doctid = '" + doct_id + "'";

                    int dvPersonNumscount = dvPersonNums.Count;
                    if (dvPersonNumscount == 1)
                    {
                        decOutP = clsPublic.ConvertObjToDecimal(dvPersonNums[0]["outpersonnums"]);
                        decDays = clsPublic.ConvertObjToDecimal(dvPersonNums[0]["days"]);
                    }                    
                    #endregion

                    #region 计算平均费用
                    dvRptDoctorPerformance_total.RowFilter = "doctid = '" + doct_id + "'";

                    int dvRptDoctorPerformance_totalcount = dvRptDoctorPerformance_total.Count;
                    if (dvRptDoctorPerformance_totalcount == 1)
                    {
                        decChargeTotal = clsPublic.ConvertObjToDecimal(dvRptDoctorPerformance_total[0]["totalsum"]);
                    }

                    // The average is the fee total divided by days, rounded to 2 places, e.g.
                    // 12345.67 / 10 = 1234.567 → 1234.57. When days is 0 the average stays 0, so
                    // no division by zero happens.
                    if (decDays != 0)
                    {
                        decAveP = clsCommon.Round((decChargeTotal / decDays), 2);
                    }
                    #endregion

                    #region 计算药品费用与医疗收入的比例
                    dvRptDoctorPerformance_medfee.RowFilter = "doctid = '" + doct_id + "'";

                    int dvRptDoctorPerformance_medfeecount = dvRptDoctorPerformance_medfee.Count;
                    if (dvRptDoctorPerformance_medfeecount == 1)
                    {
                        decMedTotal = clsPublic.ConvertObjToDecimal(dvRptDoctorPerformance_medfee[0]["totalsum"]);
                    }

                    dvRptDoctorPerformance_nonmedfee.RowFilter = "doctid = '" + doct_id + "'";

                    int dvRptDoctorPerformance_nonmedfeecount = dvRptDoctorPerformance_nonmedfee.Count;
                    if (dvRptDoctorPerformance_nonmedfeecount == 1)
                    {
                        decNonMedTotal = clsPublic.ConvertObjToDecimal(dvRptDoctorPerformance_nonmedfee[0]["totalsum"]);
                    }

                    // The medicine plus non-medicine sum is both the base of the percentage and
                    // the value written to hjje.
                    decimal decMedAndYl = decMedTotal + decNonMedTotal;

                    decimal decperSen = 0;
                    if (decMedAndYl != 0)
                    {
                        // The medicine share is a percentage of that sum, e.g. 300 medicine and
                        // 700 non-medicine give 300 / 1000 * 100 = 30. When the sum is 0 the share
                        // stays 0, and it is stored as text with a % sign appended.
                        decperSen = clsCommon.Round((decMedTotal / decMedAndYl) * 100, 2);
                    }
                    
                    #endregion

                    #region 插入数据
                    // InsertRow(0) adds a new row after the last one and returns its row number,
                    // which every SetItem call below then uses.
                    int row = dwRep.InsertRow(0);
                    dwRep.SetItemString(row, "gh", dtRow["empno_chr"].ToString().Trim());
                    dwRep.SetItemString(row, "xm", dtRow["lastname_vchr"].ToString().Trim());
                    dwRep.SetItemString(row, "ks", deptname);
                    dwRep.SetItemDecimal(row, "sryrc", decInP);
                    dwRep.SetItemDecimal(row, "cyrc", decOutP);
                    dwRep.SetItemDecimal(row, "cyzzczrs", decDays);
                    dwRep.SetItemDecimal(row, "cyzfszfy", decChargeTotal);
                    dwRep.SetItemDecimal(row, "crfy", decAveP);
                    dwRep.SetItemDecimal(row, "ypje", decMedTotal);
                    dwRep.SetItemDecimal(row, "ylsr", decNonMedTotal);
                    dwRep.SetItemString(row, "ypbl", decperSen.ToString() + "%");
                    dwRep.SetItemDecimal(row, "hjje", decMedAndYl);
                    #endregion
                }

                // Redraw comes back on before Sort, so the sorted result is painted once by the
                // Refresh that follows.
                dwRep.SetRedrawOn();
                // Sort applies whatever sort criteria the DataWindow already has, so the row order
                // does not depend on the order of dtDocter.
                dwRep.Sort();
                ((Control)dwRep).Refresh();
            }
            else
            {
                // Redraw must be restored here too, or the control would stay frozen. Because of
                // the earlier Reset it now shows no rows.
                dwRep.SetRedrawOn();
            }
        }

        /// <summary>
        /// 住院科室收费项目统计
        /// </summary>
        /// <param name="p_strEmpName"></param>
        /// <param name="str_Arr"></param>
        /// <param name="DeptIDArr"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="dwRep"></param>
        public void m_mthDeptChargeitemStatistics(string p_strEmpName,string[] str_Arr, ArrayList DeptIDArr, string BeginDate, string EndDate, DataWindowControl dwRep)
        {
            //收费费目
            dwRep.Modify("t_date.text = '统计时间： 从 " + BeginDate + " 到 " + EndDate + "'");
            // The header labels are set before the query runs and stay in place whatever the query
            // returns.
            dwRep.Modify("t_emp.text = '统计人： " + p_strEmpName + "'");

            // ItemCategory becomes a quoted, comma-separated list for the in (...) clause, e.g.
            // {"A","B"} → 'A','B'. DeptIDList is either empty or a complete " and (...)"
            // condition.
            string ItemCategory = string.Empty;
            string DeptIDList = string.Empty;
            if (str_Arr.Length != 0)
            {
                foreach (string str in str_Arr)
                {
                    ItemCategory = ItemCategory + "'" + m_strEscapeSql(str) + "',";
                }
                // Trim and then TrimEnd remove the trailing comma left by the loop.
                ItemCategory = ItemCategory.Trim().TrimEnd(',');
            }
            if (DeptIDArr != null && DeptIDArr.Count > 0)
            {
                string filter = string.Empty;
                for (int i = 0; i < DeptIDArr.Count; i++)
                {
                    // Each department adds an equality test followed by " or ", e.g. for D1 and
                    // D2: "t.createarea_chr = 'D1' or t.createarea_chr = 'D2' or ".
                    filter = filter + "t.createarea_chr = '" + m_strEscapeSql(DeptIDArr[i].ToString()) + "' or ";
                }

                if (!string.IsNullOrEmpty(filter))
                {
                    filter = filter.Trim();
                    // Trim removes the final space, so Substring(0, Length - 2) cuts off the last
                    // "or". For a single D1 this gives " and (t.createarea_chr = 'D1' )". A null
                    // or empty DeptIDArr adds no department condition.
                    DeptIDList = DeptIDList + " and (" + filter.Substring(0, filter.Length - 2) + ")";
                }
            }

            // The query sums money and amount of charge rows with status_int = 1 whose charge date
            // falls in the range. It expects yyyy-MM-dd dates and extends them from 00:00:00 on
            // the start day to 23:59:59 on the end day. The (+) makes an outer join, so charges
            // whose department has no t_bse_deptdesc row are still counted, with a null name.
            string strsql = "select b.deptname_vchr,\r\n"
                          + "       a.chargeitemname_chr,\r\n"
                          + "       sum(a.totalmoney_dec) totalmoney_dec,\r\n"
                          + "       sum(a.amount_dec) amount_dec\r\n"
                          + "  from (select t.createarea_chr,\r\n"
                          + "               t.chargeitemid_chr,\r\n"
                          + "               t.chargeitemname_chr,\r\n"
                          + "               t.amount_dec,\r\n"
                          + "               t.totalmoney_dec\r\n"
                          + "          from t_opr_bih_patientcharge t\r\n"
                          + "         where t.status_int = 1\r\n"
                          + "           and t.calccateid_chr in (" + ItemCategory + ")" + DeptIDList + " \r\n"
                          + "           and t.chargeactive_dat between\r\n"
                          + "            to_date('" + m_strEscapeSql(BeginDate) + " 00:00:00', 'yyyy-MM-dd hh24:mi:ss') and\r\n"
                          + "            to_date('" + m_strEscapeSql(EndDate) + " 23:59:59', 'yyyy-MM-dd hh24:mi:ss')\r\n"
                          + "        ) a,\r\n"
                          + "       t_bse_deptdesc b\r\n"
                          + " where a.createarea_chr = b.deptid_chr(+)\r\n"
                          + " group by b.deptname_vchr, a.chargeitemid_chr, a.chargeitemname_chr";
            // SetSqlSelect replaces the DataWindow's own query with this string, and Retrieve runs
            // it; redraw is off so the rows are painted only once at the end.
            dwRep.SetRedrawOff();
            dwRep.SetSqlSelect(strsql);
            dwRep.Retrieve();
            ((Control)dwRep).Refresh();
            dwRep.SetRedrawOn();

            //调用写LOG方法
            clsPublic.WriteSQLLog("住院科室收费项目统计", strsql);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string m_strEscapeSql(string value)
        {
            // Single quotes are doubled so the value stays inside the surrounding '...' literal,
            // e.g. a'b → a''b. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
