/*
 * Draws eight sizing handles around a selected report control and lets the user resize or move it
 * by dragging them. Selector only adds the user32 SetCursorPos import; RectangleSelector is a
 * separate control placed in the selected control's grandparent, 3 pixels larger on every side,
 * with its Region cut down to 7x7 handle squares so only the handles are seen and receive the
 * mouse. It follows the control through its Resize, Move, ParentChanged and Disposed events and
 * shows itself only while the selection service reports the control selected. Mouse-down on a
 * handle chooses a SizeStyle and draws a screen frame, mouse-move reshapes that frame, and
 * mouse-up applies it with SetBounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace Base.Nurse.Report.Designer
{
    /// <summary>
    /// 基础选择控件.
    /// </summary>
    internal class Selector : Control
    {
        /// <summary>
        /// 导入用户库中的方法.
        /// </summary>
        /// <param name="x">鼠标的x坐标.</param>
        /// <param name="y">鼠标的y坐标.</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SetCursorPos(int x, int y);
    }
    /// <summary>
    /// 选择控件的选择类.
    /// </summary>
    internal class RectangleSelector : Selector
    {
        /// <summary>
        /// 设计器选项服务.
        /// </summary>
        private IDesignerOptionService DesignerOptionService;
        /// <summary>
        /// 被选择的控件.
        /// </summary>
        private Control SelectorControl = null;
        /// <summary>
        /// 选择服务.
        /// </summary>
        private ISelectionService selectionService = null;
        /// <summary>
        /// 当前调整大小的模式.
        /// </summary>
        private SizeStyle sizeStyle = SizeStyle.None;
        /// <summary>
        /// 鼠标原始X坐标.
        /// </summary>
        private int OldX = 0;
        /// <summary>
        /// 鼠标原始Y坐标.
        /// </summary>
        private int OldY = 0;
        /// <summary>
        /// 选择器左边坐标.
        /// </summary>
        private int mLeft = 0;
        /// <summary>
        /// 选择器上部坐标.
        /// </summary>
        private int mTop = 0;

        /// <summary>
        /// 选择区域.
        /// </summary>
        private Rectangle SizeRect = new Rectangle(0, 0, 2, 2);
        /// <summary>
        /// 锁定高度不可以改变.
        /// </summary>
        private bool fLockHeight = false;
        /// <summary>
        /// 锁定宽度不可以改变.
        /// </summary>
        private bool fLockWidth = false;
        /// <summary>
        /// 是否显示选择器.
        /// </summary>
        private bool fVisibleSelector = false;
        /// <summary>
        /// 是否是选择集中的Primary.
        /// </summary>
        private bool fIsPrimarySelection = true;

        /// <summary>
        /// 构造函数.
        /// </summary>
        /// <param name="control">被选择的控件.</param>
        public RectangleSelector(Control control)
        {
            // The selector is parented to the control's grandparent when there is one, so its
            // coordinates are grandparent coordinates; ReSet adds the parent's Left/Top to match.
            SelectorControl = control;
            this.Parent = control.Parent;
            if (control.Parent != null && control.Parent.Parent != null)
                this.Parent = control.Parent.Parent;
            // These handlers keep the handles aligned with the control and dispose the selector
            // together with it.
            SelectorControl.Resize += new EventHandler(OnResize);
            SelectorControl.Move += new EventHandler(OnMove);
            SelectorControl.ParentChanged += new EventHandler(OnParentChanged);
            SelectorControl.Disposed += new EventHandler(OnSelectorControlDisposed);
            // ReSet needs only the control, so it can run before the services are fetched.
            ReSet();
            // The control must already be sited; Site is used without a null check.
            DesignerOptionService = (IDesignerOptionService)SelectorControl.Site.GetService(typeof(IDesignerOptionService));
            selectionService = (ISelectionService)SelectorControl.Site.GetService(typeof(ISelectionService));
            // Each selector listens to every selection change on the host; Dispose removes this
            // handler.
            selectionService.SelectionChanged += new EventHandler(OnSelectionChanged);
            // The initial visibility follows whether the control is selected right now.
            VisibleSelector = selectionService.GetComponentSelected(SelectorControl);
        }

        /// <summary>
        /// 控件被Dispose时候.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">参数.</param>
        protected void OnSelectorControlDisposed(object sender, EventArgs e)
        {
            // Ties the selector's lifetime to the selected control.
            Dispose();
        }

        /// <summary>
        /// 释放资源.
        /// </summary>
        /// <param name="disposing">是否释放.</param>
        protected override void Dispose(bool disposing)
        {
            // A new delegate for the same method and instance compares equal, so this removes the
            // handler added in the constructor.
            selectionService.SelectionChanged -= new EventHandler(OnSelectionChanged);
            base.Dispose(disposing);
        }
        /// <summary>
        /// 选择服务中选择被改变.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">参数.</param>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (SelectorControl != null)
            {
                // Deselection hides the handles; selection also realigns them and updates the
                // primary colouring.
                VisibleSelector = selectionService.GetComponentSelected(SelectorControl);
                if (VisibleSelector)
                {
                    ReSet();
                    // The primary selection is painted lime, the other selected controls aqua.
                    IsPrimarySelection = selectionService.PrimarySelection.Equals(SelectorControl);
                }
            }
        }
        /// <summary>
        /// 父控件改变.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">参数.</param>
        private void OnParentChanged(object sender, EventArgs e)
        {
            // Follows the control into its new grandparent, then realigns and raises the handles
            // above the siblings.
            if (SelectorControl.Parent != null)
                if (SelectorControl.Parent.Parent != null)
                    this.Parent = SelectorControl.Parent.Parent;
            this.BringToFront();
            ReSet();
        }
        /// <summary>
        /// 被选控件大小改变.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">参数.</param>
        private void OnResize(object sender, EventArgs e)
        {
            // Handle positions depend on Width and Height, so a resize also needs a repaint.
            ReSet();
            this.Invalidate();
        }
        /// <summary>
        /// 被选控件位置改变.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">参数.</param>
        private void OnMove(object sender, EventArgs e)
        {
            ReSet();
        }

        /// <summary>
        /// 重新设置.
        /// </summary>
        private void ReSet()
        {
            // Example: parent at (20,30) inside a grandparent, control at (10,10) with size
            // 100x40: the selector goes to (27,37) with size 106x46.
            int x = 0;
            int y = 0;
            if (SelectorControl.Parent != null && SelectorControl.Parent.Parent != null)
            {
                x = SelectorControl.Parent.Left;
                y = SelectorControl.Parent.Top;
            }
            Left = SelectorControl.Left - 3 + x;
            Top = SelectorControl.Top - 3 + y;
            Width = SelectorControl.Width + 6;
            Height = SelectorControl.Height + 6;
            // Keeps the handles above sibling controls in the same parent.
            this.BringToFront();
        }

        /// <summary>
        /// 绘制控件.
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The black background shows only inside the Region squares, leaving a 1-pixel black
            // border around each 5x5 coloured fill.
            BackColor = Color.Black;
            SolidBrush b = new SolidBrush(Color.Lime);
            SolidBrush b1 = new SolidBrush(Color.Silver);
            Pen p = new Pen(Color.Black);
            p.DashStyle = DashStyle.Dash;
            if (IsPrimarySelection)
            {
                b.Color = Color.Lime;
                p.Color = Color.Lime;
            }
            else
            {
                b.Color = Color.Aqua;
                p.Color = Color.Aqua;
            }
            GraphicsPath go1 = new GraphicsPath();

            // Each handle square is 7x7. Example Width 106: wdi2 is 53, so r5 spans x 50..56,
            // centred on the midpoint.
            Rectangle r1 = new Rectangle(0, 0, 7, 7);
            Rectangle r2 = new Rectangle(Width - 7, 0, 7, 7);
            Rectangle r3 = new Rectangle(0, Height - 7, 7, 7);
            Rectangle r4 = new Rectangle(Width - 7, Height - 7, 7, 7);
            double wd2 = (double)Width / 2;
            double hd2 = (double)Height / 2;
            int wdi2 = (int)Math.Floor(wd2);
            int hdi2 = (int)Math.Floor(hd2);
            Rectangle r5 = new Rectangle(wdi2 - 3, 0, 7, 7);
            Rectangle r6 = new Rectangle(0, hdi2 - 3, 7, 7);
            Rectangle r7 = new Rectangle(Width - 7, hdi2 - 3, 7, 7);
            Rectangle r8 = new Rectangle(wdi2 - 3, Height - 7, 7, 7);

            //根据大小来决定要显示的白块.
            if ((SelectorControl.Height > 14) && (SelectorControl.Width > 14))
            {
                // The 14-pixel test uses the selected control's size, not the selector's. Both
                // sides over 14 show all eight handles, a side of 14 or less drops the midpoint
                // handles along it, and a small control keeps only the four corners.
                go1.AddRectangles(new Rectangle[] { r1, r2, r3, r4, r5, r6, r7, r8 });
            }
            else
            {
                if (SelectorControl.Height > 14)
                {
                    go1.AddRectangles(new Rectangle[] { r1, r2, r3, r4, r6, r7 });
                }
                else
                {
                    if (SelectorControl.Width > 14)
                    {
                        go1.AddRectangles(new Rectangle[] { r1, r2, r3, r4, r5, r8 });
                    }
                    else
                    {
                        go1.AddRectangles(new Rectangle[] { r1, r2, r3, r4 });
                    }
                }
            }
            // The Region is recalculated on every paint, so it always matches the current Width
            // and Height; points outside it get no mouse input.
            Region = new Region(go1);

            // Corners resize in both directions, so a lock on either one paints them silver, and
            // the mouse code ignores them in that case.
            if ((LockWidth) || (LockHeight))
            {
                pe.Graphics.FillRectangle(b1, 1, 1, 5, 5);
                pe.Graphics.FillRectangle(b1, Width - 6, 1, 5, 5);
                pe.Graphics.FillRectangle(b1, 1, Height - 6, 5, 5);
                pe.Graphics.FillRectangle(b1, Width - 6, Height - 6, 5, 5);
            }
            else
            {
                pe.Graphics.FillRectangle(b, 1, 1, 5, 5);
                pe.Graphics.FillRectangle(b, Width - 6, 1, 5, 5);
                pe.Graphics.FillRectangle(b, 1, Height - 6, 5, 5);
                pe.Graphics.FillRectangle(b, Width - 6, Height - 6, 5, 5);
            }

            // Top and bottom midpoints change only the height, so only LockHeight greys them.
            if (SelectorControl.Width > 14)
            {
                if (LockHeight)
                {
                    pe.Graphics.FillRectangle(b1, wdi2 - 2, 1, 5, 5);
                    pe.Graphics.FillRectangle(b1, wdi2 - 2, Height - 6, 5, 5);
                }
                else
                {
                    pe.Graphics.FillRectangle(b, wdi2 - 2, 1, 5, 5);
                    pe.Graphics.FillRectangle(b, wdi2 - 2, Height - 6, 5, 5);
                }
            }
            // Left and right midpoints change only the width, so only LockWidth greys them.
            if (SelectorControl.Height > 14)
            {
                if (LockWidth)
                {
                    pe.Graphics.FillRectangle(b1, 1, hdi2 - 2, 5, 5);
                    pe.Graphics.FillRectangle(b1, Width - 6, hdi2 - 2, 5, 5);
                }
                else
                {
                    pe.Graphics.FillRectangle(b, 1, hdi2 - 2, 5, 5);
                    pe.Graphics.FillRectangle(b, Width - 6, hdi2 - 2, 5, 5);
                }
            }
        }
        /// <summary>
        /// 鼠标移动.
        /// </summary>
        /// <param name="e">参数.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Hover branch: no resize in progress and no button held. It only picks a cursor from
            // the zone under the pointer; locked zones leave the cursor as it was.
            if ((sizeStyle == SizeStyle.None) && (e.Button == MouseButtons.None))
            {
                //判断坐标的位置以判定大小调整模式.
                if ((e.X < 7) && (e.Y < 7))
                {
                    if ((!LockWidth) && (!LockHeight))
                        Cursor = Cursors.SizeNWSE;
                }
                else
                {
                    if ((e.X > Width - 7) && (e.Y > Height - 7))
                    {
                        if ((!LockWidth) && (!LockHeight))
                            Cursor = Cursors.SizeNWSE;
                    }
                    else
                    {
                        if ((e.X < 7) && (e.Y > Height - 7))
                        {
                            if ((!LockWidth) && (!LockHeight))
                                Cursor = Cursors.SizeNESW;
                        }
                        else
                        {
                            if ((e.X > Width - 7) && (e.Y < 7))
                            {
                                if ((!LockWidth) && (!LockHeight))
                                    Cursor = Cursors.SizeNESW;
                            }
                            else
                            {
                                // Width / 2 is integer division, so wd is half the width rounded
                                // down; midpoint zones cover the 5 pixels strictly between wd-3
                                // and wd+3.
                                double wdi = Width / 2;
                                double hdi = Height / 2;
                                int wd = (int)Math.Floor(wdi);
                                int hd = (int)Math.Floor(hdi);
                                if ((e.X > wd - 3) && (e.X < wd + 3) && (e.Y < 7))
                                {
                                    if (!LockHeight)
                                        Cursor = Cursors.SizeNS;
                                }
                                else
                                {
                                    if ((e.X > wd - 3) && (e.X < wd + 3) && (e.Y > Height - 7))
                                    {
                                        if (!LockHeight)
                                            Cursor = Cursors.SizeNS;
                                    }
                                    else
                                    {
                                        if ((e.X < 7) && (e.Y > hd - 3) && (e.Y < hd + 3))
                                        {
                                            if (!LockWidth)
                                                Cursor = Cursors.SizeWE;
                                        }
                                        else
                                        {
                                            if ((e.X > Width - 7) && (e.Y > hd - 3) && (e.Y < hd + 3))
                                            {
                                                if (!LockWidth)
                                                    Cursor = Cursors.SizeWE;
                                            }
                                            else
                                            {
                                                // Outside every handle zone the default cursor is
                                                // restored.
                                                Cursor = Cursors.Default;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Frame maths uses the screen MousePosition rather than e.X/e.Y, because SizeRect
                // is in screen coordinates.
                if (sizeStyle != SizeStyle.None)
                {
                    //调整大小.
                    int nowx = MousePosition.X;
                    int nowy = MousePosition.Y;
                    if ((nowx != OldX) || (nowy != OldY))
                    {
                        // Erase the previous frame before SizeRect changes; the matching redraw
                        // follows the switch.
                        ControlPaint.DrawReversibleFrame(SizeRect, Color.Empty, FrameStyle.Dashed);
                        int lx = SizeRect.X;
                        int ty = SizeRect.Y;
                        int wd = SizeRect.Width;
                        int ht = SizeRect.Height;
                        // A dragged left or top edge follows the mouse and the width or height
                        // changes by the opposite amount, so the far edge stays fixed. Example
                        // LeftTop: SizeRect (100,200,80,40), Old (100,200), mouse (90,205) gives
                        // (90,205,90,35).
                        switch (sizeStyle)
                        {
                            case SizeStyle.LeftTop:
                                lx = MousePosition.X;
                                ty = MousePosition.Y;
                                wd = SizeRect.Width + OldX - MousePosition.X;
                                ht = SizeRect.Height + OldY - MousePosition.Y;
                                break;
                            case SizeStyle.RightBottom:
                                wd = SizeRect.Width + MousePosition.X - OldX;
                                ht = SizeRect.Height + MousePosition.Y - OldY;
                                break;
                            case SizeStyle.LeftBottom:
                                lx = MousePosition.X;
                                wd = SizeRect.Width + OldX - MousePosition.X;
                                ht = SizeRect.Height + MousePosition.Y - OldY;
                                break;
                            case SizeStyle.RightTop:
                                ty = MousePosition.Y;
                                wd = SizeRect.Width + MousePosition.X - OldX;
                                ht = SizeRect.Height + OldY - MousePosition.Y;
                                break;
                            case SizeStyle.Left:
                                lx = MousePosition.X;
                                wd = SizeRect.Width + OldX - MousePosition.X;
                                break;
                            case SizeStyle.Top:
                                ty = MousePosition.Y;
                                ht = SizeRect.Height + OldY - MousePosition.Y;
                                break;
                            case SizeStyle.Right:
                                wd = SizeRect.Width + MousePosition.X - OldX;
                                break;
                            case SizeStyle.Bottom:
                                ht = SizeRect.Height + MousePosition.Y - OldY;
                                break;
                            // Move shifts the frame by the mouse delta and keeps its size.
                            case SizeStyle.Move:
                                lx = lx + nowx - OldX;
                                ty = ty + nowy - OldY;
                                break;
                        }
                        // A step that would make the width or height zero or negative is dropped:
                        // SizeRect and OldX/OldY stay, the same frame is redrawn, and the next
                        // delta is measured from the last accepted point.
                        if ((wd > 0) && (ht > 0))
                        {
                            SizeRect.X = lx;
                            SizeRect.Y = ty;
                            SizeRect.Width = wd;
                            SizeRect.Height = ht;
                            OldX = MousePosition.X;
                            OldY = MousePosition.Y;
                        }
                        // Each move is one erase and one draw, so exactly one frame stays on
                        // screen.
                        ControlPaint.DrawReversibleFrame(SizeRect, Color.Empty, FrameStyle.Dashed);
                    }
                }
            }
        }
        /// <summary>
        /// 鼠标按下.
        /// </summary>
        /// <param name="e">参数.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The press point is the reference for a Move; handle presses replace it below with
            // the exact edge point.
            OldX = MousePosition.X;
            OldY = MousePosition.Y;
            // SizeRect starts at the selected control's screen bounds, not the selector's;
            // mLeft/mTop keep that origin so OnMouseUp can turn the screen offset back into
            // Left/Top.
            Point p = SelectorControl.PointToScreen(new Point(0, 0));
            mLeft = p.X;
            mTop = p.Y;
            SizeRect.X = p.X;
            SizeRect.Y = p.Y;
            SizeRect.Width = SelectorControl.Width;
            SizeRect.Height = SelectorControl.Height;
            //根据鼠标按下的位置来决定调整大小的模式.
            if (e.Button == MouseButtons.Left)
            {
                // Same zones as the hover code. For a handle, the pointer is warped to the
                // matching point on the control's edge, and OldX/OldY are set to it so later
                // deltas are measured from that edge.
                if ((e.X < 7) && (e.Y < 7))
                {
                    if ((!LockWidth) && (!LockHeight))
                    {
                        sizeStyle = SizeStyle.LeftTop;
                        // The pointer moves to the control's top-left screen point, where the new
                        // left and top edges will follow it.
                        SetCursorPos(p.X, p.Y);
                        OldX = p.X;
                        OldY = p.Y;
                    }
                }
                else
                {
                    if ((e.X > Width - 7) && (e.Y > Height - 7))
                    {
                        if ((!LockWidth) && (!LockHeight))
                        {
                            sizeStyle = SizeStyle.RightBottom;
                            // Example: control origin on screen (300,200), size 80x40: the pointer
                            // moves to (380,240).
                            SetCursorPos(p.X + SelectorControl.Width, p.Y + SelectorControl.Height);
                            OldX = p.X + SelectorControl.Width;
                            OldY = p.Y + SelectorControl.Height;
                        }
                    }
                    else
                    {
                        if ((e.X < 7) && (e.Y > Height - 7))
                        {
                            if ((!LockWidth) && (!LockHeight))
                            {
                                sizeStyle = SizeStyle.LeftBottom;
                                SetCursorPos(p.X, p.Y + SelectorControl.Height);
                                OldX = p.X;
                                OldY = p.Y + SelectorControl.Height;
                            }
                        }
                        else
                        {
                            if ((e.X > Width - 7) && (e.Y < 7))
                            {
                                if ((!LockWidth) && (!LockHeight))
                                {
                                    sizeStyle = SizeStyle.RightTop;
                                    SetCursorPos(p.X + SelectorControl.Width, p.Y);
                                    OldX = p.X + SelectorControl.Width;
                                    OldY = p.Y;
                                }
                            }
                            else
                            {
                                double wdi = Width / 2;
                                double hdi = Height / 2;
                                int wd = (int)Math.Floor(wdi);
                                int hd = (int)Math.Floor(hdi);
                                if ((e.X > wd - 3) && (e.X < wd + 3) && (e.Y < 7))
                                {
                                    if (!LockHeight)
                                    {
                                        sizeStyle = SizeStyle.Top;
                                        SetCursorPos(p.X + wd, p.Y);
                                        OldX = p.X + wd;
                                        OldY = p.Y;
                                    }
                                }
                                else
                                {
                                    if ((e.X > wd - 3) && (e.X < wd + 3) && (e.Y > Height - 7))
                                    {
                                        if (!LockHeight)
                                        {
                                            sizeStyle = SizeStyle.Bottom;
                                            SetCursorPos(p.X + wd, p.Y + SelectorControl.Height);
                                            OldX = p.X + wd;
                                            OldY = p.Y + SelectorControl.Height;
                                        }
                                    }
                                    else
                                    {
                                        if ((e.X < 7) && (e.Y > hd - 3) && (e.Y < hd + 3))
                                        {
                                            if (!LockWidth)
                                            {
                                                sizeStyle = SizeStyle.Left;
                                                SetCursorPos(p.X, p.Y + hd);
                                                OldX = p.X;
                                                OldY = p.Y + hd;
                                            }
                                        }
                                        else
                                        {
                                            if ((e.X > Width - 7) && (e.Y > hd - 3) && (e.Y < hd + 3))
                                            {
                                                if (!LockWidth)
                                                {
                                                    sizeStyle = SizeStyle.Right;
                                                    SetCursorPos(p.X + SelectorControl.Width, p.Y + hd);
                                                    OldX = p.X + SelectorControl.Width;
                                                    OldY = p.Y + hd;
                                                }
                                            }
                                            else
                                            {
                                                // Reached with the left button outside every handle
                                                // zone; a press in a zone that a lock blocks leaves
                                                // sizeStyle at None instead.
                                                sizeStyle = SizeStyle.Move;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Only once a mode is chosen are the handles hidden and the first frame drawn; from
            // then on OnMouseMove takes the resize branch.
            if (sizeStyle != SizeStyle.None)
            {
                VisibleSelector = false;
                SelectorControl.Invalidate();
                ControlPaint.DrawReversibleFrame(SizeRect, Color.Empty, FrameStyle.Dashed);
            }
        }
        /// <summary>
        /// 鼠标放开.
        /// </summary>
        /// <param name="e">参数.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (sizeStyle != SizeStyle.None)
            {
                // Erase the last frame, then apply it. Example: Left 40, screen origin 300 kept in
                // mLeft, frame ending at x 290: Left becomes 30.
                ControlPaint.DrawReversibleFrame(SizeRect, Color.Empty, FrameStyle.Dashed);
                SelectorControl.SetBounds(SelectorControl.Left + SizeRect.X - mLeft, SelectorControl.Top + SizeRect.Y - mTop, SizeRect.Width, SizeRect.Height);
                // Realign with the new bounds before showing the handles again.
                ReSet();
                SelectorControl.Invalidate();
                VisibleSelector = true;
            }
            // Reset on every release, so hover cursor detection runs again.
            sizeStyle = SizeStyle.None;
        }

        /// <summary>
        /// 锁定高度.
        /// </summary>
        public bool LockHeight
        {
            get
            {
                return fLockHeight;
            }
            set
            {
                fLockHeight = value;
                // Repaint so the handle colours show the new lock state.
                this.Invalidate();
            }
        }
        /// <summary>
        /// 锁定宽度.
        /// </summary>
        public bool LockWidth
        {
            get
            {
                return fLockWidth;
            }
            set
            {
                fLockWidth = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 可见性.
        /// </summary>
        public bool VisibleSelector
        {
            get
            {
                return fVisibleSelector;
            }
            set
            {
                fVisibleSelector = value;
                // Shows or hides the control and re-parents to the current grandparent every time,
                // since the control's parent may have changed.
                Visible = value;
                if (SelectorControl.Parent != null)
                    if (SelectorControl.Parent.Parent != null)
                        Parent = SelectorControl.Parent.Parent;
                BringToFront();
            }
        }
        /// <summary>
        /// 是否是最后选中.
        /// </summary>
        public bool IsPrimarySelection
        {
            get
            {
                return fIsPrimarySelection;
            }
            set
            {
                // Repaints only when the value actually changes, because OnSelectionChanged sets
                // it on every selection change.
                if (fIsPrimarySelection != value)
                {
                    fIsPrimarySelection = value;
                    this.Invalidate();
                }
            }
        }
    }
}
