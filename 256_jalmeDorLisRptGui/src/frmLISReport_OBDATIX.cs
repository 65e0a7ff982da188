/*
 * Shows laboratory workload and result statistics in a DataWindow report, and lets the user print
 * the report or export it to Excel. Load builds a fixed list of seven report types. An optional
 * index string passed to m_mthShow can narrow that list. Load then selects the first remaining
 * entry. Picking a report loads its DataWindow layout and puts the hospital title into it. The
 * Query button runs the controller's m_mthQuery on a BackgroundWorker behind a progress form, then
 * shows any message the controller left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// MDI child form for the statistics reports; the form passes itself to its own controller
    /// through Set_GUI_Apperance.
    /// </summary>
    public class frmLISReport_OBDATIX : frmMDI_Child_Base
    {
        /// <summary>
        /// Every report type in the fixed order set by m_mthInitReportType; indexes passed to
        /// m_mthShow refer to this order.
        /// </summary>
        private List<clsLISReport_VO> m_lstReportType;
        private clsCtl_LISReport_OBDATIX m_objController;
        /// <summary>
        /// The report chosen in m_cboReportType, or null when nothing is selected.
        /// </summary>
        internal clsLISReport_VO m_objCurrentReportType;
        /// <summary>
        /// Cleared to empty each time the report selection changes.
        /// </summary>
        internal string m_strCurrentFileName;

        /// <summary>
        /// Report-index string stored by m_mthShow; when it is empty, every report type stays
        /// available.
        /// </summary>
        string m_strValue = "";

        /// <summary>
        /// Created once in Load; m_cmdQuery_Click shows it and RunWorkerCompleted hides it.
        /// </summary>
        private frmProgressBar m_frmProgressBar;
        private System.ComponentModel.IContainer components = null;
        private PinkieControls.ButtonXP m_cmdExit;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel m_pnlCondition;
        internal System.Windows.Forms.ComboBox m_cboHjalriria;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox m_cboStaticCatory;
        internal System.Windows.Forms.DateTimePicker m_dtpOverDataFrom;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker m_dtpOverDateTo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label m_lblCondition;
        private System.Windows.Forms.Panel pnlReportType;
        private System.Windows.Forms.ComboBox m_cboReportType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlButton;
        private PinkieControls.ButtonXP m_cmdPrint;
        private PinkieControls.ButtonXP m_cmdExport;
        private PinkieControls.ButtonXP m_cmdQuery;
        private System.Windows.Forms.Panel pnlFill;
        internal Sybase.DataWindow.DataWindowControl m_dwControl;
        private System.ComponentModel.BackgroundWorker m_bgwQuery;
        private System.Windows.Forms.SaveFileDialog m_sfdSave;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.ComboBox m_cbxCheckItem;


        public frmLISReport_OBDATIX()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.m_objController = new clsCtl_LISReport_OBDATIX();
            this.m_objController.Set_GUI_Apperance(this);
            base.CreateController();

        }

        private void m_frmProgressBar_m_ProgressCancel(object sender, System.EventArgs e)
        {
            // WorkerSupportsCancellation is set in InitializeComponent; otherwise CancelAsync
            // would throw InvalidOperationException.
            this.m_bgwQuery.CancelAsync();

            // Re-running the selection handler reloads the current report's layout, which empties
            // the DataWindow of any rows already retrieved.
            this.m_cboReportType_SelectedIndexChanged(null, null);
        }

        private void m_mthInitReportType()
        {
            // A new list is built on each call, so calling this twice would add the seven entries
            // to the combo a second time.
            this.m_lstReportType = new List<clsLISReport_VO>();


            clsLISReport_VO objReport = new clsLISReport_VO();
            objReport.m_strReportName ="工作量统计";
            objReport.m_enuReportType =enuLISReportType.enuWorkLoadByCommitorID;
            this.m_lstReportType.Add(objReport);

            objReport = new clsLISReport_VO();
            objReport.m_strReportName ="申请医生工作量统计";
            objReport.m_enuReportType =enuLISReportType.enuWorkLoadByAppDoctor;
            this.m_lstReportType.Add(objReport);

            objReport = new clsLISReport_VO();
            objReport.m_strReportName = "申请科室工作量统计";
            objReport.m_enuReportType = enuLISReportType.enuWorkLoadByAppDept;
            this.m_lstReportType.Add(objReport);

            objReport = new clsLISReport_VO();
            objReport.m_strReportName = "项目工作量统计";
            objReport.m_enuReportType = enuLISReportType.enuWorkLoadByCheckItem;
            this.m_lstReportType.Add(objReport);

            objReport = new clsLISReport_VO();
            objReport.m_strReportName = "项目结果统计";
            objReport.m_enuReportType = enuLISReportType.enuWorkLoadByCheckResult;
            this.m_lstReportType.Add(objReport);

            objReport = new clsLISReport_VO();
            objReport.m_strReportName = "仪器工作量统计";
            objReport.m_enuReportType = enuLISReportType.enuWorkLoadByDevice;
            this.m_lstReportType.Add(objReport);

            objReport = new clsLISReport_VO();
            objReport.m_strReportName = "检验样本信息情况统计";
            objReport.m_enuReportType = enuLISReportType.enuWOrkLoadBySampleInfo;
            this.m_lstReportType.Add(objReport);

            if (this.m_lstReportType.Count > 0)
            {
                // The combo holds the value objects themselves, so SelectedItem can be cast back
                // to clsLISReport_VO.
                this.m_cboReportType.Items.AddRange(this.m_lstReportType.ToArray());
            }
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException on a busy worker, so a new query is
        /// refused until the previous one has finished.
        /// </summary>
        private void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            this.m_cmdQuery.Enabled = false;
            if (this.m_bgwQuery.IsBusy)
            {
                MessageBox.Show("上一次查询尚未结束，请稍后再试。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_cmdQuery.Enabled = true;
                return;
            }

            // RunWorkerAsync returns at once, so the button is re-enabled below while the query is
            // still running; the IsBusy check is what refuses a second run.
            this.m_bgwQuery.RunWorkerAsync();
            // Shown after the worker starts; m_bgwQuery_RunWorkerCompleted hides it again.
            this.m_frmProgressBar.m_mthShow("正在生成报表, 请稍后...");

            this.m_cmdQuery.Enabled = true;
        }

        private void m_mthSetConditionVisible(Boolean p_blnVisible)
        {
            this.m_pnlCondition.Visible = p_blnVisible;
        }

        private void m_mthSetPanel(Panel p_pnl)
        {
            p_pnl.Visible = true;
            p_pnl.Dock =DockStyle.Fill;
            p_pnl.BringToFront();
        }

        private void m_cboReportType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Every branch below calls m_mthSetPanel on the same panel, which makes it visible
            // again, docks it to fill and brings it to the front.
            this.m_mthSetConditionVisible(false);

            this.m_objCurrentReportType = this.m_cboReportType.SelectedItem as clsLISReport_VO;
            this.m_strCurrentFileName = "";

            // Null after the combo's items are cleared or when no item is selected; the DataWindow
            // is then emptied.
            if (this.m_objCurrentReportType == null)
            {
                this.m_mthSetPanel(this.m_pnlCondition);
                this.m_dwControl.DataWindowObject = "";
                this.m_dwControl.LibraryList = "";
                return;
            }

            switch (this.m_objCurrentReportType.m_enuReportType)
            {
                case enuLISReportType.enuWorkLoadByCommitorID:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    // LibraryList is assigned before DataWindowObject because the named object is
                    // loaded from the libraries in that list.
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbycommitorid";

                    //医院名称
                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");
                    break;
                case enuLISReportType.enuWorkLoadByAppDoctor:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbyappdoctor";


                    //医院名称
                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");

                    break;
                case enuLISReportType.enuWorkLoadByAppDept://申请科室工作量统计
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = System.Windows.Forms.Application.StartupPath + "pb_new.pbl";
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbyappdept"; //申请科室工作量统计

                    //医院名称
                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");

                    break;
                case enuLISReportType.enuWorkLoadByCheckItem:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbycheckitem";
                    
                    //医院名称
                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");
                    
                    break;
                case enuLISReportType.enuWorkLoadByCheckResult:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbycheckresult";

                    //医院名称
                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");

                    break;
                case enuLISReportType.enuWorkLoadByDevice:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_workloadbydevice";

                    //医院名称
                    this.m_dwControl.Modify("t_hjalriria.text = '" + this.m_objController.m_strHjalriRiaName + "'");

                    break;
                case enuLISReportType.enuWOrkLoadBySampleInfo:
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                    this.m_dwControl.DataWindowObject = "d_lis_sampleinfo_report";
                    // Same hospital title text object as the other reports.
                    this.m_dwControl.Modify("t_hjalriria.text='" + this.m_objController.m_strHjalriRiaName + "'");//增加医院报表标题
                    break;
                default:

                    // Reached only for an enum value that has no case above; it clears the
                    // DataWindow in the same way as a null selection.
                    this.m_mthSetPanel(this.m_pnlCondition);
                    this.m_dwControl.DataWindowObject = "";
                    this.m_dwControl.LibraryList = "";
                    break;
            }
        }

        private void m_cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void m_cmdPrint_Click(object sender, System.EventArgs e)
        {
            this.m_dwControl.Print();
        }

        private void m_bgwQuery_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, not the UI thread; the controller keeps its outcome
            // message in m_strQueryMessage for the completion handler.
            this.m_objController.m_mthQuery();
        }

        private void m_bgwQuery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the UI thread when the worker was started from it,
            // so the form's controls can be touched here.
            this.m_frmProgressBar.Visible = false;

            // The message is shown only when it is non-empty; an empty message means the query
            // finished with nothing to report.
            if (String.IsNullOrEmpty(this.m_objController.m_strQueryMessage) == false)
            {
                MessageBox.Show(this.m_objController.m_strQueryMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void m_cmdExport_Click(object sender, System.EventArgs e)
        {
            clsExcelExporter.m_mthExportPtDwToExcel(this.m_dwControl);
        }

        /// <summary>
        /// 设定查询条件
        /// </summary>
        /// <param name="p_strValue"></param>
        public void m_mthShow(string p_strValue)
        {
            // Show raises Load the first time the form is shown, and Load calls m_mthReportShow,
            // so the value must be stored before Show.
            m_strValue = p_strValue;
            this.Show();
        }

        public void m_mthReportShow()
        {
            if (!string.IsNullOrEmpty(m_strValue))
            {
                // Splitting on '|', CR and LF lets the indexes come on one line or on several;
                // empty pieces are dropped.
                string [] strReports = m_strValue.Split(new char[] { '|', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (strReports != null && strReports.Length !=0)
                {
                    List<clsLISReport_VO> lstLISReportCondition = new List<clsLISReport_VO>();
                    clsLISReport_VO objCondition = null;
                    int intReportNumber;
                    for (int i = 0; i < strReports.Length; i++)
                    {
                        try
                        {
                            // For "0|3\r\n5" this yields 0, 3 and 5, so only reports 0, 3 and 5
                            // remain, in that order. A duplicate index adds the same report twice.
                            intReportNumber = Convert.ToInt32(strReports[i]);
                            // An index past the end of the list is skipped without any message.
                            if (intReportNumber >= m_cboReportType.Items.Count)
                            {
                                continue;
                            }
                            objCondition = this.m_cboReportType.Items[intReportNumber] as clsLISReport_VO;
                            lstLISReportCondition.Add(objCondition);
                        }
                        catch
                        {
                            // A non-numeric piece throws in Convert.ToInt32, and a negative index
                            // throws in Items[]. Either way the method returns before the list is
                            // replaced, so every report stays available.
                            MessageBox.Show("m_mthShow参数配置不对，请重新配置");
                            return;
                        }
                    }
                    // If every index was skipped, the full list is kept.
                    if (lstLISReportCondition.Count > 0)
                    {
                        this.m_cboReportType.Items.Clear();
                        this.m_cboReportType.Items.AddRange(lstLISReportCondition.ToArray());
                    }
                }
            }
        }

        private void m_cboStaticCatory_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strCheckCateid = this.m_cboStaticCatory.SelectedValue.ToString().Trim();
            if (!String.IsNullOrEmpty(strCheckCateid))
            {
                // The category id is inserted without quotes. For id 3 the filter becomes
                // "CHECK_ITEM_NAME_VCHR='全部' or CHECK_CATEGORY_ID_CHR=3", which keeps the '全部' row
                // and that category's items. An empty id leaves the previous filter in place.
                this.m_objController.m_dtCheckItem.DefaultView.RowFilter = "CHECK_ITEM_NAME_VCHR='全部' or CHECK_CATEGORY_ID_CHR=" + strCheckCateid + " ";
            }
        }

        /// <summary>
        /// The order matters here. The report list must exist before m_mthReportShow filters it.
        /// The controller must be initialised before SelectedIndex = 0 fires SelectedIndexChanged,
        /// which reads m_strHjalriRiaName.
        /// </summary>
        private void frmLISReport_OBDATIX_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            this.m_mthInitReportType();
            this.m_mthReportShow(); //报表访问控制
            this.m_objController.m_mthInit();

            // Fills pnlFill, which is anchored on all four sides, so the report grows with the
            // form.
            this.m_dwControl.Dock = DockStyle.Fill;

            // The list is never empty here: it holds either all seven reports or a non-empty
            // filtered subset. Setting index 0 therefore loads the first report's layout.
            this.m_cboReportType.SelectedIndex = 0;

            // Created after the report selection because the selection handler does not use it;
            // the null check keeps a single instance and a single Cancel subscription.
            if (this.m_frmProgressBar == null)
            {
                this.m_frmProgressBar = new frmProgressBar();
                this.m_frmProgressBar.m_ProgressCancel += new ProgressCancel(this.m_frmProgressBar_m_ProgressCancel);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer created it; in that case only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlTop is docked at the top. The report-type panel sits on the left, the buttons on the
        /// right, and the condition panel fills the space between them. pnlFill sits below pnlTop
        /// and holds the DataWindow. This method also wires the Load, button, combo and worker
        /// events that drive the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.m_pnlCondition = new System.Windows.Forms.Panel();
            this.m_cbxCheckItem = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_cboHjalriria = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_cboStaticCatory = new System.Windows.Forms.ComboBox();
            this.m_dtpOverDataFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.m_dtpOverDateTo = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.m_lblCondition = new System.Windows.Forms.Label();
            this.pnlReportType = new System.Windows.Forms.Panel();
            this.m_cboReportType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdExport = new PinkieControls.ButtonXP();
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.m_dwControl = new Sybase.DataWindow.DataWindowControl();
            this.m_bgwQuery = new System.ComponentModel.BackgroundWorker();
            this.m_sfdSave = new System.Windows.Forms.SaveFileDialog();
            this.pnlTop.SuspendLayout();
            this.m_pnlCondition.SuspendLayout();
            this.pnlReportType.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new System.Drawing.Point(94, 46);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new System.Drawing.Size(62, 28);
            this.m_cmdExit.TabIndex = 2;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTop.Controls.Add(this.m_pnlCondition);
            this.pnlTop.Controls.Add(this.pnlReportType);
            this.pnlTop.Controls.Add(this.pnlButton);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1097, 83);
            this.pnlTop.TabIndex = 2;
            // 
            // m_pnlCondition
            // 
            this.m_pnlCondition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pnlCondition.Controls.Add(this.m_cbxCheckItem);
            this.m_pnlCondition.Controls.Add(this.label4);
            this.m_pnlCondition.Controls.Add(this.m_cboHjalriria);
            this.m_pnlCondition.Controls.Add(this.label3);
            this.m_pnlCondition.Controls.Add(this.m_cboStaticCatory);
            this.m_pnlCondition.Controls.Add(this.m_dtpOverDataFrom);
            this.m_pnlCondition.Controls.Add(this.label2);
            this.m_pnlCondition.Controls.Add(this.m_dtpOverDateTo);
            this.m_pnlCondition.Controls.Add(this.label5);
            this.m_pnlCondition.Controls.Add(this.m_lblCondition);
            this.m_pnlCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlCondition.Location = new System.Drawing.Point(320, 0);
            this.m_pnlCondition.Name = "m_pnlCondition";
            this.m_pnlCondition.Size = new System.Drawing.Size(572, 79);
            this.m_pnlCondition.TabIndex = 1;
            // 
            // m_cbxCheckItem
            // 
            this.m_cbxCheckItem.FormattingEnabled = true;
            this.m_cbxCheckItem.Location = new System.Drawing.Point(408, 27);
            this.m_cbxCheckItem.Name = "m_cbxCheckItem";
            this.m_cbxCheckItem.Size = new System.Drawing.Size(157, 20);
            this.m_cbxCheckItem.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(342, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "检验项目:";
            // 
            // m_cboHjalriria
            // 
            this.m_cboHjalriria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboHjalriria.FormattingEnabled = true;
            this.m_cboHjalriria.Location = new System.Drawing.Point(97, 2);
            this.m_cboHjalriria.Name = "m_cboHjalriria";
            this.m_cboHjalriria.Size = new System.Drawing.Size(228, 20);
            this.m_cboHjalriria.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "统计医院";
            // 
            // m_cboStaticCatory
            // 
            this.m_cboStaticCatory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboStaticCatory.Location = new System.Drawing.Point(97, 27);
            this.m_cboStaticCatory.Name = "m_cboStaticCatory";
            this.m_cboStaticCatory.Size = new System.Drawing.Size(228, 20);
            this.m_cboStaticCatory.TabIndex = 0;
            this.m_cboStaticCatory.SelectedIndexChanged += new System.EventHandler(this.m_cboStaticCatory_SelectedIndexChanged);
            // 
            // m_dtpOverDataFrom
            // 
            this.m_dtpOverDataFrom.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDataFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOverDataFrom.Location = new System.Drawing.Point(97, 51);
            this.m_dtpOverDataFrom.Name = "m_dtpOverDataFrom";
            this.m_dtpOverDataFrom.Size = new System.Drawing.Size(96, 21);
            this.m_dtpOverDataFrom.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "统计类别:";
            // 
            // m_dtpOverDateTo
            // 
            this.m_dtpOverDateTo.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOverDateTo.Location = new System.Drawing.Point(229, 51);
            this.m_dtpOverDateTo.Name = "m_dtpOverDateTo";
            this.m_dtpOverDateTo.Size = new System.Drawing.Size(96, 21);
            this.m_dtpOverDateTo.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(194, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = " 到 ";
            // 
            // m_lblCondition
            // 
            this.m_lblCondition.AutoSize = true;
            this.m_lblCondition.Location = new System.Drawing.Point(23, 56);
            this.m_lblCondition.Name = "m_lblCondition";
            this.m_lblCondition.Size = new System.Drawing.Size(59, 12);
            this.m_lblCondition.TabIndex = 7;
            this.m_lblCondition.Text = "统计日期:";
            this.m_lblCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlReportType
            // 
            this.pnlReportType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlReportType.Controls.Add(this.m_cboReportType);
            this.pnlReportType.Controls.Add(this.label1);
            this.pnlReportType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlReportType.Location = new System.Drawing.Point(0, 0);
            this.pnlReportType.Name = "pnlReportType";
            this.pnlReportType.Size = new System.Drawing.Size(320, 79);
            this.pnlReportType.TabIndex = 0;
            // 
            // m_cboReportType
            // 
            this.m_cboReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboReportType.FormattingEnabled = true;
            this.m_cboReportType.Location = new System.Drawing.Point(11, 42);
            this.m_cboReportType.Name = "m_cboReportType";
            this.m_cboReportType.Size = new System.Drawing.Size(296, 20);
            this.m_cboReportType.TabIndex = 0;
            this.m_cboReportType.SelectedIndexChanged += new System.EventHandler(this.m_cboReportType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "报表类型:";
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButton.Controls.Add(this.m_cmdExit);
            this.pnlButton.Controls.Add(this.m_cmdPrint);
            this.pnlButton.Controls.Add(this.m_cmdExport);
            this.pnlButton.Controls.Add(this.m_cmdQuery);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButton.Location = new System.Drawing.Point(892, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(201, 79);
            this.pnlButton.TabIndex = 2;
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point(94, 10);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size(62, 28);
            this.m_cmdPrint.TabIndex = 1;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdExport
            // 
            this.m_cmdExport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdExport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdExport.DefaultScheme = true;
            this.m_cmdExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExport.Hint = "";
            this.m_cmdExport.Location = new System.Drawing.Point(7, 46);
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExport.Size = new System.Drawing.Size(62, 28);
            this.m_cmdExport.TabIndex = 0;
            this.m_cmdExport.Text = "导出";
            this.m_cmdExport.Click += new System.EventHandler(this.m_cmdExport_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new System.Drawing.Point(7, 10);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new System.Drawing.Size(62, 28);
            this.m_cmdQuery.TabIndex = 0;
            this.m_cmdQuery.Text = "查询";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // pnlFill
            // 
            this.pnlFill.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlFill.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlFill.Controls.Add(this.m_dwControl);
            this.pnlFill.Location = new System.Drawing.Point(0, 84);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(1097, 398);
            this.pnlFill.TabIndex = 3;
            // 
            // m_dwControl
            // 
            this.m_dwControl.DataWindowObject = "";
            this.m_dwControl.LibraryList = "";
            this.m_dwControl.Location = new System.Drawing.Point(10, 57);
            this.m_dwControl.Name = "m_dwControl";
            this.m_dwControl.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.m_dwControl.Size = new System.Drawing.Size(293, 242);
            this.m_dwControl.TabIndex = 0;
            this.m_dwControl.Text = "dataWindowControl1";
            // 
            // m_bgwQuery
            // 
            this.m_bgwQuery.WorkerSupportsCancellation = true;
            this.m_bgwQuery.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwQuery_DoWork);
            this.m_bgwQuery.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwQuery_RunWorkerCompleted);
            // 
            // m_sfdSave
            // 
            this.m_sfdSave.DefaultExt = "xls";
            this.m_sfdSave.Filter = "excel文件|*.xls";
            this.m_sfdSave.Title = "导出";
            // 
            // frmLISReport_OBDATIX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1097, 484);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlFill);
            this.Name = "frmLISReport_OBDATIX";
            this.Text = "检验相关报表";
            this.Load += new System.EventHandler(this.frmLISReport_OBDATIX_Load);
            this.pnlTop.ResumeLayout(false);
            this.m_pnlCondition.ResumeLayout(false);
            this.m_pnlCondition.PerformLayout();
            this.pnlReportType.ResumeLayout(false);
            this.pnlReportType.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
