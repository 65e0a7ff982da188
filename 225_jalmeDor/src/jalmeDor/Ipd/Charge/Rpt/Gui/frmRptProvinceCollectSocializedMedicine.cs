/*
 * Builds a per-patient inpatient charge report for a chosen settlement date range and shows it in
 * a DataWindow, with print, Excel export and close buttons. A caller first passes a report ID and
 * a '*'-separated list of IDs through m_mthShow; the query button then sends both, with the date
 * range, to the domain object. That returns a summary table and a detail table.
 * m_mthBuildDataTable merges them into one row per patient, using m_strBuildFilter to sum detail
 * amounts per charge group. The merged table is loaded into the DataWindow, and two header texts
 * are filled from the date pickers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using jalmeDor;
using Sybase.DataWindow;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base;

namespace jalmeDor.Ipd.Charge.Rpt.Gui {
    public class frmRptProvinceCollectSocializedMedicine : jalmeDor.Base.Gui.frmMDI_Child_Base {

        public frmRptProvinceCollectSocializedMedicine() {
            InitializeComponent();
        }

        private clsDcl_RptProvinceCollectSocializedMedicine m_objDomain = new clsDcl_RptProvinceCollectSocializedMedicine();       //实际处理数据库事件的对象。            

        /// <summary>
        /// Stays null until m_mthShow receives a non-empty string, and the query button refuses to
        /// run while it is null or empty.
        /// </summary>
        private string[] m_strProvinceChargeIDArr = null;
        private string[] m_strZYArr = new string[] { "001" }; //根据种子费用id查询药费种类
        /// <summary>
        /// Each of these single-element arrays holds the group ID matched against groupid_chr in
        /// the detail table, one report column per array.
        /// </summary>
        private string[] m_strXYArr = new string[] { "002" };
        private string[] m_strZJArr = new string[] { "003" };
        private string[] m_strJCFArr = new string[] { "004" };
        private string[] m_strZLFArr = new string[] { "005" };
        private string[] m_strHYFArr = new string[] { "006" };
        private string[] m_strCWFArr = new string[] { "007" };

        string strRptID = string.Empty;
        /// <summary>
        /// 显示窗体
        /// </summary>
        public void m_mthShow(string strRpt, string str) {
            // The report ID is kept even when str is empty, but in that case the ID array keeps
            // its previous value.
            strRptID = strRpt;
            // For example "A01*B02" becomes { "A01", "B02" }.
            if (!string.IsNullOrEmpty(str))
                m_strProvinceChargeIDArr = str.Split('*');
            this.Show();
        }

        private void frmRptProvinceCollectSocializedMedicine_Load(object sender, EventArgs e) {
            // Defaults the range to the whole previous month: opened on 15 March, start becomes 1
            // February and end becomes the last day of February.
            m_dtpStart.Text = DateTime.Now.AddMonths(-1).ToString("yyyy年MM月") + "01日";
            m_dtpEnd.Value = m_dtpStart.Value.AddMonths(1).AddDays(-1);

            this.m_dwReport.LibraryList = clsPublic.PBLPath;
            this.m_dwReport.DataWindowObject = "bih_provincesocializedcharge_total";
        }

        private void m_cmdQuery_Click(object sender, EventArgs e) {
            // The start date must fall strictly before the end date, so a single-day range is
            // rejected.
            if (this.m_dtpStart.Value.Date >= this.m_dtpEnd.Value.Date) {
                MessageBox.Show("请选择正确的结算日期范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_dtpStart.Focus();
                return;
            }

            if (m_strProvinceChargeIDArr == null || m_strProvinceChargeIDArr.Length == 0) {
                MessageBox.Show("请设置启动参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Widens the picked dates to whole days, from 00:00:00 on the start date to 23:59:59
            // on the end date.
            string strStartDate = this.m_dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndDate = this.m_dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            DataTable dtDate = null, dtDateDetial = null;

            // The button stays disabled until the finally block, so a second click cannot start
            // another query while one is running.
            this.m_cmdQuery.Enabled = false;
            try {
                long return_value = m_objDomain.m_lngQueryProvinceSocialized(m_strProvinceChargeIDArr, strStartDate, strEndDate, out dtDate, out dtDateDetial, strRptID);
                // Only a positive return value is treated as success.
                if (return_value > 0) {
                    DataTable dtResult = null;

                    this.m_mthBuildDataTable(dtDate, dtDateDetial, out dtResult);

                    this.m_dwReport.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.HorizontalScrollBar;
                    // Redraw is switched off while rows and header texts change, and switched back
                    // on before the refresh.
                    this.m_dwReport.SetRedrawOff();

                    this.m_dwReport.Retrieve(dtResult);

                    // The fill date comes from dtmReport, while the month label comes from the end
                    // date, not the start date.
                    this.m_dwReport.Modify("t_5.text = '" + dtmReport.Value.ToString("yyyy年MM月dd日") + "'");
                    this.m_dwReport.Modify("t_yuefen.text = '" + m_dtpEnd.Value.ToString("yyyy年MM月") + "份'");
                    if (this.m_dwReport.RowCount == 0)
                        this.m_dwReport.InsertRow(0);
                    this.m_dwReport.SetRedrawOn();
                    this.m_dwReport.Refresh();
                } else {
                    // Reassigning the DataWindow object reloads an empty report, clearing any
                    // earlier result.
                    m_dwReport.DataWindowObject = null;
                    m_dwReport.DataWindowObject = "bih_provincesocializedcharge_total";
                }
            } catch (Exception L_excep) {
                MessageBox.Show(L_excep.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally {
                this.m_cmdQuery.Enabled = true;
            }
        }

        /// <summary>
        /// Always returns a table with the full column set; when the summary table is null or
        /// empty, that table has no rows.
        /// </summary>
        private void m_mthBuildDataTable(DataTable p_dtDate, DataTable p_dtDateDetial, out DataTable p_dtResult) {
            p_dtResult = new DataTable();

            DataColumn[] dataColumnArr = new DataColumn[] {
                new DataColumn("patientgzdw",typeof(string)),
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
                new DataColumn("hyf",typeof(decimal)),
                new DataColumn("cwf",typeof(decimal)),
                new DataColumn("hj",typeof(decimal)),
                new DataColumn("zfbl",typeof(decimal)),
                new DataColumn("zfje",typeof(decimal)),
                new DataColumn("yfsbje",typeof(decimal)),
                new DataColumn("yfgybshje",typeof(decimal))
            };

            p_dtResult.Columns.AddRange(dataColumnArr);

            if (p_dtDate == null || p_dtDate.Rows.Count <= 0)
                return;

            DataRow drRow = null;
            DateTime dat_startdate, dat_enddate;
            TimeSpan tsDate;
            decimal dec_money = 0;
            decimal totalsum = 0;

            string strRegisterID;
            string strFilter;

            foreach (DataRow dr in p_dtDate.Rows) {
                strRegisterID = dr["registerid_chr"].ToString().Trim();

                drRow = p_dtResult.NewRow();
                drRow["patientgzdw"] = dr["gzdw"];
                drRow["patientname"] = dr["lastname_vchr"];
                drRow["patientylzh"] = dr["govcard_chr"];

                dat_startdate = Convert.ToDateTime(dr["inpatient_dat"]);
                dat_enddate = Convert.ToDateTime(dr["outhjalriria_dat"]);
                // Only the calendar dates are subtracted, so any time of day in either field is
                // ignored.
                tsDate = dat_enddate.Date - dat_startdate.Date;

                drRow["patientzysj"] = dat_startdate.ToString("yyyy-MM-dd");
                drRow["patientcysj"] = dat_enddate.ToString("yyyy-MM-dd");
                // Both admission and discharge days count: in on the 3rd, out on the 5th gives 2 +
                // 1 = 3. Only the calendar dates are compared, so times of day stored in these
                // fields do not change the count.
                drRow["patientzyts"] = tsDate.Days + 1;

                strFilter = this.m_strBuildFilter(strRegisterID, m_strZYArr);
                // Compute yields DBNull when no detail row matches, its text then fails to parse,
                // and the column gets 0.
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dec_money);
                drRow["yfzy"] = dec_money;

                //药费西药
                strFilter = this.m_strBuildFilter(strRegisterID, m_strXYArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dec_money);
                drRow["yfxy"] = dec_money;

                strFilter = this.m_strBuildFilter(strRegisterID, m_strZJArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dec_money);

                drRow["zj"] = dec_money;
                //检查费
                strFilter = this.m_strBuildFilter(strRegisterID, m_strJCFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dec_money);
                drRow["jcfyb"] = dec_money;
                //治疗费
                strFilter = this.m_strBuildFilter(strRegisterID, m_strZLFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dec_money);
                drRow["zlfyb"] = dec_money;
                strFilter = this.m_strBuildFilter(strRegisterID, m_strHYFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dec_money);
                drRow["hyf"] = dec_money;
                //床位费
                strFilter = this.m_strBuildFilter(strRegisterID, m_strCWFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dec_money);
                drRow["cwf"] = dec_money;

                // If totalsum does not parse, it becomes 0, and the ratio below falls to the catch
                // branch.
                decimal.TryParse(dr["totalsum"].ToString(), out totalsum);
                drRow["hj"] = totalsum;

                decimal.TryParse(dr["sbsum"].ToString(), out dec_money);

                drRow["zfje"] = dec_money;
                try {
                    // Stored as a percentage, for example sbsum 300 against totalsum 1200 gives
                    // 25. A totalsum of 0 makes decimal division throw, and the catch then stores
                    // 100.
                    drRow["zfbl"] = dec_money * 100 / totalsum;
                } catch {
                    drRow["zfbl"] = 100;
                }
                decimal.TryParse(dr["acctsum"].ToString(), out dec_money);
                drRow["yfsbje"] = dec_money;

                p_dtResult.Rows.Add(drRow);
                // The result is re-sorted after every added row and replaced by the sorted copy,
                // and later rows are created from that copy. Dates are stored as yyyy-MM-dd text,
                // so sorting the text sorts by admission date.
                DataView dwView = new DataView(p_dtResult);
                dwView.Sort = "patientzysj asc";
                p_dtResult = dwView.ToTable();
            }
        }

        /// <summary>
        /// Builds a DataTable filter expression. For register ID "R1" and { "001", "002" }, the
        /// result is registerid_chr = 'R1' and (groupid_chr = '001' or groupid_chr = '002' ).
        /// </summary>
        private string m_strBuildFilter(string p_strRegisterID, string[] p_strPayTypeIDArr) {
            string strFilter = "registerid_chr = '" + p_strRegisterID + "'";
            // With a null or empty group array, the filter matches on the register ID alone.
            if (p_strPayTypeIDArr != null && p_strPayTypeIDArr.Length != 0) {
                strFilter += " and (";
                foreach (string PayTypeID in p_strPayTypeIDArr) {
                    strFilter += "groupid_chr = '" + PayTypeID + "' or ";
                }

                // Trim removes the trailing space, and TrimEnd then strips the final "or". Each ID
                // is wrapped in quotes, so a quote always ends the text before that "or".
                strFilter = strFilter.Trim().TrimEnd('o', 'r');
                strFilter += ")";
            }

            return strFilter;
        }

        /// <summary>
        /// Extends the basic filter with an amount comparison, where p_strCondition is the
        /// operator. For example, "&gt;" and 100 append "and totalmoney_dec &gt; 100".
        /// </summary>
        private string m_strBuildFilter(string p_strRegisterID, string[] p_strPayTypeIDArr, int p_intTop, string p_strCondition) {
            string strFilter = this.m_strBuildFilter(p_strRegisterID, p_strPayTypeIDArr);

            strFilter += " and totalmoney_dec " + p_strCondition + " " + p_intTop.ToString();
            return strFilter;
        }

        private void m_cmdPrint_Click(object sender, EventArgs e) {
            clsPublic.ChoosePrintDialog(this.m_dwReport, true);
        }

        private void m_cmdExport_Click(object sender, EventArgs e) {
            try {
                // Any exception thrown during the export is reduced to a single failure message.
                clsExcelExporter.m_mthExportPtDwToExcel(this.m_dwReport);
            }
            catch {
                MessageBox.Show("导出数据失败！");
            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        internal PinkieControls.ButtonXP m_cmdQuery;
        internal PinkieControls.ButtonXP m_cmdExit;
        private System.Windows.Forms.Panel pnlContent;
        private Sybase.DataWindow.DataWindowControl m_dwReport;
        internal PinkieControls.ButtonXP m_cmdPrint;
        internal PinkieControls.ButtonXP m_cmdExport;
        private System.Windows.Forms.DateTimePicker m_dtpEnd;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.DateTimePicker m_dtpStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtmReport;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: a top panel with the settlement range pickers, the fill date picker
        /// and the four buttons anchored top-right, and a content panel filled by the report
        /// control.
        /// </summary>
        private void InitializeComponent() {
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.m_dwReport = new Sybase.DataWindow.DataWindowControl();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdExport = new PinkieControls.ButtonXP();
            this.m_dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.m_dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.dtmReport = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlContent.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdQuery.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new System.Drawing.Point(638, 10);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new System.Drawing.Size(75, 32);
            this.m_cmdQuery.TabIndex = 13;
            this.m_cmdQuery.Text = "查询";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdExit.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new System.Drawing.Point(887, 10);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new System.Drawing.Size(75, 32);
            this.m_cmdExit.TabIndex = 13;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlContent.Controls.Add(this.m_dwReport);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 57);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(996, 491);
            this.pnlContent.TabIndex = 4;
            // 
            // m_dwReport
            // 
            this.m_dwReport.DataWindowObject = "";
            this.m_dwReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwReport.LibraryList = "";
            this.m_dwReport.Location = new System.Drawing.Point(0, 0);
            this.m_dwReport.Name = "m_dwReport";
            this.m_dwReport.Size = new System.Drawing.Size(992, 487);
            this.m_dwReport.TabIndex = 0;
            this.m_dwReport.Text = "dataWindowControl1";
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point(721, 10);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size(75, 32);
            this.m_cmdPrint.TabIndex = 13;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdExport
            // 
            this.m_cmdExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExport.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdExport.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdExport.DefaultScheme = true;
            this.m_cmdExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExport.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdExport.Hint = "";
            this.m_cmdExport.Location = new System.Drawing.Point(804, 10);
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExport.Size = new System.Drawing.Size(75, 32);
            this.m_cmdExport.TabIndex = 17;
            this.m_cmdExport.Text = "导出";
            this.m_cmdExport.Click += new System.EventHandler(this.m_cmdExport_Click);
            // 
            // m_dtpEnd
            // 
            this.m_dtpEnd.Location = new System.Drawing.Point(229, 16);
            this.m_dtpEnd.Name = "m_dtpEnd";
            this.m_dtpEnd.Size = new System.Drawing.Size(120, 23);
            this.m_dtpEnd.TabIndex = 15;
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Controls.Add(this.dtmReport);
            this.pnlTop.Controls.Add(this.m_cmdExport);
            this.pnlTop.Controls.Add(this.m_dtpEnd);
            this.pnlTop.Controls.Add(this.m_dtpStart);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.lblState);
            this.pnlTop.Controls.Add(this.m_cmdPrint);
            this.pnlTop.Controls.Add(this.m_cmdQuery);
            this.pnlTop.Controls.Add(this.m_cmdExit);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(996, 57);
            this.pnlTop.TabIndex = 3;
            // 
            // m_dtpStart
            // 
            this.m_dtpStart.Location = new System.Drawing.Point(83, 16);
            this.m_dtpStart.Name = "m_dtpStart";
            this.m_dtpStart.Size = new System.Drawing.Size(120, 23);
            this.m_dtpStart.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(206, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 14;
            this.label1.Text = "到";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(12, 20);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(70, 14);
            this.lblState.TabIndex = 14;
            this.lblState.Text = "统计日期:";
            // 
            // dtmReport
            // 
            this.dtmReport.Location = new System.Drawing.Point(484, 16);
            this.dtmReport.Name = "dtmReport";
            this.dtmReport.Size = new System.Drawing.Size(120, 23);
            this.dtmReport.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(408, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 19;
            this.label2.Text = "填报日期:";
            // 
            // frmRptProvinceCollectSocializedMedicine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(996, 548);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmRptProvinceCollectSocializedMedicine";
            this.Text = "公费医保人员住院医药费报销明细表";
            this.Load += new System.EventHandler(this.frmRptProvinceCollectSocializedMedicine_Load);
            this.pnlContent.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
