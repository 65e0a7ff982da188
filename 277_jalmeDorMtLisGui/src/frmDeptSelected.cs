/*
 * Modal dialog for picking one department. The constructor adds a row per dictionary entry,
 * showing the trimmed name and keeping the key in the row's Tag. OK or a double-click copies the
 * current row's Tag into m_strDeptID and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor;

namespace jalmeDor.Mt.Lis.Gui
{
    public partial class frmDeptSelected : Form
    {
        public frmDeptSelected()
        {
            InitializeComponent();
        }
        public frmDeptSelected(Dictionary<string, string> m_gdicDept)
            : this()
        {
            int m_intRow = 0;
            foreach (string m_strKey in m_gdicDept.Keys)
            {
                // Rows follow the dictionary's enumeration order.
                m_intRow = this.dgvResult.Rows.Add();
                dgvResult.Rows[m_intRow].Cells[0].Value = m_gdicDept[m_strKey].Trim();
                dgvResult.Rows[m_intRow].Tag = m_strKey;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (this.dgvResult.SelectedRows.Count > 0)
            {
                this.m_strDeptID = dgvResult.CurrentRow.Tag.ToString().Trim();
                this.DialogResult = DialogResult.OK;

            }
        }

        private void frmDeptSelected_Load(object sender, EventArgs e)
        {
            this.dgvResult.Focus();
            // Rows[0] must exist; m_mthGetAllINHjalririaDept only opens this dialog with two or
            // more departments.
            dgvResult.CurrentCell = dgvResult.Rows[0].Cells[0];
        }

        private void buttonXP1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form. The caller treats No like any non-OK
            // result and leaves the department empty.
            this.DialogResult = DialogResult.No;
        }

        private void dgvResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgvResult.SelectedRows.Count > 0)
            {
                this.m_strDeptID = dgvResult.CurrentRow.Tag.ToString().Trim();
                this.DialogResult = DialogResult.OK;

            }
        }
    }
}
