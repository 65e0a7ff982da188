using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 自绘竖直滚动条: 上下箭头和滑块可用图片(没有图片时画简单图形), 点箭头移SmallChange,
    /// 点滑道移LargeChange, 可拖动滑块; 用户操作改变Value时触发Scroll
    /// </summary>
    public class CustomScrollbar : UserControl
    {
        private int m_intMinimum;
        private int m_intMaximum = 100;
        private int m_intValue;
        private int m_intSmallChange = 1;
        private int m_intLargeChange = 10;
        private Color m_clrChannel = Color.FromArgb(243, 243, 243);
        private Image m_imgUpArrow;
        private Image m_imgDownArrow;
        private Image m_imgThumbTop;
        private Image m_imgThumbTopSpan;
        private Image m_imgThumbMiddle;
        private Image m_imgThumbBottomSpan;
        private Image m_imgThumbBottom;
        private bool m_blnDragging;
        private int m_intDragOffset;

        /// <summary>
        /// 用户操作滚动
        /// </summary>
        public new event EventHandler Scroll;

        public CustomScrollbar()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.Width = 15;
        }

        #region 属性
        [Category("行为"), DefaultValue(0)]
        public int Minimum
        {
            get { return m_intMinimum; }
            set { m_intMinimum = value; if (m_intMaximum < value) m_intMaximum = value; this.Value = m_intValue; }
        }

        [Category("行为"), DefaultValue(100)]
        public int Maximum
        {
            get { return m_intMaximum; }
            set { m_intMaximum = value; if (m_intMinimum > value) m_intMinimum = value; this.Value = m_intValue; }
        }

        [Category("行为"), DefaultValue(1)]
        public int SmallChange
        {
            get { return m_intSmallChange; }
            set { m_intSmallChange = Math.Max(0, value); }
        }

        [Category("行为"), DefaultValue(10)]
        public int LargeChange
        {
            get { return m_intLargeChange; }
            set { m_intLargeChange = Math.Max(0, value); this.Invalidate(); }
        }

        /// <summary>
        /// 当前值(限定在Minimum与Maximum之间)
        /// </summary>
        [Category("行为"), DefaultValue(0)]
        public int Value
        {
            get { return m_intValue; }
            set
            {
                m_intValue = Math.Max(m_intMinimum, Math.Min(m_intMaximum, value));
                this.Invalidate();
            }
        }

        [Category("外观")]
        public Color ChannelColor
        {
            get { return m_clrChannel; }
            set { m_clrChannel = value; this.Invalidate(); }
        }

        [Category("外观")]
        public Image UpArrowImage { get { return m_imgUpArrow; } set { m_imgUpArrow = value; this.Invalidate(); } }
        [Category("外观")]
        public Image DownArrowImage { get { return m_imgDownArrow; } set { m_imgDownArrow = value; this.Invalidate(); } }
        [Category("外观")]
        public Image ThumbTopImage { get { return m_imgThumbTop; } set { m_imgThumbTop = value; this.Invalidate(); } }
        [Category("外观")]
        public Image ThumbTopSpanImage { get { return m_imgThumbTopSpan; } set { m_imgThumbTopSpan = value; this.Invalidate(); } }
        [Category("外观")]
        public Image ThumbMiddleImage { get { return m_imgThumbMiddle; } set { m_imgThumbMiddle = value; this.Invalidate(); } }
        [Category("外观")]
        public Image ThumbBottomSpanImage { get { return m_imgThumbBottomSpan; } set { m_imgThumbBottomSpan = value; this.Invalidate(); } }
        [Category("外观")]
        public Image ThumbBottomImage { get { return m_imgThumbBottom; } set { m_imgThumbBottom = value; this.Invalidate(); } }
        #endregion

        #region 区域
        private int m_intArrowHeight
        {
            get { return m_imgUpArrow != null ? m_imgUpArrow.Height : this.Width; }
        }

        private Rectangle m_rectChannel
        {
            get { return new Rectangle(0, m_intArrowHeight, this.Width, Math.Max(0, this.Height - 2 * m_intArrowHeight)); }
        }

        private Rectangle m_rectThumb
        {
            get
            {
                Rectangle rectChannel = m_rectChannel;
                int intRange = Math.Max(1, m_intMaximum - m_intMinimum + m_intLargeChange);
                int intThumbHeight = Math.Max(16, rectChannel.Height * Math.Max(1, m_intLargeChange) / intRange);
                intThumbHeight = Math.Min(intThumbHeight, rectChannel.Height);
                int intSpan = rectChannel.Height - intThumbHeight;
                int intTop = rectChannel.Top;
                if (m_intMaximum > m_intMinimum)
                {
                    intTop += (int)((long)intSpan * (m_intValue - m_intMinimum) / (m_intMaximum - m_intMinimum));
                }
                return new Rectangle(0, intTop, this.Width, intThumbHeight);
            }
        }
        #endregion

        private void m_mthScrollTo(int p_intValue)
        {
            int intOld = m_intValue;
            this.Value = p_intValue;
            if (m_intValue != intOld && Scroll != null)
            {
                Scroll(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush brush = new SolidBrush(m_clrChannel))
            {
                g.FillRectangle(brush, this.ClientRectangle);
            }
            int intArrow = m_intArrowHeight;
            Rectangle rectUp = new Rectangle(0, 0, this.Width, intArrow);
            Rectangle rectDown = new Rectangle(0, this.Height - intArrow, this.Width, intArrow);
            if (m_imgUpArrow != null) g.DrawImage(m_imgUpArrow, rectUp);
            else m_mthDrawArrow(g, rectUp, true);
            if (m_imgDownArrow != null) g.DrawImage(m_imgDownArrow, rectDown);
            else m_mthDrawArrow(g, rectDown, false);

            Rectangle rectThumb = m_rectThumb;
            if (m_imgThumbTop != null && m_imgThumbBottom != null && m_imgThumbMiddle != null)
            {
                int intTop = rectThumb.Top;
                int intBottom = rectThumb.Bottom - m_imgThumbBottom.Height;
                g.DrawImage(m_imgThumbTop, 0, intTop, this.Width, m_imgThumbTop.Height);
                int intMiddle = rectThumb.Top + (rectThumb.Height - m_imgThumbMiddle.Height) / 2;
                int intSpanTop = intTop + m_imgThumbTop.Height;
                if (m_imgThumbTopSpan != null && intMiddle > intSpanTop)
                    g.DrawImage(m_imgThumbTopSpan, 0, intSpanTop, this.Width, intMiddle - intSpanTop);
                int intSpanBottom = intMiddle + m_imgThumbMiddle.Height;
                if (m_imgThumbBottomSpan != null && intBottom > intSpanBottom)
                    g.DrawImage(m_imgThumbBottomSpan, 0, intSpanBottom, this.Width, intBottom - intSpanBottom);
                g.DrawImage(m_imgThumbMiddle, 0, intMiddle, this.Width, m_imgThumbMiddle.Height);
                g.DrawImage(m_imgThumbBottom, 0, intBottom, this.Width, m_imgThumbBottom.Height);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(200, 200, 200)))
                {
                    g.FillRectangle(brush, rectThumb.Left + 2, rectThumb.Top, rectThumb.Width - 4, rectThumb.Height);
                }
            }
        }

        private static void m_mthDrawArrow(Graphics g, Rectangle p_rect, bool p_blnUp)
        {
            int intX = p_rect.Left + p_rect.Width / 2;
            int intY = p_rect.Top + p_rect.Height / 2;
            Point[] pts = p_blnUp
                ? new Point[] { new Point(intX - 4, intY + 2), new Point(intX + 4, intY + 2), new Point(intX, intY - 2) }
                : new Point[] { new Point(intX - 4, intY - 2), new Point(intX + 4, intY - 2), new Point(intX, intY + 2) };
            g.FillPolygon(Brushes.DimGray, pts);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Rectangle rectThumb = m_rectThumb;
            if (e.Y < m_intArrowHeight)
            {
                m_mthScrollTo(m_intValue - m_intSmallChange);
            }
            else if (e.Y >= this.Height - m_intArrowHeight)
            {
                m_mthScrollTo(m_intValue + m_intSmallChange);
            }
            else if (rectThumb.Contains(e.Location))
            {
                m_blnDragging = true;
                m_intDragOffset = e.Y - rectThumb.Top;
            }
            else
            {
                m_mthScrollTo(e.Y < rectThumb.Top ? m_intValue - m_intLargeChange : m_intValue + m_intLargeChange);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!m_blnDragging)
            {
                return;
            }
            Rectangle rectChannel = m_rectChannel;
            int intSpan = rectChannel.Height - m_rectThumb.Height;
            if (intSpan <= 0)
            {
                return;
            }
            int intTop = Math.Max(0, Math.Min(intSpan, e.Y - m_intDragOffset - rectChannel.Top));
            m_mthScrollTo(m_intMinimum + (int)((long)(m_intMaximum - m_intMinimum) * intTop / intSpan));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_blnDragging = false;
        }
    }
}
