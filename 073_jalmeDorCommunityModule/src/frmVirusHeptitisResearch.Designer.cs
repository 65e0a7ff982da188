namespace jalmeDor.CommunityModule
{
    partial class frmVirusHeptitisResearch
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_txtListUnInoculate = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_pnlRadioButtons4_1b = new System.Windows.Forms.Panel();
            this.em_rdbInjection = new System.Windows.Forms.RadioButton();
            this.dm_rdbInjection = new System.Windows.Forms.RadioButton();
            this.cm_rdbInjection = new System.Windows.Forms.RadioButton();
            this.bm_rdbInjection = new System.Windows.Forms.RadioButton();
            this.am_rdbInjection = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons4_3 = new System.Windows.Forms.Panel();
            this.cm_rdbHasImmunity = new System.Windows.Forms.RadioButton();
            this.bm_rdbHasImmunity = new System.Windows.Forms.RadioButton();
            this.am_rdbHasImmunity = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons4_1a = new System.Windows.Forms.Panel();
            this.cm_rdbInoculate = new System.Windows.Forms.RadioButton();
            this.bm_rdbInoculate = new System.Windows.Forms.RadioButton();
            this.am_rdbInoculate = new System.Windows.Forms.RadioButton();
            this.m_dtpSecInjection = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpThrInjection = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpFirInjection = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_dtpBirthDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtListMarriage = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListCareer = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListNation = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListCulture = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListAddType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListSex = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtPatientName = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_plnRadioButtons2_2 = new System.Windows.Forms.Panel();
            this.am_rdbSecYes = new System.Windows.Forms.RadioButton();
            this.bm_rdbSecNo = new System.Windows.Forms.RadioButton();
            this.m_txtListReportType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtDiseaseNo = new System.Windows.Forms.TextBox();
            this.m_pnlRadioButtons1_4 = new System.Windows.Forms.Panel();
            this.dm_rdbProvinceLever = new System.Windows.Forms.RadioButton();
            this.cm_rdbCityLever = new System.Windows.Forms.RadioButton();
            this.bm_rdbCountyLever = new System.Windows.Forms.RadioButton();
            this.am_rdbTownLever = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons1_3 = new System.Windows.Forms.Panel();
            this.bm_rdbTreament = new System.Windows.Forms.RadioButton();
            this.am_rdbIllControl = new System.Windows.Forms.RadioButton();
            this.m_txtAreaNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtAFP = new System.Windows.Forms.TextBox();
            this.m_txtALT = new System.Windows.Forms.TextBox();
            this.m_pnlRadioButtons5_4h = new System.Windows.Forms.Panel();
            this.bm_rdbSplenicNo = new System.Windows.Forms.RadioButton();
            this.am_rdbSplenicYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_4f = new System.Windows.Forms.Panel();
            this.bm_rdbIcterusNo = new System.Windows.Forms.RadioButton();
            this.am_rdbIcterusYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_4d = new System.Windows.Forms.Panel();
            this.bm_rdbCheesedNo = new System.Windows.Forms.RadioButton();
            this.am_rdbCheesedYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_4b = new System.Windows.Forms.Panel();
            this.bm_rdbInappetenceNo = new System.Windows.Forms.RadioButton();
            this.am_rdbInappetenceYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_4i = new System.Windows.Forms.Panel();
            this.bm_rdbPortalveinNo = new System.Windows.Forms.RadioButton();
            this.am_rdbPortalveinYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_5c = new System.Windows.Forms.Panel();
            this.cm_rdbAGUnknow = new System.Windows.Forms.RadioButton();
            this.bm_rdbAGInversion = new System.Windows.Forms.RadioButton();
            this.am_rdbAGNormal = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_5f = new System.Windows.Forms.Panel();
            this.cm_rdbVideoUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbVideoNo = new System.Windows.Forms.RadioButton();
            this.am_rdbVideoYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_6b = new System.Windows.Forms.Panel();
            this.cm_rdbExceedUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbExceedNo = new System.Windows.Forms.RadioButton();
            this.am_rdbExceedYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_6h = new System.Windows.Forms.Panel();
            this.cm_rdbHBVDNAUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbHBVDNANo = new System.Windows.Forms.RadioButton();
            this.am_rdbHBVDNAYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_6f = new System.Windows.Forms.Panel();
            this.cm_rdbHBcUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbHBcNo = new System.Windows.Forms.RadioButton();
            this.am_rdbHBcYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_6d = new System.Windows.Forms.Panel();
            this.cm_rdbHBeAgUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbHBeAgNo = new System.Windows.Forms.RadioButton();
            this.am_rdbHBeAgYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_6i = new System.Windows.Forms.Panel();
            this.cm_rdbHAVIgMUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbHAVIgMNo = new System.Windows.Forms.RadioButton();
            this.am_rdbHAVIgMYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_6g = new System.Windows.Forms.Panel();
            this.cm_rdbHBcIgMUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbHBcIgMNo = new System.Windows.Forms.RadioButton();
            this.am_rdbHBcIgMYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_6e = new System.Windows.Forms.Panel();
            this.cm_rdbHBeUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbHBeNo = new System.Windows.Forms.RadioButton();
            this.am_rdbHBeYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_6c = new System.Windows.Forms.Panel();
            this.cm_rdbHBsUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbHBsNo = new System.Windows.Forms.RadioButton();
            this.am_rdbHBsYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_6a = new System.Windows.Forms.Panel();
            this.cm_rdbHBsAgUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbHBsAgNo = new System.Windows.Forms.RadioButton();
            this.am_rdbHBsAgYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_5d = new System.Windows.Forms.Panel();
            this.cm_rdbGlobulinUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbGlobulinNo = new System.Windows.Forms.RadioButton();
            this.am_rdbGlobulinYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_5b = new System.Windows.Forms.Panel();
            this.cm_rdbAlbuminUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbAlbuminNo = new System.Windows.Forms.RadioButton();
            this.am_rdbAlbuminYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_4g = new System.Windows.Forms.Panel();
            this.bm_rdbSpideryNo = new System.Windows.Forms.RadioButton();
            this.am_rdbSpideryYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_4e = new System.Windows.Forms.Panel();
            this.bm_rdbLiverishNo = new System.Windows.Forms.RadioButton();
            this.am_rdbLiverishYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_4c = new System.Windows.Forms.Panel();
            this.bm_rdbNaupathiaNo = new System.Windows.Forms.RadioButton();
            this.am_rdbNaupathiaYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons5_4a = new System.Windows.Forms.Panel();
            this.bm_rdbTirednessNo = new System.Windows.Forms.RadioButton();
            this.am_rdbTirednessYes = new System.Windows.Forms.RadioButton();
            this.m_txtListDiagUnit = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListDiagnose = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpStatDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label24 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.m_txtListExaminanter = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListChker = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpCheckDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtChecker = new System.Windows.Forms.TextBox();
            this.m_txtOther = new System.Windows.Forms.TextBox();
            this.m_pnlRadioButtons6_2c = new System.Windows.Forms.Panel();
            this.bm_rdbMateNo = new System.Windows.Forms.RadioButton();
            this.am_rdbMateYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_2e = new System.Windows.Forms.Panel();
            this.bm_rdbFraternalNo = new System.Windows.Forms.RadioButton();
            this.am_rdbFraternalYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_2b = new System.Windows.Forms.Panel();
            this.bm_rdbFatherNo = new System.Windows.Forms.RadioButton();
            this.am_rdbFatherYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_2d = new System.Windows.Forms.Panel();
            this.bm_rdbChildNo = new System.Windows.Forms.RadioButton();
            this.am_rdbChildYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_2a = new System.Windows.Forms.Panel();
            this.bm_rdbMotherNo = new System.Windows.Forms.RadioButton();
            this.am_rdbMotherYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_4 = new System.Windows.Forms.Panel();
            this.cm_rdbShaverUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbShaverNo = new System.Windows.Forms.RadioButton();
            this.am_rdbShaverYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_3 = new System.Windows.Forms.Panel();
            this.cm_rdbToothbrushUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbToothbrushNo = new System.Windows.Forms.RadioButton();
            this.am_rdbToothbrushYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_6h = new System.Windows.Forms.Panel();
            this.bm_rdbBeautyNo = new System.Windows.Forms.RadioButton();
            this.am_rdbBeautyYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_6f = new System.Windows.Forms.Panel();
            this.cm_rdbAcupunctureUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbAcupunctureNo = new System.Windows.Forms.RadioButton();
            this.am_rdbAcupunctureYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_6d = new System.Windows.Forms.Panel();
            this.cm_rdbTransfuseUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbTransfuseNo = new System.Windows.Forms.RadioButton();
            this.am_rdbTransfuseYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_6j = new System.Windows.Forms.Panel();
            this.cm_rdbBathUsual = new System.Windows.Forms.RadioButton();
            this.bm_rdbBathSometime = new System.Windows.Forms.RadioButton();
            this.am_rdbBathNo = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_6i = new System.Windows.Forms.Panel();
            this.cm_rdbHaircutUsual = new System.Windows.Forms.RadioButton();
            this.bm_rdbHaircutSometime = new System.Windows.Forms.RadioButton();
            this.am_rdbHaircutNo = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_6g = new System.Windows.Forms.Panel();
            this.cm_rdbInjectorUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbInjectorNo = new System.Windows.Forms.RadioButton();
            this.am_rdbInjectorYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_6e = new System.Windows.Forms.Panel();
            this.cm_rdbDonorUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbDonorNo = new System.Windows.Forms.RadioButton();
            this.am_rdbDonorYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_6c = new System.Windows.Forms.Panel();
            this.cm_rdbEndoscopicUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbEndoscopicNo = new System.Windows.Forms.RadioButton();
            this.am_rdbEndoscopicYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_6b = new System.Windows.Forms.Panel();
            this.cm_rdbMouthUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbMouthNo = new System.Windows.Forms.RadioButton();
            this.am_rdbMouthYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_6a = new System.Windows.Forms.Panel();
            this.cm_rdbSurgeryUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbSurgeryNo = new System.Windows.Forms.RadioButton();
            this.am_rdbSurgeryYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_5 = new System.Windows.Forms.Panel();
            this.cm_rdbFellowUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbFellowNo = new System.Windows.Forms.RadioButton();
            this.am_rdbFellowYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons6_1 = new System.Windows.Forms.Panel();
            this.cm_rdbHasLiverishUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbHasLiverishNo = new System.Windows.Forms.RadioButton();
            this.am_rdbHasLiverishYes = new System.Windows.Forms.RadioButton();
            this.label60 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.m_txtListLastType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_pnlRadioButtons7_4c = new System.Windows.Forms.Panel();
            this.cm_rdbCityHAVIgMUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbCityHAVIgMNo = new System.Windows.Forms.RadioButton();
            this.am_rdbCityHAVIgMYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons7_4b = new System.Windows.Forms.Panel();
            this.cm_rdbCityHBcIgMUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbCityHBcIgMNo = new System.Windows.Forms.RadioButton();
            this.am_rdbCityHBcIgMYes = new System.Windows.Forms.RadioButton();
            this.m_pnlRadioButtons7_4a = new System.Windows.Forms.Panel();
            this.cm_rdbCityHBsAgUn = new System.Windows.Forms.RadioButton();
            this.bm_rdbCityHBsAgNo = new System.Windows.Forms.RadioButton();
            this.am_rdbCityHBsAgYes = new System.Windows.Forms.RadioButton();
            this.m_dtpJerqueDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpDeliverDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpSamplingDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label85 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.m_pnlRadioButtons4_1b.SuspendLayout();
            this.m_pnlRadioButtons4_3.SuspendLayout();
            this.m_pnlRadioButtons4_1a.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_plnRadioButtons2_2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_pnlRadioButtons1_4.SuspendLayout();
            this.m_pnlRadioButtons1_3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.m_pnlRadioButtons5_4h.SuspendLayout();
            this.m_pnlRadioButtons5_4f.SuspendLayout();
            this.m_pnlRadioButtons5_4d.SuspendLayout();
            this.m_pnlRadioButtons5_4b.SuspendLayout();
            this.m_pnlRadioButtons5_4i.SuspendLayout();
            this.m_pnlRadioButtons5_5c.SuspendLayout();
            this.m_pnlRadioButtons5_5f.SuspendLayout();
            this.m_pnlRadioButtons5_6b.SuspendLayout();
            this.m_pnlRadioButtons5_6h.SuspendLayout();
            this.m_pnlRadioButtons5_6f.SuspendLayout();
            this.m_pnlRadioButtons5_6d.SuspendLayout();
            this.m_pnlRadioButtons5_6i.SuspendLayout();
            this.m_pnlRadioButtons5_6g.SuspendLayout();
            this.m_pnlRadioButtons5_6e.SuspendLayout();
            this.m_pnlRadioButtons5_6c.SuspendLayout();
            this.m_pnlRadioButtons5_6a.SuspendLayout();
            this.m_pnlRadioButtons5_5d.SuspendLayout();
            this.m_pnlRadioButtons5_5b.SuspendLayout();
            this.m_pnlRadioButtons5_4g.SuspendLayout();
            this.m_pnlRadioButtons5_4e.SuspendLayout();
            this.m_pnlRadioButtons5_4c.SuspendLayout();
            this.m_pnlRadioButtons5_4a.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.m_pnlRadioButtons6_2c.SuspendLayout();
            this.m_pnlRadioButtons6_2e.SuspendLayout();
            this.m_pnlRadioButtons6_2b.SuspendLayout();
            this.m_pnlRadioButtons6_2d.SuspendLayout();
            this.m_pnlRadioButtons6_2a.SuspendLayout();
            this.m_pnlRadioButtons6_4.SuspendLayout();
            this.m_pnlRadioButtons6_3.SuspendLayout();
            this.m_pnlRadioButtons6_6h.SuspendLayout();
            this.m_pnlRadioButtons6_6f.SuspendLayout();
            this.m_pnlRadioButtons6_6d.SuspendLayout();
            this.m_pnlRadioButtons6_6j.SuspendLayout();
            this.m_pnlRadioButtons6_6i.SuspendLayout();
            this.m_pnlRadioButtons6_6g.SuspendLayout();
            this.m_pnlRadioButtons6_6e.SuspendLayout();
            this.m_pnlRadioButtons6_6c.SuspendLayout();
            this.m_pnlRadioButtons6_6b.SuspendLayout();
            this.m_pnlRadioButtons6_6a.SuspendLayout();
            this.m_pnlRadioButtons6_5.SuspendLayout();
            this.m_pnlRadioButtons6_1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.m_pnlRadioButtons7_4c.SuspendLayout();
            this.m_pnlRadioButtons7_4b.SuspendLayout();
            this.m_pnlRadioButtons7_4a.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl1.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.tabControl1.Size = new System.Drawing.Size(845, 658);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabControl1.UnSelectItemFontColor = System.Drawing.Color.White;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(837, 628);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "第一页";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.m_txtListUnInoculate);
            this.groupBox4.Controls.Add(this.m_pnlRadioButtons4_1b);
            this.groupBox4.Controls.Add(this.m_pnlRadioButtons4_3);
            this.groupBox4.Controls.Add(this.m_pnlRadioButtons4_1a);
            this.groupBox4.Controls.Add(this.m_dtpSecInjection);
            this.groupBox4.Controls.Add(this.m_dtpThrInjection);
            this.groupBox4.Controls.Add(this.m_dtpFirInjection);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.Desktop;
            this.groupBox4.Location = new System.Drawing.Point(9, 381);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(817, 240);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "四、免疫史";
            // 
            // m_txtListUnInoculate
            // 
            this.m_txtListUnInoculate.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.findByListViewSource;
            this.m_txtListUnInoculate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtListUnInoculate.Location = new System.Drawing.Point(322, 164);
            this.m_txtListUnInoculate.m_blnFocuseShow = true;
            this.m_txtListUnInoculate.m_blnIsReGetData = false;
            this.m_txtListUnInoculate.m_blnPagination = false;
            this.m_txtListUnInoculate.m_BlnSendTabSelectOK = true;
            this.m_txtListUnInoculate.m_dtbDataSourse = null;
            this.m_txtListUnInoculate.m_intDelayTime = 300;
            this.m_txtListUnInoculate.m_intPageRows = 10;
            this.m_txtListUnInoculate.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.right;
            this.m_txtListUnInoculate.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtListUnInoculate.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListUnInoculate.m_strSaveField = "dictseqid_chr";
            this.m_txtListUnInoculate.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListUnInoculate.m_strSQL = null;
            this.m_txtListUnInoculate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListUnInoculate.Name = "m_txtListUnInoculate";
            this.m_txtListUnInoculate.Size = new System.Drawing.Size(194, 26);
            this.m_txtListUnInoculate.TabIndex = 5;
            this.m_txtListUnInoculate.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListUnInoculate_GetListDataSource);
            // 
            // m_pnlRadioButtons4_1b
            // 
            this.m_pnlRadioButtons4_1b.Controls.Add(this.em_rdbInjection);
            this.m_pnlRadioButtons4_1b.Controls.Add(this.dm_rdbInjection);
            this.m_pnlRadioButtons4_1b.Controls.Add(this.cm_rdbInjection);
            this.m_pnlRadioButtons4_1b.Controls.Add(this.bm_rdbInjection);
            this.m_pnlRadioButtons4_1b.Controls.Add(this.am_rdbInjection);
            this.m_pnlRadioButtons4_1b.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons4_1b.Location = new System.Drawing.Point(295, 54);
            this.m_pnlRadioButtons4_1b.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons4_1b.Name = "m_pnlRadioButtons4_1b";
            this.m_pnlRadioButtons4_1b.Size = new System.Drawing.Size(410, 40);
            this.m_pnlRadioButtons4_1b.TabIndex = 1;
            // 
            // em_rdbInjection
            // 
            this.em_rdbInjection.AutoSize = true;
            this.em_rdbInjection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.em_rdbInjection.Location = new System.Drawing.Point(326, 9);
            this.em_rdbInjection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.em_rdbInjection.Name = "em_rdbInjection";
            this.em_rdbInjection.Size = new System.Drawing.Size(68, 24);
            this.em_rdbInjection.TabIndex = 4;
            this.em_rdbInjection.Text = "记不清";
            this.em_rdbInjection.UseVisualStyleBackColor = true;
            // 
            // dm_rdbInjection
            // 
            this.dm_rdbInjection.AutoSize = true;
            this.dm_rdbInjection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dm_rdbInjection.Location = new System.Drawing.Point(222, 9);
            this.dm_rdbInjection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dm_rdbInjection.Name = "dm_rdbInjection";
            this.dm_rdbInjection.Size = new System.Drawing.Size(76, 24);
            this.dm_rdbInjection.TabIndex = 3;
            this.dm_rdbInjection.Text = "超过3针";
            this.dm_rdbInjection.UseVisualStyleBackColor = true;
            // 
            // cm_rdbInjection
            // 
            this.cm_rdbInjection.AutoSize = true;
            this.cm_rdbInjection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbInjection.Location = new System.Drawing.Point(150, 9);
            this.cm_rdbInjection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbInjection.Name = "cm_rdbInjection";
            this.cm_rdbInjection.Size = new System.Drawing.Size(48, 24);
            this.cm_rdbInjection.TabIndex = 2;
            this.cm_rdbInjection.Text = "3针";
            this.cm_rdbInjection.UseVisualStyleBackColor = true;
            // 
            // bm_rdbInjection
            // 
            this.bm_rdbInjection.AutoSize = true;
            this.bm_rdbInjection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbInjection.Location = new System.Drawing.Point(78, 9);
            this.bm_rdbInjection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbInjection.Name = "bm_rdbInjection";
            this.bm_rdbInjection.Size = new System.Drawing.Size(48, 24);
            this.bm_rdbInjection.TabIndex = 1;
            this.bm_rdbInjection.Text = "2针";
            this.bm_rdbInjection.UseVisualStyleBackColor = true;
            // 
            // am_rdbInjection
            // 
            this.am_rdbInjection.AutoSize = true;
            this.am_rdbInjection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbInjection.Location = new System.Drawing.Point(6, 9);
            this.am_rdbInjection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbInjection.Name = "am_rdbInjection";
            this.am_rdbInjection.Size = new System.Drawing.Size(48, 24);
            this.am_rdbInjection.TabIndex = 0;
            this.am_rdbInjection.Text = "1针";
            this.am_rdbInjection.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons4_3
            // 
            this.m_pnlRadioButtons4_3.Controls.Add(this.cm_rdbHasImmunity);
            this.m_pnlRadioButtons4_3.Controls.Add(this.bm_rdbHasImmunity);
            this.m_pnlRadioButtons4_3.Controls.Add(this.am_rdbHasImmunity);
            this.m_pnlRadioButtons4_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons4_3.Location = new System.Drawing.Point(318, 190);
            this.m_pnlRadioButtons4_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons4_3.Name = "m_pnlRadioButtons4_3";
            this.m_pnlRadioButtons4_3.Size = new System.Drawing.Size(359, 40);
            this.m_pnlRadioButtons4_3.TabIndex = 6;
            // 
            // cm_rdbHasImmunity
            // 
            this.cm_rdbHasImmunity.AutoSize = true;
            this.cm_rdbHasImmunity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbHasImmunity.Location = new System.Drawing.Point(256, 9);
            this.cm_rdbHasImmunity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbHasImmunity.Name = "cm_rdbHasImmunity";
            this.cm_rdbHasImmunity.Size = new System.Drawing.Size(68, 24);
            this.cm_rdbHasImmunity.TabIndex = 2;
            this.cm_rdbHasImmunity.Text = "记不清";
            this.cm_rdbHasImmunity.UseVisualStyleBackColor = true;
            // 
            // bm_rdbHasImmunity
            // 
            this.bm_rdbHasImmunity.AutoSize = true;
            this.bm_rdbHasImmunity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbHasImmunity.Location = new System.Drawing.Point(147, 9);
            this.bm_rdbHasImmunity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbHasImmunity.Name = "bm_rdbHasImmunity";
            this.bm_rdbHasImmunity.Size = new System.Drawing.Size(68, 24);
            this.bm_rdbHasImmunity.TabIndex = 1;
            this.bm_rdbHasImmunity.Text = "接种过";
            this.bm_rdbHasImmunity.UseVisualStyleBackColor = true;
            // 
            // am_rdbHasImmunity
            // 
            this.am_rdbHasImmunity.AutoSize = true;
            this.am_rdbHasImmunity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbHasImmunity.Location = new System.Drawing.Point(7, 9);
            this.am_rdbHasImmunity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbHasImmunity.Name = "am_rdbHasImmunity";
            this.am_rdbHasImmunity.Size = new System.Drawing.Size(96, 24);
            this.am_rdbHasImmunity.TabIndex = 0;
            this.am_rdbHasImmunity.Text = "从未接种过";
            this.am_rdbHasImmunity.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons4_1a
            // 
            this.m_pnlRadioButtons4_1a.Controls.Add(this.cm_rdbInoculate);
            this.m_pnlRadioButtons4_1a.Controls.Add(this.bm_rdbInoculate);
            this.m_pnlRadioButtons4_1a.Controls.Add(this.am_rdbInoculate);
            this.m_pnlRadioButtons4_1a.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons4_1a.Location = new System.Drawing.Point(295, 17);
            this.m_pnlRadioButtons4_1a.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons4_1a.Name = "m_pnlRadioButtons4_1a";
            this.m_pnlRadioButtons4_1a.Size = new System.Drawing.Size(359, 40);
            this.m_pnlRadioButtons4_1a.TabIndex = 0;
            // 
            // cm_rdbInoculate
            // 
            this.cm_rdbInoculate.AutoSize = true;
            this.cm_rdbInoculate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbInoculate.Location = new System.Drawing.Point(256, 7);
            this.cm_rdbInoculate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbInoculate.Name = "cm_rdbInoculate";
            this.cm_rdbInoculate.Size = new System.Drawing.Size(68, 24);
            this.cm_rdbInoculate.TabIndex = 2;
            this.cm_rdbInoculate.Text = "记不清";
            this.cm_rdbInoculate.UseVisualStyleBackColor = true;
            this.cm_rdbInoculate.CheckedChanged += new System.EventHandler(this.am_rdbInoculate_CheckedChanged);
            // 
            // bm_rdbInoculate
            // 
            this.bm_rdbInoculate.AutoSize = true;
            this.bm_rdbInoculate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbInoculate.Location = new System.Drawing.Point(147, 7);
            this.bm_rdbInoculate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbInoculate.Name = "bm_rdbInoculate";
            this.bm_rdbInoculate.Size = new System.Drawing.Size(68, 24);
            this.bm_rdbInoculate.TabIndex = 1;
            this.bm_rdbInoculate.Text = "接种过";
            this.bm_rdbInoculate.UseVisualStyleBackColor = true;
            this.bm_rdbInoculate.CheckedChanged += new System.EventHandler(this.am_rdbInoculate_CheckedChanged);
            // 
            // am_rdbInoculate
            // 
            this.am_rdbInoculate.AutoSize = true;
            this.am_rdbInoculate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbInoculate.Location = new System.Drawing.Point(7, 7);
            this.am_rdbInoculate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbInoculate.Name = "am_rdbInoculate";
            this.am_rdbInoculate.Size = new System.Drawing.Size(96, 24);
            this.am_rdbInoculate.TabIndex = 0;
            this.am_rdbInoculate.Text = "从未接种过";
            this.am_rdbInoculate.UseVisualStyleBackColor = true;
            this.am_rdbInoculate.CheckedChanged += new System.EventHandler(this.am_rdbInoculate_CheckedChanged);
            // 
            // m_dtpSecInjection
            // 
            this.m_dtpSecInjection.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpSecInjection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpSecInjection.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpSecInjection.Location = new System.Drawing.Point(123, 132);
            this.m_dtpSecInjection.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.EnmDateFormat_CHSState;
            this.m_dtpSecInjection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpSecInjection.Mask = "0000年90月90日";
            this.m_dtpSecInjection.Name = "m_dtpSecInjection";
            this.m_dtpSecInjection.Size = new System.Drawing.Size(194, 26);
            this.m_dtpSecInjection.TabIndex = 3;
            this.m_dtpSecInjection.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpThrInjection
            // 
            this.m_dtpThrInjection.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpThrInjection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpThrInjection.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpThrInjection.Location = new System.Drawing.Point(512, 132);
            this.m_dtpThrInjection.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.EnmDateFormat_CHSState;
            this.m_dtpThrInjection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpThrInjection.Mask = "0000年90月90日";
            this.m_dtpThrInjection.Name = "m_dtpThrInjection";
            this.m_dtpThrInjection.Size = new System.Drawing.Size(194, 26);
            this.m_dtpThrInjection.TabIndex = 4;
            this.m_dtpThrInjection.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpFirInjection
            // 
            this.m_dtpFirInjection.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpFirInjection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpFirInjection.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpFirInjection.Location = new System.Drawing.Point(512, 100);
            this.m_dtpFirInjection.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.EnmDateFormat_CHSState;
            this.m_dtpFirInjection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpFirInjection.Mask = "0000年90月90日";
            this.m_dtpFirInjection.Name = "m_dtpFirInjection";
            this.m_dtpFirInjection.Size = new System.Drawing.Size(194, 26);
            this.m_dtpFirInjection.TabIndex = 2;
            this.m_dtpFirInjection.ValidatingType = typeof(System.DateTime);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(18, 200);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(250, 20);
            this.label22.TabIndex = 5;
            this.label22.Text = "*3、你是否接种过乙型肝炎免疫球蛋白:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label21.Location = new System.Drawing.Point(18, 167);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(264, 20);
            this.label21.TabIndex = 5;
            this.label21.Text = "*2、如未接种过乙肝疫苗，未接种的原因:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(19, 99);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(247, 20);
            this.label17.TabIndex = 5;
            this.label17.Text = "*1.3、如有接种记录，请填写接种时间:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(19, 64);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(247, 20);
            this.label16.TabIndex = 5;
            this.label16.Text = "*1.2、如接种过乙肝疫苗，打过几针？:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(19, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(205, 20);
            this.label15.TabIndex = 5;
            this.label15.Text = "*1.1、你曾接种过乙肝疫苗吗？:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Location = new System.Drawing.Point(35, 135);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(76, 20);
            this.label20.TabIndex = 5;
            this.label20.Text = "第　2　针:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Location = new System.Drawing.Point(417, 135);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(76, 20);
            this.label19.TabIndex = 5;
            this.label19.Text = "第　3　针:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(417, 105);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(76, 20);
            this.label18.TabIndex = 5;
            this.label18.Text = "第　1　针:";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.m_dtpBirthDat);
            this.groupBox3.Controls.Add(this.m_txtListMarriage);
            this.groupBox3.Controls.Add(this.m_txtListCareer);
            this.groupBox3.Controls.Add(this.m_txtListNation);
            this.groupBox3.Controls.Add(this.m_txtListCulture);
            this.groupBox3.Controls.Add(this.m_txtListAddType);
            this.groupBox3.Controls.Add(this.m_txtListSex);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.m_txtPatientName);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.Desktop;
            this.groupBox3.Location = new System.Drawing.Point(9, 224);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(817, 155);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "三、患者基本情况";
            // 
            // m_dtpBirthDat
            // 
            this.m_dtpBirthDat.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpBirthDat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpBirthDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpBirthDat.Location = new System.Drawing.Point(129, 52);
            this.m_dtpBirthDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.EnmDateFormat_CHSState;
            this.m_dtpBirthDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpBirthDat.Mask = "0000年90月90日";
            this.m_dtpBirthDat.Name = "m_dtpBirthDat";
            this.m_dtpBirthDat.Size = new System.Drawing.Size(194, 26);
            this.m_dtpBirthDat.TabIndex = 2;
            this.m_dtpBirthDat.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtListMarriage
            // 
            this.m_txtListMarriage.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.findByListViewSource;
            this.m_txtListMarriage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtListMarriage.Location = new System.Drawing.Point(511, 117);
            this.m_txtListMarriage.m_blnFocuseShow = true;
            this.m_txtListMarriage.m_blnIsReGetData = false;
            this.m_txtListMarriage.m_blnPagination = false;
            this.m_txtListMarriage.m_BlnSendTabSelectOK = true;
            this.m_txtListMarriage.m_dtbDataSourse = null;
            this.m_txtListMarriage.m_intDelayTime = 300;
            this.m_txtListMarriage.m_intPageRows = 10;
            this.m_txtListMarriage.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.left;
            this.m_txtListMarriage.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtListMarriage.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListMarriage.m_strSaveField = "dictseqid_chr";
            this.m_txtListMarriage.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListMarriage.m_strSQL = null;
            this.m_txtListMarriage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListMarriage.MaxLength = 10;
            this.m_txtListMarriage.Name = "m_txtListMarriage";
            this.m_txtListMarriage.Size = new System.Drawing.Size(194, 26);
            this.m_txtListMarriage.TabIndex = 7;
            this.m_txtListMarriage.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListMarriage_GetListDataSource);
            // 
            // m_txtListCareer
            // 
            this.m_txtListCareer.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.findByListViewSource;
            this.m_txtListCareer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtListCareer.Location = new System.Drawing.Point(511, 84);
            this.m_txtListCareer.m_blnFocuseShow = true;
            this.m_txtListCareer.m_blnIsReGetData = false;
            this.m_txtListCareer.m_blnPagination = false;
            this.m_txtListCareer.m_BlnSendTabSelectOK = true;
            this.m_txtListCareer.m_dtbDataSourse = null;
            this.m_txtListCareer.m_intDelayTime = 300;
            this.m_txtListCareer.m_intPageRows = 10;
            this.m_txtListCareer.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.left;
            this.m_txtListCareer.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtListCareer.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtListCareer.m_strSaveField = "dictseqid_chr";
            this.m_txtListCareer.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListCareer.m_strSQL = null;
            this.m_txtListCareer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListCareer.MaxLength = 10;
            this.m_txtListCareer.Name = "m_txtListCareer";
            this.m_txtListCareer.Size = new System.Drawing.Size(194, 26);
            this.m_txtListCareer.TabIndex = 5;
            this.m_txtListCareer.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCareer_GetListDataSource);
            // 
            // m_txtListNation
            // 
            this.m_txtListNation.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.findByListViewSource;
            this.m_txtListNation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtListNation.Location = new System.Drawing.Point(511, 52);
            this.m_txtListNation.m_blnFocuseShow = true;
            this.m_txtListNation.m_blnIsReGetData = false;
            this.m_txtListNation.m_blnPagination = false;
            this.m_txtListNation.m_BlnSendTabSelectOK = true;
            this.m_txtListNation.m_dtbDataSourse = null;
            this.m_txtListNation.m_intDelayTime = 300;
            this.m_txtListNation.m_intPageRows = 10;
            this.m_txtListNation.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.left;
            this.m_txtListNation.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtListNation.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtListNation.m_strSaveField = "dictseqid_chr";
            this.m_txtListNation.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListNation.m_strSQL = null;
            this.m_txtListNation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListNation.MaxLength = 10;
            this.m_txtListNation.Name = "m_txtListNation";
            this.m_txtListNation.Size = new System.Drawing.Size(194, 26);
            this.m_txtListNation.TabIndex = 3;
            this.m_txtListNation.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListNation_GetListDataSource);
            // 
            // m_txtListCulture
            // 
            this.m_txtListCulture.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.findByListViewSource;
            this.m_txtListCulture.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtListCulture.Location = new System.Drawing.Point(129, 117);
            this.m_txtListCulture.m_blnFocuseShow = true;
            this.m_txtListCulture.m_blnIsReGetData = false;
            this.m_txtListCulture.m_blnPagination = false;
            this.m_txtListCulture.m_BlnSendTabSelectOK = true;
            this.m_txtListCulture.m_dtbDataSourse = null;
            this.m_txtListCulture.m_intDelayTime = 300;
            this.m_txtListCulture.m_intPageRows = 10;
            this.m_txtListCulture.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.left;
            this.m_txtListCulture.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtListCulture.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListCulture.m_strSaveField = "dictseqid_chr";
            this.m_txtListCulture.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListCulture.m_strSQL = null;
            this.m_txtListCulture.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListCulture.MaxLength = 10;
            this.m_txtListCulture.Name = "m_txtListCulture";
            this.m_txtListCulture.Size = new System.Drawing.Size(194, 26);
            this.m_txtListCulture.TabIndex = 6;
            this.m_txtListCulture.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCulture_GetListDataSource);
            // 
            // m_txtListAddType
            // 
            this.m_txtListAddType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.findByListViewSource;
            this.m_txtListAddType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtListAddType.Location = new System.Drawing.Point(129, 84);
            this.m_txtListAddType.m_blnFocuseShow = true;
            this.m_txtListAddType.m_blnIsReGetData = false;
            this.m_txtListAddType.m_blnPagination = false;
            this.m_txtListAddType.m_BlnSendTabSelectOK = true;
            this.m_txtListAddType.m_dtbDataSourse = null;
            this.m_txtListAddType.m_intDelayTime = 300;
            this.m_txtListAddType.m_intPageRows = 10;
            this.m_txtListAddType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.left;
            this.m_txtListAddType.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtListAddType.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListAddType.m_strSaveField = "dictseqid_chr";
            this.m_txtListAddType.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListAddType.m_strSQL = null;
            this.m_txtListAddType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListAddType.MaxLength = 10;
            this.m_txtListAddType.Name = "m_txtListAddType";
            this.m_txtListAddType.Size = new System.Drawing.Size(194, 26);
            this.m_txtListAddType.TabIndex = 4;
            this.m_txtListAddType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListAddType_GetListDataSource);
            // 
            // m_txtListSex
            // 
            this.m_txtListSex.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.findByListViewSource;
            this.m_txtListSex.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtListSex.Location = new System.Drawing.Point(511, 20);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
