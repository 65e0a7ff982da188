namespace jalmeDor.CommunityModule
{
    partial class ctlInhabitantHealthRecords
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlInhabitantHealthRecords));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_cmdNewMember = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_tsmiInhabitantHealRecordCoverPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiInhabitantBaseInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiEHRInfoCard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdLookUp = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_cmdImScheme = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdCheckUpRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiReceiveExamineRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiConsultationRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiTransferDiagnosisOut = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiTransferDiagnosisIn = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiHealthEducation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDateCnt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdRelevance = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdCancleAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdAddFamily = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdFInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdTransferInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdInhabitantMR = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdEHRInfo = new System.Windows.Forms.ToolStripButton();
            this.tolPatientInfo = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdGetPatientInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl2 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.cmbZXGL = new jalmeDor.Base.Control.ctlComboBox();
            this.chkFWQY = new jalmeDor.Base.Control.ctlComboBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.chkYJZK = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.m_dtpYJZK = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.cmbZK1 = new System.Windows.Forms.ComboBox();
            this.chkEJZK = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.m_dtpEJZK = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.cmbZK2 = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label48 = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.panel_GMYW = new System.Windows.Forms.Panel();
            this.panel38 = new System.Windows.Forms.Panel();
            this.m_listAllergic = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.CMSGM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbEditGM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDelGM = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.m_txtAllergicName = new System.Windows.Forms.ComboBox();
            this.m_txtRemarkAllergic = new jalmeDor.Base.Control.ctlComboBox();
            this.label80 = new System.Windows.Forms.Label();
            this.m_dtpAllergicTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.m_cmdAddAllergic = new System.Windows.Forms.Button();
            this.m_cmdSaveAllergic = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel25 = new System.Windows.Forms.Panel();
            this.label85 = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.label123 = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label124 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.panel_JB = new System.Windows.Forms.Panel();
            this.panel39 = new System.Windows.Forms.Panel();
            this.m_lvMemberMR = new System.Windows.Forms.ListView();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.CMSJB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbEditJB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDelJB = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_txtRemark = new jalmeDor.Base.Control.ctlComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.m_txtDiseaseCode = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cboHjalriria = new jalmeDor.Base.Control.ctlComboBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.label78 = new System.Windows.Forms.Label();
            this.m_txtHeelEffect = new System.Windows.Forms.ComboBox();
            this.m_txtDiseaseName = new System.Windows.Forms.ComboBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.m_dtpHealDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpHappenDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.panel8 = new System.Windows.Forms.Panel();
            this.label125 = new System.Windows.Forms.Label();
            this.panel33 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.panel_SS = new System.Windows.Forms.Panel();
            this.panel41 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel40 = new System.Windows.Forms.Panel();
            this.m_lsvOperationHistory = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.CMCSS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbEditSS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDelSS = new System.Windows.Forms.ToolStripMenuItem();
            this.panel28 = new System.Windows.Forms.Panel();
            this.label127 = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.panel_WS = new System.Windows.Forms.Panel();
            this.panel43 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel42 = new System.Windows.Forms.Panel();
            this.m_lsvWoundHistory = new System.Windows.Forms.ListView();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.CMCWS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbEditWS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDelWS = new System.Windows.Forms.ToolStripMenuItem();
            this.panel29 = new System.Windows.Forms.Panel();
            this.label126 = new System.Windows.Forms.Label();
            this.panel35 = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label113 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.panel44 = new System.Windows.Forms.Panel();
            this.panel45 = new System.Windows.Forms.Panel();
            this.m_lsvBloodHistory = new System.Windows.Forms.ListView();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.CMCSX = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbEditSX = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDelSX = new System.Windows.Forms.ToolStripMenuItem();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label110 = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.panel31 = new System.Windows.Forms.Panel();
            this.label128 = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label122 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.panel_JZS = new System.Windows.Forms.Panel();
            this.panel37 = new System.Windows.Forms.Panel();
            this.m_lsvFamilyHistory = new System.Windows.Forms.ListView();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.CMCJZS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbEditJZS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDelJZS = new System.Windows.Forms.ToolStripMenuItem();
            this.m_txtFamilyHistory = new System.Windows.Forms.RichTextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_txtListReHouse = new System.Windows.Forms.ComboBox();
            this.m_txtListDiseaseName = new System.Windows.Forms.ComboBox();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.m_cmdAddFamilyHistory = new System.Windows.Forms.Button();
            this.m_cmdSaveFamilyHistory = new System.Windows.Forms.Button();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.m_rdbQXL_SW = new System.Windows.Forms.RadioButton();
            this.m_rdbQXL_SN = new System.Windows.Forms.RadioButton();
            this.m_rdbQXL_DS = new System.Windows.Forms.RadioButton();
            this.panel21 = new System.Windows.Forms.Panel();
            this.m_rdbCS_JYCP = new System.Windows.Forms.RadioButton();
            this.m_rdbCS_LTFK = new System.Windows.Forms.RadioButton();
            this.m_rdbCS_MT = new System.Windows.Forms.RadioButton();
            this.m_rdbCS_FCS = new System.Windows.Forms.RadioButton();
            this.m_rdbCS_WSCS = new System.Windows.Forms.RadioButton();
            this.panel20 = new System.Windows.Forms.Panel();
            this.m_rdbYS_QT = new System.Windows.Forms.RadioButton();
            this.m_rdbYS_TS = new System.Windows.Forms.RadioButton();
            this.m_rdbYS_HHS = new System.Windows.Forms.RadioButton();
            this.m_rdbYS_JS = new System.Windows.Forms.RadioButton();
            this.m_rdbYS_GLS = new System.Windows.Forms.RadioButton();
            this.m_rdbYS_ZLS = new System.Windows.Forms.RadioButton();
            this.panel19 = new System.Windows.Forms.Panel();
            this.m_rdbRLLX_QT = new System.Windows.Forms.RadioButton();
            this.m_rdbRLLX_CH = new System.Windows.Forms.RadioButton();
            this.m_rdbRLLX_ZQ = new System.Windows.Forms.RadioButton();
            this.m_rdbRLLX_TRQ = new System.Windows.Forms.RadioButton();
            this.m_rdbRLLX_M = new System.Windows.Forms.RadioButton();
            this.m_rdbRLLX_YHQ = new System.Windows.Forms.RadioButton();
            this.panel18 = new System.Windows.Forms.Panel();
            this.m_rdbCFPF_YC = new System.Windows.Forms.RadioButton();
            this.m_rdbCFPF_HQC = new System.Windows.Forms.RadioButton();
            this.m_rdbCFPF_YYJ = new System.Windows.Forms.RadioButton();
            this.m_rdbCFPF_W = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_cmbExpose = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cmbJZSX = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.ctlTextBox1 = new ControlLibrary.ctlTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.m_txtRemarks = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.m_lbPingZhong = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.m_panlPingZhong = new System.Windows.Forms.Panel();
            this.m_rdbPingZhong_Yes = new System.Windows.Forms.RadioButton();
            this.m_rdbPingZhong_No = new System.Windows.Forms.RadioButton();
            this.m_txtGeneticDiseaseHistory = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.m_txtDeformityCase = new ControlLibrary.txtDataGridView();
            this.m_txtAddressProvince = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label24 = new System.Windows.Forms.Label();
            this.m_lblComplete = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.m_plnComplete = new System.Windows.Forms.Panel();
            this.m_rdbCompleteYes = new System.Windows.Forms.RadioButton();
            this.m_rdbCompleteNo = new System.Windows.Forms.RadioButton();
            this.label41 = new System.Windows.Forms.Label();
            this.m_txtEntryPerson = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label45 = new System.Windows.Forms.Label();
            this.m_dtpQYDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label29 = new System.Windows.Forms.Label();
            this.m_txtNativateAdd = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label119 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.m_lbEntryPerson = new System.Windows.Forms.Label();
            this.m_txtEmailAddress = new System.Windows.Forms.TextBox();
            this.m_txtCreateUnit = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label28 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.m_txtListMemberType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtRecordDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label34 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.m_txtListResType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpCreateDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label116 = new System.Windows.Forms.Label();
            this.m_txtDoorplate = new System.Windows.Forms.TextBox();
            this.m_txtListMarriage = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label114 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.m_lblRecordDate = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.m_txtAddressCity = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_rdbIn = new System.Windows.Forms.RadioButton();
            this.m_rdbEmptyHang = new System.Windows.Forms.RadioButton();
            this.m_rdbLogOff = new System.Windows.Forms.RadioButton();
            this.m_rdbDeath_Yes = new System.Windows.Forms.RadioButton();
            this.m_rdbMoveOut = new System.Windows.Forms.RadioButton();
            this.label108 = new System.Windows.Forms.Label();
            this.m_txtAddressCounty = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label106 = new System.Windows.Forms.Label();
            this.m_txtAddressVillage = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label107 = new System.Windows.Forms.Label();
            this.m_txtAddressHamlet = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label104 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.m_txtListCreateDoc = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label105 = new System.Windows.Forms.Label();
            this.m_txtAddressDoorPlate = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label103 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.m_txtDgvFee = new ControlLibrary.txtDataGridView();
            this.label102 = new System.Windows.Forms.Label();
            this.m_txtHomePhone = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.m_txtListNation = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label98 = new System.Windows.Forms.Label();
            this.m_txtListCulture = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtBloodType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtResidentType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtRHFeminine = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtCompanyName = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtLinkman = new System.Windows.Forms.TextBox();
            this.m_txtLinkmanPhoneNumber = new System.Windows.Forms.TextBox();
            this.m_txtNationality = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListCareer = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.TabControl1 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel47 = new System.Windows.Forms.Panel();
            this.m_lvResult_Show = new System.Windows.Forms.ListView();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_dtpWorkDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtPostalCode = new ControlLibrary.ctlTextBox();
            this.label121 = new System.Windows.Forms.Label();
            this.m_txtListFamilyCode = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label66 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtIssueOrgan = new System.Windows.Forms.TextBox();
            this.m_txtMotherName = new System.Windows.Forms.TextBox();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_lblMotherName = new System.Windows.Forms.LinkLabel();
            this.m_txtListBideCase = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label33 = new System.Windows.Forms.Label();
            this.m_txtListNativeP = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label36 = new System.Windows.Forms.Label();
            this.m_txtMotherCode = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.m_txtFatherCode = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.m_dtpDeathDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtHousehold = new System.Windows.Forms.TextBox();
            this.m_dtpActiveDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label42 = new System.Windows.Forms.Label();
            this.m_dtpLostDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label43 = new System.Windows.Forms.Label();
            this.m_lblFatherName = new System.Windows.Forms.LinkLabel();
            this.m_txtOldInhabitantCode = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.m_txtFatherName = new System.Windows.Forms.TextBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_txtXCP = new System.Windows.Forms.TextBox();
            this.m_txtCDCL = new System.Windows.Forms.TextBox();
            this.m_txtTBRQ = new System.Windows.Forms.TextBox();
            this.m_txtXJR = new System.Windows.Forms.TextBox();
            this.m_txtHZHB = new System.Windows.Forms.TextBox();
            this.m_txtHDXS = new System.Windows.Forms.TextBox();
            this.m_txtFZR = new System.Windows.Forms.TextBox();
            this.m_txtHDSJ = new System.Windows.Forms.TextBox();
            this.m_txtCYRS = new System.Windows.Forms.TextBox();
            this.m_txtZBDW = new System.Windows.Forms.TextBox();
            this.m_txtHDDD = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.m_txtHDPJ = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.m_txtHDYD = new System.Windows.Forms.TextBox();
            this.m_txtCYR = new System.Windows.Forms.TextBox();
            this.m_txtHDZT = new System.Windows.Forms.TextBox();
            this.m_txtHDXJ = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.m_lsvHealthEducation = new System.Windows.Forms.ListView();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.m_lsvHabit = new System.Windows.Forms.ListView();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiAddHabit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiModifyHabit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiDelHabit = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.m_dgvCheckSchemeHistory = new System.Windows.Forms.DataGridView();
            this.checkschemeid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkschemetype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkschemecommunity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diseasename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkschemeadd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkschemestarttime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkschemeendtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.m_dgvCheckResult = new System.Windows.Forms.DataGridView();
            this.m_colCheckItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colNotify = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colReamrk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.m_txtCheckOther = new System.Windows.Forms.TextBox();
            this.m_txtDiagnose = new System.Windows.Forms.TextBox();
            this.m_txtCureOption = new System.Windows.Forms.TextBox();
            this.m_txtDoctorName = new System.Windows.Forms.TextBox();
            this.m_txtCheckDate = new System.Windows.Forms.TextBox();
            this.m_txtTreamment = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel48 = new System.Windows.Forms.Panel();
            this.label134 = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.ctlMaskedDateTimePicker_EnterKeyAsTab1 = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label132 = new System.Windows.Forms.Label();
            this.m_txtTreatCode = new ControlLibrary.ctlTextBox();
            this.label131 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.m_txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.m_txtIDCard = new System.Windows.Forms.TextBox();
            this.label129 = new System.Windows.Forms.Label();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.m_chkIsLocal = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.m_txtHomeAddress = new System.Windows.Forms.TextBox();
            this.m_chkIsReWihtHIS = new System.Windows.Forms.CheckBox();
            this.m_txtListReHousehold = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpMoveOutDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_chkMoveOut = new System.Windows.Forms.CheckBox();
            this.m_txtBelongToCS = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtInhabitantCode = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.xpButton1 = new System.Windows.Forms.Button();
            this.label92 = new System.Windows.Forms.Label();
            this.m_txtListSex = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label93 = new System.Windows.Forms.Label();
            this.m_dtpBirthDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label97 = new System.Windows.Forms.Label();
            this.m_txtResidentCard = new System.Windows.Forms.TextBox();
            this.panel_DATJ = new System.Windows.Forms.Panel();
            this.panel46 = new System.Windows.Forms.Panel();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.labRecordTotal = new System.Windows.Forms.Label();
            this.labYJZKRecord = new System.Windows.Forms.Label();
            this.labEJZKRecord = new System.Windows.Forms.Label();
            this.labLYL = new System.Windows.Forms.Label();
            this.labLRTJCnt = new System.Windows.Forms.Label();
            this.labGXYRecord = new System.Windows.Forms.Label();
            this.labLRRecord = new System.Windows.Forms.Label();
            this.labTNBRecord = new System.Windows.Forms.Label();
            this.labTNBTJCnt = new System.Windows.Forms.Label();
            this.labGXYVisitCnt = new System.Windows.Forms.Label();
            this.labTNBVisitCnt = new System.Windows.Forms.Label();
            this.labGXYTJCnt = new System.Windows.Forms.Label();
            this.m_pnlScrollBarBgIn = new System.Windows.Forms.Panel();
            this.m_scrobScrollBarin = new jalmeDor.Base.Control.CustomScrollbar();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiModify = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiDel = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmdMianQuestion = new System.Windows.Forms.ToolStripMenuItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.m_pnlScrollBarBg = new System.Windows.Forms.Panel();
            this.m_scrobScrollBar = new jalmeDor.Base.Control.CustomScrollbar();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel12.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_GMYW.SuspendLayout();
            this.panel38.SuspendLayout();
            this.CMSGM.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel_JB.SuspendLayout();
            this.panel39.SuspendLayout();
            this.CMSJB.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel_SS.SuspendLayout();
            this.panel41.SuspendLayout();
            this.panel40.SuspendLayout();
            this.CMCSS.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel_WS.SuspendLayout();
            this.panel43.SuspendLayout();
            this.panel42.SuspendLayout();
            this.CMCWS.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panel44.SuspendLayout();
            this.panel45.SuspendLayout();
            this.CMCSX.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panel_JZS.SuspendLayout();
            this.panel37.SuspendLayout();
            this.CMCJZS.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel18.SuspendLayout();
            this.m_panlPingZhong.SuspendLayout();
            this.m_plnComplete.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel47.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckSchemeHistory)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckResult)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.panel_DATJ.SuspendLayout();
            this.panel46.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.m_pnlScrollBarBgIn.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.m_pnlScrollBarBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdNewMember,
            this.toolStripSeparator4,
            this.m_cmdSave,
            this.toolStripSeparator15,
            this.m_cmdPrint,
            this.toolStripSeparator13,
            this.m_cmdLookUp,
            this.toolStripSeparator3,
            this.m_cmdDelete,
            this.toolStripSeparator5,
            this.m_cmdExit,
            this.toolStripSeparator6,
            this.m_cmdRelevance,
            this.toolStripSeparator9,
            this.m_cmdCancleAdd,
            this.toolStripSeparator2,
            this.m_cmdAddFamily,
            this.toolStripSeparator12,
            this.m_cmdFInfo,
            this.toolStripSeparator11,
            this.m_cmdTransferInfo,
            this.toolStripSeparator10,
            this.m_cmdInhabitantMR,
            this.toolStripSeparator1,
            this.m_cmdQuery,
            this.toolStripSeparator8,
            this.m_cmdEHRInfo,
            this.tolPatientInfo,
            this.m_cmdGetPatientInfo,
            this.toolStripSeparator14});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1200, 39);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_cmdNewMember
            // 
            this.m_cmdNewMember.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdNewMember.Name = "m_cmdNewMember";
            this.m_cmdNewMember.Size = new System.Drawing.Size(70, 36);
            this.m_cmdNewMember.Text = "新 建(F2)";
            this.m_cmdNewMember.Click += new System.EventHandler(this.m_cmdNewMember_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(70, 36);
            this.m_cmdSave.Text = "保 存(F3)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 39);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiInhabitantHealRecordCoverPrint,
            this.m_tsmiInhabitantBaseInfo,
            this.m_tsmiEHRInfoCard});
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(54, 36);
            this.m_cmdPrint.Text = "打 印";
            // 
            // m_tsmiInhabitantHealRecordCoverPrint
            // 
            this.m_tsmiInhabitantHealRecordCoverPrint.Name = "m_tsmiInhabitantHealRecordCoverPrint";
            this.m_tsmiInhabitantHealRecordCoverPrint.Size = new System.Drawing.Size(190, 24);
            this.m_tsmiInhabitantHealRecordCoverPrint.Text = "居民健康档案封面";
            this.m_tsmiInhabitantHealRecordCoverPrint.Click += new System.EventHandler(this.m_tsmiInhabitantHealRecordCoverPrint_Click);
            // 
            // m_tsmiInhabitantBaseInfo
            // 
            this.m_tsmiInhabitantBaseInfo.Name = "m_tsmiInhabitantBaseInfo";
            this.m_tsmiInhabitantBaseInfo.Size = new System.Drawing.Size(190, 24);
            this.m_tsmiInhabitantBaseInfo.Text = "个人基本信息表";
            this.m_tsmiInhabitantBaseInfo.Click += new System.EventHandler(this.m_tsmiInhabitantBaseInfo_Click);
            // 
            // m_tsmiEHRInfoCard
            // 
            this.m_tsmiEHRInfoCard.Name = "m_tsmiEHRInfoCard";
            this.m_tsmiEHRInfoCard.Size = new System.Drawing.Size(190, 24);
            this.m_tsmiEHRInfoCard.Text = "居民档案信息卡";
            this.m_tsmiEHRInfoCard.Click += new System.EventHandler(this.m_tsmiEHRInfoCard_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 39);
            // 
            // m_cmdLookUp
            // 
            this.m_cmdLookUp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdImScheme,
            this.m_cmdCheckUpRecord,
            this.m_tsmiReceiveExamineRecord,
            this.m_tsmiConsultationRecord,
            this.m_tsmiTransferDiagnosisOut,
            this.m_tsmiTransferDiagnosisIn,
            this.m_tsmiHealthEducation,
            this.tsbDateCnt});
            this.m_cmdLookUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdLookUp.Name = "m_cmdLookUp";
            this.m_cmdLookUp.Size = new System.Drawing.Size(58, 36);
            this.m_cmdLookUp.Text = "查  看";
            // 
            // m_cmdImScheme
            // 
            this.m_cmdImScheme.Name = "m_cmdImScheme";
            this.m_cmdImScheme.Size = new System.Drawing.Size(186, 24);
            this.m_cmdImScheme.Text = "计免信息";
            this.m_cmdImScheme.Visible = false;
            this.m_cmdImScheme.Click += new System.EventHandler(this.m_cmdImScheme_Click);
            // 
            // m_cmdCheckUpRecord
            // 
            this.m_cmdCheckUpRecord.Name = "m_cmdCheckUpRecord";
            this.m_cmdCheckUpRecord.Size = new System.Drawing.Size(186, 24);
            this.m_cmdCheckUpRecord.Text = "健康体检表";
            this.m_cmdCheckUpRecord.Click += new System.EventHandler(this.m_cmdCheckUpRecord_Click);
            // 
            // m_tsmiReceiveExamineRecord
            // 
            this.m_tsmiReceiveExamineRecord.Name = "m_tsmiReceiveExamineRecord";
            this.m_tsmiReceiveExamineRecord.Size = new System.Drawing.Size(186, 24);
            this.m_tsmiReceiveExamineRecord.Text = "接诊记录";
            this.m_tsmiReceiveExamineRecord.Click += new System.EventHandler(this.m_tsmiReceiveExamineRecord_Click);
            // 
            // m_tsmiConsultationRecord
            // 
            this.m_tsmiConsultationRecord.Name = "m_tsmiConsultationRecord";
            this.m_tsmiConsultationRecord.Size = new System.Drawing.Size(186, 24);
            this.m_tsmiConsultationRecord.Text = "会诊记录";
            this.m_tsmiConsultationRecord.Click += new System.EventHandler(this.m_tsmiConsultationRecord_Click);
            // 
            // m_tsmiTransferDiagnosisOut
            // 
            this.m_tsmiTransferDiagnosisOut.Name = "m_tsmiTransferDiagnosisOut";
            this.m_tsmiTransferDiagnosisOut.Size = new System.Drawing.Size(186, 24);
            this.m_tsmiTransferDiagnosisOut.Text = "双向转诊(转出)单";
            this.m_tsmiTransferDiagnosisOut.Click += new System.EventHandler(this.m_tsmiTransferDiagnosisOut_Click);
            // 
            // m_tsmiTransferDiagnosisIn
            // 
            this.m_tsmiTransferDiagnosisIn.Name = "m_tsmiTransferDiagnosisIn";
            this.m_tsmiTransferDiagnosisIn.Size = new System.Drawing.Size(186, 24);
            this.m_tsmiTransferDiagnosisIn.Text = "双向转诊(回转)单";
            this.m_tsmiTransferDiagnosisIn.Click += new System.EventHandler(this.m_tsmiTransferDiagnosisIn_Click);
            // 
            // m_tsmiHealthEducation
            // 
            this.m_tsmiHealthEducation.Name = "m_tsmiHealthEducation";
            this.m_tsmiHealthEducation.Size = new System.Drawing.Size(186, 24);
            this.m_tsmiHealthEducation.Text = "健康宣教";
            this.m_tsmiHealthEducation.Visible = false;
            this.m_tsmiHealthEducation.Click += new System.EventHandler(this.m_tsmiHealthEducation_Click);
            // 
            // tsbDateCnt
            // 
            this.tsbDateCnt.Name = "tsbDateCnt";
            this.tsbDateCnt.Size = new System.Drawing.Size(186, 24);
            this.tsbDateCnt.Text = "数据统计";
            this.tsbDateCnt.Click += new System.EventHandler(this.tsbDateCnt_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(70, 36);
            this.m_cmdDelete.Text = "删 除(F4)";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(76, 36);
            this.m_cmdExit.Text = "关 闭(Esc)";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            // 
            // m_cmdRelevance
            // 
            this.m_cmdRelevance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdRelevance.Name = "m_cmdRelevance";
            this.m_cmdRelevance.Size = new System.Drawing.Size(70, 36);
            this.m_cmdRelevance.Text = "关 联(F6)";
            this.m_cmdRelevance.Click += new System.EventHandler(this.m_cmdRelevance_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 39);
            this.toolStripSeparator9.Visible = false;
            // 
            // m_cmdCancleAdd
            // 
            this.m_cmdCancleAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdCancleAdd.Name = "m_cmdCancleAdd";
            this.m_cmdCancleAdd.Size = new System.Drawing.Size(69, 36);
            this.m_cmdCancleAdd.Text = "取消建档";
            this.m_cmdCancleAdd.Visible = false;
            this.m_cmdCancleAdd.Click += new System.EventHandler(this.m_cmdCancleAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            this.toolStripSeparator2.Visible = false;
            // 
            // m_cmdAddFamily
            // 
            this.m_cmdAddFamily.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAddFamily.Name = "m_cmdAddFamily";
            this.m_cmdAddFamily.Size = new System.Drawing.Size(69, 36);
            this.m_cmdAddFamily.Text = "新建家庭";
            this.m_cmdAddFamily.Visible = false;
            this.m_cmdAddFamily.Click += new System.EventHandler(this.m_cmdAddFamily_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 39);
            // 
            // m_cmdFInfo
            // 
            this.m_cmdFInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdFInfo.Name = "m_cmdFInfo";
            this.m_cmdFInfo.Size = new System.Drawing.Size(102, 36);
            this.m_cmdFInfo.Text = "家庭信息(F11)";
            this.m_cmdFInfo.Click += new System.EventHandler(this.m_cmdFInfo_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 39);
            // 
            // m_cmdTransferInfo
            // 
            this.m_cmdTransferInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdTransferInfo.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdTransferInfo.Image")));
            this.m_cmdTransferInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdTransferInfo.Name = "m_cmdTransferInfo";
            this.m_cmdTransferInfo.Size = new System.Drawing.Size(102, 36);
            this.m_cmdTransferInfo.Text = "变动信息(F10)";
            this.m_cmdTransferInfo.Click += new System.EventHandler(this.m_cmdTransferInfo_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 39);
            this.toolStripSeparator10.Visible = false;
            // 
            // m_cmdInhabitantMR
            // 
            this.m_cmdInhabitantMR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdInhabitantMR.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdInhabitantMR.Image")));
            this.m_cmdInhabitantMR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdInhabitantMR.Name = "m_cmdInhabitantMR";
            this.m_cmdInhabitantMR.Size = new System.Drawing.Size(55, 36);
            this.m_cmdInhabitantMR.Text = "个人史";
            this.m_cmdInhabitantMR.Visible = false;
            this.m_cmdInhabitantMR.Click += new System.EventHandler(this.m_cmdInhabitantMR_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(94, 36);
            this.m_cmdQuery.Text = "综合查询(F5)";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
            // 
            // m_cmdEHRInfo
            // 
            this.m_cmdEHRInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdEHRInfo.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdEHRInfo.Image")));
            this.m_cmdEHRInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdEHRInfo.Name = "m_cmdEHRInfo";
            this.m_cmdEHRInfo.Size = new System.Drawing.Size(69, 36);
            this.m_cmdEHRInfo.Text = "健康门户";
            this.m_cmdEHRInfo.Visible = false;
            this.m_cmdEHRInfo.Click += new System.EventHandler(this.m_cmdEHRInfo_Click);
            // 
            // tolPatientInfo
            // 
            this.tolPatientInfo.Name = "tolPatientInfo";
            this.tolPatientInfo.Size = new System.Drawing.Size(6, 39);
            // 
            // m_cmdGetPatientInfo
            // 
            this.m_cmdGetPatientInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdGetPatientInfo.Enabled = false;
            this.m_cmdGetPatientInfo.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdGetPatientInfo.Image")));
            this.m_cmdGetPatientInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdGetPatientInfo.Name = "m_cmdGetPatientInfo";
            this.m_cmdGetPatientInfo.Size = new System.Drawing.Size(69, 36);
            this.m_cmdGetPatientInfo.Text = "档案调阅";
            this.m_cmdGetPatientInfo.Visible = false;
            this.m_cmdGetPatientInfo.Click += new System.EventHandler(this.m_cmdGetPatientInfo_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 39);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Controls.Add(this.tabControl2);
            this.panel1.Controls.Add(this.panel15);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 858);
            this.panel1.TabIndex = 1;
            // 
            // tabControl2
            // 
            this.tabControl2.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage11);
            this.tabControl2.Controls.Add(this.tabPage12);
            this.tabControl2.Controls.Add(this.tabPage16);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabControl2.ItemSize = new System.Drawing.Size(130, 34);
            this.tabControl2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabControl2.Location = new System.Drawing.Point(0, 125);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl2.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.tabControl2.Size = new System.Drawing.Size(1200, 733);
            this.tabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl2.TabIndex = 2;
            this.tabControl2.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabControl2.UnSelectItemFontColor = System.Drawing.Color.White;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.Controls.Add(this.cmbZXGL);
            this.tabPage6.Controls.Add(this.chkFWQY);
            this.tabPage6.Controls.Add(this.panel12);
            this.tabPage6.Controls.Add(this.flowLayoutPanel1);
            this.tabPage6.Controls.Add(this.m_cmbExpose);
            this.tabPage6.Controls.Add(this.label31);
            this.tabPage6.Controls.Add(this.cmbJZSX);
            this.tabPage6.Controls.Add(this.label21);
            this.tabPage6.Controls.Add(this.label19);
            this.tabPage6.Controls.Add(this.ctlTextBox1);
            this.tabPage6.Controls.Add(this.label18);
            this.tabPage6.Controls.Add(this.m_txtRemarks);
            this.tabPage6.Controls.Add(this.label17);
            this.tabPage6.Controls.Add(this.label16);
            this.tabPage6.Controls.Add(this.m_lbPingZhong);
            this.tabPage6.Controls.Add(this.label120);
            this.tabPage6.Controls.Add(this.m_panlPingZhong);
            this.tabPage6.Controls.Add(this.m_txtGeneticDiseaseHistory);
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.label117);
            this.tabPage6.Controls.Add(this.m_txtDeformityCase);
            this.tabPage6.Controls.Add(this.m_txtAddressProvince);
            this.tabPage6.Controls.Add(this.label24);
            this.tabPage6.Controls.Add(this.m_lblComplete);
            this.tabPage6.Controls.Add(this.label37);
            this.tabPage6.Controls.Add(this.label39);
            this.tabPage6.Controls.Add(this.label40);
            this.tabPage6.Controls.Add(this.m_plnComplete);
            this.tabPage6.Controls.Add(this.label41);
            this.tabPage6.Controls.Add(this.m_txtEntryPerson);
            this.tabPage6.Controls.Add(this.label45);
            this.tabPage6.Controls.Add(this.m_dtpQYDate);
            this.tabPage6.Controls.Add(this.label29);
            this.tabPage6.Controls.Add(this.m_txtNativateAdd);
            this.tabPage6.Controls.Add(this.label119);
            this.tabPage6.Controls.Add(this.label118);
            this.tabPage6.Controls.Add(this.m_lbEntryPerson);
            this.tabPage6.Controls.Add(this.m_txtEmailAddress);
            this.tabPage6.Controls.Add(this.m_txtCreateUnit);
            this.tabPage6.Controls.Add(this.label28);
            this.tabPage6.Controls.Add(this.label47);
            this.tabPage6.Controls.Add(this.m_txtListMemberType);
            this.tabPage6.Controls.Add(this.m_dtRecordDate);
            this.tabPage6.Controls.Add(this.label34);
            this.tabPage6.Controls.Add(this.label87);
            this.tabPage6.Controls.Add(this.label115);
            this.tabPage6.Controls.Add(this.m_txtListResType);
            this.tabPage6.Controls.Add(this.m_dtpCreateDat);
            this.tabPage6.Controls.Add(this.label116);
            this.tabPage6.Controls.Add(this.m_txtDoorplate);
            this.tabPage6.Controls.Add(this.m_txtListMarriage);
            this.tabPage6.Controls.Add(this.label114);
            this.tabPage6.Controls.Add(this.label111);
            this.tabPage6.Controls.Add(this.m_lblRecordDate);
            this.tabPage6.Controls.Add(this.label109);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
        #endregion
    }
}
