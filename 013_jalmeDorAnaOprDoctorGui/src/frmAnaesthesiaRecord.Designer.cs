namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class frmAnaesthesiaRecord
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaesthesiaRecord));
            this.m_imgAnaPro = new System.Windows.Forms.ImageList(this.components);
            this.m_tipMessage = new System.Windows.Forms.ToolTip(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.ctlImageButton4 = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_lsvBeckCaseSign = new System.Windows.Forms.ListView();
            this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader55 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdBeckCaseSign = new PinkieControls.ButtonXP();
            this.m_txtBackCase = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cmdBackCase = new PinkieControls.ButtonXP();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.ctlImageButton3 = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_lsvWatchSign = new System.Windows.Forms.ListView();
            this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader53 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdWatchSign = new PinkieControls.ButtonXP();
            this.m_txtAnaWatch = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cmdAnaWatch = new PinkieControls.ButtonXP();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.ctlImageButton2 = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_cmdLeaveRoom = new PinkieControls.ButtonXP();
            this.m_txtLeaveRoom = new jalmeDor.Base.Control.ctlRichTextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ctlImageButton1 = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_cmdOperatonAnaSummary = new PinkieControls.ButtonXP();
            this.m_txtOperatonAnaSummary = new jalmeDor.Base.Control.ctlRichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cmdAnaSummary = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_txtAnaSummary = new jalmeDor.Base.Control.ctlRichTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dtpPCAEnd = new jalmeDor.Ana.Control.Gui.ctlNullableDateTimePicker();
            this.dtpPCAStart = new jalmeDor.Ana.Control.Gui.ctlNullableDateTimePicker();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.ctlImageButton6 = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_lsvAnaesthetist = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdScrubNurse = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_cmdCirculatingNurse = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_cmdAnator = new jalmeDor.Ana.Control.ctlImageButton();
            this.ctlImageButton13 = new jalmeDor.Ana.Control.ctlImageButton();
            this.ctlImageButton12 = new jalmeDor.Ana.Control.ctlImageButton();
            this.ctlImageButton11 = new jalmeDor.Ana.Control.ctlImageButton();
            this.ctlImageButton10 = new jalmeDor.Ana.Control.ctlImageButton();
            this.ctlImageButton9 = new jalmeDor.Ana.Control.ctlImageButton();
            this.ctlImageButton8 = new jalmeDor.Ana.Control.ctlImageButton();
            this.ctlImageButton7 = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_lsvScrubNurse = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
            this.m_lsvCirculatingNurse = new System.Windows.Forms.ListView();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.m_cboPOSEasePain = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.m_txtInducementDrug = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cmdInducementDrug = new PinkieControls.ButtonXP();
            this.m_txtASALevel = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_lblSeqNumber = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.m_txtKeepDrug = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtAnaEffect = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtAnaInducement = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtAnaPlane = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.m_txtAnaNumber = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtPreAnaDrug = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtAnaMode = new jalmeDor.Base.Control.ctlRichTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_cmdOperator = new jalmeDor.Ana.Control.ctlImageButton();
            this.ctlImageButton5 = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_chkIsRadio = new System.Windows.Forms.CheckBox();
            this.m_txtOperationName = new jalmeDor.Ana.Control.MultiInputBox();
            this.m_txtPreOperationName = new jalmeDor.Ana.Control.MultiInputBox();
            this.m_txtAfterDiagnose = new jalmeDor.Ana.Control.MultiInputBox();
            this.m_txtInHjalririaDiagnose = new jalmeDor.Ana.Control.MultiInputBox();
            this.m_txtSpecialCase = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.m_txtOperationDoctor = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.m_txtBodyStat = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.m_lblFlowNo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtBloodType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtBreath = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtSBP = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtWeight = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_lblBloodType = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtStature = new System.Windows.Forms.TextBox();
            this.m_txtPulse = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtTemperature = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtDBP = new jalmeDor.Base.Control.ctlRichTextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.LinkLabel();
            this.m_lblMonitorState = new System.Windows.Forms.LinkLabel();
            this.m_dgSelectParm = new System.Windows.Forms.DataGridView();
            this.colParmID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParmMaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParmMinValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParmEnglishName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParmShortDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParmColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_pnlShowModeSetting = new System.Windows.Forms.Panel();
            this.btnModifyMonitor = new PinkieControls.ButtonXP();
            this.m_cmdModifyStartTime = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_cmdStartEmergency = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_btnEdit = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_cmdEmergencySetting = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_cmdShowGoods = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_cmdAddParam = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_btnModifyEndDate = new PinkieControls.ButtonXP();
            this.m_btnSelectParm = new PinkieControls.ButtonXP();
            this.m_cboSelectMonitor = new System.Windows.Forms.ComboBox();
            this.m_gpbParamSelect = new System.Windows.Forms.GroupBox();
            this.m_lsvParameterList = new System.Windows.Forms.ListView();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdCancelDisplay = new PinkieControls.ButtonXP();
            this.m_cmdParamClose = new PinkieControls.ButtonXP();
            this.m_gpbSelectedChangeParams = new System.Windows.Forms.GroupBox();
            this.m_cmdModifyParams = new PinkieControls.ButtonXP();
            this.m_dtpParamsTime = new System.Windows.Forms.DateTimePicker();
            this.m_txtParamsValue = new System.Windows.Forms.TextBox();
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_cmdDeleteParams = new PinkieControls.ButtonXP();
            this.m_lsvSelectedChangeParams = new System.Windows.Forms.ListView();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.m_clmNewParamValue = new System.Windows.Forms.ColumnHeader();
            this.m_clmNewParamTime = new System.Windows.Forms.ColumnHeader();
            this.m_tbcAnaItem = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.m_lsvEvent = new System.Windows.Forms.ListView();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.m_lsvSingleDrug = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.m_lsvContinueDrug = new System.Windows.Forms.ListView();
            this.clhLineSeq = new System.Windows.Forms.ColumnHeader();
            this.clhLineShortName = new System.Windows.Forms.ColumnHeader();
            this.clhLineEmpName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.m_lsvSupplyLiquid = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.m_lsvRecycle = new System.Windows.Forms.ListView();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.m_cboShowPeriod = new System.Windows.Forms.ComboBox();
            this.m_cboCollectionPeriod = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_ArdAnaesthesiaRecord = new jalmeDor.Ana.Control.Trend.ctlAnaesthesiaRecord();
            this.m_timAutoSave = new System.Windows.Forms.Timer(this.components);
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_lblDeviceTitle = new System.Windows.Forms.ToolStripLabel();
            this.m_ctlMainStrip = new System.Windows.Forms.ToolStrip();
            this.m_cmdNew = new System.Windows.Forms.ToolStripButton();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.m_cmdStart = new System.Windows.Forms.ToolStripButton();
            this.m_cmdRenew = new System.Windows.Forms.ToolStripButton();
            this.m_cmdComplete = new System.Windows.Forms.ToolStripButton();
            this.m_cmdIsolatedRecover = new System.Windows.Forms.ToolStripButton();
            this.m_cmdPrintPriview = new System.Windows.Forms.ToolStripButton();
            this.m_cmdCommit = new System.Windows.Forms.ToolStripButton();
            this.m_btnCorrPate = new System.Windows.Forms.ToolStripButton();
            this.m_cmdCreateTemple = new System.Windows.Forms.ToolStripButton();
            this.m_cmdCreatyiZhu = new System.Windows.Forms.ToolStripButton();
            this.m_cmdDeviceStatus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_lblDeviceStatus = new System.Windows.Forms.ToolStripLabel();
            this.m_imgStatus = new System.Windows.Forms.ImageList(this.components);
            this.m_ctlWaveDrawer = new AxP2PWaveDrawerOcxLib.AxP2PWaveDrawerOcx();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cmdCloseMonitor = new PinkieControls.ButtonXP();
            this.m_cmdStartMonitor = new PinkieControls.ButtonXP();
            this.m_cmdMonitorSetting = new PinkieControls.ButtonXP();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_dgAnaApplInfo = new System.Windows.Forms.DataGridView();
            this.colPatientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperRoom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerrace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnaMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScheduledSurgery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAppDept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAppDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPatientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label40 = new System.Windows.Forms.Label();
            this.m_txtInAnaMode = new jalmeDor.Base.Control.ctlRichTextBox();
            this.ctlImageButton14 = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_txtInOperationName = new jalmeDor.Ana.Control.MultiInputBox();
            this.label39 = new System.Windows.Forms.Label();
            this.m_txtInDiagnose = new jalmeDor.Ana.Control.MultiInputBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.m_cboOperRoom_Query = new System.Windows.Forms.ComboBox();
            this.m_btnQuery = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_txtPatientID = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.m_dtFromDate = new System.Windows.Forms.DateTimePicker();
            this.m_ctlQueryAppDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label24 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.m_ctlAnaDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_dtToDate = new System.Windows.Forms.DateTimePicker();
            this.label33 = new System.Windows.Forms.Label();
            this.m_txtPateintQueryCard = new System.Windows.Forms.TextBox();
            this.m_txtQueryPatientName = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.m_txtInHjalririaNO = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_txtPatientCard = new jalmeDor.Ana.Control.Gui.ctlPatientCardTextBox(this.components);
            this.m_chkEmergency = new System.Windows.Forms.CheckBox();
            this.m_txtTerracre = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.m_txtPatientName = new System.Windows.Forms.TextBox();
            this.m_cboMonitor = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.m_cboOperRoom = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.m_txtAppDoct = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.lblBedNo = new System.Windows.Forms.Label();
            this.lbApplEmp = new System.Windows.Forms.Label();
            this.m_txtBedNO = new System.Windows.Forms.TextBox();
            this.m_txtAppDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.lbApplDept = new System.Windows.Forms.Label();
            this.m_lblAgeTitle = new System.Windows.Forms.Label();
            this.m_txtAge = new System.Windows.Forms.TextBox();
            this.m_cboSex = new System.Windows.Forms.ComboBox();
            this.lbSex = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_ctlInPatientNO = new jalmeDor.Ana.Control.Gui.ctlLISPatientTextBox(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.m_cmdRefreshOperation = new PinkieControls.ButtonXP();
            this.label11 = new System.Windows.Forms.Label();
            this.m_cboOperationRoom = new System.Windows.Forms.ComboBox();
            this.m_dtpOperationDate = new System.Windows.Forms.DateTimePicker();
            this.m_lsvOperation = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.m_cmdSetOperationRoom = new PinkieControls.ButtonXP();
            this.m_lblOperationRoom = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_lblMonitorStatus = new System.Windows.Forms.Label();
            this.m_chkIsAutoCollect = new System.Windows.Forms.CheckBox();
            this.lblEquipmentModel1 = new System.Windows.Forms.Label();
            this.lblEquipmentName2 = new System.Windows.Forms.Label();
            this.lblEquipmentModel2 = new System.Windows.Forms.Label();
            this.lblEquipmentName1 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.m_rdbAutoType = new System.Windows.Forms.RadioButton();
            this.m_rdbDefaultType = new System.Windows.Forms.RadioButton();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.m_pnlNewBase.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton4)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton3)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton2)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdAnaSummary)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdScrubNurse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdCirculatingNurse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdAnator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton7)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton5)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgSelectParm)).BeginInit();
            this.m_pnlShowModeSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdModifyStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdStartEmergency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdEmergencySetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdShowGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdAddParam)).BeginInit();
            this.m_gpbParamSelect.SuspendLayout();
            this.m_gpbSelectedChangeParams.SuspendLayout();
            this.m_tbcAnaItem.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.panel2.SuspendLayout();
            this.m_ctlMainStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlWaveDrawer)).BeginInit();
            this.tabPage9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAnaApplInfo)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton14)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnQuery)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvRecordDate
            // 
            this.m_trvRecordDate.LineColor = System.Drawing.Color.Black;
            this.m_trvRecordDate.Location = new System.Drawing.Point(3, 0);
            this.m_trvRecordDate.Size = new System.Drawing.Size(194, 52);
            this.m_trvRecordDate.TabIndex = 0;
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Location = new System.Drawing.Point(0, 37);
            this.m_pnlNewBase.Size = new System.Drawing.Size(782, 56);
            this.m_pnlNewBase.TabIndex = 1;
            this.m_pnlNewBase.Visible = false;
            this.m_ctlAreaPatientSelection.Location = new System.Drawing.Point(200, 0);
            this.m_ctlAreaPatientSelection.Size = new System.Drawing.Size(684, 26);
            this.m_ctlAreaPatientSelection.TabIndex = 1;
            this.m_ctlPatientInfo.Location = new System.Drawing.Point(200, 26);
            this.m_ctlPatientInfo.Size = new System.Drawing.Size(684, 26);
            this.m_ctlPatientInfo.TabIndex = 0;
            // 
            // m_imgAnaPro
            // 
            this.m_imgAnaPro.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgAnaPro.ImageStream")));
            this.m_imgAnaPro.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgAnaPro.Images.SetKeyName(0, "");
            this.m_imgAnaPro.Images.SetKeyName(1, "");
            this.m_imgAnaPro.Images.SetKeyName(2, "");
            this.m_imgAnaPro.Images.SetKeyName(3, "");
            this.m_imgAnaPro.Images.SetKeyName(4, "");
            this.m_imgAnaPro.Images.SetKeyName(5, "");
            this.m_imgAnaPro.Images.SetKeyName(6, "");
            this.m_imgAnaPro.Images.SetKeyName(7, "");
            this.m_imgAnaPro.Images.SetKeyName(8, "");
            this.m_imgAnaPro.Images.SetKeyName(9, "");
            this.m_imgAnaPro.Images.SetKeyName(10, "");
            this.m_imgAnaPro.Images.SetKeyName(11, "");
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249))))); 
            this.tabPage3.Controls.Add(this.groupBox11);
            this.tabPage3.Controls.Add(this.groupBox7);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(978, 674);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "总   结";
            this.m_tipMessage.SetToolTip(this.tabPage3, "术后总结");
            // 
            // groupBox11
            // 
            this.groupBox11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249))))); 
            this.groupBox11.Controls.Add(this.ctlImageButton4);
            this.groupBox11.Controls.Add(this.m_lsvBeckCaseSign);
            this.groupBox11.Controls.Add(this.m_cmdBeckCaseSign);
            this.groupBox11.Controls.Add(this.m_txtBackCase);
            this.groupBox11.Controls.Add(this.m_cmdBackCase);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40))))); 
            this.groupBox11.Location = new System.Drawing.Point(0, 500);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(978, 125);
            this.groupBox11.TabIndex = 4;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "返抵病房时病情";
            // 
            // ctlImageButton4
            // 
            this.ctlImageButton4.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton4.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton4.DownImage")));
            this.ctlImageButton4.ForeColor = System.Drawing.Color.White;
            this.ctlImageButton4.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton4.HoverImage")));
            this.ctlImageButton4.Location = new System.Drawing.Point(6, 55);
            this.ctlImageButton4.Name = "ctlImageButton4";
            this.ctlImageButton4.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton4.NormalImage")));
            this.ctlImageButton4.Size = new System.Drawing.Size(140, 28);
            this.ctlImageButton4.TabIndex = 29342;
            this.ctlImageButton4.TabStop = false;
            this.ctlImageButton4.Text = "模板";
            this.ctlImageButton4.ToolTipText = null;
            this.ctlImageButton4.Click += new System.EventHandler(this.m_cmdBackCase_Click);
            // 
            // m_lsvBeckCaseSign
            // 
            this.m_lsvBeckCaseSign.AccessibleDescription = "返抵病房时签名";
            this.m_lsvBeckCaseSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvBeckCaseSign.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvBeckCaseSign.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader54,
            this.columnHeader55});
            this.m_lsvBeckCaseSign.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvBeckCaseSign.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvBeckCaseSign.FullRowSelect = true;
            this.m_lsvBeckCaseSign.GridLines = true;
            this.m_lsvBeckCaseSign.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvBeckCaseSign.Location = new System.Drawing.Point(807, 114);
            this.m_lsvBeckCaseSign.Name = "m_lsvBeckCaseSign";
            this.m_lsvBeckCaseSign.Size = new System.Drawing.Size(165, 24);
            this.m_lsvBeckCaseSign.TabIndex = 3;
            this.m_lsvBeckCaseSign.UseCompatibleStateImageBehavior = false;
            this.m_lsvBeckCaseSign.View = System.Windows.Forms.View.SmallIcon;
            this.m_lsvBeckCaseSign.Visible = false;
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "姓名";
            this.columnHeader54.Width = 55;
            // 
            // columnHeader55
            // 
            this.columnHeader55.Text = "ID";
            // 
            // m_cmdBeckCaseSign
            // 
            this.m_cmdBeckCaseSign.AccessibleDescription = "";
            this.m_cmdBeckCaseSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdBeckCaseSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdBeckCaseSign.DefaultScheme = true;
            this.m_cmdBeckCaseSign.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdBeckCaseSign.Enabled = false;
            this.m_cmdBeckCaseSign.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdBeckCaseSign.Hint = "";
            this.m_cmdBeckCaseSign.Location = new System.Drawing.Point(726, 114);
            this.m_cmdBeckCaseSign.Name = "m_cmdBeckCaseSign";
            this.m_cmdBeckCaseSign.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdBeckCaseSign.Size = new System.Drawing.Size(73, 23);
            this.m_cmdBeckCaseSign.TabIndex = 2;
            this.m_cmdBeckCaseSign.Text = "麻醉医师";
            this.m_cmdBeckCaseSign.Visible = false;
            // 
            // m_txtBackCase
            // 
            this.m_txtBackCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtBackCase.BackColor = System.Drawing.Color.White;
            this.m_txtBackCase.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtBackCase.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtBackCase.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtBackCase.Location = new System.Drawing.Point(149, 15);
            this.m_txtBackCase.m_BlnIgnoreUserInfo = true;
            this.m_txtBackCase.m_BlnPartControl = false;
            this.m_txtBackCase.m_BlnReadOnly = false;
            this.m_txtBackCase.m_BlnUnderLineDST = false;
            this.m_txtBackCase.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtBackCase.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtBackCase.m_IntCanModifyTime = 6;
            this.m_txtBackCase.m_IntPartControlLength = 0;
            this.m_txtBackCase.m_IntPartControlStartIndex = 0;
            this.m_txtBackCase.m_StrUserID = "";
            this.m_txtBackCase.m_StrUserName = "";
            this.m_txtBackCase.Name = "m_txtBackCase";
            this.m_txtBackCase.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtBackCase.Size = new System.Drawing.Size(823, 100);
            this.m_txtBackCase.TabIndex = 1;
            this.m_txtBackCase.Text = "";
            // 
            // m_cmdBackCase
            // 
            this.m_cmdBackCase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdBackCase.DefaultScheme = true;
            this.m_cmdBackCase.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdBackCase.Enabled = false;
            this.m_cmdBackCase.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdBackCase.Hint = "";
            this.m_cmdBackCase.Location = new System.Drawing.Point(41, 56);
            this.m_cmdBackCase.Name = "m_cmdBackCase";
            this.m_cmdBackCase.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdBackCase.Size = new System.Drawing.Size(73, 23);
            this.m_cmdBackCase.TabIndex = 0;
            this.m_cmdBackCase.Text = "模  板";
            this.m_cmdBackCase.Visible = false;
            this.m_cmdBackCase.Click += new System.EventHandler(this.m_cmdBackCase_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.ctlImageButton3);
            this.groupBox7.Controls.Add(this.m_lsvWatchSign);
            this.groupBox7.Controls.Add(this.m_cmdWatchSign);
            this.groupBox7.Controls.Add(this.m_txtAnaWatch);
            this.groupBox7.Controls.Add(this.m_cmdAnaWatch);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40))))); 
            this.groupBox7.Location = new System.Drawing.Point(0, 375);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(978, 125);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "术后随访";
            // 
            // ctlImageButton3
            // 
            this.ctlImageButton3.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton3.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton3.DownImage")));
            this.ctlImageButton3.ForeColor = System.Drawing.Color.White;
            this.ctlImageButton3.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton3.HoverImage")));
            this.ctlImageButton3.Location = new System.Drawing.Point(6, 53);
            this.ctlImageButton3.Name = "ctlImageButton3";
            this.ctlImageButton3.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton3.NormalImage")));
            this.ctlImageButton3.Size = new System.Drawing.Size(140, 28);
            this.ctlImageButton3.TabIndex = 29342;
            this.ctlImageButton3.TabStop = false;
            this.ctlImageButton3.Text = "模板";
            this.ctlImageButton3.ToolTipText = null;
            this.ctlImageButton3.Click += new System.EventHandler(this.m_cmdAnaWatch_Click);
            // 
            // m_lsvWatchSign
            // 
            this.m_lsvWatchSign.AccessibleDescription = "随访签名";
            this.m_lsvWatchSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvWatchSign.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvWatchSign.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader52,
            this.columnHeader53});
            this.m_lsvWatchSign.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvWatchSign.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvWatchSign.FullRowSelect = true;
            this.m_lsvWatchSign.GridLines = true;
            this.m_lsvWatchSign.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvWatchSign.Location = new System.Drawing.Point(807, 114);
            this.m_lsvWatchSign.Name = "m_lsvWatchSign";
            this.m_lsvWatchSign.Size = new System.Drawing.Size(165, 24);
            this.m_lsvWatchSign.TabIndex = 3;
            this.m_lsvWatchSign.UseCompatibleStateImageBehavior = false;
            this.m_lsvWatchSign.View = System.Windows.Forms.View.SmallIcon;
            this.m_lsvWatchSign.Visible = false;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "姓名";
            this.columnHeader52.Width = 55;
            // 
            // columnHeader53
            // 
            this.columnHeader53.Text = "ID";
            // 
            // m_cmdWatchSign
            // 
            this.m_cmdWatchSign.AccessibleDescription = "";
            this.m_cmdWatchSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdWatchSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.m_cmdWatchSign.DefaultScheme = true;
            this.m_cmdWatchSign.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdWatchSign.Enabled = false;
            this.m_cmdWatchSign.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdWatchSign.Hint = "";
            this.m_cmdWatchSign.Location = new System.Drawing.Point(726, 115);
            this.m_cmdWatchSign.Name = "m_cmdWatchSign";
            this.m_cmdWatchSign.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdWatchSign.Size = new System.Drawing.Size(73, 23);
            this.m_cmdWatchSign.TabIndex = 2;
            this.m_cmdWatchSign.Text = "签  名";
            this.m_cmdWatchSign.Visible = false;
            // 
            // m_txtAnaWatch
            // 
            this.m_txtAnaWatch.AccessibleDescription = "术后随诊";
            this.m_txtAnaWatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtAnaWatch.BackColor = System.Drawing.Color.White;
            this.m_txtAnaWatch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAnaWatch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAnaWatch.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtAnaWatch.Location = new System.Drawing.Point(149, 15);
            this.m_txtAnaWatch.m_BlnIgnoreUserInfo = true;
            this.m_txtAnaWatch.m_BlnPartControl = false;
            this.m_txtAnaWatch.m_BlnReadOnly = false;
            this.m_txtAnaWatch.m_BlnUnderLineDST = false;
            this.m_txtAnaWatch.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtAnaWatch.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtAnaWatch.m_IntCanModifyTime = 6;
            this.m_txtAnaWatch.m_IntPartControlLength = 0;
            this.m_txtAnaWatch.m_IntPartControlStartIndex = 0;
            this.m_txtAnaWatch.m_StrUserID = "";
            this.m_txtAnaWatch.m_StrUserName = "";
            this.m_txtAnaWatch.Name = "m_txtAnaWatch";
            this.m_txtAnaWatch.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtAnaWatch.Size = new System.Drawing.Size(823, 100);
            this.m_txtAnaWatch.TabIndex = 1;
            this.m_txtAnaWatch.Text = "";
            // 
            // m_cmdAnaWatch
            // 
            this.m_cmdAnaWatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.m_cmdAnaWatch.DefaultScheme = true;
            this.m_cmdAnaWatch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAnaWatch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdAnaWatch.Hint = "";
            this.m_cmdAnaWatch.Location = new System.Drawing.Point(17, 57);
            this.m_cmdAnaWatch.Name = "m_cmdAnaWatch";
            this.m_cmdAnaWatch.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdAnaWatch.Size = new System.Drawing.Size(73, 23);
            this.m_cmdAnaWatch.TabIndex = 0;
            this.m_cmdAnaWatch.Text = "模  板";
            this.m_cmdAnaWatch.Visible = false;
            this.m_cmdAnaWatch.Click += new System.EventHandler(this.m_cmdAnaWatch_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.groupBox6.Controls.Add(this.ctlImageButton2);
            this.groupBox6.Controls.Add(this.m_cmdLeaveRoom);
            this.groupBox6.Controls.Add(this.m_txtLeaveRoom);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40))))); 
            this.groupBox6.Location = new System.Drawing.Point(0, 250);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(978, 125);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "离手术室时";
            // 
            // ctlImageButton2
            // 
            this.ctlImageButton2.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton2.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton2.DownImage")));
            this.ctlImageButton2.ForeColor = System.Drawing.Color.White;
            this.ctlImageButton2.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton2.HoverImage")));
            this.ctlImageButton2.Location = new System.Drawing.Point(6, 48);
            this.ctlImageButton2.Name = "ctlImageButton2";
            this.ctlImageButton2.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton2.NormalImage")));
            this.ctlImageButton2.Size = new System.Drawing.Size(140, 28);
            this.ctlImageButton2.TabIndex = 2081;
            this.ctlImageButton2.TabStop = false;
            this.ctlImageButton2.Text = "模板";
            this.ctlImageButton2.ToolTipText = null;
            this.ctlImageButton2.Click += new System.EventHandler(this.m_cmdLeaveRoom_Click);
            // 
            // m_cmdLeaveRoom
            // 
            this.m_cmdLeaveRoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249))))); 
            this.m_cmdLeaveRoom.DefaultScheme = true;
            this.m_cmdLeaveRoom.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdLeaveRoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdLeaveRoom.Hint = "";
            this.m_cmdLeaveRoom.Location = new System.Drawing.Point(10, 51);
            this.m_cmdLeaveRoom.Name = "m_cmdLeaveRoom";
            this.m_cmdLeaveRoom.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdLeaveRoom.Size = new System.Drawing.Size(80, 23);
            this.m_cmdLeaveRoom.TabIndex = 0;
            this.m_cmdLeaveRoom.Text = "模  板";
            this.m_cmdLeaveRoom.Visible = false;
            this.m_cmdLeaveRoom.Click += new System.EventHandler(this.m_cmdLeaveRoom_Click);
            // 
            // m_txtLeaveRoom
            // 
            this.m_txtLeaveRoom.AccessibleDescription = "离手术室时";
            this.m_txtLeaveRoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtLeaveRoom.BackColor = System.Drawing.Color.White;
            this.m_txtLeaveRoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtLeaveRoom.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtLeaveRoom.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtLeaveRoom.Location = new System.Drawing.Point(149, 15);
            this.m_txtLeaveRoom.m_BlnIgnoreUserInfo = true;
            this.m_txtLeaveRoom.m_BlnPartControl = false;
            this.m_txtLeaveRoom.m_BlnReadOnly = false;
            this.m_txtLeaveRoom.m_BlnUnderLineDST = false;
            this.m_txtLeaveRoom.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtLeaveRoom.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtLeaveRoom.m_IntCanModifyTime = 6;
            this.m_txtLeaveRoom.m_IntPartControlLength = 0;
            this.m_txtLeaveRoom.m_IntPartControlStartIndex = 0;
            this.m_txtLeaveRoom.m_StrUserID = "";
            this.m_txtLeaveRoom.m_StrUserName = "";
            this.m_txtLeaveRoom.Name = "m_txtLeaveRoom";
            this.m_txtLeaveRoom.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtLeaveRoom.Size = new System.Drawing.Size(823, 100);
            this.m_txtLeaveRoom.TabIndex = 1;
            this.m_txtLeaveRoom.Text = "";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.groupBox5.Controls.Add(this.ctlImageButton1);
            this.groupBox5.Controls.Add(this.m_cmdOperatonAnaSummary);
            this.groupBox5.Controls.Add(this.m_txtOperatonAnaSummary);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40))))); 
            this.groupBox5.Location = new System.Drawing.Point(0, 125);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(978, 125);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "术中小结";
            // 
            // ctlImageButton1
            // 
            this.ctlImageButton1.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton1.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton1.DownImage")));
            this.ctlImageButton1.ForeColor = System.Drawing.Color.White;
            this.ctlImageButton1.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton1.HoverImage")));
            this.ctlImageButton1.Location = new System.Drawing.Point(6, 51);
            this.ctlImageButton1.Name = "ctlImageButton1";
            this.ctlImageButton1.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton1.NormalImage")));
            this.ctlImageButton1.Size = new System.Drawing.Size(140, 28);
            this.ctlImageButton1.TabIndex = 2051;
            this.ctlImageButton1.TabStop = false;
            this.ctlImageButton1.Text = "模板";
            this.ctlImageButton1.ToolTipText = null;
            this.ctlImageButton1.Click += new System.EventHandler(this.m_cmdOperatonAnaSummary_Click);
            // 
            // m_cmdOperatonAnaSummary
            // 
            this.m_cmdOperatonAnaSummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdOperatonAnaSummary.DefaultScheme = true;
            this.m_cmdOperatonAnaSummary.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOperatonAnaSummary.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOperatonAnaSummary.Hint = "";
            this.m_cmdOperatonAnaSummary.Location = new System.Drawing.Point(17, 54);
            this.m_cmdOperatonAnaSummary.Name = "m_cmdOperatonAnaSummary";
            this.m_cmdOperatonAnaSummary.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOperatonAnaSummary.Size = new System.Drawing.Size(73, 23);
            this.m_cmdOperatonAnaSummary.TabIndex = 0;
            this.m_cmdOperatonAnaSummary.Text = "模  板";
            this.m_cmdOperatonAnaSummary.Visible = false;
            this.m_cmdOperatonAnaSummary.Click += new System.EventHandler(this.m_cmdOperatonAnaSummary_Click);
            // 
            // m_txtOperatonAnaSummary
            // 
            this.m_txtOperatonAnaSummary.AccessibleDescription = "术中小结";
            this.m_txtOperatonAnaSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtOperatonAnaSummary.BackColor = System.Drawing.Color.White;
            this.m_txtOperatonAnaSummary.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtOperatonAnaSummary.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtOperatonAnaSummary.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtOperatonAnaSummary.Location = new System.Drawing.Point(149, 15);
            this.m_txtOperatonAnaSummary.m_BlnIgnoreUserInfo = true;
            this.m_txtOperatonAnaSummary.m_BlnPartControl = false;
            this.m_txtOperatonAnaSummary.m_BlnReadOnly = false;
            this.m_txtOperatonAnaSummary.m_BlnUnderLineDST = false;
            this.m_txtOperatonAnaSummary.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtOperatonAnaSummary.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtOperatonAnaSummary.m_IntCanModifyTime = 6;
            this.m_txtOperatonAnaSummary.m_IntPartControlLength = 0;
            this.m_txtOperatonAnaSummary.m_IntPartControlStartIndex = 0;
            this.m_txtOperatonAnaSummary.m_StrUserID = "";
            this.m_txtOperatonAnaSummary.m_StrUserName = "";
            this.m_txtOperatonAnaSummary.Name = "m_txtOperatonAnaSummary";
            this.m_txtOperatonAnaSummary.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtOperatonAnaSummary.Size = new System.Drawing.Size(823, 100);
            this.m_txtOperatonAnaSummary.TabIndex = 1;
            this.m_txtOperatonAnaSummary.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_cmdAnaSummary);
            this.groupBox2.Controls.Add(this.m_txtAnaSummary);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40))))); 
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(978, 125);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "麻醉总结";
            // 
            // m_cmdAnaSummary
            // 
            this.m_cmdAnaSummary.BackColor = System.Drawing.Color.Transparent;
            this.m_cmdAnaSummary.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAnaSummary.DownImage = ((System.Drawing.Image)(resources.GetObject("m_cmdAnaSummary.DownImage")));
            this.m_cmdAnaSummary.ForeColor = System.Drawing.Color.White;
            this.m_cmdAnaSummary.HoverImage = ((System.Drawing.Image)(resources.GetObject("m_cmdAnaSummary.HoverImage")));
            this.m_cmdAnaSummary.Location = new System.Drawing.Point(6, 50);
            this.m_cmdAnaSummary.Name = "m_cmdAnaSummary";
            this.m_cmdAnaSummary.NormalImage = ((System.Drawing.Image)(resources.GetObject("m_cmdAnaSummary.NormalImage")));
            this.m_cmdAnaSummary.Size = new System.Drawing.Size(140, 28);
            this.m_cmdAnaSummary.TabIndex = 2052;
            this.m_cmdAnaSummary.TabStop = false;
            this.m_cmdAnaSummary.Text = "模板";
            this.m_cmdAnaSummary.ToolTipText = null;
            this.m_cmdAnaSummary.Click += new System.EventHandler(this.m_cmdAnaSummary_Click);
            // 
            // m_txtAnaSummary
            // 
            this.m_txtAnaSummary.AccessibleDescription = "麻醉总结";
            this.m_txtAnaSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtAnaSummary.BackColor = System.Drawing.Color.White;
            this.m_txtAnaSummary.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAnaSummary.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAnaSummary.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtAnaSummary.Location = new System.Drawing.Point(149, 15);
            this.m_txtAnaSummary.m_BlnIgnoreUserInfo = true;
            this.m_txtAnaSummary.m_BlnPartControl = false;
            this.m_txtAnaSummary.m_BlnReadOnly = false;
            this.m_txtAnaSummary.m_BlnUnderLineDST = false;
            this.m_txtAnaSummary.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtAnaSummary.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtAnaSummary.m_IntCanModifyTime = 6;
            this.m_txtAnaSummary.m_IntPartControlLength = 0;
            this.m_txtAnaSummary.m_IntPartControlStartIndex = 0;
            this.m_txtAnaSummary.m_StrUserID = "";
            this.m_txtAnaSummary.m_StrUserName = "";
            this.m_txtAnaSummary.Name = "m_txtAnaSummary";
            this.m_txtAnaSummary.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtAnaSummary.Size = new System.Drawing.Size(823, 100);
            this.m_txtAnaSummary.TabIndex = 0;
            this.m_txtAnaSummary.Text = "";
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249))))); 
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
