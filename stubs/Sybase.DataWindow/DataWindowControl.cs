// Stand-in for Sybase.DataWindow.DataWindowControl of the Sybase DataWindow .NET library
// (Sybase.DataWindow.dll): a DataWindow on a form. Its rows are those of a DataStore, shown and
// edited in a grid; row n of the DataWindow is row n - 1 of the grid. The DataWindow's layouts and
// renderer are not here, so the grid shows the data columns as they are.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Sybase.DataWindow
{
    public class DataWindowControl : UserControl
    {
        private readonly DataStore m_objData = new DataStore();
        private readonly DataGridView m_dgvRows = new DataGridView();
        private DataWindowScrollBars m_enmScrollBars = DataWindowScrollBars.Both;
        private DataWindowBorderStyle m_enmBorderStyle = DataWindowBorderStyle.None;
        private int m_intHorizontalOffset;

        public event DataWindowCreatedEventHandler DataWindowCreated;

        public event ScrollHorizontalEventHandler ScrollHorizontal;

        public event DataWindowKeyDownEventHandler DataWindowKeyDown;

        public DataWindowControl()
        {
            m_dgvRows.Dock = DockStyle.Fill;
            m_dgvRows.AllowUserToAddRows = false;
            m_dgvRows.AllowUserToDeleteRows = false;
            m_dgvRows.BackgroundColor = SystemColors.Window;
            m_dgvRows.RowHeadersVisible = false;
            m_dgvRows.DataSource = m_objData.Table;
            // The grid keeps the DataWindow's row order, so it does not sort on a header click.
            m_dgvRows.ColumnAdded += (sender, e) => e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_dgvRows.KeyDown += m_dgvRows_KeyDown;
            m_dgvRows.Click += (sender, e) => OnClick(e);
            m_dgvRows.DoubleClick += (sender, e) => OnDoubleClick(e);
            m_dgvRows.Scroll += m_dgvRows_Scroll;
            Controls.Add(m_dgvRows);
            m_objData.ObjectChanged += m_objData_ObjectChanged;
            m_objData.AttributesChanged += (sender, e) => m_mthApplyReadOnly();
            m_objData.Table.Columns.CollectionChanged += m_objColumns_CollectionChanged;
        }

        #region Designer properties
        /// <summary>The name of the DataWindow object; a new object starts empty.</summary>
        [DefaultValue("")]
        public string DataWindowObject
        {
            get { return m_objData.DataWindowObject; }
            set { m_objData.DataWindowObject = value; }
        }

        [DefaultValue("")]
        public string LibraryList
        {
            get { return m_objData.LibraryList; }
            set { m_objData.LibraryList = value; }
        }

        public DataWindowScrollBars ScrollBars
        {
            get { return m_enmScrollBars; }
            set
            {
                m_enmScrollBars = value;
                switch (value)
                {
                    case DataWindowScrollBars.None:
                        m_dgvRows.ScrollBars = System.Windows.Forms.ScrollBars.None;
                        break;
                    case DataWindowScrollBars.Horizontal:
                        m_dgvRows.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
                        break;
                    case DataWindowScrollBars.Vertical:
                        m_dgvRows.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                        break;
                    default:
                        m_dgvRows.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                        break;
                }
            }
        }

        public new DataWindowBorderStyle BorderStyle
        {
            get { return m_enmBorderStyle; }
            set
            {
                m_enmBorderStyle = value;
                switch (value)
                {
                    case DataWindowBorderStyle.None:
                        base.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        break;
                    case DataWindowBorderStyle.FixedSingle:
                        base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        break;
                    default:
                        base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        break;
                }
            }
        }

        /// <summary>Title bar settings of the DataWindow's own window frame; kept.</summary>
        public bool TitleBar { get; set; }

        public bool ControlBox { get; set; }

        public Icon Icon { get; set; }
        #endregion

        #region Rows and items
        [Browsable(false)]
        public int RowCount
        {
            get { return m_objData.RowCount; }
        }

        [Browsable(false)]
        public int ColumnCount
        {
            get { return m_objData.ColumnCount; }
        }

        /// <summary>The row of the grid's current cell, numbered from 1; 0 when there is none.</summary>
        [Browsable(false)]
        public int CurrentRow
        {
            get { return m_dgvRows.CurrentCell == null ? 0 : m_dgvRows.CurrentCell.RowIndex + 1; }
        }

        [Browsable(false)]
        public int FirstRowOnPage
        {
            get { return m_dgvRows.Rows.Count == 0 ? 0 : m_dgvRows.FirstDisplayedScrollingRowIndex + 1; }
        }

        [Browsable(false)]
        public PrintProperties PrintProperties
        {
            get { return m_objData.PrintProperties; }
        }

        [Browsable(false)]
        public Data PrimaryData
        {
            get { return m_objData.PrimaryData; }
        }

        public int InsertRow(int p_intRow)
        {
            return m_objData.InsertRow(p_intRow);
        }

        public int InsertRow()
        {
            return m_objData.InsertRow(0);
        }

        public int DeleteRow(int p_intRow)
        {
            return m_objData.DeleteRow(p_intRow == 0 ? CurrentRow : p_intRow);
        }

        public void Reset()
        {
            m_mthOnOwnThread(delegate { m_objData.Reset(); });
        }

        public int Retrieve(params object[] p_objArgs)
        {
            int intRows = 0;
            m_mthOnOwnThread(delegate { intRows = m_objData.Retrieve(p_objArgs); });
            return intRows;
        }

        /// <summary>The DataWindow is a COM control: a call from another thread (a report's BackgroundWorker) runs on
        /// the control's own thread, so the grid is never changed while it paints.</summary>
        private void m_mthOnOwnThread(MethodInvoker p_objCall)
        {
            if (InvokeRequired)
            {
                Invoke(p_objCall);
            }
            else
            {
                p_objCall();
            }
        }

        public int FindRow(string p_strExpression, int p_intStart, int p_intEnd)
        {
            return m_objData.FindRow(p_strExpression, p_intStart, p_intEnd);
        }

        /// <summary>The row a row number stands for; rows keep their numbers here.</summary>
        public int GetRowIdFromRow(int p_intRow)
        {
            return p_intRow;
        }

        /// <summary>Makes row p_intRow the current row.</summary>
        public int SetRow(int p_intRow)
        {
            if (p_intRow < 1 || p_intRow > m_dgvRows.Rows.Count)
            {
                return -1;
            }
            int intColumn = m_dgvRows.CurrentCell == null ? 0 : m_dgvRows.CurrentCell.ColumnIndex;
            if (m_dgvRows.Columns.Count > 0)
            {
                m_dgvRows.CurrentCell = m_dgvRows.Rows[p_intRow - 1].Cells[intColumn];
            }
            return 1;
        }

        /// <summary>The column of the grid's current cell, numbered from 1; 0 when there is none.</summary>
        public short GetColumnNumber()
        {
            return (short)(m_dgvRows.CurrentCell == null ? 0 : m_dgvRows.CurrentCell.ColumnIndex + 1);
        }

        public int SetColumn(short p_shtColumn)
        {
            if (p_shtColumn < 1 || p_shtColumn > m_dgvRows.Columns.Count || m_dgvRows.Rows.Count == 0)
            {
                return -1;
            }
            int intRow = m_dgvRows.CurrentCell == null ? 0 : m_dgvRows.CurrentCell.RowIndex;
            m_dgvRows.CurrentCell = m_dgvRows.Rows[intRow].Cells[p_shtColumn - 1];
            return 1;
        }

        public int SetColumn(string p_strColumn)
        {
            DataGridViewColumn objColumn = m_dgvRows.Columns[p_strColumn];
            return objColumn == null ? -1 : SetColumn((short)(objColumn.Index + 1));
        }

        /// <summary>Selects (or clears) row p_intRow, or every row when p_intRow is 0.</summary>
        public int SelectRow(int p_intRow, bool p_blnSelect)
        {
            if (p_intRow == 0)
            {
                foreach (DataGridViewRow objRow in m_dgvRows.Rows)
                {
                    objRow.Selected = p_blnSelect;
                }
                return 1;
            }
            if (p_intRow < 1 || p_intRow > m_dgvRows.Rows.Count)
            {
                return -1;
            }
            m_dgvRows.Rows[p_intRow - 1].Selected = p_blnSelect;
            return 1;
        }

        /// <summary>Finishes the edit in the current cell, so its value is in the rows.</summary>
        public int AcceptText()
        {
            return m_dgvRows.EndEdit() ? 1 : -1;
        }

        public void SetItemString(int p_intRow, string p_strColumn, string p_strValue)
        {
            m_objData.SetItemString(p_intRow, p_strColumn, p_strValue);
        }

        public void SetItemString(int p_intRow, short p_shtColumn, string p_strValue)
        {
            m_objData.SetItemString(p_intRow, p_shtColumn, p_strValue);
        }

        public void SetItemSqlString(int p_intRow, string p_strColumn, System.Data.SqlTypes.SqlString p_strValue)
        {
            m_objData.SetItemSqlString(p_intRow, p_strColumn, p_strValue);
        }

        public void SetItemDecimal(int p_intRow, string p_strColumn, decimal p_decValue)
        {
            m_objData.SetItemDecimal(p_intRow, p_strColumn, p_decValue);
        }

        public void SetItemSqlDecimal(int p_intRow, string p_strColumn, System.Data.SqlTypes.SqlDecimal p_decValue)
        {
            m_objData.SetItemSqlDecimal(p_intRow, p_strColumn, p_decValue);
        }

        public void SetItemDouble(int p_intRow, string p_strColumn, double p_dblValue)
        {
            m_objData.SetItemDouble(p_intRow, p_strColumn, p_dblValue);
        }

        public void SetItemDateTime(int p_intRow, string p_strColumn, DateTime p_dtmValue)
        {
            m_objData.SetItemDateTime(p_intRow, p_strColumn, p_dtmValue);
        }

        public void SetItemDate(int p_intRow, string p_strColumn, DateTime p_dtmValue)
        {
            m_objData.SetItemDate(p_intRow, p_strColumn, p_dtmValue);
        }

        public string GetItemString(int p_intRow, string p_strColumn)
        {
            return m_objData.GetItemString(p_intRow, p_strColumn);
        }

        public string GetItemString(int p_intRow, short p_shtColumn)
        {
            return m_objData.GetItemString(p_intRow, p_shtColumn);
        }

        public bool IsItemNull(int p_intRow, string p_strColumn)
        {
            return m_objData.IsItemNull(p_intRow, p_strColumn);
        }

        public decimal GetItemDecimal(int p_intRow, string p_strColumn)
        {
            return m_objData.GetItemDecimal(p_intRow, p_strColumn);
        }

        public DateTime GetItemDateTime(int p_intRow, string p_strColumn)
        {
            return m_objData.GetItemDateTime(p_intRow, p_strColumn);
        }
        #endregion

        #region Sort, filter, attributes and state
        public void SetSort(string p_strSort)
        {
            m_objData.SetSort(p_strSort);
        }

        public int Sort()
        {
            return m_objData.Sort();
        }

        public void SetFilter(string p_strFilter)
        {
            m_objData.SetFilter(p_strFilter);
        }

        public int Filter()
        {
            return m_objData.Filter();
        }

        /// <summary>Keeps the attributes; "datawindow.readonly='yes'" makes the grid read-only.</summary>
        public string Modify(string p_strModify)
        {
            return m_objData.Modify(p_strModify);
        }

        /// <summary>As DataStore.Describe; the horizontal scroll position is the grid's.</summary>
        public string Describe(string p_strProperty)
        {
            if ((p_strProperty ?? "").Trim().Equals("datawindow.horizontalscrollposition", StringComparison.OrdinalIgnoreCase))
            {
                return m_dgvRows.HorizontalScrollingOffset.ToString();
            }
            return m_objData.Describe(p_strProperty);
        }

        public DwObject Get_dwObject(string p_strName)
        {
            return m_objData.Get_dwObject(p_strName);
        }

        public int Create(string p_strSyntax)
        {
            return m_objData.Create(p_strSyntax);
        }

        public DataWindowChild GetChild(string p_strName)
        {
            return m_objData.GetChild(p_strName);
        }

        public void CalculateGroups()
        {
            m_objData.CalculateGroups();
        }

        public byte[] GetFullState()
        {
            return m_objData.GetFullState();
        }

        public int SetFullState(byte[] p_bytState)
        {
            return m_objData.SetFullState(p_bytState);
        }

        /// <summary>Stops the grid from following each change until SetRedrawOn.</summary>
        public void SetRedrawOff()
        {
            m_mthOnOwnThread(delegate { m_dgvRows.DataSource = null; });
        }

        public void SetRedrawOn()
        {
            m_mthOnOwnThread(delegate
            {
                if (m_dgvRows.DataSource == null)
                {
                    m_dgvRows.DataSource = m_objData.Table;
                }
            });
        }

        /// <summary>Scrolls the grid one page down.</summary>
        public new int Scroll(ScrollAction p_enmAction)
        {
            if (m_dgvRows.Rows.Count == 0)
            {
                return 0;
            }
            int intFirst = m_dgvRows.FirstDisplayedScrollingRowIndex + Math.Max(1, m_dgvRows.DisplayedRowCount(false));
            m_dgvRows.FirstDisplayedScrollingRowIndex = Math.Min(intFirst, m_dgvRows.Rows.Count - 1);
            return m_dgvRows.FirstDisplayedScrollingRowIndex + 1;
        }
        #endregion

        #region Database, print and files
        public int SetTransaction(Transaction p_objTransaction)
        {
            return m_objData.SetTransaction(p_objTransaction);
        }

        public int SetSqlSelect(string p_strSql)
        {
            return m_objData.SetSqlSelect(p_strSql);
        }

        public string GetSqlSelect()
        {
            return m_objData.GetSqlSelect();
        }

        public int Print()
        {
            return m_objData.Print();
        }

        public int Print(bool p_blnCancelDialog)
        {
            return m_objData.Print(p_blnCancelDialog);
        }

        public int Print(bool p_blnCancelDialog, bool p_blnShowPrintDialog)
        {
            return m_objData.Print(p_blnCancelDialog, p_blnShowPrintDialog);
        }

        /// <summary>Lets the user choose the printer, which PrintProperties then names.</summary>
        public int PrintDialog()
        {
            using (System.Windows.Forms.PrintDialog dlgPrint = new System.Windows.Forms.PrintDialog())
            {
                dlgPrint.PrinterSettings.PrinterName = PrintProperties.PrinterName;
                if (dlgPrint.ShowDialog(this) != DialogResult.OK)
                {
                    return -1;
                }
                PrintProperties.PrinterName = dlgPrint.PrinterSettings.PrinterName;
                PrintProperties.Copies = dlgPrint.PrinterSettings.Copies;
                PrintProperties.Collate = dlgPrint.PrinterSettings.Collate;
                return 1;
            }
        }

        public int PrintDialog(bool p_blnSetupOnly)
        {
            return PrintDialog();
        }

        public int SaveAs()
        {
            return m_objData.SaveAs();
        }

        public int SaveAs(string p_strFileName, FileSaveAsType p_enmType)
        {
            return m_objData.SaveAs(p_strFileName, p_enmType);
        }

        public int SaveAs(string p_strFileName, FileSaveAsType p_enmType, bool p_blnColumnHeadings)
        {
            return m_objData.SaveAs(p_strFileName, p_enmType, p_blnColumnHeadings);
        }

        public int SaveAs(string p_strFileName, FileSaveAsType p_enmType, bool p_blnColumnHeadings, FileSaveAsEncoding p_enmEncoding)
        {
            return m_objData.SaveAs(p_strFileName, p_enmType, p_blnColumnHeadings, p_enmEncoding);
        }
        #endregion

        #region Events
        private void m_objData_ObjectChanged(object sender, EventArgs e)
        {
            m_mthApplyReadOnly();
            if (DataWindowCreated != null && DataWindowObject != "")
            {
                DataWindowCreated(this, new DataWindowCreatedEventArgs());
            }
        }

        /// <summary>
        /// Columns come and go as the code writes items; the grid is bound again so that it shows
        /// them (Mono's grid does not follow a bound table's new columns by itself).
        /// </summary>
        private void m_objColumns_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            if (m_dgvRows.DataSource != null)
            {
                m_dgvRows.DataSource = null;
                m_dgvRows.DataSource = m_objData.Table;
            }
        }

        private void m_mthApplyReadOnly()
        {
            string strReadOnly = m_objData.Describe("datawindow.readonly").Trim();
            m_dgvRows.ReadOnly = strReadOnly.Equals("yes", StringComparison.OrdinalIgnoreCase) || strReadOnly == "1";
        }

        private void m_dgvRows_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (DataWindowKeyDown != null)
            {
                DataWindowKeyDown(this, e);
            }
        }

        private void m_dgvRows_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll && m_dgvRows.HorizontalScrollingOffset != m_intHorizontalOffset)
            {
                m_intHorizontalOffset = m_dgvRows.HorizontalScrollingOffset;
                if (ScrollHorizontal != null)
                {
                    ScrollHorizontal(this, new ScrollHorizontalEventArgs());
                }
            }
        }
        #endregion
    }
}
