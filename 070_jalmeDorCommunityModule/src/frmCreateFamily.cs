using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 建立新家庭: no file held this view; written plainly from its callers. clsCtl_InhabitantHealthRecord (新增家庭) and
    /// clsCtl_MemberMovoOut (迁出后另立新家) open it with the new family's record already seeded and take DialogResult.Yes
    /// as "the family and its first member were stored"; clsCtl_CreateFamily reads the record from it
    /// (m_mthGetVoFromView) and stores it, writing the new family code and householder code back into the same record.
    /// </summary>
    public class frmCreateFamily : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_CreateFamily m_objController;
        internal TextBox m_txtCommunityCode;
        internal TextBox m_txtHouseHolder;
        internal TextBox m_txtFixPhone;
        internal TextBox m_txtMobilePhone;
        internal TextBox m_txtPostalCode;
        internal TextBox m_txtHomeAddress;
        internal Button m_cmdSave;
        internal Button m_cmdExit;

        public override void CreateController()
        {
            base.CreateController();
            m_objController = new clsCtl_CreateFamily();
            m_objController.Set_GUI_Apperance(this);
        }

        public frmCreateFamily()
        {
            InitializeComponent();
        }

        /// <param name="p_dtCurrentCS">当前所属下社区</param>
        /// <param name="p_dtDictSet">字典设置表(null时自行获取)</param>
        /// <param name="p_dtEmployee">当前员工</param>
        /// <param name="p_objFamily">新家庭档案(保存后带回家庭编码、户主编码)</param>
        /// <param name="p_objFamilyChange">家庭变动记录(成员迁出另立新家时)</param>
        public frmCreateFamily(DataTable p_dtCurrentCS, DataTable p_dtDictSet, DataTable p_dtEmployee, ref clsFamilyRecord_VO p_objFamily, clsFamilyChange_VO p_objFamilyChange)
            : this()
        {
            m_objController.m_dtCurrentCS = p_dtCurrentCS;
            m_objController.m_dtEmployee = p_dtEmployee;
            m_objController.m_dtDictSet = p_dtDictSet;
            if (p_dtDictSet == null) m_objController.m_mthGetDictSet();
            if (p_objFamily == null) p_objFamily = new clsFamilyRecord_VO();
            m_objController.m_objFamilyRecord = p_objFamily;
            m_objController.m_objFamilyChangeVO = p_objFamilyChange;
            m_mthSetVoToView(p_objFamily);
        }

        private void InitializeComponent()
        {
            m_txtCommunityCode = new TextBox();
            m_txtHouseHolder = new TextBox();
            m_txtFixPhone = new TextBox();
            m_txtMobilePhone = new TextBox();
            m_txtPostalCode = new TextBox();
            m_txtHomeAddress = new TextBox();
            m_cmdSave = new Button();
            m_cmdExit = new Button();
            this.SuspendLayout();
            TextBox[] l_txtArr = { m_txtCommunityCode, m_txtHouseHolder, m_txtFixPhone, m_txtMobilePhone, m_txtPostalCode, m_txtHomeAddress };
            string[] l_strNameArr = { "m_txtCommunityCode", "m_txtHouseHolder", "m_txtFixPhone", "m_txtMobilePhone", "m_txtPostalCode", "m_txtHomeAddress" };
            string[] l_strCaptionArr = { "社区编码", "户主", "固定电话", "移动电话", "邮编", "家庭住址" };
            for (int i = 0; i < l_txtArr.Length; i++)
            {
                Label l_lbl = new Label();
                l_lbl.Text = l_strCaptionArr[i];
                l_lbl.AutoSize = true;
                l_lbl.Location = new Point(12, 17 + i * 32);
                this.Controls.Add(l_lbl);
                l_txtArr[i].Name = l_strNameArr[i];
                l_txtArr[i].Location = new Point(90, 14 + i * 32);
                l_txtArr[i].Size = new Size(260, 23);
                this.Controls.Add(l_txtArr[i]);
            }
            m_txtCommunityCode.ReadOnly = true;
            m_txtHouseHolder.ReadOnly = true;
            m_cmdSave.Name = "m_cmdSave";
            m_cmdSave.Text = "保存(&S)";
            m_cmdSave.Location = new Point(90, 14 + 6 * 32);
            m_cmdSave.Click += new EventHandler(m_cmdSave_Click);
            m_cmdExit.Name = "m_cmdExit";
            m_cmdExit.Text = "退出(&X)";
            m_cmdExit.Location = new Point(275, 14 + 6 * 32);
            m_cmdExit.Click += new EventHandler(m_cmdExit_Click);
            this.Controls.Add(m_cmdSave);
            this.Controls.Add(m_cmdExit);
            this.ClientSize = new Size(370, 260);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmCreateFamily";
            this.Text = "建立新家庭";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal void m_mthSetVoToView(clsFamilyRecord_VO p_objFamily)
        {
            m_txtCommunityCode.Text = p_objFamily.m_strcommunityCode_chr;
            m_txtHouseHolder.Text = p_objFamily.m_strInhabitantName;
            m_txtFixPhone.Text = p_objFamily.m_strFixPhone_vchr;
            m_txtMobilePhone.Text = p_objFamily.m_strMobilePhone_vchr;
            m_txtPostalCode.Text = p_objFamily.m_strPostalCode_chr;
            if (string.IsNullOrEmpty(m_txtPostalCode.Text) && !string.IsNullOrEmpty(p_objFamily.m_strcommunityCode_chr))
                m_txtPostalCode.Text = m_objController.m_strGetPostCodeByCommunityCode(p_objFamily.m_strcommunityCode_chr);
            m_txtHomeAddress.Text = p_objFamily.m_strHomeAddress_vchr;
        }

        /// <summary>
        /// 界面值写入家庭档案(在原对象上填写, 调用者持有同一对象)
        /// </summary>
        internal void m_mthGetVoFromView(ref clsFamilyRecord_VO p_objFamily)
        {
            if (p_objFamily == null) p_objFamily = new clsFamilyRecord_VO();
            p_objFamily.m_strFixPhone_vchr = m_txtFixPhone.Text.Trim();
            p_objFamily.m_strMobilePhone_vchr = m_txtMobilePhone.Text.Trim();
            p_objFamily.m_strPostalCode_chr = m_txtPostalCode.Text.Trim();
            p_objFamily.m_strHomeAddress_vchr = m_txtHomeAddress.Text.Trim();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_objController.m_lngSaveFamilyRecord() > 0)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            else
            {
                MessageBox.Show("保存失败！", "建立新家庭", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
