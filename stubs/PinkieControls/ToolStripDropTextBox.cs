// Stand-in for PinkieControls.ToolStripDropTextBox of the PinkieControls library (PinkieControls.dll),
// which no registry serves: a tool strip text box with a drop-down grid of rows (its DataSource).
// Typing shows the rows that contain the typed text; choosing a row puts its text column into the
// box, its value column into Tag, and raises ItemSelected.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PinkieControls
{
    public class ToolStripDropTextBox : ToolStripTextBox
    {
        public enum ListDisplayMode
        {
            /// <summary>Each column of the rows in a grid column of its own.</summary>
            IndividualColumn = 0
        }

        public enum ListAlignment
        {
            Left = 0,
            Right = 1
        }

        private readonly DataGridView m_dgvList = new DataGridView();
        private readonly ToolStripDropDown m_objDropDown = new ToolStripDropDown();
        private readonly ToolStripControlHost m_objHost;
        private object m_objDataSource;
        private List<int> m_lstHideColumnIndex = new List<int>();
        private DataGridViewAutoSizeColumnsMode m_enmColumnAutoSizeMode = DataGridViewAutoSizeColumnsMode.None;
        private bool m_blnSettingText;

        /// <summary>Raised after a row was chosen; Text and Tag hold its text and value.</summary>
        public event EventHandler ItemSelected;

        public ToolStripDropTextBox()
        {
            m_dgvList.ReadOnly = true;
            m_dgvList.AllowUserToAddRows = false;
            m_dgvList.AllowUserToDeleteRows = false;
            m_dgvList.AllowUserToResizeRows = false;
            m_dgvList.RowHeadersVisible = false;
            m_dgvList.MultiSelect = false;
            m_dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvList.BackgroundColor = SystemColors.Window;
            // The grid sits in a drop-down with no form around it, so it binds through its own context.
            m_dgvList.BindingContext = new BindingContext();
            m_dgvList.DataBindingComplete += (sender, e) => m_mthHideColumns();
            m_dgvList.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) m_mthSelectRow(e.RowIndex); };
            m_dgvList.KeyDown += m_dgvList_KeyDown;
            m_objHost = new ToolStripControlHost(m_dgvList);
            m_objHost.AutoSize = false;
            m_objHost.Margin = Padding.Empty;
            m_objHost.Padding = Padding.Empty;
            m_objDropDown.Padding = Padding.Empty;
            m_objDropDown.Items.Add(m_objHost);
            TextChanged += ToolStripDropTextBox_TextChanged;
            KeyDown += ToolStripDropTextBox_KeyDown;
        }

        /// <summary>The rows to choose from, usually a DataTable.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return m_objDataSource; }
            set
            {
                m_objDataSource = value;
                m_dgvList.DataSource = value;
            }
        }

        /// <summary>The column whose value goes into the box.</summary>
        public int TextColumnIndex { get; set; }

        /// <summary>The column whose value goes into Tag.</summary>
        public int ValueColumnIndex { get; set; }

        /// <summary>Columns that the drop-down grid does not show.</summary>
        public List<int> HideColumnIndex
        {
            get { return m_lstHideColumnIndex; }
            set { m_lstHideColumnIndex = value ?? new List<int>(); }
        }

        public DataGridViewAutoSizeColumnsMode ColumnAutoSizeMode
        {
            get { return m_enmColumnAutoSizeMode; }
            set
            {
                m_enmColumnAutoSizeMode = value;
                m_dgvList.AutoSizeColumnsMode = value;
            }
        }

        public ListDisplayMode DisplayMode { get; set; }

        /// <summary>Whether the drop-down lines up with the box's left or right edge.</summary>
        public ListAlignment DropAlignment { get; set; }

        /// <summary>The widest the drop-down may be; 0 for no limit.</summary>
        public int MaxDataGridWidth { get; set; }

        /// <summary>Opens the drop-down with every row.</summary>
        public void m_mthShowDataGrid()
        {
            m_mthFillList("");
            m_mthOpen();
        }

        /// <summary>A DataTable is narrowed to the rows that hold the text in a shown column.</summary>
        private void m_mthFillList(string p_strText)
        {
            DataTable dtbSource = m_objDataSource as DataTable;
            if (dtbSource == null || p_strText == "")
            {
                m_dgvList.DataSource = m_objDataSource;
                return;
            }
            DataTable dtbShown = dtbSource.Clone();
            foreach (DataRow objRow in dtbSource.Rows)
            {
                for (int intColumn = 0; intColumn < dtbSource.Columns.Count; intColumn++)
                {
                    if (!m_lstHideColumnIndex.Contains(intColumn)
                        && Convert.ToString(objRow[intColumn]).IndexOf(p_strText, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        dtbShown.ImportRow(objRow);
                        break;
                    }
                }
            }
            m_dgvList.DataSource = dtbShown;
        }

        private void m_mthHideColumns()
        {
            foreach (DataGridViewColumn objColumn in m_dgvList.Columns)
            {
                objColumn.Visible = !m_lstHideColumnIndex.Contains(objColumn.Index);
            }
        }

        private void m_mthOpen()
        {
            if (m_dgvList.Rows.Count == 0 || Owner == null)
            {
                m_objDropDown.Close();
                return;
            }
            int intWidth = SystemInformation.VerticalScrollBarWidth + 2;
            foreach (DataGridViewColumn objColumn in m_dgvList.Columns)
            {
                if (objColumn.Visible)
                {
                    intWidth += objColumn.Width;
                }
            }
            intWidth = Math.Max(intWidth, Width);
            if (MaxDataGridWidth > 0)
            {
                intWidth = Math.Min(intWidth, MaxDataGridWidth);
            }
            int intRows = Math.Min(m_dgvList.Rows.Count, 10);
            m_dgvList.Size = new Size(intWidth, m_dgvList.ColumnHeadersHeight + intRows * m_dgvList.RowTemplate.Height + 4);
            m_objHost.Size = m_dgvList.Size;
            int intX = DropAlignment == ListAlignment.Right ? Bounds.Right - intWidth : Bounds.Left;
            m_objDropDown.Show(Owner, new Point(intX, Bounds.Bottom));
            Control.Focus();
        }

        private void m_mthSelectRow(int p_intRowIndex)
        {
            DataGridViewRow objRow = m_dgvList.Rows[p_intRowIndex];
            m_blnSettingText = true;
            Text = Convert.ToString(objRow.Cells[TextColumnIndex].Value);
            m_blnSettingText = false;
            Tag = objRow.Cells[ValueColumnIndex].Value;
            m_objDropDown.Close();
            if (ItemSelected != null)
            {
                ItemSelected(this, EventArgs.Empty);
            }
        }

        private void ToolStripDropTextBox_TextChanged(object sender, EventArgs e)
        {
            if (m_blnSettingText || !Focused || m_objDataSource == null)
            {
                return;
            }
            m_mthFillList(Text.Trim());
            m_mthOpen();
        }

        private void ToolStripDropTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                case Keys.Up:
                    if (!m_objDropDown.Visible)
                    {
                        m_mthShowDataGrid();
                    }
                    else if (m_dgvList.Rows.Count > 0)
                    {
                        int intIndex = m_dgvList.CurrentCell == null ? 0 : m_dgvList.CurrentCell.RowIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                        intIndex = Math.Max(0, Math.Min(intIndex, m_dgvList.Rows.Count - 1));
                        m_dgvList.CurrentCell = m_dgvList.Rows[intIndex].Cells[m_mthFirstVisibleColumn()];
                    }
                    e.Handled = true;
                    break;
                case Keys.Return:
                    if (m_objDropDown.Visible && m_dgvList.CurrentCell != null)
                    {
                        m_mthSelectRow(m_dgvList.CurrentCell.RowIndex);
                        e.Handled = true;
                    }
                    break;
                case Keys.Escape:
                    m_objDropDown.Close();
                    break;
            }
        }

        private void m_dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && m_dgvList.CurrentCell != null)
            {
                m_mthSelectRow(m_dgvList.CurrentCell.RowIndex);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                m_objDropDown.Close();
            }
        }

        private int m_mthFirstVisibleColumn()
        {
            foreach (DataGridViewColumn objColumn in m_dgvList.Columns)
            {
                if (objColumn.Visible)
                {
                    return objColumn.Index;
                }
            }
            return 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_objDropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
