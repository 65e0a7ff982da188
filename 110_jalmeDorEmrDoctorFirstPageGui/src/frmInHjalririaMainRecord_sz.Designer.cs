namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_sz : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.txtZDNR = new System.Windows.Forms.TextBox();
            this.lblIDCardTitle = new System.Windows.Forms.Label();
            this.lblOccupationTitle = new System.Windows.Forms.Label();
            this.lblNationTitle = new System.Windows.Forms.Label();
            this.lblNationalityTitle = new System.Windows.Forms.Label();
            this.lblMarriedTitle = new System.Windows.Forms.Label();
            this.lblOfficePCTitle = new System.Windows.Forms.Label();
            this.lblOfficeAddressTitle = new System.Windows.Forms.Label();
            this.lblOfficePhoneTitle = new System.Windows.Forms.Label();
            this.lblHmePCTitle = new System.Windows.Forms.Label();
            this.lblHomeAddressTitle = new System.Windows.Forms.Label();
            this.lblOutHjalririaDateTitle = new System.Windows.Forms.Label();
            this.lblInHjalririaSetionTitle = new System.Windows.Forms.Label();
            this.lblInSickRoomTitle = new System.Windows.Forms.Label();
            this.lblInHjalririaDaysTitle = new System.Windows.Forms.Label();
            this.lblOutSickRoomTitle = new System.Windows.Forms.Label();
            this.lblOutHjalririaSetionTitle = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblDiagnosisTitle = new System.Windows.Forms.Label();
            this.lblMasterDiagnose = new System.Windows.Forms.Label();
            this.txtMainDiagnosis = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblPathologyDiagnosisTitle = new System.Windows.Forms.Label();
            this.txtPathologyDiagnosis = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtScacheSource = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblScacheSourceTitle = new System.Windows.Forms.Label();
            this.lblSensitivetitle = new System.Windows.Forms.Label();
            this.txtSensitive = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblConditionTitle = new System.Windows.Forms.Label();
            this.txtICD_10OfMain = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtSalveTimes = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblSalveTitle = new System.Windows.Forms.Label();
            this.lblTims2 = new System.Windows.Forms.Label();
            this.lblTimes3 = new System.Windows.Forms.Label();
            this.txtSalveSuccess = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblSuccessTitle = new System.Windows.Forms.Label();
            this.lblQualityTitle = new System.Windows.Forms.Label();
            this.lblQCDateTitle = new System.Windows.Forms.Label();
            this.dtgOperation = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle5 = new System.Windows.Forms.DataGridTableStyle();
            this.m_dtcOperationID = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcOperationDate = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcOperationLevel = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcOperationName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcOperator = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcAssistant1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcAssistant2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcCutLevel = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcAnaesthesiaMode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcAnaesthetist = new System.Windows.Forms.DataGridTextBoxColumn();
            this.lblSelfPay = new System.Windows.Forms.Label();
            this.lblTotalAmt = new System.Windows.Forms.Label();
            this.txtTotalAmt = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtNurseAmt = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblNurseAmt = new System.Windows.Forms.Label();
            this.txtOtherAmt1 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblOtherAmt1 = new System.Windows.Forms.Label();
            this.lblCorpseCheck = new System.Windows.Forms.Label();
            this.lblBloodTypeDesp = new System.Windows.Forms.Label();
            this.txtBloodType = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblBloodType = new System.Windows.Forms.Label();
            this.lblBloodRh = new System.Windows.Forms.Label();
            this.txtNurseLevelI = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblNurseLevelI = new System.Windows.Forms.Label();
            this.txtTOPLevel = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblUnit21 = new System.Windows.Forms.Label();
            this.lblNurseLevel = new System.Windows.Forms.Label();
            this.txtLongDistanctConsultation = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblLongDistanceConsultation = new System.Windows.Forms.Label();
            this.txtConsultation = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblUnit15 = new System.Windows.Forms.Label();
            this.lblConsultation = new System.Windows.Forms.Label();
            this.lblUnit20 = new System.Windows.Forms.Label();
            this.lblUnit22 = new System.Windows.Forms.Label();
            this.lblUnit23 = new System.Windows.Forms.Label();
            this.txtNurseLevelII = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblNurseLevelII = new System.Windows.Forms.Label();
            this.lblUnit24 = new System.Windows.Forms.Label();
            this.txtNurseLevelIII = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblNurseLevelIII = new System.Windows.Forms.Label();
            this.txtICU = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblUnit25 = new System.Windows.Forms.Label();
            this.lblICU = new System.Windows.Forms.Label();
            this.lblUnit26 = new System.Windows.Forms.Label();
            this.txtSpecialNurse = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblSpecialNurse = new System.Windows.Forms.Label();
            this.gpbLine3 = new System.Windows.Forms.GroupBox();
            this.lblInsuranceDesp1 = new System.Windows.Forms.Label();
            this.lblTimesTitle = new System.Windows.Forms.Label();
            this.lblTimesInHjalriria = new System.Windows.Forms.Label();
            this.lblModeOfPaymentTitle = new System.Windows.Forms.Label();
            this.txtInsuranceNum = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblInuranceTitle = new System.Windows.Forms.Label();
            this.lblProvince = new System.Windows.Forms.Label();
            this.lblProvinceTitle = new System.Windows.Forms.Label();
            this.lblHomePlaceTitle = new System.Windows.Forms.Label();
            this.lblPatientHistoryNO = new System.Windows.Forms.Label();
            this.txtPatientHistoryNO = new jalmeDor.Base.Control.ctlRichTextBox();
            this.dtgChangeDept2 = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dtcChangeDept = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dtcDept = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtDiagnosis = new jalmeDor.Base.Control.ctlRichTextBox();
            this.gpbQuality = new System.Windows.Forms.GroupBox();
            this.rdbQuality3 = new System.Windows.Forms.RadioButton();
            this.rdbQuality2 = new System.Windows.Forms.RadioButton();
            this.rdbQuality1 = new System.Windows.Forms.RadioButton();
            this.gpbCorpseCheck = new System.Windows.Forms.GroupBox();
            this.rdbCorpseCheckNO = new System.Windows.Forms.CheckBox();
            this.rdbCorpseCheckYes = new System.Windows.Forms.CheckBox();
            this.gpbBloodRh = new System.Windows.Forms.GroupBox();
            this.rdbBloodRh_No = new System.Windows.Forms.RadioButton();
            this.rdbBloodRh_UnKnown = new System.Windows.Forms.RadioButton();
            this.rdbBloodRh_An = new System.Windows.Forms.RadioButton();
            this.rdbBloodRh_Ka = new System.Windows.Forms.RadioButton();
            this.m_cmuRichTextBoxMenu = new System.Windows.Forms.ContextMenu();
            this.mniDoubleStrikeOutDelete = new System.Windows.Forms.MenuItem();
            this.lblInHjalririaDays = new System.Windows.Forms.Label();
            this.lblInSickRoom = new System.Windows.Forms.Label();
            this.lblOutSickRoom = new System.Windows.Forms.Label();
            this.lblOutHjalririaSetion = new System.Windows.Forms.Label();
            this.lblInHosptialSetion = new System.Windows.Forms.Label();
            this.lblTimes = new System.Windows.Forms.Label();
            this.m_cmdDoctor = new System.Windows.Forms.Button();
            this.m_cmdDirectorDt = new System.Windows.Forms.Button();
            this.m_cmdQCNurse = new System.Windows.Forms.Button();
            this.m_cmdIntern = new System.Windows.Forms.Button();
            this.m_cmdDt = new System.Windows.Forms.Button();
            this.m_cmdRespNurse = new System.Windows.Forms.Button();
            this.m_cmdQCDt = new System.Windows.Forms.Button();
            this.m_cmdSubDirectorDt = new System.Windows.Forms.Button();
            this.m_cmdAttendInForAdvancesStudyDt = new System.Windows.Forms.Button();
            this.m_cmdInHjalririaDt = new System.Windows.Forms.Button();
            this.m_cmdCoder = new System.Windows.Forms.Button();
            this.m_grpAccordWithDiagnosisTitle = new System.Windows.Forms.GroupBox();
            this.txtAccordRadiateWithPathology = new System.Windows.Forms.ComboBox();
            this.txtAccordClinicWithPathology = new System.Windows.Forms.ComboBox();
            this.txtAccordBeforeOperationWithAfter = new System.Windows.Forms.ComboBox();
            this.txtAccordInWithOut = new System.Windows.Forms.ComboBox();
            this.txtAccordWithOutHjalriria = new System.Windows.Forms.ComboBox();
            this.lblAccordWithOutHjalriria = new System.Windows.Forms.Label();
            this.lblAccordInWithOutTitle = new System.Windows.Forms.Label();
            this.lblAccordBeforeOperationWithAfterTitle = new System.Windows.Forms.Label();
            this.lblAccordClinicWithPathologyTitle = new System.Windows.Forms.Label();
            this.lblAccordRadiateWithPathologyTitle = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.label62 = new System.Windows.Forms.Label();
            this.m_dtmAdmissionDiagnosis = new System.Windows.Forms.DateTimePicker();
            this.label46 = new System.Windows.Forms.Label();
            this.txtReceptHosName = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cboOutHosWay = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.m_cboInHosWay = new System.Windows.Forms.ComboBox();
            this.lblInHjalririaWay = new System.Windows.Forms.Label();
            this.m_lsvTransDept = new System.Windows.Forms.ListView();
            this.m_clmFromDept = new System.Windows.Forms.ColumnHeader();
            this.m_clmTransDate = new System.Windows.Forms.ColumnHeader();
            this.m_clmToDept = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtRelation = new System.Windows.Forms.TextBox();
            this.txtDoctor = new System.Windows.Forms.TextBox();
            this.txtDiagnosisICD10 = new System.Windows.Forms.TextBox();
            this.m_lblOutHjalririaDate = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtNowAddress = new System.Windows.Forms.TextBox();
            this.m_txtTelNow = new System.Windows.Forms.TextBox();
            this.m_txtNowPC = new System.Windows.Forms.TextBox();
            this.lblNowPCTitle = new System.Windows.Forms.Label();
            this.lblTelNow = new System.Windows.Forms.Label();
            this.lblNowAddress = new System.Windows.Forms.Label();
            this.m_txtOfficePhone = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_cboRelation = new System.Windows.Forms.ComboBox();
            this.m_cboPatientSource = new System.Windows.Forms.ComboBox();
            this.m_txtContactManAddress = new System.Windows.Forms.TextBox();
            this.m_txtContactManPhone = new System.Windows.Forms.TextBox();
            this.m_txtContactMan = new System.Windows.Forms.TextBox();
            this.m_txtLinkManzipcode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblContactManAddressTitle = new System.Windows.Forms.Label();
            this.lblContactManTitle = new System.Windows.Forms.Label();
            this.lblRelationTitle = new System.Windows.Forms.Label();
            this.lblContactManPhoneTitle = new System.Windows.Forms.Label();
            this.m_txtHomeAddress = new System.Windows.Forms.TextBox();
            this.m_txtHomePC = new System.Windows.Forms.TextBox();
            this.m_txtOfficePC = new System.Windows.Forms.TextBox();
            this.m_txtOfficeAddress = new System.Windows.Forms.TextBox();
            this.m_txtIDCard = new System.Windows.Forms.TextBox();
            this.m_txtCompanyName = new System.Windows.Forms.TextBox();
            this.m_cboProvince = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCounty = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCity = new jalmeDor.Base.Control.ctlComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtcDiagnosis = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dtcHealOfMain = new System.Windows.Forms.DataGridBoolColumn();
            this.dtcOnTheMendOfMain = new System.Windows.Forms.DataGridBoolColumn();
            this.dtcNotCureOfMain = new System.Windows.Forms.DataGridBoolColumn();
            this.dtcDieOfMain = new System.Windows.Forms.DataGridBoolColumn();
            this.dtcNotDefineOfMain = new System.Windows.Forms.DataGridBoolColumn();
            this.ICD10 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_CboMarried = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.m_txtBabyInHosWeight = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.m_txtBabyBornWeight = new System.Windows.Forms.TextBox();
            this.lblBabyBornWeight = new System.Windows.Forms.Label();
            this.txtHealthID = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblHealthCard = new System.Windows.Forms.Label();
            this.m_txtOccupation = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_cboModeOfPayment = new System.Windows.Forms.ComboBox();
            this.m_txtNation = new System.Windows.Forms.TextBox();
            this.m_txtCountry = new System.Windows.Forms.TextBox();
            this.m_txtNationality = new System.Windows.Forms.TextBox();
            this.m_dtpBirthDate = new System.Windows.Forms.DateTimePicker();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.m_cboSubsidiaryDiagnosisSEQ = new System.Windows.Forms.ComboBox();
            this.m_cboMainSeq = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.txtOutMin = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtOutHour = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtOutDay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.txtInMin = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtInHour = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtInDay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.txtInAgain = new jalmeDor.Base.Control.ctlRichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_rdbIn31Yes = new System.Windows.Forms.RadioButton();
            this.m_rdbIn31No = new System.Windows.Forms.RadioButton();
            this.label47 = new System.Windows.Forms.Label();
            this.txtRespNurse = new System.Windows.Forms.TextBox();
            this.gpbSensitive = new System.Windows.Forms.GroupBox();
            this.m_rdbYes = new System.Windows.Forms.RadioButton();
            this.m_rdbNo = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.m_txtPathologyDiagnosisID = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.m_txtICDofPathologicalDiagn = new jalmeDor.Base.Control.ctlRichTextBox();
            this.dtpQCTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            this.txtAttendInForAdvancesStudyDt = new System.Windows.Forms.TextBox();
            this.dgDiagnosis3 = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle3 = new System.Windows.Forms.DataGridTableStyle();
            this.m_dgtbOtherDia = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dgtbOtherDiaICD = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcOtherDiaResult = new System.Windows.Forms.DataGridTextBoxColumn();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cboSubInStateseq = new System.Windows.Forms.ComboBox();
            this.m_cboMainInStateseq = new System.Windows.Forms.ComboBox();
            this.txtCoder = new System.Windows.Forms.TextBox();
            this.txtInHjalririaDt = new System.Windows.Forms.TextBox();
            this.txtQCNurse = new System.Windows.Forms.TextBox();
            this.txtIntern = new System.Windows.Forms.TextBox();
            this.txtDt = new System.Windows.Forms.TextBox();
            this.txtQCDt = new System.Windows.Forms.TextBox();
            this.txtSubDirectorDt = new System.Windows.Forms.TextBox();
            this.txtDirectorDt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.m_txtICDofScacheSource = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtICDofSubsidiaryDiagnosis = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.m_txtSubsidiaryDiagnosis = new jalmeDor.Base.Control.ctlRichTextBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.m_cbxCp = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.txtCpICD10 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtCpName = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtOtherAmt2 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtLinchuangzhenduan = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtSurgeonDisposableMaterialPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtCheatDisposableMaterialPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtCheckDisposableMaterialPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtCytokinesPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtClottingPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtGlobulinPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtAlbuminsProductPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtAntimicrobialDrugPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtImageDiagPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtMedicinePay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtRecoveredPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtProprietaryChiMediPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtSurgeonPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtAnesthesia = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtSurgeonTreatPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtLabDiagPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.txtBloodPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtChineseMediPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtPathologicalDiagPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSelfPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtNormalServPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtNormalOprationPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.m_dtpCreateDate = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.m_grbSingleDiseaseType = new System.Windows.Forms.GroupBox();
            this.m_rdbSingleDiseaseTypeN = new System.Windows.Forms.RadioButton();
            this.m_rdbSingleDiseaseTypeY = new System.Windows.Forms.RadioButton();
            this.m_txtSign = new System.Windows.Forms.TextBox();
            this.m_cmdSign = new System.Windows.Forms.Button();
            this.txtPhysicalTherapyPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtNonSurgTreatPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtZhongcaoyaoAmt = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_lblQueryTips = new System.Windows.Forms.Label();
            this.m_cmdCommit = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.m_timShowTips = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.m_pnlNewBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgChangeDept2)).BeginInit();
            this.gpbQuality.SuspendLayout();
            this.gpbCorpseCheck.SuspendLayout();
            this.gpbBloodRh.SuspendLayout();
            this.m_grpAccordWithDiagnosisTitle.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gpbSensitive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis3)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.m_grbSingleDiseaseType.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Controls.Add(this.m_cmdCommit);
            this.m_pnlNewBase.Location = new System.Drawing.Point(4, 5);
            this.m_pnlNewBase.Size = new System.Drawing.Size(799, 60);
            this.m_pnlNewBase.Controls.SetChildIndex(this.m_ctlEmrPatientInfo, 0);
            this.m_pnlNewBase.Controls.SetChildIndex(this.m_cmdCommit, 0);
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowHomePlace = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowMarriage = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(797, 26);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(722, 35);
            this.m_cmdModifyPatientInfo.Size = new System.Drawing.Size(72, 29);
            this.m_tipMain.SetToolTip(this.m_cmdModifyPatientInfo, "点击查看和修改患者详细信息");
            // 
            // chkModifyWithoutMatk
            // 
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(242, 202);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(-2, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 525;
            this.label3.Text = "出生日期:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtZDNR
            // 
            this.txtZDNR.Location = new System.Drawing.Point(0, 0);
            this.txtZDNR.Name = "txtZDNR";
            this.txtZDNR.Size = new System.Drawing.Size(100, 21);
            this.txtZDNR.TabIndex = 0;
            // 
            // lblIDCardTitle
            // 
            this.lblIDCardTitle.AutoSize = true;
            this.lblIDCardTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblIDCardTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIDCardTitle.Location = new System.Drawing.Point(4, 6);
            this.lblIDCardTitle.Name = "lblIDCardTitle";
            this.lblIDCardTitle.Size = new System.Drawing.Size(84, 14);
            this.lblIDCardTitle.TabIndex = 0x202;
            this.lblIDCardTitle.Text = "身份证号码:";
            // 
            // lblOccupationTitle
            // 
            this.lblOccupationTitle.AutoSize = true;
            this.lblOccupationTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOccupationTitle.Location = new System.Drawing.Point(553, 40);
            this.lblOccupationTitle.Name = "lblOccupationTitle";
            this.lblOccupationTitle.Size = new System.Drawing.Size(49, 14);
            this.lblOccupationTitle.TabIndex = 0x200;
            this.lblOccupationTitle.Text = "*职业:";
            this.lblOccupationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNationTitle
            // 
            this.lblNationTitle.AutoSize = true;
            this.lblNationTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNationTitle.Location = new System.Drawing.Point(-2, 0x46);
            this.lblNationTitle.Name = "lblNationTitle";
            this.lblNationTitle.Size = new System.Drawing.Size(42, 14);
            this.lblNationTitle.TabIndex = 510;
            this.lblNationTitle.Text = "民族:";
            this.lblNationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNationalityTitle
            // 
            this.lblNationalityTitle.AutoSize = true;
            this.lblNationalityTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNationalityTitle.Location = new System.Drawing.Point(0x104, 41);
            this.lblNationalityTitle.Name = "lblNationalityTitle";
            this.lblNationalityTitle.Size = new System.Drawing.Size(49, 14);
            this.lblNationalityTitle.TabIndex = 0x1fc;
            this.lblNationalityTitle.Text = "国 家:";
            this.lblNationalityTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMarriedTitle
            // 
            this.lblMarriedTitle.AutoSize = true;
            this.lblMarriedTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMarriedTitle.Location = new System.Drawing.Point(0x84, 70);
            this.lblMarriedTitle.Name = "lblMarriedTitle";
            this.lblMarriedTitle.Size = new System.Drawing.Size(42, 14);
            this.lblMarriedTitle.TabIndex = 0x1fa;
            this.lblMarriedTitle.Text = "婚姻:";
            this.lblMarriedTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOfficePCTitle
            // 
            this.lblOfficePCTitle.AutoSize = true;
            this.lblOfficePCTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblOfficePCTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOfficePCTitle.Location = new System.Drawing.Point(590, 61);
            this.lblOfficePCTitle.Name = "lblOfficePCTitle";
            this.lblOfficePCTitle.Size = new System.Drawing.Size(70, 14);
            this.lblOfficePCTitle.TabIndex = 535;
            this.lblOfficePCTitle.Text = "邮政编码:";
            // 
            // lblOfficeAddressTitle
            // 
            this.lblOfficeAddressTitle.AutoSize = true;
            this.lblOfficeAddressTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblOfficeAddressTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOfficeAddressTitle.Location = new System.Drawing.Point(3, 60);
            this.lblOfficeAddressTitle.Name = "lblOfficeAddressTitle";
            this.lblOfficeAddressTitle.Size = new System.Drawing.Size(0x70, 14);
            this.lblOfficeAddressTitle.TabIndex = 534;
            this.lblOfficeAddressTitle.Text = "工作单位及地址:";
            // 
            // lblOfficePhoneTitle
            // 
            this.lblOfficePhoneTitle.AutoSize = true;
            this.lblOfficePhoneTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblOfficePhoneTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOfficePhoneTitle.Location = new System.Drawing.Point(585, 8);
            this.lblOfficePhoneTitle.Name = "lblOfficePhoneTitle";
            this.lblOfficePhoneTitle.Size = new System.Drawing.Size(70, 14);
            this.lblOfficePhoneTitle.TabIndex = 538;
            this.lblOfficePhoneTitle.Text = "单位电话:";
            // 
            // lblHmePCTitle
            // 
            this.lblHmePCTitle.AutoSize = true;
            this.lblHmePCTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblHmePCTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHmePCTitle.Location = new System.Drawing.Point(590, 88);
            this.lblHmePCTitle.Name = "lblHmePCTitle";
            this.lblHmePCTitle.Size = new System.Drawing.Size(70, 14);
            this.lblHmePCTitle.TabIndex = 541;
            this.lblHmePCTitle.Text = "邮政编码:";
            // 
            // lblHomeAddressTitle
            // 
            this.lblHomeAddressTitle.AutoSize = true;
            this.lblHomeAddressTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblHomeAddressTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHomeAddressTitle.Location = new System.Drawing.Point(3, 0x57);
            this.lblHomeAddressTitle.Name = "lblHomeAddressTitle";
            this.lblHomeAddressTitle.Size = new System.Drawing.Size(70, 14);
            this.lblHomeAddressTitle.TabIndex = 540;
            this.lblHomeAddressTitle.Text = "户口住址:";
            // 
            // lblOutHjalririaDateTitle
            // 
            this.lblOutHjalririaDateTitle.AutoSize = true;
            this.lblOutHjalririaDateTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutHjalririaDateTitle.Location = new System.Drawing.Point(0, 0x40);
            this.lblOutHjalririaDateTitle.Name = "lblOutHjalririaDateTitle";
            this.lblOutHjalririaDateTitle.Size = new System.Drawing.Size(70, 14);
            this.lblOutHjalririaDateTitle.TabIndex = 563;
            this.lblOutHjalririaDateTitle.Text = "出院日期:";
            // 
            // lblInHjalririaSetionTitle
            // 
            this.lblInHjalririaSetionTitle.AutoSize = true;
            this.lblInHjalririaSetionTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInHjalririaSetionTitle.Location = new System.Drawing.Point(0, 8);
            this.lblInHjalririaSetionTitle.Name = "lblInHjalririaSetionTitle";
            this.lblInHjalririaSetionTitle.Size = new System.Drawing.Size(70, 14);
            this.lblInHjalririaSetionTitle.TabIndex = 0x23a;
            this.lblInHjalririaSetionTitle.Text = "入院科别:";
            // 
            // lblInSickRoomTitle
            // 
            this.lblInSickRoomTitle.AutoSize = true;
            this.lblInSickRoomTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInSickRoomTitle.Location = new System.Drawing.Point(0xe2, 8);
            this.lblInSickRoomTitle.Name = "lblInSickRoomTitle";
            this.lblInSickRoomTitle.Size = new System.Drawing.Size(42, 14);
            this.lblInSickRoomTitle.TabIndex = 0x23c;
            this.lblInSickRoomTitle.Text = "病床:";
            // 
            // lblInHjalririaDaysTitle
            // 
            this.lblInHjalririaDaysTitle.AutoSize = true;
            this.lblInHjalririaDaysTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInHjalririaDaysTitle.Location = new System.Drawing.Point(0x112, 0x40);
            this.lblInHjalririaDaysTitle.Name = "lblInHjalririaDaysTitle";
            this.lblInHjalririaDaysTitle.Size = new System.Drawing.Size(70, 14);
            this.lblInHjalririaDaysTitle.TabIndex = 0x243;
            this.lblInHjalririaDaysTitle.Text = "实际住院:";
            // 
            // lblOutSickRoomTitle
            // 
            this.lblOutSickRoomTitle.AutoSize = true;
            this.lblOutSickRoomTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutSickRoomTitle.Location = new System.Drawing.Point(0xe2, 0x24);
            this.lblOutSickRoomTitle.Name = "lblOutSickRoomTitle";
            this.lblOutSickRoomTitle.Size = new System.Drawing.Size(42, 14);
            this.lblOutSickRoomTitle.TabIndex = 0x242;
            this.lblOutSickRoomTitle.Text = "病床:";
            // 
            // lblOutHjalririaSetionTitle
            // 
            this.lblOutHjalririaSetionTitle.AutoSize = true;
            this.lblOutHjalririaSetionTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutHjalririaSetionTitle.Location = new System.Drawing.Point(0, 0x24);
            this.lblOutHjalririaSetionTitle.Name = "lblOutHjalririaSetionTitle";
            this.lblOutHjalririaSetionTitle.Size = new System.Drawing.Size(70, 14);
            this.lblOutHjalririaSetionTitle.TabIndex = 0x240;
            this.lblOutHjalririaSetionTitle.Text = "出院科别:";
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDays.Location = new System.Drawing.Point(0x17f, 0x41);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(21, 14);
            this.lblDays.TabIndex = 0x245;
            this.lblDays.Text = "天";
            // 
            // lblDiagnosisTitle
            // 
            this.lblDiagnosisTitle.AutoSize = true;
            this.lblDiagnosisTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDiagnosisTitle.Location = new System.Drawing.Point(5, 100);
            this.lblDiagnosisTitle.Name = "lblDiagnosisTitle";
            this.lblDiagnosisTitle.Size = new System.Drawing.Size(105, 14);
            this.lblDiagnosisTitle.TabIndex = 0x246;
            this.lblDiagnosisTitle.Text = "*门(急)诊诊断:";
            // 
            // lblMasterDiagnose
            // 
            this.lblMasterDiagnose.AutoSize = true;
            this.lblMasterDiagnose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMasterDiagnose.Location = new System.Drawing.Point(6, 6);
            this.lblMasterDiagnose.Name = "lblMasterDiagnose";
            this.lblMasterDiagnose.Size = new System.Drawing.Size(70, 14);
            this.lblMasterDiagnose.TabIndex = 597;
            this.lblMasterDiagnose.Text = "*主要诊断";
            // 
            // txtMainDiagnosis
            // 
            this.txtMainDiagnosis.AccessibleDescription = "出院诊断";
            this.txtMainDiagnosis.BackColor = System.Drawing.Color.White;
            this.txtMainDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMainDiagnosis.ForeColor = System.Drawing.Color.Black;
            this.txtMainDiagnosis.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMainDiagnosis.Location = new System.Drawing.Point(80, 3);
            this.txtMainDiagnosis.m_BlnIgnoreUserInfo = false;
            this.txtMainDiagnosis.m_BlnPartControl = false;
            this.txtMainDiagnosis.m_BlnReadOnly = false;
            this.txtMainDiagnosis.m_BlnUnderLineDST = false;
            this.txtMainDiagnosis.m_ClrDST = System.Drawing.Color.Red;
            this.txtMainDiagnosis.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtMainDiagnosis.m_IntCanModifyTime = 6;
            this.txtMainDiagnosis.m_IntPartControlLength = 0;
            this.txtMainDiagnosis.m_IntPartControlStartIndex = 0;
            this.txtMainDiagnosis.m_StrUserID = "";
            this.txtMainDiagnosis.m_StrUserName = "";
            this.txtMainDiagnosis.MaxLength = 8000;
            this.txtMainDiagnosis.Multiline = false;
            this.txtMainDiagnosis.Name = "txtMainDiagnosis";
            this.txtMainDiagnosis.Size = new System.Drawing.Size(219, 24);
            this.txtMainDiagnosis.TabIndex = 0;
            this.txtMainDiagnosis.Text = "";
            this.txtMainDiagnosis.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.txtMainDiagnosis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosis_KeyDown);
            this.txtMainDiagnosis.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // lblPathologyDiagnosisTitle
            // 
            this.lblPathologyDiagnosisTitle.AutoSize = true;
            this.lblPathologyDiagnosisTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPathologyDiagnosisTitle.ForeColor = System.Drawing.Color.Black;
            this.lblPathologyDiagnosisTitle.Location = new System.Drawing.Point(11, 184);
            this.lblPathologyDiagnosisTitle.Name = "lblPathologyDiagnosisTitle";
            this.lblPathologyDiagnosisTitle.Size = new System.Drawing.Size(70, 14);
            this.lblPathologyDiagnosisTitle.TabIndex = 613;
            this.lblPathologyDiagnosisTitle.Text = "病理诊断:";
            // 
            // txtPathologyDiagnosis
            // 
            this.txtPathologyDiagnosis.AccessibleDescription = "病理诊断";
            this.txtPathologyDiagnosis.BackColor = System.Drawing.Color.White;
            this.txtPathologyDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPathologyDiagnosis.ForeColor = System.Drawing.Color.Black;
            this.txtPathologyDiagnosis.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPathologyDiagnosis.Location = new System.Drawing.Point(0x51, 0xb5);
            this.txtPathologyDiagnosis.m_BlnIgnoreUserInfo = false;
            this.txtPathologyDiagnosis.m_BlnPartControl = false;
            this.txtPathologyDiagnosis.m_BlnReadOnly = false;
            this.txtPathologyDiagnosis.m_BlnUnderLineDST = false;
            this.txtPathologyDiagnosis.m_ClrDST = System.Drawing.Color.Red;
            this.txtPathologyDiagnosis.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtPathologyDiagnosis.m_IntCanModifyTime = 6;
            this.txtPathologyDiagnosis.m_IntPartControlLength = 0;
            this.txtPathologyDiagnosis.m_IntPartControlStartIndex = 0;
            this.txtPathologyDiagnosis.m_StrUserID = "";
            this.txtPathologyDiagnosis.m_StrUserName = "";
            this.txtPathologyDiagnosis.MaxLength = 8000;
            this.txtPathologyDiagnosis.Name = "txtPathologyDiagnosis";
            this.txtPathologyDiagnosis.Size = new System.Drawing.Size(0x15d, 0x17);
            this.txtPathologyDiagnosis.TabIndex = 7;
            this.txtPathologyDiagnosis.Text = "";
            this.txtPathologyDiagnosis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosis_KeyDown);
            // 
            // txtScacheSource
            // 
            this.txtScacheSource.AccessibleDescription = "损伤、中毒的外部因素";
            this.txtScacheSource.BackColor = System.Drawing.Color.White;
            this.txtScacheSource.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtScacheSource.ForeColor = System.Drawing.Color.Black;
            this.txtScacheSource.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtScacheSource.Location = new System.Drawing.Point(0xa2, 210);
            this.txtScacheSource.m_BlnIgnoreUserInfo = false;
            this.txtScacheSource.m_BlnPartControl = false;
            this.txtScacheSource.m_BlnReadOnly = false;
            this.txtScacheSource.m_BlnUnderLineDST = false;
            this.txtScacheSource.m_ClrDST = System.Drawing.Color.Red;
            this.txtScacheSource.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtScacheSource.m_IntCanModifyTime = 6;
            this.txtScacheSource.m_IntPartControlLength = 0;
            this.txtScacheSource.m_IntPartControlStartIndex = 0;
            this.txtScacheSource.m_StrUserID = "";
            this.txtScacheSource.m_StrUserName = "";
            this.txtScacheSource.MaxLength = 8000;
            this.txtScacheSource.Multiline = false;
            this.txtScacheSource.Name = "txtScacheSource";
            this.txtScacheSource.Size = new System.Drawing.Size(0x1a0, 20);
            this.txtScacheSource.TabIndex = 8;
            this.txtScacheSource.Text = "";
            this.txtScacheSource.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosis_KeyDown);
            // 
            // lblScacheSourceTitle
            // 
            this.lblScacheSourceTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScacheSourceTitle.ForeColor = System.Drawing.Color.Black;
            this.lblScacheSourceTitle.Location = new System.Drawing.Point(1, 213);
            this.lblScacheSourceTitle.Name = "lblScacheSourceTitle";
            this.lblScacheSourceTitle.Size = new System.Drawing.Size(0xa4, 0x13);
            this.lblScacheSourceTitle.TabIndex = 615;
            this.lblScacheSourceTitle.Text = "损伤、中毒的外部因素:";
            // 
            // lblSensitivetitle
            // 
            this.lblSensitivetitle.AutoSize = true;
            this.lblSensitivetitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSensitivetitle.ForeColor = System.Drawing.Color.Black;
            this.lblSensitivetitle.Location = new System.Drawing.Point(9, 242);
            this.lblSensitivetitle.Name = "lblSensitivetitle";
            this.lblSensitivetitle.Size = new System.Drawing.Size(0x4d, 14);
            this.lblSensitivetitle.TabIndex = 618;
            this.lblSensitivetitle.Text = "*药物过敏:";
            // 
            // txtSensitive
            // 
            this.txtSensitive.AccessibleDescription = "药物过敏";
            this.txtSensitive.BackColor = System.Drawing.Color.White;
            this.txtSensitive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSensitive.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSensitive.ForeColor = System.Drawing.Color.Black;
            this.txtSensitive.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSensitive.Location = new System.Drawing.Point(0x51, 0xee);
            this.txtSensitive.m_BlnIgnoreUserInfo = false;
            this.txtSensitive.m_BlnPartControl = false;
            this.txtSensitive.m_BlnReadOnly = false;
            this.txtSensitive.m_BlnUnderLineDST = false;
            this.txtSensitive.m_ClrDST = System.Drawing.Color.Red;
            this.txtSensitive.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSensitive.m_IntCanModifyTime = 6;
            this.txtSensitive.m_IntPartControlLength = 0;
            this.txtSensitive.m_IntPartControlStartIndex = 0;
            this.txtSensitive.m_StrUserID = "";
            this.txtSensitive.m_StrUserName = "";
            this.txtSensitive.MaxLength = 8000;
            this.txtSensitive.Multiline = false;
            this.txtSensitive.Name = "txtSensitive";
            this.txtSensitive.Size = new System.Drawing.Size(0x14b, 0x16);
            this.txtSensitive.TabIndex = 9;
            this.txtSensitive.Text = "";
            // 
            // lblConditionTitle
            // 
            this.lblConditionTitle.AutoSize = true;
            this.lblConditionTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConditionTitle.Location = new System.Drawing.Point(0x1ec, 6);
            this.lblConditionTitle.Name = "lblConditionTitle";
            this.lblConditionTitle.Size = new System.Drawing.Size(70, 14);
            this.lblConditionTitle.TabIndex = 619;
            this.lblConditionTitle.Text = "*入院病情";
            // 
            // txtICD_10OfMain
            // 
            this.txtICD_10OfMain.AccessibleDescription = "ICD-10";
            this.txtICD_10OfMain.BackColor = System.Drawing.Color.White;
            this.txtICD_10OfMain.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtICD_10OfMain.ForeColor = System.Drawing.Color.Black;
            this.txtICD_10OfMain.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtICD_10OfMain.Location = new System.Drawing.Point(0x188, 3);
            this.txtICD_10OfMain.m_BlnIgnoreUserInfo = false;
            this.txtICD_10OfMain.m_BlnPartControl = false;
            this.txtICD_10OfMain.m_BlnReadOnly = false;
            this.txtICD_10OfMain.m_BlnUnderLineDST = false;
            this.txtICD_10OfMain.m_ClrDST = System.Drawing.Color.Red;
            this.txtICD_10OfMain.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtICD_10OfMain.m_IntCanModifyTime = 6;
            this.txtICD_10OfMain.m_IntPartControlLength = 0;
            this.txtICD_10OfMain.m_IntPartControlStartIndex = 0;
            this.txtICD_10OfMain.m_StrUserID = "";
            this.txtICD_10OfMain.m_StrUserName = "";
            this.txtICD_10OfMain.MaxLength = 8000;
            this.txtICD_10OfMain.Multiline = false;
            this.txtICD_10OfMain.Name = "txtICD_10OfMain";
            this.txtICD_10OfMain.Size = new System.Drawing.Size(0x5d, 0x18);
            this.txtICD_10OfMain.TabIndex = 3;
            this.txtICD_10OfMain.Text = "";
            this.txtICD_10OfMain.TextChanged += new System.EventHandler(this.txtICD_10OfMain_TextChanged);
            this.txtICD_10OfMain.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.txtICD_10OfMain.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // txtSalveTimes
            // 
            this.txtSalveTimes.AccessibleDescription = "抢救";
            this.txtSalveTimes.BackColor = System.Drawing.Color.White;
            this.txtSalveTimes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSalveTimes.ForeColor = System.Drawing.Color.Black;
            this.txtSalveTimes.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSalveTimes.Location = new System.Drawing.Point(0x29c, 0x150);
            this.txtSalveTimes.m_BlnIgnoreUserInfo = false;
            this.txtSalveTimes.m_BlnPartControl = false;
            this.txtSalveTimes.m_BlnReadOnly = false;
            this.txtSalveTimes.m_BlnUnderLineDST = false;
            this.txtSalveTimes.m_ClrDST = System.Drawing.Color.Red;
            this.txtSalveTimes.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSalveTimes.m_IntCanModifyTime = 6;
            this.txtSalveTimes.m_IntPartControlLength = 0;
            this.txtSalveTimes.m_IntPartControlStartIndex = 0;
            this.txtSalveTimes.m_StrUserID = "";
            this.txtSalveTimes.m_StrUserName = "";
            this.txtSalveTimes.MaxLength = 50;
            this.txtSalveTimes.Multiline = false;
            this.txtSalveTimes.Name = "txtSalveTimes";
            this.txtSalveTimes.Size = new System.Drawing.Size(40, 20);
            this.txtSalveTimes.TabIndex = 12;
            this.txtSalveTimes.Text = "";
            // 
            // lblSalveTitle
            // 
            this.lblSalveTitle.AutoSize = true;
            this.lblSalveTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalveTitle.ForeColor = System.Drawing.Color.Black;
            this.lblSalveTitle.Location = new System.Drawing.Point(0x279, 340);
            this.lblSalveTitle.Name = "lblSalveTitle";
            this.lblSalveTitle.Size = new System.Drawing.Size(0x23, 14);
            this.lblSalveTitle.TabIndex = 0x2d1;
            this.lblSalveTitle.Text = "抢救";
            // 
            // lblTims2
            // 
            this.lblTims2.AutoSize = true;
            this.lblTims2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTims2.ForeColor = System.Drawing.Color.Black;
            this.lblTims2.Location = new System.Drawing.Point(0x2c8, 0x153);
            this.lblTims2.Name = "lblTims2";
            this.lblTims2.Size = new System.Drawing.Size(0x15, 14);
            this.lblTims2.TabIndex = 0x2d3;
            this.lblTims2.Text = "次";
            // 
            // lblTimes3
            // 
            this.lblTimes3.AutoSize = true;
            this.lblTimes3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimes3.ForeColor = System.Drawing.Color.Black;
            this.lblTimes3.Location = new System.Drawing.Point(0x2c8, 0x170);
            this.lblTimes3.Name = "lblTimes3";
            this.lblTimes3.Size = new System.Drawing.Size(0x15, 14);
            this.lblTimes3.TabIndex = 0x2d6;
            this.lblTimes3.Text = "次";
            // 
            // txtSalveSuccess
            // 
            this.txtSalveSuccess.AccessibleDescription = "成功";
            this.txtSalveSuccess.BackColor = System.Drawing.Color.White;
            this.txtSalveSuccess.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSalveSuccess.ForeColor = System.Drawing.Color.Black;
            this.txtSalveSuccess.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSalveSuccess.Location = new System.Drawing.Point(0x29c, 0x16c);
            this.txtSalveSuccess.m_BlnIgnoreUserInfo = false;
            this.txtSalveSuccess.m_BlnPartControl = false;
            this.txtSalveSuccess.m_BlnReadOnly = false;
            this.txtSalveSuccess.m_BlnUnderLineDST = false;
            this.txtSalveSuccess.m_ClrDST = System.Drawing.Color.Red;
            this.txtSalveSuccess.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSalveSuccess.m_IntCanModifyTime = 6;
            this.txtSalveSuccess.m_IntPartControlLength = 0;
            this.txtSalveSuccess.m_IntPartControlStartIndex = 0;
            this.txtSalveSuccess.m_StrUserID = "";
            this.txtSalveSuccess.m_StrUserName = "";
            this.txtSalveSuccess.MaxLength = 50;
            this.txtSalveSuccess.Multiline = false;
            this.txtSalveSuccess.Name = "txtSalveSuccess";
            this.txtSalveSuccess.Size = new System.Drawing.Size(40, 20);
            this.txtSalveSuccess.TabIndex = 13;
            this.txtSalveSuccess.Text = "";
            // 
            // lblSuccessTitle
            // 
            this.lblSuccessTitle.AutoSize = true;
            this.lblSuccessTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSuccessTitle.ForeColor = System.Drawing.Color.Black;
            this.lblSuccessTitle.Location = new System.Drawing.Point(0x279, 0x16f);
            this.lblSuccessTitle.Name = "lblSuccessTitle";
            this.lblSuccessTitle.Size = new System.Drawing.Size(0x23, 14);
            this.lblSuccessTitle.TabIndex = 0x2d4;
            this.lblSuccessTitle.Text = "成功";
            // 
            // lblQualityTitle
            // 
            this.lblQualityTitle.AutoSize = true;
            this.lblQualityTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQualityTitle.ForeColor = System.Drawing.Color.Black;
            this.lblQualityTitle.Location = new System.Drawing.Point(7, 0x1d4);
            this.lblQualityTitle.Name = "lblQualityTitle";
            this.lblQualityTitle.Size = new System.Drawing.Size(70, 14);
            this.lblQualityTitle.TabIndex = 743;
            this.lblQualityTitle.Text = "病案质量:";
            // 
            // lblQCDateTitle
            // 
            this.lblQCDateTitle.AutoSize = true;
            this.lblQCDateTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQCDateTitle.Location = new System.Drawing.Point(570, 0x1d8);
            this.lblQCDateTitle.Name = "lblQCDateTitle";
            this.lblQCDateTitle.Size = new System.Drawing.Size(42, 14);
            this.lblQCDateTitle.TabIndex = 748;
            this.lblQCDateTitle.Text = "日期:";
            // 
            // dtgOperation
            // 
            this.dtgOperation.AllowSorting = false;
            this.dtgOperation.BackgroundColor = System.Drawing.Color.White;
            this.dtgOperation.CaptionBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.dtgOperation.CaptionForeColor = System.Drawing.Color.Black;
            this.dtgOperation.CaptionText = "手术情况";
            this.dtgOperation.DataMember = "";
            this.dtgOperation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtgOperation.ForeColor = System.Drawing.Color.Black;
            this.dtgOperation.HeaderForeColor = System.Drawing.Color.White;
            this.dtgOperation.Location = new System.Drawing.Point(12, 6);
            this.dtgOperation.Name = "dtgOperation";
            this.dtgOperation.ParentRowsForeColor = System.Drawing.Color.White;
            this.dtgOperation.RowHeaderWidth = 40;
            this.dtgOperation.Size = new System.Drawing.Size(0x2d8, 0x1d7);
            this.dtgOperation.TabIndex = 0;
            this.dtgOperation.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle5});
            this.dtgOperation.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.dtgOperation.Leave += new System.EventHandler(this.dtgOperation_Leave);
            // 
            // dataGridTableStyle5
            // 
            this.dataGridTableStyle5.AllowSorting = false;
            this.dataGridTableStyle5.DataGrid = this.dtgOperation;
            this.dataGridTableStyle5.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.m_dtcOperationID,
            this.m_dtcOperationDate,
            this.m_dtcOperationLevel,
            this.m_dtcOperationName,
            this.m_dtcOperator,
            this.m_dtcAssistant1,
            this.m_dtcAssistant2,
            this.m_dtcCutLevel,
            this.m_dtcAnaesthesiaMode,
            this.m_dtcAnaesthetist});
            this.dataGridTableStyle5.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle5.MappingName = "OperationDetail";
            // 
            // m_dtcOperationID
            // 
            this.m_dtcOperationID.Format = "yyyy-MM-dd";
            this.m_dtcOperationID.FormatInfo = null;
            this.m_dtcOperationID.HeaderText = "手术及操作编码";
            this.m_dtcOperationID.MappingName = "手术及操作编码";
            this.m_dtcOperationID.Width = 150;
            // 
            // m_dtcOperationDate
            // 
            this.m_dtcOperationDate.Format = "yyyy-MM-dd";
            this.m_dtcOperationDate.FormatInfo = null;
            this.m_dtcOperationDate.HeaderText = "手术及操作日期";
            this.m_dtcOperationDate.MappingName = "手术及操作日期";
            this.m_dtcOperationDate.NullText = "";
            this.m_dtcOperationDate.Width = 150;
            // 
            // m_dtcOperationLevel
            // 
            this.m_dtcOperationLevel.Format = "";
            this.m_dtcOperationLevel.FormatInfo = null;
            this.m_dtcOperationLevel.HeaderText = "手术级别";
            this.m_dtcOperationLevel.MappingName = "手术级别";
            this.m_dtcOperationLevel.Width = 75;
            // 
            // m_dtcOperationName
            // 
            this.m_dtcOperationName.Format = "";
            this.m_dtcOperationName.FormatInfo = null;
            this.m_dtcOperationName.HeaderText = "手术及操作名称";
            this.m_dtcOperationName.MappingName = "手术及操作名称";
            this.m_dtcOperationName.Width = 200;
            // 
            // m_dtcOperator
            // 
            this.m_dtcOperator.Format = "";
            this.m_dtcOperator.FormatInfo = null;
            this.m_dtcOperator.HeaderText = "术者";
            this.m_dtcOperator.MappingName = "术者";
            this.m_dtcOperator.ReadOnly = true;
            this.m_dtcOperator.Width = 75;
            // 
            // m_dtcAssistant1
            // 
            this.m_dtcAssistant1.Format = "";
            this.m_dtcAssistant1.FormatInfo = null;
            this.m_dtcAssistant1.HeaderText = "Ⅰ助";
            this.m_dtcAssistant1.MappingName = "Ⅰ助";
            this.m_dtcAssistant1.ReadOnly = true;
            this.m_dtcAssistant1.Width = 75;
            // 
            // m_dtcAssistant2
            // 
            this.m_dtcAssistant2.Format = "";
            this.m_dtcAssistant2.FormatInfo = null;
            this.m_dtcAssistant2.HeaderText = "Ⅱ助";
            this.m_dtcAssistant2.MappingName = "Ⅱ助";
            this.m_dtcAssistant2.ReadOnly = true;
            this.m_dtcAssistant2.Width = 75;
            // 
            // m_dtcCutLevel
            // 
            this.m_dtcCutLevel.Format = "";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
