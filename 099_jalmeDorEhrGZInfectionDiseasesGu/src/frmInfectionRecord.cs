/*
 * Runs an infectious-disease report form. Each constructor picks a mode: a new blank report, an
 * edit of an existing report, or a new report prefilled from a patient's visit. Lookups and saving
 * go through m_objController, so it must be assigned before any constructor body calls into it.
 * m_mthInitOtherTxtListView binds the province picker, the infection-type list and the
 * dictionary-backed combos. City, area and town stay empty until the cascade handlers fill each
 * level from the one above. The save button's caption doubles as the mode flag that btnSave_Click
 * reads after a successful save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json;

using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    public partial class frmInfectionRecord : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {

        #region 初始化
        /// <summary>
        /// Typed reference to the same controller object that CreateController also stores in the
        /// base objController. The province, city, area and town lookups, the patient prefill and
        /// the save all call through it.
        /// </summary>
        clsCtl_InfectionRecord m_objController;
        /// <summary>
        /// Report table handed in by the edit constructor; the other two constructors leave it
        /// null.
        /// </summary>
        private System.Data.DataTable dtInfReport;
        /// <summary>
        /// Report id parsed by the edit constructor. It is 0 when the given id is null or empty,
        /// and a non-numeric id makes Convert.ToInt64 throw there.
        /// </summary>
        private long p_ReportId;
        internal bool m_blnIsCorrent;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal jalmeDor.Base.Control.UCButtonEx btReturn;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl InfRecordTabControl;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private jalmeDor.Base.Control.UCButtonEx btnSave;
        private System.Windows.Forms.ComboBox cboShiYanShiJieGuo;
        private System.Windows.Forms.ComboBox cboShengFenvelioDaoShaYan;
        private System.Windows.Forms.ComboBox cboGranRanTuJin;
        private System.Windows.Forms.ComboBox cboJieChuFangShi;
        private System.Windows.Forms.Label labJieChuFangShi;
        private System.Windows.Forms.Label labShiYanShiJieGuo;
        private System.Windows.Forms.Label labShengFenvelioDaoShaYan;
        private System.Windows.Forms.Label labTongXingXXWRS;
        private System.Windows.Forms.Label labFeiHunXXWRS;
        private System.Windows.Forms.Label labGongYongZhuSheQiRS;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label labGranRanTuJinQT;
        private System.Windows.Forms.Label labcboGranRanTuJin;
        private System.Windows.Forms.ComboBox cboHBsAgYinZhuan;
        private System.Windows.Forms.ComboBox cboGanChuanJieGuo;
        private System.Windows.Forms.ComboBox cboHBcIgM1JieGuo;
        public jalmeDor.Base.Control.UCDateTimePickerEx dgvYiGanTZSJ;
        private System.Windows.Forms.ComboBox cboHBsAgYangXingShiJian;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label labALT;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label labHBsAgYinZhuan;
        private System.Windows.Forms.Label labGanChuanJieGuo;
        private System.Windows.Forms.Label labHBcIgM1JieGuo;
        private System.Windows.Forms.Label labHBsAgYangXingShiJian;
        private System.Windows.Forms.ComboBox cboShouFenvelioJiGou;
        private System.Windows.Forms.ComboBox cboShouFenvelioZhuangTai;
        private System.Windows.Forms.Label labShuRuDiQT;
        private System.Windows.Forms.Label labXinGuanBeiZhu;
        private System.Windows.Forms.Label labGuoJi;
        private System.Windows.Forms.Label labNCt;
        private System.Windows.Forms.Label labORFlabCt;
        private System.Windows.Forms.Label labShuRuBingLiLeiXing;
        private System.Windows.Forms.Label labLinChuangYanZhongChengDu;
        private System.Windows.Forms.Label labShouFenvelioJiGou;
        private System.Windows.Forms.Label labShouFenvelioZhuangTai;
        private System.Windows.Forms.ComboBox cboLinChuangYanZhongChengDu;
        private System.Windows.Forms.ComboBox cboGuoJi;
        private System.Windows.Forms.ComboBox cboShuRuBingLiLeiXing;
        private jalmeDor.Base.Control.ctlRichTextBox txtXinGuanBeiZhu;
        private System.Windows.Forms.CheckBox chkYGZhengZhuangWu;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox m_ListICD10;
        private System.Windows.Forms.Label txtICD10;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtArea;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtCity;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtProvince;
        private System.Windows.Forms.Label labRemark;
        public jalmeDor.Base.Control.UCDateTimePickerEx m_dtpPaddedDat;
        private System.Windows.Forms.Label labPaddedDat;
        private System.Windows.Forms.Label labDocSign;
        private System.Windows.Forms.Label labDocPhoneNo;
        private System.Windows.Forms.Label labReporder;
        private System.Windows.Forms.Label labUntread;
        private System.Windows.Forms.Label labRevisal;
        private System.Windows.Forms.ComboBox m_txtListInfect;
        private System.Windows.Forms.ComboBox m_txtListInfection;
        private System.Windows.Forms.ComboBox m_txtListInfectionType;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label labnfectionType;
        public jalmeDor.Base.Control.UCDateTimePickerEx m_dtpDeathDat;
        public jalmeDor.Base.Control.UCDateTimePickerEx m_dtpDiagnoseDat;
        private System.Windows.Forms.Label labDeathDat;
        private System.Windows.Forms.Label labDiagnoseDat;
        public jalmeDor.Base.Control.UCDateTimePickerEx m_dtpTakenbadDat;
        private System.Windows.Forms.Label labTakenbadDat2;
        private System.Windows.Forms.Label labTakenbadDat;
        private System.Windows.Forms.ComboBox cboIllType2;
        private System.Windows.Forms.Label labType2;
        private System.Windows.Forms.Panel panelInfType;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_chkSchlep;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_chkLab;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_chkClinic;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_chkDoubt;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.ComboBox m_txtListCareer;
        private System.Windows.Forms.Label labCareer;
        private System.Windows.Forms.Label labDoorplate2;
        private System.Windows.Forms.Label labDoorplate1;
        private System.Windows.Forms.Label labVillage;
        private System.Windows.Forms.Label labTown;
        private System.Windows.Forms.Label labCity;
        private System.Windows.Forms.Label labProvince;
        private System.Windows.Forms.Label labAddress;
        private System.Windows.Forms.Label labWorkPlace;
        private System.Windows.Forms.Label labPhoneNumber;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_rdbAgeYear;
        private System.Windows.Forms.Label labRealAge;
        private System.Windows.Forms.Label labRegisterDate;
        public jalmeDor.Base.Control.UCDateTimePickerEx m_dtpBirthDat;
        private System.Windows.Forms.ComboBox m_txtListSex;
        private System.Windows.Forms.Label labSex;
        private System.Windows.Forms.Label labIDCardNo;
        private System.Windows.Forms.Label labParentName;
        private System.Windows.Forms.Label labPatientName;
        private System.Windows.Forms.Label labReport;
        private System.Windows.Forms.Label labCardNo;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_rdbAgeMonth;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_rdbAgeDay;
        private System.Windows.Forms.Panel panelAddress;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_rdbForeign;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_rdbGAT;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_rdbOtherProvince;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_txtOtherCity;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_rdbOtherTowm;
        internal jalmeDor.Base.Control.UCRadioButtonEx m_rdbNative;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkDeath;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtCardNo;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtRemark;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtListDocSign;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtDocPhoneNo;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtReporder;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtUntread;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtRevisal;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtListDoorplate;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtListVillage;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtWorkPlace;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtPhoneNumber;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtIDCardNo;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtParentName;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtPatientName;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtRealAge;
        public jalmeDor.Base.Control.UCTextBoxEx txtTongXingXXWRS;
        public jalmeDor.Base.Control.UCTextBoxEx txtFeiHunXXWRS;
        public jalmeDor.Base.Control.UCTextBoxEx txtGongYongZhuSheQiRS;
        public jalmeDor.Base.Control.UCTextBoxEx txtJieChuFangShiQT;
        public jalmeDor.Base.Control.UCTextBoxEx txtGranRanTuJinQT;
        public jalmeDor.Base.Control.UCTextBoxEx txtALT;
        public jalmeDor.Base.Control.UCTextBoxEx txtShuRuDiQT;
        public jalmeDor.Base.Control.UCTextBoxEx txtNCt;
        public jalmeDor.Base.Control.UCTextBoxEx txtORFlabCt;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtTown;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.RadioButton m_rdbRevisalReport;
        internal System.Windows.Forms.RadioButton m_rdbFirstReport;
        private jalmeDor.Base.Control.UCButtonEx btnPrint;
        private System.Windows.Forms.ComboBox cboMaritalStatus;
        private System.Windows.Forms.Label label5;
        public jalmeDor.Base.Control.UCTextBoxEx txtJCYBLYQT;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboJCYBLY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboxingbingshi;
        private System.Windows.Forms.Label label2;
        public jalmeDor.Base.Control.UCTextBoxEx txtEthnicityQT;
        private System.Windows.Forms.CheckBox chkEthnicityQT;
        private System.Windows.Forms.CheckBox chkEthnicity;
        private System.Windows.Forms.Label label6;
        public jalmeDor.Base.Control.UCTextBoxEx txtQRYXDW;
        private System.Windows.Forms.Label label8;
        public jalmeDor.Base.Control.UCDateTimePickerEx dgvJCYXRQ;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labQinMiJieChuZheYouWu;
        private System.Windows.Forms.ComboBox cboQinMiJieChuZheYouWu;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label11;
        public jalmeDor.Base.Control.UCTextBoxEx txtQTCDBD;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboSZKBSYSJG;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkZZN;
        private System.Windows.Forms.CheckBox chkZZY;
        private System.Windows.Forms.ComboBox cboEducation;
        private System.Windows.Forms.Label label12;

        /// <summary>
        /// Creates the controller and stores it in both the typed field and the base objController,
        /// so this form and base-class code share one instance. It then passes the form to the
        /// controller through Set_GUI_ApperanceEx.
        /// </summary>
        public override void CreateController()
        {
            this.m_objController = new clsCtl_InfectionRecord();
            this.objController = this.m_objController;
            objController.Set_GUI_ApperanceEx(this);
        }

        #endregion

        /// <summary>
        /// Starts as an empty object. The controller calls in the patient constructor overwrite it
        /// through their out parameter, which is why the null check there still matters.
        /// </summary>
        private clsInfectPatientInfo_VO _m_objPatientInfo = new clsInfectPatientInfo_VO();
        /// <summary>
        /// Type code given to the patient constructor; it stays empty when the form is built by
        /// either of the other constructors.
        /// </summary>
        private string p_typeCode = string.Empty;
        internal int _m_intOpType = 2;

        /// <summary>
        /// New-report constructor. It builds the controls and binds the lookup lists, and its
        /// caption is not the one btnSave_Click treats as edit mode.
        /// </summary>
        public frmInfectionRecord()
        {
            InitializeComponent();
            // m_mthInitOtherTxtListView dereferences m_objController, so the controller must
            // already exist when this line runs.
            this.m_mthInitOtherTxtListView();
            btnSave.Text = "提交报告";
        }

        /// <summary>
        /// Edit constructor. It does not chain to the parameterless one, so it repeats control
        /// setup itself. m_mthInitReportView runs before dtInfReport and p_ReportId are assigned,
        /// so during that call those fields still hold their defaults.
        /// </summary>
        public frmInfectionRecord(string reportId ,DataTable dtreport)
        {
            InitializeComponent();
            this.m_mthInitOtherTxtListView();
            this.m_mthInitReportView(reportId, dtreport);
            dtInfReport = dtreport;
            // Null or empty gives 0; for example, "1024" gives 1024, and text such as "12a" throws
            // a FormatException.
            p_ReportId = string.IsNullOrEmpty(reportId) ? 0 : Convert.ToInt64(reportId);
            this.btnPrint.Visible = true;
            // btnSave_Click compares against this exact caption to return DialogResult.Yes.
            // Changing the text here without changing it there would stop edits from reporting
            // success to the caller.
            btnSave.Text = "保存修改";

        }

        /// <summary>
        /// Patient constructor. It chains to this() for control setup and the submit caption, turns
        /// the ICD10 list into a diagnosis list, then prefills patient fields according to p_type.
        /// ICD10 must not be null, because the foreach dereferences it.
        /// </summary>
        public frmInfectionRecord(string p_type,string p_strRegisterid, string p_patientID, List<jalmeDor.Opd.ValueObject.clsICD10_VO> ICD10,  string p_strHjalririaID)
            : this()
        {
            p_typeCode = p_type;
            List<InfectionDictInfo> infectionDicts = new List<InfectionDictInfo>();
            foreach (jalmeDor.Opd.ValueObject.clsICD10_VO obj in ICD10)
            {
                // Only the code and name carry over from each ICD10 entry, so the diagnosis list
                // holds exactly those two values per row, in the same order as the input.
                InfectionDictInfo infectionDict = new InfectionDictInfo();
                infectionDict.Code = obj.strICDCODE_VCHR;
                infectionDict.Name = obj.strICDNAME_VCHR;
                infectionDicts.Add(infectionDict);
             }
            // The list was just created, so only the count matters. An empty ICD10 list leaves
            // m_ListICD10 with no data source.
            if (infectionDicts != null && infectionDicts.Count > 0)
            {
                // These member names must match the column names ToDataTable produces for
                // InfectionDictInfo, the same name/code pair the dictionary combos use.
                this.m_ListICD10.DisplayMember = "name";
                this.m_ListICD10.ValueMember = "code";
                this.m_ListICD10.DataSource = infectionDicts.ToDataTable();
            }

            // "1" loads patient data from the recipe, and "5" loads it from the registration. Any
            // other code skips loading and keeps the default instance from the field initializer.
            if (p_type == "1")
            { 
                this.m_objController.m_GetRecipeInfo(p_strRegisterid, p_strHjalririaID, p_patientID, out _m_objPatientInfo);
            }
            else if (p_type == "5")
             {
                 this.m_objController.m_GetRegisterInfo(p_strRegisterid, p_strHjalririaID, p_patientID, out _m_objPatientInfo);
             }

            // Fields are filled only when a patient id came back. Otherwise the form stays as
            // this() left it.
            if (_m_objPatientInfo != null && !string.IsNullOrEmpty(_m_objPatientInfo.m_strPatientId))
            {
                this.m_txtPatientName.Text = _m_objPatientInfo.m_strPatientName;
                this.m_txtIDCardNo.Text = _m_objPatientInfo.m_strIDCard;
                // Maps the sex text to a fixed list position: "男" gives 0, "女" gives 1, and
                // anything else, including null, gives 2. A position outside the list makes
                // SelectedIndex throw, so the sex list needs at least three entries in that order.
                switch (_m_objPatientInfo.m_strSex)
                {
                    case "男":
                        this.m_txtListSex.SelectedIndex = 0;
                        break;
                    case "女":
                        this.m_txtListSex.SelectedIndex = 1;
                        break;
                    default:
                        this.m_txtListSex.SelectedIndex = 2;
                        break;
                }
                this.m_dtpBirthDat.Text = _m_objPatientInfo.m_strBirthDay_Dat;
                this.m_dtpTakenbadDat.Text = _m_objPatientInfo.m_strvisit_Dat;
                // The record stores the logged-in employee's ID while the locked signature box
                // shows that employee's name. The diagnosing doctor is therefore the current
                // login, not whoever handled the source visit.
                _m_objPatientInfo.m_strdiagdr = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
               this.m_txtListDocSign.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                this.m_txtListDocSign.Enabled = false;
                // Convert.ToDateTime throws on text it cannot parse and yields DateTime.MinValue
                // for null. The result is rewritten as year, month, day, hour and minute with
                // Chinese unit characters between the parts.
                this.m_dtpDiagnoseDat.Text = Convert.ToDateTime(_m_objPatientInfo.m_strdiag_Dat).ToString("yyyy年MM月dd日HH时mm分");
                // The filled-in date copies the diagnosis date text and is locked, so the two
                // start out equal and the user cannot change this one.
                this.m_dtpPaddedDat.Text = m_dtpDiagnoseDat.Text;
                this.m_dtpPaddedDat.Enabled = false;
            }
        }

        /// <summary>
        /// Binds the lookup sources every constructor needs. It must run after InitializeComponent
        /// and after m_objController is set, and before anything reads the pickers' values.
        /// </summary>
        public void m_mthInitOtherTxtListView()
        {
            DataTable dtt = null;
            this.m_objController.m_GetProvince(out dtt);
            // Province columns and data are set only when the lookup returned a table. With null,
            // the province picker is left without columns or source.
            if (dtt != null)
            {
                // Width 0 hides the id column, which is still the value member. The code and name
                // columns show at widths 40 and 80.
                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] tx = new ctlTextBoxItemSelected.TextBoxFilterColumn[]
                {
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("id_vchr","编号", 0){ },
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编码",40){ }, 
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr","省份",80){ }       
                };
                txtProvince.Columns.AddRange(tx);
                this.txtProvince.ValueMember = "id_vchr";
                this.txtProvince.DisplayMember = "name_vchr";
                this.txtProvince.DataSource = dtt;
                this.txtProvince.IsEnterShow = true;
            }
            DataTable dtt2 = null;
            this.m_objController.m_GetInfectDictType(out dtt2);
            this.m_txtListInfectionType.DisplayMember = "infectdictname_vchr";
            this.m_txtListInfectionType.ValueMember = "infrcttypedict_chr";
            // This is bound even when dtt2 is null, which simply leaves the infection-type list
            // empty.
            this.m_txtListInfectionType.DataSource = dtt2;
            #region 省市区下拉框
            // City, area and town get their columns and members now but no DataSource. The
            // ItemSelectedChanged handlers fill each one once its parent level is chosen.
            jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] txcity = new ctlTextBoxItemSelected.TextBoxFilterColumn[]
            {
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("id_vchr","编号", 0){ },
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编码",40){ }, 
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr","市",80){ }       
            };
            this.txtCity.Columns.AddRange(txcity);
            this.txtCity.ValueMember = "id_vchr";
            this.txtCity.DisplayMember = "name_vchr";
            this.txtCity.IsEnterShow = true;

            jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] txar = new ctlTextBoxItemSelected.TextBoxFilterColumn[]
            {
                new ctlTextBoxItemSelected.TextBoxFilterColumn("id_vchr","编号", 0){ },
                new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编码",40){ }, 
                new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr","区",80){ }       
            };
            this.txtArea.Columns.AddRange(txar);
            this.txtArea.ValueMember = "id_vchr";
            this.txtArea.DisplayMember = "name_vchr";
            this.txtArea.IsEnterShow = true;

            jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] txto = new ctlTextBoxItemSelected.TextBoxFilterColumn[]
            {
                new ctlTextBoxItemSelected.TextBoxFilterColumn("id_vchr","编号", 0){ },
                new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编码",40){ }, 
                new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr","区",80){ }       
            };
            this.txtTown.Columns.AddRange(txto);
            this.txtTown.ValueMember = "id_vchr";
            this.txtTown.DisplayMember = "name_vchr";
            this.txtTown.IsEnterShow = true;

            #endregion
            // Each dictionary combo takes its rows from InfectionDictCollection, looked up by the
            // exact category text in the indexer, and binds the name column for display and the
            // code column as the value.
            m_txtListCareer.DisplayMember = "name";
            m_txtListCareer.ValueMember = "code";
            m_txtListCareer.DataSource = InfectionDictCollection.Instance["人群分类"].ToDataTable();
            this.cboEducation.DisplayMember = "name";
            this.cboEducation.ValueMember = "code";
            this.cboEducation.DataSource = InfectionDictCollection.Instance["学历"].ToDataTable();
            this.cboIllType2.DisplayMember = "name";
            this.cboIllType2.ValueMember = "code";
            this.cboIllType2.DataSource = InfectionDictCollection.Instance["病例分类"].ToDataTable();
            this.cboGranRanTuJin.DisplayMember = "name";
            this.cboGranRanTuJin.ValueMember = "code";
            this.cboGranRanTuJin.DataSource = InfectionDictCollection.Instance["感染途径"].ToDataTable();
            this.cboJieChuFangShi.DisplayMember = "name";
            this.cboJieChuFangShi.ValueMember = "code";
            this.cboJieChuFangShi.DataSource = InfectionDictCollection.Instance["接触方式"].ToDataTable();

            this.cboShiYanShiJieGuo.DisplayMember = "name";
            this.cboShiYanShiJieGuo.ValueMember = "code";
            this.cboShiYanShiJieGuo.DataSource = InfectionDictCollection.Instance["实验室结果"].ToDataTable();

            this.cboShengFenvelioDaoShaYan.DisplayMember = "name";
            this.cboShengFenvelioDaoShaYan.ValueMember = "code";
            this.cboShengFenvelioDaoShaYan.DataSource = InfectionDictCollection.Instance["生殖道沙眼衣原体感染"].ToDataTable();

            this.cboHBsAgYangXingShiJian.DisplayMember = "name";
            this.cboHBsAgYangXingShiJian.ValueMember = "code";
            this.cboHBsAgYangXingShiJian.DataSource = InfectionDictCollection.Instance["HBsAg阳性时间"].ToDataTable();

            this.cboHBcIgM1JieGuo.DisplayMember = "name";
            this.cboHBcIgM1JieGuo.ValueMember = "code";
            this.cboHBcIgM1JieGuo.DataSource = InfectionDictCollection.Instance["抗HBcIgM1结果"].ToDataTable();

            this.cboGanChuanJieGuo.DisplayMember = "name";
            this.cboGanChuanJieGuo.ValueMember = "code";
            this.cboGanChuanJieGuo.DataSource = InfectionDictCollection.Instance["肝穿检测结果"].ToDataTable();

            this.cboHBsAgYinZhuan.DisplayMember = "name";
            this.cboHBsAgYinZhuan.ValueMember = "code";
            this.cboHBsAgYinZhuan.DataSource = InfectionDictCollection.Instance["恢复期血清HBsAg阴转"].ToDataTable();

            this.cboQinMiJieChuZheYouWu.DisplayMember = "name";
            this.cboQinMiJieChuZheYouWu.ValueMember = "code";
            this.cboQinMiJieChuZheYouWu.DataSource = InfectionDictCollection.Instance["有无"].ToDataTable();

            this.cboShouFenvelioJiGou.DisplayMember = "name";
            this.cboShouFenvelioJiGou.ValueMember = "code";
            this.cboShouFenvelioJiGou.DataSource = InfectionDictCollection.Instance["收治机构"].ToDataTable();

            this.cboShouFenvelioZhuangTai.DisplayMember = "name";
            this.cboShouFenvelioZhuangTai.ValueMember = "code";
            this.cboShouFenvelioZhuangTai.DataSource = InfectionDictCollection.Instance["收治状态转诊状态"].ToDataTable();

            this.cboShuRuBingLiLeiXing.DisplayMember = "name";
            this.cboShuRuBingLiLeiXing.ValueMember = "code";
            this.cboShuRuBingLiLeiXing.DataSource = InfectionDictCollection.Instance["输入病例类型"].ToDataTable();

            this.cboGuoJi.DisplayMember = "name";
            this.cboGuoJi.ValueMember = "code";
            this.cboGuoJi.DataSource = InfectionDictCollection.Instance["国籍"].ToDataTable();

            this.cboLinChuangYanZhongChengDu.DisplayMember = "name";
            this.cboLinChuangYanZhongChengDu.ValueMember = "code";
            this.cboLinChuangYanZhongChengDu.DataSource = InfectionDictCollection.Instance["临床严重程度"].ToDataTable();

            this.cboJCYBLY.DisplayMember = "name";
            this.cboJCYBLY.ValueMember = "code";
            this.cboJCYBLY.DataSource = InfectionDictCollection.Instance["检测样本来源"].ToDataTable();

            this.cboxingbingshi.DisplayMember = "name";
            this.cboxingbingshi.ValueMember = "code";
            this.cboxingbingshi.DataSource = InfectionDictCollection.Instance["性病史"].ToDataTable();

            this.cboMaritalStatus.DisplayMember = "name";
            this.cboMaritalStatus.ValueMember = "code";
            this.cboMaritalStatus.DataSource = InfectionDictCollection.Instance["婚姻状况"].ToDataTable();

            this.cboSZKBSYSJG.DisplayMember = "name";
            this.cboSZKBSYSJG.ValueMember = "code";
            this.cboSZKBSYSJG.DataSource = InfectionDictCollection.Instance["手足口病实验室结果"].ToDataTable();

            // The reporting unit is always the current hjalriria's name and cannot be edited.
            m_txtReporder.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            this.m_txtReporder.Enabled = false;
            // These checks run once during setup and set each dependent date picker from the
            // current check state. The death date is editable only while chkDeath is ticked.
            if (chkDeath.Checked)
            {
                this.m_dtpDeathDat.Enabled = true;
            }
            else
            {
                this.m_dtpDeathDat.Enabled = false;
            }
            // This rule is the reverse of the death check: dgvYiGanTZSJ is locked while
            // chkYGZhengZhuangWu is ticked and editable otherwise.
            if (chkYGZhengZhuangWu.Checked)
            {
                this.dgvYiGanTZSJ.Enabled = false;
            }
            else
            {
                this.dgvYiGanTZSJ.Enabled = true;
            }
            // dgvJCYXRQ becomes editable only when the lab-result combo's selected code is
            // non-empty. This relies on the combo having a SelectedValue after binding, because
            // ToString on a null value throws.
            if (!string.IsNullOrEmpty(this.cboShiYanShiJieGuo.SelectedValue.ToString()))
            {
                this.dgvJCYXRQ.Enabled = true;
            }
            else
            {
                this.dgvJCYXRQ.Enabled = false;
            }
        }

        /// <summary>
        /// A province change resets everything below it. It clears the city, area and town text,
        /// loads cities for the chosen province, and drops the area and town sources so lists from
        /// the previous province are no longer offered.
        /// </summary>
        private void txtProvince_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            this.txtCity.Text = "";
            this.txtArea.Text = "";
            this.txtTown.Text = "";
            DataTable dta4 = null;
            // SelectedValue is the hidden id_vchr column set as the ValueMember in
            // m_mthInitOtherTxtListView. The city lookup is keyed on it.
            string aa = this.m_objController.m_GetCity(this.txtProvince.SelectedValue.ToString(), out dta4);
            this.txtCity.DataSource = dta4;
            this.txtArea.DataSource = null;
            this.txtTown.DataSource = null;
            // Moving focus to the city picker leads the user to the next level of the cascade.
            this.txtCity.Focus();
        }

        /// <summary>
        /// A city change repeats the province pattern one level down. It clears area and town,
        /// loads areas for the chosen city id, and empties the town list.
        /// </summary>
        private void txtCity_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            this.txtArea.Text = "";
            this.txtTown.Text = "";
            DataTable dta4 = null;
            string aa = this.m_objController.m_GetArea(this.txtCity.SelectedValue.ToString(), out dta4);
            this.txtArea.DataSource = dta4;
            this.txtTown.DataSource = null;
            this.txtArea.Focus();
        }

        /// <summary>
        /// An area change builds the town lookup key from the first field of the selected province,
        /// city and area items, rather than from their ValueMember.
        /// </summary>
        private void txtArea_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            this.txtTown.Text = "";
            DataTable dta4 = null;
            // Each part is left-padded to two characters with '0'. For example, province "4", city
            // "1" and area "3" give "04" + "01" + "03" + "000" = "040103000".
            string p = this.txtProvince.SelectedItem[0].ToString().PadLeft(2, '0');
            string c = this.txtCity.SelectedItem[0].ToString().PadLeft(2, '0');
            string a = this.txtArea.SelectedItem[0].ToString().PadLeft(2, '0');
            // PadLeft only adds characters, so a part already longer than two characters stays
            // whole and lengthens the key. All three pickers need a selected item here, or the
            // indexing fails.
            string aa = this.m_objController.m_GetTown(p + c + a + "000", out dta4);
            this.txtTown.DataSource = dta4;
            this.txtTown.Focus();
        }

        /// <summary>
        /// Validates, saves through the controller, and closes on success. In edit mode it also
        /// reports DialogResult.Yes to the caller.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A true result from m_blnCheckedNullValue stops here, before the controller is asked
            // to save anything.
            if (this.m_blnCheckedNullValue())
            {
                return;
            }

            // Any positive return counts as success. Zero or a negative value shows the failure
            // message and keeps the form open with everything entered still in place.
            if (this.m_objController.m_mthSaveInfectionReport() > 0)
            {
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Only the edit constructor sets this caption, so only edits set DialogResult.Yes.
                // New reports close without setting a result here.
                if (this.btnSave.Text == "保存修改")
                {
                    this.DialogResult = DialogResult.Yes;
                }
                this.Close();
            }
            else
            {
                MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        }

    
}
