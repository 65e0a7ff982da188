/*
 * Declares the instance fields of a partial Windows Forms class that derives from frmHRPBaseForm
 * and implements PublicFunction. The fields hold the form's controls: text boxes, rich text boxes,
 * combo boxes, radio-button groups, DataGrids with table and column styles, a list view, tab
 * pages, a timer and a tooltip. They also hold DataTable and DataView lookup data, grid-list
 * helpers, a hashtable, and a print document with a reflection handle. Seven fields carry
 * initializers, and only the two ArrayLists get a value other than their type's default. Every
 * other field starts as null, false or 0 until some code assigns it. m_blSaved is the only public
 * field, and three combo boxes plus m_objPrintTool and m_objMi are protected, so derived classes
 * can reach them.
 */
using System.Windows.Forms;
using System.Collections;
using jalmeDor;
using System.Data;
using System.Reflection;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Signature.Gui;
using System.Data.SqlClient;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.Control;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 入院记录
    /// </summary>
    public partial class frmInHjalririaMainRecord_cydavan : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
    {
        #region "Member Variables"
        /// <summary>
        /// Starts false, and as the only public field it can be read or changed by any holder of
        /// the form. It is separate from the private m_bolIfHasSave, so setting one never changes
        /// the other.
        /// </summary>
        public bool m_blSaved = false;
        private System.Windows.Forms.TextBox txtZDNR;                                             //入院记录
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
        /// DataGrid is the older WinForms grid, and its columns are described through
        /// DataGridTableStyle objects rather than on the grid itself.
        /// </summary>
        private System.Windows.Forms.DataGrid dtgOperation;
        private System.Windows.Forms.Label lblHomePlaceTitle;
        private System.Windows.Forms.Label lblOutHjalririaDateTitle;
        private System.Windows.Forms.Label lblInSickRoomTitle;
        private System.Windows.Forms.Label lblInHjalririaDaysTitle;
        private System.Windows.Forms.Label lblOutSickRoomTitle;
        private System.Windows.Forms.Label lblOutHjalririaSetionTitle;
        private System.Windows.Forms.Label lblDays;
        private jalmeDor.Base.Control.ctlRichTextBox txtMainDiagnosis;           //既往室院病史
        private System.Windows.Forms.Label lblConditionTitle;
        private jalmeDor.Base.Control.ctlRichTextBox txtICD_10OfMain;
        private System.Windows.Forms.GroupBox gpbLine3;
        private System.Windows.Forms.Label lblInsuranceDesp1;
        private System.Windows.Forms.Label lblTimesTitle;
        private System.Windows.Forms.Label lblTimesInHjalriria;
        private System.Windows.Forms.Label lblModeOfPaymentTitle;
        private jalmeDor.Base.Control.ctlRichTextBox txtInsuranceNum;              //医保型
        private System.Windows.Forms.Label lblInuranceTitle;
        private System.Windows.Forms.Label lblProvince;
        private System.Windows.Forms.Label lblProvinceTitle;
        private System.Windows.Forms.Label lblPatientHistoryNO;
        private jalmeDor.Base.Control.ctlRichTextBox txtPatientHistoryNO;
        /// <summary>
        /// A DataGridTextBoxColumn appears only after it is added to a table style's
        /// GridColumnStyles. That style's MappingName must match the bound table, and the column's
        /// MappingName must match a column of that table, or the column is not shown.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn dtcDept;
        private System.Windows.Forms.DataGrid dtgChangeDept2;
        /// <summary>
        /// Table style for the department-change grids; its MappingName decides which bound table
        /// it applies to, and a mismatch makes the grid fall back to default columns.
        /// </summary>
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn dtcChangeDept;
        private jalmeDor.Base.Control.ctlRichTextBox txtDiagnosis;                   //初步诊断(入院时的诊断:西医)
        private System.Windows.Forms.ContextMenu m_cmuRichTextBoxMenu;
        /// <summary>
        /// 删除划线
        /// </summary>
        private System.Windows.Forms.MenuItem mniDoubleStrikeOutDelete;
        private System.Windows.Forms.Label lblInHjalririaDays;
        private System.Windows.Forms.Label lblInSickRoom;
        private System.Windows.Forms.Label lblOutSickRoom;
        private System.Windows.Forms.Label lblOutHjalririaSetion;
        private System.Windows.Forms.Label lblInHosptialSetion;
        private System.Windows.Forms.Label lblTimes;
        /// <summary>
        /// Container for designer components; anything added to it is disposed when the container
        /// itself is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_cmdDoctor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridTextBoxColumn dtcDiagnosis;
        /// <summary>
        /// DataGridBoolColumn draws one check box per row and binds to a boolean column; the four
        /// check-box columns below declare the same kind of column.
        /// </summary>
        private System.Windows.Forms.DataGridBoolColumn dtcHealOfMain;
        private System.Windows.Forms.DataGridBoolColumn dtcOnTheMendOfMain;
        private System.Windows.Forms.DataGridBoolColumn dtcNotCureOfMain;
        private System.Windows.Forms.DataGridBoolColumn dtcDieOfMain;
        private System.Windows.Forms.DataGridBoolColumn dtcNotDefineOfMain;
        private System.Windows.Forms.DataGridTextBoxColumn ICD10;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Protected rather than private, so a derived form can fill or read the county, city and
        /// province lists directly.
        /// </summary>
        protected jalmeDor.Base.Control.ctlComboBox m_cboCounty;
        protected jalmeDor.Base.Control.ctlComboBox m_cboCity;
        protected jalmeDor.Base.Control.ctlComboBox m_cboProvince;
        /// <summary>
        /// Pages show only after they are added to the control's TabPages collection, and their
        /// order in that collection sets the tab order on screen.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Label m_lblOutHjalririaDate;
        /// <summary>
        /// The three column headers below take effect only once added to the list view's Columns
        /// collection with the view set to Details.
        /// </summary>
        private System.Windows.Forms.ListView m_lsvTransDept;
        private System.Windows.Forms.ColumnHeader m_clmFromDept;
        private System.Windows.Forms.ColumnHeader m_clmTransDate;
        private System.Windows.Forms.ColumnHeader m_clmToDept;
        /// <summary>
        /// 医师签名
        /// </summary>
        private System.Windows.Forms.TextBox txtDoctor;
        /// <summary>
        /// 其它后面
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dgtbOtherDia;
        /// <summary>
        /// 其它诊断ICD编码
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dgtbOtherDiaICD;
        /// <summary>
        /// 转归情况
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOtherDiaResult;
        /// <summary>
        /// DateTimePicker.Value is a non-nullable DateTime, so an empty birth date cannot be shown
        /// through the value alone.
        /// </summary>
        private System.Windows.Forms.DateTimePicker m_dtpBirthDate;
        /// <summary>
        /// Separate table style from dataGridTableStyle3z; each one applies only to the table whose
        /// name matches its MappingName.
        /// </summary>
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle3;
        /// <summary>
        /// 中医 入院情况
        /// </summary>
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle3z;
        private System.Windows.Forms.TextBox m_txtNationality;                   //国籍
        private System.Windows.Forms.TextBox m_txtCountry;
        private System.Windows.Forms.TextBox m_txtOfficePC;
        private System.Windows.Forms.TextBox m_txtOfficeAddress;
        private System.Windows.Forms.TextBox m_txtIDCard;
        private System.Windows.Forms.TextBox m_txtOfficePhone;
        private System.Windows.Forms.TextBox m_txtNation;                          //民族
        private System.Windows.Forms.TextBox m_txtMarried;                       //婚姻
        private System.Windows.Forms.TextBox m_txtHomeAddress;
        private System.Windows.Forms.TextBox m_txtHomePC;
        private System.Windows.Forms.TextBox m_txtCompanyName;                  //工作单位
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox m_txtContactManAddress;              //户口所在地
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
        /// 一般情况
        /// </summary>
        private System.Windows.Forms.ComboBox m_cboMainInStateseq;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Grid for other diagnoses; dgDiagnosis3zhongyi further down is a second grid of the same
        /// kind, and the two hold their rows independently.
        /// </summary>
        private System.Windows.Forms.DataGrid dgDiagnosis3;                     //其他诊断
        private System.Windows.Forms.DataGridTextBoxColumn m_dgtbOtherDiaz;
        private System.Windows.Forms.DataGridTextBoxColumn m_dgtbOtherDiaICDz;
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOtherDiaResultz;
        /// <summary>
        /// Collection of signature tools from the signature GUI namespace; it starts null until
        /// assigned.
        /// </summary>
        private jalmeDor.Emr.Signature.Gui.clsEmrSignToolCollection m_objSign;
        private DataGridTableStyle dataGridTableStyle5;
        /// <summary>
        /// 手術記錄標識
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOperationID;
        /// <summary>
        /// 手術級別
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOperationLevel;
        /// <summary>
        /// 手術日期
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOperationDate;
        /// <summary>
        /// 手術名稱（第一次）申请者
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOperationName;
        /// <summary>
        /// 手術者操作者
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcOperator;
        /// <summary>
        /// 一助
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcAssistant1;
        /// <summary>
        /// 二助
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcAssistant2;
        /// <summary>
        /// 麻醉方式
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcAnaesthesiaMode;
        /// <summary>
        /// 切口愈合等级
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcCutLevel;
        /// <summary>
        /// 麻醉师
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn m_dtcAnaesthetist;

        /// <summary>
        /// 感染疾病
        /// </summary>
        private System.Data.DataTable m_dtbInfectionDiagnosis;       

        /// <summary>
        /// ICD视图
        /// </summary>
        private System.Data.DataView m_dtvICD;
        /// <summary>
        /// 手术视图
        /// </summary>
        private System.Data.DataView m_dtvOp;
        /// <summary>
        /// 员工视图
        /// </summary>
        private System.Data.DataView m_dtvEmp;
        /// <summary>
        /// Each lookup DataTable here is paired with a DataView of the same topic (ICD, operation,
        /// employee, anaesthesia). A DataView filters and sorts its table without copying rows, so
        /// changing a view's RowFilter leaves the table's row count unchanged.
        /// </summary>
        private System.Data.DataTable m_dtbICD;             //ICD编码
        private System.Data.DataTable m_dtbOp;              //手术编码
        private System.Windows.Forms.Label m_lblQueryTips;
        /// <summary>
        /// 提交
        /// </summary>
        private System.Windows.Forms.Button m_cmdCommit;
        /// <summary>
        /// Paired with m_dtvEmp; edits made through a DataRowView of that view write straight into
        /// this table's rows.
        /// </summary>
        private System.Data.DataTable m_dtbEmp;             //操作医师
        private System.Data.DataTable m_dtbAna;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        /// <summary>
        /// View over m_dtbAna; like the other views, it is null until built and it reflects later
        /// changes to its table's rows.
        /// </summary>
        private System.Data.DataView m_dtvAna;
        /// <summary>
        /// Declared as an int rather than a bool, so it can hold more than two states. It starts at
        /// 0, the same value an unassigned int field would have.
        /// </summary>
        private int isFirstCellChange = 0;
        private jalmeDor.Base.Control.ctlRichTextBox txtSensitive;
        private System.Windows.Forms.ComboBox m_cboModeOfPayment;
        private Button button1;
        /// <summary>
        /// Resolves to System.Windows.Forms.Timer, because neither System.Timers nor
        /// System.Threading is imported. Its Tick runs on the UI thread, so a handler may touch
        /// controls without Invoke, and it raises no Tick until started or enabled.
        /// </summary>
        private Timer m_timShowTips;

        /// <summary>
        /// 职业
        /// </summary>
        private ctlTextBoxItemSelected m_txtOccupation;
        /// <summary>
        /// 患者来源
        /// </summary>
        private ComboBox m_cboPatientSource;
        /// <summary>
        /// 支付方式
        /// </summary>
        private Label label7;
        /// <summary>
        /// 患者来源
        /// </summary>
        private Label label9;
        /// <summary>
        /// 职业
        /// </summary>
        private Label label8;
        /// <summary>
        /// 出院诊断标准疾病编码
        /// </summary>
        private ctlRichTextBox m_txtICDofSubsidiaryDiagnosis;
        /// <summary>
        /// 其他诊断
        /// </summary>
        private ctlRichTextBox m_txtSubsidiaryDiagnosis;
        /// <summary>
        /// 联系人关系
        /// </summary>
        private Label label10;
        /// <summary>
        /// 现住址
        /// </summary>
        private TextBox m_txtNowAddress;
        private TextBox m_txtTelNow;
        private TextBox m_txtNowPC;
        private Label lblNowPCTitle;
        private Label lblTelNow;
        private Label lblNowAddress;
        private ctlRichTextBox txtHealthID;
        private Label lblHealthCard;
        private Label lblInHjalririaWay;
        private ComboBox m_cboInHosWay;
        private Label label15;
        private TextBox m_txtBabyInHosWeight;
        private Label label16;
        private Label label14;
        private TextBox m_txtBabyBornWeight;
        private Label lblBabyBornWeight;
        /// <summary>
        /// Tooltip component; text reaches a control only through SetToolTip, and one ToolTip can
        /// serve many controls.
        /// </summary>
        private ToolTip toolTip1;
        private Label label18;
        private Label label46;
        private ctlRichTextBox txtReceptHosName;
        private ComboBox m_cboOutHosWay;
        private Label label45;
        private ComboBox m_cboZYZZOutSeq;
        private ComboBox m_cboMainSeq;
        private Label label60;
        private Label label61;
        private Label label4;
        /// <summary>
        /// 中医
        /// </summary>
        private TextBox txtDiagnosisICD10ZY;
        private Label label64;
        private Label label65;
        /// <summary>
        /// 中医
        /// </summary>
        private ctlRichTextBox txtDiagnosisZhongYi;
        private Label label66;
        private Panel panel8;
        private RadioButton rdbZHONGYI;
        private RadioButton rdbMZYI;
        private RadioButton rdbZHONGXI;
        private RadioButton rdbXIYI;
        private Label label62;
        private Label label63;
        /// <summary>
        /// 辨证施护
        /// </summary>
        private Panel panel48;
        private RadioButton rdbBZSHNO;
        private RadioButton rdbBZSHYES;
        private Label label68;
        /// <summary>
        /// 治疗情况--中醫技術
        /// </summary>
        private Panel panel47;
        private RadioButton rdbNoUseZYTech;
        private RadioButton rdbUseZYTech;
        private Label label69;
        /// <summary>
        /// 治疗情况--中醫器械
        /// </summary>
        private Panel panel46;
        private RadioButton rdbNoUseZYDevice;
        private RadioButton rdbUseZYDevice;
        private Label label70;
        /// <summary>
        /// 治疗情况--中药
        /// </summary>
        private Panel panel45;
        private RadioButton rdbNoUseZY;
        private RadioButton rdbUseZY;
        private Label label67;
        /// <summary>
        /// 转归情况--临床路径
        /// </summary>
        private Panel panel44;
        private RadioButton rdbLCNo;
        private RadioButton rdbLCXY;
        private RadioButton rdbLCZY;
        private Label label71;
        private ComboBox m_cboZYZBOutSeq;
        /// <summary>
        /// 中医诊断
        /// </summary>
        private Label label77;
        private ctlRichTextBox txtMainDiagnosiszhongyi;
        /// <summary>
        /// 诊治经过 - 中医症状
        /// </summary>
        private Label label75;
        private ctlRichTextBox txtICD_10OfMainzhongyi;
        private ComboBox m_cboMainSeqZYIn;
        private Label label76;
        /// <summary>
        /// 诊治经过 - 西医症状
        /// </summary>
        private Label label74;
        private ctlRichTextBox txtzhuzhengICD;
        private ComboBox m_cboMainSeqZYZZIn;
        private ctlRichTextBox txtzhuzheng;
        private Label label73;
        private Label label72;
        private Label label48;
        private ctlRichTextBox txtInAgain;
        private GroupBox groupBox1;
        private RadioButton m_rdbIn31Yes;
        private RadioButton m_rdbIn31No;
        private Label label47;
        /// <summary>
        /// 住院目的
        /// </summary>
        private GroupBox gpbSensitive;
        private RadioButton m_rdbYes;
        private RadioButton m_rdbNo;
        private Label label17;
        /// <summary>
        /// 病理诊断
        /// </summary>
        private ctlRichTextBox m_txtPathologyDiagnosisID;
        /// <summary>
        /// 病理诊断编码
        /// </summary>
        private Label label13;
        /// <summary>
        /// 疾病转归情况编码
        /// </summary>
        private ctlRichTextBox m_txtICDofPathologicalDiagn;
        private Label label11;
        /// <summary>
        /// 入院时情况编码
        /// </summary>
        private ctlRichTextBox m_txtICDofScacheSource;
        private Label lblPathologyDiagnosisTitle;
        private ctlRichTextBox txtPathologyDiagnosis;

        private ctlRichTextBox txtScacheSource;
        private Label lblScacheSourceTitle;

        private Label lblSensitivetitle;
        /// <summary>
        /// 出院诊断标准疾病编码
        /// </summary>
        private Label label56;
        /// <summary>
        /// 其他诊断
        /// </summary>
        private Label label53;
        /// <summary>
        /// 出院医嘱
        /// </summary>
        private Label label54;

        /// <summary>
        /// The admission and discharge day, hour and minute fields below are six separate rich text
        /// boxes. Their values arrive as text, and any numeric use needs parsing that copes with
        /// blank input.
        /// </summary>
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
        /// <summary>
        /// 质量控制护士
        /// </summary>
        private TextBox txtRespNurse;//质量控制护士
        private Button m_cmdRespNurse;
        /// <summary>
        /// 质控日期
        /// </summary>
        private ctlMaskedDateTimePicker dtpQCTime;
        private TextBox txtAttendInForAdvancesStudyDt;
        private Button m_cmdAttendInForAdvancesStudyDt;
        private TextBox txtCoder;
        private TextBox txtInHjalririaDt;
        /// <summary>
        /// 质量监控评估护士
        /// </summary>
        private TextBox txtQCNurse;
        private TextBox txtIntern;//住院医师
        private TextBox txtDt;
        private TextBox txtQCDt;
        private TextBox txtSubDirectorDt;
        private TextBox txtDirectorDt;
        /// <summary>
        /// 总体评价
        /// </summary>
        private GroupBox gpbQuality;
        /// <summary>
        /// Radio buttons that share a parent container are mutually exclusive. Which of these three
        /// exclude each other therefore depends on the container each is added to, not on this
        /// declaration.
        /// </summary>
        private RadioButton rdbQuality3;
        private RadioButton rdbQuality2;
        private RadioButton rdbQuality1;
        /// <summary>
        /// 质量是否达到医疗质量基本标准
        /// </summary>
        private Label lblQualityTitle;
        private Label lblQCDateTitle;
        private Button m_cmdQCNurse;
        private Button m_cmdQCDt;
        private Button m_cmdCoder;
        private Button m_cmdIntern;
        private Button m_cmdInHjalririaDt;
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
        private Label lblSalveTitle;
        private Button m_cmdSubDirectorDt;
        private ctlRichTextBox txtSalveTimes;
        private Label lblTims2;
        private Button m_cmdDirectorDt;
        private Label lblSuccessTitle;
        private Label lblTimes3;
        private ctlRichTextBox txtSalveSuccess;

        /// <summary>
        /// Plain ComboBox: its SelectedIndex is -1 while nothing is selected, so reading
        /// SelectedItem then yields null.
        /// </summary>
        private ComboBox m_cbxCp;
        /// <summary>
        /// 病种名称
        /// </summary>
        private Label label59;
        /// <summary>
        /// 病种编码
        /// </summary>
        private Label label58;
        private ctlRichTextBox txtCpICD10;
        private ctlRichTextBox txtCpName;
        /// <summary>
        /// 建立病种
        /// </summary>
        private Label label57;
        private DateTimePicker m_dtpCreateDate;
        private Label label12;

        /// <summary>
        /// 是否同品种
        /// </summary>
        private GroupBox m_grbSingleDiseaseType;
        private RadioButton m_rdbSingleDiseaseTypeN;
        private RadioButton m_rdbSingleDiseaseTypeY;
        /// <summary>
        /// Sign text box and its button; like every other control field here, both are null until
        /// created and assigned.
        /// </summary>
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
        private GroupBox gpbBloodRh;
        private RadioButton rdbBloodRh_No;
        private RadioButton rdbBloodRh_UnKnown;
        private RadioButton rdbBloodRh_An;
        private RadioButton rdbBloodRh_Ka;
        private Label lblBloodRh;
        private Label lblBloodType;
        private Label lblBloodTypeDesp;
        /// <summary>
        /// 其他
        /// </summary>
        private ctlRichTextBox txtZYOther;
        private Label label113;
        /// <summary>
        /// 中药饮片
        /// </summary>
        private ctlRichTextBox txtZYZLamt;
        private Label label92;
        /// <summary>
        /// 辨证论治
        /// </summary>
        private ctlRichTextBox txtZYBZLZHZamt;
        private Label label89;
        /// <summary>
        /// 辨证论治
        /// </summary>
        private ctlRichTextBox txtZYBZLAmt;
        private Label label88;
        /// <summary>
        /// 3：医用机材费
        /// </summary>
        private ctlRichTextBox txtOtherAmt2;
        /// <summary>
        /// 58：外科一次性卫生材料费
        /// </summary>
        private Label label19;
        private ctlRichTextBox txtSurgeonDisposableMaterialPay;
        private Label label20;
        /// <summary>
        /// 25：中草药费
        /// </summary>
        private ctlRichTextBox txtZhongcaoyaoAmt;
        /// <summary>
        /// 57：诊疗一次性卫生材料费
        /// </summary>
        private ctlRichTextBox txtCheatDisposableMaterialPay;
        /// <summary>
        /// 56：检查用一次性医用材料费
        /// </summary>
        private ctlRichTextBox txtCheckDisposableMaterialPay;
        /// <summary>
        /// 38：细胞因子费
        /// </summary>
        private ctlRichTextBox txtCytokinesPay;
        /// <summary>
        /// 35：凝血因子费
        /// </summary>
        private ctlRichTextBox txtClottingPay;
        /// <summary>
        /// 37：球蛋白类制剂费
        /// </summary>
        private ctlRichTextBox txtGlobulinPay;
        /// <summary>
        /// 36：白蛋白类制品费
        /// </summary>
        private ctlRichTextBox txtAlbuminsProductPay;
        /// <summary>
        /// 22：抗菌药物费
        /// </summary>
        private ctlRichTextBox txtAntimicrobialDrugPay;
        /// <summary>
        /// 21：西药费
        /// </summary>
        private ctlRichTextBox txtMedicinePay;
        private ctlRichTextBox txtZYZJ;
        /// <summary>
        /// 27：中成药费
        /// </summary>
        private ctlRichTextBox txtProprietaryChiMediPay;
        private Label label21;
        private Label label99;
        /// <summary>
        /// 13：床位费
        /// </summary>
        private Label label22;
        /// <summary>
        /// 8：会诊费
        /// </summary>
        private Label label78;
        /// <summary>
        /// 10：护理费
        /// </summary>
        private Label label79;
        /// <summary>
        /// 11：麻醉费
        /// </summary>
        private Label label80;
        /// <summary>
        /// 34：输血费
        /// </summary>
        private ctlRichTextBox txtBloodPay;
        /// <summary>
        /// 32：病理诊断费
        /// </summary>
        private Label label81;
        /// <summary>
        /// 55：检查治疗费
        /// </summary>
        private Label label82;
        private ctlRichTextBox txtPathologicalDiagPay;
        /// <summary>
        /// 54：手术费
        /// </summary>
        private Label label83;
        /// <summary>
        /// 39：临床物理治疗费
        /// </summary>
        private Label label84;
        /// <summary>
        /// 12：手术费
        /// </summary>
        private Label label85;
        /// <summary>
        /// 79：临床诊断项目费
        /// </summary>
        private Label label86;
        /// <summary>
        /// 31：放射费
        /// </summary>
        private Label label87;
        private ctlRichTextBox txtLinchuangzhenduan;
        private ctlRichTextBox txtImageDiagPay;
        private ctlRichTextBox txtRecoveredPay;
        /// <summary>
        /// 医疗服务项目－手术费 同level5
        /// </summary>
        private ctlRichTextBox txtSurgeonPay;
        private ctlRichTextBox txtAnesthesia;
        private ctlRichTextBox txtSurgeonTreatPay;
        private ctlRichTextBox txtLabDiagPay;
        /// <summary>
        /// 医用材料费
        /// </summary>
        private Label label23;
        /// <summary>
        /// 综合医疗服务类
        /// </summary>
        private Label label24;
        /// <summary>
        /// 中医
        /// </summary>
        private Label label25;
        /// <summary>
        /// 医技诊断类
        /// </summary>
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
        /// <summary>
        /// 40：中医特殊治疗费
        /// </summary>
        private Label label98;
        /// <summary>
        /// 52：中医肛肠治疗费
        /// </summary>
        private Label label97;
        /// <summary>
        /// 49：中医糖尿病治疗费
        /// </summary>
        private Label label96;
        /// <summary>
        /// 46：中医特殊治疗费
        /// </summary>
        private Label label94;
        /// <summary>
        /// 50：中医诊断费
        /// </summary>
        private Label label95;
        /// <summary>
        /// 47：中医骨伤治疗费
        /// </summary>
        private Label label93;
        /// <summary>
        /// 24：取暖费
        /// </summary>
        private Label label27;
        /// <summary>
        /// 44：中医肛肠治疗费
        /// </summary>
        private Label label91;
        /// <summary>
        /// 41：中医护理费
        /// </summary>
        private Label label28;
        /// <summary>
        /// 42：中医外治费
        /// </summary>
        private Label label90;
        private Label label43;
        private Label label29;
        private ctlRichTextBox txtSelfPay;
        private ctlRichTextBox txtNormalServPay;
        private ctlRichTextBox txtNormalOprationPay;
        /// <summary>
        /// 一般医疗服务类
        /// </summary>
        private Label label30;
        /// <summary>
        /// 手术治疗费
        /// </summary>
        private Label label31;
        /// <summary>
        /// 合计
        /// </summary>
        private ctlRichTextBox txtTotalAmt;
        private ctlRichTextBox txtPhysicalTherapyPay;
        private ctlRichTextBox txtNonSurgTreatPay;
        private ctlRichTextBox txtOtherAmt1;
        /// <summary>
        /// 非手术治疗费
        /// </summary>
        private Label label32;
        /// <summary>
        /// 其他费用
        /// </summary>
        private Label label33;
        /// <summary>
        /// 合计
        /// </summary>
        private Label lblTotalAmt;
        /// <summary>
        /// 其他费
        /// </summary>
        private Label lblOtherAmt1;
        private ctlRichTextBox txtNurseAmt;
        /// <summary>
        /// 自费费用
        /// </summary>
        private Label lblSelfPay;
        private Label lblNurseAmt;
        private DataGrid dgDiagnosis3zhongyi;
        /// <summary>
        /// 付款方式字典表
        /// </summary>
        private System.Data.DataTable m_dtbPayTypeRelation;

        /*界面功能共享域*/
        private jalmeDor.Emr.Base.Gui.clsOperationRecordDoctorShareDomain m_objShareDomain;
        /// <summary>
        /// Domain object for this record type, separate from the share-domain object above; both
        /// stay null until assigned.
        /// </summary>
        private clsInHjalririaMainRecordDomain_cydavan m_objDomain;

        /// <summary>
        /// Record collection object, null until assigned, so code reading it before assignment gets
        /// a NullReferenceException.
        /// </summary>
        private clsInHjalririaMainRecord_Collection m_objCollection;
        /// <summary>
        /// Private save flag with default false, independent of the public m_blSaved.
        /// </summary>
        private bool m_bolIfHasSave;
       
        /// <summary>
        /// Holds a date as a string, not a DateTime, so comparing or sorting it needs parsing; it
        /// is null until set.
        /// </summary>
        private string m_strOpenDate;
        /// <summary>
        /// 其他诊断ds,在保存时会用到
        /// </summary>
        private System.Data.DataTable m_dtbOtherDiagnosis;
        /// <summary>
        /// Second other-diagnosis table, separate from m_dtbOtherDiagnosis; rows added to one never
        /// appear in the other.
        /// </summary>
        private System.Data.DataTable m_dtbOtherDiagnosisz;
        /// <summary>
        /// 手术详细
        /// </summary>
        private System.Data.DataTable m_dtbOperationDetail;
        /// <summary>
        /// 新生儿
        /// </summary>
        private System.Data.DataTable m_dtbBaby;
        /// <summary>
        /// 化学治疗卡
        /// </summary>
        private System.Data.DataTable m_dtbChemotherapy;
        /// <summary>
        /// 当前的文本框
        /// </summary>
        private ctlRichTextBox m_RtbCurrentTextBox;
        /// <summary>
        /// 其他诊断Grid
        /// </summary>
        private clsGridListView m_objGridListView0;
        /// <summary>
        /// 手术编号
        /// </summary>
        private clsGridListView m_objGridListView1;
        /// <summary>
        /// 手术醫師
        /// </summary>
        private clsGridListView m_objGridListView2;//
        /// <summary>
        /// 一助
        /// </summary>
        private clsGridListView m_objGridListView3;//一助
        /// <summary>
        /// 二助
        /// </summary>
        private clsGridListView m_objGridListView4;//二助
        /// <summary>
        /// 麻醉方法
        /// </summary>
        private Hashtable m_hasAanaesthesiaMode;//麻醉方法
        /// <summary>
        /// A DataRow stays tied to its table. If the row is deleted, reading its values throws
        /// DeletedRowInaccessibleException, and a row removed from the table cannot be used with
        /// members that need its table.
        /// </summary>
        private DataRow drCurrent1 = null;
        /// <summary>
        /// 转科时
        /// </summary>
        private clsInHjalririaMainTransDeptInstance objTransDeptInstance;

        /// <summary>
        /// Explicitly false, matching the bool default.
        /// </summary>
        private bool m_blnIsCommit = false;

        #endregion

        /// <summary>
        /// 打印预览对象
        /// </summary>
        private System.Drawing.Printing.PrintDocument m_pdcPrintDocument;
        /// <summary>
        /// 共用打印工具
        /// </summary>
        protected object m_objPrintTool;
        /// <summary>
        /// Typed as MethodInfo, so calls through it go via Invoke. Invoke wraps any exception
        /// thrown by the target method in a TargetInvocationException, with the real error in
        /// InnerException. m_objPrintTool is typed as object, so its members are likewise reachable
        /// only through casts or reflection.
        /// </summary>
        protected System.Reflection.MethodInfo m_objMi;

        /// <summary>
        /// Explicitly null, which is already the default. The field above, m_RtbCurrentTextBox, has
        /// the same type but is a separate field, so assigning one leaves the other unchanged.
        /// </summary>
        private ctlRichTextBox m_txtFocusedRichTextBox = null;

        /// <summary>
        /// Created when the form instance is created, so unlike most fields here it is non-null
        /// from the start. ArrayList stores object, so every element read back needs a cast, and a
        /// wrong element type fails only at run time.
        /// </summary>
        private System.Collections.ArrayList arrlText = new System.Collections.ArrayList();
        /// <summary>
        /// Also created at construction; not readonly, so another instance can replace it later.
        /// </summary>
        private System.Collections.ArrayList arrlDg = new System.Collections.ArrayList();
        /// <summary>
        /// Defaults to 0, the same value as the first row index, so 0 alone does not tell "no row
        /// recorded" apart from "row 0".
        /// </summary>
        private int intErrorRow;
    }
}
