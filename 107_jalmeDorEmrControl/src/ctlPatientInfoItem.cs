using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Emr.Control
{
    /// <summary>
    /// 病人信息项: 左侧标题(m_lblTitle) + 右侧内容面板(m_pnlContent), 子类把内容控件放进 m_pnlContent
    /// </summary>
    public class ctlPatientInfoItem : UserControl
    {
        protected Label m_lblTitle;
        protected Panel m_pnlContent;

        public ctlPatientInfoItem()
        {
            this.m_lblTitle = new Label();
            this.m_pnlContent = new Panel();
            this.SuspendLayout();
            this.m_lblTitle.AutoSize = true;
            this.m_lblTitle.Dock = DockStyle.Left;
            this.m_lblTitle.Padding = new Padding(0, 6, 0, 0);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_pnlContent.Dock = DockStyle.Fill;
            this.m_pnlContent.BackColor = Color.Transparent;
            this.m_pnlContent.Name = "m_pnlContent";
            this.Controls.Add(this.m_pnlContent);
            this.Controls.Add(this.m_lblTitle);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 标题
        /// </summary>
        [Category("Custom"), Description("标题")]
        public string Title
        {
            get { return m_lblTitle.Text; }
            set { m_lblTitle.Text = value; }
        }

        /// <summary>
        /// 清空内容
        /// </summary>
        public virtual void m_mthClearText()
        {
            this.Text = string.Empty;
        }
    }

    /// <summary>
    /// 病人信息项(只读标签)
    /// </summary>
    public class ctlPatientInfoLable : ctlPatientInfoItem
    {
        private Label m_lblContent;

        public ctlPatientInfoLable()
        {
            this.m_lblContent = new Label();
            this.m_lblContent.AutoSize = false;
            this.m_lblContent.Dock = DockStyle.Fill;
            this.m_lblContent.TextAlign = ContentAlignment.MiddleLeft;
            this.m_lblContent.Name = "m_lblContent";
            this.m_pnlContent.Controls.Add(this.m_lblContent);
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return m_lblContent.Text; }
            set { m_lblContent.Text = value; }
        }

        public override void m_mthClearText()
        {
            m_lblContent.Text = string.Empty;
        }
    }

    /// <summary>
    /// 病人信息项的流式布局面板(渐变背景 m_ClrStart -> m_ClrEnd)
    /// </summary>
    public class ctlPatientInfoLayoutPanel : FlowLayoutPanel
    {
        private Color m_clrStart = Color.White;
        private Color m_clrEnd = Color.White;

        public ctlPatientInfoLayoutPanel()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        [Category("Custom"), Description("渐变起始颜色")]
        public Color m_ClrStart
        {
            get { return m_clrStart; }
            set { m_clrStart = value; this.Invalidate(); }
        }

        [Category("Custom"), Description("渐变结束颜色")]
        public Color m_ClrEnd
        {
            get { return m_clrEnd; }
            set { m_clrEnd = value; this.Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.ClientRectangle.Width <= 0 || this.ClientRectangle.Height <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, m_clrStart, m_clrEnd, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }
    }
}
