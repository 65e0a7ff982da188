/*
 * Drives a multi-report form for outpatient income statistics, with a radio button for each
 * report. The opening call, m_mthShow or m_mthShowByEmployee, parses the per-report ids and group
 * lists into fields before the form is shown. btnQuery_Click then hands the selected report's id,
 * group list and date range to the controller, which fills the DataWindow and returns a DataTable
 * kept for text export. Each radio button swaps the DataWindow object, and the button for the
 * department report also loads the stored history range used by cmdSave_Click. Export picks an
 * Excel layout per report; the by-doctor report offers Excel or text through a context menu.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;


using jalmeDor;
using Sybase.DataWindow;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmRptDoctorShare : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        /// <summary>
        /// Database transaction for the DataWindow, opened in frmRptDoctorShare_Load and passed to
        /// every query.
        /// </summary>
        Sybase.DataWindow.Transaction m_objTransation;
        /// <summary>
        /// Filled through the out parameter of the query call in btnQuery_Click and read by the
        /// text export; it stays null until a query has run.
        /// </summary>
        internal DataTable m_dtbResultForExport;
        #region 变量定义
         
        /// <summary>
        /// Report ids, one per radio button in order; they stay empty when the opening parameter
        /// supplies fewer segments.
        /// </summary>
        string m_strRptID1 = string.Empty;
        string m_strRptID2 = string.Empty;
        string m_strRptID3 = string.Empty;
        string m_strRptID4 = string.Empty;
        string m_strRptID5 = string.Empty;
        /// <summary>
        /// Whole opening parameter string, kept so btnQuery_Click can pass it to the date-range
        /// check.
        /// </summary>
        string str_parmval = "";
        /// <summary>
        /// Raw group lists as given in the parameter, where '*' separates the ids.
        /// </summary>
        string m_strgroupid1 = string.Empty;
        string m_strgroupid2 = string.Empty;
        string m_strgroupid3 = string.Empty;
        string m_strgroupid4 = string.Empty;
        string m_strgroupid5 = string.Empty;

        /// <summary>
        /// Group lists rewritten with "','" in place of each '*', e.g. "10*20" becomes "10','20";
        /// these are the values sent to the query.
        /// </summary>
        string m_groupid1 = string.Empty;
        string m_groupid2 = string.Empty;
        string m_groupid3 = string.Empty;
        string m_groupid4 = string.Empty;
        string m_groupid5 = string.Empty;

        /// <summary>
        /// Defaults apply until m_mthShow parses the caller's values.
        /// </summary>
        int m_intColumn1 = 14;
        int m_intColumn2 = 14;
        int m_intColumn3 = 14;
        int m_intAddNum1 = 3;
        int m_intAddNum2 = 3;
        int m_intAddNum3 = 3;
        #endregion
        /// <summary>
        /// 初始化
        /// </summary> 
        public frmRptDoctorShare()
          {            
            InitializeComponent();
        }
        /// <summary>
        /// Other methods cast objController to clsContrlRptTotal_gy, so the controller created here
        /// must stay that type.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsContrlRptTotal_gy();
        }
        private void frmRptDoctorShare_Load(object sender, System.EventArgs e)
        {
            // Radio button 1 is checked by default in the designer, so the object loaded here is
            // the same one its handler would set.
            LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            DataWindowObject = "d_chargedepttodept";
            m_objTransation = jalmeDor.Base.Rpt.Gui.clsRptTransaction.m_objGetDwcTransaction();
            // The transaction is connected and bound only when one is returned; otherwise the
            // DataWindow has no transaction.
            if (m_objTransation != null)
            {
                m_objTransation.Connect();
                DataWindowControl.SetTransaction(m_objTransation);
            }
        }
        /// <summary>
        /// ParmVal holds ';'-separated "reportId#groupIds" segments in radio-button order, e.g.
        /// "R1#10*20;R2#30;R3#40;R4#50" sets four reports and leaves the fifth empty. Each segment
        /// needs a '#', since index [1] of the split throws when it is missing. The six numeric
        /// strings go through int.Parse, which throws on text that is not a number, and the form is
        /// shown only after parsing succeeds.
        /// </summary>
        public void  m_mthShow(string ParmVal, string p_intColumn1, string p_intColumn2, string p_intColumn3,string p_intAddNum1, string p_intAddNum2, string p_intAddNum3)
        {
            str_parmval = ParmVal;
            string[] strAry=ParmVal.Split(';');
            // With fewer than four segments no ids are read and every report id stays empty; a
            // fifth segment is optional.
            if (strAry.Length >= 4)
            {
                m_strRptID1 = strAry[0].Split('#')[0];
                m_strgroupid1 = strAry[0].Split('#')[1];
                m_strRptID2 = strAry[1].Split('#')[0];
                m_strgroupid2 = strAry[1].Split('#')[1];
                m_strRptID3 = strAry[2].Split('#')[0];
                m_strgroupid3 = strAry[2].Split('#')[1];
                m_strRptID4 = strAry[3].Split('#')[0];
                m_strgroupid4 = strAry[3].Split('#')[1];
                if (strAry.Length >= 5)
                {
                    m_strRptID5 = strAry[4].Split('#')[0];
                    m_strgroupid5 = strAry[4].Split('#')[1];
                }
             }
            // These run even when no segment was parsed, turning empty strings into empty strings.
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
        /// Each of the four parameters is one "reportId#groupIds" pair for reports 1 to 4; report 5
        /// is not set here.
        /// </summary>
        public void m_mthShowByEmployee(string parm1, string parm2, string parm3, string parm4)
        {
            #region 解析参数            
            string[] strAry = null;            
            // A malformed pair stops parsing at that point: fields already parsed keep their new
            // values, later ones keep their old ones, the department-employee lookup is skipped,
            // and the form is still shown after the message.
            try
            {		
                strAry = parm1.Split('#');
                m_strRptID1 = strAry[0];
                m_strgroupid1 = strAry[1];                 
                m_groupid1 = m_strgroupid1.Replace("*", "','");	

                strAry = parm2.Split('#');
                m_strRptID2 = strAry[0];
                m_strgroupid2 = strAry[1];              
                m_groupid2 = m_strgroupid2.Replace("*", "','");	

                strAry = parm3.Split('#');
                m_strRptID3 = strAry[0];
                m_strgroupid3 = strAry[1];           
                m_groupid3 = m_strgroupid3.Replace("*", "','");	

                
                strAry = parm4.Split('#');
                m_strRptID4 = strAry[0];
                m_strgroupid4 = strAry[1];               
                m_groupid4 = m_strgroupid4.Replace("*", "','");

                ((clsContrlRptTotal_gy)objController).m_mthGetDeptEmp(LoginInfo.m_strEmpID);
                             	
            }
            catch(Exception ex)
            {
                    MessageBox.Show(ex.Message  + "\r\n\r\n参数格式不正确，请检查打开参数", "系统提示");
            }
            #endregion 可以解析成过程的参数
            this.Show();
        }

        #region 查询 Click 处理 1
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // The date range is first checked against the opening parameter string; when the check
            // fails the query is abandoned before anything else runs.
            if (!jalmeDor.Opd.Base.Gui.clsOpdPublic.m_blnCheckDateRange(str_parmval,m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd"), m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd")))
            {
                return;
            }
            clsCtl_DoctorShare  cld=new clsCtl_DoctorShare();            
            // The dates go out in the machine's short date format here, while the report query
            // below uses yyyy-MM-dd.
            cld.m_mthShowChargeNoBalance(LoginInfo.m_strHjalririaId,m_dateTimePickerBegin.Value.ToShortDateString() ,m_dateTimePickerEnd.Value.ToShortDateString());
           
            // Report 1 values are the fallback when no radio button matches.
            string strRptId = m_strRptID1;
            string strReportType = string.Empty;
            string m_strgroupid = string.Empty;           
            int l_intHistory = 0;
            // Index meaning: 0 is the whole hjalriria, 1 outpatient, 2 inpatient.
            int l_intIfQueryByDoctor = m_cmbType.SelectedIndex;// 0全部、1 门诊、2 住院

            // Report type codes sent to the controller: buttons 1, 2, 4 and 5 send "1", "2", "4"
            // and "5", while button 3 sends "6". Only buttons 3 and 4 pass the history flag.
            if (radioButton1.Checked)
            {         
                strRptId = m_strRptID1;               
                m_strgroupid = m_groupid1;               
                strReportType = "1";
            }
            else if (radioButton2.Checked)
            {      
                strRptId = m_strRptID2;       
                m_strgroupid = m_groupid2;
                strReportType = "2";
             }
            else if (radioButton3.Checked)
            {
                strRptId = m_strRptID3;
                m_strgroupid = m_groupid3;

                if (chkHistory.Checked) { l_intHistory = 1; }// 按历史平分点数
                strReportType = "6";
            }
            else if (radioButton4.Checked)
            {
                strRptId = m_strRptID4;
                m_strgroupid = m_groupid4;
                if (chkHistory.Checked) { l_intHistory = 1; }// 按历史平分点数
                strReportType = "4";
           }
            else if (radioButton5.Checked)
            {
                strRptId = m_strRptID5;
                m_strgroupid = m_groupid5; ;
                strReportType = "5";
            }
            string strBeginDate=m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd");
            string strEndDate = m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd");
            // Both dates get the same time of day, so only the day is compared; the same day for
            // begin and end is accepted.
            if (System.Convert.ToDateTime(strBeginDate + " 00:00:01") > System.Convert.ToDateTime(strEndDate + " 00:00:01"))
            {
                System.Windows.Forms.MessageBox.Show("开始日期不能大于结束日期。", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
           
            // The controller fills DataWindowControl and hands back the result table in
            // m_dtbResultForExport for the text export.
            string strHjalririaName = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_strGetHjalririaName(LoginInfo.m_strHjalririaId);
             ((clsContrlRptTotal_gy)objController).m_mthDepttotalQuery_CP(LoginInfo.m_strHjalririaId, strHjalririaName,
                 DataWindowControl, strReportType, strRptId, m_strgroupid, strBeginDate, strEndDate, this.m_objTransation, l_intHistory, l_intIfQueryByDoctor,out this.m_dtbResultForExport);
        }
        #endregion
        /// <summary>
        /// 保存历史数据
        /// </summary>       
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            // Saving runs only for reports 3 and 4; for any other report the click does nothing.
            if (radioButton3.Checked || radioButton4.Checked)
            {
                // The button stays disabled for the whole save; the finally block re-enables it
                // and hides the progress bar, also after the early return when the user declines.
                this.cmdSave.Enabled = false;
                try
                {
                    string strSaveBegDate = m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd");
                    string strSaveEndDate = m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd");

                    // The [start, end] range of stored history, placed in the label's Tag by
                    // radioButton4_CheckedChanged.
                    DateTime[] dtmHistoryTime = (DateTime[])this.label3.Tag; ;
                    // Confirmation is asked only when the chosen days reach outside the stored
                    // range, e.g. stored days 5 to 20 and a save of days 3 to 10 starts before day
                    // 5 and so prompts.
                    if (DateTime.Parse(strSaveBegDate + " 00:00:00") < dtmHistoryTime[0]
                      || DateTime.Parse(strSaveEndDate + " 23:59:59") > dtmHistoryTime[1])
                    {
                        if (MessageBox.Show(this, "现在保存的数据会覆盖原有的历史数据，是继续保存操作？",
                            "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在保存数据信息，请稍候...");


                    // The begin day starts at 00:00:00 and the end day ends at 23:59:59, so whole
                    // days are saved. The report 4 id is sent whichever of the two reports is
                    // checked, and success is shown only for a result greater than zero.
                    if (((clsContrlRptTotal_gy)objController).m_lngSaveDoctorIncome(LoginInfo.m_strHjalririaId,
                        DateTime.Parse(strSaveBegDate + " 00:00:00"), DateTime.Parse(strSaveEndDate + " 23:59:59"), m_strRptID4) > 0)
                    {
                        MessageBox.Show("数据保存成功！");
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show("保存失败\r\n" + ex.ToString());
                }
                finally
                {
                    jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                    this.cmdSave.Enabled = true;
                }
            }
        }
        #region 报表类型选择触发的处理
        /// <summary>
        /// The report handlers do not test Checked, so each runs both for the button being cleared
        /// and for the one being set. Each hides the export menu, reloads the library list and
        /// switches the DataWindow object; all but the report 4 handler also disable and clear the
        /// history controls.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            this.contextMenuStrip1.Hide();
            LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            DataWindowObject = null;
            DataWindowObject = "d_chargedepttodept";
            this.chkHistory.Enabled = false;
            this.chkHistory.Checked = false;
            this.cmdSave.Enabled = false;
            this.label3.Visible = false;
        }
        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            this.contextMenuStrip1.Hide();
          LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
          DataWindowObject = null;
          DataWindowObject = "d_chargedeptincome";
          this.chkHistory.Enabled = false;
          this.chkHistory.Checked = false;
          this.cmdSave.Enabled = false;
          this.label3.Visible = false;
        }
        private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
            this.contextMenuStrip1.Hide();
          LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
          DataWindowObject = null;
          DataWindowObject = "d_doctorshare";
          this.chkHistory.Enabled = false;
          this.chkHistory.Checked = false;
          this.cmdSave.Enabled = false;
          this.label3.Visible = false;
        }
        /// <summary>
        /// Only this report enables saving and the history option, and it shows the stored history
        /// range.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
        {
            this.contextMenuStrip1.Hide();
          LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
          DataWindowObject = null;
          DataWindowObject = "d_chargedept_new";
          this.cmdSave.Enabled = true;
          this.chkHistory.Enabled=true;
          this.label3.Visible=true;

          // The returned array is indexed [0] and [1] as start and end; it is also kept in
          // label3's Tag for cmdSave_Click to compare against.
          DateTime[] dtmHistoryTime= ((clsContrlRptTotal_gy)this.objController).m_dtmGetDeptIncome_historyTime(LoginInfo.m_strHjalririaId);
          label3.Text = "历史数据查询范围：" + dtmHistoryTime[0].ToShortDateString() + "~" + dtmHistoryTime[1].ToShortDateString();
          this.label3.Tag = dtmHistoryTime;
        }
        private void radioButton5_CheckedChanged(object sender, System.EventArgs e)
        {
            this.contextMenuStrip1.Hide();
            LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            DataWindowObject = null;
            DataWindowObject = "d_chargeprogroupdocotr_new";
            this.chkHistory.Enabled = false;
            this.chkHistory.Checked = false;
            this.cmdSave.Enabled = false;
            this.label3.Visible = false;
        }

        #endregion

        /// <summary>
        /// Writes every row of the table as one text line in the system default encoding, replacing
        /// any existing file. Columns 0 and 1 are wrapped in double quotes and followed by a comma,
        /// other columns before the last are appended as they are, and the last column ends the
        /// line; e.g. a row A, B, C, D is written as "A","B",CD. A table with no rows gives a file
        /// holding only a line break.
        /// </summary>
        private bool ExportToTxt(DataTable table, string fullName)
        {
            // Holds the longest text length found in each column.
            int[] arrMaxLen = new int[table.Columns.Count];
            FileStream fs = new FileStream(fullName, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < table.Columns.Count; i++)
            {
                int mm = 0, k = 0;
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    if (mm < table.Rows[j][i].ToString().Length)
                    {
                        mm = table.Rows[j][i].ToString().Length;
                    }
                }
                arrMaxLen[i] = mm;
            }

            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    string temp = table.Rows[i][j].ToString();
                    int nLen = temp.Length;
                    int nPadLen = arrMaxLen[j];

                    if (j == table.Columns.Count - 1)
                    {
                        sb.AppendLine(temp);
                    }
                    else
                    {
                        if (j == 0 || j == 1)
                        {
                            temp = "\"" + temp + "\",";
                        }  
                        sb.Append(temp);
                    }
                }
            }

            // All lines are built in memory first and written in one call, followed by one more
            // line break.
            sw.WriteLine(sb.ToString());

            sw.Close();
            fs.Close();

            // Returns true once the file is closed; an exception from opening or writing the file
            // goes to the caller instead.
            return true;
        }

        #region 导出Excel数据
        /// <summary>
        /// The Excel layouts share a title across A1:W1 and three header cells over A1:G1, H1:Q1
        /// and R1:W1. Header values read with GetItemString come from row 1, so the DataWindow
        /// needs at least one row before export.
        /// </summary>
        private void frmRptDoctorShare_Export_Click(object sender, EventArgs e)
        {
            if (radioButton1.Checked)//收门诊科室经济收入统计表(门诊二)－收入统计
            {
                DataWindowControl m_dwc = DataWindowControl;
                string title = m_dwc.Describe("t_2.text");
                string cells = "A1, W1";
                int rowHeight=  30;
                string fixColumns="0";

                string[] headerText={m_dwc.Describe("t_15.text")+" "
                                                +m_dwc.GetItemString(1,"compute_11"), 
                                      m_dwc.Describe("t_6.text")+" "
                                                +m_dwc.Describe("t_date.text"),
                                      m_dwc.GetItemString(1,"page_1")};
                string[] headerCells={"A1, G1","H1, Q1","R1, W1"};
                int headerRowHeight=20;
                string[] headerAlign={"0", "0", "R"};
		
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwToExcel(m_dwc, title, cells, rowHeight, fixColumns, headerText, headerCells, headerRowHeight, headerAlign, null, null, 0, "");
            }
            else if (radioButton2.Checked)//医生门诊收入统计表
            {
                DataWindowControl m_dwc = DataWindowControl;
                string title = m_dwc.Describe("t_3.text");
                string cells = "A1, W1";
                int rowHeight = 30;
                string fixColumns = "0";

                string[] headerText={m_dwc.Describe("t_15.text")+" "
                                                +m_dwc.GetItemString(1,"compute_5"), 
                                      m_dwc.Describe("t_6.text")+" "
                                                +m_dwc.Describe("t_date.text"),
                                      m_dwc.GetItemString(1,"page_1")};
                string[] headerCells={"A1, G1","H1, Q1","R1, W1"};
                int headerRowHeight=20;
                string[] headerAlign={"0", "0", "R"};
		
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwToExcel(m_dwc, title, cells, rowHeight, fixColumns, headerText, headerCells, headerRowHeight, headerAlign, null, null, 0, "");
            }
            // Report 3 does not export at once but shows the format menu at the cursor; its items
            // call the handlers below.
            if (radioButton3.Checked)//室门诊收入统计表(按医生)－收入统计
            {
                // The menu is hidden again whenever the report selection changes.
                contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
            }
            if (radioButton4.Checked)//门诊收入统计表(按科室)
            {
                DataWindowControl m_dwc = DataWindowControl;
                string title = m_dwc.Describe("t_title.text");
                string cells = "A1, W1";
                int rowHeight = 30;
                string fixColumns = "0";

                string[] headerText={m_dwc.Describe("t_lbldate.text")+" "
                                                +m_dwc.Describe("t_date.text"), 
                                      m_dwc.Describe("t_lblprintdate.text")+" "
                                                +m_dwc.GetItemString(1,"t_printdate"),
                                      m_dwc.GetItemString(1,"page_1")};
                string[] headerCells={"A1, G1","H1, Q1","R1, W1"};
                int headerRowHeight=20;
                string[] headerAlign={"0", "0", "R"};
		
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwToExcel(m_dwc, title, cells, rowHeight, fixColumns, headerText, headerCells, headerRowHeight, headerAlign, null, null, 0, "");
            }
            if (radioButton5.Checked)//门诊收入统计表(按专业组)
            {
                DataWindowControl m_dwc = DataWindowControl;
                string title = m_dwc.Describe("t_title.text");
                string cells = "A1, W1";
                int rowHeight = 30;
                string fixColumns = "0";

                string[] headerText={m_dwc.Describe("t_lbldate.text")+" "
                                                +m_dwc.Describe("t_date.text"), 
                                      m_dwc.Describe("t_lblprintdate.text")+" "
                                                +m_dwc.GetItemString(1,"t_printdate"),
                                      m_dwc.GetItemString(1,"page_1")};
                string[] headerCells={"A1, G1","H1, Q1","R1, W1"};
                int headerRowHeight=20;
                string[] headerAlign={"0", "0", "R"};
		
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwToExcel(m_dwc, title, cells, rowHeight, fixColumns, headerText, headerCells, headerRowHeight, headerAlign, null, null, 0, "");
            }
        }
        private void txt格式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Text export needs a prior query, because the table is only filled by btnQuery_Click;
            // before that the click returns silently.
            if (radioButton3.Checked)
            {
                if (this.m_dtbResultForExport == null)
                {
                    return;
                }
                
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "文本文件(*.txt)|*.txt";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                     // The saved text holds the DataTable returned by the query, not the rendered
                     // DataWindow.
                     if (ExportToTxt(this.m_dtbResultForExport, saveFileDialog.FileName))
                    {
                        MessageBox.Show("文本文件保存成功", "提示");
                    }
                }
            }
        }

        private void excel格式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                DataWindowControl m_dwc = DataWindowControl;
                string title = m_dwc.Describe("t_title.text");
                string cells = "A1, W1";
                int rowHeight = 30;
                string fixColumns = "0";

                // Unlike reports 1, 2, 4 and 5, the third header cell here is the Describe text of
                // page_1, not the row 1 value.
                string[] headerText ={m_dwc.Describe("t_lbldate.text")+" "
                                                +m_dwc.Describe("t_date.text"),
                                      m_dwc.Describe("t_lblprintdate.text")+" "
                                                +m_dwc.GetItemString(1,"t_printdate"),
                                      m_dwc.Describe("page_1.text")};
                string[] headerCells={"A1, G1","H1, Q1","R1, W1"};
                int headerRowHeight=20;
                string[] headerAlign={"0", "0", "R"};
		
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwToExcel(m_dwc, title, cells, rowHeight, fixColumns, headerText, headerCells, headerRowHeight, headerAlign, null, null, 0, "");
            }
        }
        #endregion
    }
}
