/*
 * Drives the left-screen report window of the PACS workstation. It is a Windows Forms child form
 * whose properties turn control values into data for a clsCtl_PacsWSLeftScreen controller.
 * CreateController attaches that controller, and the Load handler initialises it; most of the work
 * is passed to it. Queries for the patient grid run on the m_bgwSelectRecord worker, which either
 * the Select button or a m_txtRegisterNO value of ten or more characters can start.
 * m_blnCheckRegNO is set before the worker starts and cleared when DoWork ends, and it tells
 * DoWork which controller query to call. DoWork disables the query controls on entry, and the
 * completion handler binds the result and enables them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui;
using jalmeDor.Pacs.Base.Gui;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.CustomForm.Gui;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Pub.Utility;
using PinkieControls;

namespace jalmeDor.Pacs.Opr.Doctor.Gui {
    /// <summary>
    /// iCare影像信息系统(PACS)报告端
    /// </summary>
    public partial class frmPacsWSLeftScreen : frmMDI_Child_Base {
        /// <summary>
        /// Reference to the paired right-screen form. Nothing in this class assigns it, so it stays
        /// null until code outside the form sets it.
        /// </summary>
        public frmPacsWSRightScreen m_objWSRight = null;
        /// <summary>
        /// The report record currently shown. Assigning a non-null value stores it and then runs
        /// the controller's m_mthFillData, so each assignment refills the form from the new record.
        /// Assigning null is ignored, and the previous record and form contents stay in place.
        /// </summary>
        public clsImageReportInfo CurrentVO {
            get { return m_objCurrentVO; }
            set {
                if (value != null) {
                    m_objCurrentVO = value;
                    ((clsCtl_PacsWSLeftScreen)objController).m_mthFillData();
                }
            }
        }
        private clsImageReportInfo m_objCurrentVO = null;
        /// <summary>
        /// SeqPatientID, SeqCategory and ImageNumber are plain stored strings with no checks. All
        /// three start out empty, so readers get an empty string rather than null until something
        /// sets them.
        /// </summary>
        public string SeqPatientID {
            get { return m_strSeqPatientID; }
            set { m_strSeqPatientID = value; }
        }
        private string m_strSeqPatientID = "";
        public string SeqCategory {
            get { return m_strCategory; }
            set { m_strCategory = value; }
        }
        private string m_strCategory = "";
        public string ImageNumber {
            get { return m_strImageNumber; }
            set { m_strImageNumber = value; }
        }
        private string m_strImageNumber = string.Empty;
        public DataTable m_dtbArchive = null;
        /// <summary>
        /// Dictionary keyed by string with FileWithIP values. It starts as null, and the property
        /// neither creates nor copies it, so every caller works on the same dictionary instance.
        /// </summary>
        public Dictionary<string,FileWithIP> SeqUID {
            get { return m_dicSeqUID; }
            set { m_dicSeqUID = value; }
        }
        private const string m_strFilePath = "\\DcmImageArchive\\";
        private Dictionary<string,FileWithIP> m_dicSeqUID = null;

        /// <summary>
        /// ReportDate, ExamineDate and AduitDate read and write their DateTimePicker directly. They
        /// return the picker's full value, including the time of day. Setting a value outside the
        /// picker's MinDate..MaxDate range throws, just as the picker itself does.
        /// </summary>
        internal DateTime ReportDate {
            get {
                return m_dtpRptDate.Value;
            }
            set {
                m_dtpRptDate.Value = value;
            }
        }
        internal DateTime ExamineDate {
            get {
                return m_dtpExamineDate.Value;
            }
            set {
                m_dtpExamineDate.Value = value;
            }
        }
        internal DateTime AduitDate {
            get {
                return m_dtpAduitDate.Value;
            }
            set {
                m_dtpAduitDate.Value = value;
            }
        }
        /// <summary>
        /// Created on the first read of NowDate and reused after that.
        /// </summary>
        private jalmeDor.Base.Global.Info.clsGetCurrentTime m_objDate = null;
        public DateTime BeginDate {
            get {
                // Cuts the From picker value back to the start of its day by formatting it as text
                // with the time forced to 00:00:00 and parsing it again. For example, a picker
                // value of 14:35 on some day gives that same day at 00:00:00.
                return System.Convert.ToDateTime(m_dtpFrom.Value.ToString(@"yyyy-MM-dd 00:00:00"));
            }
            // The setter stores the full value, time included; only the getter normalises it.
            set {
                m_dtpFrom.Value = value;
            }
        }
        public DateTime EndDate {
            get {
                // Extends the To picker value to the last whole second of its day, so the span
                // from BeginDate to EndDate covers both end days in full. Only fractions of a
                // second after 23:59:59 fall outside it.
                return System.Convert.ToDateTime(m_dtpTo.Value.ToString(@"yyyy-MM-dd 23:59:59"));
            }
            set {
                m_dtpTo.Value = value;
            }
        }
        public DateTime NowDate {
            get {
                // The time helper is created once. Every read of NowDate still calls
                // m_dtmDateTimeNowFromDB again, so the value is never cached between reads.
                if (m_objDate == null) {
                    m_objDate = new clsGetCurrentTime();
                }
                return m_objDate.m_dtmDateTimeNowFromDB();
            }
        }
        public string PathHead {
            // Folder containing the executing assembly's file, worked out from Assembly.Location
            // on each read.
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        public string Tips {
            // Returns the trimmed text, so leading or trailing spaces passed to the setter are not
            // returned.
            get { return m_lblTips.Text.Trim(); }
            // Refresh repaints the label at once, so the new tip appears even if the UI thread
            // stays busy before it returns to the message loop.
            set { m_lblTips.Text = value; m_lblTips.Refresh(); }
        }
        internal bool ValidateNP {
            get {
                // True when at least one of the two checkboxes is ticked. Both ticked also gives
                // true; only both clear gives false.
                return m_chkNegative.Checked || m_chkPositive.Checked;
            }
        }

        /// <summary>
        /// Format for the submit-doctor label. {0} takes the doctor name, or a placeholder when
        /// AduitLabel is cleared.
        /// </summary>
        private string m_strDefaultAduitLabel = "审核医师登录[{0}]";
        public List<string> AduitRoleKeys {
            // A new list is built on every read, so changes a caller makes to it never reach later
            // reads.
            get { return new List<string>() { "影像审核", "科主任" }; }
        }
        public KeyValuePair<string, string> AduitLabel {
            get {
                // The doctor pair is stored in the label's Tag. No label, an empty Tag or a Tag of
                // another type gives a pair of two empty strings instead of a failed cast.
                if (m_lblSubmitDoctor != null
                    && m_lblSubmitDoctor.Tag != null
                    && (m_lblSubmitDoctor.Tag is KeyValuePair<string, string>)) {
                    return (KeyValuePair<string, string>)m_lblSubmitDoctor.Tag;
                } else {
                    return new KeyValuePair<string, string>("", "");
                }
            }
            set {
                // Both Key and Value must be non-blank for the pair to be stored. For example, a
                // pair with a name but a whitespace Key is treated as clearing: Tag becomes null,
                // the label is hidden, and the getter then returns empty strings.
                if (!string.IsNullOrWhiteSpace(value.Key)
                    && !string.IsNullOrWhiteSpace(value.Value)) {
                    m_lblSubmitDoctor.Tag = value;
                    // Shows the doctor name through the label format and makes the label visible.
                    m_lblSubmitDoctor.Text = string.Format(m_strDefaultAduitLabel, value.Value);
                    m_lblSubmitDoctor.Visible = true;
                } else {
                    m_lblSubmitDoctor.Tag = null;
                    // Clearing still writes formatted text with a placeholder, but hides the
                    // label, so nothing is shown.
                    m_lblSubmitDoctor.Text = string.Format(m_strDefaultAduitLabel, "空");
                    m_lblSubmitDoctor.Visible = false;
                }
            }
        }
        /// <summary>
        /// AduitDocID and AduitDocName both read the label Tag through AduitLabel. They are empty
        /// strings whenever no valid pair has been set.
        /// </summary>
        public string AduitDocID { get { return AduitLabel.Key; } }
        public string AduitDocName { get { return AduitLabel.Value; } }
        private clsTemplateClient m_objTemplate = null;
        public clsTemplateClient Template {
            get { return m_objTemplate; }
            set { m_objTemplate = value; }
        }

        /// <summary>
        /// Private flag that only RptEditStatus reads and writes; no other code in this class
        /// changes it.
        /// </summary>
        private bool m_blnRptEditStatus = false;
        public bool RptEditStatus {
            get { return m_blnRptEditStatus; }
            set { m_blnRptEditStatus = value; }
        }

        /// <summary>
        /// Starts as null and is handed out and replaced by reference through DelArr, without
        /// copying.
        /// </summary>
        private List<string> m_lstDelImages = null;
        public List<string> DelArr {
            get { return m_lstDelImages; }
            set { m_lstDelImages = value; }
        }
        /// <summary>
        /// Selects which query DoWork runs. True calls m_mthSelectRegNO with the m_txtRegisterNO
        /// text; false calls m_mthSelectInfo. The text-changed handler sets it before starting the
        /// worker, and DoWork sets it back to false in its finally block whatever the outcome.
        /// </summary>
        public bool m_blnCheckRegNO = false;

        /// <summary>
        /// 测试模式下，保存“下一检查号”所查出的图像
        /// </summary>
        public List<System.Drawing.Image> m_lstImage = new List<Image>();
        /// <summary>
        /// 测试序列点击预览时，保存序列中的image
        /// </summary>
        public List<System.Drawing.Image> m_lstSerImage = new List<Image>();
        /// <summary>
        /// 测试序列点击预览时，保存序列中的images
        /// </summary>
        public Dictionary<string, System.Drawing.Image> image = new Dictionary<string, System.Drawing.Image>();
        /// <summary>
        /// 测试时，保存点击“下一检查号”后，上次选中的PATIENT_ID_CHR
        /// </summary>
        public string m_strLastPatientID = "";
        /// <summary>
        /// 测试时，保存影像预览的图像
        /// </summary>
        public ListView m_lstCurrentImage = new ListView();
        /// <summary>
        /// 测试模式下，保存右屏片已经加载完毕的张数
        /// </summary>
        public int intWSRightNumber = 0;
        public bool m_bolIsClearPreview = true;//是否清掉上个病人预览的图像
        public bool m_bolIsPreview = false;//是否进入预览界面
        internal bool m_blnIsProcessingForSerial = false;//SERIAL是否加载完毕
        internal bool m_bMouseDown = false;
        int m_intSelectedIndex = -1;
        #region 模板
        private bool isTemplateChanged = false;
        private frmUseTemplate frmTemplate = null;
        private List<string> listText = new List<string>();
        #endregion
        internal bool m_blnIsPartChange = false;

        #region 控件
        private System.Windows.Forms.TabPage m_tbpSelect;
        private System.Windows.Forms.Panel m_pnlTS_Top;
        internal System.Windows.Forms.TextBox m_txtEXAMINEDESCNew;
        internal ctlTextBoxItemSelected m_ctbDept;
        internal System.Windows.Forms.TextBox m_txtDiseaseType;
        internal System.Windows.Forms.TextBox m_txtImageNo;
        public jalmeDor.Base.Control.ctlTextBoxItemSelected m_cboCheckPart;
        internal System.Windows.Forms.ComboBox m_cboImageType;
        private System.Windows.Forms.Label label45;
        public System.Windows.Forms.ComboBox m_cboPatientFrom;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_ctlSignDoctor;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        public System.Windows.Forms.ComboBox cboReportFrom;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_ctlConfirmtDoctor;
        private System.Windows.Forms.Label label6;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_ctlReportDoctor;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_ctlSendDoctor;
        internal System.Windows.Forms.ComboBox m_cboReportState;
        private System.Windows.Forms.Label lblReportState;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        internal System.Windows.Forms.CheckBox m_chkCheckDate;
        internal System.Windows.Forms.TextBox m_txtPatientID;
        internal System.Windows.Forms.DateTimePicker m_dtpTo;
        internal System.Windows.Forms.DateTimePicker m_dtpFrom;
        internal System.Windows.Forms.Label lblFrom;
        internal System.Windows.Forms.Label lblTo;
        internal System.Windows.Forms.ComboBox m_cboSex;
        internal System.Windows.Forms.TextBox m_txtPatientName;
        internal System.Windows.Forms.TextBox m_txtInpatientID;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox chkPatientCard;
        private System.Windows.Forms.Panel m_pnlTS_Bottom;
        private System.Windows.Forms.GroupBox m_gboDiagnosticReference;
        internal jalmeDor.Base.Control.ctlRichTextBox m_txtDiagnosticReference;
        private System.Windows.Forms.GroupBox m_gboImageInfo;
        internal jalmeDor.Base.Control.ctlRichTextBox m_txtImageInfo;
        private System.Windows.Forms.GroupBox m_gboExamineDescSimple;
        internal jalmeDor.Base.Control.ctlRichTextBox m_txtExamineDescSimple;
        private System.Windows.Forms.Panel m_pnlTS_Main;
        private System.Windows.Forms.Panel m_pnlTSMR;
        internal System.Windows.Forms.DataGridView m_dgvPatientInfo;
        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Label line2;
        private System.Windows.Forms.Label line4;
        private System.Windows.Forms.Label line3;
        private System.Windows.Forms.Panel m_pnlTRLT;
        private System.Windows.Forms.Label m_lblPacsImage;
        internal ctlImageList m_ctlBlackImageList;
        internal System.Windows.Forms.Button m_btnRptPrint;
        internal System.Windows.Forms.Button m_btnRptCancel;
        internal System.Windows.Forms.Button m_btnRptRequisition;
        internal System.Windows.Forms.Button m_btnRptReject;
        internal System.Windows.Forms.Button m_btnRptCalculator;
        internal System.Windows.Forms.Button m_btnRptSubmit;
        internal System.Windows.Forms.Button m_btnRptExit;
        internal System.Windows.Forms.Button m_btnRptSave;
        internal System.Windows.Forms.Button m_btnRptAudit;
        internal System.Windows.Forms.Button m_btnRptClear;
        internal System.Windows.Forms.Button m_btnRptPreview;
        internal System.Windows.Forms.Button m_btnRptLogin;
        internal System.Windows.Forms.Label m_lblPacsNO;
        internal System.Windows.Forms.TextBox m_txtRptID;
        internal System.Windows.Forms.CheckBox m_chkBoneAgeRpt;
        internal System.Windows.Forms.CheckBox m_chkPositive;
        internal System.Windows.Forms.CheckBox m_chkNegative;
        internal System.Windows.Forms.TextBox m_txtTechnicianName;
        internal System.Windows.Forms.DateTimePicker m_dtpRptDate;
        private System.Windows.Forms.Label label9;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAduitDoctor;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtReportDoctor;
        internal System.Windows.Forms.ComboBox m_cboExample;
        internal System.Windows.Forms.TextBox m_txtImageSeq;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox m_txtLayerDistance;
        internal System.Windows.Forms.TextBox m_txtPacsID;
        internal System.Windows.Forms.DateTimePicker m_dtpAduitDate;
        internal System.Windows.Forms.DateTimePicker m_dtpExamineDate;
        internal System.Windows.Forms.TextBox m_txtLayerThickness;
        private System.Windows.Forms.Label lblLayerHeight;
        private System.Windows.Forms.Label lblCheckDate;
        internal System.Windows.Forms.TextBox m_txtInHjalririaID;
        internal System.Windows.Forms.TextBox m_txtSex;
        internal System.Windows.Forms.TextBox m_txtClinicExamine;
        internal System.Windows.Forms.TextBox m_txtBed;
        internal System.Windows.Forms.TextBox m_txtAge;
        internal System.Windows.Forms.TextBox m_txtDept;
        internal System.Windows.Forms.TextBox m_txtExamineName;
        internal System.Windows.Forms.TextBox m_txtName;
        internal System.Windows.Forms.TextBox m_txtPatientNo;
        private System.Windows.Forms.Label lblInPatientNo;
        private System.Windows.Forms.Label lblRptID;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPatientNo;
        private System.Windows.Forms.Label lblLayerDistance;
        private System.Windows.Forms.Label lblCheckArea;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label lblBedNo;
        private System.Windows.Forms.Label lblDept;
        private System.Windows.Forms.Label lblAge;
        private System.Windows.Forms.Label lblAduitDoctor;
        private System.Windows.Forms.Label lblReportDoctor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDiagnosis;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Button m_btnTechnician;
        internal System.Windows.Forms.Button m_btnReRegister;
        internal System.Windows.Forms.Button m_btnSelect;
        internal System.Windows.Forms.Button m_btnEdit;
        private System.Windows.Forms.TableLayoutPanel m_tlpBoneAgeRptDetail;
        private System.Windows.Forms.Panel m_pnlBARPB;
        private System.Windows.Forms.Label label26;
        internal System.Windows.Forms.Label lblScore;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        internal System.Windows.Forms.TextBox tbScore7;
        internal System.Windows.Forms.TextBox tbScore6;
        internal System.Windows.Forms.TextBox tbScore5;
        internal System.Windows.Forms.TextBox tbScore4;
        internal System.Windows.Forms.TextBox tbScore3;
        internal System.Windows.Forms.TextBox tbScore2;
        internal System.Windows.Forms.TextBox tbScore1;
        internal System.Windows.Forms.TextBox tbLevel7;
        internal System.Windows.Forms.TextBox tbLevel6;
        internal System.Windows.Forms.TextBox tbLevel5;
        internal System.Windows.Forms.TextBox tbLevel4;
        internal System.Windows.Forms.TextBox tbLevel3;
        internal System.Windows.Forms.TextBox tbLevel2;
        internal System.Windows.Forms.TextBox tbLevel1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label36;
        internal System.Windows.Forms.TextBox tbScore14;
        internal System.Windows.Forms.TextBox tbScore13;
        internal System.Windows.Forms.TextBox tbScore12;
        internal System.Windows.Forms.TextBox tbScore11;
        internal System.Windows.Forms.TextBox tbScore10;
        internal System.Windows.Forms.TextBox tbScore9;
        internal System.Windows.Forms.TextBox tbScore8;
        internal System.Windows.Forms.TextBox tbLevel14;
        internal System.Windows.Forms.TextBox tbLevel13;
        internal System.Windows.Forms.TextBox tbLevel12;
        internal System.Windows.Forms.TextBox tbLevel11;
        internal System.Windows.Forms.TextBox tbLevel10;
        internal System.Windows.Forms.TextBox tbLevel9;
        internal System.Windows.Forms.TextBox tbLevel8;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label35;
        internal jalmeDor.Base.Control.ctlRichTextBox m_txtExaminePrompt;
        private System.Windows.Forms.Panel m_pnlMenu2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel m_pnlReportImagesMenu;
        private System.Windows.Forms.Label label46;
        internal System.Windows.Forms.Button m_btnExamineMenu;
        internal System.Windows.Forms.Button m_btnEditModel;
        internal System.Windows.Forms.Button m_btnCreateModel;
        internal jalmeDor.Base.Control.ctlRichTextBox m_txtExamineDesc;
        internal System.Windows.Forms.Panel m_pnlBoneAgeReport;
        internal System.Windows.Forms.Panel m_pnlRptMain;
        internal System.Windows.Forms.Panel m_pnlTRMF;
        internal System.Windows.Forms.TabPage m_tbpReport;
        internal System.Windows.Forms.Panel m_pnlTR_Left;
        internal System.Windows.Forms.Panel m_pnlTR_Main;
        internal jalmeDor.Base.Control.ctlTabControls m_ctcMain;
        private System.Windows.Forms.MenuItem mnuExamineDescDelete;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem mnuExamineDescCopy;
        private System.Windows.Forms.MenuItem mnuExamineDescCut;
        private System.Windows.Forms.MenuItem mnuExamineDescPaste;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem mnuUpside;
        private System.Windows.Forms.MenuItem mnuDownpside;
        private System.Windows.Forms.MenuItem m_mniSpecialSymbol;
        private System.Windows.Forms.MenuItem m_mniSpecalSymbolManage;
        private System.Windows.Forms.MenuItem mnuMiniTemplate;
        private System.Windows.Forms.MenuItem menu_Template;
        private System.Windows.Forms.MenuItem menuItemusetemp;
        private System.Windows.Forms.MenuItem menu_CreatTemplate;
        private System.Windows.Forms.MenuItem menu_changeTemplate;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem mniShowEMR;
        private System.Windows.Forms.MenuItem mniShowHistoryReport;
        private System.Windows.Forms.MenuItem m_mniShowLISReport;
        private System.Windows.Forms.MenuItem mniShowHisReport;
        internal System.Windows.Forms.ContextMenu mnuExamineDescPopup;
        internal System.ComponentModel.BackgroundWorker m_bgwClearDisc;
        internal System.Windows.Forms.ToolTip m_ttpTextInfo;
        internal System.ComponentModel.BackgroundWorker m_bgwSelectRecord;
        public jalmeDor.Base.Control.ctlRichTextBox ctlRichTextBox3;
        public jalmeDor.Base.Control.ctlRichTextBox ctlRichTextBox4;
        internal System.Windows.Forms.Label m_lblSubmitDoctor;
        private jalmeDor.Base.Control.ctlTabControls m_ctcImagesSerials;
        private System.Windows.Forms.TabPage m_tbpSerialsData;
        private System.Windows.Forms.TabPage m_tbpImagesPreview;
        internal System.Windows.Forms.PictureBox m_picPreviewD;
        internal System.Windows.Forms.PictureBox m_picPreviewC;
        internal System.Windows.Forms.PictureBox m_picPreviewB;
        internal System.Windows.Forms.PictureBox m_picPreviewA;
        internal System.Windows.Forms.DataGridView m_dgvImagesSerials;
        private System.Windows.Forms.Panel m_pnlPreview;
        internal System.Windows.Forms.Label m_lblTips;
        internal System.Windows.Forms.TableLayoutPanel m_tlpPreview;
        internal System.ComponentModel.BackgroundWorker m_bgwLoadReportImages;
        internal System.Windows.Forms.TextBox m_txtAduitDate;
        internal System.Windows.Forms.TextBox m_txtRptDate;
        internal System.Windows.Forms.TextBox m_txtExamineDate;
        internal System.Windows.Forms.Panel m_pnlTRMT;
        internal System.Windows.Forms.Panel m_pnlView;
        internal System.Windows.Forms.TableLayoutPanel m_tlpReportImage;
        internal System.Windows.Forms.TableLayoutPanel m_tlpReportExamine;
        internal System.Windows.Forms.Panel m_pnlTRMB;
        private System.Windows.Forms.TextBox m_txtShowReportDoctor;
        private System.Windows.Forms.TextBox m_txtShowAduitDoctor;
        internal System.Windows.Forms.Button btnPrintReport;
        private CheckBox m_chkBox;
        private DataGridViewCheckBoxColumn colCheckBox;
        private DataGridViewTextBoxColumn Index;
        private DataGridViewTextBoxColumn CATEGORY_NAME_VCHR;
        private DataGridViewTextBoxColumn PATIENT_NAME_VCHR;
        private DataGridViewTextBoxColumn SEX_CHR;
        private DataGridViewTextBoxColumn AGE_CHR;
        private DataGridViewTextBoxColumn PART_NAME_VCHR;
        private DataGridViewTextBoxColumn ISPRINTED_Msg;
        private DataGridViewTextBoxColumn clnReportDoctor;
        private DataGridViewTextBoxColumn clnAuditingDoctor;
        private DataGridViewTextBoxColumn clnTechDoctor;
        private DataGridViewTextBoxColumn DEPT_NAME_VCHR;
        private DataGridViewTextBoxColumn ORDER_NO_VCHR;
        private DataGridViewTextBoxColumn Status_Msg;
        private DataGridViewTextBoxColumn PStatue_Msg;
        private DataGridViewTextBoxColumn CHECK_DATE_DAT;
        private DataGridViewTextBoxColumn INPATIENT_NO_CHR;
        private DataGridViewTextBoxColumn BEDNO_CHR;
        private DataGridViewTextBoxColumn m_clnPositive;
        private DataGridViewTextBoxColumn m_clnApplyDoctor;
        private DataGridViewTextBoxColumn m_clnDiagnosis;
        private DataGridViewTextBoxColumn ORDER_ID_CHR;
        private DataGridViewTextBoxColumn patient_no_chr;
        private DataGridViewTextBoxColumn MODIFY_DAT;
        private DataGridViewTextBoxColumn PATIENT_ID_CHR;
        private DataGridViewTextBoxColumn scheprostepid_chr;
        private DataGridViewTextBoxColumn colEditStatus;
        internal TextBox m_txtRegisterNO;
        internal Label m_lblRegNO;
        private CheckBox checkBox1;
        private DataGridViewCheckBoxColumn loadstatus;
        private DataGridViewTextBoxColumn modality;
        private DataGridViewTextBoxColumn studydate;
        private DataGridViewTextBoxColumn studytime;
        private DataGridViewTextBoxColumn studyuid;
        private DataGridViewTextBoxColumn seriesuid;
        private DataGridViewTextBoxColumn patientid;
        private DataGridViewTextBoxColumn seriesdescription;
        private DataGridViewTextBoxColumn seriesnumber;
        internal Label label_JCJL;
        internal Panel panel_JCJL;
        #endregion

        #region 变量
        private readonly DateTime m_dtmEmptyDate = new DateTime(1900, 1, 1);//用于判断时间格式是否为空的一个时间

        private bool m_blnIsExamineDescMax = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// The constructor builds the designer controls only; the controller is created in
        /// CreateController.
        /// </summary>
        public frmPacsWSLeftScreen() {
            InitializeComponent();
        }

        public override void CreateController() {
            // Stores the controller in objController and passes this form to it through
            // Set_GUI_Apperance. Every handler below casts objController to
            // clsCtl_PacsWSLeftScreen, so it must remain that type.
            objController = new clsCtl_PacsWSLeftScreen();
            objController.Set_GUI_Apperance(this);
        }

        private void frmPacsWSLeftScreen_Load(object sender, EventArgs e) {
            // Renames this form instance to frmPacsWSRightNew at load, before the controller's
            // m_mthInit runs.
            this.Name = "frmPacsWSRightNew";
            ((clsCtl_PacsWSLeftScreen)objController).m_mthInit();
        }

        /// <summary>
        /// The finally block passes m_btnSelect and false to the controller's m_objBtnControlInvoke
        /// after every click, whether or not a query started and whether or not an error was
        /// logged. When a query does run, the completion handler sets m_btnSelect.Enabled back to
        /// true.
        /// </summary>
        private void m_btnSelect_Click(object sender, EventArgs e) {
            try {
                // Starts a query only when none is running. A click during a query does nothing,
                // because RunWorkerAsync on a busy worker would throw InvalidOperationException.
                if (!m_bgwSelectRecord.IsBusy) {
                    m_bgwSelectRecord.RunWorkerAsync();
                }
            } catch (Exception ex) {
                // Errors while starting the worker are logged, not shown to the user.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            } finally {
                ((clsCtl_PacsWSLeftScreen)objController).m_objBtnControlInvoke(m_btnSelect, false);
            }
        }

        private void m_txtRegisterNO_TextChanged(object sender, EventArgs e) {
            try {
                // Acts only once the text has at least ten characters, so typing a shorter value
                // never starts a query.
                if (m_txtRegisterNO.Text.Length >= 10) {
                    // Trims the text and pads it on the left with zeros to ten characters. PadLeft
                    // never shortens, so a longer value stays as trimmed. Example: " 123456789 "
                    // (11 characters) trims to "123456789" and becomes "0123456789". Because that
                    // assignment changes Text, this handler runs again for the new value before
                    // the current call goes on.
                    m_txtRegisterNO.Text = m_txtRegisterNO.Text.Trim().PadLeft(10, '0');
                    ((clsCtl_PacsWSLeftScreen)objController).m_mthCleanQueryCriteria();
                    // Set after the controller clears the earlier query criteria and before the
                    // worker starts, so DoWork chooses the m_txtRegisterNO query.
                    m_blnCheckRegNO = true;
                    // If the worker is already busy, for example because the re-entered call of
                    // this handler started it, no second query starts here.
                    if (!m_bgwSelectRecord.IsBusy) {
                        m_bgwSelectRecord.RunWorkerAsync();
                    }
                }
            } catch (Exception ex) {
                // Errors from padding, clearing or starting the worker are logged and the handler
                // returns quietly.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on a worker thread. All control access is sent to the UI thread through Invoke,
        /// which blocks until the delegate finishes, so strRegNO is filled in before the query
        /// branch below reads it.
        /// </summary>
        private void m_bgwSelectRecord_DoWork(object sender, DoWorkEventArgs e) {
            string strRegNO = string.Empty;
            this.Invoke((MethodInvoker)delegate {
                Tips = "正在查询影像报告";
                // Disables the Select button, the grid, the series tab control and the
                // m_txtRegisterNO box so no other query or selection can start during this one.
                // RunWorkerCompleted enables all four again.
                m_btnSelect.Enabled = false;
                m_dgvPatientInfo.Enabled = false;
                m_ctcImagesSerials.Enabled = false;
                m_txtRegisterNO.Enabled = false;
                strRegNO = m_txtRegisterNO.Text.Trim();
            });
            try {
                DataTable dtbResult = null;
                // This flag is read here on the worker thread; the UI thread set it before calling
                // RunWorkerAsync.
                if (m_blnCheckRegNO) {
                    dtbResult = ((clsCtl_PacsWSLeftScreen)objController).m_mthSelectRegNO(strRegNO);
                } else {
                    dtbResult = ((clsCtl_PacsWSLeftScreen)objController).m_mthSelectInfo();
                }
                // Only a table with at least one row becomes the result. A null or empty table, or
                // an exception, leaves e.Result null, and the completion handler then unbinds the
                // grid.
                if (dtbResult != null && dtbResult.Rows.Count > 0) {
                    e.Result = dtbResult;
                }
            } catch (Exception ex) {
                // Query errors are logged and swallowed, so RunWorkerCompleted sees no Error and a
                // null Result.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            } finally {
                // Reset on every outcome, so the next query, such as one from the Select button,
                // uses the general criteria unless the m_txtRegisterNO handler sets the flag
                // again.
                m_blnCheckRegNO = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, so it can touch controls directly.
        /// </summary>
        private void m_bgwSelectRecord_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            try {
                if (e.Result != null) {
                    DataTable dtbResult = e.Result as DataTable;
                    // Binding the returned table replaces whatever the grid showed before; a null
                    // result sets DataSource to null and empties the grid.
                    m_dgvPatientInfo.DataSource = dtbResult;
                } else {
                    m_dgvPatientInfo.DataSource = null;
                }
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            } finally {
                // Enables again exactly the controls DoWork disabled, even if binding threw, then
                // shows the completion tip and moves focus to the grid.
                m_btnSelect.Enabled = true;
                m_dgvPatientInfo.Enabled = true;
                m_ctcImagesSerials.Enabled = true;
                m_txtRegisterNO.Enabled = true;
                Tips = "影像报告查询完毕";
                m_dgvPatientInfo.Focus();
            }
        }
    }
}
