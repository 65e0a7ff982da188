namespace jalmeDor.CommunityModule
{
	partial class ctlPregnantWomanManageGB
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Designer generated code
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panel13 = new System.Windows.Forms.Panel();
            this.m_lblInhabitantCode = new System.Windows.Forms.LinkLabel();
            this.m_txtPatientCardID = new System.Windows.Forms.TextBox();
            this.m_txtIDCard = new System.Windows.Forms.TextBox();
            this.m_txtInhabitantID = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cmbPregCount = new System.Windows.Forms.ComboBox();
            this.m_txtInhabitantName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.m_txtHomeAddress = new System.Windows.Forms.TextBox();
            this.m_txtWorkUnit = new System.Windows.Forms.TextBox();
            this.m_txtBirthNum = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtPhoneNum = new System.Windows.Forms.TextBox();
            this.m_txtCultureDegree = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtCareer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_cmdAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_QueryMaternal = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdAddMember = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdModify = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel16 = new System.Windows.Forms.Panel();
            this.m_chkJZS_YCXJBS = new System.Windows.Forms.CheckBox();
            this.m_chkJZS_JSJBS = new System.Windows.Forms.CheckBox();
            this.m_chkJZS_QT = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_rdbFJ_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbFJ_YC = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.m_rdbZG_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbZG_YC = new System.Windows.Forms.RadioButton();
            this.m_cboFJYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboZGYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboYDYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboGJYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboWYYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboFBYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboXZYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboSSS = new jalmeDor.Base.Control.ctlComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.m_rdbGJ_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbGJ_YC = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_rdbYD_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbYD_YC = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_rdbFB_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbFB_YC = new System.Windows.Forms.RadioButton();
            this.m_txtZFXM = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_rdbWY_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbWY_YC = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_rdbXZ_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbXZ_YC = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_rdbFKSSS_W = new System.Windows.Forms.RadioButton();
            this.m_rdbFKSSS_Y = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.m_cboJZSQT = new jalmeDor.Base.Control.ctlComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.m_cboJWBS_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.m_chkJWBS_QT = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.m_chkJWBS_TNB = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.m_txtZFNL = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_txtPregWeekCount = new System.Windows.Forms.TextBox();
            this.m_txtZFDH = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.m_txtBirthCount = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.m_txtPregCount = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.m_chkJWBS_XZB = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.m_txtYCS_LC = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.m_dtpLastYJDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.m_txtSG = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.m_txtYCS_ST = new System.Windows.Forms.TextBox();
            this.m_txtYCS_SC = new System.Windows.Forms.TextBox();
            this.m_chkJWBS_W = new System.Windows.Forms.CheckBox();
            this.m_txtTZ = new System.Windows.Forms.TextBox();
            this.m_chkJWBS_PX = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.m_txtTZZS = new System.Windows.Forms.TextBox();
            this.m_chkJWBS_SZB = new System.Windows.Forms.CheckBox();
            this.m_txtYCS_XSESW = new System.Windows.Forms.TextBox();
            this.m_dtpExpChildBirth = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_chkJWBS_GXY = new System.Windows.Forms.CheckBox();
            this.m_chkJWBS_GZB = new System.Windows.Forms.CheckBox();
            this.m_txtXY = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel17 = new System.Windows.Forms.Panel();
            this.m_chkYDFMW_WJYC = new System.Windows.Forms.CheckBox();
            this.m_chkYDFMW_DC = new System.Windows.Forms.CheckBox();
            this.m_chkYDFMW_MJ = new System.Windows.Forms.CheckBox();
            this.m_chkYDFMW_QT = new System.Windows.Forms.CheckBox();
            this.label208 = new System.Windows.Forms.Label();
            this.m_cboZZJGJKS = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboZTPGYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboZZYY = new jalmeDor.Base.Control.ctlComboBox();
            this.m_lsvSFYS = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label54 = new System.Windows.Forms.Label();
            this.label207 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.m_dtpTBRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpXCSFRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label49 = new System.Windows.Forms.Label();
            this.m_cboYDFMW_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.label146 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.label161 = new System.Windows.Forms.Label();
            this.label159 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.label158 = new System.Windows.Forms.Label();
            this.label144 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.label156 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.label154 = new System.Windows.Forms.Label();
            this.label153 = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.m_cboGGN_JHDHS = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboSGN_XNND = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboSGN_XJND = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboGGN_ZDHS = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboGGN_BDB = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboSGN_XNSD = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboGGN_XQGCZAM = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboSGN_XQJG = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboGGN_XQGBZAM = new jalmeDor.Base.Control.ctlComboBox();
            this.label133 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.label139 = new System.Windows.Forms.Label();
            this.m_cboNCG_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboNCG_NQX = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboNCG_NTT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboNCG_NT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboNCG_NDB = new jalmeDor.Base.Control.ctlComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.m_cboXCG_XXBJSZ = new jalmeDor.Base.Control.ctlComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label166 = new System.Windows.Forms.Label();
            this.m_cboXCG_BXBJSZ = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboXCG_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.label165 = new System.Windows.Forms.Label();
            this.m_cboXCG_XHDBZ = new jalmeDor.Base.Control.ctlComboBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.m_rdbHIV_1 = new System.Windows.Forms.RadioButton();
            this.m_rdbHIV_2 = new System.Windows.Forms.RadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.m_rdbMDXQXSY_1 = new System.Windows.Forms.RadioButton();
            this.m_rdbMDXQXSY_2 = new System.Windows.Forms.RadioButton();
            this.panel12 = new System.Windows.Forms.Panel();
            this.m_rdbZZ_W = new System.Windows.Forms.RadioButton();
            this.m_rdbZZ_Y = new System.Windows.Forms.RadioButton();
            this.panel11 = new System.Windows.Forms.Panel();
            this.m_rdbZTPG_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbZTPG_YC = new System.Windows.Forms.RadioButton();
            this.label41 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel18 = new System.Windows.Forms.Panel();
            this.m_chkCQFZ_GRWS = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_XL = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_YD = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_SS = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_ZWJH = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_MRWY = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_FMZB = new System.Windows.Forms.CheckBox();
            this.label75 = new System.Windows.Forms.Label();
            this.m_cboCQFZ_ZZJG = new jalmeDor.Base.Control.ctlComboBox();
            this.m_lsvCQSF_SFYS = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_cboCQFZ_ZZYY = new jalmeDor.Base.Control.ctlComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.m_cboCQFZ_FLYC = new jalmeDor.Base.Control.ctlComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.m_dtpCQFZ_XCSFRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label76 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.m_rdbCQFZ_ZZW = new System.Windows.Forms.RadioButton();
            this.m_rdbCQFZ_ZZY = new System.Windows.Forms.RadioButton();
            this.label74 = new System.Windows.Forms.Label();
            this.m_cboLCFZJL = new System.Windows.Forms.ComboBox();
            this.label77 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.m_rdbCQFZ_FLWJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbCQFZ_FLYC = new System.Windows.Forms.RadioButton();
            this.label71 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.m_txtCQFZ_QTJC = new System.Windows.Forms.RichTextBox();
            this.m_txtCQFZ_ZS = new System.Windows.Forms.RichTextBox();
            this.m_txtCQFZ_TXL = new System.Windows.Forms.TextBox();
            this.m_txtCQFZ_NDB = new System.Windows.Forms.TextBox();
            this.m_txtCQFZ_XHDBZ = new System.Windows.Forms.TextBox();
            this.m_txtCQFZ_XY = new System.Windows.Forms.TextBox();
            this.m_txtCQFZ_TZ = new System.Windows.Forms.TextBox();
            this.m_txtCQFZ_FW = new System.Windows.Forms.TextBox();
            this.m_txtCQFZ_GDGD = new System.Windows.Forms.TextBox();
            this.m_txtCQFZ_YZ = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.m_dtpCQFZ_SFRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.m_cboCHFS_LCFZJL = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.m_txtCHFS_YBJKZK = new System.Windows.Forms.RichTextBox();
            this.m_txtCHFS_QT = new System.Windows.Forms.RichTextBox();
            this.m_txtCHFS_YBXLZK = new System.Windows.Forms.RichTextBox();
            this.m_dtpCHFS_XCSFRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label129 = new System.Windows.Forms.Label();
            this.m_cboCHFS_ZDQT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCHFS_ZZJG = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCHFS_FLYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCHFS_ZZYY = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCHFS_SKYC = new jalmeDor.Base.Control.ctlComboBox();
            this.label126 = new System.Windows.Forms.Label();
            this.m_cboCHFS_ZGYC = new jalmeDor.Base.Control.ctlComboBox();
            this.label125 = new System.Windows.Forms.Label();
            this.m_cboCHFS_ELYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCHFS_RFYC = new jalmeDor.Base.Control.ctlComboBox();
            this.panel19 = new System.Windows.Forms.Panel();
            this.m_chkCHFS_XSEHLJWY = new System.Windows.Forms.CheckBox();
            this.m_chkCHFS_ZDXL = new System.Windows.Forms.CheckBox();
            this.m_chkCHFS_ZGMRWY = new System.Windows.Forms.CheckBox();
            this.m_chkCHFS_ZDGRWS = new System.Windows.Forms.CheckBox();
            this.m_chkCHFS_ZDQT = new System.Windows.Forms.CheckBox();
            this.m_chkCHFS_ZDYY = new System.Windows.Forms.CheckBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.m_rdbCHFS_ZZY = new System.Windows.Forms.RadioButton();
            this.m_rdbCHFS_ZZW = new System.Windows.Forms.RadioButton();
            this.panel21 = new System.Windows.Forms.Panel();
            this.m_rdbCHFS_FLYC = new System.Windows.Forms.RadioButton();
            this.m_rdbCHFS_FLZC = new System.Windows.Forms.RadioButton();
            this.panel22 = new System.Windows.Forms.Panel();
            this.m_rdbCHFS_SKYC = new System.Windows.Forms.RadioButton();
            this.m_rdbCHFS_SKZC = new System.Windows.Forms.RadioButton();
            this.panel23 = new System.Windows.Forms.Panel();
            this.m_rdbCHFS_ZGYC = new System.Windows.Forms.RadioButton();
            this.m_rdbCHFS_ZGZC = new System.Windows.Forms.RadioButton();
            this.panel24 = new System.Windows.Forms.Panel();
            this.m_rdbCHFS_ELYC = new System.Windows.Forms.RadioButton();
            this.m_rdbCHFS_ELZC = new System.Windows.Forms.RadioButton();
            this.panel25 = new System.Windows.Forms.Panel();
            this.m_rdbCHFS_RFYC = new System.Windows.Forms.RadioButton();
            this.m_rdbCHFS_RFZC = new System.Windows.Forms.RadioButton();
            this.m_txtCHFS_TW = new System.Windows.Forms.TextBox();
            this.m_txtCHFS_XY = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.label171 = new System.Windows.Forms.Label();
            this.m_lsvCHFS_SFYS = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpCHFS_SFRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label122 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.m_txtMindStatus = new System.Windows.Forms.Label();
            this.label203 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.m_txtCH42_YBJKZK = new System.Windows.Forms.RichTextBox();
            this.m_cboCH42_ZDQT = new jalmeDor.Base.Control.ctlComboBox();
            this.panel26 = new System.Windows.Forms.Panel();
            this.m_rdbCH42_ELYC = new System.Windows.Forms.RadioButton();
            this.m_rdbCH42_ELZC = new System.Windows.Forms.RadioButton();
            this.panel27 = new System.Windows.Forms.Panel();
            this.m_rdbCH42_RFYC = new System.Windows.Forms.RadioButton();
            this.m_rdbCH42_RFZC = new System.Windows.Forms.RadioButton();
            this.m_txtCH42_XY = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.m_lsvCH42_SFYS = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.m_rdbCH42_ZGYC = new System.Windows.Forms.RadioButton();
            this.m_rdbCH42_ZGZC = new System.Windows.Forms.RadioButton();
            this.m_txtCH42_QT = new System.Windows.Forms.RichTextBox();
            this.m_txtCH42_YBXLZK = new System.Windows.Forms.RichTextBox();
            this.m_cboCH42_ZZJG = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCH42_FLWHF = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCH42_ZZYY = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCH42_SKYC = new jalmeDor.Base.Control.ctlComboBox();
            this.label103 = new System.Windows.Forms.Label();
            this.m_cboCH42_ZGYC = new jalmeDor.Base.Control.ctlComboBox();
            this.label104 = new System.Windows.Forms.Label();
            this.m_cboCH42_ELYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCH42_RFYC = new jalmeDor.Base.Control.ctlComboBox();
            this.panel29 = new System.Windows.Forms.Panel();
            this.m_rdbCH42_SKYC = new System.Windows.Forms.RadioButton();
            this.m_rdbCH42_SKZC = new System.Windows.Forms.RadioButton();
            this.panel30 = new System.Windows.Forms.Panel();
            this.m_chkCH42_ZDBY = new System.Windows.Forms.CheckBox();
            this.m_chkCH42_ZDXBJ = new System.Windows.Forms.CheckBox();
            this.m_chkCH42_ZDQT = new System.Windows.Forms.CheckBox();
            this.m_chkCH42_ZDCMRWY = new System.Windows.Forms.CheckBox();
            this.panel31 = new System.Windows.Forms.Panel();
            this.m_rdbCH42_CLZZ = new System.Windows.Forms.RadioButton();
            this.m_rdbCH42_CLJA = new System.Windows.Forms.RadioButton();
            this.panel32 = new System.Windows.Forms.Panel();
            this.m_rdbCH42_FLWHF = new System.Windows.Forms.RadioButton();
            this.m_rdbCH42_FLYHF = new System.Windows.Forms.RadioButton();
            this.m_dtpCH42_SFRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.panel13.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel14.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel25.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel32.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.White;
            this.panel13.Controls.Add(this.m_lblInhabitantCode);
            this.panel13.Controls.Add(this.m_txtPatientCardID);
            this.panel13.Controls.Add(this.m_txtIDCard);
            this.panel13.Controls.Add(this.m_txtInhabitantID);
            this.panel13.Controls.Add(this.label57);
            this.panel13.Controls.Add(this.label1);
            this.panel13.Controls.Add(this.label2);
            this.panel13.Controls.Add(this.m_cmbPregCount);
            this.panel13.Controls.Add(this.m_txtInhabitantName);
            this.panel13.Controls.Add(this.label8);
            this.panel13.Controls.Add(this.label3);
            this.panel13.Controls.Add(this.label89);
            this.panel13.Controls.Add(this.m_txtHomeAddress);
            this.panel13.Controls.Add(this.m_txtWorkUnit);
            this.panel13.Controls.Add(this.m_txtBirthNum);
            this.panel13.Controls.Add(this.label7);
            this.panel13.Controls.Add(this.m_txtPhoneNum);
            this.panel13.Controls.Add(this.m_txtCultureDegree);
            this.panel13.Controls.Add(this.label6);
            this.panel13.Controls.Add(this.m_txtCareer);
            this.panel13.Controls.Add(this.label4);
            this.panel13.Controls.Add(this.label5);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel13.Location = new System.Drawing.Point(0, 27);
            this.panel13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(986, 126);
            this.panel13.TabIndex = 1;
            // 
            // m_lblInhabitantCode
            // 
            this.m_lblInhabitantCode.AutoSize = true;
            this.m_lblInhabitantCode.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_lblInhabitantCode.Location = new System.Drawing.Point(21, 13);
            this.m_lblInhabitantCode.Name = "m_lblInhabitantCode";
            this.m_lblInhabitantCode.Size = new System.Drawing.Size(65, 20);
            this.m_lblInhabitantCode.TabIndex = 15;
            this.m_lblInhabitantCode.TabStop = true;
            this.m_lblInhabitantCode.Text = "居民姓名";
            this.m_lblInhabitantCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblInhabitantCode_LinkClicked);
            // 
            // m_txtPatientCardID
            // 
            this.m_txtPatientCardID.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtPatientCardID.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtPatientCardID.Location = new System.Drawing.Point(809, 11);
            this.m_txtPatientCardID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPatientCardID.Name = "m_txtPatientCardID";
            this.m_txtPatientCardID.ReadOnly = true;
            this.m_txtPatientCardID.Size = new System.Drawing.Size(145, 26);
            this.m_txtPatientCardID.TabIndex = 3;
            this.m_txtPatientCardID.TabStop = false;
            // 
            // m_txtIDCard
            // 
            this.m_txtIDCard.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtIDCard.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtIDCard.Location = new System.Drawing.Point(560, 11);
            this.m_txtIDCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtIDCard.Name = "m_txtIDCard";
            this.m_txtIDCard.ReadOnly = true;
            this.m_txtIDCard.Size = new System.Drawing.Size(161, 26);
            this.m_txtIDCard.TabIndex = 2;
            this.m_txtIDCard.TabStop = false;
            // 
            // m_txtInhabitantID
            // 
            this.m_txtInhabitantID.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtInhabitantID.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtInhabitantID.Location = new System.Drawing.Point(310, 11);
            this.m_txtInhabitantID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtInhabitantID.Name = "m_txtInhabitantID";
            this.m_txtInhabitantID.ReadOnly = true;
            this.m_txtInhabitantID.Size = new System.Drawing.Size(161, 26);
            this.m_txtInhabitantID.TabIndex = 1;
            this.m_txtInhabitantID.TabStop = false;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(739, 14);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(65, 20);
            this.label57.TabIndex = 2;
            this.label57.Text = "诊疗卡号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(490, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "身份证号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(239, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "居民编号";
            // 
            // m_cmbPregCount
            // 
            this.m_cmbPregCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_cmbPregCount.ForeColor = System.Drawing.Color.Red;
            this.m_cmbPregCount.FormattingEnabled = true;
            this.m_cmbPregCount.Location = new System.Drawing.Point(809, 84);
            this.m_cmbPregCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmbPregCount.Name = "m_cmbPregCount";
            this.m_cmbPregCount.Size = new System.Drawing.Size(145, 27);
            this.m_cmbPregCount.TabIndex = 9;
            this.m_cmbPregCount.SelectedIndexChanged += new System.EventHandler(this.m_cmbPregCount_SelectedIndexChanged);
            // 
            // m_txtInhabitantName
            // 
            this.m_txtInhabitantName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtInhabitantName.ForeColor = System.Drawing.Color.Black;
            this.m_txtInhabitantName.Location = new System.Drawing.Point(91, 11);
            this.m_txtInhabitantName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtInhabitantName.Name = "m_txtInhabitantName";
            this.m_txtInhabitantName.ReadOnly = true;
            this.m_txtInhabitantName.Size = new System.Drawing.Size(133, 26);
            this.m_txtInhabitantName.TabIndex = 0;
            this.m_txtInhabitantName.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(742, 86);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 20);
            this.label8.TabIndex = 14;
            this.label8.Text = "孕      次";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "工作单位";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(744, 51);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(59, 20);
            this.label89.TabIndex = 4;
            this.label89.Text = "产 检 号";
            this.label89.Visible = false;
            // 
            // m_txtHomeAddress
            // 
            this.m_txtHomeAddress.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtHomeAddress.Location = new System.Drawing.Point(560, 48);
            this.m_txtHomeAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHomeAddress.Name = "m_txtHomeAddress";
            this.m_txtHomeAddress.ReadOnly = true;
            this.m_txtHomeAddress.Size = new System.Drawing.Size(394, 26);
            this.m_txtHomeAddress.TabIndex = 6;
            this.m_txtHomeAddress.TabStop = false;
            // 
            // m_txtWorkUnit
            // 
            this.m_txtWorkUnit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtWorkUnit.Location = new System.Drawing.Point(91, 85);
            this.m_txtWorkUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtWorkUnit.Name = "m_txtWorkUnit";
            this.m_txtWorkUnit.ReadOnly = true;
            this.m_txtWorkUnit.Size = new System.Drawing.Size(379, 26);
            this.m_txtWorkUnit.TabIndex = 7;
            this.m_txtWorkUnit.TabStop = false;
            // 
            // m_txtBirthNum
            // 
            this.m_txtBirthNum.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtBirthNum.Location = new System.Drawing.Point(817, 48);
            this.m_txtBirthNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtBirthNum.Name = "m_txtBirthNum";
            this.m_txtBirthNum.Size = new System.Drawing.Size(82, 26);
            this.m_txtBirthNum.TabIndex = 8;
            this.m_txtBirthNum.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(490, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "家庭地址";
            // 
            // m_txtPhoneNum
            // 
            this.m_txtPhoneNum.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtPhoneNum.Location = new System.Drawing.Point(560, 85);
            this.m_txtPhoneNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPhoneNum.Name = "m_txtPhoneNum";
            this.m_txtPhoneNum.ReadOnly = true;
            this.m_txtPhoneNum.Size = new System.Drawing.Size(161, 26);
            this.m_txtPhoneNum.TabIndex = 8;
            this.m_txtPhoneNum.TabStop = false;
            // 
            // m_txtCultureDegree
            // 
            this.m_txtCultureDegree.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtCultureDegree.Location = new System.Drawing.Point(91, 48);
            this.m_txtCultureDegree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCultureDegree.Name = "m_txtCultureDegree";
            this.m_txtCultureDegree.ReadOnly = true;
            this.m_txtCultureDegree.Size = new System.Drawing.Size(133, 26);
            this.m_txtCultureDegree.TabIndex = 4;
            this.m_txtCultureDegree.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "文化程度";
            // 
            // m_txtCareer
            // 
            this.m_txtCareer.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtCareer.Location = new System.Drawing.Point(310, 48);
            this.m_txtCareer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCareer.Name = "m_txtCareer";
            this.m_txtCareer.ReadOnly = true;
            this.m_txtCareer.Size = new System.Drawing.Size(161, 26);
            this.m_txtCareer.TabIndex = 5;
            this.m_txtCareer.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(490, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "联系电话";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(242, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "职      业";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdAdd,
            this.toolStripSeparator2,
            this.m_cmdSave,
            this.toolStripSeparator5,
            this.m_QueryMaternal,
            this.toolStripSeparator3,
            this.m_cmdPrint,
            this.toolStripSeparator4,
            this.m_cmdDel,
            this.toolStripSeparator8,
            this.m_cmdExit,
            this.toolStripSeparator6,
            this.m_cmdQuery,
            this.toolStripSeparator7,
            this.m_cmdAddMember,
            this.toolStripSeparator1,
            this.m_cmdModify});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(986, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(66, 24);
            this.m_cmdAdd.Text = "新增(F2)";
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(66, 24);
            this.m_cmdSave.Text = "保存(F3)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
            // 
            // m_QueryMaternal
            // 
            this.m_QueryMaternal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_QueryMaternal.Name = "m_QueryMaternal";
            this.m_QueryMaternal.Size = new System.Drawing.Size(66, 24);
            this.m_QueryMaternal.Text = "查询(F6)";
            this.m_QueryMaternal.Click += new System.EventHandler(this.m_QueryMaternal_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(74, 24);
            this.m_cmdPrint.Text = "打印(F12)";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(66, 24);
            this.m_cmdDel.Text = "删除(F4)";
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(72, 24);
            this.m_cmdExit.Text = "退出(Esc)";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(94, 24);
            this.m_cmdQuery.Text = "综合查询(F5)";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdAddMember
            // 
            this.m_cmdAddMember.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAddMember.Name = "m_cmdAddMember";
            this.m_cmdAddMember.Size = new System.Drawing.Size(69, 24);
            this.m_cmdAddMember.Text = "增加档案";
            this.m_cmdAddMember.Visible = false;
            this.m_cmdAddMember.Click += new System.EventHandler(this.m_cmdAddMember_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator1.Visible = false;
            // 
            // m_cmdModify
            // 
            this.m_cmdModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdModify.Name = "m_cmdModify";
            this.m_cmdModify.Size = new System.Drawing.Size(69, 24);
            this.m_cmdModify.Text = "修改档案";
            this.m_cmdModify.Visible = false;
            this.m_cmdModify.Click += new System.EventHandler(this.m_cmdModify_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabControl1.ItemSize = new System.Drawing.Size(150, 34);
            this.tabControl1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabControl1.Location = new System.Drawing.Point(0, 153);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl1.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.tabControl1.Size = new System.Drawing.Size(986, 440);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabControl1.UnSelectItemFontColor = System.Drawing.Color.White;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(978, 398);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "产前初诊";
            // 
            // tabControl2
            // 
            this.tabControl2.BackBolor = System.Drawing.Color.White;
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl2.ItemSize = new System.Drawing.Size(90, 30);
            this.tabControl2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl2.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.tabControl2.Size = new System.Drawing.Size(977, 683);
            this.tabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl2.TabIndex = 0;
            this.tabControl2.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabControl2.UnSelectItemFontColor = System.Drawing.Color.White;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.panel16);
            this.tabPage3.Controls.Add(this.panel7);
            this.tabPage3.Controls.Add(this.panel8);
            this.tabPage3.Controls.Add(this.m_cboFJYC);
            this.tabPage3.Controls.Add(this.m_cboZGYC);
            this.tabPage3.Controls.Add(this.m_cboYDYC);
            this.tabPage3.Controls.Add(this.m_cboGJYC);
            this.tabPage3.Controls.Add(this.m_cboWYYC);
            this.tabPage3.Controls.Add(this.m_cboFBYC);
            this.tabPage3.Controls.Add(this.m_cboXZYC);
            this.tabPage3.Controls.Add(this.m_cboSSS);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.label25);
            this.tabPage3.Controls.Add(this.panel6);
            this.tabPage3.Controls.Add(this.panel5);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.m_txtZFXM);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.m_cboJZSQT);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.m_cboJWBS_QT);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.label34);
            this.tabPage3.Controls.Add(this.label27);
            this.tabPage3.Controls.Add(this.m_chkJWBS_QT);
            this.tabPage3.Controls.Add(this.label36);
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.label37);
            this.tabPage3.Controls.Add(this.label35);
            this.tabPage3.Controls.Add(this.m_chkJWBS_TNB);
            this.tabPage3.Controls.Add(this.label30);
            this.tabPage3.Controls.Add(this.label26);
            this.tabPage3.Controls.Add(this.m_txtZFNL);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.label23);
            this.tabPage3.Controls.Add(this.m_txtPregWeekCount);
            this.tabPage3.Controls.Add(this.m_txtZFDH);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.label56);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.label22);
            this.tabPage3.Controls.Add(this.m_txtBirthCount);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.m_txtPregCount);
            this.tabPage3.Controls.Add(this.label32);
            this.tabPage3.Controls.Add(this.m_chkJWBS_XZB);
            this.tabPage3.Controls.Add(this.label31);
            this.tabPage3.Controls.Add(this.m_txtYCS_LC);
            this.tabPage3.Controls.Add(this.label82);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.m_dtpLastYJDate);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.m_txtSG);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.m_txtYCS_ST);
            this.tabPage3.Controls.Add(this.m_txtYCS_SC);
            this.tabPage3.Controls.Add(this.m_chkJWBS_W);
            this.tabPage3.Controls.Add(this.m_txtTZ);
            this.tabPage3.Controls.Add(this.m_chkJWBS_PX);
            this.tabPage3.Controls.Add(this.label24);
            this.tabPage3.Controls.Add(this.m_txtTZZS);
            this.tabPage3.Controls.Add(this.m_chkJWBS_SZB);
            this.tabPage3.Controls.Add(this.m_txtYCS_XSESW);
            this.tabPage3.Controls.Add(this.m_dtpExpChildBirth);
            this.tabPage3.Controls.Add(this.m_chkJWBS_GXY);
            this.tabPage3.Controls.Add(this.m_chkJWBS_GZB);
            this.tabPage3.Controls.Add(this.m_txtXY);
            this.tabPage3.Controls.Add(this.label29);
            this.tabPage3.Location = new System.Drawing.Point(4, 34);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Size = new System.Drawing.Size(969, 645);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "第一页";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.m_chkJZS_YCXJBS);
            this.panel16.Controls.Add(this.m_chkJZS_JSJBS);
            this.panel16.Controls.Add(this.m_chkJZS_QT);
            this.panel16.Location = new System.Drawing.Point(93, 149);
            this.panel16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(344, 33);
            this.panel16.TabIndex = 20;
            // 
            // m_chkJZS_YCXJBS
            // 
            this.m_chkJZS_YCXJBS.AutoSize = true;
            this.m_chkJZS_YCXJBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJZS_YCXJBS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJZS_YCXJBS.Location = new System.Drawing.Point(10, 4);
            this.m_chkJZS_YCXJBS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJZS_YCXJBS.Name = "m_chkJZS_YCXJBS";
            this.m_chkJZS_YCXJBS.Size = new System.Drawing.Size(109, 24);
            this.m_chkJZS_YCXJBS.TabIndex = 17;
            this.m_chkJZS_YCXJBS.Text = "遗传性疾病史";
            this.m_chkJZS_YCXJBS.UseVisualStyleBackColor = true;
            // 
            // m_chkJZS_JSJBS
            // 
            this.m_chkJZS_JSJBS.AutoSize = true;
            this.m_chkJZS_JSJBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJZS_JSJBS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJZS_JSJBS.Location = new System.Drawing.Point(144, 5);
            this.m_chkJZS_JSJBS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJZS_JSJBS.Name = "m_chkJZS_JSJBS";
            this.m_chkJZS_JSJBS.Size = new System.Drawing.Size(95, 24);
            this.m_chkJZS_JSJBS.TabIndex = 18;
            this.m_chkJZS_JSJBS.Text = "精神疾病史";
            this.m_chkJZS_JSJBS.UseVisualStyleBackColor = true;
            // 
            // m_chkJZS_QT
            // 
            this.m_chkJZS_QT.AutoSize = true;
            this.m_chkJZS_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJZS_QT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJZS_QT.Location = new System.Drawing.Point(265, 5);
            this.m_chkJZS_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJZS_QT.Name = "m_chkJZS_QT";
            this.m_chkJZS_QT.Size = new System.Drawing.Size(53, 24);
            this.m_chkJZS_QT.TabIndex = 19;
            this.m_chkJZS_QT.Text = "其他";
            this.m_chkJZS_QT.UseVisualStyleBackColor = true;
            this.m_chkJZS_QT.CheckedChanged += new System.EventHandler(this.m_chkJZS_QT_CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.m_rdbFJ_WJYC);
            this.panel7.Controls.Add(this.m_rdbFJ_YC);
            this.panel7.Location = new System.Drawing.Point(144, 540);
            this.panel7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(185, 32);
            this.panel7.TabIndex = 70;
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbFJ_WJYC
            // 
            this.m_rdbFJ_WJYC.AutoSize = true;
            this.m_rdbFJ_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFJ_WJYC.Location = new System.Drawing.Point(7, 2);
            this.m_rdbFJ_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFJ_WJYC.Name = "m_rdbFJ_WJYC";
            this.m_rdbFJ_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbFJ_WJYC.TabIndex = 0;
            this.m_rdbFJ_WJYC.TabStop = true;
            this.m_rdbFJ_WJYC.Text = "未见异常";
            this.m_rdbFJ_WJYC.UseVisualStyleBackColor = true;
            // 
            // m_rdbFJ_YC
            // 
            this.m_rdbFJ_YC.AutoSize = true;
            this.m_rdbFJ_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFJ_YC.Location = new System.Drawing.Point(109, 2);
            this.m_rdbFJ_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFJ_YC.Name = "m_rdbFJ_YC";
            this.m_rdbFJ_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbFJ_YC.TabIndex = 1;
            this.m_rdbFJ_YC.TabStop = true;
            this.m_rdbFJ_YC.Text = "异常";
            this.m_rdbFJ_YC.UseVisualStyleBackColor = true;
            this.m_rdbFJ_YC.CheckedChanged += new System.EventHandler(this.m_rdbFJ_YC_CheckedChanged);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.m_rdbZG_WJYC);
            this.panel8.Controls.Add(this.m_rdbZG_YC);
            this.panel8.Location = new System.Drawing.Point(144, 501);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
		}
	}
}
