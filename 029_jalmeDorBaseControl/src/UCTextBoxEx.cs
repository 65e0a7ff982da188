using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 文本框控件(极简风格): 自绘边框, 无内容且无焦点时显示提示文字
    /// </summary>
    public class UCTextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;

        private Color m_clrBorderColor = Color.FromArgb(205, 205, 205);
        private int m_intBorderWidth = 1;
        private string m_strEmptyTextTip = null;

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

        [Description("边框宽度, 0为不画边框"), Category("自定义")]
        public int BorderWidth
        {
            get { return m_intBorderWidth; }
            set
            {
                m_intBorderWidth = value;
                this.Invalidate();
            }
        }

        [Description("文本为空时显示的提示文字"), Category("自定义")]
        public string EmptyTextTip
        {
            get { return m_strEmptyTextTip; }
            set
            {
                m_strEmptyTextTip = value;
                this.Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // TextBox paints itself without OnPaint, so the border and the tip are drawn over the
            // finished client area.
            if (m.Msg == WM_PAINT && this.IsHandleCreated)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    m_mthDrawEx(g);
                }
            }
        }

        private void m_mthDrawEx(Graphics g)
        {
            if (!string.IsNullOrEmpty(m_strEmptyTextTip) && this.TextLength == 0 && !this.Focused)
            {
                TextRenderer.DrawText(g, m_strEmptyTextTip, this.Font, new Rectangle(1, 1, this.ClientSize.Width - 2, this.ClientSize.Height - 2),
                    SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            if (m_intBorderWidth > 0)
            {
                using (Pen pen = new Pen(m_clrBorderColor, m_intBorderWidth))
                {
                    // The pen is centred on the line, so the rectangle is moved in by half its width
                    // to keep the whole border inside the client area.
                    float fltHalf = m_intBorderWidth / 2f;
                    g.DrawRectangle(pen, fltHalf, fltHalf, this.ClientSize.Width - m_intBorderWidth, this.ClientSize.Height - m_intBorderWidth);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!string.IsNullOrEmpty(m_strEmptyTextTip)) this.Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!string.IsNullOrEmpty(m_strEmptyTextTip)) this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (!string.IsNullOrEmpty(m_strEmptyTextTip)) this.Invalidate();
        }
    }
}
