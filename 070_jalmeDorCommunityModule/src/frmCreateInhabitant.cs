/*
 * Collects a resident's identity, household, investigator and five-level address details on one
 * form and saves them as an inhabitant record. Each txtListView picker gets its rows through a
 * GetListDataSource handler that asks the controller m_objControl, which CreateController builds.
 * The address pickers form a chain: picking a level sets up the next level's columns, and the next
 * level's query parses the parent's selected Value as its id. Leaving the ID box fills birthday,
 * age and sex, and Save builds a clsInhabitantRecords_VO, hands it to the family record control
 * and writes it through clsDcl_InhabitantHealthRecordsEdit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.Control;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// MDI child form for entering one resident's record; each Save builds a fresh value object
    /// from the current control contents.
    /// </summary>
    public class frmCreateInhabitant : Base.Gui.frmMDI_Child_Base
    {
        #region constructor

        public frmCreateInhabitant()
        {
            InitializeComponent();
            this.m_mthInitListViewTextBox();
            // Text and Value are set as a pair so the shown name and the stored code agree; Save
            // reads only Value.
            this.m_txtRelationHouseHolder.Text = "户主";//"户主"编码为38
            this.m_txtRelationHouseHolder.Value = "38";
            // The text matches the picker's "0000年90月90日" mask, so Save's Convert.ToDateTime can
            // parse it back.
            this.m_dtpInvestigatorDate.Text = DateTime.Now.ToString("yyyy年MM月dd日");
        }

        #endregion

        #region private member

        /// <summary>
        /// Only CreateController assigns this, and every list-source handler below calls it.
        /// </summary>
        private clsCtl_InhabitantHealthRecordsEdit m_objControl;
        #endregion

        /// <summary>
        /// 健康档案。由当前类将居民信息传给其中。
        /// </summary>
        ctlFamilyHealthRecordsEdit objFamilyRecord = null;
        /// <summary>
        /// Save writes the assembled value object into this control before saving, so the opener
        /// has to set it first.
        /// </summary>
        public ctlFamilyHealthRecordsEdit M_objFamilyRecord
        {
            set
            {
                this.objFamilyRecord = value;
            }
            get
            {
                return this.objFamilyRecord;
            }
        }
        #region override function

        /// <summary>
        /// The base setup runs before the form's own controller is created.
        /// </summary>
        public override void CreateController()
        {
            base.CreateController();
            m_objControl = new clsCtl_InhabitantHealthRecordsEdit();
        }
        #endregion

        #region private function

        /// <summary>
        /// 初始化listViewTextBox的信息
        /// </summary>
        private void m_mthInitListViewTextBox()
        {
            // Each clsColumns_VO pairs a header with a data field and a pixel width; the field
            // names match the m_strFieldsArr set for the same control in InitializeComponent.
            clsColumns_VO[] Column = new clsColumns_VO[]
			{
				new clsColumns_VO("编码", "DICTID_CHR", HorizontalAlignment.Left, 40),
				new clsColumns_VO("民族", "DICTNAME_VCHR", HorizontalAlignment.Left, 120)
			};
            //民族
            this.m_txtNation.m_mthInitListView(Column);

            Column = new clsColumns_VO[]
			{
				new clsColumns_VO("编码", "DICTID_CHR", HorizontalAlignment.Left, 40),
				new clsColumns_VO("文化", "DICTNAME_VCHR", HorizontalAlignment.Left, 120)
			};
            //文化程度
            this.m_txtCulture.m_mthInitListView(Column);

            Column = new clsColumns_VO[]
			{
				new clsColumns_VO("工号","empno_chr" , HorizontalAlignment.Left, 50),
				new clsColumns_VO("拼音码","pycode_chr" , HorizontalAlignment.Left, 60),
				new clsColumns_VO("姓名","lastname_vchr",HorizontalAlignment.Left, 80)
			};
            //调查员
            this.m_txtInvestigator.m_mthInitListView(Column);

            Column = new clsColumns_VO[]
			{   
                new clsColumns_VO("编码", "DICTID_CHR", HorizontalAlignment.Left, 50),
				new clsColumns_VO("性别", "DICTNAME_VCHR", HorizontalAlignment.Left, 80)
                
			};
            //性别
            this.m_txtSex.m_mthInitListView(Column);
            
          
            Column = new clsColumns_VO[]
			{
				new clsColumns_VO("编码", "DICTID_CHR", HorizontalAlignment.Left, 50),
				new clsColumns_VO("类型", "DICTNAME_VCHR", HorizontalAlignment.Left, 80)
			};
            //与户主关系
            this.m_txtRelationHouseHolder.m_mthInitListView(Column);


            Column = new clsColumns_VO[]
			{
                 new clsColumns_VO("编码","DICTID_CHR",HorizontalAlignment.Left,40),
				new clsColumns_VO("类型","DICTNAME_VCHR",HorizontalAlignment.Left,100)
              
			};            
            //户口
            this.m_txtRegisteredResidence.m_mthInitListView(Column);

            // Only the province gets its columns here; city, county, committee and street get
            // theirs from the ItemSelectedOK handler one level up.
            Column = new clsColumns_VO[]
			{
                 new clsColumns_VO("名称","name_chr",HorizontalAlignment.Left,60),
				new clsColumns_VO("编码","districtcode_chr",HorizontalAlignment.Left,80),
                 new clsColumns_VO("拼音码","pycode_chr",HorizontalAlignment.Left,80)
            
			};
            //省 
            this.m_txtProvince.m_mthInitListView(Column);
        }

        #endregion

        #region events

        /// <summary>
        /// 身份证号输入完毕，开始切分生日、年龄、性别
        /// </summary>
        private void m_txtCardID_Leave(object sender, EventArgs e)
        {
            // An empty box is skipped silently so the user can leave the field without an ID.
            if (string.IsNullOrEmpty(m_txtCardID.Text)) return;
            string sfz = m_txtCardID.Text;
            // Only 15 and 18 character numbers pass; e.g. a 17 character entry shows the error and
            // leaves birthday, age and sex as they were.
            if (sfz.Length != 15 && sfz.Length != 18)
            {
                MessageBox.Show("身份证号码位数不正确", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            // The result is read as [birthday, age, sex]; a null result leaves the fields
            // untouched.
            string[] info = clsCtl_Public.m_strGetBirthdayAgeSex(sfz);
            if (info != null)
            {
                this.m_dtpBirthdayDate.Text = info[0];  //设置生日
                this.m_txtAge.Text = info[1];  //设置年龄
                this.m_txtSex.Text = info[2];     //设置性别
                // Only "男" maps to code "1"; every other returned sex text gets "2".
                this.m_txtSex.Value = info[2] == "男" ? "1" : "2";
            }

        }

        /// <summary>
        /// 性别查询
        /// </summary>
        private DataTable m_txtSex_GetListDataSource()
        {
            // Runs when the sex picker asks for data; the controller fills the table through the
            // out parameter.
            DataTable dbtSex;
            m_objControl.m_mthGetSex(out dbtSex);
            return dbtSex;
        }

        /// <summary>
        /// 调查员查询
        /// </summary>
        private DataTable m_txtInvestigator_GetListDataSource()
        {
            DataTable dbtInvestigator;
            m_objControl.m_mthGetInvestigator(out dbtInvestigator);
            return dbtInvestigator;
        }

        /// <summary>
        /// 民族查询
        /// </summary>
        private DataTable m_txtNation_GetListDataSource()
        {
            DataTable dbtNation;
            m_objControl.m_mthGetNation(out dbtNation);
            return dbtNation;
        }

        /// <summary>
        /// 文化程度查询
        /// </summary>
        private DataTable m_txtCulture_GetListDataSource()
        {
            DataTable dbtCulture;
            m_objControl.m_mthGetCulture(out dbtCulture);
            return dbtCulture;
        }

        /// <summary>
        /// 与户主的关系
        /// </summary>
        private DataTable m_txtRelationHouseHolder_GetListDataSource()
        {
            DataTable dbtRelation;
            m_objControl.m_mthGetRealation(out dbtRelation);
            // Feeds the list whose default "38" entry the constructor sets.
            return dbtRelation;
        }

        /// <summary>
        /// 户口
        /// </summary>
        private DataTable m_txtRegisteredResidence_GetListDataSource()
        {
            DataTable dbtRegisteredResidence;
            m_objControl.m_mthGetRegisteredResidence(out dbtRegisteredResidence);
            return dbtRegisteredResidence;
        }



        #region CURD

        /// <summary>
        /// 录入居民健康档案信息
        /// </summary>
        private void m_btnSave_Click(object sender, EventArgs e)
        {
            // Holds the save result; above zero means success.
            long ret = 0;
            //保存居民信息

            clsInhabitantRecords_VO tmpvo = new clsInhabitantRecords_VO();
            tmpvo.m_strCARDID = m_txtCardID.Text;
            tmpvo.m_strMEMBERNAME = m_txtName.Text;
            tmpvo.m_strRELATIONHOUSEHOLDER = m_txtRelationHouseHolder.Value;
            tmpvo.m_strINVESTIGATOR = m_txtInvestigator.Value;
            // The investigator date is parsed from the masked text shown in the picker.
            tmpvo.m_datINVESTIGATORDATE = Convert.ToDateTime(m_dtpInvestigatorDate.Text);
            tmpvo.m_strPlace = m_txtPlace.Text;
            // Address ids come from each picker's Value, which is its id_int save field, not the
            // shown name.
            tmpvo.m_intPROVINCE = Convert.ToInt32(m_txtProvince.Value);
            tmpvo.m_intCITY = Convert.ToInt32(m_txtCity.Value);
            tmpvo.m_intCOUNTRY = Convert.ToInt32(m_txtContry.Value);
            tmpvo.m_intCOMMITTEE = Convert.ToInt32(m_txtCommittee.Value);
            tmpvo.m_intSTREET = Convert.ToInt32(m_txtStreet.Value);

            // An unfilled mask shows this blank text; instead of parsing it, the birthday is
            // stored as 1 January 1900.
            if (this.m_dtpBirthdayDate.Text == "    年  月  日")
                tmpvo.m_datBIRTHDAY = Convert.ToDateTime("1900年01月01日");
            else
                tmpvo.m_datBIRTHDAY = Convert.ToDateTime(this.m_dtpBirthdayDate.Text);

            // An empty or non-numeric age stops the save with a message. The age only fills itself when a valid ID number
            // has been left, so otherwise it must be typed.
            int intAge;
            if (!int.TryParse(m_txtAge.Text, out intAge))
            {
                MessageBox.Show("请输入年龄", "提示", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                return;
            }
            tmpvo.m_intAge = intAge;
            // These are the picker codes (dictid_chr for the dictionary lists), not the shown
            // names.
            tmpvo.m_strSex = m_txtSex.Value;
            tmpvo.m_strREGISTEREDRESIDENCE = m_txtRegisteredResidence.Value;
            tmpvo.m_strNATION = m_txtNation.Value;
            tmpvo.m_strCULTUREM = m_txtCulture.Value;
            tmpvo.m_strPHONE = m_txtPhone.Text;
            tmpvo.m_datCREATEDATE = DateTime.Now;
            //传递居民信息到健康档案
            objFamilyRecord.M_objInhabitantVO = tmpvo;
            clsDcl_InhabitantHealthRecordsEdit m_dclControl = new clsDcl_InhabitantHealthRecordsEdit();
            // Passed by ref, so the save call may write back into tmpvo.
            ret = m_dclControl.m_lngSaveInhabitantRecords(ref tmpvo, 1);
            // Zero or a negative result both show the failure message.
            if (ret > 0)
            {
                MessageBox.Show("保存成功", "提示", MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("保存失败", "提示", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// 取消
        /// </summary>       
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // Closing discards all entered data; nothing is saved.
            this.Close();
        }

        /// <summary>
        /// 省查询
        /// </summary>
        private DataTable m_txtProvince_GetListDataSource()
        {
            DataTable dbt;
            m_objControl.m_mthGetProvince(out dbt);
            return dbt;
        }

        /// <summary>
        /// 市查询
        /// </summary>
        private DataTable m_txtCity_GetListDataSource()
        {
            DataTable dbt;
            // The city list depends on the chosen province: int.Parse turns its Value into the
            // parent id, e.g. Value "44" queries cities under province 44.
            m_objControl.m_mthGetCity(int.Parse(this.m_txtProvince.Value), out dbt);
            return dbt;
        }

        /// <summary>
        /// 区（县）查询
        /// </summary>
        private DataTable m_txtContry_GetListDataSource()
        {
            DataTable dbt;
            // The county list uses the chosen city's id the same way.
            m_objControl.m_mthGetCountry(int.Parse(this.m_txtCity.Value), out dbt);
            return dbt;
        }

        /// <summary>
        ///居委会查询
        /// </summary>
        private DataTable m_txtCommittee_GetListDataSource()
        {
            DataTable dbt;
            // The committee list uses the chosen county's id.
            m_objControl.m_lngGetCommittee(int.Parse(this.m_txtContry.Value), out dbt);
            return dbt;

        }

        /// <summary>
        /// 街道查询
        /// </summary>
        private DataTable m_txtStreet_GetListDataSource()
        {
            DataTable dbt;
            // The street list is also keyed by the chosen county's id, like the committee list.
            m_objControl.m_lngGetStreet(int.Parse(this.m_txtContry.Value), out dbt);
            return dbt;
        }



        /// <summary>
        /// 地名第二级选择变更时
        /// </summary>
        private void m_txtProvince_ItemSelectedOK(object s, EventArgs e)
        {
            // Picking a province sets the city picker's columns, so the city list shows columns
            // only after a province is chosen.
            clsColumns_VO[] colmn = new clsColumns_VO[]{
        new clsColumns_VO("名称", "name_chr", HorizontalAlignment.Left, 80),
        new clsColumns_VO("编码", "districtcode_chr", HorizontalAlignment.Left, 80),
        new clsColumns_VO("拼音码", "pycode_chr", HorizontalAlignment.Left, 80)
            };
            m_txtCity.m_mthInitListView(colmn);



        }

        /// <summary>
        /// 地名第三级选择变更时
        /// </summary>
        private void m_txtCity_ItemSelectedOK(object s, EventArgs e)
        {
            // Picking a city sets up the county picker's columns.
            clsColumns_VO[] colmn = new clsColumns_VO[]{
        new clsColumns_VO("名称", "name_chr", HorizontalAlignment.Left, 80),
        new clsColumns_VO("编码", "districtcode_chr", HorizontalAlignment.Left, 80),
        new clsColumns_VO("拼音码", "pycode_chr", HorizontalAlignment.Left, 80)
            };
            m_txtContry.m_mthInitListView(colmn);
        }



        /// <summary>
        /// 地名第四级选择变更时
        /// </summary>
        private void m_txtContry_ItemSelectedOK(object s, EventArgs e)
        {
            // Picking a county sets up the committee picker's columns.
            clsColumns_VO[] colmn = new clsColumns_VO[]{
        new clsColumns_VO("名称", "name_chr", HorizontalAlignment.Left, 80),
        new clsColumns_VO("编码", "districtcode_chr", HorizontalAlignment.Left, 80),
        new clsColumns_VO("拼音码", "pycode_chr", HorizontalAlignment.Left, 80)
            };
            m_txtCommittee.m_mthInitListView(colmn);
        }



        /// <summary>
        /// 地名第五级选择变更时
        /// </summary>

        private void m_txtCommittee_ItemSelectedOK(object s, EventArgs e)
        {
            // Picking a committee sets up the street picker's columns, though the street query
            // itself uses the county id.
            clsColumns_VO[] colmn = new clsColumns_VO[]{
        new clsColumns_VO("名称", "name_chr", HorizontalAlignment.Left, 80),
        new clsColumns_VO("编码", "districtcode_chr", HorizontalAlignment.Left, 80),
        new clsColumns_VO("拼音码", "pycode_chr", HorizontalAlignment.Left, 80)
            };
            m_txtStreet.m_mthInitListView(colmn);
        }
        #endregion

        private void m_txtCardID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits (codes 48 to 57), Enter (13), Backspace (8) and "X" or "x" (88, 120);
            // e.g. typing "a" (97) is swallowed.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == 13 || e.KeyChar == 8 || e.KeyChar == 88 || e.KeyChar == 120))  //检查是否是数字或X;按回车键退出控件
            {
                e.Handled = false; //有效果
            }
            else
            {

                // Keeps focus on the ID box and marks the key handled so it never reaches the
                // text.
                this.m_txtCardID.Focus();
                e.Handled = true; //无效果,控件无反映。
            }

            return;
        }

        #region designer

        internal txtListView m_txtCulture;
        internal txtListView m_txtNation;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label28;
        internal System.Windows.Forms.TextBox m_txtPhone;
        internal txtListView m_txtSex;
        internal System.Windows.Forms.TextBox m_txtAge;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpBirthdayDate;
        private System.Windows.Forms.Label label20;
        internal System.Windows.Forms.TextBox m_txtName;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox m_txtCardID;
        private System.Windows.Forms.Label label3;
        internal txtListView m_txtInvestigator;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button m_btnSave;
        private System.Windows.Forms.Button m_btnCancel;
        internal txtListView m_txtRelationHouseHolder;
        private System.Windows.Forms.Label label6;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpInvestigatorDate;
        private System.Windows.Forms.Label label10;
        internal txtListView m_txtRegisteredResidence;
        private System.Windows.Forms.Label label23;
        internal txtListView m_txtStreet;
        private System.Windows.Forms.Label label45;
        internal txtListView m_txtCommittee;
        private System.Windows.Forms.Label label44;
        internal txtListView m_txtProvince;
        internal txtListView m_txtContry;
        internal txtListView m_txtCity;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label50;
        internal System.Windows.Forms.TextBox m_txtPlace;
        private System.Windows.Forms.Label label46;

        /// <summary>
        /// The txtListView and masked date pickers are created with this container, so disposing it
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form finish its own
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires the events: GetListDataSource for each picker,
        /// ItemSelectedOK for province, city, county and committee, KeyPress and Leave for the ID
        /// box, and Click for both buttons; the culture and investigator lists page 10 rows at a
        /// time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateInhabitant));
            this.m_txtCulture = new txtListView(this.components);
            this.m_txtNation = new txtListView(this.components);
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.m_txtPhone = new System.Windows.Forms.TextBox();
            this.m_txtSex = new txtListView(this.components);
            this.m_txtAge = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.m_dtpBirthdayDate = new ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label20 = new System.Windows.Forms.Label();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtCardID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtInvestigator = new txtListView(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.m_btnSave = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_txtRelationHouseHolder = new txtListView(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.m_dtpInvestigatorDate = new ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.m_txtRegisteredResidence = new txtListView(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.m_txtStreet = new txtListView(this.components);
            this.label45 = new System.Windows.Forms.Label();
            this.m_txtCommittee = new txtListView(this.components);
            this.label44 = new System.Windows.Forms.Label();
            this.m_txtProvince = new txtListView(this.components);
            this.m_txtContry = new txtListView(this.components);
            this.m_txtCity = new txtListView(this.components);
            this.label43 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.m_txtPlace = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_txtCulture
            // 
            this.m_txtCulture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCulture.findDataMode = txtListView.findMode.inDataSource;
            this.m_txtCulture.Location = new System.Drawing.Point(287, 108);
            this.m_txtCulture.m_blnFocuseShow = true;
            this.m_txtCulture.m_blnIsReGetData = false;
            this.m_txtCulture.m_blnPagination = true;
            this.m_txtCulture.m_BlnSendTabSelectOK = true;
            this.m_txtCulture.m_dtbDataSourse = null;
            this.m_txtCulture.m_intDelayTime = 100;
            this.m_txtCulture.m_intPageRows = 10;
            this.m_txtCulture.m_ListViewAlign = txtListView.ListViewAlign.BottomRight;
            this.m_txtCulture.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtCulture.m_strFieldsArr = new string[] { "dictid_chr", "dictname_vchr", "pycode_chr" };
            this.m_txtCulture.m_strSaveField = "dictid_chr";
            this.m_txtCulture.m_strShowField = "dictname_vchr";
            this.m_txtCulture.m_strSQL = null;
            this.m_txtCulture.Name = "m_txtCulture";
            this.m_txtCulture.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtCulture.Size = new System.Drawing.Size(132, 23);
            this.m_txtCulture.TabIndex = 7;
            this.m_txtCulture.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtCulture_GetListDataSource);
            // 
            // m_txtNation
            // 
            this.m_txtNation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtNation.findDataMode = txtListView.findMode.inDataSource;
            this.m_txtNation.Location = new System.Drawing.Point(85, 107);
            this.m_txtNation.m_blnFocuseShow = true;
            this.m_txtNation.m_blnIsReGetData = false;
            this.m_txtNation.m_blnPagination = false;
            this.m_txtNation.m_BlnSendTabSelectOK = true;
            this.m_txtNation.m_dtbDataSourse = null;
            this.m_txtNation.m_intDelayTime = 100;
            this.m_txtNation.m_intPageRows = 10;
            this.m_txtNation.m_ListViewAlign = txtListView.ListViewAlign.BottomLeft;
            this.m_txtNation.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtNation.m_strFieldsArr = new string[] { "dictid_chr", "dictname_vchr", "pycode_chr" };
            this.m_txtNation.m_strSaveField = "dictid_chr";
            this.m_txtNation.m_strShowField = "dictname_vchr";
            this.m_txtNation.m_strSQL = null;
            this.m_txtNation.Name = "m_txtNation";
            this.m_txtNation.Size = new System.Drawing.Size(98, 23);
            this.m_txtNation.TabIndex = 6;
            this.m_txtNation.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtNation_GetListDataSource);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(225, 113);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(63, 14);
            this.label25.TabIndex = 430;
            this.label25.Text = "文化程度";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(47, 112);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(35, 14);
            this.label24.TabIndex = 429;
            this.label24.Text = "民族";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(224, 142);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(63, 14);
            this.label28.TabIndex = 425;
            this.label28.Text = "联系电话";
            // 
            // m_txtPhone
            // 
            this.m_txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPhone.Location = new System.Drawing.Point(287, 137);
            this.m_txtPhone.MaxLength = 13;
            this.m_txtPhone.Name = "m_txtPhone";
            this.m_txtPhone.Size = new System.Drawing.Size(132, 23);
            this.m_txtPhone.TabIndex = 9;
            // 
            // m_txtSex
            // 
            this.m_txtSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSex.findDataMode = txtListView.findMode.inDataSource;
            this.m_txtSex.Location = new System.Drawing.Point(85, 78);
            this.m_txtSex.m_blnFocuseShow = true;
            this.m_txtSex.m_blnIsReGetData = false;
            this.m_txtSex.m_blnPagination = false;
            this.m_txtSex.m_BlnSendTabSelectOK = true;
            this.m_txtSex.m_dtbDataSourse = null;
            this.m_txtSex.m_intDelayTime = 100;
            this.m_txtSex.m_intPageRows = 10;
            this.m_txtSex.m_ListViewAlign = txtListView.ListViewAlign.BottomLeft;
            this.m_txtSex.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtSex.m_strFieldsArr = new string[] { "dictid_chr", "dictname_vchr" };
            this.m_txtSex.m_strSaveField = "dictid_chr";
            this.m_txtSex.m_strShowField = "dictname_vchr";
            this.m_txtSex.m_strSQL = null;
            this.m_txtSex.Name = "m_txtSex";
            this.m_txtSex.Size = new System.Drawing.Size(98, 23);
            this.m_txtSex.TabIndex = 4;
            this.m_txtSex.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtSex_GetListDataSource);
            // 
            // m_txtAge
            // 
            this.m_txtAge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtAge.Location = new System.Drawing.Point(85, 51);
            this.m_txtAge.MaxLength = 3;
            this.m_txtAge.Name = "m_txtAge";
            this.m_txtAge.Size = new System.Drawing.Size(97, 23);
            this.m_txtAge.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(47, 57);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 14);
            this.label21.TabIndex = 423;
            this.label21.Text = "年龄";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(47, 84);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 14);
            this.label22.TabIndex = 422;
            this.label22.Text = "性别";
            // 
            // m_dtpBirthdayDate
            // 
            this.m_dtpBirthdayDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpBirthdayDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpBirthdayDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpBirthdayDate.Location = new System.Drawing.Point(287, 50);
            this.m_dtpBirthdayDate.m_EnmDateTimeFormat = EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpBirthdayDate.Mask = "0000年90月90日";
            this.m_dtpBirthdayDate.Name = "m_dtpBirthdayDate";
            this.m_dtpBirthdayDate.Size = new System.Drawing.Size(134, 23);
            this.m_dtpBirthdayDate.TabIndex = 3;
            this.m_dtpBirthdayDate.ValidatingType = typeof(System.DateTime);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(224, 56);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 14);
            this.label20.TabIndex = 419;
            this.label20.Text = "出生日期";
            // 
            // m_txtName
            // 
            this.m_txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtName.Location = new System.Drawing.Point(85, 21);
            this.m_txtName.MaxLength = 20;
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(97, 23);
            this.m_txtName.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(40, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 14);
            this.label5.TabIndex = 417;
            this.label5.Text = "*姓名";
            // 
            // m_txtCardID
            // 
            this.m_txtCardID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCardID.Location = new System.Drawing.Point(287, 21);
            this.m_txtCardID.MaxLength = 18;
            this.m_txtCardID.Name = "m_txtCardID";
            this.m_txtCardID.Size = new System.Drawing.Size(134, 23);
            this.m_txtCardID.TabIndex = 1;
            this.m_txtCardID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtCardID_KeyPress);
            this.m_txtCardID.Leave += new System.EventHandler(this.m_txtCardID_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(222, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 415;
            this.label3.Text = "身份证号";
            // 
            // m_txtInvestigator
            // 
            this.m_txtInvestigator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtInvestigator.findDataMode = txtListView.findMode.inDataSource;
            this.m_txtInvestigator.Location = new System.Drawing.Point(287, 79);
            this.m_txtInvestigator.m_blnFocuseShow = true;
            this.m_txtInvestigator.m_blnIsReGetData = false;
            this.m_txtInvestigator.m_blnPagination = true;
            this.m_txtInvestigator.m_BlnSendTabSelectOK = true;
            this.m_txtInvestigator.m_dtbDataSourse = null;
            this.m_txtInvestigator.m_intDelayTime = 100;
            this.m_txtInvestigator.m_intPageRows = 10;
            this.m_txtInvestigator.m_ListViewAlign = txtListView.ListViewAlign.BottomRight;
            this.m_txtInvestigator.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtInvestigator.m_strFieldsArr = new string[] { "empno_chr", "pycode_chr", "lastname_vchr" };
            this.m_txtInvestigator.m_strSaveField = "empno_chr";
            this.m_txtInvestigator.m_strShowField = "lastname_vchr";
            this.m_txtInvestigator.m_strSQL = null;
            this.m_txtInvestigator.Name = "m_txtInvestigator";
            this.m_txtInvestigator.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtInvestigator.Size = new System.Drawing.Size(134, 23);
            this.m_txtInvestigator.TabIndex = 5;
            this.m_txtInvestigator.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtInvestigator_GetListDataSource);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(236, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 14);
            this.label8.TabIndex = 433;
            this.label8.Text = "调查员";
            // 
            // m_btnSave
            // 
            this.m_btnSave.Location = new System.Drawing.Point(136, 295);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(75, 23);
            this.m_btnSave.TabIndex = 18;
            this.m_btnSave.Text = "保存";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(237, 295);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 19;
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_txtRelationHouseHolder
            // 
            this.m_txtRelationHouseHolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtRelationHouseHolder.findDataMode = txtListView.findMode.inDataSource;
            this.m_txtRelationHouseHolder.Location = new System.Drawing.Point(85, 136);
            this.m_txtRelationHouseHolder.m_blnFocuseShow = true;
            this.m_txtRelationHouseHolder.m_blnIsReGetData = false;
            this.m_txtRelationHouseHolder.m_blnPagination = false;
            this.m_txtRelationHouseHolder.m_BlnSendTabSelectOK = true;
            this.m_txtRelationHouseHolder.m_dtbDataSourse = null;
            this.m_txtRelationHouseHolder.m_intDelayTime = 100;
            this.m_txtRelationHouseHolder.m_intPageRows = 10;
            this.m_txtRelationHouseHolder.m_ListViewAlign = txtListView.ListViewAlign.BottomLeft;
            this.m_txtRelationHouseHolder.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtRelationHouseHolder.m_strFieldsArr = new string[] { "dictname_vchr", "dictid_chr" };
            this.m_txtRelationHouseHolder.m_strSaveField = "dictid_chr";
            this.m_txtRelationHouseHolder.m_strShowField = "dictname_vchr";
            this.m_txtRelationHouseHolder.m_strSQL = null;
            this.m_txtRelationHouseHolder.Name = "m_txtRelationHouseHolder";
            this.m_txtRelationHouseHolder.Size = new System.Drawing.Size(98, 23);
            this.m_txtRelationHouseHolder.TabIndex = 8;
            this.m_txtRelationHouseHolder.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtRelationHouseHolder_GetListDataSource);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 435;
            this.label6.Text = "与户主关系";
            // 
            // m_dtpInvestigatorDate
            // 
            this.m_dtpInvestigatorDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpInvestigatorDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpInvestigatorDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpInvestigatorDate.Location = new System.Drawing.Point(287, 164);
            this.m_dtpInvestigatorDate.m_EnmDateTimeFormat = EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpInvestigatorDate.Mask = "0000年90月90日";
            this.m_dtpInvestigatorDate.Name = "m_dtpInvestigatorDate";
            this.m_dtpInvestigatorDate.Size = new System.Drawing.Size(130, 23);
            this.m_dtpInvestigatorDate.TabIndex = 11;
            this.m_dtpInvestigatorDate.ValidatingType = typeof(System.DateTime);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(224, 168);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 14);
            this.label10.TabIndex = 437;
            this.label10.Text = "调查日期";
            // 
            // m_txtRegisteredResidence
            // 
            this.m_txtRegisteredResidence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtRegisteredResidence.findDataMode = txtListView.findMode.inDataSource;
            this.m_txtRegisteredResidence.Location = new System.Drawing.Point(85, 163);
            this.m_txtRegisteredResidence.m_blnFocuseShow = true;
            this.m_txtRegisteredResidence.m_blnIsReGetData = false;
            this.m_txtRegisteredResidence.m_blnPagination = false;
            this.m_txtRegisteredResidence.m_BlnSendTabSelectOK = true;
            this.m_txtRegisteredResidence.m_dtbDataSourse = null;
            this.m_txtRegisteredResidence.m_intDelayTime = 100;
            this.m_txtRegisteredResidence.m_intPageRows = 10;
            this.m_txtRegisteredResidence.m_ListViewAlign = txtListView.ListViewAlign.BottomLeft;
            this.m_txtRegisteredResidence.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtRegisteredResidence.m_strFieldsArr = new string[] { "dictid_chr ", "dictname_vchr", "pycode_chr" };
            this.m_txtRegisteredResidence.m_strSaveField = "dictid_chr";
            this.m_txtRegisteredResidence.m_strShowField = "dictname_vchr";
            this.m_txtRegisteredResidence.m_strSQL = null;
            this.m_txtRegisteredResidence.Name = "m_txtRegisteredResidence";
            this.m_txtRegisteredResidence.Size = new System.Drawing.Size(98, 23);
            this.m_txtRegisteredResidence.TabIndex = 10;
            this.m_txtRegisteredResidence.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtRegisteredResidence_GetListDataSource);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(46, 170);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(35, 14);
            this.label23.TabIndex = 439;
            this.label23.Text = "户口";
            // 
            // m_txtStreet
            // 
            this.m_txtStreet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtStreet.findDataMode = txtListView.findMode.inDataSource;
            this.m_txtStreet.Location = new System.Drawing.Point(83, 249);
            this.m_txtStreet.m_blnFocuseShow = true;
            this.m_txtStreet.m_blnIsReGetData = false;
            this.m_txtStreet.m_blnPagination = false;
            this.m_txtStreet.m_BlnSendTabSelectOK = true;
            this.m_txtStreet.m_dtbDataSourse = null;
            this.m_txtStreet.m_intDelayTime = 100;
            this.m_txtStreet.m_intPageRows = 10;
            this.m_txtStreet.m_ListViewAlign = txtListView.ListViewAlign.BottomLeft;
            this.m_txtStreet.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtStreet.m_strFieldsArr = new string[] { "id_int", "name_chr", "districtcode_chr" };
            this.m_txtStreet.m_strSaveField = "id_int";
            this.m_txtStreet.m_strShowField = "name_chr";
            this.m_txtStreet.m_strSQL = null;
            this.m_txtStreet.Name = "m_txtStreet";
            this.m_txtStreet.Size = new System.Drawing.Size(99, 23);
            this.m_txtStreet.TabIndex = 16;
            this.m_txtStreet.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtStreet_GetListDataSource);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(46, 252);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(35, 14);
            this.label45.TabIndex = 451;
            this.label45.Text = "街道";
            // 
            // m_txtCommittee
            // 
            this.m_txtCommittee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCommittee.findDataMode = txtListView.findMode.inDataSource;
            this.m_txtCommittee.Location = new System.Drawing.Point(287, 221);
            this.m_txtCommittee.m_blnFocuseShow = true;
            this.m_txtCommittee.m_blnIsReGetData = false;
            this.m_txtCommittee.m_blnPagination = false;
            this.m_txtCommittee.m_BlnSendTabSelectOK = true;
            this.m_txtCommittee.m_dtbDataSourse = null;
            this.m_txtCommittee.m_intDelayTime = 100;
            this.m_txtCommittee.m_intPageRows = 10;
            this.m_txtCommittee.m_ListViewAlign = txtListView.ListViewAlign.BottomLeft;
            this.m_txtCommittee.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtCommittee.m_strFieldsArr = new string[] { "id_int", "name_chr", "districtcode_chr" };
            this.m_txtCommittee.m_strSaveField = "id_int";
            this.m_txtCommittee.m_strShowField = "name_chr";
            this.m_txtCommittee.m_strSQL = null;
            this.m_txtCommittee.Name = "m_txtCommittee";
            this.m_txtCommittee.Size = new System.Drawing.Size(130, 23);
            this.m_txtCommittee.TabIndex = 15;
            this.m_txtCommittee.ItemSelectedOK += new txtListView.EventItemSelectedOK(this.m_txtCommittee_ItemSelectedOK);
            this.m_txtCommittee.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtCommittee_GetListDataSource);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(238, 228);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(49, 14);
            this.label44.TabIndex = 449;
            this.label44.Text = "居委会";
            // 
            // m_txtProvince
            // 
            this.m_txtProvince.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtProvince.findDataMode = txtListView.findMode.inDataSource;
            this.m_txtProvince.Location = new System.Drawing.Point(84, 192);
            this.m_txtProvince.m_blnFocuseShow = true;
            this.m_txtProvince.m_blnIsReGetData = false;
            this.m_txtProvince.m_blnPagination = false;
            this.m_txtProvince.m_BlnSendTabSelectOK = true;
            this.m_txtProvince.m_dtbDataSourse = null;
            this.m_txtProvince.m_intDelayTime = 100;
            this.m_txtProvince.m_intPageRows = 10;
            this.m_txtProvince.m_ListViewAlign = txtListView.ListViewAlign.BottomLeft;
            this.m_txtProvince.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtProvince.m_strFieldsArr = new string[] { "id_int", "name_chr" };
            this.m_txtProvince.m_strSaveField = "id_int";
            this.m_txtProvince.m_strShowField = "name_chr";
            this.m_txtProvince.m_strSQL = null;
            this.m_txtProvince.Name = "m_txtProvince";
            this.m_txtProvince.Size = new System.Drawing.Size(98, 23);
            this.m_txtProvince.TabIndex = 12;
            this.m_txtProvince.ItemSelectedOK += new txtListView.EventItemSelectedOK(this.m_txtProvince_ItemSelectedOK);
            this.m_txtProvince.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtProvince_GetListDataSource);
            // 
            // m_txtContry
            // 
            this.m_txtContry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtContry.findDataMode = txtListView.findMode.inDataSource;
            this.m_txtContry.Location = new System.Drawing.Point(84, 221);
            this.m_txtContry.m_blnFocuseShow = true;
            this.m_txtContry.m_blnIsReGetData = false;
            this.m_txtContry.m_blnPagination = false;
            this.m_txtContry.m_BlnSendTabSelectOK = true;
            this.m_txtContry.m_dtbDataSourse = null;
            this.m_txtContry.m_intDelayTime = 100;
            this.m_txtContry.m_intPageRows = 10;
            this.m_txtContry.m_ListViewAlign = txtListView.ListViewAlign.BottomLeft;
            this.m_txtContry.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtContry.m_strFieldsArr = new string[] { "id_int", "name_chr", "districtcode_chr" };
            this.m_txtContry.m_strSaveField = "id_int";
            this.m_txtContry.m_strShowField = "name_chr";
            this.m_txtContry.m_strSQL = null;
            this.m_txtContry.Name = "m_txtContry";
            this.m_txtContry.Size = new System.Drawing.Size(98, 23);
            this.m_txtContry.TabIndex = 14;
            this.m_txtContry.ItemSelectedOK += new txtListView.EventItemSelectedOK(this.m_txtContry_ItemSelectedOK);
            this.m_txtContry.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtContry_GetListDataSource);
            // 
            // m_txtCity
            // 
            this.m_txtCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCity.findDataMode = txtListView.findMode.inDataSource;
            this.m_txtCity.Location = new System.Drawing.Point(287, 193);
            this.m_txtCity.m_blnFocuseShow = true;
            this.m_txtCity.m_blnIsReGetData = false;
            this.m_txtCity.m_blnPagination = false;
            this.m_txtCity.m_BlnSendTabSelectOK = true;
            this.m_txtCity.m_dtbDataSourse = null;
            this.m_txtCity.m_intDelayTime = 100;
            this.m_txtCity.m_intPageRows = 10;
            this.m_txtCity.m_ListViewAlign = txtListView.ListViewAlign.BottomLeft;
            this.m_txtCity.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtCity.m_strFieldsArr = new string[] { "id_int", "districtcode_chr", "name_chr" };
            this.m_txtCity.m_strSaveField = "id_int";
            this.m_txtCity.m_strShowField = "name_chr";
            this.m_txtCity.m_strSQL = null;
            this.m_txtCity.Name = "m_txtCity";
            this.m_txtCity.Size = new System.Drawing.Size(130, 23);
            this.m_txtCity.TabIndex = 13;
            this.m_txtCity.ItemSelectedOK += new txtListView.EventItemSelectedOK(this.m_txtCity_ItemSelectedOK);
            this.m_txtCity.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtCity_GetListDataSource);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(25, 195);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(56, 14);
            this.label43.TabIndex = 447;
            this.label43.Text = "地址:省";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(37, 225);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(42, 14);
            this.label48.TabIndex = 446;
            this.label48.Text = "区/县";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(262, 198);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(21, 14);
            this.label50.TabIndex = 445;
            this.label50.Text = "市";
            // 
            // m_txtPlace
            // 
            this.m_txtPlace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPlace.Location = new System.Drawing.Point(287, 250);
            this.m_txtPlace.Name = "m_txtPlace";
            this.m_txtPlace.Size = new System.Drawing.Size(131, 23);
            this.m_txtPlace.TabIndex = 17;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(182, 255);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(105, 14);
            this.label46.TabIndex = 452;
            this.label46.Text = "地址(以上除外)";
            // 
            // frmCreateInhabitant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.ClientSize = new System.Drawing.Size(449, 345);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.m_txtStreet);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.m_txtCommittee);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.m_txtProvince);
            this.Controls.Add(this.m_txtContry);
            this.Controls.Add(this.m_txtCity);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.m_txtPlace);
            this.Controls.Add(this.m_txtRegisteredResidence);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.m_dtpInvestigatorDate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.m_txtRelationHouseHolder);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_txtInvestigator);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.m_txtCulture);
            this.Controls.Add(this.m_txtNation);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.m_txtPhone);
            this.Controls.Add(this.m_txtSex);
            this.Controls.Add(this.m_txtAge);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.m_dtpBirthdayDate);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.m_txtName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_txtCardID);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmCreateInhabitant";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "录入居民健康档案信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
