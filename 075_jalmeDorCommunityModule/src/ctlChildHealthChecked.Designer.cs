using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChildHealthChecked : jalmeDor.CommunitySystem.ctlCSBaseControl, IWorkItem
    {
		#region Windows 窗体设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlChildHealthChecked));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_cmdAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdArchives = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdModify = new System.Windows.Forms.ToolStripButton();
            this.m_dtpBirthDay = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtNation = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.m_txtPhoneNum = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.m_txtChieldSex = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtMotherName = new System.Windows.Forms.TextBox();
            this.m_txtFatherName = new System.Windows.Forms.TextBox();
            this.m_txtFamilyId = new System.Windows.Forms.TextBox();
            this.m_txtInhabitantID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.m_txtLinkAddress = new System.Windows.Forms.TextBox();
            this.m_txtChieldName = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.m_txtListChoke = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListBrith = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListOutHjalririat = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_rdbNormal = new System.Windows.Forms.RadioButton();
            this.m_rdbAuditDoubt = new System.Windows.Forms.RadioButton();
            this.m_rdbAuditUnnormao = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.m_txtStature = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.m_txtWeight = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.m_txtGiveBirthnum = new System.Windows.Forms.TextBox();
            this.m_txtFetusAge = new System.Windows.Forms.TextBox();
            this.m_txtPregnant = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.m_chkIsG6PDabseence = new System.Windows.Forms.CheckBox();
            this.m_chkIsMedanaemia = new System.Windows.Forms.CheckBox();
            this.m_chkIsAcetonedisease = new System.Windows.Forms.CheckBox();
            this.m_chkIsHypothyroid = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tabControl1 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_dgvHealthRecord = new System.Windows.Forms.DataGridView();
            this.m_colHealthCheckedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthRealAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthWeightGraded = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colWeightContrast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthHigh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthHighGraded = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthHeadSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthSeatHigh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthChestSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthNutrition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthSkin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthLymph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthXimen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthLeftEye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthRightEye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthLeftEar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthRightEar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthToothCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthCaries = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthNose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthPharynx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthTonsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthChest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthHeart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthLung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthSinkFattiness = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthLiver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthSpleen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthGenitalia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthLanguage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthHematin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthAlkal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthFeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthCare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthNextCheckeDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHealthCheckDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSeqid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ctmsChildHealthRecords = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiAddHealthRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiModifyHealthRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiDelHealthRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.m_dgvLabRecord = new System.Windows.Forms.DataGridView();
            this.m_colLabCheckDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabLiver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabHBsAg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabHBs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabHBeAg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabHBe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabHBc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabHematin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabAlkal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabPlumbum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabZinc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabIron = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabCopper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabAutunite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabMang = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabSel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLabSeqid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_cboLabHBc = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboLabHBe = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboLabAutunite = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboLabHBeAg = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboLabZinc = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboLabHBs = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboLabOther = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboLabHBsAg = new jalmeDor.Base.Control.ctlComboBox();
            this.label90 = new System.Windows.Forms.Label();
            this.m_cboLabHematin = new jalmeDor.Base.Control.ctlComboBox();
            this.label89 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.m_cboLabLiver = new jalmeDor.Base.Control.ctlComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.m_cboLabMang = new jalmeDor.Base.Control.ctlComboBox();
            this.label92 = new System.Windows.Forms.Label();
            this.m_cboLabIron = new jalmeDor.Base.Control.ctlComboBox();
            this.label85 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.m_cboLabSel = new jalmeDor.Base.Control.ctlComboBox();
            this.label83 = new System.Windows.Forms.Label();
            this.m_cboLabCopper = new jalmeDor.Base.Control.ctlComboBox();
            this.label93 = new System.Windows.Forms.Label();
            this.m_cboLabPlumbum = new jalmeDor.Base.Control.ctlComboBox();
            this.label81 = new System.Windows.Forms.Label();
            this.m_cboLabAlkal = new jalmeDor.Base.Control.ctlComboBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.m_dtpLabCheckDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label47 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.m_dgvVal = new System.Windows.Forms.DataGridView();
            this.m_colValCheckedDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colValType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colValClassify = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colValSureDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colValCheckCase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colValDiagnose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colValOpinion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colValResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colValDocSign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colValetuSeqid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_txtValDiagnose = new System.Windows.Forms.RichTextBox();
            this.m_txtValOpinion = new System.Windows.Forms.RichTextBox();
            this.m_txtValCheckedCase = new System.Windows.Forms.RichTextBox();
            this.m_txtListEntryPersonTRE = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_lbEntryPersonTRE = new System.Windows.Forms.Label();
            this.m_cboValResult = new System.Windows.Forms.ComboBox();
            this.m_txtListValDocSign = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListValClassify = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListValType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpValSureDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpValCheckedDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label39 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_txtListEntryPersonETRT = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_lbEntryPersonETRT = new System.Windows.Forms.Label();
            this.m_txtListKinDocSign = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpKinCheckedDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cboKinOther2 = new jalmeDor.Base.Control.ctlComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.m_cbotalkal = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinLiverAct = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboBGZAM = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinVirusLiver = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinHypochromia = new jalmeDor.Base.Control.ctlComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.m_cboKinAmygdalae = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinLiver = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinLung = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinRightDown = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinHeart = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinLeftDowm = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinRightEar = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinDecRightUp = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinLeftEar = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboBodyOther = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboGenitalia = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinDecLeftUp = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinRightEye = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboSpleen = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinToothCount = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinLeftEye = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinRachis = new jalmeDor.Base.Control.ctlComboBox();
            this.m_chkKinCry = new System.Windows.Forms.GroupBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.m_chkKinFantod = new System.Windows.Forms.CheckBox();
            this.m_chkNightCry = new System.Windows.Forms.CheckBox();
            this.m_chkKinSweat = new System.Windows.Forms.CheckBox();
            this.m_cboKinBoll = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinSkull2 = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinOther = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinBangle = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinLimb = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cbospine = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinBreast = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinRib = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinSkull = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboKinAnterior = new jalmeDor.Base.Control.ctlComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.m_txtKinStatus = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.m_txtKinStaGraded = new System.Windows.Forms.TextBox();
            this.m_txtKinWeiGraded = new System.Windows.Forms.TextBox();
            this.m_txtKinWeight = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.m_cboKinDoctorOpinion = new jalmeDor.Base.Control.ctlComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_txtBloodType = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvHealthRecord)).BeginInit();
            this.m_ctmsChildHealthRecords.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvLabRecord)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvVal)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.m_chkKinCry.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdAdd,
            this.toolStripSeparator2,
            this.m_cmdSave,
            this.toolStripSeparator1,
            this.m_cmdPrint,
            this.toolStripSeparator4,
            this.m_cmdDel,
            this.toolStripSeparator8,
            this.m_cmdExit,
            this.toolStripSeparator6,
            this.m_cmdQuery,
            this.toolStripSeparator7,
            this.m_cmdArchives,
            this.toolStripSeparator3,
            this.m_cmdModify});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(986, 36);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(66, 33);
            this.m_cmdAdd.Text = "新增(F2)";
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(66, 33);
            this.m_cmdSave.Text = "保存(F3)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(74, 33);
            this.m_cmdPrint.Text = "打印(F12)";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(66, 33);
            this.m_cmdDel.Text = "删除(F4)";
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(72, 33);
            this.m_cmdExit.Text = "退出(Esc)";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(94, 33);
            this.m_cmdQuery.Text = "综合查询(F5)";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdArchives
            // 
            this.m_cmdArchives.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdArchives.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdArchives.Image")));
            this.m_cmdArchives.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdArchives.Name = "m_cmdArchives";
            this.m_cmdArchives.Size = new System.Drawing.Size(94, 33);
            this.m_cmdArchives.Text = "新增档案(F6)";
            this.m_cmdArchives.Click += new System.EventHandler(this.m_cmdArchives_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdModify
            // 
            this.m_cmdModify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdModify.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdModify.Image")));
            this.m_cmdModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdModify.Name = "m_cmdModify";
            this.m_cmdModify.Size = new System.Drawing.Size(94, 33);
            this.m_cmdModify.Text = "修改档案(F7)";
            this.m_cmdModify.Click += new System.EventHandler(this.m_cmdModify_Click);
            // 
            // m_dtpBirthDay
            // 
            this.m_dtpBirthDay.BackColor = System.Drawing.Color.White;
            this.m_dtpBirthDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpBirthDay.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpBirthDay.Location = new System.Drawing.Point(343, 44);
            this.m_dtpBirthDay.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat._长日期_年月日;
            this.m_dtpBirthDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpBirthDay.Mask = "0000年90月90日";
            this.m_dtpBirthDay.Name = "m_dtpBirthDay";
            this.m_dtpBirthDay.ReadOnly = true;
            this.m_dtpBirthDay.Size = new System.Drawing.Size(143, 26);
            this.m_dtpBirthDay.TabIndex = 11;
            this.m_dtpBirthDay.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtNation
            // 
            this.m_txtNation.BackColor = System.Drawing.Color.White;
            this.m_txtNation.Location = new System.Drawing.Point(827, 45);
            this.m_txtNation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtNation.Name = "m_txtNation";
            this.m_txtNation.ReadOnly = true;
            this.m_txtNation.Size = new System.Drawing.Size(135, 26);
            this.m_txtNation.TabIndex = 14;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(757, 48);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(61, 20);
            this.label35.TabIndex = 16;
            this.label35.Text = "民      族";
            // 
            // m_txtPhoneNum
            // 
            this.m_txtPhoneNum.BackColor = System.Drawing.Color.White;
            this.m_txtPhoneNum.Location = new System.Drawing.Point(343, 77);
            this.m_txtPhoneNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPhoneNum.Name = "m_txtPhoneNum";
            this.m_txtPhoneNum.ReadOnly = true;
            this.m_txtPhoneNum.Size = new System.Drawing.Size(143, 26);
            this.m_txtPhoneNum.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(271, 80);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 20);
            this.label23.TabIndex = 14;
            this.label23.Text = "联系电话";
            // 
            // m_txtChieldSex
            // 
            this.m_txtChieldSex.BackColor = System.Drawing.Color.White;
            this.m_txtChieldSex.Location = new System.Drawing.Point(601, 45);
            this.m_txtChieldSex.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtChieldSex.Name = "m_txtChieldSex";
            this.m_txtChieldSex.ReadOnly = true;
            this.m_txtChieldSex.Size = new System.Drawing.Size(117, 26);
            this.m_txtChieldSex.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(529, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "性      别";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(271, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "出生日期";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 8;
            this.label6.Text = "儿童姓名";
            // 
            // m_txtMotherName
            // 
            this.m_txtMotherName.BackColor = System.Drawing.Color.White;
            this.m_txtMotherName.Location = new System.Drawing.Point(827, 11);
            this.m_txtMotherName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtMotherName.Name = "m_txtMotherName";
            this.m_txtMotherName.ReadOnly = true;
            this.m_txtMotherName.Size = new System.Drawing.Size(135, 26);
            this.m_txtMotherName.TabIndex = 7;
            // 
            // m_txtFatherName
            // 
            this.m_txtFatherName.BackColor = System.Drawing.Color.White;
            this.m_txtFatherName.Location = new System.Drawing.Point(601, 11);
            this.m_txtFatherName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFatherName.Name = "m_txtFatherName";
            this.m_txtFatherName.ReadOnly = true;
            this.m_txtFatherName.Size = new System.Drawing.Size(117, 26);
            this.m_txtFatherName.TabIndex = 5;
            // 
            // m_txtFamilyId
            // 
            this.m_txtFamilyId.BackColor = System.Drawing.Color.White;
            this.m_txtFamilyId.Location = new System.Drawing.Point(343, 11);
            this.m_txtFamilyId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFamilyId.Name = "m_txtFamilyId";
            this.m_txtFamilyId.ReadOnly = true;
            this.m_txtFamilyId.Size = new System.Drawing.Size(143, 26);
            this.m_txtFamilyId.TabIndex = 3;
            // 
            // m_txtInhabitantID
            // 
            this.m_txtInhabitantID.BackColor = System.Drawing.Color.White;
            this.m_txtInhabitantID.Location = new System.Drawing.Point(91, 11);
            this.m_txtInhabitantID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtInhabitantID.Name = "m_txtInhabitantID";
            this.m_txtInhabitantID.ReadOnly = true;
            this.m_txtInhabitantID.Size = new System.Drawing.Size(143, 26);
            this.m_txtInhabitantID.TabIndex = 1;
            this.m_txtInhabitantID.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_txtInhabitantID_MouseDoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(529, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 18;
            this.label4.Text = "家庭地址";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(756, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "母亲姓名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(529, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "父亲姓名";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(271, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "家庭编号";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.Black;
            this.linkLabel1.Location = new System.Drawing.Point(20, 13);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(65, 20);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "居民编号";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // m_txtLinkAddress
            // 
            this.m_txtLinkAddress.BackColor = System.Drawing.Color.White;
            this.m_txtLinkAddress.Location = new System.Drawing.Point(601, 79);
            this.m_txtLinkAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtLinkAddress.Name = "m_txtLinkAddress";
            this.m_txtLinkAddress.ReadOnly = true;
            this.m_txtLinkAddress.Size = new System.Drawing.Size(362, 26);
            this.m_txtLinkAddress.TabIndex = 19;
            // 
            // m_txtChieldName
            // 
            this.m_txtChieldName.BackColor = System.Drawing.Color.White;
            this.m_txtChieldName.Location = new System.Drawing.Point(91, 45);
            this.m_txtChieldName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtChieldName.Name = "m_txtChieldName";
            this.m_txtChieldName.ReadOnly = true;
            this.m_txtChieldName.Size = new System.Drawing.Size(143, 26);
            this.m_txtChieldName.TabIndex = 9;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(563, 17);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(69, 24);
            this.label36.TabIndex = 27;
            this.label36.Text = "产时情况:";
            // 
            // m_txtListChoke
            // 
            this.m_txtListChoke.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.findDataWithWords;
            this.m_txtListChoke.Location = new System.Drawing.Point(251, 51);
            this.m_txtListChoke.m_blnFocuseShow = true;
            this.m_txtListChoke.m_blnIsReGetData = false;
            this.m_txtListChoke.m_blnPagination = false;
            this.m_txtListChoke.m_BlnSendTabSelectOK = true;
            this.m_txtListChoke.m_dtbDataSourse = null;
            this.m_txtListChoke.m_intDelayTime = 100;
            this.m_txtListChoke.m_intPageRows = 10;
            this.m_txtListChoke.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.llBottomLeft;
            this.m_txtListChoke.m_listViewSize = new System.Drawing.Point(219, 100);
            this.m_txtListChoke.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListChoke.m_strSaveField = "dictseqid_chr";
            this.m_txtListChoke.m_strShowField = "dictname_vchr";
            this.m_txtListChoke.m_strSQL = null;
            this.m_txtListChoke.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListChoke.Name = "m_txtListChoke";
            this.m_txtListChoke.Size = new System.Drawing.Size(250, 26);
            this.m_txtListChoke.TabIndex = 17;
            this.m_txtListChoke.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListChoke_GetListDataSource);
            // 
            // m_txtListBrith
            // 
            this.m_txtListBrith.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.findDataWithWords;
            this.m_txtListBrith.Location = new System.Drawing.Point(638, 15);
            this.m_txtListBrith.m_blnFocuseShow = true;
            this.m_txtListBrith.m_blnIsReGetData = false;
            this.m_txtListBrith.m_blnPagination = false;
            this.m_txtListBrith.m_BlnSendTabSelectOK = true;
            this.m_txtListBrith.m_dtbDataSourse = null;
            this.m_txtListBrith.m_intDelayTime = 100;
            this.m_txtListBrith.m_intPageRows = 10;
            this.m_txtListBrith.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.llBottomLeft;
            this.m_txtListBrith.m_listViewSize = new System.Drawing.Point(280, 100);
            this.m_txtListBrith.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListBrith.m_strSaveField = "dictseqid_chr";
            this.m_txtListBrith.m_strShowField = "dictname_vchr";
            this.m_txtListBrith.m_strSQL = null;
            this.m_txtListBrith.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListBrith.Name = "m_txtListBrith";
            this.m_txtListBrith.Size = new System.Drawing.Size(319, 26);
            this.m_txtListBrith.TabIndex = 11;
            this.m_txtListBrith.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListBrith_GetListDataSource);
            // 
            // m_txtListOutHjalririat
            // 
            this.m_txtListOutHjalririat.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.findDataWithWords;
            this.m_txtListOutHjalririat.Location = new System.Drawing.Point(638, 51);
            this.m_txtListOutHjalririat.m_blnFocuseShow = true;
            this.m_txtListOutHjalririat.m_blnIsReGetData = false;
            this.m_txtListOutHjalririat.m_blnPagination = false;
            this.m_txtListOutHjalririat.m_BlnSendTabSelectOK = true;
            this.m_txtListOutHjalririat.m_dtbDataSourse = null;
            this.m_txtListOutHjalririat.m_intDelayTime = 100;
            this.m_txtListOutHjalririat.m_intPageRows = 10;
            this.m_txtListOutHjalririat.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.llBottomLeft;
            this.m_txtListOutHjalririat.m_listViewSize = new System.Drawing.Point(280, 100);
            this.m_txtListOutHjalririat.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListOutHjalririat.m_strSaveField = "dictseqid_chr";
            this.m_txtListOutHjalririat.m_strShowField = "dictname_vchr";
            this.m_txtListOutHjalririat.m_strSQL = null;
            this.m_txtListOutHjalririat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListOutHjalririat.MaxLength = 30;
            this.m_txtListOutHjalririat.Name = "m_txtListOutHjalririat";
            this.m_txtListOutHjalririat.Size = new System.Drawing.Size(319, 26);
            this.m_txtListOutHjalririat.TabIndex = 19;
            this.m_txtListOutHjalririat.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListOutHjalririat_GetListDataSource);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_rdbNormal);
            this.panel1.Controls.Add(this.m_rdbAuditDoubt);
            this.panel1.Controls.Add(this.m_rdbAuditUnnormao);
            this.panel1.Location = new System.Drawing.Point(734, 78);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(224, 40);
            this.panel1.TabIndex = 26;
            // 
            // m_rdbNormal
            // 
            this.m_rdbNormal.AutoSize = true;
            this.m_rdbNormal.Checked = true;
            this.m_rdbNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbNormal.Location = new System.Drawing.Point(14, 7);
            this.m_rdbNormal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbNormal.Name = "m_rdbNormal";
            this.m_rdbNormal.Size = new System.Drawing.Size(54, 24);
            this.m_rdbNormal.TabIndex = 0;
            this.m_rdbNormal.TabStop = true;
            this.m_rdbNormal.Text = "正常";
            this.m_rdbNormal.UseVisualStyleBackColor = true;
            // 
            // m_rdbAuditDoubt
            // 
            this.m_rdbAuditDoubt.AutoSize = true;
            this.m_rdbAuditDoubt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbAuditDoubt.Location = new System.Drawing.Point(86, 7);
            this.m_rdbAuditDoubt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbAuditDoubt.Name = "m_rdbAuditDoubt";
            this.m_rdbAuditDoubt.Size = new System.Drawing.Size(54, 24);
            this.m_rdbAuditDoubt.TabIndex = 1;
            this.m_rdbAuditDoubt.TabStop = true;
            this.m_rdbAuditDoubt.Text = "可疑";
            this.m_rdbAuditDoubt.UseVisualStyleBackColor = true;
            // 
            // m_rdbAuditUnnormao
            // 
            this.m_rdbAuditUnnormao.AutoSize = true;
            this.m_rdbAuditUnnormao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbAuditUnnormao.Location = new System.Drawing.Point(158, 7);
            this.m_rdbAuditUnnormao.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbAuditUnnormao.Name = "m_rdbAuditUnnormao";
            this.m_rdbAuditUnnormao.Size = new System.Drawing.Size(54, 24);
            this.m_rdbAuditUnnormao.TabIndex = 2;
            this.m_rdbAuditUnnormao.TabStop = true;
            this.m_rdbAuditUnnormao.Text = "异常";
            this.m_rdbAuditUnnormao.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(505, 18);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(29, 20);
            this.label30.TabIndex = 9;
            this.label30.Text = "cm";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(661, 87);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 20);
            this.label31.TabIndex = 25;
            this.label31.Text = "听力审查:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(181, 54);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 20);
            this.label28.TabIndex = 16;
            this.label28.Text = "出生窒息";
            // 
            // m_txtStature
            // 
            this.m_txtStature.Location = new System.Drawing.Point(450, 15);
            this.m_txtStature.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtStature.MaxLength = 6;
            this.m_txtStature.Name = "m_txtStature";
            this.m_txtStature.Size = new System.Drawing.Size(51, 26);
            this.m_txtStature.TabIndex = 8;
            this.m_txtStature.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtKinWeight_Validating);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(563, 55);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(68, 20);
            this.label33.TabIndex = 18;
            this.label33.Text = "出生医院:";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(367, 18);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(79, 20);
            this.label111.TabIndex = 7;
            this.label111.Text = "Kg      身长";
            // 
            // m_txtWeight
            // 
            this.m_txtWeight.Location = new System.Drawing.Point(312, 15);
            this.m_txtWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtWeight.MaxLength = 5;
            this.m_txtWeight.Name = "m_txtWeight";
            this.m_txtWeight.Size = new System.Drawing.Size(51, 26);
            this.m_txtWeight.TabIndex = 6;
            this.m_txtWeight.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtKinWeight_Validating);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(270, 18);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(37, 20);
            this.label26.TabIndex = 5;
            this.label26.Text = "体重";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(223, 19);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(23, 20);
            this.label43.TabIndex = 4;
            this.label43.Text = "产";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(97, 18);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 20);
            this.label25.TabIndex = 2;
            this.label25.Text = "孕       第";
            // 
            // m_txtGiveBirthnum
            // 
            this.m_txtGiveBirthnum.Location = new System.Drawing.Point(167, 16);
            this.m_txtGiveBirthnum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGiveBirthnum.MaxLength = 2;
            this.m_txtGiveBirthnum.Name = "m_txtGiveBirthnum";
            this.m_txtGiveBirthnum.Size = new System.Drawing.Size(51, 26);
            this.m_txtGiveBirthnum.TabIndex = 3;
            // 
            // m_txtFetusAge
            // 
            this.m_txtFetusAge.Location = new System.Drawing.Point(79, 51);
            this.m_txtFetusAge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFetusAge.MaxLength = 5;
            this.m_txtFetusAge.Name = "m_txtFetusAge";
            this.m_txtFetusAge.Size = new System.Drawing.Size(67, 26);
            this.m_txtFetusAge.TabIndex = 15;
            this.m_txtFetusAge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtFetusAge_KeyPress);
            // 
            // m_txtPregnant
            // 
            this.m_txtPregnant.Location = new System.Drawing.Point(41, 15);
            this.m_txtPregnant.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPregnant.MaxLength = 2;
            this.m_txtPregnant.Name = "m_txtPregnant";
            this.m_txtPregnant.Size = new System.Drawing.Size(51, 26);
            this.m_txtPregnant.TabIndex = 1;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(13, 87);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(110, 20);
            this.label32.TabIndex = 20;
            this.label32.Text = "新生儿疾病筛查:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(13, 53);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(61, 20);
            this.label29.TabIndex = 14;
            this.label29.Text = "胎龄(周)";
            // 
            // m_chkIsG6PDabseence
            // 
            this.m_chkIsG6PDabseence.AutoSize = true;
            this.m_chkIsG6PDabseence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkIsG6PDabseence.Location = new System.Drawing.Point(522, 86);
            this.m_chkIsG6PDabseence.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkIsG6PDabseence.Name = "m_chkIsG6PDabseence";
            this.m_chkIsG6PDabseence.Size = new System.Drawing.Size(101, 24);
            this.m_chkIsG6PDabseence.TabIndex = 24;
            this.m_chkIsG6PDabseence.Text = "G-6PD 缺乏";
            this.m_chkIsG6PDabseence.UseVisualStyleBackColor = true;
            // 
            // m_chkIsMedanaemia
            // 
            this.m_chkIsMedanaemia.AutoSize = true;
            this.m_chkIsMedanaemia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkIsMedanaemia.Location = new System.Drawing.Point(413, 86);
            this.m_chkIsMedanaemia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkIsMedanaemia.Name = "m_chkIsMedanaemia";
            this.m_chkIsMedanaemia.Size = new System.Drawing.Size(95, 24);
            this.m_chkIsMedanaemia.TabIndex = 23;
            this.m_chkIsMedanaemia.Text = "地中海贫血";
            this.m_chkIsMedanaemia.UseVisualStyleBackColor = true;
            // 
            // m_chkIsAcetonedisease
            // 
            this.m_chkIsAcetonedisease.AutoSize = true;
            this.m_chkIsAcetonedisease.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkIsAcetonedisease.Location = new System.Drawing.Point(303, 86);
            this.m_chkIsAcetonedisease.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkIsAcetonedisease.Name = "m_chkIsAcetonedisease";
            this.m_chkIsAcetonedisease.Size = new System.Drawing.Size(95, 24);
            this.m_chkIsAcetonedisease.TabIndex = 22;
            this.m_chkIsAcetonedisease.Text = "本丙酮尿症";
            this.m_chkIsAcetonedisease.UseVisualStyleBackColor = true;
            // 
            // m_chkIsHypothyroid
            // 
            this.m_chkIsHypothyroid.AutoSize = true;
            this.m_chkIsHypothyroid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkIsHypothyroid.Location = new System.Drawing.Point(145, 86);
            this.m_chkIsHypothyroid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkIsHypothyroid.Name = "m_chkIsHypothyroid";
            this.m_chkIsHypothyroid.Size = new System.Drawing.Size(137, 24);
            this.m_chkIsHypothyroid.TabIndex = 21;
            this.m_chkIsHypothyroid.Text = "甲状腺功能低下症";
            this.m_chkIsHypothyroid.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(14, 18);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(23, 20);
            this.label24.TabIndex = 0;
            this.label24.Text = "第";
            // 
            // tabControl1
            // 
            this.tabControl1.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabControl1.ItemSize = new System.Drawing.Size(220, 34);
            this.tabControl1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabControl1.Location = new System.Drawing.Point(0, 274);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl1.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.tabControl1.Size = new System.Drawing.Size(986, 506);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 3;
            this.tabControl1.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabControl1.UnSelectItemFontColor = System.Drawing.Color.White;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Location = new System.Drawing.Point(4, 38);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(978, 464);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "健康检查记录";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.White;
            this.groupBox5.Controls.Add(this.m_dgvHealthRecord);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.ForeColor = System.Drawing.Color.Red;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Size = new System.Drawing.Size(978, 464);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "右击下面的列表便可以进入编辑和浏览界面";
            // 
            // m_dgvHealthRecord
            // 
            this.m_dgvHealthRecord.AllowUserToAddRows = false;
            this.m_dgvHealthRecord.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.m_dgvHealthRecord.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvHealthRecord.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvHealthRecord.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvHealthRecord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvHealthRecord.ColumnHeadersHeight = 28;
            this.m_dgvHealthRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvHealthRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colHealthCheckedDate,
            this.m_colHealthRealAge,
            this.m_colHealthWeight,
            this.m_colHealthWeightGraded,
            this.m_colWeightContrast,
            this.m_colHealthHigh,
            this.m_colHealthHighGraded,
            this.m_colHealthHeadSize,
            this.m_colHealthSeatHigh,
            this.m_colHealthChestSize,
            this.m_colHealthNutrition,
            this.m_colHealthSkin,
            this.m_colHealthLymph,
            this.m_colHealthXimen,
            this.m_colHealthLeftEye,
            this.m_colHealthRightEye,
            this.m_colHealthLeftEar,
            this.m_colHealthRightEar,
            this.m_colHealthToothCount,
            this.m_colHealthCaries,
            this.m_colHealthNose,
            this.m_colHealthPharynx,
            this.m_colHealthTonsil,
            this.m_colHealthChest,
            this.m_colHealthHeart,
            this.m_colHealthLung,
            this.m_colHealthSinkFattiness,
            this.m_colHealthLiver,
            this.m_colHealthSpleen,
            this.m_colHealthGenitalia,
            this.m_colHealthLanguage,
            this.m_colHealthAction,
            this.m_colHealthHematin,
            this.m_colHealthAlkal,
            this.m_colHealthOther,
            this.m_colHealthFeed,
            this.m_colHealthCare,
            this.m_colHealthNextCheckeDat,
            this.m_colHealthCheckDoctor,
            this.m_colSeqid});
            this.m_dgvHealthRecord.ContextMenuStrip = this.m_ctmsChildHealthRecords;
            this.m_dgvHealthRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvHealthRecord.EnableHeadersVisualStyles = false;
            this.m_dgvHealthRecord.Location = new System.Drawing.Point(3, 23);
            this.m_dgvHealthRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvHealthRecord.MultiSelect = false;
            this.m_dgvHealthRecord.Name = "m_dgvHealthRecord";
            this.m_dgvHealthRecord.RowHeadersVisible = false;
            this.m_dgvHealthRecord.RowHeadersWidth = 15;
            this.m_dgvHealthRecord.RowTemplate.Height = 23;
            this.m_dgvHealthRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvHealthRecord.Size = new System.Drawing.Size(972, 437);
            this.m_dgvHealthRecord.TabIndex = 0;
            // 
            // m_colHealthCheckedDate
            // 
            this.m_colHealthCheckedDate.DataPropertyName = "M_dtCheckedDate_dat";
            this.m_colHealthCheckedDate.HeaderText = "检查日期";
            this.m_colHealthCheckedDate.Name = "m_colHealthCheckedDate";
            this.m_colHealthCheckedDate.ReadOnly = true;
            this.m_colHealthCheckedDate.Width = 75;
            // 
            // m_colHealthRealAge
            // 
            this.m_colHealthRealAge.DataPropertyName = "M_strCheckedAge";
            this.m_colHealthRealAge.HeaderText = "检查年龄";
            this.m_colHealthRealAge.Name = "m_colHealthRealAge";
            this.m_colHealthRealAge.ReadOnly = true;
            this.m_colHealthRealAge.Width = 110;
            // 
            // m_colHealthWeight
            // 
            this.m_colHealthWeight.DataPropertyName = "M_dblAvoirdupois_int";
            this.m_colHealthWeight.HeaderText = "体重";
            this.m_colHealthWeight.Name = "m_colHealthWeight";
            this.m_colHealthWeight.ReadOnly = true;
            this.m_colHealthWeight.Width = 45;
            // 
            // m_colHealthWeightGraded
            // 
            this.m_colHealthWeightGraded.DataPropertyName = "M_strAvoirdupoisGraded";
            this.m_colHealthWeightGraded.HeaderText = "体重评价";
            this.m_colHealthWeightGraded.Name = "m_colHealthWeightGraded";
            this.m_colHealthWeightGraded.ReadOnly = true;
            this.m_colHealthWeightGraded.Width = 80;
            // 
            // m_colWeightContrast
            // 
            this.m_colWeightContrast.DataPropertyName = "M_strWeightContrast_chr";
            this.m_colWeightContrast.HeaderText = "评价对比";
            this.m_colWeightContrast.Name = "m_colWeightContrast";
            this.m_colWeightContrast.ReadOnly = true;
            this.m_colWeightContrast.Width = 70;
            // 
            // m_colHealthHigh
            // 
            this.m_colHealthHigh.DataPropertyName = "M_intStature_int";
            this.m_colHealthHigh.HeaderText = "身高";
            this.m_colHealthHigh.Name = "m_colHealthHigh";
            this.m_colHealthHigh.ReadOnly = true;
            this.m_colHealthHigh.Width = 45;
            // 
            // m_colHealthHighGraded
            // 
            this.m_colHealthHighGraded.DataPropertyName = "M_strStatureGraded";
            this.m_colHealthHighGraded.HeaderText = "身高评价";
            this.m_colHealthHighGraded.Name = "m_colHealthHighGraded";
            this.m_colHealthHighGraded.ReadOnly = true;
            this.m_colHealthHighGraded.Width = 70;
            // 
            // m_colHealthHeadSize
            // 
            this.m_colHealthHeadSize.DataPropertyName = "M_intHeadSize_int";
            this.m_colHealthHeadSize.HeaderText = "头围";
            this.m_colHealthHeadSize.Name = "m_colHealthHeadSize";
            this.m_colHealthHeadSize.ReadOnly = true;
            this.m_colHealthHeadSize.Width = 45;
            // 
            // m_colHealthSeatHigh
            // 
            this.m_colHealthSeatHigh.DataPropertyName = "M_intSeatHigh_int";
            this.m_colHealthSeatHigh.HeaderText = "坐高";
            this.m_colHealthSeatHigh.Name = "m_colHealthSeatHigh";
            this.m_colHealthSeatHigh.ReadOnly = true;
            this.m_colHealthSeatHigh.Width = 45;
            // 
            // m_colHealthChestSize
            // 
            this.m_colHealthChestSize.DataPropertyName = "M_intChestSize_int";
            this.m_colHealthChestSize.HeaderText = "胸围";
            this.m_colHealthChestSize.Name = "m_colHealthChestSize";
            this.m_colHealthChestSize.ReadOnly = true;
            this.m_colHealthChestSize.Width = 45;
            // 
            // m_colHealthNutrition
            // 
            this.m_colHealthNutrition.DataPropertyName = "M_strNutrition_vchr";
            this.m_colHealthNutrition.HeaderText = "营养";
            this.m_colHealthNutrition.Name = "m_colHealthNutrition";
            this.m_colHealthNutrition.ReadOnly = true;
            this.m_colHealthNutrition.Width = 60;
            // 
            // m_colHealthSkin
            // 
            this.m_colHealthSkin.DataPropertyName = "M_strSkin_vchr";
            this.m_colHealthSkin.HeaderText = "皮肤";
            this.m_colHealthSkin.Name = "m_colHealthSkin";
            this.m_colHealthSkin.ReadOnly = true;
            this.m_colHealthSkin.Width = 60;
            // 
            // m_colHealthLymph
            // 
            this.m_colHealthLymph.DataPropertyName = "M_strLYMPH_VCHR";
            this.m_colHealthLymph.HeaderText = "淋巴腺";
            this.m_colHealthLymph.Name = "m_colHealthLymph";
            this.m_colHealthLymph.ReadOnly = true;
            this.m_colHealthLymph.Width = 60;
            // 
            // m_colHealthXimen
            // 
            this.m_colHealthXimen.DataPropertyName = "M_strHead_vchr";
            this.m_colHealthXimen.HeaderText = "头颅";
            this.m_colHealthXimen.Name = "m_colHealthXimen";
            this.m_colHealthXimen.ReadOnly = true;
            this.m_colHealthXimen.Width = 60;
            // 
            // m_colHealthLeftEye
            // 
            this.m_colHealthLeftEye.DataPropertyName = "M_dblLeftEye_int";
            this.m_colHealthLeftEye.HeaderText = "视力左";
            this.m_colHealthLeftEye.Name = "m_colHealthLeftEye";
            this.m_colHealthLeftEye.ReadOnly = true;
            this.m_colHealthLeftEye.Width = 55;
            // 
            // m_colHealthRightEye
            // 
            this.m_colHealthRightEye.DataPropertyName = "M_dblRightEye_int";
            this.m_colHealthRightEye.HeaderText = "视力右";
            this.m_colHealthRightEye.Name = "m_colHealthRightEye";
            this.m_colHealthRightEye.ReadOnly = true;
            this.m_colHealthRightEye.Width = 55;
            // 
            // m_colHealthLeftEar
            // 
            this.m_colHealthLeftEar.DataPropertyName = "M_strLeftEar_vchr";
            this.m_colHealthLeftEar.HeaderText = "听力左";
            this.m_colHealthLeftEar.Name = "m_colHealthLeftEar";
            this.m_colHealthLeftEar.ReadOnly = true;
            this.m_colHealthLeftEar.Width = 55;
            // 
            // m_colHealthRightEar
            // 
            this.m_colHealthRightEar.DataPropertyName = "M_strRightEar_vchr";
            this.m_colHealthRightEar.HeaderText = "听力右";
            this.m_colHealthRightEar.Name = "m_colHealthRightEar";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

		#endregion
    }
}
