using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 滚动文字(跑马灯)控件: 文字从右向左循环滚动, Enabled为false时停止
    /// </summary>
    public class ctlScrollText : System.Windows.Forms.Control
    {
        /// <summary>
        /// 条目之间的间隔
        /// </summary>
        private const string c_strSeparator = "        ";

        private Timer m_tmrScroll;
        private int m_intOffset = 0;
        private bool m_blnMouseOver = false;
        private bool m_blnScrollTextNormal = true;
        private bool m_blnStopScrollOnMouseOver = true;
        private List<string> m_lstArrayExt = null;
        private string m_strScrollText = string.Empty;
        private int m_intTextWidth = 0;

        public ctlScrollText()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.Size = new Size(300, 24);

            m_tmrScroll = new Timer();
            m_tmrScroll.Interval = 30;
            m_tmrScroll.Tick += new EventHandler(m_tmrScroll_Tick);
            m_tmrScroll.Enabled = true;
        }

        /// <summary>
        /// true: 滚动控件的Text; false: 滚动LstArrayExt中的条目
        /// </summary>
        [Description("true滚动Text, false滚动LstArrayExt的条目"), Category("自定义")]
        public bool BlnScrollTextNormal
        {
            get { return m_blnScrollTextNormal; }
            set
            {
                m_blnScrollTextNormal = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 扩展条目, 每条为"编号,标题", 显示标题
        /// It may be set from a worker thread: only the reference is stored here, and the text is
        /// rebuilt on the next timer tick.
        /// </summary>
        [Browsable(false)]
        public List<string> LstArrayExt
        {
            get { return m_lstArrayExt; }
            set { m_lstArrayExt = value; }
        }

        /// <summary>
        /// 鼠标移到控件上时是否停止滚动
        /// </summary>
        [Description("鼠标移到控件上时是否停止滚动"), Category("自定义")]
        public bool StopScrollOnMouseOver
        {
            get { return m_blnStopScrollOnMouseOver; }
            set { m_blnStopScrollOnMouseOver = value; }
        }

        /// <summary>
        /// 当前要滚动的文字
        /// </summary>
        private string m_strGetScrollText()
        {
            if (m_blnScrollTextNormal)
            {
                return this.Text;
            }
            List<string> lstItems = m_lstArrayExt;
            if (lstItems == null || lstItems.Count == 0)
            {
                return string.Empty;
            }
            List<string> lstTitles = new List<string>();
            foreach (string strItem in lstItems.ToArray())
            {
                if (strItem == null) continue;
                int intIndex = strItem.IndexOf(',');
                lstTitles.Add(intIndex >= 0 ? strItem.Substring(intIndex + 1) : strItem);
            }
            return string.Join(c_strSeparator, lstTitles.ToArray());
        }

        private void m_tmrScroll_Tick(object sender, EventArgs e)
        {
            string strText = m_strGetScrollText();
            if (strText != m_strScrollText)
            {
                // New text starts again from the right edge.
                m_strScrollText = strText;
                m_intTextWidth = TextRenderer.MeasureText(m_strScrollText, this.Font).Width;
                m_intOffset = this.Width;
            }
            if (m_blnStopScrollOnMouseOver && m_blnMouseOver)
            {
                return;
            }
            m_intOffset -= 1;
            if (m_intOffset < -m_intTextWidth)
            {
                m_intOffset = this.Width;
            }
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(m_strScrollText))
            {
                return;
            }
            TextRenderer.DrawText(e.Graphics, m_strScrollText, this.Font, new Point(m_intOffset, (this.Height - this.Font.Height) / 2),
                this.ForeColor, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            m_intTextWidth = TextRenderer.MeasureText(m_strScrollText, this.Font).Width;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            m_tmrScroll.Enabled = this.Enabled;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            m_blnMouseOver = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_blnMouseOver = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_tmrScroll != null)
            {
                m_tmrScroll.Stop();
                m_tmrScroll.Dispose();
                m_tmrScroll = null;
            }
            base.Dispose(disposing);
        }
    }
}
