using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 单选框(极简风格): 自绘圆圈(外框色Periphercolor)和选中圆点(Stipplecolor)
    /// </summary>
    public class UCRadioButtonEx : RadioButton
    {
        private Color m_clrPeripher = Color.FromArgb(205, 205, 205);
        private Color m_clrStipple = Color.FromArgb(255, 137, 33);

        public UCRadioButtonEx()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        [Description("圆圈边线颜色"), Category("自定义")]
        public Color Periphercolor
        {
            get { return m_clrPeripher; }
            set
            {
                m_clrPeripher = value;
                this.Invalidate();
            }
        }

        [Description("选中圆点颜色"), Category("自定义")]
        public Color Stipplecolor
        {
            get { return m_clrStipple; }
            set
            {
                m_clrStipple = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.Parent != null && this.BackColor == Color.Transparent ? this.Parent.BackColor : this.BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int intBox = 14;
            int intTop = (this.ClientSize.Height - intBox) / 2;
            Rectangle rectCircle = new Rectangle(1, intTop, intBox - 1, intBox - 1);
            using (SolidBrush brushBack = new SolidBrush(this.Enabled ? Color.White : SystemColors.Control))
            {
                g.FillEllipse(brushBack, rectCircle);
            }
            Color clrMark = this.Enabled ? m_clrStipple : SystemColors.GrayText;
            using (Pen pen = new Pen(this.Checked ? clrMark : m_clrPeripher))
            {
                g.DrawEllipse(pen, rectCircle);
            }
            if (this.Checked)
            {
                using (SolidBrush brush = new SolidBrush(clrMark))
                {
                    g.FillEllipse(brush, rectCircle.Left + 3, rectCircle.Top + 3, rectCircle.Width - 6, rectCircle.Height - 6);
                }
            }
            Rectangle rectText = new Rectangle(intBox + 4, 0, this.ClientSize.Width - intBox - 4, this.ClientSize.Height);
            TextRenderer.DrawText(g, this.Text, this.Font, rectText, this.Enabled ? this.ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (this.Focused && this.ShowFocusCues)
            {
                ControlPaint.DrawFocusRectangle(g, rectText);
            }
        }
    }
}
