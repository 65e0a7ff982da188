// Stand-in for SourceGrid.dll (not served): cells. A virtual cell (view, editor, controllers, value model) can be
// shared by many positions; a Cell belongs to one position of a Grid, holds its own value and may span rows and
// columns.
using System;
using DevAge.Windows.Forms;

namespace SourceGrid.Cells
{
    public interface ICellVirtual
    {
        Views.ViewBase View { get; set; }
        Editors.EditorBase Editor { get; set; }
        Controllers.ControllerContainer Controller { get; }
        Models.ModelContainer Model { get; set; }
        string GetDisplayText(CellContext cellContext);
        void AddController(Controllers.IController controller);
        void RemoveController(Controllers.IController controller);
        Controllers.IController FindController(Type type);
    }

    public interface ICell : ICellVirtual
    {
        Grid Grid { get; }
        GridRow Row { get; }
        GridColumn Column { get; }
        Range Range { get; }
        object Value { get; set; }
        string DisplayText { get; }
        int RowSpan { get; set; }
        int ColumnSpan { get; set; }
        object Tag { get; set; }
        void BindToGrid(Grid grid, Position position);
        void UnBindToGrid();
    }

    /// <summary>A cell of a Grid: it keeps its own value and knows its grid, row and column.</summary>
    public class Cell : Virtual.CellVirtual, ICell, Models.IValueModel
    {
        private object m_objValue;
        private Grid m_objGrid;
        private Position m_posPosition = Position.Empty;
        private int m_intRowSpan = 1, m_intColumnSpan = 1;

        public Cell() : this(null) { }
        public Cell(object value) : this(value, (Editors.EditorBase)null) { }
        public Cell(object value, Editors.EditorBase editor)
        {
            m_objValue = value;
            Editor = editor;
            Model.ValueModel = this;
        }

        public Grid Grid { get { return m_objGrid; } }
        public GridRow Row { get { return m_objGrid == null ? null : m_objGrid.Rows[m_posPosition.Row]; } }
        public GridColumn Column { get { return m_objGrid == null ? null : m_objGrid.Columns[m_posPosition.Column]; } }
        public Range Range { get { return new Range(m_posPosition.Row, m_posPosition.Column, m_posPosition.Row + m_intRowSpan - 1, m_posPosition.Column + m_intColumnSpan - 1); } }
        public object Tag { get; set; }
        public string ToolTipText { get; set; }

        private CellContext m_ctxSelf { get { return new CellContext(m_objGrid, m_posPosition, this); } }

        /// <summary>The value; setting it goes through the value model so controllers hear of the change.</summary>
        public object Value
        {
            get { return Model.ValueModel == null ? m_objValue : Model.ValueModel.GetValue(m_ctxSelf); }
            set
            {
                if (Model.ValueModel == null) { m_objValue = value; return; }
                Model.ValueModel.SetValue(m_ctxSelf, value);
            }
        }

        public string DisplayText { get { return GetDisplayText(m_ctxSelf); } }

        object Models.IValueModel.GetValue(CellContext cellContext) { return m_objValue; }
        void Models.IValueModel.SetValue(CellContext cellContext, object p_Value)
        {
            object old = m_objValue;
            if (Equals(old, p_Value)) return;
            Controllers.ValueChangeEventArgs e = new Controllers.ValueChangeEventArgs(old, p_Value);
            if (m_objGrid != null) Controller.OnValueChanging(cellContext, e);
            m_objValue = e.NewValue;
            OnValueSet(m_objValue);
            if (m_objGrid != null)
            {
                Controller.OnValueChanged(cellContext, EventArgs.Empty);
                m_objGrid.InvalidateCell(m_posPosition);
            }
        }

        /// <summary>Called after a new value is stored.</summary>
        protected virtual void OnValueSet(object value) { }

        public int RowSpan
        {
            get { return m_intRowSpan; }
            set { m_intRowSpan = Math.Max(1, value); if (m_objGrid != null) m_objGrid.OnCellSpanChanged(this); }
        }
        public int ColumnSpan
        {
            get { return m_intColumnSpan; }
            set { m_intColumnSpan = Math.Max(1, value); if (m_objGrid != null) m_objGrid.OnCellSpanChanged(this); }
        }
        public Range SpanRange { get { return Range; } }

