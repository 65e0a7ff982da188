/*
 * Offers two workload reports, by application unit and by professional group, shows the chosen one
 * in a DataWindow, and runs its query on a BackgroundWorker while a progress form is shown.
 * CreateController builds the controller and gives it this form. Load then fills the report list,
 * initialises the controller and selects the first entry, which raises SelectedIndexChanged to
 * load that report's layout and write the controller's m_strHjalriRiaName into it. The worker's
 * DoWork calls the controller's m_mthQuery; its completion hides the progress form and shows any
 * message the controller left. m_mthShow stores a value string that m_mthReportShow later uses to
 * narrow the report list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.ObjectGenerator;


using jalmeDor.Base.Gui;
using Sybase.DataWindow;

namespace jalmeDor.Lis.Rpt.Gui
{
    public partial class frmLISReport_CustomGroup : frmMDI_Child_Base
    {
        /// <summary>
        /// Filled in m_mthInitReportType and added to the combo in the same order, so combo indexes
        /// match list positions until m_mthReportShow replaces the combo items.
        /// </summary>
        private List<clsLISReport_VO> m_lstReportType;

        /// <summary>
        /// Created in CreateController; Load dereferences it, so it must exist before the form
        /// loads.
        /// </summary>
        private clsCtl_LISReport_CustomGroup m_objController;

        /// <summary>
        /// Taken from the selected combo item on every selection change; null when nothing is
        /// selected.
        /// </summary>
        internal clsLISReport_VO m_objCurrentReportType;
        /// <summary>
        /// Offered as the default name in the export dialog; every selection change resets it to
        /// empty.
        /// </summary>
        internal string m_strCurrentFileName;

        /// <summary>
        /// Set by m_mthShow and read by m_mthReportShow; null until m_mthShow is called.
        /// </summary>
        private string m_strValue = null;

        private frmProgressBar m_frmProgressBar;

        public frmLISReport_CustomGroup()
        {
            InitializeComponent();
        }

        #region 初始化
        /// <summary>
        /// 建立自己的Controller
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_LISReport_CustomGroup();
            // Gives the controller a reference to this form; the internal date pickers, category
            // combo and DataWindow control are reachable from it within this assembly.
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        private void frmLISReport_CustomGroup_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            m_mthInitReportType();
            m_objController.m_mthInit();
            m_dwControl.Dock = DockStyle.Fill;

            // This raises SelectedIndexChanged, which loads the first report and stamps the
            // hjalriria name, so the controller is initialised first.
            this.m_cboReportType.SelectedIndex = 0;
           
            // The null check keeps a single progress form and a single cancel handler if Load runs
            // again.
            if (m_frmProgressBar == null)
            {
                m_frmProgressBar = new frmProgressBar();
                m_frmProgressBar.m_ProgressCancel += new ProgressCancel(m_frmProgressBar_m_ProgressCancel);
            }
        }

        /// <summary>
        /// 取消报表统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_frmProgressBar_m_ProgressCancel(object sender, EventArgs e)
        {
            // CancelAsync only raises a cancellation request; the worker stays busy until
            // m_mthQuery returns, which is why the query button checks IsBusy.
            this.m_bgwQuery.CancelAsync();
            // Re-running the selection handler with null arguments resets the file name and
            // reassigns the layout for the current report.
            this.m_cboReportType_SelectedIndexChanged(null, null);
        }
        
        #endregion

        #region 功能函数

        /// <summary>
        /// 初始化报表类型
        /// </summary>
        private void m_mthInitReportType()
        {
            m_lstReportType = new List<clsLISReport_VO>();

            clsLISReport_VO objRptType = new clsLISReport_VO();
            // Entry order fixes the combo indexes that m_mthReportShow's value string refers to: 0
            // is the application-unit report, 1 the group report.
            objRptType.m_strReportName = "申请单元工作量统计"; objRptType.m_enuReportType = enuLISReportType.enuWorkLoadAppUnitByCustomGroup;
            m_lstReportType.Add(objRptType);

            objRptType = new clsLISReport_VO();
            objRptType.m_strReportName = "专业组工作量统计"; objRptType.m_enuReportType = enuLISReportType.enuWorkLoadByCutomGroup;
            m_lstReportType.Add(objRptType);

         
            if (m_lstReportType.Count > 0)
            {
                this.m_cboReportType.Items.AddRange(m_lstReportType.ToArray());
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnQuery_Click(object sender, EventArgs e)
        {            
            // Disabling the button while the worker starts keeps a second click from starting it
            // twice.
            this.m_btnQuery.Enabled = false;

            // A busy worker cannot be restarted, for example one still running after a cancel, so
            // a new query is refused until the previous one has finished.
            if (this.m_bgwQuery.IsBusy)
            {
                MessageBox.Show("上一次查询尚未结束，请稍后再试。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_btnQuery.Enabled = true;
                return;
            }
            // RunWorkerAsync returns at once; the progress form shown next is hidden again in
            // RunWorkerCompleted.
            this.m_bgwQuery.RunWorkerAsync();

            this.m_frmProgressBar.m_mthShow("正在生成报表, 请稍后...");
            this.m_btnQuery.Enabled = true;
        }


        /// <summary>
        /// 显示条件panel
        /// </summary>
        /// <param name="p_blnVisible"></param>
        private void m_mthSetConditionVisible(bool p_blnVisible)
        {
            m_pnlCondition.Visible = p_blnVisible;
        }

        /// <summary>
        /// 设置使用哪个查询条件panel，只显示一个panel
        /// </summary>
        /// <param name="p_pnl"></param>
        private void m_mthSetPanel(Panel p_pnl)
        {
            // BringToFront puts the panel on top of its siblings, so with Dock Fill it takes the
            // space left beside the report-type and button panels.
            p_pnl.Visible = true;
            p_pnl.Dock = DockStyle.Fill;
            p_pnl.BringToFront();
        }
        #endregion

        #region Event

        private void m_btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            m_dwControl.Print();
        }

        /// <summary>
        /// Runs on a thread-pool thread; the controller's own state, not the event arguments,
        /// carries the outcome back to RunWorkerCompleted.
        /// </summary>
        private void m_bgwQuery_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            m_objController.m_mthQuery();
        }

        private void m_bgwQuery_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            m_frmProgressBar.Visible = false;

            if (!String.IsNullOrEmpty(m_objController.m_strQueryMessage))
            {
                MessageBox.Show(m_objController.m_strQueryMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnExport_Click(object sender, EventArgs e)
        {
            this.m_btnExport.Enabled = false;

            try
            {
                // Export goes on only when the DataWindow holds at least one row; with zero rows
                // the button is just re-enabled.
                if (m_dwControl == null || m_dwControl.RowCount <= 0)
                {
                    this.m_btnExport.Enabled = true;
                    return;
                }

                // Prefills the dialog with the current report's file name, which is empty right
                // after a selection change.
                this.m_sfResult.FileName = m_strCurrentFileName;
                this.m_sfResult.ShowDialog();
                this.m_sfResult.AddExtension = true;

                // An empty name, for example when the prefilled name was empty and the dialog was
                // closed without choosing a file, is refused with a message.
                if (String.IsNullOrEmpty(this.m_sfResult.FileName))
                {
                    this.m_btnExport.Enabled = true;
                    MessageBox.Show("文件名不能为空！");
                    return;
                }

                m_dwControl.SaveAs(this.m_sfResult.FileName, (Sybase.DataWindow.FileSaveAsType)17);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

            // Reached after a successful save and after an exception shown by the catch, so the
            // button is re-enabled in both cases.
            this.m_btnExport.Enabled = true;

        }
        #endregion

        #region 实现接口

        public void m_mthShow(string p_strValue)
        {
            // Only stores the value; m_mthReportShow must be called separately to apply it to the
            // report list.
            this.m_strValue = p_strValue;
            this.Show();
        }

        /// <summary>
        /// 专门设置报表是否使用
        /// </summary>
        public void m_mthReportShow()
        {
            if (!String.IsNullOrEmpty(m_strValue))
            {
                // Splits on '|', CR and LF and drops empty parts; for example "1|0" gives "1" and
                // "0", listing the group report first and the application-unit report second.
                string[] strAryValue = m_strValue.Split(new char[] { '|', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                if (strAryValue == null || strAryValue.Length == 0)
                    return;

                List<clsLISReport_VO> lisReport = new List<clsLISReport_VO>();
                int intIndex;
                clsLISReport_VO objRptType = null;

                for (int i = 0; i < strAryValue.Length; ++i)
                {
                    try
                    {
                        intIndex = Convert.ToInt32(strAryValue[i]);

                        // Indexes at or past the item count are skipped; a non-numeric part such
                        // as "a" or a negative index throws, the catch shows a message and the
                        // list stays unchanged.
                        if (intIndex >= this.m_cboReportType.Items.Count)
                            continue;

                        objRptType = this.m_cboReportType.Items[intIndex] as clsLISReport_VO;
                        lisReport.Add(objRptType);
                    }
                    catch
                    {
                        MessageBox.Show("m_mthShow参数配置不对，请重新配置"); 
                        return;
                    }
                }

                // Items are replaced only when at least one valid index was found; repeats are
                // kept, so "0|0" lists the application-unit report twice.
                if (lisReport.Count > 0)
                {
                    this.m_cboReportType.Items.Clear();
                    this.m_cboReportType.Items.AddRange(lisReport.ToArray());
                }
            }
        }

        #endregion

        #region 报表类型改变
        /// <summary>
        /// 报表类型改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every branch below calls m_mthSetPanel, which sets the panel visible again, so it
            // ends up shown.
            this.m_mthSetConditionVisible(false);
            this.m_objCurrentReportType = this.m_cboReportType.SelectedItem as clsLISReport_VO;
            this.m_strCurrentFileName = "";

            // Null when the combo has no selection, for example right after its items are
            // replaced.
            if(this.m_objCurrentReportType == null) 
            {
                m_mthSetPanel(m_pnlCondition);
                this.m_dwControl.DataWindowObject = "";
                this.m_dwControl.LibraryList = "";
                return;
            }

            switch (this.m_objCurrentReportType.m_enuReportType)
            {
                case enuLISReportType.enuWorkLoadAppUnitByCustomGroup:  //申请单元统计

                    m_mthSetPanel(m_pnlCondition);
                    // The library list is assigned before the object name, which is looked up in
                    // that library.
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_appunitworkload_customgroup";
                    // The modify runs after the object is loaded, since t_hjalriria belongs to that
                    // object.
                    this.m_dwControl.Modify("t_hjalriria.text = '" + m_objController.m_strHjalriRiaName + "'");
                  
                    break;

                case enuLISReportType.enuWorkLoadByCutomGroup:    //专业组统计
                    m_mthSetPanel(m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbycustomgroup";

                    this.m_dwControl.Modify("t_hjalriria.text = '" + m_objController.m_strHjalriRiaName + "'");
                   
                    break;

                // Reached only for a report type other than the two added in m_mthInitReportType;
                // it leaves the DataWindow empty.
                default:
                    m_mthSetPanel(m_pnlCondition);
                    this.m_dwControl.DataWindowObject = "";
                    this.m_dwControl.LibraryList = "";
                    break;
            }

        }
        #endregion

        //清理所有正在使用的资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
