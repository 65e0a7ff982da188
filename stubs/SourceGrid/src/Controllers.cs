// Stand-in for SourceGrid.dll (not served): cell controllers (the handlers a cell gets for mouse, keys, focus,
// value and edit events) and the container that calls them in order.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
    public interface IController
    {
        void OnMouseDown(CellContext sender, MouseEventArgs e);
        void OnMouseUp(CellContext sender, MouseEventArgs e);
        void OnMouseMove(CellContext sender, MouseEventArgs e);
        void OnMouseEnter(CellContext sender, EventArgs e);
        void OnMouseLeave(CellContext sender, EventArgs e);
        void OnClick(CellContext sender, EventArgs e);
        void OnDoubleClick(CellContext sender, EventArgs e);
        void OnKeyDown(CellContext sender, KeyEventArgs e);
        void OnKeyUp(CellContext sender, KeyEventArgs e);
        void OnKeyPress(CellContext sender, KeyPressEventArgs e);
        void OnFocusEntering(CellContext sender, CancelEventArgs e);
        void OnFocusEntered(CellContext sender, EventArgs e);
        void OnFocusLeaving(CellContext sender, CancelEventArgs e);
        void OnFocusLeft(CellContext sender, EventArgs e);
        void OnValueChanging(CellContext sender, ValueChangeEventArgs e);
        void OnValueChanged(CellContext sender, EventArgs e);
        void OnEditStarting(CellContext sender, CancelEventArgs e);
        void OnEditStarted(CellContext sender, EventArgs e);
        void OnEditEnded(CellContext sender, EventArgs e);
    }

    public class ValueChangeEventArgs : EventArgs
    {
        public ValueChangeEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue;
        public object NewValue;
    }

    /// <summary>A controller that does nothing; derived controllers override what they handle.</summary>
    public class ControllerBase : IController
    {
        public virtual void OnMouseDown(CellContext sender, MouseEventArgs e) { }
        public virtual void OnMouseUp(CellContext sender, MouseEventArgs e) { }
        public virtual void OnMouseMove(CellContext sender, MouseEventArgs e) { }
        public virtual void OnMouseEnter(CellContext sender, EventArgs e) { }
        public virtual void OnMouseLeave(CellContext sender, EventArgs e) { }
        public virtual void OnClick(CellContext sender, EventArgs e) { }
        public virtual void OnDoubleClick(CellContext sender, EventArgs e) { }
        public virtual void OnKeyDown(CellContext sender, KeyEventArgs e) { }
        public virtual void OnKeyUp(CellContext sender, KeyEventArgs e) { }
        public virtual void OnKeyPress(CellContext sender, KeyPressEventArgs e) { }
        public virtual void OnFocusEntering(CellContext sender, CancelEventArgs e) { }
        public virtual void OnFocusEntered(CellContext sender, EventArgs e) { }
        public virtual void OnFocusLeaving(CellContext sender, CancelEventArgs e) { }
        public virtual void OnFocusLeft(CellContext sender, EventArgs e) { }
        public virtual void OnValueChanging(CellContext sender, ValueChangeEventArgs e) { }
        public virtual void OnValueChanged(CellContext sender, EventArgs e) { }
        public virtual void OnEditStarting(CellContext sender, CancelEventArgs e) { }
        public virtual void OnEditStarted(CellContext sender, EventArgs e) { }
        public virtual void OnEditEnded(CellContext sender, EventArgs e) { }
    }

    /// <summary>The controllers of a cell, called in the order they were added.</summary>
    public class ControllerContainer : ControllerBase
    {
        private List<IController> m_lstControllers = new List<IController>();

        public void AddController(IController controller) { if (controller != null && !m_lstControllers.Contains(controller)) m_lstControllers.Add(controller); }
        public void RemoveController(IController controller) { m_lstControllers.Remove(controller); }
        public void RemoveController(Type type) { m_lstControllers.RemoveAll(c => type.IsInstanceOfType(c)); }
        public IController FindController(Type type) { foreach (IController c in m_lstControllers) if (type.IsInstanceOfType(c)) return c; return null; }
        public T FindController<T>() where T : class, IController { return FindController(typeof(T)) as T; }
        public int Count { get { return m_lstControllers.Count; } }
        public IController this[int index] { get { return m_lstControllers[index]; } }
        public void Clear() { m_lstControllers.Clear(); }

        private IController[] m_arrCopy() { return m_lstControllers.ToArray(); }

        public override void OnMouseDown(CellContext s, MouseEventArgs e) { foreach (IController c in m_arrCopy()) c.OnMouseDown(s, e); }
        public override void OnMouseUp(CellContext s, MouseEventArgs e) { foreach (IController c in m_arrCopy()) c.OnMouseUp(s, e); }
        public override void OnMouseMove(CellContext s, MouseEventArgs e) { foreach (IController c in m_arrCopy()) c.OnMouseMove(s, e); }
        public override void OnMouseEnter(CellContext s, EventArgs e) { foreach (IController c in m_arrCopy()) c.OnMouseEnter(s, e); }
        public override void OnMouseLeave(CellContext s, EventArgs e) { foreach (IController c in m_arrCopy()) c.OnMouseLeave(s, e); }
        public override void OnClick(CellContext s, EventArgs e) { foreach (IController c in m_arrCopy()) c.OnClick(s, e); }
        public override void OnDoubleClick(CellContext s, EventArgs e) { foreach (IController c in m_arrCopy()) c.OnDoubleClick(s, e); }
        public override void OnKeyDown(CellContext s, KeyEventArgs e) { foreach (IController c in m_arrCopy()) c.OnKeyDown(s, e); }
        public override void OnKeyUp(CellContext s, KeyEventArgs e) { foreach (IController c in m_arrCopy()) c.OnKeyUp(s, e); }
        public override void OnKeyPress(CellContext s, KeyPressEventArgs e) { foreach (IController c in m_arrCopy()) c.OnKeyPress(s, e); }
        public override void OnFocusEntering(CellContext s, CancelEventArgs e) { foreach (IController c in m_arrCopy()) c.OnFocusEntering(s, e); }
        public override void OnFocusEntered(CellContext s, EventArgs e) { foreach (IController c in m_arrCopy()) c.OnFocusEntered(s, e); }
        public override void OnFocusLeaving(CellContext s, CancelEventArgs e) { foreach (IController c in m_arrCopy()) c.OnFocusLeaving(s, e); }
        public override void OnFocusLeft(CellContext s, EventArgs e) { foreach (IController c in m_arrCopy()) c.OnFocusLeft(s, e); }
        public override void OnValueChanging(CellContext s, ValueChangeEventArgs e) { foreach (IController c in m_arrCopy()) c.OnValueChanging(s, e); }
        public override void OnValueChanged(CellContext s, EventArgs e) { foreach (IController c in m_arrCopy()) c.OnValueChanged(s, e); }
        public override void OnEditStarting(CellContext s, CancelEventArgs e) { foreach (IController c in m_arrCopy()) c.OnEditStarting(s, e); }
        public override void OnEditStarted(CellContext s, EventArgs e) { foreach (IController c in m_arrCopy()) c.OnEditStarted(s, e); }
        public override void OnEditEnded(CellContext s, EventArgs e) { foreach (IController c in m_arrCopy()) c.OnEditEnded(s, e); }
    }

    /// <summary>The default behaviour of a rich text cell: editing is started by its editor's EditableMode.</summary>
    public class RichTextBox : ControllerBase
    {
        public static readonly RichTextBox Default = new RichTextBox();
    }

    /// <summary>Lets the user drag the right and/or bottom edge of a cell to resize its column and/or row.</summary>
    public class Resizable : ControllerBase
    {
        [Flags]
        public enum CellResizeMode { None = 0, Width = 1, Height = 2, Both = Width | Height }

        public static readonly Resizable ResizeWidth = new Resizable(CellResizeMode.Width);
        public static readonly Resizable ResizeHeight = new Resizable(CellResizeMode.Height);
        public static readonly Resizable ResizeBoth = new Resizable(CellResizeMode.Both);

        private const int c_intEdge = 3;
        public CellResizeMode ResizeMode;
        public int MinimumWidth = 4;
        public int MinimumHeight = 4;

        public Resizable(CellResizeMode mode) { ResizeMode = mode; }

        public override void OnMouseMove(CellContext sender, MouseEventArgs e)
        {
            GridVirtual g = sender.Grid;
            if (g == null || g.ResizeInProgress) return;
            System.Drawing.Rectangle rc = g.PositionToRectangle(sender.CellRange);
            System.Drawing.Point p = g.PointToClient(Control.MousePosition);
            bool w = (ResizeMode & CellResizeMode.Width) != 0 && Math.Abs(p.X - rc.Right) <= c_intEdge;
            bool h = (ResizeMode & CellResizeMode.Height) != 0 && Math.Abs(p.Y - rc.Bottom) <= c_intEdge;
            g.Cursor = w ? Cursors.SizeWE : h ? Cursors.SizeNS : Cursors.Default;
        }

        public override void OnMouseLeave(CellContext sender, EventArgs e)
        {
            if (sender.Grid != null && !sender.Grid.ResizeInProgress) sender.Grid.Cursor = Cursors.Default;
        }

        public override void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
            GridVirtual g = sender.Grid;
            if (g == null || e.Button != MouseButtons.Left) return;
            Range range = sender.CellRange;
            System.Drawing.Rectangle rc = g.PositionToRectangle(range);
            System.Drawing.Point p = g.PointToClient(Control.MousePosition);
            if ((ResizeMode & CellResizeMode.Width) != 0 && Math.Abs(p.X - rc.Right) <= c_intEdge)
                g.BeginResize(range.End.Column, true, p, MinimumWidth);
            else if ((ResizeMode & CellResizeMode.Height) != 0 && Math.Abs(p.Y - rc.Bottom) <= c_intEdge)
                g.BeginResize(range.End.Row, false, p, MinimumHeight);
        }
    }
}