        public void BindToGrid(Grid grid, Position position) { m_objGrid = grid; m_posPosition = position; }
        public void UnBindToGrid() { m_objGrid = null; m_posPosition = Position.Empty; }
        internal void m_mthMove(Position position) { m_posPosition = position; }
        internal Position m_posGet { get { return m_posPosition; } }

        public override string ToString() { return DisplayText; }
    }

    /// <summary>A cell whose value is a DevAge.Windows.Forms.RichText, edited in a rich text box.</summary>
    public class RichTextBox : Cell
    {
        public RichTextBox() : this((RichText)null) { }
        public RichTextBox(GridVirtual grid) : this(null, grid) { }
        public RichTextBox(RichText value) : this(value, null) { }
        public RichTextBox(RichText value, GridVirtual grid)
            : base(value, new Editors.RichTextBox(grid))
        {
            View = new Views.RichTextBox(grid);
            AddController(Controllers.RichTextBox.Default);
            if (value != null) ((Editors.RichTextBox)Editor).rtf = value.Rtf;
        }

        /// <summary>The plain text last drawn for the cell (emptied when the value changes).</summary>
        public string stringForPaint = string.Empty;
        /// <summary>A drawing of the cell kept by the owner (set to null when the value changes).</summary>
        public System.Drawing.Bitmap bmpForPaint;

        protected override void OnValueSet(object value)
        {
            Editors.RichTextBox ed = Editor as Editors.RichTextBox;
            RichText rt = value as RichText;
            if (ed != null) ed.rtf = rt == null ? string.Empty : rt.Rtf;
            stringForPaint = string.Empty;
            bmpForPaint = null;
        }

        /// <summary>Redraws the cell.</summary>
        public void Invalidate()
        {
            if (Grid != null) Grid.InvalidateCell(this);
        }

        #region formatting of the whole cell text
        /// <summary>Applies a change to the cell's rich text through a rich text box and stores the result.</summary>
        private void m_mthFormat(Action<System.Windows.Forms.RichTextBox> p_fnFormat)
        {
            using (System.Windows.Forms.RichTextBox box = new System.Windows.Forms.RichTextBox())
            {
                RichText rt = Value as RichText;
                if (rt != null && !string.IsNullOrEmpty(rt.Rtf))
                {
                    try { box.Rtf = rt.Rtf; }
                    catch (ArgumentException) { box.Text = rt.Text; }
                }
                else if (Value != null) box.Text = Value.ToString();
                box.SelectAll();
                p_fnFormat(box);
                Value = new RichText(box.Rtf, false);
            }
        }

        private System.Drawing.Font m_fntFirst
        {
            get
            {
                using (System.Windows.Forms.RichTextBox box = new System.Windows.Forms.RichTextBox())
                {
                    RichText rt = Value as RichText;
                    if (rt == null || string.IsNullOrEmpty(rt.Rtf)) return null;
                    try { box.Rtf = rt.Rtf; } catch (ArgumentException) { return null; }
                    box.Select(0, Math.Max(1, box.TextLength));
                    return box.SelectionFont == null ? null : (System.Drawing.Font)box.SelectionFont.Clone();
                }
            }
        }

        /// <summary>The font of the cell text (its first character); setting it changes the whole text.</summary>
        public System.Drawing.Font SelectionFont
        {
            get { return m_fntFirst ?? (View == null ? null : View.GetDrawingFont(Grid)); }
            set { if (value != null) m_mthFormat(b => b.SelectionFont = value); }
        }

        /// <summary>The colour of the whole cell text.</summary>
        public System.Drawing.Color SelectionColor
        {
            set { m_mthFormat(b => b.SelectionColor = value); }
        }

        private void m_mthToggle(System.Drawing.FontStyle style)
        {
            m_mthFormat(b =>
            {
                System.Drawing.Font f = b.SelectionFont ?? (View == null ? System.Windows.Forms.Control.DefaultFont : View.GetDrawingFont(Grid));
                b.SelectionFont = new System.Drawing.Font(f, f.Style ^ style);
            });
        }

