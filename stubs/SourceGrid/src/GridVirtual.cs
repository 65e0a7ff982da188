// Stand-in for SourceGrid.dll (not served): the grid control. It lays out rows and columns, paints each cell with
// its view, keeps the selection, calls the cells' controllers for mouse and key events, edits a cell with its
// editor's control and lets the user resize rows and columns. Own code written from the callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;

namespace SourceGrid
{
    public abstract class GridVirtual : UserControl
    {
        /// <summary>Called for each cell drawn, so that the owner can draw more at the same time.</summary>
        public delegate void DrawCellAtSameTime(object sender, CellContext cellContext, GraphicsCache graphics, RectangleF drawRectangle);
        public event DrawCellAtSameTime drawCellAtSameTime;

        private RowsBase m_objRows;
        private ColumnsBase m_objColumns;
        private Selection.SelectionBase m_objSelection;
        private int m_intDefaultHeight = 20;
        private int m_intDefaultWidth = 50;
        private GridSelectionMode m_enmSelectionMode = GridSelectionMode.Cell;
        private bool m_blnLayoutSuspended;

        // editing
        private Cells.Editors.EditorControlBase m_objEditor;
        private CellContext m_ctxEditing;
        private bool m_blnEnding;

        // mouse
        private Position m_posMouseCell = Position.Empty;
        private Position m_posMouseDown = Position.Empty;
        private bool m_blnResizing;
        private bool m_blnResizeColumn;
        private int m_intResizeIndex;
        private int m_intResizeStart;
        private int m_intResizeOrigSize;
        private int m_intResizeMin;

        protected GridVirtual()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            AutoScroll = true;
            m_objRows = CreateRowsObject();
            m_objColumns = CreateColumnsObject();
            m_objSelection = new Selection.SelectionBase(this);
        }

        protected virtual RowsBase CreateRowsObject() { return new RowsBase(this); }
        protected virtual ColumnsBase CreateColumnsObject() { return new ColumnsBase(this); }

        #region properties
        public RowsBase RowsBase { get { return m_objRows; } }
        public ColumnsBase ColumnsBase { get { return m_objColumns; } }
        public RowsBase Rows { get { return m_objRows; } }
        public ColumnsBase Columns { get { return m_objColumns; } }
        public Selection.SelectionBase Selection { get { return m_objSelection; } }

        [DefaultValue(20)]
        public int DefaultHeight { get { return m_intDefaultHeight; } set { m_intDefaultHeight = value; } }
        [DefaultValue(50)]
        public int DefaultWidth { get { return m_intDefaultWidth; } set { m_intDefaultWidth = value; } }

        public int RowsCount { get { return m_objRows.Count; } set { m_objRows.SetCount(value); } }
        public int ColumnsCount { get { return m_objColumns.Count; } set { m_objColumns.SetCount(value); } }
        public int FixedRows { get; set; }
        /// <summary>The fixed rows that exist (no more than the rows there are).</summary>
        public int ActualFixedRows { get { return Math.Min(FixedRows, RowsCount); } }
        public int FixedColumns { get; set; }

        public GridSelectionMode SelectionMode
        {
            get { return m_enmSelectionMode; }
            set { m_enmSelectionMode = value; }
        }

        public bool EnableSort { get; set; }
        public CellOptimizeMode OptimizeMode { get; set; }
        public ClipboardMode ClipboardMode { get; set; }
        public string ToolTipText { get; set; }
        public bool AutoStretchColumnsToFitWidth { get; set; }
        public bool AutoStretchRowsToFitHeight { get; set; }
        public bool ResizeInProgress { get { return m_blnResizing; } }

        // print settings kept with the grid
        public string PageTitleText { get; set; }
        public Font PageTitleFont { get; set; }
        public string PageHeaderText { get; set; }
        public Font PageHeaderFont { get; set; }
        public string PageFooterText { get; set; }
        public Font PageFooterFont { get; set; }
        public bool RepeatFixedRows { get; set; }
        public bool RepeatFixedColumns { get; set; }
        #endregion

