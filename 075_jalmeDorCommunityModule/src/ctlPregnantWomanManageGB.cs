/*
 * Implements a multi-tab WinForms work item that shows one inhabitant's details alongside several
 * record forms, with lists kept for follow-up and postpartum visit records. A controller is
 * created with this instance and does the loading. The host calls Activate, which sets up input
 * rules and list-view columns once, then compares the stored record's code with
 * m_strCurrentInhabitantID to decide whether the inhabitant has changed. When it has, the
 * controller loads by that ID and, if a record results, the second tab control is cleared and
 * refilled. The M_objCurrentInhabitant setter and Activate share the m_blnNewInhabitant flag, so
 * assigning a different inhabitant makes the next Activate reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using System.Drawing;
using jalmeDor.Ehr.Control;
using jalmeDor.Base.Control;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageGB : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// Created in the constructor with this control passed in, so it exists before any Activate
        /// call; Activate uses it to fetch the inhabitant.
        /// </summary>
        clsCtl_PregnantWomanManageGB m_objController;
        /// <summary>
        /// Backing field for M_objCurrentInhabitant; null until a record is assigned, and Activate
        /// treats null as "no inhabitant loaded yet".
        /// </summary>
        clsInhabitantRecord_VO m_objCurrentInhabitant = null;
        /// <summary>
        /// Set by the property setter or by Activate when the inhabitant changes, and cleared by
        /// Activate right after it asks the controller to load; it is the only trigger for
        /// reloading the tabs.
        /// </summary>
        bool m_blnNewInhabitant = false;

        /// <summary>
        /// Goes from 0 to 1 on the first Activate; nothing in this class sets it back to 0.
        /// </summary>
        internal int m_intIsInit = 0;
        /// <summary>
        /// Guards m_mthInitControls so highlight colours, numeric input rules, templates and
        /// list-view columns are applied once, not on every activation.
        /// </summary>
        internal bool m_blnIsInitControl = false;
        /// <summary>
        /// Defaults to false; Activate only clears it after a successful load, and nothing here
        /// sets it to true.
        /// </summary>
        internal bool m_blnIsFirstActivate;//第一次进行激活


        /// <summary>
        /// Created empty in the constructor, so it is never null afterwards unless replaced.
        /// </summary>
        internal List<clsAgainInterviewRecord_VO> m_lstAgainInterviewRecord;//复诊记录表
        /// <summary>
        /// Also created empty in the constructor.
        /// </summary>
        internal List<clsPostpartuminterviewGB_VO> m_lstPostpartumInterviewRecord;//产后访视评估复诊记录

        /// <summary>
        /// Exposes the current inhabitant; the setter keeps m_strCurrentInhabitantID in step with
        /// the record's code and raises the reload flag when the inhabitant really changes.
        /// </summary>
        public jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO M_objCurrentInhabitant
        {
            get
            {
                return m_objCurrentInhabitant;
            }
            set
            {
                // Assigning null only drops the record; the flag and m_strCurrentInhabitantID keep
                // their previous values.
                if (value == null)
                {
                    m_objCurrentInhabitant = value;
                }
                else
                {
                    // Coming from no record, any non-null assignment counts as a new inhabitant.
                    if (m_objCurrentInhabitant == null)
                    {
                        m_blnNewInhabitant = true;
                    }
                    else
                    {
                        // The code comparison decides the change: with the current code "A",
                        // assigning another record with code "A" leaves the flag as it was, while
                        // assigning code "B" sets it to true. The setter never clears the flag
                        // itself.
                        if (m_objCurrentInhabitant.m_strINHABITANTCODE_CHR != value.m_strINHABITANTCODE_CHR)
                        {
                            m_blnNewInhabitant = true;
                        }
                    }
                    // The ID is written before the field, so after a non-null set both always
                    // agree; Activate depends on that when it compares them.
                    m_strCurrentInhabitantID = value.m_strINHABITANTCODE_CHR;
                    m_objCurrentInhabitant = value;
                }
            }
        }

        private infPrintTool objPrintTool;


        /// <summary>
        /// Controls declared internal can be read by other types in this assembly, including the
        /// controller that receives this instance; private ones are only reachable inside this
        /// class.
        /// </summary>
        private Panel panel13;
        internal TextBox m_txtInhabitantID;
        private Label label2;
        internal ComboBox m_cmbPregCount;
        internal TextBox m_txtInhabitantName;
        private Label label8;
        private Label label3;
        private Label label89;
        internal TextBox m_txtHomeAddress;
        internal TextBox m_txtWorkUnit;
        internal TextBox m_txtBirthNum;
        private Label label7;
        internal TextBox m_txtPhoneNum;
        internal TextBox m_txtCultureDegree;
        private Label label4;
        private Label label6;
        internal TextBox m_txtCareer;
        private Label label5;
        private ToolStrip toolStrip1;
        private ToolStripButton m_cmdAdd;
        private ToolStripSeparator toolStripSeparator2;
        internal ToolStripButton m_cmdSave;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton m_cmdDel;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton m_cmdQuery;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton m_cmdAddMember;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_cmdModify;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton m_cmdPrint;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton m_cmdExit;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label10;
        internal TextBox m_txtZFDH;
        private Label label9;
        internal TextBox m_txtZFNL;
        private Label label25;
        internal TextBox m_txtZFXM;
        private Label label13;
        private Label label24;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpExpChildBirth;
        private Label label29;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpLastYJDate;
        internal TextBox m_txtPregCount;
        private Label label12;
        internal TextBox m_txtBirthCount;
        internal ctlComboBox m_cboJWBS_QT;
        internal CheckBox m_chkJWBS_TNB;
        internal CheckBox m_chkJWBS_W;
        internal CheckBox m_chkJWBS_PX;
        internal CheckBox m_chkJWBS_SZB;
        internal CheckBox m_chkJWBS_GZB;
        internal CheckBox m_chkJWBS_GXY;
        internal CheckBox m_chkJWBS_XZB;
        private RadioButton m_rdbFKSSS_Y;
        private RadioButton m_rdbFKSSS_W;
        internal ctlComboBox m_cboSSS;
        internal CheckBox m_chkJWBS_QT;
        private Panel panel1;
        internal ctlComboBox m_cboJZSQT;
        internal CheckBox m_chkJZS_QT;
        internal CheckBox m_chkJZS_YCXJBS;
        internal CheckBox m_chkJZS_JSJBS;
        private Label label15;
        private Label label14;
        private Label label11;
        private RadioButton m_rdbXZ_WJYC;
        private Panel panel2;
        private RadioButton m_rdbXZ_YC;
        internal ctlComboBox m_cboXZYC;
        private Label label26;
        private Label label20;
        private Label label23;
        private Label label19;
        private Label label22;
        private Label label18;
        private Label label21;
        private Label label17;
        internal TextBox m_txtXY;
        internal TextBox m_txtYCS_XSESW;
        internal TextBox m_txtTZZS;
        internal TextBox m_txtTZ;
        internal TextBox m_txtYCS_SC;
        internal TextBox m_txtYCS_ST;
        internal TextBox m_txtSG;
        internal TextBox m_txtYCS_LC;
        private Label label28;
        private Label label27;
        private Label label16;
        private Panel panel3;
        private RadioButton m_rdbFB_WJYC;
        private RadioButton m_rdbFB_YC;
        internal ctlComboBox m_cboFBYC;
        private Label label30;
        private Label label32;
        private Label label31;
        private TabPage tabPage3;
        private Panel panel6;
        private RadioButton m_rdbGJ_WJYC;
        private RadioButton m_rdbGJ_YC;
        internal ctlComboBox m_cboGJYC;
        private Panel panel5;
        private RadioButton m_rdbYD_WJYC;
        private RadioButton m_rdbYD_YC;
        internal ctlComboBox m_cboYDYC;
        private Panel panel4;
        private RadioButton m_rdbWY_WJYC;
        private RadioButton m_rdbWY_YC;
        internal ctlComboBox m_cboWYYC;
        private Label label34;
        private Label label36;
        private Label label37;
        private Label label35;
        private TabPage tabPage4;
        private Label label41;
        private Label label42;
        private Label label46;
        private Label label45;
        private Label label44;
        private Label label43;
        internal ctlComboBox m_cboXCG_XXBJSZ;
        private Label label47;
        private Label label166;
        internal ctlComboBox m_cboXCG_BXBJSZ;
        internal ctlComboBox m_cboXCG_QT;
        private Label label165;
        internal ctlComboBox m_cboXCG_XHDBZ;
        private Label label48;
        private Label label133;
        private Label label134;
        private Label label135;
        private Label label138;
        private Label label139;
        internal ctlComboBox m_cboNCG_QT;
        internal ctlComboBox m_cboNCG_NQX;
        internal ctlComboBox m_cboNCG_NTT;
        internal ctlComboBox m_cboNCG_NT;
        internal ctlComboBox m_cboNCG_NDB;
        private Label label146;
        private Label label145;
        private Label label161;
        private Label label159;
        private Label label150;
        private Label label158;
        private Label label160;
        private Label label144;
        private Label label157;
        private Label label149;
        private Label label156;
        private Label label148;
        private Label label152;
        private Label label151;
        private Label label155;
        private Label label147;
        private Label label154;
        private Label label153;
        private Label label143;
        private Label label142;
        internal ctlComboBox m_cboGGN_JHDHS;
        internal ctlComboBox m_cboSGN_XNND;
        internal ctlComboBox m_cboSGN_XJND;
        internal ctlComboBox m_cboGGN_ZDHS;
        internal ctlComboBox m_cboGGN_BDB;
        internal ctlComboBox m_cboSGN_XNSD;
        internal ctlComboBox m_cboGGN_XQGCZAM;
        internal ctlComboBox m_cboSGN_XQJG;
        internal ctlComboBox m_cboGGN_XQGBZAM;
        private Label label49;
        internal ctlComboBox m_cboYDFMW_QT;
        internal CheckBox m_chkYDFMW_QT;
        internal CheckBox m_chkYDFMW_WJYC;
        internal CheckBox m_chkYDFMW_MJ;
        internal CheckBox m_chkYDFMW_DC;
        private Panel panel10;
        private RadioButton m_rdbHIV_1;
        private RadioButton m_rdbHIV_2;
        private Panel panel9;
        private RadioButton m_rdbMDXQXSY_1;
        private RadioButton m_rdbMDXQXSY_2;
        private Label label51;
        private Label label50;
        private Panel panel11;
        private RadioButton m_rdbZTPG_WJYC;
        private RadioButton m_rdbZTPG_YC;
        internal ctlComboBox m_cboZTPGYC;
        private Label label52;
        private Panel panel7;
        private RadioButton m_rdbFJ_WJYC;
        private RadioButton m_rdbFJ_YC;
        internal ctlComboBox m_cboFJYC;
        private Panel panel8;
        private RadioButton m_rdbZG_WJYC;
        private RadioButton m_rdbZG_YC;
        internal ctlComboBox m_cboZGYC;
        private Label label39;
        private Label label40;
        private Panel panel12;
        private RadioButton m_rdbZZ_W;
        private RadioButton m_rdbZZ_Y;
        internal ctlComboBox m_cboZZYY;
        private Label label38;
        internal ctlComboBox m_cboZZJGJKS;
        private Label label54;
        private Label label53;
        private Label label55;
        internal TextBox m_txtPregWeekCount;
        private Label label56;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpXCSFRQ;
        private Label label208;
        internal txtListView m_lsvSFYS;
        private Label label207;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpTBRQ;
        private LinkLabel m_lblInhabitantCode;
        internal TextBox m_txtPatientCardID;
        internal TextBox m_txtIDCard;
        private Label label57;
        private Label label1;
        /// <summary>
        /// Activate clears this tab control and resets its Tag when a new inhabitant is loaded, so
        /// whatever the previous inhabitant left in it is gone before the new data is shown.
        /// </summary>
        internal ctlTabControls tabControl2;
        internal TextBox m_txtCQFZ_YZ;
        private Label label59;
        private Label label58;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCQFZ_SFRQ;
        private Label label60;
        private RichTextBox m_txtCQFZ_ZS;
        internal TextBox m_txtCQFZ_TXL;
        internal TextBox m_txtCQFZ_NDB;
        internal TextBox m_txtCQFZ_XHDBZ;
        internal TextBox m_txtCQFZ_XY;
        internal TextBox m_txtCQFZ_TZ;
        internal TextBox m_txtCQFZ_FW;
        internal TextBox m_txtCQFZ_GDGD;
        private Label label64;
        private Label label68;
        private Label label67;
        private Label label66;
        private Label label65;
        private Label label63;
        private Label label62;
        private Label label61;
        private RichTextBox m_txtCQFZ_QTJC;
        private Label label69;
        private Panel panel15;
        private RadioButton m_rdbCQFZ_ZZW;
        private RadioButton m_rdbCQFZ_ZZY;
        internal ctlComboBox m_cboCQFZ_ZZJG;
        internal ctlComboBox m_cboCQFZ_ZZYY;
        private Label label72;
        private Label label73;
        private Label label74;
        internal CheckBox m_chkCQFZ_FMZB;
        internal CheckBox m_chkCQFZ_MRWY;
        internal CheckBox m_chkCQFZ_GRWS;
        internal CheckBox m_chkCQFZ_ZWJH;
        internal CheckBox m_chkCQFZ_SS;
        internal CheckBox m_chkCQFZ_YD;
        internal CheckBox m_chkCQFZ_XL;
        private Panel panel14;
        private RadioButton m_rdbCQFZ_FLWJYC;
        private RadioButton m_rdbCQFZ_FLYC;
        internal ctlComboBox m_cboCQFZ_FLYC;
        private Label label71;
        private Label label70;
        private Label label75;
        internal txtListView m_lsvCQSF_SFYS;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCQFZ_XCSFRQ;
        private Label label76;
        internal ComboBox m_cboLCFZJL;
        private Label label77;
        private Label label81;
        private Label label79;
        private Label label80;
        private Label label33;
        private Label label78;
        private Label label82;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private Panel panel16;
        private Panel panel17;
        private Panel panel18;
        internal RichTextBox m_txtCHFS_YBJKZK;
        internal RichTextBox m_txtCHFS_QT;
        internal RichTextBox m_txtCHFS_YBXLZK;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCHFS_XCSFRQ;
        private Label label129;
        internal ctlComboBox m_cboCHFS_ZDQT;
        internal ctlComboBox m_cboCHFS_ZZJG;
        internal ctlComboBox m_cboCHFS_FLYC;
        internal ctlComboBox m_cboCHFS_ZZYY;
        internal ctlComboBox m_cboCHFS_SKYC;
        private Label label126;
        internal ctlComboBox m_cboCHFS_ZGYC;
        private Label label125;
        internal ctlComboBox m_cboCHFS_ELYC;
        internal ctlComboBox m_cboCHFS_RFYC;
        private Panel panel19;
        internal CheckBox m_chkCHFS_XSEHLJWY;
        internal CheckBox m_chkCHFS_ZDXL;
        internal CheckBox m_chkCHFS_ZGMRWY;
        internal CheckBox m_chkCHFS_ZDGRWS;
        internal CheckBox m_chkCHFS_ZDQT;
        internal CheckBox m_chkCHFS_ZDYY;
        private Panel panel20;
        internal RadioButton m_rdbCHFS_ZZY;
        internal RadioButton m_rdbCHFS_ZZW;
        private Panel panel21;
        internal RadioButton m_rdbCHFS_FLYC;
        internal RadioButton m_rdbCHFS_FLZC;
        private Panel panel22;
        internal RadioButton m_rdbCHFS_SKYC;
        internal RadioButton m_rdbCHFS_SKZC;
        private Panel panel23;
        internal RadioButton m_rdbCHFS_ZGYC;
        internal RadioButton m_rdbCHFS_ZGZC;
        private Panel panel24;
        internal RadioButton m_rdbCHFS_ELYC;
        internal RadioButton m_rdbCHFS_ELZC;
        private Panel panel25;
        internal RadioButton m_rdbCHFS_RFYC;
        internal RadioButton m_rdbCHFS_RFZC;
        internal TextBox m_txtCHFS_TW;
        internal TextBox m_txtCHFS_XY;
        private Label label83;
        private Label label119;
        private Label label171;
        internal txtListView m_lsvCHFS_SFYS;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCHFS_SFRQ;
        private Label label122;
        private Label label84;
        private Label label85;
        private Label label86;
        private Label label132;
        private Label label130;
        private Label label128;
        private Label label87;
        /// <summary>
        /// Despite its prefix this field is a Label, not a TextBox.
        /// </summary>
        private Label m_txtMindStatus;
        private Label label203;
        private Label label124;
        internal ComboBox m_cboCHFS_LCFZJL;
        private Label label88;
        internal RichTextBox m_txtCH42_YBJKZK;
        internal ctlComboBox m_cboCH42_ZDQT;
        private Panel panel26;
        internal RadioButton m_rdbCH42_ELYC;
        internal RadioButton m_rdbCH42_ELZC;
        private Panel panel27;
        internal RadioButton m_rdbCH42_RFYC;
        internal RadioButton m_rdbCH42_RFZC;
        internal TextBox m_txtCH42_XY;
        private Label label90;
        private Label label91;
        internal txtListView m_lsvCH42_SFYS;
        private Label label92;
        private Label label93;
        private Label label94;
        private Label label95;
        private Label label96;
        private Label label97;
        private Label label98;
        private Label label99;
        private Label label100;
        private Label label101;
        private Label label102;
        private Panel panel28;
        internal RadioButton m_rdbCH42_ZGYC;
        internal RadioButton m_rdbCH42_ZGZC;
        internal RichTextBox m_txtCH42_QT;
        internal RichTextBox m_txtCH42_YBXLZK;
        internal ctlComboBox m_cboCH42_ZZJG;
        internal ctlComboBox m_cboCH42_FLWHF;
        internal ctlComboBox m_cboCH42_ZZYY;
        internal ctlComboBox m_cboCH42_SKYC;
        private Label label103;
        internal ctlComboBox m_cboCH42_ZGYC;
        private Label label104;
        internal ctlComboBox m_cboCH42_ELYC;
        internal ctlComboBox m_cboCH42_RFYC;
        private Panel panel29;
        internal RadioButton m_rdbCH42_SKYC;
        internal RadioButton m_rdbCH42_SKZC;
        private Panel panel30;
        internal CheckBox m_chkCH42_ZDBY;
        internal CheckBox m_chkCH42_ZDXBJ;
        internal CheckBox m_chkCH42_ZDQT;
        internal CheckBox m_chkCH42_ZDCMRWY;
        private Panel panel31;
        internal RadioButton m_rdbCH42_CLZZ;
        internal RadioButton m_rdbCH42_CLJA;
        private Panel panel32;
        internal RadioButton m_rdbCH42_FLWHF;
        internal RadioButton m_rdbCH42_FLYHF;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCH42_SFRQ;
        private Label label105;
        /// <summary>
        /// Activate does not touch this tab control; it resets only tabControl2.
        /// </summary>
        internal ctlTabControls tabControl1;
        private ToolStripButton m_QueryMaternal;
        private ToolStripSeparator toolStripSeparator5;

        /// <summary>
        /// InitializeComponent runs first so all designer controls exist before the controller is
        /// given this instance; m_lngGetEmployee is called on the controller at once, during
        /// construction.
        /// </summary>
        public ctlPregnantWomanManageGB()
        {
            InitializeComponent();
            m_objController = new clsCtl_PregnantWomanManageGB(this);
            m_objController.m_lngGetEmployee();
            // Both record lists start empty here instead of at their declarations.
            m_lstAgainInterviewRecord = new List<clsAgainInterviewRecord_VO>();
            m_lstPostpartumInterviewRecord = new List<clsPostpartuminterviewGB_VO>();
        }
        #region IWorkItem 成员
        /// <summary>
        /// 激活工作项
        /// </summary>
        public void Activate()
        {
            // Sets the counter only the first time; later calls leave it at 1.
            if (m_intIsInit == 0)
            {
                m_intIsInit = 1;
            }
            // Initialisation is deferred to the first Activate, not done in the constructor, and
            // happens once because the flag is set right after.
            if (!m_blnIsInitControl)
            {
                m_mthInitControls();
                m_blnIsInitControl = true;
            }
            // With an empty or null ID no comparison is made, and the flag keeps whatever the
            // setter left in it.
            if (!(string.IsNullOrEmpty(m_strCurrentInhabitantID)))
            {
                // An ID without a loaded record means the inhabitant still has to be fetched.
                if (m_objCurrentInhabitant == null)
                {
                    m_blnNewInhabitant = true;
                }
                else
                {
                    // Since the setter keeps the two in step, a mismatch here means one of them
                    // was changed without going through the setter, for example
                    // m_strCurrentInhabitantID being written directly.
                    if (M_objCurrentInhabitant.m_strINHABITANTCODE_CHR != m_strCurrentInhabitantID)
                    {
                        m_blnNewInhabitant = true;
                    }
                }
            }
            if (m_blnNewInhabitant)
            {
                // Loads by ID through the controller. The flag is cleared after this call, not
                // before, so a flag raised while the call runs (for example if the property is set
                // during the load) is also discarded and does not cause a second reload.
                m_objController.m_mthGetInhabitantInfo(m_strCurrentInhabitantID);
                m_blnNewInhabitant = false;
                // The form is only cleared and refilled when a record is present after the load;
                // if it is null the existing contents stay on screen.
                if (M_objCurrentInhabitant != null)
                {
                    // Clearing runs before m_mthSetInhabitantInfo and GetPrengnancyno, so the new
                    // values are written into empty fields rather than mixed with the previous
                    // inhabitant's entries.
                    m_mthClearAll(tabControl2);
                    // The Tag is reset along with the fields, so nothing the previous inhabitant
                    // left there carries over to the new one.
                    tabControl2.Tag = null;
                    if (m_blnIsFirstActivate)
                    {
                        m_blnIsFirstActivate = false;
                    }
                    m_mthSetInhabitantInfo();
                    GetPrengnancyno();
                }
            }
        }
        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// 退出
        /// </summary>
        public void Exit()
        {
            // The control is removed from its form's Controls before Dispose, so the form no
            // longer holds a reference to a disposed control.
            Form objForm = this.FindForm();
            objForm.Controls.Remove(this);
            this.Dispose();
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName
        {
            get
            {
                // A fixed identifier that does not change with the inhabitant or the tab shown.
                return "ctlPregnantWomanManageGB";
            }
        }
        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get
            {
                // The title comes from AccessibleDescription, so it is whatever that property was
                // set to, possibly null.
                return this.AccessibleDescription;
            }
        }
        #endregion

        /// <summary>
        /// Applies only the Moccasin highlight; m_mthInitControls does the same and also sets the
        /// right-click, numeric-input, template and list-view setup.
        /// </summary>
        internal void m_mthInitControl()
        {
            clsCtl_Public i_objCtl_Public = new clsCtl_Public();
            i_objCtl_Public.m_mthSetControlHighLight(this, Color.Moccasin);
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void m_mthInitControls()
        {
            // A new helper is created for each call; only its methods are used, and it is not kept
            // afterwards.
            clsCtl_Public i_objCtl_Public = new clsCtl_Public();
            i_objCtl_Public.m_mthSetControlHighLight(this, Color.Moccasin);
            // Applied to the whole control, like the highlight above, so it reaches the nested
            // controls on every tab.
            i_objCtl_Public.m_mthSetRightButtonCancleChecked(this);
            // These text boxes accept unsigned whole numbers only, for example an age or a count;
            // a minus sign or decimal point is not meant to be accepted here.
            i_objCtl_Public.m_mthSetSignlessInteger(new TextBoxBase[] { m_txtZFNL, m_txtPregCount, m_txtBirthCount, m_txtSG, m_txtCQFZ_GDGD, m_txtCQFZ_FW, m_txtCQFZ_TXL });
            // These text boxes accept unsigned decimals, such as weight or temperature readings
            // that need a fractional part.
            i_objCtl_Public.m_mthSetSignlessFloat(new TextBoxBase[] { m_txtTZ, m_txtTZZS, m_txtCQFZ_TZ, m_txtCHFS_TW });
            // Templates are attached to the rich text and free-text fields of the record tabs; the
            // plain text boxes above are restricted to numeric input instead.
            m_mthSetTemplate(new System.Windows.Forms.Control[] { m_txtCQFZ_ZS, m_txtCQFZ_QTJC, m_txtCHFS_YBJKZK, m_txtCHFS_YBXLZK, m_txtCHFS_QT, m_txtCH42_YBJKZK, m_txtCH42_YBXLZK, m_txtCH42_QT });

            // One column set is shared by all four list views: employee number bound to empno_chr,
            // 60 pixels wide and left aligned, then name bound to lastname_vchr, 120 pixels wide
            // and left aligned.
            clsColumns_VO[] i_objColumns = {
                new clsColumns_VO("工号", "empno_chr", HorizontalAlignment.Left, 60),
                new clsColumns_VO("姓名", "lastname_vchr", HorizontalAlignment.Left, 120)
            };
            // Each tab with a visiting-staff list gets identical columns, so rows from the same
            // source show the same way on every tab.
            m_lsvSFYS.m_mthInitListView(i_objColumns);
            m_lsvCQSF_SFYS.m_mthInitListView(i_objColumns);
            m_lsvCHFS_SFYS.m_mthInitListView(i_objColumns);
            m_lsvCH42_SFYS.m_mthInitListView(i_objColumns);
        }
    }
}
