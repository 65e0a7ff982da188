/*
 * Declares the fields behind a record-browsing form derived from frmMDI_Child_Base: a private
 * domain object, an internal VO for the record on display, and several hundred Windows Forms and
 * jalmeDor controls, among them one ctlTabControls and four TabPage fields. No field has an
 * initializer, so each one is null until something assigns it, and any code that touches a control
 * must run after that assignment. The controls recur in a few shapes: a Panel followed by
 * RadioButton fields, runs of CheckBox fields beside a ctlComboBox, numbered TextBox or ComboBox
 * series, and ListView fields followed by ColumnHeader fields. Most input controls are internal,
 * so other types in the same assembly can read or set them directly. Every Label, Panel, GroupBox,
 * TabPage and ColumnHeader field is private.
 */
using System.Windows.Forms;

using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 体检记录浏览窗体类
    /// </summary>
    public partial class frm_CheckUpRecordsHistory : frmMDI_Child_Base
    {
        #region 变量


        /// <summary>
        /// 领域对象
        /// </summary>
        private clsDcl_CheckUpRecords objDomain;


        /// <summary>
        /// 当前浏览的体检记录内容VO
        /// </summary> 
        internal clsCheckUpRecord_VO m_objCurrentRecordContent;
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// m_cboModifDate is a plain System.Windows.Forms.ComboBox, while every other combo field
        /// in this class is a jalmeDor ctlComboBox. Code that handles the combo fields as one group
        /// has to treat this one separately.
        /// </summary>
        internal System.Windows.Forms.ComboBox m_cboModifDate;
        /// <summary>
        /// tabControl1 is the only container field that is internal rather than private. Other
        /// types in the assembly can reach it directly, so renaming it or changing its type affects
        /// them as well as this class.
        /// </summary>
        internal jalmeDor.Base.Control.ctlTabControls tabControl1;
        /// <summary>
        /// tabPage1, tabPage3, tabPage6 and tabPage7 are the only TabPage fields, and their
        /// numbering has gaps. Field order never sets the order of pages in a tab control; only the
        /// order in which pages are added to its TabPages collection does.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label79;
        /// <summary>
        /// The SL and JZSL stems each have a pair of ctlComboBox fields ending in _ZY and _YY, but
        /// the four are spread through this block. Match them by name, not by position.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboSL_ZY;
        private System.Windows.Forms.Label label83;
        /// <summary>
        /// m_cboDWZL_SX, m_cboDWZL_DW and m_cboDWZL_HXP are the three combo fields with the DWZL
        /// stem. They are declared apart from one another.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboDWZL_SX;
        private System.Windows.Forms.Label label86;
        /// <summary>
        /// m_txtZYBLQK_JTZY is the only private txtListView field; m_txtListEntryPerson and
        /// m_txtListCreateDoc are internal. Other types in the assembly can reach those two but not
        /// this one. The ZYBLQK stem also appears on the m_rdbZYBLQK_Y and _W radio pair and on the
        /// m_txtZYBLQK_CYSJ text box.
        /// </summary>
        private jalmeDor.Ehr.Control.txtListView m_txtZYBLQK_JTZY;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label82;
        /// <summary>
        /// Here, as with panel15 and panel14 below, a ctlComboBox sits between the Panel and a pair
        /// of RadioButton fields ending in _Y and _W. The same _Y/_W suffix pair recurs for ZYBLQK,
        /// PD, BK, YDXZY, GD, YT and ZY.
        /// </summary>
        private System.Windows.Forms.Panel panel16;
        internal jalmeDor.Base.Control.ctlComboBox m_cboSXFHCS;
        /// <summary>
        /// In Windows Forms, RadioButton controls with AutoCheck at its default clear one another
        /// only when they share the same parent container. A _Y/_W pair therefore behaves as a
        /// single choice only if both buttons have one parent.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbSXFHCS_Y;
        internal System.Windows.Forms.RadioButton m_rdbSXFHCS_W;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Panel panel35;
        /// <summary>
        /// panel35 is followed directly by panel18 with nothing declared between them. Field order
        /// implies no nesting: in Windows Forms a control's container comes only from its Parent or
        /// from a Controls collection.
        /// </summary>
        private System.Windows.Forms.Panel panel18;
        /// <summary>
        /// The four m_rdbCL_ radio buttons (QC, QUC, YC and ZC) are declared after three different
        /// panels, and m_rdbCL_ZC comes after all three. Whether checking one clears another
        /// depends on whether they share a parent, not on their shared prefix.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbCL_QC;
        /// <summary>
        /// The QC text boxes are declared 4, 3, 2, 1, the QUC boxes 4, 1, 2, 3 and the YC boxes 1
        /// to 4. Code that walks a numbered series should name each field explicitly. Reflection
        /// APIs such as Type.GetFields do not promise declaration order either.
        /// </summary>
        internal System.Windows.Forms.TextBox m_txtQC4;
        internal System.Windows.Forms.TextBox m_txtQC3;
        internal System.Windows.Forms.TextBox m_txtQC2;
        internal System.Windows.Forms.TextBox m_txtQC1;
        private System.Windows.Forms.Panel panel74;
        internal System.Windows.Forms.RadioButton m_rdbCL_QUC;
        internal System.Windows.Forms.TextBox m_txtQUC4;
        internal System.Windows.Forms.TextBox m_txtQUC1;
        internal System.Windows.Forms.TextBox m_txtQUC2;
        internal System.Windows.Forms.TextBox m_txtQUC3;
        private System.Windows.Forms.Panel panel72;
        internal System.Windows.Forms.RadioButton m_rdbCL_YC;
        internal System.Windows.Forms.TextBox m_txtYC1;
        internal System.Windows.Forms.TextBox m_txtYC2;
        internal System.Windows.Forms.TextBox m_txtYC3;
        internal System.Windows.Forms.TextBox m_txtYC4;
        internal System.Windows.Forms.RadioButton m_rdbCL_ZC;
        private System.Windows.Forms.Panel panel20;
        /// <summary>
        /// Three TL radio buttons follow panel20. A RadioButton starts unchecked unless something
        /// sets it, so a group can have no button checked. Code reading these fields must handle
        /// the case where every Checked value is false.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbTL_WFTJ;
        internal System.Windows.Forms.RadioButton m_rdbTL_TBQ;
        internal System.Windows.Forms.RadioButton m_rdbTL_TJ;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Panel panel21;
        /// <summary>
        /// The YDGN stem has only two radio fields, and neither ends in _Y or _W. Code that assumes
        /// the common _Y/_W naming will not find them.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbYDGN_WFDLWC;
        internal System.Windows.Forms.RadioButton m_rdbYDGN_KSLWC;
        internal jalmeDor.Base.Control.ctlComboBox m_cboDWZL_DW;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Panel panel13;
        internal System.Windows.Forms.RadioButton m_rdbZYBLQK_Y;
        internal System.Windows.Forms.RadioButton m_rdbZYBLQK_W;
        internal jalmeDor.Base.Control.ctlComboBox m_cboJZSL_YY;
        private System.Windows.Forms.Panel panel15;
        internal jalmeDor.Base.Control.ctlComboBox m_cboDWFHCS;
        internal System.Windows.Forms.RadioButton m_rdbDWFHCS_Y;
        internal System.Windows.Forms.RadioButton m_rdbDWFHCS_W;
        internal jalmeDor.Base.Control.ctlComboBox m_cboSL_YY;
        private System.Windows.Forms.Label label59;
        internal jalmeDor.Base.Control.ctlComboBox m_cboJZSL_ZY;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Panel panel73;
        /// <summary>
        /// MZBDXY uses _N and _Y suffixes rather than _W and _Y. Its related text box,
        /// m_txtMZBDXYTS, is declared separately further on.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbMZBDXY_N;
        internal System.Windows.Forms.RadioButton m_rdbMZBDXY_Y;
        private System.Windows.Forms.Panel panel14;
        internal jalmeDor.Base.Control.ctlComboBox m_cboHXPFHCS;
        internal System.Windows.Forms.RadioButton m_rdbHXPFHCS_Y;
        internal System.Windows.Forms.RadioButton m_rdbHXPFHCS_W;
        /// <summary>
        /// m_txtYJNL is an ordinary TextBox. Its Text property returns a string and yields an empty
        /// string rather than null when the box is blank, so any conversion of the value must
        /// accept empty input.
        /// </summary>
        internal System.Windows.Forms.TextBox m_txtYJNL;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label66;
        internal jalmeDor.Base.Control.ctlComboBox m_cboDWZL_HXP;
        /// <summary>
        /// m_dtpTJRQ is the only date picker field. Its type,
        /// ctlMaskedDateTimePicker_EnterKeyAsTab, belongs to the jalmeDor control library rather
        /// than to Windows Forms.
        /// </summary>
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpTJRQ;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label70;
        /// <summary>
        /// m_lbEntryPerson and lbl_showZYWeb are the only Label fields named rather than numbered.
        /// Both are private, so only this class can change their text.
        /// </summary>
        private System.Windows.Forms.Label m_lbEntryPerson;
        private System.Windows.Forms.Panel panel12;
        /// <summary>
        /// m_cboYJZL_QT is declared ahead of the five m_chkYJZL_ boxes. Unlike RadioButton, each
        /// CheckBox keeps its own Checked state, so any mix of the five can be checked at once,
        /// including none.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboYJZL_QT;
        internal System.Windows.Forms.CheckBox m_chkYJZL_HJ;
        internal System.Windows.Forms.CheckBox m_chkYJZL_BJ;
        internal System.Windows.Forms.CheckBox m_chkYJZL_PJ;
        internal System.Windows.Forms.CheckBox m_chkYJZL_QT;
        internal System.Windows.Forms.CheckBox m_chkYJZL_HUANGJ;
        /// <summary>
        /// m_txtListEntryPerson and m_txtListCreateDoc are internal txtListView fields, so code
        /// elsewhere in the assembly can set them as well as read them.
        /// </summary>
        internal jalmeDor.Ehr.Control.txtListView m_txtListEntryPerson;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label208;
        internal System.Windows.Forms.TextBox m_txtZYBLQK_CYSJ;
        internal jalmeDor.Ehr.Control.txtListView m_txtListCreateDoc;
        private System.Windows.Forms.Label label63;
        internal jalmeDor.Base.Control.ctlComboBox m_cboDLFS;
        internal jalmeDor.Base.Control.ctlComboBox m_cboJCDLSJ;
        private System.Windows.Forms.Panel panel8;
        /// <summary>
        /// Six independent m_chkYSXG_ check boxes follow panel8. Every combination of them,
        /// including all or none, is a possible state.
        /// </summary>
        internal System.Windows.Forms.CheckBox m_chkYSXG_SSWZ;
        internal System.Windows.Forms.CheckBox m_chkYSXG_HSJH;
        internal System.Windows.Forms.CheckBox m_chkYSXG_HSWZ;
        internal System.Windows.Forms.CheckBox m_chkYSXG_ST;
        internal System.Windows.Forms.CheckBox m_chkYSXG_SY;
        internal System.Windows.Forms.CheckBox m_chkYSXG_SYOU;
        private System.Windows.Forms.Panel panel7;
        /// <summary>
        /// Four DLPL radio buttons follow panel7. The same group shape (a panel followed by three
        /// to five radios) recurs for XYZK, KC, YB, YJPL, GMZZ, XL, LY, LBJ, GM and XZSZ.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbDLPL_BDL;
        internal System.Windows.Forms.RadioButton m_rdbDLPL_OE;
        internal System.Windows.Forms.RadioButton m_rdbDLPL_MZ;
        internal System.Windows.Forms.RadioButton m_rdbDLPL_MT;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Three XYZK radio buttons follow panel6. The XYZK text boxes (JYNL, XYNL and RXYL) are
        /// declared separately, so code that shows or hides them with the radios has to refer to
        /// each by name.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbXYZK_XY;
        internal System.Windows.Forms.RadioButton m_rdbXYZK_YJY;
        internal System.Windows.Forms.RadioButton m_rdbXYZK_CBXY;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// m_txtQGZT_ZF is declared with the QGZT radios, which end in _YANGX and _YX. The same
        /// suffix pair appears for RZGN, YGBMKY and DBQX.
        /// </summary>
        internal System.Windows.Forms.TextBox m_txtQGZT_ZF;
        internal System.Windows.Forms.RadioButton m_rdbQGZT_YANGX;
        internal System.Windows.Forms.RadioButton m_rdbQGZT_YX;
        internal System.Windows.Forms.TextBox m_txtMZBDXYTS;
        internal System.Windows.Forms.TextBox m_txtXYZK_JYNL;
        internal System.Windows.Forms.TextBox m_txtXYZK_XYNL;
        /// <summary>
        /// m_txtJTXWSJ and m_txtMCDLSJ are plain text boxes. Like every TextBox here, they yield an
        /// empty string when left blank.
        /// </summary>
        internal System.Windows.Forms.TextBox m_txtJTXWSJ;
        internal System.Windows.Forms.TextBox m_txtMCDLSJ;
        private System.Windows.Forms.Panel panel10;
        /// <summary>
        /// m_txtJJNL sits between panel10 and the SFJJ radio pair, which uses the suffixes _YJJ and
        /// _WJJ.
        /// </summary>
        internal System.Windows.Forms.TextBox m_txtJJNL;
        private System.Windows.Forms.Label label58;
        internal System.Windows.Forms.RadioButton m_rdbSFJJ_YJJ;
        internal System.Windows.Forms.RadioButton m_rdbSFJJ_WJJ;
        internal System.Windows.Forms.TextBox m_txtXYZK_RXYL;
        private System.Windows.Forms.Panel panel11;
        /// <summary>
        /// The SFZJ pair ends in _F and _S; TZX further on uses the same two suffixes.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbSFZJ_F;
        internal System.Windows.Forms.RadioButton m_rdbSFZJ_S;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.TextBox m_txtRZGN_ZF;
        /// <summary>
        /// The YANGX radio declared with panel4 is named m_rdbYZGN_YANGX, while its neighbours use
        /// the RZGN stem. A search for RZGN alone will not find it.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbYZGN_YANGX;
        internal System.Windows.Forms.RadioButton m_rdbRZGN_YX;
        /// <summary>
        /// The m_txtYBZK_ text boxes (YTWBZ, TZZS, TUNW, YW, TZ, SG, SZYR, SZY, SSYR, SSY, HX, MB
        /// and TW) are scattered through this block rather than declared together. Each yields an
        /// empty string when blank.
        /// </summary>
        internal System.Windows.Forms.TextBox m_txtYBZK_YTWBZ;
        internal System.Windows.Forms.TextBox m_txtYBZK_TZZS;
        internal System.Windows.Forms.TextBox m_txtYBZK_TUNW;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Panel panel17;
        /// <summary>
        /// Five KC radio buttons follow panel17.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbKC_BZ;
        internal System.Windows.Forms.RadioButton m_rdbKC_JL;
        internal System.Windows.Forms.RadioButton m_rdbKC_FG;
        internal System.Windows.Forms.RadioButton m_rdbKC_CB;
        internal System.Windows.Forms.RadioButton m_rdbKC_HY;
        internal System.Windows.Forms.TextBox m_txtYBZK_YW;
        private System.Windows.Forms.Label label57;
        internal System.Windows.Forms.TextBox m_txtYBZK_TZ;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Panel panel19;
        /// <summary>
        /// Three YB radio buttons follow panel19.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbYB_LBLPZS;
        internal System.Windows.Forms.RadioButton m_rdbYB_CX;
        internal System.Windows.Forms.RadioButton m_rdbYB_WCX;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Panel panel9;
        /// <summary>
        /// Four YJPL radio buttons follow panel9, and m_txtRYJL is declared a little after them.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbYJPL_MT;
        internal System.Windows.Forms.RadioButton m_rdbYJPL_JC;
        internal System.Windows.Forms.RadioButton m_rdbYJPL_OE;
        internal System.Windows.Forms.RadioButton m_rdbYJPL_CB;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        internal System.Windows.Forms.TextBox m_txtRYJL;
        private System.Windows.Forms.Label label78;
        internal System.Windows.Forms.TextBox m_txtYBZK_SG;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label54;
        internal System.Windows.Forms.TextBox m_txtYBZK_SZYR;
        internal System.Windows.Forms.TextBox m_txtYBZK_SZY;
        internal System.Windows.Forms.TextBox m_txtYBZK_SSYR;
        internal System.Windows.Forms.TextBox m_txtYBZK_SSY;
        internal System.Windows.Forms.TextBox m_txtYBZK_HX;
        internal System.Windows.Forms.TextBox m_txtYBZK_MB;
        internal System.Windows.Forms.TextBox m_txtYBZK_TW;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// m_cboZZ_QT is followed by 25 independent CheckBox fields with the ZZ prefix. Checking
        /// any one of them, m_chkZZ_WZZ included, does not by itself change the other 24.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboZZ_QT;
        internal System.Windows.Forms.CheckBox m_chkZZ_QT;
        internal System.Windows.Forms.CheckBox m_chkZZ_RFZT;
        internal System.Windows.Forms.CheckBox m_chkZZ_EM;
        internal System.Windows.Forms.CheckBox m_chkZZ_TZXJ;
        internal System.Windows.Forms.CheckBox m_chkZZ_FX;
        internal System.Windows.Forms.CheckBox m_chkZZ_HXKN;
        internal System.Windows.Forms.CheckBox m_chkZZ_NJ;
        internal System.Windows.Forms.CheckBox m_chkZZ_XT;
        internal System.Windows.Forms.CheckBox m_chkZZ_XM;
        internal System.Windows.Forms.CheckBox m_chkZZ_YH;
        internal System.Windows.Forms.CheckBox m_chkZZ_DN;
        internal System.Windows.Forms.CheckBox m_chkZZ_BM;
        internal System.Windows.Forms.CheckBox m_chkZZ_KT;
        internal System.Windows.Forms.CheckBox m_chkZZ_SJMM;
        internal System.Windows.Forms.CheckBox m_chkZZ_XJ;
        internal System.Windows.Forms.CheckBox m_chkZZ_EXOT;
        internal System.Windows.Forms.CheckBox m_chkZZ_DY;
        internal System.Windows.Forms.CheckBox m_chkZZ_NT;
        internal System.Windows.Forms.CheckBox m_chkZZ_MXKS;
        internal System.Windows.Forms.CheckBox m_chkZZ_SLMH;
        internal System.Windows.Forms.CheckBox m_chkZZ_TY;
        internal System.Windows.Forms.CheckBox m_chkZZ_GJZT;
        internal System.Windows.Forms.CheckBox m_chkZZ_TT;
        internal System.Windows.Forms.CheckBox m_chkZZ_FL;
        internal System.Windows.Forms.CheckBox m_chkZZ_WZZ;
        /// <summary>
        /// These numbered Label fields are private, and their numbers follow no order here. A
        /// label's number gives no link to the input it sits beside.
        /// </summary>
        private System.Windows.Forms.Label label216;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label214;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label212;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label210;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label213;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label215;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Two panels share the ZBDMBD stem: m_pelZBDMBD_WCJ here, followed by five radios and
        /// three labels, and m_pelZBDMBD further on, followed by four radios. These declarations do
        /// not fix which panel holds which radio buttons.
        /// </summary>
        private System.Windows.Forms.Panel m_pelZBDMBD_WCJ;
        internal System.Windows.Forms.RadioButton m_rdbZBDMBD_CJ_YCN;
        private System.Windows.Forms.Label label218;
        internal System.Windows.Forms.RadioButton m_rdbZBDMBD_CJ_ZCN;
        private System.Windows.Forms.Label label217;
        internal System.Windows.Forms.RadioButton m_rdbZBDMBD_CJ_DC;
        internal System.Windows.Forms.RadioButton m_rdbZBDMBD_WCJ_YC;
        internal System.Windows.Forms.RadioButton m_rdbZBDMBD_WCJ_ZC;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel70;
        /// <summary>
        /// Of all the RadioButton fields, only m_rdbCT_N, m_rdbCT_Y, m_rdbFZJC_N and m_rdbFZJC_Y
        /// are private. Other types in the assembly can reach every other radio but not these four.
        /// </summary>
        private System.Windows.Forms.RadioButton m_rdbCT_N;
        private System.Windows.Forms.RadioButton m_rdbCT_Y;
        private System.Windows.Forms.Label label209;
        private System.Windows.Forms.Panel panel71;
        private System.Windows.Forms.RadioButton m_rdbFZJC_N;
        private System.Windows.Forms.RadioButton m_rdbFZJC_Y;
        private System.Windows.Forms.Label label179;
        /// <summary>
        /// The _YC/_ZC radio pairs for XDT, XBXXP, BC and GJTP each have a ctlComboBox ending in
        /// _YC, but the combo is not always declared next to its radios.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboBC_YC;
        private System.Windows.Forms.Panel panel48;
        internal System.Windows.Forms.RadioButton m_rdbXDT_YC;
        internal System.Windows.Forms.RadioButton m_rdbXDT_ZC;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGJTP_YC;
        /// <summary>
        /// The XZ combos (XQDMD, XQGMD, ZDGC and GYSZ) are declared apart from one another in this
        /// block.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboXZ_XQDMD;
        internal jalmeDor.Base.Control.ctlComboBox m_cboFZJC_QT;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.Panel panel47;
        internal System.Windows.Forms.RadioButton m_rdbXBXXP_YC;
        internal System.Windows.Forms.RadioButton m_rdbXBXXP_ZC;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Panel panel50;
        internal System.Windows.Forms.RadioButton m_rdbBC_YC;
        internal System.Windows.Forms.RadioButton m_rdbBC_ZC;
        /// <summary>
        /// m_cboYD_YIC goes with m_rdbYD_YIC and m_rdbYD_ZC. A separate set, m_rdbYD_YC,
        /// m_rdbYD_WJYC and m_cboYD_YC, also uses the YD stem, so these names differ only by YIC
        /// versus YC.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboYD_YIC;
        private System.Windows.Forms.Panel panel49;
        internal System.Windows.Forms.RadioButton m_rdbGJTP_YC;
        internal System.Windows.Forms.RadioButton m_rdbGJTP_ZC;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Panel panel46;
        internal System.Windows.Forms.RadioButton m_rdbYD_YIC;
        internal System.Windows.Forms.RadioButton m_rdbYD_ZC;
        internal jalmeDor.Base.Control.ctlComboBox m_cboXZ_XQGMD;
        internal jalmeDor.Base.Control.ctlComboBox m_cboXBXXP_YC;
        /// <summary>
        /// The SGN combos (XQJG, XNSD, XJND and XNND) are declared apart from one another.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboSGN_XQJG;
        private System.Windows.Forms.Label label176;
        internal jalmeDor.Base.Control.ctlComboBox m_cboXZ_ZDGC;
        internal jalmeDor.Base.Control.ctlComboBox m_cboXDT_YC;
        /// <summary>
        /// The NCG combos (NTT, NDB, NT, NQX and QT) are declared apart from one another.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboNCG_NTT;
        private System.Windows.Forms.Label label175;
        internal jalmeDor.Base.Control.ctlComboBox m_cboTHXHDB;
        internal jalmeDor.Base.Control.ctlComboBox m_cboSGN_XNSD;
        internal jalmeDor.Base.Control.ctlComboBox m_cboXZ_GYSZ;
        private System.Windows.Forms.Label label222;
        private System.Windows.Forms.Label label162;
        /// <summary>
        /// The GGN combos (ZDHS, JHDHS, XQGBZAM, XQGCZAM and BDB) are declared apart from one
        /// another.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboGGN_ZDHS;
        private System.Windows.Forms.Panel panel45;
        /// <summary>
        /// The YGBMKY pair and the DBQX pair further on both end in _YANGX and _YX, matching the
        /// suffixes used by QGZT.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbYGBMKY_YANGX;
        internal System.Windows.Forms.RadioButton m_rdbYGBMKY_YX;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label167;
        internal jalmeDor.Base.Control.ctlComboBox m_cboSGN_XJND;
        private System.Windows.Forms.Label label171;
        internal jalmeDor.Base.Control.ctlComboBox m_cboNCG_NDB;
        private System.Windows.Forms.Label label164;
        internal jalmeDor.Base.Control.ctlComboBox m_cboSGN_XNND;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label173;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGGN_JHDHS;
        private System.Windows.Forms.Label label172;
        internal jalmeDor.Base.Control.ctlComboBox m_cboNWLBDB;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.Label label169;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGGN_XQGBZAM;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Label label220;
        private System.Windows.Forms.Label label151;
        internal jalmeDor.Base.Control.ctlComboBox m_cboNCG_NT;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label152;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGGN_XQGCZAM;
        private System.Windows.Forms.Label label161;
        /// <summary>
        /// m_cboKFXT1 and m_cboKFXT2 are the only numbered pair of ctlComboBox fields apart from
        /// the JKPJ series at the end.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboKFXT1;
        private System.Windows.Forms.Label label156;
        internal jalmeDor.Base.Control.ctlComboBox m_cboNCG_NQX;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Panel panel44;
        internal System.Windows.Forms.RadioButton m_rdbDBQX_YANGX;
        internal System.Windows.Forms.RadioButton m_rdbDBQX_YX;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label158;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGGN_BDB;
        private System.Windows.Forms.Label label114;
        internal jalmeDor.Base.Control.ctlComboBox m_cboNCG_QT;
        internal jalmeDor.Base.Control.ctlComboBox m_cboKFXT2;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Panel panel42;
        /// <summary>
        /// The _YC/_WJYC radio pairs for GT, FJ, WY, YD and GJ each have a ctlComboBox ending in
        /// _YC, declared somewhere in this block.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbGT_YC;
        internal System.Windows.Forms.RadioButton m_rdbGT_WJYC;
        private System.Windows.Forms.Label label141;
        /// <summary>
        /// The XCG combos (XHDB, BXB, XXB and QT) are declared apart from one another.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboXCG_XHDB;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Panel panel43;
        internal System.Windows.Forms.RadioButton m_rdbFJ_YC;
        internal System.Windows.Forms.RadioButton m_rdbFJ_WJYC;
        private System.Windows.Forms.Label label136;
        internal jalmeDor.Base.Control.ctlComboBox m_cboXCG_BXB;
        private System.Windows.Forms.Label label147;
        internal jalmeDor.Base.Control.ctlComboBox m_cboRX_QT;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label135;
        internal jalmeDor.Base.Control.ctlComboBox m_cboXCG_XXB;
        private System.Windows.Forms.Label label149;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGT_YC;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Label label111;
        internal jalmeDor.Base.Control.ctlComboBox m_cboXCG_QT;
        private System.Windows.Forms.Panel panel39;
        internal System.Windows.Forms.RadioButton m_rdbWY_YC;
        internal System.Windows.Forms.RadioButton m_rdbWY_WJYC;
        private System.Windows.Forms.Label label124;
        internal jalmeDor.Base.Control.ctlComboBox m_cboFJ_YC;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Panel panel40;
        internal System.Windows.Forms.RadioButton m_rdbYD_YC;
        internal System.Windows.Forms.RadioButton m_rdbYD_WJYC;
        internal jalmeDor.Base.Control.ctlComboBox m_cboCT_QT;
        private System.Windows.Forms.Panel panel38;
        /// <summary>
        /// m_chkRX_WJYC is a CheckBox, unlike the _WJYC RadioButton fields elsewhere, so it can be
        /// checked at the same time as the other RX boxes. Its m_cboRX_QT combo is declared
        /// earlier.
        /// </summary>
        internal System.Windows.Forms.CheckBox m_chkRX_YCMR;
        internal System.Windows.Forms.CheckBox m_chkRX_WJYC;
        internal System.Windows.Forms.CheckBox m_chkRX_RFQC;
        internal System.Windows.Forms.CheckBox m_chkRX_RXBK;
        internal System.Windows.Forms.CheckBox m_chkRX_QT;
        private System.Windows.Forms.Panel panel41;
        internal System.Windows.Forms.RadioButton m_rdbGJ_YC;
        internal System.Windows.Forms.RadioButton m_rdbGJ_WJYC;
        internal jalmeDor.Base.Control.ctlComboBox m_cboLBJ_QT;
        internal jalmeDor.Base.Control.ctlComboBox m_cboWY_YC;
        private System.Windows.Forms.Label label108;
        internal jalmeDor.Base.Control.ctlComboBox m_cboYD_YC;
        private System.Windows.Forms.Label label110;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGJ_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_cboLY_QT;
        /// <summary>
        /// Four XZSZ radio buttons follow the m_pelXZSZ panel, which is named with the m_pel prefix
        /// like the two ZBDMBD panels.
        /// </summary>
        private System.Windows.Forms.Panel m_pelXZSZ;
        internal System.Windows.Forms.RadioButton m_rdbXZSZ_SCDC;
        internal System.Windows.Forms.RadioButton m_rdbXZSZ_SCBDC;
        internal System.Windows.Forms.RadioButton m_rdbXZSZ_DC;
        internal System.Windows.Forms.RadioButton m_rdbXZSZ_W;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGM_QT;
        private System.Windows.Forms.Panel m_pelZBDMBD;
        internal System.Windows.Forms.RadioButton m_rdbZBDMBD_CJYCR;
        internal System.Windows.Forms.RadioButton m_rdbZBDMBD_CJZCR;
        internal System.Windows.Forms.RadioButton m_rdbZBDMBD_CJSCDC;
        internal System.Windows.Forms.RadioButton m_rdbZBDMBD_WCJ;
        /// <summary>
        /// m_cboFB_PD, m_cboFB_BK, m_cboFB_YDXZY, m_cboFB_GD and m_cboFB_YT carry the same stems as
        /// the _Y/_W radio pairs declared further on.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboFB_PD;
        private System.Windows.Forms.Panel panel37;
        /// <summary>
        /// Five GMZZ radio buttons follow panel37, and the m_cboGMZZ_QT combo is declared after
        /// them.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbGMZZ_QT;
        internal System.Windows.Forms.RadioButton m_rdbGMZZ_QLXYC;
        internal System.Windows.Forms.RadioButton m_rdbGMZZ_BK;
        internal System.Windows.Forms.RadioButton m_rdbGMZZ_CT;
        internal System.Windows.Forms.RadioButton m_rdbGMZZ_WJYC;
        internal jalmeDor.Base.Control.ctlComboBox m_cboFB_BK;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGMZZ_QT;
        internal jalmeDor.Base.Control.ctlComboBox m_cboFB_YDXZY;
        internal jalmeDor.Base.Control.ctlComboBox m_cboFB_GD;
        internal jalmeDor.Base.Control.ctlComboBox m_cboFB_YT;
        /// <summary>
        /// m_cboZY, m_cboHXY_YC, m_cboXL and m_cboPF_QT share stems with the ZY, HXY, XL and PF
        /// radio groups declared below them.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboZY;
        internal jalmeDor.Base.Control.ctlComboBox m_cboHXY_YC;
        internal jalmeDor.Base.Control.ctlComboBox m_cboXL;
        internal jalmeDor.Base.Control.ctlComboBox m_cboPF_QT;
        private System.Windows.Forms.Panel panel28;
        /// <summary>
        /// Three XL radio buttons follow panel28.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbXL_JDBQ;
        internal System.Windows.Forms.RadioButton m_rdbXL_BQ;
        internal System.Windows.Forms.RadioButton m_rdbXL_Q;
        private System.Windows.Forms.Panel panel27;
        /// <summary>
        /// Four LY radio buttons follow panel27; m_cboLY_QT was declared earlier in the block.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbLY_QT;
        internal System.Windows.Forms.RadioButton m_rdbLY_SLY;
        internal System.Windows.Forms.RadioButton m_rdbLY_GLY;
        internal System.Windows.Forms.RadioButton m_rdbLY_W;
        private System.Windows.Forms.Panel panel24;
        /// <summary>
        /// Four LBJ radio buttons follow panel24; m_cboLBJ_QT was declared earlier in the block.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbLBJ_QT;
        internal System.Windows.Forms.RadioButton m_rdbLBJ_YW;
        internal System.Windows.Forms.RadioButton m_rdbLBJ_SGS;
        internal System.Windows.Forms.RadioButton m_rdbLBJ_WCJ;
        private System.Windows.Forms.Panel panel29;
        internal System.Windows.Forms.RadioButton m_rdbZY_Y;
        internal System.Windows.Forms.RadioButton m_rdbZY_W;
        private System.Windows.Forms.Panel panel26;
        internal System.Windows.Forms.RadioButton m_rdbHXY_YC;
        internal System.Windows.Forms.RadioButton m_rdbHXY_ZC;
        private System.Windows.Forms.Panel panel33;
        internal System.Windows.Forms.RadioButton m_rdbPD_Y;
        internal System.Windows.Forms.RadioButton m_rdbPD_W;
        private System.Windows.Forms.Panel panel31;
        internal System.Windows.Forms.RadioButton m_rdbBK_Y;
        internal System.Windows.Forms.RadioButton m_rdbBK_W;
        private System.Windows.Forms.Panel panel34;
        internal System.Windows.Forms.RadioButton m_rdbYDXZY_Y;
        internal System.Windows.Forms.RadioButton m_rdbYDXZY_W;
        private System.Windows.Forms.Panel panel32;
        internal System.Windows.Forms.RadioButton m_rdbGD_Y;
        internal System.Windows.Forms.RadioButton m_rdbGD_W;
        private System.Windows.Forms.Panel panel30;
        internal System.Windows.Forms.RadioButton m_rdbYT_Y;
        internal System.Windows.Forms.RadioButton m_rdbYT_W;
        private System.Windows.Forms.Panel panel25;
        /// <summary>
        /// The TZX pair ends in _S and _F, and no combo field shares its stem.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbTZX_S;
        internal System.Windows.Forms.RadioButton m_rdbTZX_F;
        private System.Windows.Forms.Panel panel23;
        /// <summary>
        /// Four GM radio buttons follow panel23; m_cboGM_QT was declared earlier in the block.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbGM_QT;
        internal System.Windows.Forms.RadioButton m_rdbGM_CX;
        internal System.Windows.Forms.RadioButton m_rdbGM_HR;
        internal System.Windows.Forms.RadioButton m_rdbGM_ZC;
        private System.Windows.Forms.Panel panel22;
        /// <summary>
        /// Seven PF radio buttons follow panel22, the largest radio run in this class.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbPF_QT;
        internal System.Windows.Forms.RadioButton m_rdbPF_FG;
        internal System.Windows.Forms.RadioButton m_rdbPF_SSCZ;
        internal System.Windows.Forms.RadioButton m_rdbPF_CB;
        internal System.Windows.Forms.RadioButton m_rdbPF_HR;
        internal System.Windows.Forms.RadioButton m_rdbPF_CH;
        internal System.Windows.Forms.RadioButton m_rdbPF_ZC;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.Panel panel67;
        /// <summary>
        /// The QTXTJB and SJXTJB radio pairs end in _Y and _WFX, and each has a ctlComboBox with
        /// the bare stem declared nearby.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbQTXTJB_Y;
        internal System.Windows.Forms.RadioButton m_rdbQTXTJB_WFX;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.Panel panel63;
        /// <summary>
        /// The XGJB, YBJB, XZJB, SZJB and NXGJB groups each have a _QT combo and several CheckBox
        /// fields, one of which ends in _WFX. As a CheckBox, that box can be checked together with
        /// the others in its group.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboXGJB_QT;
        internal System.Windows.Forms.CheckBox m_chkXGJB_DMB;
        internal System.Windows.Forms.CheckBox m_chkXGJB_WFX;
        internal System.Windows.Forms.CheckBox m_chkXGJB_JCDML;
        internal System.Windows.Forms.CheckBox m_chkXGJB_QT;
        private System.Windows.Forms.Panel panel64;
        internal jalmeDor.Base.Control.ctlComboBox m_cboYBJB_QT;
        internal System.Windows.Forms.CheckBox m_chkYBJB_BNZ;
        internal System.Windows.Forms.CheckBox m_chkYBJB_SRTSZ;
        internal System.Windows.Forms.CheckBox m_chkYBJB_WFX;
        internal System.Windows.Forms.CheckBox m_chkYBJB_SWM;
        internal System.Windows.Forms.CheckBox m_chkYBJB_QT;
        private System.Windows.Forms.Panel panel62;
        internal jalmeDor.Base.Control.ctlComboBox m_cboXZJB_QT;
        internal System.Windows.Forms.CheckBox m_chkXZJB_XJT;
        internal System.Windows.Forms.CheckBox m_chkXZJB_WFX;
        internal System.Windows.Forms.CheckBox m_chkXZJB_XJGS;
        internal System.Windows.Forms.CheckBox m_chkXZJB_QT;
        internal System.Windows.Forms.CheckBox m_chkXZJB_XQQTT;
        internal System.Windows.Forms.CheckBox m_chkXZJB_CXX;
        internal System.Windows.Forms.CheckBox m_chkXZJB_GZD;
        private System.Windows.Forms.Panel panel61;
        internal jalmeDor.Base.Control.ctlComboBox m_cboSZJB_QT;
        internal System.Windows.Forms.CheckBox m_chkSZJB_SGNSJ;
        internal System.Windows.Forms.CheckBox m_chkSZJB_WFX;
        internal System.Windows.Forms.CheckBox m_chkSZJB_TNBSB;
        internal System.Windows.Forms.CheckBox m_chkSZJB_QT;
        internal System.Windows.Forms.CheckBox m_chkSZJB_MXSY;
        internal System.Windows.Forms.CheckBox m_chkSZJB_JXSY;
        private System.Windows.Forms.Panel panel66;
        internal System.Windows.Forms.RadioButton m_rdbSJXTJB_Y;
        internal System.Windows.Forms.RadioButton m_rdbSJXTJB_WFX;
        private System.Windows.Forms.Panel panel60;
        internal jalmeDor.Base.Control.ctlComboBox m_cboNXGJB_QT;
        internal System.Windows.Forms.CheckBox m_chkNXGJB_NCX;
        internal System.Windows.Forms.CheckBox m_chkNXGJB_WFX;
        internal System.Windows.Forms.CheckBox m_chkNXGJB_QXXZZ;
        internal System.Windows.Forms.CheckBox m_chkNXGJB_QT;
        internal System.Windows.Forms.CheckBox m_chkNXGJB_DZX;
        internal System.Windows.Forms.CheckBox m_chkNXGJB_ZWM;
        private System.Windows.Forms.Panel panel59;
        /// <summary>
        /// panel51 through panel59 are each followed by one radio pair. Eight of the pairs (TBZ,
        /// SRZ, YANGXZ, QYZ, DSZ, QXZ, XYZ and YXZ) end in _QXS and _S, while the HPZ pair after
        /// panel51 ends in _JBS and _S.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbTBZ_QXS;
        internal System.Windows.Forms.RadioButton m_rdbTBZ_S;
        internal jalmeDor.Base.Control.ctlComboBox m_cboSJXTJB;
        private System.Windows.Forms.Panel panel56;
        internal System.Windows.Forms.RadioButton m_rdbSRZ_QXS;
        internal System.Windows.Forms.RadioButton m_rdbSRZ_S;
        private System.Windows.Forms.Panel panel53;
        internal System.Windows.Forms.RadioButton m_rdbYANGXZ_QXS;
        internal System.Windows.Forms.RadioButton m_rdbYANGXZ_S;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.Panel panel58;
        internal System.Windows.Forms.RadioButton m_rdbQYZ_QXS;
        internal System.Windows.Forms.RadioButton m_rdbQYZ_S;
        private System.Windows.Forms.Panel panel55;
        internal System.Windows.Forms.RadioButton m_rdbDSZ_QXS;
        internal System.Windows.Forms.RadioButton m_rdbDSZ_S;
        internal jalmeDor.Base.Control.ctlComboBox m_cboQTXTJB;
        private System.Windows.Forms.Panel panel52;
        internal System.Windows.Forms.RadioButton m_rdbQXZ_QXS;
        internal System.Windows.Forms.RadioButton m_rdbQXZ_S;
        private System.Windows.Forms.Panel panel57;
        internal System.Windows.Forms.RadioButton m_rdbXYZ_QXS;
        internal System.Windows.Forms.RadioButton m_rdbXYZ_S;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.Panel panel54;
        internal System.Windows.Forms.RadioButton m_rdbYXZ_QXS;
        internal System.Windows.Forms.RadioButton m_rdbYXZ_S;
        private System.Windows.Forms.Panel panel51;
        internal System.Windows.Forms.RadioButton m_rdbHPZ_JBS;
        internal System.Windows.Forms.RadioButton m_rdbHPZ_S;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.Label label191;
        /// <summary>
        /// lbl_showZYWeb is private and uses a different prefix from m_lbEntryPerson, the only
        /// other named Label.
        /// </summary>
        private System.Windows.Forms.Label lbl_showZYWeb;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Panel panel69;
        private System.Windows.Forms.Label label219;
        /// <summary>
        /// Seven m_chkWXYSKZ_ check boxes and three m_cboWXYSKZ_ combos (QT, JYYMJZ and JTZMB)
        /// follow panel69 and label219.
        /// </summary>
        internal System.Windows.Forms.CheckBox m_chkWXYSKZ_YS;
        internal System.Windows.Forms.CheckBox m_chkWXYSKZ_JY;
        internal System.Windows.Forms.CheckBox m_chkWXYSKZ_JKYJ;
        internal System.Windows.Forms.CheckBox m_chkWXYSKZ_JTZ;
        internal System.Windows.Forms.CheckBox m_chkWXYSKZ_QT;
        internal System.Windows.Forms.CheckBox m_chkWXYSKZ_JYYMJZ;
        internal jalmeDor.Base.Control.ctlComboBox m_cboWXYSKZ_QT;
        internal System.Windows.Forms.CheckBox m_chkWXYSKZ_DL;
        internal jalmeDor.Base.Control.ctlComboBox m_cboWXYSKZ_JYYMJZ;
        internal jalmeDor.Base.Control.ctlComboBox m_cboWXYSKZ_JTZMB;
        private System.Windows.Forms.Label label205;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.Panel panel68;
        /// <summary>
        /// Four independent m_chkJKZD_ check boxes follow panel68.
        /// </summary>
        internal System.Windows.Forms.CheckBox m_chkJKZD_JYFC;
        internal System.Windows.Forms.CheckBox m_chkJKZD_DQSF;
        internal System.Windows.Forms.CheckBox m_chkJKZD_NRM;
        internal System.Windows.Forms.CheckBox m_chkJKZD_JYZZ;
        private System.Windows.Forms.Label label200;
        private System.Windows.Forms.Label label201;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// A ColumnHeader shows as a column only once it is added to a ListView's Columns
        /// collection. In Details view, each ListViewItem's subitems fill those columns by
        /// position, so code filling m_lsvYFJZS must add its values in column order.
        /// </summary>
        internal System.Windows.Forms.ListView m_lsvYFJZS;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.Panel panel65;
        /// <summary>
        /// The JKPJ radio pair ends in _YYC and _TJWYC. The four numbered JKPJ combos are declared
        /// separately, at the end of the class.
        /// </summary>
        internal System.Windows.Forms.RadioButton m_rdbJKPJ_YYC;
        internal System.Windows.Forms.RadioButton m_rdbJKPJ_TJWYC;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// m_lsvZYYYQK is followed by five ColumnHeader fields. Subitems must be added to its items
        /// in the same order as its columns.
        /// </summary>
        internal System.Windows.Forms.ListView m_lsvZYYYQK;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.Label label204;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// m_lsvJTBCS is followed by five ColumnHeader fields, so items added to it need matching
        /// subitems in column order.
        /// </summary>
        internal System.Windows.Forms.ListView m_lsvJTBCS;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        /// <summary>
        /// The four m_cboJKPJ_YC combos are declared in the order 2, 3, 1, 4. Code working on them
        /// should name each field rather than rely on its position.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboJKPJ_YC2;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label202;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// m_lsvZYS is the last of the four internal ListView fields. Like the others it is
        /// followed by its own run of ColumnHeader fields, five here.
        /// </summary>
        internal System.Windows.Forms.ListView m_lsvZYS;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label label203;
        internal jalmeDor.Base.Control.ctlComboBox m_cboJKPJ_YC3;
        internal jalmeDor.Base.Control.ctlComboBox m_cboJKPJ_YC1;
        /// <summary>
        /// m_cboJKPJ_YC4 closes the field list. Like every field here it has no initializer and is
        /// null until assigned.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboJKPJ_YC4;
    }
}
