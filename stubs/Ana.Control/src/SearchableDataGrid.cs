// Stand-in for the searchable pop-up grid of the anaesthesia control library (jalmeDor.Ana.Control):
// no file of the tree holds it. A filter box above a grid: typing filters the rows (AutoMatch), Enter or
// a double-click raises ItemSelected with the current row, Esc raises Canceled and hides the control.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ana.Control
{
    public class DataGridItemSelectedEventArgs : EventArgs
    {
        private readonly DataGridViewRow m_objRow;
        public DataGridItemSelectedEventArgs(DataGridViewRow p_objRow) { m_objRow = p_objRow; }
        /// <summary>选中的行；没有行时为 null</summary>
        public DataGridViewRow SelectedItem { get { return m_objRow; } }
    }

    public class DataSourceChangedEventArgs : EventArgs
    {
        private readonly DataGridViewColumnCollection m_objColumns;
        public DataSourceChangedEventArgs(DataGridViewColumnCollection p_objColumns) { m_objColumns = p_objColumns; }
        /// <summary>新数据源生成的列（可改标题）</summary>
        public DataGridViewColumnCollection Columns { get { return m_objColumns; } }
    }

    public class SearchableDataGrid : UserControl
    {
        private readonly TextBox m_txtSearch = new TextBox();
        private readonly DataGridView m_dgvData = new DataGridView();
        private object m_objSource;
        private List<int> m_lstHide = new List<int>();

        public event EventHandler<DataGridItemSelectedEventArgs> ItemSelected;
        public event EventHandler Canceled;
        public new event EventHandler<DataSourceChangedEventArgs> DataSourceChanged;

        public SearchableDataGrid()
        {
            AutoMatch = true;
            m_txtSearch.Dock = DockStyle.Top;
            m_dgvData.Dock = DockStyle.Fill;
            m_dgvData.ReadOnly = true;
            m_dgvData.AllowUserToAddRows = false;
            m_dgvData.AllowUserToDeleteRows = false;
            m_dgvData.RowHeadersVisible = false;
            m_dgvData.MultiSelect = false;
            m_dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Controls.Add(m_dgvData);
            this.Controls.Add(m_txtSearch);
            m_txtSearch.TextChanged += delegate { m_mthFilter(); };
            m_txtSearch.KeyDown += m_mthKeyDown;
            m_dgvData.KeyDown += m_mthKeyDown;
            m_dgvData.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) m_mthSelect(); };
            m_dgvData.DoubleClick += delegate(object s, EventArgs e) { this.OnDoubleClick(e); };
        }

        /// <summary>输入时按文本过滤行</summary>
        public bool AutoMatch { get; set; }

        public DataGridViewAutoSizeColumnsMode ColumnAutoSizeMode
        {
            get { return m_dgvData.AutoSizeColumnsMode; }
            set { m_dgvData.AutoSizeColumnsMode = value; }
        }

        /// <summary>不显示的列下标</summary>
        public List<int> HideColumnIndex
        {
            get { return m_lstHide; }
            set { m_lstHide = value ?? new List<int>(); m_mthHideColumns(); }
        }

        /// <summary>DataTable、DataView 或 DataSet（取第一张表）</summary>
        public object DataSource
        {
            get { return m_objSource; }
            set
            {
                m_objSource = value;
                DataSet ds = value as DataSet;
                m_dgvData.DataSource = ds != null ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : value;
                m_txtSearch.Text = string.Empty;
                m_mthHideColumns();
                if (DataSourceChanged != null) DataSourceChanged(this, new DataSourceChangedEventArgs(m_dgvData.Columns));
            }
        }

        private DataView m_objView
        {
            get
            {
                DataTable dtb = m_dgvData.DataSource as DataTable;
                if (dtb != null) return dtb.DefaultView;
                return m_dgvData.DataSource as DataView;
            }
        }

        private void m_mthHideColumns()
        {
            foreach (DataGridViewColumn col in m_dgvData.Columns)
                col.Visible = !m_lstHide.Contains(col.Index);
        }

        private void m_mthFilter()
        {
            DataView view = m_objView;
            if (view == null || !AutoMatch) return;
            string key = m_txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            if (key.Length == 0) { view.RowFilter = string.Empty; return; }
            List<string> parts = new List<string>();
            foreach (DataColumn col in view.Table.Columns)
                parts.Add("Convert([" + col.ColumnName.Replace("]", "\\]") + "], 'System.String') LIKE '%" + key + "%'");
            view.RowFilter = string.Join(" OR ", parts.ToArray());
        }

        private void m_mthKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { m_mthSelect(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Visible = false;
                if (Canceled != null) Canceled(this, EventArgs.Empty);
                e.Handled = true;
            }
            else if (sender == m_txtSearch && e.KeyCode == Keys.Down) { m_dgvData.Focus(); e.Handled = true; }
        }

        private void m_mthSelect()
        {
            DataGridViewRow row = m_dgvData.CurrentRow;
            this.Visible = false;
            if (ItemSelected != null) ItemSelected(this, new DataGridItemSelectedEventArgs(row));
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible) m_txtSearch.Focus();
        }
    }
}
