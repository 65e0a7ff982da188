// 选择医保诊断 (读卡返回多个病种时): 列出 dtbYBICDInfo (code/name) 供选一条, 选中后 m_strCode/m_strName 为其编码与名称.
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public class frmDisease : Form
    {
        private readonly DataGridView m_dgvDisease = new DataGridView();

        /// <summary>可选的诊断 (列 code、name)</summary>
        public DataTable dtbYBICDInfo;
        public string m_strCode = string.Empty;
        public string m_strName = string.Empty;

        public frmDisease()
        {
            this.Text = "选择诊断";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(480, 360);
            m_dgvDisease.Dock = DockStyle.Fill;
            m_dgvDisease.ReadOnly = true;
            m_dgvDisease.AllowUserToAddRows = false;
            m_dgvDisease.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvDisease.MultiSelect = false;
            m_dgvDisease.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) m_mthChoose(); };
            FlowLayoutPanel flp = new FlowLayoutPanel() { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button() { Text = "取消", AutoSize = true, DialogResult = DialogResult.Cancel };
            Button btnOK = new Button() { Text = "确定", AutoSize = true };
            btnOK.Click += (s, e) => m_mthChoose();
            flp.Controls.Add(btnCancel);
            flp.Controls.Add(btnOK);
            this.Controls.Add(m_dgvDisease);
            this.Controls.Add(flp);
            this.CancelButton = btnCancel;
            this.Load += (s, e) => m_dgvDisease.DataSource = dtbYBICDInfo;
        }

        private void m_mthChoose()
        {
            if (m_dgvDisease.CurrentRow == null) return;
            DataRowView drv = m_dgvDisease.CurrentRow.DataBoundItem as DataRowView;
            if (drv == null) return;
            m_strCode = drv["code"].ToString();
            m_strName = drv["name"].ToString();
            this.DialogResult = DialogResult.OK;
        }
    }
}
