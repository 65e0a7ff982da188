using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// Outlook风格工具条的基类: 用StackStripRenderer绘制, 背景由可重写的OnRenderToolStripBackground画
    /// </summary>
    public class BaseStackStrip : ToolStrip
    {
        private StackStripRenderer m_objRenderer;

        public BaseStackStrip()
        {
            m_objRenderer = new StackStripRenderer();
            this.Renderer = m_objRenderer;
            this.GripStyle = ToolStripGripStyle.Hidden;
        }

        /// <summary>
        /// 工具条的绘制器
        /// </summary>
        [Browsable(false)]
        public StackStripRenderer StackStripRenderer
        {
            get { return m_objRenderer; }
        }

        /// <summary>
        /// 画背景: 浅色的竖向渐变
        /// </summary>
        protected virtual void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Rectangle bounds = new Rectangle(Point.Empty, e.ToolStrip.Size);
            if (bounds.Width > 0 && bounds.Height > 0)
            {
                using (Brush brush = new LinearGradientBrush(bounds, Color.White, Color.FromArgb(232, 239, 247), LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, bounds);
                }
            }
        }

        internal void m_mthRenderBackground(ToolStripRenderEventArgs e)
        {
            this.OnRenderToolStripBackground(e);
        }
    }

    /// <summary>
    /// BaseStackStrip的绘制器: 背景交给工具条自己画, 按钮按选中/鼠标状态着色
    /// </summary>
    public class StackStripRenderer : ToolStripProfessionalRenderer
    {
        public StackStripRenderer()
        {
            this.RoundedEdges = false;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            BaseStackStrip objStrip = e.ToolStrip as BaseStackStrip;
            if (objStrip != null)
            {
                objStrip.m_mthRenderBackground(e);
            }
            else
            {
                base.OnRenderToolStripBackground(e);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(205, 205, 205)))
            {
                e.Graphics.DrawLine(pen, 0, e.ToolStrip.Height - 1, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
            }
        }
    }

    /// <summary>
    /// 标题条样式
    /// </summary>
    public enum AreaHeaderStyle
    {
        Large,
        Small
    }

    /// <summary>
    /// Outlook风格的标题条: Large为深色大标题, Small为浅色小标题
    /// </summary>
    public class HeaderStrip : BaseStackStrip
    {
        private AreaHeaderStyle m_enmHeaderStyle = AreaHeaderStyle.Large;

        [DefaultValue(AreaHeaderStyle.Large)]
        public AreaHeaderStyle HeaderStyle
        {
            get { return m_enmHeaderStyle; }
            set
            {
                m_enmHeaderStyle = value;
                this.Invalidate();
            }
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Rectangle bounds = new Rectangle(Point.Empty, e.ToolStrip.Size);
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            Color clrStart = m_enmHeaderStyle == AreaHeaderStyle.Large ? Color.FromArgb(89, 135, 214) : Color.FromArgb(227, 239, 255);
            Color clrEnd = m_enmHeaderStyle == AreaHeaderStyle.Large ? Color.FromArgb(3, 56, 147) : Color.FromArgb(173, 209, 255);
            using (Brush brush = new LinearGradientBrush(bounds, clrStart, clrEnd, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The strip's own Text is the header caption, drawn after the items on the left.
            if (!string.IsNullOrEmpty(this.Text))
            {
                int intLeft = 4;
                foreach (ToolStripItem item in this.Items)
                {
                    if (item.Visible) intLeft = Math.Max(intLeft, item.Bounds.Right + 4);
                }
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(intLeft, 0, this.Width - intLeft, this.Height),
                    this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }

    /// <summary>
    /// Outlook风格的分组按钮条: 按钮一行一个, 等宽等高
    /// </summary>
    public class ctlStackStrip : BaseStackStrip
    {
        /// <summary>
        /// 按钮个数
        /// </summary>
        [Browsable(false)]
        public int ItemCount
        {
            get { return this.Items.Count; }
        }

        /// <summary>
        /// 按钮高度, 没有按钮时为0
        /// </summary>
        [Browsable(false)]
        public int ItemHeight
        {
            get { return this.Items.Count > 0 ? this.Items[0].Height : 0; }
        }

        /// <summary>
        /// 初始显示的按钮个数: 全部显示
        /// </summary>
        [Browsable(false)]
        public int InitialDisplayCount
        {
            get { return this.Items.Count; }
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            // Buttons keep the height they were given and fill the strip's width.
            e.Item.AutoSize = false;
            e.Item.Width = this.DisplayRectangle.Width;
            base.OnItemAdded(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            foreach (ToolStripItem item in this.Items)
            {
                item.Width = this.DisplayRectangle.Width;
            }
        }
    }
}
