// Stand-in for SourceGrid.dll (not served): the context (grid, position, cell) that views, editors and controllers get.
using System;

namespace SourceGrid
{
    /// <summary>A cell at a position of a grid.</summary>
    public struct CellContext
    {
        private GridVirtual m_objGrid;
        private Position m_posPosition;
        private Cells.ICellVirtual m_objCell;

        public CellContext(GridVirtual grid, Position position, Cells.ICellVirtual cell)
        {
            m_objGrid = grid; m_posPosition = position; m_objCell = cell;
        }
        public CellContext(GridVirtual grid, Position position)
            : this(grid, position, grid == null ? null : grid.GetCell(position))
        {
        }

        public GridVirtual Grid { get { return m_objGrid; } }
        public Position Position { get { return m_posPosition; } }
        public Cells.ICellVirtual Cell { get { return m_objCell; } }

        /// <summary>The range the cell covers (more than one position when merged).</summary>
        public Range CellRange { get { return m_objGrid == null ? new Range(m_posPosition) : m_objGrid.PositionToCellRange(m_posPosition); } }

        public object Value
        {
            get { return m_objCell == null || m_objCell.Model.ValueModel == null ? null : m_objCell.Model.ValueModel.GetValue(this); }
            set { if (m_objCell != null && m_objCell.Model.ValueModel != null) m_objCell.Model.ValueModel.SetValue(this, value); }
        }

        public string DisplayText { get { return m_objCell == null ? null : m_objCell.GetDisplayText(this); } }

        public bool IsEditing() { return m_objGrid != null && m_objGrid.IsEditingCell(m_posPosition); }
        public bool StartEdit() { return m_objGrid != null && m_objGrid.StartEdit(this); }
        public bool EndEdit(bool cancel) { return m_objGrid == null || m_objGrid.EndEdit(cancel); }
    }
}
