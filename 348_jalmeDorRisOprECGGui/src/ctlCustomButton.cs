using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Ris.Opr.ECG.Gui
{
    /// <summary>
    /// 自绘圆角按钮 (心电监听的"监听"按钮): 背景、边框、鼠标移入/按下时的颜色可设
    /// </summary>
    public class ctlCustomButton : Button
    {
        private Color m_clrButtonBackColor = Color.White;
        private Color m_clrBorderColor = Color.Gray;
        private int m_intBorderWidth = 1;
        private int m_intButtonCornerRadius = 3;
        private Color m_clrMouseMoveInColor = Color.Gray;
        private Color m_clrMouseClickColor = Color.Orange;
        private Color m_clrMouseMoveInForColor = Color.Empty;
        private Color m_clrMouseClickForColor = Color.Empty;
        private Color m_clrMouseClickBorderColor = Color.Empty;
        private bool m_blnIsMouseIn = false;
        private bool m_blnIsMouseDown = false;

        public ctlCustomButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color ButtonBackColor { get { return m_clrButtonBackColor; } set { m_clrButtonBackColor = value; Invalidate(); } }
        public Color BorderColor { get { return m_clrBorderColor; } set { m_clrBorderColor = value; Invalidate(); } }
        public int BorderWidth { get { return m_intBorderWidth; } set { m_intBorderWidth = value; Invalidate(); } }
        public int ButtonCornerRadius { get { return m_intButtonCornerRadius; } set { m_intButtonCornerRadius = value; Invalidate(); } }
        public Color MouseMoveInColor { get { return m_clrMouseMoveInColor; } set { m_clrMouseMoveInColor = value; Invalidate(); } }
        public Color MouseClickColor { get { return m_clrMouseClickColor; } set { m_clrMouseClickColor = value; Invalidate(); } }
        public Color MouseMoveInForColor { get { return m_clrMouseMoveInForColor; } set { m_clrMouseMoveInForColor = value; Invalidate(); } }
        public Color MouseClickForColor { get { return m_clrMouseClickForColor; } set { m_clrMouseClickForColor = value; Invalidate(); } }
        public Color MouseClickBorderColor { get { return m_clrMouseClickBorderColor; } set { m_clrMouseClickBorderColor = value; Invalidate(); } }
        public bool IsMouseIn { get { return m_blnIsMouseIn; } set { m_blnIsMouseIn = value; Invalidate(); } }
        public bool IsMouseDown { get { return m_blnIsMouseDown; } set { m_blnIsMouseDown = value; Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e) { m_blnIsMouseIn = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { m_blnIsMouseIn = false; m_blnIsMouseDown = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs mevent) { if (mevent.Button == MouseButtons.Left) m_blnIsMouseDown = true; Invalidate(); base.OnMouseDown(mevent); }
        protected override void OnMouseUp(MouseEventArgs mevent) { m_blnIsMouseDown = false; Invalidate(); base.OnMouseUp(mevent); }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush b = new SolidBrush(Parent != null ? Parent.BackColor : SystemColors.Control)) g.FillRectangle(b, ClientRectangle);
            Color clrBack = !Enabled ? SystemColors.Control : m_blnIsMouseDown ? m_clrMouseClickColor : m_blnIsMouseIn ? m_clrMouseMoveInColor : m_clrButtonBackColor;
            Color clrFore = !Enabled ? SystemColors.GrayText
                : (m_blnIsMouseDown && !m_clrMouseClickForColor.IsEmpty) ? m_clrMouseClickForColor
                : (m_blnIsMouseIn && !m_clrMouseMoveInForColor.IsEmpty) ? m_clrMouseMoveInForColor : ForeColor;
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = new GraphicsPath())
            {
                int d = Math.Max(0, Math.Min(m_intButtonCornerRadius * 2, Math.Min(rect.Width, rect.Height)));
                if (d <= 0) path.AddRectangle(rect);
                else
                {
                    path.AddArc(rect.X, rect.Y, d, d, 180, 90);
                    path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
                    path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
                    path.CloseFigure();
                }
                using (SolidBrush b = new SolidBrush(clrBack)) g.FillPath(b, path);
                Color clrBorder = m_blnIsMouseDown && !m_clrMouseClickBorderColor.IsEmpty ? m_clrMouseClickBorderColor : m_clrBorderColor;
                if (m_intBorderWidth > 0)
                    using (Pen p = new Pen(clrBorder, m_intBorderWidth)) g.DrawPath(p, path);
            }
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, clrFore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
