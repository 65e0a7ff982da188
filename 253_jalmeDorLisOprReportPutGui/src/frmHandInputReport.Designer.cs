namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    partial class frmHandInputReport
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ctmnuRichTextBox = new System.Windows.Forms.ContextMenu();
            this.m_mnuUndo = new System.Windows.Forms.MenuItem();
            this.m_mnuSep1 = new System.Windows.Forms.MenuItem();
            this.m_mnuCut = new System.Windows.Forms.MenuItem();
            this.m_mnuCopy = new System.Windows.Forms.MenuItem();
            this.m_mnuPaste = new System.Windows.Forms.MenuItem();
            this.m_mnuDelete = new System.Windows.Forms.MenuItem();
            this.m_mnuSelectAll = new System.Windows.Forms.MenuItem();
            this.m_mnuSpDoubleDelete = new System.Windows.Forms.MenuItem();
            this.m_mnuDoubleDelete = new System.Windows.Forms.MenuItem();
            this.m_mnuUseTemplate = new System.Windows.Forms.MenuItem();
            this.m_mnuNewTemplate = new System.Windows.Forms.MenuItem();
            this.m_mnuManageTemplate = new System.Windows.Forms.MenuItem();
            this.m_ctmnuResult = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_mnuValueTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mnuDelAppUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ctmnuPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ctmnuPreview = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_imgGraphList = new System.Windows.Forms.ImageList(this.components);
            this.m_pnlQuery = new System.Windows.Forms.Panel();
            this.lbl_m_txtBarCodeQuery = new System.Windows.Forms.Label();
            this.m_txtBarCodeQuery = new System.Windows.Forms.TextBox();
            this.lbl_m_txtPatientCardNO = new System.Windows.Forms.Label();
            this.m_txtPatientCardNO = new System.Windows.Forms.TextBox();
            this.lbl_m_txtInHjalririaNo = new System.Windows.Forms.Label();
            this.m_txtInHjalririaNo = new System.Windows.Forms.TextBox();
            this.lbl_m_txtPatientCheckNO = new System.Windows.Forms.Label();
            this.m_txtPatientCheckNO = new System.Windows.Forms.TextBox();
            this.lbl_m_txtAppDeptQuery = new System.Windows.Forms.Label();
            this.m_txtAppDeptQuery = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.lbl_m_txtAuditDoctor = new System.Windows.Forms.Label();
            this.m_txtAuditDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_btnQuery = new System.Windows.Forms.Button();
            this.lbl_m_dtpFromDate = new System.Windows.Forms.Label();
            this.m_dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lbl_m_dtpToDate = new System.Windows.Forms.Label();
            this.m_dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.lbl_m_cboCheckCategory = new System.Windows.Forms.Label();
            this.m_cboCheckCategory = new System.Windows.Forms.ComboBox();
            this.m_llbCustomGroup = new System.Windows.Forms.LinkLabel();
            this.btnYiQi = new System.Windows.Forms.Button();
            this.m_btnSendMessage = new System.Windows.Forms.Button();
            this.m_btnInputGroup = new System.Windows.Forms.Button();
            this.lbl_m_lblSubmitDoctor = new System.Windows.Forms.Label();
            this.m_lblSubmitDoctor = new System.Windows.Forms.Label();
            this.m_cmdLogOn = new System.Windows.Forms.Button();
            this.m_cmdLogOff = new System.Windows.Forms.Button();
            this.m_pnlButtons = new System.Windows.Forms.Panel();
            this.m_btnNewApp = new System.Windows.Forms.Button();
            this.m_btnModiryApp = new System.Windows.Forms.Button();
            this.m_btnSaveApp = new System.Windows.Forms.Button();
            this.m_btnSelectCheck = new System.Windows.Forms.Button();
            this.m_btnAssociated = new System.Windows.Forms.Button();
            this.m_btnDelete = new System.Windows.Forms.Button();
            this.m_btnSaveReport = new System.Windows.Forms.Button();
            this.m_btnConfirmReport = new System.Windows.Forms.Button();
            this.m_btnUndoConfirmReport = new System.Windows.Forms.Button();
            this.m_btnPreviewReport = new System.Windows.Forms.Button();
            this.m_btnPrintReport = new System.Windows.Forms.Button();
            this.m_btnVoid = new System.Windows.Forms.Button();
            this.m_btnExtEditModel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.m_pnlLeft = new System.Windows.Forms.Panel();
            this.m_dtgReportList = new System.Windows.Forms.DataGridView();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPatientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAcceptDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tsReportList = new System.Windows.Forms.ToolStrip();
            this.m_tsPrint = new System.Windows.Forms.ToolStripButton();
            this.m_pnlAppUnitQuery = new System.Windows.Forms.Panel();
            this.m_lsvAppUnitQuery = new System.Windows.Forms.ListView();
            this.m_txtAppUnitSearch = new System.Windows.Forms.TextBox();
            this.m_lblAppUnitQuery = new System.Windows.Forms.Label();
            this.m_lsvAppUnitSearch = new System.Windows.Forms.ListView();
            this.m_palMiddle = new System.Windows.Forms.Panel();
            this.m_palSampleInfo = new System.Windows.Forms.Panel();
            this.lbl_m_txtCheckNO = new System.Windows.Forms.Label();
            this.m_txtCheckNO = new System.Windows.Forms.TextBox();
            this.lbl_m_txtPatientCard = new System.Windows.Forms.Label();
            this.m_txtPatientCard = new System.Windows.Forms.TextBox();
            this.lbl_m_txtPatientID = new System.Windows.Forms.Label();
            this.m_txtPatientID = new System.Windows.Forms.TextBox();
            this.lbl_m_cboSampleType = new System.Windows.Forms.Label();
            this.m_cboSampleType = new System.Windows.Forms.ComboBox();
            this.lbl_m_cboSampleStatus = new System.Windows.Forms.Label();
            this.m_cboSampleStatus = new System.Windows.Forms.ComboBox();
            this.lbl_m_dtpAcceptDate = new System.Windows.Forms.Label();
            this.m_dtpAcceptDate = new System.Windows.Forms.DateTimePicker();
            this.lbl_m_txtBarCode = new System.Windows.Forms.Label();
            this.m_txtBarCode = new System.Windows.Forms.TextBox();
            this.lbl_m_txtAppNO = new System.Windows.Forms.Label();
            this.m_txtAppNO = new System.Windows.Forms.TextBox();
            this.lbl_m_txtChargeState = new System.Windows.Forms.Label();
            this.m_txtChargeState = new System.Windows.Forms.TextBox();
            this.lbl_m_txtChargeMoney = new System.Windows.Forms.Label();
            this.m_txtChargeMoney = new System.Windows.Forms.TextBox();
            this.lbl_m_rtbAppSummary = new System.Windows.Forms.Label();
            this.m_rtbAppSummary = new System.Windows.Forms.RichTextBox();
            this.m_palBaseInfoInput = new System.Windows.Forms.Panel();
            this.lbl_m_txtPatientName = new System.Windows.Forms.Label();
            this.m_txtPatientName = new System.Windows.Forms.TextBox();
            this.lbl_m_cboSex = new System.Windows.Forms.Label();
            this.m_cboSex = new System.Windows.Forms.ComboBox();
            this.lbl_m_txtAge = new System.Windows.Forms.Label();
            this.m_txtAge = new System.Windows.Forms.TextBox();
            this.m_cboAgeUnit = new System.Windows.Forms.ComboBox();
            this.lbl_m_dtBirthDay = new System.Windows.Forms.Label();
            this.m_dtBirthDay = new System.Windows.Forms.DateTimePicker();
            this.lbl_m_cboPatientType = new System.Windows.Forms.Label();
            this.m_cboPatientType = new System.Windows.Forms.ComboBox();
            this.m_chkEmergency = new System.Windows.Forms.CheckBox();
            this.m_chkSpecial = new System.Windows.Forms.CheckBox();
            this.lbl_m_txtInhospNO = new System.Windows.Forms.Label();
            this.m_txtInhospNO = new jalmeDor.Lis.Control.Gui.ctlLISPatientTextBox();
            this.lbl_m_txtBedNO = new System.Windows.Forms.Label();
            this.m_txtBedNO = new jalmeDor.Lis.Control.Gui.ctlLISPatientTextBox();
            this.lbl_m_txtAppDept = new System.Windows.Forms.Label();
            this.m_txtAppDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.lbl_m_txtAppDoct = new System.Windows.Forms.Label();
            this.m_txtAppDoct = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtDoctorTrueName = new System.Windows.Forms.TextBox();
            this.lbl_m_dtpAppDate = new System.Windows.Forms.Label();
            this.m_dtpAppDate = new System.Windows.Forms.DateTimePicker();
            this.lbl_m_rtbDiagnose = new System.Windows.Forms.Label();
            this.m_rtbDiagnose = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_palCheckContent = new System.Windows.Forms.Panel();
            this.m_pnlShowCheckContent = new System.Windows.Forms.Panel();
            this.m_lblShowCheckContent = new System.Windows.Forms.Label();
            this.m_pnlAddAppUnit = new System.Windows.Forms.Panel();
            this.lbl_m_cboCatorySelector = new System.Windows.Forms.Label();
            this.m_cboCatorySelector = new System.Windows.Forms.ComboBox();
            this.lbl_m_txtAppUnitFind = new System.Windows.Forms.Label();
            this.m_txtAppUnitFind = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_pnlRelationBar = new System.Windows.Forms.Panel();
            this.m_btnAddDeviceSample = new System.Windows.Forms.Button();
            this.m_btnDeleteDeviceSample = new System.Windows.Forms.Button();
            this.m_grbRelation = new System.Windows.Forms.GroupBox();
            this.m_tabControlSample = new System.Windows.Forms.TabControl();
            this.m_palBindInput = new System.Windows.Forms.Panel();
            this.lbl_m_cboCheckDeviceList = new System.Windows.Forms.Label();
            this.m_cboCheckDeviceList = new ctlLISDeviceComboBox();
            this.lbl_m_txtDeviceSampleID = new System.Windows.Forms.Label();
            this.m_txtDeviceSampleID = new System.Windows.Forms.TextBox();
            this.lbl_m_dtpCheckDate = new System.Windows.Forms.Label();
            this.m_dtpCheckDate = new System.Windows.Forms.DateTimePicker();
            this.lbl_m_txtBindSate = new System.Windows.Forms.Label();
            this.m_txtBindSate = new System.Windows.Forms.TextBox();
            this.m_btnModifyBind = new System.Windows.Forms.Button();
            this.m_btnConfirmBind = new System.Windows.Forms.Button();
            this.m_btnSyncretize = new System.Windows.Forms.Button();
            this.m_btnImportData = new System.Windows.Forms.Button();
            this.m_btnImportNewResult = new System.Windows.Forms.Button();
            this.m_tabResultMain = new System.Windows.Forms.TabControl();
            this.m_tabCheckResult = new System.Windows.Forms.TabPage();
            this.m_dtgResultList = new System.Windows.Forms.DataGrid();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.m_lnkNextPage = new System.Windows.Forms.LinkLabel();
            this.m_tabReport = new System.Windows.Forms.TabPage();
            this.m_palSummary = new System.Windows.Forms.Panel();
            this.m_rtbCheckSummary = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_lblCheckSummary = new System.Windows.Forms.Label();
            this.m_palReportInfo = new System.Windows.Forms.Panel();
            this.lbl_m_txtReportDoct = new System.Windows.Forms.Label();
            this.m_txtReportDoct = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.lbl_m_dtpReportDate = new System.Windows.Forms.Label();
            this.m_dtpReportDate = new System.Windows.Forms.DateTimePicker();
            this.lbl_m_txtAuditingStatus = new System.Windows.Forms.Label();
            this.m_txtAuditingStatus = new System.Windows.Forms.TextBox();
            this.m_pnlAnnotation = new System.Windows.Forms.Panel();
            this.m_rtbAnnotation = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_lblAnnotation = new System.Windows.Forms.Label();
            this.m_tabGraph = new System.Windows.Forms.TabPage();
            this.m_lsvGraph = new System.Windows.Forms.ListView();
            this.m_palExtEdit = new System.Windows.Forms.Panel();
            this.Checkpanel = new System.Windows.Forms.Panel();
            this.lbl_ctlLISDeviceAuto = new System.Windows.Forms.Label();
            this.ctlLISDeviceAuto = new ctlLISDeviceComboBox();
            this.lbl_m_txtBarCodeAuto = new System.Windows.Forms.Label();
            this.m_txtBarCodeAuto = new System.Windows.Forms.TextBox();
            this.lbl_m_txtDeviceSampleIDAuto = new System.Windows.Forms.Label();
            this.m_txtDeviceSampleIDAuto = new System.Windows.Forms.TextBox();
            this.lbl_ucDateTimeAuto = new System.Windows.Forms.Label();
            this.ucDateTimeAuto = new System.Windows.Forms.DateTimePicker();
            this.ucButtonEx1 = new jalmeDor.Base.Control.UCButtonEx();
            this.ucButtonEx2 = new jalmeDor.Base.Control.UCButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgReportList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgResultList)).BeginInit();
            this.m_pnlQuery.SuspendLayout();
            this.m_pnlButtons.SuspendLayout();
            this.m_pnlLeft.SuspendLayout();
            this.m_pnlAppUnitQuery.SuspendLayout();
            this.m_palMiddle.SuspendLayout();
            this.m_palSampleInfo.SuspendLayout();
            this.m_palBaseInfoInput.SuspendLayout();
            this.m_palCheckContent.SuspendLayout();
            this.m_pnlShowCheckContent.SuspendLayout();
            this.m_pnlAddAppUnit.SuspendLayout();
            this.m_pnlRelationBar.SuspendLayout();
            this.m_grbRelation.SuspendLayout();
            this.m_tabControlSample.SuspendLayout();
            this.m_palBindInput.SuspendLayout();
            this.m_tabResultMain.SuspendLayout();
            this.m_tabCheckResult.SuspendLayout();
            this.m_tabReport.SuspendLayout();
            this.m_palSummary.SuspendLayout();
            this.m_palReportInfo.SuspendLayout();
            this.m_pnlAnnotation.SuspendLayout();
            this.m_tabGraph.SuspendLayout();
            this.m_palExtEdit.SuspendLayout();
            this.Checkpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctmnuRichTextBox
            // 
            this.m_ctmnuRichTextBox.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.m_mnuUndo, this.m_mnuSep1, this.m_mnuCut, this.m_mnuCopy, this.m_mnuPaste, this.m_mnuDelete, this.m_mnuSelectAll, this.m_mnuSpDoubleDelete, this.m_mnuDoubleDelete, this.m_mnuUseTemplate, this.m_mnuNewTemplate, this.m_mnuManageTemplate });
            this.m_ctmnuRichTextBox.Popup += new System.EventHandler(this.m_ctmnuRichTextBox_Popup);
            this.m_mnuUndo.Text = "撤消";
            this.m_mnuUndo.Click += new System.EventHandler(this.m_mnuUndo_Click);
            this.m_mnuSep1.Text = "-";
            this.m_mnuCut.Text = "剪切";
            this.m_mnuCut.Click += new System.EventHandler(this.m_mnuCut_Click);
            this.m_mnuCopy.Text = "复制";
            this.m_mnuCopy.Click += new System.EventHandler(this.m_mnuCopy_Click);
            this.m_mnuPaste.Text = "粘贴";
            this.m_mnuPaste.Click += new System.EventHandler(this.m_mnuPaste_Click);
            this.m_mnuDelete.Text = "删除";
            this.m_mnuDelete.Click += new System.EventHandler(this.m_mnuDelete_Click);
            this.m_mnuSelectAll.Text = "全选";
            this.m_mnuSelectAll.Click += new System.EventHandler(this.m_mnuSelectAll_Click);
            this.m_mnuSpDoubleDelete.Text = "-";
            this.m_mnuDoubleDelete.Text = "双划线删除";
            this.m_mnuDoubleDelete.Click += new System.EventHandler(this.m_mnuDoubleDelete_Click);
            this.m_mnuUseTemplate.Text = "调用模板";
            this.m_mnuUseTemplate.Click += new System.EventHandler(this.m_mnuUseTemplate_Click);
            this.m_mnuNewTemplate.Text = "新建模板";
            this.m_mnuNewTemplate.Click += new System.EventHandler(this.m_mnuNewTemplate_Click);
            this.m_mnuManageTemplate.Text = "管理模板";
            this.m_mnuManageTemplate.Click += new System.EventHandler(this.m_mnuManageTemplate_Click);
            this.m_ctmnuResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.m_mnuValueTemplate, this.m_mnuDelAppUnit });
            this.m_mnuValueTemplate.Text = "使用值模板";
            this.m_mnuValueTemplate.Click += new System.EventHandler(this.m_mnuValueTemplate_Click);
            this.m_mnuDelAppUnit.Text = "删除申请单元";
            this.m_imgGraphList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.m_imgGraphList.ImageSize = new System.Drawing.Size(96, 96);
            // 
            // m_pnlQuery
            // 
            this.m_pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlQuery.Height = 66;
            this.m_pnlQuery.Name = "m_pnlQuery";
            this.m_pnlQuery.Controls.Add(this.lbl_m_txtBarCodeQuery);
            this.m_pnlQuery.Controls.Add(this.m_txtBarCodeQuery);
            this.m_pnlQuery.Controls.Add(this.lbl_m_txtPatientCardNO);
            this.m_pnlQuery.Controls.Add(this.m_txtPatientCardNO);
            this.m_pnlQuery.Controls.Add(this.lbl_m_txtInHjalririaNo);
            this.m_pnlQuery.Controls.Add(this.m_txtInHjalririaNo);
            this.m_pnlQuery.Controls.Add(this.lbl_m_txtPatientCheckNO);
            this.m_pnlQuery.Controls.Add(this.m_txtPatientCheckNO);
            this.m_pnlQuery.Controls.Add(this.lbl_m_txtAppDeptQuery);
            this.m_pnlQuery.Controls.Add(this.m_txtAppDeptQuery);
            this.m_pnlQuery.Controls.Add(this.lbl_m_txtAuditDoctor);
            this.m_pnlQuery.Controls.Add(this.m_txtAuditDoctor);
            this.m_pnlQuery.Controls.Add(this.m_btnQuery);
            this.m_pnlQuery.Controls.Add(this.lbl_m_dtpFromDate);
            this.m_pnlQuery.Controls.Add(this.m_dtpFromDate);
            this.m_pnlQuery.Controls.Add(this.lbl_m_dtpToDate);
            this.m_pnlQuery.Controls.Add(this.m_dtpToDate);
            this.m_pnlQuery.Controls.Add(this.lbl_m_cboCheckCategory);
            this.m_pnlQuery.Controls.Add(this.m_cboCheckCategory);
            this.m_pnlQuery.Controls.Add(this.m_llbCustomGroup);
            this.m_pnlQuery.Controls.Add(this.btnYiQi);
            this.m_pnlQuery.Controls.Add(this.m_btnSendMessage);
            this.m_pnlQuery.Controls.Add(this.m_btnInputGroup);
            this.m_pnlQuery.Controls.Add(this.lbl_m_lblSubmitDoctor);
            this.m_pnlQuery.Controls.Add(this.m_lblSubmitDoctor);
            this.m_pnlQuery.Controls.Add(this.m_cmdLogOn);
            this.m_pnlQuery.Controls.Add(this.m_cmdLogOff);
            // 
            // lbl_m_txtBarCodeQuery
            // 
            this.lbl_m_txtBarCodeQuery.Text = "条码号";
            this.lbl_m_txtBarCodeQuery.Location = new System.Drawing.Point(8, 12);
            this.lbl_m_txtBarCodeQuery.Size = new System.Drawing.Size(46, 18);
            this.lbl_m_txtBarCodeQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtBarCodeQuery.Name = "lbl_m_txtBarCodeQuery";
            // 
            // m_txtBarCodeQuery
            // 
            this.m_txtBarCodeQuery.Location = new System.Drawing.Point(56, 8);
            this.m_txtBarCodeQuery.Size = new System.Drawing.Size(100, 22);
            this.m_txtBarCodeQuery.Name = "m_txtBarCodeQuery";
            this.m_txtBarCodeQuery.Enter += new System.EventHandler(this.m_txtBarCodeQuery_Enter);
            this.m_txtBarCodeQuery.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_txtBarCodeQuery_MouseUp);
            // 
            // lbl_m_txtPatientCardNO
            // 
            this.lbl_m_txtPatientCardNO.Text = "卡号";
            this.lbl_m_txtPatientCardNO.Location = new System.Drawing.Point(164, 12);
            this.lbl_m_txtPatientCardNO.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_txtPatientCardNO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtPatientCardNO.Name = "lbl_m_txtPatientCardNO";
            // 
            // m_txtPatientCardNO
            // 
            this.m_txtPatientCardNO.Location = new System.Drawing.Point(198, 8);
            this.m_txtPatientCardNO.Size = new System.Drawing.Size(100, 22);
            this.m_txtPatientCardNO.Name = "m_txtPatientCardNO";
            this.m_txtPatientCardNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPatientCardNO_KeyDown);
            // 
            // lbl_m_txtInHjalririaNo
            // 
            this.lbl_m_txtInHjalririaNo.Text = "住院号";
            this.lbl_m_txtInHjalririaNo.Location = new System.Drawing.Point(306, 12);
            this.lbl_m_txtInHjalririaNo.Size = new System.Drawing.Size(46, 18);
            this.lbl_m_txtInHjalririaNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtInHjalririaNo.Name = "lbl_m_txtInHjalririaNo";
            // 
            // m_txtInHjalririaNo
            // 
            this.m_txtInHjalririaNo.Location = new System.Drawing.Point(354, 8);
            this.m_txtInHjalririaNo.Size = new System.Drawing.Size(100, 22);
            this.m_txtInHjalririaNo.Name = "m_txtInHjalririaNo";
            this.m_txtInHjalririaNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtInHjalririaNo_KeyDown);
            // 
            // lbl_m_txtPatientCheckNO
            // 
            this.lbl_m_txtPatientCheckNO.Text = "检验号";
            this.lbl_m_txtPatientCheckNO.Location = new System.Drawing.Point(462, 12);
            this.lbl_m_txtPatientCheckNO.Size = new System.Drawing.Size(46, 18);
            this.lbl_m_txtPatientCheckNO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtPatientCheckNO.Name = "lbl_m_txtPatientCheckNO";
            // 
            // m_txtPatientCheckNO
            // 
            this.m_txtPatientCheckNO.Location = new System.Drawing.Point(510, 8);
            this.m_txtPatientCheckNO.Size = new System.Drawing.Size(80, 22);
            this.m_txtPatientCheckNO.Name = "m_txtPatientCheckNO";
            this.m_txtPatientCheckNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPatientCheckNO_KeyDown);
            // 
            // lbl_m_txtAppDeptQuery
            // 
            this.lbl_m_txtAppDeptQuery.Text = "申请科室";
            this.lbl_m_txtAppDeptQuery.Location = new System.Drawing.Point(598, 12);
            this.lbl_m_txtAppDeptQuery.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_txtAppDeptQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtAppDeptQuery.Name = "lbl_m_txtAppDeptQuery";
            // 
            // m_txtAppDeptQuery
            // 
            this.m_txtAppDeptQuery.Location = new System.Drawing.Point(660, 8);
            this.m_txtAppDeptQuery.Size = new System.Drawing.Size(120, 22);
            this.m_txtAppDeptQuery.Name = "m_txtAppDeptQuery";
            this.m_txtAppDeptQuery.FocusNextControl += new System.EventHandler(this.m_txtAppDeptQuery_FocusNextControl);
            // 
            // lbl_m_txtAuditDoctor
            // 
            this.lbl_m_txtAuditDoctor.Text = "审核者";
            this.lbl_m_txtAuditDoctor.Location = new System.Drawing.Point(788, 12);
            this.lbl_m_txtAuditDoctor.Size = new System.Drawing.Size(46, 18);
            this.lbl_m_txtAuditDoctor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtAuditDoctor.Name = "lbl_m_txtAuditDoctor";
            // 
            // m_txtAuditDoctor
            // 
            this.m_txtAuditDoctor.Location = new System.Drawing.Point(836, 8);
            this.m_txtAuditDoctor.Size = new System.Drawing.Size(100, 22);
            this.m_txtAuditDoctor.Name = "m_txtAuditDoctor";
            this.m_txtAuditDoctor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtAuditDoctor_KeyDown);
            // 
            // m_btnQuery
            // 
            this.m_btnQuery.Location = new System.Drawing.Point(944, 6);
            this.m_btnQuery.Size = new System.Drawing.Size(80, 26);
            this.m_btnQuery.Text = "查询(&Q)";
            this.m_btnQuery.Name = "m_btnQuery";
            this.m_btnQuery.Click += new System.EventHandler(this.m_btnQuery_Click);
            // 
            // lbl_m_dtpFromDate
            // 
            this.lbl_m_dtpFromDate.Text = "接收日期";
            this.lbl_m_dtpFromDate.Location = new System.Drawing.Point(8, 42);
            this.lbl_m_dtpFromDate.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_dtpFromDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_dtpFromDate.Name = "lbl_m_dtpFromDate";
            // 
            // m_dtpFromDate
            // 
            this.m_dtpFromDate.Location = new System.Drawing.Point(70, 38);
            this.m_dtpFromDate.Size = new System.Drawing.Size(110, 22);
            this.m_dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpFromDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtpFromDate.Name = "m_dtpFromDate";
            // 
            // lbl_m_dtpToDate
            // 
            this.lbl_m_dtpToDate.Text = "至";
            this.lbl_m_dtpToDate.Location = new System.Drawing.Point(188, 42);
            this.lbl_m_dtpToDate.Size = new System.Drawing.Size(30, 18);
            this.lbl_m_dtpToDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_dtpToDate.Name = "lbl_m_dtpToDate";
            // 
            // m_dtpToDate
            // 
            this.m_dtpToDate.Location = new System.Drawing.Point(220, 38);
            this.m_dtpToDate.Size = new System.Drawing.Size(110, 22);
            this.m_dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpToDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtpToDate.Name = "m_dtpToDate";
            // 
            // lbl_m_cboCheckCategory
            // 
            this.lbl_m_cboCheckCategory.Text = "检验类别";
            this.lbl_m_cboCheckCategory.Location = new System.Drawing.Point(338, 42);
            this.lbl_m_cboCheckCategory.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_cboCheckCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_cboCheckCategory.Name = "lbl_m_cboCheckCategory";
            // 
            // m_cboCheckCategory
            // 
            this.m_cboCheckCategory.Location = new System.Drawing.Point(400, 38);
            this.m_cboCheckCategory.Size = new System.Drawing.Size(130, 22);
            this.m_cboCheckCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboCheckCategory.Name = "m_cboCheckCategory";
            this.m_cboCheckCategory.SelectedIndexChanged += new System.EventHandler(this.m_cboCheckCategory_SelectedIndexChanged);
            // 
            // m_llbCustomGroup
            // 
            this.m_llbCustomGroup.Location = new System.Drawing.Point(538, 38);
            this.m_llbCustomGroup.Size = new System.Drawing.Size(90, 22);
            this.m_llbCustomGroup.Text = "专业组登录";
            this.m_llbCustomGroup.Name = "m_llbCustomGroup";
            this.m_llbCustomGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llbCustomGroup_LinkClicked);
            // 
            // btnYiQi
            // 
            this.btnYiQi.Location = new System.Drawing.Point(636, 36);
            this.btnYiQi.Size = new System.Drawing.Size(80, 26);
            this.btnYiQi.Text = "仪器核收";
            this.btnYiQi.Name = "btnYiQi";
            this.btnYiQi.Click += new System.EventHandler(this.btnYiQi_Click);
            // 
            // m_btnSendMessage
            // 
            this.m_btnSendMessage.Location = new System.Drawing.Point(724, 36);
            this.m_btnSendMessage.Size = new System.Drawing.Size(80, 26);
            this.m_btnSendMessage.Text = "发送消息";
            this.m_btnSendMessage.Name = "m_btnSendMessage";
            this.m_btnSendMessage.Click += new System.EventHandler(this.m_btnSendMessage_Click);
            // 
            // m_btnInputGroup
            // 
            this.m_btnInputGroup.Location = new System.Drawing.Point(812, 36);
            this.m_btnInputGroup.Size = new System.Drawing.Size(80, 26);
            this.m_btnInputGroup.Text = "录入组";
            this.m_btnInputGroup.Name = "m_btnInputGroup";
            this.m_btnInputGroup.Click += new System.EventHandler(this.m_btnInputGroup_Click);
            // 
            // lbl_m_lblSubmitDoctor
            // 
            this.lbl_m_lblSubmitDoctor.Text = "提交人";
            this.lbl_m_lblSubmitDoctor.Location = new System.Drawing.Point(900, 42);
            this.lbl_m_lblSubmitDoctor.Size = new System.Drawing.Size(46, 18);
            this.lbl_m_lblSubmitDoctor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_lblSubmitDoctor.Name = "lbl_m_lblSubmitDoctor";
            // 
            // m_lblSubmitDoctor
            // 
            this.m_lblSubmitDoctor.Location = new System.Drawing.Point(948, 38);
            this.m_lblSubmitDoctor.Size = new System.Drawing.Size(70, 22);
            this.m_lblSubmitDoctor.Text = "(空)";
            this.m_lblSubmitDoctor.Name = "m_lblSubmitDoctor";
            // 
            // m_cmdLogOn
            // 
            this.m_cmdLogOn.Location = new System.Drawing.Point(1026, 36);
            this.m_cmdLogOn.Size = new System.Drawing.Size(60, 26);
            this.m_cmdLogOn.Text = "登录";
            this.m_cmdLogOn.Name = "m_cmdLogOn";
            this.m_cmdLogOn.Click += new System.EventHandler(this.m_cmdLogOn_Click);
            // 
            // m_cmdLogOff
            // 
            this.m_cmdLogOff.Location = new System.Drawing.Point(1094, 36);
            this.m_cmdLogOff.Size = new System.Drawing.Size(60, 26);
            this.m_cmdLogOff.Text = "切换";
            this.m_cmdLogOff.Name = "m_cmdLogOff";
            this.m_cmdLogOff.Click += new System.EventHandler(this.m_cmdLogOff_Click);
            // 
            // m_pnlButtons
            // 
            this.m_pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlButtons.Height = 40;
            this.m_pnlButtons.Name = "m_pnlButtons";
            this.m_pnlButtons.Controls.Add(this.m_btnNewApp);
            this.m_pnlButtons.Controls.Add(this.m_btnModiryApp);
            this.m_pnlButtons.Controls.Add(this.m_btnSaveApp);
            this.m_pnlButtons.Controls.Add(this.m_btnSelectCheck);
            this.m_pnlButtons.Controls.Add(this.m_btnAssociated);
            this.m_pnlButtons.Controls.Add(this.m_btnDelete);
            this.m_pnlButtons.Controls.Add(this.m_btnSaveReport);
            this.m_pnlButtons.Controls.Add(this.m_btnConfirmReport);
            this.m_pnlButtons.Controls.Add(this.m_btnUndoConfirmReport);
            this.m_pnlButtons.Controls.Add(this.m_btnPreviewReport);
            this.m_pnlButtons.Controls.Add(this.m_btnPrintReport);
            this.m_pnlButtons.Controls.Add(this.m_btnVoid);
            this.m_pnlButtons.Controls.Add(this.m_btnExtEditModel);
            this.m_pnlButtons.Controls.Add(this.btnExit);
            // 
            // m_btnNewApp
            // 
            this.m_btnNewApp.Location = new System.Drawing.Point(8, 7);
            this.m_btnNewApp.Size = new System.Drawing.Size(76, 26);
            this.m_btnNewApp.Text = "新增(&N)";
            this.m_btnNewApp.Name = "m_btnNewApp";
            this.m_btnNewApp.Click += new System.EventHandler(this.m_btnNewApp_Click);
            // 
            // m_btnModiryApp
            // 
            this.m_btnModiryApp.Location = new System.Drawing.Point(92, 7);
            this.m_btnModiryApp.Size = new System.Drawing.Size(76, 26);
            this.m_btnModiryApp.Text = "修改";
            this.m_btnModiryApp.Name = "m_btnModiryApp";
            this.m_btnModiryApp.Click += new System.EventHandler(this.m_btnModiryApp_Click);
            // 
            // m_btnSaveApp
            // 
            this.m_btnSaveApp.Location = new System.Drawing.Point(176, 7);
            this.m_btnSaveApp.Size = new System.Drawing.Size(76, 26);
            this.m_btnSaveApp.Text = "保存申请";
            this.m_btnSaveApp.Name = "m_btnSaveApp";
            this.m_btnSaveApp.Click += new System.EventHandler(this.m_btnSaveApp_Click);
            // 
            // m_btnSelectCheck
            // 
            this.m_btnSelectCheck.Location = new System.Drawing.Point(260, 7);
            this.m_btnSelectCheck.Size = new System.Drawing.Size(96, 26);
            this.m_btnSelectCheck.Text = "选择项目(F4)";
            this.m_btnSelectCheck.Name = "m_btnSelectCheck";
            this.m_btnSelectCheck.Click += new System.EventHandler(this.m_btnSelectCheck_Click);
            // 
            // m_btnAssociated
            // 
            this.m_btnAssociated.Location = new System.Drawing.Point(364, 7);
            this.m_btnAssociated.Size = new System.Drawing.Size(76, 26);
            this.m_btnAssociated.Text = "关联病人";
            this.m_btnAssociated.Name = "m_btnAssociated";
            this.m_btnAssociated.Click += new System.EventHandler(this.m_btnAssociated_Click);
            // 
            // m_btnDelete
            // 
            this.m_btnDelete.Location = new System.Drawing.Point(448, 7);
            this.m_btnDelete.Size = new System.Drawing.Size(66, 26);
            this.m_btnDelete.Text = "删除";
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Click += new System.EventHandler(this.m_btnDelete_Click);
            // 
            // m_btnSaveReport
            // 
            this.m_btnSaveReport.Location = new System.Drawing.Point(522, 7);
            this.m_btnSaveReport.Size = new System.Drawing.Size(86, 26);
            this.m_btnSaveReport.Text = "保存报告(&S)";
            this.m_btnSaveReport.Name = "m_btnSaveReport";
            this.m_btnSaveReport.Click += new System.EventHandler(this.m_btnSaveReport_Click);
            // 
            // m_btnConfirmReport
            // 
            this.m_btnConfirmReport.Location = new System.Drawing.Point(616, 7);
            this.m_btnConfirmReport.Size = new System.Drawing.Size(76, 26);
            this.m_btnConfirmReport.Text = "审核(&C)";
            this.m_btnConfirmReport.Name = "m_btnConfirmReport";
            this.m_btnConfirmReport.Click += new System.EventHandler(this.m_btnConfirmReport_Click);
            // 
            // m_btnUndoConfirmReport
            // 
            this.m_btnUndoConfirmReport.Location = new System.Drawing.Point(700, 7);
            this.m_btnUndoConfirmReport.Size = new System.Drawing.Size(76, 26);
            this.m_btnUndoConfirmReport.Text = "取消审核";
            this.m_btnUndoConfirmReport.Name = "m_btnUndoConfirmReport";
            this.m_btnUndoConfirmReport.Click += new System.EventHandler(this.m_btnUndoConfirmReport_Click);
            // 
            // m_btnPreviewReport
            // 
            this.m_btnPreviewReport.Location = new System.Drawing.Point(784, 7);
            this.m_btnPreviewReport.Size = new System.Drawing.Size(76, 26);
            this.m_btnPreviewReport.Text = "预览(&V)";
            this.m_btnPreviewReport.Name = "m_btnPreviewReport";
            this.m_btnPreviewReport.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_btnPreviewReport_MouseClick);
            // 
            // m_btnPrintReport
            // 
            this.m_btnPrintReport.Location = new System.Drawing.Point(868, 7);
            this.m_btnPrintReport.Size = new System.Drawing.Size(76, 26);
            this.m_btnPrintReport.Text = "打印(&P)";
            this.m_btnPrintReport.Name = "m_btnPrintReport";
            this.m_btnPrintReport.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_btnPrintReport_MouseClick);
            // 
            // m_btnVoid
            // 
            this.m_btnVoid.Location = new System.Drawing.Point(952, 7);
            this.m_btnVoid.Size = new System.Drawing.Size(66, 26);
            this.m_btnVoid.Text = "作废";
            this.m_btnVoid.Name = "m_btnVoid";
            this.m_btnVoid.Click += new System.EventHandler(this.m_btnVoid_Click);
            // 
            // m_btnExtEditModel
            // 
            this.m_btnExtEditModel.Location = new System.Drawing.Point(1026, 7);
            this.m_btnExtEditModel.Size = new System.Drawing.Size(40, 26);
            this.m_btnExtEditModel.Text = ">>";
            this.m_btnExtEditModel.AccessibleDescription = "Normal";
            this.m_btnExtEditModel.Name = "m_btnExtEditModel";
            this.m_btnExtEditModel.Click += new System.EventHandler(this.m_btnExtEditModel_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(1074, 7);
            this.btnExit.Size = new System.Drawing.Size(76, 26);
            this.btnExit.Text = "退出(&X)";
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // m_pnlLeft
            // 
            this.m_pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pnlLeft.Width = 380;
            this.m_pnlLeft.Name = "m_pnlLeft";
            this.m_pnlLeft.Controls.Add(this.m_dtgReportList);
            this.m_pnlLeft.Controls.Add(this.m_pnlAppUnitQuery);
            this.m_pnlLeft.Controls.Add(this.m_tsReportList);
            // 
            // m_dtgReportList
            // 
            this.m_dtgReportList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dtgReportList.AllowUserToAddRows = false;
            this.m_dtgReportList.AllowUserToDeleteRows = false;
            this.m_dtgReportList.ReadOnly = true;
            this.m_dtgReportList.RowHeadersVisible = false;
            this.m_dtgReportList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dtgReportList.MultiSelect = true;
            this.m_dtgReportList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dtgReportList.Name = "m_dtgReportList";
            this.m_dtgReportList.SelectionChanged += new System.EventHandler(this.m_dtgReportList_SelectionChanged);
            this.m_dtgReportList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dtgReportList_RowsAdded);
            this.m_dtgReportList.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.m_dtgReportList_SortCompare);
            this.m_dtgReportList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dtgReportList_ColumnHeaderMouseClick);
            this.m_dtgReportList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colStatus, this.colPrintStatus, this.colCheckNO, this.colPatientName, this.colItemName, this.colAcceptDate, this.colTag });
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "审";
            this.colStatus.Name = "colStatus";
            this.colStatus.Width = 30;
            // 
            // colPrintStatus
            // 
            this.colPrintStatus.HeaderText = "印";
            this.colPrintStatus.Name = "colPrintStatus";
            this.colPrintStatus.Width = 30;
            // 
            // colCheckNO
            // 
            this.colCheckNO.HeaderText = "检验号";
            this.colCheckNO.Name = "colCheckNO";
            this.colCheckNO.Width = 70;
            // 
            // colPatientName
            // 
            this.colPatientName.HeaderText = "姓名";
            this.colPatientName.Name = "colPatientName";
            this.colPatientName.Width = 70;
            // 
            // colItemName
            // 
            this.colItemName.HeaderText = "检验内容";
            this.colItemName.Name = "colItemName";
            this.colItemName.Width = 130;
            // 
            // colAcceptDate
            // 
            this.colAcceptDate.HeaderText = "接收时间";
            this.colAcceptDate.Name = "colAcceptDate";
            this.colAcceptDate.Width = 130;
            // 
            // colTag
            // 
            this.colTag.HeaderText = "";
            this.colTag.Name = "colTag";
            this.colTag.Width = 30;
            this.colTag.Visible = false;
            // 
            // m_tsReportList
            // 
            this.m_tsReportList.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tsReportList.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_tsReportList.Name = "m_tsReportList";
            this.m_tsReportList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.m_tsPrint });
            // 
            // m_tsPrint
            // 
            this.m_tsPrint.Text = "打印清单";
            this.m_tsPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_tsPrint.Click += new System.EventHandler(this.m_tsPrint_Click);
            // 
            // m_pnlAppUnitQuery
            // 
            this.m_pnlAppUnitQuery.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlAppUnitQuery.Height = 180;
            this.m_pnlAppUnitQuery.Name = "m_pnlAppUnitQuery";
            this.m_pnlAppUnitQuery.Controls.Add(this.m_lsvAppUnitSearch);
            this.m_pnlAppUnitQuery.Controls.Add(this.m_lsvAppUnitQuery);
            this.m_pnlAppUnitQuery.Controls.Add(this.m_lblAppUnitQuery);
            this.m_pnlAppUnitQuery.Controls.Add(this.m_txtAppUnitSearch);
            // 
            // m_lsvAppUnitQuery
            // 
            this.m_lsvAppUnitQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvAppUnitQuery.CheckBoxes = true;
            this.m_lsvAppUnitQuery.View = System.Windows.Forms.View.List;
            this.m_lsvAppUnitQuery.Name = "m_lsvAppUnitQuery";
            this.m_lsvAppUnitQuery.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_lsvAppUnitQuery_ColumnClick);
            this.m_lsvAppUnitQuery.MouseEnter += new System.EventHandler(this.m_lsvSampleGroupQuery_MouseEnter);
            this.m_lsvAppUnitQuery.MouseLeave += new System.EventHandler(this.m_lsvSampleGroupQuery_MouseLeave);
            // 
            // m_txtAppUnitSearch
            // 
            this.m_txtAppUnitSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txtAppUnitSearch.Name = "m_txtAppUnitSearch";
            this.m_txtAppUnitSearch.TextChanged += new System.EventHandler(this.m_txtAppUnitSearch_TextChanged);
            this.m_txtAppUnitSearch.Enter += new System.EventHandler(this.m_txtAppUnitSearch_Enter);
            this.m_txtAppUnitSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtAppUnitSearch_KeyDown);
            // 
            // m_lblAppUnitQuery
            // 
            this.m_lblAppUnitQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblAppUnitQuery.Height = 18;
            this.m_lblAppUnitQuery.Text = "申请单元(输入名称或拼音码查找)";
            this.m_lblAppUnitQuery.Name = "m_lblAppUnitQuery";
            // 
            // m_lsvAppUnitSearch
            // 
            this.m_lsvAppUnitSearch.Location = new System.Drawing.Point(0, 40);
            this.m_lsvAppUnitSearch.Size = new System.Drawing.Size(380, 120);
            this.m_lsvAppUnitSearch.View = System.Windows.Forms.View.List;
            this.m_lsvAppUnitSearch.Visible = false;
            this.m_lsvAppUnitSearch.HideSelection = false;
            this.m_lsvAppUnitSearch.FullRowSelect = true;
            this.m_lsvAppUnitSearch.Name = "m_lsvAppUnitSearch";
            this.m_lsvAppUnitSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvAppUnitSearch_KeyDown);
            this.m_lsvAppUnitSearch.DoubleClick += new System.EventHandler(this.m_lsvAppUnitSearch_DoubleClick);
            // 
            // m_palMiddle
            // 
            this.m_palMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_palMiddle.Name = "m_palMiddle";
            this.m_palMiddle.Paint += new System.Windows.Forms.PaintEventHandler(this.m_palMiddle_Paint);
            this.m_palMiddle.Controls.Add(this.m_palExtEdit);
            this.m_palMiddle.Controls.Add(this.m_tabResultMain);
            this.m_palMiddle.Controls.Add(this.m_grbRelation);
            this.m_palMiddle.Controls.Add(this.m_pnlRelationBar);
            this.m_palMiddle.Controls.Add(this.m_palCheckContent);
            this.m_palMiddle.Controls.Add(this.m_palBaseInfoInput);
            this.m_palMiddle.Controls.Add(this.m_palSampleInfo);
            // 
            // m_palSampleInfo
            // 
            this.m_palSampleInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_palSampleInfo.Height = 58;
            this.m_palSampleInfo.Name = "m_palSampleInfo";
            this.m_palSampleInfo.Controls.Add(this.lbl_m_txtCheckNO);
            this.m_palSampleInfo.Controls.Add(this.m_txtCheckNO);
            this.m_palSampleInfo.Controls.Add(this.lbl_m_txtPatientCard);
            this.m_palSampleInfo.Controls.Add(this.m_txtPatientCard);
            this.m_palSampleInfo.Controls.Add(this.lbl_m_txtPatientID);
            this.m_palSampleInfo.Controls.Add(this.m_txtPatientID);
            this.m_palSampleInfo.Controls.Add(this.lbl_m_cboSampleType);
            this.m_palSampleInfo.Controls.Add(this.m_cboSampleType);
            this.m_palSampleInfo.Controls.Add(this.lbl_m_cboSampleStatus);
            this.m_palSampleInfo.Controls.Add(this.m_cboSampleStatus);
            this.m_palSampleInfo.Controls.Add(this.lbl_m_dtpAcceptDate);
            this.m_palSampleInfo.Controls.Add(this.m_dtpAcceptDate);
            this.m_palSampleInfo.Controls.Add(this.lbl_m_txtBarCode);
            this.m_palSampleInfo.Controls.Add(this.m_txtBarCode);
            this.m_palSampleInfo.Controls.Add(this.lbl_m_txtAppNO);
            this.m_palSampleInfo.Controls.Add(this.m_txtAppNO);
            this.m_palSampleInfo.Controls.Add(this.lbl_m_txtChargeState);
            this.m_palSampleInfo.Controls.Add(this.m_txtChargeState);
            this.m_palSampleInfo.Controls.Add(this.lbl_m_txtChargeMoney);
            this.m_palSampleInfo.Controls.Add(this.m_txtChargeMoney);
            this.m_palSampleInfo.Controls.Add(this.lbl_m_rtbAppSummary);
            this.m_palSampleInfo.Controls.Add(this.m_rtbAppSummary);
            // 
            // lbl_m_txtCheckNO
            // 
            this.lbl_m_txtCheckNO.Text = "检验号";
            this.lbl_m_txtCheckNO.Location = new System.Drawing.Point(8, 10);
            this.lbl_m_txtCheckNO.Size = new System.Drawing.Size(46, 18);
            this.lbl_m_txtCheckNO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtCheckNO.Name = "lbl_m_txtCheckNO";
            // 
            // m_txtCheckNO
            // 
            this.m_txtCheckNO.Location = new System.Drawing.Point(56, 6);
            this.m_txtCheckNO.Size = new System.Drawing.Size(90, 22);
            this.m_txtCheckNO.Name = "m_txtCheckNO";
            // 
            // lbl_m_txtPatientCard
            // 
            this.lbl_m_txtPatientCard.Text = "卡号";
            this.lbl_m_txtPatientCard.Location = new System.Drawing.Point(154, 10);
            this.lbl_m_txtPatientCard.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_txtPatientCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtPatientCard.Name = "lbl_m_txtPatientCard";
            // 
            // m_txtPatientCard
            // 
            this.m_txtPatientCard.Location = new System.Drawing.Point(188, 6);
            this.m_txtPatientCard.Size = new System.Drawing.Size(100, 22);
            this.m_txtPatientCard.Name = "m_txtPatientCard";
            this.m_txtPatientCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPatientCard_KeyDown);
            this.m_txtPatientCard.TextChanged += new System.EventHandler(this.m_txtPatientCard_TextChanged);
            // 
            // lbl_m_txtPatientID
            // 
            this.lbl_m_txtPatientID.Text = "病人ID";
            this.lbl_m_txtPatientID.Location = new System.Drawing.Point(296, 10);
            this.lbl_m_txtPatientID.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_txtPatientID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtPatientID.Name = "lbl_m_txtPatientID";
            // 
            // m_txtPatientID
            // 
            this.m_txtPatientID.Location = new System.Drawing.Point(358, 6);
            this.m_txtPatientID.Size = new System.Drawing.Size(90, 22);
            this.m_txtPatientID.ReadOnly = true;
            this.m_txtPatientID.Name = "m_txtPatientID";
            // 
            // lbl_m_cboSampleType
            // 
            this.lbl_m_cboSampleType.Text = "标本类型";
            this.lbl_m_cboSampleType.Location = new System.Drawing.Point(456, 10);
            this.lbl_m_cboSampleType.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_cboSampleType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_cboSampleType.Name = "lbl_m_cboSampleType";
            // 
            // m_cboSampleType
            // 
            this.m_cboSampleType.Location = new System.Drawing.Point(518, 6);
            this.m_cboSampleType.Size = new System.Drawing.Size(110, 22);
            this.m_cboSampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboSampleType.Name = "m_cboSampleType";
            this.m_cboSampleType.SelectedIndexChanged += new System.EventHandler(this.m_cboSampleType_SelectedIndexChanged);
            this.m_cboSampleType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cboSampleType_KeyDown);
            // 
            // lbl_m_cboSampleStatus
            // 
            this.lbl_m_cboSampleStatus.Text = "标本状态";
            this.lbl_m_cboSampleStatus.Location = new System.Drawing.Point(636, 10);
            this.lbl_m_cboSampleStatus.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_cboSampleStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_cboSampleStatus.Name = "lbl_m_cboSampleStatus";
            // 
            // m_cboSampleStatus
            // 
            this.m_cboSampleStatus.Location = new System.Drawing.Point(698, 6);
            this.m_cboSampleStatus.Size = new System.Drawing.Size(90, 22);
            this.m_cboSampleStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboSampleStatus.Name = "m_cboSampleStatus";
            this.m_cboSampleStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cboSampleStatus_KeyDown);
            // 
            // lbl_m_dtpAcceptDate
            // 
            this.lbl_m_dtpAcceptDate.Text = "接收时间";
            this.lbl_m_dtpAcceptDate.Location = new System.Drawing.Point(796, 10);
            this.lbl_m_dtpAcceptDate.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_dtpAcceptDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_dtpAcceptDate.Name = "lbl_m_dtpAcceptDate";
            // 
            // m_dtpAcceptDate
            // 
            this.m_dtpAcceptDate.Location = new System.Drawing.Point(858, 6);
            this.m_dtpAcceptDate.Size = new System.Drawing.Size(140, 22);
            this.m_dtpAcceptDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpAcceptDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.m_dtpAcceptDate.Name = "m_dtpAcceptDate";
            // 
            // lbl_m_txtBarCode
            // 
            this.lbl_m_txtBarCode.Text = "条码";
            this.lbl_m_txtBarCode.Location = new System.Drawing.Point(8, 36);
            this.lbl_m_txtBarCode.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_txtBarCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtBarCode.Name = "lbl_m_txtBarCode";
            // 
            // m_txtBarCode
            // 
            this.m_txtBarCode.Location = new System.Drawing.Point(42, 32);
            this.m_txtBarCode.Size = new System.Drawing.Size(110, 22);
            this.m_txtBarCode.ReadOnly = true;
            this.m_txtBarCode.Name = "m_txtBarCode";
            // 
            // lbl_m_txtAppNO
            // 
            this.lbl_m_txtAppNO.Text = "申请号";
            this.lbl_m_txtAppNO.Location = new System.Drawing.Point(160, 36);
            this.lbl_m_txtAppNO.Size = new System.Drawing.Size(46, 18);
            this.lbl_m_txtAppNO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtAppNO.Name = "lbl_m_txtAppNO";
            // 
            // m_txtAppNO
            // 
            this.m_txtAppNO.Location = new System.Drawing.Point(208, 32);
            this.m_txtAppNO.Size = new System.Drawing.Size(80, 22);
            this.m_txtAppNO.ReadOnly = true;
            this.m_txtAppNO.Name = "m_txtAppNO";
            // 
            // lbl_m_txtChargeState
            // 
            this.lbl_m_txtChargeState.Text = "收费";
            this.lbl_m_txtChargeState.Location = new System.Drawing.Point(296, 36);
            this.lbl_m_txtChargeState.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_txtChargeState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtChargeState.Name = "lbl_m_txtChargeState";
            // 
            // m_txtChargeState
            // 
            this.m_txtChargeState.Location = new System.Drawing.Point(330, 32);
            this.m_txtChargeState.Size = new System.Drawing.Size(60, 22);
            this.m_txtChargeState.ReadOnly = true;
            this.m_txtChargeState.Name = "m_txtChargeState";
            // 
            // lbl_m_txtChargeMoney
            // 
            this.lbl_m_txtChargeMoney.Text = "金额";
            this.lbl_m_txtChargeMoney.Location = new System.Drawing.Point(398, 36);
            this.lbl_m_txtChargeMoney.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_txtChargeMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtChargeMoney.Name = "lbl_m_txtChargeMoney";
            // 
            // m_txtChargeMoney
            // 
            this.m_txtChargeMoney.Location = new System.Drawing.Point(432, 32);
            this.m_txtChargeMoney.Size = new System.Drawing.Size(60, 22);
            this.m_txtChargeMoney.ReadOnly = true;
            this.m_txtChargeMoney.Name = "m_txtChargeMoney";
            // 
            // lbl_m_rtbAppSummary
            // 
            this.lbl_m_rtbAppSummary.Text = "申请备注";
            this.lbl_m_rtbAppSummary.Location = new System.Drawing.Point(500, 36);
            this.lbl_m_rtbAppSummary.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_rtbAppSummary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_rtbAppSummary.Name = "lbl_m_rtbAppSummary";
            // 
            // m_rtbAppSummary
            // 
            this.m_rtbAppSummary.Location = new System.Drawing.Point(562, 32);
            this.m_rtbAppSummary.Size = new System.Drawing.Size(300, 22);
            this.m_rtbAppSummary.Multiline = false;
            this.m_rtbAppSummary.Name = "m_rtbAppSummary";
            // 
            // m_palBaseInfoInput
            // 
            this.m_palBaseInfoInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_palBaseInfoInput.Height = 86;
            this.m_palBaseInfoInput.Name = "m_palBaseInfoInput";
            this.m_palBaseInfoInput.Controls.Add(this.lbl_m_txtPatientName);
            this.m_palBaseInfoInput.Controls.Add(this.m_txtPatientName);
            this.m_palBaseInfoInput.Controls.Add(this.lbl_m_cboSex);
            this.m_palBaseInfoInput.Controls.Add(this.m_cboSex);
            this.m_palBaseInfoInput.Controls.Add(this.lbl_m_txtAge);
            this.m_palBaseInfoInput.Controls.Add(this.m_txtAge);
            this.m_palBaseInfoInput.Controls.Add(this.m_cboAgeUnit);
            this.m_palBaseInfoInput.Controls.Add(this.lbl_m_dtBirthDay);
            this.m_palBaseInfoInput.Controls.Add(this.m_dtBirthDay);
            this.m_palBaseInfoInput.Controls.Add(this.lbl_m_cboPatientType);
            this.m_palBaseInfoInput.Controls.Add(this.m_cboPatientType);
            this.m_palBaseInfoInput.Controls.Add(this.m_chkEmergency);
            this.m_palBaseInfoInput.Controls.Add(this.m_chkSpecial);
            this.m_palBaseInfoInput.Controls.Add(this.lbl_m_txtInhospNO);
            this.m_palBaseInfoInput.Controls.Add(this.m_txtInhospNO);
            this.m_palBaseInfoInput.Controls.Add(this.lbl_m_txtBedNO);
            this.m_palBaseInfoInput.Controls.Add(this.m_txtBedNO);
            this.m_palBaseInfoInput.Controls.Add(this.lbl_m_txtAppDept);
            this.m_palBaseInfoInput.Controls.Add(this.m_txtAppDept);
            this.m_palBaseInfoInput.Controls.Add(this.lbl_m_txtAppDoct);
            this.m_palBaseInfoInput.Controls.Add(this.m_txtAppDoct);
            this.m_palBaseInfoInput.Controls.Add(this.m_txtDoctorTrueName);
            this.m_palBaseInfoInput.Controls.Add(this.lbl_m_dtpAppDate);
            this.m_palBaseInfoInput.Controls.Add(this.m_dtpAppDate);
            this.m_palBaseInfoInput.Controls.Add(this.lbl_m_rtbDiagnose);
            this.m_palBaseInfoInput.Controls.Add(this.m_rtbDiagnose);
            // 
            // lbl_m_txtPatientName
            // 
            this.lbl_m_txtPatientName.Text = "姓名";
            this.lbl_m_txtPatientName.Location = new System.Drawing.Point(8, 10);
            this.lbl_m_txtPatientName.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_txtPatientName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtPatientName.Name = "lbl_m_txtPatientName";
            // 
            // m_txtPatientName
            // 
            this.m_txtPatientName.Location = new System.Drawing.Point(42, 6);
            this.m_txtPatientName.Size = new System.Drawing.Size(90, 22);
            this.m_txtPatientName.Name = "m_txtPatientName";
            // 
            // lbl_m_cboSex
            // 
            this.lbl_m_cboSex.Text = "性别";
            this.lbl_m_cboSex.Location = new System.Drawing.Point(140, 10);
            this.lbl_m_cboSex.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_cboSex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_cboSex.Name = "lbl_m_cboSex";
            // 
            // m_cboSex
            // 
            this.m_cboSex.Location = new System.Drawing.Point(174, 6);
            this.m_cboSex.Size = new System.Drawing.Size(55, 22);
            this.m_cboSex.Name = "m_cboSex";
            this.m_cboSex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cboSex_KeyDown);
            // 
            // lbl_m_txtAge
            // 
            this.lbl_m_txtAge.Text = "年龄";
            this.lbl_m_txtAge.Location = new System.Drawing.Point(237, 10);
            this.lbl_m_txtAge.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_txtAge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtAge.Name = "lbl_m_txtAge";
            // 
            // m_txtAge
            // 
            this.m_txtAge.Location = new System.Drawing.Point(271, 6);
            this.m_txtAge.Size = new System.Drawing.Size(45, 22);
            this.m_txtAge.Name = "m_txtAge";
            this.m_txtAge.TextChanged += new System.EventHandler(this.m_txtAge_TextChanged);
            this.m_txtAge.Leave += new System.EventHandler(this.m_txtAge_Leave);
            // 
            // m_cboAgeUnit
            // 
            this.m_cboAgeUnit.Location = new System.Drawing.Point(324, 6);
            this.m_cboAgeUnit.Size = new System.Drawing.Size(55, 22);
            this.m_cboAgeUnit.Name = "m_cboAgeUnit";
            this.m_cboAgeUnit.SelectedIndexChanged += new System.EventHandler(this.m_cboAgeUnit_SelectedIndexChanged);
            this.m_cboAgeUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cboAgeUnit_KeyDown);
            // 
            // lbl_m_dtBirthDay
            // 
            this.lbl_m_dtBirthDay.Text = "出生日期";
            this.lbl_m_dtBirthDay.Location = new System.Drawing.Point(387, 10);
            this.lbl_m_dtBirthDay.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_dtBirthDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_dtBirthDay.Name = "lbl_m_dtBirthDay";
            // 
            // m_dtBirthDay
            // 
            this.m_dtBirthDay.Location = new System.Drawing.Point(449, 6);
            this.m_dtBirthDay.Size = new System.Drawing.Size(105, 22);
            this.m_dtBirthDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtBirthDay.CustomFormat = "yyyy-MM-dd";
            this.m_dtBirthDay.Name = "m_dtBirthDay";
            this.m_dtBirthDay.ValueChanged += new System.EventHandler(this.m_dtBirthDay_ValueChanged);
            // 
            // lbl_m_cboPatientType
            // 
            this.lbl_m_cboPatientType.Text = "病人类型";
            this.lbl_m_cboPatientType.Location = new System.Drawing.Point(562, 10);
            this.lbl_m_cboPatientType.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_cboPatientType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_cboPatientType.Name = "lbl_m_cboPatientType";
            // 
            // m_cboPatientType
            // 
            this.m_cboPatientType.Location = new System.Drawing.Point(624, 6);
            this.m_cboPatientType.Size = new System.Drawing.Size(70, 22);
            this.m_cboPatientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboPatientType.Name = "m_cboPatientType";
            this.m_cboPatientType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cboPatientType_KeyDown);
            // 
            // m_chkEmergency
            // 
            this.m_chkEmergency.Location = new System.Drawing.Point(702, 6);
            this.m_chkEmergency.Size = new System.Drawing.Size(55, 22);
            this.m_chkEmergency.Text = "急诊";
            this.m_chkEmergency.Name = "m_chkEmergency";
            // 
            // m_chkSpecial
            // 
            this.m_chkSpecial.Location = new System.Drawing.Point(765, 6);
            this.m_chkSpecial.Size = new System.Drawing.Size(55, 22);
            this.m_chkSpecial.Text = "特殊";
            this.m_chkSpecial.Name = "m_chkSpecial";
            // 
            // lbl_m_txtInhospNO
            // 
            this.lbl_m_txtInhospNO.Text = "住院号";
            this.lbl_m_txtInhospNO.Location = new System.Drawing.Point(8, 36);
            this.lbl_m_txtInhospNO.Size = new System.Drawing.Size(46, 18);
            this.lbl_m_txtInhospNO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtInhospNO.Name = "lbl_m_txtInhospNO";
            // 
            // m_txtInhospNO
            // 
            this.m_txtInhospNO.Location = new System.Drawing.Point(56, 32);
            this.m_txtInhospNO.Size = new System.Drawing.Size(90, 22);
            this.m_txtInhospNO.Name = "m_txtInhospNO";
            this.m_txtInhospNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtInhospNO_KeyDown);
            this.m_txtInhospNO.TextChanged += new System.EventHandler(this.m_txtInhospNO_TextChanged);
            // 
            // lbl_m_txtBedNO
            // 
            this.lbl_m_txtBedNO.Text = "床号";
            this.lbl_m_txtBedNO.Location = new System.Drawing.Point(154, 36);
            this.lbl_m_txtBedNO.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_txtBedNO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtBedNO.Name = "lbl_m_txtBedNO";
            // 
            // m_txtBedNO
            // 
            this.m_txtBedNO.Location = new System.Drawing.Point(188, 32);
            this.m_txtBedNO.Size = new System.Drawing.Size(60, 22);
            this.m_txtBedNO.Name = "m_txtBedNO";
            // 
            // lbl_m_txtAppDept
            // 
            this.lbl_m_txtAppDept.Text = "申请科室";
            this.lbl_m_txtAppDept.Location = new System.Drawing.Point(256, 36);
            this.lbl_m_txtAppDept.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_txtAppDept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtAppDept.Name = "lbl_m_txtAppDept";
            // 
            // m_txtAppDept
            // 
            this.m_txtAppDept.Location = new System.Drawing.Point(318, 32);
            this.m_txtAppDept.Size = new System.Drawing.Size(110, 22);
            this.m_txtAppDept.Name = "m_txtAppDept";
            this.m_txtAppDept.Enter += new System.EventHandler(this.m_txtAppDept_Enter);
            this.m_txtAppDept.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_txtAppDept_MouseUp);
            this.m_txtAppDept.FocusNextControl += new System.EventHandler(this.m_txtAppDept_FocusNextControl);
            // 
            // lbl_m_txtAppDoct
            // 
            this.lbl_m_txtAppDoct.Text = "申请医生";
            this.lbl_m_txtAppDoct.Location = new System.Drawing.Point(436, 36);
            this.lbl_m_txtAppDoct.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_txtAppDoct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtAppDoct.Name = "lbl_m_txtAppDoct";
            // 
            // m_txtAppDoct
            // 
            this.m_txtAppDoct.Location = new System.Drawing.Point(498, 32);
            this.m_txtAppDoct.Size = new System.Drawing.Size(90, 22);
            this.m_txtAppDoct.Name = "m_txtAppDoct";
            this.m_txtAppDoct.FocusNextControl += new System.EventHandler(this.m_txtAppDoct_FocusNextControl);
            // 
            // m_txtDoctorTrueName
            // 
            this.m_txtDoctorTrueName.Location = new System.Drawing.Point(596, 32);
            this.m_txtDoctorTrueName.Size = new System.Drawing.Size(70, 22);
            this.m_txtDoctorTrueName.ReadOnly = true;
            this.m_txtDoctorTrueName.Name = "m_txtDoctorTrueName";
            // 
            // lbl_m_dtpAppDate
            // 
            this.lbl_m_dtpAppDate.Text = "申请时间";
            this.lbl_m_dtpAppDate.Location = new System.Drawing.Point(674, 36);
            this.lbl_m_dtpAppDate.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_dtpAppDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_dtpAppDate.Name = "lbl_m_dtpAppDate";
            // 
            // m_dtpAppDate
            // 
            this.m_dtpAppDate.Location = new System.Drawing.Point(736, 32);
            this.m_dtpAppDate.Size = new System.Drawing.Size(140, 22);
            this.m_dtpAppDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpAppDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.m_dtpAppDate.Name = "m_dtpAppDate";
            // 
            // lbl_m_rtbDiagnose
            // 
            this.lbl_m_rtbDiagnose.Text = "临床诊断";
            this.lbl_m_rtbDiagnose.Location = new System.Drawing.Point(8, 62);
            this.lbl_m_rtbDiagnose.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_rtbDiagnose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_rtbDiagnose.Name = "lbl_m_rtbDiagnose";
            // 
            // m_rtbDiagnose
            // 
            this.m_rtbDiagnose.Location = new System.Drawing.Point(70, 58);
            this.m_rtbDiagnose.Size = new System.Drawing.Size(640, 22);
            this.m_rtbDiagnose.Name = "m_rtbDiagnose";
            // 
            // m_palCheckContent
            // 
            this.m_palCheckContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_palCheckContent.Height = 40;
            this.m_palCheckContent.Name = "m_palCheckContent";
            this.m_palCheckContent.Controls.Add(this.m_pnlShowCheckContent);
            this.m_palCheckContent.Controls.Add(this.m_pnlAddAppUnit);
            // 
            // m_pnlShowCheckContent
            // 
            this.m_pnlShowCheckContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlShowCheckContent.Name = "m_pnlShowCheckContent";
            this.m_pnlShowCheckContent.Controls.Add(this.m_lblShowCheckContent);
            // 
            // m_lblShowCheckContent
            // 
            this.m_lblShowCheckContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblShowCheckContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblShowCheckContent.Name = "m_lblShowCheckContent";
            // 
            // m_pnlAddAppUnit
            // 
            this.m_pnlAddAppUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlAddAppUnit.Visible = false;
            this.m_pnlAddAppUnit.Name = "m_pnlAddAppUnit";
            this.m_pnlAddAppUnit.Controls.Add(this.lbl_m_cboCatorySelector);
            this.m_pnlAddAppUnit.Controls.Add(this.m_cboCatorySelector);
            this.m_pnlAddAppUnit.Controls.Add(this.lbl_m_txtAppUnitFind);
            this.m_pnlAddAppUnit.Controls.Add(this.m_txtAppUnitFind);
            // 
            // lbl_m_cboCatorySelector
            // 
            this.lbl_m_cboCatorySelector.Text = "类别";
            this.lbl_m_cboCatorySelector.Location = new System.Drawing.Point(8, 12);
            this.lbl_m_cboCatorySelector.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_cboCatorySelector.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_cboCatorySelector.Name = "lbl_m_cboCatorySelector";
            // 
            // m_cboCatorySelector
            // 
            this.m_cboCatorySelector.Location = new System.Drawing.Point(42, 8);
            this.m_cboCatorySelector.Size = new System.Drawing.Size(110, 22);
            this.m_cboCatorySelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboCatorySelector.Name = "m_cboCatorySelector";
            this.m_cboCatorySelector.SelectedIndexChanged += new System.EventHandler(this.m_cboCatorySelector_SelectedIndexChanged);
            // 
            // lbl_m_txtAppUnitFind
            // 
            this.lbl_m_txtAppUnitFind.Text = "申请单元";
            this.lbl_m_txtAppUnitFind.Location = new System.Drawing.Point(160, 12);
            this.lbl_m_txtAppUnitFind.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_txtAppUnitFind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtAppUnitFind.Name = "lbl_m_txtAppUnitFind";
            // 
            // m_txtAppUnitFind
            // 
            this.m_txtAppUnitFind.Location = new System.Drawing.Point(222, 8);
            this.m_txtAppUnitFind.Size = new System.Drawing.Size(220, 22);
            this.m_txtAppUnitFind.Name = "m_txtAppUnitFind";
            this.m_txtAppUnitFind.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.m_txtAppUnitFind_ItemSelectedChanged);
            // 
            // m_pnlRelationBar
            // 
            this.m_pnlRelationBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlRelationBar.Height = 32;
            this.m_pnlRelationBar.Name = "m_pnlRelationBar";
            this.m_pnlRelationBar.Controls.Add(this.m_btnAddDeviceSample);
            this.m_pnlRelationBar.Controls.Add(this.m_btnDeleteDeviceSample);
            // 
            // m_btnAddDeviceSample
            // 
            this.m_btnAddDeviceSample.Location = new System.Drawing.Point(8, 3);
            this.m_btnAddDeviceSample.Size = new System.Drawing.Size(100, 26);
            this.m_btnAddDeviceSample.Text = "添加仪器标本";
            this.m_btnAddDeviceSample.Name = "m_btnAddDeviceSample";
            this.m_btnAddDeviceSample.Click += new System.EventHandler(this.m_btnAddDeviceSample_Click);
            // 
            // m_btnDeleteDeviceSample
            // 
            this.m_btnDeleteDeviceSample.Location = new System.Drawing.Point(116, 3);
            this.m_btnDeleteDeviceSample.Size = new System.Drawing.Size(100, 26);
            this.m_btnDeleteDeviceSample.Text = "作废绑定";
            this.m_btnDeleteDeviceSample.Name = "m_btnDeleteDeviceSample";
            this.m_btnDeleteDeviceSample.Click += new System.EventHandler(this.m_btnDeleteDeviceSample_Click);
            // 
            // m_grbRelation
            // 
            this.m_grbRelation.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_grbRelation.Height = 100;
            this.m_grbRelation.Text = "仪器标本绑定";
            this.m_grbRelation.Visible = false;
            this.m_grbRelation.Name = "m_grbRelation";
            this.m_grbRelation.Controls.Add(this.m_tabControlSample);
            this.m_grbRelation.Controls.Add(this.m_palBindInput);
            this.m_grbRelation.Controls.Add(this.m_btnModifyBind);
            this.m_grbRelation.Controls.Add(this.m_btnConfirmBind);
            this.m_grbRelation.Controls.Add(this.m_btnSyncretize);
            this.m_grbRelation.Controls.Add(this.m_btnImportData);
            this.m_grbRelation.Controls.Add(this.m_btnImportNewResult);
            // 
            // m_tabControlSample
            // 
            this.m_tabControlSample.Location = new System.Drawing.Point(6, 16);
            this.m_tabControlSample.Size = new System.Drawing.Size(640, 22);
            this.m_tabControlSample.Name = "m_tabControlSample";
            this.m_tabControlSample.SelectedIndexChanged += new System.EventHandler(this.m_tabControlSample_SelectedIndexChanged);
            // 
            // m_palBindInput
            // 
            this.m_palBindInput.Location = new System.Drawing.Point(6, 40);
            this.m_palBindInput.Size = new System.Drawing.Size(640, 26);
            this.m_palBindInput.Name = "m_palBindInput";
            this.m_palBindInput.Controls.Add(this.lbl_m_cboCheckDeviceList);
            this.m_palBindInput.Controls.Add(this.m_cboCheckDeviceList);
            this.m_palBindInput.Controls.Add(this.lbl_m_txtDeviceSampleID);
            this.m_palBindInput.Controls.Add(this.m_txtDeviceSampleID);
            this.m_palBindInput.Controls.Add(this.lbl_m_dtpCheckDate);
            this.m_palBindInput.Controls.Add(this.m_dtpCheckDate);
            this.m_palBindInput.Controls.Add(this.lbl_m_txtBindSate);
            this.m_palBindInput.Controls.Add(this.m_txtBindSate);
            // 
            // lbl_m_cboCheckDeviceList
            // 
            this.lbl_m_cboCheckDeviceList.Text = "仪器";
            this.lbl_m_cboCheckDeviceList.Location = new System.Drawing.Point(0, 6);
            this.lbl_m_cboCheckDeviceList.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_cboCheckDeviceList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_cboCheckDeviceList.Name = "lbl_m_cboCheckDeviceList";
            // 
            // m_cboCheckDeviceList
            // 
            this.m_cboCheckDeviceList.Location = new System.Drawing.Point(34, 2);
            this.m_cboCheckDeviceList.Size = new System.Drawing.Size(150, 22);
            this.m_cboCheckDeviceList.Name = "m_cboCheckDeviceList";
            this.m_cboCheckDeviceList.Validating += new System.ComponentModel.CancelEventHandler(this.m_cboCheckDeviceList_Validating);
            this.m_cboCheckDeviceList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cboCheckDeviceList_KeyDown);
            // 
            // lbl_m_txtDeviceSampleID
            // 
            this.lbl_m_txtDeviceSampleID.Text = "标本号";
            this.lbl_m_txtDeviceSampleID.Location = new System.Drawing.Point(192, 6);
            this.lbl_m_txtDeviceSampleID.Size = new System.Drawing.Size(46, 18);
            this.lbl_m_txtDeviceSampleID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtDeviceSampleID.Name = "lbl_m_txtDeviceSampleID";
            // 
            // m_txtDeviceSampleID
            // 
            this.m_txtDeviceSampleID.Location = new System.Drawing.Point(240, 2);
            this.m_txtDeviceSampleID.Size = new System.Drawing.Size(80, 22);
            this.m_txtDeviceSampleID.Name = "m_txtDeviceSampleID";
            // 
            // lbl_m_dtpCheckDate
            // 
            this.lbl_m_dtpCheckDate.Text = "检验日期";
            this.lbl_m_dtpCheckDate.Location = new System.Drawing.Point(328, 6);
            this.lbl_m_dtpCheckDate.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_dtpCheckDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_dtpCheckDate.Name = "lbl_m_dtpCheckDate";
            // 
            // m_dtpCheckDate
            // 
            this.m_dtpCheckDate.Location = new System.Drawing.Point(390, 2);
            this.m_dtpCheckDate.Size = new System.Drawing.Size(110, 22);
            this.m_dtpCheckDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpCheckDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtpCheckDate.Name = "m_dtpCheckDate";
            // 
            // lbl_m_txtBindSate
            // 
            this.lbl_m_txtBindSate.Text = "状态";
            this.lbl_m_txtBindSate.Location = new System.Drawing.Point(508, 6);
            this.lbl_m_txtBindSate.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_txtBindSate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtBindSate.Name = "lbl_m_txtBindSate";
            // 
            // m_txtBindSate
            // 
            this.m_txtBindSate.Location = new System.Drawing.Point(542, 2);
            this.m_txtBindSate.Size = new System.Drawing.Size(60, 22);
            this.m_txtBindSate.ReadOnly = true;
            this.m_txtBindSate.Name = "m_txtBindSate";
            // 
            // m_btnModifyBind
            // 
            this.m_btnModifyBind.Location = new System.Drawing.Point(6, 68);
            this.m_btnModifyBind.Size = new System.Drawing.Size(70, 26);
            this.m_btnModifyBind.Text = "修改";
            this.m_btnModifyBind.Name = "m_btnModifyBind";
            this.m_btnModifyBind.Click += new System.EventHandler(this.m_btnModifyBind_Click);
            // 
            // m_btnConfirmBind
            // 
            this.m_btnConfirmBind.Location = new System.Drawing.Point(84, 68);
            this.m_btnConfirmBind.Size = new System.Drawing.Size(80, 26);
            this.m_btnConfirmBind.Text = "确定绑定";
            this.m_btnConfirmBind.Name = "m_btnConfirmBind";
            this.m_btnConfirmBind.Click += new System.EventHandler(this.m_btnConfirmBind_Click);
            // 
            // m_btnSyncretize
            // 
            this.m_btnSyncretize.Location = new System.Drawing.Point(172, 68);
            this.m_btnSyncretize.Size = new System.Drawing.Size(70, 26);
            this.m_btnSyncretize.Text = "合并";
            this.m_btnSyncretize.Name = "m_btnSyncretize";
            this.m_btnSyncretize.Click += new System.EventHandler(this.m_btnSyncretize_Click);
            // 
            // m_btnImportData
            // 
            this.m_btnImportData.Location = new System.Drawing.Point(250, 68);
            this.m_btnImportData.Size = new System.Drawing.Size(80, 26);
            this.m_btnImportData.Text = "导入结果";
            this.m_btnImportData.Name = "m_btnImportData";
            this.m_btnImportData.Click += new System.EventHandler(this.m_btnImportData_Click);
            // 
            // m_btnImportNewResult
            // 
            this.m_btnImportNewResult.Location = new System.Drawing.Point(338, 68);
            this.m_btnImportNewResult.Size = new System.Drawing.Size(90, 26);
            this.m_btnImportNewResult.Text = "导入新结果";
            this.m_btnImportNewResult.Name = "m_btnImportNewResult";
            this.m_btnImportNewResult.Click += new System.EventHandler(this.m_btnImportNewResult_Click);
            // 
            // m_tabResultMain
            // 
            this.m_tabResultMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabResultMain.Name = "m_tabResultMain";
            this.m_tabResultMain.TabPages.Add(this.m_tabCheckResult);
            this.m_tabResultMain.TabPages.Add(this.m_tabReport);
            this.m_tabResultMain.TabPages.Add(this.m_tabGraph);
            // 
            // m_tabCheckResult
            // 
            this.m_tabCheckResult.Text = "检验结果";
            this.m_tabCheckResult.Name = "m_tabCheckResult";
            this.m_tabCheckResult.Controls.Add(this.comboBox1);
            this.m_tabCheckResult.Controls.Add(this.m_dtgResultList);
            this.m_tabCheckResult.Controls.Add(this.m_lnkNextPage);
            // 
            // m_dtgResultList
            // 
            this.m_dtgResultList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dtgResultList.CaptionVisible = false;
            this.m_dtgResultList.DataMember = "";
            this.m_dtgResultList.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtgResultList.ContextMenuStrip = this.m_ctmnuResult;
            this.m_dtgResultList.Name = "m_dtgResultList";
            this.m_dtgResultList.CurrentCellChanged += new System.EventHandler(this.m_dtgResultList_CurrentCellChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.Visible = false;
            this.comboBox1.Location = new System.Drawing.Point(0, 0);
            this.comboBox1.Size = new System.Drawing.Size(100, 22);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Leave += new System.EventHandler(this.comboBox1_Leave);
            this.comboBox1.LostFocus += new System.EventHandler(this.ComboBox1_LostFocus);
            this.comboBox1.SelectedValueChanged += new System.EventHandler(this.comboBox1_SelectedValueChanged);
            this.comboBox1.TextChanged += new System.EventHandler(this.comboBox1_TextChanged);
            // 
            // m_lnkNextPage
            // 
            this.m_lnkNextPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lnkNextPage.Height = 20;
            this.m_lnkNextPage.Text = "下一页";
            this.m_lnkNextPage.Visible = false;
            this.m_lnkNextPage.Name = "m_lnkNextPage";
            this.m_lnkNextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lnkNextPage_LinkClicked);
            // 
            // m_tabReport
            // 
            this.m_tabReport.Text = "报告";
            this.m_tabReport.Name = "m_tabReport";
            this.m_tabReport.Controls.Add(this.m_palSummary);
            // 
            // m_palSummary
            // 
            this.m_palSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_palSummary.Name = "m_palSummary";
            this.m_palSummary.Controls.Add(this.m_rtbCheckSummary);
            this.m_palSummary.Controls.Add(this.m_pnlAnnotation);
            this.m_palSummary.Controls.Add(this.m_palReportInfo);
            this.m_palSummary.Controls.Add(this.m_lblCheckSummary);
            // 
            // m_rtbCheckSummary
            // 
            this.m_rtbCheckSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_rtbCheckSummary.ContextMenu = this.m_ctmnuRichTextBox;
            this.m_rtbCheckSummary.Name = "m_rtbCheckSummary";
            // 
            // m_lblCheckSummary
            // 
            this.m_lblCheckSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblCheckSummary.Height = 18;
            this.m_lblCheckSummary.Text = "实验室提示";
            this.m_lblCheckSummary.Name = "m_lblCheckSummary";
            // 
            // m_palReportInfo
            // 
            this.m_palReportInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_palReportInfo.Height = 32;
            this.m_palReportInfo.Name = "m_palReportInfo";
            this.m_palReportInfo.Controls.Add(this.lbl_m_txtReportDoct);
            this.m_palReportInfo.Controls.Add(this.m_txtReportDoct);
            this.m_palReportInfo.Controls.Add(this.lbl_m_dtpReportDate);
            this.m_palReportInfo.Controls.Add(this.m_dtpReportDate);
            this.m_palReportInfo.Controls.Add(this.lbl_m_txtAuditingStatus);
            this.m_palReportInfo.Controls.Add(this.m_txtAuditingStatus);
            // 
            // lbl_m_txtReportDoct
            // 
            this.lbl_m_txtReportDoct.Text = "报告者";
            this.lbl_m_txtReportDoct.Location = new System.Drawing.Point(8, 9);
            this.lbl_m_txtReportDoct.Size = new System.Drawing.Size(46, 18);
            this.lbl_m_txtReportDoct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtReportDoct.Name = "lbl_m_txtReportDoct";
            // 
            // m_txtReportDoct
            // 
            this.m_txtReportDoct.Location = new System.Drawing.Point(56, 5);
            this.m_txtReportDoct.Size = new System.Drawing.Size(100, 22);
            this.m_txtReportDoct.Name = "m_txtReportDoct";
            // 
            // lbl_m_dtpReportDate
            // 
            this.lbl_m_dtpReportDate.Text = "报告时间";
            this.lbl_m_dtpReportDate.Location = new System.Drawing.Point(164, 9);
            this.lbl_m_dtpReportDate.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_dtpReportDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_dtpReportDate.Name = "lbl_m_dtpReportDate";
            // 
            // m_dtpReportDate
            // 
            this.m_dtpReportDate.Location = new System.Drawing.Point(226, 5);
            this.m_dtpReportDate.Size = new System.Drawing.Size(140, 22);
            this.m_dtpReportDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpReportDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.m_dtpReportDate.Name = "m_dtpReportDate";
            // 
            // lbl_m_txtAuditingStatus
            // 
            this.lbl_m_txtAuditingStatus.Text = "审核状态";
            this.lbl_m_txtAuditingStatus.Location = new System.Drawing.Point(374, 9);
            this.lbl_m_txtAuditingStatus.Size = new System.Drawing.Size(60, 18);
            this.lbl_m_txtAuditingStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtAuditingStatus.Name = "lbl_m_txtAuditingStatus";
            // 
            // m_txtAuditingStatus
            // 
            this.m_txtAuditingStatus.Location = new System.Drawing.Point(436, 5);
            this.m_txtAuditingStatus.Size = new System.Drawing.Size(70, 22);
            this.m_txtAuditingStatus.ReadOnly = true;
            this.m_txtAuditingStatus.Name = "m_txtAuditingStatus";
            // 
            // m_pnlAnnotation
            // 
            this.m_pnlAnnotation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlAnnotation.Height = 96;
            this.m_pnlAnnotation.Name = "m_pnlAnnotation";
            this.m_pnlAnnotation.Controls.Add(this.m_rtbAnnotation);
            this.m_pnlAnnotation.Controls.Add(this.m_lblAnnotation);
            // 
            // m_rtbAnnotation
            // 
            this.m_rtbAnnotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_rtbAnnotation.ContextMenu = this.m_ctmnuRichTextBox;
            this.m_rtbAnnotation.Name = "m_rtbAnnotation";
            // 
            // m_lblAnnotation
            // 
            this.m_lblAnnotation.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblAnnotation.Height = 18;
            this.m_lblAnnotation.Text = "附注";
            this.m_lblAnnotation.Name = "m_lblAnnotation";
            // 
            // m_tabGraph
            // 
            this.m_tabGraph.Text = "图形";
            this.m_tabGraph.Name = "m_tabGraph";
            this.m_tabGraph.Controls.Add(this.m_lsvGraph);
            // 
            // m_lsvGraph
            // 
            this.m_lsvGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvGraph.LargeImageList = this.m_imgGraphList;
            this.m_lsvGraph.View = System.Windows.Forms.View.LargeIcon;
            this.m_lsvGraph.Name = "m_lsvGraph";
            // 
            // m_palExtEdit
            // 
            this.m_palExtEdit.Visible = false;
            this.m_palExtEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_palExtEdit.Location = new System.Drawing.Point(60, 90);
            this.m_palExtEdit.Size = new System.Drawing.Size(644, 545);
            this.m_palExtEdit.Name = "m_palExtEdit";
            // 
            // Checkpanel
            // 
            this.Checkpanel.Visible = false;
            this.Checkpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Checkpanel.Location = new System.Drawing.Point(390, 70);
            this.Checkpanel.Size = new System.Drawing.Size(620, 70);
            this.Checkpanel.Name = "Checkpanel";
            this.Checkpanel.VisibleChanged += new System.EventHandler(this.Checkpanel_VisibleChanged);
            this.Checkpanel.Controls.Add(this.lbl_ctlLISDeviceAuto);
            this.Checkpanel.Controls.Add(this.ctlLISDeviceAuto);
            this.Checkpanel.Controls.Add(this.lbl_m_txtBarCodeAuto);
            this.Checkpanel.Controls.Add(this.m_txtBarCodeAuto);
            this.Checkpanel.Controls.Add(this.lbl_m_txtDeviceSampleIDAuto);
            this.Checkpanel.Controls.Add(this.m_txtDeviceSampleIDAuto);
            this.Checkpanel.Controls.Add(this.lbl_ucDateTimeAuto);
            this.Checkpanel.Controls.Add(this.ucDateTimeAuto);
            this.Checkpanel.Controls.Add(this.ucButtonEx1);
            this.Checkpanel.Controls.Add(this.ucButtonEx2);
            // 
            // lbl_ctlLISDeviceAuto
            // 
            this.lbl_ctlLISDeviceAuto.Text = "仪器";
            this.lbl_ctlLISDeviceAuto.Location = new System.Drawing.Point(8, 10);
            this.lbl_ctlLISDeviceAuto.Size = new System.Drawing.Size(32, 18);
            this.lbl_ctlLISDeviceAuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_ctlLISDeviceAuto.Name = "lbl_ctlLISDeviceAuto";
            // 
            // ctlLISDeviceAuto
            // 
            this.ctlLISDeviceAuto.Location = new System.Drawing.Point(42, 6);
            this.ctlLISDeviceAuto.Size = new System.Drawing.Size(140, 22);
            this.ctlLISDeviceAuto.Name = "ctlLISDeviceAuto";
            this.ctlLISDeviceAuto.SelectedIndexChanged += new System.EventHandler(this.ctlLISDeviceAuto_SelectedIndexChanged);
            // 
            // lbl_m_txtBarCodeAuto
            // 
            this.lbl_m_txtBarCodeAuto.Text = "条码";
            this.lbl_m_txtBarCodeAuto.Location = new System.Drawing.Point(190, 10);
            this.lbl_m_txtBarCodeAuto.Size = new System.Drawing.Size(32, 18);
            this.lbl_m_txtBarCodeAuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtBarCodeAuto.Name = "lbl_m_txtBarCodeAuto";
            // 
            // m_txtBarCodeAuto
            // 
            this.m_txtBarCodeAuto.Location = new System.Drawing.Point(224, 6);
            this.m_txtBarCodeAuto.Size = new System.Drawing.Size(110, 22);
            this.m_txtBarCodeAuto.Name = "m_txtBarCodeAuto";
            this.m_txtBarCodeAuto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtBarCodeAuto_KeyDown);
            // 
            // lbl_m_txtDeviceSampleIDAuto
            // 
            this.lbl_m_txtDeviceSampleIDAuto.Text = "标本号";
            this.lbl_m_txtDeviceSampleIDAuto.Location = new System.Drawing.Point(342, 10);
            this.lbl_m_txtDeviceSampleIDAuto.Size = new System.Drawing.Size(46, 18);
            this.lbl_m_txtDeviceSampleIDAuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_m_txtDeviceSampleIDAuto.Name = "lbl_m_txtDeviceSampleIDAuto";
            // 
            // m_txtDeviceSampleIDAuto
            // 
            this.m_txtDeviceSampleIDAuto.Location = new System.Drawing.Point(390, 6);
            this.m_txtDeviceSampleIDAuto.Size = new System.Drawing.Size(70, 22);
            this.m_txtDeviceSampleIDAuto.Name = "m_txtDeviceSampleIDAuto";
            // 
            // lbl_ucDateTimeAuto
            // 
            this.lbl_ucDateTimeAuto.Text = "检验日期";
            this.lbl_ucDateTimeAuto.Location = new System.Drawing.Point(468, 10);
            this.lbl_ucDateTimeAuto.Size = new System.Drawing.Size(60, 18);
            this.lbl_ucDateTimeAuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_ucDateTimeAuto.Name = "lbl_ucDateTimeAuto";
            // 
            // ucDateTimeAuto
            // 
            this.ucDateTimeAuto.Location = new System.Drawing.Point(530, 6);
            this.ucDateTimeAuto.Size = new System.Drawing.Size(100, 22);
            this.ucDateTimeAuto.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ucDateTimeAuto.CustomFormat = "yyyy-MM-dd";
            this.ucDateTimeAuto.Name = "ucDateTimeAuto";
            // 
            // ucButtonEx1
            // 
            this.ucButtonEx1.Location = new System.Drawing.Point(8, 36);
            this.ucButtonEx1.Size = new System.Drawing.Size(100, 26);
            this.ucButtonEx1.Text = "核收并绑定";
            this.ucButtonEx1.Name = "ucButtonEx1";
            this.ucButtonEx1.Click += new System.EventHandler(this.ucButtonEx1_Click);
            // 
            // ucButtonEx2
            // 
            this.ucButtonEx2.Location = new System.Drawing.Point(116, 36);
            this.ucButtonEx2.Size = new System.Drawing.Size(100, 26);
            this.ucButtonEx2.Text = "绑定";
            this.ucButtonEx2.Name = "ucButtonEx2";
            this.ucButtonEx2.Click += new System.EventHandler(this.ucButtonEx2_Click);
            // 
            // frmHandInputReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.Checkpanel);
            this.Controls.Add(this.m_palMiddle);
            this.Controls.Add(this.m_pnlLeft);
            this.Controls.Add(this.m_pnlButtons);
            this.Controls.Add(this.m_pnlQuery);
            this.KeyPreview = true;
            this.Name = "frmHandInputReport";
            this.Text = "检验报告处理";
            this.Load += new System.EventHandler(this.frmHandInputReport_Load);
            this.Activated += new System.EventHandler(this.frmHandInputReport_Activated);
            this.Closed += new System.EventHandler(this.frmHandInputReport_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHandInputReport_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgReportList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgResultList)).EndInit();
            this.Checkpanel.ResumeLayout(false);
            this.m_palExtEdit.ResumeLayout(false);
            this.m_tabGraph.ResumeLayout(false);
            this.m_pnlAnnotation.ResumeLayout(false);
            this.m_palReportInfo.ResumeLayout(false);
            this.m_palSummary.ResumeLayout(false);
            this.m_tabReport.ResumeLayout(false);
            this.m_tabCheckResult.ResumeLayout(false);
            this.m_tabResultMain.ResumeLayout(false);
            this.m_palBindInput.ResumeLayout(false);
            this.m_tabControlSample.ResumeLayout(false);
            this.m_grbRelation.ResumeLayout(false);
            this.m_pnlRelationBar.ResumeLayout(false);
            this.m_pnlAddAppUnit.ResumeLayout(false);
            this.m_pnlShowCheckContent.ResumeLayout(false);
            this.m_palCheckContent.ResumeLayout(false);
            this.m_palBaseInfoInput.ResumeLayout(false);
            this.m_palSampleInfo.ResumeLayout(false);
            this.m_palMiddle.ResumeLayout(false);
            this.m_pnlAppUnitQuery.ResumeLayout(false);
            this.m_pnlLeft.ResumeLayout(false);
            this.m_pnlButtons.ResumeLayout(false);
            this.m_pnlQuery.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.ContextMenu m_ctmnuRichTextBox;
        internal System.Windows.Forms.MenuItem m_mnuUndo;
        internal System.Windows.Forms.MenuItem m_mnuSep1;
        internal System.Windows.Forms.MenuItem m_mnuCut;
        internal System.Windows.Forms.MenuItem m_mnuCopy;
        internal System.Windows.Forms.MenuItem m_mnuPaste;
        internal System.Windows.Forms.MenuItem m_mnuDelete;
        internal System.Windows.Forms.MenuItem m_mnuSelectAll;
        internal System.Windows.Forms.MenuItem m_mnuSpDoubleDelete;
        internal System.Windows.Forms.MenuItem m_mnuDoubleDelete;
        internal System.Windows.Forms.MenuItem m_mnuUseTemplate;
        internal System.Windows.Forms.MenuItem m_mnuNewTemplate;
        internal System.Windows.Forms.MenuItem m_mnuManageTemplate;
        internal System.Windows.Forms.ContextMenuStrip m_ctmnuResult;
        internal System.Windows.Forms.ToolStripMenuItem m_mnuValueTemplate;
        internal System.Windows.Forms.ToolStripMenuItem m_mnuDelAppUnit;
        internal System.Windows.Forms.ContextMenuStrip m_ctmnuPrint;
        internal System.Windows.Forms.ContextMenuStrip m_ctmnuPreview;
        internal System.Windows.Forms.ImageList m_imgGraphList;
        internal System.Windows.Forms.Panel m_pnlQuery;
        internal System.Windows.Forms.Label lbl_m_txtBarCodeQuery;
        internal System.Windows.Forms.TextBox m_txtBarCodeQuery;
        internal System.Windows.Forms.Label lbl_m_txtPatientCardNO;
        internal System.Windows.Forms.TextBox m_txtPatientCardNO;
        internal System.Windows.Forms.Label lbl_m_txtInHjalririaNo;
        internal System.Windows.Forms.TextBox m_txtInHjalririaNo;
        internal System.Windows.Forms.Label lbl_m_txtPatientCheckNO;
        internal System.Windows.Forms.TextBox m_txtPatientCheckNO;
        internal System.Windows.Forms.Label lbl_m_txtAppDeptQuery;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAppDeptQuery;
        internal System.Windows.Forms.Label lbl_m_txtAuditDoctor;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAuditDoctor;
        internal System.Windows.Forms.Button m_btnQuery;
        internal System.Windows.Forms.Label lbl_m_dtpFromDate;
        internal System.Windows.Forms.DateTimePicker m_dtpFromDate;
        internal System.Windows.Forms.Label lbl_m_dtpToDate;
        internal System.Windows.Forms.DateTimePicker m_dtpToDate;
        internal System.Windows.Forms.Label lbl_m_cboCheckCategory;
        internal System.Windows.Forms.ComboBox m_cboCheckCategory;
        internal System.Windows.Forms.LinkLabel m_llbCustomGroup;
        internal System.Windows.Forms.Button btnYiQi;
        internal System.Windows.Forms.Button m_btnSendMessage;
        internal System.Windows.Forms.Button m_btnInputGroup;
        internal System.Windows.Forms.Label lbl_m_lblSubmitDoctor;
        internal System.Windows.Forms.Label m_lblSubmitDoctor;
        internal System.Windows.Forms.Button m_cmdLogOn;
        internal System.Windows.Forms.Button m_cmdLogOff;
        internal System.Windows.Forms.Panel m_pnlButtons;
        internal System.Windows.Forms.Button m_btnNewApp;
        internal System.Windows.Forms.Button m_btnModiryApp;
        internal System.Windows.Forms.Button m_btnSaveApp;
        internal System.Windows.Forms.Button m_btnSelectCheck;
        internal System.Windows.Forms.Button m_btnAssociated;
        internal System.Windows.Forms.Button m_btnDelete;
        internal System.Windows.Forms.Button m_btnSaveReport;
        internal System.Windows.Forms.Button m_btnConfirmReport;
        internal System.Windows.Forms.Button m_btnUndoConfirmReport;
        internal System.Windows.Forms.Button m_btnPreviewReport;
        internal System.Windows.Forms.Button m_btnPrintReport;
        internal System.Windows.Forms.Button m_btnVoid;
        internal System.Windows.Forms.Button m_btnExtEditModel;
        internal System.Windows.Forms.Button btnExit;
        internal System.Windows.Forms.Panel m_pnlLeft;
        internal System.Windows.Forms.DataGridView m_dtgReportList;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colPrintStatus;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colCheckNO;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colPatientName;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colAcceptDate;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colTag;
        internal System.Windows.Forms.ToolStrip m_tsReportList;
        internal System.Windows.Forms.ToolStripButton m_tsPrint;
        internal System.Windows.Forms.Panel m_pnlAppUnitQuery;
        internal System.Windows.Forms.ListView m_lsvAppUnitQuery;
        internal System.Windows.Forms.TextBox m_txtAppUnitSearch;
        internal System.Windows.Forms.Label m_lblAppUnitQuery;
        internal System.Windows.Forms.ListView m_lsvAppUnitSearch;
        internal System.Windows.Forms.Panel m_palMiddle;
        internal System.Windows.Forms.Panel m_palSampleInfo;
        internal System.Windows.Forms.Label lbl_m_txtCheckNO;
        internal System.Windows.Forms.TextBox m_txtCheckNO;
        internal System.Windows.Forms.Label lbl_m_txtPatientCard;
        internal System.Windows.Forms.TextBox m_txtPatientCard;
        internal System.Windows.Forms.Label lbl_m_txtPatientID;
        internal System.Windows.Forms.TextBox m_txtPatientID;
        internal System.Windows.Forms.Label lbl_m_cboSampleType;
        internal System.Windows.Forms.ComboBox m_cboSampleType;
        internal System.Windows.Forms.Label lbl_m_cboSampleStatus;
        internal System.Windows.Forms.ComboBox m_cboSampleStatus;
        internal System.Windows.Forms.Label lbl_m_dtpAcceptDate;
        internal System.Windows.Forms.DateTimePicker m_dtpAcceptDate;
        internal System.Windows.Forms.Label lbl_m_txtBarCode;
        internal System.Windows.Forms.TextBox m_txtBarCode;
        internal System.Windows.Forms.Label lbl_m_txtAppNO;
        internal System.Windows.Forms.TextBox m_txtAppNO;
        internal System.Windows.Forms.Label lbl_m_txtChargeState;
        internal System.Windows.Forms.TextBox m_txtChargeState;
        internal System.Windows.Forms.Label lbl_m_txtChargeMoney;
        internal System.Windows.Forms.TextBox m_txtChargeMoney;
        internal System.Windows.Forms.Label lbl_m_rtbAppSummary;
        internal System.Windows.Forms.RichTextBox m_rtbAppSummary;
        internal System.Windows.Forms.Panel m_palBaseInfoInput;
        internal System.Windows.Forms.Label lbl_m_txtPatientName;
        internal System.Windows.Forms.TextBox m_txtPatientName;
        internal System.Windows.Forms.Label lbl_m_cboSex;
        internal System.Windows.Forms.ComboBox m_cboSex;
        internal System.Windows.Forms.Label lbl_m_txtAge;
        internal System.Windows.Forms.TextBox m_txtAge;
        internal System.Windows.Forms.ComboBox m_cboAgeUnit;
        internal System.Windows.Forms.Label lbl_m_dtBirthDay;
        internal System.Windows.Forms.DateTimePicker m_dtBirthDay;
        internal System.Windows.Forms.Label lbl_m_cboPatientType;
        internal System.Windows.Forms.ComboBox m_cboPatientType;
        internal System.Windows.Forms.CheckBox m_chkEmergency;
        internal System.Windows.Forms.CheckBox m_chkSpecial;
        internal System.Windows.Forms.Label lbl_m_txtInhospNO;
        internal jalmeDor.Lis.Control.Gui.ctlLISPatientTextBox m_txtInhospNO;
        internal System.Windows.Forms.Label lbl_m_txtBedNO;
        internal jalmeDor.Lis.Control.Gui.ctlLISPatientTextBox m_txtBedNO;
        internal System.Windows.Forms.Label lbl_m_txtAppDept;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAppDept;
        internal System.Windows.Forms.Label lbl_m_txtAppDoct;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAppDoct;
        internal System.Windows.Forms.TextBox m_txtDoctorTrueName;
        internal System.Windows.Forms.Label lbl_m_dtpAppDate;
        internal System.Windows.Forms.DateTimePicker m_dtpAppDate;
        internal System.Windows.Forms.Label lbl_m_rtbDiagnose;
        internal jalmeDor.Base.Control.ctlRichTextBox m_rtbDiagnose;
        internal System.Windows.Forms.Panel m_palCheckContent;
        internal System.Windows.Forms.Panel m_pnlShowCheckContent;
        internal System.Windows.Forms.Label m_lblShowCheckContent;
        internal System.Windows.Forms.Panel m_pnlAddAppUnit;
        internal System.Windows.Forms.Label lbl_m_cboCatorySelector;
        internal System.Windows.Forms.ComboBox m_cboCatorySelector;
        internal System.Windows.Forms.Label lbl_m_txtAppUnitFind;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAppUnitFind;
        internal System.Windows.Forms.Panel m_pnlRelationBar;
        internal System.Windows.Forms.Button m_btnAddDeviceSample;
        internal System.Windows.Forms.Button m_btnDeleteDeviceSample;
        internal System.Windows.Forms.GroupBox m_grbRelation;
        internal System.Windows.Forms.TabControl m_tabControlSample;
        internal System.Windows.Forms.Panel m_palBindInput;
        internal System.Windows.Forms.Label lbl_m_cboCheckDeviceList;
        internal ctlLISDeviceComboBox m_cboCheckDeviceList;
        internal System.Windows.Forms.Label lbl_m_txtDeviceSampleID;
        internal System.Windows.Forms.TextBox m_txtDeviceSampleID;
        internal System.Windows.Forms.Label lbl_m_dtpCheckDate;
        internal System.Windows.Forms.DateTimePicker m_dtpCheckDate;
        internal System.Windows.Forms.Label lbl_m_txtBindSate;
        internal System.Windows.Forms.TextBox m_txtBindSate;
        internal System.Windows.Forms.Button m_btnModifyBind;
        internal System.Windows.Forms.Button m_btnConfirmBind;
        internal System.Windows.Forms.Button m_btnSyncretize;
        internal System.Windows.Forms.Button m_btnImportData;
        internal System.Windows.Forms.Button m_btnImportNewResult;
        internal System.Windows.Forms.TabControl m_tabResultMain;
        internal System.Windows.Forms.TabPage m_tabCheckResult;
        internal System.Windows.Forms.DataGrid m_dtgResultList;
        internal System.Windows.Forms.ComboBox comboBox1;
        internal System.Windows.Forms.LinkLabel m_lnkNextPage;
        internal System.Windows.Forms.TabPage m_tabReport;
        internal System.Windows.Forms.Panel m_palSummary;
        internal jalmeDor.Base.Control.ctlRichTextBox m_rtbCheckSummary;
        internal System.Windows.Forms.Label m_lblCheckSummary;
        internal System.Windows.Forms.Panel m_palReportInfo;
        internal System.Windows.Forms.Label lbl_m_txtReportDoct;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtReportDoct;
        internal System.Windows.Forms.Label lbl_m_dtpReportDate;
        internal System.Windows.Forms.DateTimePicker m_dtpReportDate;
        internal System.Windows.Forms.Label lbl_m_txtAuditingStatus;
        internal System.Windows.Forms.TextBox m_txtAuditingStatus;
        internal System.Windows.Forms.Panel m_pnlAnnotation;
        internal jalmeDor.Base.Control.ctlRichTextBox m_rtbAnnotation;
        internal System.Windows.Forms.Label m_lblAnnotation;
        internal System.Windows.Forms.TabPage m_tabGraph;
        internal System.Windows.Forms.ListView m_lsvGraph;
        internal System.Windows.Forms.Panel m_palExtEdit;
        internal System.Windows.Forms.Panel Checkpanel;
        internal System.Windows.Forms.Label lbl_ctlLISDeviceAuto;
        internal ctlLISDeviceComboBox ctlLISDeviceAuto;
        internal System.Windows.Forms.Label lbl_m_txtBarCodeAuto;
        internal System.Windows.Forms.TextBox m_txtBarCodeAuto;
        internal System.Windows.Forms.Label lbl_m_txtDeviceSampleIDAuto;
        internal System.Windows.Forms.TextBox m_txtDeviceSampleIDAuto;
        internal System.Windows.Forms.Label lbl_ucDateTimeAuto;
        internal System.Windows.Forms.DateTimePicker ucDateTimeAuto;
        internal jalmeDor.Base.Control.UCButtonEx ucButtonEx1;
        internal jalmeDor.Base.Control.UCButtonEx ucButtonEx2;
    }
}