        /// <summary>Turns bold on or off for the whole cell text.</summary>
        public void SelectionBold() { m_mthToggle(System.Drawing.FontStyle.Bold); }
        /// <summary>Turns italic on or off for the whole cell text.</summary>
        public void SelectionItalic() { m_mthToggle(System.Drawing.FontStyle.Italic); }
        /// <summary>Turns underline on or off for the whole cell text.</summary>
        public void SelectionUnderline() { m_mthToggle(System.Drawing.FontStyle.Underline); }

        private void m_mthScript(int p_intOffset)
        {
            m_mthFormat(b =>
            {
                System.Drawing.Font f = b.SelectionFont ?? (View == null ? System.Windows.Forms.Control.DefaultFont : View.GetDrawingFont(Grid));
                b.SelectionCharOffset = p_intOffset;
                if (p_intOffset != 0) b.SelectionFont = new System.Drawing.Font(f.FontFamily, Math.Max(1f, f.Size * 2 / 3), f.Style);
            });
        }

        /// <summary>Raises the whole cell text (superscript).</summary>
        public void SelectionSuperScript() { m_mthScript(4); }
        /// <summary>Lowers the whole cell text (subscript).</summary>
        public void SelectionSubScript() { m_mthScript(-4); }
        /// <summary>Puts the whole cell text back on the base line.</summary>
        public void SelectionNormalScript() { m_mthScript(0); }
        #endregion
    }

    /// <summary>A header cell.</summary>
    public class Header : Cell
    {
        public Header() : this(null) { }
        public Header(object value) : base(value) { View = Views.Header.Default; }
    }

    /// <summary>A check box cell (bool value, toggled by a click).</summary>
    public class CheckBox : Cell
    {
        private class CheckController : Controllers.ControllerBase
        {
            public override void OnClick(CellContext sender, EventArgs e)
            {
                Cell c = sender.Cell as Cell;
                if (c != null && (c.Editor == null || c.Editor.EnableEdit)) c.Value = !(c.Value is bool && (bool)c.Value);
            }
        }
        public CheckBox() : this(null, false) { }
        public CheckBox(string caption, bool checkValue) : base(checkValue, new Editors.EditorBase(typeof(bool)))
        {
            View = Views.CheckBox.Default;
            Editor.EditableMode = EditableMode.None;
            AddController(new CheckController());
        }
        public bool Checked { get { return Value is bool && (bool)Value; } set { Value = value; } }
    }
}

namespace SourceGrid.Cells.Virtual
{
    /// <summary>A cell that can stand at many positions; its value comes from its value model.</summary>
    public class CellVirtual : SourceGrid.Cells.ICellVirtual
    {
        private SourceGrid.Cells.Views.ViewBase m_objView = new SourceGrid.Cells.Views.Cell();
        private SourceGrid.Cells.Editors.EditorBase m_objEditor;
        private SourceGrid.Cells.Controllers.ControllerContainer m_objController = new SourceGrid.Cells.Controllers.ControllerContainer();
        private SourceGrid.Cells.Models.ModelContainer m_objModel = new SourceGrid.Cells.Models.ModelContainer();

        public CellVirtual() { }

        /// <summary>The view as a ViewBase (the grid's own views all derive from it).</summary>
        public SourceGrid.Cells.Views.ViewBase View
        {
            get { return m_objView; }
            set { m_objView = value; }
        }
        public SourceGrid.Cells.Editors.EditorBase Editor { get { return m_objEditor; } set { m_objEditor = value; } }
        public SourceGrid.Cells.Controllers.ControllerContainer Controller { get { return m_objController; } }
        public SourceGrid.Cells.Models.ModelContainer Model { get { return m_objModel; } set { m_objModel = value ?? new SourceGrid.Cells.Models.ModelContainer(); } }

        public virtual string GetDisplayText(CellContext cellContext)
        {
            object v = Model.ValueModel == null ? null : Model.ValueModel.GetValue(cellContext);
            if (m_objEditor != null) return m_objEditor.ValueToDisplayString(v);
            return v == null ? string.Empty : v.ToString();
        }

        public void AddController(SourceGrid.Cells.Controllers.IController controller) { m_objController.AddController(controller); }
        public void RemoveController(SourceGrid.Cells.Controllers.IController controller) { m_objController.RemoveController(controller); }
        public SourceGrid.Cells.Controllers.IController FindController(Type type) { return m_objController.FindController(type); }
    }

}
