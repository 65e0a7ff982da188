using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// ICD选择: 列出候选的(编码, 名称), 确定后结果数组[0]为编码, [1]为名称
    /// (no file held this view; written from its caller clsCtl_ChronicManageMain.m_intFindICDCodeByName)
    /// </summary>
    public class frmICDSelected : Form
    {
        private string[] m_strResultArr;
        internal DataGridView m_dgvICD;

        public frmICDSelected(DataTable p_dtICD, ref string[] p_strResultArr)
        {
            if (p_strResultArr == null || p_strResultArr.Length < 2)
            {
                p_strResultArr = new string[2];
            }
            m_strResultArr = p_strResultArr;
            this.Text = "ICD选择";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(520, 380);
            m_dgvICD = new DataGridView();
            m_dgvICD.Dock = DockStyle.Fill;
            m_dgvICD.ReadOnly = true;
            m_dgvICD.AllowUserToAddRows = false;
            m_dgvICD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvICD.MultiSelect = false;
            m_dgvICD.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            m_dgvICD.DataSource = p_dtICD;
            m_dgvICD.CellDoubleClick += delegate { m_mthOK(); };
            Button cmdOK = new Button();
            cmdOK.Text = "确定";
            cmdOK.Dock = DockStyle.Bottom;
            cmdOK.Click += delegate { m_mthOK(); };
            this.Controls.Add(m_dgvICD);
            this.Controls.Add(cmdOK);
        }

        private void m_mthOK()
        {
            if (m_dgvICD.CurrentRow == null || m_dgvICD.Columns.Count < 2)
            {
                return;
            }
            m_strResultArr[0] = Convert.ToString(m_dgvICD.CurrentRow.Cells[0].Value);
            m_strResultArr[1] = Convert.ToString(m_dgvICD.CurrentRow.Cells[1].Value);
            this.DialogResult = DialogResult.OK;
        }
    }
}
