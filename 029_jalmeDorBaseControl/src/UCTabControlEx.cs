/*
 * Repaints a tab control entirely by hand. The background is filled by having the parent paint
 * behind the control and then covering the area with the control's own back colour. Each header
 * gets a fill, an optional outline, centred text (bold when selected and enabled) and an optional
 * right-aligned image. Below the headers go either a full-width line or a box around the page, and
 * finally an accent line under the selected header. When the handle is created and on each font
 * change, the managed font is pushed to the native control with `WM_SETFONT`.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 不能为了复用，同时将TabControlMenu继承自Control和TabControlBase,会导致样式等不能完全，比如Control具有 的TabContorl属性
    /// </summary>
    public class UCTabControlEx : System.Windows.Forms.TabControl
    {

        #region WindowAPI
        /// <summary>
        /// Used only by `OnFontChanged` to send font messages to the native tab control.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// `WM_SETFONT` carries the font handle in wParam; a nonzero lParam asks the control to
        /// redraw.
        /// </summary>
        private const int WM_SETFONT = 0x0030;
        private const int WM_FONTCHANGE = 0x001D;
        #endregion

        #region 属性定义 以及 实现
        /// <summary>
        /// Backs the overridden `BackColor` and is also the fill that covers the parent's painting
        /// in `PaintTransparentBackground`.
        /// </summary>
        private Color _backColor = Color.White;
        private Color _borderColor = Color.FromArgb(232, 232, 232);

        private Color _headSelectedBackColor = Color.FromArgb(255, 137, 33);
        /// <summary>
        /// Pen width for both the full-width line under the headers and the selected-tab accent
        /// line.
        /// </summary>
        private int _headSelectedBorderWidth = 3;
        private Color _headSelectedBorderColor = Color.FromArgb(232, 232, 232);

        private Color _headerBackColor = Color.White;
        private bool _headerBorderVisible = false;

        /// <summary>
        /// Picks which of the two page borders `PaintTheTabPageBorder` draws.
        /// </summary>
        private TabBorderStyleMenu _tabBorderStyle = TabBorderStyleMenu.TabTopBorder;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The value is kept in `_backColor` rather than passed to the base property, and is read
        /// back from there when painting.
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        [Browsable(true)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public override Color BackColor
        {
            get
            {
                return this._backColor;
            }
            set
            {
                this._backColor = value;
                //触发重绘
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// TabContorl边框色:: TabContorl的内部边框
        /// </summary>
        [DefaultValue(typeof(Color), "232, 232, 232")]
        [Description("TabContorl边框色")]
        [Category("自定义")]
        public Color BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value;
                // `Invalidate(true)` also repaints child controls such as the tab pages.
                this.Invalidate(true);
            }
        }

        //Head-----------------------------------------------------------------
        /// <summary>
        /// TabPage.Head被选中TabPage的背景色
        /// </summary>
        [DefaultValue(typeof(Color), "255, 137, 33")]
        [Description("TabPage头部选中后的背景颜色")]
        [Category("自定义")]
        public Color HeadSelectedBackColor
        {
            get
            {
                return this._headSelectedBackColor;
            }
            set
            {
                // No invalidation here, so a new value shows at the next repaint.
                this._headSelectedBackColor = value;
            }
        }

        [DefaultValue(typeof(int), "3")]
        [Description("TabPage头部选中后头部间隔色边框宽度")]
        [Category("自定义")]
        public int HeadSelectedBorderWidth
        {
            get
            {
                return this._headSelectedBorderWidth;
            }
            set
            {
                // A pen width in pixels.
                this._headSelectedBorderWidth = value;
            }
        }

        [DefaultValue(typeof(Color), "232, 232, 232")]
        [Description("TabPage头部选中后的边框颜色")]
        [Category("自定义")]
        public Color HeadSelectedBorderColor
        {
            get
            {
                return this._headSelectedBorderColor;
            }
            set
            {
                this._headSelectedBorderColor = value;
            }
        }

        [DefaultValue(typeof(Color), "White")]
        [Description("TabPage头部默认背景颜色")]
        [Category("自定义")]
        public Color HeaderBackColor
        {
            get
            {
                return this._headerBackColor;
            }
            set
            {
                this._headerBackColor = value;
            }
        }

        [DefaultValue(typeof(bool), "false")]
        [Description("TabPage头部是否显示边框")]
        [Category("自定义")]
        public bool HeaderBorderVisible
        {
            get
            {
                return this._headerBorderVisible;
            }
            set
            {
                // Read per tab in `PaintTab`; when false, `PaintTabBorder` is skipped entirely.
                this._headerBorderVisible = value;
            }
        }

        //TabPageBorder-------------------------------------------------
        [DefaultValue(typeof(TabBorderStyleMenu), "TabTopBorder")]
        [Description("TabBorder 模式下Page有边框.\rTabUnderBorder 模式下Page无边框，只有上面边框")]
        [Category("自定义")]
        public TabBorderStyleMenu TabBorderStyle
        {
            get
            {
                return this._tabBorderStyle;
            }
            set
            {
                // Like the header properties, this takes effect only on the next repaint.
                this._tabBorderStyle = value;
            }
        }
        #endregion

        #region  构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCTabControlEx() : base()
        {
            this.SetStyles();
            // Lets headers wrap into several rows instead of scrolling.
            this.Multiline = true;
            // Keeps the current header width but fixes the header height at 30 px.
            ItemSize = new Size(ItemSize.Width, 30);
            // Assigning `Font` runs `OnFontChanged`, which reads `Handle`; reading `Handle`
            // creates the native window if it does not exist yet.
            this.Font = new Font("微软雅黑", 10f);
        
        }

        /// <summary>
        /// 设置控件样式
        /// </summary>
        private void SetStyles()
        {
            // With `AllPaintingInWmPaint`, background painting happens during `WM_PAINT` instead
            // of on erase. `OnPaintBackground` therefore runs as part of the same paint cycle as
            // `OnPaint`.
            this.SetStyle(
                   //双缓冲，兼减少闪烁
                   ControlStyles.UserPaint
                   | ControlStyles.ResizeRedraw
                   | ControlStyles.SupportsTransparentBackColor
                   | ControlStyles.AllPaintingInWmPaint //Not required for singular Control Level Painting.   
                   //抑制OnPaintBackground交给Paint中处理
                   //optimized double buffer 不占用form的双缓冲,子类控件不支持透明(非一级子控件，如TabPage上放置Label)
                   | ControlStyles.DoubleBuffer
                   | ControlStyles.OptimizedDoubleBuffer, true);

            // Applies the new style bits to the already-created window.
            this.UpdateStyles();
        }

        #endregion

        #region 设置Winform控件背景透明效果
        /// <summary>
        /// 1设置控件透明背景
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // In the designer, a vertical gradient between two system colours is drawn instead of
            // borrowing the parent's painting.
            if (this.DesignMode)
            {
                LinearGradientBrush brush = new LinearGradientBrush(this.Bounds, SystemColors.ControlLightLight, SystemColors.ControlLight, LinearGradientMode.Vertical);
                pevent.Graphics.FillRectangle(brush, this.Bounds);
                brush.Dispose();
            }
            else
            {
                PaintTransparentBackground(pevent.Graphics, this.ClientRectangle);
            }
        }

        /// <summary> 
        /// 2绘制控件透明背景(使用控件的父控件背景进行 绘制父控件背景色成为自己的背景色).  
        /// </summary> 
        protected void PaintTransparentBackground(Graphics g, Rectangle clipRect)
        {
            // Clip rect and graphics are first moved into the parent's coordinates so the parent
            // paints exactly the area behind this control. Example: at `Location` (20, 40) with a
            // 300×200 client, the parent is asked to paint (20, 40, 300, 200) under a transform of
            // (−20, −40).
            if (Parent != null)
            {
                //父控件背景的右下角起点
                clipRect.Offset(this.Location);
                PaintEventArgs e = new PaintEventArgs(g, clipRect);
                // Saving the state means the transform and smoothing mode revert in `finally` even
                // if the parent's painting throws.
                GraphicsState saved = g.Save();
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                try
                {
                    //移动/偏移绘图平面的原点坐标
                    g.TranslateTransform(-Location.X, -Location.Y);

                    //绘制控件父控件的背景
                    InvokePaintBackground(Parent, e);

                    //绘制控件父控件的控件
                    InvokePaint(Parent, e);
                }
                finally
                {
                    g.Restore(saved);
                    // Shifts the rect back to local coordinates, e.g. (0, 0, 300, 200). After
                    // `Inflate` it becomes (−1, −1, 302, 202), which is filled with `_backColor`.
                    // The parent's painting shows through only where `_backColor` is transparent.
                    clipRect.Offset(-Location.X, -Location.Y);
                    //解决畸变的问题：使用父窗体背景色辅助绘制
                    using (SolidBrush bgCtrl = new SolidBrush(_backColor))
                    {
                        clipRect.Inflate(1, 1);
                        g.FillRectangle(bgCtrl, clipRect);
                    }
                }
            }
            else
            {
                // With no parent there is nothing to borrow, so the same gradient as in design
                // mode is used.
                LinearGradientBrush brush = new LinearGradientBrush(this.Bounds, SystemColors.ControlLightLight, SystemColors.ControlLight, LinearGradientMode.Vertical);
                g.FillRectangle(brush, this.Bounds);
                brush.Dispose();
            }
        }
        #endregion

        #region onPaint
        /// <summary>
        /// 处理绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Order matters: background, then header cells, then the border line, and the selected
            // accent last. This lets the accent cover the grey line under the selected header.
            base.OnPaint(e);
            //绘制背景色
            PaintTransparentBackground(e.Graphics, this.ClientRectangle);

            PaintAllTheTabs(e);


            PaintTheTabPageBorder(e);
            PaintTheSelectedTab(e);
        }

        #region 绘制BackgroundColor以及Border
        /// <summary>
        /// 绘制所有的Head
        /// </summary>
        /// <param name="e"></param>
        private void PaintAllTheTabs(PaintEventArgs e)
        {
            // Each header is painted through `PaintTab` in index order.
            if (this.TabCount > 0)
            {
                for (int i = 0; i < this.TabCount; i++)
                {
                    PaintTab(e, i);
                }
            }
        }

        /// <summary>
        /// Paint指定的TabPage
        /// </summary>
        /// <param name="e"></param>
        /// <param name="index"></param>
        private void PaintTab(PaintEventArgs e, int index)
        {
            //绘制Rect路径
            GraphicsPath path = this.GetTabPath(index);
            //绘制BackgroundColor
            this.PaintTabBackground(e.Graphics, index, path);
            // Per header, the order is fill, optional outline, text, then image, so the image is
            // drawn over the text.
            if (this._headerBorderVisible)
            {
                //绘制Border
                this.PaintTabBorder(e.Graphics, index, path);
            }
            //绘制Text
            this.PaintTabText(e.Graphics, index);
            //绘制Image
            this.PaintTabImage(e.Graphics, index);
        }

        /// <summary>
        /// 绘制TabPage的头部的背景色
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="index"></param>
        /// <param name="path"></param>
        private void PaintTabBackground(Graphics graph, int index, GraphicsPath path)
        {
            Rectangle bounds = this.GetTabRect(index);
            // Start and end colours are the same, so this gradient brush paints a solid
            // `_headerBackColor` fill inside the header path.
            Brush brush = new LinearGradientBrush(bounds, this._headerBackColor, this._headerBackColor, LinearGradientMode.Vertical);
            graph.FillPath(brush, path);
            brush.Dispose();
        }

        /// <summary>
        /// 绘制TabPage的头部的边框
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="index"></param>
        /// <param name="path"></param>
        private void PaintTabBorder(Graphics graph, int index, GraphicsPath path)
        {
            Pen pen = new Pen(this._borderColor);
            // The selected header's outline uses `_headSelectedBorderColor`; every other header
            // uses `_borderColor`.
            if (index == this.SelectedIndex)
            {
                pen = new Pen(this._headSelectedBorderColor);
            }
            graph.DrawPath(pen, path);
            pen.Dispose();
        }
        #endregion

        #region 绘制TabPage的头部Image以及Text
        /// <summary>
        /// 绘制TabPage的头部的Image
        /// </summary>
        /// <param name="g"></param>
        /// <param name="index"></param>
        private void PaintTabImage(Graphics g, int index)
        {
            Image img = null;
            // `ImageIndex` is checked before `ImageKey`, and neither is used without an
            // `ImageList`.
            if (this.TabPages[index].ImageIndex > -1 && this.ImageList != null)
            {
                img = this.ImageList.Images[this.TabPages[index].ImageIndex];
            }
            else if (!string.IsNullOrEmpty(this.TabPages[index].ImageKey) && this.ImageList != null) // Mono leaves ImageKey null
            {
                img = this.ImageList.Images[this.TabPages[index].ImageKey];
            }

            if (img != null)
            {
                // The image is a square of side `rect.Height`−2, placed 2 px below the top and
                // ending 6 px before the right edge. For a tab at (0, 0, 100, 30) it is drawn at
                // (66, 2) with size 28×28.
                Rectangle rect = this.GetTabRect(index);
                //右对齐
                g.DrawImage(img, rect.Right - rect.Height - 4, rect.Top + 2, rect.Height - 2, rect.Height - 2);
            }
        }

        /// <summary>
        /// 绘制TabPage的头部的Text
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="index"></param>
        private void PaintTabText(Graphics graph, int index)
        {
            string text = this.TabPages[index].Text;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            Brush brush = null;

            // Disabled pages get grey text regardless of selection.
            if (!this.TabPages[index].Enabled)
            {
                brush = SystemBrushes.ControlDark;
            }
            else
            {
                brush = SystemBrushes.ControlText;
            }

            Font fontWrite = this.Font;
            // Bold applies only to a selected page that is also enabled; a new bold `Font` is
            // built on every paint.
            if (index == this.SelectedIndex)
            {
                if (this.TabPages[index].Enabled)
                {
                    fontWrite = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
                }
            }

            Rectangle bounds = this.GetTabRect(index);

            //计算字符串的宽度::估算
            int width = GetStringWidth(text, graph, fontWrite);

            Rectangle rect = new Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height);
            // Text is centred in the full header rectangle and ends in an ellipsis when it does
            // not fit.
            graph.DrawString(text, fontWrite, brush, rect, format);
        }
        #endregion

        #region 绘制Head头部(Selected/Colored/NoColored)
        /// <summary>
        /// 绘制TabPage的边框
        /// </summary>
        /// <param name="e"></param>
        private void PaintTheTabPageBorder(PaintEventArgs e)
        {
            // Both styles read the bounds of page 0 and the header rect of tab 0.
            if (this.TabCount > 0)
            {
                //边框有格Page或者整体.
                if (_tabBorderStyle == TabBorderStyleMenu.TabTopBorder)
                {
                    //灰色边框只画上头部边框则向下补偿1px
                    //边界
                    Rectangle t_TabPageRect = this.TabPages[0].Bounds;
                    // The line runs along the bottom edge of tab 0's header, from that tab's left
                    // edge to the right edge of page 0, at `_headSelectedBorderWidth` thickness.
                    Rectangle t_TabRecImg = this.GetTabRect(0);
                    //灰色边框直线从头到尾
                    e.Graphics.DrawLine(new Pen(this._borderColor, this._headSelectedBorderWidth), t_TabRecImg.Left, t_TabRecImg.Bottom, t_TabPageRect.Right, t_TabRecImg.Bottom);
                }
                else
                {
                    //Page动态边框
                    Rectangle t_TabPageRect = this.TabPages[0].Bounds;
                    // The box grows the page bounds 2 px left, 3 px right and 1 px up and down.
                    // Page bounds (4, 34, 292, 162) become (2, 33, 297, 164).
                    Rectangle rect = new Rectangle(t_TabPageRect.X - 2, t_TabPageRect.Y - 1, t_TabPageRect.Width + 5, t_TabPageRect.Height + 2);
                    ControlPaint.DrawBorder(e.Graphics, rect, this.BorderColor, ButtonBorderStyle.Solid);
                }
            }
        }

        /// <summary>
        /// 上色新用TabPage的边框(头部).增加选中的视觉效果
        /// </summary>
        /// <param name="e"></param>
        private void PaintTheSelectedTab(PaintEventArgs e)
        {
            // `SelectedIndex` is −1 when nothing is selected, e.g. with no pages, so there is no
            // header to underline.
            if (this.SelectedIndex == -1)
                return;
            // Drawn on the same bottom edge as the grey line from `PaintTheTabPageBorder`,
            // extending 1 px past the header's right edge, so the accent covers it.
            Rectangle t_TabRecImg = this.GetTabRect(this.SelectedIndex);
            //选中的直线
            e.Graphics.DrawLine(new Pen(this._headSelectedBackColor, this._headSelectedBorderWidth), t_TabRecImg.Left, t_TabRecImg.Bottom, t_TabRecImg.Right + 1, t_TabRecImg.Bottom);
        }
        /// <summary>
        /// 获取TabPage的Rect
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private GraphicsPath GetTabPath(int index)
        {
            // The path is built as four separate lines: left side, top, right side, and a bottom
            // edge at `Bottom`+1. The path therefore reaches one pixel below the header rect, and
            // the shape is the same for every `Alignment` value.
            GraphicsPath path = new GraphicsPath();
            path.Reset();

            Rectangle rect = GetTabRect(index);
            switch (Alignment)
            {
                case TabAlignment.Top:
                    break;
                case TabAlignment.Bottom:
                    break;
                case TabAlignment.Left:
                    break;
                case TabAlignment.Right:
                    break;
            }

            path.AddLine(rect.Left, rect.Top, rect.Left, rect.Bottom + 1);
            path.AddLine(rect.Left, rect.Top, rect.Right, rect.Top);
            path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom + 1);
            path.AddLine(rect.Right, rect.Bottom + 1, rect.Left, rect.Bottom + 1);


            return path;
        }
        #endregion

        #endregion

        #region OnCreateControl OnFontChanged  //方法
        /// <summary>
        /// 1
        /// </summary>
        protected override void OnCreateControl()
        {
            // Re-running the font logic once the handle exists sends the font to the native
            // control even if `Font` was set earlier.
            base.OnCreateControl();
            this.OnFontChanged(EventArgs.Empty);
        }

        /// <summary>
        /// 2
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Converts the managed font to a GDI font handle, which is what `WM_SETFONT` expects.
            IntPtr Hfont = this.Font.ToHfont();
            // lParam −1 is nonzero, so the native control redraws with the new font.
            SendMessage(this.Handle, WM_SETFONT, Hfont, new IntPtr(-1));
            SendMessage(this.Handle, WM_FONTCHANGE, IntPtr.Zero, IntPtr.Zero);
            // Reapplies the control styles after the native font change.
            this.UpdateStyles();
        }
        #endregion

        #region 静态方法
        /// <summary> 
        /// 获取字符串像素宽度的效率比较高的方式
        /// </summary> 
        /// <param  name="strSource">需要测量的字符串</param>
        /// <param  name="g">绘图图面，以便获取屏幕分辨率</param>
        /// <param name="font">字符串使用的字体</param>       
        /// <returns>字符串占用的像素宽度</returns>
        public static int GetStringWidth(string strSource, Graphics g, Font font)
        {
            // Splits on CRLF with empty entries removed and returns the largest measured width,
            // truncated to `int`. An empty string gives no entries and returns 0; a null string
            // throws from `Split`.
            try
            {
                //多行处理
                string[] strArray = strSource.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                float maxWidth = 0.0F;
                foreach (string strLine in strArray) //计算出最大的行的像素宽度
                {
                    // Replacing spaces with "A" makes each space count at the width of an "A".
                    SizeF siF = g.MeasureString(strSource.Replace(" ", "A"), font);
                    if (siF.Width > maxWidth)
                        maxWidth = siF.Width;
                }
                return (int)maxWidth;
            }
            finally
            {
            }
        }
        #endregion

        /// <summary>
        /// 3
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes `components` only when called from `Dispose()` and the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// `TabBorder` draws a box around the page area; `TabTopBorder` draws only the line under
        /// the headers.
        /// </summary>
        public enum TabBorderStyleMenu
        {
            TabBorder,
            TabTopBorder
        }

    }


}
