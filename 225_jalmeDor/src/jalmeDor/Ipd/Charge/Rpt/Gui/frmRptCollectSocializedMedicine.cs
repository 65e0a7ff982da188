/*
 * Builds a per-patient summary report for a date range from two query results and shows it in a
 * DataWindow, with print and Excel export. On load the form defaults the range to the previous
 * calendar month, reads charge IDs from a system parameter into m_strAreaChargeIDArr and binds the
 * DataWindow object. The query handler passes those IDs and the range to m_objDomain, then
 * m_mthBuildDataTable turns one row per registration plus a detail table of charges into the
 * report's columns. Each money column is a DataTable.Compute sum over detail rows, filtered by
 * m_strBuildFilter on registration ID and invoice category codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using Sybase.DataWindow;
using com.obsania;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public partial class frmRptCollectSocializedMedicine : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Charge IDs split from system parameter "3045" on load; stays null if the parameter is
        /// empty, and is passed unchanged to every query.
        /// </summary>
        private string[] m_strAreaChargeIDArr = null;
        /// <summary>
        /// Each of these arrays lists invcateid_chr codes whose detail amounts are summed into one
        /// report column or subtotal in m_mthBuildDataTable.
        /// </summary>
        private string[] m_strZYArr = new string[] { "4012" ,"4024"};
        private string[] m_strXYArr = new string[] { "4005", "4011" };
        private string[] m_strZJArr = new string[] { "4007" };
        private string[] m_strJCFArr = new string[] { "4001", "4002", "4003", "4010", "4014", "4029", "4032", "4036" };
        /// <summary>
        /// Threshold on a single detail row's totalmoney_dec for the m_strJCFArr codes: rows below
        /// it count toward jcfyb, rows at or above it go to gjf, so each such row lands in exactly
        /// one of the two.
        /// </summary>
        private int m_intJCFDistinct = 300;
        private string[] m_strZLFArr = new string[] { "4008", "4015", "4023", "4028", "4033", "4034", "4035", "4037", "4038" };
        private string[] m_strSSFArr = new string[] { "4016", "4017" };
        private string[] m_strSXFArr = new string[] { "4018" };
        private string[] m_strHYFArr = new string[] { "4013" };
        private string[] m_strCWFArr = new string[] { "4020" };
        private string[] m_strHLFArr = new string[] { "4021" };
        private clsDcl_RptCollectSocializedMedicine m_objDomain = new clsDcl_RptCollectSocializedMedicine();

        public frmRptCollectSocializedMedicine()
        {
            InitializeComponent();
        }

        #region 加载行政市
        /// <summary>
        /// Must run once on an empty list: each row's code goes into the Tag of Items[i], which
        /// only matches the item just added while the list held no items beforehand.
        /// </summary>
        internal void m_mthGetAndInitDistrict()
        {
            DataTable dtbCityInfo = null;
            clsDcl_CommonFind objCommon = new clsDcl_CommonFind();
            long lngRes = objCommon.m_lngGetDistrict(out dtbCityInfo);
            // A non-positive result, a null table or no rows leaves the list empty without any
            // message.
            if ((lngRes <= 0) || dtbCityInfo == null || dtbCityInfo.Rows.Count <= 0)
            {
                return;
            }
            DataRow drCityInfo = null;
            for (int i = 0; i < dtbCityInfo.Rows.Count; i++)
            {
                drCityInfo = dtbCityInfo.Rows[i];
                m_lsvCity.Items.Add(drCityInfo["pcqname_vchr"].ToString().Trim());
                m_lsvCity.Items[i].Tag = drCityInfo["pcqcode_vchr"].ToString().Trim();
            }
        }

        /// <summary>
        /// Shows the checkbox list over the report and selects the first item so keyboard use can
        /// start at once; the list hides itself again in m_lsvArea_Leave.
        /// </summary>
        private void m_cmdAreaList_Click(object sender, EventArgs e)
        {
            m_lsvCity.Visible = true;
            m_lsvCity.BringToFront();
            m_lsvCity.Focus();
            if (m_lsvCity.Items.Count > 0)
            {
                m_lsvCity.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Fires when focus leaves the list: collects the checked city names into m_cmdCityList.Tag
        /// as a string array and shows them in lblAreaShow, which the query later writes into the
        /// report header.
        /// </summary>
        private void m_lsvArea_Leave(object sender, EventArgs e)
        {
            m_lsvCity.Visible = false;
            List<string> lisArea = new List<string>();
            string strShowText = null;
            foreach (ListViewItem item in m_lsvCity.Items)
            {
                if (item.Checked)
                {
                    lisArea.Add(item.Text);
                    strShowText += item.Text + "、";
                }
            }
            m_cmdCityList.Tag = lisArea.ToArray();
            if (!string.IsNullOrEmpty(strShowText))
            {
                // Removes the trailing separator, so checking "A" and "B" shows "A、B"; with
                // nothing checked strShowText stays null and the label is cleared.
                strShowText = strShowText.Trim().TrimEnd('、');
            }
            lblAreaShow.Text = strShowText;
        }  
        #endregion

        private void frmRptAreaSocializedMedicine_Load(object sender, EventArgs e)
        {
            // Sets the start to day 01 of the previous month; the end becomes one month later
            // minus one day, so a start on the first of February gives an end on the last day of
            // February.
            m_dtpStart.Text = DateTime.Now.AddMonths(-1).ToString("yyyy年MM月") + "01日";
            m_dtpEnd.Value = m_dtpStart.Value.AddMonths(1).AddDays(-1);
            string strChargeIDArr =  clsPublic.m_strGetSysparm("3045");
            if (!string.IsNullOrEmpty(strChargeIDArr))
            {
                m_strAreaChargeIDArr = strChargeIDArr.Split(';');
            }
            // Without charge IDs the form stops here, so the district list is not filled and no
            // DataWindow object is bound.
            if (m_strAreaChargeIDArr == null || m_strAreaChargeIDArr.Length == 0)
            {
                MessageBox.Show("请设置系统参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_mthGetAndInitDistrict();
            lblAreaShow.Text = "";
            m_dwReport.LibraryList = clsPublic.PBLPath;
            m_dwReport.DataWindowObject = "bih_areasocializedcharge_total_city";
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Equal dates are rejected too, so a one-day range cannot be queried.
            if (m_dtpStart.Value.Date >= m_dtpEnd.Value.Date)
            {
                MessageBox.Show("请选择正确的结算日期范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_dtpStart.Focus();
                return;
            }

            // The time suffixes make both ends inclusive of whole days.
            string strStartDate = m_dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndDate = m_dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            DataTable dtDate = null, dtDateDetial = null;
            // Disabled while the query runs; the finally block re-enables it even when an
            // exception is shown.
            m_cmdQuery.Enabled = false;
            try
            {
                long lngRes = m_objDomain.m_lngQueryCityCollectSocialized(m_strAreaChargeIDArr, strStartDate, strEndDate, out dtDate, out dtDateDetial);
                if (lngRes > 0)
                {
                    DataTable dtResult = null;
                    m_mthBuildDataTable(dtDate, dtDateDetial, out dtResult);
                    m_dwReport.ScrollBars = (DataWindowScrollBars)4;
                    // Redraw stays off while rows are loaded and header texts t_4 and t_5 are
                    // changed, then is switched back on once at the end.
                    m_dwReport.SetRedrawOff();
                    m_dwReport.Retrieve(dtResult);
                    m_dwReport.Modify("t_4.text = '" + m_dtpStart.Text + "  到  " + m_dtpEnd.Text + "'");
                    m_dwReport.Modify("t_5.text = '" + lblAreaShow.Text + "'");
                    if (m_dwReport.RowCount == 0)
                    {
                        // With no result rows one blank row is inserted, so the report still shows
                        // a row instead of none.
                        m_dwReport.InsertRow(0);
                    }
                    m_dwReport.SetRedrawOn();
                    m_dwReport.Refresh();
                }
                else
                {
                    // Setting the object to null and back rebinds it, which drops any previously
                    // shown rows when the query fails.
                    m_dwReport.DataWindowObject = (string)null;
                    m_dwReport.DataWindowObject = "bih_areasocializedcharge_total_city";
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                m_cmdQuery.Enabled = true;
            }
        }

        /// <summary>
        /// Always returns a table with the full column set; with no registration rows it is empty,
        /// and p_dtDateDetial is only read when rows exist.
        /// </summary>
        private void m_mthBuildDataTable(DataTable p_dtDate,DataTable p_dtDateDetial, out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            DataColumn[] dcColumns = new DataColumn[] { 
                new DataColumn("patientgzdw",typeof(string)),
                new DataColumn("patientname",typeof(string)),
                new DataColumn("patientylzh",typeof(string)),
                new DataColumn("patientzysj",typeof (string)),
                new DataColumn("patientcysj",typeof (string)),
                new DataColumn("patientzyts", typeof(decimal)),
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
                new DataColumn("zfje",typeof (decimal)),
                new DataColumn("yfsbje",typeof (decimal)),
                new DataColumn("yfgybshje",typeof (decimal)) 
            };
            p_dtResult.Columns.AddRange(dcColumns);
            if (p_dtDate == null || p_dtDate.Rows.Count <= 0)
            {
                return;
            }
            DataRow dr = null;
            DateTime dtmInHosDate;
            DateTime dtmOutHosDate;
            TimeSpan tsInOutDiff;
            #region 定义变量
            decimal dclTemp = 0;
            decimal dclHj = 0;
            decimal dclZJ = 0;
            decimal dclJCF = 0;
            decimal dclZLF = 0;
            decimal dclSSF = 0;
            decimal dclSXF = 0;
            decimal dclHYF = 0;
            decimal dclHLF = 0;
            string strFilter = null;
            string strRegisterID = null;
            #endregion
            // One output row per registration row; every amount is recomputed from the detail
            // table filtered by that row's registerid_chr.
            foreach (DataRow drRegiter in p_dtDate.Rows)
            {
                strRegisterID = drRegiter["registerid_chr"].ToString().Trim();
                dr = p_dtResult.NewRow();
                dr["patientgzdw"] = drRegiter["gzdw"];
                dr["patientname"] = drRegiter["lastname_vchr"];
                dr["patientylzh"] = drRegiter["govcard_chr"];
                dtmInHosDate = Convert.ToDateTime(drRegiter["inpatient_dat"]);
                dtmOutHosDate = Convert.ToDateTime(drRegiter["outhjalriria_dat"]);
                tsInOutDiff = dtmOutHosDate.Date - dtmInHosDate.Date;
                dr["patientzysj"] = dtmInHosDate.ToString("yyyy-MM-dd");
                dr["patientcysj"] = dtmOutHosDate.ToString("yyyy-MM-dd");
                // Stay length counts both end days. Only the calendar dates are compared, so
                // admission and discharge on the same day gives 0 + 1 = 1, and day 3 to day 5
                // gives 3.
                dr["patientzyts"] = tsInOutDiff.Days + 1;

                #region 月费累加
                strFilter = m_strBuildFilter(strRegisterID, m_strZYArr);
                // Compute returns DBNull when no detail row matches, its string is empty, TryParse
                // fails and dclTemp becomes 0, so missing categories show as zero.
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dr["yfzy"] = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strXYArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dr["yfxy"] = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strZJArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclZJ = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strJCFArr, m_intJCFDistinct, "<");
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclJCF = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strHYFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclHYF = dclTemp;
                // The jcfyb subtotal is ZJ codes plus JCF codes under the threshold plus HYF
                // codes; e.g. 120 + 80 + 50 gives 250.
                dclHj = dclZJ + dclJCF + dclHYF;
                dr["jcfyb"] = dclHj;
                strFilter = m_strBuildFilter(strRegisterID, m_strJCFArr, m_intJCFDistinct, "<");
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclJCF = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strZLFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclZLF = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strSSFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclSSF = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strSXFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclSXF = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strHLFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclHLF = dclTemp;
                // zlfyb adds the ZLF, SSF, SXF and HLF sums; the SSF, SXF and HLF amounts are also
                // shown on their own in ssy, sxf and hlf below.
                dclHj = dclZLF + dclSSF + dclSXF + dclHLF;
                dr["zlfyb"] = dclHj;
                // Same JCF codes as the jcfyb part but with ">=", so gjf gets the rows the "<"
                // filter left out.
                strFilter = m_strBuildFilter(strRegisterID, m_strJCFArr, m_intJCFDistinct, ">=");
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dr["gjf"] = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strSSFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclSSF = dclTemp;
                dr["ssy"] = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strSXFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclSXF = dclTemp;
                dr["sxf"] = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strHYFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclHYF = dclTemp;
                dr["hyf"] = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strCWFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dr["cwf"] = dclTemp;
                strFilter = m_strBuildFilter(strRegisterID, m_strHLFArr);
                decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out dclTemp);
                dclHLF = dclTemp;
                dr["hlf"] = dclTemp;
                #endregion
                // The total and the two other amounts come straight from the registration row, not
                // from the detail sums, so hj need not equal the sum of the category columns.
                decimal.TryParse(drRegiter["totalsum"].ToString(), out dclHj);
                dr["hj"] = dclHj;
                decimal.TryParse(drRegiter["sbsum"].ToString(), out dclTemp);
                dr["zfje"] = dclTemp;
                try
                {
                    // Percentage of sbsum over totalsum: 250 out of 1000 gives 25. A zero total
                    // makes decimal division throw, and the catch stores 100.
                    dr["zfbl"] = (dclTemp * 100) / dclHj;
                }
                catch
                {
                    dr["zfbl"] = 100;
                }
                decimal.TryParse(drRegiter["acctsum"].ToString(), out dclTemp);
                dr["yfsbje"] = dclTemp;
                p_dtResult.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Builds a DataTable filter expression: the registration ID, plus, when codes are given,
        /// an OR group of invcateid_chr matches. IDs and codes are inserted inside single quotes as
        /// given.
        /// </summary>
        private string m_strBuildFilter(string p_strRegisterID,string[] p_strPayTypeIDArr)
        {
            string strFilter = "registerid_chr = '" + p_strRegisterID + "'";
            if (p_strPayTypeIDArr != null && p_strPayTypeIDArr.Length != 0)
            {
                strFilter += " and (";
                foreach (string strPaType in p_strPayTypeIDArr)
                {
                    strFilter += "invcateid_chr = '" + strPaType+"' or ";
                }
                // Trim drops the trailing space, and TrimEnd then strips the final "or", so for
                // code 4013 the result ends "invcateid_chr = '4013' )". An empty or null code
                // array leaves only the ID condition.
                strFilter = strFilter.Trim().TrimEnd(new char[] { 'o','r'});
                strFilter += ")";
            }
            return strFilter;
        }

        /// <summary>
        /// Adds an amount condition to the basic filter, e.g. with "&lt;" and 300 it appends "and
        /// totalmoney_dec &lt; 300", which applies to each detail row rather than to the sum.
        /// </summary>
        private string m_strBuildFilter(string p_strRegisterID, string[] p_strPayTypeIDArr,int p_intTop,string p_strCondition)
        {
            string strResult = m_strBuildFilter(p_strRegisterID,p_strPayTypeIDArr);
            strResult += " and totalmoney_dec " + p_strCondition+" "+p_intTop;
            return strResult;
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // Prints whatever the DataWindow currently holds, so printing before a query prints
            // the empty layout.
            clsPublic.ChoosePrintDialog(this.m_dwReport, true);
        }

        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure in the export is caught and replaced by a generic failure message,
                // without the exception text.
                clsExcelExporter.m_mthExportPtDwToExcel(m_dwReport);
            }
            catch
            {
                MessageBox.Show("导出数据失败！");
            }
        }
    }
}
