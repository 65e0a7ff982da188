/*
 * Fills Sybase DataWindow report controls for a physical-examination reporting screen, using data
 * from the clsDcl_Report object created in the constructor. Set_GUI_Apperance stores the child
 * form as m_objViewer, and m_mthInit and m_mthDiseaseStatistic read and write that form, so it
 * must run before them. Most methods fetch a DataTable from the data layer and hand it to a
 * DataWindow's Retrieve with redraw suspended. m_lngGetRecordByEnt instead builds a SELECT string,
 * escaping quotes in each value, and lets the DataWindow run that query itself. The disease
 * statistic first writes header totals into the report, then inserts one row per disease with its
 * rate against the total examined.
 */
using System;
using System.Linq;
using System.Data;
using Sybase.DataWindow;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// Controller between the disease-statistics form and the report data layer.
    /// </summary>
    public class clsCtl_Report : clsController_Base
    {
         /// <summary>
         /// objReport is used by every data method except m_dtEnterprise, which creates its own
         /// clsDcl_Register.
         /// </summary>
         public clsCtl_Report()
        {
            objReport = new clsDcl_Report();
        }
 
        #region 方法

        /// <summary>
        /// 在开启子窗体时，统一初始所有子窗的状态
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        /// 
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException unless the child form is a
            // frmRptDiseaseStatistics; from here on m_objViewer is non-null.
            m_objViewer = (frmRptDiseaseStatistics)frmMDI_Child_Base_in;
            
        }

        public void m_mthRptHives(DataWindowControl p_dwHives,string p_strEntCode)
        {
            DataTable dt;
            // The return code is not checked, so whatever table comes back is loaded as is.
            objReport.m_mthRptHives(p_strEntCode, out dt);
            p_dwHives.SetRedrawOff();
            p_dwHives.Retrieve(dt);
            p_dwHives.SetRedrawOn();
            p_dwHives.Refresh();
        }

        /// <summary>
        /// 查询接受体检企业名称
        /// </summary>
        /// <returns></returns>
        public DataTable m_dtbEntName()
        {
            DataTable dt = new DataTable();
            // The empty table created above is replaced by the data layer's result, which is
            // returned unchanged.
            dt = objReport.m_dtbEntName();
         
            return dt;
        }

        /// <summary>
        /// 质控日志报表数据检索
        /// </summary>
        /// <param name="dw_1"></param>
        /// <param name="p_strEntname"></param>
        /// <param name="p_strDataTime1"></param>
        /// <param name="p_strDataTime2"></param>
        /// <returns></returns>
        public long m_lngGetRecordAudition(DataWindowControl dw_1, string p_strEntname, string p_strDataTime1, string p_strDataTime2)
        {
            DataTable dt = new DataTable();
            // Returns -1 only when the query succeeds but yields no rows; in every other case it
            // returns 1, including when num is zero or negative, and then the control is left
            // untouched.
            long num = objReport.m_lngRecordAudition(out dt,  p_strEntname, p_strDataTime1, p_strDataTime2);
            if (num > 0)
            {
                if (dt.Rows.Count == 0)
                {
                    return -1;
                }
                // The dates are placed between single quotes in the Modify expression, so they
                // become the literal text of the report's two date labels.
                dw_1.Modify("t_CheckDate1.Text='" + p_strDataTime1 + "'");
                dw_1.Modify("t_CheckDate2.Text='" + p_strDataTime2 + "'");
                dw_1.SetRedrawOff();
                dw_1.Retrieve(dt);
                dw_1.SetRedrawOn();
                dw_1.Refresh();
            }
            return 1;
        }
        /// <summary>
        /// 获企业
        /// </summary>
        public DataTable m_dtEnterprise()
        {
            clsDcl_Register enterprise = new clsDcl_Register();
            DataTable dtEnt;
            // A positive code with a non-null table returns the table; any other outcome returns
            // null, so callers must check for null.
            long re = enterprise.m_lngGetEnterprise(out dtEnt);
            if (re > 0 && dtEnt != null)
            {
                return dtEnt;
            }

            return null;
        }



        /// <summary>
        /// 取得医护人员信息
        /// </summary>
        /// <returns></returns>
        public DataTable m_dtbDoctorInfo()
        {
            long lngRes = 0;
            DataTable dtbEmpInfo = null;
            // Same contract as m_dtEnterprise: null unless the call reports success and fills the
            // table.
            lngRes = objReport.m_lngGetEmpInfo(out dtbEmpInfo);
            if (lngRes > 0 && dtbEmpInfo != null)
            {
                return dtbEmpInfo;
            }
            return null;
        }

        /// <summary>
        /// 获取体检企业和团体名称
        /// </summary>
        /// <param name="dt1"></param>
        /// <param name="dt2"></param>
        /// <returns></returns>
        public long m_lngEntAndGroup(out DataTable dt1, out DataTable dt2)
        {
            dt1 = null;
            dt2 = null;
            // The return code and both tables come straight from the data layer.
            return objReport.m_lngGetEnterprise(out dt1, out dt2);

        }

        /// <summary>
        /// 依据时间.企业编码查询数据
        /// </summary>
        /// <param name="dw"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="strEntCode"></param>
        /// <param name="strGroupCode"></param>
        public void m_lngGetRecordByEnt(DataWindowControl dw, string BeginTime, string EndTime, string strEntCode, string strGroupCode)
        {
            // result starts at 1 and never changes before the check below. The query matches
            // registrations from the start of BeginTime to the last second of EndTime, so both
            // strings must be yyyy-mm-dd to suit the to_date masks.
            long result = 1;
            //分部部分：项目结论.病案号.姓名  分企业
            string strSql = @"select d.itemname_vchr, b.result_vchr, a.regno_chr, f.lastname_vchr
                                    from t_pe_record a,
                                         t_pe_record_entry b,
                                         t_pe_itemgroup c,
                                         t_pe_item d,
                                         t_pe_register e,
                                         t_bse_patient f
                                   where a.recordid_int = b.recordid_int
                                     and b.groupcode_chr = c.groupcode_chr
                                     and b.itemid_chr = d.itemid_chr
                                     and a.regno_chr = e.regno_chr
                                     and e.patientid_chr = f.patientid_chr
                                     and (e.regdate_dat between to_date('" + m_strEscapeSql(BeginTime) + @" 00:00:00','yyyy-mm-dd hh24:mi:ss') and to_date('" + m_strEscapeSql(EndTime) + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss'))
                                     and e.entcode_chr = '" + m_strEscapeSql(strEntCode) + @"'";
            // A null group code leaves the query enterprise-wide; an empty string still adds a
            // filter that matches only an empty group code.
            if (strGroupCode != null)
            {
                strSql = strSql + " and e.entgroupcode_chr = '" + m_strEscapeSql(strGroupCode) + "'";
            }
            strSql = strSql + @"order by a.regno_chr,b.groupcode_chr, b.diporder_int, d.itemcode_vchr, d.itemid_chr";
            if (result > 0)
            {
                dw.SetRedrawOff();
                dw.Reset();
                // SetSqlSelect swaps the DataWindow's SELECT for this text, so the argument-less
                // Retrieve runs it through the control's own connection, and CalculateGroups
                // recomputes group breaks for the new rows.
                dw.SetSqlSelect(strSql);
                dw.Retrieve();
                dw.CalculateGroups();
                dw.SetRedrawOn();
                dw.Refresh();
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <returns></returns>
        private static string m_strEscapeSql(string p_strValue)
        {
            if (p_strValue == null)
            {
                return null;
            }
            // Doubling each quote keeps the value inside its SQL literal, e.g. O'Neil becomes
            // O''Neil; null stays null and concatenates as empty text.
            return p_strValue.Replace("'", "''");
        }

        #region HIVES体检报表
        public void m_mthInit()
        {
            //报表界面初始化

            this.m_objViewer.pe_dwReport.LibraryList = clsPePublicMethod.PBLPath;
            // The report layout is loaded by name from the PBL library list set on the line above.
            this.m_objViewer.pe_dwReport.DataWindowObject = "d_report_disease";
            DataTable dtbEntName = m_dtbEntName();
            // ValueMember makes SelectedValue the enterprise code used by the queries, while the
            // user sees the name.
            this.m_objViewer.tlvEntName.ValueMember = "entcode_chr";
            this.m_objViewer.tlvEntName.DisplayMember = "entname_vchr";
            jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
            column = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("entcode_chr", "编号", 50);
            this.m_objViewer.tlvEntName.Columns.Add(column);
            column = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("entname_vchr", "企业名称", 120);
            this.m_objViewer.tlvEntName.Columns.Add(column);
            this.m_objViewer.tlvEntName.DataSource = dtbEntName;
        }

        public void m_mthDiseaseStatistic()
        {
            long lngRes = 0;
            int allDoctorNum = 0;
            int iMaleDoctorNum = 0, iFemaleDoctorNum = 0;
            // Without a selected enterprise the method shows an error box and stops before any
            // query.
            if (this.m_objViewer.tlvEntName.SelectedValue==null||this.m_objViewer.tlvEntName.SelectedValue=="")
            {
                MessageBox.Show(this.m_objViewer, "请选择体检单位", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The picker dates get full-day times, so the range covers both whole end days; the
            // date part follows the current culture's short date format.
            string strDateBegin = this.m_objViewer.dtpBeging.Value.ToShortDateString() + " 00:00:00";
            string strDateEnd = this.m_objViewer.dtpEnd.Value.ToShortDateString() + " 23:59:59";
            string strEntCode = this.m_objViewer.tlvEntName.SelectedValue.Trim();

            DataTable dtbEntInfo = null;
            lngRes = objReport.m_lngGetEntInfo(out dtbEntInfo, strDateBegin, strDateEnd, strEntCode);
            if (lngRes > 0)
            {
                long lngRes1 = 0;
                int iRowCount = dtbEntInfo.Rows.Count;
                DataRow dr = null;
                for (int i = 0; i < iRowCount; i++)
                {
                    dr = dtbEntInfo.Rows[i];
             
                    // The total sums num over every row, while each sex count takes the num of its
                    // matching row. Rows (男,30) and (女,20) give total 50, male 30, female 20.
                    allDoctorNum += Convert.ToInt32(dr["num"]);
                    if (dr["sex_chr"].ToString().Trim() == "男")
                    {
                        iMaleDoctorNum = Convert.ToInt32(dr["num"]);
                    }
                    if (dr["sex_chr"].ToString().Trim() == "女")
                    {
                        iFemaleDoctorNum = Convert.ToInt32(dr["num"]);
                    }
                }
                // These Modify calls change label text in the layout, not data rows, so the Reset
                // below does not clear them.
                this.m_objViewer.pe_dwReport.Modify("t_1.text='" + this.m_objViewer.tlvEntName.SelectedText.Trim() + "体检疾患名单汇总统计表'");
                this.m_objViewer.pe_dwReport.Modify("t_3.text='" + allDoctorNum + "'");
                this.m_objViewer.pe_dwReport.Modify("t_7.text='" + iMaleDoctorNum + "'");
                this.m_objViewer.pe_dwReport.Modify("t_8.text='" + iFemaleDoctorNum + "'");
                this.m_objViewer.pe_dwReport.Modify("t_11.text='" + strDateBegin + "'");
                this.m_objViewer.pe_dwReport.Modify("t_13.text='" + strDateEnd + "'");
                DataTable dtbDisease = null;
                lngRes1 =objReport.m_lngGetDisease(out dtbDisease, strDateBegin, strDateEnd, strEntCode);
                if (lngRes1 > 0)
                {
                    double title_num = 0;
                    double title_rate = 0;
                    int iRowCount1 = dtbDisease.Rows.Count;
                    DataRow dr1 = null;
                    int rowindex = 0;
                    this.m_objViewer.pe_dwReport.SetRedrawOff();
                    this.m_objViewer.pe_dwReport.Reset();
                    for (int j = 0; j < iRowCount1; j++)
                    {
                        dr1 = dtbDisease.Rows[j];
                        // InsertRow(0) appends after the last row, so report rows follow the order
                        // of the disease query.
                        rowindex = this.m_objViewer.pe_dwReport.InsertRow(0);
                        title_num = Convert.ToDouble(dr1["num"].ToString());
                        // The rate is a percentage of all examined people, rounded to two places:
                        // 7 of 50 gives 14, and 1 of 3 gives 33.33, shown as "33.33%".
                        title_rate = Math.Round(100 *title_num / allDoctorNum, 2);
                        this.m_objViewer.pe_dwReport.SetItemString(rowindex, "deaname_vchr", dr1["deaname_vchr"].ToString().Trim());
                        this.m_objViewer.pe_dwReport.SetItemDecimal(rowindex, "num", Convert.ToDecimal(dr1["num"]));
                        this.m_objViewer.pe_dwReport.SetItemString(rowindex, "sufferrate", title_rate.ToString() + "%");
                    }
                    this.m_objViewer.pe_dwReport.SetRedrawOn();
                    this.m_objViewer.pe_dwReport.Refresh();
                }
            }
        }
        #endregion



        #endregion
        #region ---数据定义---

        /// <summary>
        /// 声明窗口类型
        /// </summary>
        /// 
        private clsDcl_Report objReport;
        /// <summary>
        /// The form this controller drives; it is set in Set_GUI_Apperance and is null before that.
        /// </summary>
        internal frmRptDiseaseStatistics m_objViewer;
        #endregion
    }
}