        #region cells
        public virtual Cells.ICellVirtual GetCell(int row, int column) { return null; }
        public Cells.ICellVirtual GetCell(Position position) { return position.IsEmpty() ? null : GetCell(position.Row, position.Column); }

        /// <summary>The range the cell at a position covers (the position itself when the cell is not merged).</summary>
        public virtual Range PositionToCellRange(Position position) { return new Range(position); }

        /// <summary>The distinct cells of a row, left to right.</summary>
        public Cells.ICellVirtual[] GetCellsAtRow(int row)
        {
            List<Cells.ICellVirtual> list = new List<Cells.ICellVirtual>();
            for (int c = 0; c < m_objColumns.Count; c++)
            {
                Cells.ICellVirtual cell = GetCell(row, c);
                if (cell != null && !list.Contains(cell)) list.Add(cell);
            }
            return list.ToArray();
        }

        /// <summary>The distinct cells of a column, top to bottom.</summary>
        public Cells.ICellVirtual[] GetCellsAtColumn(int column)
        {
            List<Cells.ICellVirtual> list = new List<Cells.ICellVirtual>();
            for (int r = 0; r < m_objRows.Count; r++)
            {
                Cells.ICellVirtual cell = GetCell(r, column);
                if (cell != null && !list.Contains(cell)) list.Add(cell);
            }
            return list.ToArray();
        }
        #endregion

        #region layout
        /// <summary>The rectangle (client coordinates) of a range.</summary>
        public Rectangle PositionToRectangle(Range range)
        {
            if (range.IsEmpty()) return Rectangle.Empty;
            int x = m_objColumns.GetLeft(range.Start.Column), y = m_objRows.GetTop(range.Start.Row);
            int r = m_objColumns.GetLeft(range.End.Column + 1), b = m_objRows.GetTop(range.End.Row + 1);
            Point o = AutoScrollPosition;
            return new Rectangle(x + o.X, y + o.Y, r - x, b - y);
        }
        public Rectangle PositionToRectangle(Position position) { return PositionToRectangle(PositionToCellRange(position)); }

        /// <summary>The cell position at a client point (Position.Empty when none).</summary>
        public Position PositionAtPoint(Point p)
        {
            Point o = AutoScrollPosition;
            int r = m_objRows.RowAtPoint(p.Y - o.Y), c = m_objColumns.ColumnAtPoint(p.X - o.X);
            if (r < 0 || c < 0) return Position.Empty;
            return new Position(r, c);
        }

        public void SuspendLayoutLogic() { m_blnLayoutSuspended = true; }
        public void ResumeLayoutLogic() { m_blnLayoutSuspended = false; OnLayoutChanged(); }

        internal void OnLayoutChanged()
        {
            if (m_blnLayoutSuspended) return;
            AutoScrollMinSize = new Size(m_objColumns.GetTotalWidth(), m_objRows.GetTotalHeight());
            m_mthPlaceEditor();
            Invalidate();
        }

        public void InvalidateCell(Position position)
        {
            if (position.IsEmpty() || IsDisposed) return;
            Rectangle r = PositionToRectangle(position);
            r.Inflate(1, 1);
            Invalidate(r);
        }
        public void InvalidateCell(Cells.ICell cell) { if (cell != null) InvalidateCell(cell.Range.Start); }
        public void InvalidateRange(Range range) { Rectangle r = PositionToRectangle(range); r.Inflate(1, 1); Invalidate(r); }

        /// <summary>Makes a row as high as its tallest cell content.</summary>
        public virtual void AutoSizeRow(int row)
        {
            using (Graphics g = CreateGraphics())
            {
                int h = m_intDefaultHeight > 0 ? 0 : 0;
                for (int c = 0; c < m_objColumns.Count; c++)
                {
                    Position p = new Position(row, c);
                    Range range = PositionToCellRange(p);
                    if (range.Start != p || range.RowsCount > 1) continue;
                    Cells.Virtual.CellVirtual cell = GetCell(p) as Cells.Virtual.CellVirtual;
                    if (cell == null || cell.View == null) continue;
                    int w = m_objColumns.GetLeft(range.End.Column + 1) - m_objColumns.GetLeft(range.Start.Column);
                    SizeF s = cell.View.MeasureContent(new CellContext(this, p, cell), g, w);
                    h = Math.Max(h, (int)Math.Ceiling(s.Height));
                }
                if (h > 0) m_objRows[row].Height = h;
            }
        }

