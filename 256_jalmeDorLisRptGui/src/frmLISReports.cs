/*
 * Lets the user pick one of seven laboratory workload reports, binds the matching DataWindow
 * object and runs the query on a background worker while a progress form is shown. Load builds the
 * report list, can narrow it by the index string passed to m_mthShow, initializes the controller,
 * then selects the first entry, which fires the selection handler that loads the DataWindow. The
 * controller runs the query itself and passes results back through m_strHjalriRiaName and
 * m_strQueryMessage. Print and Excel export act on whatever rows the DataWindow holds at the time.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;

namespace jalmeDor.Lis.Rpt.Gui
{
    public partial class frmLISReports : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// All report entries built by m_mthInitReportType; their order defines the indexes that
        /// m_mthReportShow accepts.
        /// </summary>
        List<jalmeDor.Lis.ValueObject.clsLISReport_VO> m_lstReportType;
        clsCtl_LISReports m_objController;
        /// <summary>
        /// Set by the selection handler on each change and left null when nothing is selected.
        /// </summary>
        internal jalmeDor.Lis.ValueObject.clsLISReport_VO m_objCurrentReportType;
        /// <summary>
        /// Reset to an empty string on every report change; used as the default name in the export
        /// dialog.
        /// </summary>
        internal string m_strCurrentFileName;
        /// <summary>
        /// Index list stored by m_mthShow and read once during Load by m_mthReportShow.
        /// </summary>
        string m_strValue;
        /// <summary>
        /// Created lazily in Load, so the query button relies on Load having run first.
        /// </summary>
        frmProgressBar m_frmProgressBar;

        public frmLISReports()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            // The controller is created and given this form before the base class continues its
            // own controller setup.
            this.m_objController = new clsCtl_LISReports();
            this.m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        private void frmLISReports_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            // The full list must be in the combo before m_mthReportShow runs, because that method
            // looks entries up by combo index.
            m_mthInitReportType();
            m_mthReportShow();
            // m_mthInit runs before SelectedIndex is set, since the SelectedIndexChanged handler
            // writes m_objController.m_strHjalriRiaName into the DataWindow.
            m_objController.m_mthInit();
            m_dwControl.Dock = DockStyle.Fill;
            // At least one entry is always present here, since filtering only replaces the list
            // with a non-empty one. Setting the index fires SelectedIndexChanged, which binds the
            // DataWindow for the first report.
            m_cboReportType.SelectedIndex = 0;
            // The null check keeps the cancel handler from being attached more than once.
            if (m_frmProgressBar == null)
            {
                m_frmProgressBar = new frmProgressBar();
                m_frmProgressBar.m_ProgressCancel += new ProgressCancel(m_frmProgressBar_m_ProgressCancel);
            }
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending on the worker. Re-selecting the current report
        /// then re-applies its DataWindow object and hjalriria title.
        /// </summary>
        void m_frmProgressBar_m_ProgressCancel(object sender, EventArgs e)
        {
            m_bgwQuery.CancelAsync();
            m_cboReportType_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 初始化报表类型
        /// </summary>
        void m_mthInitReportType()
        {
            // Seven entries are added in a fixed order: index 0 is the first workload report and
            // index 6 is the sample-info report.
            m_lstReportType = new List<jalmeDor.Lis.ValueObject.clsLISReport_VO>();
            jalmeDor.Lis.ValueObject.clsLISReport_VO l_objReport = new jalmeDor.Lis.ValueObject.clsLISReport_VO();
            l_objReport.m_strReportName = "工作量统计";
            l_objReport.m_enuReportType = jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByCommitorID;
            m_lstReportType.Add(l_objReport);
            l_objReport = new jalmeDor.Lis.ValueObject.clsLISReport_VO();
            l_objReport.m_strReportName = "申请医生工作量统计";
            l_objReport.m_enuReportType = jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByAppDoctor;
            m_lstReportType.Add(l_objReport);
            l_objReport = new jalmeDor.Lis.ValueObject.clsLISReport_VO();
            l_objReport.m_strReportName = "申请科室工作量统计";
            l_objReport.m_enuReportType = jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByAppDept;
            m_lstReportType.Add(l_objReport);
            l_objReport = new jalmeDor.Lis.ValueObject.clsLISReport_VO();
            l_objReport.m_strReportName = "项目工作量统计";
            l_objReport.m_enuReportType = jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByCheckItem;
            m_lstReportType.Add(l_objReport);
            l_objReport = new jalmeDor.Lis.ValueObject.clsLISReport_VO();
            l_objReport.m_strReportName = "项目结果统计";
            l_objReport.m_enuReportType = jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByCheckResult;
            m_lstReportType.Add(l_objReport);

            l_objReport = new jalmeDor.Lis.ValueObject.clsLISReport_VO();
            l_objReport.m_strReportName = "仪器工作量统计";
            l_objReport.m_enuReportType = jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByDevice;
            m_lstReportType.Add(l_objReport);

            l_objReport = new jalmeDor.Lis.ValueObject.clsLISReport_VO();
            l_objReport.m_strReportName = "检验样本信息情况统计";
            l_objReport.m_enuReportType = jalmeDor.Lis.ValueObject.enuLISReportType.enuWOrkLoadBySampleInfo;
            m_lstReportType.Add(l_objReport);


            if (m_lstReportType.Count > 0)
            {
                m_cboReportType.Items.AddRange(m_lstReportType.ToArray());
            }

           
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // The button is re-enabled on both paths below, so the disable only covers this
            // handler's own run.
            m_cmdQuery.Enabled = false;

            // RunWorkerAsync throws on a busy worker, so a click while a query is still running
            // starts nothing new.
            if (m_bgwQuery.IsBusy)
            {
                MessageBox.Show("上一次查询尚未结束，请稍后再试。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_cmdQuery.Enabled = true;
                return;
            }
            // The query runs on a worker thread, and the progress form is shown after the worker
            // has been started.
            m_bgwQuery.RunWorkerAsync();
            m_frmProgressBar.m_mthShow("正在生成报表, 请稍后...");
            m_cmdQuery.Enabled = true;
        }

        void m_mthSetConditionVisible(bool p_blnVisible)
        {
            // Only hides or shows the condition panel; it does not change its docking.
            m_pnlCondition.Visible = p_blnVisible;
        }

        void m_mthSetPanel(Panel p_pnl)
        {
            // Makes the panel visible, docks it to fill its parent and brings it to the front of
            // the z-order.
            p_pnl.Visible = true;
            p_pnl.Dock = DockStyle.Fill;
            p_pnl.BringToFront();
        }

        private void m_cboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every branch below calls m_mthSetPanel, which shows the panel again, so the net
            // result is a visible condition panel.
            m_mthSetConditionVisible(false);
            m_objCurrentReportType = m_cboReportType.SelectedItem as jalmeDor.Lis.ValueObject.clsLISReport_VO;
            m_strCurrentFileName = "";
            // With no selection the DataWindow is cleared by emptying both its object and its
            // library list.
            if (m_objCurrentReportType == null)
            {
                m_mthSetPanel(m_pnlCondition);
                m_dwControl.DataWindowObject = "";
                m_dwControl.LibraryList = "";
                return;
            }
            switch (m_objCurrentReportType.m_enuReportType)
            {
                case jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByCommitorID:
                    m_mthSetPanel(m_pnlCondition);
                    // The library path comes from the shared global tool using the "lis" key, and
                    // it is set before the object name is assigned.
                    m_dwControl.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    m_dwControl.DataWindowObject = "d_lis_workloadbycommitorid";
                    // The hjalriria name is placed inside a quoted Modify expression, so it goes in
                    // as literal text of t_hjalriria.
                    m_dwControl.Modify("t_hjalriria.text = '" + m_objController.m_strHjalriRiaName+"'");
                    break;
                case jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByAppDoctor:
                    m_mthSetPanel(m_pnlCondition);
                    m_dwControl.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    m_dwControl.DataWindowObject = "d_lis_workloadbyappdoctor";
                    m_dwControl.Modify("t_hjalriria.text = '" + m_objController.m_strHjalriRiaName + "'");
                    break;
                case jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByAppDept:
                    m_mthSetPanel(m_pnlCondition);
                    m_dwControl.LibraryList = System.Windows.Forms.Application.StartupPath + "pb_new.pbl";
                    m_dwControl.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    m_dwControl.DataWindowObject = "d_lis_workloadbyappdept";
                    m_dwControl.Modify("t_hjalriria.text = '" + m_objController.m_strHjalriRiaName + "'");
                    break;
                case jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByCheckItem:
                    m_mthSetPanel(m_pnlCondition);
                    m_dwControl.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    m_dwControl.DataWindowObject = "d_lis_workloadbycheckitem";
                    m_dwControl.Modify("t_hjalriria.text = '" + m_objController.m_strHjalriRiaName + "'");
                    break;
                case jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByCheckResult:
                    m_mthSetPanel(m_pnlCondition);
                    m_dwControl.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    m_dwControl.DataWindowObject = "d_lis_workloadbycheckresult";
                    m_dwControl.Modify("t_hjalriria.text = '" + m_objController.m_strHjalriRiaName + "'");
                    break;
                case jalmeDor.Lis.ValueObject.enuLISReportType.enuWorkLoadByDevice:
                    m_mthSetPanel(m_pnlCondition);
                    m_dwControl.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    m_dwControl.DataWindowObject = "d_lis_workloadbydevice";
                    m_dwControl.Modify("t_hjalriria.text = '" + m_objController.m_strHjalriRiaName + "'");
                    break;
                // The sample-info report loads d_lis_sampleinfo_report and sets the same
                // t_hjalriria title as the other reports.
                case jalmeDor.Lis.ValueObject.enuLISReportType.enuWOrkLoadBySampleInfo:
                    m_mthSetPanel(m_pnlCondition);
                    m_dwControl.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    m_dwControl.DataWindowObject = "d_lis_sampleinfo_report";
                    m_dwControl.Modify("t_hjalriria.text='" + m_objController.m_strHjalriRiaName + "'");
                    break;
                // An unlisted report type shows the conditions but leaves the DataWindow empty.
                default:
                    m_mthSetPanel(m_pnlCondition);
                    m_dwControl.DataWindowObject = "";
                    m_dwControl.LibraryList = "";
                    break;

            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // Prints the current contents of the DataWindow, which is whatever the last query
            // loaded.
            m_dwControl.Print();
        }

        private void m_bgwQuery_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread, and any exception thrown here goes to
            // RunWorkerCompleted's e.Error.
            m_objController.m_mthQuery();
        }

        private void m_bgwQuery_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread and hides the progress form whether the query finished,
            // failed or was cancelled.
            m_frmProgressBar.Visible = false;
            // A message is shown only when the controller left a non-empty text.
            if (!string.IsNullOrEmpty(m_objController.m_strQueryMessage))
            {
                MessageBox.Show(m_objController.m_strQueryMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            m_cmdExport.Enabled = false;
            try
            {
                // With zero rows, export stops at once and re-enables the button, because this
                // return skips the final line.
                if (m_dwControl == null || m_dwControl.RowCount <= 0)
                {
                    m_cmdExport.Enabled = true;
                    return;
                }

                m_sfdSave.FileName =this.m_strCurrentFileName ;
                m_sfdSave.ShowDialog();
                m_sfdSave.AddExtension = true;
                // The dialog starts with m_strCurrentFileName, so if it closes with an empty name
                // the user sees a warning and nothing is saved.
                if (string.IsNullOrEmpty(m_sfdSave.FileName))
                {
                    m_cmdExport.Enabled = true;
                    MessageBox.Show("文件名不能为空！");
                    return;
                }
                // Writes the current rows to the chosen path in Excel format; any exception is
                // caught below and its message is shown.
                m_dwControl.SaveAs(m_sfdSave.FileName, FileSaveAsType.Excel);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            m_cmdExport.Enabled = true;
        }

        /// <summary>
        /// Stores the index list before Show, because Show runs Load the first time, and Load
        /// applies the list. A form that has already loaded does not apply a later value.
        /// </summary>
        public void  m_mthShow(string p_strValue)
        {
            m_strValue = p_strValue;
            this.Show();
        }

        public void m_mthReportShow()
        {
            if (!string.IsNullOrEmpty(m_strValue))
            {
                // Entries may be separated by '|' or line breaks, and empty entries are dropped.
                // For example, "0|3" gives "0" and "3".
                string[] m_arrlstValues = m_strValue.Split(new char[] { '|', '\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);

                if (m_arrlstValues != null && m_arrlstValues.Length > 0)
                {
                    
                    int l_intI = 0;
                    List<jalmeDor.Lis.ValueObject.clsLISReport_VO> lstReport = new List<jalmeDor.Lis.ValueObject.clsLISReport_VO>();
                    jalmeDor.Lis.ValueObject.clsLISReport_VO l_objReport = null;
                    for (int i = 0; i < m_arrlstValues.Length; i++)
                    {
                        try
                        {
                           // A non-numeric entry throws FormatException, and a negative index
                           // throws when the item is read. Both reach the catch below, which shows
                           // the message and leaves the full list in place.
                           l_intI = Convert.ToInt32(m_arrlstValues[i]);

                            // Indexes past the end are skipped silently. With seven items, "3|9"
                            // keeps only item 3.
                            if (l_intI >= m_cboReportType.Items.Count)
                            {
                                continue;
                            }
                            l_objReport = m_cboReportType.Items[l_intI] as jalmeDor.Lis.ValueObject.clsLISReport_VO;

                            lstReport.Add(l_objReport);
                        }
                        catch
                        {
                            MessageBox.Show("m_mthShow参数配置不对，请重新配置");
                            return;
                        }
                    }
                    // The combo is replaced only when at least one valid index was found. For
                    // example, "0|3" leaves the first workload report and the check-item workload
                    // report.
                    if (lstReport.Count > 0)
                    {
                        m_cboReportType.Items.Clear();
                        m_cboReportType.Items.AddRange(lstReport.ToArray());
                    }
                }
            }
        }
    }
}
