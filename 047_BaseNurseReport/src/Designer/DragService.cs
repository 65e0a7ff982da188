/*
 * Draws dashed outlines of the selected controls while the designer drags them, then moves them by
 * the net drag offset when the drag ends. The constructor registers the instance with the designer
 * host under its own type, so every jalmeDorShpaeDesigner on that host finds and shares one
 * instance. Calls must come in the order Begin, any number of Move calls, then End; the drag flag
 * makes Move and End do nothing without a prior Begin. cx/cy keep the drag start and oldx/oldy the
 * last point drawn, so each outline sits at the control's screen origin plus (old - start).
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;

namespace Base.Nurse.Report.Designer
{
    /// <summary>
    /// 设计中对控件进行拖动限定.
    /// </summary>
    public class DragService
    {
        /// <summary>
        /// 设计主机.
        /// </summary>
        private IDesignerHost Host = null;
        /// <summary>
        /// 选择服务.
        /// </summary>
        private ISelectionService Selection = null;

        /// <summary>
        /// 上一次拖动的x坐标.
        /// </summary>
        private int oldx = 0;
        /// <summary>
        /// 上一次拖动的y坐标.
        /// </summary>
        private int oldy = 0;
        /// <summary>
        /// 当前拖动的x坐标.
        /// </summary>
        private int cx = 0;
        /// <summary>
        /// 当前拖动的y坐标.
        /// </summary>
        private int cy = 0;
        /// <summary>
        /// 拖动矩形.
        /// </summary>
        private Rectangle rect = new Rectangle(0, 0, 1, 1);
        /// <summary>
        /// 拖动颜色.
        /// </summary>
        private Color color = Color.Empty;
        /// <summary>
        /// 是否已经拖动.
        /// </summary>
        private bool drag = false;

        /// <summary>
        /// 构造函数.
        /// </summary>
        /// <param name="host">设计主机.</param>
        public DragService(IDesignerHost host)
        {
            Host = host;
            // Registering under typeof(DragService) makes later Site.GetService lookups in other
            // designers return this instance instead of creating another.
            Host.AddService(typeof(DragService), this);
            Selection = (ISelectionService)Host.GetService(typeof(ISelectionService));
        }
        /// <summary>
        /// 开始拖动.
        /// </summary>
        /// <param name="x">坐标.</param>
        /// <param name="y">坐标.</param>
        internal void OnMouseDragBegin(int x, int y)
        {
            // Without a selection service nothing is drawn and drag stays false, so the later Move
            // and End calls do nothing.
            if (Selection != null)
            {
                //画原选中控件的框架.
                System.Collections.ICollection selectionComponents = Selection.GetSelectedComponents();
                // Every selected component is cast to Control by the foreach, so the selection is
                // expected to hold only controls.
                foreach (Control c in selectionComponents)
                {
                    Point cp = c.PointToScreen(new Point(0, 0));
                    // DrawReversibleFrame inverts screen pixels, so drawing the same rectangle a
                    // second time erases it; Move and End rely on this.
                    ControlPaint.DrawReversibleFrame(new Rectangle(cp, c.Size), color, FrameStyle.Dashed);
                }
                // Start point and last-drawn point are equal here, so the first outline has a zero
                // offset.
                oldx = x;
                oldy = y;
                cx = x;
                cy = y;
                drag = true;
            }
        }
        /// <summary>
        /// 拖动中.
        /// </summary>
        /// <param name="x">坐标.</param>
        /// <param name="y">坐标.</param>
        internal void OnMouseDragMove(int x, int y)
        {
            if ((Selection != null) && (drag))
            {
                // An unchanged mouse position would only erase and redraw the same frame, so it is
                // skipped.
                if ((oldx != x) || (oldy != y))
                {
                    System.Collections.ICollection selectionComponents = Selection.GetSelectedComponents();
                    foreach (Control c in selectionComponents)
                    {
                        Point cp = c.PointToScreen(new Point(0, 0));
                        //擦掉以前画的选中控件的框架.
                        Point pold = new Point(cp.X + oldx - cx, cp.Y + oldy - cy);
                        ControlPaint.DrawReversibleFrame(new Rectangle(pold, c.Size), color, FrameStyle.Dashed);
                        //现在重画选中控件的框架.
                        Point p = new Point(cp.X + x - cx, cp.Y + y - cy);
                        // Example: control origin on screen (200,100), drag start (50,40), mouse
                        // now (58,45): the new frame is drawn at (208,105).
                        ControlPaint.DrawReversibleFrame(new Rectangle(p, c.Size), color, FrameStyle.Dashed);
                    }
                    // The next call erases the frame at these coordinates, so they must match what
                    // was just drawn.
                    oldx = x;
                    oldy = y;
                }
            }
        }
        /// <summary>
        /// 拖动结束.
        /// </summary>
        /// <param name="cancel">是否取消.</param>
        internal void OnMouseDragEnd(bool cancel)
        {
            if ((Selection != null) && (drag))
            {
                // The last frame is erased for each selected control whether or not the drag was
                // cancelled.
                System.Collections.ICollection selectionComponents = Selection.GetSelectedComponents();
                foreach (Control c in selectionComponents)
                {
                    Point cp = c.PointToScreen(new Point(0, 0));
                    //擦掉以前画的选中控件的框架.
                    Point pold = new Point(cp.X + oldx - cx, cp.Y + oldy - cy);
                    ControlPaint.DrawReversibleFrame(new Rectangle(pold, c.Size), color, FrameStyle.Dashed);
                }

                //更改选中控件的位置.
                if (!cancel && ((cx != oldx) || (cy != oldy)))
                {
                    // Example: start (50,40), last point (58,45): each control's Left grows by 8
                    // and Top by 5. Cancelled or zero-offset drags leave the controls in place.
                    foreach (Control c in selectionComponents)
                    {
                        c.Left = c.Left + oldx - cx;
                        c.Top = c.Top + oldy - cy;
                    }
                }
            }
            // Cleared even when Selection is null, so a stray Move after End does nothing.
            drag = false;
        }
    }
}
