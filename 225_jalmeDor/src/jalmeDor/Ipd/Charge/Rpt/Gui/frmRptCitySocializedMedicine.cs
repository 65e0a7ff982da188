/*
 * Builds a per-patient charge report for a chosen date range and shows it in a DataWindow that can
 * be printed or exported. Load reads system parameter "3045" into a list of IDs, fills the pick
 * list and binds the DataWindow object; if the parameter is empty it stops after a message. A
 * query passes those IDs and the date range to m_objDomain, which returns a patient table, a
 * detail table and a bed table. m_mthBuildDataTable turns these into one output row per patient
 * row by filtering the detail rows for each category. m_mthShow must run before the first Show
 * when flag "1" is wanted, because it swaps the category code arrays, changes the filter column
 * and selects the second calculation path.
 */
using Base.Gui;
using PinkieControls;
using Sybase.DataWindow;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public partial class frmRptCitySocializedMedicine : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Star-separated codes set only by m_mthShow with flag "1". m_cmdQuery_Click turns "a*b"
        /// into "'a','b'" for the domain query.
        /// </summary>
        private string m_strIdentity;
        /// <summary>
        /// Star-separated bed item codes from m_mthShow. When the value is null, empty or the
        /// literal text "null", the query turns it into the single quoted empty code "''".
        /// </summary>
        private string m_strTxcwf;
        /// <summary>
        /// Filled in Load by splitting system parameter "3045" on ';'. It stays null when the
        /// parameter is empty, and the form then never binds its DataWindow.
        /// </summary>
        private string[] m_strAreaChargeIDArr = null;
        /// <summary>
        /// By default these code arrays are matched against invcateid_chr. m_mthShow with flag "1"
        /// replaces each array with one group code that is matched against groupid_chr. Each array
        /// feeds one output column in m_mthBuildDataTable.
        /// </summary>
        private string[] m_strZYArr = new string[] { "4012", "4024" };
        private string[] m_strXYArr = new string[] { "4005", "4011" };
        private string[] m_strZJArr = new string[] { "4007" };
        /// <summary>
        /// These codes are used twice, split by m_intJCFDistinct: rows below the threshold go to
        /// jcfyb and rows at or above it go to gjf.
        /// </summary>
        private string[] m_strJCFArr = new string[] { "4001", "4002", "4003", "4010", "4014", "4029", "4032", "4036" };
        /// <summary>
        /// The threshold is compared with each detail row's totalmoney_dec, not with a patient's
        /// total. Example: rows of 120 and 250 both count under jcfyb, even though together they
        /// make 370.
        /// </summary>
        private int m_intJCFDistinct = 300;
        private string[] m_strZLFArr = new string[] { "4008", "4015", "4023", "4028", "4033", "4034", "4035", "4037", "4038" };
        private string[] m_strSSFArr = new string[] { "4016", "4017" };
        private string[] m_strSXFArr = new string[] { "4018" };
        private string[] m_strHYFArr = new string[] { "4013" };
        private string[] m_strCWFArr = new string[] { "4020" };
        private string[] m_strHLFArr = new string[] { "4021" };
        /// <summary>
        /// Set only by m_mthShow with flag "1". It chooses the groupid_chr filter column, the
        /// discounted calculation path, where the bed codes come from, and the report header texts.
        /// </summary>
        private bool m_bolFylb = false;
        /// <summary>
        /// One domain object per form, reused by every query.
        /// </summary>
        private clsDcl_RptCitySocializedMedicine m_objDomain = new clsDcl_RptCitySocializedMedicine();

        public frmRptCitySocializedMedicine()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Any flag other than "1" shows the form with the default invcateid_chr codes. The fields
        /// must be set before Show, because the Load handler that reads m_bolFylb runs only on the
        /// first Show.
        /// </summary>
        public void m_mthShow(string flag, string m_strPIdentity, string m_strTxcw)
        {
            if (flag == "1")
            {
                m_bolFylb = true;
                m_strIdentity = m_strPIdentity;
                m_strTxcwf = m_strTxcw;
                m_strZYArr = new string[] { "001" };
                m_strXYArr = new string[] { "002" };
                m_strZJArr = new string[] { "003" };
                // The single group code still goes through the 300 split into jcfyb and gjf.
                m_strJCFArr = new string[] { "004" };
                m_strZLFArr = new string[] { "005" };
                m_strHYFArr = new string[] { "006" };
                m_strSSFArr = new string[] { "007" };
                m_strSXFArr = new string[] { "008" };
                m_strCWFArr = new string[] { "009" };
                m_strHLFArr = new string[] { "010" };
                this.Show();
            }
            else
            {
                this.Show();
            }

        }
        /// <summary>
        /// Adds one checkable item per district row to m_lsvCity, with text from pcqname_vchr and
        /// Tag from pcqcode_vchr. Nothing is added when the call returns zero or less, or returns
        /// no rows.
        /// </summary>
        internal void m_mthGetAndInitDistrict()
        {
            System.Data.DataTable dtbResult = null;
            clsDcl_CommonFind objCommonFind = new clsDcl_CommonFind();
            long lngRes = objCommonFind.m_lngGetDistrict(out dtbResult);
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                System.Data.DataRow dr = null;
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    dr = dtbResult.Rows[i];
                    m_lsvCity.Items.Add(dr["pcqname_vchr"].ToString().Trim());
                    // Items[i] points at the item just added only while the list started empty.
                    // Load is the only caller shown, and it runs once.
                    m_lsvCity.Items[i].Tag = dr["pcqcode_vchr"].ToString().Trim();
                }
            }
        }
        /// <summary>
        /// Opens the check list over the report. The list sits on the form itself rather than in
        /// pnlTop, so BringToFront puts it above pnlContent.
        /// </summary>
        private void m_cmdAreaList_Click(object sender, EventArgs e)
        {
            m_lsvCity.Visible = true;
            m_lsvCity.BringToFront();
            // The list needs focus so that moving focus elsewhere raises Leave, which hides the
            // list and reads the checks.
            m_lsvCity.Focus();
            if (m_lsvCity.Items.Count > 0)
            {
                m_lsvCity.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Hides the list and records the checked names: the array goes to m_cmdCityList.Tag and
        /// the joined text goes to lblAreaShow, which m_cmdQuery_Click writes into the report's
        /// t_5. Example: checking A and B builds "A、B、", and the trim leaves "A、B". With nothing
        /// checked, the label text is set from a null string.
        /// </summary>
        private void m_lsvArea_Leave(object sender, EventArgs e)
        {
            m_lsvCity.Visible = false;
            List<string> objStrList = new List<string>();
            string m_strArea = null;
            foreach (ListViewItem item in m_lsvCity.Items)
            {
                if (item.Checked)
                {
                    objStrList.Add(item.Text);
                    m_strArea += item.Text + "、";
                }
            }
            // Tag is replaced on every Leave, so unchecking all items leaves an empty array.
            m_cmdCityList.Tag = objStrList.ToArray();
            if (!string.IsNullOrEmpty(m_strArea))
            {
                m_strArea = m_strArea.Trim().TrimEnd(new char[] { '、' });
            }
            this.lblAreaShow.Text = m_strArea;
        }

        /// <summary>
        /// Defaults the range to the whole previous month. The list and the DataWindow are set up
        /// only when the charge IDs exist.
        /// </summary>
        private void frmRptAreaSocializedMedicine_Load(object sender, EventArgs e)
        {
            // The picker's Text is set to the first day of last month. The end is that day plus
            // one month minus one day, which is the last day of the same month.
            this.m_dtpStart.Text = DateTime.Now.AddMonths(-1).ToString("yyyy年MM月") + "01日";
            m_dtpEnd.Value = m_dtpStart.Value.AddMonths(1).AddDays(-1);
            string m_strAreaChargeFilter = clsPublic.m_strGetSysparm("3045");
            if (!string.IsNullOrEmpty(m_strAreaChargeFilter))
            {
                // Each ';'-separated part becomes one ID. An empty part between two ';' stays in
                // the array.
                m_strAreaChargeIDArr = m_strAreaChargeFilter.Split(new char[] { ';' });
            }
            if (m_strAreaChargeIDArr == null || m_strAreaChargeIDArr.Length == 0)
            {
                MessageBox.Show("请设置系统参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.m_mthGetAndInitDistrict();
                lblAreaShow.Text = "";
                // Only flag "1" mode shows lblfacture and m_dtpNow, which defaults to now. The
                // query then prints m_dtpNow's date as t_date instead of today's date.
                if (m_bolFylb)
                {
                    lblfacture.Visible = true;
                    m_dtpNow.Visible = true;
                    m_dtpNow.Value = DateTime.Now;
                }
                // After binding, the DataWindow stays empty until a query. The same object name is
                // reassigned to clear it after a query that returns nothing.
                m_dwReport.LibraryList = clsPublic.PBLPath;
                m_dwReport.DataWindowObject = "bih_areasocializedcharge_city";
            }
        }

        /// <summary>
        /// Checks the range, builds the filter lists, runs the domain query and loads the combined
        /// table into the DataWindow. The button is disabled while this runs and re-enabled in
        /// finally, and any exception ends in a message box.
        /// </summary>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Only the dates are compared, so a start and end on the same day are accepted.
            if (m_dtpStart.Value.Date > m_dtpEnd.Value.Date)
            {
                MessageBox.Show("请选择正确的结算日期范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_dtpStart.Focus();
            }
            else
            {
                // The time parts widen the range to whole days: the start is at midnight and the
                // end is the last second of the end day.
                string m_strStartTime = m_dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
                string m_strEndTime = m_dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
                System.Data.DataTable dtbDate = null;
                System.Data.DataTable dtbDateDetial = null;
                System.Data.DataTable dtbDateBedInfo = null;
                m_cmdQuery.Enabled = false;
                try
                {
                    long lngRes = 0;
                    string[] arrCitys = null;
                    string strCity = "";
                    string strFilterCity = "";
                    string strFilterTxCwf = "";
                    // Both filter strings stay empty outside flag "1" mode. Example: m_strIdentity
                    // "a*b*c" gives "'a','b','c'". A null m_strIdentity throws here and lands in
                    // the catch.
                    if (m_bolFylb)
                    {
                        arrCitys = m_strIdentity.Split('*');
                        for (int i = 0; i < arrCitys.Length; i++)
                        {
                            strCity = "'" + arrCitys[i] + "'";
                            if (i != arrCitys.Length - 1) strCity += ",";
                            strFilterCity += strCity;
                        }
                        if (m_strTxcwf != null && m_strTxcwf != "" && m_strTxcwf != "null")
                        {
                            string[] arrTxCwf = m_strTxcwf.Split('*');
                            string strTxCwf = "";                            
                            for (int i = 0; i < arrTxCwf.Length; i++)
                            {
                                strTxCwf = "'" + arrTxCwf[i] + "'";
                                if (i != arrTxCwf.Length - 1) strTxCwf += ",";
                                strFilterTxCwf += strTxCwf;
                            }
                        }
                        else
                        {
                            // strFilterTxCwf is still empty at this point, so the result is "''":
                            // one quoted empty code, which m_mthBuildDataTable splits into a
                            // single entry.
                            strFilterTxCwf = "'" + strFilterTxCwf + "'";
                        }
                    }
                    // Both branches pass the same arguments. The difference between modes travels
                    // in m_bolFylb and the two filter strings.
                    if (m_bolFylb)
                    {
                        lngRes = m_objDomain.m_lngQueryCitySocialized(m_strAreaChargeIDArr, m_strStartTime, m_strEndTime, out dtbDate, out dtbDateDetial, out dtbDateBedInfo, m_bolFylb, strFilterCity, strFilterTxCwf);
                    }
                    else
                    {
                        lngRes = m_objDomain.m_lngQueryCitySocialized(m_strAreaChargeIDArr, m_strStartTime, m_strEndTime, out dtbDate, out dtbDateDetial, out dtbDateBedInfo, m_bolFylb,strFilterCity,strFilterTxCwf);
                    }
                    if (lngRes > 0)
                    {
                        System.Data.DataTable dtOut = null;
                        // strFilterTxCwf is passed on as the bed code list, which the flag "1"
                        // path splits on commas.
                        this.m_mthBuildDataTable(dtbDate, dtbDateDetial, dtbDateBedInfo, out dtOut, strFilterTxCwf);
                        m_dwReport.ScrollBars = DataWindowScrollBars.SFHScrollBar32;
                        // Redraw stays off while the rows and header texts change, and is turned
                        // back on before Refresh.
                        m_dwReport.SetRedrawOff();
                        m_dwReport.Retrieve(dtOut);
                        if (m_bolFylb)
                        {
                            // Flag "1" mode labels the period with only the end date's year and
                            // month. The other mode shows both picker texts.
                            m_dwReport.Modify("t_4.text = '" + m_dtpEnd.Value.ToString("yyyy年MM月") + "'");
                            m_dwReport.Modify("t_date.text = '" + m_dtpNow.Value.ToString("yyyy-MM-dd") + "'");
                        }
                        else
                        {
                            m_dwReport.Modify("t_4.text = '" + m_dtpStart.Text + "  到  " + m_dtpEnd.Text + "'");
                            m_dwReport.Modify("t_date.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                        }
                        m_dwReport.Modify("t_5.text = '" + this.lblAreaShow.Text + "'");
                        m_dwReport.Modify("t_2.text='单位：" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "(盖章)'");
                        // Adds one blank row when the query returned no patients.
                        if (m_dwReport.RowCount == 0)
                        {
                            m_dwReport.InsertRow(0);
                        }
                        m_dwReport.SetRedrawOn();
                        m_dwReport.Refresh();
                    }
                    else
                    {
                        // Clearing and reassigning the DataWindow object drops rows left from an
                        // earlier query when the domain call returns zero or less.
                        m_dwReport.DataWindowObject = null;
                        m_dwReport.DataWindowObject = "bih_areasocializedcharge_city";
                    }
                }
                catch (Exception objEx)
                {
                    MessageBox.Show(objEx.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    m_cmdQuery.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 分割统计结果
        /// </summary>
        private void m_mthBuildDataTable(System.Data.DataTable p_dtDate, System.Data.DataTable p_dtDateDetial, System.Data.DataTable p_dtBedInfo, out System.Data.DataTable p_dtResult, string m_strTxcwf)
        {
            // p_dtResult always gets the full column set, so a null or empty p_dtDate still hands
            // the DataWindow a table with no rows. Each p_dtDate row becomes one output row,
            // matched to detail and bed rows by registerid_chr.
            p_dtResult = new System.Data.DataTable();
            System.Data.DataColumn[] dcArr = {new System.Data.DataColumn("patientgzdw",typeof(string)),
                new System.Data.DataColumn("patientname",typeof(string)),
                new System.Data.DataColumn("patientylzh",typeof(string)),
                new System.Data.DataColumn("patientzysj",typeof(string)),
                new System.Data.DataColumn("patientcysj",typeof(string)),
                new System.Data.DataColumn("patientzyts",typeof(decimal)),
                new System.Data.DataColumn("yfzy",typeof(decimal)),
                new System.Data.DataColumn("yfxy",typeof(decimal)),
                new System.Data.DataColumn("zj",typeof(decimal)),
                new System.Data.DataColumn("jcfyb",typeof(decimal)),
                new System.Data.DataColumn("zlfyb",typeof(decimal)),
                new System.Data.DataColumn("gjf",typeof(decimal)),
                new System.Data.DataColumn("tsyp",typeof(decimal)),
                new System.Data.DataColumn("ssy",typeof(decimal)),
                new System.Data.DataColumn("sxf",typeof(decimal)),
                new System.Data.DataColumn("hyf",typeof(decimal)),
                new System.Data.DataColumn("cwf",typeof(decimal)),
                new System.Data.DataColumn("hlf",typeof(decimal)),
                new System.Data.DataColumn("zfbl",typeof(decimal)),
                new System.Data.DataColumn("zfje",typeof(decimal)),                                      
                new System.Data.DataColumn("yfsbje",typeof(decimal)),
                new System.Data.DataColumn("diagnose",typeof(string)),
                new System.Data.DataColumn("jzje",typeof(decimal)),
                new System.Data.DataColumn("jhcwf",typeof(decimal)),
                new System.Data.DataColumn("clcwf",typeof(decimal)),
                new System.Data.DataColumn("ypcbje",typeof(decimal)),
                new System.Data.DataColumn("dwzfje",typeof(decimal)),
                new System.Data.DataColumn("zbje",typeof(decimal)),
                new System.Data.DataColumn("ylzfy",typeof(decimal))};
            p_dtResult.Columns.AddRange(dcArr);
            if (p_dtDate != null && p_dtDate.Rows.Count > 0)
            {
                System.Data.DataRow drInfo = null;
                DateTime dtInHjalriria;
                DateTime dtOutHjalriria;
                TimeSpan tsHjalriria;
                System.Data.DataRow[] drDateDetialArr;
                // These accumulators are shared across patients. decTotalJe and decSbje are
                // reassigned before each use, and decTotalAmount is overwritten by TryParse, which
                // sets 0 when parsing fails.
                decimal decTotalJe = 0;
                decimal decTotalAmount = 0;
                decimal decTotalSum = 0;
                decimal decSbje = 0;
                string strRegisterId;
                string strFilter;
                foreach (System.Data.DataRow dr in p_dtDate.Rows)
                {
                    // registerid_chr is quoted into every filter built for this patient.
                    strRegisterId = dr["registerid_chr"].ToString().Trim();
                    drInfo = p_dtResult.NewRow();
                    drInfo["patientname"] = dr["lastname_vchr"];
                    drInfo["patientylzh"] = dr["govcard_chr"];
                    drInfo["patientgzdw"] = dr["gzdw"];
                    // Convert.ToDateTime throws on a DBNull admission or discharge date. That
                    // aborts the whole build and ends in the query's message box.
                    dtInHjalriria = Convert.ToDateTime(dr["inpatient_dat"]);
                    dtOutHjalriria = Convert.ToDateTime(dr["outhjalriria_dat"]);
                    tsHjalriria = dtOutHjalriria.Date - dtInHjalriria.Date;
                    drInfo["patientzysj"] = dtInHjalriria.ToString("yyyy-MM-dd");
                    drInfo["patientcysj"] = dtOutHjalriria.ToString("yyyy-MM-dd");
                    drInfo["diagnose"] = dr["diagnose"];
                    // Only the calendar dates are compared, and the +1 counts both the admission
                    // and the discharge day. Example: in on the 1st at 22:00 and out on the 3rd at
                    // 08:00 gives 3 days. A same-day discharge gives 1.
                    drInfo["patientzyts"] = tsHjalriria.Days + 1;
                    // Flag "1" path: each category is summed from discounted detail amounts and
                    // stored in hst under its output column name. One column is then adjusted so
                    // the categories add up to acctsum.
                    if (m_bolFylb)
                    {
                        //财政
                        Hashtable hst = new Hashtable();
                        // acctsum becomes yfsbje and is the target for jzje. totalsum becomes
                        // ylzfy and feeds zbje.
                        decimal.TryParse(dr["acctsum"].ToString(), out decTotalAmount);
                        drInfo["yfsbje"] = decTotalAmount;
                        decimal.TryParse(dr["totalsum"].ToString(), out decTotalSum);
                        drInfo["ylzfy"] = decTotalSum;
                        //中医
                        strFilter = m_strBuildFilter(strRegisterId, m_strZYArr);
                        // DataTable.Select returns an empty array when nothing matches, and
                        // m_dclJzjefljs then returns 0.
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decimal decZY = m_dclJzjefljs(drDateDetialArr);
                        drInfo["yfzy"] = decZY;
                        hst.Add("yfzy", decZY);
                        //西医                                                
                        strFilter = m_strBuildFilter(strRegisterId, m_strXYArr);
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decimal decXY = m_dclJzjefljs(drDateDetialArr);
                        drInfo["yfxy"] = decXY;
                        hst.Add("yfxy", decXY);
                        //针剂
                        strFilter = m_strBuildFilter(strRegisterId, m_strZJArr);
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decimal decZJ = m_dclJzjefljs(drDateDetialArr);
                        drInfo["zj"] = decZJ;
                        hst.Add("zj", decZJ);
                        //检查费(小于300)
                        strFilter = m_strBuildFilter(strRegisterId, m_strJCFArr, this.m_intJCFDistinct, "<");
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decimal decJCF = m_dclJzjefljs(drDateDetialArr);
                        drInfo["jcfyb"] = decJCF;
                        hst.Add("jcfyb", decJCF);
                        //治疗费
                        strFilter = m_strBuildFilter(strRegisterId, m_strZLFArr);
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decimal decZLF = m_dclJzjefljs(drDateDetialArr);
                        drInfo["zlfyb"] = decZLF;
                        hst.Add("zlfyb", decZLF);
                        //化验费
                        strFilter = m_strBuildFilter(strRegisterId, m_strHYFArr);
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decimal decHYF = m_dclJzjefljs(drDateDetialArr);
                        drInfo["hyf"] = decHYF;
                        hst.Add("hyf", decHYF);
                        //重检费(大于等于300)
                        strFilter = m_strBuildFilter(strRegisterId, m_strJCFArr, this.m_intJCFDistinct, ">=");
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decimal decGJF = m_dclJzjefljs(drDateDetialArr);
                        drInfo["gjf"] = decGJF;
                        hst.Add("gjf", decGJF);
                        //手术费                        
                        strFilter = m_strBuildFilter(strRegisterId, m_strSSFArr);
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decimal decSSF = m_dclJzjefljs(drDateDetialArr);
                        drInfo["ssy"] = decSSF;
                        hst.Add("ssy", decSSF);
                        //输血费                        
                        strFilter = m_strBuildFilter(strRegisterId, m_strSXFArr);
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decimal decSXF = m_dclJzjefljs(drDateDetialArr);
                        drInfo["sxf"] = decSXF;
                        hst.Add("sxf", decSXF);
                        //床位费                        
                        strFilter = m_strBuildFilter(strRegisterId, m_strCWFArr);
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decimal decCWF = m_dclJzjefljs(drDateDetialArr);
                        drInfo["cwf"] = decCWF;
                        hst.Add("cwf", decCWF);
                        // The bed codes arrive as the quoted list built in m_cmdQuery_Click, e.g.
                        // "'a','b','c'". Index 0 feeds jhcwf, and indexes 1 and 2 feed clcwf.
                        // Codes that are missing contribute nothing.
                        string[] arrTxCwf = m_strTxcwf.Split(new char[] { ',' });
                        string strClcwfCodes = arrTxCwf.Length > 2 ? arrTxCwf[1] + " or itemcode_vchr =" + arrTxCwf[2] : (arrTxCwf.Length > 1 ? arrTxCwf[1] : "''");
                        //计划生育床位费                        
                        strFilter = "registerid_chr = '" + strRegisterId + "' and itemcode_vchr = " + arrTxCwf[0];
                        // Bed charges come from p_dtBedInfo instead of the detail table, and use
                        // the codes passed in instead of a code array. Example: "'a','b','c'"
                        // gives itemcode_vchr = 'a' here and itemcode_vchr = 'b' or itemcode_vchr
                        // ='c' in the next filter.
                        drDateDetialArr = p_dtBedInfo.Select(strFilter);
                        decimal decJhcwf = m_dclJzjefljs(drDateDetialArr);
                        drInfo["jhcwf"] = decJhcwf;
                        hst.Add("jhcwf", decJhcwf);
                        strFilter = "registerid_chr = '" + strRegisterId + "' and (itemcode_vchr = " + strClcwfCodes + ")";
                        drDateDetialArr = p_dtBedInfo.Select(strFilter);
                        decimal decClcwf = m_dclJzjefljs(drDateDetialArr);
                        drInfo["clcwf"] = decClcwf;
                        hst.Add("clcwf", decClcwf);
                        //护理费
                        strFilter = m_strBuildFilter(strRegisterId, m_strHLFArr);
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decimal decHLF = m_dclJzjefljs(drDateDetialArr);
                        drInfo["hlf"] = decHLF;
                        hst.Add("hlf", decHLF);
                        //医疗总计
                        decimal decSum = decZY + decXY + decZJ + decJCF + decZLF + decHYF + decGJF + decSSF + decSXF + decCWF + decClcwf + decJhcwf + decHLF;
                        // The western-drug rows are selected again because the cap test uses their
                        // undiscounted totalmoney_dec, unlike yfxy above. An empty or null
                        // totalmoney_dec makes decimal.Parse throw here.
                        strFilter = m_strBuildFilter(strRegisterId, m_strXYArr);
                        drDateDetialArr = p_dtDateDetial.Select(strFilter);
                        decTotalJe = 0;
                        decimal decFactje = 0;
                        for (int i = 0; i < drDateDetialArr.Length; i++)
                        {
                            decTotalJe += decimal.Parse(drDateDetialArr[i]["totalmoney_dec"].ToString());
                        }
                        // The western-drug allowance is 100 per counted hjalriria day. Example: 5
                        // days gives a cap of 500. Western drugs of 620 make ypcbje 120. jzje
                        // becomes acctsum − 120, and yfxy is recomputed as whatever remains after
                        // the other twelve categories.
                        decimal decMaxValue = (tsHjalriria.Days + 1) * 100;
                        if (decTotalJe > decMaxValue)
                        {
                            decFactje = decTotalJe - decMaxValue;
                            drInfo["ypcbje"] = decFactje;
                            decSum = decTotalAmount - decFactje;
                            decXY = decSum - (decZY + decZJ + decJCF + decZLF + decHYF + decGJF + decSSF + decSXF + decCWF + decClcwf + decJhcwf + decHLF);
                            drInfo["yfxy"] = decXY;
                        }
                        else
                        {
                            // Under the cap, both branches below move decSum to exactly acctsum,
                            // so jzje equals acctsum. Example: categories totalling 950 against an
                            // acctsum of 1000 leave a gap of 50, and the first hst entry above 50
                            // is raised by 50.
                            decFactje = 0.00M;
                            drInfo["ypcbje"] = decFactje;
                            if (decTotalAmount - decSum > 0)
                            {
                                decSbje = decTotalAmount - decSum;
                                // Hashtable does not enumerate in insertion order, so the column
                                // that absorbs the gap depends on the table, not on the order the
                                // categories were added. hst keeps the unadjusted values. If no
                                // entry exceeds the gap, no column changes, but decSum still
                                // moves.
                                foreach (DictionaryEntry de in hst)
                                {
                                    if (Convert.ToDecimal(de.Value) > decSbje)
                                    {
                                        drInfo[de.Key.ToString()] = Convert.ToDecimal(de.Value) + decSbje;
                                        break;
                                    }
                                }
                                decSum += decSbje;
                            }
                            else
                            {
                                // In this branch decSum is at least acctsum. When the two are
                                // equal the gap is 0 and nothing changes.
                                decSbje = decSum - decTotalAmount;
                                if (decSbje != 0)
                                {
                                    foreach (DictionaryEntry de in hst)
                                    {
                                        if (Convert.ToDecimal(de.Value) > decSbje)
                                        {
                                            drInfo[de.Key.ToString()] = Convert.ToDecimal(de.Value) - decSbje;
                                            break;
                                        }
                                    }
                                }

                                decSum -= decSbje;
                            }
                        }

                        // zfbl is fixed at 10, and zfje is 10% of jzje. Example: jzje 880 gives
                        // zfje 88. With totalsum 1200, acctsum 1000 and an excess of 120, zbje is
                        // 80.
                        drInfo["jzje"] = decSum;
                        drInfo["zfbl"] = 10;
                        decimal decZfbl = 0.1M;
                        drInfo["zfje"] = decSum * decZfbl;
                        drInfo["zbje"] = decTotalSum - decTotalAmount - decFactje;
                    }
                    else
                    {
                        //中医                        
                        strFilter = m_strBuildFilter(strRegisterId, m_strZYArr);
                        // Other path: raw totalmoney_dec sums from DataTable.Compute, with no
                        // discount. When no rows match, Compute returns DBNull, whose empty text
                        // fails TryParse and leaves 0.
                        decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["yfzy"] = decTotalJe;
                        //西医                                                
                        strFilter = m_strBuildFilter(strRegisterId, m_strXYArr);
                        decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["yfxy"] = decTotalJe;
                        //针剂
                        strFilter = m_strBuildFilter(strRegisterId, m_strZJArr);
                        decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["zj"] = decTotalJe;
                        //检查费(小于300)
                        strFilter = m_strBuildFilter(strRegisterId, m_strJCFArr, this.m_intJCFDistinct, "<");
                        decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["jcfyb"] = decTotalJe;
                        //治疗费
                        strFilter = m_strBuildFilter(strRegisterId, m_strZLFArr);
                        decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["zlfyb"] = decTotalJe;
                        //化验费
                        strFilter = m_strBuildFilter(strRegisterId, m_strHYFArr);
                        decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["hyf"] = decTotalJe;
                        //重检费(大于等于300)
                        strFilter = m_strBuildFilter(strRegisterId, m_strJCFArr, this.m_intJCFDistinct, ">=");
                        decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["gjf"] = decTotalJe;
                        //手术费                        
                        strFilter = m_strBuildFilter(strRegisterId, m_strSSFArr);
                        decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["ssy"] = decTotalJe;
                        //输血费                        
                        strFilter = m_strBuildFilter(strRegisterId, m_strSXFArr);
                        decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["sxf"] = decTotalJe;
                        //床位费                        
                        strFilter = m_strBuildFilter(strRegisterId, m_strCWFArr);
                        decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["cwf"] = decTotalJe;
                        //计划生育床位费                        
                        strFilter = "registerid_chr = '" + strRegisterId + "' and itemcode_vchr = '110900003'";
                        decimal.TryParse(p_dtBedInfo.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["jhcwf"] = decTotalJe;
                        strFilter = "registerid_chr = '" + strRegisterId + "' and (itemcode_vchr = '110900002-1' or itemcode_vchr ='110900002-2')";
                        decimal.TryParse(p_dtBedInfo.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["clcwf"] = decTotalJe;
                        //护理费
                        strFilter = m_strBuildFilter(strRegisterId, m_strHLFArr);
                        decimal.TryParse(p_dtDateDetial.Compute("Sum(totalmoney_dec)", strFilter).ToString(), out decTotalJe);
                        drInfo["hlf"] = decTotalJe;

                        // In this path jzje and yfsbje both take acctsum unchanged, and zfje and
                        // zbje both take sbsum.
                        decimal.TryParse(dr["acctsum"].ToString(), out decTotalJe);
                        drInfo["jzje"] = decTotalJe;
                        decimal.TryParse(dr["totalsum"].ToString(), out decTotalAmount);
                        drInfo["ylzfy"] = decTotalAmount;
                        decimal.TryParse(dr["acctsum"].ToString(), out decTotalJe);
                        drInfo["yfsbje"] = decTotalJe;
                        decimal.TryParse(dr["sbsum"].ToString(), out decTotalJe);
                        drInfo["zfje"] = decTotalJe;
                        drInfo["zbje"] = decTotalJe;

                        try
                        {
                            // zfbl is sbsum as a percentage of totalsum; for example, 150 of 1000
                            // gives 15. A zero totalsum throws DivideByZeroException, and the
                            // catch sets 100.
                            drInfo["zfbl"] = decTotalJe * 100 / decTotalAmount;
                        }
                        catch
                        {
                            drInfo["zfbl"] = 100;
                        }
                    }
                    // Rows are added in p_dtDate order; nothing is sorted or grouped here.
                    p_dtResult.Rows.Add(drInfo);
                }
            }
        }
        /// <summary>
        /// Builds a DataTable filter for one patient and a set of codes, using groupid_chr in flag
        /// "1" mode and invcateid_chr otherwise. A null or empty code array leaves only the
        /// registerid_chr test. Example: "R1" with {"4016","4017"} gives registerid_chr = 'R1' and
        /// (invcateid_chr = '4016' or invcateid_chr = '4017' ).
        /// </summary>
        private string m_strBuildFilter(string p_strRegisterID, string[] p_strPayTypeIDArr)
        {
            string m_strResultFilter = "registerid_chr = '" + p_strRegisterID + "'";
            if (p_strPayTypeIDArr != null && p_strPayTypeIDArr.Length != 0)
            {
                m_strResultFilter += " and (";
                if (m_bolFylb)
                {
                    foreach (string payid in p_strPayTypeIDArr)
                    {
                        m_strResultFilter += "groupid_chr = '" + payid + "' or ";
                    }
                }
                else
                {
                    foreach (string payid in p_strPayTypeIDArr)
                    {
                        m_strResultFilter += "invcateid_chr = '" + payid + "' or ";
                    }
                }
                // Trim drops the trailing space and TrimEnd strips the final "or". Trimming stops
                // at the closing quote of the last code, so the codes themselves are untouched.
                m_strResultFilter = m_strResultFilter.Trim().TrimEnd(new char[] { 'o', 'r' });
                m_strResultFilter += ")";
            }
            return m_strResultFilter;
        }
        /// <summary>
        /// Adds a per-row amount test to the base filter. Example: threshold 300 with "&lt;"
        /// appends " and totalmoney_dec &lt; 300".
        /// </summary>
        private string m_strBuildFilter(string p_strRegisterID, string[] p_strPayTypeIDArr, int p_intTop, string p_strCondition)
        {
            string m_strResultFilter = m_strBuildFilter(p_strRegisterID, p_strPayTypeIDArr);
            m_strResultFilter += " and totalmoney_dec " + p_strCondition + " " + p_intTop.ToString();
            return m_strResultFilter;
        }

        /// <summary>
        /// Returns dclTemp's share of dclTotal applied to dclJzje, rounded to 2 places. Example: 30
        /// of 120 applied to 400 gives 100. A zero dclTotal throws DivideByZeroException.
        /// </summary>
        private decimal m_dclJzjeFljs(decimal dclTemp, decimal dclTotal, decimal dclJzje)
        {
            return Decimal.Round(dclTemp / dclTotal * dclJzje, 2);
        }

        /// <summary>
        /// Sums each row's totalmoney_dec times (1 − discount_dec). Example: 200 with a discount of
        /// 0.2 counts 160, and a discount of 0 counts the full amount. A row whose discount_dec
        /// text is exactly "1" adds 0 without parsing; any other text that fails decimal.Parse
        /// throws.
        /// </summary>
        private decimal m_dclJzjefljs(DataRow[] dr)
        {
            decimal dcl_res = 0;
            for (int i = 0; i < dr.Length; i++)
            {
                decimal dcl_factamount = 0;
                if (dr[i]["discount_dec"].ToString() != "1")
                {
                    dcl_factamount = decimal.Parse(dr[i]["totalmoney_dec"].ToString()) * (1 - decimal.Parse(dr[i]["discount_dec"].ToString()));
                }
                dcl_res = dcl_factamount + dcl_res;
            }
            return dcl_res;
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Print options are left to clsPublic.ChoosePrintDialog, which receives the report
        /// control.
        /// </summary>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            clsPublic.ChoosePrintDialog(m_dwReport, true);
        }

        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            try
            {
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportPtDwToExcel(m_dwReport);
            }
            catch
            {
                MessageBox.Show("导出数据失败！");
            }
        }
    }
}
