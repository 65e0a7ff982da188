using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 复选框(极简风格): 自绘方框(外框色Periphercolor)和选中标记(填充色Stipplecolor)
    /// </summary>
    public class UCCheckBoxEx : CheckBox
    {
        private Color m_clrPeripher = Color.FromArgb(205, 205, 205);
        private Color m_clrStipple = Color.FromArgb(255, 137, 33);

        public UCCheckBoxEx()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        [Description("方框边线颜色"), Category("自定义")]
        public Color Periphercolor
        {
            get { return m_clrPeripher; }
            set
            {
                m_clrPeripher = value;
                this.Invalidate();
            }
        }

        [Description("选中标记颜色"), Category("自定义")]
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
            Rectangle rectBox = new Rectangle(1, intTop, intBox - 1, intBox - 1);
            using (SolidBrush brushBack = new SolidBrush(this.Enabled ? Color.White : SystemColors.Control))
            {
                g.FillRectangle(brushBack, rectBox);
            }
            Color clrMark = this.Enabled ? m_clrStipple : SystemColors.GrayText;
            if (this.CheckState == CheckState.Checked)
            {
                using (SolidBrush brush = new SolidBrush(clrMark))
                {
                    g.FillRectangle(brush, rectBox);
                }
                using (Pen penTick = new Pen(Color.White, 2f))
                {
                    g.DrawLines(penTick, new Point[] {
                        new Point(rectBox.Left + 3, rectBox.Top + 7),
                        new Point(rectBox.Left + 6, rectBox.Top + 10),
                        new Point(rectBox.Right - 3, rectBox.Top + 3) });
                }
            }
            else if (this.CheckState == CheckState.Indeterminate)
            {
                using (SolidBrush brush = new SolidBrush(clrMark))
                {
                    g.FillRectangle(brush, rectBox.Left + 3, rectBox.Top + 3, rectBox.Width - 5, rectBox.Height - 5);
                }
            }
            using (Pen pen = new Pen(this.Checked ? clrMark : m_clrPeripher))
            {
                g.DrawRectangle(pen, rectBox);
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
