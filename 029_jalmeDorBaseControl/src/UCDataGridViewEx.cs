using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 表格(极简风格): 自绘外边框
    /// </summary>
    public class UCDataGridViewEx : DataGridView
    {
        private Color m_clrOutSideBorderColor = Color.FromArgb(205, 205, 205);

        [Description("外边框颜色"), Category("自定义")]
        public Color OutSideBorderColor
        {
            get { return m_clrOutSideBorderColor; }
            set
            {
                m_clrOutSideBorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 打开或关闭双缓冲(数据多时减少闪烁)
        /// </summary>
        public void DoubleBufferedDataGirdView(bool p_blnDoubleBuffered)
        {
            this.DoubleBuffered = p_blnDoubleBuffered;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.BorderStyle == BorderStyle.None)
            {
                using (Pen pen = new Pen(m_clrOutSideBorderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }
    }
}
