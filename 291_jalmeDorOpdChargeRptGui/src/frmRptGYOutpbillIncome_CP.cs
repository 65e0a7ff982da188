/*
 * Shows an outpatient income report form with several report tabs, each backed by a DataWindow,
 * and routes the buttons to whichever tab is selected. A launcher calls m_mthShow, m_mthShowA or
 * m_mthShowByEmployee first; each parses report IDs and group lists into fields and then shows the
 * form, so Load runs after that state is set. Load binds each DataWindow to its library object,
 * drops the first two tabs, and switches to the alternate button set when flag is 1. A query
 * checks the allowed day span, warns about staff with unsettled charges, and then asks the
 * controller to fill the selected tab's DataWindow. Preview, print, Excel export and the history
 * save then work on whatever that DataWindow holds.
 */
using System;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;
using System.Data;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Opd.Base.Gui;
using PinkieControls;
using jalmeDor.Base.ObjectGenerator;
using ProgressBar = jalmeDor.Opd.Base.Gui.ProgressBar;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmRptGYOutpbillIncome_CP : frmMDI_Child_Base
    {
        /// <summary>
        /// Five report tabs tagged "0" to "4" share one date range and one hjalriria. Query,
        /// preview, print, export and save all branch on the selected tab's Tag.
        /// </summary>
        private Sybase.DataWindow.Transaction m_objTransation;
        /// <summary>
        /// Filled through the out parameter of the controller's query call on every query that
        /// reaches it, and replaced each time.
        /// </summary>
        internal DataTable m_dtbResultForExport;
        #region 参数
        internal string m_strParam1152 = "0";
        /// <summary>
        /// Raw report IDs, one per tab, taken from the text before '#' in each launch parameter
        /// segment; they stay empty if the segments never arrive.
        /// </summary>
        private string m_strRptID1 = string.Empty;
        private string m_strRptID2 = string.Empty;
        private string m_strRptID3 = string.Empty;
        private string m_strRptID4 = string.Empty;
        private string m_strRptID5 = string.Empty;
        /// <summary>
        /// Keeps the whole launch string, because m_blnCheckDateRange later reads the allowed day
        /// count from the text after its first "★".
        /// </summary>
        private string str_parmval = "";
        /// <summary>
        /// 0 by default; m_mthShowA sets it to 1, which makes Load show the alternate button set
        /// and keeps label3 hidden on tab switches.
        /// </summary>
        private int flag;
        //报表统计的科室和专业组集合
        private string m_strgroupid1 = string.Empty;
        private string m_strgroupid2 = string.Empty;
        private string m_strgroupid3 = string.Empty;
        private string m_strgroupid4 = string.Empty;
        private string m_strgroupid5 = string.Empty;

        /// <summary>
        /// Quoted versions of the group lists above, with each '*' replaced by "','"; for example
        /// "A*B" becomes "A','B", ready to sit inside outer quotes in a list.
        /// </summary>
        private string m_groupid1 = string.Empty;
        private string m_groupid2 = string.Empty;
        private string m_groupid3 = string.Empty;
        private string m_groupid4 = string.Empty;
        private string m_groupid5 = string.Empty;
        /// <summary>
        /// Only the tabs tagged "2", "3" and "4" pass m_intColumn1, m_intColumn2 and m_intColumn3
        /// to the print settings dialog, in that order.
        /// </summary>
        private int m_intColumn1 = 14; //纵向打印第一页最大行数 第1-4个参数用于预览打印设置窗体
        private int m_intColumn2 = 14;
        private int m_intColumn3 = 14;
        /// <summary>
        /// m_intAddNum1 to m_intAddNum3 pair with m_intColumn1 to m_intColumn3 for the same three
        /// tabs.
        /// </summary>
        private int m_intAddNum1 = 3;//预览打印时第二页起的行数递加量，第5-7个参数用于预览打印设置窗体
        private int m_intAddNum2 = 3;
        private int m_intAddNum3 = 3;
        #endregion
        public frmRptGYOutpbillIncome_CP()
        {
            InitializeComponent();
        }

        #region 方法
        /// <summary>
        /// Creates the controller that the query and save handlers cast back to run their work, and
        /// lets it adjust this form's appearance.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_RptGYOutpbillIncome_CP();
            objController.Set_GUI_Apperance(this);
        }
        /// <summary>
        /// Expects at least five ';'-separated segments of the form "id#groups"; for example
        /// "R1#A*B;R2#C;R3#D;R4#E;R5#F" gives m_strRptID1 "R1" and m_groupid1 "A','B". With fewer
        /// than five segments the IDs and groups keep their previous values.
        /// </summary>
        public void m_mthShow(string ParmVal, string p_intColumn1, string p_intColumn2, string p_intColumn3, string p_intAddNum1, string p_intAddNum2, string p_intAddNum3)
        {
            str_parmval = ParmVal;
            string[] ls_ary = ParmVal.Split(';');
            if (ls_ary.Length >= 5)
            {
                m_strRptID1 = ls_ary[0].Split('#')[0];
                // A segment with no '#' makes index 1 out of range and throws; nothing in this
                // method catches it, so the form is not shown.
                m_strgroupid1 = ls_ary[0].Split('#')[1];
                m_strRptID2 = ls_ary[1].Split('#')[0];
                m_strgroupid2 = ls_ary[1].Split('#')[1];
                m_strRptID3 = ls_ary[2].Split('#')[0];
                m_strgroupid3 = ls_ary[2].Split('#')[1];
                m_strRptID4 = ls_ary[3].Split('#')[0];
                m_strgroupid4 = ls_ary[3].Split('#')[1];
                m_strRptID5 = ls_ary[4].Split('#')[0];
                m_strgroupid5 = ls_ary[4].Split('#')[1];
            }
            // Runs even when the split above was skipped, so the quoted lists then come from
            // whatever raw lists were already stored.
            m_groupid1 = m_strgroupid1.Replace("*", "','");
            m_groupid2 = m_strgroupid2.Replace("*", "','");
            m_groupid3 = m_strgroupid3.Replace("*", "','");
            m_groupid4 = m_strgroupid4.Replace("*", "','");
            m_groupid5 = m_strgroupid5.Replace("*", "','");

            // int.Parse throws FormatException on empty or non-numeric text, which also stops the
            // form from opening.
            m_intColumn1 = int.Parse(p_intColumn1);
            m_intColumn2 = int.Parse(p_intColumn2);
            m_intColumn3 = int.Parse(p_intColumn3);
            m_intAddNum1 = int.Parse(p_intAddNum1);
            m_intAddNum2 = int.Parse(p_intAddNum2);
            m_intAddNum3 = int.Parse(p_intAddNum3);
            // Load runs on the first Show, after all the fields above are set.
            this.Show();
        }

        /// <summary>
        /// Same parsing as m_mthShow, but first sets flag to 1 so that Load switches to the
        /// alternate buttons and queries go through btnSelectA_Click.
        /// </summary>
        public void m_mthShowA(string ParmVal, string p_intColumn1, string p_intColumn2, string p_intColumn3, string p_intAddNum1, string p_intAddNum2, string p_intAddNum3)
        {
            flag = 1;
            str_parmval = ParmVal;
            string[] ls_ary = ParmVal.Split(';');
            if (ls_ary.Length >= 5)
            {
                m_strRptID1 = ls_ary[0].Split('#')[0];
                m_strgroupid1 = ls_ary[0].Split('#')[1];
                m_strRptID2 = ls_ary[1].Split('#')[0];
                m_strgroupid2 = ls_ary[1].Split('#')[1];
                m_strRptID3 = ls_ary[2].Split('#')[0];
                m_strgroupid3 = ls_ary[2].Split('#')[1];
                m_strRptID4 = ls_ary[3].Split('#')[0];
                m_strgroupid4 = ls_ary[3].Split('#')[1];
                m_strRptID5 = ls_ary[4].Split('#')[0];
                m_strgroupid5 = ls_ary[4].Split('#')[1];
            }
            m_groupid1 = m_strgroupid1.Replace("*", "','");
            m_groupid2 = m_strgroupid2.Replace("*", "','");
            m_groupid3 = m_strgroupid3.Replace("*", "','");
            m_groupid4 = m_strgroupid4.Replace("*", "','");
            m_groupid5 = m_strgroupid5.Replace("*", "','");

            m_intColumn1 = int.Parse(p_intColumn1);
            m_intColumn2 = int.Parse(p_intColumn2);
            m_intColumn3 = int.Parse(p_intColumn3);
            m_intAddNum1 = int.Parse(p_intAddNum1);
            m_intAddNum2 = int.Parse(p_intAddNum2);
            m_intAddNum3 = int.Parse(p_intAddNum3);
            this.Show();
        }
        /// <summary>
        /// Takes four separate "id#groups" strings for the first four report slots and leaves the
        /// fifth slot empty.
        /// </summary>
        public void m_mthShowByEmployee(string parm1, string parm2, string parm3, string parm4)
        {
            string[] str = null;
            // Any failure here, such as a missing '#', is reported in a message box, and the form
            // is still shown. Slots that were parsed before the failure keep their new values.
            try
            {
                str = parm1.Split('#');
                m_strRptID1 = str[0];
                m_strgroupid1 = str[1];
                m_groupid1 = m_strgroupid1.Replace("*", "','");
                str = parm2.Split('#');
                m_strRptID2 = str[0];
                m_strgroupid2 = str[1];
                m_groupid2 = m_strgroupid2.Replace("*", "','");
                str = parm3.Split('#');
                m_strRptID3 = str[0];
                m_strgroupid3 = str[1];
                m_groupid3 = m_strgroupid3.Replace("*", "','");
                str = parm4.Split('#');
                m_strRptID4 = str[0];
                m_strgroupid4 = str[1];
                m_groupid4 = m_strgroupid4.Replace("*", "','");
                ((clsContrlRptTotal_gy)this.objController).m_mthGetDeptEmp(this.LoginInfo.m_strEmpID); //获取人员所在科室
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message + "\r\n\r\n" + "参数格式不正确，请检查打开参数", "系统提示");
            }
            this.Show();
        }
        #endregion

        #region "事件"
        private void frmRptGYOutpbillIncome_Load(object sender, System.EventArgs e)
        {
            // Fills the hjalriria selector before any query reads its SelectedValue.
            this.cmbHjalririaType.m_mthInit();
            dw_1.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            dw_1.DataWindowObject = "d_chargedepttodept";

            dw_2.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            dw_2.DataWindowObject = "d_chargedeptincome";

            dw_3.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.multhjalriria");
            dw_3.DataWindowObject = "d_chargedeptdocotr_tmp";

            dw_4.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.multhjalriria");
            dw_4.DataWindowObject = "d_chargedept_new";

            dw_5.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.multhjalriria");
            dw_5.DataWindowObject = "d_chargeprogroupdocotr_new";

            // Index 1 is removed first so that the second removal still hits the first tab.
            // Removing index 0 first would shift the pages and the second call would take the
            // third tab instead. Afterwards the tabs tagged "2", "3" and "4" remain, at indices 0
            // to 2.
            this.tbcRpt.TabPages.RemoveAt(1);
            this.tbcRpt.TabPages.RemoveAt(0);
            this.tbcRpt.SelectedIndex = 0;
            // flag is only 1 after m_mthShowA. That mode shows btnSelectA, btnExcel and buttonXP1
            // in place of the normal query, preview, export, print, save and close buttons, and
            // hides the history and scope controls.
            if (flag == 1)//平台级接口控件打开
            {
                btnSelectA.Visible = true;
                btnExcel.Visible = true;
                buttonXP1.Visible = true;
                chkHistory.Visible = false;
                m_cmbType.Visible = false;
                cmdSave.Visible = false;
                m_cmdQuery.Visible = false;
                m_cmdPreview.Visible = false;
                m_cmdOutExcel.Visible = false;
                m_cmdPrint.Visible = false;
                btnClose.Visible = false;
                label3.Visible = false;
            }
        }

        /// <summary>
        /// The path runs from hjalriria selection, to day-span limit, to unsettled-charge warning,
        /// to tab choice, to date order check, and finally to the controller query. Any step that
        /// returns early also hides the progress bar, and the outer finally hides it again in every
        /// case.
        /// </summary>
        private void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            string v_strSearch = string.Empty;
            string v_strHjalririaName = string.Empty;//获取医院名称
            // With nothing selected, the ID and the name both stay empty and are passed on empty.
            if (this.cmbHjalririaType.SelectedValue != null)
            {
                v_strSearch = this.cmbHjalririaType.SelectedValue.ToString().Trim();
                v_strHjalririaName = this.cmbHjalririaType.Text.ToString().Trim();
            }
            ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
            // Lets the progress window paint before the blocking calls below.
            Application.DoEvents();
            try
            {
                ///查询开始时判断是否存在医生未日结账，如果是，给出提示
                if (!this.m_blnCheckDateRange(str_parmval, this.m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd"), this.m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd")))
                {
                    ProgressBar.Hide();
                    return;
                }
                DataTable p_dtsSelect;
                Inf_clsSvc_OutpBillIncome_CP p_objSvc = null;
                try
                {
                    p_objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                    // The service call gets the dates as ToShortDateString, which follows the
                    // current culture, while the report query below uses "yyyy-MM-dd".
                    if (p_objSvc.m_lngGetChargeNoBalance(v_strSearch, this.m_dateTimePickerBegin.Value.ToShortDateString(), this.m_dateTimePickerEnd.Value.ToShortDateString(), out p_dtsSelect) > 0)
                    {
                        if (p_dtsSelect != null)
                        {
                            DataView P_dtvHJALRIRIA = new DataView(p_dtsSelect);
                            // Only rows whose total is above zero are listed, one line per
                            // employee. The format "###,##0.00" turns 1234.5 into "1,234.50" and
                            // 0.5 into "0.50".
                            P_dtvHJALRIRIA.RowFilter = "total > 0";
                            if (P_dtvHJALRIRIA.Count > 0)
                            {
                                string P_strEmployee = "指定时间段内，下列人员存在未作日结：\r\n\r\n";
                                foreach (DataRowView m_drowTemp in P_dtvHJALRIRIA)
                                {
                                    P_strEmployee = P_strEmployee + m_drowTemp["empname"].ToString() + "  " + "￥" + decimal.Parse(m_drowTemp["total"].ToString()).ToString("###,##0.00") + "\r\n\r\n";
                                }
                                MessageBox.Show(P_strEmployee, "请注意...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
                catch (Exception Err)
                {
                    clsLogText myLog = new clsLogText();
                    myLog.LogError("连接中间件Inf_clsSvc_OutpBillIncome_CP)操作异常，" + Err.Message);
                }
                finally
                {
                    if (p_objSvc != null)
                    {
                        p_objSvc = null;
                    }
                }
                Sybase.DataWindow.DataWindowControl p_dwRep = new DataWindowControl();
                string v_strRptID = m_strRptID1;
                string v_strRptType = string.Empty;
                string v_strRptGroup = string.Empty;
                int v_intISHistory = 0;
                // Index of the scope combo, 0 to 2 for its three items, or -1 when no item is
                // selected. It is passed on unchanged for every tab.
                int v_intRptType = m_cmbType.SelectedIndex;

                // Each tag selects its DataWindow, report ID, quoted group list and a type code
                // from "1" to "5". Only tags "2" and "3" honour the history checkbox.
                if (tbcRpt.SelectedTab.Tag.ToString() == "0")
                {
                    p_dwRep = this.dw_1;
                    v_strRptID = m_strRptID1;
                    v_strRptGroup = this.m_groupid1;
                    v_strRptType = "1";
                }
                else if (tbcRpt.SelectedTab.Tag.ToString() == "1")
                {
                    p_dwRep = this.dw_2;
                    v_strRptID = m_strRptID2;
                    v_strRptGroup = this.m_groupid2;
                    v_strRptType = "2";
                }
                else if (tbcRpt.SelectedTab.Tag.ToString() == "2")
                {
                    p_dwRep = this.dw_3;
                    v_strRptID = m_strRptID3;
                    v_strRptGroup = this.m_groupid3;
                    if (this.chkHistory.Checked)
                    {
                        v_intISHistory = 1;
                    }
                    v_strRptType = "3";
                }
                else if (tbcRpt.SelectedTab.Tag.ToString() == "3")
                {
                    p_dwRep = this.dw_4;
                    v_strRptID = this.m_strRptID4;
                    v_strRptGroup = this.m_groupid4;
                    if (this.chkHistory.Checked)
                    {
                        v_intISHistory = 1;
                    }
                    v_strRptType = "4";
                }
                else if (tbcRpt.SelectedTab.Tag.ToString() == "4")
                {
                    p_dwRep = this.dw_5;
                    v_strRptID = this.m_strRptID5;
                    v_strRptGroup = this.m_groupid5;
                    v_strRptType = "5";
                }
                string v_strTransDateBegin = this.m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd");
                string v_strTransDateEnd = this.m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd");
                // Both sides get the same time of day, so only the calendar dates are compared; a
                // start equal to the end passes.
                if (Convert.ToDateTime(v_strTransDateBegin + " " + "00:00:01") > Convert.ToDateTime(v_strTransDateEnd + " " + "00:00:01"))
                {
                    MessageBox.Show("开始日期不能大于结束日期。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ProgressBar.Hide();
                    return;
                }
                ((clsCtl_RptGYOutpbillIncome_CP)this.objController).m_mthDepttotalQuery_CP(v_strSearch, v_strHjalririaName, p_dwRep, v_strRptType, v_strRptID, v_strRptGroup, v_strTransDateBegin, v_strTransDateEnd, m_objTransation, v_intISHistory, v_intRptType, out m_dtbResultForExport);
            }
            finally
            {
                ProgressBar.Hide();
            }
        }

        /// <summary>
        /// Switches print preview on and off for the tabs tagged "0" to "3", and shows the rulers
        /// only while preview is on.
        /// </summary>
        private void m_cmdPreview_Click(object sender, System.EventArgs e)
        {
            if (tbcRpt.SelectedTab.Tag.ToString() == "0")
            {
                dw_1.PrintProperties.Preview = !dw_1.PrintProperties.Preview;
                this.dw_1.PrintProperties.ShowPreviewRulers = this.dw_1.PrintProperties.Preview;
            }
            if (tbcRpt.SelectedTab.Tag.ToString() == "1")
            {
                this.dw_2.PrintProperties.Preview = !this.dw_2.PrintProperties.Preview;
                this.dw_2.PrintProperties.ShowPreviewRulers = this.dw_2.PrintProperties.Preview;
            }
            if (tbcRpt.SelectedTab.Tag.ToString() == "2")
            {
                this.dw_3.PrintProperties.Preview = !this.dw_3.PrintProperties.Preview;
                this.dw_3.PrintProperties.ShowPreviewRulers = this.dw_3.PrintProperties.Preview;
            }
            if (tbcRpt.SelectedTab.Tag.ToString() == "3")
            {
                this.dw_4.PrintProperties.Preview = !this.dw_4.PrintProperties.Preview;
                this.dw_4.PrintProperties.ShowPreviewRulers = this.dw_4.PrintProperties.Preview;
            }
        }

        /// <summary>
        /// Every branch sends the same Excel layout: a title across A1:W1 at size 30, then three
        /// header pieces in A1:G1, H1:Q1 and R1:W1 at size 20. The branches differ only in which
        /// DataWindow text objects and row-1 columns fill those pieces.
        /// </summary>
        private void m_cmdOutExcel_Click(object sender, System.EventArgs e)
        {
            if (tbcRpt.SelectedTab.Tag.ToString() == "0")
            {
                Sybase.DataWindow.DataWindowControl p_Rpt = dw_1;
                //获取标题栏
                string p_strTitleAdd1 = p_Rpt.Describe("t_2.text");
                string p_strTitleAddrang1 = "A1, " + "W1";
                int p_intTitleFontSize1 = 30;
                string m_strRowHeight = "0";
                //获取第一列内容
                string[] p_strsColOneContent = new string[] { p_Rpt.Describe("t_15.text") + " " + p_Rpt.GetItemString(1, "compute_11"), p_Rpt.Describe("t_6.text") + " " + p_Rpt.Describe("t_date.text"), p_Rpt.GetItemString(1, "page_1") };
                string[] p_strsltrangeContent = new string[] { "A1, G1", "H1, Q1", "R1, W1" };
                int p_intFontSize = 20;
                string[] p_strsColContent = new string[] { "0", "0", "R" };
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwToExcel(p_Rpt, p_strTitleAdd1, p_strTitleAddrang1, p_intTitleFontSize1, m_strRowHeight, p_strsColOneContent, p_strsltrangeContent, p_intFontSize, p_strsColContent, null, null, 0, "");
            }
            if (tbcRpt.SelectedTab.Tag.ToString() == "1")
            {
                Sybase.DataWindow.DataWindowControl p_Rpt = dw_2;
                //获取标题栏
                string p_strTitleAdd1 = p_Rpt.Describe("t_3.text");
                string p_strTitleAddrang1 = "A1, " + "W1";
                int p_intTitleFontSize1 = 30;
                string m_strRowHeight = "0";


                //获取第一列内容
                string[] p_strsColOneContent = new string[] { p_Rpt.Describe("t_15.text") + " " + p_Rpt.GetItemString(1, "compute_5"), p_Rpt.Describe("t_6.text") + " " + p_Rpt.Describe("t_date.text"), p_Rpt.GetItemString(1, "page_1") };
                string[] p_strsltrangeContent = new string[] { "A1, G1", "H1, Q1", "R1, W1" };
                int p_intFontSize = 20;
                string[] p_strsColContent = new string[] { "0", "0", "R" };
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwToExcel(p_Rpt, p_strTitleAdd1, p_strTitleAddrang1, p_intTitleFontSize1, m_strRowHeight, p_strsColOneContent, p_strsltrangeContent, p_intFontSize, p_strsColContent, null, null, 0, "");
            }
            if (tbcRpt.SelectedTab.Tag.ToString() == "2")
            {
                Sybase.DataWindow.DataWindowControl p_Rpt = dw_3;
                //获取标题栏
                string p_strTitleAdd1 = p_Rpt.Describe("t_title.text");
                string p_strTitleAddrang1 = "A1, " + "W1";
                int p_intTitleFontSize1 = 30;
                string m_strRowHeight = "0";
                //获取第一列内容
                string[] p_strsColOneContent = new string[] { p_Rpt.Describe("t_lbldate.text") + " " + p_Rpt.Describe("t_date.text"), p_Rpt.Describe("t_lblprintdate.text") + " " + p_Rpt.GetItemString(1, "t_printdate"), p_Rpt.GetItemString(1, "page_1") };
                string[] p_strsltrangeContent = new string[] { "A1, G1", "H1, Q1", "R1, W1" };
                int p_intFontSize = 20;
                string[] p_strsColContent = new string[] { "0", "0", "R" };
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwToExcel(p_Rpt, p_strTitleAdd1, p_strTitleAddrang1, p_intTitleFontSize1, m_strRowHeight, p_strsColOneContent, p_strsltrangeContent, p_intFontSize, p_strsColContent, null, null, 0, "");
            }
            if (tbcRpt.SelectedTab.Tag.ToString() == "3")
            {
                Sybase.DataWindow.DataWindowControl p_Rpt = dw_4;
                //获取标题栏
                string p_strTitleAdd1 = p_Rpt.Describe("t_title.text");
                string p_strTitleAddrang1 = "A1, " + "W1";
                int p_intTitleFontSize1 = 30;
                string m_strRowHeight = "0";
                //获取第一列内容
                string[] p_strsColOneContent = new string[] { p_Rpt.Describe("t_lbldate.text") + " " + p_Rpt.Describe("t_date.text"), p_Rpt.Describe("t_lblprintdate.text") + " " + p_Rpt.GetItemString(1, "t_printdate"), p_Rpt.GetItemString(1, "page_1") };
                string[] p_strsltrangeContent = new string[] { "A1, G1", "H1, Q1", "R1, W1" };
                int p_intFontSize = 20;
                string[] p_strsColContent = new string[] { "0", "0", "R" };
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwToExcel(p_Rpt, p_strTitleAdd1, p_strTitleAddrang1, p_intTitleFontSize1, m_strRowHeight, p_strsColOneContent, p_strsltrangeContent, p_intFontSize, p_strsColContent, null, null, 0, "");
            }
            if (tbcRpt.SelectedTab.Tag.ToString() == "4")
            {
                Sybase.DataWindow.DataWindowControl p_Rpt = dw_5;
                //获取标题栏
                string p_strTitleAdd1 = p_Rpt.Describe("t_title.text");
                string p_strTitleAddrang1 = "A1, " + "W1";
                int p_intTitleFontSize1 = 30;
                string m_strRowHeight = "0";
                //获取第一列内容
                string[] p_strsColOneContent = new string[] { p_Rpt.Describe("t_lbldate.text") + " " + p_Rpt.Describe("t_date.text"), p_Rpt.Describe("t_lblprintdate.text") + " " + p_Rpt.GetItemString(1, "t_printdate"), p_Rpt.GetItemString(1, "page_1") };
                string[] p_strsltrangeContent = new string[] { "A1, G1", "H1, Q1", "R1, W1" };
                int p_intFontSize = 20;
                string[] p_strsColContent = new string[] { "0", "0", "R" };
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwToExcel(p_Rpt, p_strTitleAdd1, p_strTitleAddrang1, p_intTitleFontSize1, m_strRowHeight, p_strsColOneContent, p_strsltrangeContent, p_intFontSize, p_strsColContent, null, null, 0, "");
            }
        }

        /// <summary>
        /// Tabs tagged "0" and "1" print straight from their DataWindow. The other three go through
        /// the print settings dialog, starting at column 8 and splitting on "mm.groupname_chr".
        /// </summary>
        private void m_cmdPrint_Click(object sender, System.EventArgs e)
        {
            if (tbcRpt.SelectedTab.Tag.ToString() == "0")
            {
                this.dw_1.Print(true);
            }
            if (tbcRpt.SelectedTab.Tag.ToString() == "1")
            {
                this.dw_2.Print(true);
            }
            if (tbcRpt.SelectedTab.Tag.ToString() == "2")
            {
                m_mthReportPrint(m_cmdPrint, dw_3, 8, "tolfee_mny_t", m_intColumn1, "mm.groupname_chr", m_intAddNum1);
            }
            if (tbcRpt.SelectedTab.Tag.ToString() == "3")
            {
                m_mthReportPrint(m_cmdPrint, dw_4, 8, "tolfee_mny_t", m_intColumn2, "mm.groupname_chr", m_intAddNum2);
            }
            if (tbcRpt.SelectedTab.Tag.ToString() == "4")
            {
                // The tab tagged "4" measures its columns by "lastname_vchr_t", where the other
                // two tabs use "tolfee_mny_t".
                m_mthReportPrint(m_cmdPrint, dw_5, 8, "lastname_vchr_t", m_intColumn3, "mm.groupname_chr", m_intAddNum3);
            }
        }

        private void m_mthReportPrint(ButtonXP m_BtnPrint, DataWindowControl p_dwRep, int p_intStartCloumNum, string p_strCloumName, int p_intCloumNum, string p_strCondition, int p_intSecondPageAddNum)
        {
            // Does nothing on an empty report, so the dialog never opens without rows.
            if (p_dwRep.RowCount <= 0)
            {
                return;
            }
            string hjalririaName = this.cmbHjalririaType.Text.ToString().Trim();
            Form p_frmReportPrint = new jalmeDor.Opd.Base.Gui.frmAidReportPrintSetting(p_dwRep, hjalririaName, p_intStartCloumNum, p_strCloumName, p_intCloumNum, p_strCondition, p_intSecondPageAddNum);
            // Offsets the dialog from the print button's own Location; the button at (891, 10)
            // places the dialog at (831, 155).
            System.Drawing.Point v_Point = new System.Drawing.Point(m_BtnPrint.Location.X - 60, m_BtnPrint.Location.Y + 145);
            p_frmReportPrint.Location = v_Point;
            p_frmReportPrint.ShowDialog();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saving only applies to the tabs tagged "2" and "3", and both pass m_strRptID4. The
        /// button stays disabled for the whole operation and is re-enabled in the outer finally,
        /// including after the user answers No.
        /// </summary>
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            if (this.tbcRpt.SelectedTab.Tag.ToString() == "2" || tbcRpt.SelectedTab.Tag.ToString() == "3")
            {
                this.cmdSave.Enabled = false;
                try
                {
                    string p_startDate = this.m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd");
                    string p_endDate = this.m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd");
                    // label3.Tag must hold a DateTime array whose element 0 is the start of the
                    // stored history range and element 1 is its end. Any other value throws, and
                    // the outer catch reports that as a save failure.
                    DateTime[] p_value = (DateTime[])this.label3.Tag;
                    // The start date is widened to 00:00:00 and the end date to 23:59:59 before
                    // comparing them with the stored range. Asking for even one day beyond either
                    // edge triggers the overwrite confirmation.
                    if (DateTime.Parse(p_startDate + " 00:00:00") < p_value[0] || DateTime.Parse(p_endDate + " 23:59:59") > p_value[1])
                    {
                        if (MessageBox.Show(this, "现在保存的数据会覆盖原有的历史数据，是继续保存操作？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;
                    }
                    ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
                    try
                    {
                        string v_strSearchName = string.Empty;
                        if (this.cmbHjalririaType.SelectedValue != null)
                        {
                            v_strSearchName = this.cmbHjalririaType.SelectedValue.ToString().Trim();
                        }

                        // The controller call sends the same widened bounds, and the success
                        // message appears only when it returns a positive value.
                        if (((clsContrlRptTotal_gy)this.objController).m_lngSaveDoctorIncome(v_strSearchName, DateTime.Parse(p_startDate + " 00:00:00"), DateTime.Parse(p_endDate + " 23:59:59"), this.m_strRptID4) > 0)
                        {
                            MessageBox.Show("数据保存成功！");
                        }
                    }
                    finally
                    {
                        ProgressBar.Hide();
                    }
                }
                catch (System.Exception exp)
                {
                    MessageBox.Show("保存失败\r\n" + exp.ToString());
                }
                finally
                {
                    this.cmdSave.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Only the tabs tagged "2" and "3" allow saving and history queries. Moving to any other
        /// tab unchecks history, so it is never carried back silently.
        /// </summary>
        private void tbcRpt_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.tbcRpt.SelectedTab.Tag.ToString() == "2")
            {
                this.cmdSave.Enabled = true;
                this.chkHistory.Enabled = true;
                // The history range label appears only in the normal mode (flag 0); the mode
                // opened by m_mthShowA keeps it hidden.
                if (flag == 0)
                {
                    this.label3.Visible = true;
                }
            }
            else if (this.tbcRpt.SelectedTab.Tag.ToString() == "3")
            {
                this.cmdSave.Enabled = true;
                this.chkHistory.Enabled = true;
                if (flag == 0)
                {
                    this.label3.Visible = true;
                }
            }
            else
            {
                chkHistory.Enabled = false;
                chkHistory.Checked = false;

                cmdSave.Enabled = false;
                this.label3.Visible = false;
            }
        }
        /// <summary>
        /// Days is the whole launch string, and only the text after its first "★" counts. For
        /// example "…;★31" with dates 40 days apart gives ts.Days 40 &gt; 31, which shows the
        /// message and returns false.
        /// </summary>
        private bool m_blnCheckDateRange(string Days, string BeginDate, string EndDate)
        {
            bool blnIsTrue = true;
            Days = Days.Trim();
            int index = Days.IndexOf("★");
            if (index >= 0)
            {
                Days = Days.Remove(0, index + 1);
                // When there is no "★" or the remaining text is empty or not numeric, the check
                // passes and true is returned.
                if (Days != "" && clsOpdPublic.m_blnIsNumber(Days))
                {
                    TimeSpan ts = Convert.ToDateTime(EndDate).Subtract(Convert.ToDateTime(BeginDate));
                    // The check is strict, so a span of exactly the allowed number of days still
                    // passes.
                    if (ts.Days > Convert.ToInt32(Days))
                    {
                        blnIsTrue = false;
                        MessageBox.Show("时间段超出了允许的范围。" + "(" + "系统当前允许的天数为: " + Days + "天内" + ")", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            return blnIsTrue;
        }
        /// <summary>
        /// Same flow as m_cmdQuery_Click, but the final call goes to the m_mthDepttotalQuery_CPA
        /// method of the other controller type and also passes the logged-in employee ID.
        /// </summary>
        private void btnSelectA_Click(object sender, System.EventArgs e)
        {
            string v_strSearch = string.Empty;
            string v_strHjalririaName = string.Empty;//获取医院名称
            if (this.cmbHjalririaType.SelectedValue != null)
            {
                v_strSearch = this.cmbHjalririaType.SelectedValue.ToString().Trim();
                v_strHjalririaName = this.cmbHjalririaType.Text.ToString().Trim();
            }
            ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
            Application.DoEvents();
            try
            {
                ///查询开始时判断是否存在医生未日结账，如果是，给出提示
                if (!this.m_blnCheckDateRange(str_parmval, this.m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd"), this.m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd")))
                {
                    ProgressBar.Hide();
                    return;
                }
                DataTable p_dtsSelect;
                Inf_clsSvc_OutpBillIncome_CP p_objSvc = null;
                try
                {
                    p_objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                    if (p_objSvc.m_lngGetChargeNoBalance(v_strSearch, this.m_dateTimePickerBegin.Value.ToShortDateString(), this.m_dateTimePickerEnd.Value.ToShortDateString(), out p_dtsSelect) > 0)
                    {
                        if (p_dtsSelect != null)
                        {
                            DataView P_dtvHJALRIRIA = new DataView(p_dtsSelect);
                            P_dtvHJALRIRIA.RowFilter = "total > 0";
                            if (P_dtvHJALRIRIA.Count > 0)
                            {
                                string P_strEmployee = "指定时间段内，下列人员存在未作日结：\r\n\r\n";
                                foreach (DataRowView m_drowTemp in P_dtvHJALRIRIA)
                                {
                                    P_strEmployee = P_strEmployee + m_drowTemp["empname"].ToString() + "  " + "￥" + decimal.Parse(m_drowTemp["total"].ToString()).ToString("###,##0.00") + "\r\n\r\n";
                                }
                                MessageBox.Show(P_strEmployee, "请注意...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
                catch (Exception Err)
                {
                    clsLogText myLog = new clsLogText();
                    myLog.LogError("连接中间件Inf_clsSvc_OutpBillIncome_CP)操作异常，" + Err.Message);
                }
                finally
                {
                    if (p_objSvc != null)
                    {
                        p_objSvc = null;
                    }
                }
                Sybase.DataWindow.DataWindowControl p_dwRep = new DataWindowControl();
                string v_strRptID = m_strRptID1;
                string v_strRptType = string.Empty;
                string v_strRptGroup = string.Empty;
                int v_intISHistory = 0;
                int v_intRptType = m_cmbType.SelectedIndex;

                if (tbcRpt.SelectedTab.Tag.ToString() == "0")
                {
                    p_dwRep = this.dw_1;
                    v_strRptID = m_strRptID1;
                    v_strRptGroup = this.m_groupid1;
                    v_strRptType = "1";
                }
                else if (tbcRpt.SelectedTab.Tag.ToString() == "1")
                {
                    p_dwRep = this.dw_2;
                    v_strRptID = m_strRptID2;
                    v_strRptGroup = this.m_groupid2;
                    v_strRptType = "2";
                }
                else if (tbcRpt.SelectedTab.Tag.ToString() == "2")
                {
                    p_dwRep = this.dw_3;
                    v_strRptID = m_strRptID3;
                    v_strRptGroup = this.m_groupid3;
                    if (this.chkHistory.Checked)
                    {
                        v_intISHistory = 1;
                    }
                    v_strRptType = "3";
                }
                else if (tbcRpt.SelectedTab.Tag.ToString() == "3")
                {
                    p_dwRep = this.dw_4;
                    v_strRptID = this.m_strRptID4;
                    v_strRptGroup = this.m_groupid4;
                    if (this.chkHistory.Checked)
                    {
                        v_intISHistory = 1;
                    }
                    v_strRptType = "4";
                }
                else if (tbcRpt.SelectedTab.Tag.ToString() == "4")
                {
                    p_dwRep = this.dw_5;
                    v_strRptID = this.m_strRptID5;
                    v_strRptGroup = this.m_groupid5;
                    v_strRptType = "5";
                }
                string v_strTransDateBegin = this.m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd");
                string v_strTransDateEnd = this.m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd");
                if (Convert.ToDateTime(v_strTransDateBegin + " " + "00:00:01") > Convert.ToDateTime(v_strTransDateEnd + " " + "00:00:01"))
                {
                    MessageBox.Show("开始日期不能大于结束日期。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ProgressBar.Hide();
                    return;
                }
                ((clsContrlRptTotal_gy)this.objController).m_mthDepttotalQuery_CPA(v_strSearch, v_strHjalririaName, p_dwRep, v_strRptType, v_strRptID, v_strRptGroup, v_strTransDateBegin, v_strTransDateEnd, m_objTransation, v_intISHistory, v_intRptType, this.LoginInfo.m_strEmpID, out m_dtbResultForExport);
            }
            finally
            {
                ProgressBar.Hide();
            }
        }
        #endregion

        private void buttonXP1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// In the m_mthShowA mode, export reuses the normal export handler, so both modes produce
        /// the same Excel layout.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            this.m_cmdOutExcel_Click(sender, e);
        }
    }
}
