using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 可折叠分隔条的把手风格
    /// </summary>
    public enum VisualStyles
    {
        /// <summary>圆点把手</summary>
        XP,
        /// <summary>短横线把手</summary>
        Mozilla
    }

    /// <summary>
    /// 可折叠分隔条: 点击中间的把手隐藏或显示ControlToHide, 其余部分照常拖动
    /// </summary>
    public class CollapsibleSplitter : Splitter
    {
        private const int c_intHandleLength = 80;

        private System.Windows.Forms.Control m_ctlControlToHide;
        private bool m_blnUseAnimations;
        private int m_intAnimationDelay = 20;
        private int m_intAnimationStep = 20;
        private bool m_blnExpandParentForm;
        private Border3DStyle m_enmBorderStyle3D = Border3DStyle.Flat;
        private VisualStyles m_enmVisualStyle = VisualStyles.XP;
        private bool m_blnHot;

        public CollapsibleSplitter()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        [Description("点击把手时隐藏或显示的控件"), Category("自定义")]
        public System.Windows.Forms.Control ControlToHide
        {
            get { return m_ctlControlToHide; }
            set { m_ctlControlToHide = value; }
        }

        [Description("折叠时是否逐步收起"), Category("自定义"), DefaultValue(false)]
        public bool UseAnimations
        {
            get { return m_blnUseAnimations; }
            set { m_blnUseAnimations = value; }
        }

        [Description("逐步收起时每步的间隔(毫秒)"), Category("自定义"), DefaultValue(20)]
        public int AnimationDelay
        {
            get { return m_intAnimationDelay; }
            set { m_intAnimationDelay = value; }
        }

        [Description("逐步收起时每步的像素数"), Category("自定义"), DefaultValue(20)]
        public int AnimationStep
        {
            get { return m_intAnimationStep; }
            set { m_intAnimationStep = value; }
        }

        [Description("折叠/展开时窗体随之缩小/放大"), Category("自定义"), DefaultValue(false)]
        public bool ExpandParentForm
        {
            get { return m_blnExpandParentForm; }
            set { m_blnExpandParentForm = value; }
        }

        [Description("分隔条边框"), Category("自定义"), DefaultValue(Border3DStyle.Flat)]
        public Border3DStyle BorderStyle3D
        {
            get { return m_enmBorderStyle3D; }
            set
            {
                m_enmBorderStyle3D = value;
                this.Invalidate();
            }
        }

        [Description("把手风格"), Category("自定义"), DefaultValue(VisualStyles.XP)]
        public VisualStyles VisualStyle
        {
            get { return m_enmVisualStyle; }
            set
            {
                m_enmVisualStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ControlToHide当前是否隐藏
        /// </summary>
        private bool IsCollapsed
        {
            get { return m_ctlControlToHide != null && !m_ctlControlToHide.Visible; }
        }

        private bool m_blnVertical
        {
            get { return this.Dock == DockStyle.Left || this.Dock == DockStyle.Right; }
        }

        /// <summary>
        /// 分隔条中间的把手区域
        /// </summary>
        private Rectangle m_rectHandle
        {
            get
            {
                if (m_blnVertical)
                {
                    return new Rectangle(0, (this.Height - c_intHandleLength) / 2, this.Width, c_intHandleLength);
                }
                return new Rectangle((this.Width - c_intHandleLength) / 2, 0, c_intHandleLength, this.Height);
            }
        }

        /// <summary>
        /// 切换ControlToHide的隐藏/显示
        /// </summary>
        public void ToggleState()
        {
            if (m_ctlControlToHide == null)
            {
                return;
            }
            bool blnCollapse = m_ctlControlToHide.Visible;
            int intSize = m_blnVertical ? m_ctlControlToHide.Width : m_ctlControlToHide.Height;
            if (blnCollapse)
            {
                if (m_blnUseAnimations)
                {
                    m_mthAnimate(intSize);
                }
                m_ctlControlToHide.Visible = false;
                m_mthRestoreSize(intSize);
            }
            else
            {
                m_ctlControlToHide.Visible = true;
            }
            if (m_blnExpandParentForm)
            {
                Form frm = this.FindForm();
                if (frm != null && frm.WindowState == FormWindowState.Normal)
                {
                    if (m_blnVertical)
                        frm.Width += blnCollapse ? -intSize : intSize;
                    else
                        frm.Height += blnCollapse ? -intSize : intSize;
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// 逐步收起ControlToHide
        /// </summary>
        private void m_mthAnimate(int p_intSize)
        {
            int intStep = Math.Max(1, m_intAnimationStep);
            for (int intCurrent = p_intSize - intStep; intCurrent > 0; intCurrent -= intStep)
            {
                if (m_blnVertical)
                    m_ctlControlToHide.Width = intCurrent;
                else
                    m_ctlControlToHide.Height = intCurrent;
                m_ctlControlToHide.Parent.Update();
                System.Threading.Thread.Sleep(Math.Max(0, m_intAnimationDelay));
            }
        }

        /// <summary>
        /// 隐藏后恢复原尺寸, 再显示时大小不变
        /// </summary>
        private void m_mthRestoreSize(int p_intSize)
        {
            if (m_blnVertical)
                m_ctlControlToHide.Width = p_intSize;
            else
                m_ctlControlToHide.Height = p_intSize;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // 在把手上按下不开始拖动
            if (m_ctlControlToHide != null && e.Button == MouseButtons.Left && m_rectHandle.Contains(e.Location))
            {
                return;
            }
            if (IsCollapsed)
            {
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (m_ctlControlToHide != null && e.Button == MouseButtons.Left && m_rectHandle.Contains(e.Location))
            {
                ToggleState();
                return;
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool blnHot = m_ctlControlToHide != null && m_rectHandle.Contains(e.Location);
            if (blnHot != m_blnHot)
            {
                m_blnHot = blnHot;
                this.Invalidate();
            }
            this.Cursor = blnHot ? Cursors.Hand : (IsCollapsed ? Cursors.Default : (m_blnVertical ? Cursors.VSplit : Cursors.HSplit));
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_blnHot = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush brushBack = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(brushBack, this.ClientRectangle);
            }
            ControlPaint.DrawBorder3D(g, this.ClientRectangle, m_enmBorderStyle3D);
            if (m_ctlControlToHide == null)
            {
                return;
            }
            Rectangle rect = m_rectHandle;
            using (SolidBrush brushHandle = new SolidBrush(m_blnHot ? ControlPaint.Light(this.BackColor) : ControlPaint.Dark(this.BackColor, 0.05f)))
            {
                g.FillRectangle(brushHandle, rect);
            }
            // 把手两端的箭头指示折叠方向
            bool blnPointToHide = !IsCollapsed;
            bool blnHideIsBefore = this.Dock == DockStyle.Left || this.Dock == DockStyle.Top;
            bool blnArrowBack = blnPointToHide == blnHideIsBefore;
            m_mthDrawArrow(g, rect, true, blnArrowBack);
            m_mthDrawArrow(g, rect, false, blnArrowBack);
            using (Pen penDot = new Pen(ControlPaint.Dark(this.BackColor)))
            using (SolidBrush brushDot = new SolidBrush(ControlPaint.Dark(this.BackColor)))
            {
                for (int i = 12; i < c_intHandleLength - 12; i += 3)
                {
                    if (m_blnVertical)
                    {
                        int intX = rect.Left + rect.Width / 2 - 1;
                        if (m_enmVisualStyle == VisualStyles.XP)
                            g.FillRectangle(brushDot, intX, rect.Top + i, 2, 2);
                        else
                            g.DrawLine(penDot, rect.Left + 1, rect.Top + i, rect.Right - 2, rect.Top + i);
                    }
                    else
                    {
                        int intY = rect.Top + rect.Height / 2 - 1;
                        if (m_enmVisualStyle == VisualStyles.XP)
                            g.FillRectangle(brushDot, rect.Left + i, intY, 2, 2);
                        else
                            g.DrawLine(penDot, rect.Left + i, rect.Top + 1, rect.Left + i, rect.Bottom - 2);
                    }
                }
            }
        }

        private void m_mthDrawArrow(Graphics g, Rectangle p_rect, bool p_blnStart, bool p_blnBack)
        {
            Point[] pts;
            if (m_blnVertical)
            {
                int intY = p_blnStart ? p_rect.Top + 3 : p_rect.Bottom - 8;
                int intL = p_rect.Left + 1, intR = Math.Max(p_rect.Left + 3, p_rect.Right - 2);
                pts = p_blnBack
                    ? new Point[] { new Point(intR, intY), new Point(intR, intY + 5), new Point(intL, intY + 2) }
                    : new Point[] { new Point(intL, intY), new Point(intL, intY + 5), new Point(intR, intY + 2) };
            }
            else
            {
                int intX = p_blnStart ? p_rect.Left + 3 : p_rect.Right - 8;
                int intT = p_rect.Top + 1, intB = Math.Max(p_rect.Top + 3, p_rect.Bottom - 2);
                pts = p_blnBack
                    ? new Point[] { new Point(intX, intB), new Point(intX + 5, intB), new Point(intX + 2, intT) }
                    : new Point[] { new Point(intX, intT), new Point(intX + 5, intT), new Point(intX + 2, intB) };
            }
            g.FillPolygon(SystemBrushes.ControlDarkDark, pts);
        }
    }
}
