using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// 自绘圆角按钮：背景、边框、鼠标移入/按下时的颜色可设
    /// </summary>
    public class ctlCustomButton : Button
    {
        private Color m_clrButtonBackColor = Color.White;
        private Color m_clrBorderColor = Color.FromArgb(206, 206, 206);
        private int m_intBorderWidth = 1;
        private int m_intButtonCornerRadius = 3;
        private Color m_clrMouseMoveInColor = Color.FromArgb(229, 241, 251);
        private Color m_clrMouseClickColor = Color.FromArgb(204, 228, 247);
        private Color m_clrMouseMoveInForColor = Color.Empty;
        private Color m_clrMouseClickForColor = Color.Empty;
        private Color m_clrMouseClickBorderColor = Color.Empty;
        private bool m_blnIsMouseIn = false;
        private bool m_blnIsMouseDown = false;

        public ctlCustomButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        #region 属性
        /// <summary>按钮背景色</summary>
        public Color ButtonBackColor { get { return m_clrButtonBackColor; } set { m_clrButtonBackColor = value; Invalidate(); } }
        /// <summary>边框颜色</summary>
        public Color BorderColor { get { return m_clrBorderColor; } set { m_clrBorderColor = value; Invalidate(); } }
        /// <summary>边框宽度</summary>
        public int BorderWidth { get { return m_intBorderWidth; } set { m_intBorderWidth = value; Invalidate(); } }
        /// <summary>圆角半径</summary>
        public int ButtonCornerRadius { get { return m_intButtonCornerRadius; } set { m_intButtonCornerRadius = value; Invalidate(); } }
        /// <summary>鼠标移入时的背景色</summary>
        public Color MouseMoveInColor { get { return m_clrMouseMoveInColor; } set { m_clrMouseMoveInColor = value; Invalidate(); } }
        /// <summary>鼠标按下时的背景色</summary>
        public Color MouseClickColor { get { return m_clrMouseClickColor; } set { m_clrMouseClickColor = value; Invalidate(); } }
        /// <summary>鼠标移入时的文字颜色（空则不变）</summary>
        public Color MouseMoveInForColor { get { return m_clrMouseMoveInForColor; } set { m_clrMouseMoveInForColor = value; Invalidate(); } }
        /// <summary>鼠标按下时的文字颜色（空则不变）</summary>
        public Color MouseClickForColor { get { return m_clrMouseClickForColor; } set { m_clrMouseClickForColor = value; Invalidate(); } }
        /// <summary>鼠标按下时的边框颜色（空则不变）</summary>
        public Color MouseClickBorderColor { get { return m_clrMouseClickBorderColor; } set { m_clrMouseClickBorderColor = value; Invalidate(); } }
        /// <summary>鼠标是否在按钮上</summary>
        public bool IsMouseIn { get { return m_blnIsMouseIn; } set { m_blnIsMouseIn = value; Invalidate(); } }
        /// <summary>鼠标是否按下</summary>
        public bool IsMouseDown { get { return m_blnIsMouseDown; } set { m_blnIsMouseDown = value; Invalidate(); } }
        #endregion

        #region 鼠标
        protected override void OnMouseEnter(EventArgs e) { m_blnIsMouseIn = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { m_blnIsMouseIn = false; m_blnIsMouseDown = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs mevent) { if (mevent.Button == MouseButtons.Left) m_blnIsMouseDown = true; Invalidate(); base.OnMouseDown(mevent); }
        protected override void OnMouseUp(MouseEventArgs mevent) { m_blnIsMouseDown = false; Invalidate(); base.OnMouseUp(mevent); }
        #endregion

        #region 绘制
        /// <summary>当前状态下的背景色</summary>
        protected Color m_clrCurrentBack
        {
            get
            {
                if (!Enabled) return SystemColors.Control;
                if (m_blnIsMouseDown) return m_clrMouseClickColor;
                if (m_blnIsMouseIn) return m_clrMouseMoveInColor;
                return m_clrButtonBackColor;
            }
        }

        /// <summary>当前状态下的文字颜色</summary>
        protected Color m_clrCurrentFore
        {
            get
            {
                if (!Enabled) return SystemColors.GrayText;
                if (m_blnIsMouseDown && !m_clrMouseClickForColor.IsEmpty) return m_clrMouseClickForColor;
                if (m_blnIsMouseIn && !m_clrMouseMoveInForColor.IsEmpty) return m_clrMouseMoveInForColor;
                return ForeColor;
            }
        }

        /// <summary>圆角矩形路径</summary>
        protected static GraphicsPath m_objRoundRect(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Max(0, Math.Min(radius * 2, Math.Min(rect.Width, rect.Height)));
            if (d <= 0) { path.AddRectangle(rect); return path; }
            path.AddArc(rect.X, rect.Y, d, d, 180, 90);
            path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
            path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color parentBack = Parent != null ? Parent.BackColor : SystemColors.Control;
            using (SolidBrush b = new SolidBrush(parentBack)) g.FillRectangle(b, ClientRectangle);
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = m_objRoundRect(rect, m_intButtonCornerRadius))
            {
                using (SolidBrush b = new SolidBrush(m_clrCurrentBack)) g.FillPath(b, path);
                Color border = m_blnIsMouseDown && !m_clrMouseClickBorderColor.IsEmpty ? m_clrMouseClickBorderColor : m_clrBorderColor;
                if (m_intBorderWidth > 0)
                    using (Pen p = new Pen(border, m_intBorderWidth)) g.DrawPath(p, path);
            }
            m_mthDrawContent(g, ClientRectangle);
        }

        /// <summary>绘制图片和文字</summary>
        protected virtual void m_mthDrawContent(Graphics g, Rectangle rect)
        {
            Rectangle textRect = rect;
            if (Image != null)
            {
                Rectangle img = new Rectangle(rect.X + 4, rect.Y + (rect.Height - Image.Height) / 2, Image.Width, Image.Height);
                g.DrawImage(Image, img);
                textRect = new Rectangle(img.Right, rect.Y, Math.Max(0, rect.Right - img.Right), rect.Height);
            }
            TextRenderer.DrawText(g, Text, Font, textRect, m_clrCurrentFore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
        #endregion
    }

    /// <summary>
    /// 带图标的自绘按钮：DrawImage 画在文字左侧
    /// </summary>
    public class ctlImageButton : ctlCustomButton
    {
        private Image m_imgDrawImage;

        /// <summary>按钮上画的图标</summary>
        public Image DrawImage { get { return m_imgDrawImage; } set { m_imgDrawImage = value; Invalidate(); } }

        protected override void m_mthDrawContent(Graphics g, Rectangle rect)
        {
            Image img = m_imgDrawImage ?? Image;
            if (img == null) { base.m_mthDrawContent(g, rect); return; }
            int size = Math.Min(img.Height, rect.Height - 4);
            Size textSize = TextRenderer.MeasureText(Text, Font);
            int total = size + (string.IsNullOrEmpty(Text) ? 0 : 4 + textSize.Width);
            int x = rect.X + Math.Max(2, (rect.Width - total) / 2);
            g.DrawImage(img, new Rectangle(x, rect.Y + (rect.Height - size) / 2, size, size));
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(g, Text, Font, new Rectangle(x + size + 4, rect.Y, Math.Max(0, rect.Right - x - size - 4), rect.Height), m_clrCurrentFore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// 日期选择面板上的星期/日期按钮
    /// </summary>
    public class ctlCustomDateTimePickWeekButton : ctlCustomButton
    {
    }

    /// <summary>
    /// 日期选择面板上的日/年/月按钮：NeedClickFontColor 时按下期间文字为白色
    /// </summary>
    public class ctlCustomDateTimePickPanelButton : ctlCustomButton
    {
        private Color m_clrFore;
        public bool NeedClickFontColor = false;

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (NeedClickFontColor) { m_clrFore = ForeColor; ForeColor = Color.White; }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (NeedClickFontColor && !m_clrFore.IsEmpty) ForeColor = m_clrFore;
            base.OnMouseUp(mevent);
        }
    }

    /// <summary>
    /// 日期选择面板上的“日”按钮（Name 为该日的日期文字）
    /// </summary>
    public class ctlCustomDayTimePickDateButton : ctlCustomDateTimePickPanelButton
    {
        public ctlCustomDayTimePickDateButton() { Size = new Size(28, 19); }
    }

    /// <summary>
    /// 日期选择面板上的“年”按钮
    /// </summary>
    public class ctlCustomDateTimePickYearsButton : ctlCustomDateTimePickPanelButton
    {
        public ctlCustomDateTimePickYearsButton() { Size = new Size(46, 46); }
    }

    /// <summary>
    /// 日期选择面板上的“月”按钮
    /// </summary>
    public class ctlCustomDateTimePickMonthButtom : ctlCustomDateTimePickPanelButton
    {
        public ctlCustomDateTimePickMonthButtom() { Size = new Size(46, 46); }
    }

    /// <summary>
    /// 日期选择控件上的年/月/日切换按钮，IsSelected 时以按下色显示
    /// </summary>
    public class ctlCustomDateTimePickTimeButton : ctlCustomButton
    {
        private bool m_blnIsSelected = false;
        /// <summary>是否选中</summary>
        public bool IsSelected { get { return m_blnIsSelected; } set { m_blnIsSelected = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            bool down = IsMouseDown;
            if (m_blnIsSelected && !down) base.IsMouseDown = true;
            base.OnPaint(pevent);
            if (m_blnIsSelected && !down) base.IsMouseDown = false;
        }
    }

    /// <summary>
    /// 画箭头的按钮（翻页、下拉）
    /// </summary>
    public class ctlCustomDateTimePickArrowButton : ctlCustomButton
    {
        private Color m_clrPathColor = Color.FromArgb(47, 91, 130);
        private Color m_clrPathChangeColor = Color.Empty;

        /// <summary>箭头颜色</summary>
        public Color PathColor { get { return m_clrPathColor; } set { m_clrPathColor = value; Invalidate(); } }
        /// <summary>鼠标移入时的箭头颜色（空则不变）</summary>
        public Color PathChangeColor { get { return m_clrPathChangeColor; } set { m_clrPathChangeColor = value; Invalidate(); } }

        /// <summary>箭头的三个顶点</summary>
        protected virtual PointF[] m_arrArrow(Rectangle rect)
        {
            float cx = rect.X + rect.Width / 2f, cy = rect.Y + rect.Height / 2f, s = Math.Min(rect.Width, rect.Height) / 4f;
            return new PointF[] { new PointF(cx - s, cy - s / 2), new PointF(cx + s, cy - s / 2), new PointF(cx, cy + s / 2) };
        }

        protected override void m_mthDrawContent(Graphics g, Rectangle rect)
        {
            Color c = (IsMouseIn || IsMouseDown) && !m_clrPathChangeColor.IsEmpty ? m_clrPathChangeColor : m_clrPathColor;
            using (SolidBrush b = new SolidBrush(c)) g.FillPolygon(b, m_arrArrow(rect));
        }
    }

    /// <summary>
    /// 日期选择面板的翻页按钮：IsRight 为向右，否则向左
    /// </summary>
    public class ctlCustomDateTimePickPageButton : ctlCustomDateTimePickArrowButton
    {
        private bool m_blnIsRight = false;
        /// <summary>是否向右</summary>
        public bool IsRight { get { return m_blnIsRight; } set { m_blnIsRight = value; Invalidate(); } }

        protected override PointF[] m_arrArrow(Rectangle rect)
        {
            float cx = rect.X + rect.Width / 2f, cy = rect.Y + rect.Height / 2f, s = Math.Min(rect.Width, rect.Height) / 4f;
            if (m_blnIsRight) return new PointF[] { new PointF(cx - s / 2, cy - s), new PointF(cx + s / 2, cy), new PointF(cx - s / 2, cy + s) };
            return new PointF[] { new PointF(cx + s / 2, cy - s), new PointF(cx - s / 2, cy), new PointF(cx + s / 2, cy + s) };
        }
    }

    /// <summary>
    /// 日期选择控件的下拉按钮
    /// </summary>
    public class ctlCustomDateTimePickDropDownButton : ctlCustomDateTimePickArrowButton
    {
    }

    /// <summary>
    /// 日期选择面板上显示年月的文字按钮
    /// </summary>
    public class ctlCustomDateTimePickDisPlayText : ctlCustomButton
    {
        private Color m_clrFontColor = Color.Black;
        private Color m_clrFontChangeColor = Color.Empty;
        private Font m_fntDisplayFont;
        private bool m_blnEnablePaint = true;

        /// <summary>文字颜色</summary>
        public Color FontColor { get { return m_clrFontColor; } set { m_clrFontColor = value; Invalidate(); } }
        /// <summary>鼠标移入时的文字颜色（空则不变）</summary>
        public Color FontChangeColor { get { return m_clrFontChangeColor; } set { m_clrFontChangeColor = value; Invalidate(); } }
        /// <summary>显示文字的字体</summary>
        public Font DisplayFont { get { return m_fntDisplayFont ?? Font; } set { m_fntDisplayFont = value; Invalidate(); } }
        /// <summary>是否绘制（切换时暂停绘制）</summary>
        public bool EnablePaint { get { return m_blnEnablePaint; } set { m_blnEnablePaint = value; if (value) Invalidate(); } }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (!m_blnEnablePaint) return;
            base.OnPaint(pevent);
        }

        protected override void m_mthDrawContent(Graphics g, Rectangle rect)
        {
            Color c = (IsMouseIn || IsMouseDown) && !m_clrFontChangeColor.IsEmpty ? m_clrFontChangeColor : m_clrFontColor;
            TextRenderer.DrawText(g, Text, DisplayFont, rect, c, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// 展开/收起按钮：ButtonSpread 为展开状态，箭头方向随之改变
    /// </summary>
    public class ctlChangeEffectButton : ctlCustomButton
    {
        private bool m_blnButtonSpread = true;
        /// <summary>是否展开</summary>
        public bool ButtonSpread { get { return m_blnButtonSpread; } set { m_blnButtonSpread = value; Invalidate(); } }

        protected override void m_mthDrawContent(Graphics g, Rectangle rect)
        {
            float cx = rect.X + rect.Width / 2f, cy = rect.Y + rect.Height / 2f, s = Math.Min(rect.Width, rect.Height) / 4f;
            PointF[] pts = m_blnButtonSpread
                ? new PointF[] { new PointF(cx + s / 2, cy - s), new PointF(cx - s / 2, cy), new PointF(cx + s / 2, cy + s) }
                : new PointF[] { new PointF(cx - s / 2, cy - s), new PointF(cx + s / 2, cy), new PointF(cx - s / 2, cy + s) };
            using (SolidBrush b = new SolidBrush(m_clrCurrentFore)) g.FillPolygon(b, pts);
        }
    }

    /// <summary>
    /// 带标题栏的面板：标题高度为0时不画标题
    /// </summary>
    public class ctlCustomPanel : Panel
    {
        private string m_strTitleText = string.Empty;
        private int m_intTitleHeight = 30;
        private Color m_clrTitleColor = Color.FromArgb(243, 243, 243);
        private Color m_clrTitleStartColor = Color.FromArgb(243, 243, 243);
        private Color m_clrTitleForeColor = Color.Black;
        private Font m_fntTitleFont;
        private Color m_clrTitleBorderColor = Color.FromArgb(206, 206, 206);
        private Color m_clrBorderColor = Color.FromArgb(206, 206, 206);
        private Color m_clrBackGroundColor = Color.White;
        private int m_intButtonCornerRadius = 0;
        private int m_intMainMenuHeight = 0;
        private int m_intLeftBorderWidth = 0;
        private Color m_clrLeftBorderColor = Color.FromArgb(58, 151, 238);
        private bool m_blnDrawLeftBorder = false;
        private bool m_blnIsMain = false;
        private int m_intEffectsMode = 0;

        public ctlCustomPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        #region 属性
        public string TitleText { get { return m_strTitleText; } set { m_strTitleText = value ?? string.Empty; Invalidate(); } }
        public int TitleHeight { get { return m_intTitleHeight; } set { m_intTitleHeight = Math.Max(0, value); m_mthUpdatePadding(); Invalidate(); } }
        public Color TitleColor { get { return m_clrTitleColor; } set { m_clrTitleColor = value; Invalidate(); } }
        public Color TitleStartColor { get { return m_clrTitleStartColor; } set { m_clrTitleStartColor = value; Invalidate(); } }
        public Color TitleForeColor { get { return m_clrTitleForeColor; } set { m_clrTitleForeColor = value; Invalidate(); } }
        public Font TitleFont { get { return m_fntTitleFont ?? Font; } set { m_fntTitleFont = value; Invalidate(); } }
        public Color TitleBorderColor { get { return m_clrTitleBorderColor; } set { m_clrTitleBorderColor = value; Invalidate(); } }
        public Color BorderColor { get { return m_clrBorderColor; } set { m_clrBorderColor = value; Invalidate(); } }
        public Color BackGroundColor { get { return m_clrBackGroundColor; } set { m_clrBackGroundColor = value; Invalidate(); } }
        public int ButtonCornerRadius { get { return m_intButtonCornerRadius; } set { m_intButtonCornerRadius = value; Invalidate(); } }
        public int MainMenuHeight { get { return m_intMainMenuHeight; } set { m_intMainMenuHeight = value; Invalidate(); } }
        public int LeftBorderWidth { get { return m_intLeftBorderWidth; } set { m_intLeftBorderWidth = value; Invalidate(); } }
        public Color LeftBorderColor { get { return m_clrLeftBorderColor; } set { m_clrLeftBorderColor = value; Invalidate(); } }
        public bool DrawLeftBorder { get { return m_blnDrawLeftBorder; } set { m_blnDrawLeftBorder = value; Invalidate(); } }
        /// <summary>是否为主面板（主面板的标题用渐变色）</summary>
        public bool IsMain { get { return m_blnIsMain; } set { m_blnIsMain = value; Invalidate(); } }
        /// <summary>效果：0 普通，1 标题渐变</summary>
        public int EffectsMode { get { return m_intEffectsMode; } set { m_intEffectsMode = value; Invalidate(); } }
        private bool m_blnEffectsStatus = false;
        /// <summary>是否已展开（调用方先把面板放到展开/收起的位置，再调用 effect 切换）</summary>
        public bool EffectsStatus { get { return m_blnEffectsStatus; } }
        #endregion

        /// <summary>
        /// 切换面板的展开/收起状态
        /// </summary>
        public void effect(ctlCustomPanel p_pnl)
        {
            p_pnl.m_blnEffectsStatus = !p_pnl.m_blnEffectsStatus;
            p_pnl.BringToFront();
            p_pnl.Invalidate();
        }

        private void m_mthUpdatePadding()
        {
            Padding = new Padding(Padding.Left, m_intTitleHeight, Padding.Right, Padding.Bottom);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush b = new SolidBrush(m_clrBackGroundColor)) g.FillRectangle(b, ClientRectangle);
            if (m_intTitleHeight > 0)
            {
                Rectangle title = new Rectangle(0, 0, Width, m_intTitleHeight);
                if ((m_blnIsMain || m_intEffectsMode == 1) && title.Width > 0)
                    using (LinearGradientBrush b = new LinearGradientBrush(title, m_clrTitleStartColor, m_clrTitleColor, LinearGradientMode.Vertical)) g.FillRectangle(b, title);
                else
                    using (SolidBrush b = new SolidBrush(m_clrTitleColor)) g.FillRectangle(b, title);
                using (Pen p = new Pen(m_clrTitleBorderColor)) g.DrawLine(p, 0, m_intTitleHeight - 1, Width, m_intTitleHeight - 1);
                Rectangle text = new Rectangle(8 + (m_blnDrawLeftBorder ? m_intLeftBorderWidth : 0), 0, Math.Max(0, Width - 16), m_intTitleHeight);
                TextRenderer.DrawText(g, m_strTitleText, TitleFont, text, m_clrTitleForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if (m_blnDrawLeftBorder && m_intLeftBorderWidth > 0)
                    using (SolidBrush b = new SolidBrush(m_clrLeftBorderColor)) g.FillRectangle(b, 0, 0, Math.Min(4, m_intLeftBorderWidth), m_intTitleHeight);
            }
            using (Pen p = new Pen(m_clrBorderColor)) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// 多页表格的一页（放在 ctlTabControls 里的 TabPage），Text 为页名
    /// </summary>
    public class MyPanel : TabPage
    {
        public MyPanel()
        {
            AutoScroll = true;
            BackColor = Color.White;
        }

        public MyPanel(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }
    }

    /// <summary>
    /// 病人列表的抽屉面板：左边缘有展开/收起的小圆钮，点击时发出 EffectClick
    /// </summary>
    public class ctlPanelForPatientRecord : Panel
    {
        public delegate void EffectClickHandler(object sender, MouseEventArgs e);
        public delegate void MousePositionChangeHandler(object sender, EventArgs e);
        /// <summary>点击展开/收起钮</summary>
        public event EffectClickHandler EffectClick;
        /// <summary>鼠标位置改变</summary>
        public event MousePositionChangeHandler MousePositionChange;

        private int m_intWidthEffect = 20;
        private Point m_ptOpenCloseButtonPoint = new Point(5, 220);
        private Point m_ptMouseposition = Point.Empty;
        private Color m_clrBorderColor = Color.FromArgb(206, 206, 206);
        private Color m_clrBackGroundColor = Color.White;
        private Color m_clrCircleIn = Color.White;
        private Color m_clrCircleOut = Color.FromArgb(224, 224, 224);
        private Color m_clrTriangleIn = Color.FromArgb(234, 234, 234);
        private Color m_clrMouseMoveInColor = Color.FromArgb(229, 241, 251);
        private Color m_clrMouseClickColor = Color.FromArgb(204, 228, 247);
        private bool m_blnIsMouseIn = false;
        private bool m_blnIsMouseDown = false;
        private const int c_intButtonSize = 12;

        public ctlPanelForPatientRecord()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        #region 属性
        /// <summary>收起时的宽度</summary>
        public int WidthEffect { get { return m_intWidthEffect; } set { m_intWidthEffect = value; } }
        /// <summary>展开/收起钮的位置</summary>
        public Point OpenCloseButtonPoint { get { return m_ptOpenCloseButtonPoint; } set { m_ptOpenCloseButtonPoint = value; Invalidate(); } }
        /// <summary>鼠标位置</summary>
        public Point Mouseposition { get { return m_ptMouseposition; } set { m_ptMouseposition = value; } }
        public Color BorderColor { get { return m_clrBorderColor; } set { m_clrBorderColor = value; Invalidate(); } }
        public Color BackGroundColor { get { return m_clrBackGroundColor; } set { m_clrBackGroundColor = value; Invalidate(); } }
        public Color CircleIn { get { return m_clrCircleIn; } set { m_clrCircleIn = value; Invalidate(); } }
        public Color CircleOut { get { return m_clrCircleOut; } set { m_clrCircleOut = value; Invalidate(); } }
        public Color TriangleIn { get { return m_clrTriangleIn; } set { m_clrTriangleIn = value; Invalidate(); } }
        public Color MouseMoveInColor { get { return m_clrMouseMoveInColor; } set { m_clrMouseMoveInColor = value; } }
        public Color MouseClickColor { get { return m_clrMouseClickColor; } set { m_clrMouseClickColor = value; } }
        public bool IsMouseIn { get { return m_blnIsMouseIn; } set { m_blnIsMouseIn = value; Invalidate(); } }
        public bool IsMouseDown { get { return m_blnIsMouseDown; } set { m_blnIsMouseDown = value; Invalidate(); } }
        #endregion

        private Rectangle m_rectButton { get { return new Rectangle(m_ptOpenCloseButtonPoint, new Size(c_intButtonSize, c_intButtonSize * 3)); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush b = new SolidBrush(m_clrBackGroundColor)) g.FillRectangle(b, ClientRectangle);
            using (Pen p = new Pen(m_clrBorderColor)) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            Rectangle btn = m_rectButton;
            Color back = m_blnIsMouseDown ? m_clrMouseClickColor : m_blnIsMouseIn ? m_clrMouseMoveInColor : m_clrCircleIn;
            using (SolidBrush b = new SolidBrush(back)) g.FillEllipse(b, btn);
            using (Pen p = new Pen(m_clrCircleOut)) g.DrawEllipse(p, btn);
            bool open = Width > m_intWidthEffect;
            float cx = btn.X + btn.Width / 2f, cy = btn.Y + btn.Height / 2f;
            PointF[] tri = open
                ? new PointF[] { new PointF(cx + 2, cy - 4), new PointF(cx - 2, cy), new PointF(cx + 2, cy + 4) }
                : new PointF[] { new PointF(cx - 2, cy - 4), new PointF(cx + 2, cy), new PointF(cx - 2, cy + 4) };
            using (SolidBrush b = new SolidBrush(m_clrTriangleIn == Color.White ? Color.Gray : Color.DimGray)) g.FillPolygon(b, tri);
            base.OnPaint(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            m_ptMouseposition = e.Location;
            bool inBtn = m_rectButton.Contains(e.Location);
            if (inBtn != m_blnIsMouseIn) { m_blnIsMouseIn = inBtn; Invalidate(m_rectButton); }
            if (MousePositionChange != null) MousePositionChange(this, EventArgs.Empty);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_blnIsMouseIn = false; m_blnIsMouseDown = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (m_rectButton.Contains(e.Location)) { m_blnIsMouseDown = true; Invalidate(m_rectButton); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool wasDown = m_blnIsMouseDown;
            m_blnIsMouseDown = false;
            Invalidate();
            if (wasDown && m_rectButton.Contains(e.Location) && EffectClick != null) EffectClick(this, e);
        }
    }

    /// <summary>
    /// 保存进度条：IntPer 为百分比
    /// </summary>
    public class ctlTProgressBarForSaveGrid : Control
    {
        private int m_intPer = 0;
        private Color m_clrPaintColor = Color.SkyBlue;
        private Color m_clrBorderColor = Color.FromArgb(206, 206, 206);

        public ctlTProgressBarForSaveGrid()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>进度（0-100）</summary>
        public int IntPer { get { return m_intPer; } set { m_intPer = Math.Max(0, Math.Min(100, value)); Invalidate(); } }
        public Color PaintColor { get { return m_clrPaintColor; } set { m_clrPaintColor = value; Invalidate(); } }
        public Color BorderColor { get { return m_clrBorderColor; } set { m_clrBorderColor = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush b = new SolidBrush(BackColor)) g.FillRectangle(b, ClientRectangle);
            int w = (Width - 2) * m_intPer / 100;
            using (SolidBrush b = new SolidBrush(m_clrPaintColor)) g.FillRectangle(b, 1, 1, w, Height - 2);
            using (Pen p = new Pen(m_clrBorderColor)) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(g, m_intPer + "%", Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// 体温单工具的下拉框：项为 ctlComboBox.Item（Value 显示，Tag 带数据），外观颜色可设
    /// </summary>
    public class ctlComboBox : ComboBox
    {
        /// <summary>下拉项：Value/Text 为显示文字，Tag 为附带的数据</summary>
        public class Item
        {
            private string m_strValue = string.Empty;
            private string m_strText;
            /// <summary>值（未设 Text 时即显示文字）</summary>
            public string Value { get { return m_strValue; } set { m_strValue = value ?? string.Empty; } }
            /// <summary>显示文字</summary>
            public string Text { get { return m_strText ?? m_strValue; } set { m_strText = value; } }
            /// <summary>附带的数据</summary>
            public object Tag { get; set; }
            public override string ToString() { return Text; }
        }

        public ctlComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        #region 外观属性
        public Color BorderColor { get; set; }
        public Color BackGroundColor { get; set; }
        public Color BackColorMouseIn { get; set; }
        public Color BackColorMouseClick { get; set; }
        public Font ComboBoxFont { get { return Font; } set { if (value != null) Font = value; } }
        public Color ComboBoxFontColor { get { return ForeColor; } set { ForeColor = value; } }
        public Color ComboBoxFontColorMouseIn { get; set; }
        public Color ComboBoxFontColorMouseClick { get; set; }
        public int ComboBoxWidth { get { return Width; } set { Width = value; } }
        public int ComboBoxHeight { get; set; }
        public Color TriangleColor { get; set; }
        public Color TriangleMouseMoveIn { get; set; }
        public Color TriangleMouseClick { get; set; }
        public int TriangleWidth { get; set; }
        public int TriangleHeight { get; set; }
        public Font ItemFont { get; set; }
        public Color ItemFontColor { get; set; }
        public Color ItemFontColorIn { get; set; }
        public Color ItemColor { get; set; }
        public Color ItemSelectColor { get; set; }
        public Color ItemBoxFontColorMouseClick { get; set; }
        public Color ItemsBorderColor { get; set; }
        public int ItemBorderWidth { get; set; }
        public Color ItemLineColor { get; set; }
        public int ItemLineHeight { get; set; }
        public bool NeedItemLine { get; set; }
        public int ScrollItem { get { return MaxDropDownItems; } set { if (value > 0) MaxDropDownItems = value; } }
        public int ScrollWidth { get; set; }
        public Color ScrollBackColor { get; set; }
        public Color ScrollBorderColor { get; set; }
        /// <summary>下拉框是否打开</summary>
        public bool ComboBoxStatus { get { return DroppedDown; } set { if (IsHandleCreated) DroppedDown = value; } }
        #endregion

        /// <summary>选中项序号（同 SelectedIndex）</summary>
        public int SelectIndex
        {
            get { return SelectedIndex; }
            set { if (value < Items.Count) SelectedIndex = value; }
        }

        /// <summary>显示文字（同 Text）</summary>
        public string ComboBoxText { get { return Text; } set { Text = value; } }

        /// <summary>选中项的值（ValueMember 绑定时为 SelectedValue，否则为选中项的 Value）</summary>
        public object DataValue
        {
            get
            {
                if (DataSource != null && !string.IsNullOrEmpty(ValueMember)) return SelectedValue;
                Item item = SelectedItem as Item;
                return item != null ? (object)item.Value : SelectedItem;
            }
            set
            {
                if (DataSource != null && !string.IsNullOrEmpty(ValueMember)) { SelectedValue = value; return; }
                for (int i = 0; i < Items.Count; i++)
                {
                    Item item = Items[i] as Item;
                    if (Equals(item != null ? (object)item.Value : Items[i], value)) { SelectedIndex = i; return; }
                }
            }
        }
    }
}

namespace jalmeDor.Pub.TempCharTool.Gui.CustomCtl
{
    /// <summary>
    /// 时间点选择条：TimeList 为各时间点（小时），点击某一时间点后发出 SelectIndexChanged
    /// </summary>
    public class ctlSelectTime : UserControl
    {
        public delegate void SelectIndexChangedHandler(int index);
        /// <summary>选中的时间点改变</summary>
        public event SelectIndexChangedHandler SelectIndexChanged;

        private List<int> m_lstTimeList = new List<int>();
        private int m_intSelectIndex = -1;
        private int m_intMouseIndex = -1;

        public ctlSelectTime()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>时间点列表</summary>
        public List<int> TimeList
        {
            get { return m_lstTimeList; }
            set { m_lstTimeList = value ?? new List<int>(); if (m_intSelectIndex >= m_lstTimeList.Count) m_intSelectIndex = -1; Invalidate(); }
        }

        /// <summary>选中的序号</summary>
        public int SelectIndex
        {
            get { return m_intSelectIndex; }
            set
            {
                if (value == m_intSelectIndex || value >= m_lstTimeList.Count) return;
                m_intSelectIndex = value;
                Invalidate();
                if (SelectIndexChanged != null) SelectIndexChanged(value);
            }
        }

        private Rectangle m_rectItem(int i)
        {
            int n = Math.Max(1, m_lstTimeList.Count);
            int w = Math.Max(1, (Width - 1) / n);
            return new Rectangle(i * w, 0, w, Height - 1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            for (int i = 0; i < m_lstTimeList.Count; i++)
            {
                Rectangle r = m_rectItem(i);
                Color back = i == m_intSelectIndex ? Color.FromArgb(58, 151, 238) : i == m_intMouseIndex ? Color.FromArgb(229, 241, 251) : Color.White;
                using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, r);
                using (Pen p = new Pen(Color.FromArgb(206, 206, 206))) g.DrawRectangle(p, r);
                TextRenderer.DrawText(g, m_lstTimeList[i].ToString(), Font, r, i == m_intSelectIndex ? Color.White : ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        private int m_intHit(Point p)
        {
            for (int i = 0; i < m_lstTimeList.Count; i++) if (m_rectItem(i).Contains(p)) return i;
            return -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int i = m_intHit(e.Location);
            if (i != m_intMouseIndex) { m_intMouseIndex = i; Invalidate(); }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_intMouseIndex = -1;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int i = m_intHit(e.Location);
            if (i >= 0) SelectIndex = i;
        }
    }
}
