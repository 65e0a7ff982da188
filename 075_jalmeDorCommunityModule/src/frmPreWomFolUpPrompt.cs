using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 孕产妇随访提示: 列出已到随访日期的孕产妇(孕期复诊、产后访视、产后42天), 选中一位后 DialogResult.OK 返回其居民编号。
    /// 视图类, 控制器为 clsCtl_PreWomFolUpPrompt
    /// </summary>
    public partial class frmPreWomFolUpPrompt : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_PreWomFolUpPrompt m_objController;
        private string m_strInhabitantCode_vchr = null;

        /// <summary>
        /// 选中的居民编号(未选为 null)
        /// </summary>
        public string M_strInhabitantCode_vchr
        {
            get { return m_strInhabitantCode_vchr; }
        }

        public frmPreWomFolUpPrompt()
        {
            InitializeComponent();
        }

        /// <param name="p_dtbPreFolUp">孕期复诊随访到期</param>
        /// <param name="p_dtbPosFolUp">产后访视到期</param>
        /// <param name="p_dtbPos42FolUp">产后42天复查到期</param>
        public frmPreWomFolUpPrompt(DataTable p_dtbPreFolUp, DataTable p_dtbPosFolUp, DataTable p_dtbPos42FolUp)
            : this()
        {
            m_mthBind(m_dgvPreFolUp, m_tabPreFolUp, p_dtbPreFolUp);
            m_mthBind(m_dgvPosFolUp, m_tabPosFolUp, p_dtbPosFolUp);
            m_mthBind(m_dgvPos42FolUp, m_tabPos42FolUp, p_dtbPos42FolUp);
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_PreWomFolUpPrompt();
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        private void m_mthBind(DataGridView p_dgv, TabPage p_tab, DataTable p_dtb)
        {
            p_dgv.DataSource = p_dtb;
            p_tab.Text = p_tab.Text + "(" + (p_dtb == null ? 0 : p_dtb.Rows.Count) + ")";
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            DataGridView dgv = null;
            if (m_tabPrompt.SelectedTab == m_tabPreFolUp) dgv = m_dgvPreFolUp;
            else if (m_tabPrompt.SelectedTab == m_tabPosFolUp) dgv = m_dgvPosFolUp;
            else dgv = m_dgvPos42FolUp;
            DataRowView drv = dgv.CurrentRow == null ? null : dgv.CurrentRow.DataBoundItem as DataRowView;
            if (drv == null || !drv.Row.Table.Columns.Contains("inhabitantcode_chr"))
            {
                MessageBox.Show("请选择一位孕产妇！", "孕产妇随访提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_strInhabitantCode_vchr = drv["inhabitantcode_chr"].ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                m_cmdOK_Click(sender, e);
            }
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
