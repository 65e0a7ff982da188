/*
 * Builds a reimbursement summary report for one or more districts chosen by the user. The caller
 * passes report IDs and a '*'-separated list to m_mthShow. Load then fills the district list and
 * default dates, and m_cmdQuery_Click asks clsDcl_RptQugongfeiMZZY for four tables covering the
 * chosen period. m_mthBuildDataTable reduces those tables to a two-row DataTable of sums, one row
 * per flag value "11" and "99", using filters from m_strBuildFilter on flag and groupid_chr. The
 * query handler writes each sum, plus the two rows added together, into named text objects of the
 * DataWindow through Modify calls. The district choice reaches the query only as a string array
 * stored in m_cmdAreaList.Tag by m_lsvArea_Leave, so focus must leave the list before a query can
 * succeed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public partial class frmRptqugongfeiMZZY : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 区公费行政区的字符数组
        /// </summary>
        private string[] m_strAreaChargeIDArr = null;

        /// <summary>
        /// Single group codes matched against groupid_chr in the outpatient table by
        /// m_strBuildFilter; in m_mthBuildDataTable these four arrays feed mzzy, mzxy, mzybjc and
        /// mzybzl in that order. Adding a code to an array widens that category's sum with another
        /// 'or' clause.
        /// </summary>
        private string[] m_strMZZyArr = new string[] { "001" };
        private string[] m_strMZXyArr = new string[] { "002" };
        private string[] m_strMZYbjcArr = new string[] { "003" };
        private string[] m_strMZYbzlArr = new string[] { "004" };

        /// <summary>
        /// 门诊合计需要求和的分类数组
        /// </summary>
        private string[] m_strMZZjArr = new string[] { "005" };

        /// <summary>
        /// Inpatient counterparts matched against groupid_chr in the inpatient table, feeding zyzy,
        /// zyxy, zyybjc, zyybzl, zycwf, zyhl and zyzj in order. They reuse code values from the
        /// outpatient arrays but filter a different table, so each set can be changed without
        /// affecting the other.
        /// </summary>
        private string[] m_strZYZyArr = new string[] { "001" };
        private string[] m_strZYXyArr = new string[] { "002" };
        private string[] m_strZYYbjcArr = new string[] { "003" };
        private string[] m_strZYYbzlArr = new string[] { "004" };
        private string[] m_strZYCWArr = new string[] { "005" };
        private string[] m_strZYHLArr = new string[] { "006" };
        private string[] m_strZYZjArr = new string[] { "007" };

        /// <summary>
        /// 门诊报表ID
        /// </summary>
        private string strRptIDMZ = string.Empty;
        /// <summary>
        /// 住院报表ID
        /// </summary>
        private string strRptIDZY = string.Empty;

        /// <summary>
        /// 业务类
        /// </summary>
        private clsDcl_RptQugongfeiMZZY m_objDomain = null;

        public frmRptqugongfeiMZZY()
        {
            // Every data call in this form goes through this one instance, which is assigned only
            // here.
            m_objDomain = new clsDcl_RptQugongfeiMZZY();
            InitializeComponent();
        }

        /// <summary>
        /// 行政区列表
        /// </summary>
        internal void m_mthGetAndInitDistrict()
        {
            DataTable m_dtbResult = null;

            // The table arrives through the out parameter, and a result above zero means success.
            // The table is also checked for null and for having rows, so on any failure the
            // district list simply stays empty.
            long lngRes = m_objDomain.m_lngGetDistrict(out m_dtbResult);

            if (lngRes > 0 && m_dtbResult != null && m_dtbResult.Rows.Count > 0)
            {
                DataRow m_drowResult = null;
                for (int i = 0; i < m_dtbResult.Rows.Count; i++)
                {
                    m_drowResult = m_dtbResult.Rows[i];
                    // Each item shows the name from pcqname_vchr and carries the code from
                    // pcqcode_vchr in its Tag. Items[i] is the item just added only while the list
                    // started empty, as it does when Load fills it.
                    m_lsvArea.Items.Add(m_drowResult["pcqname_vchr"].ToString().Trim());
                    m_lsvArea.Items[i].Tag = m_drowResult["pcqcode_vchr"].ToString().Trim();
                }
            }
            return;
        }

        private void m_cmdAreaList_Click(object sender, EventArgs e)
        {

            // The list sits hidden over the report area. Showing it, raising it above pnlContent
            // and focusing it is what lets its Leave handler fire later, when focus moves
            // elsewhere, to hide it again and record the choice.
            m_lsvArea.Visible = true;

            m_lsvArea.BringToFront();

            m_lsvArea.Focus();

            // Selecting the first item only highlights it and does not check it, so the recorded
            // selection still depends on the check boxes alone.
            if (m_lsvArea.Items.Count > 0)
            {
                m_lsvArea.Items[0].Selected = true;
            }
        }

        private void m_lsvArea_Leave(object sender, EventArgs e)
        {
            // The list is hidden on every exit, whatever the user did inside it.
            m_lsvArea.Visible = false;

            List<string> lstPayTypeID = new List<string>();

            string strItem = null;

            // The display text of each checked item is collected, not the code in its Tag, because
            // m_cmdQuery_Click compares the first entry with district names.
            foreach (ListViewItem itm in m_lsvArea.Items)
            {
                if (itm.Checked)
                {
                    lstPayTypeID.Add(itm.Text);

                    // strItem starts as null, and concatenating onto null yields just the text.
                    // Two checked items give 'A、B、', and the trim below turns that into 'A、B'.
                    strItem += itm.Text + "、";
                }
            }

            // The array is kept in the button's Tag, which is where m_cmdQuery_Click reads the
            // selection. With nothing checked it is an empty array, and the query then refuses to
            // run.
            m_cmdAreaList.Tag = lstPayTypeID.ToArray();

            // With nothing checked strItem is still null, so the trim is skipped and the label is
            // cleared.
            if (!string.IsNullOrEmpty(strItem))
            {
                strItem = strItem.Trim().TrimEnd('、');
            }

            lblAreaShow.Text = strItem;
        }

        /// <summary>
        /// Entry point used in place of a plain Show. strPayTypeID is a '*'-separated list kept in
        /// m_strAreaChargeIDArr and passed to every query. strRptID must hold at least two
        /// '*'-separated IDs: the first for the outpatient report, the second for the inpatient
        /// one.
        /// </summary>
        public void m_mthShow(string strPayTypeID, string strRptID)
        {
            // An empty string leaves m_strAreaChargeIDArr at its previous value, which is null on
            // a fresh form.
            if (strPayTypeID != "")
            {
                m_strAreaChargeIDArr = strPayTypeID.Split('*');
            }
            if (strRptID != "")
            {
                string[] strTemp = strRptID.Split('*');

                // With fewer than two parts the form is not shown at all. Parts beyond the second
                // are ignored.
                if (strTemp.Length < 2)
                {
                    System.Windows.Forms.MessageBox.Show("启动参数中的报表设定ID没有配置好！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }

                strRptIDMZ = strTemp[0].ToString();
                strRptIDZY = strTemp[1].ToString();
            }

            // Show raises Load the first time, so both report IDs must be stored before this call
            // for Load's check to pass.
            this.Show();
        }

        private void frmRptqugongfeiMZZY_Load(object sender, EventArgs e)
        {
            // If either ID is missing, the form stays open but gets no district list, no default
            // dates and no report object.
            if (strRptIDMZ == string.Empty || strRptIDZY == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show("请设置好启动参数中的报表ID", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            else
            {
                // Sets the start to the first day of the previous month through the text, relying
                // on the picker to parse it into Value, which the next line reads. On any date in
                // March, for example, the start becomes 1 February.
                m_dtpStart.Text = DateTime.Now.AddMonths(-1).ToString("yyyy年MM月") + "01日";

                // One month after the start, less one day, is the last day of that month: 1
                // February gives 28 or 29 February, and 1 December gives 31 December.
                m_dtpEnd.Value = m_dtpStart.Value.AddMonths(1).AddDays(-1);

                m_mthGetAndInitDistrict();

                // Clears the placeholder text set in the designer, so the label stays empty until
                // a district is chosen.
                lblAreaShow.Text = "";

                // The library path is assigned before the object name, so the named report object
                // is looked up in that library.
                m_dwReport.LibraryList = clsPublic.PBLPath;

                m_dwReport.DataWindowObject = "d_qgf_selbezo";
            }
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // A start on or after the end date is rejected, so a range whose start equals its end
            // is also refused.
            if (m_dtpStart.Value.Date >= m_dtpEnd.Value.Date)
            {
                MessageBox.Show("请选择正确的结算日期范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                m_dtpStart.Focus();
            }
            else
            {
                // The selection comes from m_cmdAreaList.Tag, which is set only when focus leaves
                // the district list; before that the cast yields null.
                string[] strAreaSelectedArr = m_cmdAreaList.Tag as string[];

                if (strAreaSelectedArr == null || strAreaSelectedArr.Length == 0)
                {
                    MessageBox.Show("请选择行政区！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The whole end day is covered by pairing 00:00:00 on the start date with 23:59:59
                // on the end date. Any time of day held by the pickers is dropped.
                string strStartDt = m_dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";

                string strEndDt = m_dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";

                DataTable dtResMZ = null;                 //门诊
                DataTable dtResZY = null;                 //住院
                DataTable dtResMZdetail = null;           //门诊明细
                DataTable dtResZYdetail = null;           //住院明细
                DataTable dtCompute = null;

                // The button is disabled while the query runs and re-enabled in finally. That also
                // happens on the early return and on any exception inside the try block.
                m_cmdQuery.Enabled = false;

                try
                {
                    // One call fills four tables through out parameters. dtResMZ and dtResZY carry
                    // flag, groupid_chr and money columns; the detail tables carry flag with visit
                    // and day counts. m_mthBuildDataTable filters all four by flag.
                    long lngRes = m_objDomain.m_lngQugongfeiMZZY(strRptIDMZ, strRptIDZY, m_strAreaChargeIDArr, strStartDt, strEndDt, strAreaSelectedArr,
                        out dtResMZ, out dtResMZdetail, out dtResZY, out dtResZYdetail);

                    if (lngRes > 0)
                    {
                        // dtCompute always comes back with two rows: row 0 for flag "11" and row 1
                        // for flag "99". The Modify calls below rely on this by index.
                        m_mthBuildDataTable(dtResMZ, dtResMZdetail, dtResZY, dtResZYdetail, out dtCompute);

                        if (strAreaSelectedArr == null || strAreaSelectedArr.Length == 0)
                        {
                            MessageBox.Show("请选择行政区！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        #region 以下用于判定加载哪个报表，如果后续有增加行政区，需在此添加

                        string JsylflagMz = string.Empty;

                        // Only the first checked district, in list order, chooses the flag text
                        // and the report object. A name not in this chain leaves JsylflagMz empty
                        // and keeps whichever report object was loaded before.
                        if (strAreaSelectedArr[0].ToString() == "越秀区")
                        {
                            JsylflagMz = "12";
                            m_dwReport.DataWindowObject = "d_qgf_selbezo";
                        }
                        else if (strAreaSelectedArr[0].ToString() == "海珠区")
                        {
                            JsylflagMz = "42";
                            m_dwReport.DataWindowObject = "d_qgf_selbezo";
                        }
                        else if (strAreaSelectedArr[0].ToString() == "荔湾区")
                        {
                            JsylflagMz = "32";
                            m_dwReport.DataWindowObject = "d_qgf_selbezo";
                        }
                        else if (strAreaSelectedArr[0].ToString() == "白云区")
                        {
                            JsylflagMz = "52";
                            m_dwReport.DataWindowObject = "d_qgf_selbezo";
                        }
                        else if (strAreaSelectedArr[0].ToString() == "黄埔区")
                        {
                            JsylflagMz = "62";
                            m_dwReport.DataWindowObject = "d_qgf_selbezo";
                        }
                        else if (strAreaSelectedArr[0].ToString() == "经济开发区")
                        {
                            JsylflagMz = "K24";
                            m_dwReport.DataWindowObject = "d_qgf_selbezo";
                        }
                        else if (strAreaSelectedArr[0].ToString() == "南沙区")
                        {
                            JsylflagMz = "N2";
                            // This is the only district that switches to a different report
                            // object; every other listed name uses d_qgf_selbezo.
                            m_dwReport.DataWindowObject = "d_qgf_selbezo_nanshaqu";
                        }
                        else if (strAreaSelectedArr[0].ToString() == "天河区")
                        {
                            JsylflagMz = "";
                            m_dwReport.DataWindowObject = "d_qgf_selbezo";
                        }

                        #endregion

                        m_dwReport.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.HScrollBar;

                        // Redraw is suspended while dozens of Modify calls rewrite text objects,
                        // and is turned back on after the last one so the report repaints once.
                        m_dwReport.SetRedrawOff();

                        // The title embeds the names shown in lblAreaShow, so a choice of several
                        // districts appears as the joined list.
                        m_dwReport.Modify("t_title.text = '" + lblAreaShow.Text + "公费医院预防实施管理委员会委托门诊住院医药费报销表'");
                        // The header takes the filling date, the month of the end date and the
                        // logged-in employee's name from the base class.
                        m_dwReport.Modify("t_tianbao.text = '" + dtmTianbao.Value.ToString("yyyy  年  MM  月  dd  日") + "'");
                        m_dwReport.Modify("t_yuefen.text = '" + m_dtpEnd.Value.ToString("yyyy  年  MM  月") + "份'");
                        m_dwReport.Modify("t_tianbaoren.text = '" + base.LoginInfo.m_strEmpName.ToString() + "'");
                        //门诊
                        m_dwReport.Modify("t_mzrc11.text = '" + (dtCompute.Rows[0]["mzrenshu"].ToString() == "0" ? "" : dtCompute.Rows[0]["mzrenshu"].ToString()) + "'");
                        // Fields ending in 11 take row 0 (flag "11"). A value whose text is
                        // exactly "0" is written as an empty string so the cell shows blank. Any
                        // other value is formatted with two decimals, so 1234.5 becomes "1234.50".
                        m_dwReport.Modify("t_mzzy11.text = '" + (dtCompute.Rows[0]["mzzy"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["mzzy"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzxy11.text = '" + (dtCompute.Rows[0]["mzxy"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["mzxy"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzybjc11.text = '" + (dtCompute.Rows[0]["mzybjc"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["mzybjc"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzybzl11.text = '" + (dtCompute.Rows[0]["mzybzl"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["mzybzl"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzzj11.text = '" + (dtCompute.Rows[0]["mzzj"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["mzzj"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzxj11.text = '" + (dtCompute.Rows[0]["mzxj"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["mzxj"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzzf11.text = '" + (dtCompute.Rows[0]["mzzfje"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["mzzfje"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzsjjz11.text = '" + (dtCompute.Rows[0]["mzsjjz"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["mzsjjz"]).ToString("0.00")) + "'");
                        //住院
                        m_dwReport.Modify("t_zyrc11.text = '" + (dtCompute.Rows[0]["zyrenci"].ToString() == "0" ? "" : dtCompute.Rows[0]["zyrenci"].ToString()) + "'");
                        // Counts such as days are written as plain text, without the two-decimal
                        // format.
                        m_dwReport.Modify("t_zyts11.text = '" + (dtCompute.Rows[0]["zytianshu"].ToString() == "0" ? "" : dtCompute.Rows[0]["zytianshu"].ToString()) + "'");
                        m_dwReport.Modify("t_zyzy11.text = '" + (dtCompute.Rows[0]["zyzy"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["zyzy"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyxy11.text = '" + (dtCompute.Rows[0]["zyxy"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["zyxy"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyybjc11.text = '" + (dtCompute.Rows[0]["zyybjc"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["zyybjc"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyybzl11.text = '" + (dtCompute.Rows[0]["zyybzl"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["zyybzl"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zycwf11.text = '" + (dtCompute.Rows[0]["zycwf"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["zycwf"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyhl11.text = '" + (dtCompute.Rows[0]["zyhl"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["zyhl"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyzj11.text = '" + (dtCompute.Rows[0]["zyzj"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["zyzj"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyxj11.text = '" + (dtCompute.Rows[0]["zyxj"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["zyxj"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyzf11.text = '" + (dtCompute.Rows[0]["zyzfje"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["zyzfje"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zysjjz11.text = '" + (dtCompute.Rows[0]["zysjjz"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["zysjjz"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzzyjzhj11.text = '" + (dtCompute.Rows[0]["mzzyjzhj"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[0]["mzzyjzhj"]).ToString("0.00")) + "'");
                        // Passes the district-specific text chosen above into the report.
                        m_dwReport.Modify("t_jsylflag.text = '" + JsylflagMz + "'");

                        //精神院
                        m_dwReport.Modify("t_mzrcjs.text = '" + (dtCompute.Rows[1]["mzrenshu"].ToString() == "0" ? "" : dtCompute.Rows[1]["mzrenshu"].ToString()) + "'");
                        // Fields ending in js take row 1 (flag "99") and follow the same
                        // blank-for-zero rule.
                        m_dwReport.Modify("t_mzzyjs.text = '" + (dtCompute.Rows[1]["mzzy"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["mzzy"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzxyjs.text = '" + (dtCompute.Rows[1]["mzxy"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["mzxy"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzybjcjs.text = '" + (dtCompute.Rows[1]["mzybjc"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["mzybjc"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzybzljs.text = '" + (dtCompute.Rows[1]["mzybzl"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["mzybzl"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzzjjs.text = '" + (dtCompute.Rows[1]["mzzj"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["mzzj"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzxjjs.text = '" + (dtCompute.Rows[1]["mzxj"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["mzxj"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzzfjs.text = '" + (dtCompute.Rows[1]["mzzfje"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["mzzfje"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzsjjzjs.text = '" + (dtCompute.Rows[1]["mzsjjz"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["mzsjjz"]).ToString("0.00")) + "'");
                        //住院
                        m_dwReport.Modify("t_zyrcjs.text = '" + (dtCompute.Rows[1]["zyrenci"].ToString() == "0" ? "" : dtCompute.Rows[1]["zyrenci"].ToString()) + "'");
                        m_dwReport.Modify("t_zytsjs.text = '" + (dtCompute.Rows[1]["zytianshu"].ToString() == "0" ? "" : dtCompute.Rows[1]["zytianshu"].ToString()) + "'");
                        m_dwReport.Modify("t_zyzyjs.text = '" + (dtCompute.Rows[1]["zyzy"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["zyzy"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyxyjs.text = '" + (dtCompute.Rows[1]["zyxy"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["zyxy"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyybjcjs.text = '" + (dtCompute.Rows[1]["zyybjc"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["zyybjc"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyybzljs.text = '" + (dtCompute.Rows[1]["zyybzl"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["zyybzl"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zycwfjs.text = '" + (dtCompute.Rows[1]["zycwf"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["zycwf"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyhljs.text = '" + (dtCompute.Rows[1]["zyhl"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["zyhl"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyzjjs.text = '" + (dtCompute.Rows[1]["zyzj"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["zyzj"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyxjjs.text = '" + (dtCompute.Rows[1]["zyxj"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["zyxj"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zyzfjs.text = '" + (dtCompute.Rows[1]["zyzfje"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["zyzfje"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_zysjjzjs.text = '" + (dtCompute.Rows[1]["zysjjz"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["zysjjz"]).ToString("0.00")) + "'");
                        m_dwReport.Modify("t_mzzyjzhjjs.text = '" + (dtCompute.Rows[1]["mzzyjzhj"].ToString() == "0" ? "" : Convert.ToDecimal(dtCompute.Rows[1]["mzzyjzhj"]).ToString("0.00")) + "'");
                        //合计
                        m_dwReport.Modify("t_mzrc.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["mzrenshu"]) + Convert.ToDecimal(dtCompute.Rows[1]["mzrenshu"])).ToString() + "'");
                        // Total fields add the two rows. Unlike the per-row fields they are always
                        // written, so a zero total shows as 0.00. For example, mzzy 100.5 in row 0
                        // and 20 in row 1 gives "120.50".
                        m_dwReport.Modify("t_mzzy.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["mzzy"]) + Convert.ToDecimal(dtCompute.Rows[1]["mzzy"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_mzxy.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["mzxy"]) + Convert.ToDecimal(dtCompute.Rows[1]["mzxy"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_mzybjc.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["mzybjc"]) + Convert.ToDecimal(dtCompute.Rows[1]["mzybjc"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_mzybzl.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["mzybzl"]) + Convert.ToDecimal(dtCompute.Rows[1]["mzybzl"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_mzzj.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["mzzj"]) + Convert.ToDecimal(dtCompute.Rows[1]["mzzj"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_mzxj.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["mzxj"]) + Convert.ToDecimal(dtCompute.Rows[1]["mzxj"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_mzzf.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["mzzfje"]) + Convert.ToDecimal(dtCompute.Rows[1]["mzzfje"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_mzsjjz.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["mzsjjz"]) + Convert.ToDecimal(dtCompute.Rows[1]["mzsjjz"])).ToString("0.00") + "'");

                        // The inpatient totals follow the same pattern; visit and day counts use
                        // plain ToString, so a zero shows as 0.
                        m_dwReport.Modify("t_zyrc.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zyrenci"]) + Convert.ToDecimal(dtCompute.Rows[1]["zyrenci"])).ToString() + "'");
                        m_dwReport.Modify("t_zyts.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zytianshu"]) + Convert.ToDecimal(dtCompute.Rows[1]["zytianshu"])).ToString() + "'");
                        m_dwReport.Modify("t_zyzy.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zyzy"]) + Convert.ToDecimal(dtCompute.Rows[1]["zyzy"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_zyxy.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zyxy"]) + Convert.ToDecimal(dtCompute.Rows[1]["zyxy"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_zyybjc.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zyybjc"]) + Convert.ToDecimal(dtCompute.Rows[1]["zyybjc"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_zyybzl.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zyybzl"]) + Convert.ToDecimal(dtCompute.Rows[1]["zyybzl"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_zycwf.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zycwf"]) + Convert.ToDecimal(dtCompute.Rows[1]["zycwf"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_zyhl.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zyhl"]) + Convert.ToDecimal(dtCompute.Rows[1]["zyhl"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_zyzj.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zyzj"]) + Convert.ToDecimal(dtCompute.Rows[1]["zyzj"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_zyxj.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zyxj"]) + Convert.ToDecimal(dtCompute.Rows[1]["zyxj"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_zyzf.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zyzfje"]) + Convert.ToDecimal(dtCompute.Rows[1]["zyzfje"])).ToString("0.00") + "'");
                        m_dwReport.Modify("t_zysjjz.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["zysjjz"]) + Convert.ToDecimal(dtCompute.Rows[1]["zysjjz"])).ToString("0.00") + "'");
                        // The grand total of account-paid amounts is likewise the sum of the two
                        // rows' mzzyjzhj values.
                        m_dwReport.Modify("t_mzzyjzhj.text = '" + Convert.ToDecimal(Convert.ToDecimal(dtCompute.Rows[0]["mzzyjzhj"]) + Convert.ToDecimal(dtCompute.Rows[1]["mzzyjzhj"])).ToString("0.00") + "'");

                        m_dwReport.SetRedrawOn();

                        // Refresh repaints the control after redraw is turned back on, so the new
                        // text objects appear.
                        m_dwReport.Refresh();
                    }
                    else
                    {
                        // When the domain call reports failure, the report object is cleared and
                        // then replaced by d_gfyxq, so the previous figures are not left on
                        // screen.
                        m_dwReport.DataWindowObject = (string)null;

                        m_dwReport.DataWindowObject = "d_gfyxq";
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the query, the table build or the Modify calls is
                    // reported only by its message.
                    MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    m_cmdQuery.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Reduces the four query tables to a two-row summary, one row per flag value. Each column
        /// is the sum of a money or count column over the rows matching that flag and, for category
        /// columns, the group codes in the matching array. Self-paid amounts and the combined
        /// account-paid amount are then computed from those sums.
        /// </summary>
        private void m_mthBuildDataTable(DataTable dtMZ, DataTable dtMZDetail, DataTable dtZY, DataTable dtZYDetail, out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();

            DataColumn[] dcArr = new DataColumn[]{
                new DataColumn("flag",typeof(string)), 
                new DataColumn("mzrenshu",typeof(decimal)),
                new DataColumn("mzzy",typeof(decimal)),
                new DataColumn("mzxy",typeof(decimal)),
                        new DataColumn("mz30xy",typeof(decimal)),
                new DataColumn("mzybjc",typeof(decimal)),
                            new DataColumn("mz300jc",typeof(decimal)),
                new DataColumn("mzybzl",typeof(decimal)),
                            new DataColumn("mz300zl",typeof(decimal)),
                new DataColumn("mzzj",typeof(decimal)),
                new DataColumn("mzxj",typeof(decimal)),
                new DataColumn("mzzfje",typeof(decimal)),
                new DataColumn("mzsjjz",typeof(decimal)),
                new DataColumn("zyrenci",typeof(decimal)),
                new DataColumn("zytianshu",typeof(decimal)),
                new DataColumn("zyzy",typeof(decimal)),
                new DataColumn("zyxy",typeof(decimal)),
                        new DataColumn("zy30yp",typeof(decimal)),
                new DataColumn("zyybjc",typeof(decimal)),
                            new DataColumn("zy300jc",typeof(decimal)),
                new DataColumn("zyybzl",typeof(decimal)),
                            new DataColumn("zy300zl",typeof(decimal)),
                new DataColumn("zycwf",typeof(decimal)),
                new DataColumn("zyhl",typeof(decimal)),
                new DataColumn("zyzj",typeof(decimal)),
                new DataColumn("zyxj",typeof(decimal)),
                new DataColumn("zyzfje",typeof(decimal)),
                new DataColumn("zysjjz",typeof(decimal)),
                new DataColumn("mzzyjzhj",typeof(decimal))};

            p_dtResult.Columns.AddRange(dcArr);

            DataRow drwResult = null;
            // The order of this array fixes the row order of the result, which m_cmdQuery_Click
            // reads as Rows[0] and Rows[1].
            string[] tmpStatArr = new string[] { "11", "99" };
            foreach (string tmpStat in tmpStatArr)
            {
                drwResult = p_dtResult.NewRow();
                drwResult["flag"] = tmpStat;

                decimal mzrenshu = 0m;
                decimal mzzy = 0m;
                decimal mzxy = 0m;
                decimal mzybjc = 0m;
                decimal mzybzl = 0m;
                decimal mzzj = 0m;

                decimal mzxj = 0m;
                decimal mzzfje = 0m;

                decimal zyrenci = 0m;
                decimal zytianshu = 0m;
                decimal zyzy = 0m;
                decimal zyxy = 0m;
                decimal zyybjc = 0m;
                decimal zyybzl = 0m;
                decimal zycwf = 0m;
                decimal zyhl = 0m;
                decimal zyzj = 0m;
                decimal zyxj = 0m;
                decimal zyzfje = 0m;


                string strFilter = string.Empty;
                //mz
                strFilter = m_strBuildFilter(tmpStat);
                // Compute returns DBNull when no row matches the filter. Its text is then empty,
                // TryParse fails and sets the out value to 0, so a flag with no rows yields zeros
                // instead of an error.
                decimal.TryParse(dtMZDetail.Compute("sum(mzrenshu)", strFilter).ToString(), out mzrenshu);
                drwResult["mzrenshu"] = mzrenshu;
                decimal.TryParse(dtMZ.Compute("sum(totalsum_mny)", strFilter).ToString(), out mzxj);
                drwResult["mzxj"] = mzxj;
                decimal mzsjjztemp = 0m;
                decimal.TryParse(dtMZ.Compute("sum(acctsum_mny)", strFilter).ToString(), out mzsjjztemp);
                drwResult["mzsjjz"] = mzsjjztemp;

                // The self-paid amount is the total less the account-paid part: totalsum 1000.00
                // with acctsum 800.00 gives 200.00.
                mzzfje = mzxj - mzsjjztemp;
                drwResult["mzzfje"] = mzzfje;

                //门诊
                strFilter = m_strBuildFilter(tmpStat, m_strMZZyArr);
                // Each category sum filters the same table by flag and one group code, for example
                // flag = '11' and (groupid_chr = '001' ).
                decimal.TryParse(dtMZ.Compute("sum(totalsum_mny)", strFilter).ToString(), out mzzy);
                drwResult["mzzy"] = mzzy;

                strFilter = m_strBuildFilter(tmpStat, m_strMZXyArr);
                decimal.TryParse(dtMZ.Compute("sum(totalsum_mny)", strFilter).ToString(), out mzxy);
                drwResult["mzxy"] = mzxy;

                strFilter = m_strBuildFilter(tmpStat, m_strMZYbjcArr);
                decimal.TryParse(dtMZ.Compute("sum(totalsum_mny)", strFilter).ToString(), out mzybjc);
                drwResult["mzybjc"] = mzybjc;

                strFilter = m_strBuildFilter(tmpStat, m_strMZYbzlArr);
                decimal.TryParse(dtMZ.Compute("sum(totalsum_mny)", strFilter).ToString(), out mzybzl);
                drwResult["mzybzl"] = mzybzl;

                strFilter = m_strBuildFilter(tmpStat, m_strMZZjArr);
                // mzzj is summed from its own group code rather than derived from the other
                // categories, so it does not change when mzzy through mzybzl do.
                decimal.TryParse(dtMZ.Compute("sum(totalsum_mny)", strFilter).ToString(), out mzzj);
                drwResult["mzzj"] = mzzj;

                //zy
                strFilter = m_strBuildFilter(tmpStat);
                // Visit and day counts come from the inpatient detail table, while the money sums
                // below come from dtZY.
                decimal.TryParse(dtZYDetail.Compute("sum(zyrenci)", strFilter).ToString(), out zyrenci);
                drwResult["zyrenci"] = zyrenci;

                decimal.TryParse(dtZYDetail.Compute("sum(zytianshu)", strFilter).ToString(), out zytianshu);
                drwResult["zytianshu"] = zytianshu;

                strFilter = m_strBuildFilter(tmpStat, m_strZYZyArr);
                decimal.TryParse(dtZY.Compute("sum(totalmoney_dec)", strFilter).ToString(), out zyzy);
                drwResult["zyzy"] = zyzy;

                strFilter = m_strBuildFilter(tmpStat, m_strZYXyArr);
                decimal.TryParse(dtZY.Compute("sum(totalmoney_dec)", strFilter).ToString(), out zyxy);
                drwResult["zyxy"] = zyxy;

                strFilter = m_strBuildFilter(tmpStat, m_strZYYbjcArr);
                decimal.TryParse(dtZY.Compute("sum(totalmoney_dec)", strFilter).ToString(), out zyybjc);
                drwResult["zyybjc"] = zyybjc;

                strFilter = m_strBuildFilter(tmpStat, m_strZYYbzlArr);
                decimal.TryParse(dtZY.Compute("sum(totalmoney_dec)", strFilter).ToString(), out zyybzl);
                drwResult["zyybzl"] = zyybzl;

                strFilter = m_strBuildFilter(tmpStat, m_strZYCWArr);
                decimal.TryParse(dtZY.Compute("sum(totalmoney_dec)", strFilter).ToString(), out zycwf);
                drwResult["zycwf"] = zycwf;

                strFilter = m_strBuildFilter(tmpStat, m_strZYHLArr);
                decimal.TryParse(dtZY.Compute("sum(totalmoney_dec)", strFilter).ToString(), out zyhl);
                drwResult["zyhl"] = zyhl;

                strFilter = m_strBuildFilter(tmpStat, m_strZYZjArr);
                decimal.TryParse(dtZY.Compute("sum(totalmoney_dec)", strFilter).ToString(), out zyzj);
                drwResult["zyzj"] = zyzj;

                strFilter = m_strBuildFilter(tmpStat);
                // zyxj uses the flag-only filter, so it sums every group in dtZY, not just the
                // seven codes listed in the arrays.
                decimal.TryParse(dtZY.Compute("sum(totalmoney_dec)", strFilter).ToString(), out zyxj);
                drwResult["zyxj"] = zyxj;

                decimal zysjjztemp = 0m;
                decimal.TryParse(dtZY.Compute("sum(acctmoney_dec)", strFilter).ToString(), out zysjjztemp);
                // The inpatient self-paid amount follows the outpatient rule: total less
                // account-paid.
                drwResult["zysjjz"] = zysjjztemp; zyzfje = zyxj - zysjjztemp;

                drwResult["zyzfje"] = zyzfje;

                // Account-paid sums from both sides add into mzzyjzhj; 800.00 outpatient and
                // 1500.00 inpatient give 2300.00.
                drwResult["mzzyjzhj"] = zysjjztemp + mzsjjztemp;

                p_dtResult.Rows.Add(drwResult);
            }
        }

        /// <summary>
        /// 根据payphase和一个查询条件组成的数组构建过滤器
        /// </summary>
        /// <param name="p_strPayTypeID"></param>
        /// <param name="p_strCatArr"></param>
        /// <returns></returns>
        private string m_strBuildFilter(string p_strPayTypeID, string[] p_strCatArr)
        {
            // Builds a DataTable filter expression. Codes are joined with 'or', and the trailing '
            // or ' is removed by trimming whitespace and then any trailing o and r characters; the
            // trim stops at the closing quote of the last code. For flag "11" and codes
            // {"001","002"} the result is flag = '11' and (groupid_chr = '001' or groupid_chr =
            // '002' ).
            string strFilter = "flag = '" + p_strPayTypeID + "'";

            // A null or empty array gives the flag-only filter, the same result as the
            // single-argument overload.
            if (p_strCatArr != null && p_strCatArr.Length != 0)
            {
                strFilter = strFilter + " and (";

                foreach (string tmp in p_strCatArr)
                {
                    strFilter = strFilter + "groupid_chr = '" + tmp + "' or ";
                }

                strFilter = strFilter.Trim().TrimEnd('o', 'r');

                strFilter = strFilter + ")";
            }

            return strFilter;
        }

        /// <summary>
        /// Flag-only filter, used for totals and counts that cover every group.
        /// </summary>
        private string m_strBuildFilter(string p_strPayTypeID)
        {
            string strFilter = "flag = '" + p_strPayTypeID + "'";

            return strFilter;
        }
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // Closing the form ends it; nothing here saves the selection or the report.
            this.Close();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // Printing is handed off with the report control, so it prints whatever the last query
            // left in it.
            clsPublic.ChoosePrintDialog(m_dwReport, true);
        }

        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the report control's current content. Any failure is reported with a
                // fixed message, and the exception detail is dropped.
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportPtDwToExcel(m_dwReport);
            }
            catch
            {
                MessageBox.Show("导出数据失败！");
            }
        }
    }
}
