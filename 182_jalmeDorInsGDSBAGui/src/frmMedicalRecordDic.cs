using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.GDSBA.Gui
{
    /// <summary>
    /// 医保病案字典对照: 左边医保病案项目(lsvWHYB), 右边所选文书的元素(lsvCASE); 选中两边后对照/取消对照,
    /// 医保病案项目可新增、修改、删除. 由 clsCtl_MedicalRecordDic 驱动.
    /// </summary>
    public partial class frmMedicalRecordDic : frmMDI_Child_Base
    {
        /// <summary>
        /// 当前文书ID(文书名称下拉选中值)
        /// </summary>
        public string p_strCaseId = "";

        public frmMedicalRecordDic()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_MedicalRecordDic();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_MedicalRecordDic m_objCtl
        {
            get { return (clsCtl_MedicalRecordDic)this.objController; }
        }

        private void frmMedicalRecordDic_Load(object sender, EventArgs e)
        {
            m_objCtl.m_mthInit();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbType.SelectedIndex != -1)
                m_objCtl.m_mthChangeShow();
        }

        private void cmbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbName.SelectedIndex != -1)
                m_objCtl.m_mthGetElm();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            m_objCtl.m_mthSearchElement();
        }

        private void lsvWHYB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lsvWHYB.SelectedItems.Count > 0)
            {
                ListViewItem item = this.lsvWHYB.SelectedItems[0];
                this.txtCode.Text = item.SubItems[0].Text;
                this.txtName.Text = item.SubItems[1].Text;
                this.btnCancel.Enabled = item.SubItems.Count > 2 && item.SubItems[2].Text.Length > 0;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthCorrespondingItem();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthCancelCorrespondingItem();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthAddElm();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (this.lsvWHYB.SelectedItems.Count == 0)
            {
                MessageBoxEx.Show("请选择医保病案信息。     ", "系统提示");
                return;
            }
            m_objCtl.m_mthChangeElm();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.lsvWHYB.SelectedItems.Count == 0)
            {
                MessageBoxEx.Show("请选择医保病案信息。     ", "系统提示");
                return;
            }
            m_objCtl.m_mthDelElm();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
