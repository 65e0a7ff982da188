/*
 * Shows dashed outlines of the selected controls while they are dragged and moves the controls
 * when the drag ends. DrawReversibleFrame inverts screen pixels, so drawing the same rectangle
 * twice erases it; each step therefore erases the frame at the last offset and draws one at the
 * new offset. cx and cy keep the starting point, and oldx and oldy keep the last point drawn. The
 * calls must come in the order OnMouseDragBegin, any number of OnMouseDragMove, then
 * OnMouseDragEnd, which clears drag.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace talvaNex.Designer
{
    //拖动服务
    public class DragService
    {
        private IDesignerHost Host = null;
        private ISelectionService Selection = null;
        private int oldx = 0;
        private int oldy = 0;
        private int cx = 0;
        private int cy = 0;
        Rectangle rect = new Rectangle(0, 0, 1, 1);
        Color color = Color.Empty;
        private bool drag = false;
        public DragService(IDesignerHost host)
        {
            Host = host;
            // Registers itself with the host, so other designer code can get it through
            // GetService(typeof(DragService)).
            Host.AddService(typeof(DragService), this);
            Selection = (ISelectionService)Host.GetService(typeof(ISelectionService));
        }

        //开始拖动
        internal void OnMouseDragBegin(int x, int y)
        {
            if (Selection != null)
            {
                ICollection coll = Selection.GetSelectedComponents();
                // Each selected component is cast to Control, so a selection holding any other
                // component type throws InvalidCastException.
                foreach (Control cl in coll)
                {
                    Point pt = cl.PointToScreen(new Point(0, 0));
                    ControlPaint.DrawReversibleFrame(new Rectangle(pt, cl.Size), color, FrameStyle.Dashed);
                }
                oldx = x;
                oldy = y;
                cx = x;
                cy = y;
                drag = true;
            }
        }

        //拖动改变
        internal void OnMouseDragMove(int x, int y)
        {
            //如果正在拖动就绘制位置改变点
            if (Selection != null && drag)
            {
                // Unchanged points are skipped. x and y only matter as offsets from the start
                // point cx, cy.
                if (oldx != x || oldy != y)
                {
                    ICollection coll = Selection.GetSelectedComponents();
                    foreach (Control cl in coll)
                    {
                        Point pt = cl.PointToScreen(new Point(0, 0));
                        Point oldpt = new Point(pt.X + oldx - cx, pt.Y + oldy - cy);
                        ControlPaint.DrawReversibleFrame(new Rectangle(oldpt, cl.Size), color, FrameStyle.Dashed);

                        Point pt2 = new Point(pt.X + x - cx, pt.Y + y - cy);
                        ControlPaint.DrawReversibleFrame(new Rectangle(pt2, cl.Size), color, FrameStyle.Dashed);
                    }
                    oldx = x;
                    oldy = y;
                }
            }
        }

        //拖动结束
        internal void OnMouseDragEnd(bool cancel)
        {
            //如果正在拖动就改变位置
            if (Selection != null && drag)
            {
                ICollection coll = Selection.GetSelectedComponents();
                foreach (object o in coll)
                {
                    Control cl = (Control)o;
                    Point pt = cl.PointToScreen(new Point(0, 0));
                    Point oldpt = new Point(pt.X + oldx - cx, pt.Y + oldy - cy);
                    ControlPaint.DrawReversibleFrame(new Rectangle(oldpt, cl.Size), color, FrameStyle.Dashed);
                }

                //如果位置发生了改变
                if (!cancel && (cx != oldx || cy != oldy))
                {
                    foreach (object o in coll)
                    {
                        Control cl = (Control)o;
                        // Each control moves by the total offset. For example, a drag that starts
                        // at (100, 50) and ends at (110, 45) moves each control 10 right and 5 up.
                        cl.Left = cl.Left + oldx - cx;
                        cl.Top = cl.Top + oldy - cy;
                    }
                }
            }
            drag = false;
        }
    }
}
