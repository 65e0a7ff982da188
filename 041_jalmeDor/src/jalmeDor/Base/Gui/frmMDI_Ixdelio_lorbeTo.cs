/*
 * Implements a borderless WinForms form that paints its own caption bar, icon, title, border and
 * control-box buttons, with an optional owned shadow window. SetPadding and OnPaint compute the
 * caption rectangle. DrawControlBox records each button's rectangle as it paints it, and
 * OnMouseMove, OnMouseClick and WndProc hit-test against those rectangles and the shared hover
 * flags. WndProc turns edge hits into resize codes and left presses into caption drags. The form
 * also offers a controller hook run from the constructor, display as a maximized MDI child, and an
 * opt-in Enter-to-Tab helper for subclasses.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Pub.Utility ;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using jalmeDor.Base.Global.Data ;
using jalmeDor.Base.Global.Info ;

namespace jalmeDor.Base.Gui
{
    public partial class frmMDI_Ixdelio_lorbeTo : Form
    {
        /// <summary>
        /// This shadow window is created the first time the form is shown at run time while
        /// IsShadow is true. The Closing handler closes it together with this form while
        /// blnIsClosing is true.
        /// </summary>
        internal ShadowForm skin;

        /// <summary>
        /// This controller is left null here and is expected to be assigned by an override of
        /// CreateController.
        /// </summary>
        public clsController_Base objController;

        /// <summary>
        /// These are the standard Win32 hit-test codes. WndProc returns them from the hit-test
        /// message so Windows resizes the borderless form from its edges and corners.
        /// </summary>
        private const int Guying_HTLEFT = 10;
        private const int Guying_HTRIGHT = 11;
        private const int Guying_HTTOP = 12;
        private const int Guying_HTTOPLEFT = 13;
        private const int Guying_HTTOPRIGHT = 14;
        private const int Guying_HTBOTTOM = 15;
        private const int Guying_HTBOTTOMLEFT = 16;
        private const int Guying_HTBOTTOMRIGHT = 17;        

        #region 局部变量
        /// <summary>
        /// This array lists the controls for which Enter is not turned into Tab. They are matched
        /// by Name in m_bolCheckIfSendKeyTab.
        /// </summary>
        private Control[] m_ctlNotEffectControlArr;
        /// <summary>
        /// OnMouseMove sets these hover flags. DrawControlBox reads them to pick button
        /// backgrounds, and WndProc reads them to leave mouse messages unaltered over a button.
        /// CenterTitle switches DrawTitle to horizontal centring.
        /// </summary>
        private bool closeHover, maxHover, minHover, helpHover, captionHover, CenterTitle;
        /// <summary>
        /// A button rectangle stays Rectangle.Empty until DrawControlBox paints that button, and
        /// the mouse handlers check for Empty before hit-testing it. SetPadding and every OnPaint
        /// rebuild captionRect.
        /// </summary>
        private Rectangle closeRect, maxRect, minRect, helpRect, captionRect;
        #endregion

        #region 属性
        /// <summary>
        /// While this is true, closing the form also closes its shadow window.
        /// </summary>
        public bool blnIsClosing = true;
        #endregion 属性

        /// <summary>
        /// This field is static, so every instance shares it. LoginInfo below reads
        /// clsGlobalValueTool instead of this field.
        /// </summary>
        public static clsLoginInfo CurrentLoginInfo;
        #region 用户界面属性
        /// <summary>
        /// 获取或设置窗体的填充值。
        /// </summary>
        public new Padding Padding { get; set; }
        /// <summary>
        /// This is the caption height in pixels, and OnLoad uses it as the minimum width. The new
        /// Padding auto-property above hides the Form's own Padding, so the designer's Padding
        /// value lands there and does not affect layout; the real layout padding is written to
        /// base.Padding by SetPadding.
        /// </summary>
        private int captionHeight = 32;
        /// <summary>
        /// 获取或设置标题栏高度。
        /// </summary>
        [Category("自定义"), Description("标题栏高度"), DefaultValue(typeof(int), "32")]
        public int CaptionHeight
        {
            get { return captionHeight; }
            // Setting the height re-runs SetPadding, so the client padding and the caption
            // rectangle follow it.
            set { captionHeight = value; SetPadding(); }
        }
        private int borderWidth = 1;
        /// <summary>
        /// 获取或设置边框宽度。
        /// </summary>
        [Category("自定义"), Description("边框宽度"), DefaultValue(typeof(int), "1")]
        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; SetPadding(); }
        }

        /// <summary>
        /// Reserves the border on every side plus the caption at the top, so docked child controls
        /// start below the caption. For example, borderWidth 1, captionHeight 32 and Width 551 give
        /// padding (1, 33, 1, 1) and captionRect (1, 1, 549, 32).
        /// </summary>
        private void SetPadding()
        {
            base.Padding = new Padding(borderWidth, captionHeight + borderWidth, borderWidth, borderWidth);
            captionRect = new Rectangle(borderWidth, borderWidth, Width - borderWidth * 2, captionHeight);
            Invalidate();
        }

        /// <summary>
        /// 获取或设置关闭按钮鼠标按下后的背景色。
        /// </summary>
        public Color CloseButtonActivedColor = Color.FromArgb(255, 84, 60);

        /// <summary>
        /// 获取或设置最具化按钮鼠标按下时或最大化按钮鼠标按下时的背景色。
        /// </summary>
        public Color DefaultButtonActivedColor = Color.FromArgb(76, 107, 129);


        /// <summary>
        /// This is the background of buttons not under the mouse. CloseButtonActivedColor or
        /// DefaultButtonActivedColor replaces it while a button is hovered.
        /// </summary>
        public Color ControlBackColor = Color.Transparent;

        #region hide
        /// <summary>
        /// These backing fields are public, so assigning them directly skips the Invalidate that
        /// the property setters perform.
        /// </summary>
        public Color _CaptionBackgroundColor = Color.FromArgb(58, 151, 238);
        /// <summary>
        /// 获取或设置标题栏背景色。
        /// </summary>
        [Category("自定义"), Description("标题栏背景色")]
        public Color CaptionBackgroundColor
        {
            get { return _CaptionBackgroundColor; }
            set { _CaptionBackgroundColor = value; Invalidate(); }
        }

        public Color _BorderColor = Color.FromArgb(205, 205, 205);
        /// <summary>
        /// 获取或设置窗体边框色。
        /// </summary>
        [Category("自定义"), Description("窗体边框色")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; Invalidate(); }
        }

        public Color _CaptionForeColor = Color.White;
        /// <summary>
        /// 获取或设置标题栏前景色。
        /// </summary>
        [Category("自定义"), Description("标题栏前景色")]
        public Color CaptionForeColor
        {
            get { return _CaptionForeColor; }
            set { _CaptionForeColor = value; Invalidate(); }
        }

        /// <summary>
        /// Button images default to embedded resources. Setting one to null makes DrawControlBox
        /// skip that button, and its rectangle then keeps its last value.
        /// </summary>
        private Image _CloseButtonImage = global::Base.Gui.Properties.Resources.关闭;
        /// <summary>
        /// 获取或设置窗体的关闭图标。
        /// </summary>
        [Category("自定义"), Description("窗体的关闭图标")]
        public Image CloseButtonImage
        {
            get { return _CloseButtonImage; }
            set { _CloseButtonImage = value; Invalidate(); }
        }

        private Image _MaximumNormalButtonImage = global::Base.Gui.Properties.Resources.缩小窗口;
        /// <summary>
        /// 获取或设置窗体的正常窗口大小时的最大化图标。
        /// </summary>
        [Category("自定义"), Description("窗体的正常窗口大小时的最大化图标")]
        public Image MaximumNormalButtonImage
        {
            get { return _MaximumNormalButtonImage; }
            set { _MaximumNormalButtonImage = value; Invalidate(); }
        }

        private Image _MaximumButtonImage = global::Base.Gui.Properties.Resources.放大窗口;
        /// <summary>
        /// 获取或设置窗体最大后显示的最大化图标。
        /// </summary>
        [Category("自定义"), Description("窗体最大后显示的最大化图标")]
        public Image MaximumButtonImage
        {
            get { return _MaximumButtonImage; }
            set { _MaximumButtonImage = value; Invalidate(); }
        }

        private Image _MinimumButtonImage = global::Base.Gui.Properties.Resources.最小化new;
        /// <summary>
        /// 获取或设置窗体的最小化图标。
        /// </summary>
        [Category("自定义"), Description("窗体的最小化图标")]
        public Image MinimumButtonImage
        {
            get { return _MinimumButtonImage; }
            set { _MinimumButtonImage = value; Invalidate(); }
        }

        private Image _HelpButtonImage = global::Base.Gui.Properties.Resources.帮助;
        /// <summary>
        /// 获取或设置窗体的帮助图标。
        /// </summary>
        [Category("自定义"), Description("窗体的帮助图标")]
        public Image HelpButtonImage
        {
            get { return _HelpButtonImage; }
            set { _HelpButtonImage = value; Invalidate(); }
        }

        /// <summary>
        /// This is read only in OnVisibleChanged when the shadow is first created. Clearing it
        /// later does not close an existing shadow.
        /// </summary>
        private bool isShadow = true;
        /// <summary>
        /// 设置窗体是否显示阴影效果
        /// </summary>
        [Category("自定义"), Description("设置窗体是否显示阴影效果"), DefaultValue(typeof(bool), "true")]
        public bool IsShadow
        {
            get { return isShadow; }
            set { isShadow = value; }
        }
        #endregion
        /// <summary>
        /// All three start true. They enable the title text, the logo, and the edge resizing and
        /// dragging in WndProc.
        /// </summary>
        private bool ShowTitle = true;
        private bool ShowLogo = true;
        private bool CustomResizeable = true;
        #endregion


        private int GetBorderWidth()
        {
            return borderWidth;
        }

        private void DrawTitle(Graphics g)
        {
            // Drawing starts 6px inside the border, so with borderWidth 1 the logo begins at x 7.
            int left = 6 + GetBorderWidth();

            if (ShowLogo)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                ImageAttributes ia = new ImageAttributes();
                ia.SetWrapMode(WrapMode.TileFlipXY);//此语句作用是，当你画它自身大小以上的时候进行平铺

                using (Bitmap bitmap = Icon.ToBitmap())
                {
                    // The form icon is scaled into a 24x24 square centred vertically in the
                    // caption; with captionHeight 32 its top is (32 - 24) / 2 = 4.
                    Rectangle rectangle = new Rectangle(left, (captionHeight - 24) / 2, 24, 24);
                    g.DrawImage(bitmap, rectangle, 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, ia);
                }
            }

            if (ShowTitle)
            {
                Font font = new Font("微软雅黑", 11f);
                // The measured size, rounded up, is used to centre the text vertically and, when
                // CenterTitle is set, horizontally across the full form width.
                Size size = Size.Ceiling(g.MeasureString(Text, font));
                if (CenterTitle)
                {
                    left = (Width - size.Width) / 2;
                }
                else if (ShowLogo)
                {
                    // This moves past the 24px logo and a 6px gap, so with borderWidth 1 the text
                    // starts at 7 + 30 = 37.
                    left += 30;
                }

                using (SolidBrush titleBrush = new SolidBrush(CaptionForeColor))
                {
                    // The vertical position adds the border width. For example, text 20px high in
                    // a 32px caption with a 1px border is drawn at y (32 - 20) / 2 + 1 = 7.
                    g.DrawString(Text, font, titleBrush, left, (captionHeight - size.Height) / 2 + GetBorderWidth());
                }
            }
        }

        /// <summary>
        /// Lays out buttons from right to left in 32x32 cells, moving left 32px after each button
        /// present, and stores each cell for hit-testing. With Width 551 and all four buttons
        /// shown, close sits at x 519, maximize at 487, minimize at 455 and help at 423. Nothing is
        /// drawn or recorded when ControlBox is false.
        /// </summary>
        private void DrawControlBox(Graphics g)
        {
            if (ControlBox)
            {
                ImageAttributes ia = new ImageAttributes();
                ia.SetWrapMode(WrapMode.Clamp);

                int left = Width - 32;

                if (CloseButtonImage != null)
                {
                    //判断是否要用close背景色来填充，如果没有设置CloseButtonImage说明不需要关闭按钮，也就不填充关闭按钮的背景色。
                    closeRect = new Rectangle(left, 0, 32, 32);
                    using (SolidBrush bsh = new SolidBrush(closeHover ? CloseButtonActivedColor : ControlBackColor))
                    {
                        g.FillRectangle(bsh, closeRect);
                    }
                    // Each icon is drawn 8px into its 32px cell.
                    g.DrawImage(CloseButtonImage, Width - 32 + 8, 8);
                    left -= 32;
                }

                // A maximized form shows MaximumNormalButtonImage; otherwise it shows
                // MaximumButtonImage. Both states share maxRect and maxHover, so clicks and hover
                // work the same way.
                if (MaximizeBox && WindowState == FormWindowState.Maximized && MaximumNormalButtonImage != null)
                {
                    //判断是否要用MaximumButtonActivedColor背景色来填充，如果要，则填充
                    maxRect = new Rectangle(left, 0, 32, 32);
                    using (SolidBrush bsh = new SolidBrush(maxHover ? DefaultButtonActivedColor : ControlBackColor))
                    {
                        g.FillRectangle(bsh, maxRect);
                    }
                    g.DrawImage(MaximumNormalButtonImage, Width - 64 + 8, 8);
                    left -= 32;
                }
                else if (MaximizeBox && WindowState != FormWindowState.Maximized && MaximumButtonImage != null)
                {
                    maxRect = new Rectangle(left, 0, 32, 32);
                    using (SolidBrush bsh = new SolidBrush(maxHover ? DefaultButtonActivedColor : ControlBackColor))
                    {
                        g.FillRectangle(bsh, maxRect);
                    }
                    g.DrawImage(MaximumButtonImage, Width - 64 + 8, 8);
                    left -= 32;
                }
                //判断是否要用MinimumButtonActivedColor背景色来填充，如果要，则填充
                if (MinimizeBox && MinimumButtonImage != null)
                {
                    minRect = new Rectangle(left, 0, 32, 32);
                    using (SolidBrush bsh = new SolidBrush(minHover ? DefaultButtonActivedColor : ControlBackColor))
                    {
                        g.FillRectangle(bsh, minRect);
                    }
                    // The minimize icon is positioned from its current cell and sits 10px down
                    // instead of 8.
                    g.DrawImage(MinimumButtonImage, left + 8, 10);
                    left -= 32;
                }

                if (HelpButton && HelpButtonImage != null)
                {
                    helpRect = new Rectangle(left, 0, 32, 32);
                    using (SolidBrush bsh = new SolidBrush(helpHover ? DefaultButtonActivedColor : ControlBackColor))
                    {
                        g.FillRectangle(bsh, helpRect);
                    }
                    g.DrawImage(HelpButtonImage, left + 8, 8);
                    left -= 32;
                }
            }
        }

        //界面绘制
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first. Then the caption background, the title and the buttons
            // are drawn, and the border comes last so it stays on top of the caption.
            base.OnPaint(e);

            // This is recomputed on every paint so it follows width changes. ResizeRedraw repaints
            // after each resize, but resizing does not call SetPadding.
            captionRect = new Rectangle(borderWidth, borderWidth, Width - borderWidth * 2, captionHeight);
            using (SolidBrush captionBrush = new SolidBrush(CaptionBackgroundColor))
            {
                e.Graphics.FillRectangle(captionBrush, captionRect);
            }
            DrawTitle(e.Graphics);
            DrawControlBox(e.Graphics);

            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, _BorderColor, ButtonBorderStyle.Solid);
        }

        public frmMDI_Ixdelio_lorbeTo()
        {
            //首先：将绘制优化设置为双缓冲
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Reapplies the style flags set just above to the form.
            UpdateStyles();

            //让窗体自定义，系统不进行移放
            AutoScaleMode = AutoScaleMode.None;

            //InitializeComponent要在SetStyle之后，否则InitializeComponent里面涉及的绝对坐标就会放大。
            InitializeComponent();

            // With no system border, the caption, border, buttons, moving and resizing all come
            // from this class's painting and WndProc.
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            // This handler closes the shadow window together with the form unless blnIsClosing has
            // been cleared.
            this.Closing += (sender, e) => 
            {
                if (skin != null && blnIsClosing)
                    skin.Close();
            };
            // This virtual hook runs at the end of the base constructor. An override therefore
            // runs before any derived constructor body and cannot rely on fields that body sets.
            CreateController();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // SetPadding runs here, once loading has fixed the form's width, so captionRect spans
            // the loaded width.
            SetPadding();
            //解决在window7下的兼容性问题
            MaximumSize = new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height));
            // The height limit set just above reduces to the primary screen's working-area height;
            // a 1080px screen with 40px outside the working area gives 1080 - 40 = 1040. The
            // minimum size is captionHeight wide and 50 high, which is 32x50 by default.
            MinimumSize = new Size(captionHeight, 50);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point location = new Point(e.X, e.Y);
            captionHover = captionRect.Contains(location);
            if (captionHover)
            {
                // The Empty checks keep a button that has never been painted from counting as
                // hovered.
                closeHover = closeRect != Rectangle.Empty && closeRect.Contains(location);
                minHover = minRect != Rectangle.Empty && minRect.Contains(location);
                maxHover = maxRect != Rectangle.Empty && maxRect.Contains(location);
                helpHover = helpRect != Rectangle.Empty && helpRect.Contains(location);

                // Every move inside the caption repaints only the caption, so the button
                // backgrounds follow the mouse.
                Invalidate(captionRect);
            }
            else
            {
                // On leaving the caption, the caption is repainted once only if a button was
                // highlighted, and the flags are then cleared. Cursor is set back to Default
                // either way.
                if (closeHover || minHover || maxHover || helpHover)
                {
                    Invalidate(captionRect);
                    closeHover = minHover = maxHover = helpHover = false;
                }
                Cursor = Cursors.Default;
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // A double-click on the caption outside the buttons toggles the window state. It
            // restores a maximized form even when MaximizeBox is false, but maximizes only when
            // MaximizeBox is true.
            if (captionHover && !closeHover && !minHover && !maxHover && !helpHover)
            {
                if (this.WindowState == FormWindowState.Maximized)
                    this.WindowState = FormWindowState.Normal;
                else if (this.MaximizeBox)
                    this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// This override is empty and does not call base, so the form's own MouseDown event is not
        /// raised.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
        }

        /// <summary>
        /// A click is tested against the rectangles from the last paint in the order close,
        /// maximize, minimize, help. Only clicks outside all of them reach base and the MouseClick
        /// event.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            Point location = new Point(e.X, e.Y);

            if (closeRect != Rectangle.Empty && closeRect.Contains(location))
            {
                //关闭窗口
                Close();
            }
            else if (!maxRect.IsEmpty && maxRect.Contains(location))
            {
                if (WindowState == FormWindowState.Maximized)
                    this.WindowState = FormWindowState.Normal;
                else
                    this.WindowState = FormWindowState.Maximized;
                // The hover flag is cleared after the state change so the button is not left
                // highlighted; the next mouse move inside the caption sets it again.
                maxHover = false;
            }
            else if (!minRect.IsEmpty && minRect.Contains(location))
            {
                WindowState = FormWindowState.Minimized;
                minHover = false;
            }
            else if (!helpRect.IsEmpty && helpRect.Contains(location))
            {
                helpHover = false;
                // The caption is repainted so the help button loses its highlight before the help
                // handlers run.
                Invalidate(captionRect);
                System.ComponentModel.CancelEventArgs cancelEvents = new System.ComponentModel.CancelEventArgs();
                // This raises HelpButtonClicked with a fresh CancelEventArgs. A Cancel value set
                // by the handlers is not read here.
                OnHelpButtonClicked(cancelEvents);
            }
            else
                base.OnMouseClick(e);
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                // The shadow is created only the first time the form becomes visible at run time,
                // and later shows reuse it. Show(this) makes the shadow an owned window of this
                // form.
                if (!DesignMode && skin == null && isShadow)
                {
                    skin = new ShadowForm(this);
                    skin.Show(this);
                }
                base.OnVisibleChanged(e);
            }
            else
                base.OnVisibleChanged(e);
        }
        /// <summary>
        /// 实现窗体周围拉伸恢复窗口功能时的闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams params2 = base.CreateParams;
                // This adds style bit 0x00020000 to the creation parameters each time the window
                // handle is created.
                params2.Style |= 0x00020000;
                return params2;
            }
        }


        public clsLoginInfo LoginInfo
        {
            // This reads the global login info rather than the static CurrentLoginInfo field.
            get { return clsGlobalValueTool.m_ObjGlobalLoginInfo; }
        }
        public virtual void CreateController()
        {
        }
        protected override void WndProc(ref Message m)
        {
            // Custom handling is skipped while a caption button is hovered, so presses there reach
            // OnMouseClick as ordinary clicks. It is also skipped while the form is maximized, so
            // neither edge resizing nor the caption drag below applies then.
            if (closeHover || minHover || maxHover || helpHover || this.WindowState == FormWindowState.Maximized)
            {
                base.WndProc(ref m);
                return;
            }

            if (!CustomResizeable)
            {
                base.WndProc(ref m);
                return;
            }

            switch (m.Msg)
            {
                // For the hit-test message, the base result is computed first and then overridden
                // inside a 5px band along each edge. The cursor position arrives in screen
                // coordinates packed into LParam. Casting each 16-bit half to short keeps negative
                // values from monitors to the left of or above the primary screen.
                case 0x84:
                    base.WndProc(ref m);
                    Point vPoint = new Point((short)(m.LParam.ToInt64() & 0xFFFF),
                        (short)(m.LParam.ToInt64() >> 16 & 0xFFFF));
                    vPoint = PointToClient(vPoint);
                    //左标10
                    if (vPoint.X <= 5)
                    {
                        // Corners are tested inside the left and right branches, so they win over
                        // the plain edges. With ClientSize 551x356, the point (3, 353) has X <= 5
                        // and Y >= 351 and gives bottom-left, while (3, 100) gives left.
                        if (vPoint.Y <= 5)
                        {
                            m.Result = (IntPtr)Guying_HTTOPLEFT;
                        }
                        else if (vPoint.Y >= ClientSize.Height - 5)
                        {
                            m.Result = (IntPtr)Guying_HTBOTTOMLEFT;
                        }
                        else
                        {
                            m.Result = (IntPtr)Guying_HTLEFT;
                        }
                    }
                    //右11
                    else if (vPoint.X >= ClientSize.Width - 5)
                    {
                        if (vPoint.Y <= 5)
                        {
                            m.Result = (IntPtr)Guying_HTTOPRIGHT;
                        }
                        else if (vPoint.Y >= ClientSize.Height - 5)
                        {
                            m.Result = (IntPtr)Guying_HTBOTTOMRIGHT;
                        }
                        else
                        {
                            m.Result = (IntPtr)Guying_HTRIGHT;
                        }

                    }
                    //上12
                    else if (vPoint.Y <= 5)
                    {
                        m.Result = (IntPtr)Guying_HTTOP;
                    }
                    //下15
                    else if (vPoint.Y >= ClientSize.Height - 5)
                    {
                        m.Result = (IntPtr)Guying_HTBOTTOM;
                    }
                    // Points outside every band keep the result the base call produced.
                    break;
                case 0x0201://鼠标左键按下的消息  
                    // A left press on the form's own surface is rewritten as a non-client press
                    // with hit-test 2, the caption, so Windows starts moving the window from that
                    // point. Returning right after the base call keeps the original message from
                    // being processed as well.
                    m.Msg = 0x00A1;//更改消息为非客户区按下鼠标   
                    m.LParam = IntPtr.Zero;//默认值  
                    m.WParam = new IntPtr(2);//鼠标放在标题栏内  
                    base.WndProc(ref m);
                    return;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        public virtual void Show_MDI_Child(Form frmMDI_Parent)
        {
            // MdiParent is set before the window state changes and before Show. WinForms throws if
            // the given parent is not an MDI container.
            MdiParent = frmMDI_Parent;
            WindowState = FormWindowState.Maximized;//自动填满整个MDI窗体界面
            base.Show();
        }

        #region 窗体公共方法
        /// <summary>
        /// 设置窗体文字
        /// </summary>
        /// <param name="text"></param>
        public void SetText(string text)
        {
            // Both SetText and set_Title simply assign Text, which DrawTitle reads on each paint.
            Text = text;
        }

        /// <summary>
        /// 设置窗体Title文字
        /// </summary>
        /// <param name="text"></param>
        public void set_Title(string text)
        {
            Text = text;
        }
        #endregion
        #region 局部方法
        /// <summary>
        /// Enables Enter-to-Tab. KeyPreview makes the form's key events fire before the focused
        /// control's, so a subclass key handler can pass events to m_mthSetKeyTab. A new array
        /// replaces any earlier exclusion list.
        /// </summary>
        protected void m_mthSetEnter2Tab(Control[] p_ctlNotEffectControlArr)
        {
            m_ctlNotEffectControlArr = p_ctlNotEffectControlArr;
            KeyPreview = true;
        }
        private bool m_bolCheckIfSendKeyTab()
        {
            // The result is true unless the active control's Name matches an excluded entry. A
            // null or empty list, or no active control, gives true. Because matching is by Name,
            // any control sharing an excluded control's name is excluded too.
            bool l_bolEffect = true;
            if (m_ctlNotEffectControlArr != null)
            {
                if (m_ctlNotEffectControlArr.Length > 0)
                {
                    if (ActiveControl != null)
                    {
                        for (int i = 0; i < m_ctlNotEffectControlArr.Length; i++)
                        {
                            if (m_ctlNotEffectControlArr[i].Name == ActiveControl.Name)
                            {
                                l_bolEffect = false;
                                break;
                            }
                        }
                    }
                }
            }
            return l_bolEffect;
        }
        protected void m_mthSetKeyTab(KeyEventArgs e)
        {
            // Return sends a Tab keystroke through SendKeys.SendWait, which moves focus to the
            // next control. Other keys are ignored, and e is not marked handled.
            if (e.KeyCode == Keys.Return)
            {
                //判断回车转tab是否执行
                if (m_bolCheckIfSendKeyTab() == true)
                    SendKeys.SendWait("{TAB}");
            }
        }
        #endregion
    }
}
