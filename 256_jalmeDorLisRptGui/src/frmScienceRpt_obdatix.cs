/*
 * Collects a statistics category, a check item and a date range, then runs the report query
 * through the controller on a background worker while a progress window is shown. Load binds the
 * DataWindow, calls the controller's init and creates the progress window, whose cancel event asks
 * the worker to cancel. A query click checks the selected item, refuses to start while the worker
 * is busy, and then starts it. DoWork calls the controller's query, and completion hides the
 * progress window and reports an error or the controller's message. Export and print both act on
 * the DataWindow control.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Lis.Rpt.Gui.Controller;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Lis.Rpt.Gui
{

    /// <summary>
    /// 科研统计报表
    /// </summary>
    public partial class frmScienceRpt_obdatix : frmMDI_Child_Base
    {

        /// <summary>
        /// Only assigned in CreateController. Load, the category filter and the worker all call it,
        /// so it must be set before they run.
        /// </summary>
        private clsCtl_frmScienceRpt_obdatix m_objController = null;

        public frmScienceRpt_obdatix()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 创建控制类
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_frmScienceRpt_obdatix();
            // The controller receives this form before the base CreateController runs.
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        /// <summary>
        /// 进度条
        /// </summary>        
        private frmProgressBar m_frmProgressBar;

        /// <summary>
        /// 取消查询
        /// </summary>
        private void m_frmProgressBar_m_ProgressCancel(object sender, EventArgs e)
        {
            // This only requests cancellation. DoWork still runs until it returns, and the
            // completion handler runs afterwards.
            m_bgwQuery.CancelAsync();
        }

        private void frmScienceRpt_obdatix_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;

            // The DataWindow library and object are bound before the controller's init runs.
            m_mthReportShow();

            m_objController.m_mthInit();

            this.m_dwControl.Dock = DockStyle.Fill;
            // The progress window is built once and reused for later queries, so the cancel
            // handler is attached only once.
            if (m_frmProgressBar == null)
            {
                m_frmProgressBar = new frmProgressBar();
                m_frmProgressBar.m_ProgressCancel += new ProgressCancel(m_frmProgressBar_m_ProgressCancel);
            }

        }

        /// <summary>
        /// 显示数据
        /// </summary>
        private void m_mthReportShow()
        {
            m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
            // 静态模型
            this.m_dwControl.DataWindowObject = "d_lis_science_statistics";


        }

        private void m_cboStaticCatory_SelectedIndexChanged(object sender, EventArgs e)
        {
            string cateid = m_cboStaticCatory.SelectedValue.ToString().Trim();
            if (!string.IsNullOrEmpty(cateid))
            {
                // Keeps the '全部' row plus the chosen category's items. For example, id 3 yields
                // "CHECK_ITEM_NAME_VCHR='全部' or CHECK_CATEGORY_ID_CHR=3", with the id inserted
                // unquoted.
                m_objController.m_dtCheckItem.DefaultView.RowFilter = "CHECK_ITEM_NAME_VCHR='全部' or CHECK_CATEGORY_ID_CHR=" + cateid + " ";
            }
        }

        /// <summary>
        /// 执行查询
        /// </summary>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a null SelectedValue into an empty string, so only the value
            // "0" is stopped here.
            if (Convert.ToString(m_cbxCheckItem.SelectedValue).Trim() == "0")
            {
                MessageBox.Show("请选择小项目");
                return;
            }
            m_cmdQuery.Enabled = false;

            // RunWorkerAsync throws while a worker is still busy, so a new query is refused until
            // the previous one has finished.
            if (m_bgwQuery.IsBusy)
            {
                MessageBox.Show("上一次查询尚未结束，请稍后再试。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_cmdQuery.Enabled = true;
                return;
            }

            m_bgwQuery.RunWorkerAsync();

            m_frmProgressBar.m_mthShow("正在生成报表, 请稍后...");

            m_cmdQuery.Enabled = true;
        }

        /// <summary>
        /// 执行统计查询
        /// </summary>
        private void m_bgwQuery_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs off the UI thread. An exception thrown here arrives as e.Error in the
            // completion handler.
            m_objController.m_mthQuery();
        }

        /// <summary>
        /// 查询结束
        /// </summary>
        private void m_bgwQuery_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The progress window is hidden first so the messages below are not covered by it.
            this.m_frmProgressBar.Visible = false;

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!string.IsNullOrEmpty(m_objController.m_strQueryMessage))
            {
                MessageBox.Show(m_objController.m_strQueryMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }




        /// <summary>
        /// 导出
        /// </summary>
        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            clsExcelExporter.m_mthExportPtDwToExcel(this.m_dwControl);
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            this.m_dwControl.Print();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }



    }
}
