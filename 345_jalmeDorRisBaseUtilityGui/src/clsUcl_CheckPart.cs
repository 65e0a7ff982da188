using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 检查部位选择框: a pop-up list of check parts (DataSource: partid, partname, assistcode_chr, default_int, as
    /// Inf_clsBultrasoundWorkStationQuerySvc.m_lngGetCheckPartListByLike returns it). The user ticks parts (选择) and
    /// the default parts (默认); Enter, a double-click or the button hand the choice back to the form, which reads
    /// CurrentValue (the chosen part names), m_lstPartID (their ids) and DefaultValue (the default ids, '*'-joined).
    /// Used by 349 frmBultrasoundWorkStation_SZ and frmRisWorkStationDefault.
    /// </summary>
    public class clsUcl_CheckPart : UserControl
    {
        public delegate void KeyPressHandle(object sender, KeyPressEventArgs e);
        public delegate void DoubleClickHandle(object sender, DataGridViewCellEventArgs e);
        public delegate void ButtomClickHandle(object sender, EventArgs e);

        public event KeyPressHandle UserControlKeyPress;
        public event DoubleClickHandle UserControlDoubleClick;
        public event ButtomClickHandle UserControlButtomClick;

        private const string c_strSelect = "select_int";
        private readonly TextBox m_txtFilter = new TextBox();
        private readonly Button m_btnOK = new Button();
        private readonly DataGridView m_dgvPart = new DataGridView();
        private DataTable m_dtbSource;
        private string m_strFilterColumn = "";

        /// <summary>选中部位的ID</summary>
        public List<string> m_lstPartID = new List<string>();

        public clsUcl_CheckPart()
        {
            Panel pnlTop = new Panel();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 30;
            m_txtFilter.Dock = DockStyle.Fill;
            m_btnOK.Dock = DockStyle.Right;
            m_btnOK.Width = 70;
            m_btnOK.Text = "确定";
            pnlTop.Controls.Add(m_txtFilter);
            pnlTop.Controls.Add(m_btnOK);

            m_dgvPart.Dock = DockStyle.Fill;
            m_dgvPart.AllowUserToAddRows = false;
            m_dgvPart.AllowUserToDeleteRows = false;
            m_dgvPart.RowHeadersVisible = false;
            m_dgvPart.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvPart.AutoGenerateColumns = false;
            m_dgvPart.Columns.Add(new DataGridViewCheckBoxColumn { Name = c_strSelect, DataPropertyName = c_strSelect, HeaderText = "选择", Width = 50 });
            m_dgvPart.Columns.Add(new DataGridViewCheckBoxColumn { Name = "default_int", DataPropertyName = "default_int", HeaderText = "默认", Width = 50, TrueValue = 1, FalseValue = 0 });
            m_dgvPart.Columns.Add(new DataGridViewTextBoxColumn { Name = "assistcode_chr", DataPropertyName = "assistcode_chr", HeaderText = "助记码", ReadOnly = true, Width = 80 });
            m_dgvPart.Columns.Add(new DataGridViewTextBoxColumn { Name = "partname", DataPropertyName = "partname", HeaderText = "部位名称", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });

            Controls.Add(m_dgvPart);
            Controls.Add(pnlTop);

            m_txtFilter.TextChanged += delegate { m_mthApplyFilter(); };
            m_txtFilter.KeyDown += m_txtFilter_KeyDown;
            m_btnOK.Click += delegate { m_mthCommitGrid(); if (UserControlButtomClick != null) UserControlButtomClick(this, EventArgs.Empty); };
            m_dgvPart.CellDoubleClick += m_dgvPart_CellDoubleClick;
            m_dgvPart.KeyPress += delegate (object sender, KeyPressEventArgs e) { m_mthCommitGrid(); if (UserControlKeyPress != null) UserControlKeyPress(this, e); };
            m_dgvPart.KeyDown += m_dgvPart_KeyDown;
            m_dgvPart.CurrentCellDirtyStateChanged += delegate { if (m_dgvPart.IsCurrentCellDirty) m_dgvPart.CommitEdit(DataGridViewDataErrorContexts.Commit); };
        }

        /// <summary>部位列表</summary>
        public DataTable DataSource
        {
            get { return m_dtbSource; }
            set
            {
                m_dtbSource = value;
                if (m_dtbSource != null && !m_dtbSource.Columns.Contains(c_strSelect))
                {
                    m_dtbSource.Columns.Add(c_strSelect, typeof(bool)).DefaultValue = false;
                    foreach (DataRow r in m_dtbSource.Rows) r[c_strSelect] = false;
                }
                m_dgvPart.DataSource = m_dtbSource;
                m_mthApplyFilter();
            }
        }

        /// <summary>过滤列: the column the typed text is matched against (empty: name, assist code, py/wb code)</summary>
        public string FilterColumn
        {
            get { return m_strFilterColumn; }
            set { m_strFilterColumn = value ?? ""; }
        }

        /// <summary>选中部位名称 (the ticked parts, or the current row if none is ticked), joined with ','</summary>
        public string CurrentValue
        {
            get
            {
                m_mthCommitGrid();
                List<string> lstName = new List<string>();
                m_lstPartID = new List<string>();
                if (m_dtbSource == null) return "";
                foreach (DataRow r in m_dtbSource.Rows)
                {
                    if (r.RowState != DataRowState.Deleted && r[c_strSelect] is bool && (bool)r[c_strSelect])
                    {
                        lstName.Add(r["partname"].ToString());
                        m_lstPartID.Add(r["partid"].ToString());
                    }
                }
                if (lstName.Count == 0 && m_dgvPart.CurrentRow != null && m_dgvPart.CurrentRow.DataBoundItem is DataRowView)
                {
                    DataRow r = ((DataRowView)m_dgvPart.CurrentRow.DataBoundItem).Row;
                    lstName.Add(r["partname"].ToString());
                    m_lstPartID.Add(r["partid"].ToString());
                }
                return string.Join(",", lstName.ToArray());
            }
        }

        /// <summary>默认部位ID, '*'-joined</summary>
        public string DefaultValue
        {
            get
            {
                m_mthCommitGrid();
                StringBuilder sbID = new StringBuilder();
                if (m_dtbSource == null || !m_dtbSource.Columns.Contains("default_int")) return "";
                foreach (DataRow r in m_dtbSource.Rows)
                {
                    if (r.RowState != DataRowState.Deleted && Convert.ToString(r["default_int"]) == "1")
                    {
                        if (sbID.Length > 0) sbID.Append("*");
                        sbID.Append(r["partid"].ToString());
                    }
                }
                return sbID.ToString();
            }
        }

        /// <summary>Shows the list with the parts named in p_strText (','-separated) ticked, and focuses the filter box.</summary>
        public void m_mthFocus(string p_strText)
        {
            if (m_dtbSource != null)
            {
                List<string> lstName = new List<string>((p_strText ?? "").Split(new char[] { ',', '，', '、' }, StringSplitOptions.RemoveEmptyEntries));
                foreach (DataRow r in m_dtbSource.Rows)
                {
                    r[c_strSelect] = lstName.Contains(r["partname"].ToString());
                }
            }
            m_txtFilter.Text = "";
            BringToFront();
            m_txtFilter.Focus();
        }

        private void m_mthCommitGrid()
        {
            if (m_dgvPart.IsCurrentCellDirty) m_dgvPart.CommitEdit(DataGridViewDataErrorContexts.Commit);
            m_dgvPart.EndEdit();
        }

        private void m_mthApplyFilter()
        {
            if (m_dtbSource == null) return;
            string strLike = m_txtFilter.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            if (strLike.Length == 0)
            {
                m_dtbSource.DefaultView.RowFilter = "";
                return;
            }
            List<string> lstCol = new List<string>();
            if (m_strFilterColumn.Length > 0 && m_dtbSource.Columns.Contains(m_strFilterColumn)) lstCol.Add(m_strFilterColumn);
            else
            {
                foreach (string strCol in new string[] { "partname", "assistcode_chr", "pycode_vchr", "wbcode_vchr" })
                    if (m_dtbSource.Columns.Contains(strCol)) lstCol.Add(strCol);
            }
            List<string> lstCond = new List<string>();
            foreach (string strCol in lstCol) lstCond.Add("Convert(" + strCol + ", 'System.String') like '%" + strLike + "%'");
            m_dtbSource.DefaultView.RowFilter = string.Join(" or ", lstCond.ToArray());
        }

        private void m_txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && m_dgvPart.Rows.Count > 0)
            {
                m_dgvPart.Focus();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                if (UserControlKeyPress != null) UserControlKeyPress(this, new KeyPressEventArgs('\r'));
            }
        }

        private void m_dgvPart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && m_dgvPart.CurrentRow != null && m_dgvPart.CurrentRow.DataBoundItem is DataRowView)
            {
                DataRow r = ((DataRowView)m_dgvPart.CurrentRow.DataBoundItem).Row;
                r[c_strSelect] = !(r[c_strSelect] is bool && (bool)r[c_strSelect]);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                if (UserControlKeyPress != null) UserControlKeyPress(this, new KeyPressEventArgs('\r'));
            }
        }

        private void m_dgvPart_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (m_dgvPart.Columns[e.ColumnIndex].Name == c_strSelect || m_dgvPart.Columns[e.ColumnIndex].Name == "default_int") return;
            m_mthCommitGrid();
            if (UserControlDoubleClick != null) UserControlDoubleClick(this, e);
        }
    }
}
