using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Base.RabbitMQMessage.Gui
{
    /// <summary>
    /// 记录选择列表: 以表格显示 dtSource, 双击或回车选中一行时引发 RecordSelected。
    /// </summary>
    public class ctlRecordList : UserControl
    {
        private readonly DataGridView m_dgvList;

        /// <summary>
        /// 选中一行 (参数为该行)
        /// </summary>
        public event Action<DataRow> RecordSelected;

        public ctlRecordList()
        {
            m_dgvList = new DataGridView();
            m_dgvList.Dock = DockStyle.Fill;
            m_dgvList.ReadOnly = true;
            m_dgvList.AllowUserToAddRows = false;
            m_dgvList.AllowUserToDeleteRows = false;
            m_dgvList.RowHeadersVisible = false;
            m_dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvList.MultiSelect = false;
            m_dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            m_dgvList.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) m_mthRaiseSelected(); };
            m_dgvList.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { m_mthRaiseSelected(); e.Handled = true; } };
            this.Controls.Add(m_dgvList);
        }

        /// <summary>
        /// 数据源, null 时清空
        /// </summary>
        public DataTable dtSource
        {
            get { return m_dgvList.DataSource as DataTable; }
            set { m_dgvList.DataSource = value; }
        }

        private void m_mthRaiseSelected()
        {
            if (m_dgvList.CurrentRow == null || !(m_dgvList.CurrentRow.DataBoundItem is DataRowView))
            {
                return;
            }
            if (RecordSelected != null)
            {
                RecordSelected(((DataRowView)m_dgvList.CurrentRow.DataBoundItem).Row);
            }
        }
    }
}
