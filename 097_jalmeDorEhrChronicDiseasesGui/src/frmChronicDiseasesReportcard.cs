/*
 * Drives the chronic non-communicable disease report card form: it fills the fields, validates
 * them, builds a clsChronicDiseasescard_VO and saves or updates it through the controller. The
 * constructors load the controller's dictionary table first. They then set up the pick-list
 * columns and defaults, and fill the screen either from a patient info VO or from an existing card
 * VO. Most pick lists read the one shared dictionary table through its DefaultView, each filtered
 * on dictkind_chr. The address lists cascade: a child list keeps the rows whose kind equals the
 * parent's selected id. The save button's text doubles as the form's mode, where 保存 inserts and 更新
 * updates. The close handler and the save handler both read that text.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ehr.Control;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.Ehr.ValueObject;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
    public partial class frmChronicDiseasesReportcard : frmMDI_Child_Base
    {

        /// <summary>
        /// Id of the card being edited. It stays 0 until an insert returns one through its out
        /// parameter or a loaded card supplies it. m_mthGetFlowRecord copies it into every VO it
        /// builds, and the update branch runs only when it is non-zero.
        /// </summary>
        long m_lngSeqid;

        //慢病报告卡VO
        internal clsChronicDiseasescard_VO m_objRecord = null;

        //controller
        private clsCtl_ChronicDiseasesReport m_objController = null;

        //病人信息VO
        internal clsInfectPatientInfo_VO m_objPatientInfo = null;

        /// <summary>
        /// frmChronicDiseasesReportcard新增窗体构造
        /// </summary>
        public frmChronicDiseasesReportcard()
        {
            // The order of the steps below matters. The controls must exist before anything
            // touches them, and the dictionary table must be loaded before the list set-up and the
            // default address cascade read it.
            InitializeComponent();

            // Every GetListDataSource method and m_mthInitDefaultValue read m_dtDictSet, so it has
            // to be loaded first. m_objController is created in the CreateController override, so
            // that override must already have run when this line executes.
            m_objController.m_mthGetDictSet();

            // This sets the columns only for the lists that are not cascade children. The city,
            // county, town, village and diagnosis lists get their columns later, in the
            // ItemSelectedOK handlers of their parent lists.
            m_mthInitOtherTxtListView();
            m_mthInitListTextBox();

            // The text is also the mode flag. m_cmdSave_Click inserts while it reads 保存, and the
            // FormClosing handler asks for confirmation only in that state.
            this.m_cmdSave.Text = "保存";
            m_mthInitDefaultValue();
        }

        /// <summary>
        /// 慢病报告卡构造函数
        /// </summary>
        /// <param name="p_objPatientInfoVO">病人信息VO</param>
        /// <param name="p_blnIsNeedSendMessage">是否需要发送消息</param>
        public frmChronicDiseasesReportcard(clsInfectPatientInfo_VO p_objPatientInfoVO, bool p_blnIsNeedSendMessage)
            : this()
        {
            // m_mthGetFlowRecord copies the patient id and card id from m_objPatientInfo. Any form
            // that reaches a save therefore needs this field set, here or in the card constructor.
            m_objPatientInfo = p_objPatientInfoVO;
            // The static type clsInfectPatientInfo_VO selects the patient-info overload. That
            // overload fills the identity fields and the disease, but it leaves the address and
            // the card-specific fields at their defaults.
            m_mthSetViewByVO(p_objPatientInfoVO);

            if (p_blnIsNeedSendMessage)
            {
                // This only sets the controller's flag. The FormClosing handler calls
                // m_mthSendMessage on every close that is not cancelled.
                m_objController.m_iNeedSendMessage = 1;
            }
        }

        /// <summary>
        /// 慢性非传染性疾病监测报告
        /// </summary>
        /// <param name="p_objRecord">慢病报告卡VO</param>
        /// <param name="p_blnCanEdit">此窗体能否编辑 true:能 false:不能</param>
        public frmChronicDiseasesReportcard(clsChronicDiseasescard_VO p_objRecord, bool p_blnCanEdit)
            : this()
        {
            // With a null record the form keeps the defaults from this(), but the button text
            // below still switches it to update mode with m_lngSeqid at 0.
            if (null != p_objRecord)
            {
                m_objRecord = p_objRecord;

                // A minimal patient info object is rebuilt from the card. It holds just the two
                // ids that m_mthGetFlowRecord copies back into the next VO it builds.
                m_objPatientInfo = new clsInfectPatientInfo_VO();
                m_objPatientInfo.m_strPatientId = p_objRecord.m_strPatientId;
                m_objPatientInfo.m_strPatientCardId = p_objRecord.m_strPATIENTCARDID_CHR;

                // The card overload also restores m_lngSeqid from the record, which is what lets
                // the 更新 branch of m_cmdSave_Click run.
                m_mthSetViewByVO(p_objRecord);
            }
            // When p_blnCanEdit is false the form is view-only. Because the text is 更新, closing it
            // also skips the unsaved-card prompt.
            this.m_cmdSave.Enabled = p_blnCanEdit;
            this.m_cmdSave.Text = "更新";
        }

        #region 初始化窗体内容
        /// <summary>
        /// 初始化窗体内容
        /// </summary>
        internal void m_mthInitDefaultValue()
        {
            //报告医师信息初始化
            m_txtlsvReportDoc.Text = base.LoginInfo.m_strEmpName;
            // The report doctor list saves empid_chr and shows lastname_vchr. So Value holds the
            // employee id that is written to the card, and Text holds the name that isnullmethed
            // checks.
            m_txtlsvReportDoc.Value = base.LoginInfo.m_strEmpID;

            //诊断日期、报告日期默认
            m_dtpDiagnoseDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // The report date is copied from the diagnosis date, so both start as today's date in
            // the yyyy年MM月dd日 layout that the masked pickers take.
            m_dtpReportDate.Text = m_dtpDiagnoseDat.Text;

            //报告单位
            m_txtdanwei.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;



            //华南区域中心的用户
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NO_CHR == "440606001")
            {
                //现住址 省 广东
                this.m_txtListProvince.Text = "广东";
                // The cascade runs top-down. Each Value is looked up with the parent's Value as
                // the kind, and then the level's ItemSelectedOK is called with nulls to load the
                // next list. The province handler clears the city, county, town and village texts,
                // so each lower level must be set after the level above it.
                this.m_txtListProvince.Value = jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictIDByName(m_objController.m_dtDictSet, "广东", "29");
                m_txtListProvince_ItemSelectedOK(null, null);

                //现住址 市 区
                this.m_txtListCity.Text = "佛山";
                // The province's Value from the line above is the kind passed here. This is the
                // same id that the city list filters dictkind_chr by.
                this.m_txtListCity.Value = jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictIDByName(m_objController.m_dtDictSet, "佛山", this.m_txtListProvince.Value);
                this.m_txtListCity_ItemSelectedOK(null, null);

                //现住址 县(区) 顺德
                this.m_txtListCounty.Text = "顺德";
                // This depends on m_txtListCity.Value from the previous step. If that lookup came
                // back empty, the county handler returns early and no town list is loaded.
                this.m_txtListCounty.Value = jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictIDByName(m_objController.m_dtDictSet, "顺德", this.m_txtListCity.Value);
                this.m_txtListCounty_ItemSelectedOK(null, null);

                //现住址 乡(镇，街道) 伦教
                this.m_txtListTown.Text = "伦教";
                // The town is the last level given a default. m_txtListTown_ItemSelectedOK then
                // loads the village list under it, but no village is chosen.
                this.m_txtListTown.Value = jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictIDByName(m_objController.m_dtDictSet, "伦教", this.m_txtListCounty.Value);
                this.m_txtListTown_ItemSelectedOK(null, null);

                // "105" is the kind the highest diagnosing hjalriria list filters on. The text is
                // set only when the name was found, so an empty id leaves the field blank and
                // validation stops the save.
                this.m_txtlsvTallHjalriria.Value = jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictIDByName(m_objController.m_dtDictSet, "乡镇医院", "105");
                if (!string.IsNullOrEmpty(this.m_txtlsvTallHjalriria.Value))
                {
                    this.m_txtlsvTallHjalriria.Text = "乡镇医院";
                }
            }
        }
        #endregion
        #region 控制器

        /// <summary>
        /// 创建controller
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_ChronicDiseasesReport();
            // This hands the form to the controller that was just created. It must follow the
            // assignment above, because it is a call on that new instance.
            m_objController.Set_GUI_Apperance(this);
        }
        #endregion

        #region 填写卡片下拉框设置

        #region 列表初始化
        //其他帮助控件初始化
        private void m_mthInitOtherTxtListView()
        {
            //文化程度
            clsColumns_VO[] l_objColumnsArr = new clsColumns_VO[2];
            // Each column pairs a header with a dictionary field and a width. The field names
            // match the m_strFieldsArr set for these lists in InitializeComponent, except that the
            // first uses dictname_vchr where the designer lists lastname_vchr.
            l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
            l_objColumnsArr[1] = new clsColumns_VO("学历", "dictname_vchr", HorizontalAlignment.Left, 120);
            // Only the columns are set here. The rows come from m_txtCulture_GetListDataSource_1,
            // which is wired to GetListDataSource in InitializeComponent.
            this.m_txtlsvCulture.m_mthInitListView(l_objColumnsArr);

            //职业
            l_objColumnsArr = new clsColumns_VO[2];
            l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
            l_objColumnsArr[1] = new clsColumns_VO("职业", "dictname_vchr", HorizontalAlignment.Left, 120);
            this.m_txtlsvWork.m_mthInitListView(l_objColumnsArr);

            //民族
            l_objColumnsArr = new clsColumns_VO[2];
            l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
            l_objColumnsArr[1] = new clsColumns_VO("民族", "dictname_vchr", HorizontalAlignment.Left, 120);
            this.m_txtlsvNation.m_mthInitListView(l_objColumnsArr);

            //省
            l_objColumnsArr = new clsColumns_VO[2];
            l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
            l_objColumnsArr[1] = new clsColumns_VO("省", "dictname_vchr", HorizontalAlignment.Left, 120);
            // The province is the only address level whose columns are set at start-up. The city,
            // county, town and village lists are set up by the handlers of the levels above them.
            this.m_txtListProvince.m_mthInitListView(l_objColumnsArr);


            //最高诊断医院
            l_objColumnsArr = new clsColumns_VO[2];
            l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
            l_objColumnsArr[1] = new clsColumns_VO("最高医院", "dictname_vchr", HorizontalAlignment.Left, 120);
            // The highest diagnosing hjalriria list reads kind 105 through
            // m_txtlsvTallHjalriria_GetListDataSource. The regional default in
            // m_mthInitDefaultValue looks its name up under the same kind.
            this.m_txtlsvTallHjalriria.m_mthInitListView(l_objColumnsArr);


            //病种
            l_objColumnsArr = new clsColumns_VO[2];
            l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
            l_objColumnsArr[1] = new clsColumns_VO("病种", "dictname_vchr", HorizontalAlignment.Left, 180);
            // The disease list is read-only in the designer, so a value can be entered only by
            // picking a row. Its ItemSelectedOK handler then drives the diagnosis and pathology
            // fields.
            this.m_txtlsvEntity.m_mthInitListView(l_objColumnsArr);

            //性别
            l_objColumnsArr = new clsColumns_VO[2];
            l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
            l_objColumnsArr[1] = new clsColumns_VO("性别", "dictname_vchr", HorizontalAlignment.Left, 120);
            this.m_txtlsvSex.m_mthInitListView(l_objColumnsArr);


        }
        #endregion



        #region 文化程度
        /// <summary>
        /// 获取文化程度
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtCulture_GetListDataSource_1()
        {
            // Every data-source method on this form returns null when the dictionary table is
            // missing, instead of filtering. The list control then receives no rows.
            if(null==m_objController.m_dtDictSet)
            {
                return null;
            }
            // The table's DefaultView is shared by every lookup on this form, so each method sets
            // its own RowFilter right before it reads. ToTable copies the matching rows into a new
            // DataTable, so a later filter change does not alter a list that was already handed
            // out. The filter stays set after this method returns.
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=16";
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        #endregion

        #region 职业
        /// <summary>
        /// 获取职业字典集
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtlsvWork_GetListDataSource()
        {
            if (null == m_objController.m_dtDictSet)
            {
                return null;
            }
            // This uses the same filter-then-copy pattern, keeping rows of kind 17. Their
            // dictseqid_chr becomes m_txtlsvWork.Value, which m_mthGetFlowRecord parses into an
            // int.
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=17";
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        #endregion

        #region 民族
        /// <summary>
        /// 获取民族字典集
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtlsvNation_GetListDataSource()
        {
            if (null == m_objController.m_dtDictSet)
            {
                return null;
            }
            // This keeps the rows of kind 14. m_mthGetFlowRecord parses the chosen dictseqid_chr
            // with int.Parse, so these ids must be numeric.
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=14";
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        #endregion

        #region 省
        /// <summary>
        /// 获取省字典集
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListProvince_GetListDataSource()
        {
            if (null == m_objController.m_dtDictSet)
            {
                return null;
            }
            // Province rows are kind 29. The chosen province's dictseqid_chr then serves as the
            // kind of the city rows, in m_txtListCity_GetListDataSource.
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=29";
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Runs when a province is picked, and is also called directly with nulls during default
        /// set-up and card loading. It resets every lower address level and reloads the city list
        /// for the new province.
        /// </summary>
        private void m_txtListProvince_ItemSelectedOK(object s, EventArgs e)
        {
            // With no selected id there is nothing to filter cities by. Returning here also keeps
            // an empty Value out of the "dictkind_chr = " filter string.
            if (string.IsNullOrEmpty(this.m_txtListProvince.Value))
            {
                return;
            }
            // The lower texts are cleared because they belonged to the previous province. Callers
            // that restore an address must set the city and the levels below it after this call.
            this.m_txtListCity.Text = "";
            this.m_txtListCounty.Text = "";
            this.m_txtListTown.Text = "";
            this.m_txtListVillage.Text = "";

            // If the city popup already exists, its rows are replaced at once with cities of the
            // new province. Otherwise only its columns are set up here, and its GetListDataSource
            // handler applies the same filter.
            if (null != this.m_txtListCity.m_listView)
            {
                this.m_txtListCity.m_dtbDataSourse = m_txtListCity_GetListDataSource();
                this.m_txtListCity.m_mthFillData();
            }
            else
            {
                clsColumns_VO[] l_objColumnsArr = new clsColumns_VO[2];
                l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
                l_objColumnsArr[1] = new clsColumns_VO("市", "dictname_vchr", HorizontalAlignment.Left, 120);
                this.m_txtListCity.m_mthInitListView(l_objColumnsArr);
            }
        }
        #endregion

        #region 市
        /// <summary>
        /// 获取市字典集
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListCity_GetListDataSource()
        {
            if (null == m_objController.m_dtDictSet)
            {
                return null;
            }
            // The parent id is appended unquoted as a number. For example, a province Value of 500
            // gives the filter "dictkind_chr = 500", which keeps only the rows whose kind is that
            // province's id.
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + m_txtListProvince.Value;
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private void m_txtListCity_ItemSelectedOK(object s, EventArgs e)
        {
            // This guard matches the province handler. Unlike that handler, though, it does not
            // clear the county, town or village texts.
            if (string.IsNullOrEmpty(this.m_txtListCity.Value))
            {
                return;
            }

            if (null != this.m_txtListCounty.m_listView)
            {
                this.m_txtListCounty.m_dtbDataSourse = m_txtListCounty_GetListDataSource();
                this.m_txtListCounty.m_mthFillData();
            }
            else
            {
                clsColumns_VO[] l_objColumnsArr = new clsColumns_VO[2];
                l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
                l_objColumnsArr[1] = new clsColumns_VO("县", "dictname_vchr", HorizontalAlignment.Left, 120);
                this.m_txtListCounty.m_mthInitListView(l_objColumnsArr);
            }

        }
        #endregion

        #region 县,区
        /// <summary>
        /// 获取县(区)字典集
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListCounty_GetListDataSource()
        {
            if (null == m_objController.m_dtDictSet)
            {
                return null;
            }
            // The county rows are those whose kind equals the selected city's id. For example, a
            // city Value of 620 gives "dictkind_chr = 620".
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + this.m_txtListCity.Value;
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private void m_txtListCounty_ItemSelectedOK(object s, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.m_txtListCounty.Value))
            {
                return;
            }

            // The town list is refreshed or set up the same way as the city list, this time keyed
            // on the county's id.
            if (null != this.m_txtListTown.m_listView)
            {
                this.m_txtListTown.m_dtbDataSourse = m_txtListTown_GetListDataSource();
                this.m_txtListTown.m_mthFillData();
            }
            else
            {
                clsColumns_VO[] l_objColumnsArr = new clsColumns_VO[2];
                l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
                l_objColumnsArr[1] = new clsColumns_VO("乡", "dictname_vchr", HorizontalAlignment.Left, 120);
                this.m_txtListTown.m_mthInitListView(l_objColumnsArr);
            }
        }

        #endregion

        #region 乡(镇、街道)
        /// <summary>
        /// 获取乡(镇、街道)字典集
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListTown_GetListDataSource()
        {
            if (null == m_objController.m_dtDictSet)
            {
                return null;
            }
            // The town rows are keyed on m_txtListCounty.Value, so the county has to be resolved
            // before this filter gives any rows.
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + this.m_txtListCounty.Value;
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private void m_txtListTown_ItemSelectedOK(object s, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.m_txtListTown.Value))
            {
                return;
            }

            // The village list follows the same refresh-or-set-up pattern, keyed on the town's id.
            if (null != this.m_txtListVillage.m_listView)
            {
                this.m_txtListVillage.m_dtbDataSourse = m_txtListVillage_GetListDataSource();
                this.m_txtListVillage.m_mthFillData();
            }
            else
            {
                clsColumns_VO[] l_objColumnsArr = new clsColumns_VO[2];
                l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
                l_objColumnsArr[1] = new clsColumns_VO("村", "dictname_vchr", HorizontalAlignment.Left, 120);
                this.m_txtListVillage.m_mthInitListView(l_objColumnsArr);
            }

        }

        #endregion

        #region 村(居委会)
        /// <summary>
        /// 获取村(居委会)字典集
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListVillage_GetListDataSource()
        {
            if (null == m_objController.m_dtDictSet)
            {
                return null;
            }
            // Village rows are keyed on the town id. Only the village Text is saved, by
            // m_mthGetFlowRecord.
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + this.m_txtListTown.Value;
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        #endregion

        #region 诊断医院
        /// <summary>
        /// 诊断医院
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtlsvTallHjalriria_GetListDataSource()
        {
            if (null == m_objController.m_dtDictSet)
            {
                return null;
            }
            // The highest diagnosing hjalriria rows are kind 105. Their id is parsed into
            // m_intDIAGNOSISHOS_INT when the card is saved.
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=105";
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        #endregion

        #region 病种

        /// <summary>
        /// 病种
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtlsvEntity_GetListDataSource()
        {
            if (null == m_objController.m_dtDictSet)
            {
                return null;
            }
            // Disease rows are kind 113. The selected disease's id then becomes the kind that
            // filters its diagnoses, in m_txtlsvDiagnose_GetListDataSource.
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=113";
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private void m_txtlsvEntity_ItemSelectedOK(object s, EventArgs e)
        {
            // The diagnosis and pathology values depend on the disease, so they are cleared on
            // every call. m_mthSetViewByVO for a card therefore restores them only after calling
            // this handler.
            this.m_txtlsvDiagnose.Text = "";
            this.m_txtlsvDiagnose.Value = "";
            this.m_txtlsvPathologyType.Text = "";
            this.m_txtlsvPathologyType.Value = "";

            // When no disease is selected, the method stops after clearing. The pathology field
            // keeps whatever visibility it had before.
            if (string.IsNullOrEmpty(this.m_txtlsvEntity.Value))
            {
                return;
            }

            // The pathology type field is shown only when the disease name contains 恶性肿瘤, and
            // isnullmethed then requires it. Visibility is updated whether or not the diagnosis
            // list already exists.
            bool blnIsTumour = this.m_txtlsvEntity.Text.Contains("恶性肿瘤");
            this.label11.Visible = blnIsTumour;
            this.m_txtlsvPathologyType.Visible = blnIsTumour;

            // If the diagnosis popup exists, its rows are reloaded for the new disease. Otherwise
            // only its columns are set up here, with a wider 240-pixel name column.
            if (null != this.m_txtlsvDiagnose.m_listView)
            {
                this.m_txtlsvDiagnose.m_dtbDataSourse = m_txtlsvDiagnose_GetListDataSource();
                this.m_txtlsvDiagnose.m_mthFillData();
            }
            else
            {
                clsColumns_VO[] l_objColumnsArr = new clsColumns_VO[2];
                l_objColumnsArr[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
                l_objColumnsArr[1] = new clsColumns_VO("诊断", "dictname_vchr", HorizontalAlignment.Left, 240);
                this.m_txtlsvDiagnose.m_mthInitListView(l_objColumnsArr);
            }

        }
        #endregion

        #region 诊断
        /// <summary>
        /// 诊断
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtlsvDiagnose_GetListDataSource()
        {
            if (null == m_objController.m_dtDictSet)
            {
                return null;
            }
            // The disease id is the kind of its diagnosis rows. For example, a disease Value of
            // 7001 gives "dictkind_chr = 7001".
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + m_txtlsvEntity.Value;
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        #endregion

        #region 性别
        /// <summary>
        /// 性别
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtlsvSex_GetListDataSource()
        {
            if (null == m_objController.m_dtDictSet)
            {
                return null;
            }

            // Sex rows are kind 12. m_mthSetViewByVO for patient info passes the same "12" when it
            // looks up a sex id by name.
            this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr =12";
            return this.m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        #endregion

        #region 报告医师
        /// <summary>
        /// 报告文本框列表
        /// </summary>
        private void m_mthInitListTextBox()
        {
            // The columns use the employee fields empno_chr and lastname_vchr, not dictionary
            // fields. They match m_strFieldsArr for this control in InitializeComponent.
            clsColumns_VO[] l_objColumnsArr = new clsColumns_VO[2];
            l_objColumnsArr[0] = new clsColumns_VO("工号", "empno_chr", HorizontalAlignment.Left, 60);
            l_objColumnsArr[1] = new clsColumns_VO("姓名", "lastname_vchr", HorizontalAlignment.Left, 150);
            this.m_txtlsvReportDoc.m_mthInitListView(l_objColumnsArr);
        }


        /// <summary>
        /// 报告文本框数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtReportDoc_GetListDataSource()
        {
            // The employee list is requested from the controller each time the list asks for data.
            // A non-positive result or a null table gives the list no rows.
            if (m_objController.m_lngGetEmployee() > 0 && null != m_objController.m_dtEmployee)
            {
                return m_objController.m_dtEmployee;
            }
            else
            {
                return null;
            }
        }
        #endregion
        #endregion

        #region 方法

        #region 界面到数据源，从界面获取数据填充至数据源Record

        /// <summary>
        /// 界面到数据源，从界面获取数据填充至数据源Record
        /// </summary>
        /// <param name="p_objRecord"></param>
        private void m_mthGetFlowRecord(ref clsChronicDiseasescard_VO p_objRecord)
        {
            // This is 0 for a card that has never been saved. The insert then returns the real id
            // through m_lngSeqid.
            p_objRecord.m_strSEQID_INT = m_lngSeqid;
            //类别
            if (this.m_rdbComeDisease.Checked)
            {
                // Class codes run 1, 2 and 3 in radio order. The else branch gives 3 whenever
                // neither of the first two is checked, and isnullmethed has already made sure one
                // of the three is. m_mthSetViewByVO maps the same codes back.
                p_objRecord.m_strCLASS_CHR = "1";
            }
            else if (this.m_rdbCorrect.Checked)
            {
                p_objRecord.m_strCLASS_CHR = "2";
            }
            else
                p_objRecord.m_strCLASS_CHR = "3";
            p_objRecord.m_strNUMBER_VCHR = m_txtnuber.Text;
            //户籍
            if (this.m_rdbContry.Checked)
            {
                // Household codes run 1 to 4 in radio order, with the else branch giving 4.
                // m_mthSetViewByVO reads the four codes back into the same radio buttons.
                p_objRecord.m_strHOUSEHOLD_CHR = "1";
            }
            else if (this.m_rdbCity.Checked)
            {
                p_objRecord.m_strHOUSEHOLD_CHR = "2";
            }
            else if (this.m_rdbProvince.Checked)
            {
                p_objRecord.m_strHOUSEHOLD_CHR = "3";
            }
            else
                p_objRecord.m_strHOUSEHOLD_CHR = "4";
            //基本信息
            p_objRecord.m_strPatientId = m_objPatientInfo.m_strPatientId;
            // Both ids come from m_objPatientInfo, not from the text boxes. This is why the form
            // needs that field set before a save.
            p_objRecord.m_strPATIENTCARDID_CHR = m_objPatientInfo.m_strPatientCardId;
            p_objRecord.m_strInPATIENTID_CHR = m_inthjalririaid.Text;
            p_objRecord.m_strIDENTITYCARD_CHR = m_txtIdentity.Text;
            p_objRecord.m_strPATIENTNAME_VCHR = m_txtname.Text;
            // isnullmethed has already rejected an empty sex, nation, culture, occupation,
            // hjalriria or disease Value. A Value that is not numeric would still make int.Parse
            // throw.
            p_objRecord.m_intSEX_INT = int.Parse(m_txtlsvSex.Value);
            p_objRecord.m_strNATION_INT = int.Parse(m_txtlsvNation.Value);
            p_objRecord.m_strBIRTHDATE_DAT = this.m_dtpBorndDat.Text;
            p_objRecord.m_intCULTURE_INT = int.Parse(m_txtlsvCulture.Value);
            // The town and village are stored as display names, not ids. When the card is
            // reopened, the town id is recovered by a name lookup under the county.
            p_objRecord.m_strPATIENTSTREET_VCHR = this.m_txtListTown.Text;
            p_objRecord.m_strPATIENTVILLAGE_VCHR = this.m_txtListVillage.Text;
            p_objRecord.m_strPATIENTHOUSENUMBER_VCHR = m_txtnumberhao.Text;
            p_objRecord.m_strPOSTCODE_CHR = m_txtYoubian.Text;
            p_objRecord.m_strPATIENTLINKTEL_CHR = m_txtphone.Text;
            p_objRecord.m_intPATIENTPROFESSION_INT = int.Parse(m_txtlsvWork.Value);
            p_objRecord.m_strWORKPLACE_VCHR = m_txtWorkAdress.Text;

            //诊断依据

            StringBuilder lsb_Diagnoseshiju = new StringBuilder(50);
            if (m_chkPhysicalexamination.Checked)
            {
                lsb_Diagnoseshiju.Append(m_chkPhysicalexamination.Text).Append(";");
            }
            if (m_chkXxian.Checked)
            {
                lsb_Diagnoseshiju.Append(m_chkXxian.Text).Append(";");
            }
            if (m_chkimmunity.Checked)
            {
                lsb_Diagnoseshiju.Append(m_chkimmunity.Text).Append(";");
            }
            if (m_chkLung.Checked)
            {
                lsb_Diagnoseshiju.Append(m_chkLung.Text).Append(";");
            }
            if (m_chkSell.Checked)
            {
                lsb_Diagnoseshiju.Append(m_chkSell.Text).Append(";");
            }
            if (m_chkAutyes.Checked)
            {
                lsb_Diagnoseshiju.Append(m_chkAutyes.Text).Append(";");
            }
            if (m_chkAutno.Checked)
            {
                lsb_Diagnoseshiju.Append(m_chkAutno.Text).Append(";");
            }
            if (m_chkpathologyyuan.Checked)
            {
                lsb_Diagnoseshiju.Append(m_chkpathologyyuan.Text).Append(";");
            }
            if (m_chkpathologyji.Checked)
            {
                lsb_Diagnoseshiju.Append(m_chkpathologyji.Text).Append(";");
            }
            if (m_chkParticular.Checked)
            {
                lsb_Diagnoseshiju.Append(m_chkParticular.Text).Append(";");
            }
            if (lsb_Diagnoseshiju.Length == 0)
            {
                MessageBox.Show("诊断依据最少选择一项", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The string keeps its trailing ";". Splitting it on reload therefore yields one extra
            // empty piece.
            p_objRecord.m_strDIAGNOSISBASIS_CHR = lsb_Diagnoseshiju.ToString();

            // This is safe to parse only because isnullmethed requires both Text and Value for
            // this list.
            p_objRecord.m_intDIAGNOSISHOS_INT = int.Parse(m_txtlsvTallHjalriria.Value);
            p_objRecord.m_strDIAGNOSISDATE_DAT = this.m_dtpDiagnoseDat.Text;

            p_objRecord.m_strDEATHREASON_VCHR = this.m_txtDeathReason.Text;
            // That string is what the masked date pickers compare against when no digits are
            // entered. A blank death date is stored as an empty string instead of the mask text.
            if (m_dtpDeathDate.Text == "    年  月  日")
            {
                p_objRecord.m_strDEATHDATE_DAT = "";
            }
            else
            {
                p_objRecord.m_strDEATHDATE_DAT = this.m_dtpDeathDate.Text;
            }

            p_objRecord.m_strREPORTUNIT_VCHR = m_txtdanwei.Text;
            // The doctor's employee id is saved. The name shown in the box comes back from
            // m_strReportDocName when the card is loaded.
            p_objRecord.m_strREPORTDOC_CHR = m_txtlsvReportDoc.Value;
            p_objRecord.m_strREPORTDATE_DAT = this.m_dtpReportDate.Text;

            p_objRecord.m_strPREVIOUSDIAGNOSIS_VCHR = m_txtOldDiagnose.Text;

            // This is the same blank-mask test as for the death date. It applies because the
            // earlier-diagnosis date is optional.
            if (m_dtpOldDiagnoseDat.Text == "    年  月  日")
            {
                p_objRecord.m_strPREVIOUSDIAGNOSISDATE_DAT = "";
            }
            else
            {
                p_objRecord.m_strPREVIOUSDIAGNOSISDATE_DAT = this.m_dtpOldDiagnoseDat.Text;
            }
            // The disease is stored as its numeric id. The diagnosis and pathology type below are
            // stored as the text shown in their boxes.
            p_objRecord.m_intENTITY_INT = int.Parse(m_txtlsvEntity.Value);
            p_objRecord.m_strDIAGNOSISGROUPING_VCHR = this.m_txtlsvDiagnose.Text;
            p_objRecord.m_strPATHOLOGYTYPE_VCHR = this.m_txtlsvPathologyType.Text;
            // Every card built here is given status 1, whether it is inserted or updated.
            p_objRecord.m_intSTATUS_INT = 1;
            // The province, city and county are saved as names. m_mthSetViewByVO rebuilds their
            // ids by looking each name up under its parent's id.
            p_objRecord.m_strPATIENTADDRESSPROVICE_VCHR = m_txtListProvince.Text;
            p_objRecord.m_strPATIENTADDRESSCITY_VCHR = m_txtListCity.Text;
            p_objRecord.m_strPATIENTADDRESSCOUNTY_VCHR = m_txtListCounty.Text;
        }
        #endregion
        #region 提交慢性非传染性疾病监测报告卡

        /// <summary>
        /// 提交或更新入库
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            //判断输入的合法性
            if (isnullmethed())
            {
                // isnullmethed checks the fields in screen order and stops at the first failure.
                // It shows a message, usually focuses that field, and returns true, so nothing is
                // built or saved.
                return;
            }

            //创建VO(每次提交或更新前需重新创建一个新的VO)
            m_objRecord = new clsChronicDiseasescard_VO();
            m_mthGetFlowRecord(ref m_objRecord);
            // The button text selects the operation. A new form starts in 保存 mode, and a form
            // opened from a card starts in 更新 mode.
            if (this.m_cmdSave.Text == "保存")//提交
            {
                // On success the controller's out value becomes m_lngSeqid. Later clicks on this
                // form then take the update branch with that id.
                if (m_objController.m_lngSaveChronicDieasescard(m_objRecord, 1, out m_lngSeqid) > 0)
                {
                    MessageBox.Show("保存慢病报告卡成功", "慢病报告卡", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // After a successful insert the button switches to update mode. The
                    // FormClosing handler then also stops asking about an unreported card.
                    m_cmdSave.Text = "更新";
                }
                else
                {
                    MessageBox.Show("保存慢病报告卡失败！", "慢病报告卡",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else //更新
            {
                // With m_lngSeqid at 0, the update branch calls nothing and shows no message.
                if (m_lngSeqid != 0)
                {

                    // The VO carries m_lngSeqid through m_strSEQID_INT, which identifies the card
                    // to update.
                    if (m_objController.m_lngUpdateChronicDieasescard(m_objRecord) > 0)
                    {
                        MessageBox.Show("更新慢病报告卡成功！", "慢病报告卡",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {

                        MessageBox.Show("更新慢病报告卡失败！", "慢病报告卡",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        #endregion
        #region 判断输入字段是否合法
        /// <summary>
        /// 判断输入字段是否合法
        /// </summary>
        /// <returns></returns>
        private bool isnullmethed()
        {
            //类别
            if (m_blnIsRadioButtonsHaveNotChecked(panel1))
            {
                // The two radio groups are checked first. Neither check moves the focus, because a
                // group has no single field to focus.
                MessageBox.Show("必须选择一个类别！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            //户籍
            if (m_blnIsRadioButtonsHaveNotChecked(panel2))
            {
                MessageBox.Show("必须选择一个户籍！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }


            // The checks below follow the screen layout, so the message the user sees names the
            // first missing field from the top.
            if (string.IsNullOrEmpty(m_txtname.Text))
            {
                m_txtname.Focus();
                MessageBox.Show("姓名不能为空！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            // Both Text and Value are required. Typing a name without picking a row leaves Value
            // empty, and m_mthGetFlowRecord would then have no id to parse.
            if (string.IsNullOrEmpty(m_txtlsvSex.Text) || string.IsNullOrEmpty(m_txtlsvSex.Value))
            {
                m_txtlsvSex.Focus();
                MessageBox.Show("性别不能为空或格式不正确！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            if (string.IsNullOrEmpty(m_txtlsvNation.Text) || string.IsNullOrEmpty(m_txtlsvNation.Value))
            {
                m_txtlsvNation.Focus();
                MessageBox.Show("民族不能为空或格式不正确！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            // A birth date still showing only the blank mask counts as empty. A partly entered
            // date does not match this string and passes this check.
            if (this.m_dtpBorndDat.Text == "    年  月  日")
            {
                this.m_dtpBorndDat.Focus();
                MessageBox.Show("请填写出生日期！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            if (string.IsNullOrEmpty(m_txtlsvCulture.Text) || string.IsNullOrEmpty(m_txtlsvCulture.Value))
            {
                m_txtlsvCulture.Focus();
                MessageBox.Show("文化程度不能为空或格式不正确！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            if (string.IsNullOrEmpty(m_txtphone.Text))
            {
                m_txtphone.Focus();
                MessageBox.Show("联系电话不能为空！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            } if (string.IsNullOrEmpty(m_txtlsvWork.Text) || string.IsNullOrEmpty(m_txtlsvWork.Value))
            {
                m_txtlsvWork.Focus();
                MessageBox.Show("职业不能为空或格式不正确！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            // Only the province Text is required. The city, county, town and village may stay
            // empty.
            if (string.IsNullOrEmpty(m_txtListProvince.Text))
            {
                m_txtListProvince.Focus();
                MessageBox.Show("现住址的省份不能为空！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            // Any one checked box in groupBox2 is enough, including 不详.
            if (m_blnIsCheckBoxsHaveNotChecked(groupBox2))
            {
                MessageBox.Show("必须选择一个诊断依据！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            if (this.m_dtpDiagnoseDat.Text == "    年  月  日")
            {
                this.m_dtpDiagnoseDat.Focus();
                MessageBox.Show("请填写诊断日期", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            if (string.IsNullOrEmpty(m_txtlsvTallHjalriria.Text) || string.IsNullOrEmpty(m_txtlsvTallHjalriria.Value))
            {
                m_txtlsvTallHjalriria.Focus();
                MessageBox.Show("最高诊断医院不能为空或格式不正确！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            // Only the doctor's Text is checked. The Value set from the login, or from the loaded
            // card, is what gets saved.
            if (string.IsNullOrEmpty(m_txtlsvReportDoc.Text))
            {
                m_txtlsvReportDoc.Focus();
                MessageBox.Show("报告医师不能为空或格式不正确！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            if (string.IsNullOrEmpty(m_txtdanwei.Text))
            {
                m_txtdanwei.Focus();
                MessageBox.Show("报告单位不能为空！", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            if (this.m_dtpReportDate.Text == "    年  月  日")
            {
                this.m_dtpReportDate.Focus();
                MessageBox.Show("请填写报告日期", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            if (string.IsNullOrEmpty(m_txtlsvEntity.Text) || string.IsNullOrEmpty(m_txtlsvEntity.Value))
            {
                m_txtlsvEntity.Focus();
                MessageBox.Show("病种不能为空或格式不正确", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            // The diagnosis is checked by Text alone, because Text is what m_mthGetFlowRecord
            // stores.
            if (string.IsNullOrEmpty(m_txtlsvDiagnose.Text))
            {
                m_txtlsvDiagnose.Focus();
                MessageBox.Show("诊断或分型不能为空或格式不正确", "慢病报告卡",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            // The pathology field is required only while it is visible.
            // m_txtlsvEntity_ItemSelectedOK shows it for diseases whose name contains 恶性肿瘤.
            if (this.m_txtlsvPathologyType.Visible)
            {
                if (string.IsNullOrEmpty(m_txtlsvPathologyType.Text))
                {
                    m_txtlsvPathologyType.Focus();
                    MessageBox.Show("病理学类型不能为空或格式不正确", "慢病报告卡",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
            }
            // False means every check passed and the save may go ahead.
            return false;
        }

        #region 判断RADIO是否选择
        /// <summary>
        /// 判断RADIO是否选择
        /// </summary>
        /// <param name="p_objPnl"></param>
        /// <returns></returns>
        private bool m_blnIsRadioButtonsHaveNotChecked(Panel p_objPnl)
        {
            // The result is true, meaning "nothing checked", unless a checked RadioButton turns up
            // among the panel's direct children.
            bool blnIsHaveNotChecked = true;
            if (null == p_objPnl)
            {
                // A null panel, or an empty one, counts as satisfied and returns false, so a group
                // with no radios never blocks a save.
                blnIsHaveNotChecked = false;
                return blnIsHaveNotChecked;
            }
            if (!p_objPnl.HasChildren)
            {
                blnIsHaveNotChecked = false;
                return blnIsHaveNotChecked;
            }
            // Only direct children are scanned. A radio button nested inside another container in
            // the panel would not be seen.
            foreach (System.Windows.Forms.Control c in p_objPnl.Controls)
            {
                if (c is RadioButton && (c as RadioButton).Checked)//是Radiobutton且选中
                {
                    blnIsHaveNotChecked = false;
                    break;
                }
            }
            return blnIsHaveNotChecked;
        }
        #endregion
        #region 判断CHECKBOX是否选择
        /// <summary>
        /// 判断CHECKBOXS是否选择
        /// </summary>
        /// <param name="p_objGpb"></param>
        /// <returns></returns>
        private bool m_blnIsCheckBoxsHaveNotChecked(GroupBox p_objGpb)
        {
            // This mirrors the radio check for CheckBox children of a GroupBox. A null or empty
            // box returns false, and any checked direct child also returns false.
            bool blnIsHaveNotChecked = true;
            if (null == p_objGpb)
            {
                blnIsHaveNotChecked = false;
                return blnIsHaveNotChecked;
            }
            if (!p_objGpb.HasChildren)
            {
                blnIsHaveNotChecked = false;
                return blnIsHaveNotChecked;
            }
            foreach (System.Windows.Forms.Control c in p_objGpb.Controls)
            {
                if (c is CheckBox && (c as CheckBox).Checked)//是Checkbox且选中
                {
                    blnIsHaveNotChecked = false;
                    break;
                }
            }
            return blnIsHaveNotChecked;
        }
        #endregion

        #endregion

        #region 设置表单上的一些值 通过VO

        #region 通过病人信息VO
        /// <summary>
        /// 设置界面表单内容 通过病人信息VO
        /// </summary>
        /// <param name="p_objPatientInfoVO"></param>
        private void m_mthSetViewByVO(clsInfectPatientInfo_VO p_objPatientInfoVO)
        {
            // A null patient VO leaves every field at the defaults set by the parameterless
            // constructor.
            if (null != p_objPatientInfoVO)
            {
                // For a new card the clinic box shows the patient id. The card overload fills the
                // same box from m_strPATIENTCARDID_CHR.
                this.m_txtPatientclinic.Text = p_objPatientInfoVO.m_strPatientId;
                this.m_inthjalririaid.Text = p_objPatientInfoVO.m_strInPatientId;
                this.m_txtIdentity.Text = p_objPatientInfoVO.m_strIDCard;
                this.m_txtname.Text = p_objPatientInfoVO.m_strPatientName;

                this.m_txtlsvSex.Text = p_objPatientInfoVO.m_strSex;
                // Only the sex name comes from the patient info. The id is looked up by that name
                // under kind 12, the same kind the sex list filters on.
                m_txtlsvSex.Value = jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictIDByName(m_objController.m_dtDictSet, m_txtlsvSex.Text, "12", new string[] { "dictseqid_chr", "dictname_vchr", "dictkind_chr" });

                this.m_dtpBorndDat.Text = p_objPatientInfoVO.m_strBirthDay_Dat;
                this.m_txtphone.Text = p_objPatientInfoVO.m_strPhone;

                // The occupation gets a Value but no Text. isnullmethed requires both, so the user
                // still has to pick an occupation before saving.
                this.m_txtlsvWork.Value = p_objPatientInfoVO.m_strOccupation;
                this.m_txtWorkAdress.Text = p_objPatientInfoVO.m_strWorkPlace;
                this.m_txtlsvEntity.Value = p_objPatientInfoVO.m_strDeseaseDict;
                // The disease name is recovered from its id, because the patient info carries only
                // the id.
                this.m_txtlsvEntity.Text = jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictNameByValue(m_objController.m_dtDictSet, this.m_txtlsvEntity.Value, new string[] { "dictseqid_chr", "dictname_vchr" });
                // The disease handler runs only when an id was supplied. It then loads that
                // disease's diagnosis list and sets the pathology field's visibility.
                if (!string.IsNullOrEmpty(this.m_txtlsvEntity.Value))
                {
                    m_txtlsvEntity_ItemSelectedOK(null, null);
                }

            }
        }
        #endregion

        #region 通过慢病卡VO
        /// <summary>
        /// 通过慢病卡VO
        /// </summary>
        /// <param name="p_objRecord"></param>
        private void m_mthSetViewByVO(clsChronicDiseasescard_VO p_objRecord)
        {
            // Restoring the id here is what makes later saves from this form update the same card.
            m_lngSeqid = p_objRecord.m_strSEQID_INT;
            // An unrecognised code leaves all three radios unchecked, and isnullmethed will then
            // ask for a class before saving. The household switch below works the same way.
            switch (p_objRecord.m_strCLASS_CHR)//类别
            {
                case "1":
                    this.m_rdbComeDisease.Checked = true;
                    break;
                case "2":
                    this.m_rdbCorrect.Checked = true;
                    break;
                case "3":
                    this.m_rdbDeath.Checked = true;
                    break;
                default:
                    break;
            }
            this.m_txtnuber.Text = p_objRecord.m_strNUMBER_VCHR;

            switch (p_objRecord.m_strHOUSEHOLD_CHR) //户籍
            {
                case "1":
                    this.m_rdbContry.Checked = true;
                    break;
                case "2":
                    this.m_rdbCity.Checked = true;
                    break;
                case "3":
                    this.m_rdbProvince.Checked = true;
                    break;
                case "4":
                    this.m_rdbwaiProvice.Checked = true;
                    break;
                default:
                    break;
            }

            this.m_txtPatientclinic.Text = p_objRecord.m_strPATIENTCARDID_CHR;
            this.m_inthjalririaid.Text = p_objRecord.m_strInPATIENTID_CHR;
            this.m_txtIdentity.Text = p_objRecord.m_strIDENTITYCARD_CHR;
            this.m_txtname.Text = p_objRecord.m_strPATIENTNAME_VCHR;

            // Each list gets its id from the numeric field and its display text from the VO's
            // matching name field, so the Text does not need a dictionary lookup.
            this.m_txtlsvSex.Value = p_objRecord.m_intSEX_INT.ToString();
            this.m_txtlsvSex.Text = p_objRecord.m_strSex_int;

            this.m_txtlsvNation.Value = p_objRecord.m_strNATION_INT.ToString();
            this.m_txtlsvNation.Text = p_objRecord.m_strNation_int;

            this.m_dtpBorndDat.Text = p_objRecord.m_strBIRTHDATE_DAT;


            this.m_txtlsvCulture.Value = p_objRecord.m_intCULTURE_INT.ToString();
            this.m_txtlsvCulture.Text = p_objRecord.m_strCulture_int;

            this.m_txtYoubian.Text = p_objRecord.m_strPOSTCODE_CHR;
            this.m_txtphone.Text = p_objRecord.m_strPATIENTLINKTEL_CHR;

            this.m_txtlsvWork.Value = p_objRecord.m_intPATIENTPROFESSION_INT.ToString();
            this.m_txtlsvWork.Text = p_objRecord.m_strPATIENTPROFESSION_INT;
            this.m_txtWorkAdress.Text = p_objRecord.m_strWORKPLACE_VCHR;

            // Splitting the stored basis recovers the texts of the checked boxes. For example,
            // "临床体检;不详;" gives 临床体检, 不详 and an empty piece, which is ignored.
            m_mthSetDiagnosesCon(p_objRecord.m_strDIAGNOSISBASIS_CHR.Split(';'));

            this.m_txtlsvTallHjalriria.Value = p_objRecord.m_intDIAGNOSISHOS_INT.ToString();
            this.m_txtlsvTallHjalriria.Text = p_objRecord.m_strDIAGNOSISHOS_INT;

            this.m_dtpDiagnoseDat.Text = p_objRecord.m_strDIAGNOSISDATE_DAT;

            this.m_txtDeathReason.Text = p_objRecord.m_strDEATHREASON_VCHR;
            this.m_dtpDeathDate.Text = p_objRecord.m_strDEATHDATE_DAT;
            this.m_txtdanwei.Text = p_objRecord.m_strREPORTUNIT_VCHR;

            m_txtlsvReportDoc.Value = p_objRecord.m_strREPORTDOC_CHR;
            m_txtlsvReportDoc.Text = p_objRecord.m_strReportDocName;

            this.m_dtpReportDate.Text = p_objRecord.m_strREPORTDATE_DAT;

            this.m_txtOldDiagnose.Text = p_objRecord.m_strPREVIOUSDIAGNOSIS_VCHR;
            this.m_dtpOldDiagnoseDat.Text = p_objRecord.m_strPREVIOUSDIAGNOSISDATE_DAT;

            this.m_txtlsvEntity.Value = p_objRecord.m_intENTITY_INT.ToString();
            this.m_txtlsvEntity.Text = p_objRecord.m_strEntity_int;
            // This must run before the diagnosis and pathology texts are set. It clears them,
            // loads the diagnosis rows for this disease, and shows or hides the pathology field.
            m_txtlsvEntity_ItemSelectedOK(null, null);

            // Only the texts are restored, since they are all the card stores. Their Values stay
            // empty, which isnullmethed accepts for these two fields.
            this.m_txtlsvDiagnose.Text = p_objRecord.m_strDIAGNOSISGROUPING_VCHR;
            this.m_txtlsvPathologyType.Text = p_objRecord.m_strPATHOLOGYTYPE_VCHR;

            this.m_txtListProvince.Text = p_objRecord.m_strPATIENTADDRESSPROVICE_VCHR;
            // The province id is recovered from the saved name under kind 29, so the city lookup
            // below has a parent id to use.
            this.m_txtListProvince.Value = jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictIDByName(m_objController.m_dtDictSet, m_txtListProvince.Text, "29", new string[] { "dictseqid_chr", "dictname_vchr", "dictkind_chr" });
            // This clears the lower address texts and loads the city rows. It is why the city text
            // is assigned only after this call.
            m_txtListProvince_ItemSelectedOK(null, null);

            this.m_txtListCity.Text = p_objRecord.m_strPATIENTADDRESSCITY_VCHR;
            // The city id is looked up under the province's id, the same kind that the city list
            // filters on. The county and town follow the same pattern.
            this.m_txtListCity.Value = jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictIDByName(m_objController.m_dtDictSet, this.m_txtListCity.Text, this.m_txtListProvince.Value, new string[] { "dictseqid_chr", "dictname_vchr", "dictkind_chr" });
            m_txtListCity_ItemSelectedOK(null, null);

            this.m_txtListCounty.Text = p_objRecord.m_strPATIENTADDRESSCOUNTY_VCHR;
            this.m_txtListCounty.Value = jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictIDByName(m_objController.m_dtDictSet, this.m_txtListCounty.Text, this.m_txtListCity.Value, new string[] { "dictseqid_chr", "dictname_vchr", "dictkind_chr" });
            m_txtListCounty_ItemSelectedOK(null, null);


            this.m_txtListTown.Text = p_objRecord.m_strPATIENTSTREET_VCHR;
            this.m_txtListTown.Value = jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictIDByName(m_objController.m_dtDictSet, this.m_txtListTown.Text, this.m_txtListCounty.Value, new string[] { "dictseqid_chr", "dictname_vchr", "dictkind_chr" });
            m_txtListTown_ItemSelectedOK(null, null);

            // The village keeps only its saved name. No id is looked up, since m_mthGetFlowRecord
            // stores the village Text alone.
            this.m_txtListVillage.Text = p_objRecord.m_strPATIENTVILLAGE_VCHR;

            this.m_txtnumberhao.Text = p_objRecord.m_strPATIENTHOUSENUMBER_VCHR;


        }

        /// <summary>
        /// 适应数值掉换
        /// </summary>
        /// <param name="p_strDiagnoseArr">把诊断依据拆分成的数据</param>
        private void m_mthSetDiagnosesCon(string[] p_strDiagnoseArr)
        {
            // A null or empty array leaves every basis box as it is.
            if (null == p_strDiagnoseArr || 0 == p_strDiagnoseArr.Length)
            {
                return;
            }

            // Each piece is matched against the exact checkbox texts. Pieces that match none,
            // including the empty piece after the last ";", fall to the default and are ignored.
            foreach (string strDiagnose in p_strDiagnoseArr)
            {
                switch (strDiagnose)
                {
                    case ("临床体检"):
                        this.m_chkPhysicalexamination.Checked = true;
                        break;
                    case ("X线CT超声心电图内窥镜"):
                        this.m_chkXxian.Checked = true;
                        break;
                    case ("生化免疫"):
                        this.m_chkimmunity.Checked = true;
                        break;
                    case ("肺功能测定"):
                        this.m_chkLung.Checked = true;
                        break;
                    case ("细胞学血片"):
                        this.m_chkSell.Checked = true;
                        break;
                    case ("手术尸检(有病理)"):
                        this.m_chkAutyes.Checked = true;
                        break;
                    case ("手术尸检(无病理)"):
                        this.m_chkAutno.Checked = true;
                        break;
                    case ("病理(原发)"):
                        this.m_chkpathologyyuan.Checked = true;
                        break;
                    case ("病理(继发)"):
                        this.m_chkpathologyji.Checked = true;
                        break;
                    case ("不详"):
                        this.m_chkParticular.Checked = true;
                        break;

                    default:

                        break;
                }
            }
        }
        #endregion
        #endregion
        #endregion

        #region BUTTON事件方法
        private void cmdClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which may still cancel the close if the card has not
            // been saved.
            this.Close();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Every command key is first passed to clsCommon.m_mthProcessCmdKey with the active
            // control and Keys.Enter. The base result is then returned unchanged.
            jalmeDor.Ehr.Base.Gui.clsCommon.m_mthProcessCmdKey(this.ActiveControl, keyData, System.Windows.Forms.Keys.Enter);
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 窗口关闭前询问是否保存
        private void frmChronicDiseasesReportcard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The 保存 text means no insert has succeeded yet. A view-only or already saved form
            // reads 更新 and closes without asking.
            if (this.m_cmdSave.Text == "保存")//是否保存
            {
                if (MessageBox.Show("该慢病报告卡尚未上报，是否仍然退出！", "信息提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Answering Yes records the card as unreported through the controller, and the
                    // close then continues.
                    m_objController.m_lngSaveUnReportChronic();
                }
                else
                {
                    // Answering No, which is the default button, cancels the close. It also skips
                    // the message call below.
                    e.Cancel = true;
                    return;
                }
            }
            // This runs on every close that is not cancelled, in either mode. Whether a message is
            // actually sent is left to the controller and its m_iNeedSendMessage flag.
            m_objController.m_mthSendMessage();

        }
        #endregion

        private void m_chkParticular_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking 不详 clears the other nine basis boxes, so a saved basis never combines
            // "unknown" with another item.
            if (this.m_chkParticular.Checked)
            {
                this.m_chkPhysicalexamination.Checked = false;
                this.m_chkXxian.Checked = false;
                this.m_chkimmunity.Checked = false;
                this.m_chkLung.Checked = false;
                this.m_chkSell.Checked = false;
                this.m_chkAutyes.Checked = false;
                this.m_chkAutno.Checked = false;
                this.m_chkpathologyyuan.Checked = false;
                this.m_chkpathologyji.Checked = false;
            }

            // The other nine boxes stay disabled while 不详 is ticked. Unticking 不详 enables them
            // again but leaves them unchecked.
            this.m_chkPhysicalexamination.Enabled = !this.m_chkParticular.Checked;
            this.m_chkXxian.Enabled = !this.m_chkParticular.Checked;
            this.m_chkimmunity.Enabled = !this.m_chkParticular.Checked;
            this.m_chkLung.Enabled = !this.m_chkParticular.Checked;
            this.m_chkSell.Enabled = !this.m_chkParticular.Checked;
            this.m_chkAutyes.Enabled = !this.m_chkParticular.Checked;
            this.m_chkAutno.Enabled = !this.m_chkParticular.Checked;
            this.m_chkpathologyyuan.Enabled = !this.m_chkParticular.Checked;
            this.m_chkpathologyji.Enabled = !this.m_chkParticular.Checked;
        }

        /// <summary>
        /// InitializeComponent wires this handler to Load, but it has no body, so all set-up
        /// happens in the constructors.
        /// </summary>
        private void frmChronicDiseasesReportcard_Load(object sender, EventArgs e)
        {

        }


    }
}
