/*
 * Builds the pregnancy follow-up form's toolbar, read-only resident header and nested tab pages.
 */
using System;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 内容摘要：孕妇健康管理记录
    /// </summary>
    public partial class ctlPregnantWomanManageSB : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// Creates the controls and suspends their layouts first, then continues setup in six part
        /// methods.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlPregnantWomanManageSB));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tssbSelect = new System.Windows.Forms.ToolStripSplitButton();
            this.m_cmdSFQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiFolUpDueRecords = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdNewbornFollowUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdAddMember = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdModify = new System.Windows.Forms.ToolStripButton();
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
            this.tabControl1 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_rdbFJ_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbFJ_YC = new System.Windows.Forms.RadioButton();
            this.m_cboFJYC = new jalmeDor.Base.Control.ctlComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label207 = new System.Windows.Forms.Label();
            this.m_dtpTBRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.panel37 = new System.Windows.Forms.Panel();
            this.m_cboBYYCQK_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_chkBYYCQK_W = new System.Windows.Forms.CheckBox();
            this.m_chkBYYCQK_GR = new System.Windows.Forms.CheckBox();
            this.m_chkBYYCQK_XZLC = new System.Windows.Forms.CheckBox();
            this.m_chkBYYCQK_ZJWJCS = new System.Windows.Forms.CheckBox();
            this.m_chkBYYCQK_QT = new System.Windows.Forms.CheckBox();
            this.panel36 = new System.Windows.Forms.Panel();
            this.m_cboYCS_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_chkYCS_ZRLC = new System.Windows.Forms.CheckBox();
            this.m_chkYCS_ST = new System.Windows.Forms.CheckBox();
            this.m_chkYCS_SC = new System.Windows.Forms.CheckBox();
            this.m_chkYCS_XSESW = new System.Windows.Forms.CheckBox();
            this.m_chkYCS_JT = new System.Windows.Forms.CheckBox();
            this.m_chkYCS_QT = new System.Windows.Forms.CheckBox();
            this.panel35 = new System.Windows.Forms.Panel();
            this.m_rdbTJ_Y = new System.Windows.Forms.RadioButton();
            this.m_rdbTJ_W = new System.Windows.Forms.RadioButton();
            this.panel34 = new System.Windows.Forms.Panel();
            this.m_rdbYJL_S = new System.Windows.Forms.RadioButton();
            this.m_rdbYJL_Z = new System.Windows.Forms.RadioButton();
            this.m_rdbYJL_D = new System.Windows.Forms.RadioButton();
            this.panel33 = new System.Windows.Forms.Panel();
            this.m_rdbHLSY_BX = new System.Windows.Forms.RadioButton();
            this.m_rdbHLSY_N = new System.Windows.Forms.RadioButton();
            this.m_rdbHLSY_Y = new System.Windows.Forms.RadioButton();
            this.panel16 = new System.Windows.Forms.Panel();
            this.m_chkJZS_YCXJBS = new System.Windows.Forms.CheckBox();
            this.m_chkJZS_JSJBS = new System.Windows.Forms.CheckBox();
            this.m_chkJZS_QT = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.m_rdbZG_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbZG_YC = new System.Windows.Forms.RadioButton();
            this.m_cboZGYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboYDYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboGJYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboWYYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboFBYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboXZYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboSSS = new jalmeDor.Base.Control.ctlComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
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
            this.m_cboCHXYD = new jalmeDor.Base.Control.ctlComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.m_cboJWBS_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.m_chkJWBS_QT = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.m_chkJWBS_FKZL = new System.Windows.Forms.CheckBox();
            this.m_chkJWBS_JSB = new System.Windows.Forms.CheckBox();
            this.m_chkJWBS_TNB = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.m_txtZFNL = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_txtPregWeekCount = new System.Windows.Forms.TextBox();
            this.m_txtZFDH = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.m_txtBirthCount = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_txtYJZQ = new System.Windows.Forms.TextBox();
            this.m_txtPregCount = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.m_chkJWBS_XZB = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.m_dtpLastYJDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label110 = new System.Windows.Forms.Label();
            this.m_txtSG = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.m_chkJWBS_FJH = new System.Windows.Forms.CheckBox();
            this.m_chkJWBS_W = new System.Windows.Forms.CheckBox();
            this.m_chkJWBS_XB = new System.Windows.Forms.CheckBox();
            this.m_chkJWBS_YWGM = new System.Windows.Forms.CheckBox();
            this.m_txtTZ = new System.Windows.Forms.TextBox();
            this.m_chkJWBS_PX = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.m_chkJWBS_XYB = new System.Windows.Forms.CheckBox();
            this.m_txtTZZS = new System.Windows.Forms.TextBox();
            this.m_chkJWBS_SZB = new System.Windows.Forms.CheckBox();
            this.m_chkJWBS_JK = new System.Windows.Forms.CheckBox();
            this.m_dtpExpChildBirth = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_chkJWBS_FXB = new System.Windows.Forms.CheckBox();
            this.m_chkJWBS_GXY = new System.Windows.Forms.CheckBox();
            this.m_chkJWBS_GZB = new System.Windows.Forms.CheckBox();
            this.m_txtXY = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label121 = new System.Windows.Forms.Label();
            this.label208 = new System.Windows.Forms.Label();
            this.m_cboZZJGJKS = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboZTPGYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboZZYY = new jalmeDor.Base.Control.ctlComboBox();
            this.m_lsvSFDXQM = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_lsvSFYS = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.m_dtpXCSFRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label49 = new System.Windows.Forms.Label();
            this.m_cboYDFMW_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.label120 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.label161 = new System.Windows.Forms.Label();
            this.label159 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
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
            this.m_cboJCYZ = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboZJYZ = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboGGN_ZDHS = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboGGN_BDB = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboGWYS = new jalmeDor.Base.Control.ctlComboBox();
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
            this.label47 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label166 = new System.Windows.Forms.Label();
            this.m_cboXCG_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label165 = new System.Windows.Forms.Label();
            this.m_cboXCG_MCV = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboXCG_XHDBZ = new jalmeDor.Base.Control.ctlComboBox();
            this.panel38 = new System.Windows.Forms.Panel();
            this.m_rdbXX_A = new System.Windows.Forms.RadioButton();
            this.m_rdbXX_B = new System.Windows.Forms.RadioButton();
            this.m_rdbXX_O = new System.Windows.Forms.RadioButton();
            this.m_rdbXX_AB = new System.Windows.Forms.RadioButton();
            this.panel39 = new System.Windows.Forms.Panel();
            this.m_rdbHBsAg_3 = new System.Windows.Forms.RadioButton();
            this.m_rdbHBsAg_1 = new System.Windows.Forms.RadioButton();
            this.m_rdbHBsAg_2 = new System.Windows.Forms.RadioButton();
            this.panel17 = new System.Windows.Forms.Panel();
            this.m_rdbNHCG_WZ = new System.Windows.Forms.RadioButton();
            this.m_rdbNHCG_Negative = new System.Windows.Forms.RadioButton();
            this.m_rdbNHCG_Positive = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.m_rdbHIV_3 = new System.Windows.Forms.RadioButton();
            this.m_rdbHIV_1 = new System.Windows.Forms.RadioButton();
            this.m_rdbHIV_2 = new System.Windows.Forms.RadioButton();
            this.panel40 = new System.Windows.Forms.Panel();
            this.m_rdbJCGW_W = new System.Windows.Forms.RadioButton();
            this.m_rdbJCGW_YB = new System.Windows.Forms.RadioButton();
            this.m_rdbJCGW_YZ = new System.Windows.Forms.RadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.m_rdbMDXQXSY_3 = new System.Windows.Forms.RadioButton();
            this.m_rdbMDXQXSY_1 = new System.Windows.Forms.RadioButton();
            this.m_rdbMDXQXSY_2 = new System.Windows.Forms.RadioButton();
            this.panel12 = new System.Windows.Forms.Panel();
            this.m_rdbZZ_W = new System.Windows.Forms.RadioButton();
            this.m_rdbZZ_Y = new System.Windows.Forms.RadioButton();
            this.panel11 = new System.Windows.Forms.Panel();
            this.m_rdbZTPG_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbZTPG_YC = new System.Windows.Forms.RadioButton();
            this.label41 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.m_dtpCJDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpCQFZ_SFRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel45 = new System.Windows.Forms.Panel();
            this.m_rdbCQSC_2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCQSC_1 = new System.Windows.Forms.RadioButton();
            this.m_rdbCQSC_3 = new System.Windows.Forms.RadioButton();
            this.m_txtCQFZ_QTJC = new jalmeDor.Base.Control.ctlComboBox();
            this.panel44 = new System.Windows.Forms.Panel();
            this.m_rdbCQFZ_HBsAg_2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCQFZ_HBsAg_1 = new System.Windows.Forms.RadioButton();
            this.m_rdbCQFZ_HBsAg_3 = new System.Windows.Forms.RadioButton();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.panel43 = new System.Windows.Forms.Panel();
            this.m_rdbMDSC_2 = new System.Windows.Forms.RadioButton();
            this.m_rdbMDSC_1 = new System.Windows.Forms.RadioButton();
            this.m_rdbMDSC_3 = new System.Windows.Forms.RadioButton();
            this.label60 = new System.Windows.Forms.Label();
            this.panel42 = new System.Windows.Forms.Panel();
            this.m_rdbHIVSC_2 = new System.Windows.Forms.RadioButton();
            this.m_rdbHIVSC_1 = new System.Windows.Forms.RadioButton();
            this.m_rdbHIVSC_3 = new System.Windows.Forms.RadioButton();
            this.label33 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.m_cboCJDD = new jalmeDor.Base.Control.ctlComboBox();
            this.panel41 = new System.Windows.Forms.Panel();
            this.m_rdbSFFS_DH = new System.Windows.Forms.RadioButton();
            this.m_rdbSFFS_JT = new System.Windows.Forms.RadioButton();
            this.m_rdbSFFS_MZ = new System.Windows.Forms.RadioButton();
            this.panel18 = new System.Windows.Forms.Panel();
            this.m_chkCQFZ_GRWS = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_XL = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_YD = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_SS = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_ZWJH = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_MRWY = new System.Windows.Forms.CheckBox();
            this.m_chkCQFZ_FMZB = new System.Windows.Forms.CheckBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.m_cboCQFZ_ZZJG = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtCQFZ_SFDXQM = new jalmeDor.Ehr.Control.txtListView(this.components);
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
            this.m_txtFollowUpTime = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.m_cboLCFZJL = new System.Windows.Forms.ComboBox();
            this.label77 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.m_rdbCQFZ_FLWJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbCQFZ_FLYC = new System.Windows.Forms.RadioButton();
            this.label71 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.m_txtLJCJCS = new System.Windows.Forms.TextBox();
            this.m_txtCQFZ_YZ = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cboCheckGuide = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboCheckHjalriria = new jalmeDor.Base.Control.ctlComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.m_dtpCH42FS_SFRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label65 = new System.Windows.Forms.Label();
            this.m_lsvCH42FS_SFR = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.panel46 = new System.Windows.Forms.Panel();
            this.m_rdbIs42Check_Y = new System.Windows.Forms.RadioButton();
            this.m_rdbIs42Check_N = new System.Windows.Forms.RadioButton();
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
            this.label64 = new System.Windows.Forms.Label();
            this.label171 = new System.Windows.Forms.Label();
            this.m_lsvCHFS_SFZQM = new jalmeDor.Ehr.Control.txtListView(this.components);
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
            this.toolStrip1.SuspendLayout();
            this.panel13.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel37.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel34.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel40.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel45.SuspendLayout();
            this.panel44.SuspendLayout();
            this.panel43.SuspendLayout();
            this.panel42.SuspendLayout();
            this.panel41.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel14.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel46.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel25.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.m_cmdAdd,
            this.toolStripSeparator4,
            this.m_cmdSave,
            this.toolStripSeparator9,
            this.m_tssbSelect,
            this.toolStripSeparator5,
            this.m_cmdPrint,
            this.toolStripSeparator7,
            this.m_cmdDel,
            this.toolStripSeparator3,
            this.m_cmdExit,
            this.toolStripSeparator6,
            this.m_cmdQuery,
            this.toolStripSeparator8,
            this.m_cmdNewbornFollowUp,
            this.toolStripSeparator10,
            this.m_cmdAddMember,
            this.toolStripSeparator1,
            this.m_cmdModify});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(989, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(66, 24);
            this.m_cmdAdd.Text = "新增(F2)";
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(66, 24);
            this.m_cmdSave.Text = "保存(F3)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 27);
            // 
            // m_tssbSelect
            // 
            this.m_tssbSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdSFQuery,
            this.m_tsmiFolUpDueRecords});
            this.m_tssbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tssbSelect.Name = "m_tssbSelect";
            this.m_tssbSelect.Size = new System.Drawing.Size(53, 24);
            this.m_tssbSelect.Text = "查询";
            // 
            // m_cmdSFQuery
            // 
            this.m_cmdSFQuery.Name = "m_cmdSFQuery";
            this.m_cmdSFQuery.Size = new System.Drawing.Size(162, 24);
            this.m_cmdSFQuery.Text = "随访查询(F6)";
            this.m_cmdSFQuery.Click += new System.EventHandler(this.m_cmdSFQuery_Click);
            // 
            // m_tsmiFolUpDueRecords
            // 
            this.m_tsmiFolUpDueRecords.Name = "m_tsmiFolUpDueRecords";
            this.m_tsmiFolUpDueRecords.Size = new System.Drawing.Size(162, 24);
            this.m_tsmiFolUpDueRecords.Text = "随访到期提示";
            this.m_tsmiFolUpDueRecords.Click += new System.EventHandler(this.m_tsmiFolUpDueRecords_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(74, 24);
            this.m_cmdPrint.Text = "打印(F12)";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(66, 24);
            this.m_cmdDel.Text = "删除(F4)";
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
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
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdNewbornFollowUp
            // 
            this.m_cmdNewbornFollowUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdNewbornFollowUp.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdNewbornFollowUp.Image")));
            this.m_cmdNewbornFollowUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdNewbornFollowUp.Name = "m_cmdNewbornFollowUp";
            this.m_cmdNewbornFollowUp.Size = new System.Drawing.Size(108, 24);
            this.m_cmdNewbornFollowUp.Text = "新生儿访视(F7)";
            this.m_cmdNewbornFollowUp.Click += new System.EventHandler(this.m_cmdNewbornFollowUp_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator10.Visible = false;
            // 
            // m_cmdAddMember
            // 
            this.m_cmdAddMember.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAddMember.Name = "m_cmdAddMember";
            this.m_cmdAddMember.Size = new System.Drawing.Size(69, 24);
            this.m_cmdAddMember.Text = "增加档案";
            this.m_cmdAddMember.Visible = false;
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
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel13.Location = new System.Drawing.Point(0, 27);
            this.panel13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(989, 980);
            this.panel13.TabIndex = 2;
            // 
            // m_lblInhabitantCode
            // 
            this.m_lblInhabitantCode.AutoSize = true;
            this.m_lblInhabitantCode.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_lblInhabitantCode.Location = new System.Drawing.Point(22, 15);
            this.m_lblInhabitantCode.Name = "m_lblInhabitantCode";
            this.m_lblInhabitantCode.Size = new System.Drawing.Size(65, 20);
            this.m_lblInhabitantCode.TabIndex = 15;
            this.m_lblInhabitantCode.TabStop = true;
            this.m_lblInhabitantCode.Text = "居民姓名";
            this.m_lblInhabitantCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblInhabitantCode_LinkClicked);
            // 
            // m_txtPatientCardID
            // 
            this.m_txtPatientCardID.BackColor = System.Drawing.Color.White;
            this.m_txtPatientCardID.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtPatientCardID.Location = new System.Drawing.Point(811, 13);
            this.m_txtPatientCardID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPatientCardID.Name = "m_txtPatientCardID";
            this.m_txtPatientCardID.ReadOnly = true;
            this.m_txtPatientCardID.Size = new System.Drawing.Size(145, 26);
            this.m_txtPatientCardID.TabIndex = 3;
            this.m_txtPatientCardID.TabStop = false;
            // 
            // m_txtIDCard
            // 
            this.m_txtIDCard.BackColor = System.Drawing.Color.White;
            this.m_txtIDCard.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtIDCard.Location = new System.Drawing.Point(562, 13);
            this.m_txtIDCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtIDCard.Name = "m_txtIDCard";
            this.m_txtIDCard.ReadOnly = true;
            this.m_txtIDCard.Size = new System.Drawing.Size(161, 26);
            this.m_txtIDCard.TabIndex = 2;
            this.m_txtIDCard.TabStop = false;
            // 
            // m_txtInhabitantID
            // 
            this.m_txtInhabitantID.BackColor = System.Drawing.Color.White;
            this.m_txtInhabitantID.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtInhabitantID.Location = new System.Drawing.Point(314, 13);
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
            this.label57.Location = new System.Drawing.Point(740, 16);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(65, 20);
            this.label57.TabIndex = 2;
            this.label57.Text = "诊疗卡号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(490, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "身份证号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(243, 15);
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
            this.m_cmbPregCount.Location = new System.Drawing.Point(811, 92);
            this.m_cmbPregCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmbPregCount.Name = "m_cmbPregCount";
            this.m_cmbPregCount.Size = new System.Drawing.Size(146, 27);
            this.m_cmbPregCount.TabIndex = 9;
            this.m_cmbPregCount.SelectedIndexChanged += new System.EventHandler(this.m_cmbPregCount_SelectedIndexChanged);
            // 
            // m_txtInhabitantName
            // 
            this.m_txtInhabitantName.BackColor = System.Drawing.Color.White;
            this.m_txtInhabitantName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtInhabitantName.ForeColor = System.Drawing.Color.Black;
            this.m_txtInhabitantName.Location = new System.Drawing.Point(94, 13);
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
            this.label8.Location = new System.Drawing.Point(740, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 14;
            this.label8.Text = "孕       次";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "工作单位";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(823, 55);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(59, 20);
            this.label89.TabIndex = 4;
            this.label89.Text = "产 检 号";
            this.label89.Visible = false;
            // 
            // m_txtHomeAddress
            // 
            this.m_txtHomeAddress.BackColor = System.Drawing.Color.White;
            this.m_txtHomeAddress.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtHomeAddress.Location = new System.Drawing.Point(562, 52);
            this.m_txtHomeAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHomeAddress.Name = "m_txtHomeAddress";
            this.m_txtHomeAddress.ReadOnly = true;
            this.m_txtHomeAddress.Size = new System.Drawing.Size(395, 26);
            this.m_txtHomeAddress.TabIndex = 6;
            this.m_txtHomeAddress.TabStop = false;
            // 
            // m_txtWorkUnit
            // 
            this.m_txtWorkUnit.BackColor = System.Drawing.Color.White;
            this.m_txtWorkUnit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtWorkUnit.Location = new System.Drawing.Point(94, 92);
            this.m_txtWorkUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtWorkUnit.Name = "m_txtWorkUnit";
            this.m_txtWorkUnit.ReadOnly = true;
            this.m_txtWorkUnit.Size = new System.Drawing.Size(381, 26);
            this.m_txtWorkUnit.TabIndex = 7;
            this.m_txtWorkUnit.TabStop = false;
            // 
            // m_txtBirthNum
            // 
            this.m_txtBirthNum.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtBirthNum.Location = new System.Drawing.Point(889, 52);
            this.m_txtBirthNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtBirthNum.Name = "m_txtBirthNum";
            this.m_txtBirthNum.Size = new System.Drawing.Size(68, 26);
            this.m_txtBirthNum.TabIndex = 8;
            this.m_txtBirthNum.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(490, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "家庭地址";
            // 
            // m_txtPhoneNum
            // 
            this.m_txtPhoneNum.BackColor = System.Drawing.Color.White;
            this.m_txtPhoneNum.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtPhoneNum.Location = new System.Drawing.Point(562, 92);
            this.m_txtPhoneNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPhoneNum.Name = "m_txtPhoneNum";
            this.m_txtPhoneNum.ReadOnly = true;
            this.m_txtPhoneNum.Size = new System.Drawing.Size(161, 26);
            this.m_txtPhoneNum.TabIndex = 8;
            this.m_txtPhoneNum.TabStop = false;
            // 
            // m_txtCultureDegree
            // 
            this.m_txtCultureDegree.BackColor = System.Drawing.Color.White;
            this.m_txtCultureDegree.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtCultureDegree.Location = new System.Drawing.Point(94, 52);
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
            this.label6.Location = new System.Drawing.Point(22, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "文化程度";
            // 
            // m_txtCareer
            // 
            this.m_txtCareer.BackColor = System.Drawing.Color.White;
            this.m_txtCareer.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtCareer.Location = new System.Drawing.Point(314, 52);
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
            this.label4.Location = new System.Drawing.Point(490, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "联系电话";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(243, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "职       业";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabControl1.ItemSize = new System.Drawing.Size(140, 34);
            this.tabControl1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabControl1.Location = new System.Drawing.Point(0, 164);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl1.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.tabControl1.Size = new System.Drawing.Size(989, 440);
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
            this.tabPage1.Size = new System.Drawing.Size(981, 398);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "第一次产前随访";
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.BackBolor = System.Drawing.Color.White;
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl2.ItemSize = new System.Drawing.Size(90, 30);
            this.tabControl2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabControl2.Location = new System.Drawing.Point(3, 4);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl2.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.tabControl2.Size = new System.Drawing.Size(924, 754);
            this.tabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl2.TabIndex = 0;
            this.tabControl2.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabControl2.UnSelectItemFontColor = System.Drawing.Color.White;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.panel7);
            this.tabPage3.Controls.Add(this.m_cboFJYC);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.label207);
            this.tabPage3.Controls.Add(this.m_dtpTBRQ);
            this.tabPage3.Controls.Add(this.panel37);
            this.tabPage3.Controls.Add(this.panel36);
            this.tabPage3.Controls.Add(this.panel35);
            this.tabPage3.Controls.Add(this.panel34);
            this.tabPage3.Controls.Add(this.panel33);
            this.tabPage3.Controls.Add(this.panel16);
            this.tabPage3.Controls.Add(this.panel8);
            this.tabPage3.Controls.Add(this.m_cboZGYC);
            this.tabPage3.Controls.Add(this.m_cboYDYC);
            this.tabPage3.Controls.Add(this.m_cboGJYC);
            this.tabPage3.Controls.Add(this.m_cboWYYC);
            this.tabPage3.Controls.Add(this.m_cboFBYC);
            this.tabPage3.Controls.Add(this.m_cboXZYC);
            this.tabPage3.Controls.Add(this.m_cboSSS);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.label106);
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
            this.tabPage3.Controls.Add(this.m_cboCHXYD);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.m_cboJWBS_QT);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.label34);
            this.tabPage3.Controls.Add(this.label27);
            this.tabPage3.Controls.Add(this.m_chkJWBS_QT);
            this.tabPage3.Controls.Add(this.label36);
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.label37);
            this.tabPage3.Controls.Add(this.label35);
            this.tabPage3.Controls.Add(this.m_chkJWBS_FKZL);
            this.tabPage3.Controls.Add(this.m_chkJWBS_JSB);
            this.tabPage3.Controls.Add(this.m_chkJWBS_TNB);
            this.tabPage3.Controls.Add(this.label30);
            this.tabPage3.Controls.Add(this.label26);
            this.tabPage3.Controls.Add(this.m_txtZFNL);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.label23);
            this.tabPage3.Controls.Add(this.m_txtPregWeekCount);
            this.tabPage3.Controls.Add(this.m_txtZFDH);
            this.tabPage3.Controls.Add(this.label109);
            this.tabPage3.Controls.Add(this.label108);
            this.tabPage3.Controls.Add(this.label111);
            this.tabPage3.Controls.Add(this.label56);
            this.tabPage3.Controls.Add(this.label107);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.label22);
            this.tabPage3.Controls.Add(this.m_txtBirthCount);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.m_txtYJZQ);
            this.tabPage3.Controls.Add(this.m_txtPregCount);
            this.tabPage3.Controls.Add(this.label32);
            this.tabPage3.Controls.Add(this.m_chkJWBS_XZB);
            this.tabPage3.Controls.Add(this.label31);
            this.tabPage3.Controls.Add(this.label82);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
    }
}
