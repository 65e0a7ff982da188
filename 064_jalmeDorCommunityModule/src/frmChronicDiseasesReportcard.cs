/*
 * Collects, checks and stores a chronic non-communicable disease report card in a child form. The
 * card is either started for a patient or reloaded from a stored record. Constructors fill the
 * screen from a patient VO or a card VO. Each dictionary picker gets its rows by filtering the
 * controller's shared dictionary table, and the province, city, county, town and village pickers
 * cascade: each parent's selected Value filters the child's rows. On save, isnullmethed checks the
 * form, m_mthGetFlowRecord copies the screen into a new card VO, and the controller inserts or
 * updates it. The save button caption and m_lngSeqid are the shared state that pick insert or
 * update and decide whether closing asks first.
 */
using System;
using System.Drawing ;
using System.ComponentModel;
using System.Data ;
using System.Windows.Forms;
using System.Runtime.Remoting;
using jalmeDor;
using jalmeDor.Ehr.Control;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Form for one report card. The save button caption works as the mode flag: 保存 means the card
    /// is not stored yet and a click inserts it, 更新 means it is stored and a click updates it. Both
    /// m_cmdSave_Click and the FormClosing handler read this caption, so changing the text strings
    /// breaks both.
    /// </summary>
    public class frmChronicDiseasesReportcard :frmMDI_Child_Base
    {
        /// <summary>慢病报告卡记录</summary>
        internal clsChronicDiseasescard_VO m_objRecord;
        /// <summary>
        /// Holds the dictionary table m_dtDictSet that every list source filters, plus the employee
        /// table and the save, update, unreported-save and message calls. It is assigned only in
        /// CreateController and is dereferenced at once in the parameterless constructor, so it has
        /// to be set before that constructor body runs.
        /// </summary>
        private clsCtl_ChronicDieasesRrport m_objController;
        /// <summary>
        /// Supplies the patient id and card id written into each saved card. When a stored card is
        /// opened, a new instance holds just those two values copied from the card.
        /// m_mthGetFlowRecord dereferences it, so saving relies on one of the two parameterised
        /// constructors having set it.
        /// </summary>
        internal clsInfectPatientInfo_VO m_objPatientInfo;

        /// <summary>
        /// Its Text is compared with 保存 to choose insert or update and to decide whether closing
        /// prompts; the constructors and a successful insert set it.
        /// </summary>
        private Button m_cmdSave;
        private txtListView m_txtlsvReportDoc;
        private GroupBox groupBox4;
        /// <summary>
        /// Hidden at start and shown only when the chosen disease type name contains 恶性肿瘤;
        /// validation requires it only while it is visible.
        /// </summary>
        private txtListView m_txtlsvPathologyType;
        /// <summary>
        /// Its rows are the dictionary entries whose kind equals the selected disease type's Value,
        /// so it is cleared and reloaded whenever the disease type changes.
        /// </summary>
        private txtListView m_txtlsvDiagnose;
        private Label label25;
        private Label label11;
        /// <summary>
        /// Read-only picker. Selecting a row clears and reloads the diagnosis list and shows or
        /// hides the pathology field.
        /// </summary>
        private txtListView m_txtlsvEntity;
        private Label label24;
        private GroupBox groupBox3;
        private Label label23;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpOldDiagnoseDat;
        private TextBox m_txtOldDiagnose;
        private Label label22;
        private Label label21;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpReportDate;
        private Label label20;
        private TextBox m_txtdanwei;
        private Label label19;
        private Label label18;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDeathDate;
        private TextBox m_txtDeathReason;
        private Label label17;
        private Label label16;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDiagnoseDat;
        private GroupBox groupBox2;
        /// <summary>
        /// Checking 不详 unchecks and disables the other nine diagnosis-basis boxes, so it can only
        /// be stored on its own.
        /// </summary>
        private CheckBox m_chkParticular;
        private CheckBox m_chkpathologyji;
        private CheckBox m_chkpathologyyuan;
        private CheckBox m_chkAutno;
        private CheckBox m_chkAutyes;
        private CheckBox m_chkSell;
        private CheckBox m_chkLung;
        private CheckBox m_chkimmunity;
        private CheckBox m_chkXxian;
        private CheckBox m_chkPhysicalexamination;
        private txtListView m_txtlsvWork;
        private txtListView m_txtlsvNation;
        private txtListView m_txtlsvSex;
        private TextBox m_txtnumberhao;
        internal jalmeDor.Ehr.Control.txtListView m_txtListVillage;
        internal jalmeDor.Ehr.Control.txtListView m_txtListTown;
        internal jalmeDor.Ehr.Control.txtListView m_txtListCounty;
        internal jalmeDor.Ehr.Control.txtListView m_txtListCity;
        /// <summary>
        /// Address pickers form a chain: each level's Value is the dictionary kind of the next
        /// level's rows. For example, the county list holds all rows whose dictkind_chr equals the
        /// selected city's Value.
        /// </summary>
        internal jalmeDor.Ehr.Control.txtListView m_txtListProvince;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private txtListView m_txtlsvCulture;
        private TextBox m_txtWorkAdress;
        private Label label15;
        private Label label14;
        private TextBox m_txtphone;
        private Label label13;
        private TextBox m_txtYoubian;
        private Label label12;
        private Label label10;
        private Label label9;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpBorndDat;
        private Label label8;
        private Label label7;
        private TextBox m_txtname;
        private Label label6;
        private TextBox m_txtIdentity;
        private Label label5;
        private TextBox m_inthjalririaid;
        private Label label4;
        private TextBox m_txtPatientclinic;
        private Label label3;
        private TextBox m_txtnuber;
        private Label label2;
        private RadioButton m_rdbDeath;
        private RadioButton m_rdbCorrect;
        private RadioButton m_rdbComeDisease;
        private Label label1;
        private txtListView m_txtlsvTallHjalriria;
        private Label label33;
        /// <summary>
        /// Holds the three class radio buttons; isnullmethed requires one of them to be checked.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Holds the four household radio buttons; isnullmethed requires one of them to be checked.
        /// </summary>
        private Panel panel2;
        private RadioButton m_rdbwaiProvice;
        private RadioButton m_rdbContry;
        private RadioButton m_rdbCity;
        private RadioButton m_rdbProvince;
        private Label label34;
        private GroupBox groupBox1;
        private Button cmdClose;
        /// <summary>当前慢病记录ID（主键）</summary>
        private long m_lngSeqid = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters. Controls must exist before their list columns are set. The dictionary
        /// must be loaded before m_mthInitDefaultValue, which looks up default address and hospital
        /// ids by name in it. The caption is set to 保存 so that the first save of a new card inserts
        /// it.
        /// </summary>
        public frmChronicDiseasesReportcard()
        {
           
            InitializeComponent();
            //读取数据字典集 
            m_objController.m_mthGetDictSet();
            //初始化剩余的txtListView
            m_mthInitOtherTxtListView();
            //初始化医生
            m_mthInitListTextBox();
            //初始化保存按钮
            m_cmdSave.Text = "保存";
            //赋默认值
            m_mthInitDefaultValue();
        }
        /// <param name="p_objPatientInfoVO">病人身份信息</param>
        /// <param name="p_blnIsNeedSendMessage">是否保存报告卡时允许发送消息</param>
        public frmChronicDiseasesReportcard(clsInfectPatientInfo_VO p_objPatientInfoVO, bool p_blnIsNeedSendMessage)
            : this()
        {
            //设置传染病病人信息
            m_objPatientInfo = p_objPatientInfoVO;
            //设置患者基本信息
            m_mthSetViewByVO(p_objPatientInfoVO);
            //设置允许发消息
            if (p_blnIsNeedSendMessage)
            {
                // The flag is only raised here; when p_blnIsNeedSendMessage is false,
                // m_iNeedSendMessage is left as the controller has it. m_mthSendMessage is still
                // called on every completed close.
                m_objController.m_iNeedSendMessage = 1;
            }
        }
        /// <param name="p_objRecord">已录入的慢病报告卡数据承载实例</param>
        /// <param name="p_blnCanEdit">控制界面编辑权限</param>
        public frmChronicDiseasesReportcard(clsChronicDiseasescard_VO p_objRecord, bool p_blnCanEdit)
            : this()
        {
            // A null record leaves the parameterless constructor's defaults and no patient info,
            // but the caption below still becomes 更新.
            if (p_objRecord != null)
            {
                m_objRecord = p_objRecord;
                // Only the patient id and the card id are copied, and these are the only two
                // fields m_mthGetFlowRecord reads from m_objPatientInfo.
                m_objPatientInfo = new clsInfectPatientInfo_VO();
                m_objPatientInfo.m_strPatientId = p_objRecord.m_strPatientId;
                m_objPatientInfo.m_strPatientCardId = p_objRecord.m_strPATIENTCARDID_CHR;
                //显示数据
                m_mthSetViewByVO(p_objRecord);
            }
            // Edit permission gates only the save button; the fields themselves stay editable. The
            // caption 更新 makes a click update the row whose seqid was loaded from the record.
            m_cmdSave.Enabled = p_blnCanEdit;
            m_cmdSave.Text = "更新";
        }
        /// <summary>初始化默认值</summary>
        internal void m_mthInitDefaultValue()
        {
            //报表人
            this.m_txtlsvReportDoc.Text = base.LoginInfo.m_strEmpName;
            // Value holds the login employee id, which matches the picker's save field empid_chr,
            // while Text shows the name.
            this.m_txtlsvReportDoc.Value = base.LoginInfo.m_strEmpID;
            //诊断日期
            this.m_dtpDiagnoseDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
            //报表日期
            this.m_dtpReportDate.Text = this.m_dtpDiagnoseDat.Text;
            //报告单位
            this.m_txtdanwei.Text = Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Address and highest-hjalriria defaults are filled only for the hjalriria whose number
            // equals this code. Elsewhere those fields start empty.
            if(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NO_CHR == "440606001")
            {
                // Each level is set by name, then resolved to its id using the parent's id as the
                // kind argument. The level's selection handler runs before the child is set,
                // because it loads the child's list and the province handler also clears the lower
                // levels' text. For example, the city id for 佛山 is looked up with the id just
                // found for 广东.
                m_txtListProvince.Text = "广东";
                m_txtListProvince.Value = CommunitySystem.clsCtl_Public.m_strGetDictIDByName(m_objController.m_dtDictSet, "广东", "29", null);
                m_txtListProvince_ItemSelectedOK(null, null);
                m_txtListCity.Text = "佛山";
                m_txtListCity.Value = CommunitySystem.clsCtl_Public.m_strGetDictIDByName(m_objController.m_dtDictSet, "佛山", m_txtListProvince.Value, null);
                m_txtListCity_ItemSelectedOK(null, null);
                m_txtListCounty.Text = "顺德";
                m_txtListCounty.Value = CommunitySystem.clsCtl_Public.m_strGetDictIDByName(m_objController.m_dtDictSet, "顺德", m_txtListCity.Value, null);
                m_txtListCounty_ItemSelectedOK(null, null);
                m_txtListTown.Text = "伦教";
                m_txtListTown.Value = CommunitySystem.clsCtl_Public.m_strGetDictIDByName(m_objController.m_dtDictSet, "伦教", m_txtListCounty.Value, null);
                m_txtListTown_ItemSelectedOK(null, null);
                // The default hospital is resolved in kind 105, the same kind its picker lists.
                // Text is filled only when an id is found, so a missing entry leaves the field
                // blank and validation will ask for it.
                m_txtlsvTallHjalriria.Value =  CommunitySystem.clsCtl_Public.m_strGetDictIDByName(m_objController.m_dtDictSet, "乡镇医院", "105", null);
                if (!string.IsNullOrEmpty(m_txtlsvTallHjalriria.Value))
                {
                    m_txtlsvTallHjalriria.Text = "乡镇医院";
                }
            }
        }
        /// <summary>初始化表单的服务器端公共类 clsCtl_ChronicDieasesRrport </summary>
        public override void CreateController()
        {
            // Every other method reaches the controller through m_objController, so this
            // assignment must happen before any of them runs.
            this.m_objController = new clsCtl_ChronicDieasesRrport();
            m_objController.Set_GUI_Apperance(this);
        }
        /// <summary>初始化其余的txtListView</summary>
        private void m_mthInitOtherTxtListView()
        {
            //文化程度
            clsColumns_VO[] l_columnInfoArr = new clsColumns_VO[] { 
                new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                new clsColumns_VO("学历", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,120),
            };
            // Each picker gets a code column and a name column bound to dictdefinecode_vchr and
            // dictname_vchr. The city, county, town, village and diagnosis pickers are not set up
            // here; their selection handlers set them up the first time they are needed.
            m_txtlsvCulture.m_mthInitListView(l_columnInfoArr);
            //职业
            l_columnInfoArr = new clsColumns_VO[]{
                new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                new clsColumns_VO("职业", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,120),
            };
            m_txtlsvWork.m_mthInitListView(l_columnInfoArr);
            //民族
            l_columnInfoArr = new clsColumns_VO[]{
                new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                new clsColumns_VO("民族", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,120),
            };
            m_txtlsvNation.m_mthInitListView(l_columnInfoArr);
            //省
            l_columnInfoArr = new clsColumns_VO[]{
                new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                new clsColumns_VO("省", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,120),
            };
            m_txtListProvince.m_mthInitListView(l_columnInfoArr);

            //最高诊断医院
            l_columnInfoArr = new clsColumns_VO[]{
                new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                new clsColumns_VO("最高医院", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,120),
            };
            m_txtlsvTallHjalriria.m_mthInitListView(l_columnInfoArr);

            //病种
            l_columnInfoArr = new clsColumns_VO[]{
                new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                new clsColumns_VO("病种", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,180),
            };
            m_txtlsvEntity.m_mthInitListView(l_columnInfoArr);

            //性别
            l_columnInfoArr = new clsColumns_VO[]{
                new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                new clsColumns_VO("性别", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,120),
            };
            m_txtlsvSex.m_mthInitListView(l_columnInfoArr);

        }
        /// <summary>文化程度数据填充方法</summary>
        private DataTable m_txtCulture_GetListDataSource_1()
        {
            // Every list source follows this pattern. It sets RowFilter on the shared DefaultView
            // of m_dtDictSet, and ToTable copies the matching rows, so each picker gets its own
            // table. The filter stays on the view afterwards, so each caller sets its own first.
            // Returns null while the dictionary is not loaded.
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=16";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>职业数据填充方法</summary>
        private DataTable m_txtlsvWork_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=17";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>民族数据填充方法</summary>
        private DataTable m_txtlsvNation_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=14";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>省数据填充方法</summary>
        private DataTable m_txtListProvince_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=29";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>省ItemSelectedOK方法</summary>
        private void m_txtListProvince_ItemSelectedOK(object s, EventArgs e)
        {
            // Does nothing while no province id is resolved, so text that matched no row leaves
            // the lower levels as they are.
            if (string.IsNullOrEmpty(m_txtListProvince.Value))
                return;
            // Only the province handler clears the lower levels' text; the city, county and town
            // handlers reload the next list without clearing anything.
            m_txtListCity.Text = "";
            m_txtListCounty.Text = "";
            m_txtListTown.Text = "";
            m_txtListVillage.Text = "";
            // The first time, the city picker has no list view yet, so it only receives its
            // columns, and its GetListDataSource handler supplies the rows. Later calls replace
            // the data source and refill it, so the city list follows the newly chosen province.
            if (null == m_txtListCity.m_listView)
            {//初始化
                clsColumns_VO[] l_columnInfoArr = new clsColumns_VO[]{
                    new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                    new clsColumns_VO("市", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,120),
                };
                m_txtListCity.m_mthInitListView(l_columnInfoArr);
                
            }
            else
            {
                m_txtListCity.m_dtbDataSourse = m_txtListCity_GetListDataSource();
                m_txtListCity.m_mthFillData();
            }       
        }
        /// <summary>市数据填充方法</summary>
        private DataTable m_txtListCity_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // The province Value is concatenated into the expression; for example, a Value of 500
            // gives dictkind_chr = 500, which lists that province's child rows.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + m_txtListProvince.Value;
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>市ItemSelectedOK方法</summary>
        private void m_txtListCity_ItemSelectedOK(object s, EventArgs e)
        {
            // Same cascade one level down. An empty city Value stops here, and the county list is
            // set up once and refilled on later selections.
            if (string.IsNullOrEmpty(m_txtListCity.Value))
                return;
            if (null == m_txtListCounty.m_listView)
            {
                clsColumns_VO[] l_columnInfoArr = new clsColumns_VO[]{
                    new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                    new clsColumns_VO("县", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,120),
                };
                m_txtListCounty.m_mthInitListView(l_columnInfoArr);
                
            }
            else
            {
                m_txtListCounty.m_dtbDataSourse = m_txtListCounty_GetListDataSource();
                m_txtListCounty.m_mthFillData();
            }
        }
        /// <summary>县数据填充方法</summary>
        private DataTable m_txtListCounty_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Counties are the rows whose kind equals the selected city's Value.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + m_txtListCity.Value;
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>县ItemSelectedOK方法</summary>
        private void m_txtListCounty_ItemSelectedOK(object s, EventArgs e)
        {
            // Loads the town list for the chosen county, setting it up the first time and
            // refilling it afterwards.
            if (string.IsNullOrEmpty(m_txtListCounty.Value))
                return;
            if (null == m_txtListTown.m_listView)
            {
                clsColumns_VO[] l_columnInfoArr = new clsColumns_VO[]{
                    new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                    new clsColumns_VO("乡", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,120),
                };
                m_txtListTown.m_mthInitListView(l_columnInfoArr);
                
            }
            else
            {
                m_txtListTown.m_dtbDataSourse = m_txtListTown_GetListDataSource();
                m_txtListTown.m_mthFillData();
            }
        }
        /// <summary>乡数据填充方法</summary>
        private DataTable m_txtListTown_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Towns are the rows whose kind equals the selected county's Value.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + m_txtListCounty.Value;
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>乡ItemSelectedOK方法</summary>
        private void m_txtListTown_ItemSelectedOK(object s, EventArgs e)
        {
            // Last step of the cascade: the village list is set up or refilled for the chosen
            // town. Nothing below the village depends on it.
            if (string.IsNullOrEmpty(m_txtListTown.Value))
                return;
            if (null == m_txtListVillage.m_listView)
            {
                clsColumns_VO[] l_columnInfoArr = new clsColumns_VO[]{
                    new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                    new clsColumns_VO("村", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,120),
                };
                m_txtListVillage.m_mthInitListView(l_columnInfoArr);
            }
            else
            {
                m_txtListVillage.m_dtbDataSourse = m_txtListVillage_GetListDataSource();
                m_txtListVillage.m_mthFillData();
            }
        }
        /// <summary>村数据填充方法</summary>
        private DataTable m_txtListVillage_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Villages are the rows whose kind equals the selected town's Value.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + m_txtListTown.Value;
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>最高诊断医院方法</summary>
        private DataTable m_txtlsvTallHjalriria_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Kind 105 is also the kind m_mthInitDefaultValue searches when it fills this field by
            // default.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=105";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>病种GetListDataSource方法</summary>
        private DataTable m_txtlsvEntity_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=113";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>病种ItemSelectedOK方法</summary>
        private void m_txtlsvEntity_ItemSelectedOK(object s, EventArgs e)
        {
            // Diagnosis and pathology are cleared first, even when no disease type is selected,
            // because their valid rows depend on the disease type.
            m_txtlsvDiagnose.Text = "";
            m_txtlsvDiagnose.Value = "";
            m_txtlsvPathologyType.Text = "";
            m_txtlsvPathologyType.Value = "";
            if (string.IsNullOrEmpty(m_txtlsvEntity.Value))
                return;
            // Pathology type is shown when the disease-type name contains 恶性肿瘤. Once visible,
            // it becomes required in isnullmethed. It is set whether or not the diagnosis list has
            // been set up yet.
            bool l_blnIsTumour = m_txtlsvEntity.Text.Contains("恶性肿瘤");
            label11.Visible = l_blnIsTumour;
            m_txtlsvPathologyType.Visible = l_blnIsTumour;
            // The diagnosis list is set up on the first selection, as in the address chain. Each
            // later disease type refills it with rows whose kind equals that type's Value.
            if (null == m_txtlsvDiagnose.m_listView)
            {
                clsColumns_VO[] l_columnInfoArr = new clsColumns_VO[]{
                    new clsColumns_VO("编码", "dictdefinecode_vchr",System.Windows.Forms.HorizontalAlignment.Left,60),
                    new clsColumns_VO("诊断", "dictname_vchr",System.Windows.Forms.HorizontalAlignment.Left,240),
                };
                m_txtlsvDiagnose.m_mthInitListView(l_columnInfoArr);
            }
            else
            {
                m_txtlsvDiagnose.m_dtbDataSourse = m_txtlsvDiagnose_GetListDataSource();
                m_txtlsvDiagnose.m_mthFillData();
            }
        }

        /// <summary>诊断GetListDataSource方法</summary>
        private DataTable m_txtlsvDiagnose_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // For example, a disease type Value of 700 gives the filter dictkind_chr = 700.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + m_txtlsvEntity.Value;
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>性别GetListDataSource方法</summary>
        private DataTable m_txtlsvSex_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Kind 12 is also the kind m_mthSetViewByVO uses to turn a patient's sex name into an
            // id.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr =12";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>医师初始化</summary>
        private void m_mthInitListTextBox()
        {
            // The employee picker's columns bind to empno_chr and lastname_vchr of the
            // controller's employee table, not to the dictionary.
            clsColumns_VO[] l_columnInfoArr = new clsColumns_VO[]{
                new clsColumns_VO("工号", "empno_chr",System.Windows.Forms.HorizontalAlignment.Left,60),
                new clsColumns_VO("姓名", "lastname_vchr",System.Windows.Forms.HorizontalAlignment.Left,150),
            };
            this.m_txtlsvReportDoc.m_mthInitListView(l_columnInfoArr);
        }
        
        /// <summary>取得医师数据</summary>
        private DataTable m_txtReportDoc_GetListDataSource()
        {
            // The employee table is requested from the controller on every call. A result of zero
            // or less, or a null table, yields null and so an empty list.
            if (this.m_objController.m_lngGetEmployee() > 0)
            {
                if (m_objController.m_dtEmployee != null)
                    return m_objController.m_dtEmployee;
            }
            return null;
        }


        /// <summary>将界面数据转为数据承载类实体</summary>
        /// <param name="p_objRecord">数据承载类实体</param>
        private void m_mthGetFlowRecord(ref clsChronicDiseasescard_VO p_objRecord)
        {
            // Carries m_lngSeqid so that an update targets the stored row; it is 0 before the
            // first insert.
            p_objRecord.m_strSEQID_INT = m_lngSeqid;//慢性病自增长ID
            // Class code: 1 for 发病, 2 for 订正, and 3 otherwise, which covers 死亡. isnullmethed has
            // already required one radio button in panel1.
            if (m_rdbComeDisease .Checked)
            {//类别
                p_objRecord.m_strCLASS_CHR = "1";
            }
            else if (m_rdbCorrect .Checked)
            {
                p_objRecord.m_strCLASS_CHR = "2";

            }
            else
            {
                p_objRecord.m_strCLASS_CHR = "3";
            }
            
          
            p_objRecord.m_strNUMBER_VCHR = m_txtnuber.Text;//门诊编号
            // Household codes are 1 本区, 2 本市, 3 本省 and 4 for anything else (外省). These are the
            // codes the switch in m_mthSetViewByVO reads back, so a saved card reloads with the
            // same radio button checked.
            if (m_rdbContry.Checked)
            {//户籍
                p_objRecord.m_strHOUSEHOLD_CHR = "1"; 
            }
            else if (m_rdbCity.Checked)
            {
                p_objRecord.m_strHOUSEHOLD_CHR = "2";
            }
            else if (m_rdbProvince .Checked)
            {
          
                p_objRecord.m_strHOUSEHOLD_CHR = "3";
            }
            else
            {
               
                p_objRecord.m_strHOUSEHOLD_CHR = "4";
            }
            // The patient and card ids come from m_objPatientInfo, not from the read-only text
            // boxes, so they follow the constructor's input.
            p_objRecord.m_strPatientId = m_objPatientInfo.m_strPatientId;//病人编号
            p_objRecord.m_strPATIENTCARDID_CHR = m_objPatientInfo.m_strPatientCardId;//门诊号
            p_objRecord.m_strInPATIENTID_CHR = m_inthjalririaid.Text;//住院编号
            p_objRecord.m_strIDENTITYCARD_CHR = m_txtIdentity.Text;//身份证号
            p_objRecord.m_strPATIENTNAME_VCHR = m_txtname.Text;//名字
            // isnullmethed runs first and rejects an empty Value for sex, nation, culture, work,
            // highest hospital and disease type, which are all parsed with int.Parse here.
            p_objRecord.m_intSEX_INT = int.Parse(m_txtlsvSex.Value);//性别(字典)
            p_objRecord.m_strNATION_INT = int.Parse(m_txtlsvNation.Value);//民族(字典)
            p_objRecord.m_strBIRTHDATE_DAT = m_dtpBorndDat.Text;//出生日期
            p_objRecord.m_intCULTURE_INT = int.Parse(m_txtlsvCulture.Value);//文化程度(字典)
            // The address is stored as display names, not ids; m_mthSetViewByVO turns the names
            // back into ids by lookup when it reloads a card.
            p_objRecord.m_strPATIENTSTREET_VCHR = m_txtListTown.Text;//街道(乡镇)
            p_objRecord.m_strPATIENTVILLAGE_VCHR = m_txtListVillage.Text;//村(居委会)
            p_objRecord.m_strPATIENTHOUSENUMBER_VCHR = m_txtnumberhao.Text;//门牌号
            p_objRecord.m_strPOSTCODE_CHR = m_txtYoubian.Text;//邮编
            p_objRecord.m_strPATIENTLINKTEL_CHR = m_txtphone.Text;//联系电话
            p_objRecord.m_intPATIENTPROFESSION_INT = int.Parse(m_txtlsvWork.Value);//职业(字典)
            p_objRecord.m_strWORKPLACE_VCHR = m_txtWorkAdress.Text;//工作单位
            // Diagnosis basis is stored as checkbox captions, each followed by a semicolon. For
            // example, checking 临床体检 and 生化免疫 gives 临床体检;生化免疫; and m_mthSetDiagnosesCon matches
            // the same captions on reload, so renaming a caption breaks that round trip.
            System.Text.StringBuilder l_sb = new System.Text.StringBuilder(50);
            if (m_chkPhysicalexamination.Checked)
            {//诊断依据
                l_sb.Append(m_chkPhysicalexamination.Text).Append(";");
            }
            if (m_chkXxian.Checked)
            {
                l_sb.Append(m_chkXxian.Text).Append(";");
            }
            if (m_chkimmunity.Checked)
            {
                l_sb.Append(m_chkimmunity.Text).Append(";");
            }
            if (m_chkLung.Checked)
            {
                l_sb.Append(m_chkLung.Text).Append(";");
            }
            if (m_chkSell.Checked)
            {
                l_sb.Append(m_chkSell.Text).Append(";");
            }
            if (m_chkAutyes.Checked)
            {
                l_sb.Append(m_chkAutyes.Text).Append(";");
            }
            if (m_chkAutno.Checked)
            {
                l_sb.Append(m_chkAutno.Text).Append(";");
            }
            if (m_chkpathologyyuan.Checked)
            {
                l_sb.Append(m_chkpathologyyuan.Text).Append(";");
            }
            if (m_chkpathologyji.Checked)
            {
                l_sb.Append(m_chkpathologyji.Text).Append(";");
            }
            if (m_chkParticular.Checked)
            {
                l_sb.Append(m_chkParticular.Text).Append(";");
            }
            // The builder is empty only when no box is checked, which isnullmethed has already
            // rejected. The fields below are filled only on the non-empty branch.
            if (l_sb.Length == 0)
            {
                MessageBox.Show("诊断依据最少选择一项", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                p_objRecord.m_strDIAGNOSISBASIS_CHR = l_sb.ToString();

                p_objRecord.m_intDIAGNOSISHOS_INT = int.Parse(m_txtlsvTallHjalriria.Value);//最高诊断医院(字典)
                p_objRecord.m_strDIAGNOSISDATE_DAT = m_dtpDiagnoseDat.Text;//诊断日期
                p_objRecord.m_strDEATHREASON_VCHR = m_txtDeathReason.Text;//死亡原因
                // A blank masked date picker reads back this literal text; it is stored as an
                // empty string instead.
                if (m_dtpDeathDate.Text == "    年  月  日")
                    p_objRecord.m_strDEATHDATE_DAT = "";
                else
                    p_objRecord.m_strDEATHDATE_DAT = m_dtpDeathDate.Text;//死亡日期

                p_objRecord.m_strREPORTUNIT_VCHR = m_txtdanwei.Text;//报告单位
                p_objRecord.m_strREPORTDOC_CHR = m_txtlsvReportDoc.Value;//报告医师
                p_objRecord.m_strREPORTDATE_DAT = m_dtpReportDate.Text;//报告日期
                p_objRecord.m_strPREVIOUSDIAGNOSIS_VCHR = m_txtOldDiagnose.Text;//原诊断
                if (m_dtpOldDiagnoseDat.Text == "    年  月  日")
                    p_objRecord.m_strPREVIOUSDIAGNOSISDATE_DAT = "";
                else
                    p_objRecord.m_strPREVIOUSDIAGNOSISDATE_DAT = m_dtpOldDiagnoseDat.Text;//原诊断日期
                p_objRecord.m_intENTITY_INT = int.Parse(m_txtlsvEntity.Value);//病种(字典)
                p_objRecord.m_strDIAGNOSISGROUPING_VCHR = m_txtlsvDiagnose.Text;//诊断分组(字典)
                p_objRecord.m_strPATHOLOGYTYPE_VCHR = m_txtlsvPathologyType.Text;//病理学类型(字典)
                // Every card saved from this form gets status 1.
                p_objRecord.m_intSTATUS_INT = 1;//状态
                //现住址
                p_objRecord.m_strPATIENTADDRESSPROVICE_VCHR = m_txtListProvince.Text;//现住址:省
                p_objRecord.m_strPATIENTADDRESSCITY_VCHR = m_txtListCity.Text;//现住址:市
                p_objRecord.m_strPATIENTADDRESSCOUNTY_VCHR = m_txtListCounty.Text;//现住址:县
            }
            
        }
        /// <summary>保存按钮</summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            //空检查
            bool isnull = isnullmethed();
            // On failure isnullmethed has already shown its message and usually focused the field.
            if (isnull)
                return;
            long l_lngRes = 0;
            // The follow-up count passed to the insert is fixed at 1.
            int l_strNEXTFLOWNO_INT = 1;//随访次数
            // A new VO on each click, so nothing from a previously loaded record is carried over
            // except what the screen and m_lngSeqid supply.
            m_objRecord = new clsChronicDiseasescard_VO();
           
            m_mthGetFlowRecord(ref m_objRecord);
            if (m_cmdSave.Text == "保存")
            {
                // The insert returns the new key through m_lngSeqid, which later updates use. On
                // success the caption changes to 更新, so the next click updates and closing no
                // longer prompts.
                l_lngRes = m_objController.m_lngSaveChronicDieasescard(m_objRecord, l_strNEXTFLOWNO_INT,out m_lngSeqid);
                if (l_lngRes > 0)
                {
                    MessageBox.Show("保存慢病报告卡成功", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_cmdSave.Text = "更新";
                }
                else
                {
                    MessageBox.Show("保存慢病报告卡失败！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                //如果不为空则更新
                if (m_lngSeqid!=0)
                {
                    // Reached only in update mode with a known key; while m_lngSeqid is 0, a click
                    // does nothing after validation.
                    l_lngRes = m_objController.m_lngUpdateChronicDieasescard(m_objRecord);
                    if (l_lngRes > 0)
                    {
                        MessageBox.Show("更新慢病报告卡成功！", "慢病报告卡",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("更新慢病报告卡失败！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                
            }
        }
        /// <summary>空检查公共方法</summary>
        private bool isnullmethed()
        {
            // Checks run in on-screen order and stop at the first failure. The method returns true
            // when something is missing, and the caller treats true as a signal to abort.
            if (m_blnIsRadioButtonsHaveNotChecked(panel1))
            {
                MessageBox.Show("必须选择一个类别！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (m_blnIsRadioButtonsHaveNotChecked(panel2))
            {
                MessageBox.Show("必须选择一个户籍！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtname.Text))
            {
                m_txtname.Focus();
                MessageBox.Show("姓名不能为空！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtlsvSex.Text) || string.IsNullOrEmpty(m_txtlsvSex.Value))
            {
                // Pickers need both Text and Value to be non-empty, so text with no resolved Value
                // is rejected.
                m_txtlsvSex.Focus();
                MessageBox.Show("性别不能为空或格式不正确！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtlsvNation.Text) || string.IsNullOrEmpty(m_txtlsvNation.Value))
            {
                m_txtlsvNation.Focus();
                MessageBox.Show("民族不能为空或格式不正确！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (m_dtpBorndDat.Text == "    年  月  日")
            {
                // Blank dates are detected by the same mask literal that m_mthGetFlowRecord turns
                // into an empty string.
                m_dtpBorndDat.Focus();
                MessageBox.Show("请填写出生日期！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtlsvCulture.Text) || string.IsNullOrEmpty(m_txtlsvCulture.Value))
            {
                m_txtlsvCulture.Focus();
                MessageBox.Show("文化程度不能为空或格式不正确！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            
            else if (string.IsNullOrEmpty(m_txtphone.Text))
            {
                m_txtphone.Focus();
                MessageBox.Show("联系电话不能为空！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtlsvWork.Text) || string.IsNullOrEmpty(m_txtlsvWork.Value))
            {
                m_txtlsvWork.Focus();
                MessageBox.Show("职业不能为空或格式不正确！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtListProvince.Text))
            {
                // Only the province is required; the lower address levels may stay empty.
                m_txtListProvince.Focus();
                MessageBox.Show("现住址的省份不能为空！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (m_blnIsCheckBoxsHaveNotChecked(groupBox2))
            {
                // Fails when no checkbox in groupBox2 is checked.
                MessageBox.Show("必须选择一个诊断依据！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (m_dtpDiagnoseDat.Text == "    年  月  日")
            {
                m_dtpDiagnoseDat.Focus();
                MessageBox.Show("请填写诊断日期", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtlsvTallHjalriria.Text) || string.IsNullOrEmpty(m_txtlsvTallHjalriria.Value))
            {
                m_txtlsvTallHjalriria.Focus();
                MessageBox.Show("最高诊断医院不能为空或格式不正确！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtlsvReportDoc.Text))
            {
                // Only the report doctor's Text is checked, not its Value.
                m_txtlsvReportDoc.Focus();
                MessageBox.Show("报告医师不能为空或格式不正确！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtdanwei.Text))
            {
                m_txtdanwei.Focus();
                MessageBox.Show("报告单位不能为空！", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (m_dtpReportDate.Text == "    年  月  日")
            {
                m_dtpReportDate.Focus();
                MessageBox.Show("请填写报告日期", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtlsvEntity.Text) || string.IsNullOrEmpty(m_txtlsvEntity.Value))
            {
                m_txtlsvEntity.Focus();
                MessageBox.Show("病种不能为空或格式不正确", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtlsvDiagnose.Text))
            {
                m_txtlsvDiagnose.Focus();
                MessageBox.Show("诊断或分型不能为空或格式不正确", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (m_txtlsvPathologyType.Visible && string.IsNullOrEmpty(m_txtlsvPathologyType.Text))
            {
                // Required only while visible, that is, when the disease type name contains 恶性肿瘤.
                m_txtlsvPathologyType.Focus();
                MessageBox.Show("病理学类型不能为空或格式不正确", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else
                return false;
            
          
            
        }
        /// <summary>单选框空检查</summary>
        private bool m_blnIsRadioButtonsHaveNotChecked(Panel p_objPnl)
        {
            // Returns true only when the panel has children and none of its RadioButtons is
            // checked. A null panel or a panel with no children counts as filled and returns
            // false.
            bool blnHaveNotCheck = true;
            if (null == p_objPnl || false == p_objPnl.HasChildren)
            {
                blnHaveNotCheck = false;
                return blnHaveNotCheck;
            }
            foreach (Control l_ctl in p_objPnl.Controls)
            {
                if (l_ctl is RadioButton && ((RadioButton)l_ctl).Checked)
                {
                    //如果已经选中,则不需要继续
                    blnHaveNotCheck = false;
                    break;
                }
            }
            return blnHaveNotCheck;
        }
        /// <summary>多选框空检查</summary>
        private bool m_blnIsCheckBoxsHaveNotChecked(GroupBox p_objGpb)
        {
            // Same rule as the radio check: true only when the group box has children and none of
            // its CheckBoxes is checked.
            bool l_blnAllEmpty = true;
            if (null == p_objGpb || false == p_objGpb.HasChildren)
            {
                l_blnAllEmpty = false;
                return l_blnAllEmpty;
            }
            foreach (Control l_ctl in p_objGpb.Controls)
            {
                if (l_ctl is CheckBox && ((CheckBox)l_ctl).Checked)
                {
                    //如果已经选中,则不需要继续
                    l_blnAllEmpty = false;
                    break;
                }
            }
            return l_blnAllEmpty;
        }
        /// <summary>设置VO</summary>
        /// <param name="p_objPatientInfoVO">病人身份信息</param>
        private void m_mthSetViewByVO(clsInfectPatientInfo_VO p_objPatientInfoVO)
        {
            // A null VO leaves the defaults from the parameterless constructor untouched.
            if (null != p_objPatientInfoVO)
            {
                m_txtPatientclinic.Text = p_objPatientInfoVO.m_strPatientId;//门诊号
                m_inthjalririaid.Text = p_objPatientInfoVO.m_strInPatientId;//住院号
                m_txtIdentity.Text = p_objPatientInfoVO.m_strIDCard;
                m_txtname.Text = p_objPatientInfoVO.m_strPatientName;//姓名
                m_txtlsvSex.Text = p_objPatientInfoVO.m_strSex;//性别
                // Sex arrives as a name, and its id is looked up in kind 12, the same kind the sex
                // picker lists.
                m_txtlsvSex.Value = CommunitySystem.clsCtl_Public.m_strGetDictIDByName(m_objController.m_dtDictSet, m_txtlsvSex.Text, "12", new string[] { "dictseqid_chr", "dictname_vchr", "dictkind_chr" });
                m_dtpBorndDat.Text = p_objPatientInfoVO.m_strBirthDay_Dat;
                m_txtphone.Text = p_objPatientInfoVO.m_strPhone;//联系电话
                m_txtlsvWork.Value = p_objPatientInfoVO.m_strOccupation;//职业
                m_txtWorkAdress.Text = p_objPatientInfoVO.m_strWorkPlace;//工作单位
                // The disease type arrives as an id, and its name is looked up afterwards. The
                // selection handler runs only when an id is present; it loads the diagnosis list
                // and shows or hides the pathology field.
                m_txtlsvEntity.Value = p_objPatientInfoVO.m_strDeseaseDict;
                m_txtlsvEntity.Text = CommunitySystem.clsCtl_Public.m_strGetDictNameByValue(m_objController.m_dtDictSet, m_txtlsvEntity.Value, new string[] { "dictseqid_chr", "dictname_vchr" });
                if (!string.IsNullOrEmpty(m_txtlsvEntity.Value))
                {
                    m_txtlsvEntity_ItemSelectedOK(null, null);
                }
            }
        }
        /// <summary>设置界面上的数据</summary>
        /// <param name="p_objRecord">数据承载实体</param>
        private void m_mthSetViewByVO(clsChronicDiseasescard_VO p_objRecord)
        {
            // The stored key is kept so that 更新 updates this row.
            m_lngSeqid = p_objRecord.m_strSEQID_INT;
            //类别
            switch (p_objRecord.m_strCLASS_CHR)
            {
                // Codes outside 1 to 3 leave every class radio unchecked, and validation will then
                // ask for one.
                case "1":
                    m_rdbComeDisease .Checked = true;
                    break;
                case "2":
                    m_rdbCorrect.Checked = true;
                    break;
                case "3":
                    m_rdbDeath.Checked = true;
                    break;
                
                
            }
            m_txtnuber.Text = p_objRecord.m_strNUMBER_VCHR;//门诊编号
            //户籍
            switch (p_objRecord.m_strHOUSEHOLD_CHR)
            {
                // These are the same codes m_mthGetFlowRecord writes; an unknown code leaves
                // panel2 unchecked.
                case "1":
                    m_rdbContry.Checked = true;
                    break;
                case "2":
                    m_rdbCity.Checked = true;
                    break;
                case "3":
                    m_rdbProvince.Checked = true;
                    break;
                case "4":
                    m_rdbwaiProvice.Checked = true;
                    break;
                
                
            }

            m_txtPatientclinic.Text = p_objRecord.m_strPATIENTCARDID_CHR;//门诊号
            m_inthjalririaid.Text = p_objRecord.m_strInPATIENTID_CHR;//住院编号
            m_txtIdentity.Text = p_objRecord.m_strIDENTITYCARD_CHR;//身份证号
            m_txtname.Text = p_objRecord.m_strPATIENTNAME_VCHR;//名字
            // Dictionary pickers get the id as Value and the display name carried by the VO as
            // Text, so no lookup is needed for them.
            m_txtlsvSex.Value = p_objRecord.m_intSEX_INT.ToString();//性别(字典)
            m_txtlsvSex.Text = p_objRecord.m_strSex_int;
            m_txtlsvNation.Value = p_objRecord.m_strNATION_INT.ToString();//民族(字典)
            m_txtlsvNation.Text = p_objRecord.m_strNation_int;
            m_dtpBorndDat.Text = p_objRecord.m_strBIRTHDATE_DAT;//出生日期
            m_txtlsvCulture.Value = p_objRecord.m_intCULTURE_INT.ToString();//文化程度(字典)
            m_txtlsvCulture.Text = p_objRecord.m_strCulture_int;
            m_txtYoubian.Text = p_objRecord.m_strPOSTCODE_CHR;//邮编
            m_txtphone.Text = p_objRecord.m_strPATIENTLINKTEL_CHR;//联系电话
            m_txtlsvWork.Value = p_objRecord.m_intPATIENTPROFESSION_INT.ToString();//职业(字典)
            m_txtlsvWork.Text = p_objRecord.m_strPATIENTPROFESSION_INT;
            m_txtWorkAdress.Text = p_objRecord.m_strWORKPLACE_VCHR;//工作单位
            // Splits on the semicolon that m_mthGetFlowRecord appends. The trailing semicolon
            // yields an empty last element, which no case matches.
            m_mthSetDiagnosesCon(p_objRecord.m_strDIAGNOSISBASIS_CHR.Split(';'));

            m_txtlsvTallHjalriria.Value = p_objRecord.m_intDIAGNOSISHOS_INT.ToString();//最高诊断医院(字典)
            m_txtlsvTallHjalriria.Text = p_objRecord.m_strDIAGNOSISHOS_INT;
            m_dtpDiagnoseDat.Text = p_objRecord.m_strDIAGNOSISDATE_DAT;//诊断日期
            m_txtDeathReason.Text = p_objRecord.m_strDEATHREASON_VCHR;//死亡原因
            m_dtpDeathDate.Text = p_objRecord.m_strDEATHDATE_DAT;//死亡日期
            m_txtdanwei.Text = p_objRecord.m_strREPORTUNIT_VCHR;//报告单位
            m_txtlsvReportDoc.Value = p_objRecord.m_strREPORTDOC_CHR;//报告医师
            m_txtlsvReportDoc.Text = p_objRecord.m_strReportDocName;
            m_dtpReportDate.Text = p_objRecord.m_strREPORTDATE_DAT;//报告日期
            m_txtOldDiagnose.Text = p_objRecord.m_strPREVIOUSDIAGNOSIS_VCHR;//原诊断
            m_dtpOldDiagnoseDat.Text = p_objRecord.m_strPREVIOUSDIAGNOSISDATE_DAT;//原诊断日期
            m_txtlsvEntity.Value = p_objRecord.m_intENTITY_INT.ToString();//病种(字典)
            m_txtlsvEntity.Text = p_objRecord.m_strEntity_int;
            // Must run before the diagnosis and pathology text below, because the handler clears
            // both fields. It also shows the pathology field for 恶性肿瘤 types.
            this.m_txtlsvEntity_ItemSelectedOK(null, null);
            m_txtlsvDiagnose.Text = p_objRecord.m_strDIAGNOSISGROUPING_VCHR;//诊断分组(字典)
            m_txtlsvPathologyType.Text = p_objRecord.m_strPATHOLOGYTYPE_VCHR;//病理学类型(字典)
            //现住址
            m_txtListProvince.Text = p_objRecord.m_strPATIENTADDRESSPROVICE_VCHR;//现住址:省
            // Each address level resolves its id from its name under the parent's id, then runs
            // its handler to load the next level's list. The province handler clears the lower
            // texts, so the city, county, town and village texts are set only after it has run.
            m_txtListProvince.Value = CommunitySystem.clsCtl_Public.m_strGetDictIDByName(m_objController.m_dtDictSet, m_txtListProvince.Text, "29", new string[] { "dictseqid_chr", "dictname_vchr", "dictkind_chr" });
            m_txtListProvince_ItemSelectedOK(null, null);
            m_txtListCity.Text = p_objRecord.m_strPATIENTADDRESSCITY_VCHR;//现住址:市
            m_txtListCity.Value = CommunitySystem.clsCtl_Public.m_strGetDictIDByName(m_objController.m_dtDictSet, m_txtListCity.Text, m_txtListProvince.Value, new string[] { "dictseqid_chr", "dictname_vchr", "dictkind_chr" });
            m_txtListCity_ItemSelectedOK(null, null);
            m_txtListCounty.Text = p_objRecord.m_strPATIENTADDRESSCOUNTY_VCHR;//现住址:县
            m_txtListCounty.Value = CommunitySystem.clsCtl_Public.m_strGetDictIDByName(m_objController.m_dtDictSet, m_txtListCounty.Text, m_txtListCity.Value, new string[] { "dictseqid_chr", "dictname_vchr", "dictkind_chr" });
            m_txtListCounty_ItemSelectedOK(null, null);
            m_txtListTown.Text = p_objRecord.m_strPATIENTSTREET_VCHR; //街道(乡镇)
            m_txtListTown.Value = CommunitySystem.clsCtl_Public.m_strGetDictIDByName(m_objController.m_dtDictSet, m_txtListTown.Text, m_txtListCounty.Value, new string[] { "dictseqid_chr", "dictname_vchr", "dictkind_chr" });
            m_txtListTown_ItemSelectedOK(null, null);
            // Village text is restored last and is not resolved to an id, since only its text is
            // saved.
            m_txtListVillage.Text = p_objRecord.m_strPATIENTVILLAGE_VCHR;//村(居委会)
            m_txtnumberhao.Text = p_objRecord.m_strPATIENTHOUSENUMBER_VCHR;//门牌号
            
        }
        /// <summary>设置诊断依据面板</summary>
        /// <param name="p_strDiagnoseArr">诊断依据字符串数组</param>
        private void m_mthSetDiagnosesCon(string[] p_strDiagnoseArr)
        {
            // Captions that no case matches, including empty strings, are ignored.
            if (null == p_strDiagnoseArr || p_strDiagnoseArr.Length == 0)
                return;
            foreach (string p_strItem in p_strDiagnoseArr)
            {
                switch (p_strItem)
                { 
                    case "临床体检" :
                        m_chkPhysicalexamination.Checked = true;
                        break;
                    case "X线CT超声心电图内窥镜":
                        m_chkXxian.Checked = true;
                        break;
                    case "生化免疫" :
                        m_chkimmunity.Checked = true;
                        break;
                    case "肺功能测定":
                        m_chkLung.Checked = true;
                        break;
                    case "细胞学血片" :
                        m_chkSell.Checked = true;
                        break;
                    case "手术尸检(有病理)" :
                        m_chkAutyes.Checked = true;
                        break;
                    case "手术尸检(无病理)" :
                        m_chkAutno.Checked = true;
                        break;
                    case "病理(原发)" :
                        m_chkpathologyyuan.Checked = true;
                        break;
                    case "病理(继发)" :
                        m_chkpathologyji.Checked = true;
                        break;
                    // Checking 不详 fires m_chkParticular_CheckedChanged, which unchecks and
                    // disables the other boxes, so any box checked earlier in the array is
                    // cleared.
                    case "不详":
                        m_chkParticular.Checked = true;
                        break;
                }
                
            }
        }
        /// <summary>退出按钮</summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            // Closing goes through the FormClosing handler, which may cancel it.
            Close();
        }
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // The active control and Keys.Enter go to the shared key handler before normal key
            // processing continues.
            CommunitySystem.clsCtl_Public.m_mthProcessCmdKey(this.ActiveControl, keyData, new Keys[] { Keys.Enter });
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>窗体关闭前事件</summary>
        private void frmChronicDiseasesReportcard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While still in insert mode, the user is asked whether to leave without saving, with
            // No as the default. A saved or loaded card skips the prompt and goes straight to
            // m_mthSendMessage.
            if (m_cmdSave.Text == "保存")
            {
                DialogResult l_tmpResult = MessageBox.Show("该慢病报告卡尚未上报，是否仍然退出！",
                                                     "信息提示",
                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                     MessageBoxDefaultButton.Button2);
               
                if (l_tmpResult == DialogResult.Yes)
                {
                    // Yes calls m_lngSaveUnReportChronic and lets the close continue to the
                    // message step.
                    m_objController.m_lngSaveUnReportChronic();
                }
                else
                {
                    // No cancels the close and returns before the message step.
                    e.Cancel = true;
                    return;
                }               
            }
            
            //发送消息
            m_objController.m_mthSendMessage();
        }
        /// <summary>
        /// Enabled state is recomputed on every change, so unchecking 不详 enables the other boxes
        /// again without restoring their earlier checks.
        /// </summary>
        private void m_chkParticular_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkParticular.Checked)
            {
                m_chkPhysicalexamination.Checked=false;
                m_chkXxian.Checked = false;
                m_chkimmunity.Checked = false;
                m_chkLung.Checked = false;
                m_chkSell.Checked = false;
                m_chkAutyes.Checked = false;
                m_chkAutno.Checked = false;
                m_chkpathologyyuan.Checked = false;
                m_chkpathologyji.Checked = false;
            }
            m_chkPhysicalexamination.Enabled = !m_chkParticular.Checked;
            m_chkXxian.Enabled = !m_chkParticular.Checked;
            m_chkimmunity.Enabled = !m_chkParticular.Checked;
            m_chkLung.Enabled = !m_chkParticular.Checked;
            m_chkSell.Enabled = !m_chkParticular.Checked;
            m_chkAutyes.Enabled = !m_chkParticular.Checked;
            m_chkAutno.Enabled = !m_chkParticular.Checked;
            m_chkpathologyyuan.Enabled = !m_chkParticular.Checked;
            m_chkpathologyji.Enabled = !m_chkParticular.Checked;
        }
        private void frmChronicDiseasesReportcard_Load(object sender, EventArgs e)
        {
            long l_lngRes = 0;
            // The setting's status comes back through l_lngRes; only the value 3 switches the
            // address row to the home-address layout.
            m_objController.m_lngGetSystemFunctionSettingOutStatus("1711", "0017", out l_lngRes);
            if (l_lngRes == 3)
            {
                // Labels are renamed and moved by fixed pixel offsets from their designer
                // positions. For example, label31 moves 111 px left and the province picker 29 px
                // right. Each call shifts them again, so this relies on Load running once.
                this.label32.Text = "家庭地址";
                this.label31.Text = "省:";
                this.label31.Location = new Point(this.label31.Location.X-111, this.label31.Location.Y);
                this.m_txtListProvince.Location = new Point(this.m_txtListProvince.Location.X+29, this.m_txtListProvince.Location.Y);
                this.label30.Text = "市:";
                this.label30.Location = new Point(this.label30.Location.X - 58, this.label30.Location.Y);
                this.m_txtListCity.Location = new Point(this.m_txtListCity.Location.X + 45, this.m_txtListCity.Location.Y);
                this.label29.Text = "县:";
                this.label29.Location = new Point(this.label29.Location.X - 56, this.label29.Location.Y);
                this.m_txtListCounty.Location = new Point(this.m_txtListCounty.Location.X + 48, this.m_txtListCounty.Location.Y);
                this.label28.Text = "乡:";
                this.label28.Location = new Point(this.label28.Location.X - 72, this.label28.Location.Y);
                this.m_txtListTown.Location = new Point(this.m_txtListTown.Location.X + 35, this.m_txtListTown.Location.Y);
                this.label27.Text = "村(居)委会:";
                this.label27.Location = new Point(this.label27.Location.X - 129, this.label27.Location.Y);
                this.m_txtListVillage.Location = new Point(this.m_txtListVillage.Location.X + 37, this.m_txtListVillage.Location.Y);
                this.label26.Text = "村:";
                this.label26.Location = new Point(this.label26.Location.X - 61, this.label26.Location.Y);
                this.m_txtnumberhao.Location = new Point(this.m_txtnumberhao.Location.X + 45, this.m_txtnumberhao.Location.Y);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container that the txtListView and masked date picker controls
            // were given when they were created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The event wiring here connects the logic: GetListDataSource handlers on
        /// the dictionary pickers and the report doctor, ItemSelectedOK handlers on the province,
        /// city, county, town and disease-type pickers, the 不详 CheckedChanged handler, and the
        /// form's Load and FormClosing handlers. The pathology label and picker start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChronicDiseasesReportcard));
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_txtlsvReportDoc = new jalmeDor.Ehr.Control.txtListView(components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_txtlsvPathologyType = new jalmeDor.Ehr.Control.txtListView(components);
            this.m_txtlsvDiagnose = new jalmeDor.Ehr.Control.txtListView(components);
            this.label25 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.m_txtlsvEntity = new jalmeDor.Ehr.Control.txtListView(components);
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_dtpOldDiagnoseDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(components);
            this.m_txtOldDiagnose = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.m_dtpReportDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(components);
            this.label20 = new System.Windows.Forms.Label();
            this.m_txtdanwei = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.m_dtpDeathDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(components);
            this.m_txtDeathReason = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.m_dtpDiagnoseDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_chkParticular = new System.Windows.Forms.CheckBox();
            this.m_chkpathologyji = new System.Windows.Forms.CheckBox();
            this.m_chkpathologyyuan = new System.Windows.Forms.CheckBox();
            this.m_chkAutno = new System.Windows.Forms.CheckBox();
            this.m_chkAutyes = new System.Windows.Forms.CheckBox();
            this.m_chkSell = new System.Windows.Forms.CheckBox();
            this.m_chkLung = new System.Windows.Forms.CheckBox();
            this.m_chkimmunity = new System.Windows.Forms.CheckBox();
            this.m_chkXxian = new System.Windows.Forms.CheckBox();
            this.m_chkPhysicalexamination = new System.Windows.Forms.CheckBox();
            this.m_txtlsvWork = new jalmeDor.Ehr.Control.txtListView(components);
            this.m_txtlsvNation = new jalmeDor.Ehr.Control.txtListView(components);
            this.m_txtlsvSex = new jalmeDor.Ehr.Control.txtListView(components);
            this.m_txtnumberhao = new System.Windows.Forms.TextBox();
            this.m_txtListVillage = new jalmeDor.Ehr.Control.txtListView(components);
            this.m_txtListTown = new jalmeDor.Ehr.Control.txtListView(components);
            this.m_txtListCounty = new jalmeDor.Ehr.Control.txtListView(components);
            this.m_txtListCity = new jalmeDor.Ehr.Control.txtListView(components);
            this.m_txtListProvince = new jalmeDor.Ehr.Control.txtListView(components);
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.m_txtlsvCulture = new jalmeDor.Ehr.Control.txtListView(components);
            this.m_txtWorkAdress = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.m_txtphone = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.m_txtYoubian = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_dtpBorndDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(components);
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtname = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtIdentity = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_inthjalririaid = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtPatientclinic = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtnuber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_rdbDeath = new System.Windows.Forms.RadioButton();
            this.m_rdbCorrect = new System.Windows.Forms.RadioButton();
            this.m_rdbComeDisease = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtlsvTallHjalriria = new jalmeDor.Ehr.Control.txtListView(components);
            this.label33 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_rdbwaiProvice = new System.Windows.Forms.RadioButton();
            this.m_rdbContry = new System.Windows.Forms.RadioButton();
            this.m_rdbCity = new System.Windows.Forms.RadioButton();
            this.m_rdbProvince = new System.Windows.Forms.RadioButton();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdClose = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdSave.Location = new System.Drawing.Point(363, 517);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(65, 33);
            this.m_cmdSave.TabIndex = 48;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_txtlsvReportDoc
            // 
            this.m_txtlsvReportDoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvReportDoc.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtlsvReportDoc.Location = new System.Drawing.Point(313, 56);
            this.m_txtlsvReportDoc.m_blnFocuseShow = true;
            this.m_txtlsvReportDoc.m_blnIsReGetData = false;
            this.m_txtlsvReportDoc.m_blnPagination = true;
            this.m_txtlsvReportDoc.m_BlnSendTabSelectOK = true;
            this.m_txtlsvReportDoc.m_dtbDataSourse = null;
            this.m_txtlsvReportDoc.m_intDelayTime = 100;
            this.m_txtlsvReportDoc.m_intPageRows = 10;
            this.m_txtlsvReportDoc.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Down;
            this.m_txtlsvReportDoc.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtlsvReportDoc.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr"};
            this.m_txtlsvReportDoc.m_strSaveField = "empid_chr";
            this.m_txtlsvReportDoc.m_strShowField = "lastname_vchr";
            this.m_txtlsvReportDoc.m_strSQL = null;
            this.m_txtlsvReportDoc.Name = "m_txtlsvReportDoc";
            this.m_txtlsvReportDoc.Size = new System.Drawing.Size(125, 23);
            this.m_txtlsvReportDoc.TabIndex = 9;
            this.m_txtlsvReportDoc.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtReportDoc_GetListDataSource);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_txtlsvPathologyType);
            this.groupBox4.Controls.Add(this.m_txtlsvDiagnose);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.m_txtlsvEntity);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Location = new System.Drawing.Point(6, 426);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(882, 84);
            this.groupBox4.TabIndex = 47;
            this.groupBox4.TabStop = false;
            // 
            // m_txtlsvPathologyType
            // 
            this.m_txtlsvPathologyType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvPathologyType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtlsvPathologyType.Location = new System.Drawing.Point(353, 51);
            this.m_txtlsvPathologyType.m_blnFocuseShow = true;
            this.m_txtlsvPathologyType.m_blnIsReGetData = false;
            this.m_txtlsvPathologyType.m_blnPagination = false;
            this.m_txtlsvPathologyType.m_BlnSendTabSelectOK = true;
            this.m_txtlsvPathologyType.m_dtbDataSourse = null;
            this.m_txtlsvPathologyType.m_intDelayTime = 100;
            this.m_txtlsvPathologyType.m_intPageRows = 10;
            this.m_txtlsvPathologyType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Down;
            this.m_txtlsvPathologyType.m_listViewSize = new System.Drawing.Point(400, 160);
            this.m_txtlsvPathologyType.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvPathologyType.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvPathologyType.m_strShowField = "dictname_vchr";
            this.m_txtlsvPathologyType.m_strSQL = null;
            this.m_txtlsvPathologyType.Name = "m_txtlsvPathologyType";
            this.m_txtlsvPathologyType.Size = new System.Drawing.Size(479, 23);
            this.m_txtlsvPathologyType.TabIndex = 5;
            this.m_txtlsvPathologyType.Visible = false;
            // 
            // m_txtlsvDiagnose
            // 
            this.m_txtlsvDiagnose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvDiagnose.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Contain;
            this.m_txtlsvDiagnose.Location = new System.Drawing.Point(353, 15);
            this.m_txtlsvDiagnose.m_blnFocuseShow = true;
            this.m_txtlsvDiagnose.m_blnIsReGetData = false;
            this.m_txtlsvDiagnose.m_blnPagination = false;
            this.m_txtlsvDiagnose.m_BlnSendTabSelectOK = true;
            this.m_txtlsvDiagnose.m_dtbDataSourse = null;
            this.m_txtlsvDiagnose.m_intDelayTime = 100;
            this.m_txtlsvDiagnose.m_intPageRows = 10;
            this.m_txtlsvDiagnose.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Down;
            this.m_txtlsvDiagnose.m_listViewSize = new System.Drawing.Point(400, 160);
            this.m_txtlsvDiagnose.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtlsvDiagnose.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvDiagnose.m_strShowField = "dictname_vchr";
            this.m_txtlsvDiagnose.m_strSQL = null;
            this.m_txtlsvDiagnose.Name = "m_txtlsvDiagnose";
            this.m_txtlsvDiagnose.Size = new System.Drawing.Size(479, 23);
            this.m_txtlsvDiagnose.TabIndex = 3;
            this.m_txtlsvDiagnose.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvDiagnose_GetListDataSource);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(261, 19);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(91, 14);
            this.label25.TabIndex = 2;
            this.label25.Text = "*诊断或分型:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(261, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 14);
            this.label11.TabIndex = 4;
            this.label11.Text = "*病理学类型:";
            this.label11.Visible = false;
            // 
            // m_txtlsvEntity
            // 
            this.m_txtlsvEntity.BackColor = System.Drawing.Color.SkyBlue;
            this.m_txtlsvEntity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvEntity.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtlsvEntity.Location = new System.Drawing.Point(88, 15);
            this.m_txtlsvEntity.m_blnFocuseShow = true;
            this.m_txtlsvEntity.m_blnIsReGetData = false;
            this.m_txtlsvEntity.m_blnPagination = false;
            this.m_txtlsvEntity.m_BlnSendTabSelectOK = true;
            this.m_txtlsvEntity.m_dtbDataSourse = null;
            this.m_txtlsvEntity.m_intDelayTime = 100;
            this.m_txtlsvEntity.m_intPageRows = 10;
            this.m_txtlsvEntity.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Down;
            this.m_txtlsvEntity.m_listViewSize = new System.Drawing.Point(260, 160);
            this.m_txtlsvEntity.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtlsvEntity.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvEntity.m_strShowField = "dictname_vchr";
            this.m_txtlsvEntity.m_strSQL = null;
            this.m_txtlsvEntity.Name = "m_txtlsvEntity";
            this.m_txtlsvEntity.ReadOnly = true;
            this.m_txtlsvEntity.Size = new System.Drawing.Size(156, 23);
            this.m_txtlsvEntity.TabIndex = 1;
            this.m_txtlsvEntity.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvEntity_GetListDataSource);
            this.m_txtlsvEntity.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtlsvEntity_ItemSelectedOK);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(16, 19);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(63, 14);
            this.label24.TabIndex = 0;
            this.label24.Text = "*病  种:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_dtpOldDiagnoseDat);
            this.groupBox3.Controls.Add(this.m_txtOldDiagnose);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Location = new System.Drawing.Point(6, 361);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(882, 60);
            this.groupBox3.TabIndex = 46;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "更正诊断报告";
            // 
            // m_dtpOldDiagnoseDat
            // 
            this.m_dtpOldDiagnoseDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpOldDiagnoseDat.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpOldDiagnoseDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpOldDiagnoseDat.Location = new System.Drawing.Point(745, 26);
            this.m_dtpOldDiagnoseDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Format_yyyyMMdd_Chinese;
            this.m_dtpOldDiagnoseDat.Mask = "0000年90月90日";
            this.m_dtpOldDiagnoseDat.Name = "m_dtpOldDiagnoseDat";
            this.m_dtpOldDiagnoseDat.Size = new System.Drawing.Size(129, 23);
            this.m_dtpOldDiagnoseDat.TabIndex = 3;
            this.m_dtpOldDiagnoseDat.ValidatingType = typeof(System.DateTime);

            // 
            // m_txtOldDiagnose
            // 
            this.m_txtOldDiagnose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtOldDiagnose.Location = new System.Drawing.Point(88, 26);
            this.m_txtOldDiagnose.MaxLength = 50;
            this.m_txtOldDiagnose.Name = "m_txtOldDiagnose";
            this.m_txtOldDiagnose.Size = new System.Drawing.Size(576, 23);
            this.m_txtOldDiagnose.TabIndex = 1;

            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(23, 30);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 14);
            this.label22.TabIndex = 0;
            this.label22.Text = "原诊断:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(663, 30);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(84, 14);
            this.label23.TabIndex = 2;
            this.label23.Text = "原诊断日期:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(670, 61);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 14);
            this.label21.TabIndex = 12;
            this.label21.Text = "*报告日期:";
            // 
            // m_dtpReportDate
            // 
            this.m_dtpReportDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpReportDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpReportDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpReportDate.Location = new System.Drawing.Point(745, 56);
            this.m_dtpReportDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Format_yyyyMMdd_Chinese;
            this.m_dtpReportDate.Mask = "0000年90月90日";
            this.m_dtpReportDate.Name = "m_dtpReportDate";
            this.m_dtpReportDate.Size = new System.Drawing.Size(129, 23);
            this.m_dtpReportDate.TabIndex = 13;
            this.m_dtpReportDate.ValidatingType = typeof(System.DateTime);
    
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(239, 61);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 14);
            this.label20.TabIndex = 8;
            this.label20.Text = "*报告医师:";
            // 
            // m_txtdanwei
            // 
            this.m_txtdanwei.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtdanwei.Location = new System.Drawing.Point(514, 56);
            this.m_txtdanwei.MaxLength = 100;
            this.m_txtdanwei.Name = "m_txtdanwei";
            this.m_txtdanwei.Size = new System.Drawing.Size(150, 23);
            this.m_txtdanwei.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(442, 61);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 14);
            this.label19.TabIndex = 10;
            this.label19.Text = "*报告单位:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(677, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 14);
            this.label18.TabIndex = 4;
            this.label18.Text = "死亡日期:";
            // 
            // m_dtpDeathDate
            // 
            this.m_dtpDeathDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpDeathDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpDeathDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDeathDate.Location = new System.Drawing.Point(745, 17);
            this.m_dtpDeathDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Format_yyyyMMdd_Chinese;
            this.m_dtpDeathDate.Mask = "0000年90月90日";
            this.m_dtpDeathDate.Name = "m_dtpDeathDate";
            this.m_dtpDeathDate.Size = new System.Drawing.Size(129, 23);
            this.m_dtpDeathDate.TabIndex = 5;
            this.m_dtpDeathDate.ValidatingType = typeof(System.DateTime);
           
            // 
            // m_txtDeathReason
            // 
            this.m_txtDeathReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDeathReason.Location = new System.Drawing.Point(313, 17);
            this.m_txtDeathReason.MaxLength = 100;
            this.m_txtDeathReason.Name = "m_txtDeathReason";
            this.m_txtDeathReason.Size = new System.Drawing.Size(351, 23);
            this.m_txtDeathReason.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(246, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 14);
            this.label17.TabIndex = 2;
            this.label17.Text = "死亡原因:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(32, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 14);
            this.label16.TabIndex = 0;
            this.label16.Text = "*诊断日期:";
            // 
            // m_dtpDiagnoseDat
            // 
            this.m_dtpDiagnoseDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpDiagnoseDat.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpDiagnoseDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDiagnoseDat.Location = new System.Drawing.Point(109, 17);
            this.m_dtpDiagnoseDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Format_yyyyMMdd_Chinese;
            this.m_dtpDiagnoseDat.Mask = "0000年90月90日";
            this.m_dtpDiagnoseDat.Name = "m_dtpDiagnoseDat";
            this.m_dtpDiagnoseDat.Size = new System.Drawing.Size(126, 23);
            this.m_dtpDiagnoseDat.TabIndex = 1;
            this.m_dtpDiagnoseDat.ValidatingType = typeof(System.DateTime);

            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_chkParticular);
            this.groupBox2.Controls.Add(this.m_chkpathologyji);
            this.groupBox2.Controls.Add(this.m_chkpathologyyuan);
            this.groupBox2.Controls.Add(this.m_chkAutno);
            this.groupBox2.Controls.Add(this.m_chkAutyes);
            this.groupBox2.Controls.Add(this.m_chkSell);
            this.groupBox2.Controls.Add(this.m_chkLung);
            this.groupBox2.Controls.Add(this.m_chkimmunity);
            this.groupBox2.Controls.Add(this.m_chkXxian);
            this.groupBox2.Controls.Add(this.m_chkPhysicalexamination);
            this.groupBox2.Location = new System.Drawing.Point(21, 185);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(845, 73);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "* 诊断依据";
            // 
            // m_chkParticular
            // 
            this.m_chkParticular.AutoSize = true;
            this.m_chkParticular.Location = new System.Drawing.Point(548, 45);
            this.m_chkParticular.Name = "m_chkParticular";
            this.m_chkParticular.Size = new System.Drawing.Size(54, 18);
            this.m_chkParticular.TabIndex = 9;
            this.m_chkParticular.Text = "不详";
            this.m_chkParticular.UseVisualStyleBackColor = true;
            this.m_chkParticular.CheckedChanged += new System.EventHandler(this.m_chkParticular_CheckedChanged);
            // 
            // m_chkpathologyji
            // 
            this.m_chkpathologyji.AutoSize = true;
            this.m_chkpathologyji.Location = new System.Drawing.Point(434, 45);
            this.m_chkpathologyji.Name = "m_chkpathologyji";
            this.m_chkpathologyji.Size = new System.Drawing.Size(96, 18);
            this.m_chkpathologyji.TabIndex = 8;
            this.m_chkpathologyji.Text = "病理(继发)";
            this.m_chkpathologyji.UseVisualStyleBackColor = true;
            // 
            // m_chkpathologyyuan
            // 
            this.m_chkpathologyyuan.AutoSize = true;
            this.m_chkpathologyyuan.Location = new System.Drawing.Point(320, 45);
            this.m_chkpathologyyuan.Name = "m_chkpathologyyuan";
            this.m_chkpathologyyuan.Size = new System.Drawing.Size(96, 18);
            this.m_chkpathologyyuan.TabIndex = 7;
            this.m_chkpathologyyuan.Text = "病理(原发)";
            this.m_chkpathologyyuan.UseVisualStyleBackColor = true;
            // 
            // m_chkAutno
            // 
            this.m_chkAutno.AutoSize = true;
            this.m_chkAutno.Location = new System.Drawing.Point(164, 45);
            this.m_chkAutno.Name = "m_chkAutno";
            this.m_chkAutno.Size = new System.Drawing.Size(138, 18);
            this.m_chkAutno.TabIndex = 6;
            this.m_chkAutno.Text = "手术尸检(无病理)";
            this.m_chkAutno.UseVisualStyleBackColor = true;
            // 
            // m_chkAutyes
            // 
            this.m_chkAutyes.AutoSize = true;
            this.m_chkAutyes.Location = new System.Drawing.Point(8, 45);
            this.m_chkAutyes.Name = "m_chkAutyes";
            this.m_chkAutyes.Size = new System.Drawing.Size(138, 18);
            this.m_chkAutyes.TabIndex = 5;
            this.m_chkAutyes.Text = "手术尸检(有病理)";
            this.m_chkAutyes.UseVisualStyleBackColor = true;
            // 
            // m_chkSell
            // 
            this.m_chkSell.AutoSize = true;
            this.m_chkSell.Location = new System.Drawing.Point(505, 17);
            this.m_chkSell.Name = "m_chkSell";
            this.m_chkSell.Size = new System.Drawing.Size(96, 18);
            this.m_chkSell.TabIndex = 4;
            this.m_chkSell.Text = "细胞学血片";
            this.m_chkSell.UseVisualStyleBackColor = true;
            // 
            // m_chkLung
            // 
            this.m_chkLung.AutoSize = true;
            this.m_chkLung.Location = new System.Drawing.Point(393, 17);
            this.m_chkLung.Name = "m_chkLung";
            this.m_chkLung.Size = new System.Drawing.Size(96, 18);
            this.m_chkLung.TabIndex = 3;
            this.m_chkLung.Text = "肺功能测定";
            this.m_chkLung.UseVisualStyleBackColor = true;
            // 
            // m_chkimmunity
            // 
            this.m_chkimmunity.AutoSize = true;
            this.m_chkimmunity.Location = new System.Drawing.Point(295, 19);
            this.m_chkimmunity.Name = "m_chkimmunity";
            this.m_chkimmunity.Size = new System.Drawing.Size(82, 18);
            this.m_chkimmunity.TabIndex = 2;
            this.m_chkimmunity.Text = "生化免疫";
            this.m_chkimmunity.UseVisualStyleBackColor = true;
            // 
            // m_chkXxian
            // 
            this.m_chkXxian.AutoSize = true;
            this.m_chkXxian.Location = new System.Drawing.Point(106, 17);
            this.m_chkXxian.Name = "m_chkXxian";
            this.m_chkXxian.Size = new System.Drawing.Size(173, 18);
            this.m_chkXxian.TabIndex = 1;
            this.m_chkXxian.Text = "X线CT超声心电图内窥镜";
            this.m_chkXxian.UseVisualStyleBackColor = true;
            // 
            // m_chkPhysicalexamination
            // 
            this.m_chkPhysicalexamination.AutoSize = true;
            this.m_chkPhysicalexamination.Location = new System.Drawing.Point(8, 17);
            this.m_chkPhysicalexamination.Name = "m_chkPhysicalexamination";
            this.m_chkPhysicalexamination.Size = new System.Drawing.Size(82, 18);
            this.m_chkPhysicalexamination.TabIndex = 0;
            this.m_chkPhysicalexamination.Text = "临床体检";
            this.m_chkPhysicalexamination.UseVisualStyleBackColor = true;
            // 
            // m_txtlsvWork
            // 
            this.m_txtlsvWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvWork.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtlsvWork.Location = new System.Drawing.Point(447, 120);
            this.m_txtlsvWork.m_blnFocuseShow = true;
            this.m_txtlsvWork.m_blnIsReGetData = false;
            this.m_txtlsvWork.m_blnPagination = false;
            this.m_txtlsvWork.m_BlnSendTabSelectOK = true;
            this.m_txtlsvWork.m_dtbDataSourse = null;
            this.m_txtlsvWork.m_intDelayTime = 300;
            this.m_txtlsvWork.m_intPageRows = 5;
            this.m_txtlsvWork.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_txtlsvWork.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtlsvWork.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvWork.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvWork.m_strShowField = "dictname_vchr";
            this.m_txtlsvWork.m_strSQL = null;
            this.m_txtlsvWork.Name = "m_txtlsvWork";
            this.m_txtlsvWork.Size = new System.Drawing.Size(96, 23);
            this.m_txtlsvWork.TabIndex = 27;
            this.m_txtlsvWork.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvWork_GetListDataSource);
            // 
            // m_txtlsvNation
            // 
            this.m_txtlsvNation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvNation.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtlsvNation.Location = new System.Drawing.Point(271, 88);
            this.m_txtlsvNation.m_blnFocuseShow = true;
            this.m_txtlsvNation.m_blnIsReGetData = false;
            this.m_txtlsvNation.m_blnPagination = false;
            this.m_txtlsvNation.m_BlnSendTabSelectOK = true;
            this.m_txtlsvNation.m_dtbDataSourse = null;
            this.m_txtlsvNation.m_intDelayTime = 300;
            this.m_txtlsvNation.m_intPageRows = 5;
            this.m_txtlsvNation.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_txtlsvNation.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtlsvNation.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvNation.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvNation.m_strShowField = "dictname_vchr";
            this.m_txtlsvNation.m_strSQL = null;
            this.m_txtlsvNation.Name = "m_txtlsvNation";
            this.m_txtlsvNation.Size = new System.Drawing.Size(116, 23);
            this.m_txtlsvNation.TabIndex = 17;
            this.m_txtlsvNation.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvNation_GetListDataSource);
            // 
            // m_txtlsvSex
            // 
            this.m_txtlsvSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvSex.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtlsvSex.Location = new System.Drawing.Point(75, 88);
            this.m_txtlsvSex.m_blnFocuseShow = true;
            this.m_txtlsvSex.m_blnIsReGetData = false;
            this.m_txtlsvSex.m_blnPagination = false;
            this.m_txtlsvSex.m_BlnSendTabSelectOK = true;
            this.m_txtlsvSex.m_dtbDataSourse = null;
            this.m_txtlsvSex.m_intDelayTime = 300;
            this.m_txtlsvSex.m_intPageRows = 5;
            this.m_txtlsvSex.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_txtlsvSex.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtlsvSex.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvSex.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvSex.m_strShowField = "dictname_vchr";
            this.m_txtlsvSex.m_strSQL = null;
            this.m_txtlsvSex.Name = "m_txtlsvSex";
            this.m_txtlsvSex.Size = new System.Drawing.Size(108, 23);
            this.m_txtlsvSex.TabIndex = 15;
            this.m_txtlsvSex.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvSex_GetListDataSource);
            // 
            // m_txtnumberhao
            // 
            this.m_txtnumberhao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtnumberhao.Location = new System.Drawing.Point(734, 153);
            this.m_txtnumberhao.MaxLength = 20;
            this.m_txtnumberhao.Name = "m_txtnumberhao";
            this.m_txtnumberhao.Size = new System.Drawing.Size(75, 23);
            this.m_txtnumberhao.TabIndex = 41;
            // 
            // m_txtListVillage
            // 
            this.m_txtListVillage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListVillage.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtListVillage.Location = new System.Drawing.Point(627, 153);
            this.m_txtListVillage.m_blnFocuseShow = true;
            this.m_txtListVillage.m_blnIsReGetData = false;
            this.m_txtListVillage.m_blnPagination = false;
            this.m_txtListVillage.m_BlnSendTabSelectOK = true;
            this.m_txtListVillage.m_dtbDataSourse = null;
            this.m_txtListVillage.m_intDelayTime = 50;
            this.m_txtListVillage.m_intPageRows = 10;
            this.m_txtListVillage.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListVillage.m_listViewSize = new System.Drawing.Point(200, 360);
            this.m_txtListVillage.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListVillage.m_strSaveField = "dictseqid_chr";
            this.m_txtListVillage.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListVillage.m_strSQL = null;
            this.m_txtListVillage.MaxLength = 20;
            this.m_txtListVillage.Name = "m_txtListVillage";
            this.m_txtListVillage.Size = new System.Drawing.Size(78, 23);
            this.m_txtListVillage.TabIndex = 39;
            this.m_txtListVillage.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListVillage_GetListDataSource);
            // 
            // m_txtListTown
            // 
            this.m_txtListTown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListTown.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtListTown.Location = new System.Drawing.Point(457, 153);
            this.m_txtListTown.m_blnFocuseShow = true;
            this.m_txtListTown.m_blnIsReGetData = false;
            this.m_txtListTown.m_blnPagination = false;
            this.m_txtListTown.m_BlnSendTabSelectOK = true;
            this.m_txtListTown.m_dtbDataSourse = null;
            this.m_txtListTown.m_intDelayTime = 50;
            this.m_txtListTown.m_intPageRows = 10;
            this.m_txtListTown.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListTown.m_listViewSize = new System.Drawing.Point(200, 360);
            this.m_txtListTown.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListTown.m_strSaveField = "dictseqid_chr";
            this.m_txtListTown.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListTown.m_strSQL = null;
            this.m_txtListTown.MaxLength = 20;
            this.m_txtListTown.Name = "m_txtListTown";
            this.m_txtListTown.Size = new System.Drawing.Size(74, 23);
            this.m_txtListTown.TabIndex = 37;
            this.m_txtListTown.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListTown_GetListDataSource);
            this.m_txtListTown.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListTown_ItemSelectedOK);
            // 
            // m_txtListCounty
            // 
            this.m_txtListCounty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListCounty.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtListCounty.Location = new System.Drawing.Point(325, 153);
            this.m_txtListCounty.m_blnFocuseShow = true;
            this.m_txtListCounty.m_blnIsReGetData = false;
            this.m_txtListCounty.m_blnPagination = false;
            this.m_txtListCounty.m_BlnSendTabSelectOK = true;
            this.m_txtListCounty.m_dtbDataSourse = null;
            this.m_txtListCounty.m_intDelayTime = 50;
            this.m_txtListCounty.m_intPageRows = 10;
            this.m_txtListCounty.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListCounty.m_listViewSize = new System.Drawing.Point(200, 360);
            this.m_txtListCounty.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListCounty.m_strSaveField = "dictseqid_chr";
            this.m_txtListCounty.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListCounty.m_strSQL = null;
            this.m_txtListCounty.MaxLength = 20;
            this.m_txtListCounty.Name = "m_txtListCounty";
            this.m_txtListCounty.Size = new System.Drawing.Size(74, 23);
            this.m_txtListCounty.TabIndex = 35;
            this.m_txtListCounty.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCounty_GetListDataSource);
            this.m_txtListCounty.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListCounty_ItemSelectedOK);
            // 
            // m_txtListCity
            // 
            this.m_txtListCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListCity.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtListCity.Location = new System.Drawing.Point(212, 153);
            this.m_txtListCity.m_blnFocuseShow = true;
            this.m_txtListCity.m_blnIsReGetData = false;
            this.m_txtListCity.m_blnPagination = false;
            this.m_txtListCity.m_BlnSendTabSelectOK = true;
            this.m_txtListCity.m_dtbDataSourse = null;
            this.m_txtListCity.m_intDelayTime = 50;
            this.m_txtListCity.m_intPageRows = 10;
            this.m_txtListCity.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListCity.m_listViewSize = new System.Drawing.Point(200, 360);
            this.m_txtListCity.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListCity.m_strSaveField = "dictseqid_chr";
            this.m_txtListCity.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListCity.m_strSQL = null;
            this.m_txtListCity.MaxLength = 20;
            this.m_txtListCity.Name = "m_txtListCity";
            this.m_txtListCity.Size = new System.Drawing.Size(74, 23);
            this.m_txtListCity.TabIndex = 33;
            this.m_txtListCity.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCity_GetListDataSource);
            this.m_txtListCity.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListCity_ItemSelectedOK);
            // 
            // m_txtListProvince
            // 
            this.m_txtListProvince.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListProvince.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtListProvince.Location = new System.Drawing.Point(75, 153);
            this.m_txtListProvince.m_blnFocuseShow = true;
            this.m_txtListProvince.m_blnIsReGetData = false;
            this.m_txtListProvince.m_blnPagination = false;
            this.m_txtListProvince.m_BlnSendTabSelectOK = true;
            this.m_txtListProvince.m_dtbDataSourse = null;
            this.m_txtListProvince.m_intDelayTime = 50;
            this.m_txtListProvince.m_intPageRows = 10;
            this.m_txtListProvince.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_txtListProvince.m_listViewSize = new System.Drawing.Point(200, 360);
            this.m_txtListProvince.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListProvince.m_strSaveField = "dictseqid_chr";
            this.m_txtListProvince.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListProvince.m_strSQL = null;
            this.m_txtListProvince.MaxLength = 20;
            this.m_txtListProvince.Name = "m_txtListProvince";
            this.m_txtListProvince.Size = new System.Drawing.Size(108, 23);
            this.m_txtListProvince.TabIndex = 31;
            this.m_txtListProvince.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListProvince_GetListDataSource);
            this.m_txtListProvince.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListProvince_ItemSelectedOK);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(812, 157);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(63, 14);
            this.label26.TabIndex = 42;
            this.label26.Text = "(门牌号)";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(708, 157);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(21, 14);
            this.label27.TabIndex = 40;
            this.label27.Text = "村";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(536, 157);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(84, 14);
            this.label28.TabIndex = 38;
            this.label28.Text = "乡(镇,街道)";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(401, 157);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(49, 14);
            this.label29.TabIndex = 36;
            this.label29.Text = "县(区)";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(286, 157);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(21, 14);
            this.label30.TabIndex = 34;
            this.label30.Text = "市";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(187, 157);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(21, 14);
            this.label31.TabIndex = 32;
            this.label31.Text = "省";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 157);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(63, 14);
            this.label32.TabIndex = 30;
            this.label32.Text = "*现住址:";
            // 
            // m_txtlsvCulture
            // 
            this.m_txtlsvCulture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvCulture.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtlsvCulture.Location = new System.Drawing.Point(717, 88);
            this.m_txtlsvCulture.m_blnFocuseShow = true;
            this.m_txtlsvCulture.m_blnIsReGetData = false;
            this.m_txtlsvCulture.m_blnPagination = false;
            this.m_txtlsvCulture.m_BlnSendTabSelectOK = true;
            this.m_txtlsvCulture.m_dtbDataSourse = null;
            this.m_txtlsvCulture.m_intDelayTime = 300;
            this.m_txtlsvCulture.m_intPageRows = 5;
            this.m_txtlsvCulture.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_txtlsvCulture.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtlsvCulture.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvCulture.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvCulture.m_strShowField = "dictname_vchr";
            this.m_txtlsvCulture.m_strSQL = null;
            this.m_txtlsvCulture.Name = "m_txtlsvCulture";
            this.m_txtlsvCulture.Size = new System.Drawing.Size(149, 23);
            this.m_txtlsvCulture.TabIndex = 21;
            this.m_txtlsvCulture.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCulture_GetListDataSource_1);
            // 
            // m_txtWorkAdress
            // 
            this.m_txtWorkAdress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtWorkAdress.Location = new System.Drawing.Point(612, 120);
            this.m_txtWorkAdress.MaxLength = 50;
            this.m_txtWorkAdress.Name = "m_txtWorkAdress";
            this.m_txtWorkAdress.Size = new System.Drawing.Size(254, 23);
            this.m_txtWorkAdress.TabIndex = 29;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(545, 124);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 14);
            this.label15.TabIndex = 28;
            this.label15.Text = "工作单位:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(395, 124);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(49, 14);
            this.label14.TabIndex = 26;
            this.label14.Text = "*职业:";
            // 
            // m_txtphone
            // 
            this.m_txtphone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtphone.Location = new System.Drawing.Point(271, 120);
            this.m_txtphone.MaxLength = 20;
            this.m_txtphone.Name = "m_txtphone";
            this.m_txtphone.Size = new System.Drawing.Size(116, 23);
            this.m_txtphone.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(192, 124);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 14);
            this.label13.TabIndex = 24;
            this.label13.Text = "*联系电话:";
            // 
            // m_txtYoubian
            // 
            this.m_txtYoubian.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtYoubian.Location = new System.Drawing.Point(75, 120);
            this.m_txtYoubian.MaxLength = 6;
            this.m_txtYoubian.Name = "m_txtYoubian";
            this.m_txtYoubian.Size = new System.Drawing.Size(108, 23);
            this.m_txtYoubian.TabIndex = 23;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 124);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 14);
            this.label12.TabIndex = 22;
            this.label12.Text = "邮  编:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(638, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "*文化程度:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(399, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 14);
            this.label9.TabIndex = 18;
            this.label9.Text = "*出生日期:";
            // 
            // m_dtpBorndDat
            // 
            this.m_dtpBorndDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpBorndDat.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpBorndDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpBorndDat.Location = new System.Drawing.Point(478, 88);
            this.m_dtpBorndDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Format_yyyyMMdd_Chinese;
            this.m_dtpBorndDat.Mask = "0000年90月90日";
            this.m_dtpBorndDat.Name = "m_dtpBorndDat";
            this.m_dtpBorndDat.Size = new System.Drawing.Size(143, 23);
            this.m_dtpBorndDat.TabIndex = 19;
            this.m_dtpBorndDat.ValidatingType = typeof(System.DateTime);
           
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(192, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 14);
            this.label8.TabIndex = 16;
            this.label8.Text = "*民    族:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.TabIndex = 14;
            this.label7.Text = "*性  别:";
            // 
            // m_txtname
            // 
            this.m_txtname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtname.Location = new System.Drawing.Point(717, 57);
            this.m_txtname.MaxLength = 10;
            this.m_txtname.Name = "m_txtname";
            this.m_txtname.Size = new System.Drawing.Size(149, 23);
            this.m_txtname.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(638, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 12;
            this.label6.Text = "*姓    名:";
            // 
            // m_txtIdentity
            // 
            this.m_txtIdentity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtIdentity.Location = new System.Drawing.Point(478, 57);
            this.m_txtIdentity.MaxLength = 18;
            this.m_txtIdentity.Name = "m_txtIdentity";
            this.m_txtIdentity.Size = new System.Drawing.Size(143, 23);
            this.m_txtIdentity.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(406, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 10;
            this.label5.Text = "身份证号:";
            // 
            // m_inthjalririaid
            // 
            this.m_inthjalririaid.BackColor = System.Drawing.Color.SkyBlue;
            this.m_inthjalririaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_inthjalririaid.Location = new System.Drawing.Point(271, 57);
            this.m_inthjalririaid.MaxLength = 10;
            this.m_inthjalririaid.Name = "m_inthjalririaid";
            this.m_inthjalririaid.ReadOnly = true;
            this.m_inthjalririaid.Size = new System.Drawing.Size(116, 23);
            this.m_inthjalririaid.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(199, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "住 院 号:";
            // 
            // m_txtPatientclinic
            // 
            this.m_txtPatientclinic.BackColor = System.Drawing.Color.SkyBlue;
            this.m_txtPatientclinic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPatientclinic.Location = new System.Drawing.Point(75, 57);
            this.m_txtPatientclinic.MaxLength = 10;
            this.m_txtPatientclinic.Name = "m_txtPatientclinic";
            this.m_txtPatientclinic.ReadOnly = true;
            this.m_txtPatientclinic.Size = new System.Drawing.Size(108, 23);
            this.m_txtPatientclinic.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "门诊号:";
            // 
            // m_txtnuber
            // 
            this.m_txtnuber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtnuber.Location = new System.Drawing.Point(344, 22);
            this.m_txtnuber.MaxLength = 6;
            this.m_txtnuber.Name = "m_txtnuber";
            this.m_txtnuber.Size = new System.Drawing.Size(165, 23);
            this.m_txtnuber.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(285, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "编  号:";
            // 
            // m_rdbDeath
            // 
            this.m_rdbDeath.AutoSize = true;
            this.m_rdbDeath.Location = new System.Drawing.Point(126, 7);
            this.m_rdbDeath.Name = "m_rdbDeath";
            this.m_rdbDeath.Size = new System.Drawing.Size(53, 18);
            this.m_rdbDeath.TabIndex = 2;
            this.m_rdbDeath.TabStop = true;
            this.m_rdbDeath.Text = "死亡";
            this.m_rdbDeath.UseVisualStyleBackColor = true;
            // 
            // m_rdbCorrect
            // 
            this.m_rdbCorrect.AutoSize = true;
            this.m_rdbCorrect.Location = new System.Drawing.Point(62, 8);
            this.m_rdbCorrect.Name = "m_rdbCorrect";
            this.m_rdbCorrect.Size = new System.Drawing.Size(53, 18);
            this.m_rdbCorrect.TabIndex = 1;
            this.m_rdbCorrect.TabStop = true;
            this.m_rdbCorrect.Text = "订正";
            this.m_rdbCorrect.UseVisualStyleBackColor = true;
            // 
            // m_rdbComeDisease
            // 
            this.m_rdbComeDisease.AutoSize = true;
            this.m_rdbComeDisease.Location = new System.Drawing.Point(5, 8);
            this.m_rdbComeDisease.Name = "m_rdbComeDisease";
            this.m_rdbComeDisease.Size = new System.Drawing.Size(53, 18);
            this.m_rdbComeDisease.TabIndex = 0;
            this.m_rdbComeDisease.TabStop = true;
            this.m_rdbComeDisease.Text = "发病";
            this.m_rdbComeDisease.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "*类  别:";
            // 
            // m_txtlsvTallHjalriria
            // 
            this.m_txtlsvTallHjalriria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvTallHjalriria.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.StartWith;
            this.m_txtlsvTallHjalriria.Location = new System.Drawing.Point(109, 56);
            this.m_txtlsvTallHjalriria.m_blnFocuseShow = true;
            this.m_txtlsvTallHjalriria.m_blnIsReGetData = false;
            this.m_txtlsvTallHjalriria.m_blnPagination = false;
            this.m_txtlsvTallHjalriria.m_BlnSendTabSelectOK = true;
            this.m_txtlsvTallHjalriria.m_dtbDataSourse = null;
            this.m_txtlsvTallHjalriria.m_intDelayTime = 50;
            this.m_txtlsvTallHjalriria.m_intPageRows = 10;
            this.m_txtlsvTallHjalriria.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Down;
            this.m_txtlsvTallHjalriria.m_listViewSize = new System.Drawing.Point(260, 160);
            this.m_txtlsvTallHjalriria.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvTallHjalriria.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvTallHjalriria.m_strShowField = "dictname_vchr";
            this.m_txtlsvTallHjalriria.m_strSQL = null;
            this.m_txtlsvTallHjalriria.Name = "m_txtlsvTallHjalriria";
            this.m_txtlsvTallHjalriria.Size = new System.Drawing.Size(126, 23);
            this.m_txtlsvTallHjalriria.TabIndex = 7;
            this.m_txtlsvTallHjalriria.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvTallHjalriria_GetListDataSource);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(4, 61);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(105, 14);
            this.label33.TabIndex = 6;
            this.label33.Text = "*最高诊断医院:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_rdbComeDisease);
            this.panel1.Controls.Add(this.m_rdbCorrect);
            this.panel1.Controls.Add(this.m_rdbDeath);
            this.panel1.Location = new System.Drawing.Point(75, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 29);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_rdbwaiProvice);
            this.panel2.Controls.Add(this.m_rdbContry);
            this.panel2.Controls.Add(this.m_rdbCity);
            this.panel2.Controls.Add(this.m_rdbProvince);
            this.panel2.Location = new System.Drawing.Point(593, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(273, 30);
            this.panel2.TabIndex = 5;
            // 
            // m_rdbwaiProvice
            // 
            this.m_rdbwaiProvice.AutoSize = true;
            this.m_rdbwaiProvice.Location = new System.Drawing.Point(204, 6);
            this.m_rdbwaiProvice.Name = "m_rdbwaiProvice";
            this.m_rdbwaiProvice.Size = new System.Drawing.Size(53, 18);
            this.m_rdbwaiProvice.TabIndex = 3;
            this.m_rdbwaiProvice.TabStop = true;
            this.m_rdbwaiProvice.Text = "外省";
            this.m_rdbwaiProvice.UseVisualStyleBackColor = true;
            // 
            // m_rdbContry
            // 
            this.m_rdbContry.AutoSize = true;
            this.m_rdbContry.Location = new System.Drawing.Point(15, 7);
            this.m_rdbContry.Name = "m_rdbContry";
            this.m_rdbContry.Size = new System.Drawing.Size(53, 18);
            this.m_rdbContry.TabIndex = 0;
            this.m_rdbContry.TabStop = true;
            this.m_rdbContry.Text = "本区";
            this.m_rdbContry.UseVisualStyleBackColor = true;
            // 
            // m_rdbCity
            // 
            this.m_rdbCity.AutoSize = true;
            this.m_rdbCity.Location = new System.Drawing.Point(78, 7);
            this.m_rdbCity.Name = "m_rdbCity";
            this.m_rdbCity.Size = new System.Drawing.Size(53, 18);
            this.m_rdbCity.TabIndex = 1;
            this.m_rdbCity.TabStop = true;
            this.m_rdbCity.Text = "本市";
            this.m_rdbCity.UseVisualStyleBackColor = true;
            // 
            // m_rdbProvince
            // 
            this.m_rdbProvince.AutoSize = true;
            this.m_rdbProvince.Location = new System.Drawing.Point(141, 6);
            this.m_rdbProvince.Name = "m_rdbProvince";
            this.m_rdbProvince.Size = new System.Drawing.Size(53, 18);
            this.m_rdbProvince.TabIndex = 2;
            this.m_rdbProvince.TabStop = true;
            this.m_rdbProvince.Text = "本省";
            this.m_rdbProvince.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(529, 26);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(63, 14);
            this.label34.TabIndex = 4;
            this.label34.Text = "*户  籍:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_dtpReportDate);
            this.groupBox1.Controls.Add(this.m_dtpDeathDate);
            this.groupBox1.Controls.Add(this.m_txtlsvTallHjalriria);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.m_txtlsvReportDoc);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.m_txtdanwei);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.m_txtDeathReason);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.m_dtpDiagnoseDat);
            this.groupBox1.Location = new System.Drawing.Point(6, 265);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(882, 88);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdClose.Location = new System.Drawing.Point(466, 517);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(65, 33);
            this.cmdClose.TabIndex = 49;
            this.cmdClose.Text = "退出";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // frmChronicDiseasesReportcard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(893, 556);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_cmdSave);
            this.Controls.Add(this.m_txtlsvCulture);
            this.Controls.Add(this.m_txtname);
            this.Controls.Add(this.m_txtnuber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.m_txtnumberhao);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.m_txtlsvWork);
            this.Controls.Add(this.m_txtlsvNation);
            this.Controls.Add(this.m_txtlsvSex);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.m_txtWorkAdress);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.m_txtphone);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.m_txtYoubian);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.m_dtpBorndDat);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_txtIdentity);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_inthjalririaid);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.m_txtPatientclinic);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_txtListVillage);
            this.Controls.Add(this.m_txtListTown);
            this.Controls.Add(this.m_txtListCounty);
            this.Controls.Add(this.m_txtListProvince);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.m_txtListCity);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmChronicDiseasesReportcard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "慢性非传染性疾病监测报告";
            this.Load += new System.EventHandler(this.frmChronicDiseasesReportcard_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChronicDiseasesReportcard_FormClosing);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
