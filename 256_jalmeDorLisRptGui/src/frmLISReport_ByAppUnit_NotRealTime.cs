/*
 * Lets the user pick a laboratory report type, shows a date and category condition panel, and
 * binds the Sybase DataWindow to the chosen report. The entry parameter given to m_mthShow is
 * stored before the form is shown; the Load handler then builds the full report list, narrows the
 * combo box to the indices named in that parameter, initialises the controller and selects the
 * first entry. A query runs the controller's m_mthQuery on a BackgroundWorker while a progress
 * window is shown. When the worker completes, the progress window is hidden and any message the
 * controller left is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Lis.Rpt.Gui
{
    public partial class frmLISReport_ByAppUnit_NotRealTime : frmMDI_Child_Base
    {
        public frmLISReport_ByAppUnit_NotRealTime()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// Full list of report types built once at load; it keeps every entry even after
        /// m_mthReportShow narrows the combo box to a subset.
        /// </summary>
        private List<clsLISReport_VO> m_lstReportType;
        #endregion

        #region 字段
        /// <summary>
        /// Created in CreateController and handed this form, so it exists before the Load handler
        /// calls m_mthInit and reads its properties.
        /// </summary>
        private clsCtl_LISReport_ByAppUnit_NotRealTime m_objController;
        /// <summary>
        /// 当前选择的报表类型
        /// </summary>
        internal clsLISReport_VO m_objCurrentReportType;
        /// <summary>
        /// 文件名
        /// </summary>
        internal string m_strCurrentFileName;
        /// <summary>
        /// 入口参数
        /// </summary>
        private string m_strValue = string.Empty;

        /// <summary>
        /// Created once in the Load handler and reused for every query, so the query button depends
        /// on Load having run.
        /// </summary>
        private frmProgressBar m_frmProgressBar = null;//进度条
        #endregion
        #region 方法

        /// <summary>
        /// The controller is built and given this form before the base method runs.
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_LISReport_ByAppUnit_NotRealTime();
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        /// <summary>
        /// 窗体启动
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void frmLISReport_ByAppUnit_NotRealTime_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            // m_mthReportShow must come after this call, because it indexes into the combo box
            // items added here.
            m_mthInitReportType();
            m_mthReportShow();
            m_objController.m_mthInit();
            this.m_dwControl.Dock = DockStyle.Fill;
            // Setting the index fires SelectedIndexChanged, which loads the DataWindow and reads
            // the controller's hjalriria name, so this comes after the controller is initialised.
            // The combo box always holds at least one item here, because filtering only ever
            // replaces the list with a non-empty one.
            this.m_cboReportType.SelectedIndex = 0;
            // The null check keeps repeated Load calls from creating a second window or
            // subscribing the cancel handler twice.
            if (m_frmProgressBar == null)
            {
                m_frmProgressBar = new frmProgressBar();
                m_frmProgressBar.m_ProgressCancel += new ProgressCancel(m_frmProgressBar_m_ProgressCancel);
            }
        }

        /// <summary>
        /// Requests cancellation of the worker, then reruns the report-type handler with null
        /// arguments to reset the condition panel and DataWindow for the current selection.
        /// </summary>
        private void m_frmProgressBar_m_ProgressCancel(object sender, EventArgs e)
        {
            this.m_bgwQuery.CancelAsync();
            this.m_cboReportType_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 初始化报表类型
        /// </summary>
        private void m_mthInitReportType()
        {
            // Holds exactly one report type; its position, index 0, is the number an entry
            // parameter uses to select it.
            m_lstReportType = new List<clsLISReport_VO>();
            #region 各检验报表
            clsLISReport_VO objReportType = new clsLISReport_VO();
            objReportType = new clsLISReport_VO();
            objReportType.m_strReportName = "仪器工作量统计";
            objReportType.m_enuReportType = enuLISReportType.enuWorkLoadByDevice;
            m_lstReportType.Add(objReportType);
            #endregion
            if (m_lstReportType.Count > 0)
            {
                m_cboReportType.Items.AddRange(m_lstReportType.ToArray());
            }

        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // The button is re-enabled on both paths, so it stays disabled only while this handler
            // runs.
            m_cmdQuery.Enabled = false;
            // A worker that is still busy cannot be started again, so a new query is refused
            // until the previous one has finished.
            if (m_bgwQuery.IsBusy)
            {
                MessageBox.Show("上一次查询尚未结束，请稍后再试。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_cmdQuery.Enabled = true;
                return;
            }
            // DoWork runs on a thread-pool thread, while RunWorkerCompleted is raised back on the
            // UI thread.
            m_bgwQuery.RunWorkerAsync();

            m_frmProgressBar.m_mthShow("正在生成报表, 请稍后...");
            m_cmdQuery.Enabled = true;
        }


        /// <summary>
        /// 设置查询条件的显示与隐藏
        /// </summary>
        /// <param name="p_blnVisible"></param>
        private void m_mthSetConditionVisible(bool p_blnVisible)
        {
            m_pnlCondition.Visible = p_blnVisible;
        }

        /// <summary>
        /// 设置面板(中间报表显示区域)
        /// </summary>
        /// <param name="p_pnl"></param>
        private void m_mthSetPanel(Panel p_pnl)
        {
            // Docking to Fill and bringing the panel to the front lets it take the space left
            // beside the report-type and button panels.
            p_pnl.Visible = true;
            p_pnl.Dock = DockStyle.Fill;
            p_pnl.BringToFront();
        }

        /// <summary>
        /// 报表类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each branch below calls m_mthSetPanel, which makes the panel visible again, so the
            // net effect of every change is a visible condition panel.
            m_mthSetConditionVisible(false);
            m_objCurrentReportType = m_cboReportType.SelectedItem as clsLISReport_VO;
            // Cleared on each change, so an export offers no file name carried over from a
            // previous report.
            m_strCurrentFileName = string.Empty;
            if (m_objCurrentReportType == null)
            {
                m_mthSetPanel(this.m_pnlCondition);
                m_dwControl.DataWindowObject = "";
                m_dwControl.LibraryList = "";
                return;
            }
            if (m_objCurrentReportType.m_enuReportType == enuLISReportType.enuWorkLoadByDevice)
            {
                m_mthSetPanel(this.m_pnlCondition);
                // The library list is set before the object name, because the DataWindow looks the
                // object up in those libraries.
                m_dwControl.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                m_dwControl.DataWindowObject = "d_lis_workloadbydevice";
                // Writes the controller's name into the report's t_hjalriria text object; this
                // needs m_mthInit to have run first.
                m_dwControl.Modify("t_hjalriria.text = '" + m_objController.m_strHjalriRiaName + "'");
            }
            else
            {
                m_mthSetPanel(m_pnlCondition);
                m_dwControl.DataWindowObject = "";
                m_dwControl.LibraryList = "";
            }
        }

        /// <summary>
        /// 关闭报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 报表打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            m_dwControl.Print();
        }

        /// <summary>
        /// 后台查询数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_bgwQuery_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            m_objController.m_mthQuery();
        }

        /// <summary>
        /// 后台查询结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_bgwQuery_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Hides the progress window whether the query finished, failed or was cancelled.
            m_frmProgressBar.Visible = false;
            if (!string.IsNullOrEmpty(m_objController.m_strQueryMessage))
            {
                System.Windows.Forms.MessageBox.Show(m_objController.m_strQueryMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            // The button starts hidden, so this runs only once other code makes it visible; it is
            // re-enabled on every path, including after an exception.
            m_cmdExport.Enabled = false;
            try
            {
                if (m_dwControl == null || m_dwControl.RowCount <= 0)
                {
                    m_cmdExport.Enabled = true;
                    return;
                }
                m_sfdSave.FileName = m_strCurrentFileName;
                // The dialog result is not checked; only an empty file name stops the save.
                m_sfdSave.ShowDialog();
                m_sfdSave.AddExtension = true;
                if (string.IsNullOrEmpty(m_sfdSave.FileName))
                {
                    m_cmdExport.Enabled = true;
                    MessageBox.Show("文件名不能为空！");
                    return;
                }
                this.m_dwControl.SaveAs(this.m_sfdSave.FileName, (Sybase.DataWindow.FileSaveAsType)17);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            m_cmdExport.Enabled = true;
        }

        /// <summary>
        /// 检验相关报表（按申请单元）加载 入口参数
        /// </summary>
        /// <param name="p_strValue"></param>
        public void m_mthShow(string p_strValue)
        {
            // Must be called before the first Show, since Load runs only once and is the only
            // place the parameter is read; calling it again on a shown form does not refilter.
            m_strValue = p_strValue;
            this.Show();
        }

        public void m_mthReportShow()
        {
            if (!string.IsNullOrEmpty(m_strValue))
            {
                // For example, "0|5" with one report type gives ["0","5"]; 5 is not below the item
                // count and is skipped, leaving only item 0.
                string[] strTmp = m_strValue.Split(new char[] { '|', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (strTmp != null && strTmp.Length > 0)
                {
                    int intReportTypeNo;
                    List<clsLISReport_VO> lstReportType = new List<clsLISReport_VO>();
                    clsLISReport_VO objReportType = null;
                    for (int i = 0; i < strTmp.Length; i++)
                    {
                        try
                        {
                            intReportTypeNo = Convert.ToInt32(strTmp[i]);
                            // A repeated index such as "0|0" adds the same item twice, so the
                            // combo box then shows it twice.
                            if (intReportTypeNo >= m_cboReportType.Items.Count)
                            {
                                continue;
                            }
                            // A negative number throws here and lands in the catch, like text that
                            // cannot be parsed as an integer.
                            objReportType = m_cboReportType.Items[intReportTypeNo] as clsLISReport_VO;
                            lstReportType.Add(objReportType);
                        }
                        catch
                        {
                            // Returning here leaves the combo box untouched, even if earlier
                            // entries were valid.
                            MessageBox.Show("m_mthShow参数配置不对，请重新配置");
                            return;
                        }
                    }
                    // If every index was skipped, the combo box keeps its full list instead of
                    // being emptied.
                    if (lstReportType.Count > 0)
                    {
                        m_cboReportType.Items.Clear();
                        m_cboReportType.Items.AddRange(lstReportType.ToArray());
                    }
                }
            }
        }
        #endregion
    }
}
