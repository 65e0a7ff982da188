// Stand-in for SourceGrid.dll (not served): rows and columns of a grid (size, visibility, tag) and their collections.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SourceGrid
{
    public class RowInfo
    {
        private GridVirtual m_objGrid;
        private int m_intHeight;
        private bool m_blnVisible = true;
        internal RowInfo(GridVirtual grid) { m_objGrid = grid; m_intHeight = grid.DefaultHeight; }
        public GridVirtual Grid { get { return m_objGrid; } }
        public int Index { get { return m_objGrid.RowsBase.IndexOf(this); } }
        public int Height
        {
            get { return m_intHeight; }
            set
            {
                if (value < 0) value = 0;
                if (m_intHeight == value) return;
                m_intHeight = value;
                m_objGrid.RowsBase.OnRowHeightChanged(this);
            }
        }
        public bool Visible { get { return m_blnVisible; } set { m_blnVisible = value; m_objGrid.RowsBase.OnRowHeightChanged(this); } }
        public object Tag { get; set; }
        public int Top { get { return m_objGrid.RowsBase.GetTop(Index); } }
        public int Bottom { get { return Top + (m_blnVisible ? m_intHeight : 0); } }
    }

    public class ColumnInfo
    {
        private GridVirtual m_objGrid;
        private int m_intWidth;
        private bool m_blnVisible = true;
        internal ColumnInfo(GridVirtual grid) { m_objGrid = grid; m_intWidth = grid.DefaultWidth; }
        public GridVirtual Grid { get { return m_objGrid; } }
        public int Index { get { return m_objGrid.ColumnsBase.IndexOf(this); } }
        public int Width
        {
            get { return m_intWidth; }
            set
            {
                if (value < 0) value = 0;
                if (m_intWidth == value) return;
                m_intWidth = value;
                m_objGrid.ColumnsBase.OnColumnWidthChanged(this);
            }
        }
        public bool Visible { get { return m_blnVisible; } set { m_blnVisible = value; m_objGrid.ColumnsBase.OnColumnWidthChanged(this); } }
        public object Tag { get; set; }
        public int Left { get { return m_objGrid.ColumnsBase.GetLeft(Index); } }
        public int Right { get { return Left + (m_blnVisible ? m_intWidth : 0); } }
    }

    /// <summary>A row of a Grid.</summary>
    public class GridRow : RowInfo
    {
        internal GridRow(GridVirtual grid) : base(grid) { }
    }

    /// <summary>A column of a Grid.</summary>
    public class GridColumn : ColumnInfo
    {
        internal GridColumn(GridVirtual grid) : base(grid) { }
    }

    public class RowInfoEventArgs : EventArgs
    {
        public RowInfoEventArgs(RowInfo row) { Row = row; }
        public RowInfo Row;
    }
    public delegate void RowInfoEventHandler(object sender, RowInfoEventArgs e);

    public class ColumnInfoEventArgs : EventArgs
    {
        public ColumnInfoEventArgs(ColumnInfo column) { Column = column; }
        public ColumnInfo Column;
    }
    public delegate void ColumnInfoEventHandler(object sender, ColumnInfoEventArgs e);

    public class IndexRangeEventArgs : EventArgs
    {
        public IndexRangeEventArgs(int startIndex, int count) { StartIndex = startIndex; Count = count; }
        public int StartIndex;
        public int Count;
    }
    public delegate void IndexRangeEventHandler(object sender, IndexRangeEventArgs e);

    /// <summary>The rows of a grid.</summary>
    public class RowsBase : IEnumerable<RowInfo>
    {
        protected GridVirtual m_objGrid;
        protected List<RowInfo> m_lstRows = new List<RowInfo>();
        public event RowInfoEventHandler RowHeightChanged;
        public event IndexRangeEventHandler RowsAdded;
        public event IndexRangeEventHandler RowsRemoved;

        public RowsBase(GridVirtual grid) { m_objGrid = grid; }
        public GridVirtual Grid { get { return m_objGrid; } }
        public int Count { get { return m_lstRows.Count; } }
        public RowInfo this[int index] { get { return m_lstRows[index]; } }
        public int IndexOf(RowInfo row) { return m_lstRows.IndexOf(row); }
        public bool Contains(RowInfo row) { return m_lstRows.Contains(row); }

        protected virtual RowInfo CreateRow() { return new RowInfo(m_objGrid); }

        public void Insert(int index) { InsertRange(index, 1); }
        public void InsertRange(int startIndex, int count)
        {
            if (count <= 0) return;
            for (int i = 0; i < count; i++) m_lstRows.Insert(startIndex + i, CreateRow());
            m_objGrid.OnRowsInserted(startIndex, count);
            if (RowsAdded != null) RowsAdded(this, new IndexRangeEventArgs(startIndex, count));
        }
        public void Add() { Insert(Count); }
        public void Remove(int index) { RemoveRange(index, 1); }
        public void RemoveRange(int startIndex, int count)
        {
            if (count <= 0) return;
            m_objGrid.OnRowsRemoving(startIndex, count);
            m_lstRows.RemoveRange(startIndex, count);
            m_objGrid.OnRowsRemoved(startIndex, count);
            if (RowsRemoved != null) RowsRemoved(this, new IndexRangeEventArgs(startIndex, count));
        }
        public void SetCount(int count)
        {
            if (count > Count) InsertRange(Count, count - Count);
            else if (count < Count) RemoveRange(count, Count - count);
        }

        public int GetHeight(int index) { return m_lstRows[index].Height; }
        public void SetHeight(int index, int height) { m_lstRows[index].Height = height; }
        public int GetTop(int index)
        {
            int top = 0;
            for (int i = 0; i < index && i < m_lstRows.Count; i++) if (m_lstRows[i].Visible) top += m_lstRows[i].Height;
            return top;
        }
        public int GetTotalHeight() { return GetTop(m_lstRows.Count); }
        /// <summary>The row at a y coordinate of the content (-1 when none).</summary>
        public int RowAtPoint(int y)
        {
            int top = 0;
            for (int i = 0; i < m_lstRows.Count; i++)
            {
                if (!m_lstRows[i].Visible) continue;
                top += m_lstRows[i].Height;
                if (y < top) return i;
            }
            return -1;
        }
        /// <summary>Resizes a row so its cells' content fits.</summary>
        public void AutoSizeRow(int row) { m_objGrid.AutoSizeRow(row); }
        public void AutoSize(bool useRowHeight) { for (int i = 0; i < Count; i++) m_objGrid.AutoSizeRow(i); }

        internal void OnRowHeightChanged(RowInfo row)
        {
            m_objGrid.OnLayoutChanged();
            if (RowHeightChanged != null) RowHeightChanged(this, new RowInfoEventArgs(row));
        }

        public IEnumerator<RowInfo> GetEnumerator() { return m_lstRows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_lstRows.GetEnumerator(); }
    }

    /// <summary>The columns of a grid.</summary>
    public class ColumnsBase : IEnumerable<ColumnInfo>
    {
        protected GridVirtual m_objGrid;
        protected List<ColumnInfo> m_lstColumns = new List<ColumnInfo>();
        public event ColumnInfoEventHandler ColumnWidthChanged;
        public event IndexRangeEventHandler ColumnsAdded;
        public event IndexRangeEventHandler ColumnsRemoved;

        public ColumnsBase(GridVirtual grid) { m_objGrid = grid; }
        public GridVirtual Grid { get { return m_objGrid; } }
        public int Count { get { return m_lstColumns.Count; } }
        public ColumnInfo this[int index] { get { return m_lstColumns[index]; } }
        public int IndexOf(ColumnInfo column) { return m_lstColumns.IndexOf(column); }
        public bool Contains(ColumnInfo column) { return m_lstColumns.Contains(column); }

        protected virtual ColumnInfo CreateColumn() { return new ColumnInfo(m_objGrid); }

        public void Insert(int index) { InsertRange(index, 1); }
        public void InsertRange(int startIndex, int count)
        {
            if (count <= 0) return;
            for (int i = 0; i < count; i++) m_lstColumns.Insert(startIndex + i, CreateColumn());
            m_objGrid.OnColumnsInserted(startIndex, count);
            if (ColumnsAdded != null) ColumnsAdded(this, new IndexRangeEventArgs(startIndex, count));
        }
        public void Add() { Insert(Count); }
        public void Remove(int index) { RemoveRange(index, 1); }
        public void RemoveRange(int startIndex, int count)
        {
            if (count <= 0) return;
            m_objGrid.OnColumnsRemoving(startIndex, count);
            m_lstColumns.RemoveRange(startIndex, count);
            m_objGrid.OnColumnsRemoved(startIndex, count);
            if (ColumnsRemoved != null) ColumnsRemoved(this, new IndexRangeEventArgs(startIndex, count));
        }
        public void SetCount(int count)
        {
            if (count > Count) InsertRange(Count, count - Count);
            else if (count < Count) RemoveRange(count, Count - count);
        }

        public int GetWidth(int index) { return m_lstColumns[index].Width; }
        public void SetWidth(int index, int width) { m_lstColumns[index].Width = width; }
        public int GetLeft(int index)
        {
            int left = 0;
            for (int i = 0; i < index && i < m_lstColumns.Count; i++) if (m_lstColumns[i].Visible) left += m_lstColumns[i].Width;
            return left;
        }
        public int GetTotalWidth() { return GetLeft(m_lstColumns.Count); }
        public int ColumnAtPoint(int x)
        {
            int left = 0;
            for (int i = 0; i < m_lstColumns.Count; i++)
            {
                if (!m_lstColumns[i].Visible) continue;
                left += m_lstColumns[i].Width;
                if (x < left) return i;
            }
            return -1;
        }
        public void AutoSizeColumn(int column) { m_objGrid.AutoSizeColumn(column); }
        public void AutoSize(bool useColumnWidth) { for (int i = 0; i < Count; i++) m_objGrid.AutoSizeColumn(i); }

        internal void OnColumnWidthChanged(ColumnInfo column)
        {
            m_objGrid.OnLayoutChanged();
            if (ColumnWidthChanged != null) ColumnWidthChanged(this, new ColumnInfoEventArgs(column));
        }

        public IEnumerator<ColumnInfo> GetEnumerator() { return m_lstColumns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_lstColumns.GetEnumerator(); }
    }

    /// <summary>The rows of a Grid (each a GridRow).</summary>
    public class GridRows : RowsBase
    {
        public GridRows(Grid grid) : base(grid) { }
        protected override RowInfo CreateRow() { return new GridRow(m_objGrid); }
        public new GridRow this[int index] { get { return (GridRow)m_lstRows[index]; } }
    }

    /// <summary>The columns of a Grid (each a GridColumn).</summary>
    public class GridColumns : ColumnsBase
    {
        public GridColumns(Grid grid) : base(grid) { }
        protected override ColumnInfo CreateColumn() { return new GridColumn(m_objGrid); }
        public new GridColumn this[int index] { get { return (GridColumn)m_lstColumns[index]; } }
    }
}
