/*
 * Holds the fields and start-up wiring of a Windows Forms record form built on frmHRPBaseForm. The
 * form's controls cover patient identity and address boxes, diagnosis text with ICD-10 boxes,
 * operation and other-diagnosis grids, fee boxes, and a row of signature buttons. The constructor
 * builds the controls and creates the domain object that every lookup here goes through. It then
 * locks every control read-only, ties each signature button to a text box, and loads the pay-type
 * relation table and the occupation list. Two overrides give the base form a fixed approval type
 * and an empty recorder ID. Dispose releases the component container.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Doctor.FirstPage.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Signature.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// Public, so code outside the form can read or set it; it starts false and the constructor
        /// does not change it.
        /// </summary>
        public bool m_blSaved = false;
        private TextBox txtZDNR;
        private Label label3;
        private Label lblIDCardTitle;
        private Label lblOccupationTitle;
        private Label lblNationTitle;
        private Label lblNationalityTitle;
        private Label lblMarriedTitle;
        private Label lblOfficePCTitle;
        private Label lblOfficeAddressTitle;
        private Label lblOfficePhoneTitle;
        private Label lblHmePCTitle;
        private Label lblHomeAddressTitle;
        private Label lblInHjalririaSetionTitle;
        private Label lblMasterDiagnose;
        private DataGrid dtgOperation;
        private Label lblSelfPay;
        private Label lblTotalAmt;
        private Label lblHomePlaceTitle;
        private Label lblOutHjalririaDateTitle;
        private Label lblInSickRoomTitle;
        private Label lblInHjalririaDaysTitle;
        private Label lblOutSickRoomTitle;
        private Label lblOutHjalririaSetionTitle;
        private Label lblDays;
        private Label lblDiagnosisTitle;
        private jalmeDor.Base.Control.ctlRichTextBox txtMainDiagnosis;
        private Label lblPathologyDiagnosisTitle;
        private jalmeDor.Base.Control.ctlRichTextBox txtPathologyDiagnosis;
        private jalmeDor.Base.Control.ctlRichTextBox txtScacheSource;
        private Label lblScacheSourceTitle;
        private Label lblSensitivetitle;
        private jalmeDor.Base.Control.ctlRichTextBox txtSensitive;
        private Label lblConditionTitle;
        private jalmeDor.Base.Control.ctlRichTextBox txtICD_10OfMain;
        private jalmeDor.Base.Control.ctlRichTextBox txtSalveTimes;
        private Label lblSalveTitle;
        private Label lblTims2;
        private Label lblTimes3;
        private jalmeDor.Base.Control.ctlRichTextBox txtSalveSuccess;
        private Label lblSuccessTitle;
        private Label lblQualityTitle;
        private Label lblQCDateTitle;
        private jalmeDor.Base.Control.ctlRichTextBox txtNurseAmt;
        private Label lblNurseAmt;
        private jalmeDor.Base.Control.ctlRichTextBox txtOtherAmt1;
        private Label lblOtherAmt1;
        private Label lblCorpseCheck;
        private Label lblBloodTypeDesp;
        private jalmeDor.Base.Control.ctlRichTextBox txtBloodType;
        private Label lblBloodType;
        private Label lblBloodRh;
        private jalmeDor.Base.Control.ctlRichTextBox txtNurseLevelI;
        private Label lblNurseLevelI;
        private jalmeDor.Base.Control.ctlRichTextBox txtTOPLevel;
        private Label lblUnit21;
        private Label lblNurseLevel;
        private jalmeDor.Base.Control.ctlRichTextBox txtLongDistanctConsultation;
        private Label lblLongDistanceConsultation;
        private jalmeDor.Base.Control.ctlRichTextBox txtConsultation;
        private Label lblUnit15;
        private Label lblConsultation;
        private Label lblUnit20;
        private Label lblUnit22;
        private Label lblUnit23;
        private jalmeDor.Base.Control.ctlRichTextBox txtNurseLevelII;
        private Label lblNurseLevelII;
        private Label lblUnit24;
        private jalmeDor.Base.Control.ctlRichTextBox txtNurseLevelIII;
        private Label lblNurseLevelIII;
        private jalmeDor.Base.Control.ctlRichTextBox txtICU;
        private Label lblUnit25;
        private Label lblICU;
        private Label lblUnit26;
        private jalmeDor.Base.Control.ctlRichTextBox txtSpecialNurse;
        private Label lblSpecialNurse;
        private GroupBox gpbLine3;
        private Label lblInsuranceDesp1;
        private Label lblTimesTitle;
        private Label lblTimesInHjalriria;
        private Label lblModeOfPaymentTitle;
        private jalmeDor.Base.Control.ctlRichTextBox txtInsuranceNum;
        private Label lblInuranceTitle;
        private Label lblProvince;
        private Label lblProvinceTitle;
        private Label lblPatientHistoryNO;
        private jalmeDor.Base.Control.ctlRichTextBox txtPatientHistoryNO;
        private DataGridTextBoxColumn dtcDept;
        private DataGrid dtgChangeDept2;
        private DataGridTableStyle dataGridTableStyle1;
        private DataGridTextBoxColumn dtcChangeDept;
        private jalmeDor.Base.Control.ctlRichTextBox txtDiagnosis;
        private GroupBox gpbQuality;
        private RadioButton rdbQuality2;
        private RadioButton rdbQuality1;
        private RadioButton rdbQuality3;
        private GroupBox gpbCorpseCheck;
        private GroupBox gpbBloodRh;
        private RadioButton rdbBloodRh_An;
        private RadioButton rdbBloodRh_Ka;
        private ContextMenu m_cmuRichTextBoxMenu;
        private MenuItem mniDoubleStrikeOutDelete;
        private Label lblInHjalririaDays;
        private Label lblInSickRoom;
        private Label lblOutSickRoom;
        private Label lblOutHjalririaSetion;
        private Label lblInHosptialSetion;

        private Label lblTimes;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Signature buttons. Each one, along with m_cmdSign, is passed to m_objSign in the
        /// constructor next to a text box at the same index. Adding a signer therefore means adding
        /// a button, a text box, a number and a flag at matching positions.
        /// </summary>
        private Button m_cmdDoctor;
        private Button m_cmdDirectorDt;
        private Button m_cmdIntern;
        private Button m_cmdDt;
        private Button m_cmdQCDt;
        private Button m_cmdSubDirectorDt;
        private Button m_cmdAttendInForAdvancesStudyDt;
        private Button m_cmdInHjalririaDt;
        private Button m_cmdCoder;
        private Button m_cmdQCNurse;
        private Button m_cmdRespNurse;
        private Label lblAccordBeforeOperationWithAfterTitle;
        private Label lblAccordInWithOutTitle;
        private Label lblAccordWithOutHjalriria;
        private Label lblAccordRadiateWithPathologyTitle;
        private Label lblAccordClinicWithPathologyTitle;
        private GroupBox m_grpAccordWithDiagnosisTitle;
        private Panel panel1;
        private DataGridTextBoxColumn dtcDiagnosis;
        private DataGridBoolColumn dtcHealOfMain;
        private DataGridBoolColumn dtcOnTheMendOfMain;
        private DataGridBoolColumn dtcNotCureOfMain;
        private DataGridBoolColumn dtcDieOfMain;
        private DataGridBoolColumn dtcNotDefineOfMain;
        private DataGridTextBoxColumn ICD10;
        private Panel panel2;
        private ImageList imageList1;
        /// <summary>
        /// Protected rather than private, so forms derived from this one can reach the province,
        /// city and county combo boxes directly.
        /// </summary>
        protected jalmeDor.Base.Control.ctlComboBox m_cboCounty;
        protected jalmeDor.Base.Control.ctlComboBox m_cboCity;
        protected jalmeDor.Base.Control.ctlComboBox m_cboProvince;
        private TabControl tabControl2;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage10;
        private Label m_lblOutHjalririaDate;
        /// <summary>
        /// Three-column list view whose headers are the m_clmFromDept, m_clmTransDate and
        /// m_clmToDept fields declared just below.
        /// </summary>
        private ListView m_lsvTransDept;
        private ColumnHeader m_clmFromDept;
        private ColumnHeader m_clmTransDate;
        private ColumnHeader m_clmToDept;
        /// <summary>
        /// Text boxes paired with the signature buttons; each sits at the same array index as its
        /// button in the constructor's binding call.
        /// </summary>
        private TextBox txtDoctor;
        private TextBox txtDt;
        private TextBox txtSubDirectorDt;
        private TextBox txtDirectorDt;
        private TextBox txtInHjalririaDt;
        private TextBox txtAttendInForAdvancesStudyDt;
        private TextBox txtCoder;
        private TextBox txtQCNurse;
        private TextBox txtIntern;
        private TextBox txtQCDt;
        private TextBox m_txtSign;
        private Button m_cmdSign;
        private DateTimePicker m_dtpBirthDate;
        private TextBox m_txtNationality;
        private TextBox m_txtCountry;
        private TextBox m_txtOfficePC;
        private TextBox m_txtOfficeAddress;
        private TextBox m_txtIDCard;
        private TextBox m_txtOfficePhone;
        private TextBox m_txtNation;
        private TextBox m_txtHomeAddress;
        private TextBox m_txtHomePC;
        private TextBox m_txtCompanyName;
        private Label label1;
        private Panel panel3;
        private TextBox m_txtContactManAddress;
        private TextBox m_txtContactManPhone;
        private TextBox m_txtRelation;
        private TextBox m_txtContactMan;
        private TextBox m_txtLinkManzipcode;
        private Label label2;
        private Label lblContactManAddressTitle;
        private Label lblContactManTitle;
        private Label lblRelationTitle;
        private Label lblContactManPhoneTitle;
        private Label label4;
        private TextBox txtDiagnosisICD10;
        private ComboBox m_cboMainInStateseq;
        private Label label5;
        private DataGrid dgDiagnosis3;
        private DataGridTableStyle dataGridTableStyle3;
        private DataGridTextBoxColumn m_dgtbOtherDia;
        private DataGridTextBoxColumn m_dgtbOtherDiaICD;
        private DataGridTextBoxColumn m_dtcOtherDiaResult;
        /// <summary>
        /// Created in the constructor and bound there to the twelve button and text-box pairs.
        /// </summary>
        private clsEmrSignToolCollection m_objSign;
        private DataGridTableStyle dataGridTableStyle5;
        private DataGridTextBoxColumn m_dtcOperationID;
        private DataGridTextBoxColumn m_dtcOperationLevel;
        private DataGridTextBoxColumn m_dtcOperationDate;
        private DataGridTextBoxColumn m_dtcOperationName;
        private DataGridTextBoxColumn m_dtcOperator;
        private DataGridTextBoxColumn m_dtcAssistant1;
        private DataGridTextBoxColumn m_dtcAssistant2;
        private DataGridTextBoxColumn m_dtcAnaesthesiaMode;
        private DataGridTextBoxColumn m_dtcCutLevel;
        private DataGridTextBoxColumn m_dtcAnaesthetist;
        private DataTable m_dtbInfectionDiagnosis;
        /// <summary>
        /// The ICD, operation, employee and anaesthesia lookups each have a DataTable field and a
        /// DataView field (m_dtbICD/m_dtvICD, m_dtbOp/m_dtvOp, m_dtbEmp/m_dtvEmp,
        /// m_dtbAna/m_dtvAna). A DataView filters and sorts over its table's rows without copying
        /// them.
        /// </summary>
        private DataView m_dtvICD;
        private DataView m_dtvOp;
        private DataView m_dtvEmp;
        private DataTable m_dtbICD;
        private DataTable m_dtbOp;
        private Label m_lblQueryTips;
        private Button m_cmdCommit;
        private DataTable m_dtbEmp;
        private DataTable m_dtbAna;
        private Panel panel4;
        private RadioButton rdbBloodRh_UnKnown;
        private Panel panel5;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private DataView m_dtvAna;
        private int isFirstCellChange = 0;
        private ComboBox m_cboModeOfPayment;
        private Button button1;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handlers can touch
        /// controls without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer m_timShowTips;
        private GroupBox m_grbSingleDiseaseType;
        private RadioButton m_rdbSingleDiseaseTypeN;
        private RadioButton m_rdbSingleDiseaseTypeY;
        private Label label6;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker dtpQCTime;
        private jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtOccupation;
        private ComboBox m_cboPatientSource;
        private Label label7;
        private Label label9;
        private Label label8;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtICDofSubsidiaryDiagnosis;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtSubsidiaryDiagnosis;
        private ComboBox m_cboSubInStateseq;
        private Label label10;
        private Label label11;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtICDofScacheSource;
        private DateTimePicker m_dtpCreateDate;
        private Label label12;
        private TextBox m_txtNowAddress;
        private TextBox m_txtTelNow;
        private TextBox m_txtNowPC;
        private Label lblNowPCTitle;
        private Label lblTelNow;
        private Label lblNowAddress;
        private jalmeDor.Base.Control.ctlRichTextBox txtHealthID;
        private Label lblHealthCard;
        private Label label13;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtICDofPathologicalDiagn;
        private bool m_blOpen = true;
        private RadioButton rdbBloodRh_No;
        private string m_strRegisterID = "";
        private Label lblInHjalririaWay;
        private ComboBox m_cboInHosWay;
        private Label label15;
        private TextBox m_txtBabyInHosWeight;
        private Label label16;
        private Label label14;
        private TextBox m_txtBabyBornWeight;
        private Label lblBabyBornWeight;
        private Label label17;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtPathologyDiagnosisID;
        private RadioButton m_rdbYes;
        private RadioButton m_rdbNo;
        private GroupBox gpbSensitive;
        private ToolTip toolTip1;
        private bool m_blnIsDateRight = true;
        private TextBox txtRespNurse;
        private Label label18;
        private jalmeDor.Base.Control.ctlRichTextBox txtSelfPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtNormalServPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtNormalOprationPay;
        private Label label20;
        private Label label19;
        private jalmeDor.Base.Control.ctlRichTextBox txtLinchuangzhenduan;
        private jalmeDor.Base.Control.ctlRichTextBox txtImageDiagPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtLabDiagPay;
        private Label label24;
        private jalmeDor.Base.Control.ctlRichTextBox txtPathologicalDiagPay;
        private Label label23;
        private Label label22;
        private Label label21;
        private jalmeDor.Base.Control.ctlRichTextBox txtPhysicalTherapyPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtNonSurgTreatPay;
        private Label label26;
        private Label label25;
        private jalmeDor.Base.Control.ctlRichTextBox txtSurgeonTreatPay;
        private Label label27;
        private jalmeDor.Base.Control.ctlRichTextBox txtAnesthesia;
        private Label label28;
        private jalmeDor.Base.Control.ctlRichTextBox txtClottingPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtGlobulinPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtAlbuminsProductPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtAntimicrobialDrugPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtMedicinePay;
        private jalmeDor.Base.Control.ctlRichTextBox txtRecoveredPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtProprietaryChiMediPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtSurgeonPay;
        private Label label32;
        private Label label34;
        private Label label30;
        private Label label29;
        private jalmeDor.Base.Control.ctlRichTextBox txtBloodPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtChineseMediPay;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label33;
        private Label label36;
        private Label label31;
        private jalmeDor.Base.Control.ctlRichTextBox txtZhongcaoyaoAmt;
        private Label label35;
        private jalmeDor.Base.Control.ctlRichTextBox txtCytokinesPay;
        private Label label40;
        private jalmeDor.Base.Control.ctlRichTextBox txtCheatDisposableMaterialPay;
        private jalmeDor.Base.Control.ctlRichTextBox txtCheckDisposableMaterialPay;
        private Label label42;
        private Label label41;
        private jalmeDor.Base.Control.ctlRichTextBox txtSurgeonDisposableMaterialPay;
        private Label label43;
        private jalmeDor.Base.Control.ctlRichTextBox txtOtherAmt2;
        private Label label44;
        private jalmeDor.Base.Control.ctlRichTextBox txtTotalAmt;
        private Label label46;
        private jalmeDor.Base.Control.ctlRichTextBox txtReceptHosName;
        private ComboBox m_cboOutHosWay;
        private Label label45;
        private Label label52;
        private Label label51;
        private jalmeDor.Base.Control.ctlRichTextBox txtInMin;
        private jalmeDor.Base.Control.ctlRichTextBox txtInHour;
        private Label label50;
        private jalmeDor.Base.Control.ctlRichTextBox txtInDay;
        private Label label49;
        private Label label48;
        private jalmeDor.Base.Control.ctlRichTextBox txtInAgain;
        private GroupBox groupBox1;
        private RadioButton m_rdbIn31Yes;
        private RadioButton m_rdbIn31No;
        private Label label47;
        private Label label56;
        private Label label53;
        private Label label54;
        private jalmeDor.Base.Control.ctlRichTextBox txtOutMin;
        private jalmeDor.Base.Control.ctlRichTextBox txtOutHour;
        private Label label55;
        private jalmeDor.Base.Control.ctlRichTextBox txtOutDay;
        private Label label58;
        private jalmeDor.Base.Control.ctlRichTextBox txtCpICD10;
        private jalmeDor.Base.Control.ctlRichTextBox txtCpName;
        private Label label57;
        private ComboBox m_cbxCp;
        private Label label59;
        private ComboBox m_cboSubsidiaryDiagnosisSEQ;
        private ComboBox m_cboMainSeq;
        private Label label60;
        private Label label61;
        private ComboBox m_cboRelation;
        private Label label62;
        private DateTimePicker m_dtmAdmissionDiagnosis;
        private CheckBox rdbCorpseCheckNO;
        private CheckBox rdbCorpseCheckYes;
        private string m_strCurrentOpenDate = "";
        private ComboBox txtAccordRadiateWithPathology;
        private ComboBox txtAccordClinicWithPathology;
        private ComboBox txtAccordBeforeOperationWithAfter;
        private ComboBox txtAccordInWithOut;
        private ComboBox txtAccordWithOutHjalriria;
        private ComboBox m_CboMarried;
        /// <summary>
        /// Filled once in the constructor, straight from the out argument of
        /// m_lngGetRelationPayTypeList. The constructor does not branch on that call's long return
        /// value.
        /// </summary>
        private DataTable m_dtbPayTypeRelation;
        // Transfer Data
        private clsOperationRecordDoctorShareDomain m_objShareDomain;
        /// <summary>
        /// Domain object for this form. It is created before the two constructor steps that read
        /// through it: the pay-type lookup and m_mthInitOccupation.
        /// </summary>
        private clsInHjalririaMainRecordDomain_sz m_objDomain;
        /// <summary>
        /// Created once in the constructor and never replaced there.
        /// </summary>
        private clsInHjalririaMainRecord_Collection m_objCollection;
        /// <summary>
        /// Starts false and is reset to false explicitly in the constructor, although false is
        /// already the default for a bool field.
        /// </summary>
        private bool m_bolIfHasSave;
        private string m_strOpenDate;
        private double dblNonSurgTreatPay;
        private double dblSutrrgeonTreatPay;
        private double dblMedicinePay;
        private System.Data.DataTable m_dtbOtherDiagnosis;
        private System.Data.DataTable m_dtbOperationDetail;
        private jalmeDor.Base.Control.ctlRichTextBox m_RtbCurrentTextBox;
        private clsGridListView m_objGridListView0;
        private clsGridListView m_objGridListView1;
        private clsGridListView m_objGridListView2;
        private clsGridListView m_objGridListView3;
        private clsGridListView m_objGridListView4;
        /// <summary>
        /// Untyped Hashtable, so keys and values come back as object and need casts when read.
        /// </summary>
        private Hashtable m_hasAanaesthesiaMode;
        /// <summary>
        /// Steps run in a fixed order: controls first, then the domain object, then the read-only
        /// lock, then signature binding and lookups. The form therefore starts locked, with its
        /// dictionary data loaded after the lock is applied.
        /// </summary>
        public frmInHjalririaMainRecord_sz()
        {
            // Must come first, because it creates every control field that the following calls
            // read or pass along.
            InitializeComponent();
            //  Set form type
            this.intFormType = 1;

            // Walks the control tree starting from the form itself, so it only reaches controls
            // that already exist at this point.
            this.m_mthSetRichTextBoxAttribInControl(this);
            m_objDomain = new clsInHjalririaMainRecordDomain_sz();
            this.m_mthInitDataTable();
            // Start state before any record is loaded: the open date is null and the save flag is
            // false.
            m_strOpenDate = null;
            m_bolIfHasSave = false;
            m_objCollection = new clsInHjalririaMainRecord_Collection();

            //  Initial form
            this.m_mthSetControlReadOnly(this, true);
            this.m_objSign = new clsEmrSignToolCollection();
            // The four arrays line up by position, so the i-th button, text box, number and flag
            // belong together. For example, index 4 pairs m_cmdSign with m_txtSign, number 1 and
            // the only true flag. Index 1 (m_cmdQCNurse/txtQCNurse) and index 9
            // (m_cmdRespNurse/txtRespNurse) are the two entries with number 2. Each array is
            // declared with size 12, and the compiler checks that the initializer count matches,
            // so a thirteenth signer also means changing the size.
            this.m_objSign.m_mthBindEmployeeSign
                (
                new System.Windows.Forms.Control[] 
                {
                    m_cmdAttendInForAdvancesStudyDt,m_cmdQCNurse,m_cmdCoder,m_cmdDoctor,m_cmdSign,m_cmdDirectorDt,m_cmdSubDirectorDt,m_cmdQCDt,m_cmdDt,m_cmdRespNurse,m_cmdInHjalririaDt,m_cmdIntern
                }
                ,
                new System.Windows.Forms.Control[]
                {
                    this.txtAttendInForAdvancesStudyDt,txtQCNurse,txtCoder,txtDoctor,m_txtSign,txtDirectorDt,txtSubDirectorDt,txtQCDt,txtDt,txtRespNurse,txtInHjalririaDt,txtIntern
                },
                new Int32[12] { 1, 2, 1, 1, 1, 1, 1, 1, 1, 2, 1, 1 },
                new Boolean[12] { false, false, false, false, true, false, false, false, false, false, false, false }
                );
            m_objShareDomain = new clsOperationRecordDoctorShareDomain();
            // Has to run after m_objDomain is created; the table arrives through the out argument
            // directly into the field.
            this.m_objDomain.m_lngGetRelationPayTypeList(out m_dtbPayTypeRelation);
            // Also reads through m_objDomain, so it must stay after the domain object is created.
            this.m_mthInitOccupation();
            // Visibility is decided once, at construction, from the logged-in employee's role. The
            // commit button is hidden for anyone who does not hold the role named in this call.
            this.m_cmdCommit.Visible = clsEmrPublicMethod.s_blnCheckLoginEmpRole("病案室");
        }

        /// <summary>
        /// Fetches the occupation dictionary through m_objDomain and hands the resulting table to
        /// m_txtOccupation as its item source. The initial null in dtbResult is always overwritten,
        /// because the callee must assign an out argument.
        /// </summary>
        private void m_mthInitOccupation()
        {
            DataTable dtbResult = null;
            this.m_objDomain.m_lngGetOccupationDict(out dtbResult);
            this.m_txtOccupation.m_mthBindingSource_Defined(dtbResult);
        }

        #region 重写方法

        /// <summary>
        /// Fixed approval type reported to the base form; every instance of this form returns
        /// InhjalririaMainRecord.
        /// </summary>
        protected override enmApproveType m_EnmAppType
        {
            get { return enmApproveType.InhjalririaMainRecord; }
        }

        /// <summary>
        /// Always returns the empty string, so this form never supplies a recorder ID to the base
        /// form.
        /// </summary>
        protected override string m_StrRecorder_ID
        {
            get { return ""; }
        }


        /// <summary>
        /// Starts false; the constructor does not set it.
        /// </summary>
        private bool m_blnIsCommit = false;

        #endregion

        /// <summary>
        /// Standard dispose pattern: the component container is disposed only on an explicit
        /// Dispose (disposing true), while the base form's cleanup runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the form created no component container, which is why it
            // is checked before disposing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Integer that defaults to 0 until other code assigns a row index to it.
        /// </summary>
        private int intErrorRow;

        private System.Drawing.Printing.PrintDocument m_pdcPrintDocument;

        private Type objType;
        //获取打印插件的实例
        protected object m_objPrintTool = null;

        //获取方法
        protected System.Reflection.MethodInfo m_objMi = null;
        //记录是否是第一次打印
        private bool m_blnHasInitPrintTool = false;

        private clsTrackRecordContent m_objCurrentRecordContent;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtFocusedRichTextBox;

        private clsInHjalririaMainTransDeptInstance objTransDeptInstance;
        private DataRow drCurrent1;
        /// <summary>
        /// Starts true, unlike the save, commit and print-tool flags, which all start false.
        /// </summary>
        private bool m_bolIfChange = true;

        /// <summary>
        /// arrlText and arrlDg are untyped ArrayLists, so items come back as object and need a cast
        /// when read.
        /// </summary>
        private ArrayList arrlText;
        private ArrayList arrlDg;

        /// <summary>
        /// strControl and strMethod both start as empty strings rather than null, so comparisons
        /// and concatenation with them need no null check.
        /// </summary>
        private string strControl = string.Empty;

        private string strMethod = "";

    }
}
