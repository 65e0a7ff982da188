namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_cydavan : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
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
            this.txtMainDiagnosis = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblConditionTitle = new System.Windows.Forms.Label();
            this.txtICD_10OfMain = new jalmeDor.Base.Control.ctlRichTextBox();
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
            this.gpbLine3 = new System.Windows.Forms.GroupBox();
            this.m_cbxCp = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.txtCpICD10 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtCpName = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.m_dtpCreateDate = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.m_grbSingleDiseaseType = new System.Windows.Forms.GroupBox();
            this.m_rdbSingleDiseaseTypeN = new System.Windows.Forms.RadioButton();
            this.m_rdbSingleDiseaseTypeY = new System.Windows.Forms.RadioButton();
            this.m_txtSign = new System.Windows.Forms.TextBox();
            this.m_cmdSign = new System.Windows.Forms.Button();
            this.txtNurseLevelII = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtLongDistanctConsultation = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtBloodType = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtNurseLevelI = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblSpecialNurse = new System.Windows.Forms.Label();
            this.lblICU = new System.Windows.Forms.Label();
            this.lblUnit26 = new System.Windows.Forms.Label();
            this.txtSpecialNurse = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblUnit25 = new System.Windows.Forms.Label();
            this.txtICU = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblLongDistanceConsultation = new System.Windows.Forms.Label();
            this.lblNurseLevelIII = new System.Windows.Forms.Label();
            this.lblNurseLevelI = new System.Windows.Forms.Label();
            this.lblUnit24 = new System.Windows.Forms.Label();
            this.txtNurseLevelIII = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblUnit23 = new System.Windows.Forms.Label();
            this.lblNurseLevelII = new System.Windows.Forms.Label();
            this.lblUnit22 = new System.Windows.Forms.Label();
            this.lblUnit21 = new System.Windows.Forms.Label();
            this.txtTOPLevel = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblNurseLevel = new System.Windows.Forms.Label();
            this.lblUnit20 = new System.Windows.Forms.Label();
            this.lblUnit15 = new System.Windows.Forms.Label();
            this.lblConsultation = new System.Windows.Forms.Label();
            this.txtConsultation = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblCorpseCheck = new System.Windows.Forms.Label();
            this.gpbCorpseCheck = new System.Windows.Forms.GroupBox();
            this.rdbCorpseCheckNO = new System.Windows.Forms.RadioButton();
            this.rdbCorpseCheckYes = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.gpbBloodRh = new System.Windows.Forms.GroupBox();
            this.rdbBloodRh_No = new System.Windows.Forms.RadioButton();
            this.rdbBloodRh_UnKnown = new System.Windows.Forms.RadioButton();
            this.rdbBloodRh_An = new System.Windows.Forms.RadioButton();
            this.rdbBloodRh_Ka = new System.Windows.Forms.RadioButton();
            this.lblBloodRh = new System.Windows.Forms.Label();
            this.lblBloodType = new System.Windows.Forms.Label();
            this.lblBloodTypeDesp = new System.Windows.Forms.Label();
            this.lblInsuranceDesp1 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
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
            this.m_cmuRichTextBoxMenu = new System.Windows.Forms.ContextMenu();
            this.mniDoubleStrikeOutDelete = new System.Windows.Forms.MenuItem();
            this.lblInHjalririaDays = new System.Windows.Forms.Label();
            this.lblInSickRoom = new System.Windows.Forms.Label();
            this.lblOutSickRoom = new System.Windows.Forms.Label();
            this.lblOutHjalririaSetion = new System.Windows.Forms.Label();
            this.lblInHosptialSetion = new System.Windows.Forms.Label();
            this.lblTimes = new System.Windows.Forms.Label();
            this.m_cmdDoctor = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel48 = new System.Windows.Forms.Panel();
            this.rdbBZSHNO = new System.Windows.Forms.RadioButton();
            this.rdbBZSHYES = new System.Windows.Forms.RadioButton();
            this.label68 = new System.Windows.Forms.Label();
            this.panel47 = new System.Windows.Forms.Panel();
            this.rdbNoUseZYTech = new System.Windows.Forms.RadioButton();
            this.rdbUseZYTech = new System.Windows.Forms.RadioButton();
            this.label69 = new System.Windows.Forms.Label();
            this.panel46 = new System.Windows.Forms.Panel();
            this.rdbNoUseZYDevice = new System.Windows.Forms.RadioButton();
            this.rdbUseZYDevice = new System.Windows.Forms.RadioButton();
            this.label70 = new System.Windows.Forms.Label();
            this.panel45 = new System.Windows.Forms.Panel();
            this.rdbNoUseZY = new System.Windows.Forms.RadioButton();
            this.rdbUseZY = new System.Windows.Forms.RadioButton();
            this.label67 = new System.Windows.Forms.Label();
            this.panel44 = new System.Windows.Forms.Panel();
            this.rdbLCNo = new System.Windows.Forms.RadioButton();
            this.rdbLCXY = new System.Windows.Forms.RadioButton();
            this.rdbLCZY = new System.Windows.Forms.RadioButton();
            this.label71 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDiagnosisICD10ZY = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.txtDiagnosisZhongYi = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.rdbZHONGYI = new System.Windows.Forms.RadioButton();
            this.rdbMZYI = new System.Windows.Forms.RadioButton();
            this.rdbZHONGXI = new System.Windows.Forms.RadioButton();
            this.rdbXIYI = new System.Windows.Forms.RadioButton();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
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
            this.m_cboPatientSource = new System.Windows.Forms.ComboBox();
            this.m_txtContactManAddress = new System.Windows.Forms.TextBox();
            this.m_txtContactManPhone = new System.Windows.Forms.TextBox();
            this.m_txtRelation = new System.Windows.Forms.TextBox();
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
            this.m_txtMarried = new System.Windows.Forms.TextBox();
            this.m_txtNation = new System.Windows.Forms.TextBox();
            this.m_txtCountry = new System.Windows.Forms.TextBox();
            this.m_txtNationality = new System.Windows.Forms.TextBox();
            this.m_dtpBirthDate = new System.Windows.Forms.DateTimePicker();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgDiagnosis3zhongyi = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle3z = new System.Windows.Forms.DataGridTableStyle();
            this.m_dgtbOtherDiaz = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dgtbOtherDiaICDz = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcOtherDiaResultz = new System.Windows.Forms.DataGridTextBoxColumn();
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
            this.txtRespNurse = new System.Windows.Forms.TextBox();
            this.m_cmdRespNurse = new System.Windows.Forms.Button();
            this.dtpQCTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            this.txtAttendInForAdvancesStudyDt = new System.Windows.Forms.TextBox();
            this.m_cmdAttendInForAdvancesStudyDt = new System.Windows.Forms.Button();
            this.txtCoder = new System.Windows.Forms.TextBox();
            this.txtInHjalririaDt = new System.Windows.Forms.TextBox();
            this.txtQCNurse = new System.Windows.Forms.TextBox();
            this.txtIntern = new System.Windows.Forms.TextBox();
            this.txtDt = new System.Windows.Forms.TextBox();
            this.txtQCDt = new System.Windows.Forms.TextBox();
            this.txtSubDirectorDt = new System.Windows.Forms.TextBox();
            this.txtDirectorDt = new System.Windows.Forms.TextBox();
            this.gpbQuality = new System.Windows.Forms.GroupBox();
            this.rdbQuality3 = new System.Windows.Forms.RadioButton();
            this.rdbQuality2 = new System.Windows.Forms.RadioButton();
            this.rdbQuality1 = new System.Windows.Forms.RadioButton();
            this.lblQualityTitle = new System.Windows.Forms.Label();
            this.lblQCDateTitle = new System.Windows.Forms.Label();
            this.m_cmdQCNurse = new System.Windows.Forms.Button();
            this.m_cmdQCDt = new System.Windows.Forms.Button();
            this.m_cmdCoder = new System.Windows.Forms.Button();
            this.m_cmdIntern = new System.Windows.Forms.Button();
            this.m_cmdInHjalririaDt = new System.Windows.Forms.Button();
            this.m_grpAccordWithDiagnosisTitle = new System.Windows.Forms.GroupBox();
            this.txtAccordClinicWithPathology = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtAccordRadiateWithPathology = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtAccordBeforeOperationWithAfter = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtAccordInWithOut = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtAccordWithOutHjalriria = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblAccordWithOutHjalriria = new System.Windows.Forms.Label();
            this.lblAccordInWithOutTitle = new System.Windows.Forms.Label();
            this.lblAccordBeforeOperationWithAfterTitle = new System.Windows.Forms.Label();
            this.lblAccordClinicWithPathologyTitle = new System.Windows.Forms.Label();
            this.lblAccordRadiateWithPathologyTitle = new System.Windows.Forms.Label();
            this.m_cmdDt = new System.Windows.Forms.Button();
            this.lblSalveTitle = new System.Windows.Forms.Label();
            this.m_cmdSubDirectorDt = new System.Windows.Forms.Button();
            this.txtSalveTimes = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblTims2 = new System.Windows.Forms.Label();
            this.m_cmdDirectorDt = new System.Windows.Forms.Button();
            this.lblSuccessTitle = new System.Windows.Forms.Label();
            this.lblTimes3 = new System.Windows.Forms.Label();
            this.txtSalveSuccess = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtSensitive = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtInAgain = new jalmeDor.Base.Control.ctlRichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_rdbIn31Yes = new System.Windows.Forms.RadioButton();
            this.m_rdbIn31No = new System.Windows.Forms.RadioButton();
            this.label47 = new System.Windows.Forms.Label();
            this.gpbSensitive = new System.Windows.Forms.GroupBox();
            this.m_rdbYes = new System.Windows.Forms.RadioButton();
            this.m_rdbNo = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.m_txtPathologyDiagnosisID = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.m_txtICDofPathologicalDiagn = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.m_txtICDofScacheSource = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblPathologyDiagnosisTitle = new System.Windows.Forms.Label();
            this.txtPathologyDiagnosis = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtScacheSource = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblScacheSourceTitle = new System.Windows.Forms.Label();
            this.lblSensitivetitle = new System.Windows.Forms.Label();
            this.m_cboZYZBOutSeq = new System.Windows.Forms.ComboBox();
            this.label77 = new System.Windows.Forms.Label();
            this.txtMainDiagnosiszhongyi = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.txtICD_10OfMainzhongyi = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cboMainSeqZYIn = new System.Windows.Forms.ComboBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.txtzhuzhengICD = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cboMainSeqZYZZIn = new System.Windows.Forms.ComboBox();
            this.txtzhuzheng = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.m_cboZYZZOutSeq = new System.Windows.Forms.ComboBox();
            this.m_cboMainSeq = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.dgDiagnosis3 = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle3 = new System.Windows.Forms.DataGridTableStyle();
            this.m_dgtbOtherDia = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dgtbOtherDiaICD = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcOtherDiaResult = new System.Windows.Forms.DataGridTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cboMainInStateseq = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.txtZYOther = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.txtZYZLamt = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.txtZYBZLZHZamt = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.txtZYBZLAmt = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.txtOtherAmt2 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtSurgeonDisposableMaterialPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtZhongcaoyaoAmt = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtCheatDisposableMaterialPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtCheckDisposableMaterialPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtCytokinesPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtClottingPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtGlobulinPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtAlbuminsProductPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtAntimicrobialDrugPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtMedicinePay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtZYZJ = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtProprietaryChiMediPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.txtBloodPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.txtPathologicalDiagPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.txtLinchuangzhenduan = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtImageDiagPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtRecoveredPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtSurgeonPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtAnesthesia = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtSurgeonTreatPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtLabDiagPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtBZSS = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtZYTSTP = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtZYTSZL = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtZYGC = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtZYTN = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtZYZC = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtZYGS = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtZYZD = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtZYWZ = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtSelfPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtNormalServPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtNormalOprationPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtTotalAmt = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtPhysicalTherapyPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtNonSurgTreatPay = new jalmeDor.Base.Control.ctlRichTextBox();
            this.txtOtherAmt1 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lblTotalAmt = new System.Windows.Forms.Label();
            this.lblOtherAmt1 = new System.Windows.Forms.Label();
            this.txtNurseAmt = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblSelfPay = new System.Windows.Forms.Label();
            this.lblNurseAmt = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_txtICDofSubsidiaryDiagnosis = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtSubsidiaryDiagnosis = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_lblQueryTips = new System.Windows.Forms.Label();
            this.m_cmdCommit = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.m_timShowTips = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.m_pnlNewBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgOperation)).BeginInit();
            this.gpbLine3.SuspendLayout();
            this.m_grbSingleDiseaseType.SuspendLayout();
            this.gpbCorpseCheck.SuspendLayout();
            this.gpbBloodRh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgChangeDept2)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel48.SuspendLayout();
            this.panel47.SuspendLayout();
            this.panel46.SuspendLayout();
            this.panel45.SuspendLayout();
            this.panel44.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis3zhongyi)).BeginInit();
            this.gpbQuality.SuspendLayout();
            this.m_grpAccordWithDiagnosisTitle.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gpbSensitive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis3)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Controls.Add(this.m_cmdCommit);
            this.m_pnlNewBase.Controls.Add(this.m_txtSubsidiaryDiagnosis);
            this.m_pnlNewBase.Controls.Add(this.m_txtICDofSubsidiaryDiagnosis);
            this.m_pnlNewBase.Controls.Add(this.label8);
            this.m_pnlNewBase.Location = new System.Drawing.Point(4, 5);
            this.m_pnlNewBase.Size = new System.Drawing.Size(799, 60);
            this.m_pnlNewBase.Controls.SetChildIndex(this.label8, 0);
            this.m_pnlNewBase.Controls.SetChildIndex(this.m_txtICDofSubsidiaryDiagnosis, 0);
            this.m_pnlNewBase.Controls.SetChildIndex(this.m_txtSubsidiaryDiagnosis, 0);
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
            this.m_ctlEmrPatientInfo.Load += new System.EventHandler(this.m_ctlEmrPatientInfo_Load);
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
            this.lblIDCardTitle.TabIndex = 514;
            this.lblIDCardTitle.Text = "身份证号码:";
            // 
            // lblOccupationTitle
            // 
            this.lblOccupationTitle.AutoSize = true;
            this.lblOccupationTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOccupationTitle.Location = new System.Drawing.Point(538, 40);
            this.lblOccupationTitle.Name = "lblOccupationTitle";
            this.lblOccupationTitle.Size = new System.Drawing.Size(42, 14);
            this.lblOccupationTitle.TabIndex = 512;
            this.lblOccupationTitle.Text = "职业:";
            this.lblOccupationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNationTitle
            // 
            this.lblNationTitle.AutoSize = true;
            this.lblNationTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNationTitle.Location = new System.Drawing.Point(-2, 70);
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
            this.lblNationalityTitle.Location = new System.Drawing.Point(211, 40);
            this.lblNationalityTitle.Name = "lblNationalityTitle";
            this.lblNationalityTitle.Size = new System.Drawing.Size(49, 14);
            this.lblNationalityTitle.TabIndex = 508;
            this.lblNationalityTitle.Text = "国 家:";
            this.lblNationalityTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMarriedTitle
            // 
            this.lblMarriedTitle.AutoSize = true;
            this.lblMarriedTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMarriedTitle.Location = new System.Drawing.Point(132, 70);
            this.lblMarriedTitle.Name = "lblMarriedTitle";
            this.lblMarriedTitle.Size = new System.Drawing.Size(42, 14);
            this.lblMarriedTitle.TabIndex = 506;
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
            this.lblOfficeAddressTitle.Size = new System.Drawing.Size(112, 14);
            this.lblOfficeAddressTitle.TabIndex = 534;
            this.lblOfficeAddressTitle.Text = "工作单位及地址:";
            // 
            // lblOfficePhoneTitle
            // 
            this.lblOfficePhoneTitle.AutoSize = true;
            this.lblOfficePhoneTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblOfficePhoneTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOfficePhoneTitle.Location = new System.Drawing.Point(583, 8);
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
            this.lblHomeAddressTitle.Location = new System.Drawing.Point(3, 87);
            this.lblHomeAddressTitle.Name = "lblHomeAddressTitle";
            this.lblHomeAddressTitle.Size = new System.Drawing.Size(70, 14);
            this.lblHomeAddressTitle.TabIndex = 540;
            this.lblHomeAddressTitle.Text = "户口住址:";
            // 
            // lblOutHjalririaDateTitle
            // 
            this.lblOutHjalririaDateTitle.AutoSize = true;
            this.lblOutHjalririaDateTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutHjalririaDateTitle.Location = new System.Drawing.Point(0, 64);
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
            this.lblInHjalririaSetionTitle.TabIndex = 570;
            this.lblInHjalririaSetionTitle.Text = "入院科别:";
            // 
            // lblInSickRoomTitle
            // 
            this.lblInSickRoomTitle.AutoSize = true;
            this.lblInSickRoomTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInSickRoomTitle.Location = new System.Drawing.Point(226, 8);
            this.lblInSickRoomTitle.Name = "lblInSickRoomTitle";
            this.lblInSickRoomTitle.Size = new System.Drawing.Size(42, 14);
            this.lblInSickRoomTitle.TabIndex = 572;
            this.lblInSickRoomTitle.Text = "病床:";
            // 
            // lblInHjalririaDaysTitle
            // 
            this.lblInHjalririaDaysTitle.AutoSize = true;
            this.lblInHjalririaDaysTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInHjalririaDaysTitle.Location = new System.Drawing.Point(274, 64);
            this.lblInHjalririaDaysTitle.Name = "lblInHjalririaDaysTitle";
            this.lblInHjalririaDaysTitle.Size = new System.Drawing.Size(70, 14);
            this.lblInHjalririaDaysTitle.TabIndex = 579;
            this.lblInHjalririaDaysTitle.Text = "实际住院:";
            // 
            // lblOutSickRoomTitle
            // 
            this.lblOutSickRoomTitle.AutoSize = true;
            this.lblOutSickRoomTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutSickRoomTitle.Location = new System.Drawing.Point(226, 36);
            this.lblOutSickRoomTitle.Name = "lblOutSickRoomTitle";
            this.lblOutSickRoomTitle.Size = new System.Drawing.Size(42, 14);
            this.lblOutSickRoomTitle.TabIndex = 578;
            this.lblOutSickRoomTitle.Text = "病床:";
            // 
            // lblOutHjalririaSetionTitle
            // 
            this.lblOutHjalririaSetionTitle.AutoSize = true;
            this.lblOutHjalririaSetionTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutHjalririaSetionTitle.Location = new System.Drawing.Point(0, 36);
            this.lblOutHjalririaSetionTitle.Name = "lblOutHjalririaSetionTitle";
            this.lblOutHjalririaSetionTitle.Size = new System.Drawing.Size(70, 14);
            this.lblOutHjalririaSetionTitle.TabIndex = 576;
            this.lblOutHjalririaSetionTitle.Text = "出院科别:";
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDays.Location = new System.Drawing.Point(383, 65);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(21, 14);
            this.lblDays.TabIndex = 581;
            this.lblDays.Text = "天";
            // 
            // txtMainDiagnosis
            // 
            this.txtMainDiagnosis.AccessibleDescription = "出院诊断";
            this.txtMainDiagnosis.BackColor = System.Drawing.Color.White;
            this.txtMainDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMainDiagnosis.ForeColor = System.Drawing.Color.Black;
            this.txtMainDiagnosis.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMainDiagnosis.Location = new System.Drawing.Point(100, 181);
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
            this.txtMainDiagnosis.Size = new System.Drawing.Size(241, 24);
            this.txtMainDiagnosis.TabIndex = 0;
            this.txtMainDiagnosis.Text = "";
            this.txtMainDiagnosis.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.txtMainDiagnosis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosis_KeyDown);
            this.txtMainDiagnosis.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // lblConditionTitle
            // 
            this.lblConditionTitle.AutoSize = true;
            this.lblConditionTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConditionTitle.Location = new System.Drawing.Point(519, 186);
            this.lblConditionTitle.Name = "lblConditionTitle";
            this.lblConditionTitle.Size = new System.Drawing.Size(63, 14);
            this.lblConditionTitle.TabIndex = 619;
            this.lblConditionTitle.Text = "入院病情";
            // 
            // txtICD_10OfMain
            // 
            this.txtICD_10OfMain.AccessibleDescription = "ICD-10";
            this.txtICD_10OfMain.BackColor = System.Drawing.Color.White;
            this.txtICD_10OfMain.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtICD_10OfMain.ForeColor = System.Drawing.Color.Black;
            this.txtICD_10OfMain.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtICD_10OfMain.Location = new System.Drawing.Point(424, 183);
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
            this.txtICD_10OfMain.Size = new System.Drawing.Size(93, 24);
            this.txtICD_10OfMain.TabIndex = 3;
            this.txtICD_10OfMain.Text = "";
            this.txtICD_10OfMain.TextChanged += new System.EventHandler(this.txtICD_10OfMain_TextChanged);
            this.txtICD_10OfMain.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.txtICD_10OfMain.Leave += new System.EventHandler(this.QueryControls_Leave);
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
            this.dtgOperation.Size = new System.Drawing.Size(728, 479);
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
            this.m_dtcCutLevel.FormatInfo = null;
            this.m_dtcCutLevel.HeaderText = "切口愈合等级";
            this.m_dtcCutLevel.MappingName = "切口愈合等级";
            this.m_dtcCutLevel.Width = 75;
            // 
            // m_dtcAnaesthesiaMode
            // 
            this.m_dtcAnaesthesiaMode.Format = "";
            this.m_dtcAnaesthesiaMode.FormatInfo = null;
            this.m_dtcAnaesthesiaMode.HeaderText = "麻醉方式";
            this.m_dtcAnaesthesiaMode.MappingName = "麻醉方式";
            this.m_dtcAnaesthesiaMode.ReadOnly = true;
            this.m_dtcAnaesthesiaMode.Width = 120;
            // 
            // m_dtcAnaesthetist
            // 
            this.m_dtcAnaesthetist.Format = "";
            this.m_dtcAnaesthetist.FormatInfo = null;
            this.m_dtcAnaesthetist.HeaderText = "麻醉医师";
            this.m_dtcAnaesthetist.MappingName = "麻醉医师";
            this.m_dtcAnaesthetist.ReadOnly = true;
            this.m_dtcAnaesthetist.Width = 75;
            // 
            // gpbLine3
            // 
            this.gpbLine3.BackColor = System.Drawing.Color.White;
            this.gpbLine3.Controls.Add(this.m_cbxCp);
            this.gpbLine3.Controls.Add(this.label59);
            this.gpbLine3.Controls.Add(this.label58);
            this.gpbLine3.Controls.Add(this.txtCpICD10);
            this.gpbLine3.Controls.Add(this.txtCpName);
            this.gpbLine3.Controls.Add(this.label57);
            this.gpbLine3.Controls.Add(this.m_dtpCreateDate);
            this.gpbLine3.Controls.Add(this.label12);
            this.gpbLine3.Controls.Add(this.m_grbSingleDiseaseType);
            this.gpbLine3.Controls.Add(this.m_txtSign);
            this.gpbLine3.Controls.Add(this.m_cmdSign);
            this.gpbLine3.Controls.Add(this.txtNurseLevelII);
            this.gpbLine3.Controls.Add(this.txtLongDistanctConsultation);
            this.gpbLine3.Controls.Add(this.txtBloodType);
            this.gpbLine3.Controls.Add(this.txtNurseLevelI);
            this.gpbLine3.Controls.Add(this.lblSpecialNurse);
            this.gpbLine3.Controls.Add(this.lblICU);
            this.gpbLine3.Controls.Add(this.lblUnit26);
            this.gpbLine3.Controls.Add(this.txtSpecialNurse);
            this.gpbLine3.Controls.Add(this.lblUnit25);
            this.gpbLine3.Controls.Add(this.txtICU);
            this.gpbLine3.Controls.Add(this.lblLongDistanceConsultation);
            this.gpbLine3.Controls.Add(this.lblNurseLevelIII);
            this.gpbLine3.Controls.Add(this.lblNurseLevelI);
            this.gpbLine3.Controls.Add(this.lblUnit24);
            this.gpbLine3.Controls.Add(this.txtNurseLevelIII);
            this.gpbLine3.Controls.Add(this.lblUnit23);
            this.gpbLine3.Controls.Add(this.lblNurseLevelII);
            this.gpbLine3.Controls.Add(this.lblUnit22);
            this.gpbLine3.Controls.Add(this.lblUnit21);
            this.gpbLine3.Controls.Add(this.txtTOPLevel);
            this.gpbLine3.Controls.Add(this.lblNurseLevel);
            this.gpbLine3.Controls.Add(this.lblUnit20);
            this.gpbLine3.Controls.Add(this.lblUnit15);
            this.gpbLine3.Controls.Add(this.lblConsultation);
            this.gpbLine3.Controls.Add(this.txtConsultation);
            this.gpbLine3.Controls.Add(this.lblCorpseCheck);
            this.gpbLine3.Controls.Add(this.gpbCorpseCheck);
            this.gpbLine3.Controls.Add(this.label6);
            this.gpbLine3.Controls.Add(this.gpbBloodRh);
            this.gpbLine3.Controls.Add(this.lblBloodRh);
            this.gpbLine3.Controls.Add(this.lblBloodType);
            this.gpbLine3.Controls.Add(this.lblBloodTypeDesp);
            this.gpbLine3.Controls.Add(this.lblInsuranceDesp1);
            this.gpbLine3.Controls.Add(this.label18);
            this.gpbLine3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpbLine3.Location = new System.Drawing.Point(0, 227);
            this.gpbLine3.Name = "gpbLine3";
            this.gpbLine3.Size = new System.Drawing.Size(786, 299);
            this.gpbLine3.TabIndex = 29205;
            this.gpbLine3.TabStop = false;
            // 
            // m_cbxCp
            // 
            this.m_cbxCp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbxCp.FormattingEnabled = true;
            this.m_cbxCp.Items.AddRange(new object[] {
            "已执行",
            "变异退出",
            "不合符"});
            this.m_cbxCp.Location = new System.Drawing.Point(698, 140);
            this.m_cbxCp.Name = "m_cbxCp";
            this.m_cbxCp.Size = new System.Drawing.Size(55, 22);
            this.m_cbxCp.TabIndex = 10000106;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Location = new System.Drawing.Point(629, 145);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(63, 14);
            this.label59.TabIndex = 10000105;
            this.label59.Text = "执行情况";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Location = new System.Drawing.Point(446, 145);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(84, 14);
            this.label58.TabIndex = 10000104;
            this.label58.Text = "ICD10编码：";
            // 
            // txtCpICD10
            // 
            this.txtCpICD10.AccessibleDescription = "临床路径疾病名称";
            this.txtCpICD10.BackColor = System.Drawing.Color.White;
            this.txtCpICD10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCpICD10.ForeColor = System.Drawing.Color.Black;
            this.txtCpICD10.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCpICD10.Location = new System.Drawing.Point(530, 142);
            this.txtCpICD10.m_BlnIgnoreUserInfo = false;
            this.txtCpICD10.m_BlnPartControl = false;
            this.txtCpICD10.m_BlnReadOnly = false;
            this.txtCpICD10.m_BlnUnderLineDST = false;
            this.txtCpICD10.m_ClrDST = System.Drawing.Color.Red;
            this.txtCpICD10.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCpICD10.m_IntCanModifyTime = 6;
            this.txtCpICD10.m_IntPartControlLength = 0;
            this.txtCpICD10.m_IntPartControlStartIndex = 0;
            this.txtCpICD10.m_StrUserID = "";
            this.txtCpICD10.m_StrUserName = "";
            this.txtCpICD10.MaxLength = 8000;
            this.txtCpICD10.Multiline = false;
            this.txtCpICD10.Name = "txtCpICD10";
            this.txtCpICD10.Size = new System.Drawing.Size(93, 20);
            this.txtCpICD10.TabIndex = 10000103;
            this.txtCpICD10.Text = "";
            // 
            // txtCpName
            // 
            this.txtCpName.AccessibleDescription = "";
            this.txtCpName.BackColor = System.Drawing.Color.White;
            this.txtCpName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCpName.ForeColor = System.Drawing.Color.Black;
            this.txtCpName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCpName.Location = new System.Drawing.Point(139, 142);
            this.txtCpName.m_BlnIgnoreUserInfo = false;
            this.txtCpName.m_BlnPartControl = false;
            this.txtCpName.m_BlnReadOnly = false;
            this.txtCpName.m_BlnUnderLineDST = false;
            this.txtCpName.m_ClrDST = System.Drawing.Color.Red;
            this.txtCpName.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCpName.m_IntCanModifyTime = 6;
            this.txtCpName.m_IntPartControlLength = 0;
            this.txtCpName.m_IntPartControlStartIndex = 0;
            this.txtCpName.m_StrUserID = "";
            this.txtCpName.m_StrUserName = "";
            this.txtCpName.MaxLength = 8000;
            this.txtCpName.Multiline = false;
            this.txtCpName.Name = "txtCpName";
            this.txtCpName.Size = new System.Drawing.Size(303, 20);
            this.txtCpName.TabIndex = 10000102;
            this.txtCpName.Text = "";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(7, 145);
            this.label57.Name = "label57";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }

        #endregion
    }
}
