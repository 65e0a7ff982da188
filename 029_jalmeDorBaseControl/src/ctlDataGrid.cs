using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 单元格鼠标单击事件参数
    /// </summary>
    public class clsDGTextMouseClickEventArgs : EventArgs
    {
        public int m_intRowNumber;
        public int m_intColNumber;

        public clsDGTextMouseClickEventArgs(int p_intRowNumber, int p_intColNumber)
        {
            m_intRowNumber = p_intRowNumber;
            m_intColNumber = p_intColNumber;
        }
    }

    public delegate void clsDGTextMouseClickEventHandler(object sender, clsDGTextMouseClickEventArgs e);

    /// <summary>
    /// 数据表格: 列由Columns(clsColumnInfo)定义, 数据存于内部的DataTable, 按[行, 列]读写
    /// The grid itself is a clsDataGrid with one clsDataGridTextBoxColumn per column.
    /// </summary>
    public class ctlDataGrid : UserControl, ISupportInitialize
    {
        private clsDataGrid m_dtgMain;
        private DataGridTableStyle m_objTableStyle;
        private DataTable m_dtbData;
        private ctlDataGridColumnCollection m_objColumns;
        private bool m_blnInitializing = false;
        private bool m_blnFullRowSelect = false;
        private bool m_blnMultiSelect = true;
        private bool m_blnAutoAppendRow = false;
        private bool m_blnAllowAddNew = true;
        private bool m_blnAllowDelete = true;
        private int m_intLeaveFromRowNumber = -1;

        internal SolidBrush m_bruSelectedRowBack = new SolidBrush(SystemColors.Highlight);
        internal SolidBrush m_bruSelectedRowFore = new SolidBrush(SystemColors.HighlightText);

        public event EventHandler m_evtCurrentCellChanged;
        public event clsDGTextMouseClickEventHandler m_evtClickCell;
        public event clsDGTextMouseClickEventHandler m_evtDoubleClickCell;

        public ctlDataGrid()
        {
            m_objColumns = new ctlDataGridColumnCollection(this);
            m_dtbData = new DataTable("ctlDataGrid");

            m_dtgMain = new clsDataGrid();
            m_dtgMain.Dock = DockStyle.Fill;
            m_dtgMain.CaptionVisible = false;
            m_objTableStyle = new DataGridTableStyle();
            m_objTableStyle.MappingName = m_dtbData.TableName;
            m_dtgMain.TableStyles.Add(m_objTableStyle);
            m_dtgMain.CurrentCellChanged += new EventHandler(m_dtgMain_CurrentCellChanged);
            m_dtgMain.MouseDown += new MouseEventHandler(m_dtgMain_MouseDown);
            m_dtgMain.DoubleClick += new EventHandler(m_dtgMain_DoubleClick);
            m_dtgMain.m_evtKeyDown += new KeyEventHandler(m_dtgMain_m_evtKeyDown);
            this.Controls.Add(m_dtgMain);

            m_mthBindData();
        }

        #region 属性
        /// <summary>
        /// 列定义
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ctlDataGridColumnCollection Columns
        {
            get { return m_objColumns; }
        }

        /// <summary>
        /// 行数
        /// </summary>
        [Browsable(false)]
        public int RowCount
        {
            get { return m_dtbData.Rows.Count; }
        }

        /// <summary>
        /// 单元格的值, 行列从0开始; 设置null为空值
        /// </summary>
        public object this[int p_intRow, int p_intCol]
        {
            get { return m_dtbData.Rows[p_intRow][p_intCol]; }
            set { m_dtbData.Rows[p_intRow][p_intCol] = value ?? DBNull.Value; }
        }

        /// <summary>
        /// 单元格的值, 按列名 (ColumnName)
        /// </summary>
        public object this[int p_intRow, string p_strColName]
        {
            get { return m_dtbData.Rows[p_intRow][p_strColName]; }
            set { m_dtbData.Rows[p_intRow][p_strColName] = value ?? DBNull.Value; }
        }

        [Browsable(false)]
        public DataGridCell CurrentCell
        {
            get { return m_dtgMain.CurrentCell; }
            set { m_dtgMain.CurrentCell = value; }
        }

        public bool AllowAddNew
        {
            get { return m_blnAllowAddNew; }
            set
            {
                m_blnAllowAddNew = value;
                m_dtbData.DefaultView.AllowNew = value && !m_dtgMain.ReadOnly;
            }
        }

        public bool AllowDelete
        {
            get { return m_blnAllowDelete; }
            set
            {
                m_blnAllowDelete = value;
                m_dtbData.DefaultView.AllowDelete = value;
            }
        }

        /// <summary>
        /// 在最后一行按回车时自动追加一行
        /// </summary>
        public bool AutoAppendRow
        {
            get { return m_blnAutoAppendRow; }
            set { m_blnAutoAppendRow = value; }
        }

        public Color BackgroundColor
        {
            get { return m_dtgMain.BackgroundColor; }
            set { m_dtgMain.BackgroundColor = value; }
        }

        public string CaptionText
        {
            get { return m_dtgMain.CaptionText; }
            set { m_dtgMain.CaptionText = value; }
        }

        public bool CaptionVisible
        {
            get { return m_dtgMain.CaptionVisible; }
            set { m_dtgMain.CaptionVisible = value; }
        }

        public bool ColumnHeadersVisible
        {
            get { return m_objTableStyle.ColumnHeadersVisible; }
            set { m_objTableStyle.ColumnHeadersVisible = value; }
        }

        public bool RowHeadersVisible
        {
            get { return m_objTableStyle.RowHeadersVisible; }
            set
            {
                m_objTableStyle.RowHeadersVisible = value;
                m_dtgMain.RowHeadersVisible = value;
            }
        }

        public int RowHeaderWidth
        {
            get { return m_objTableStyle.RowHeaderWidth; }
            set { m_objTableStyle.RowHeaderWidth = value; }
        }

        /// <summary>
        /// 单击单元格时选中整行
        /// </summary>
        public bool FullRowSelect
        {
            get { return m_blnFullRowSelect; }
            set { m_blnFullRowSelect = value; }
        }

        /// <summary>
        /// false时选中一行会取消其他行的选中
        /// </summary>
        public bool MultiSelect
        {
            get { return m_blnMultiSelect; }
            set { m_blnMultiSelect = value; }
        }

        public bool ReadOnly
        {
            get { return m_dtgMain.ReadOnly; }
            set
            {
                m_dtgMain.ReadOnly = value;
                // A read-only grid has no new row: Mono's DataGrid edits the current cell when it gets the focus, and an
                // empty read-only grid whose table still allows a new row has no row to edit (IndexOutOfRange).
                m_dtbData.DefaultView.AllowNew = m_blnAllowAddNew && !value;
            }
        }

        /// <summary>
        /// 是否允许手写板输入(Ctrl+V粘贴)
        /// </summary>
        public bool HandWriterEnabled
        {
            get { return m_dtgMain.HandWriterEnabled; }
            set { m_dtgMain.HandWriterEnabled = value; }
        }

        public Color SelectedRowBackColor
        {
            get { return m_bruSelectedRowBack.Color; }
            set
            {
                m_bruSelectedRowBack.Color = value;
                m_dtgMain.Invalidate();
            }
        }

        public Color SelectedRowForeColor
        {
            get { return m_bruSelectedRowFore.Color; }
            set
            {
                m_bruSelectedRowFore.Color = value;
                m_dtgMain.Invalidate();
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 用p_dtbSource的数据替换表格的行: 按列名取值, 没有的列为空
        /// </summary>
        public void m_mthSetDataTable(DataTable p_dtbSource)
        {
            m_dtgMain.m_mthCancelEditing();
            // Unbound while loading and bound again after: Mono's DataGrid does not lay out rows that a bound table gains.
            m_dtgMain.DataSource = null;
            m_dtbData.BeginLoadData();
            m_dtbData.Rows.Clear();
            if (p_dtbSource != null)
            {
                foreach (DataRow drSource in p_dtbSource.Rows)
                {
                    DataRow dr = m_dtbData.NewRow();
                    foreach (DataColumn dc in m_dtbData.Columns)
                    {
                        if (p_dtbSource.Columns.Contains(dc.ColumnName))
                        {
                            dr[dc] = drSource[dc.ColumnName];
                        }
                    }
                    m_dtbData.Rows.Add(dr);
                }
            }
            m_dtbData.EndLoadData();
            m_mthBindData();
        }

        /// <summary>
        /// 追加一空行
        /// </summary>
        public void m_mthAppendRow()
        {
            m_dtbData.Rows.Add(m_dtbData.NewRow());
        }

        /// <summary>
        /// 删除所有行
        /// </summary>
        public void m_mthDeleteAllRow()
        {
            m_dtgMain.m_mthCancelEditing();
            m_dtbData.Rows.Clear();
        }

        /// <summary>
        /// 选中或取消选中一行; 不允许多选时选中会先取消其他行
        /// </summary>
        public void m_mthSelectRow(int p_intRow, bool p_blnSelected)
        {
            if (p_intRow < 0 || p_intRow >= m_dtbData.Rows.Count)
                return;
            if (p_blnSelected)
            {
                if (!m_blnMultiSelect) m_mthUnSelectAll();
                m_dtgMain.Select(p_intRow);
            }
            else
            {
                m_dtgMain.UnSelect(p_intRow);
            }
        }

        /// <summary>
        /// 只选中一行, 并设为当前行
        /// </summary>
        public void m_mthSelectARow(int p_intRow)
        {
            if (p_intRow < 0 || p_intRow >= m_dtbData.Rows.Count)
                return;
            m_mthUnSelectAll();
            m_dtgMain.CurrentCell = new DataGridCell(p_intRow, m_dtgMain.CurrentCell.ColumnNumber);
            m_dtgMain.Select(p_intRow);
        }

        private void m_mthUnSelectAll()
        {
            for (int i = 0; i < m_dtbData.Rows.Count; i++)
            {
                if (m_dtgMain.IsSelected(i)) m_dtgMain.UnSelect(i);
            }
        }

        internal bool m_blnRowIsSelected(int p_intRow)
        {
            return m_dtgMain.IsSelected(p_intRow);
        }

        /// <summary>
        /// 记录编辑框离开时所在的行
        /// </summary>
        internal void m_mthSetLeaveFromRowNumber(int p_intRow)
        {
            m_intLeaveFromRowNumber = p_intRow;
        }

        /// <summary>
        /// 按Columns重建数据列和显示列
        /// </summary>
        internal void m_mthRebuildColumns()
        {
            if (m_blnInitializing)
                return;
            m_dtgMain.m_mthCancelEditing();
            m_dtgMain.DataSource = null;
            m_objTableStyle.GridColumnStyles.Clear();
            m_dtbData.Rows.Clear();
            m_dtbData.Columns.Clear();
            foreach (clsColumnInfo objInfo in m_objColumns)
            {
                string strName = string.IsNullOrEmpty(objInfo.ColumnName) ? "Column" + m_dtbData.Columns.Count.ToString() : objInfo.ColumnName;
                m_dtbData.Columns.Add(strName, typeof(string));

                clsDataGridTextBoxColumn objColumn = new clsDataGridTextBoxColumn();
                objColumn.MappingName = strName;
                objColumn.HeaderText = objInfo.HeadText;
                objColumn.Width = objInfo.ColumnWidth;
                objColumn.Alignment = objInfo.Alignment;
                objColumn.ReadOnly = objInfo.ReadOnly;
                objColumn.NullText = string.Empty;
                objColumn.m_objColumnInfo = objInfo;
                objColumn.m_objDataGrid = this;
                objColumn.m_intIndex = m_objTableStyle.GridColumnStyles.Count;
                objColumn.m_blnEnabled = objInfo.Enabled;
                objColumn.TextBox.DoubleClick += new EventHandler(m_dtgMain_DoubleClick);
                m_objTableStyle.GridColumnStyles.Add(objColumn);
            }
            m_mthBindData();
        }

        private void m_mthBindData()
        {
            m_dtbData.DefaultView.AllowNew = m_blnAllowAddNew && !m_dtgMain.ReadOnly;
            m_dtbData.DefaultView.AllowDelete = m_blnAllowDelete;
            m_dtgMain.DataSource = m_dtbData;
        }

        public void BeginInit()
        {
            m_blnInitializing = true;
        }

        public void EndInit()
        {
            m_blnInitializing = false;
            m_mthRebuildColumns();
        }
        #endregion

        #region 事件处理
        private void m_dtgMain_CurrentCellChanged(object sender, EventArgs e)
        {
            if (m_blnFullRowSelect)
            {
                m_mthSelectRow(m_dtgMain.CurrentCell.RowNumber, true);
            }
            if (m_evtCurrentCellChanged != null) m_evtCurrentCellChanged(this, e);
        }

        private void m_dtgMain_MouseDown(object sender, MouseEventArgs e)
        {
            DataGrid.HitTestInfo objHit = m_dtgMain.HitTest(e.X, e.Y);
            if (objHit.Type == DataGrid.HitTestType.Cell && m_evtClickCell != null)
            {
                m_evtClickCell(this, new clsDGTextMouseClickEventArgs(objHit.Row, objHit.Column));
            }
        }

        private void m_dtgMain_DoubleClick(object sender, EventArgs e)
        {
            if (m_evtDoubleClickCell == null)
                return;
            Point pt = m_dtgMain.PointToClient(MousePosition);
            DataGrid.HitTestInfo objHit = m_dtgMain.HitTest(pt);
            if (objHit.Type == DataGrid.HitTestType.Cell)
            {
                m_evtDoubleClickCell(this, new clsDGTextMouseClickEventArgs(objHit.Row, objHit.Column));
            }
        }

        private void m_dtgMain_m_evtKeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the last row appends a new empty row when AutoAppendRow is on.
            if (m_blnAutoAppendRow && e.KeyCode == Keys.Enter && m_dtgMain.CurrentCell.RowNumber >= m_dtbData.Rows.Count - 1)
            {
                int intCol = m_dtgMain.CurrentCell.ColumnNumber;
                m_mthAppendRow();
                m_dtgMain.CurrentCell = new DataGridCell(m_dtbData.Rows.Count - 1, intCol);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_bruSelectedRowBack.Dispose();
                m_bruSelectedRowFore.Dispose();
                m_dtbData.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// ctlDataGrid的列定义集合: 改变后重建表格的列
    /// </summary>
    public class ctlDataGridColumnCollection : Collection<clsColumnInfo>
    {
        private ctlDataGrid m_objGrid;

        internal ctlDataGridColumnCollection(ctlDataGrid p_objGrid)
        {
            m_objGrid = p_objGrid;
        }

        protected override void InsertItem(int index, clsColumnInfo item)
        {
            base.InsertItem(index, item);
            m_objGrid.m_mthRebuildColumns();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            m_objGrid.m_mthRebuildColumns();
        }

        protected override void SetItem(int index, clsColumnInfo item)
        {
            base.SetItem(index, item);
            m_objGrid.m_mthRebuildColumns();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            m_objGrid.m_mthRebuildColumns();
        }
    }
}
