using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 日期控件(极简风格): 自绘单线边框
    /// </summary>
    public class UCDateTimePickerEx : DateTimePicker
    {
        private const int WM_PAINT = 0x000F;

        private Color m_clrBorderColor = Color.FromArgb(205, 205, 205);

        [Description("边框颜色"), Category("自定义")]
        public Color BorderColor
        {
            get { return m_clrBorderColor; }
            set
            {
                m_clrBorderColor = value;
                this.Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && this.IsHandleCreated)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                using (Pen pen = new Pen(m_clrBorderColor))
                {
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }
    }
}