        /// <summary>Makes a column as wide as its widest cell content.</summary>
        public virtual void AutoSizeColumn(int column)
        {
            using (Graphics g = CreateGraphics())
            {
                int w = 0;
                for (int r = 0; r < m_objRows.Count; r++)
                {
                    Position p = new Position(r, column);
                    Range range = PositionToCellRange(p);
                    if (range.Start != p || range.ColumnsCount > 1) continue;
                    Cells.Virtual.CellVirtual cell = GetCell(p) as Cells.Virtual.CellVirtual;
                    if (cell == null || cell.View == null) continue;
                    SizeF s = cell.View.MeasureContent(new CellContext(this, p, cell), g, 0);
                    w = Math.Max(w, (int)Math.Ceiling(s.Width));
                }
                if (w > 0) m_objColumns[column].Width = w;
            }
        }

        // called by the row and column collections
        protected internal virtual void OnRowsInserted(int startIndex, int count) { m_mthStructureChanged(); }
        protected internal virtual void OnRowsRemoving(int startIndex, int count) { EndEdit(true); }
        protected internal virtual void OnRowsRemoved(int startIndex, int count) { m_mthStructureChanged(); }
        protected internal virtual void OnColumnsInserted(int startIndex, int count) { m_mthStructureChanged(); }
        protected internal virtual void OnColumnsRemoving(int startIndex, int count) { EndEdit(true); }
        protected internal virtual void OnColumnsRemoved(int startIndex, int count) { m_mthStructureChanged(); }
        private void m_mthStructureChanged()
        {
            Position active = m_objSelection.ActivePosition;
            if (!active.IsEmpty() && (active.Row >= m_objRows.Count || active.Column >= m_objColumns.Count))
                m_objSelection.m_mthClear();
            OnLayoutChanged();
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int rows = m_objRows.Count, cols = m_objColumns.Count;
            if (rows == 0 || cols == 0) return;
            Point o = AutoScrollPosition;
            Rectangle clip = e.ClipRectangle;
            int r0 = Math.Max(0, m_objRows.RowAtPoint(clip.Top - o.Y)), c0 = Math.Max(0, m_objColumns.ColumnAtPoint(clip.Left - o.X));
            int r1 = m_objRows.RowAtPoint(clip.Bottom - o.Y), c1 = m_objColumns.ColumnAtPoint(clip.Right - o.X);
            if (r1 < 0) r1 = rows - 1;
            if (c1 < 0) c1 = cols - 1;
            HashSet<Range> drawn = new HashSet<Range>();
            GraphicsCache cache = new GraphicsCache(g, clip);
            for (int r = r0; r <= r1; r++)
            {
                if (!m_objRows[r].Visible) continue;
                for (int c = c0; c <= c1; c++)
                {
                    if (!m_objColumns[c].Visible) continue;
                    Position p = new Position(r, c);
                    Range range = PositionToCellRange(p);
                    if (!drawn.Add(range)) continue;
                    Cells.ICellVirtual cell = GetCell(range.Start);
                    Rectangle rc = PositionToRectangle(range);
                    if (rc.Width <= 0 || rc.Height <= 0) continue;
                    CellContext ctx = new CellContext(this, range.Start, cell);
                    if (cell != null && cell.View != null && !(IsEditingCell(range.Start) && m_objEditor != null && m_objEditor.Control.Visible))
                    {
                        try { cell.View.DrawCell(ctx, cache, rc); }
                        catch (Exception) { }
                    }
                    if (drawCellAtSameTime != null && cell != null) drawCellAtSameTime(this, ctx, cache, rc);
                    if (m_objSelection.IsSelectedCell(range.Start))
                    {
                        using (SolidBrush b = new SolidBrush(range.Start == m_objSelection.ActivePosition ? m_objSelection.FocusBackColor : m_objSelection.BackColor))
                            g.FillRectangle(b, rc);
                    }
                }
            }
            Position act = m_objSelection.ActivePosition;
            if (!act.IsEmpty() && act.Row < rows && act.Column < cols)
            {
                Rectangle rc = PositionToRectangle(act);
                rc.Width -= 1; rc.Height -= 1;
                using (Pen p = new Pen(m_objSelection.BorderColor, 2)) g.DrawRectangle(p, rc);
            }
        }
        #endregion

