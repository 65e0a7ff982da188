// Stand-in for the multi-value input box of the anaesthesia control library (jalmeDor.Ana.Control.MultiInputBox);
// no file of the tree holds it. A text box whose current segment (text after the last Seperator) filters the
// rows of DataSource (a DataTable) in a drop-down grid; choosing a row puts the row's TextColumnIndex column in
// place of the segment.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ana.Control
{
    public class MultiInputBox : TextBox
    {
        public enum ListAlignment { Auto, Left, Right }
        public enum ListDisplayMode { Multi, DataGrid, DataGridView }

        private DataTable m_dtbSource;
        private readonly DataGridView m_dgvList = new DataGridView();
        private readonly ToolStripDropDown m_objDropDown = new ToolStripDropDown();
        private string m_strSeperator = "+";

        public MultiInputBox()
        {
            Alignment = ListAlignment.Auto;
            DisplayMode = ListDisplayMode.DataGrid;
            m_dgvList.ReadOnly = true;
            m_dgvList.AllowUserToAddRows = false;
            m_dgvList.AllowUserToDeleteRows = false;
            m_dgvList.RowHeadersVisible = false;
            m_dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvList.MultiSelect = false;
            m_dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            m_dgvList.Size = new Size(300, 180);
            m_dgvList.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) m_mthChoose(); };
            m_dgvList.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter) { m_mthChoose(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) m_objDropDown.Close();
            };
            ToolStripControlHost host = new ToolStripControlHost(m_dgvList);
            host.AutoSize = false;
            host.Size = m_dgvList.Size;
            m_objDropDown.Items.Add(host);
            m_objDropDown.AutoClose = true;
        }

        /// <summary>候选数据（DataTable 或 DataView）</summary>
        public object DataSource
        {
            get { return m_dtbSource; }
            set
            {
                DataView view = value as DataView;
                m_dtbSource = view != null ? view.ToTable() : value as DataTable;
            }
        }
        /// <summary>选中后填入文本框的列</summary>
        public int TextColumnIndex { get; set; }
        /// <summary>多个值之间的分隔符</summary>
        public string Seperator { get { return m_strSeperator; } set { m_strSeperator = value ?? string.Empty; } }
        public int MaxDataGridWidth { get; set; }
        public ListAlignment Alignment { get; set; }
        public ListDisplayMode DisplayMode { get; set; }

        private string m_strCurrentSegment
        {
            get
            {
                if (string.IsNullOrEmpty(m_strSeperator)) return this.Text;
                int idx = this.Text.LastIndexOf(m_strSeperator, StringComparison.Ordinal);
                return idx < 0 ? this.Text : this.Text.Substring(idx + m_strSeperator.Length);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!this.Focused || m_dtbSource == null) return;
            string key = m_strCurrentSegment.Trim();
            if (key.Length == 0) { m_objDropDown.Close(); return; }
            DataTable dtb = m_dtbSource.Clone();
            foreach (DataRow row in m_dtbSource.Rows)
            {
                foreach (object val in row.ItemArray)
                {
                    if (val != null && val != DBNull.Value && val.ToString().IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        dtb.ImportRow(row);
                        break;
                    }
                }
            }
            if (dtb.Rows.Count == 0) { m_objDropDown.Close(); return; }
            m_dgvList.DataSource = dtb;
            int width = MaxDataGridWidth > 0 ? Math.Min(MaxDataGridWidth, Math.Max(this.Width, 300)) : Math.Max(this.Width, 300);
            m_dgvList.Width = width;
            m_objDropDown.Items[0].Size = m_dgvList.Size;
            int x = Alignment == ListAlignment.Right ? this.Width - width : 0;
            if (!m_objDropDown.Visible) m_objDropDown.Show(this, new Point(x, this.Height));
            this.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (m_objDropDown.Visible && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter))
            {
                if (e.KeyCode == Keys.Enter) m_mthChoose();
                else m_dgvList.Focus();
                e.Handled = true;
            }
        }

        private void m_mthChoose()
        {
            if (m_dgvList.CurrentRow == null) return;
            DataRowView drv = m_dgvList.CurrentRow.DataBoundItem as DataRowView;
            if (drv == null || TextColumnIndex < 0 || TextColumnIndex >= drv.Row.Table.Columns.Count) return;
            string value = drv.Row[TextColumnIndex].ToString();
            string seg = m_strCurrentSegment;
            string head = this.Text.Substring(0, this.Text.Length - seg.Length);
            m_objDropDown.Close();
            this.Text = head + value;
            this.SelectionStart = this.Text.Length;
            this.Focus();
        }
    }
}
