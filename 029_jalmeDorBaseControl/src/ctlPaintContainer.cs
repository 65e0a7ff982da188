using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 画图容器: 按住鼠标左键在背景图(或空白)上画线, m_mthClear清除所画的内容
    /// </summary>
    public class ctlPaintContainer : Panel
    {
        private readonly List<List<Point>> m_lstStrokes = new List<List<Point>>();
        private List<Point> m_lstCurrent;
        private readonly Color m_clrPen = Color.Red;
        private const float c_fltPenWidth = 2f;

        public ctlPaintContainer()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 清除所画的内容
        /// </summary>
        /// <param name="p_blnRefresh">是否立即重画</param>
        public void m_mthClear(bool p_blnRefresh)
        {
            m_lstStrokes.Clear();
            m_lstCurrent = null;
            if (p_blnRefresh)
            {
                this.Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                m_lstCurrent = new List<Point>();
                m_lstCurrent.Add(e.Location);
                m_lstStrokes.Add(m_lstCurrent);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_lstCurrent != null && e.Button == MouseButtons.Left)
            {
                m_lstCurrent.Add(e.Location);
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_lstCurrent = null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(m_clrPen, c_fltPenWidth))
            {
                pen.StartCap = pen.EndCap = LineCap.Round;
                pen.LineJoin = LineJoin.Round;
                foreach (List<Point> lstStroke in m_lstStrokes)
                {
                    if (lstStroke.Count > 1)
                    {
                        e.Graphics.DrawLines(pen, lstStroke.ToArray());
                    }
                }
            }
        }
    }
}