        #region focus and editing
        internal void OnCellFocusEntered(Position p)
        {
            Cells.ICellVirtual cell = GetCell(p);
            if (cell == null) return;
            CellContext ctx = new CellContext(this, p, cell);
            cell.Controller.OnFocusEntered(ctx, EventArgs.Empty);
            Cells.Editors.EditorBase ed = cell.Editor;
            if (ed != null && (ed.EditableMode & EditableMode.Focus) != 0 && Focused) StartEdit(ctx);
        }
        internal void OnCellFocusLeft(Position p)
        {
            Cells.ICellVirtual cell = GetCell(p);
            if (cell != null) cell.Controller.OnFocusLeft(new CellContext(this, p, cell), EventArgs.Empty);
        }

        public bool IsEditingCell(Position p) { return m_objEditor != null && m_ctxEditing.Position == p; }
        public bool IsEditing() { return m_objEditor != null; }

        /// <summary>Lays the editor's control over the cell and puts the value into it.</summary>
        public virtual bool StartEdit(CellContext ctx)
        {
            if (ctx.Cell == null) return false;
            if (m_objEditor != null)
            {
                if (m_ctxEditing.Position == ctx.Position) return true;
                if (!EndEdit(false)) return false;
            }
            Cells.Editors.EditorControlBase ed = ctx.Cell.Editor as Cells.Editors.EditorControlBase;
            if (ed == null || !ed.EnableEdit || ed.EditableMode == EditableMode.None) return false;
            CancelEventArgs ce = new CancelEventArgs();
            ctx.Cell.Controller.OnEditStarting(ctx, ce);
            if (ce.Cancel) return false;
            Control ctl = ed.Control;
            m_objEditor = ed;
            m_ctxEditing = ctx;
            ed.m_mthBeginEdit(ctx);
            ed.SetEditValue(ctx.Value);
            ctl.KeyDown -= m_objEditorControl_KeyDown;
            ctl.KeyDown += m_objEditorControl_KeyDown;
            ctl.KeyUp -= m_objEditorControl_KeyUp;
            ctl.KeyUp += m_objEditorControl_KeyUp;
            ctl.Leave -= m_objEditorControl_Leave;
            ctl.Leave += m_objEditorControl_Leave;
            if (ctl.Parent != this) Controls.Add(ctl);
            m_mthPlaceEditor();
            ctl.Visible = true;
            ctl.BringToFront();
            ctl.Focus();
            ctx.Cell.Controller.OnEditStarted(ctx, EventArgs.Empty);
            return true;
        }

        /// <summary>Ends editing: unless cancel, the edited value goes into the cell.</summary>
        public virtual bool EndEdit(bool cancel)
        {
            if (m_objEditor == null || m_blnEnding) return true;
            m_blnEnding = true;
            try
            {
                Cells.Editors.EditorControlBase ed = m_objEditor;
                CellContext ctx = m_ctxEditing;
                if (!cancel)
                {
                    object v = ed.GetEditedValue();
                    ctx.Value = v;
                }
                m_objEditor = null;
                ed.m_mthFinishEdit();
                Control ctl = ed.Control;
                bool hadFocus = ctl.ContainsFocus;
                ctl.Visible = false;
                if (hadFocus && !IsDisposed) Focus();
                if (ctx.Cell != null) ctx.Cell.Controller.OnEditEnded(ctx, EventArgs.Empty);
                InvalidateCell(ctx.Position);
                return true;
            }
            finally { m_blnEnding = false; }
        }

