// Stand-in for SourceGrid.dll (not served): the grid that holds one cell object per position; a cell may span
// several rows and columns.
using System;
using System.Collections.Generic;

namespace SourceGrid
{
    public class Grid : GridVirtual
    {
        private List<List<Cells.ICell>> m_lstCells = new List<List<Cells.ICell>>();
        private List<Cells.ICell> m_lstSpanned = new List<Cells.ICell>();

        public Grid() { }

        protected override RowsBase CreateRowsObject() { return new GridRows(this); }
        protected override ColumnsBase CreateColumnsObject() { return new GridColumns(this); }

        public new GridRows Rows { get { return (GridRows)RowsBase; } }
        public new GridColumns Columns { get { return (GridColumns)ColumnsBase; } }

        /// <summary>Sets the number of rows and columns.</summary>
        public void Redim(int rowsCount, int columnsCount)
        {
            RowsCount = rowsCount;
            ColumnsCount = columnsCount;
        }

        /// <summary>The cell at a position: the cell stored there, or the merged cell covering it.</summary>
        public Cells.ICell this[int row, int column]
        {
            get { return GetCell(row, column) as Cells.ICell; }
            set { SetCell(row, column, value); }
        }
        public Cells.ICell this[Position position]
        {
            get { return this[position.Row, position.Column]; }
            set { SetCell(position.Row, position.Column, value); }
        }

        public override Cells.ICellVirtual GetCell(int row, int column)
        {
            if (row < 0 || column < 0 || row >= m_lstCells.Count || column >= ColumnsCount) return null;
            Position p = new Position(row, column);
            for (int i = m_lstSpanned.Count - 1; i >= 0; i--)
                if (m_lstSpanned[i].Range.Contains(p)) return m_lstSpanned[i];
            return m_lstCells[row][column];
        }

        public override Range PositionToCellRange(Position position)
        {
            Cells.ICell cell = GetCell(position.Row, position.Column) as Cells.ICell;
            if (cell == null || cell.Grid != this) return new Range(position);
            return cell.Range;
        }

        /// <summary>Puts a cell at a position (null clears it).</summary>
        public void SetCell(int row, int column, Cells.ICell cell)
        {
            if (row < 0 || column < 0 || row >= RowsCount || column >= ColumnsCount)
                throw new ArgumentOutOfRangeException("row/column", "Position " + row + ";" + column + " is outside the grid.");
            Cells.ICell old = m_lstCells[row][column];
            if (old != null)
            {
                if (IsEditingCell(new Position(row, column))) EndEdit(true);
                m_lstSpanned.Remove(old);
                old.UnBindToGrid();
            }
            m_lstCells[row][column] = cell;
            if (cell != null)
            {
                if (cell.Grid != null && cell.Grid != this) ((Grid)cell.Grid).m_mthDetach(cell);
                else if (cell.Grid == this) m_mthDetach(cell);
                m_lstCells[row][column] = cell;
                cell.BindToGrid(this, new Position(row, column));
                if (cell.RowSpan > 1 || cell.ColumnSpan > 1) m_lstSpanned.Add(cell);
            }
            InvalidateRange(cell != null ? cell.Range : new Range(row, column, row, column));
        }

        private void m_mthDetach(Cells.ICell cell)
        {
            Range r = cell.Range;
            if (!r.IsEmpty() && r.Start.Row < m_lstCells.Count && r.Start.Column < ColumnsCount && m_lstCells[r.Start.Row][r.Start.Column] == cell)
                m_lstCells[r.Start.Row][r.Start.Column] = null;
            m_lstSpanned.Remove(cell);
            cell.UnBindToGrid();
        }

        internal void OnCellSpanChanged(Cells.Cell cell)
        {
            m_lstSpanned.Remove(cell);
            if (cell.RowSpan > 1 || cell.ColumnSpan > 1) m_lstSpanned.Add(cell);
            Invalidate();
        }

        protected internal override void OnRowsInserted(int startIndex, int count)
        {
            for (int i = 0; i < count; i++)
            {
                List<Cells.ICell> row = new List<Cells.ICell>();
                for (int c = 0; c < ColumnsCount; c++) row.Add(null);
                m_lstCells.Insert(startIndex + i, row);
            }
            m_mthRenumber();
            base.OnRowsInserted(startIndex, count);
        }

        protected internal override void OnRowsRemoving(int startIndex, int count)
        {
            base.OnRowsRemoving(startIndex, count);
            for (int r = startIndex; r < startIndex + count && r < m_lstCells.Count; r++)
                foreach (Cells.ICell cell in m_lstCells[r])
                    if (cell != null) { m_lstSpanned.Remove(cell); cell.UnBindToGrid(); }
            m_lstCells.RemoveRange(startIndex, Math.Min(count, m_lstCells.Count - startIndex));
        }

        protected internal override void OnRowsRemoved(int startIndex, int count)
        {
            m_mthRenumber();
            base.OnRowsRemoved(startIndex, count);
        }

        protected internal override void OnColumnsInserted(int startIndex, int count)
        {
            foreach (List<Cells.ICell> row in m_lstCells)
                for (int i = 0; i < count; i++) row.Insert(startIndex + i, null);
            m_mthRenumber();
            base.OnColumnsInserted(startIndex, count);
        }

        protected internal override void OnColumnsRemoving(int startIndex, int count)
        {
            base.OnColumnsRemoving(startIndex, count);
            foreach (List<Cells.ICell> row in m_lstCells)
            {
                for (int c = startIndex; c < startIndex + count && c < row.Count; c++)
                    if (row[c] != null) { m_lstSpanned.Remove(row[c]); row[c].UnBindToGrid(); }
                row.RemoveRange(startIndex, Math.Min(count, row.Count - startIndex));
            }
        }

        protected internal override void OnColumnsRemoved(int startIndex, int count)
        {
            m_mthRenumber();
            base.OnColumnsRemoved(startIndex, count);
        }

        /// <summary>Tells every cell its position again after rows or columns moved.</summary>
        private void m_mthRenumber()
        {
            for (int r = 0; r < m_lstCells.Count; r++)
                for (int c = 0; c < m_lstCells[r].Count; c++)
                {
                    Cells.Cell cell = m_lstCells[r][c] as Cells.Cell;
                    if (cell != null) cell.m_mthMove(new Position(r, c));
                    else if (m_lstCells[r][c] != null) m_lstCells[r][c].BindToGrid(this, new Position(r, c));
                }
        }
    }
}
