/*
 * Declares the fields of a Windows Forms user control for chronic disease management that also
 * implements IWorkItem, split across six disease areas. Each area has its own toolbar with add,
 * delete, save, query, print and exit buttons, six resident detail text boxes, a problem record
 * made of a main question box plus Subjective, Impersonality, Evaluate and Plan boxes beside a
 * question grid, and a flow grid. Some areas add extra parts: a diabetes appraisal block, a scored
 * radio button questionnaire among the Cer fields, and a hypertension grading panel with a picture
 * box. State shared across the areas lives in a static patient record, an internal controller
 * reference and several bool arrays, all null until assigned.
 */
using System.Windows.Forms;

using jalmeDor;
using System.Drawing.Imaging;
using jalmeDor.Base.Control;
using jalmeDor.CommunitySystem;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.Ehr.Control;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 使用者控制項
    /// </summary>
    public partial class ctlChronicDiseasesManageMain : System.Windows.Forms.UserControl, IWorkItem
    {

        /// <summary>
        /// Static, so every instance of this control in the process shares one patient record, and
        /// assigning it from one instance changes what all the others see. It is null until
        /// something assigns it.
        /// </summary>
        private static clsGlobalPatientBaseInfo_VO m_objGlobalPatient;
        /// <summary>
        /// Internal rather than private, so other types in the same assembly can reach the
        /// controller through this control. It is null until assigned, and any call made through it
        /// before then throws a NullReferenceException.
        /// </summary>
        internal clsCtl_ChronicDiseaseManageMain m_objController;
        /// <summary>
        /// Private, unlike the change arrays below. It is null until created, and the declaration
        /// fixes no length, so indexing it before it is built throws.
        /// </summary>
        private bool[] m_blnIsInitArr;
        /// <summary>
        /// A context menu strip only appears once it is attached to a control's ContextMenuStrip
        /// property or shown explicitly.
        /// </summary>
        private ContextMenuStrip m_cmHighBlood;
        /// <summary>
        /// The six change arrays from here down are internal, so the controller type in this
        /// assembly can set or clear them. Each starts null and must be created with a length that
        /// covers every index used, or access throws NullReferenceException or
        /// IndexOutOfRangeException. The Cer, Dia, Chd, Tum and Copd names keep one set of flags
        /// per area; this first array names no area.
        /// </summary>
        internal bool[] m_blnIsChangeArr;
        internal bool[] m_blnCerIsChange;
        internal bool[] m_blnDiaIsChange;
        internal bool[] m_blnChdIsChange;
        internal bool[] m_blnTumIsChange;
        /// <summary>
        /// Copd is a prefix that no control in this list shares, so a prefix search will not pair
        /// these flags with any controls.
        /// </summary>
        internal bool[] m_blnCopdIsChange;
        #region 控件
        /// <summary>
        /// Controls such as tab controls and list views only use these images once their ImageList
        /// property points at this list.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Six pages are declared together here, separate from the nested pages numbered 7 to 21
        /// further down. Which tab control owns each page is set where the controls are built, not
        /// by these declarations.
        /// </summary>
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private Label label1;
        /// <summary>
        /// Name, ID, sex, birthday, phone and home address form the hypertension area's resident
        /// details. The Dia, Cer, CHD, Tum and Lun areas each repeat the same six boxes under their
        /// own prefix, so a change to how these details are shown has to be made six times.
        /// </summary>
        private TextBox m_txtInhabitantName;
        private Label label2;
        private TextBox m_txtInhabitantID;
        private TextBox m_txtPhone;
        private Label label5;
        private TextBox m_txtBirthDay;
        private Label label4;
        private TextBox m_txtInhabitantSex;
        private Label label3;
        private TextBox m_txtHomeAddress;
        private Label label6;
        private GroupBox m_gboHBRecord;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label20;
        private Label label19;
        /// <summary>
        /// Hypertension tab control; pages 7, 8 and 9 are declared right after it. The diabetes tab
        /// control follows the same pattern with pages 10 to 12.
        /// </summary>
        private TabControl m_tabHypertension;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage9;
        /// <summary>
        /// The text boxes declared next hold the main question plus the Subjective, Impersonality,
        /// Evaluate and Plan fields. The question grid carries single-letter S, O, A and P columns
        /// alongside them.
        /// </summary>
        private GroupBox m_gboHBRecordSoap;
        private Label label21;
        private TextBox m_txtHypMainQues;
        private Label label22;
        private TextBox m_txtSubjectiveInfo;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label23;
        private TextBox m_txtImpersonalityInfo;
        private TextBox m_txtEvaluate;
        private TextBox m_txtPlan;
        /// <summary>
        /// Question grid. The columns m_colInhabitantId, m_colDesDate, m_colMainQuestion and m_colS
        /// through m_colP near the end of the region mirror this area's editing boxes. They are
        /// joined by m_colHBQuesRecordDat, an eighth column that no other area has.
        /// </summary>
        private DataGridView m_dgvDesQuestion;
        /// <summary>
        /// Hypertension flow grid. Its 23 columns, m_colCheckedDate through m_colHBFlowInID, are
        /// declared near the end of the first region rather than beside the grid.
        /// </summary>
        private DataGridView m_dgvHighBloodFlow;
        private GroupBox groupBox4;
        private Label label28;
        private Label label27;
        private TabControl m_tabDiabetes;
        private TabPage tabPage10;
        private TabPage tabPage11;
        private TabPage tabPage12;
        private GroupBox groupBox5;
        /// <summary>
        /// Diabetes question grid. Its seven m_colDia columns follow the editing boxes: inhabitant
        /// id, date, main question, and S, O, A and P.
        /// </summary>
        private DataGridView m_dgvDiaDesQuestion;
        private TextBox m_txtDiaPlan;
        private TextBox m_txtDiaEvaluate;
        private TextBox m_txtDiaImpersonalityInfo;
        private TextBox m_txtDiaSubjectiveInfo;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private TextBox m_txtDiaMainQues;
        private Label label33;
        private Label label34;
        private DataGridViewTextBoxColumn m_colDiaInhabitantId;
        private DataGridViewTextBoxColumn m_colDiaDesDate;
        private DataGridViewTextBoxColumn m_colDiaMainQuestion;
        private DataGridViewTextBoxColumn m_colDiaS;
        private DataGridViewTextBoxColumn m_colDiaO;
        private DataGridViewTextBoxColumn m_colDiaA;
        private DataGridViewTextBoxColumn m_colDiaP;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        /// <summary>
        /// Diabetes treatment detail grid with eleven columns, running from treatment date to
        /// m_colDiaDutyDoctor1. A separate m_colDiaDutyDoctor is declared later among the
        /// checked-date columns, so the trailing 1 is all that tells the two apart.
        /// </summary>
        private DataGridView m_dgvDiaTreammentDetial;
        private DataGridViewTextBoxColumn m_colDiaTreatDate;
        private DataGridViewTextBoxColumn m_colDiaHealthTeache;
        private DataGridViewTextBoxColumn m_colDiaOtherHealthTeache;
        private DataGridViewTextBoxColumn m_colDiaEatControl;
        private DataGridViewTextBoxColumn m_colDiaSportType;
        private DataGridViewTextBoxColumn m_colDiaOtherSport;
        private DataGridViewTextBoxColumn m_colDiaWeedTime;
        private DataGridViewTextBoxColumn m_colDiaDayTime;
        private DataGridViewTextBoxColumn m_colDiaUseMedicine;
        private DataGridViewTextBoxColumn m_colDiaTreatmentInstruct;
        private DataGridViewTextBoxColumn m_colDiaDutyDoctor1;
        private GroupBox groupBox8;
        private Label label37;
        private Label label36;
        private Label label35;
        /// <summary>
        /// The appraisal inputs match the six columns of m_dgvDiaAppraise by name, date first:
        /// blood control, grease control, blood sugar control and appraise combo boxes, the
        /// syndrome text box and m_dtpDiaAppraiseDate. This combo box has no Dia prefix, and its
        /// column is spelled m_colDiaBoolCtl.
        /// </summary>
        private ComboBox m_cboBloodControl;
        private Label label40;
        private Label label39;
        private Label label38;
        private ComboBox m_cboDiaAppraise;
        private TextBox m_txtDiaSyndrome;
        private ComboBox m_cboDiaBloodSugarCtl;
        private ComboBox m_cboDiaGreaseCtl;
        private GroupBox groupBox9;
        private DataGridView m_dgvDiaAppraise;
        private DataGridViewTextBoxColumn m_colDiaAppraiseDate;
        private DataGridViewTextBoxColumn m_colDiaBoolCtl;
        private DataGridViewTextBoxColumn m_colDiaGreaseCtl;
        private DataGridViewTextBoxColumn m_colDiaBloodSurgerCtl;
        private DataGridViewTextBoxColumn m_colDiaSyndrome;
        private DataGridViewTextBoxColumn m_colDiaAppraise;
        private GroupBox groupBox10;
        private Label label41;
        private Label label42;
        private Panel panel2;
        private TextBox m_txtDiaHomeAddress;
        private Label label51;
        private TextBox m_txtDiaPhone;
        private Label label52;
        private TextBox m_txtDiaBirthDay;
        private Label label53;
        private TextBox m_txtDiaInhabitantSex;
        private Label label54;
        private TextBox m_txtDiaInhabitantName;
        private Label label55;
        private TextBox m_txtDiaInhabitantID;
        private Label label56;
        private TextBox m_txtCerHomeAddress;
        private Label label65;
        private TextBox m_txtCerPhone;
        private Label label66;
        private TextBox m_txtCerBirthDay;
        private Label label67;
        private TextBox m_txtCerInhabitantSex;
        private Label label68;
        private TextBox m_txtCerInhabitantName;
        private Label label69;
        private TextBox m_txtCerInhabitantID;
        private Label label70;
        /// <summary>
        /// A generic tab control name declared among the Cer fields, with pages 13 to 15.
        /// tabControl3, tabControl4 and tabControl5 follow in the CHD, Tum and Lun blocks with two
        /// pages each.
        /// </summary>
        private TabControl tabControl2;
        private TabPage tabPage13;
        private TabPage tabPage14;
        private TabPage tabPage15;
        private GroupBox groupBox13;
        private DataGridView m_dgvCerDesQuestion;
        private DataGridViewTextBoxColumn m_colCerInhabitantId;
        private DataGridViewTextBoxColumn m_colCerDesDate;
        private DataGridViewTextBoxColumn m_colCerMainQuestion;
        private DataGridViewTextBoxColumn m_colCerS;
        private DataGridViewTextBoxColumn m_colCerO;
        private DataGridViewTextBoxColumn m_colCerA;
        private DataGridViewTextBoxColumn m_colCerP;
        private TextBox m_txtCerPlan;
        private TextBox m_txtCerEvaluate;
        private TextBox m_txtCerImpersonalityInfo;
        private TextBox m_txtCerSubjectiveInfo;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        private TextBox m_txtCerMainQues;
        private Label label75;
        private Label label76;
        /// <summary>
        /// Diabetes flow grid, declared here in the middle of the Cer fields. The m_colDia
        /// checked-date through duty-doctor columns near the end of the first region share its
        /// prefix.
        /// </summary>
        private DataGridView m_dgvDiaFlow;
        private GroupBox groupBox14;
        private DataGridView m_dgvCerFlow;
        /// <summary>
        /// One of three text fields in the Cer questionnaire block, along with m_txtMainMarking and
        /// m_txtCerTotal.
        /// </summary>
        private TextBox m_txtBodyMarking;
        private GroupBox groupBox15;
        /// <summary>
        /// Questionnaire choice sets follow, each with a trailing index from 0. Movement, pull on,
        /// wash, relieve, cooperate, talk and memory run 0 to 4; eat and direction run 0 to 3;
        /// unease has only 0 and 1. When the buttons of a set share one group box as their parent,
        /// Windows Forms lets only one of them be checked at a time.
        /// </summary>
        private RadioButton m_rdbCerMoveMent0;
        private GroupBox m_gboCerMovement;
        private RadioButton m_rdbCerMoveMent4;
        private RadioButton m_rdbCerMoveMent3;
        private RadioButton m_rdbCerMoveMent2;
        private RadioButton m_rdbCerMoveMent1;
        private GroupBox m_gboCerPullOn;
        private RadioButton m_rdbCerPull4;
        private RadioButton m_rdbCerPull3;
        private RadioButton m_rdbCerPull2;
        private RadioButton m_rdbCerPull1;
        private RadioButton m_rdbCerPull0;
        private GroupBox m_gboCerWash;
        private RadioButton m_rdbCerWash4;
        private RadioButton m_rdbCerWash3;
        private RadioButton m_rdbCerWash2;
        private RadioButton m_rdbCerWash1;
        private RadioButton m_rdbCerWash0;
        private GroupBox m_gboCerEat;
        private RadioButton m_rdbCerEat3;
        private RadioButton m_rdbCerEat2;
        private RadioButton m_rdbCerEat1;
        private RadioButton m_rdbCerEat0;
        private GroupBox m_gboCerRelieve;
        private RadioButton m_rdbCerRelieve4;
        private RadioButton m_rdbCerRelieve3;
        private RadioButton m_rdbCerRelieve2;
        private RadioButton m_rdbCerRelieve1;
        private RadioButton m_rdbCerRelieve0;
        private GroupBox groupBox16;
        private GroupBox m_gboCerUnease;
        private RadioButton m_rdbCerUnease1;
        private RadioButton m_rdbCerUnease0;
        private GroupBox m_gboCerCooperate;
        private RadioButton m_rdbCerCooperate3;
        private RadioButton m_rdbCerCooperate2;
        private RadioButton m_rdbCerCooperate1;
        private RadioButton m_rdbCerCooperate0;
        private GroupBox m_gboCerTalking;
        private RadioButton m_rdbCerTalk4;
        private RadioButton m_rdbCerTalk3;
        private RadioButton m_rdbCerTalk2;
        private RadioButton m_rdbCerTalk1;
        private RadioButton m_rdbCerTalk0;
        private GroupBox m_rgbCerDirection;
        private RadioButton m_rdbCerDirection3;
        private RadioButton m_rdbCerDirection2;
        private RadioButton m_rdbCerDirection1;
        private RadioButton m_rdbCerDirection0;
        private GroupBox m_gboCerMemory;
        /// <summary>
        /// The memory set leaves out the Cer prefix that every other set in the questionnaire uses,
        /// so searching for m_rdbCer misses these five buttons.
        /// </summary>
        private RadioButton m_rdbMemory4;
        private RadioButton m_rdbMemory3;
        private RadioButton m_rdbMemory2;
        private RadioButton m_rdbMemory1;
        private RadioButton m_rdbMemory0;
        private TextBox m_txtMainMarking;
        /// <summary>
        /// The fifth choice of the cooperate set is declared apart from m_rdbCerCooperate0 to 3
        /// above, so code that walks that set must include it as well.
        /// </summary>
        private RadioButton m_rdbCerCooperate4;
        /// <summary>
        /// Diagnosis block with three combo boxes: main disease, body disease, and
        /// m_cboCerMainORBody.
        /// </summary>
        private GroupBox m_gboCerDiagnose;
        private Label label77;
        private TextBox m_txtCerTotal;
        private Label label79;
        private ComboBox m_cboCerMainDisease;
        private Label label78;
        private ComboBox m_cboCerBodyDisease;
        private ComboBox m_cboCerMainORBody;
        private Label label80;
        private Label label81;
        private Panel panel4;
        /// <summary>
        /// Diabetes toolbar. Like the other five toolbars, it holds Add, Del, Save, Query, Print
        /// and Exit buttons divided by separators, each named with the area's own prefix, so a
        /// change shared by all toolbars has to be repeated six times.
        /// </summary>
        private ToolStrip toolStrip2;
        private ToolStripButton m_cmdDiaAdd;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton m_cmdDiaDel;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton m_cmdDiaSave;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton m_cmdDiaQuery;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton m_cmdDiaPrint;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripButton m_cmdDiaExit;
        private Panel panel1;
        private ToolStrip toolStrip3;
        private ToolStripButton m_cmdCerAdd;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton m_cmdCerDel;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripButton m_cmdCerSave;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripButton m_cmdCerQuery;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripButton m_cmdCerPrint;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripButton m_cmdCerExit;
        /// <summary>
        /// Hypertension toolbar. Its buttons use the HighBlood prefix, while the tab control uses
        /// the word Hypertension.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton m_cmdHighBloodAdd;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton m_cmdHighBloodDel;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton m_cmdHighBloodSave;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton m_cmdHighBloodQuery;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton m_cmdHighBloodPrint;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton m_cmdHighBloodExit;
        private Panel panel3;
        private ToolStrip toolStrip4;
        private ToolStripButton m_cmdCHDAdd;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_cmdCHDDel;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton m_cmdCHDSave;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripButton m_cmdCHDQuery;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripButton m_cmdCHDPrint;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripButton m_cmdCHDExit;
        private TextBox m_txtCHDHomeAddress;
        private Label label90;
        private TextBox m_txtCHDPhone;
        private Label label91;
        private TextBox m_txtCHDBirthDay;
        private Label label92;
        private TextBox m_txtCHDInhabitantSex;
        private Label label93;
        private TextBox m_txtCHDInhabitantName;
        private Label label94;
        private TextBox m_txtCHDInhabitantID;
        private Label label95;
        private GroupBox groupBox18;
        private Label label96;
        private Label label97;
        private TabControl tabControl3;
        private TabPage tabPage16;
        private TabPage tabPage17;
        private GroupBox groupBox19;
        /// <summary>
        /// CHD question grid, with the same seven-column layout declared just below it.
        /// </summary>
        private DataGridView m_dgvCHDQuestion;
        private TextBox m_txtCHDPlan;
        private TextBox m_txtCHDEvaluate;
        private TextBox m_txtCHDImpersonalityInfo;
        private TextBox m_txtCHDSubjectiveInfo;
        private Label label98;
        private Label label99;
        private Label label100;
        private Label label101;
        private TextBox m_txtCHDMainQues;
        private Label label102;
        private Label label103;
        private DataGridViewTextBoxColumn m_colCHDInhabitantId;
        private DataGridViewTextBoxColumn m_colCHDDesDate;
        private DataGridViewTextBoxColumn m_colCHDMainQuestion;
        private DataGridViewTextBoxColumn m_colCHDS;
        private DataGridViewTextBoxColumn m_colCHDO;
        private DataGridViewTextBoxColumn m_colCHDA;
        private DataGridViewTextBoxColumn m_colCHDP;
        private GroupBox groupBox20;
        /// <summary>
        /// CHD flow grid; its fifteen m_colCHD columns, checked date through doctor, are declared
        /// near the end of the first region.
        /// </summary>
        private DataGridView m_dgvCHDFlow;
        private Panel panel5;
        private ToolStrip toolStrip5;
        private ToolStripButton m_cmdTumAdd;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripButton m_cmdTumDel;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripButton m_cmdTumSave;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripButton m_cmdTumQuery;
        private ToolStripSeparator toolStripSeparator34;
        private ToolStripButton m_cmdTumPrint;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripButton m_cmdTumExit;
        private TextBox m_txtTumHomeAddress;
        private Label label112;
        private TextBox m_txtTumPhone;
        private Label label113;
        private TextBox m_txtTumBirthDay;
        private Label label114;
        private TextBox m_txtTumInhabitantSex;
        private Label label115;
        private TextBox m_txtTumInhabitantName;
        private Label label116;
        private TextBox m_txtTumInhabitantID;
        private Label label117;
        private GroupBox groupBox22;
        private Label label120;
        private Label label118;
        private Label label119;
        private TabControl tabControl4;
        private TabPage tabPage18;
        private GroupBox groupBox23;
        /// <summary>
        /// Tum question grid; its seven columns are declared right after the flow grid below.
        /// </summary>
        private DataGridView m_dgvTumQuestion;
        private TextBox m_txtTumPlan;
        private TextBox m_txtTumEvaluate;
        private TextBox m_txtTumImpersonalityInfo;
        private TextBox m_txtTumSubjectiveInfo;
        private Label label121;
        private Label label122;
        private Label label123;
        private Label label124;
        private TextBox m_txtTumMainQues;
        private Label label125;
        private Label label126;
        private TabPage tabPage19;
        private GroupBox groupBox24;
        /// <summary>
        /// Tum flow grid with 23 m_colTum columns, checked date through doctor. They include
        /// separate blood routine, stool, blood sink, assay, B, CT and xray columns.
        /// </summary>
        private DataGridView m_dgvTumFlow;
        private DataGridViewTextBoxColumn m_colTumInhabitantId;
        private DataGridViewTextBoxColumn m_colTumDesDate;
        private DataGridViewTextBoxColumn m_colTumMainQuestion;
        private DataGridViewTextBoxColumn m_colTumS;
        private DataGridViewTextBoxColumn m_colTumO;
        private DataGridViewTextBoxColumn m_colTumA;
        private DataGridViewTextBoxColumn m_colTumP;
        private Panel panel6;
        /// <summary>
        /// In the Lun toolbar, separators 36 and 37 are declared back to back before the delete
        /// button. Field order does not affect layout; items appear in the order they are added to
        /// the strip's Items collection.
        /// </summary>
        private ToolStrip toolStrip6;
        private ToolStripButton m_cmdLunAdd;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripSeparator toolStripSeparator37;
        private ToolStripButton m_cmdLunDel;
        private ToolStripButton m_cmdLunSave;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripButton m_cmdLunQuery;
        private ToolStripSeparator toolStripSeparator41;
        private ToolStripButton m_cmdLunPrint;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripButton m_cmdLunExit;
        private TextBox m_txtLunHomeAddress;
        private Label label135;
        private TextBox m_txtLunPhone;
        private Label label136;
        private TextBox m_txtLunBirthDay;
        private Label label137;
        private TextBox m_txtLunInhabitantSex;
        private Label label138;
        private TextBox m_txtLunInhabitantName;
        private Label label139;
        private TextBox m_txtLunInhabitantID;
        private Label label140;
        private GroupBox groupBox26;
        private Label label141;
        private Label label142;
        private TabControl tabControl5;
        private TabPage tabPage20;
        private GroupBox groupBox27;
        private DataGridView m_dgvLunQuestion;
        private DataGridViewTextBoxColumn m_colLunInhabitantId;
        private DataGridViewTextBoxColumn m_colLunDesDate;
        private DataGridViewTextBoxColumn m_colLunMainQuestion;
        private DataGridViewTextBoxColumn m_colLunS;
        private DataGridViewTextBoxColumn m_colLunO;
        private DataGridViewTextBoxColumn m_colLunA;
        private DataGridViewTextBoxColumn m_colLunP;
        private TextBox m_txtLunPlan;
        private TextBox m_txtLunEvaluate;
        private TextBox m_txtLunImpersonalityInfo;
        private TextBox m_txtLunSubjectiveInfo;
        private Label label143;
        private Label label144;
        private Label label145;
        private Label label146;
        private TextBox m_txtLunMainQues;
        private Label label147;
        private Label label148;
        private TabPage tabPage21;
        private GroupBox groupBox28;
        /// <summary>
        /// Lun flow grid. Its 22 m_colLun columns include Cholesterin, Glycerin, LowLipoprotein and
        /// HighLipoprotein, named like the hypertension flow columns.
        /// </summary>
        private DataGridView m_dgvLunFlow;
        /// <summary>
        /// Hypertension grading panel: a year combo box, a system-manage check box, a syndrome list
        /// box, a result button, a grading date picker and the m_lstHBGraded list view. A picture
        /// box and a save image button sit in a separate group.
        /// </summary>
        private GroupBox m_gboHBGradedYear;
        private Label label149;
        private CheckBox m_chkSysManage;
        private Label label151;
        /// <summary>
        /// Internal like m_lstHBGraded, so the controller type in this assembly can read the
        /// grading inputs directly; it is the only txtListView field that is not private.
        /// </summary>
        internal txtListView m_txtGradeSyndrome;
        private Label label150;
        private GroupBox m_gboHBGraded;
        private Button m_cmdGradeResult;
        private Label label152;
        private GroupBox m_gboHBGradedPic;
        private ComboBox m_cboGradeByYear;
        private Label label153;
        /// <summary>
        /// The picture box sits beside m_cmdSaveImage. The System.Drawing.Imaging import gives this
        /// file ImageFormat and related types for encoding images.
        /// </summary>
        private PictureBox pictureBox1;
        private Button m_cmdSaveImage;
        /// <summary>
        /// Masked date pickers for question, case, grading and start dates. The hypertension and
        /// diabetes pickers are here, while the Cer, CHD, Tum and Lun pickers are in the second
        /// region; all share one picker type.
        /// </summary>
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpHypQuesDate;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCaseDate;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpGradeDate;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpStartTime;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDiaQuesDate;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDiabetesStart;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDiaAppraiseDate;
        private DataGridViewTextBoxColumn m_colDiaCheckedDate;
        private DataGridViewTextBoxColumn m_colDiaSymptom;
        private DataGridViewTextBoxColumn m_colDiaWeight;
        private DataGridViewTextBoxColumn m_colDiaStature;
        private DataGridViewTextBoxColumn m_colDiaWeightExponential;
        private DataGridViewTextBoxColumn m_colDiaBloodPinch;
        private DataGridViewTextBoxColumn m_colDiaExtend;
        private DataGridViewTextBoxColumn m_colDiaAuscultateHeart;
        private DataGridViewTextBoxColumn m_colDiaCardiogram;
        private DataGridViewTextBoxColumn m_colDiaCheckedOther;
        private DataGridViewTextBoxColumn m_colDiaOther;
        private DataGridViewTextBoxColumn m_colDiaDutyDoctor;
        private DataGridViewTextBoxColumn m_colCerCheckedDate;
        private DataGridViewTextBoxColumn m_colCerSymptom;
        private DataGridViewTextBoxColumn m_colCerBloodPinch;
        private DataGridViewTextBoxColumn m_colCerExtend;
        private DataGridViewTextBoxColumn m_colCerMainStatus;
        private DataGridViewTextBoxColumn m_colCerSelfCare;
        private DataGridViewTextBoxColumn m_colCerHeart;
        private DataGridViewTextBoxColumn m_colCerLung;
        private DataGridViewTextBoxColumn m_colCerCheckedMain;
        private DataGridViewTextBoxColumn m_colCerMuscle;
        private DataGridViewTextBoxColumn m_colCerCardiogram;
        private DataGridViewTextBoxColumn m_colCerCheckedOther;
        private DataGridViewTextBoxColumn m_colCerOther;
        private DataGridViewTextBoxColumn m_colCerTreat;
        private DataGridViewTextBoxColumn m_colCerInstruct;
        private DataGridViewTextBoxColumn m_colCerDutyDoctor;
        private DataGridViewTextBoxColumn m_colCHDCheckedDate;
        private DataGridViewTextBoxColumn m_colCHDSymptom;
        private DataGridViewTextBoxColumn m_colCHDWeight;
        private DataGridViewTextBoxColumn m_colCHDStature;
        private DataGridViewTextBoxColumn m_colCHDWeightindex;
        private DataGridViewTextBoxColumn m_colCHDBloodPinch;
        private DataGridViewTextBoxColumn m_colCHDExtend;
        private DataGridViewTextBoxColumn m_colCHDHeart;
        private DataGridViewTextBoxColumn m_colCHDLung;
        private DataGridViewTextBoxColumn m_colCHDCardiogram;
        private DataGridViewTextBoxColumn m_colCHDCheckedOther;
        private DataGridViewTextBoxColumn m_colCHDOther;
        private DataGridViewTextBoxColumn m_colCHDTreament;
        private DataGridViewTextBoxColumn m_colCHDInstruct;
        private DataGridViewTextBoxColumn m_colCHDDoctor;
        private DataGridViewTextBoxColumn m_colTumCheckedDate;
        private DataGridViewTextBoxColumn m_colTumSymptom;
        private DataGridViewTextBoxColumn m_colTumWeight;
        private DataGridViewTextBoxColumn m_colTumBloodPinch;
        private DataGridViewTextBoxColumn m_colTumExtend;
        private DataGridViewTextBoxColumn m_colTumScrofula;
        private DataGridViewTextBoxColumn m_colTumHeart;
        private DataGridViewTextBoxColumn m_colTumLung;
        private DataGridViewTextBoxColumn m_colTumLiver;
        private DataGridViewTextBoxColumn m_colTumSpleen;
        private DataGridViewTextBoxColumn m_colTumImageChecked;
        private DataGridViewTextBoxColumn m_colTumChecked;
        private DataGridViewTextBoxColumn m_colTumBloodRT;
        private DataGridViewTextBoxColumn m_colTumStool;
        private DataGridViewTextBoxColumn m_colTumBloodSink;
        private DataGridViewTextBoxColumn m_colTumAssay;
        private DataGridViewTextBoxColumn m_colTumB;
        private DataGridViewTextBoxColumn m_colTumCT;
        private DataGridViewTextBoxColumn m_colTumxray;
        private DataGridViewTextBoxColumn m_colTumOther;
        private DataGridViewTextBoxColumn m_colTumTreament;
        private DataGridViewTextBoxColumn m_colTumInstruct;
        private DataGridViewTextBoxColumn m_colTumDoctor;
        private DataGridViewTextBoxColumn m_colLunCheckedDate;
        private DataGridViewTextBoxColumn m_colLunChogh;
        private DataGridViewTextBoxColumn m_colLunSputum;
        private DataGridViewTextBoxColumn m_colLunBreathlessly;
        private DataGridViewTextBoxColumn m_colLunOtherSymptom;
        private DataGridViewTextBoxColumn m_colLunBloodPinch;
        private DataGridViewTextBoxColumn m_colLunExtend;
        private DataGridViewTextBoxColumn m_colLunHeart;
        private DataGridViewTextBoxColumn m_colLunLung;
        private DataGridViewTextBoxColumn m_colLunFunctionTest;
        private DataGridViewTextBoxColumn m_colLunImageTest;
        private DataGridViewTextBoxColumn m_colLunCardiogram;
        private DataGridViewTextBoxColumn m_colLunStale;
        private DataGridViewTextBoxColumn m_colLunCholesterin;
        private DataGridViewTextBoxColumn m_colLunGlycerin;
        private DataGridViewTextBoxColumn m_colLunLowLipoprotein;
        private DataGridViewTextBoxColumn m_colLunHighLipoprotein;
        private DataGridViewTextBoxColumn m_colLunChedkedOther;
        private DataGridViewTextBoxColumn m_colLunOther;
        private DataGridViewTextBoxColumn m_colLunTreament;
        private DataGridViewTextBoxColumn m_colLunInstruct;
        private DataGridViewTextBoxColumn m_colLunDoctor;
        /// <summary>
        /// Private txtListView fields for each area's list-style inputs, such as type, medication,
        /// syndrome and current status.
        /// </summary>
        private txtListView m_txtType;
        private txtListView m_txtMedication;
        private txtListView m_txtCorrelationIllness;
        private txtListView m_txtSyndrome;
        private txtListView m_txtCurrentStatus;
        private txtListView m_txtDiabetesType;
        private txtListView m_txtCerType;
        private txtListView m_txtCHDType;
        private txtListView m_txtTumTreament;
        private txtListView m_txtTumName;
        private txtListView m_txtLunRelation;
        /// <summary>
        /// The six base info group boxes are internal, so assembly code can enable, disable or
        /// refill an area's whole details block through one reference.
        /// </summary>
        internal GroupBox m_gboBaseInfo;
        private txtListView m_txtEatDurg;
        internal GroupBox m_gboDiaBaseInfo;
        internal GroupBox m_gboCerBaseInfo;
        internal GroupBox m_gboCHDBaseInfo;
        internal GroupBox m_gboTumBaseInfo;
        internal GroupBox m_gboLunBaseInfo;
        /// <summary>
        /// The only column header declared here, and m_lstHBGraded is the only field typed
        /// ListView.
        /// </summary>
        private ColumnHeader columnHeader1;
        /// <summary>
        /// The only public field: code outside this assembly can reach the top-level tab control,
        /// for example to change its selected page.
        /// </summary>
        public TabControl tabControl1;
        private DataGridViewTextBoxColumn m_colInhabitantId;
        private DataGridViewTextBoxColumn m_colDesDate;
        private DataGridViewTextBoxColumn m_colMainQuestion;
        private DataGridViewTextBoxColumn m_colS;
        private DataGridViewTextBoxColumn m_colO;
        private DataGridViewTextBoxColumn m_colA;
        private DataGridViewTextBoxColumn m_colP;
        /// <summary>
        /// No other area has a question column with a RecordDat name.
        /// </summary>
        private DataGridViewTextBoxColumn m_colHBQuesRecordDat;
        internal GroupBox m_gboHBFlow;
        private DataGridViewTextBoxColumn m_colCheckedDate;
        private DataGridViewTextBoxColumn m_colSymptom;
        private DataGridViewTextBoxColumn m_colStature;
        private DataGridViewTextBoxColumn m_colWeight;
        private DataGridViewTextBoxColumn m_colWeightExponential;
        private DataGridViewTextBoxColumn m_colBloodPinch;
        private DataGridViewTextBoxColumn m_colExtend;
        private DataGridViewTextBoxColumn m_colAuscultateHeart;
        private DataGridViewTextBoxColumn m_colEyeground;
        private DataGridViewTextBoxColumn m_colCardiogram;
        private DataGridViewTextBoxColumn m_colEmictionRoutine;
        private DataGridViewTextBoxColumn m_colCholesterin;
        private DataGridViewTextBoxColumn m_colGlycerin;
        private DataGridViewTextBoxColumn m_colLowLipoprotein;
        private DataGridViewTextBoxColumn m_colHighLipoprotein;
        private DataGridViewTextBoxColumn m_colCheckedOther;
        private DataGridViewTextBoxColumn m_colOther;
        private DataGridViewTextBoxColumn m_colTreatment;
        private DataGridViewTextBoxColumn m_colHealthInstruct;
        private DataGridViewTextBoxColumn m_colDutyDoctor;
        /// <summary>
        /// A doctor id column next to the doctor name column. The other areas' flow columns have
        /// doctor name columns but no id column.
        /// </summary>
        private DataGridViewTextBoxColumn m_colDutyDocId;
        private DataGridViewTextBoxColumn m_colHBFlowRecordDat;
        private DataGridViewTextBoxColumn m_colHBFlowInID;
        /// <summary>
        /// Internal, so assembly code such as the controller can fill or read the graded list.
        /// </summary>
        internal ListView m_lstHBGraded;
        #endregion






        #region 控件

        /// <summary>
        /// Second region, with the same name as the first; regions only fold code in the editor.
        /// This picker is spelled m_dtpt, so a search for m_dtpCer finds only the start picker
        /// below.
        /// </summary>
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtptCerQuesDate;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCerStart;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCHDQuesDate;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCHDStartTime;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpTumStart;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpTumQuesDate;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpLunQuesDate;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpLunStart;

        #endregion
    }
}