        private void m_mthPlaceEditor()
        {
            if (m_objEditor == null) return;
            Rectangle rc = PositionToRectangle(m_ctxEditing.Position);
            rc.Inflate(-1, -1);
            m_objEditor.Control.Bounds = rc;
        }

        private void m_objEditorControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_objEditor == null) return;
            CellContext ctx = m_ctxEditing;
            if (ctx.Cell != null) ctx.Cell.Controller.OnKeyDown(ctx, e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Escape) { EndEdit(true); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter && (!(sender is TextBoxBase) || !((TextBoxBase)sender).Multiline || e.Control))
            {
                EndEdit(false); e.Handled = true;
            }
        }
        private void m_objEditorControl_KeyUp(object sender, KeyEventArgs e)
        {
            CellContext ctx = m_ctxEditing;
            if (ctx.Cell != null) ctx.Cell.Controller.OnKeyUp(ctx, e);
        }
        private void m_objEditorControl_Leave(object sender, EventArgs e) { EndEdit(false); }
        #endregion

        #region resizing
        internal void BeginResize(int index, bool column, Point start, int min)
        {
            m_blnResizing = true;
            m_blnResizeColumn = column;
            m_intResizeIndex = index;
            m_intResizeStart = column ? start.X : start.Y;
            m_intResizeOrigSize = column ? m_objColumns[index].Width : m_objRows[index].Height;
            m_intResizeMin = min;
            Capture = true;
        }
        #endregion

        #region mouse and keys
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused && !ContainsFocus) Focus();
            Position p = PositionAtPoint(e.Location);
            m_posMouseDown = p;
            if (p.IsEmpty()) return;
            Range range = PositionToCellRange(p);
            Cells.ICellVirtual cell = GetCell(range.Start);
            CellContext ctx = new CellContext(this, range.Start, cell);
            if (e.Button == MouseButtons.Left)
            {
                if ((ModifierKeys & Keys.Shift) != 0) m_objSelection.ExtendTo(p);
                else m_objSelection.Focus(range.Start, (ModifierKeys & Keys.Control) == 0);
            }
            else if (!m_objSelection.IsSelectedCell(range.Start)) m_objSelection.Focus(range.Start, true);
            if (cell != null) cell.Controller.OnMouseDown(ctx, e);
            if (!m_blnResizing && e.Button == MouseButtons.Left && cell != null && cell.Editor != null && (cell.Editor.EditableMode & EditableMode.SingleClick) != 0)
                StartEdit(ctx);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_blnResizing)
            {
                int delta = (m_blnResizeColumn ? e.X : e.Y) - m_intResizeStart;
                int size = Math.Max(m_intResizeMin, m_intResizeOrigSize + delta);
                if (m_blnResizeColumn) m_objColumns[m_intResizeIndex].Width = size;
                else m_objRows[m_intResizeIndex].Height = size;
                return;
            }
            Position p = PositionAtPoint(e.Location);
            Position start = p.IsEmpty() ? p : PositionToCellRange(p).Start;
            if (start != m_posMouseCell)
            {
                Cells.ICellVirtual old = GetCell(m_posMouseCell);
                if (old != null) old.Controller.OnMouseLeave(new CellContext(this, m_posMouseCell, old), EventArgs.Empty);
                m_posMouseCell = start;
                Cells.ICellVirtual now = GetCell(start);
                if (now != null) now.Controller.OnMouseEnter(new CellContext(this, start, now), EventArgs.Empty);
            }
            if (e.Button == MouseButtons.Left && !m_posMouseDown.IsEmpty() && !p.IsEmpty() && p != m_posMouseDown && m_objSelection.EnableMultiSelection && m_objEditor == null)
                m_objSelection.ExtendTo(p);
            Cells.ICellVirtual cell = GetCell(start);
            if (cell != null) cell.Controller.OnMouseMove(new CellContext(this, start, cell), e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_blnResizing) { m_blnResizing = false; Capture = false; Cursor = Cursors.Default; return; }
            Position p = PositionAtPoint(e.Location);
            if (p.IsEmpty()) return;
            Position start = PositionToCellRange(p).Start;
            Cells.ICellVirtual cell = GetCell(start);
            if (cell != null) cell.Controller.OnMouseUp(new CellContext(this, start, cell), e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Cells.ICellVirtual old = GetCell(m_posMouseCell);
            if (old != null) old.Controller.OnMouseLeave(new CellContext(this, m_posMouseCell, old), EventArgs.Empty);
            m_posMouseCell = Position.Empty;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Position p = PositionAtPoint(PointToClient(MousePosition));
            if (p.IsEmpty()) return;
            Position start = PositionToCellRange(p).Start;
            Cells.ICellVirtual cell = GetCell(start);
            if (cell != null) cell.Controller.OnClick(new CellContext(this, start, cell), e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Position p = PositionAtPoint(PointToClient(MousePosition));
            if (p.IsEmpty()) return;
            Position start = PositionToCellRange(p).Start;
            Cells.ICellVirtual cell = GetCell(start);
            if (cell == null) return;
            CellContext ctx = new CellContext(this, start, cell);
            cell.Controller.OnDoubleClick(ctx, e);
            if (cell.Editor != null && (cell.Editor.EditableMode & EditableMode.DoubleClick) != 0) StartEdit(ctx);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Tab: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Position act = m_objSelection.ActivePosition;
            Cells.ICellVirtual cell = GetCell(act);
            CellContext ctx = new CellContext(this, act, cell);
            if (cell != null) cell.Controller.OnKeyDown(ctx, e);
            if (e.Handled || m_objEditor != null) return;
            if (act.IsEmpty()) { if (m_objRows.Count > 0 && m_objColumns.Count > 0 && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)) m_objSelection.Focus(new Position(0, 0), true); return; }
            Range range = PositionToCellRange(act);
            Position target = Position.Empty;
            switch (e.KeyCode)
            {
                case Keys.Up: target = new Position(range.Start.Row - 1, act.Column); break;
                case Keys.Down: target = new Position(range.End.Row + 1, act.Column); break;
                case Keys.Left: target = new Position(act.Row, range.Start.Column - 1); break;
                case Keys.Right: case Keys.Tab: target = new Position(act.Row, range.End.Column + 1); break;
                case Keys.F2:
                    if (cell != null && cell.Editor != null && (cell.Editor.EditableMode & EditableMode.F2Key) != 0) StartEdit(ctx);
                    e.Handled = true;
                    return;
            }
            if (!target.IsEmpty() && target.Row >= 0 && target.Column >= 0 && target.Row < m_objRows.Count && target.Column < m_objColumns.Count)
            {
                m_objSelection.Focus(target, true);
                e.Handled = true;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            Position act = m_objSelection.ActivePosition;
            Cells.ICellVirtual cell = GetCell(act);
            if (cell != null) cell.Controller.OnKeyUp(new CellContext(this, act, cell), e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            Position act = m_objSelection.ActivePosition;
            Cells.ICellVirtual cell = GetCell(act);
            if (cell == null) return;
            CellContext ctx = new CellContext(this, act, cell);
            cell.Controller.OnKeyPress(ctx, e);
            if (e.Handled || m_objEditor != null || char.IsControl(e.KeyChar)) return;
            if (cell.Editor != null && (cell.Editor.EditableMode & EditableMode.AnyKey) != 0 && StartEdit(ctx))
            {
                TextBoxBase t = m_objEditor.Control as TextBoxBase;
                if (t != null) { t.Text = e.KeyChar.ToString(); t.SelectionStart = t.TextLength; }
                e.Handled = true;
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            m_mthPlaceEditor();
            Invalidate();
        }
        #endregion
    }
}
