using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// ICD编码选择: 列出按名称查到的多条ICD(编码, 名称), 选中一条后把前两列写入调用者的结果数组并返回OK。
    /// (no file held this view; written plainly from its callers clsCtl_MedicalRecord, clsCtl_FamilyMedicalRecord, clsCtl_InhabitantdieProve)
    /// </summary>
    public class frmICDSelected : Form
    {
        private DataGridView m_dgvICD;
        private Button m_cmdOK;
        private Button m_cmdCancel;
        private Panel m_pnlBottom;
        private string[] m_strResultArr;

        /// <summary>
        /// p_strResultArr: 调用者备好的数组(至少两个元素), 确定时填入所选行的第1、2列
        /// </summary>
        public frmICDSelected(DataTable p_dtICD, ref string[] p_strResultArr)
        {
            InitializeComponent();
            m_strResultArr = p_strResultArr;
            m_dgvICD.DataSource = p_dtICD;
        }

        private void InitializeComponent()
        {
            this.m_dgvICD = new DataGridView();
            this.m_pnlBottom = new Panel();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            this.m_dgvICD.Dock = DockStyle.Fill;
            this.m_dgvICD.ReadOnly = true;
            this.m_dgvICD.AllowUserToAddRows = false;
            this.m_dgvICD.AllowUserToDeleteRows = false;
            this.m_dgvICD.MultiSelect = false;
            this.m_dgvICD.RowHeadersVisible = false;
            this.m_dgvICD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvICD.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvICD.CellDoubleClick += new DataGridViewCellEventHandler(m_dgvICD_CellDoubleClick);
            this.m_pnlBottom.Dock = DockStyle.Bottom;
            this.m_pnlBottom.Height = 40;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Location = new Point(240, 8);
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Location = new Point(330, 8);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.m_pnlBottom.Controls.Add(this.m_cmdOK);
            this.m_pnlBottom.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_dgvICD);
            this.Controls.Add(this.m_pnlBottom);
            this.AcceptButton = this.m_cmdOK;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(440, 320);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择ICD编码";
            this.ResumeLayout(false);
        }

        private void m_mthSelect()
        {
            if (m_dgvICD.CurrentRow == null || m_dgvICD.Columns.Count < 2)
                return;
            m_strResultArr[0] = Convert.ToString(m_dgvICD.CurrentRow.Cells[0].Value);
            m_strResultArr[1] = Convert.ToString(m_dgvICD.CurrentRow.Cells[1].Value);
            this.DialogResult = DialogResult.OK;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_mthSelect();
        }

        private void m_dgvICD_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                m_mthSelect();
        }
    }
}
