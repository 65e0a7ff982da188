using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    partial class ctlChronicDiseasesManageMain
    {


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlChronicDiseasesManageMain));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_cmdHighBloodAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdHighBloodSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdHighBloodDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdHighBloodQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdHighBloodPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdHighBloodExit = new System.Windows.Forms.ToolStripButton();
            this.m_tabHypertension = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.m_gboHBRecordSoap = new System.Windows.Forms.GroupBox();
            this.m_dtpHypQuesDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dgvDesQuestion = new System.Windows.Forms.DataGridView();
            this.m_colInhabitantId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colMainQuestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHBQuesRecordDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtPlan = new System.Windows.Forms.TextBox();
            this.m_txtEvaluate = new System.Windows.Forms.TextBox();
            this.m_txtImpersonalityInfo = new System.Windows.Forms.TextBox();
            this.m_txtSubjectiveInfo = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_txtHypMainQues = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.m_gboHBFlow = new System.Windows.Forms.GroupBox();
            this.m_dgvHighBloodFlow = new System.Windows.Forms.DataGridView();
            this.m_colCheckedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSymptom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colStature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colWeightExponential = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colBloodPinch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colExtend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colAuscultateHeart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colEyeground = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCardiogram = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colEmictionRoutine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCholesterin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colGlycerin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLowLipoprotein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHighLipoprotein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckedOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTreatment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthInstruct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDutyDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDutyDocId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHBFlowRecordDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHBFlowInID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.m_gboHBGradedPic = new System.Windows.Forms.GroupBox();
            this.m_cmdSaveImage = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_gboHBGradedYear = new System.Windows.Forms.GroupBox();
            this.m_dtpCaseDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpGradeDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_cmdGradeResult = new System.Windows.Forms.Button();
            this.m_txtEatDurg = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label152 = new System.Windows.Forms.Label();
            this.m_chkSysManage = new System.Windows.Forms.CheckBox();
            this.label151 = new System.Windows.Forms.Label();
            this.m_txtGradeSyndrome = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label150 = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.m_gboHBGraded = new System.Windows.Forms.GroupBox();
            this.m_lstHBGraded = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.m_cboGradeByYear = new System.Windows.Forms.ComboBox();
            this.label153 = new System.Windows.Forms.Label();
            this.m_gboHBRecord = new System.Windows.Forms.GroupBox();
            this.m_dtpStartTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtCurrentStatus = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtMedication = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtCorrelationIllness = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtSyndrome = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.m_gboBaseInfo = new System.Windows.Forms.GroupBox();
            this.m_txtHomeAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtPhone = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtBirthDay = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtInhabitantSex = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtInhabitantName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtInhabitantID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.m_cmdDiaAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDiaSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDiaDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDiaQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDiaPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDiaExit = new System.Windows.Forms.ToolStripButton();
            this.m_gboDiaBaseInfo = new System.Windows.Forms.GroupBox();
            this.m_txtDiaHomeAddress = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.m_txtDiaPhone = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.m_txtDiaBirthDay = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.m_txtDiaInhabitantSex = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.m_txtDiaInhabitantName = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.m_txtDiaInhabitantID = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.m_tabDiabetes = new System.Windows.Forms.TabControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_dtpDiaQuesDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dgvDiaDesQuestion = new System.Windows.Forms.DataGridView();
            this.m_colDiaInhabitantId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaDesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaMainQuestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtDiaPlan = new System.Windows.Forms.TextBox();
            this.m_txtDiaEvaluate = new System.Windows.Forms.TextBox();
            this.m_txtDiaImpersonalityInfo = new System.Windows.Forms.TextBox();
            this.m_txtDiaSubjectiveInfo = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.m_txtDiaMainQues = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.m_dgvDiaFlow = new System.Windows.Forms.DataGridView();
            this.m_colDiaCheckedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaSymptom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaStature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaWeightExponential = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaBloodPinch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaExtend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaAuscultateHeart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaCardiogram = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaCheckedOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaDutyDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.m_dtpDiaAppraiseDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.m_dgvDiaAppraise = new System.Windows.Forms.DataGridView();
            this.m_colDiaAppraiseDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaBoolCtl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaGreaseCtl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaBloodSurgerCtl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaSyndrome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaAppraise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_cboDiaAppraise = new System.Windows.Forms.ComboBox();
            this.m_txtDiaSyndrome = new System.Windows.Forms.TextBox();
            this.m_cboDiaBloodSugarCtl = new System.Windows.Forms.ComboBox();
            this.m_cboDiaGreaseCtl = new System.Windows.Forms.ComboBox();
            this.m_cboBloodControl = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.m_dgvDiaTreammentDetial = new System.Windows.Forms.DataGridView();
            this.m_colDiaTreatDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaHealthTeache = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaOtherHealthTeache = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaEatControl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaSportType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaOtherSport = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaWeedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaDayTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaUseMedicine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaTreatmentInstruct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiaDutyDoctor1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_dtpDiabetesStart = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtDiabetesType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.m_cmdCerAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdCerSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdCerDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdCerQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdCerPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdCerExit = new System.Windows.Forms.ToolStripButton();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.m_dtptCerQuesDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dgvCerDesQuestion = new System.Windows.Forms.DataGridView();
            this.m_colCerInhabitantId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerDesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerMainQuestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtCerPlan = new System.Windows.Forms.TextBox();
            this.m_txtCerEvaluate = new System.Windows.Forms.TextBox();
            this.m_txtCerImpersonalityInfo = new System.Windows.Forms.TextBox();
            this.m_txtCerSubjectiveInfo = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.m_txtCerMainQues = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.m_dgvCerFlow = new System.Windows.Forms.DataGridView();
            this.m_colCerCheckedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerSymptom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerBloodPinch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerExtend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerMainStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerSelfCare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerHeart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerLung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerCheckedMain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerMuscle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerCardiogram = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerCheckedOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerTreat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerInstruct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCerDutyDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.m_gboCerDiagnose = new System.Windows.Forms.GroupBox();
            this.label81 = new System.Windows.Forms.Label();
            this.m_cboCerMainORBody = new System.Windows.Forms.ComboBox();
            this.label80 = new System.Windows.Forms.Label();
            this.m_txtCerTotal = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.m_cboCerMainDisease = new System.Windows.Forms.ComboBox();
            this.label78 = new System.Windows.Forms.Label();
            this.m_cboCerBodyDisease = new System.Windows.Forms.ComboBox();
            this.label77 = new System.Windows.Forms.Label();
            this.m_txtMainMarking = new System.Windows.Forms.TextBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.m_gboCerUnease = new System.Windows.Forms.GroupBox();
            this.m_rdbCerUnease1 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerUnease0 = new System.Windows.Forms.RadioButton();
            this.m_gboCerCooperate = new System.Windows.Forms.GroupBox();
            this.m_rdbCerCooperate4 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerCooperate3 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerCooperate2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerCooperate1 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerCooperate0 = new System.Windows.Forms.RadioButton();
            this.m_gboCerTalking = new System.Windows.Forms.GroupBox();
            this.m_rdbCerTalk4 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerTalk3 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerTalk2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerTalk1 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerTalk0 = new System.Windows.Forms.RadioButton();
            this.m_rgbCerDirection = new System.Windows.Forms.GroupBox();
            this.m_rdbCerDirection3 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerDirection2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerDirection1 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerDirection0 = new System.Windows.Forms.RadioButton();
            this.m_gboCerMemory = new System.Windows.Forms.GroupBox();
            this.m_rdbMemory4 = new System.Windows.Forms.RadioButton();
            this.m_rdbMemory3 = new System.Windows.Forms.RadioButton();
            this.m_rdbMemory2 = new System.Windows.Forms.RadioButton();
            this.m_rdbMemory1 = new System.Windows.Forms.RadioButton();
            this.m_rdbMemory0 = new System.Windows.Forms.RadioButton();
            this.m_txtBodyMarking = new System.Windows.Forms.TextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.m_gboCerRelieve = new System.Windows.Forms.GroupBox();
            this.m_rdbCerRelieve4 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerRelieve3 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerRelieve2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerRelieve1 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerRelieve0 = new System.Windows.Forms.RadioButton();
            this.m_gboCerEat = new System.Windows.Forms.GroupBox();
            this.m_rdbCerEat3 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerEat2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerEat1 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerEat0 = new System.Windows.Forms.RadioButton();
            this.m_gboCerWash = new System.Windows.Forms.GroupBox();
            this.m_rdbCerWash4 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerWash3 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerWash2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerWash1 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerWash0 = new System.Windows.Forms.RadioButton();
            this.m_gboCerPullOn = new System.Windows.Forms.GroupBox();
            this.m_rdbCerPull4 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerPull3 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerPull2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerPull1 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerPull0 = new System.Windows.Forms.RadioButton();
            this.m_gboCerMovement = new System.Windows.Forms.GroupBox();
            this.m_rdbCerMoveMent4 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerMoveMent3 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerMoveMent2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerMoveMent1 = new System.Windows.Forms.RadioButton();
            this.m_rdbCerMoveMent0 = new System.Windows.Forms.RadioButton();
            this.m_gboCerBaseInfo = new System.Windows.Forms.GroupBox();
            this.m_txtCerHomeAddress = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.m_txtCerPhone = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.m_txtCerBirthDay = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.m_txtCerInhabitantSex = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.m_txtCerInhabitantName = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.m_txtCerInhabitantID = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.m_dtpCerStart = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtCerType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.m_dtpCHDQuesDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dgvCHDQuestion = new System.Windows.Forms.DataGridView();
            this.m_colCHDInhabitantId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDDesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDMainQuestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtCHDPlan = new System.Windows.Forms.TextBox();
            this.m_txtCHDEvaluate = new System.Windows.Forms.TextBox();
            this.m_txtCHDImpersonalityInfo = new System.Windows.Forms.TextBox();
            this.m_txtCHDSubjectiveInfo = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.m_txtCHDMainQues = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.m_dgvCHDFlow = new System.Windows.Forms.DataGridView();
            this.m_colCHDCheckedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDSymptom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDStature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDWeightindex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDBloodPinch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDExtend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDHeart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDLung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDCardiogram = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDCheckedOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDTreament = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDInstruct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCHDDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.m_dtpCHDStartTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtCHDType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.m_gboCHDBaseInfo = new System.Windows.Forms.GroupBox();
            this.m_txtCHDHomeAddress = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.m_txtCHDPhone = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.m_txtCHDBirthDay = new System.Windows.Forms.TextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.m_txtCHDInhabitantSex = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.m_txtCHDInhabitantName = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.m_txtCHDInhabitantID = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.m_cmdCHDAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdCHDSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdCHDDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdCHDQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdCHDPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdCHDExit = new System.Windows.Forms.ToolStripButton();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.m_dtpTumQuesDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dgvTumQuestion = new System.Windows.Forms.DataGridView();
            this.m_colTumInhabitantId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumDesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumMainQuestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtTumPlan = new System.Windows.Forms.TextBox();
            this.m_txtTumEvaluate = new System.Windows.Forms.TextBox();
            this.m_txtTumImpersonalityInfo = new System.Windows.Forms.TextBox();
            this.m_txtTumSubjectiveInfo = new System.Windows.Forms.TextBox();
            this.label121 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.m_txtTumMainQues = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.tabPage19 = new System.Windows.Forms.TabPage();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.m_dgvTumFlow = new System.Windows.Forms.DataGridView();
            this.m_colTumCheckedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumSymptom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumBloodPinch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumExtend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumScrofula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumHeart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumLung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumLiver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumSpleen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumImageChecked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumChecked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumBloodRT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumStool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumBloodSink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumAssay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumCT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumxray = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumTreament = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumInstruct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTumDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.m_dtpTumStart = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtTumTreament = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtTumName = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label120 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.m_gboTumBaseInfo = new System.Windows.Forms.GroupBox();
            this.m_txtTumHomeAddress = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.m_txtTumPhone = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.m_txtTumBirthDay = new System.Windows.Forms.TextBox();
            this.label114 = new System.Windows.Forms.Label();
            this.m_txtTumInhabitantSex = new System.Windows.Forms.TextBox();
            this.label115 = new System.Windows.Forms.Label();
            this.m_txtTumInhabitantName = new System.Windows.Forms.TextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.m_txtTumInhabitantID = new System.Windows.Forms.TextBox();
            this.label117 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.m_cmdTumAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdTumSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdTumDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdTumQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdTumPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdTumExit = new System.Windows.Forms.ToolStripButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabControl5 = new System.Windows.Forms.TabControl();
            this.tabPage20 = new System.Windows.Forms.TabPage();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.m_dtpLunQuesDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dgvLunQuestion = new System.Windows.Forms.DataGridView();
            this.m_colLunInhabitantId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunDesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunMainQuestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtLunPlan = new System.Windows.Forms.TextBox();
            this.m_txtLunEvaluate = new System.Windows.Forms.TextBox();
            this.m_txtLunImpersonalityInfo = new System.Windows.Forms.TextBox();
            this.m_txtLunSubjectiveInfo = new System.Windows.Forms.TextBox();
            this.label143 = new System.Windows.Forms.Label();
            this.label144 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.m_txtLunMainQues = new System.Windows.Forms.TextBox();
            this.label147 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.tabPage21 = new System.Windows.Forms.TabPage();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.m_dgvLunFlow = new System.Windows.Forms.DataGridView();
            this.m_colLunCheckedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunChogh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunSputum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunBreathlessly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunOtherSymptom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunBloodPinch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunExtend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunHeart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunLung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunFunctionTest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunImageTest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunCardiogram = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunStale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunCholesterin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunGlycerin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunLowLipoprotein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunHighLipoprotein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunChedkedOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunTreament = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunInstruct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLunDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.m_dtpLunStart = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtLunRelation = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label141 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.m_gboLunBaseInfo = new System.Windows.Forms.GroupBox();
            this.m_txtLunHomeAddress = new System.Windows.Forms.TextBox();
            this.label135 = new System.Windows.Forms.Label();
            this.m_txtLunPhone = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.m_txtLunBirthDay = new System.Windows.Forms.TextBox();
            this.label137 = new System.Windows.Forms.Label();
            this.m_txtLunInhabitantSex = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.m_txtLunInhabitantName = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.m_txtLunInhabitantID = new System.Windows.Forms.TextBox();
            this.label140 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.m_cmdLunAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdLunSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdLunDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdLunQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdLunPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdLunExit = new System.Windows.Forms.ToolStripButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.m_tabHypertension.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.m_gboHBRecordSoap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDesQuestion)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.m_gboHBFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvHighBloodFlow)).BeginInit();
            this.tabPage9.SuspendLayout();
            this.m_gboHBGradedPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.m_gboHBGradedYear.SuspendLayout();
            this.m_gboHBGraded.SuspendLayout();
            this.m_gboHBRecord.SuspendLayout();
            this.m_gboBaseInfo.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.m_gboDiaBaseInfo.SuspendLayout();
            this.m_tabDiabetes.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDiaDesQuestion)).BeginInit();
            this.tabPage11.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDiaFlow)).BeginInit();
            this.tabPage12.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDiaAppraise)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDiaTreammentDetial)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCerDesQuestion)).BeginInit();
            this.tabPage14.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCerFlow)).BeginInit();
            this.tabPage15.SuspendLayout();
            this.m_gboCerDiagnose.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.m_gboCerUnease.SuspendLayout();
            this.m_gboCerCooperate.SuspendLayout();
            this.m_gboCerTalking.SuspendLayout();
            this.m_rgbCerDirection.SuspendLayout();
            this.m_gboCerMemory.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.m_gboCerRelieve.SuspendLayout();
            this.m_gboCerEat.SuspendLayout();
            this.m_gboCerWash.SuspendLayout();
            this.m_gboCerPullOn.SuspendLayout();
            this.m_gboCerMovement.SuspendLayout();
            this.m_gboCerBaseInfo.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCHDQuestion)).BeginInit();
            this.tabPage17.SuspendLayout();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCHDFlow)).BeginInit();
            this.groupBox18.SuspendLayout();
            this.m_gboCHDBaseInfo.SuspendLayout();
            this.panel3.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage18.SuspendLayout();
            this.groupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvTumQuestion)).BeginInit();
            this.tabPage19.SuspendLayout();
            this.groupBox24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvTumFlow)).BeginInit();
            this.groupBox22.SuspendLayout();
            this.m_gboTumBaseInfo.SuspendLayout();
            this.panel5.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabControl5.SuspendLayout();
            this.tabPage20.SuspendLayout();
            this.groupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvLunQuestion)).BeginInit();
            this.tabPage21.SuspendLayout();
            this.groupBox28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvLunFlow)).BeginInit();
            this.groupBox26.SuspendLayout();
            this.m_gboLunBaseInfo.SuspendLayout();
            this.panel6.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Shell32 007.ico");
            this.imageList1.Images.SetKeyName(1, "Shell32 028.ico");
            this.imageList1.Images.SetKeyName(2, "Shell32 132.ico");
            this.imageList1.Images.SetKeyName(3, "Shell32 148.ico");
            this.imageList1.Images.SetKeyName(4, "Shell32 058.ico");
            this.imageList1.Images.SetKeyName(5, "m_cmdRefresh.Image.png");
            this.imageList1.Images.SetKeyName(6, "Shell32 137.ico");
            this.imageList1.Images.SetKeyName(7, "Shell32 177.ico");
            this.imageList1.Images.SetKeyName(8, "Shell32 136.ico");
            this.imageList1.Images.SetKeyName(9, "Shell32 055.ico");
            this.imageList1.Images.SetKeyName(10, "Shell32 147.ico");
            this.imageList1.Images.SetKeyName(11, "Shell32 133.ico");
            this.imageList1.Images.SetKeyName(12, "Shell32 088.ico");
            this.imageList1.Images.SetKeyName(13, "Shell32 023.ico");
            this.imageList1.Images.SetKeyName(14, "Shell32 161.ico");
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = "";
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(863, 584);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.m_tabHypertension);
            this.tabPage1.Controls.Add(this.m_gboHBRecord);
            this.tabPage1.Controls.Add(this.m_gboBaseInfo);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(855, 554);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "高血压系统管理";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.toolStrip1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(849, 30);
            this.panel4.TabIndex = 27;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdHighBloodAdd,
            this.toolStripSeparator2,
            this.m_cmdHighBloodSave,
            this.toolStripSeparator4,
            this.m_cmdHighBloodDel,
            this.toolStripSeparator6,
            this.m_cmdHighBloodQuery,
            this.toolStripSeparator7,
            this.m_cmdHighBloodPrint,
            this.toolStripSeparator8,
            this.m_cmdHighBloodExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(849, 30);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_cmdHighBloodAdd
            // 
            this.m_cmdHighBloodAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdHighBloodAdd.Name = "m_cmdHighBloodAdd";
            this.m_cmdHighBloodAdd.Size = new System.Drawing.Size(39, 27);
            this.m_cmdHighBloodAdd.Text = "新增";
            this.m_cmdHighBloodAdd.Click += new System.EventHandler(this.m_cmdHighBloodAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdHighBloodSave
            // 
            this.m_cmdHighBloodSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdHighBloodSave.Name = "m_cmdHighBloodSave";
            this.m_cmdHighBloodSave.Size = new System.Drawing.Size(39, 27);
            this.m_cmdHighBloodSave.Text = "保存";
            this.m_cmdHighBloodSave.Click += new System.EventHandler(this.m_cmdHighBloodSave_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdHighBloodDel
            // 
            this.m_cmdHighBloodDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdHighBloodDel.Name = "m_cmdHighBloodDel";
            this.m_cmdHighBloodDel.Size = new System.Drawing.Size(39, 27);
            this.m_cmdHighBloodDel.Text = "删除";
            this.m_cmdHighBloodDel.Click += new System.EventHandler(this.m_cmdHighBloodDel_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdHighBloodQuery
            // 
            this.m_cmdHighBloodQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdHighBloodQuery.Name = "m_cmdHighBloodQuery";
            this.m_cmdHighBloodQuery.Size = new System.Drawing.Size(67, 27);
            this.m_cmdHighBloodQuery.Text = "综合查询";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdHighBloodPrint
            // 
            this.m_cmdHighBloodPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdHighBloodPrint.Name = "m_cmdHighBloodPrint";
            this.m_cmdHighBloodPrint.Size = new System.Drawing.Size(39, 27);
            this.m_cmdHighBloodPrint.Text = "打印";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdHighBloodExit
            // 
            this.m_cmdHighBloodExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdHighBloodExit.Name = "m_cmdHighBloodExit";
            this.m_cmdHighBloodExit.Size = new System.Drawing.Size(39, 27);
            this.m_cmdHighBloodExit.Text = "退出";
            this.m_cmdHighBloodExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_tabHypertension
            // 
            this.m_tabHypertension.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabHypertension.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.m_tabHypertension.Controls.Add(this.tabPage7);
            this.m_tabHypertension.Controls.Add(this.tabPage8);
            this.m_tabHypertension.Controls.Add(this.tabPage9);
            this.m_tabHypertension.Location = new System.Drawing.Point(3, 144);
            this.m_tabHypertension.Name = "m_tabHypertension";
            this.m_tabHypertension.SelectedIndex = 0;
            this.m_tabHypertension.Size = new System.Drawing.Size(850, 409);
            this.m_tabHypertension.TabIndex = 3;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage7.Controls.Add(this.m_gboHBRecordSoap);
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(842, 379);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "问题描述";
            // 
            // m_gboHBRecordSoap
            // 
            this.m_gboHBRecordSoap.BackColor = System.Drawing.Color.White;
            this.m_gboHBRecordSoap.Controls.Add(this.m_dtpHypQuesDate);
            this.m_gboHBRecordSoap.Controls.Add(this.m_dgvDesQuestion);
            this.m_gboHBRecordSoap.Controls.Add(this.m_txtPlan);
            this.m_gboHBRecordSoap.Controls.Add(this.m_txtEvaluate);
            this.m_gboHBRecordSoap.Controls.Add(this.m_txtImpersonalityInfo);
            this.m_gboHBRecordSoap.Controls.Add(this.m_txtSubjectiveInfo);
            this.m_gboHBRecordSoap.Controls.Add(this.label26);
            this.m_gboHBRecordSoap.Controls.Add(this.label25);
            this.m_gboHBRecordSoap.Controls.Add(this.label24);
            this.m_gboHBRecordSoap.Controls.Add(this.label23);
            this.m_gboHBRecordSoap.Controls.Add(this.m_txtHypMainQues);
            this.m_gboHBRecordSoap.Controls.Add(this.label22);
            this.m_gboHBRecordSoap.Controls.Add(this.label21);
            this.m_gboHBRecordSoap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gboHBRecordSoap.Location = new System.Drawing.Point(3, 3);
            this.m_gboHBRecordSoap.Name = "m_gboHBRecordSoap";
            this.m_gboHBRecordSoap.Size = new System.Drawing.Size(836, 373);
            this.m_gboHBRecordSoap.TabIndex = 0;
            this.m_gboHBRecordSoap.TabStop = false;
            this.m_gboHBRecordSoap.Text = "问题描述";
            // 
            // m_dtpHypQuesDate
            // 
            this.m_dtpHypQuesDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpHypQuesDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpHypQuesDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpHypQuesDate.Location = new System.Drawing.Point(101, 33);
            this.m_dtpHypQuesDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpHypQuesDate.Mask = "0000年90月90日";
            this.m_dtpHypQuesDate.Name = "m_dtpHypQuesDate";
            this.m_dtpHypQuesDate.Size = new System.Drawing.Size(127, 23);
            this.m_dtpHypQuesDate.TabIndex = 0;
            this.m_dtpHypQuesDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpHypQuesDate.TextChanged += new System.EventHandler(this.m_mthHBRecordSOAP_Changed);
            // 
            // m_dgvDesQuestion
            // 
            this.m_dgvDesQuestion.AllowUserToAddRows = false;
            this.m_dgvDesQuestion.AllowUserToDeleteRows = false;
            this.m_dgvDesQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvDesQuestion.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvDesQuestion.ColumnHeadersHeight = 28;
            this.m_dgvDesQuestion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvDesQuestion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colInhabitantId,
            this.m_colDesDate,
            this.m_colMainQuestion,
            this.m_colS,
            this.m_colO,
            this.m_colA,
            this.m_colP,
            this.m_colHBQuesRecordDat});
            this.m_dgvDesQuestion.Location = new System.Drawing.Point(0, 138);
            this.m_dgvDesQuestion.MultiSelect = false;
            this.m_dgvDesQuestion.Name = "m_dgvDesQuestion";
            this.m_dgvDesQuestion.ReadOnly = true;
            this.m_dgvDesQuestion.RowHeadersVisible = false;
            this.m_dgvDesQuestion.RowHeadersWidth = 10;
            this.m_dgvDesQuestion.RowTemplate.Height = 23;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
