/*
 * Builds a summary report of socialized-medicine inpatient charges for the chosen districts and
 * date range. On load it sets the default range to the previous calendar month, reads charge IDs
 * from a system parameter and fills the district list. The user checks districts in the pop-up
 * list, and leaving the list stores the checked names on the district button's Tag. A query sends
 * those names, the charge IDs and the day range to m_objDomain. It then pivots the returned
 * summary and detail tables into one row per registration, with fee columns summed by invoice
 * category, and binds the result to the DataWindow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public partial class frmRptAreaCollectSocializedMedicine : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlContent;
        private Sybase.DataWindow.DataWindowControl m_dwReport;
        internal PinkieControls.ButtonXP m_cmdPrint;
        internal PinkieControls.ButtonXP m_cmdQuery;
        internal PinkieControls.ButtonXP m_cmdExit;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.DateTimePicker m_dtpEnd;
        private System.Windows.Forms.DateTimePicker m_dtpStart;
        private System.Windows.Forms.Label label1;
        internal PinkieControls.ButtonXP m_cmdAreaList;
        /// <summary>
        /// Filled in the Load handler by splitting a system parameter on ';' and passed unchanged
        /// to every query; if it stays null or empty, Load stops before the district list and
        /// report object are set up.
        /// </summary>
        private string[] m_strAreaChargeIDArr = null;
        private System.Windows.Forms.ListView m_lsvArea;
        private System.Windows.Forms.Label lblAreaShow;
        private System.Windows.Forms.ColumnHeader colArea;
        internal PinkieControls.ButtonXP m_cmdExport;


        /// <summary>
        /// 住院药费组
        /// </summary>
        private string[] m_strZYArr = new string[] { "4012", "4024" };

        /// <summary>
        /// 西药费
        /// </summary>
        private string[] m_strXYArr = new string[] { "4005", "4011" };

        /// <summary>
        /// 治疗费组
        /// </summary>
        private string[] m_strZJArr = new string[] { "4007" };

        /// <summary>
        /// 检查费组
        /// </summary>
        private string[] m_strJCFArr = new string[] { "4001", "4002", "4003", "4010", "4014", "4029", "4032", "4036" };
        /// <summary>
        /// Amount threshold applied to each detail row of the m_strJCFArr categories: rows below it
        /// count toward jcfyb, and rows at or above it go to gjf, so each such row lands in exactly
        /// one of the two columns.
        /// </summary>
        private int m_intJCFDistinct = 300;

        /// <summary>
        /// 治疗费组
        /// </summary>
        private string[] m_strZLFArr = new string[] { "4008", "4015", "4023", "4028", "4033", "4034", "4035", "4037", "4038" };

        /// <summary>
        /// 手术费组
        /// </summary>
        private string[] m_strSSFArr = new string[] { "4016", "4017" };

        /// <summary>
        /// 输血费
        /// </summary>
        private string[] m_strSXFArr = new string[] { "4018" };

        /// <summary>
        /// 化验费
        /// </summary>
        private string[] m_strHYFArr = new string[] { "4013" };

        /// <summary>
        /// 床位费
        /// </summary>
        private string[] m_strCWFArr = new string[] { "4020" };

        /// <summary>
        /// 护理费
        /// </summary>
        private string[] m_strHLFArr = new string[] { "4021" };


        /// <summary>
        /// Single domain object shared by all queries on this form; only m_cmdQuery_Click uses it.
        /// </summary>
        private clsDcl_ReportZY m_objDomain = new clsDcl_ReportZY();
        public frmRptAreaCollectSocializedMedicine()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 获取并显示行政区列表
        /// </summary>
        internal void m_mthGetAndInitDistrict()
        {
            DataTable l_dtbResult = null;
            clsDcl_CommonFind l_objDclFind = new clsDcl_CommonFind();
            // The lookup result must be positive and the table non-empty before anything is added,
            // so a failed lookup leaves the list empty without any message.
            long l_lngRes = l_objDclFind.m_lngGetDistrict(out l_dtbResult);
            if (l_lngRes > 0 && l_dtbResult != null && l_dtbResult.Rows.Count > 0)
            {
                DataRow l_drDistrict = null;
                for (int i = 0; i < l_dtbResult.Rows.Count; i++)
                {
                    l_drDistrict = l_dtbResult.Rows[i];
                    // The visible text is the district name, and that name is what the Leave
                    // handler later collects. The code goes into Tag and is not read anywhere in
                    // this form.
                    this.m_lsvArea.Items.Add(l_drDistrict["pcqname_vchr"].ToString().Trim());
                    // Items[i] is the item just added only while the list starts empty, which
                    // holds because Load calls this method once.
                    this.m_lsvArea.Items[i].Tag = l_drDistrict["pcqcode_vchr"].ToString().Trim();
                }
            }
        }

        private void m_cmdAreaList_Click(object sender, EventArgs e)
        {
            this.m_lsvArea.Visible = true;
            // The list is placed on the form itself, not inside pnlTop, and overlaps the report
            // panel, so it must be brought to the front to be seen.
            this.m_lsvArea.BringToFront();
            // Focus is needed so that moving away from the list raises Leave, which hides it again
            // and records the checked districts.
            this.m_lsvArea.Focus();
            if (this.m_lsvArea.Items.Count > 0)
            {
                this.m_lsvArea.Items[0].Selected = true;
            }
        }

        private void m_lsvArea_Leave(object sender, EventArgs e)
        {
            // Hiding and collecting happen every time focus leaves, so the stored selection always
            // reflects the checkboxes as they were last left.
            this.m_lsvArea.Visible = false;
            List<string> l_lstDistrict = new List<string>();
            string l_districtArea = null;
            foreach (ListViewItem item in this.m_lsvArea.Items)
            {
                if (item.Checked)
                {
                    l_lstDistrict.Add(item.Text);
                    // For example, checking A then B gives "A、B、"; the trailing separator is
                    // trimmed below to show "A、B".
                    l_districtArea = l_districtArea + item.Text + "、";
                }
            }
            //把多选择项的信息绑定到Tag上
            this.m_cmdAreaList.Tag = l_lstDistrict.ToArray();

            // With nothing checked the string stays null, the label is cleared, and Tag holds an
            // empty array, which the query then rejects.
            if (!string.IsNullOrEmpty(l_districtArea))
            {
                l_districtArea = l_districtArea.Trim().TrimEnd(new char[] { '、' });
            }
            this.lblAreaShow.Text = l_districtArea;
        }

        private void frmRptAreaSocializedMedicine_Load(object sender, EventArgs e)
        {
            // The start is set through Text in a year-month-day pattern fixed to day 01, so it
            // lands on the first day of the previous month (today in March gives 1 February).
            this.m_dtpStart.Text = DateTime.Now.AddMonths(-1).ToString("yyyy年MM月") + "01日";
            // One month after the start, minus one day, is the last day of that same month (1
            // February gives the end of February).
            this.m_dtpEnd.Value = this.m_dtpStart.Value.AddMonths(1).AddDays(-1);

            string l_strSysparmIDIDs = clsPublic.m_strGetSysparm("3045");
            if (!string.IsNullOrEmpty(l_strSysparmIDIDs))
            {
                m_strAreaChargeIDArr = l_strSysparmIDIDs.Split(new char[] { ';' });
            }

            // When the parameter is missing, the form stays open, but the district list is not
            // filled and no DataWindow object is bound.
            if (m_strAreaChargeIDArr == null || m_strAreaChargeIDArr.Length == 0)
            {
                MessageBox.Show("请设置系统参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            m_mthGetAndInitDistrict();
            this.lblAreaShow.Text = "";
            m_dwReport.LibraryList = clsPublic.PBLPath;
            this.m_dwReport.DataWindowObject = "bih_areasocializedcharge_total";
        }

        #region 事件
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Equal start and end dates are also rejected, so any range must span at least two
            // calendar days.
            if (this.m_dtpStart.Value.Date >= this.m_dtpEnd.Value.Date)
            {
                MessageBox.Show("请选择正确的结算日期范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_dtpStart.Focus();
                return;
            }

            // Tag is only set by m_lsvArea_Leave, so a query before the list has ever been opened
            // and left finds null here.
            string[] selectedArea = this.m_cmdAreaList.Tag as string[];
            if (selectedArea == null || selectedArea.Length == 0)
            {
                MessageBox.Show("请选择行政区！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The dates are widened to whole days, so the whole end day is included.
            string l_strStartTime = this.m_dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string l_strEndTime = this.m_dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";

            DataTable l_dtbResult = null;
            DataTable l_dtbDetial = null;

            // Disabled while the query runs to block re-entry; the finally block re-enables it
            // even when an exception is thrown.
            this.m_cmdQuery.Enabled = false;
            try
            {
                long l_lngRes = m_objDomain.m_lngQueryAreaSocialized(m_strAreaChargeIDArr, l_strStartTime, l_strEndTime, selectedArea, out l_dtbResult, out l_dtbDetial);
                if (l_lngRes > 0)
                {
                    DataTable l_dtbShow = null;
                    m_mthBuildDataTable(l_dtbResult, l_dtbDetial, out l_dtbShow);

                    m_dwReport.ScrollBars = DataWindowScrollBars.Both;
                    m_dwReport.SetRedrawOff();
                    m_dwReport.Retrieve(l_dtbShow);
                    // Header text objects are rewritten after Retrieve with the displayed date
                    // range and the same district string as the label.
                    m_dwReport.Modify("t_4.text = '" + m_dtpStart.Text + "  到  " + m_dtpEnd.Text + "'");
                    m_dwReport.Modify("t_5.text = '" + this.lblAreaShow.Text + "'");
                    if (m_dwReport.RowCount == 0)
                    {
                        // When no rows come back, one blank row is inserted, so the report does
                        // not appear with no rows at all.
                        m_dwReport.InsertRow(0);
                    }
                    m_dwReport.SetRedrawOn();
                    this.m_dwReport.Refresh();
                }
                else
                {
                    // Clearing the object and setting the same name again drops the rows from the
                    // previous query when this one fails.
                    m_dwReport.DataWindowObject = null;
                    m_dwReport.DataWindowObject = "bih_areasocializedcharge_total";
                }
            }
            catch (Exception l_ex)
            {
                MessageBox.Show(l_ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                this.m_cmdQuery.Enabled = true;
            }
        }


        /// <summary>
        /// Turns the per-registration summary rows in p_dtDate into report rows, taking each fee
        /// column from a filtered Sum over p_dtDateDetial. Any conversion error, such as a missing
        /// date, propagates to the caller's catch.
        /// </summary>
        private void m_mthBuildDataTable(DataTable p_dtDate, DataTable p_dtDateDetial, out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            DataColumn[] l_dcArr = new DataColumn[]{new DataColumn("patientgzdw", typeof(string)),
            new DataColumn("patientname",typeof(string)),
            new DataColumn("patientylzh",typeof(string)),
            new DataColumn("patientzysj",typeof(string)),
            new DataColumn("patientcysj",typeof(string)),
            new DataColumn("patientzyts",typeof(decimal)),
            new DataColumn("yfzy",typeof(decimal)),
            new DataColumn("yfxy",typeof(decimal)),
            new DataColumn("zj",typeof(decimal)),
            new DataColumn("jcfyb",typeof(decimal)),
            new DataColumn("zlfyb",typeof(decimal)),
            new DataColumn("gjf",typeof(decimal)),
            new DataColumn("tsyp",typeof(decimal)),
            new DataColumn("ssy",typeof(decimal)),
            new DataColumn("sxf",typeof(decimal)),
            new DataColumn("hyf",typeof(decimal)),
            new DataColumn("cwf",typeof(decimal)),
            new DataColumn("hlf",typeof(decimal)),
            new DataColumn("hj",typeof(decimal)),
            new DataColumn("zfbl",typeof(decimal)),
            new DataColumn("zfje",typeof(decimal)),
            new DataColumn("yfsbje",typeof(decimal)),
            new DataColumn("yfgybshje",typeof(decimal)),
            
            };
            p_dtResult.Columns.AddRange(l_dcArr);

            // The column schema is created first, so an empty or null summary still returns a
            // table the DataWindow can retrieve.
            if (p_dtDate == null || p_dtDate.Rows.Count <= 0)
                return;

            DataRow l_drValue = null;
            foreach (DataRow l_dr in p_dtDate.Rows)
            {
                string l_strIDValue = l_dr["registerid_chr"].ToString().Trim();
                l_drValue = p_dtResult.NewRow();
                l_drValue["patientgzdw"] = l_dr["gzdw"];
                l_drValue["patientname"] = l_dr["lastname_vchr"];
                l_drValue["patientylzh"] = l_dr["govcard_chr"];
                DateTime l_intZYDay = Convert.ToDateTime(l_dr["inpatient_dat"]);
                DateTime l_intCYDay = Convert.ToDateTime(l_dr["outhjalriria_dat"]);
                // Only the date parts are compared. Admission on the 1st and discharge on the 3rd
                // gives 2 days, stored as 3, and a same-day discharge counts as 1.
                TimeSpan l_diff = l_intCYDay.Date - l_intZYDay.Date;
                l_drValue["patientzysj"] = l_intZYDay.ToString("yyyy-MM-dd");
                l_drValue["patientcysj"] = l_intCYDay.ToString("yyyy-MM-dd");
                l_drValue["patientzyts"] = l_diff.Days + 1;

                decimal l_intTempValue = 0;
                string l_strFilterStrig = null;
                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strZYArr);
                // Compute returns DBNull when no detail row matches. Its ToString is empty, so
                // TryParse fails and sets the out value to 0, which gives zero for fees that are
                // absent.
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                l_drValue["yfzy"] = l_intTempValue;

                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strXYArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                l_drValue["yfxy"] = l_intTempValue;

                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strZJArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                decimal l_intZJValue = l_intTempValue;

                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strJCFArr, m_intJCFDistinct, "<");
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                decimal l_intJCFValue = l_intTempValue;
                
                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strHYFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                decimal l_intHYFValue = l_intTempValue;

                //检查费补
                decimal l_intJCFBValue = l_intZJValue + l_intJCFValue + l_intHYFValue;
                // jcfyb combines three sums: the m_strZJArr category, m_strJCFArr rows below the
                // threshold, and m_strHYFArr. For example, 40 + 120 + 15 = 175.
                l_drValue["jcfyb"] = l_intJCFBValue;


                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strJCFArr, m_intJCFDistinct, "<");
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                l_intJCFValue = l_intTempValue;

                //治疗费补
                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strZLFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                decimal l_intZLFTempValue = l_intTempValue;

                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strSSFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                decimal l_intSSFValue = l_intTempValue;

                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strSXFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                decimal l_intSXFValue = l_intTempValue;

                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strHLFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                decimal l_intHLFValue = l_intTempValue;

                // zlfyb adds the m_strZLFArr, m_strSSFArr, m_strSXFArr and m_strHLFArr sums. For
                // example, 50 + 200 + 30 + 20 = 300.
                decimal l_intZLFBValue = l_intZLFTempValue + l_intSSFValue + l_intSXFValue + l_intHLFValue;
                l_drValue["zlfyb"] = l_intZLFBValue;

                // Same categories as the jcfyb part but with the opposite comparison, so only
                // m_strJCFArr rows of 300 or more are summed here.
                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strJCFArr, m_intJCFDistinct, ">=");
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                l_drValue["gjf"] = l_intTempValue;

                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strSSFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                // ssy, sxf, hyf and hlf repeat amounts that are already included in the combined
                // jcfyb and zlfyb columns above.
                l_drValue["ssy"] = l_intTempValue;

                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strSXFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                l_drValue["sxf"] = l_intTempValue;

                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strHYFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                l_drValue["hyf"] = l_intTempValue;

                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strCWFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                l_drValue["cwf"] = l_intTempValue;

                l_strFilterStrig = m_strBuildFilter(l_strIDValue, m_strHLFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", l_strFilterStrig).ToString(), out l_intTempValue);
                l_drValue["hlf"] = l_intTempValue;

                decimal l_intHJValue;
                // The total comes from the summary row, not from adding the fee columns, so it can
                // differ from their sum.
                decimal.TryParse(l_dr["totalsum"].ToString(), out l_intHJValue);
                l_drValue["hj"] = l_intHJValue;

                decimal.TryParse(l_dr["sbsum"].ToString(), out l_intTempValue);
                l_drValue["zfje"] = l_intTempValue;

                try
                {
                    // The percentage uses sbsum over totalsum: 250 of 1000 gives 25. A zero total
                    // makes decimal division throw, and the catch records 100.
                    l_drValue["zfbl"] = l_intTempValue * 100 / l_intHJValue;
                }
                catch
                {
                    l_drValue["zfbl"] = 100;
                }

                decimal.TryParse(l_dr["acctsum"].ToString(), out l_intTempValue);
                l_drValue["yfsbje"] = l_intTempValue;

                p_dtResult.Rows.Add(l_drValue);

            }
        }

        /// <summary>
        /// Produces a DataTable expression such as "registerid_chr = 'R' and (invcateid_chr =
        /// '4012' or invcateid_chr = '4024')"; a null or empty array leaves only the registration
        /// clause.
        /// </summary>
        private string m_strBuildFilter(string p_strRegisterID, string[] p_strPayTypeIDArr)
        {
            string l_strResult = "registerid_chr = '" + p_strRegisterID + "'";
            if (p_strPayTypeIDArr != null && p_strPayTypeIDArr.Length > 0)
            {
                l_strResult += " and (";
                foreach (string payTypeId in p_strPayTypeIDArr)
                {
                    l_strResult = l_strResult + "invcateid_chr = '" + payTypeId + "' or ";
                }
                // Trim turns the trailing " or " into "or", and TrimEnd then strips it. This stops
                // at the closing quote of the last ID, because the ID always ends in a quote, not
                // in 'o' or 'r'.
                l_strResult = l_strResult.Trim().TrimEnd(new char[] { 'o', 'r' });
                l_strResult += ")";
            }
            return l_strResult;
        }

        /// <summary>
        /// Adds an amount comparison to the basic filter. For example, "&lt;" with 300 adds " and
        /// totalmoney_dec &lt; 300", so that only single detail rows on that side of the threshold
        /// are summed.
        /// </summary>
        private string m_strBuildFilter(string p_strRegisterID, string[] p_strPayTypeIDArr, int p_intTop, string p_strCondition)
        {
            string l_strResult = m_strBuildFilter(p_strRegisterID, p_strPayTypeIDArr);
            l_strResult += " and totalmoney_dec " + p_strCondition + " " + p_intTop.ToString();
            return l_strResult;
        }
        #endregion


        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // Passes the report control to a shared print helper, so the printout shows whatever
            // the last query loaded, including the blank row that was added.
            clsPublic.ChoosePrintDialog(m_dwReport, true);
        }

        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the current contents of the report control, which is empty before the
                // first successful query.
                clsExcelExporter.m_mthExportPtDwToExcel(this.m_dwReport);
            }
            catch
            {
                // Any exception from the export is swallowed, and only this generic message is
                // shown; the exception's own text is not displayed.
                MessageBox.Show("导出数据失败！");
            }
        }
    }
}
