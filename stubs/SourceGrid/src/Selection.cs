// Stand-in for SourceGrid.dll (not served): the selection of a grid (focused cell and selected ranges).
using System;
using System.Drawing;

namespace SourceGrid.Selection
{
    public class SelectionBase
    {
        private GridVirtual m_objGrid;
        private RangeRegion m_objRegion = new RangeRegion();
        private Position m_posActive = Position.Empty;
        private Position m_posAnchor = Position.Empty;

        public event RangeRegionChangedEventHandler SelectionChanged;
        public event EventHandler FocusRowEntered;
        public event EventHandler FocusRowLeaving;

        public bool EnableMultiSelection = true;
        public Color BackColor = Color.FromArgb(80, SystemColors.Highlight);
        public Color FocusBackColor = Color.FromArgb(60, SystemColors.Highlight);
        public Color BorderColor = SystemColors.Highlight;

        public SelectionBase(GridVirtual grid) { m_objGrid = grid; }

        public GridVirtual Grid { get { return m_objGrid; } }
        /// <summary>The focused cell (Position.Empty when none).</summary>
        public Position ActivePosition { get { return m_posActive; } }
        public Position FocusPosition { get { return m_posActive; } }

        public RangeRegion GetSelectionRegion() { return m_objRegion; }
        public bool IsEmpty() { return m_objRegion.IsEmpty(); }
        public bool IsSelectedCell(Position p) { return m_objRegion.Contains(p); }
        public bool IsSelectedRow(int row) { return m_objRegion.IntersectsWith(new Range(row, 0, row, Math.Max(0, m_objGrid.ColumnsBase.Count - 1))); }

        /// <summary>Moves the focus to a cell (selecting it); false when the position is outside the grid.</summary>
        public bool Focus(Position pos, bool resetSelection)
        {
            if (pos.IsEmpty()) { m_mthSetActive(Position.Empty); if (resetSelection) ResetSelection(false); return true; }
            if (pos.Row < 0 || pos.Column < 0 || pos.Row >= m_objGrid.RowsBase.Count || pos.Column >= m_objGrid.ColumnsBase.Count) return false;
            m_objGrid.EndEdit(false);
            Range cellRange = m_objGrid.PositionToCellRange(pos);
            Position start = cellRange.Start;
            m_mthSetActive(start);
            m_posAnchor = start;
            Range sel = m_mthExpand(cellRange);
            if (resetSelection || !EnableMultiSelection) m_mthReplace(sel); else m_mthAdd(sel);
            return true;
        }
        public bool Focus(Position pos) { return Focus(pos, true); }

        public void FocusRow(int row) { Focus(new Position(row, Math.Max(0, m_posActive.IsEmpty() ? 0 : m_posActive.Column)), true); }
        public void FocusColumn(int column) { Focus(new Position(Math.Max(0, m_posActive.IsEmpty() ? 0 : m_posActive.Row), column), true); }
        public void FocusFirstCell(bool resetSelection) { Focus(new Position(0, 0), resetSelection); }

        public void SelectCell(Position pos, bool select) { SelectRange(new Range(pos), select); }
        public void SelectRow(int row, bool select) { SelectRange(new Range(row, 0, row, Math.Max(0, m_objGrid.ColumnsBase.Count - 1)), select); }
        public void SelectColumn(int column, bool select) { SelectRange(new Range(0, column, Math.Max(0, m_objGrid.RowsBase.Count - 1), column), select); }
        public void SelectRange(Range range, bool select)
        {
            if (range.IsEmpty()) return;
            if (select)
            {
                if (!EnableMultiSelection) m_mthReplace(m_mthExpand(range)); else m_mthAdd(m_mthExpand(range));
            }
            else
            {
                RangeRegion removed = new RangeRegion();
                RangeRegion kept = new RangeRegion();
                foreach (Range r in m_objRegion) { if (range.Contains(r)) removed.Add(r); else kept.Add(r); }
                m_objRegion = kept;
                m_mthChanged(new RangeRegion(), removed);
            }
        }
        /// <summary>Extends the selection from the focused cell to pos (shift-click / drag).</summary>
        public void ExtendTo(Position pos)
        {
            if (m_posAnchor.IsEmpty()) { Focus(pos, true); return; }
            Range r = new Range(m_posAnchor, pos);
            r = m_mthExpandSpans(r);
            m_mthReplace(m_mthExpand(r));
        }
        public void ResetSelection(bool mantainFocus)
        {
            RangeRegion removed = m_objRegion;
            m_objRegion = new RangeRegion();
            if (!mantainFocus) m_mthSetActive(Position.Empty);
            else if (!m_posActive.IsEmpty()) m_objRegion.Add(m_objGrid.PositionToCellRange(m_posActive));
            m_mthChanged(m_objRegion, removed);
        }

        private Range m_mthExpand(Range r)
        {
            if (m_objGrid.SelectionMode == GridSelectionMode.Row) return new Range(r.Start.Row, 0, r.End.Row, Math.Max(0, m_objGrid.ColumnsBase.Count - 1));
            if (m_objGrid.SelectionMode == GridSelectionMode.Column) return new Range(0, r.Start.Column, Math.Max(0, m_objGrid.RowsBase.Count - 1), r.End.Column);
            return r;
        }
        private Range m_mthExpandSpans(Range r)
        {
            bool changed = true;
            while (changed)
            {
                changed = false;
                foreach (Position p in r.GetCellsPositions())
                {
                    Range c = m_objGrid.PositionToCellRange(p);
                    if (!r.Contains(c)) { r = Range.Union(r, c); changed = true; break; }
                }
            }
            return r;
        }
        private void m_mthReplace(Range r)
        {
            RangeRegion removed = m_objRegion;
            m_objRegion = new RangeRegion(r);
            m_mthChanged(m_objRegion, removed);
        }
        private void m_mthAdd(Range r)
        {
            m_objRegion.Add(r);
            m_mthChanged(new RangeRegion(r), new RangeRegion());
        }
        private void m_mthSetActive(Position p)
        {
            if (p == m_posActive) return;
            Position old = m_posActive;
            if (!old.IsEmpty())
            {
                if (FocusRowLeaving != null && (p.IsEmpty() || p.Row != old.Row)) FocusRowLeaving(this, EventArgs.Empty);
                m_objGrid.OnCellFocusLeft(old);
            }
            m_posActive = p;
            if (!p.IsEmpty())
            {
                m_objGrid.OnCellFocusEntered(p);
                if (FocusRowEntered != null && (old.IsEmpty() || p.Row != old.Row)) FocusRowEntered(this, EventArgs.Empty);
            }
        }
        private void m_mthChanged(RangeRegion added, RangeRegion removed)
        {
            m_objGrid.Invalidate();
            if (SelectionChanged != null) SelectionChanged(this, new RangeRegionChangedEventArgs(added, removed));
        }

        /// <summary>Keeps positions valid after rows or columns are inserted or removed.</summary>
        internal void m_mthClear()
        {
            m_objRegion = new RangeRegion();
            m_posActive = Position.Empty;
            m_posAnchor = Position.Empty;
        }
    }
}
