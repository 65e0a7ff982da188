/*
 * A Windows Forms user control for keeping a pregnant woman's care record. It declares a toolbar,
 * a header of personal details and a two-level tab layout of check boxes, radio buttons, combo
 * boxes, date pickers and list pickers. The constructor builds the form, hands the control to a
 * controller object, and pre-fills the follow-up doctor and date fields for three record sections
 * with the logged-in employee and today's date. A property keeps the selected resident, copies the
 * resident code to the base control, and raises a flag when the resident changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
	[CLSCompliant(false)]
	public partial class ctlPregnantWomanManageSB : ctlCSBaseControl, IWorkItem
	{
		#region private const
		/// <summary>
		/// Controller created in the constructor with a reference to this control. Until the
		/// constructor reaches that step the field is null.
		/// </summary>
		private clsCtl_PregnantWomanManageSB m_objController = null;
		/// <summary>
		/// Backing field of M_objCurrentInhabitant. Read and write it through the property so the
		/// base resident ID and the new-resident flag stay in step with it.
		/// </summary>
		private clsInhabitantRecord_VO m_objCurrentInhabitant = null;
		/// <summary>
		/// Internal so other code in the same assembly can read and set it. Nothing in this class
		/// assigns it after it starts at zero.
		/// </summary>
		internal int m_intIsInit = 0;
		/// <summary>
		/// Starts false. This class never changes it, so any change comes from other code in the
		/// assembly.
		/// </summary>
		internal bool m_blnIsInitControl = false;
		/// <summary>
		/// Starts false. As with the field above, only other code in the assembly can set it.
		/// </summary>
		internal bool m_blnIsFirstActivate = false;
		/// <summary>
		/// Only the M_objCurrentInhabitant setter writes it, and only ever to true. Nothing here
		/// sets it back to false, so after one change of resident it stays true for later
		/// assignments.
		/// </summary>
		private bool m_blnNewInhabitant = false;
		/// <summary>
		/// Created empty in the constructor, so it is not null once construction ends. It is
		/// internal, so other classes in the assembly fill and read it.
		/// </summary>
		internal List<clsAgainInterviewRecord_VO> m_lstAgainInterviewRecord = null;
		/// <summary>
		/// Also created empty in the constructor. It holds clsPostpartuminterviewGB_VO records and
		/// is shared the same way as the list above.
		/// </summary>
		internal List<clsPostpartuminterviewGB_VO> m_lstPostpartumInterviewRecord = null;
		#endregion

		/// <summary>
		/// Declared without a value. No code in this class assigns or uses it.
		/// </summary>
		private infPrintTool objPrintTool;

		/// <summary>
		/// Toolbar holding the command buttons (add, save, delete, query, modify, print, exit and
		/// others) with separators between them. The save button is internal, so assembly code can
		/// enable or disable it.
		/// </summary>
		private ToolStrip toolStrip1;
		private ToolStripButton m_cmdAdd;
		private ToolStripSeparator toolStripSeparator2;
		internal ToolStripButton m_cmdSave;
		private ToolStripButton m_cmdDel;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripButton m_cmdQuery;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripButton m_cmdAddMember;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton m_cmdModify;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton m_cmdPrint;
		private ToolStripButton m_cmdExit;
		private Panel panel13;
		private LinkLabel m_lblInhabitantCode;
		/// <summary>
		/// Header fields for the resident's details. They are internal so assembly code can fill
		/// and read them.
		/// </summary>
		internal TextBox m_txtPatientCardID;
		internal TextBox m_txtIDCard;
		internal TextBox m_txtInhabitantID;
		private Label label57;
		private Label label1;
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
		private Label label6;
		internal TextBox m_txtCareer;
		private Label label4;
		private Label label5;
		private TabPage tabPage1;
		/// <summary>
		/// Inner tab control of the custom ctlTabControls type. It holds the record tab pages, each
		/// with its own set of input controls.
		/// </summary>
		internal ctlTabControls tabControl2;
		private TabPage tabPage3;
		private Panel panel16;
		internal CheckBox m_chkJZS_YCXJBS;
		internal CheckBox m_chkJZS_JSJBS;
		internal CheckBox m_chkJZS_QT;
		private Panel panel8;
		private RadioButton m_rdbZG_WJYC;
		private RadioButton m_rdbZG_YC;
		internal ctlComboBox m_cboZGYC;
		internal ctlComboBox m_cboYDYC;
		internal ctlComboBox m_cboGJYC;
		internal ctlComboBox m_cboWYYC;
		internal ctlComboBox m_cboFBYC;
		internal ctlComboBox m_cboXZYC;
		internal ctlComboBox m_cboSSS;
		private Label label39;
		private Label label25;
		private Panel panel6;
		private RadioButton m_rdbGJ_WJYC;
		private RadioButton m_rdbGJ_YC;
		private Panel panel5;
		private RadioButton m_rdbYD_WJYC;
		private RadioButton m_rdbYD_YC;
		private Panel panel3;
		private RadioButton m_rdbFB_WJYC;
		private RadioButton m_rdbFB_YC;
		internal TextBox m_txtZFXM;
		private Panel panel4;
		private RadioButton m_rdbWY_WJYC;
		private RadioButton m_rdbWY_YC;
		private Panel panel2;
		private RadioButton m_rdbXZ_WJYC;
		private RadioButton m_rdbXZ_YC;
		private Label label11;
		private Panel panel1;
		private RadioButton m_rdbFKSSS_W;
		private RadioButton m_rdbFKSSS_Y;
		private Label label14;
		internal ctlComboBox m_cboJZSQT;
		private Label label15;
		internal ctlComboBox m_cboJWBS_QT;
		private Label label16;
		private Label label34;
		private Label label27;
		internal CheckBox m_chkJWBS_QT;
		private Label label36;
		private Label label28;
		private Label label37;
		private Label label35;
		internal CheckBox m_chkJWBS_TNB;
		private Label label30;
		private Label label26;
		internal TextBox m_txtZFNL;
		private Label label9;
		private Label label23;
		internal TextBox m_txtPregWeekCount;
		internal TextBox m_txtZFDH;
		private Label label56;
		private Label label10;
		private Label label22;
		internal TextBox m_txtBirthCount;
		private Label label12;
		internal TextBox m_txtPregCount;
		private Label label32;
		internal CheckBox m_chkJWBS_XZB;
		private Label label31;
		private Label label82;
		private Label label21;
		internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpLastYJDate;
		internal TextBox m_txtSG;
		private Label label13;
		internal CheckBox m_chkJWBS_W;
		internal TextBox m_txtTZ;
		internal CheckBox m_chkJWBS_PX;
		private Label label24;
		internal CheckBox m_chkJWBS_SZB;
		internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpExpChildBirth;
		internal CheckBox m_chkJWBS_GXY;
		internal CheckBox m_chkJWBS_GZB;
		internal TextBox m_txtXY;
		private Label label29;
		private TabPage tabPage4;
		private Label label208;
		internal ctlComboBox m_cboZZJGJKS;
		internal ctlComboBox m_cboZTPGYC;
		internal ctlComboBox m_cboZZYY;
		/// <summary>
		/// Picker whose Text and Value the constructor sets to the logged-in employee's name and
		/// ID. The two must stay a matching pair.
		/// </summary>
		internal txtListView m_lsvSFYS;
		private Label label54;
		private Label label53;
		internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpXCSFRQ;
		private Label label49;
		internal ctlComboBox m_cboYDFMW_QT;
		private Label label146;
		private Label label145;
		private Label label161;
		private Label label159;
		private Label label150;
		private Label label158;
		private Label label144;
		private Label label157;
		private Label label149;
		private Label label156;
		private Label label148;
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
		private Label label47;
		private Label label166;
		internal ctlComboBox m_cboXCG_QT;
		private Label label165;
		internal ctlComboBox m_cboXCG_XHDBZ;
		private Panel panel10;
		private RadioButton m_rdbHIV_1;
		private RadioButton m_rdbHIV_2;
		private Panel panel9;
		private RadioButton m_rdbMDXQXSY_1;
		private RadioButton m_rdbMDXQXSY_2;
		private Panel panel12;
		private RadioButton m_rdbZZ_W;
		private RadioButton m_rdbZZ_Y;
		private Panel panel11;
		private RadioButton m_rdbZTPG_WJYC;
		private RadioButton m_rdbZTPG_YC;
		private Label label41;
		private Label label48;
		private Label label42;
		private Label label51;
		private Label label50;
		private Label label38;
		private Label label55;
		private Label label52;
		private Label label152;
		private Label label160;
		private Label label151;
		private Label label155;
		private TabPage tabPage2;
		private Panel panel18;
		internal CheckBox m_chkCQFZ_GRWS;
		internal CheckBox m_chkCQFZ_XL;
		internal CheckBox m_chkCQFZ_YD;
		internal CheckBox m_chkCQFZ_SS;
		internal CheckBox m_chkCQFZ_ZWJH;
		internal CheckBox m_chkCQFZ_MRWY;
		internal CheckBox m_chkCQFZ_FMZB;
		private Label label75;
		internal ctlComboBox m_cboCQFZ_ZZJG;
		/// <summary>
		/// Second doctor picker. The constructor fills it from the same login info as m_lsvSFYS.
		/// </summary>
		internal txtListView m_lsvCQSF_SFYS;
		internal ctlComboBox m_cboCQFZ_ZZYY;
		private Label label72;
		internal ctlComboBox m_cboCQFZ_FLYC;
		private Label label73;
		internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCQFZ_XCSFRQ;
		private Label label76;
		private Panel panel15;
		private RadioButton m_rdbCQFZ_ZZW;
		private RadioButton m_rdbCQFZ_ZZY;
		private Label label74;
		internal ComboBox m_cboLCFZJL;
		private Label label77;
		private Panel panel14;
		private RadioButton m_rdbCQFZ_FLWJYC;
		private RadioButton m_rdbCQFZ_FLYC;
		private Label label71;
		private Label label70;
		internal TextBox m_txtCQFZ_YZ;
		private Label label59;
		private Label label69;
		private Label label58;
		private TabPage tabPage5;
		internal ComboBox m_cboCHFS_LCFZJL;
		private Label label88;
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
		/// <summary>
		/// Third doctor picker. The constructor fills it from the same login info as the other two.
		/// </summary>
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
		private Label m_txtMindStatus;
		private Label label203;
		private Label label124;
		private Label label106;
		internal ctlComboBox m_cboCHXYD;
		private Panel panel33;
		private RadioButton m_rdbHLSY_BX;
		private RadioButton m_rdbHLSY_N;
		private RadioButton m_rdbHLSY_Y;
		private Label label107;
		private Panel panel34;
		private RadioButton m_rdbYJL_S;
		private RadioButton m_rdbYJL_Z;
		private RadioButton m_rdbYJL_D;
		private Label label108;
		private Panel panel35;
		private RadioButton m_rdbTJ_Y;
		private RadioButton m_rdbTJ_W;
		private Label label109;
		internal TextBox m_txtYJZQ;
		private Label label110;
		private Label label207;
		internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpTBRQ;
		private Label label111;
		internal CheckBox m_chkJWBS_JSB;
		internal CheckBox m_chkJWBS_FJH;
		internal CheckBox m_chkJWBS_YWGM;
		internal CheckBox m_chkJWBS_XYB;
		internal CheckBox m_chkJWBS_JK;
		internal CheckBox m_chkJWBS_FXB;
		internal CheckBox m_chkJWBS_FKZL;
		internal CheckBox m_chkJWBS_XB;
		private Panel panel36;
		internal ctlComboBox m_cboYCS_QT;
		private Panel panel37;
		internal ctlComboBox m_cboBYYCQK_QT;
		private Label label17;
		private Panel panel7;
		private RadioButton m_rdbFJ_WJYC;
		private RadioButton m_rdbFJ_YC;
		internal ctlComboBox m_cboFJYC;
		private Label label40;
		internal CheckBox m_chkBYYCQK_QT;
		internal CheckBox m_chkYCS_ZRLC;
		internal CheckBox m_chkYCS_ST;
		internal CheckBox m_chkYCS_SC;
		internal CheckBox m_chkYCS_XSESW;
		internal CheckBox m_chkYCS_JT;
		internal CheckBox m_chkYCS_QT;
		internal CheckBox m_chkBYYCQK_W;
		internal CheckBox m_chkBYYCQK_GR;
		internal CheckBox m_chkBYYCQK_XZLC;
		internal CheckBox m_chkBYYCQK_ZJWJCS;
		private Label label19;
		private Label label18;
		internal ctlComboBox m_cboXCG_MCV;
		private RadioButton m_rdbHIV_3;
		private Panel panel38;
		private RadioButton m_rdbXX_A;
		private RadioButton m_rdbXX_B;
		private RadioButton m_rdbXX_AB;
		private Panel panel17;
		private RadioButton m_rdbNHCG_WZ;
		private RadioButton m_rdbNHCG_Negative;
		private RadioButton m_rdbNHCG_Positive;
		private Label label112;
		private Label label20;
		private RadioButton m_rdbXX_O;
		private Panel panel39;
		private RadioButton m_rdbHBsAg_3;
		private RadioButton m_rdbHBsAg_1;
		private RadioButton m_rdbHBsAg_2;
		private Label label113;
		private RadioButton m_rdbMDXQXSY_3;
		private Label label117;
		private Label label115;
		internal ctlComboBox m_cboZJYZ;
		internal ctlComboBox m_cboGWYS;
		private Panel panel40;
		private RadioButton m_rdbJCGW_W;
		private RadioButton m_rdbJCGW_YB;
		private RadioButton m_rdbJCGW_YZ;
		private Label label114;
		private Label label116;
		private Label label121;
		internal txtListView m_lsvSFDXQM;
		private Label label120;
		internal ctlComboBox m_cboJCYZ;
		private Label label118;
		private Panel panel41;
		private Label label43;
		private Label label44;
		internal TextBox m_txtLJCJCS;
		private Label label45;
		internal ctlComboBox m_cboCJDD;
		private Label label46;
		private Label label123;
		private GroupBox groupBox1;
		private Panel panel43;
		private Label label60;
		private Panel panel42;
		private Label label33;
		private Panel panel45;
		private Panel panel44;
		private Label label62;
		private Label label61;
		internal ctlComboBox m_txtCQFZ_QTJC;
		private Label label63;
		internal txtListView m_txtCQFZ_SFDXQM;
		internal RadioButton m_rdbSFFS_MZ;
		internal RadioButton m_rdbSFFS_DH;
		internal RadioButton m_rdbSFFS_JT;
		internal RadioButton m_rdbMDSC_2;
		internal RadioButton m_rdbMDSC_1;
		internal RadioButton m_rdbMDSC_3;
		internal RadioButton m_rdbHIVSC_2;
		internal RadioButton m_rdbHIVSC_1;
		internal RadioButton m_rdbHIVSC_3;
		internal RadioButton m_rdbCQSC_2;
		internal RadioButton m_rdbCQSC_1;
		internal RadioButton m_rdbCQSC_3;
		internal RadioButton m_rdbCQFZ_HBsAg_2;
		internal RadioButton m_rdbCQFZ_HBsAg_1;
		internal RadioButton m_rdbCQFZ_HBsAg_3;
		private GroupBox groupBox2;
		private Label label64;
		internal txtListView m_lsvCHFS_SFZQM;
		internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCH42FS_SFRQ;
		private Label label65;
		internal txtListView m_lsvCH42FS_SFR;
		private Label label66;
		internal ctlComboBox m_cboCheckGuide;
		internal ctlComboBox m_cboCheckHjalriria;
		private Label label68;
		private Label label78;
		private Label label67;
		private Panel panel46;
		internal RadioButton m_rdbIs42Check_Y;
		internal RadioButton m_rdbIs42Check_N;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripButton m_cmdNewbornFollowUp;
		private ToolStripSeparator toolStripSeparator10;
		internal TextBox m_txtTZZS;
		internal TextBox m_txtFollowUpTime;
		private Label label79;
		private Label label80;
		internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCQFZ_SFRQ;
		internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCJDate;
		/// <summary>
		/// Split button that opens a drop-down with the two menu items below.
		/// </summary>
		private ToolStripSplitButton m_tssbSelect;
		private ToolStripMenuItem m_cmdSFQuery;
		private ToolStripMenuItem m_tsmiFolUpDueRecords;
		/// <summary>
		/// Outer tab control. It is internal like tabControl2, so code elsewhere in the assembly
		/// can switch pages.
		/// </summary>
		internal ctlTabControls tabControl1;

		private IContainer components = null;

		#region public property
		/// <summary> 当前居民 </summary>
		public clsInhabitantRecord_VO M_objCurrentInhabitant
		{
			// A null value clears the stored resident and changes nothing else. A non-null value
			// first decides whether the resident changed, then syncs the base ID, then stores the
			// object.
			set
			{
				// On null the flag and base.m_strCurrentInhabitantID keep their old values, so the
				// base ID can still name the resident that was just cleared.
				if (value == null)
				{
					m_objCurrentInhabitant = value;
				}
				else
				{
					// When no resident is stored yet, any non-null value counts as a new resident.
					if (m_objCurrentInhabitant == null)
					{
						m_blnNewInhabitant = true;
					}
					else if (m_objCurrentInhabitant.m_strINHABITANTCODE_CHR != value.m_strINHABITANTCODE_CHR)
					{
						m_blnNewInhabitant = true;
					}
					// Copies the code to the base control before storing the object. This happens
					// even when the code is unchanged, so the base ID always matches the last
					// non-null resident.
					base.m_strCurrentInhabitantID = value.m_strINHABITANTCODE_CHR;
					m_objCurrentInhabitant = value;
				}
			}
			// Returns the stored object as it is. The value is null before the first assignment
			// and after a null assignment.
			get
			{
				return m_objCurrentInhabitant;
			}
		}
		#endregion

		#region constructor
		/// <summary>
		/// Builds the form, then the controller, then the empty lists, then the defaults. The steps
		/// that set Text, Value and dates dereference control fields that start null, and only
		/// InitializeComponent runs before them, so it has to stay first.
		/// </summary>
		public ctlPregnantWomanManageSB()
		{
			InitializeComponent();
			// Passes the control itself to the controller, so the controller can reach this
			// control's internal fields.
			m_objController = new clsCtl_PregnantWomanManageSB(this);
			// Any value this call returns is thrown away, so the constructor does not react to it.
			m_objController.m_lngGetEmployee();//初始化检测人

			// Creating both lists here means other code can add to them without a null check.
			m_lstAgainInterviewRecord = new List<clsAgainInterviewRecord_VO>();
			m_lstPostpartumInterviewRecord = new List<clsPostpartuminterviewGB_VO>();

			// Defaults the first doctor picker to the logged-in user. Text takes the display name
			// and Value takes the employee ID from the same global login object.
			m_lsvSFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
			m_lsvSFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
			// Writes the date as a string, not a DateTime value. The pattern is a four-digit year,
			// then a two-digit month and day, each followed by its Chinese year, month or day
			// character, and the masked picker has to accept this text form.
			m_dtpTBRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");

			//给产期访视赋默认值
			m_lsvCQSF_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
			// Same default for the second section's doctor. It reads the same global login info,
			// so all three pickers show the same user.
			m_lsvCQSF_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
			// Second section's date defaults to today, using the same string pattern as m_dtpTBRQ.
			m_dtpCQFZ_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");

			//给产后42天赋默认值
			m_lsvCHFS_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
			m_lsvCHFS_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
			// Third section's follow-up date defaults to today in the same pattern. The other date
			// pickers are left with no default.
			m_dtpCHFS_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
		}
		#endregion
	}
}
