using System;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 查找居民: 按居民编号或姓名(模糊)查找, 选中的居民写回调用方传入的对象, DialogResult.OK 返回。视图类, 控制器为 clsCtl_LookUp
    /// </summary>
    public partial class frmLookUp : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_LookUp m_objController;
        /// <summary>
        /// 调用方的居民对象, 选中后把所选居民的内容复制给它
        /// </summary>
        private clsInhabitantBaseInfo_VO m_objResult;
        private int m_intInhabitantType = 0;

        /// <summary>
        /// 居民类型(查找条件随之不同, 如 1 儿童, 2 孕产妇), 由服务端 m_lngGetSpecifyInhabitant 解释
        /// </summary>
        public int M_intInhabitantType
        {
            get { return m_intInhabitantType; }
            set { m_intInhabitantType = value; }
        }

        public frmLookUp()
        {
            InitializeComponent();
        }

        /// <param name="p_objRecord">选中的居民写入此对象</param>
        public frmLookUp(ref clsInhabitantBaseInfo_VO p_objRecord)
            : this()
        {
            if (p_objRecord == null)
            {
                p_objRecord = new clsInhabitantBaseInfo_VO();
            }
            m_objResult = p_objRecord;
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_LookUp();
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            m_objController.m_mthGetInhabitantBase(m_txtCondition.Text.Trim());
        }

        private void m_txtCondition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_cmdQuery_Click(sender, e);
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_lsvRecord.SelectedItems.Count == 0 || !(m_lsvRecord.SelectedItems[0].Tag is clsInhabitantBaseInfo_VO))
            {
                MessageBox.Show("请选择一位居民！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            clsInhabitantBaseInfo_VO objSelected = (clsInhabitantBaseInfo_VO)m_lsvRecord.SelectedItems[0].Tag;
            m_objController.m_objRecord = objSelected;
            if (m_objResult != null)
            {
                objSelected.m_mthCopyTo(m_objResult);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_lsvRecord_DoubleClick(object sender, EventArgs e)
        {
            m_cmdOK_Click(sender, e);
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
