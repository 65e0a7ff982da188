using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 鼠标状态
    /// </summary>
    public enum MouseState
    {
        HOVER,
        DOWN,
        OUT
    }

    /// <summary>
    /// 扁平按钮(Material风格): 记录鼠标状态, 鼠标在按钮上时加一层浅色高亮, 按下时加深
    /// </summary>
    public class MaterialFlatButton : Button
    {
        private MouseState m_enmMouseState = MouseState.OUT;

        public MaterialFlatButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
        }

        /// <summary>
        /// 阴影深度(扁平按钮没有阴影, 只保存设置值)
        /// </summary>
        [Browsable(false)]
        public int Depth { get; set; }

        /// <summary>
        /// 当前鼠标状态
        /// </summary>
        [Browsable(false)]
        public MouseState MouseState
        {
            get { return m_enmMouseState; }
            set
            {
                m_enmMouseState = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 是否主按钮(只保存设置值, 底色由BackColor决定)
        /// </summary>
        public bool Primary { get; set; }

        /// <summary>
        /// 标题总以白色绘制: 调用方把不少按钮的 ForeColor 设成与底色相同(导航图的电子病历按钮、门诊药房按钮), 标题仍要看得见
        /// </summary>
        public override Color ForeColor
        {
            get { return Color.White; }
            set { base.ForeColor = value; }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.MouseState = MouseState.HOVER;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.MouseState = MouseState.OUT;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) this.MouseState = MouseState.DOWN;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.MouseState = this.ClientRectangle.Contains(e.Location) ? MouseState.HOVER : MouseState.OUT;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // The state was set by the designer too (HOVER), so the overlay is drawn only while the
            // pointer really is over an enabled button.
            if (this.Enabled && this.ClientRectangle.Contains(this.PointToClient(MousePosition)))
            {
                int intAlpha = m_enmMouseState == MouseState.DOWN ? 60 : (m_enmMouseState == MouseState.HOVER ? 30 : 0);
                if (intAlpha > 0)
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(intAlpha, Color.White)))
                    {
                        pevent.Graphics.FillRectangle(brush, this.ClientRectangle);
                    }
                }
            }
        }
    }
}
