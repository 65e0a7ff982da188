using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Med.Control
{
    /// <summary>
    /// 渐变背景面板：按 GradientAngle 从 GradientStartColor 画到 GradientEndColor，
    /// 填充范围由 HorizontalFillPercent / VerticalFillPercent 决定，FloatingImage 按偏移画在上面。
    /// (ctlQueryMedicintLeastElement 的设计器用到的属性)
    /// </summary>
    public class GradientPanel : Panel
    {
        private Color m_clrStart = SystemColors.Control;
        private Color m_clrEnd = SystemColors.Control;
        private int m_intAngle = 90;
        private float m_fltHorizontalFill = 100F;
        private float m_fltVerticalFill = 100F;
        private bool m_blnFlip = false;
        private Image m_imgFloating = null;

        public GradientPanel()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public Color GradientStartColor { get { return m_clrStart; } set { m_clrStart = value; Invalidate(); } }
        public Color GradientEndColor { get { return m_clrEnd; } set { m_clrEnd = value; Invalidate(); } }
        public int GradientAngle { get { return m_intAngle; } set { m_intAngle = value; Invalidate(); } }
        public float HorizontalFillPercent { get { return m_fltHorizontalFill; } set { m_fltHorizontalFill = value; Invalidate(); } }
        public float VerticalFillPercent { get { return m_fltVerticalFill; } set { m_fltVerticalFill = value; Invalidate(); } }
        /// <summary>交换起止颜色</summary>
        public bool Flip { get { return m_blnFlip; } set { m_blnFlip = value; Invalidate(); } }
        public Image FloatingImage { get { return m_imgFloating; } set { m_imgFloating = value; Invalidate(); } }
        [DefaultValue(0)]
        public int imageXOffset { get; set; }
        [DefaultValue(0)]
        public int imageYOffset { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            int intW = (int)(this.ClientSize.Width * m_fltHorizontalFill / 100F);
            int intH = (int)(this.ClientSize.Height * m_fltVerticalFill / 100F);
            if (intW <= 0 || intH <= 0) return;
            Rectangle rect = new Rectangle(0, 0, intW, intH);
            Color clrFrom = m_blnFlip ? m_clrEnd : m_clrStart;
            Color clrTo = m_blnFlip ? m_clrStart : m_clrEnd;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, clrFrom, clrTo, (float)m_intAngle))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
            if (m_imgFloating != null)
                e.Graphics.DrawImage(m_imgFloating, imageXOffset, imageYOffset);
        }
    }
}
