// 自定义表单设计/使用界面上的外观控件 (frmUserDefinedEditor, frmGridConnectInfoForPrint 的设计器用到):
// ctlCustomButton(圆角自绘按钮), MyPanel(滚动的编辑区), ctlTabControls(多页), ctlPanelForGrid(可收起的右侧工具面板),
// ctlCustomScrollbar(竖向滚动条). 树中本程序集没有这些类; 按设计器设置的属性写成.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>圆角自绘按钮: 背景、边框及鼠标移入/按下时的颜色可设</summary>
    public class ctlCustomButton : Button
    {
        private Color m_clrButtonBackColor = Color.White;
        private Color m_clrBorderColor = Color.FromArgb(206, 206, 206);
        private int m_intBorderWidth = 1;
        private int m_intButtonCornerRadius = 3;
        private Color m_clrMouseMoveInColor = Color.FromArgb(229, 241, 251);
        private Color m_clrMouseClickColor = Color.FromArgb(204, 228, 247);
        private bool m_blnIsMouseIn = false;
        private bool m_blnIsMouseDown = false;

        public ctlCustomButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public Color ButtonBackColor { get { return m_clrButtonBackColor; } set { m_clrButtonBackColor = value; Invalidate(); } }
        public Color BorderColor { get { return m_clrBorderColor; } set { m_clrBorderColor = value; Invalidate(); } }
        public int BorderWidth { get { return m_intBorderWidth; } set { m_intBorderWidth = value; Invalidate(); } }
        public int ButtonCornerRadius { get { return m_intButtonCornerRadius; } set { m_intButtonCornerRadius = value; Invalidate(); } }
        public Color MouseMoveInColor { get { return m_clrMouseMoveInColor; } set { m_clrMouseMoveInColor = value; Invalidate(); } }
        public Color MouseClickColor { get { return m_clrMouseClickColor; } set { m_clrMouseClickColor = value; Invalidate(); } }
        public bool IsMouseIn { get { return m_blnIsMouseIn; } set { m_blnIsMouseIn = value; Invalidate(); } }
        public bool IsMouseDown { get { return m_blnIsMouseDown; } set { m_blnIsMouseDown = value; Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e) { m_blnIsMouseIn = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { m_blnIsMouseIn = false; m_blnIsMouseDown = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) m_blnIsMouseDown = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { m_blnIsMouseDown = false; Invalidate(); base.OnMouseUp(e); }

        internal static GraphicsPath s_objRoundRect(Rectangle rect, int radius)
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

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush b = new SolidBrush(Parent != null ? Parent.BackColor : SystemColors.Control)) g.FillRectangle(b, ClientRectangle);
            Color clrBack = !Enabled ? SystemColors.Control : m_blnIsMouseDown ? m_clrMouseClickColor : m_blnIsMouseIn ? m_clrMouseMoveInColor : m_clrButtonBackColor;
            using (GraphicsPath path = s_objRoundRect(new Rectangle(0, 0, Width - 1, Height - 1), m_intButtonCornerRadius))
            {
                using (SolidBrush b = new SolidBrush(clrBack)) g.FillPath(b, path);
                if (m_intBorderWidth > 0)
                    using (Pen p = new Pen(m_clrBorderColor, m_intBorderWidth)) g.DrawPath(p, path);
            }
            Rectangle rectText = ClientRectangle;
            if (Image != null)
            {
                g.DrawImage(Image, 4, (Height - Image.Height) / 2, Image.Width, Image.Height);
                rectText = new Rectangle(4 + Image.Width, 0, Math.Max(0, Width - 4 - Image.Width), Height);
            }
            TextRenderer.DrawText(g, Text, Font, rectText, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>编辑区容器: 可滚动的面板</summary>
    public class MyPanel : Panel
    {
        public MyPanel() { this.AutoScroll = true; }
        public MyPanel(IContainer container) : this() { if (container != null) container.Add(this); }
    }

    /// <summary>多页容器(颜色可设的 ctlTabControls)</summary>
    public class ctlTabControls : jalmeDor.Base.Control.ctlTabControls
    {
    }

    /// <summary>右侧可收起的工具面板: 左边缘的小圆钮点击时发出 EffectClick</summary>
    public class ctlPanelForGrid : Panel
    {
        public delegate void EffectClickHandler(object sender, MouseEventArgs e);
        public event EffectClickHandler EffectClick;

        public Color BackGroundColor { get { return this.BackColor; } set { this.BackColor = value; } }
        public Color BorderColor { get; set; }
        public Color CircleIn { get; set; }
        public Color CircleOut { get; set; }
        public Color TriangleIn { get; set; }
        public Color MouseMoveInColor { get; set; }
        public Color MouseClickColor { get; set; }
        public bool IsMouseIn { get; set; }
        public bool IsMouseDown { get; set; }
        public Point Mouseposition { get; set; }
        /// <summary>收起后的宽度</summary>
        public int WidthEffect { get; set; }
        /// <summary>展开/收起钮的位置</summary>
        public Point OpenCloseButtonPoint { get; set; }

        public ctlPanelForGrid()
        {
            this.DoubleBuffered = true;
            BorderColor = Color.Silver;
            CircleIn = Color.FromArgb(244, 244, 244);
            CircleOut = Color.FromArgb(234, 234, 234);
            TriangleIn = Color.Gray;
            WidthEffect = 20;
            OpenCloseButtonPoint = new Point(5, 100);
        }

        private Rectangle m_rectButton { get { return new Rectangle(OpenCloseButtonPoint.X, OpenCloseButtonPoint.Y, 12, 12); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(BorderColor)) e.Graphics.DrawLine(pen, 0, 0, 0, Height);
            Rectangle rect = m_rectButton;
            using (SolidBrush b = new SolidBrush(IsMouseIn ? MouseMoveInColor.IsEmpty ? CircleOut : MouseMoveInColor : CircleOut)) e.Graphics.FillEllipse(b, rect);
            using (SolidBrush b = new SolidBrush(CircleIn)) e.Graphics.FillEllipse(b, Rectangle.Inflate(rect, -2, -2));
            bool blnCollapsed = Width == WidthEffect;
            Point[] pts = blnCollapsed
                ? new Point[] { new Point(rect.Right - 4, rect.Top + 3), new Point(rect.Left + 3, rect.Top + 6), new Point(rect.Right - 4, rect.Bottom - 3) }
                : new Point[] { new Point(rect.Left + 4, rect.Top + 3), new Point(rect.Right - 3, rect.Top + 6), new Point(rect.Left + 4, rect.Bottom - 3) };
            using (SolidBrush b = new SolidBrush(TriangleIn)) e.Graphics.FillPolygon(b, pts);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Mouseposition = e.Location;
            bool blnIn = m_rectButton.Contains(e.Location);
            if (blnIn != IsMouseIn) { IsMouseIn = blnIn; Invalidate(); }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (m_rectButton.Contains(e.Location) && EffectClick != null)
                EffectClick(this, e);
        }
    }

    /// <summary>竖向滚动条(图片属性保留设计器的设置; 以系统滚动条显示)</summary>
    [DefaultEvent("Scroll")]
    public class ctlCustomScrollbar : UserControl
    {
        private VScrollBar m_vsbBar = new VScrollBar();
        public new event EventHandler Scroll;

        public ctlCustomScrollbar()
        {
            m_vsbBar.Dock = DockStyle.Fill;
            m_vsbBar.Scroll += delegate { if (Scroll != null) Scroll(this, EventArgs.Empty); };
            this.Controls.Add(m_vsbBar);
            this.Width = 17;
        }

        public int Minimum { get { return m_vsbBar.Minimum; } set { m_vsbBar.Minimum = value; } }
        public int Maximum { get { return m_vsbBar.Maximum; } set { m_vsbBar.Maximum = value; } }
        public int SmallChange { get { return m_vsbBar.SmallChange; } set { m_vsbBar.SmallChange = value; } }
        public int LargeChange { get { return m_vsbBar.LargeChange; } set { m_vsbBar.LargeChange = value; } }
        public int Value
        {
            get { return m_vsbBar.Value; }
            set { m_vsbBar.Value = Math.Max(m_vsbBar.Minimum, Math.Min(m_vsbBar.Maximum, value)); }
        }
        public Color ChannelColor { get; set; }
        public Image UpArrowImage { get; set; }
        public Image DownArrowImage { get; set; }
        public Image ThumbTopImage { get; set; }
        public Image ThumbTopSpanImage { get; set; }
        public Image ThumbMiddleImage { get; set; }
        public Image ThumbBottomImage { get; set; }
        public Image ThumbBottomSpanImage { get; set; }
    }
}
