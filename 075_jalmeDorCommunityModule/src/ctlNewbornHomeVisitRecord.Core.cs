using System;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 新生儿家庭访视记录: the control's core that no file held. Its designer lacks InitializeComponent and the parts
    /// (Part1, Part4) that created its controls; their declarations and creations here are worked out from the parts that
    /// configure them (types from the members those parts set), the radio/check handlers the parts hook up, and the
    /// constructor, controller, current resident and IWorkItem members, written from the other parts and the controller.
    /// InitializeComponentPart4 gives the structure no part held (the tab pages, the health-check page, the option groups,
    /// the toolbar) and lays out the fields no part placed, with labels from what the controller stores in them.
    /// </summary>
    public partial class ctlNewbornHomeVisitRecord
    {
        private System.ComponentModel.IContainer components = null;
        private clsCtl_NewbornHomeVisitRecord m_objController;
        /// <summary>
        /// 两个标签页(新生儿访视、儿童健康检查)是否已加载
        /// </summary>
        private bool[] m_blnIsInitTabPage = new bool[] { false, false };
        private bool m_blnIsInitView = false;
        private bool m_blnTNBPrintTool = false;
        /// <summary>
        /// 打印参数(南沙版式)
        /// </summary>
        private long m_lngPrintPramNS = 0;
        /// <summary>
        /// 版本设置(系统参数 1711/0017)
        /// </summary>
        internal long m_lngVersionSet = 0;
        /// <summary>
        /// 当前儿童的居民档案
        /// </summary>
        internal clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        internal infPrintTool objPrintTool;
        internal System.Windows.Forms.ColumnHeader columnHeader1;
        internal System.Windows.Forms.ColumnHeader columnHeader10;
        internal System.Windows.Forms.ColumnHeader columnHeader2;
        internal System.Windows.Forms.ColumnHeader columnHeader5;
        internal System.Windows.Forms.ColumnHeader columnHeader6;
        internal System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.GroupBox groupBox4;
        internal System.Windows.Forms.GroupBox groupBox6;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.Label label17;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.Label label19;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label20;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.Label label22;
        internal System.Windows.Forms.Label label23;
        internal System.Windows.Forms.Label label24;
        internal System.Windows.Forms.Label label25;
        internal System.Windows.Forms.Label label26;
        internal System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Label label28;
        internal System.Windows.Forms.Label label29;
        internal System.Windows.Forms.Label label30;
        internal System.Windows.Forms.Label label31;
        internal System.Windows.Forms.Label label32;
        internal System.Windows.Forms.Label label33;
        internal System.Windows.Forms.Label label34;
        internal System.Windows.Forms.Label label35;
        internal System.Windows.Forms.Label label36;
        internal System.Windows.Forms.Label label37;
        internal System.Windows.Forms.Label label38;
        internal System.Windows.Forms.Label label39;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label label40;
        internal System.Windows.Forms.Label label41;
        internal System.Windows.Forms.Label label42;
        internal System.Windows.Forms.Label label43;
        internal System.Windows.Forms.Label label44;
        internal System.Windows.Forms.Label label45;
        internal System.Windows.Forms.Label label46;
        internal System.Windows.Forms.Label label47;
        internal System.Windows.Forms.Label label48;
        internal System.Windows.Forms.Label label49;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label50;
        internal System.Windows.Forms.Label label51;
        internal System.Windows.Forms.Label label52;
        internal System.Windows.Forms.Label label53;
        internal System.Windows.Forms.Label label54;
        internal System.Windows.Forms.Label label55;
        internal System.Windows.Forms.Label label56;
        internal System.Windows.Forms.Label label57;
        internal System.Windows.Forms.Label label58;
        internal System.Windows.Forms.Label label59;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label60;
        internal System.Windows.Forms.Label label61;
        internal System.Windows.Forms.Label label62;
        internal System.Windows.Forms.Label label63;
        internal System.Windows.Forms.Label label64;
        internal System.Windows.Forms.Label label65;
        internal System.Windows.Forms.Label label66;
        internal System.Windows.Forms.Label label67;
        internal System.Windows.Forms.Label label68;
        internal System.Windows.Forms.Label label69;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label70;
        internal System.Windows.Forms.Label label71;
        internal System.Windows.Forms.Label label72;
        internal System.Windows.Forms.Label label73;
        internal System.Windows.Forms.Label label74;
        internal System.Windows.Forms.Label label75;
        internal System.Windows.Forms.Label label76;
        internal System.Windows.Forms.Label label77;
        internal System.Windows.Forms.Label label78;
        internal System.Windows.Forms.Label label79;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label label82;
        internal System.Windows.Forms.Label label85;
        internal System.Windows.Forms.Label label86;
        internal System.Windows.Forms.Label label87;
        internal System.Windows.Forms.Label label88;
        internal System.Windows.Forms.Label label89;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label lbl;
        internal System.Windows.Forms.Label lblB;
        internal System.Windows.Forms.Label lblCSQK;
        internal System.Windows.Forms.Label lblCSSC;
        internal System.Windows.Forms.Label lblE;
        internal System.Windows.Forms.Label lblFB;
        internal System.Windows.Forms.Label lblGM;
        internal System.Windows.Forms.Label lblHXPL;
        internal System.Windows.Forms.Label lblJBBK;
        internal System.Windows.Forms.Label lblJZ;
        internal System.Windows.Forms.Label lblKQ;
        internal System.Windows.Forms.Label lblML;
        internal System.Windows.Forms.Label lblMLDW;
        internal System.Windows.Forms.Label lblMS;
        internal System.Windows.Forms.Label lblMotherIll;
        internal System.Windows.Forms.Label lblPF;
        internal System.Windows.Forms.Label lblQD;
        internal System.Windows.Forms.Label lblQX;
        internal System.Windows.Forms.Label lblSFJX;
        internal System.Windows.Forms.Label lblSZHDD;
        internal System.Windows.Forms.Label lblTW;
        internal System.Windows.Forms.Label lblWSZQ;
        internal System.Windows.Forms.Label lblWYFS;
        internal System.Windows.Forms.Label lblXF;
        internal System.Windows.Forms.Label lblXSECSTC;
        internal System.Windows.Forms.Label lblXSETL;
        internal System.Windows.Forms.Label lblY;
        internal System.Windows.Forms.Label lblZD;
        internal System.Windows.Forms.Label lblZZ;
        internal System.Windows.Forms.LinkLabel linkLabel1;
        internal System.Windows.Forms.ComboBox m_cboCheckAge;
        internal System.Windows.Forms.ComboBox m_cboSC;
        internal System.Windows.Forms.ComboBox m_cboTZ;
        internal System.Windows.Forms.CheckBox m_chkGLBTZ_FL;
        internal System.Windows.Forms.CheckBox m_chkGLBTZ_JX;
        internal System.Windows.Forms.CheckBox m_chkGLBTZ_LCZ;
        internal System.Windows.Forms.CheckBox m_chkGLBTZ_LGRH;
        internal System.Windows.Forms.CheckBox m_chkGLBTZ_LWF;
        internal System.Windows.Forms.CheckBox m_chkGLBTZ_OXT;
        internal System.Windows.Forms.CheckBox m_chkGLBTZ_RLGG;
        internal System.Windows.Forms.CheckBox m_chkGLBTZ_SZZ;
        internal System.Windows.Forms.CheckBox m_chkGLBTZ_W;
        internal System.Windows.Forms.CheckBox m_chkGLBTZ_XXT;
        internal System.Windows.Forms.CheckBox m_chkGLBTZ_ZT;
        internal System.Windows.Forms.CheckBox m_chkGLBZZ_DH;
        internal System.Windows.Forms.CheckBox m_chkGLBZZ_FZ;
        internal System.Windows.Forms.CheckBox m_chkGLBZZ_W;
        internal System.Windows.Forms.CheckBox m_chkGLBZZ_YJ;
        internal System.Windows.Forms.CheckBox m_chkYEQHB_FXZY;
        internal System.Windows.Forms.CheckBox m_chkYEQHB_FY;
        internal System.Windows.Forms.CheckBox m_chkYEQHB_GLB;
        internal System.Windows.Forms.CheckBox m_chkYEQHB_MZ;
        internal System.Windows.Forms.CheckBox m_chkYEQHB_PX;
        internal System.Windows.Forms.CheckBox m_chkYEQHB_QT;
        internal System.Windows.Forms.CheckBox m_chkYEQHB_W;
        internal System.Windows.Forms.CheckBox m_chkYEQHB_WSZY;
        internal System.Windows.Forms.CheckBox m_chkYEQHB_YYBL;
        internal System.Windows.Forms.CheckBox m_chkZD_JBYFC;
        internal System.Windows.Forms.CheckBox m_chkZD_KQBJ;
        internal System.Windows.Forms.CheckBox m_chkZD_WYZD;
        internal System.Windows.Forms.CheckBox m_chkZD_YFYW;
        internal System.Windows.Forms.CheckBox m_chkZD_YWSH;
        internal System.Windows.Forms.CheckBox m_chkZY_1;
        internal System.Windows.Forms.CheckBox m_chkZY_2;
        internal System.Windows.Forms.CheckBox m_chkZY_3;
        internal System.Windows.Forms.CheckBox m_chk_ZD_HLZD;
        internal System.Windows.Forms.CheckBox m_chk_ZD_JBYFZD;
        internal System.Windows.Forms.CheckBox m_chk_ZD_MRWY;
        internal System.Windows.Forms.CheckBox m_chk_ZD_QT;
        internal System.Windows.Forms.CheckBox m_chk_ZD_WYZD;
        internal System.Windows.Forms.ToolStripDropDownButton m_cmdOrderTest;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpFatherBirthDay;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpMotherBirthDay;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpNextRecordDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpNextTime;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpRecordDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpThisRecordDate;
        internal System.Windows.Forms.GroupBox m_gpbHistoryRecord;
        internal System.Windows.Forms.Label m_lbEntryPersonET;
        internal System.Windows.Forms.Label m_lbEntryPersonXSE;
        internal System.Windows.Forms.LinkLabel m_lklFather;
        internal System.Windows.Forms.LinkLabel m_lklMother;
        internal System.Windows.Forms.ListView m_lsvHistoryRecord;
        internal System.Windows.Forms.ListView m_lsvHistroyRecords;
        internal jalmeDor.Ehr.Control.txtListView m_lsvRecodDoc;
        internal System.Windows.Forms.Panel m_pnlBT;
        internal System.Windows.Forms.Panel m_pnlBetween;
        internal System.Windows.Forms.Panel m_pnlFYPGSJ;
        internal System.Windows.Forms.Panel m_pnlFYPGXW;
        internal System.Windows.Forms.Panel m_pnlGLBTZ;
        internal System.Windows.Forms.Panel m_pnlGLBZZ;
        internal System.Windows.Forms.Panel m_pnlGMS;
        internal System.Windows.Forms.Panel m_pnlGMSZQ;
        internal System.Windows.Forms.Panel m_pnlIsAddGTSW;
        internal System.Windows.Forms.Panel m_pnlPF;
        internal System.Windows.Forms.Panel m_pnlQB;
        internal System.Windows.Forms.Panel m_pnlQX;
        internal System.Windows.Forms.Panel m_pnlSZ;
        internal System.Windows.Forms.Panel m_pnlTGFY;
        internal System.Windows.Forms.Panel m_pnlWYFS;
        internal System.Windows.Forms.Panel m_pnlYEQHB;
        internal System.Windows.Forms.RadioButton m_rdbBT_WJYC;
        internal System.Windows.Forms.RadioButton m_rdbBT_YC;
        internal System.Windows.Forms.RadioButton m_rdbE_WCJY;
        internal System.Windows.Forms.RadioButton m_rdbE_YC;
        internal System.Windows.Forms.RadioButton m_rdbFB_WJYC;
        internal System.Windows.Forms.RadioButton m_rdbFB_YC;
        internal System.Windows.Forms.RadioButton m_rdbFYPGSJ_TG;
        internal System.Windows.Forms.RadioButton m_rdbFYPGSJ_WTG;
        internal System.Windows.Forms.RadioButton m_rdbFYPGXW_TG;
        internal System.Windows.Forms.RadioButton m_rdbFYPGXW_WTG;
        internal System.Windows.Forms.RadioButton m_rdbGMSZQ_WJYC;
        internal System.Windows.Forms.RadioButton m_rdbGMSZQ_YC;
        internal System.Windows.Forms.RadioButton m_rdbGMS_W;
        internal System.Windows.Forms.RadioButton m_rdbGMS_Y;
        internal System.Windows.Forms.RadioButton m_rdbHBQK_HB;
        internal System.Windows.Forms.RadioButton m_rdbHBQK_WHB;
        internal System.Windows.Forms.RadioButton m_rdbIsAddGTSW_N;
        internal System.Windows.Forms.RadioButton m_rdbIsAddGTSW_Y;
        internal System.Windows.Forms.RadioButton m_rdbJBSC_N;
        internal System.Windows.Forms.RadioButton m_rdbJBSC_Y;
        internal System.Windows.Forms.RadioButton m_rdbMS_HR;
        internal System.Windows.Forms.RadioButton m_rdbMS_HRuan;
        internal System.Windows.Forms.RadioButton m_rdbMS_QT;
        internal System.Windows.Forms.RadioButton m_rdbPF_WJYC;
        internal System.Windows.Forms.RadioButton m_rdbPF_YC;
        internal System.Windows.Forms.RadioButton m_rdbQB_WJYC;
        internal System.Windows.Forms.RadioButton m_rdbQB_YC;
        internal System.Windows.Forms.RadioButton m_rdbQX_BH;
        internal System.Windows.Forms.RadioButton m_rdbQX_WB;
        internal System.Windows.Forms.RadioButton m_rdbSWMSC_N;
        internal System.Windows.Forms.RadioButton m_rdbSWMSC_Y;
        internal System.Windows.Forms.RadioButton m_rdbSZ_WJYC;
        internal System.Windows.Forms.RadioButton m_rdbSZ_YC;
        internal System.Windows.Forms.RadioButton m_rdbTGFY_DTZ;
        internal System.Windows.Forms.RadioButton m_rdbTGFY_FP;
        internal System.Windows.Forms.RadioButton m_rdbTGFY_FYCH;
        internal System.Windows.Forms.RadioButton m_rdbTGFY_XS;
        internal System.Windows.Forms.RadioButton m_rdbTGFY_ZC;
        internal System.Windows.Forms.RadioButton m_rdbWYFS_CMR;
        internal System.Windows.Forms.RadioButton m_rdbWYFS_HH;
        internal System.Windows.Forms.RadioButton m_rdbWYFS_RG;
        internal System.Windows.Forms.RadioButton m_rdbXF_WJYC;
        internal System.Windows.Forms.RadioButton m_rdbXF_YC;
        internal System.Windows.Forms.RadioButton m_rdbXSEZX_W;
        internal System.Windows.Forms.RadioButton m_rdbXSEZX_Y;
        internal System.Windows.Forms.RadioButton m_rdbXSEZX_Y_Q;
        internal System.Windows.Forms.RadioButton m_rdbXSEZX_Y_Z;
        internal System.Windows.Forms.RadioButton m_rdbXSEZX_Y_ZH;
        internal System.Windows.Forms.RadioButton m_rdbY_WJYC;
        internal System.Windows.Forms.RadioButton m_rdbY_YC;
        internal System.Windows.Forms.RadioButton m_rdbZZ_W;
        internal System.Windows.Forms.RadioButton m_rdbZZ_Y;
        internal System.Windows.Forms.RadioButton m_rdb_B_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_B_YC;
        internal System.Windows.Forms.RadioButton m_rdb_CSQK_CQ;
        internal System.Windows.Forms.RadioButton m_rdb_CSQK_PG;
        internal System.Windows.Forms.RadioButton m_rdb_CSQK_QT;
        internal System.Windows.Forms.RadioButton m_rdb_CSQK_SC;
        internal System.Windows.Forms.RadioButton m_rdb_CSQK_SDT;
        internal System.Windows.Forms.RadioButton m_rdb_CSQK_TW;
        internal System.Windows.Forms.RadioButton m_rdb_CSQK_TX;
        internal System.Windows.Forms.RadioButton m_rdb_E_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_E_YC;
        internal System.Windows.Forms.RadioButton m_rdb_FB_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_FB_YC;
        internal System.Windows.Forms.RadioButton m_rdb_GM_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_GM_YC;
        internal System.Windows.Forms.RadioButton m_rdb_JBBK_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_JBBK_YC;
        internal System.Windows.Forms.RadioButton m_rdb_JZ_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_JZ_YC;
        internal System.Windows.Forms.RadioButton m_rdb_KQ_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_KQ_YC;
        internal System.Windows.Forms.RadioButton m_rdb_MS_HR;
        internal System.Windows.Forms.RadioButton m_rdb_MS_HRAN;
        internal System.Windows.Forms.RadioButton m_rdb_MS_QT;
        internal System.Windows.Forms.RadioButton m_rdb_MotherIll_QT;
        internal System.Windows.Forms.RadioButton m_rdb_MotherIll_RCQGXY;
        internal System.Windows.Forms.RadioButton m_rdb_MotherIll_TNB;
        internal System.Windows.Forms.RadioButton m_rdb_PF_HR;
        internal System.Windows.Forms.RadioButton m_rdb_PF_ML;
        internal System.Windows.Forms.RadioButton m_rdb_PF_QT;
        internal System.Windows.Forms.RadioButton m_rdb_PF_SZ;
        internal System.Windows.Forms.RadioButton m_rdb_PF_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_QD_QBYSC;
        internal System.Windows.Forms.RadioButton m_rdb_QD_QT;
        internal System.Windows.Forms.RadioButton m_rdb_QD_TL;
        internal System.Windows.Forms.RadioButton m_rdb_QD_WT;
        internal System.Windows.Forms.RadioButton m_rdb_QX_AX;
        internal System.Windows.Forms.RadioButton m_rdb_QX_PL;
        internal System.Windows.Forms.RadioButton m_rdb_QX_QT;
        internal System.Windows.Forms.RadioButton m_rdb_QX_ZC;
        internal System.Windows.Forms.RadioButton m_rdb_SFJX_W;
        internal System.Windows.Forms.RadioButton m_rdb_SFJX_Y;
        internal System.Windows.Forms.RadioButton m_rdb_SZHDD_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_SZHDD_YC;
        internal System.Windows.Forms.RadioButton m_rdb_WSZQ_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_WSZQ_YC;
        internal System.Windows.Forms.RadioButton m_rdb_WYFS_CMR;
        internal System.Windows.Forms.RadioButton m_rdb_WYFS_HH;
        internal System.Windows.Forms.RadioButton m_rdb_WYFS_RG;
        internal System.Windows.Forms.RadioButton m_rdb_XF_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_XF_YC;
        internal System.Windows.Forms.RadioButton m_rdb_XSETL_TG;
        internal System.Windows.Forms.RadioButton m_rdb_XSETL_WSC;
        internal System.Windows.Forms.RadioButton m_rdb_XSETL_WTG;
        internal System.Windows.Forms.RadioButton m_rdb_Y_WJYC;
        internal System.Windows.Forms.RadioButton m_rdb_Y_YC;
        internal System.Windows.Forms.RadioButton m_rdb_ZZ_W;
        internal System.Windows.Forms.RadioButton m_rdb_ZZ_Y;
        internal System.Windows.Forms.TabControl m_tabCheckType;
        internal System.Windows.Forms.ToolTip m_tltRemind;
        internal jalmeDor.Base.Control.ctlComboBox m_txtBT_YC;
        internal System.Windows.Forms.TextBox m_txtBirthDay;
        internal System.Windows.Forms.TextBox m_txtBornWeeks;
        internal System.Windows.Forms.TextBox m_txtChieldName;
        internal jalmeDor.Ehr.Control.txtListView m_txtDoctorSign;
        internal jalmeDor.Ehr.Control.txtListView m_txtETJKJC_JSQM;
        internal jalmeDor.Base.Control.ctlComboBox m_txtE_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_txtFB_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_txtFYVD;
        internal System.Windows.Forms.TextBox m_txtFatherName;
        internal System.Windows.Forms.TextBox m_txtFatherPhone;
        internal jalmeDor.Ehr.Control.txtListView m_txtFatherWork;
        internal jalmeDor.Ehr.Control.txtListView m_txtFatherWorkUnit;
        internal jalmeDor.Base.Control.ctlComboBox m_txtGMSZQ_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_txtGMS_Y;
        internal jalmeDor.Base.Control.ctlComboBox m_txtHWHD;
        internal System.Windows.Forms.TextBox m_txtHomeAddress;
        internal System.Windows.Forms.TextBox m_txtIdCardNo;
        internal System.Windows.Forms.TextBox m_txtInhabitantID;
        internal System.Windows.Forms.TextBox m_txtJBSC_JG;
        internal jalmeDor.Ehr.Control.txtListView m_txtJSQM;
        internal jalmeDor.Ehr.Control.txtListView m_txtListEntryPersonET;
        internal jalmeDor.Ehr.Control.txtListView m_txtListEntryPersonXSE;
        internal jalmeDor.Base.Control.ctlComboBox m_txtMS_QT;
        internal System.Windows.Forms.TextBox m_txtMotherName;
        internal System.Windows.Forms.TextBox m_txtMotherPhone;
        internal jalmeDor.Ehr.Control.txtListView m_txtMotherWork;
        internal jalmeDor.Ehr.Control.txtListView m_txtMotherWorkUnit;
        internal System.Windows.Forms.TextBox m_txtName;
        internal jalmeDor.Base.Control.ctlComboBox m_txtNextPlace;
        internal System.Windows.Forms.TextBox m_txtNowWeight;
        internal jalmeDor.Base.Control.ctlComboBox m_txtPF_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_txtQB_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_txtQT;
        internal jalmeDor.Base.Control.ctlComboBox m_txtQTQK;
        internal jalmeDor.Base.Control.ctlComboBox m_txtQX_WB_H;
        internal jalmeDor.Base.Control.ctlComboBox m_txtQX_WB_V;
        internal System.Windows.Forms.TextBox m_txtSC;
        internal System.Windows.Forms.TextBox m_txtSWMSC_JG;
        internal jalmeDor.Base.Control.ctlComboBox m_txtSZ_YC;
        internal System.Windows.Forms.TextBox m_txtSex;
        internal System.Windows.Forms.TextBox m_txtTW;
        internal System.Windows.Forms.TextBox m_txtTZ;
        internal jalmeDor.Base.Control.ctlComboBox m_txtToothNum;
        internal jalmeDor.Base.Control.ctlComboBox m_txtXF_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_txtXHDBZ;
        internal System.Windows.Forms.TextBox m_txtXSECSTC;
        internal jalmeDor.Base.Control.ctlComboBox m_txtYEQHB_FXZY;
        internal jalmeDor.Base.Control.ctlComboBox m_txtYEQHB_FY;
        internal jalmeDor.Base.Control.ctlComboBox m_txtYEQHB_QT;
        internal jalmeDor.Base.Control.ctlComboBox m_txtYEQHB_WSZY;
        internal jalmeDor.Base.Control.ctlComboBox m_txtY_YC;
        internal System.Windows.Forms.TextBox m_txtZD_QT;
        internal System.Windows.Forms.TextBox m_txtZLKH;
        internal jalmeDor.Base.Control.ctlComboBox m_txtZZ_JGJKS;
        internal jalmeDor.Base.Control.ctlComboBox m_txtZZ_YY;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_B_YC;
        internal System.Windows.Forms.TextBox m_txt_CSQK_QT;
        internal System.Windows.Forms.TextBox m_txt_CSSC;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_E_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_FB_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_GM_YC;
        internal System.Windows.Forms.TextBox m_txt_HXPL;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_JBBK_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_JZ_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_KQ_YC;
        internal System.Windows.Forms.TextBox m_txt_ML;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_MS_QT;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_MotherIll_QT;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_PF_QT;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_QD_QT;
        internal System.Windows.Forms.TextBox m_txt_QX1;
        internal System.Windows.Forms.TextBox m_txt_QX2;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_QX_QT;
        internal System.Windows.Forms.TextBox m_txt_SFJX_Y;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_SZHDD_YC;
        internal System.Windows.Forms.TextBox m_txt_TW;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_WSZQ_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_XF_YC;
        internal System.Windows.Forms.TextBox m_txt_XL;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_Y_YC;
        internal System.Windows.Forms.TextBox m_txt_ZZ_Y_JGJKS;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_ZZ_Y_YY;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Panel panel10;
        internal System.Windows.Forms.Panel panel11;
        internal System.Windows.Forms.Panel panel12;
        internal System.Windows.Forms.Panel panel13;
        internal System.Windows.Forms.Panel panel14;
        internal System.Windows.Forms.Panel panel15;
        internal System.Windows.Forms.Panel panel16;
        internal System.Windows.Forms.Panel panel17;
        internal System.Windows.Forms.Panel panel18;
        internal System.Windows.Forms.Panel panel19;
        internal System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Panel panel20;
        internal System.Windows.Forms.Panel panel21;
        internal System.Windows.Forms.Panel panel22;
        internal System.Windows.Forms.Panel panel23;
        internal System.Windows.Forms.Panel panel24;
        internal System.Windows.Forms.Panel panel25;
        internal System.Windows.Forms.Panel panel26;
        internal System.Windows.Forms.Panel panel27;
        internal System.Windows.Forms.Panel panel28;
        internal System.Windows.Forms.Panel panel29;
        internal System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Panel panel30;
        internal System.Windows.Forms.Panel panel31;
        internal System.Windows.Forms.Panel panel32;
        internal System.Windows.Forms.Panel panel33;
        internal System.Windows.Forms.Panel panel34;
        internal System.Windows.Forms.Panel panel35;
        internal System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Panel panel40;
        internal System.Windows.Forms.Panel panel41;
        internal System.Windows.Forms.Panel panel5;
        internal System.Windows.Forms.Panel panel6;
        internal System.Windows.Forms.Panel panel7;
        internal System.Windows.Forms.Panel panel8;
        internal System.Windows.Forms.Panel panel9;
        internal jalmeDor.Base.Control.ctlTabControls tabControl1;
        internal System.Windows.Forms.TabControl tabControl3;
        internal System.Windows.Forms.TabPage tabPage1;
        internal System.Windows.Forms.TabPage tabPage2;
        internal System.Windows.Forms.TabPage tabPage3;
        internal System.Windows.Forms.TabPage tabPage4;
        internal System.Windows.Forms.TabPage tabPage5;
        internal System.Windows.Forms.TabPage tabPage6;
        internal System.Windows.Forms.TabPage tabPage7;
        internal System.Windows.Forms.TabPage tabPage8;
        internal System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        internal System.Windows.Forms.ColumnHeader 下次随访地点;
        internal System.Windows.Forms.ColumnHeader 下次随访日期;
        internal System.Windows.Forms.ColumnHeader 录入人;
        internal System.Windows.Forms.ColumnHeader 随访医生;
        internal System.Windows.Forms.ColumnHeader 随访日期;

        public ctlNewbornHomeVisitRecord()
        {
            InitializeComponent();
            m_objController = new clsCtl_NewbornHomeVisitRecord(this);
        }

        /// <summary>
        /// 当前儿童的居民档案
        /// </summary>
        public clsInhabitantRecord_VO M_objCurrentInhabitant
        {
            get { return m_objCurrentInhabitantVO; }
            set { m_objCurrentInhabitantVO = value; }
        }

        /// <summary>
        /// 当前儿童
        /// </summary>
        public clsInhabitantBaseInfo_VO M_objInhabitantBase
        {
            get { return m_objController.m_objInhabitantBase; }
        }

        /// <summary>
        /// 当前儿童的档案显示到界面(同 clsCtl_NewbornHomeVisitRecord.m_mthGetBaseInfo 的取值)
        /// </summary>
        private void m_mthSetInhabitantInfo()
        {
            clsInhabitantRecord_VO objRecord = M_objCurrentInhabitant;
            if (objRecord == null)
                return;
            clsInhabitantBaseInfo_VO objVO = new clsInhabitantBaseInfo_VO();
            objVO.m_strInhabitantID = objRecord.m_strINHABITANTCODE_CHR;
            objVO.m_strInhabitantName = objRecord.m_strINHABITANTNAME_VCHR;
            objVO.m_strFamilyAddress = objRecord.m_strHOMEADDRESS_VCHR;
            objVO.m_strBirthday = objRecord.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            objVO.m_strFamilyCode = objRecord.m_strFAMILYCODE_CHR;
            objVO.m_strSex = objRecord.m_strSEX_VCHR;
            objVO.m_strPhoneNum = objRecord.m_strPHONENUMBER_VCHR;
            objVO.m_strWorkPlace = objRecord.m_strWORKPLACE_VCHR;
            objVO.m_strLinkAddress = objRecord.m_strHOMEADDRESS_VCHR;
            objVO.m_strIDcard_vchr = objRecord.m_strIDCARD_VCHR;
            objVO.m_strPatientCardID = objRecord.m_strPATIENTCARDID_CHR;
            objVO.m_strFatherName = objRecord.m_strFATHERNAME_VCHR;
            objVO.m_strFatherCode_vchr = objRecord.m_strFATHERCODE_VCHR;
            objVO.m_strFatherEmployer = objRecord.m_strFATHEREMPLOYER;
            objVO.m_strFatherOccupation = objRecord.m_strFATHEROCCUPATION;
            objVO.m_strFatherOfficephone = objRecord.m_strFATHEROFFICEPHONE;
            objVO.m_strFatherbirth = objRecord.m_strFATHERBIRTH ?? "";
            objVO.m_strMotherName = objRecord.m_strMOTHERNAME_VCHR;
            objVO.m_strMotherCode_vchr = objRecord.m_strMOTHERCODE_VCHR;
            objVO.m_strMotheremployer = objRecord.m_strMOTHEREMPLOYER;
            objVO.m_strMotheroccupation = objRecord.m_strMOTHEROCCUPATION;
            objVO.m_strMotherofficephone = objRecord.m_strMOTHEROFFICEPHONE;
            objVO.m_strMotherbirth = objRecord.m_strMOTHERBIRTH ?? "";
            m_objController.m_mthDisplyInhabitantBaseInfo(objVO);
        }

        /// <summary>
        /// 当前儿童记为本控件的居民; 父母的档案需重新选择
        /// </summary>
        private void m_mthGetInhabitantInfo()
        {
            if (M_objCurrentInhabitant == null)
                return;
            base.m_strCurrentInhabitantID = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            m_objController.m_objFatherInhabitantVO = null;
            m_objController.m_objMotherInhabitantVO = null;
        }

        #region IWorkItem 成员
        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        public string ItemName
        {
            get { return this.Name; }
        }

        /// <summary>
        /// 激活: 当前居民变更时取其档案并加载访视、体检记录(同按居民查询)
        /// </summary>
        public void Activate()
        {
            if (string.IsNullOrEmpty(base.m_strCurrentInhabitantID)
                || (M_objInhabitantBase != null && M_objInhabitantBase.m_strInhabitantID == base.m_strCurrentInhabitantID))
                return;
            m_objController.m_mthGetInhabitantInfo(base.m_strCurrentInhabitantID);
            if (M_objCurrentInhabitant == null)
                return;
            if (m_objController.m_ListChildHealthCheck != null)
                m_objController.m_ListChildHealthCheck.Clear();
            if (m_objController.m_listNewbornHomeVisit != null)
                m_objController.m_listNewbornHomeVisit.Clear();
            m_objController.m_objNewbornHomeVisitRecordVOArr = null;
            m_objController.m_objChildHealthCheckedVOArr = null;
            m_objController.m_mthClearHomeVisitRecord(1);
            m_objController.m_mthClearChildHealthCheck();
            m_lsvHistoryRecord.Tag = null;
            m_lsvHistoryRecord.Items.Clear();
            m_lsvHistroyRecords.Tag = null;
            m_lsvHistroyRecords.Items.Clear();
            m_mthSetInhabitantInfo();
            m_mthGetInhabitantInfo();
            m_objController.m_objInhabitantBase = new clsInhabitantBaseInfo_VO();
            m_objController.m_objInhabitantBase.m_strInhabitantID = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            m_objController.m_mthGetNewbornHomeVisitRecord();
            m_objController.m_mthGetChildHealthCheck();
        }

        public void Save()
        {
            m_objController.m_mthSave();
        }

        public void Clear()
        {
            m_cmdAdd_Click(null, null);
        }

        public void Delete()
        {
            m_cmdDel_Click(null, null);
        }

        public void Exit()
        {
            Form parentForm = this.FindForm();
            if (parentForm != null)
                parentForm.Controls.Remove(this);
            base.Dispose();
        }

        public void Print()
        {
            m_Print_Click(null, null);
        }
        #endregion


        #region 布局(InitializeComponentPart4)
        private System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control, System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control[], string[]>>> m_lstUnplaced
            = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control, System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control[], string[]>>>();

        private System.Windows.Forms.ToolStripButton m_tsbNew(string p_strText, EventHandler p_evtClick)
        {
            System.Windows.Forms.ToolStripButton tsb = new System.Windows.Forms.ToolStripButton(p_strText);
            tsb.Click += p_evtClick;
            return tsb;
        }

        /// <summary>
        /// 选项组: 单选/复选框依次排在面板里
        /// </summary>
        private void m_mthSetOptionPanel(Panel p_pnl, System.Windows.Forms.Control[] p_ctlArr, string[] p_strTextArr)
        {
            int intX = 3;
            for (int i = 0; i < p_ctlArr.Length; i++)
            {
                System.Windows.Forms.Control ctl = p_ctlArr[i];
                if (p_strTextArr != null && i < p_strTextArr.Length && p_strTextArr[i] != null)
                {
                    ctl.Text = p_strTextArr[i];
                    ctl.AutoSize = false;
                    ctl.Size = new System.Drawing.Size(ctl.Text.Length * 16 + 24, 24);
                }
                ctl.Location = new System.Drawing.Point(intX, 7);
                p_pnl.Controls.Add(ctl);
                intX += ctl.Width + 6;
            }
            p_pnl.Size = new System.Drawing.Size(intX, 39);
        }

        /// <summary>
        /// 没有位置的控件, 加载时按行排在容器已有控件的空处(每行三项: 标签 + 控件; 宽的独占一行)
        /// </summary>
        private void m_mthPlaceUnplaced(System.Windows.Forms.Control p_ctlParent, System.Windows.Forms.Control[] p_ctlArr, string[] p_strLabelArr)
        {
            foreach (System.Windows.Forms.Control ctl in p_ctlArr)
            {
                if (!p_ctlParent.Controls.Contains(ctl))
                    p_ctlParent.Controls.Add(ctl);
            }
            m_lstUnplaced.Add(new System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control, System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control[], string[]>>(p_ctlParent,
                new System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control[], string[]>(p_ctlArr, p_strLabelArr)));
        }

        private void m_mthLayoutUnplaced(object sender, EventArgs e)
        {
            foreach (System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control, System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control[], string[]>> kv in m_lstUnplaced)
            {
                System.Windows.Forms.Control ctlParent = kv.Key;
                System.Collections.Generic.List<System.Windows.Forms.Control> lstUnplaced = new System.Collections.Generic.List<System.Windows.Forms.Control>(kv.Value.Key);
                System.Collections.Generic.List<System.Drawing.Rectangle> lstPlaced = new System.Collections.Generic.List<System.Drawing.Rectangle>();
                foreach (System.Windows.Forms.Control ctl in ctlParent.Controls)
                {
                    if (!lstUnplaced.Contains(ctl) && ctl.Dock == DockStyle.None && ctl.Width > 0 && ctl.Height > 0 && !(ctl is Label && string.IsNullOrEmpty(ctl.Text)))
                        lstPlaced.Add(ctl.Bounds);
                }
                int intY = 8;
                int intCol = 0;
                int intBottom = 0;
                for (int i = 0; i < kv.Value.Key.Length; i++)
                {
                    System.Windows.Forms.Control ctl = kv.Value.Key[i];
                    bool blnWide = ctl.Width > 195;
                    if (blnWide && intCol != 0)
                    {
                        intCol = 0;
                        intY += 36;
                    }
                    if (intCol == 0)
                    {
                        bool blnMoved = true;
                        while (blnMoved)
                        {
                            blnMoved = false;
                            System.Drawing.Rectangle rectRow = new System.Drawing.Rectangle(0, intY, 960, Math.Max(30, ctl.Height));
                            foreach (System.Drawing.Rectangle rect in lstPlaced)
                            {
                                if (rect.IntersectsWith(rectRow))
                                {
                                    intY = rect.Bottom + 4;
                                    blnMoved = true;
                                    break;
                                }
                            }
                        }
                    }
                    int intLeft = 8 + intCol * 320;
                    Label lbl = new Label();
                    lbl.Text = kv.Value.Value[i];
                    lbl.AutoSize = false;
                    lbl.Size = new System.Drawing.Size(110, 24);
                    lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    lbl.Location = new System.Drawing.Point(intLeft, intY + 4);
                    ctlParent.Controls.Add(lbl);
                    ctl.Location = new System.Drawing.Point(intLeft + 115, intY);
                    intBottom = Math.Max(intBottom, ctl.Bottom);
                    intCol++;
                    if (blnWide || intCol == 3)
                    {
                        intCol = 0;
                        intY += Math.Max(36, ctl.Height + 6);
                    }
                }
                if (ctlParent is Panel && ctlParent.Dock == DockStyle.Top && intBottom + 4 > ctlParent.Height)
                    ctlParent.Height = intBottom + 4;
                if (ctlParent is ScrollableControl)
                    ((ScrollableControl)ctlParent).AutoScroll = ctlParent.Dock != DockStyle.Top;
            }
        }

        /// <summary>
        /// The designer part that no file held: the page's tab structure (访视记录/健康检查/历次记录), the health-check
        /// page, the option groups no part places, the toolbar, and the fields without a place (laid out on load).
        /// </summary>
        private void InitializeComponentPart4()
        {
            //工具栏
            this.toolStrip1.Dock = DockStyle.Top;
            this.toolStrip1.Name = "toolStrip1";
            this.m_cmdOrderTest.Text = "预约体检";
            this.m_cmdOrderTest.Visible = false;
            this.toolStripSeparator7.Visible = false;
            this.m_cmdOrderTest.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("28天", null, new EventHandler(this.m_cmd28Day_Click)),
                new ToolStripMenuItem("3个月", null, new EventHandler(this.m_cmd3Month_Click)),
                new ToolStripMenuItem("6个月", null, new EventHandler(this.m_cmd6Month_Click)),
                new ToolStripMenuItem("8个月", null, new EventHandler(this.m_cmd8Month_Click)),
                new ToolStripMenuItem("12个月", null, new EventHandler(this.m_cmd12Month_Click)),
                new ToolStripMenuItem("18个月", null, new EventHandler(this.m_cmd18Month_Click)),
                new ToolStripMenuItem("24个月", null, new EventHandler(this.m_cmd24Month_Click)),
                new ToolStripMenuItem("30个月", null, new EventHandler(this.m_cmd30Month_Click)),
                new ToolStripMenuItem("3岁", null, new EventHandler(this.m_cmd3Year_Click)) });
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                m_tsbNew("新增", new EventHandler(this.m_cmdAdd_Click)),
                m_tsbNew("保存", delegate(object s, EventArgs ev) { this.Save(); }),
                m_tsbNew("删除", new EventHandler(this.m_cmdDel_Click)),
                m_tsbNew("打印", new EventHandler(this.m_Print_Click)),
                new ToolStripSeparator(),
                m_tsbNew("居民查询", new EventHandler(this.m_Query1_Click)),
                m_tsbNew("新生儿查询", new EventHandler(this.m_XSRQuery_Click)),
                m_tsbNew("综合查询", new EventHandler(this.m_Query_Click)),
                this.toolStripSeparator7,
                this.m_cmdOrderTest });

            //访视记录 / 健康检查 / 历次记录
            this.m_tabCheckType.Dock = DockStyle.Fill;
            this.m_tabCheckType.Name = "m_tabCheckType";
            this.tabPage3.Text = "新生儿家庭访视记录";
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.tabControl1);
            this.tabPage4.Text = "儿童健康检查";
            this.tabPage4.Name = "tabPage4";
            this.tabControl3.Dock = DockStyle.Fill;
            this.tabControl3.Name = "tabControl3";
            this.tabPage5.Text = "第一页";
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.AutoScroll = true;
            this.tabControl3.Controls.Add(this.tabPage5);
            this.tabControl3.Controls.Add(this.tabPage6);
            this.tabPage4.Controls.Add(this.tabControl3);
            this.m_tabCheckType.Controls.Add(this.tabPage3);
            this.m_tabCheckType.Controls.Add(this.tabPage4);
            this.m_tabCheckType.Controls.Add(this.tabPage7);
            this.m_tabCheckType.Controls.Add(this.tabPage8);
            this.m_tabCheckType.SelectedIndexChanged += new EventHandler(this.m_tabCheckType_SelectedIndexChanged);

            //健康检查第一页
            this.groupBox4.Text = "体格检查";
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Size = new System.Drawing.Size(966, 545);
            this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] { label29, m_cboCheckAge, label33, m_txtTZ, m_cboTZ, label34, m_txtSC, m_cboSC,
                label85, m_txtTW, label86, label74, m_pnlTGFY, label75, label35, panel26, label73, m_pnlPF, label36, m_pnlQX, label40, panel28,
                label41, panel29, label42, m_txtToothNum, label44, panel30, label46, panel31, label45, m_pnlQB, label47, m_pnlSZ, label48, m_pnlBT,
                label49, m_pnlGMSZQ, label50, m_pnlGLBZZ, label52, m_txtXHDBZ, label53, label51, m_pnlGLBTZ });
            this.m_mthSetOptionPanel(this.m_pnlWYFS, new System.Windows.Forms.Control[] { m_rdbWYFS_CMR, m_rdbWYFS_HH, m_rdbWYFS_RG }, new string[] { "纯母乳", "混合", "人工" });
            this.m_mthSetOptionPanel(this.m_pnlIsAddGTSW, new System.Windows.Forms.Control[] { m_rdbIsAddGTSW_Y, m_rdbIsAddGTSW_N }, new string[] { "是", "否" });
            this.tabPage5.Controls.Add(this.groupBox4);
            this.m_mthPlaceUnplaced(this.groupBox4, new System.Windows.Forms.Control[] { m_pnlWYFS, m_pnlIsAddGTSW }, new string[] { "喂养方式", "添加辅食" });

            //访视记录第一页的选项组
            this.m_mthSetOptionPanel(this.panel2, new System.Windows.Forms.Control[] { m_rdb_CSQK_SC, m_rdb_CSQK_TX, m_rdb_CSQK_CQ, m_rdb_CSQK_PG, m_rdb_CSQK_SDT, m_rdb_CSQK_TW, m_rdb_CSQK_QT, m_txt_CSQK_QT },
                new string[] { "顺产", "头吸", "产钳", "剖宫", "双多胎", "臀位", "其他", null });
            this.m_mthSetOptionPanel(this.panel3, new System.Windows.Forms.Control[] { m_rdbXSEZX_W, m_rdbXSEZX_Y, m_rdbXSEZX_Y_Q, m_rdbXSEZX_Y_Z, m_rdbXSEZX_Y_ZH },
                new string[] { "无", "有", "轻", "中", "重" });
            this.m_mthSetOptionPanel(this.panel34, new System.Windows.Forms.Control[] { m_rdb_SFJX_W, m_rdb_SFJX_Y, m_txt_SFJX_Y }, new string[] { "无", "有", null });
            this.m_mthSetOptionPanel(this.panel33, new System.Windows.Forms.Control[] { m_rdb_XSETL_TG, m_rdb_XSETL_WTG, m_rdb_XSETL_WSC }, new string[] { "通过", "未通过", "未筛查" });
            this.m_mthSetOptionPanel(this.panel5, new System.Windows.Forms.Control[] { m_rdbJBSC_N, m_rdbJBSC_Y, m_txtJBSC_JG }, new string[] { "否", "是", null });
            this.m_mthSetOptionPanel(this.panel7, new System.Windows.Forms.Control[] { m_rdbSWMSC_N, m_rdbSWMSC_Y, m_txtSWMSC_JG }, new string[] { "否", "是", null });
            this.m_mthSetOptionPanel(this.panel6, new System.Windows.Forms.Control[] { m_rdb_WYFS_CMR, m_rdb_WYFS_HH, m_rdb_WYFS_RG }, new string[] { "纯母乳", "混合", "人工" });
            this.m_rdbJBSC_Y.CheckedChanged += new EventHandler(this.m_rdbJBSC_Y_CheckedChanged);
            this.m_rdbSWMSC_Y.CheckedChanged += new EventHandler(this.m_rdbSWMSC_Y_CheckedChanged);
            this.m_rdb_MotherIll_TNB.Text = "糖尿病";
            this.m_rdb_MotherIll_RCQGXY.Text = "妊娠期高血压";
            this.m_rdb_MotherIll_RCQGXY.Size = new System.Drawing.Size(120, 24);
            this.tabPage2.Text = "第二页";
            this.m_rdb_MotherIll_TNB.Size = new System.Drawing.Size(80, 24);
            this.m_rdb_MotherIll_TNB.Location = new System.Drawing.Point(3, 7);
            this.panel4.Visible = false;
            this.m_mthPlaceUnplaced(this.panel32, new System.Windows.Forms.Control[] { m_txtName, m_txtXSECSTC, m_txt_CSSC, m_txtNowWeight, m_txt_ML,
                panel2, panel3, panel34, panel33, panel5, panel7, panel6 },
                new string[] { "接生人员", "出生体重(g)", "出生身长(cm)", "目前体重(kg)", "脉率(次/分)",
                "出生情况", "新生儿窒息", "是否有畸型", "新生儿听力筛查", "新生儿疾病筛查", "视网膜筛查", "喂养方式" });

            //访视记录第二页: 转诊、指导
            this.tabPage2.Controls.Add(this.panel25);
            this.m_txtDoctorSign.Name = "m_txtDoctorSign";
            this.m_txtDoctorSign.Size = new System.Drawing.Size(150, 26);
            this.m_txtDoctorSign.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.ByContains;
            this.m_txtDoctorSign.m_blnFocuseShow = true;
            this.m_txtDoctorSign.m_blnIsReGetData = false;
            this.m_txtDoctorSign.m_blnPagination = true;
            this.m_txtDoctorSign.m_BlnSendTabSelectOK = true;
            this.m_txtDoctorSign.m_intDelayTime = 100;
            this.m_txtDoctorSign.m_intPageRows = 10;
            this.m_txtDoctorSign.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BOTTOMLEFT;
            this.m_txtDoctorSign.m_listViewSize = new System.Drawing.Point(250, 180);
            this.m_txtDoctorSign.m_strFieldsArr = new string[] { "empno_chr", "pycode_chr", "lastname_vchr" };
            this.m_txtDoctorSign.m_strSaveField = "empid_chr";
            this.m_txtDoctorSign.m_strShowField = "lastname_vchr";
            this.m_txtDoctorSign.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDoctorSign_GetListDataSource);
            this.m_txt_ZZ_Y_JGJKS.Location = new System.Drawing.Point(570, 9);
            this.m_txt_ZZ_Y_JGJKS.Size = new System.Drawing.Size(250, 26);
            this.panel23.Controls.AddRange(new System.Windows.Forms.Control[] { m_rdb_ZZ_W, m_rdb_ZZ_Y, label23, m_txt_ZZ_Y_YY, label24, m_txt_ZZ_Y_JGJKS });
            this.panel23.Size = new System.Drawing.Size(830, 39);
            this.m_mthSetOptionPanel(this.panel24, new System.Windows.Forms.Control[] { m_chk_ZD_WYZD, m_chk_ZD_MRWY, m_chk_ZD_HLZD, m_chk_ZD_JBYFZD, m_chk_ZD_QT, m_txtZD_QT },
                new string[] { "喂养指导", "母乳喂养", "护理指导", "疾病预防指导", "其他", null });
            this.m_chk_ZD_QT.CheckedChanged += new EventHandler(this.m_chk_ZD_QT_CheckedChanged);
            this.m_mthPlaceUnplaced(this.panel25, new System.Windows.Forms.Control[] { m_dtpRecordDate, m_dtpNextTime, m_txtDoctorSign, panel23, panel24 },
                new string[] { "随访日期", "下次随访日期", "随访医生签名", "转诊", "指导" });

            //居民基本信息
            this.linkLabel1.Text = "居民编号";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel1.Location = new System.Drawing.Point(20, 14);
            this.m_txtInhabitantID.ReadOnly = true;
            this.m_txtInhabitantID.Location = new System.Drawing.Point(100, 10);
            this.m_txtInhabitantID.Size = new System.Drawing.Size(150, 26);
            Label lblBirthDay = new Label();
            lblBirthDay.Text = "出生日期";
            lblBirthDay.AutoSize = true;
            lblBirthDay.Location = new System.Drawing.Point(264, 50);
            this.panel27.Controls.Add(lblBirthDay);
            this.m_mthPlaceUnplaced(this.panel27, new System.Windows.Forms.Control[] { m_txtChieldName, m_txtSex, m_txtIdCardNo, m_txtHomeAddress },
                new string[] { "儿童姓名", "性别", "身份证号", "家庭住址" });
            foreach (Label lbl in new Label[] { label4, label6, label7, label8, lbl, label1, label5, label11, label19, label76, label77, label78, label79,
                lblCSQK, lblCSSC, lblML, lblMLDW, lblSFJX, lblWYFS, lblXSECSTC, lblXSETL, lblZD, lblZZ, label25, label26, label27, label28, label87, label88 })
            {
                if (string.IsNullOrEmpty(lbl.Text))
                    lbl.Visible = false;
            }
            this.Load += new EventHandler(this.m_mthLayoutUnplaced);
        }
        #endregion


        #region 选项联动
        private void m_chkYEQHB_FXZY_CheckedChanged(object sender, EventArgs e)
        {
            m_txtYEQHB_FXZY.Enabled = m_chkYEQHB_FXZY.Checked;
            if (!m_chkYEQHB_FXZY.Checked)
                m_txtYEQHB_FXZY.Text = string.Empty;
        }

        private void m_chkYEQHB_FY_CheckedChanged(object sender, EventArgs e)
        {
            m_txtYEQHB_FY.Enabled = m_chkYEQHB_FY.Checked;
            if (!m_chkYEQHB_FY.Checked)
                m_txtYEQHB_FY.Text = string.Empty;
        }

        private void m_chkYEQHB_QT_CheckedChanged(object sender, EventArgs e)
        {
            m_txtYEQHB_QT.Enabled = m_chkYEQHB_QT.Checked;
            if (!m_chkYEQHB_QT.Checked)
                m_txtYEQHB_QT.Text = string.Empty;
        }

        private void m_chkYEQHB_WSZY_CheckedChanged(object sender, EventArgs e)
        {
            m_txtYEQHB_WSZY.Enabled = m_chkYEQHB_WSZY.Checked;
            if (!m_chkYEQHB_WSZY.Checked)
                m_txtYEQHB_WSZY.Text = string.Empty;
        }

        /// <summary>
        /// 选"无"时清除其余喂养问题选项
        /// </summary>
        private void m_chkYEQHB_W_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_chkYEQHB_W.Checked)
                return;
            m_chkYEQHB_FXZY.Checked = false;
            m_chkYEQHB_FY.Checked = false;
            m_chkYEQHB_WSZY.Checked = false;
            m_chkYEQHB_QT.Checked = false;
        }

        private void m_rdbBT_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txtBT_YC.Enabled = m_rdbBT_YC.Checked;
            if (!m_rdbBT_YC.Checked)
                m_txtBT_YC.Text = string.Empty;
        }

        private void m_rdbE_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txtE_YC.Enabled = m_rdbE_YC.Checked;
            if (!m_rdbE_YC.Checked)
                m_txtE_YC.Text = string.Empty;
        }

        private void m_rdbFB_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txtFB_YC.Enabled = m_rdbFB_YC.Checked;
            if (!m_rdbFB_YC.Checked)
                m_txtFB_YC.Text = string.Empty;
        }

        private void m_rdbGMSZQ_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txtGMSZQ_YC.Enabled = m_rdbGMSZQ_YC.Checked;
            if (!m_rdbGMSZQ_YC.Checked)
                m_txtGMSZQ_YC.Text = string.Empty;
        }

        private void m_rdbGMS_Y_CheckedChanged(object sender, EventArgs e)
        {
            m_txtGMS_Y.Enabled = m_rdbGMS_Y.Checked;
            if (!m_rdbGMS_Y.Checked)
                m_txtGMS_Y.Text = string.Empty;
        }

        private void m_rdbMS_QT_CheckedChanged(object sender, EventArgs e)
        {
            m_txtMS_QT.Enabled = m_rdbMS_QT.Checked;
            if (!m_rdbMS_QT.Checked)
                m_txtMS_QT.Text = string.Empty;
        }

        private void m_rdbPF_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txtPF_YC.Enabled = m_rdbPF_YC.Checked;
            if (!m_rdbPF_YC.Checked)
                m_txtPF_YC.Text = string.Empty;
        }

        private void m_rdbQB_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txtQB_YC.Enabled = m_rdbQB_YC.Checked;
            if (!m_rdbQB_YC.Checked)
                m_txtQB_YC.Text = string.Empty;
        }

        private void m_rdbQX_WB_CheckedChanged(object sender, EventArgs e)
        {
            m_txtQX_WB_H.Enabled = m_rdbQX_WB.Checked;
            if (!m_rdbQX_WB.Checked)
                m_txtQX_WB_H.Text = string.Empty;
            m_txtQX_WB_V.Enabled = m_rdbQX_WB.Checked;
            if (!m_rdbQX_WB.Checked)
                m_txtQX_WB_V.Text = string.Empty;
        }

        private void m_rdbSZ_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txtSZ_YC.Enabled = m_rdbSZ_YC.Checked;
            if (!m_rdbSZ_YC.Checked)
                m_txtSZ_YC.Text = string.Empty;
        }

        private void m_rdbXF_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txtXF_YC.Enabled = m_rdbXF_YC.Checked;
            if (!m_rdbXF_YC.Checked)
                m_txtXF_YC.Text = string.Empty;
        }

        private void m_rdbY_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txtY_YC.Enabled = m_rdbY_YC.Checked;
            if (!m_rdbY_YC.Checked)
                m_txtY_YC.Text = string.Empty;
        }

        private void m_rdbZZ_Y_CheckedChanged(object sender, EventArgs e)
        {
            m_txtZZ_YY.Enabled = m_rdbZZ_Y.Checked;
            if (!m_rdbZZ_Y.Checked)
                m_txtZZ_YY.Text = string.Empty;
            m_txtZZ_JGJKS.Enabled = m_rdbZZ_Y.Checked;
            if (!m_rdbZZ_Y.Checked)
                m_txtZZ_JGJKS.Text = string.Empty;
        }

        private void m_rdb_B_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_B_YC.Enabled = m_rdb_B_YC.Checked;
            if (!m_rdb_B_YC.Checked)
                m_txt_B_YC.Text = string.Empty;
        }

        private void m_rdb_E_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_E_YC.Enabled = m_rdb_E_YC.Checked;
            if (!m_rdb_E_YC.Checked)
                m_txt_E_YC.Text = string.Empty;
        }

        private void m_rdb_FB_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_FB_YC.Enabled = m_rdb_FB_YC.Checked;
            if (!m_rdb_FB_YC.Checked)
                m_txt_FB_YC.Text = string.Empty;
        }

        private void m_rdb_GM_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_GM_YC.Enabled = m_rdb_GM_YC.Checked;
            if (!m_rdb_GM_YC.Checked)
                m_txt_GM_YC.Text = string.Empty;
        }

        private void m_rdb_JBBK_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_JBBK_YC.Enabled = m_rdb_JBBK_YC.Checked;
            if (!m_rdb_JBBK_YC.Checked)
                m_txt_JBBK_YC.Text = string.Empty;
        }

        private void m_rdb_JZ_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_JZ_YC.Enabled = m_rdb_JZ_YC.Checked;
            if (!m_rdb_JZ_YC.Checked)
                m_txt_JZ_YC.Text = string.Empty;
        }

        private void m_rdb_KQ_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_KQ_YC.Enabled = m_rdb_KQ_YC.Checked;
            if (!m_rdb_KQ_YC.Checked)
                m_txt_KQ_YC.Text = string.Empty;
        }

        private void m_rdb_MS_QT_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_MS_QT.Enabled = m_rdb_MS_QT.Checked;
            if (!m_rdb_MS_QT.Checked)
                m_txt_MS_QT.Text = string.Empty;
        }

        private void m_rdb_MotherIll_QT_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_MotherIll_QT.Enabled = m_rdb_MotherIll_QT.Checked;
            if (!m_rdb_MotherIll_QT.Checked)
                m_txt_MotherIll_QT.Text = string.Empty;
        }

        private void m_rdb_PF_QT_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_PF_QT.Enabled = m_rdb_PF_QT.Checked;
            if (!m_rdb_PF_QT.Checked)
                m_txt_PF_QT.Text = string.Empty;
        }

        private void m_rdb_QD_QT_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_QD_QT.Enabled = m_rdb_QD_QT.Checked;
            if (!m_rdb_QD_QT.Checked)
                m_txt_QD_QT.Text = string.Empty;
        }

        private void m_rdb_QX_QT_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_QX_QT.Enabled = m_rdb_QX_QT.Checked;
            if (!m_rdb_QX_QT.Checked)
                m_txt_QX_QT.Text = string.Empty;
        }

        private void m_rdb_SZHDD_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_SZHDD_YC.Enabled = m_rdb_SZHDD_YC.Checked;
            if (!m_rdb_SZHDD_YC.Checked)
                m_txt_SZHDD_YC.Text = string.Empty;
        }

        private void m_rdb_WSZQ_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_WSZQ_YC.Enabled = m_rdb_WSZQ_YC.Checked;
            if (!m_rdb_WSZQ_YC.Checked)
                m_txt_WSZQ_YC.Text = string.Empty;
        }

        private void m_rdb_XF_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_XF_YC.Enabled = m_rdb_XF_YC.Checked;
            if (!m_rdb_XF_YC.Checked)
                m_txt_XF_YC.Text = string.Empty;
        }

        private void m_rdb_Y_YC_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_Y_YC.Enabled = m_rdb_Y_YC.Checked;
            if (!m_rdb_Y_YC.Checked)
                m_txt_Y_YC.Text = string.Empty;
        }

        private void m_rdb_ZZ_Y_CheckedChanged(object sender, EventArgs e)
        {
            m_txt_ZZ_Y_YY.Enabled = m_rdb_ZZ_Y.Checked;
            if (!m_rdb_ZZ_Y.Checked)
                m_txt_ZZ_Y_YY.Text = string.Empty;
            m_txt_ZZ_Y_JGJKS.Enabled = m_rdb_ZZ_Y.Checked;
            if (!m_rdb_ZZ_Y.Checked)
                m_txt_ZZ_Y_JGJKS.Text = string.Empty;
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.lblCSQK = new System.Windows.Forms.Label();
            this.lblCSSC = new System.Windows.Forms.Label();
            this.lblE = new System.Windows.Forms.Label();
            this.lblFB = new System.Windows.Forms.Label();
            this.lblGM = new System.Windows.Forms.Label();
            this.lblHXPL = new System.Windows.Forms.Label();
            this.lblJBBK = new System.Windows.Forms.Label();
            this.lblJZ = new System.Windows.Forms.Label();
            this.lblKQ = new System.Windows.Forms.Label();
            this.lblML = new System.Windows.Forms.Label();
            this.lblMLDW = new System.Windows.Forms.Label();
            this.lblMS = new System.Windows.Forms.Label();
            this.lblMotherIll = new System.Windows.Forms.Label();
            this.lblPF = new System.Windows.Forms.Label();
            this.lblQD = new System.Windows.Forms.Label();
            this.lblQX = new System.Windows.Forms.Label();
            this.lblSFJX = new System.Windows.Forms.Label();
            this.lblSZHDD = new System.Windows.Forms.Label();
            this.lblTW = new System.Windows.Forms.Label();
            this.lblWSZQ = new System.Windows.Forms.Label();
            this.lblWYFS = new System.Windows.Forms.Label();
            this.lblXF = new System.Windows.Forms.Label();
            this.lblXSECSTC = new System.Windows.Forms.Label();
            this.lblXSETL = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblZD = new System.Windows.Forms.Label();
            this.lblZZ = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.m_cboCheckAge = new System.Windows.Forms.ComboBox();
            this.m_cboSC = new System.Windows.Forms.ComboBox();
            this.m_cboTZ = new System.Windows.Forms.ComboBox();
            this.m_chkGLBTZ_FL = new System.Windows.Forms.CheckBox();
            this.m_chkGLBTZ_JX = new System.Windows.Forms.CheckBox();
            this.m_chkGLBTZ_LCZ = new System.Windows.Forms.CheckBox();
            this.m_chkGLBTZ_LGRH = new System.Windows.Forms.CheckBox();
            this.m_chkGLBTZ_LWF = new System.Windows.Forms.CheckBox();
            this.m_chkGLBTZ_OXT = new System.Windows.Forms.CheckBox();
            this.m_chkGLBTZ_RLGG = new System.Windows.Forms.CheckBox();
            this.m_chkGLBTZ_SZZ = new System.Windows.Forms.CheckBox();
            this.m_chkGLBTZ_W = new System.Windows.Forms.CheckBox();
            this.m_chkGLBTZ_XXT = new System.Windows.Forms.CheckBox();
            this.m_chkGLBTZ_ZT = new System.Windows.Forms.CheckBox();
            this.m_chkGLBZZ_DH = new System.Windows.Forms.CheckBox();
            this.m_chkGLBZZ_FZ = new System.Windows.Forms.CheckBox();
            this.m_chkGLBZZ_W = new System.Windows.Forms.CheckBox();
            this.m_chkGLBZZ_YJ = new System.Windows.Forms.CheckBox();
            this.m_chkYEQHB_FXZY = new System.Windows.Forms.CheckBox();
            this.m_chkYEQHB_FY = new System.Windows.Forms.CheckBox();
            this.m_chkYEQHB_GLB = new System.Windows.Forms.CheckBox();
            this.m_chkYEQHB_MZ = new System.Windows.Forms.CheckBox();
            this.m_chkYEQHB_PX = new System.Windows.Forms.CheckBox();
            this.m_chkYEQHB_QT = new System.Windows.Forms.CheckBox();
            this.m_chkYEQHB_W = new System.Windows.Forms.CheckBox();
            this.m_chkYEQHB_WSZY = new System.Windows.Forms.CheckBox();
            this.m_chkYEQHB_YYBL = new System.Windows.Forms.CheckBox();
            this.m_chkZD_JBYFC = new System.Windows.Forms.CheckBox();
            this.m_chkZD_KQBJ = new System.Windows.Forms.CheckBox();
            this.m_chkZD_WYZD = new System.Windows.Forms.CheckBox();
            this.m_chkZD_YFYW = new System.Windows.Forms.CheckBox();
            this.m_chkZD_YWSH = new System.Windows.Forms.CheckBox();
            this.m_chkZY_1 = new System.Windows.Forms.CheckBox();
            this.m_chkZY_2 = new System.Windows.Forms.CheckBox();
            this.m_chkZY_3 = new System.Windows.Forms.CheckBox();
            this.m_chk_ZD_HLZD = new System.Windows.Forms.CheckBox();
            this.m_chk_ZD_JBYFZD = new System.Windows.Forms.CheckBox();
            this.m_chk_ZD_MRWY = new System.Windows.Forms.CheckBox();
            this.m_chk_ZD_QT = new System.Windows.Forms.CheckBox();
            this.m_chk_ZD_WYZD = new System.Windows.Forms.CheckBox();
            this.m_cmdOrderTest = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_dtpFatherBirthDay = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            this.m_dtpMotherBirthDay = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            this.m_dtpNextRecordDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            this.m_dtpNextTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            this.m_dtpRecordDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            this.m_dtpThisRecordDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            this.m_gpbHistoryRecord = new System.Windows.Forms.GroupBox();
            this.m_lbEntryPersonET = new System.Windows.Forms.Label();
            this.m_lbEntryPersonXSE = new System.Windows.Forms.Label();
            this.m_lklFather = new System.Windows.Forms.LinkLabel();
            this.m_lklMother = new System.Windows.Forms.LinkLabel();
            this.m_lsvHistoryRecord = new System.Windows.Forms.ListView();
            this.m_lsvHistroyRecords = new System.Windows.Forms.ListView();
            this.m_lsvRecodDoc = new jalmeDor.Ehr.Control.txtListView();
            this.m_pnlBT = new System.Windows.Forms.Panel();
            this.m_pnlBetween = new System.Windows.Forms.Panel();
            this.m_pnlFYPGSJ = new System.Windows.Forms.Panel();
            this.m_pnlFYPGXW = new System.Windows.Forms.Panel();
            this.m_pnlGLBTZ = new System.Windows.Forms.Panel();
            this.m_pnlGLBZZ = new System.Windows.Forms.Panel();
            this.m_pnlGMS = new System.Windows.Forms.Panel();
            this.m_pnlGMSZQ = new System.Windows.Forms.Panel();
            this.m_pnlIsAddGTSW = new System.Windows.Forms.Panel();
            this.m_pnlPF = new System.Windows.Forms.Panel();
            this.m_pnlQB = new System.Windows.Forms.Panel();
            this.m_pnlQX = new System.Windows.Forms.Panel();
            this.m_pnlSZ = new System.Windows.Forms.Panel();
            this.m_pnlTGFY = new System.Windows.Forms.Panel();
            this.m_pnlWYFS = new System.Windows.Forms.Panel();
            this.m_pnlYEQHB = new System.Windows.Forms.Panel();
            this.m_rdbBT_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbBT_YC = new System.Windows.Forms.RadioButton();
            this.m_rdbE_WCJY = new System.Windows.Forms.RadioButton();
            this.m_rdbE_YC = new System.Windows.Forms.RadioButton();
            this.m_rdbFB_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbFB_YC = new System.Windows.Forms.RadioButton();
            this.m_rdbFYPGSJ_TG = new System.Windows.Forms.RadioButton();
            this.m_rdbFYPGSJ_WTG = new System.Windows.Forms.RadioButton();
            this.m_rdbFYPGXW_TG = new System.Windows.Forms.RadioButton();
            this.m_rdbFYPGXW_WTG = new System.Windows.Forms.RadioButton();
            this.m_rdbGMSZQ_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbGMSZQ_YC = new System.Windows.Forms.RadioButton();
            this.m_rdbGMS_W = new System.Windows.Forms.RadioButton();
            this.m_rdbGMS_Y = new System.Windows.Forms.RadioButton();
            this.m_rdbHBQK_HB = new System.Windows.Forms.RadioButton();
            this.m_rdbHBQK_WHB = new System.Windows.Forms.RadioButton();
            this.m_rdbIsAddGTSW_N = new System.Windows.Forms.RadioButton();
            this.m_rdbIsAddGTSW_Y = new System.Windows.Forms.RadioButton();
            this.m_rdbJBSC_N = new System.Windows.Forms.RadioButton();
            this.m_rdbJBSC_Y = new System.Windows.Forms.RadioButton();
            this.m_rdbMS_HR = new System.Windows.Forms.RadioButton();
            this.m_rdbMS_HRuan = new System.Windows.Forms.RadioButton();
            this.m_rdbMS_QT = new System.Windows.Forms.RadioButton();
            this.m_rdbPF_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbPF_YC = new System.Windows.Forms.RadioButton();
            this.m_rdbQB_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbQB_YC = new System.Windows.Forms.RadioButton();
            this.m_rdbQX_BH = new System.Windows.Forms.RadioButton();
            this.m_rdbQX_WB = new System.Windows.Forms.RadioButton();
            this.m_rdbSWMSC_N = new System.Windows.Forms.RadioButton();
            this.m_rdbSWMSC_Y = new System.Windows.Forms.RadioButton();
            this.m_rdbSZ_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbSZ_YC = new System.Windows.Forms.RadioButton();
            this.m_rdbTGFY_DTZ = new System.Windows.Forms.RadioButton();
            this.m_rdbTGFY_FP = new System.Windows.Forms.RadioButton();
            this.m_rdbTGFY_FYCH = new System.Windows.Forms.RadioButton();
            this.m_rdbTGFY_XS = new System.Windows.Forms.RadioButton();
            this.m_rdbTGFY_ZC = new System.Windows.Forms.RadioButton();
            this.m_rdbWYFS_CMR = new System.Windows.Forms.RadioButton();
            this.m_rdbWYFS_HH = new System.Windows.Forms.RadioButton();
            this.m_rdbWYFS_RG = new System.Windows.Forms.RadioButton();
            this.m_rdbXF_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbXF_YC = new System.Windows.Forms.RadioButton();
            this.m_rdbXSEZX_W = new System.Windows.Forms.RadioButton();
            this.m_rdbXSEZX_Y = new System.Windows.Forms.RadioButton();
            this.m_rdbXSEZX_Y_Q = new System.Windows.Forms.RadioButton();
            this.m_rdbXSEZX_Y_Z = new System.Windows.Forms.RadioButton();
            this.m_rdbXSEZX_Y_ZH = new System.Windows.Forms.RadioButton();
            this.m_rdbY_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdbY_YC = new System.Windows.Forms.RadioButton();
            this.m_rdbZZ_W = new System.Windows.Forms.RadioButton();
            this.m_rdbZZ_Y = new System.Windows.Forms.RadioButton();
            this.m_rdb_B_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_B_YC = new System.Windows.Forms.RadioButton();
            this.m_rdb_CSQK_CQ = new System.Windows.Forms.RadioButton();
            this.m_rdb_CSQK_PG = new System.Windows.Forms.RadioButton();
            this.m_rdb_CSQK_QT = new System.Windows.Forms.RadioButton();
            this.m_rdb_CSQK_SC = new System.Windows.Forms.RadioButton();
            this.m_rdb_CSQK_SDT = new System.Windows.Forms.RadioButton();
            this.m_rdb_CSQK_TW = new System.Windows.Forms.RadioButton();
            this.m_rdb_CSQK_TX = new System.Windows.Forms.RadioButton();
            this.m_rdb_E_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_E_YC = new System.Windows.Forms.RadioButton();
            this.m_rdb_FB_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_FB_YC = new System.Windows.Forms.RadioButton();
            this.m_rdb_GM_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_GM_YC = new System.Windows.Forms.RadioButton();
            this.m_rdb_JBBK_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_JBBK_YC = new System.Windows.Forms.RadioButton();
            this.m_rdb_JZ_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_JZ_YC = new System.Windows.Forms.RadioButton();
            this.m_rdb_KQ_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_KQ_YC = new System.Windows.Forms.RadioButton();
            this.m_rdb_MS_HR = new System.Windows.Forms.RadioButton();
            this.m_rdb_MS_HRAN = new System.Windows.Forms.RadioButton();
            this.m_rdb_MS_QT = new System.Windows.Forms.RadioButton();
            this.m_rdb_MotherIll_QT = new System.Windows.Forms.RadioButton();
            this.m_rdb_MotherIll_RCQGXY = new System.Windows.Forms.RadioButton();
            this.m_rdb_MotherIll_TNB = new System.Windows.Forms.RadioButton();
            this.m_rdb_PF_HR = new System.Windows.Forms.RadioButton();
            this.m_rdb_PF_ML = new System.Windows.Forms.RadioButton();
            this.m_rdb_PF_QT = new System.Windows.Forms.RadioButton();
            this.m_rdb_PF_SZ = new System.Windows.Forms.RadioButton();
            this.m_rdb_PF_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_QD_QBYSC = new System.Windows.Forms.RadioButton();
            this.m_rdb_QD_QT = new System.Windows.Forms.RadioButton();
            this.m_rdb_QD_TL = new System.Windows.Forms.RadioButton();
            this.m_rdb_QD_WT = new System.Windows.Forms.RadioButton();
            this.m_rdb_QX_AX = new System.Windows.Forms.RadioButton();
            this.m_rdb_QX_PL = new System.Windows.Forms.RadioButton();
            this.m_rdb_QX_QT = new System.Windows.Forms.RadioButton();
            this.m_rdb_QX_ZC = new System.Windows.Forms.RadioButton();
            this.m_rdb_SFJX_W = new System.Windows.Forms.RadioButton();
            this.m_rdb_SFJX_Y = new System.Windows.Forms.RadioButton();
            this.m_rdb_SZHDD_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_SZHDD_YC = new System.Windows.Forms.RadioButton();
            this.m_rdb_WSZQ_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_WSZQ_YC = new System.Windows.Forms.RadioButton();
            this.m_rdb_WYFS_CMR = new System.Windows.Forms.RadioButton();
            this.m_rdb_WYFS_HH = new System.Windows.Forms.RadioButton();
            this.m_rdb_WYFS_RG = new System.Windows.Forms.RadioButton();
            this.m_rdb_XF_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_XF_YC = new System.Windows.Forms.RadioButton();
            this.m_rdb_XSETL_TG = new System.Windows.Forms.RadioButton();
            this.m_rdb_XSETL_WSC = new System.Windows.Forms.RadioButton();
            this.m_rdb_XSETL_WTG = new System.Windows.Forms.RadioButton();
            this.m_rdb_Y_WJYC = new System.Windows.Forms.RadioButton();
            this.m_rdb_Y_YC = new System.Windows.Forms.RadioButton();
            this.m_rdb_ZZ_W = new System.Windows.Forms.RadioButton();
            this.m_rdb_ZZ_Y = new System.Windows.Forms.RadioButton();
            this.m_tabCheckType = new System.Windows.Forms.TabControl();
            this.m_tltRemind = new System.Windows.Forms.ToolTip(this.components);
            this.m_txtBT_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtBirthDay = new System.Windows.Forms.TextBox();
            this.m_txtBornWeeks = new System.Windows.Forms.TextBox();
            this.m_txtChieldName = new System.Windows.Forms.TextBox();
            this.m_txtDoctorSign = new jalmeDor.Ehr.Control.txtListView();
            this.m_txtETJKJC_JSQM = new jalmeDor.Ehr.Control.txtListView();
            this.m_txtE_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtFB_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtFYVD = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtFatherName = new System.Windows.Forms.TextBox();
            this.m_txtFatherPhone = new System.Windows.Forms.TextBox();
            this.m_txtFatherWork = new jalmeDor.Ehr.Control.txtListView();
            this.m_txtFatherWorkUnit = new jalmeDor.Ehr.Control.txtListView();
            this.m_txtGMSZQ_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtGMS_Y = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtHWHD = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtHomeAddress = new System.Windows.Forms.TextBox();
            this.m_txtIdCardNo = new System.Windows.Forms.TextBox();
            this.m_txtInhabitantID = new System.Windows.Forms.TextBox();
            this.m_txtJBSC_JG = new System.Windows.Forms.TextBox();
            this.m_txtJSQM = new jalmeDor.Ehr.Control.txtListView();
            this.m_txtListEntryPersonET = new jalmeDor.Ehr.Control.txtListView();
            this.m_txtListEntryPersonXSE = new jalmeDor.Ehr.Control.txtListView();
            this.m_txtMS_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtMotherName = new System.Windows.Forms.TextBox();
            this.m_txtMotherPhone = new System.Windows.Forms.TextBox();
            this.m_txtMotherWork = new jalmeDor.Ehr.Control.txtListView();
            this.m_txtMotherWorkUnit = new jalmeDor.Ehr.Control.txtListView();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_txtNextPlace = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtNowWeight = new System.Windows.Forms.TextBox();
            this.m_txtPF_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtQB_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtQT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtQTQK = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtQX_WB_H = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtQX_WB_V = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtSC = new System.Windows.Forms.TextBox();
            this.m_txtSWMSC_JG = new System.Windows.Forms.TextBox();
            this.m_txtSZ_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtSex = new System.Windows.Forms.TextBox();
            this.m_txtTW = new System.Windows.Forms.TextBox();
            this.m_txtTZ = new System.Windows.Forms.TextBox();
            this.m_txtToothNum = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtXF_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtXHDBZ = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtXSECSTC = new System.Windows.Forms.TextBox();
            this.m_txtYEQHB_FXZY = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtYEQHB_FY = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtYEQHB_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtYEQHB_WSZY = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtY_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtZD_QT = new System.Windows.Forms.TextBox();
            this.m_txtZLKH = new System.Windows.Forms.TextBox();
            this.m_txtZZ_JGJKS = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtZZ_YY = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_B_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_CSQK_QT = new System.Windows.Forms.TextBox();
            this.m_txt_CSSC = new System.Windows.Forms.TextBox();
            this.m_txt_E_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_FB_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_GM_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_HXPL = new System.Windows.Forms.TextBox();
            this.m_txt_JBBK_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_JZ_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_KQ_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_ML = new System.Windows.Forms.TextBox();
            this.m_txt_MS_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_MotherIll_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_PF_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_QD_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_QX1 = new System.Windows.Forms.TextBox();
            this.m_txt_QX2 = new System.Windows.Forms.TextBox();
            this.m_txt_QX_QT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_SFJX_Y = new System.Windows.Forms.TextBox();
            this.m_txt_SZHDD_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_TW = new System.Windows.Forms.TextBox();
            this.m_txt_WSZQ_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_XF_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_XL = new System.Windows.Forms.TextBox();
            this.m_txt_Y_YC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txt_ZZ_Y_JGJKS = new System.Windows.Forms.TextBox();
            this.m_txt_ZZ_Y_YY = new jalmeDor.Base.Control.ctlComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel25 = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.panel28 = new System.Windows.Forms.Panel();
            this.panel29 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel30 = new System.Windows.Forms.Panel();
            this.panel31 = new System.Windows.Forms.Panel();
            this.panel32 = new System.Windows.Forms.Panel();
            this.panel33 = new System.Windows.Forms.Panel();
            this.panel34 = new System.Windows.Forms.Panel();
            this.panel35 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel40 = new System.Windows.Forms.Panel();
            this.panel41 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tabControl1 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.下次随访地点 = new System.Windows.Forms.ColumnHeader();
            this.下次随访日期 = new System.Windows.Forms.ColumnHeader();
            this.录入人 = new System.Windows.Forms.ColumnHeader();
            this.随访医生 = new System.Windows.Forms.ColumnHeader();
            this.随访日期 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
    }
}
