using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 居民建档/修改居民基本信息(儿童、孕产妇模块)。视图类, 控制器为 clsCtl_CreateMember。
    /// 保存后 m_objRecord 为居民基本信息(含档案编码); 取消时为调用方传入的对象, 未建档则档案编码为空。
    /// (no file held this view; written plainly from its controller and its callers in clsCtl_ChildHealthChecked,
    /// clsCtl_PregnantManageNew and clsCtl_WomenSpecialHealthEdit)
    /// </summary>
    public class frmCreateMember : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_CreateMember m_objController;
        /// <summary>
        /// 居民基本信息(返回调用方)
        /// </summary>
        public clsInhabitantBaseInfo_VO m_objRecord;
        /// <summary>
        /// 居民类型: 0 慢病, 1 儿童, 2 孕产妇(按姓名查找居民时的条件)
        /// </summary>
        internal int m_intMemberType;
        /// <summary>
        /// 当前居民档案编码(修改时由调用方传入)
        /// </summary>
        internal string m_strInhabitantID;
        private DataTable m_dtbDict;
        private DataTable m_dtbEmployee;

        internal TextBox m_txtName, m_txtIDCard, m_txtPhone, m_txtNation, m_txtFatherName, m_txtMotherName;
        internal TextBox m_txtProvince, m_txtCity, m_txtCounty, m_txtVillage, m_txtHamlet, m_txtDoorPlate, m_txtWorkPlace;
        internal ComboBox m_cboSex;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpBirthday;
        internal ctlComboBoxWithTreeView m_cboTVArea;
        internal Button m_cmdSave, m_cmdCancel;

        /// <summary>
        /// 新建档案
        /// </summary>
        /// <param name="p_dtbDict">字典</param>
        /// <param name="p_dtbEmployee">员工</param>
        /// <param name="p_intType">调用模块: 0 慢病, 1 儿童, 2 孕产妇</param>
        /// <param name="p_objRecord">居民基本信息</param>
        public frmCreateMember(DataTable p_dtbDict, DataTable p_dtbEmployee, int p_intType, clsInhabitantBaseInfo_VO p_objRecord)
        {
            m_dtbDict = p_dtbDict;
            m_dtbEmployee = p_dtbEmployee;
            m_intMemberType = p_intType;
            m_objRecord = p_objRecord;
            InitializeComponent();
        }

        /// <summary>
        /// 修改居民档案
        /// </summary>
        public frmCreateMember(DataTable p_dtbDict, DataTable p_dtbEmployee, int p_intType, string p_strInhabitantID, clsInhabitantBaseInfo_VO p_objRecord)
            : this(p_dtbDict, p_dtbEmployee, p_intType, p_objRecord)
        {
            m_strInhabitantID = p_strInhabitantID;
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_CreateMember();
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        private void InitializeComponent()
        {
            this.Text = "居民建档";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(640, 330);
            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.Dock = DockStyle.Top;
            tlp.Height = 280;
            tlp.ColumnCount = 4;
            m_txtName = new TextBox();
            m_cboSex = new ComboBox();
            m_cboSex.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboSex.Items.AddRange(new object[] { "男", "女" });
            m_dtpBirthday = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            m_txtIDCard = new TextBox();
            m_txtPhone = new TextBox();
            m_txtNation = new TextBox();
            m_txtFatherName = new TextBox();
            m_txtMotherName = new TextBox();
            m_txtWorkPlace = new TextBox();
            m_cboTVArea = new ctlComboBoxWithTreeView();
            m_txtProvince = new TextBox();
            m_txtCity = new TextBox();
            m_txtCounty = new TextBox();
            m_txtVillage = new TextBox();
            m_txtHamlet = new TextBox();
            m_txtDoorPlate = new TextBox();
            object[] objItemArr = new object[] { "姓名", m_txtName, "性别", m_cboSex, "出生日期", m_dtpBirthday, "身份证号", m_txtIDCard,
                "联系电话", m_txtPhone, "民族", m_txtNation, "父亲姓名", m_txtFatherName, "母亲姓名", m_txtMotherName,
                "所属社区", m_cboTVArea, "工作单位", m_txtWorkPlace, "省", m_txtProvince, "市", m_txtCity,
                "县(区)", m_txtCounty, "乡镇(街道)", m_txtVillage, "村(居委)", m_txtHamlet, "门牌号", m_txtDoorPlate };
            for (int i = 0; i < objItemArr.Length; i += 2)
            {
                Label lbl = new Label();
                lbl.Text = (string)objItemArr[i];
                lbl.AutoSize = true;
                lbl.Anchor = AnchorStyles.Left;
                System.Windows.Forms.Control ctl = (System.Windows.Forms.Control)objItemArr[i + 1];
                ctl.Width = 200;
                tlp.Controls.Add(lbl);
                tlp.Controls.Add(ctl);
            }
            m_cmdSave = new Button();
            m_cmdSave.Text = "保存";
            m_cmdSave.Location = new Point(460, 292);
            m_cmdSave.Click += new EventHandler(m_cmdSave_Click);
            m_cmdCancel = new Button();
            m_cmdCancel.Text = "关闭";
            m_cmdCancel.Location = new Point(550, 292);
            m_cmdCancel.Click += new EventHandler(m_cmdCancel_Click);
            m_txtName.Leave += new EventHandler(m_txtName_Leave);
            this.Controls.Add(tlp);
            this.Controls.Add(m_cmdSave);
            this.Controls.Add(m_cmdCancel);
            this.CancelButton = m_cmdCancel;
            this.Load += new EventHandler(frmCreateMember_Load);
        }

        private void frmCreateMember_Load(object sender, EventArgs e)
        {
            m_objController.m_mthGetCommunityInfo();
            if (!string.IsNullOrEmpty(m_strInhabitantID))
            {
                this.Text = "修改居民档案";
                m_objController.m_mthGetInhabitantRecord(m_strInhabitantID);
                if (m_objController.m_objRecord != null)
                {
                    m_mthSetViewFormVO(m_objController.m_objRecord);
                    m_txtName.Tag = m_objController.m_objRecord.m_strINHABITANTCODE_CHR;
                }
            }
        }

        /// <summary>
        /// 新建档案时按输入的姓名查找已建档的居民
        /// </summary>
        private void m_txtName_Leave(object sender, EventArgs e)
        {
            if (m_objController.m_objRecord == null && string.IsNullOrEmpty(m_strInhabitantID))
            {
                m_objController.m_mthSelectInhabitantByName(m_txtName.Text.Trim());
            }
        }

        /// <summary>
        /// 界面内容写入居民档案(新对象, 保留原档案中界面没有的内容)
        /// </summary>
        internal void m_mthGetVOFromView(ref clsInhabitantRecord_VO p_objRecord)
        {
            clsInhabitantRecord_VO objRecord = new clsInhabitantRecord_VO();
            if (p_objRecord != null)
            {
                p_objRecord.m_mthCopyTo(objRecord);
            }
            DateTime dtmBirthday;
            objRecord.m_strINHABITANTNAME_VCHR = m_txtName.Text.Trim();
            objRecord.m_strSEX_VCHR = m_cboSex.Text;
            if (jalmeDor.Base.Control.ctlMaskedDateTimePicker.s_blnTryParse(m_dtpBirthday.Text, out dtmBirthday))
            {
                objRecord.m_dtmBIRTHDATE_DAT = dtmBirthday;
            }
            objRecord.m_strIDCARD_VCHR = m_txtIDCard.Text.Trim();
            objRecord.m_strPHONENUMBER_VCHR = m_txtPhone.Text.Trim();
            objRecord.m_strNATION_VCHR = m_txtNation.Text.Trim();
            objRecord.m_strFATHERNAME_VCHR = m_txtFatherName.Text.Trim();
            objRecord.m_strMOTHERNAME_VCHR = m_txtMotherName.Text.Trim();
            objRecord.m_strWORKPLACE_VCHR = m_txtWorkPlace.Text.Trim();
            objRecord.m_strADDRESSPROVINCE_VCHR = m_txtProvince.Text.Trim();
            objRecord.m_strADDRESSCITY_VCHR = m_txtCity.Text.Trim();
            objRecord.m_strADDRESSCOUNTY_VCHR = m_txtCounty.Text.Trim();
            objRecord.m_strADDRESSVILLAGE_VCHR = m_txtVillage.Text.Trim();
            objRecord.m_strADDRESSHAMLET_VCHR = m_txtHamlet.Text.Trim();
            objRecord.m_strADDRESSDOORPLATE_VCHR = m_txtDoorPlate.Text.Trim();
            objRecord.m_strHOMEADDRESS_VCHR = objRecord.m_strADDRESSPROVINCE_VCHR + objRecord.m_strADDRESSCITY_VCHR + objRecord.m_strADDRESSCOUNTY_VCHR
                + objRecord.m_strADDRESSVILLAGE_VCHR + objRecord.m_strADDRESSHAMLET_VCHR + objRecord.m_strADDRESSDOORPLATE_VCHR;
            TreeNode tn = m_cboTVArea.TreeView.SelectedNode;
            if (tn != null && tn.Tag is clsCommunityCode_VO)
            {
                objRecord.m_strCOMMUNITYCODE_CHR = ((clsCommunityCode_VO)tn.Tag).m_strCommunityCode;
                objRecord.m_strCommunityName_vchr = ((clsCommunityCode_VO)tn.Tag).m_strCommunityName;
                objRecord.m_strREGIONALISM_VCHR = ((clsCommunityCode_VO)tn.Tag).m_strRegionalismcode;
            }
            // 建档医生: the logged-in employee, as the community pages that create records without a doctor box do.
            if (string.IsNullOrEmpty(objRecord.m_strCREATEDOCTORID_CHR))
            {
                objRecord.m_strCREATEDOCTORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            }
            p_objRecord = objRecord;
        }

        /// <summary>
        /// 居民档案显示到界面
        /// </summary>
        internal void m_mthSetViewFormVO(clsInhabitantRecord_VO p_objRecord)
        {
            if (p_objRecord == null)
                return;
            m_txtName.Text = p_objRecord.m_strINHABITANTNAME_VCHR;
            m_cboSex.Text = p_objRecord.m_strSEX_VCHR;
            m_dtpBirthday.Text = p_objRecord.m_dtmBIRTHDATE_DAT == DateTime.MinValue ? "" : p_objRecord.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            m_txtIDCard.Text = p_objRecord.m_strIDCARD_VCHR;
            m_txtPhone.Text = p_objRecord.m_strPHONENUMBER_VCHR;
            m_txtNation.Text = p_objRecord.m_strNATION_VCHR;
            m_txtFatherName.Text = p_objRecord.m_strFATHERNAME_VCHR;
            m_txtMotherName.Text = p_objRecord.m_strMOTHERNAME_VCHR;
            m_txtWorkPlace.Text = p_objRecord.m_strWORKPLACE_VCHR;
            m_txtProvince.Text = p_objRecord.m_strADDRESSPROVINCE_VCHR;
            m_txtCity.Text = p_objRecord.m_strADDRESSCITY_VCHR;
            m_txtCounty.Text = p_objRecord.m_strADDRESSCOUNTY_VCHR;
            m_txtVillage.Text = p_objRecord.m_strADDRESSVILLAGE_VCHR;
            m_txtHamlet.Text = p_objRecord.m_strADDRESSHAMLET_VCHR;
            m_txtDoorPlate.Text = p_objRecord.m_strADDRESSDOORPLATE_VCHR;
            if (!string.IsNullOrEmpty(p_objRecord.m_strCOMMUNITYCODE_CHR))
            {
                TreeNode[] tns = m_cboTVArea.TreeView.Nodes.Find(p_objRecord.m_strCOMMUNITYCODE_CHR, true);
                if (tns.Length > 0)
                {
                    m_cboTVArea.TreeView.SelectedNode = tns[0];
                    m_cboTVArea.Text = tns[0].Text;
                }
            }
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_txtName.Text.Trim()) || m_cboSex.SelectedIndex < 0)
            {
                MessageBox.Show("请填写姓名和性别！", "居民建档", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objController.m_lngSave();
            if (m_txtName.Tag != null)
            {
                m_objController.m_mthSetReturnValue();
                m_objRecord = m_objController.m_objReturnValue;
            }
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
