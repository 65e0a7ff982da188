/*
 * Declares the fields of a Windows Forms form, derived from frmHRPBaseForm and implementing
 * PublicFunction, that holds one editable record. The fields cover patient identity, address and
 * contact data, admission and discharge details, Western and Chinese-medicine diagnoses,
 * operations, chemotherapy, tumour staging, fees, quality control and signatures. Grids, list
 * views and text boxes show the data on screen. DataTable and DataView fields hold lookup and
 * detail rows behind those grids. The domain, collection and share-domain objects connect the form
 * to its data layer. A few flags, counters and cursor fields keep track of save, commit, focus and
 * error state for the form.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using System.Collections;
    using jalmeDor.Base.Control;
    using jalmeDor.Emr.ValueObject;
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Emr.Signature.Gui; 
    
    /// <summary>
    /// 修改病案首页表
    /// </summary>
    public partial class frmInHjalririaMainRecord_lormedex : jalmeDor.Emr.Base.Gui.frmHRPBaseForm,jalmeDor.Emr.Base.Gui.PublicFunction
    {

        /// <summary>
        /// Public and starts false, so code outside the form can read or reset whether a save has
        /// been recorded.
        /// </summary>
        public bool m_blSaved=false;
        private System.Windows.Forms.TextBox txtZDNR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblIDCardTitle;
        private System.Windows.Forms.Label lblOccupationTitle;
        private System.Windows.Forms.Label lblNationTitle;
        private System.Windows.Forms.Label lblNationalityTitle;
        private System.Windows.Forms.Label lblMarriedTitle;
        private System.Windows.Forms.Label lblOfficePCTitle;
        private System.Windows.Forms.Label lblOfficeAddressTitle;
        private System.Windows.Forms.Label lblOfficePhoneTitle;
        private System.Windows.Forms.Label lblHmePCTitle;
        private System.Windows.Forms.Label lblHomeAddressTitle;
        private System.Windows.Forms.Label lblInHjalririaSetionTitle;
        /// <summary>
        /// A DataGrid shows the rows of its DataSource through the columns of whichever
        /// DataGridTableStyle has a MappingName that matches the bound table; a style whose
        /// MappingName does not match leaves the grid with default columns.
        /// </summary>
        private System.Windows.Forms.DataGrid dtgOperation;
        private System.Windows.Forms.Label lblHomePlaceTitle;
        private System.Windows.Forms.Label lblOutHjalririaDateTitle;
        private System.Windows.Forms.Label lblInSickRoomTitle;
        private System.Windows.Forms.Label lblInHjalririaDaysTitle;
        private System.Windows.Forms.Label lblOutSickRoomTitle;
        private System.Windows.Forms.Label lblOutHjalririaSetionTitle;
        private System.Windows.Forms.Label lblDays;
        private ctlRichTextBox txtMainDiagnosis;
        private System.Windows.Forms.Label lblConditionTitle;
        private ctlRichTextBox txtICD_10OfMain;
        private System.Windows.Forms.GroupBox gpbLine3;
        private System.Windows.Forms.Label lblInsuranceDesp1;
        private System.Windows.Forms.Label lblTimesTitle;
        private System.Windows.Forms.Label lblTimesInHjalriria;
        private System.Windows.Forms.Label lblModeOfPaymentTitle;
        private ctlRichTextBox txtInsuranceNum;
        private System.Windows.Forms.Label lblInuranceTitle;
        private System.Windows.Forms.Label lblProvince;
        private System.Windows.Forms.Label lblProvinceTitle;
        private System.Windows.Forms.Label lblPatientHistoryNO;
        private ctlRichTextBox txtPatientHistoryNO;
        /// <summary>
        /// dtcDept and dtcChangeDept draw one text cell per row for the column named by their
        /// MappingName, and dataGridTableStyle1 groups them for dtgChangeDept2.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn dtcDept;
        private System.Windows.Forms.DataGrid dtgChangeDept2;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn dtcChangeDept;
        private ctlRichTextBox txtDiagnosis;
        /// <summary>
        /// A ContextMenu appears only on controls whose ContextMenu property is set to it; its
        /// MenuItem entries raise Click when the user chooses them.
        /// </summary>
        private System.Windows.Forms.ContextMenu m_cmuRichTextBoxMenu;
        private System.Windows.Forms.MenuItem mniDoubleStrikeOutDelete;
        private System.Windows.Forms.Label lblInHjalririaDays;
        private System.Windows.Forms.Label lblInSickRoom;
        private System.Windows.Forms.Label lblOutSickRoom;
        private System.Windows.Forms.Label lblOutHjalririaSetion;
        private System.Windows.Forms.Label lblInHosptialSetion;
        private System.Windows.Forms.Label lblTimes; 
        /// <summary>
        /// An IContainer can own components so that they are disposed together with it; members
        /// added to it need no disposal of their own.
        /// </summary>
        private System.ComponentModel.IContainer components;  
 
        #region 界面元素
        private System.Windows.Forms.Button m_cmdDoctor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridTextBoxColumn dtcDiagnosis;
        /// <summary>
        /// Each DataGridBoolColumn shows one check box per row for a bool column of the bound
        /// table. A DBNull value shows as the indeterminate state when AllowNull is true.
        /// </summary>
        private System.Windows.Forms.DataGridBoolColumn dtcHealOfMain;
        private System.Windows.Forms.DataGridBoolColumn dtcOnTheMendOfMain;
        private System.Windows.Forms.DataGridBoolColumn dtcNotCureOfMain;
        private System.Windows.Forms.DataGridBoolColumn dtcDieOfMain;
        private System.Windows.Forms.DataGridBoolColumn dtcNotDefineOfMain;
        private System.Windows.Forms.DataGridTextBoxColumn ICD10;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// These three address combo boxes are protected, not private, so forms derived from this
        /// one can reach them directly.
        /// </summary>
        protected ctlComboBox m_cboCounty;
        protected ctlComboBox m_cboCity;
        protected ctlComboBox m_cboProvince;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Label m_lblOutHjalririaDate;
        /// <summary>
        /// A ListView in Details view shows one column for each ColumnHeader in its Columns
        /// collection, in the order they are added; SubItems of each ListViewItem fill the second
        /// and later columns in that same order.
        /// </summary>
        private System.Windows.Forms.ListView m_lsvTransDept;
        private System.Windows.Forms.ColumnHeader m_clmFromDept;
        private System.Windows.Forms.ColumnHeader m_clmTransDate;
        private System.Windows.Forms.ColumnHeader m_clmToDept;
        private System.Windows.Forms.TextBox txtDoctor;
        /// <summary>
        /// m_dgtbOtherDia, m_dgtbOtherDiaICD and m_dtcOtherDiaResult are grid columns; each
        /// displays only the table column named by its own MappingName.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dgtbOtherDia;
        private System.Windows.Forms.DataGridTextBoxColumn m_dgtbOtherDiaICD;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOtherDiaResult;
        private System.Windows.Forms.DateTimePicker m_dtpBirthDate;
        /// <summary>
        /// Two separate table styles, dataGridTableStyle3 and dataGridTableStyle3z, so that two
        /// grids can each map their own table without sharing column objects.
        /// </summary>
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle3;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle3z;
        private System.Windows.Forms.TextBox m_txtNationality;
        private System.Windows.Forms.TextBox m_txtCountry;
        private System.Windows.Forms.TextBox m_txtOfficePC;
        private System.Windows.Forms.TextBox m_txtOfficeAddress;
        private System.Windows.Forms.TextBox m_txtIDCard;
        private System.Windows.Forms.TextBox m_txtOfficePhone;
        private System.Windows.Forms.TextBox m_txtNation;
        private System.Windows.Forms.TextBox m_txtMarried;
        private System.Windows.Forms.TextBox m_txtHomeAddress;
        private System.Windows.Forms.TextBox m_txtHomePC;
        private System.Windows.Forms.TextBox m_txtCompanyName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox m_txtContactManAddress;
        private System.Windows.Forms.TextBox m_txtContactManPhone;
        private System.Windows.Forms.TextBox m_txtRelation;
        private System.Windows.Forms.TextBox m_txtContactMan;
        private System.Windows.Forms.TextBox m_txtLinkManzipcode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblContactManAddressTitle;
        private System.Windows.Forms.Label lblContactManTitle;
        private System.Windows.Forms.Label lblRelationTitle;
        private System.Windows.Forms.Label lblContactManPhoneTitle;
        private System.Windows.Forms.TextBox txtDiagnosisICD10;
        /// <summary>
        /// Combo boxes such as m_cboMainInStateseq expose SelectedIndex as -1 when nothing is
        /// selected, so a read of the selected item must handle that case.
        /// </summary>
        private System.Windows.Forms.ComboBox m_cboMainInStateseq;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGrid dgDiagnosis3;
        private System.Windows.Forms.DataGridTextBoxColumn m_dgtbOtherDiaz;
        private System.Windows.Forms.DataGridTextBoxColumn m_dgtbOtherDiaICDz;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOtherDiaResultz;
        /// <summary>
        /// The signature tool collection is kept as a field so that one instance serves the whole
        /// life of the form.
        /// </summary>
        private jalmeDor.Emr.Signature.Gui.clsEmrSignToolCollection m_objSign;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle5;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOperationID;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOperationLevel;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOperationDate;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOperationName;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOperator;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcAssistant1;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcAssistant2;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcAnaesthesiaMode;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcCutLevel;

        private System.Windows.Forms.DataGridTextBoxColumn m_dtcAnaesthetist;
        /// <summary>
        /// A DataTable field is null until it is assigned, so any code reading its Rows needs it
        /// created first.
        /// </summary>
        private DataTable m_dtbInfectionDiagnosis;
        /// <summary>
        /// A DataView exposes the rows of one DataTable without copying them. Changing its
        /// RowFilter or Sort changes which rows it shows and in what order, and edits made through
        /// the view go straight into the underlying table.
        /// </summary>
        private System.Data.DataView m_dtvICD;
        private System.Data.DataView m_dtvOp;
        private System.Data.DataView m_dtvEmp;
        private System.Data.DataTable m_dtbICD;
        private System.Data.DataTable m_dtbOp;
        /// <summary>
        /// A label for query hints, alongside m_timShowTips, which can drive when it is shown or
        /// hidden.
        /// </summary>
        private System.Windows.Forms.Label m_lblQueryTips;
        private System.Windows.Forms.Button m_cmdCommit;
        private System.Data.DataTable m_dtbEmp;
        private System.Data.DataTable m_dtbAna;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Data.DataView m_dtvAna;
        /// <summary>
        /// An int rather than a bool, starting at 0, so it can count cell changes as well as mark
        /// the first one.
        /// </summary>
        private int isFirstCellChange = 0;
        private System.Windows.Forms.ComboBox m_cboModeOfPayment;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread only while Enabled is true, at the
        /// interval given in Interval milliseconds, so handlers can touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer m_timShowTips;
        /// <summary>
        /// ctlTextBoxItemSelected is a control type of the jalmeDor libraries, used here for the
        /// occupation field instead of a plain TextBox.
        /// </summary>
        private ctlTextBoxItemSelected m_txtOccupation;
        private System.Windows.Forms.ComboBox m_cboPatientSource;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private ctlRichTextBox m_txtICDofSubsidiaryDiagnosis;
        private ctlRichTextBox m_txtSubsidiaryDiagnosis;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox m_txtNowAddress;      
        private System.Windows.Forms.TextBox m_txtTelNow;
        private System.Windows.Forms.TextBox m_txtNowPC;        
        private System.Windows.Forms.Label lblNowPCTitle;
        private System.Windows.Forms.Label lblTelNow;
        private System.Windows.Forms.Label lblNowAddress;
        private ctlRichTextBox txtHealthID;
        private System.Windows.Forms.Label lblHealthCard;
        private System.Windows.Forms.Label lblInHjalririaWay;
        private System.Windows.Forms.ComboBox m_cboInHosWay;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox m_txtBabyInHosWeight;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox m_txtBabyBornWeight;
        private System.Windows.Forms.Label lblBabyBornWeight;
        /// <summary>
        /// A ToolTip shows the text set for each control through SetToolTip; one instance serves
        /// every control registered with it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label46;
        private ctlRichTextBox txtReceptHosName;
        private System.Windows.Forms.ComboBox m_cboOutHosWay;
        private System.Windows.Forms.Label label45;
        private ComboBox m_cboZYZZOutSeq;
        private ComboBox m_cboMainSeq;
        private Label label60;
        private Label label61;
        private Label label4;
        private TextBox txtDiagnosisICD10ZY;
        private Label label64;
        private Label label65;
        private ctlRichTextBox txtDiagnosisZhongYi;
        private Label label66;
        private Panel panel8;
        private RadioButton rdbZHONGYI;
        private RadioButton rdbMZYI;
        private RadioButton rdbZHONGXI;
        private RadioButton rdbXIYI;
        private Label label62;
        private Label label63;
        private Panel panel48;
        /// <summary>
        /// RadioButtons with AutoCheck clear their siblings in the same parent container. Each
        /// yes/no or multi-way set, such as the pair in panel48, stays exclusive only while all its
        /// buttons share one panel or group box.
        /// </summary>
        private RadioButton rdbBZSHNO;
        private RadioButton rdbBZSHYES;
        private Label label68;
        private Panel panel47;
        private RadioButton rdbNoUseZYTech;
        private RadioButton rdbUseZYTech;
        private Label label69;
        private Panel panel46;
        private RadioButton rdbNoUseZYDevice;
        private RadioButton rdbUseZYDevice;
        private Label label70;
        private Panel panel45;
        private RadioButton rdbNoUseZY;
        private RadioButton rdbUseZY;
        private Label label67;
        private Panel panel44;
        private RadioButton rdbLCNo;
        private RadioButton rdbLCXY;
        private RadioButton rdbLCZY;
        private Label label71;
		private System.Windows.Forms.ComboBox m_cboZYZBOutSeq;
        private Label label77;
        private ctlRichTextBox txtMainDiagnosiszhongyi;
        private Label label75;
        private ctlRichTextBox txtICD_10OfMainzhongyi;
        private ComboBox m_cboMainSeqZYIn;
        private Label label76;
        private Label label74;
        private ctlRichTextBox txtzhuzhengICD;
        private ComboBox m_cboMainSeqZYZZIn;
        private ctlRichTextBox txtzhuzheng;
        private Label label73;
        private Label label72;
        private Label label48;
        private ctlRichTextBox txtInAgain;
        private GroupBox groupBox1;
        /// <summary>
        /// m_rdbIn31Yes and m_rdbIn31No sit beside groupBox1. With both in that one container,
        /// checking one unchecks the other.
        /// </summary>
        private RadioButton m_rdbIn31Yes;
        private RadioButton m_rdbIn31No;
        private Label label47;
        private GroupBox gpbSensitive;
        private RadioButton m_rdbYes;
        private RadioButton m_rdbNo;
        private Label label17;
        private ctlRichTextBox m_txtPathologyDiagnosisID;
        private Label label13;
        private ctlRichTextBox m_txtICDofPathologicalDiagn;
        private Label label11;
        private ctlRichTextBox m_txtICDofScacheSource;
        private Label lblPathologyDiagnosisTitle;
        private ctlRichTextBox txtPathologyDiagnosis;
        private ctlRichTextBox txtScacheSource;
        private Label lblScacheSourceTitle;
        private Label lblSensitivetitle;
        private ctlRichTextBox txtSensitive;
        private Label label56;
        private Label label53;
        private Label label54;
        private ctlRichTextBox txtOutMin;
        private ctlRichTextBox txtOutHour;
        private Label label55;
        private ctlRichTextBox txtOutDay;
        private Label label52;
        private Label label51;
        private ctlRichTextBox txtInMin;
        private ctlRichTextBox txtInHour;
        private Label label50;
        private ctlRichTextBox txtInDay;
        private Label label49;
        private TextBox txtRespNurse;
        private Button m_cmdRespNurse;
        /// <summary>
        /// ctlMaskedDateTimePicker is a control type of the jalmeDor libraries, used for the
        /// quality-control date instead of a DateTimePicker.
        /// </summary>
        private ctlMaskedDateTimePicker dtpQCTime;
        private TextBox txtAttendInForAdvancesStudyDt;
        private Button m_cmdAttendInForAdvancesStudyDt;
        private TextBox txtCoder;
        private TextBox txtInHjalririaDt;
        private TextBox txtQCNurse;
        private TextBox txtIntern;
        private TextBox txtDt;
        private TextBox txtQCDt;
        private TextBox txtSubDirectorDt;
        private TextBox txtDirectorDt;
        private GroupBox gpbQuality;
        private RadioButton rdbQuality3;
        private RadioButton rdbQuality2;
        private RadioButton rdbQuality1;
        private Label lblQualityTitle;
        private Label lblQCDateTitle;
        private Button m_cmdQCNurse;
        private Button m_cmdQCDt;
        private Button m_cmdCoder;
        private Button m_cmdIntern;
        private Button m_cmdInHjalririaDt;
        /// <summary>
        /// Five ctlRichTextBox fields with matching labels are kept in one group box, so moving or
        /// hiding that group box moves or hides all of them together.
        /// </summary>
        private GroupBox m_grpAccordWithDiagnosisTitle;
        private ctlRichTextBox txtAccordClinicWithPathology;
        private ctlRichTextBox txtAccordRadiateWithPathology;
        private ctlRichTextBox txtAccordBeforeOperationWithAfter;
        private ctlRichTextBox txtAccordInWithOut;
        private ctlRichTextBox txtAccordWithOutHjalriria;
        private Label lblAccordWithOutHjalriria;
        private Label lblAccordInWithOutTitle;
        private Label lblAccordBeforeOperationWithAfterTitle;
        private Label lblAccordClinicWithPathologyTitle;
        private Label lblAccordRadiateWithPathologyTitle;
        private Button m_cmdDt;
        private Button m_cmdSubDirectorDt;
        private Button m_cmdDirectorDt;
        /// <summary>
        /// m_cbxCp pairs with the txtCpName and txtCpICD10 boxes declared after it.
        /// </summary>
        private ComboBox m_cbxCp;
        private Label label59;
        private Label label58;
        private ctlRichTextBox txtCpICD10;
        private ctlRichTextBox txtCpName;
        private Label label57;
        private DateTimePicker m_dtpCreateDate;
        private Label label12;
        /// <summary>
        /// With AutoCheck, a two-button group such as m_rdbSingleDiseaseTypeY and
        /// m_rdbSingleDiseaseTypeN can still have neither button checked until the user or code
        /// picks one.
        /// </summary>
        private GroupBox m_grbSingleDiseaseType;
        private RadioButton m_rdbSingleDiseaseTypeN;
        private RadioButton m_rdbSingleDiseaseTypeY;
        private TextBox m_txtSign;
        private Button m_cmdSign;
        private ctlRichTextBox txtNurseLevelII;
        private ctlRichTextBox txtLongDistanctConsultation;
        private ctlRichTextBox txtBloodType;
        private ctlRichTextBox txtNurseLevelI;
        private Label lblSpecialNurse;
        private Label lblICU;
        private Label lblUnit26;
        private ctlRichTextBox txtSpecialNurse;
        private Label lblUnit25;
        private ctlRichTextBox txtICU;
        private Label lblLongDistanceConsultation;
        private Label lblNurseLevelIII;
        private Label lblNurseLevelI;
        private Label lblUnit24;
        private ctlRichTextBox txtNurseLevelIII;
        private Label lblUnit23;
        private Label lblNurseLevelII;
        private Label lblUnit22;
        private Label lblUnit21;
        private ctlRichTextBox txtTOPLevel;
        private Label lblNurseLevel;
        private Label lblUnit20;
        private Label lblUnit15;
        private Label lblConsultation;
        private ctlRichTextBox txtConsultation;
        private Label lblCorpseCheck;
        private GroupBox gpbCorpseCheck;
        private RadioButton rdbCorpseCheckNO;
        private RadioButton rdbCorpseCheckYes;
        private Label label6;
        /// <summary>
        /// Four RadioButtons in gpbBloodRh: at most one can be checked at a time when all four
        /// share that group box.
        /// </summary>
        private GroupBox gpbBloodRh;
        private RadioButton rdbBloodRh_No;
        private RadioButton rdbBloodRh_UnKnown;
        private RadioButton rdbBloodRh_An;
        private RadioButton rdbBloodRh_Ka;
        private Label lblBloodRh;
        private Label lblBloodType;
        private Label lblBloodTypeDesp;
        private ctlRichTextBox txtZYOther;
        private Label label113;
        private ctlRichTextBox txtZYZLamt;
        private Label label92;
        private ctlRichTextBox txtZYBZLZHZamt;
        private Label label89;
        private ctlRichTextBox txtZYBZLAmt;
        private Label label88;
        private ctlRichTextBox txtOtherAmt2;
        private Label label19;
        private ctlRichTextBox txtSurgeonDisposableMaterialPay;
        private Label label20;
        private ctlRichTextBox txtZhongcaoyaoAmt;
        private ctlRichTextBox txtCheatDisposableMaterialPay;
        private ctlRichTextBox txtCheckDisposableMaterialPay;
        private ctlRichTextBox txtCytokinesPay;
        private ctlRichTextBox txtClottingPay;
        private ctlRichTextBox txtGlobulinPay;
        private ctlRichTextBox txtAlbuminsProductPay;
        private ctlRichTextBox txtAntimicrobialDrugPay;
        private ctlRichTextBox txtMedicinePay;
        private ctlRichTextBox txtZYZJ;
        private ctlRichTextBox txtProprietaryChiMediPay;
        private Label label21;
        private Label label99;
        private Label label22;
        private Label label78;
        private Label label79;
        private Label label80;
        private ctlRichTextBox txtBloodPay;
        private Label label81;
        private Label label82;
        private ctlRichTextBox txtPathologicalDiagPay;
        private Label label83;
        private Label label84;
        private Label label85;
        private Label label86;
        private Label label87;
        private ctlRichTextBox txtLinchuangzhenduan;
        private ctlRichTextBox txtImageDiagPay;
        private ctlRichTextBox txtRecoveredPay;
        private ctlRichTextBox txtSurgeonPay;
        private ctlRichTextBox txtAnesthesia;
        private ctlRichTextBox txtSurgeonTreatPay;
        private ctlRichTextBox txtLabDiagPay;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private ctlRichTextBox txtBZSS;
        private ctlRichTextBox txtZYTSTP;
        private ctlRichTextBox txtZYTSZL;
        private ctlRichTextBox txtZYGC;
        private ctlRichTextBox txtZYTN;
        private ctlRichTextBox txtZYZC;
        private ctlRichTextBox txtZYGS;
        private ctlRichTextBox txtZYZD;
        private ctlRichTextBox txtZYWZ;
        private Label label98;
        private Label label97;
        private Label label96;
        private Label label94;
        private Label label95;
        private Label label93;
        private Label label27;
        private Label label91;
        private Label label28;
        private Label label90;
        private Label label43;
        private Label label29;
        private ctlRichTextBox txtSelfPay;
        private ctlRichTextBox txtNormalServPay;
        private ctlRichTextBox txtNormalOprationPay;
        private Label label30;
        private Label label31;
        /// <summary>
        /// Total and part amounts are separate rich text boxes, so nothing in these fields ties
        /// txtTotalAmt to the sum of the others; any such rule must be kept by code that reads
        /// them.
        /// </summary>
        private ctlRichTextBox txtTotalAmt;
        private ctlRichTextBox txtPhysicalTherapyPay;
        private ctlRichTextBox txtNonSurgTreatPay;
        private ctlRichTextBox txtOtherAmt1;
        private Label label32;
        private Label label33;
        private Label lblTotalAmt;
        private Label lblOtherAmt1;
        private ctlRichTextBox txtNurseAmt;
        private Label lblSelfPay;
        private Label lblNurseAmt;
        private DataGrid dgDiagnosis3zhongyi;
        private Button m_cmdbChemotherapyData;
        private DataGrid dtgChemotherapy;
        private GroupBox gpbChemotherapyRule;
        /// <summary>
        /// Unlike the radio buttons, these CheckBoxes are independent, so any number of
        /// chemotherapy routes can be ticked together.
        /// </summary>
        private CheckBox chkChemotherapyOther;
        private CheckBox chkChemotherapySpinal;
        private CheckBox chkChemotherapyAbdomen;
        private CheckBox chkChemotherapyThorax;
        private CheckBox chkChemotherapyIntubate;
        private CheckBox chkChemotherapyWholeBody;
        private GroupBox gpbChemotherapyMode;
        private RadioButton m_rdbOther;
        private RadioButton rdbChemotherapyNewMedicine;
        private RadioButton rdbChemotherapyAssistant;
        private RadioButton rdbChemotherapyAssisantNew;
        private RadioButton rdbChemotherapyAppeasement;
        private RadioButton rdbChemotherapyCure;
        private Label lblChemotherapyTitle;
        private ctlRichTextBox m_txtInstallments;
        private Label label34;
        /// <summary>
        /// m_gbT, m_gbN and m_gbM each hold one set of radio buttons, so one T, one N and one M
        /// value can be chosen independently of each other.
        /// </summary>
        private GroupBox m_gbM;
        private RadioButton rbdM1;
        private RadioButton rbdM0;
        private GroupBox m_gbN;
        private RadioButton rbdN3;
        private RadioButton rbdN2;
        private RadioButton rbdN1;
        private RadioButton rbdN0;
        private GroupBox m_gbT;
        private RadioButton rbdt2;
        private RadioButton rbdt4;
        private RadioButton rbdt3;
        private RadioButton rbdt1;
        private RadioButton rbdt0;
        private GroupBox m_gbZhongliu;
        private RadioButton rdblc;
        private RadioButton rdbbl;
        private Label label35;
        /// <summary>
        /// dtcChemotherapy is a table style, not a column; its columns dtcDate through dtcNA
        /// describe how dtgChemotherapy lays out the bound chemotherapy table.
        /// </summary>
        private DataGridTableStyle dtcChemotherapy;
        private DataGridTextBoxColumn dtcDate;
        private DataGridTextBoxColumn dtcMedicineName;
        private DataGridTextBoxColumn dtcPeriod;
        /// <summary>
        /// The response columns dtcCR, dtcPR, dtcSD, dtcPD and dtcNA are separate bool columns, so
        /// the grid itself does not stop more than one from being ticked in a row.
        /// </summary>
        private DataGridBoolColumn dtcCR;
        private DataGridBoolColumn dtcPR;
        private DataGridBoolColumn dtcSD;
        private DataGridBoolColumn dtcPD;
        private DataGridBoolColumn dtcNA;
        private Panel panel7;
        private RadioButton radioButton6;
        private RadioButton radioButton5;
        private Label label36;
        private GroupBox m_gbFenxing;
        private RadioButton m_rdbDanger;
        private RadioButton m_rdbHard;
        private RadioButton m_rdbJi;
        private RadioButton m_rdbNormal;
        private Label lblSalveTitle;
        private ctlRichTextBox txtSalveTimes;
        private Label lblTims2;
        private Label lblSuccessTitle;
        private Label lblTimes3;
        private ctlRichTextBox txtSalveSuccess;
        private GroupBox groupBox2;
        private Panel panel14;
        private RadioButton rdbBUKENDING6;
        private RadioButton rdbBUFUHE6;
        private RadioButton rdbFUHE6;
        private Label label41;
        private Panel panel12;
        private RadioButton rdbBUKENDING3;
        private RadioButton rdbBUFUHE3;
        private RadioButton rdbFUHE3;
        private Label label42;
        private Panel panel10;
        private RadioButton rdbBUKENDING;
        private RadioButton rdbBUFUHE;
        private RadioButton rdbFUHE;
        private Label label44;
        private Label label100;
        private Label label101;
        private DataGridTextBoxColumn m_dtcOpZheqi;
        /// <summary>
        /// The table that relates payment types; it is null until loaded, like the other DataTable
        /// fields.
        /// </summary>
        private DataTable m_dtbPayTypeRelation;
        /// <summary>
        /// The share-domain object is declared here and created elsewhere in the form before any
        /// use.
        /// </summary>
        private clsOperationRecordDoctorShareDomain m_objShareDomain;
        #endregion

        /// <summary>
        /// The domain and collection objects connect the form to its record data. Both are null
        /// until created, so their use must follow that creation.
        /// </summary>
        private clsInHjalririaMainRecordDomain_lormedex m_objDomain;
        private clsInHjalririaMainRecord_Collection m_objCollection;
        /// <summary>
        /// A second save flag, private and also false at start, kept apart from the public
        /// m_blSaved.
        /// </summary>
        private bool m_bolIfHasSave=false;
        /// <summary>
        /// A string, so the open date is held as text and is null until assigned.
        /// </summary>
        private string m_strOpenDate;
        /// <summary>
        /// Each detail table (other diagnoses, second other-diagnosis set, operations, babies,
        /// chemotherapy) is a separate DataTable. Binding one to a grid through a style with a
        /// matching MappingName is what lets that grid edit its rows.
        /// </summary>
        private DataTable m_dtbOtherDiagnosis;
        private DataTable m_dtbOtherDiagnosisz;
        private DataTable m_dtbOperationDetail;
        private DataTable m_dtbBaby;
        private DataTable m_dtbChemotherapy;
        /// <summary>
        /// Null until some rich text box is recorded as current; code that uses it must check for
        /// null first.
        /// </summary>
        private ctlRichTextBox m_RtbCurrentTextBox;
        /// <summary>
        /// Five clsGridListView instances, numbered 0 to 4, so each grid or list can have its own
        /// helper.
        /// </summary>
        private clsGridListView m_objGridListView0;
        private clsGridListView m_objGridListView1;
        private clsGridListView m_objGridListView2;
        private clsGridListView m_objGridListView3;
        private clsGridListView m_objGridListView4;

        /// <summary>
        /// A Hashtable stores keys and values as object, so lookups return object and need a cast.
        /// Reading a missing key returns null, and adding a key that is already there throws.
        /// </summary>
        private Hashtable m_hasAanaesthesiaMode;
 
        /// <summary>
        /// A DataRow stays tied to the table it came from. After that row is deleted, reading its
        /// current values throws until the change is accepted or rejected.
        /// </summary>
        private DataRow drCurrent1;

        #region 方法

        private clsInHjalririaMainTransDeptInstance objTransDeptInstance;

        /// <summary>
        /// Defaults to false, so the form starts out not committed.
        /// </summary>
        private bool m_blnIsCommit;
        /// <summary>
        /// A PrintDocument raises PrintPage once for each page while its Print method runs, and it
        /// keeps printing while the handler sets HasMorePages to true.
        /// </summary>
        private System.Drawing.Printing.PrintDocument m_pdcPrintDocument;

        /// <summary>
        /// Typed as object, so its members can be reached only through a cast or through
        /// reflection.
        /// </summary>
        protected object m_objPrintTool;

        /// <summary>
        /// A MethodInfo describes one method and runs it through Invoke with a target instance and
        /// an argument array. Invoke wraps any exception the method throws in a
        /// TargetInvocationException.
        /// </summary>
        protected System.Reflection.MethodInfo m_objMi;
        #endregion
        /// <summary>
        /// A second rich-text-box reference, kept apart from m_RtbCurrentTextBox. It is also null
        /// until assigned.
        /// </summary>
        private ctlRichTextBox m_txtFocusedRichTextBox;

        /// <summary>
        /// Created along with the form, so these two lists are never null. ArrayList holds plain
        /// objects, so each item read back must be cast to its real type.
        /// </summary>
        private System.Collections.ArrayList arrlText=new ArrayList();
        private System.Collections.ArrayList arrlDg=new ArrayList();
    

        /// <summary>
        /// Starts at row 0, so until it is updated an error position reads as the first row.
        /// </summary>
        private int intErrorRow = 0;
    }
}
