// Stand-in for SourceGrid.dll (not served): cell editors. An editor owns the control that the grid lays over a cell
// while it is being edited and converts between that control's content and the cell value.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SourceGrid.Cells.Editors
{
    /// <summary>Base of the editors: when editing may start and which value type it edits.</summary>
    public class EditorBase : Component
    {
        public EditableMode EditableMode = EditableMode.Default;
        public bool EnableEdit = true;
        public bool AllowNull = true;
        public object DefaultValue;
        private Type m_typValue;

        public EditorBase() : this(typeof(string)) { }
        public EditorBase(Type valueType) { m_typValue = valueType; }

        public Type ValueType { get { return m_typValue; } set { m_typValue = value; } }

        /// <summary>Converts a value to the editor's value type (null when it can't).</summary>
        public virtual object ConvertValue(object value)
        {
            if (value == null || m_typValue == null || m_typValue.IsInstanceOfType(value)) return value;
            try
            {
                TypeConverter tc = TypeDescriptor.GetConverter(m_typValue);
                if (value is string && tc.CanConvertFrom(typeof(string))) return tc.ConvertFromString((string)value);
                return Convert.ChangeType(value, m_typValue);
            }
            catch { return AllowNull ? null : DefaultValue; }
        }

        /// <summary>The text shown for a value.</summary>
        public virtual string ValueToDisplayString(object value) { return value == null ? string.Empty : value.ToString(); }
    }

    /// <summary>An editor that edits with a Windows Forms control laid over the cell.</summary>
    public abstract class EditorControlBase : EditorBase
    {
        /// <summary>The RTF of the value last put into or read from a rich text editor.</summary>
        public string rtf = string.Empty;
        private Control m_objControl;
        private CellContext m_ctxEditing;
        private bool m_blnEditing;

        protected EditorControlBase(Type valueType) : base(valueType) { }

        public Control Control
        {
            get
            {
                if (m_objControl == null || m_objControl.IsDisposed) m_objControl = CreateControl();
                return m_objControl;
            }
        }
        /// <summary>The editor control if it has been created, else null.</summary>
        public Control mControl { get { return m_objControl; } }
        public bool IsEditing { get { return m_blnEditing; } }
        public CellContext EditCellContext { get { return m_ctxEditing; } }

        protected abstract Control CreateControl();
        /// <summary>Puts the value into the control.</summary>
        public abstract void SetEditValue(object editValue);
        /// <summary>Reads the value back from the control.</summary>
        public abstract object GetEditedValue();

        internal void m_mthBeginEdit(CellContext ctx) { m_ctxEditing = ctx; m_blnEditing = true; }
        internal void m_mthFinishEdit() { m_blnEditing = false; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_objControl != null && !m_objControl.IsDisposed) m_objControl.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Edits a DevAge.Windows.Forms.RichText value in a rich text box.</summary>
    public class RichTextBox : EditorControlBase
    {
        private GridVirtual m_objGrid;

        public RichTextBox() : base(typeof(DevAge.Windows.Forms.RichText)) { }
        public RichTextBox(GridVirtual grid) : this() { m_objGrid = grid; }

        public new DevAge.Windows.Forms.DevAgeRichTextBox Control { get { return (DevAge.Windows.Forms.DevAgeRichTextBox)base.Control; } }
        public DevAge.Windows.Forms.DevAgeRichTextBox Control_RichTextBox { get { return (DevAge.Windows.Forms.DevAgeRichTextBox)base.Control; } }

        protected override Control CreateControl()
        {
            DevAge.Windows.Forms.DevAgeRichTextBox r = new DevAge.Windows.Forms.DevAgeRichTextBox(false);
            if (m_objGrid != null) r.Font = m_objGrid.Font;
            return r;
        }
        public override void SetEditValue(object editValue)
        {
            DevAge.Windows.Forms.RichText v = editValue as DevAge.Windows.Forms.RichText;
            if (v == null && editValue != null) v = new DevAge.Windows.Forms.RichText(editValue.ToString(), true);
            Control_RichTextBox.Value = v;
            rtf = v == null ? string.Empty : v.Rtf;
        }
        public override object GetEditedValue()
        {
            DevAge.Windows.Forms.RichText v = Control_RichTextBox.Value;
            rtf = v.Rtf;
            return v;
        }
        public override string ValueToDisplayString(object value)
        {
            DevAge.Windows.Forms.RichText v = value as DevAge.Windows.Forms.RichText;
            return v != null ? v.Text : base.ValueToDisplayString(value);
        }
    }
}
