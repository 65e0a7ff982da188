/*
 * A reporting window for lab workload statistics. It offers six fixed report types in a combo box,
 * optionally narrowed by a parameter string, and binds the chosen one to a DataWindow control. On
 * each selection it loads the matching DataWindow object and stamps the controller's title text
 * into it. A Query click runs the controller's query on a BackgroundWorker behind a progress form,
 * and the completion handler reports the controller's message. The controller must exist before
 * Load runs, and the parameter must be set through m_mthShow before the first Show for the filter
 * to apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// An MDI child form that keeps the on-screen layout and event wiring itself and delegates
    /// querying and initialisation to clsCtl_LISReport_NotRealTime.
    /// </summary>
    public class frmLISReport_NotRealTime : frmMDI_Child_Base
    {

        #region fields

        /// <summary>
        /// 报表类型
        /// </summary>
        private List<clsLISReport_VO> m_lstReportType;

        /// <summary>
        /// Created in CreateController and given this form. Load, the selection handler and the
        /// background query all use it, so it must exist before the form loads.
        /// </summary>
        private clsCtl_LISReport_NotRealTime m_objController;

        /// <summary>
        /// 当前报表类型
        /// </summary>
        internal clsLISReport_VO m_objCurrentReportType;

        /// <summary>
        /// 当前文件名称
        /// </summary>
        internal string m_strCurrentFileName;

        /// <summary>
        /// 参数值
        /// </summary>
        private string m_strValue;

        /// <summary>
        /// 进度条
        /// </summary>
        private frmProgressBar m_frmProgressBar;

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private IContainer components;
        private PinkieControls.ButtonXP m_cmdPrint;
        private PinkieControls.ButtonXP m_cmdExport;
        private PinkieControls.ButtonXP m_cmdExit;
        private Label label1;
        private Panel pnlButton;
        private PinkieControls.ButtonXP m_cmdQuery;
        /// <summary>
        /// Runs the controller's query off the UI thread. It is created with cancellation support,
        /// so CancelAsync from the progress form is allowed.
        /// </summary>
        private BackgroundWorker m_bgwQuery;
        private SaveFileDialog m_sfdSave;
        /// <summary>
        /// Internal rather than private, so other code in this assembly can reach the DataWindow
        /// and the condition controls below.
        /// </summary>
        internal Sybase.DataWindow.DataWindowControl m_dwControl;
        private Panel pnlFill;
        internal DateTimePicker m_dtpOverDataFrom;
        private Label label2;
        internal ComboBox m_cboStaticCatory;
        private Panel pnlTop;
        private Panel m_pnlCondition;
        internal DateTimePicker m_dtpOverDateTo;
        private Label label5;
        private Label m_lblCondition;
        private Panel pnlReportType;
        private ComboBox m_cboReportType;

        #endregion

        #region constructors


        public frmLISReport_NotRealTime()
        {
            InitializeComponent();
        }

        #endregion

        #region methods

        #region public


        /// <summary>
        /// 创建Controller
        /// </summary>
        public override void CreateController()
        {
            this.m_objController = new clsCtl_LISReport_NotRealTime();
            this.m_objController.Set_GUI_Apperance(this);


            base.CreateController();
        }

        #endregion

        #region private

        /// <summary>
        /// The order matters. The combo must be filled before m_mthReportShow filters it by index.
        /// The controller is initialised before SelectedIndex = 0, because that raises the
        /// selection handler, which reads m_strHjalriRiaName. The combo is never empty here, so
        /// index 0 always exists.
        /// </summary>
        private void frmLISReport_NotRealTime_Load(object sender, EventArgs e)
        {
            //设置窗体
            this.WindowState = FormWindowState.Maximized;
            //初始化报表类型
            this.m_mthInitReportType();
            //设置报表显示
            this.m_mthReportShow();
            this.m_objController.m_mthInit();

            // The designer gives the DataWindow a fixed size and location. Docking it here makes
            // it fill pnlFill at any window size.
            this.m_dwControl.Dock = DockStyle.Fill;
            this.m_cboReportType.SelectedIndex = 0;

            // The progress form is built and subscribed once, so the cancel handler is never
            // attached twice to the same instance.
            if (this.m_frmProgressBar == null)
            {
                this.m_frmProgressBar = new frmProgressBar();
                this.m_frmProgressBar.m_ProgressCancel += 
                    new ProgressCancel(this.m_frmProgressBar_m_ProgressCancel);
            }
        }

        /// <summary>
        /// Runs when the user cancels from the progress form. CancelAsync only raises a
        /// cancellation request on the worker.
        /// </summary>
        private void m_frmProgressBar_m_ProgressCancel(object sender, EventArgs e)
        {
            this.m_bgwQuery.CancelAsync();
            // Calls the selection handler directly to reload the current report's DataWindow
            // object. Null arguments are fine because the handler reads neither one.
            this.m_cboReportType_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 初始化报表类型
        /// </summary>
        private void m_mthInitReportType()
        {
            // The order of these six entries fixes the combo indices that m_mthShow's parameter
            // refers to: 0 by committer, 1 by requesting doctor, 2 by requesting department, 3 by
            // check item, 4 by check result, 5 by device.
            this.m_lstReportType = new List<clsLISReport_VO>();

            clsLISReport_VO objTemp = new clsLISReport_VO();
            objTemp.m_strReportName = "工作量统计";
            objTemp.m_enuReportType = enuLISReportType.enuWorkLoadByCommitorID;
            this.m_lstReportType.Add(objTemp);

            objTemp = new clsLISReport_VO();
            objTemp.m_strReportName = "申请医生工作量统计";
            objTemp.m_enuReportType = enuLISReportType.enuWorkLoadByAppDoctor;
            this.m_lstReportType.Add(objTemp);


            objTemp = new clsLISReport_VO();
            objTemp.m_strReportName = "申请科室工作量统计";
            objTemp.m_enuReportType = enuLISReportType.enuWorkLoadByAppDept;
            this.m_lstReportType.Add(objTemp);


            objTemp = new clsLISReport_VO();
            objTemp.m_strReportName = "项目工作量统计";
            objTemp.m_enuReportType = enuLISReportType.enuWorkLoadByCheckItem;
            this.m_lstReportType.Add(objTemp);

            objTemp = new clsLISReport_VO();
            objTemp.m_strReportName = "项目结果统计";
            objTemp.m_enuReportType = enuLISReportType.enuWorkLoadByCheckResult;
            this.m_lstReportType.Add(objTemp);

            objTemp = new clsLISReport_VO();
            objTemp.m_strReportName = "仪器工作量统计";
            objTemp.m_enuReportType = enuLISReportType.enuWorkLoadByDevice;
            this.m_lstReportType.Add(objTemp);
 
            if (this.m_lstReportType.Count > 0)
            {
                // The combo holds the value objects themselves, so the selection handler can cast
                // SelectedItem back to clsLISReport_VO.
                this.m_cboReportType.Items.AddRange(this.m_lstReportType.ToArray());
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            this.m_cmdQuery.Enabled = false;

            // RunWorkerAsync on a busy worker throws, so a new query is refused until the previous
            // one has finished.
            if (this.m_bgwQuery.IsBusy)
            {
                MessageBox.Show("上一次查询尚未结束，请稍后再试。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_cmdQuery.Enabled = true;
                return;
            }

            // RunWorkerAsync returns at once, so the button is re-enabled right after the query
            // starts. The IsBusy check above is what blocks overlapping runs.
            this.m_bgwQuery.RunWorkerAsync();
            this.m_frmProgressBar.m_mthShow("正在生成报表, 请稍后...");

            this.m_cmdQuery.Enabled = true;
        }

        /// <summary>
        /// 设置查询条件是否显示
        /// </summary>
        private void m_mthSetConditionVisible(bool p_blnVisible)
        {
            this.m_pnlCondition.Visible = p_blnVisible;
        }

        /// <summary>
        /// 设置面板
        /// </summary>
        private void m_mthSetPanel(Panel p_pnl)
        {
            p_pnl.Visible = true;
            p_pnl.Dock = DockStyle.Fill;
            p_pnl.BringToFront();
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            this.m_dwControl.Print();
        }

        /// <summary>
        /// 后台开始处理事件
        /// </summary>
        private void m_bgwQuery_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. The controller stores its outcome message in
            // m_strQueryMessage for the completion handler.
            this.m_objController.m_mthQuery();
        }

        /// <summary>
        /// 后台处理完成调用事件
        /// </summary>
        private void m_bgwQuery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completion event is raised on the UI thread that started the worker, so the form
            // and progress bar can be touched here.
            this.m_frmProgressBar.Visible = false;

            if (!string.IsNullOrEmpty(this.m_objController.m_strQueryMessage))
            {
                MessageBox.Show(this.m_objController.m_strQueryMessage, "系统提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 导出报表
        /// </summary>
        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            // The button is disabled while exporting, and every exit path, including the catch,
            // re-enables it.
            this.m_cmdExport.Enabled = false;

            try
            {
                if (this.m_dwControl == null || this.m_dwControl.RowCount <= 0)
                {
                    this.m_cmdExport.Enabled = true;
                    return;
                }

                // m_strCurrentFileName is reset to empty on every report switch, so the dialog
                // offers only a name set since then.
                this.m_sfdSave.FileName = this.m_strCurrentFileName;
                this.m_sfdSave.ShowDialog();
                this.m_sfdSave.AddExtension = true;

                if (string.IsNullOrEmpty(this.m_sfdSave.FileName))
                {
                    this.m_cmdExport.Enabled = true;
                    MessageBox.Show("文件名不能为空！");
                    return;
                }

                // Writes the DataWindow's rows to the chosen path. Any exception from the save is
                // shown as a message below.
                this.m_dwControl.SaveAs(this.m_sfdSave.FileName, (Sybase.DataWindow.FileSaveAsType)17);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            this.m_cmdExport.Enabled = true;
        }

        /// <summary>
        /// 入口
        /// </summary>
        /// <param name="p_strValue">参数值， 0：工作量统计， 1：申请医生工作量统计</param>
        public void m_mthShow(string p_strValue)
        {
            // The value must be stored before Show, because the first Show raises Load, which
            // filters the combo through m_mthReportShow. Load is raised only once, so a later call
            // with a new value does not refilter.
            this.m_strValue = p_strValue;
            this.Show();
        }

        /// <summary>
        /// 设置报表显示
        /// </summary>
        public void m_mthReportShow()
        {
            if (!string.IsNullOrEmpty(this.m_strValue))
            {
                // The parameter lists combo indices separated by '|' or line breaks, and empty
                // pieces are dropped. For example, "0|2" keeps the committer and
                // requesting-department reports, and "0|9" keeps only index 0 because 9 is out of
                // range.
                string[] strArrValue = this.m_strValue.Split(new char[] { '|', '\r', '\n' },
                    StringSplitOptions.RemoveEmptyEntries);

                if (strArrValue != null && strArrValue.Length > 0)
                {
                    int index;
                    var lstReportType = new List<clsLISReport_VO>();
                    clsLISReport_VO objReportType = null;

                    for (int i = 0; i < strArrValue.Length; i++)
                    {
                        try
                        {
                            // A non-numeric piece makes Convert throw, and a negative index makes
                            // the Items indexer throw. Either case shows the configuration message
                            // and leaves the combo unfiltered.
                            index = Convert.ToInt32(strArrValue[i]);

                            if (index >= this.m_cboReportType.Items.Count)
                            {
                                continue;
                            }

                            objReportType = this.m_cboReportType.Items[index] 
                                as clsLISReport_VO;
                            lstReportType.Add(objReportType);
                        }
                        catch
                        {
                            MessageBox.Show("m_mthShow参数配置不对，请重新配置");
                            return;
                        }
                    }

                    // The list is replaced only if at least one index matched. Otherwise all six
                    // report types stay. A repeated index, such as "1|1", adds the same entry
                    // twice.
                    if (lstReportType.Count > 0)
                    {
                        this.m_cboReportType.Items.Clear();
                        this.m_cboReportType.Items.AddRange(lstReportType.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// 选中报表列表时调用
        /// </summary>
        private void m_cboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The condition panel is hidden first, but every branch below shows it again through
            // m_mthSetPanel.
            this.m_mthSetConditionVisible(false);
            this.m_objCurrentReportType = this.m_cboReportType.SelectedItem as clsLISReport_VO;
            this.m_strCurrentFileName = "";

            // With no selection, the DataWindow is unbound by clearing both its object and its
            // library.
            if (this.m_objCurrentReportType == null)
            {
                this.m_mthSetPanel(this.m_pnlCondition);

                this.m_dwControl.DataWindowObject = "";
                this.m_dwControl.LibraryList = "";

                return;
            }

            // The six cases differ only in the DataWindow object name. Each sets the library list
            // before the object name so the object can be found in that library.
            switch (this.m_objCurrentReportType.m_enuReportType)
            {
                case enuLISReportType.enuWorkLoadByCommitorID:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbycommitorid";

                    // Modify runs after DataWindowObject because t_hjalriria belongs to the object
                    // just loaded.
                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");
                    break;

                // Follows the same pattern as the previous case, loading the requesting-doctor
                // object and stamping the title text after it.
                case enuLISReportType.enuWorkLoadByAppDoctor:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbyappdoctor";


                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");
                    break;

                case enuLISReportType.enuWorkLoadByAppDept:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbyappdept";

                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");
                    break;

                case enuLISReportType.enuWorkLoadByCheckItem:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbycheckitem";

                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");
                    break;

                case enuLISReportType.enuWorkLoadByCheckResult:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbycheckresult";

                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");
                    break;

                case enuLISReportType.enuWorkLoadByDevice:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbydevice";

                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");
                    break;

                // An unknown report type unbinds the DataWindow, just like the null case.
                default:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.DataWindowObject = "";
                    this.m_dwControl.LibraryList = "";
                    break;
            }
        }

        #endregion
        #endregion

        #region designer

        /// <summary>
        /// Standard designer disposal of the component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: pnlTop is docked on top, with the report-type panel on the left, the
        /// buttons on the right, and the condition panel filling the gap. pnlFill hosts the
        /// DataWindow. Load, selection, button and worker events are all wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLISReport_NotRealTime));
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdExport = new PinkieControls.ButtonXP();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.label1 = new Label();
            this.pnlButton = new Panel();
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.m_bgwQuery = new BackgroundWorker();
            this.m_sfdSave = new SaveFileDialog();
            this.m_dwControl = new Sybase.DataWindow.DataWindowControl();
            this.pnlFill = new Panel();
            this.m_dtpOverDataFrom = new DateTimePicker();
            this.label2 = new Label();
            this.m_cboStaticCatory = new ComboBox();
            this.pnlTop = new Panel();
            this.m_pnlCondition = new Panel();
            this.m_dtpOverDateTo = new DateTimePicker();
            this.label5 = new Label();
            this.m_lblCondition = new Label();
            this.pnlReportType = new Panel();
            this.m_cboReportType = new ComboBox();
            this.pnlButton.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.m_pnlCondition.SuspendLayout();
            this.pnlReportType.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdPrint.BackColor = Color.FromArgb(0, 236, 233, 216);
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = DialogResult.None;
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new Point(110, 12);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new Size(72, 33);
            this.m_cmdPrint.TabIndex = 1;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdExport
            // 
            this.m_cmdExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdExport.BackColor = Color.FromArgb(0, 236, 233, 216);
            this.m_cmdExport.DefaultScheme = true;
            this.m_cmdExport.DialogResult = DialogResult.None;
            this.m_cmdExport.Hint = "";
            this.m_cmdExport.Location = new Point(8, 54);
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExport.Size = new Size(72, 33);
            this.m_cmdExport.TabIndex = 0;
            this.m_cmdExport.Text = "导出";
            this.m_cmdExport.Visible = false;
            this.m_cmdExport.Click += new EventHandler(this.m_cmdExport_Click);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdExit.BackColor = Color.FromArgb(0, 236, 233, 216);
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = DialogResult.None;
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new Point(110, 54);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new Size(72, 33);
            this.m_cmdExit.TabIndex = 2;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new EventHandler(this.m_cmdExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "报表类型:";
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = BorderStyle.Fixed3D;
            this.pnlButton.Controls.Add(this.m_cmdExit);
            this.pnlButton.Controls.Add(this.m_cmdPrint);
            this.pnlButton.Controls.Add(this.m_cmdExport);
            this.pnlButton.Controls.Add(this.m_cmdQuery);
            this.pnlButton.Dock = DockStyle.Right;
            this.pnlButton.Location = new Point(859, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new Size(234, 92);
            this.pnlButton.TabIndex = 2;
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdQuery.BackColor = Color.FromArgb(0, 236, 233, 216);
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = DialogResult.None;
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new Point(8, 12);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new Size(72, 33);
            this.m_cmdQuery.TabIndex = 0;
            this.m_cmdQuery.Text = "查询";
            this.m_cmdQuery.Click += new EventHandler(this.m_cmdQuery_Click);
            // 
            // m_bgwQuery
            // 
            this.m_bgwQuery.WorkerSupportsCancellation = true;
            this.m_bgwQuery.DoWork += new DoWorkEventHandler(this.m_bgwQuery_DoWork);
            this.m_bgwQuery.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.m_bgwQuery_RunWorkerCompleted);
            // 
            // m_sfdSave
            // 
            this.m_sfdSave.DefaultExt = "xls";
            this.m_sfdSave.Filter = "excel文件|*.xls";
            this.m_sfdSave.Title = "导出";
            // 
            // m_dwControl
            // 
            this.m_dwControl.DataWindowObject = "";
            this.m_dwControl.LibraryList = "";
            this.m_dwControl.Location = new Point(10, 147);
            this.m_dwControl.Name = "m_dwControl";
            this.m_dwControl.ScrollBars = (Sybase.DataWindow.DataWindowScrollBars)3;
            this.m_dwControl.Size = new Size(341, 213);
            this.m_dwControl.TabIndex = 0;
            this.m_dwControl.Text = "dataWindowControl1";
            // 
            // pnlFill
            // 
            this.pnlFill.BorderStyle = BorderStyle.Fixed3D;
            this.pnlFill.Controls.Add(this.m_dwControl);
            this.pnlFill.Dock = DockStyle.Fill;
            this.pnlFill.Location = new Point(0, 96);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new Size(1097, 428);
            this.pnlFill.TabIndex = 3;
            // 
            // m_dtpOverDataFrom
            // 
            this.m_dtpOverDataFrom.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDataFrom.Format = DateTimePickerFormat.Custom;
            this.m_dtpOverDataFrom.Location = new Point(113, 45);
            this.m_dtpOverDataFrom.Name = "m_dtpOverDataFrom";
            this.m_dtpOverDataFrom.Size = new Size(111, 23);
            this.m_dtpOverDataFrom.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(27, 17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "统计类别:";
            // 
            // m_cboStaticCatory
            // 
            this.m_cboStaticCatory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboStaticCatory.Location = new Point(113, 12);
            this.m_cboStaticCatory.Name = "m_cboStaticCatory";
            this.m_cboStaticCatory.Size = new Size(265, 22);
            this.m_cboStaticCatory.TabIndex = 0;
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = BorderStyle.Fixed3D;
            this.pnlTop.Controls.Add(this.m_pnlCondition);
            this.pnlTop.Controls.Add(this.pnlReportType);
            this.pnlTop.Controls.Add(this.pnlButton);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(1097, 96);
            this.pnlTop.TabIndex = 2;
            // 
            // m_pnlCondition
            // 
            this.m_pnlCondition.BorderStyle = BorderStyle.Fixed3D;
            this.m_pnlCondition.Controls.Add(this.m_cboStaticCatory);
            this.m_pnlCondition.Controls.Add(this.m_dtpOverDataFrom);
            this.m_pnlCondition.Controls.Add(this.label2);
            this.m_pnlCondition.Controls.Add(this.m_dtpOverDateTo);
            this.m_pnlCondition.Controls.Add(this.label5);
            this.m_pnlCondition.Controls.Add(this.m_lblCondition);
            this.m_pnlCondition.Dock = DockStyle.Fill;
            this.m_pnlCondition.Location = new Point(373, 0);
            this.m_pnlCondition.Name = "m_pnlCondition";
            this.m_pnlCondition.Size = new Size(486, 92);
            this.m_pnlCondition.TabIndex = 1;
            this.m_pnlCondition.Visible = false;
            // 
            // m_dtpOverDateTo
            // 
            this.m_dtpOverDateTo.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDateTo.Format = DateTimePickerFormat.Custom;
            this.m_dtpOverDateTo.Location = new Point(267, 45);
            this.m_dtpOverDateTo.Name = "m_dtpOverDateTo";
            this.m_dtpOverDateTo.Size = new Size(111, 23);
            this.m_dtpOverDateTo.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(226, 51);
            this.label5.Name = "label5";
            this.label5.Size = new Size(35, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = " 到 ";
            // 
            // m_lblCondition
            // 
            this.m_lblCondition.AutoSize = true;
            this.m_lblCondition.Location = new Point(27, 51);
            this.m_lblCondition.Name = "m_lblCondition";
            this.m_lblCondition.Size = new Size(70, 14);
            this.m_lblCondition.TabIndex = 7;
            this.m_lblCondition.Text = "统计日期:";
            this.m_lblCondition.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlReportType
            // 
            this.pnlReportType.BorderStyle = BorderStyle.Fixed3D;
            this.pnlReportType.Controls.Add(this.m_cboReportType);
            this.pnlReportType.Controls.Add(this.label1);
            this.pnlReportType.Dock = DockStyle.Left;
            this.pnlReportType.Location = new Point(0, 0);
            this.pnlReportType.Name = "pnlReportType";
            this.pnlReportType.Size = new Size(373, 92);
            this.pnlReportType.TabIndex = 0;
            // 
            // m_cboReportType
            // 
            this.m_cboReportType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboReportType.FormattingEnabled = true;
            this.m_cboReportType.Location = new Point(13, 49);
            this.m_cboReportType.Name = "m_cboReportType";
            this.m_cboReportType.Size = new Size(345, 22);
            this.m_cboReportType.TabIndex = 0;
            this.m_cboReportType.SelectedIndexChanged += new EventHandler(this.m_cboReportType_SelectedIndexChanged);
            // 
            // frmLISReport_NotRealTime
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1097, 524);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlTop);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLISReport_NotRealTime";
            this.Text = "检验相关报表（非实时）";
            this.Load += new EventHandler(this.frmLISReport_NotRealTime_Load);
            this.pnlButton.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.m_pnlCondition.ResumeLayout(false);
            this.m_pnlCondition.PerformLayout();
            this.pnlReportType.ResumeLayout(false);
            this.pnlReportType.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
