using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Cp.Dict.Gui.Controls
{
    /// <summary>
    /// 临床路径维护界面的分组面板: 白色底板, 四边可选阴影, 左上角标题(Text_Dis),
    /// 右上角翻页按钮(VisibleBtn) 在 PageCount 页之间切换 SelectIndex, 并触发 SelectIndexChanged.
    /// </summary>
    public class ctlGroupBoxForCPMainInfo : Panel
    {
        /// <summary>
        /// 页码改变事件, e 为新的页码(从0开始)
        /// </summary>
        public delegate void SelectIndexChangedHandler(object sender, int e);
        public event SelectIndexChangedHandler SelectIndexChanged;

        #region 字段
        private int m_intChildrenY = 10;
        private bool m_blnDrawTopShadow = true;
        private bool m_blnDrawBotShadow = true;
        private bool m_blnDrawLeftShadow = true;
        private bool m_blnDrawRightShadow = true;
        private int m_intMarginL = 0;
        private int m_intMarginT = 0;
        private int m_intMarginR = 0;
        private int m_intMarginB = 0;
        private Color m_clrPaintBackColor = Color.White;
        private int m_intShadowWidth = 10;
        private string m_strTextDis = "Text_Dis属性显示";
        private bool m_blnVisibleBtn = false;
        private bool m_blnVisibleLbl = false;
        private int m_intPageCount = 1;
        private int m_intSelectIndex = 0;

        private Button m_btnPrev;
        private Button m_btnNext;
        private Label m_lblPage;
        #endregion

        public ctlGroupBoxForCPMainInfo()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);

            m_btnPrev = new Button();
            m_btnPrev.Text = "<";
            m_btnPrev.Size = new Size(24, 20);
            m_btnPrev.FlatStyle = FlatStyle.Flat;
            m_btnPrev.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_btnPrev.Click += delegate { SelectIndex = m_intSelectIndex - 1; };

            m_btnNext = new Button();
            m_btnNext.Text = ">";
            m_btnNext.Size = new Size(24, 20);
            m_btnNext.FlatStyle = FlatStyle.Flat;
            m_btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_btnNext.Click += delegate { SelectIndex = m_intSelectIndex + 1; };

            m_lblPage = new Label();
            m_lblPage.AutoSize = false;
            m_lblPage.Size = new Size(50, 20);
            m_lblPage.TextAlign = ContentAlignment.MiddleCenter;
            m_lblPage.BackColor = Color.Transparent;
            m_lblPage.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            this.Controls.Add(m_btnPrev);
            this.Controls.Add(m_lblPage);
            this.Controls.Add(m_btnNext);
            m_mthLayoutPager();
        }

        #region 属性
        /// <summary>子控件起始纵坐标(标题区高度)</summary>
        public int ChildrenY { get { return m_intChildrenY; } set { m_intChildrenY = value; Invalidate(); } }
        public bool DrawTopShadow { get { return m_blnDrawTopShadow; } set { m_blnDrawTopShadow = value; Invalidate(); } }
        public bool DrawBotShadow { get { return m_blnDrawBotShadow; } set { m_blnDrawBotShadow = value; Invalidate(); } }
        public bool DrawLeftShadow { get { return m_blnDrawLeftShadow; } set { m_blnDrawLeftShadow = value; Invalidate(); } }
        public bool DrawRightShadow { get { return m_blnDrawRightShadow; } set { m_blnDrawRightShadow = value; Invalidate(); } }
        public int MarginL { get { return m_intMarginL; } set { m_intMarginL = value; Invalidate(); } }
        public int MarginT { get { return m_intMarginT; } set { m_intMarginT = value; Invalidate(); } }
        public int MarginR { get { return m_intMarginR; } set { m_intMarginR = value; m_mthLayoutPager(); Invalidate(); } }
        public int MarginB { get { return m_intMarginB; } set { m_intMarginB = value; Invalidate(); } }
        /// <summary>底板颜色</summary>
        public Color Paint_BackColor { get { return m_clrPaintBackColor; } set { m_clrPaintBackColor = value; Invalidate(); } }
        /// <summary>阴影宽度</summary>
        public int ShadowWidth { get { return m_intShadowWidth; } set { m_intShadowWidth = Math.Max(0, value); m_mthLayoutPager(); Invalidate(); } }
        /// <summary>标题文字</summary>
        public string Text_Dis { get { return m_strTextDis; } set { m_strTextDis = value; Invalidate(); } }
        /// <summary>是否显示翻页按钮</summary>
        public bool VisibleBtn { get { return m_blnVisibleBtn; } set { m_blnVisibleBtn = value; m_mthLayoutPager(); } }
        /// <summary>是否显示标题</summary>
        public bool VisibleLbl { get { return m_blnVisibleLbl; } set { m_blnVisibleLbl = value; Invalidate(); } }

        /// <summary>总页数</summary>
        [DefaultValue(1)]
        public int PageCount
        {
            get { return m_intPageCount; }
            set
            {
                m_intPageCount = Math.Max(0, value);
                if (m_intSelectIndex >= m_intPageCount && m_intPageCount > 0)
                {
                    SelectIndex = m_intPageCount - 1;
                }
                m_mthLayoutPager();
            }
        }

        /// <summary>当前页(从0开始)</summary>
        [DefaultValue(0)]
        public int SelectIndex
        {
            get { return m_intSelectIndex; }
            set
            {
                int intNew = value;
                if (intNew > m_intPageCount - 1) intNew = m_intPageCount - 1;
                if (intNew < 0) intNew = 0;
                if (intNew == m_intSelectIndex) return;
                m_intSelectIndex = intNew;
                m_mthLayoutPager();
                if (SelectIndexChanged != null)
                {
                    SelectIndexChanged(this, m_intSelectIndex);
                }
            }
        }
        #endregion

        private void m_mthLayoutPager()
        {
            if (m_btnNext == null) return;
            int intRight = this.Width - m_intMarginR - (m_blnDrawRightShadow ? m_intShadowWidth : 0) - 4;
            int intTop = m_intMarginT + 2;
            m_btnNext.Location = new Point(intRight - m_btnNext.Width, intTop);
            m_lblPage.Location = new Point(m_btnNext.Left - m_lblPage.Width, intTop);
            m_btnPrev.Location = new Point(m_lblPage.Left - m_btnPrev.Width, intTop);
            m_lblPage.Text = (m_intPageCount == 0 ? 0 : m_intSelectIndex + 1).ToString() + "/" + m_intPageCount.ToString();
            m_btnPrev.Enabled = m_intSelectIndex > 0;
            m_btnNext.Enabled = m_intSelectIndex < m_intPageCount - 1;
            m_btnPrev.Visible = m_blnVisibleBtn;
            m_btnNext.Visible = m_blnVisibleBtn;
            m_lblPage.Visible = m_blnVisibleBtn;
            if (m_blnVisibleBtn)
            {
                m_btnPrev.BringToFront();
                m_lblPage.BringToFront();
                m_btnNext.BringToFront();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            m_mthLayoutPager();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color clrParent = this.Parent != null ? this.Parent.BackColor : SystemColors.Control;
            if (clrParent.A < 255) clrParent = SystemColors.Control;
            using (SolidBrush b = new SolidBrush(clrParent)) g.FillRectangle(b, this.ClientRectangle);

            int intSw = m_intShadowWidth;
            Rectangle rect = new Rectangle(m_intMarginL + (m_blnDrawLeftShadow ? intSw : 0),
                                           m_intMarginT + (m_blnDrawTopShadow ? intSw : 0), 0, 0);
            rect.Width = this.Width - rect.X - m_intMarginR - (m_blnDrawRightShadow ? intSw : 0);
            rect.Height = this.Height - rect.Y - m_intMarginB - (m_blnDrawBotShadow ? intSw : 0);
            if (rect.Width <= 0 || rect.Height <= 0) return;

            // 阴影: 由浅灰渐变到底色
            if (intSw > 0)
            {
                Color clrShadow = Color.FromArgb(215, 215, 215);
                if (m_blnDrawLeftShadow) m_mthFillShadow(g, new Rectangle(rect.Left - intSw, rect.Top, intSw, rect.Height), clrParent, clrShadow, LinearGradientMode.Horizontal);
                if (m_blnDrawRightShadow) m_mthFillShadow(g, new Rectangle(rect.Right, rect.Top, intSw, rect.Height), clrShadow, clrParent, LinearGradientMode.Horizontal);
                if (m_blnDrawTopShadow) m_mthFillShadow(g, new Rectangle(rect.Left, rect.Top - intSw, rect.Width, intSw), clrParent, clrShadow, LinearGradientMode.Vertical);
                if (m_blnDrawBotShadow) m_mthFillShadow(g, new Rectangle(rect.Left, rect.Bottom, rect.Width, intSw), clrShadow, clrParent, LinearGradientMode.Vertical);
            }

            using (SolidBrush b = new SolidBrush(m_clrPaintBackColor)) g.FillRectangle(b, rect);

            if (m_blnVisibleLbl && !string.IsNullOrEmpty(m_strTextDis))
            {
                TextRenderer.DrawText(g, m_strTextDis, this.Font, new Point(rect.Left + 4, rect.Top + 4), Color.FromArgb(64, 64, 64));
            }
        }

        private static void m_mthFillShadow(Graphics g, Rectangle rect, Color clrFrom, Color clrTo, LinearGradientMode mode)
        {
            if (rect.Width <= 0 || rect.Height <= 0) return;
            using (LinearGradientBrush b = new LinearGradientBrush(rect, clrFrom, clrTo, mode))
            {
                g.FillRectangle(b, rect);
            }
        }
    }
}
