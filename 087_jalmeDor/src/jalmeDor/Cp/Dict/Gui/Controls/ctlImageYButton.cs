using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Cp.Dict.Gui.Controls
{
    /// <summary>
    /// 带图标的圆角按钮(临床路径字典查询按钮): 在 ctlImageButton 上加 IsDrawBorder, 为 false 时不画边框
    /// </summary>
    public class ctlImageYButton : jalmeDor.Pub.TempCharTool.Gui.ctlImageButton
    {
        private bool m_blnIsDrawBorder = true;

        /// <summary>是否绘制边框</summary>
        public bool IsDrawBorder { get { return m_blnIsDrawBorder; } set { m_blnIsDrawBorder = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (m_blnIsDrawBorder)
            {
                base.OnPaint(pevent);
                return;
            }
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color parentBack = Parent != null ? Parent.BackColor : SystemColors.Control;
            using (SolidBrush b = new SolidBrush(parentBack)) g.FillRectangle(b, ClientRectangle);
            using (GraphicsPath path = m_objRoundRect(new Rectangle(0, 0, Width - 1, Height - 1), ButtonCornerRadius))
            using (SolidBrush b = new SolidBrush(m_clrCurrentBack))
            {
                g.FillPath(b, path);
            }
            m_mthDrawContent(g, ClientRectangle);
        }
    }
}
