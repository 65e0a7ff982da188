/*
 * A borderless WinForms base form that paints its own caption bar, icon, title, control buttons
 * and border, and rewrites window messages to provide edge resizing and dragging. OnPaint
 * recomputes the caption rectangle, and DrawControlBox lays the button rectangles out from right
 * to left. OnMouseMove tests the pointer against those rectangles to set hover flags. OnMouseClick
 * and WndProc then read the same rectangles and flags to decide whether to act on a button, toggle
 * the window state, resize or start a move. SetPadding keeps the layout padding clear of the
 * caption and border. When the form is shown with IsShadow set, a ShadowForm is created once, and
 * the Closing handler closes it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using jalmeDor.Base.Control.Properties;

namespace jalmeDor.Base.Control
{
    public class frmBaseForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Stays null until the form first becomes visible at run time with isShadow true. The form
        /// is passed to its constructor and to Show as the owner, and it is closed from the Closing
        /// handler.
        /// </summary>
        internal ShadowForm skin;

        #region 用于各项操作的矩形

        /// <summary>
        /// Button hit areas in client coordinates. Each stays Rectangle.Empty until DrawControlBox
        /// first draws that button; OnMouseMove and OnMouseClick test against it.
        /// </summary>
        private Rectangle closeRect;
        private Rectangle maxRect;
        private Rectangle minRect;
        private Rectangle helpRect;
        /// <summary>
        /// Rebuilt by SetPadding and on every paint. It is both the painted caption background and
        /// the region that OnMouseMove checks for hover and repaints.
        /// </summary>
        private Rectangle captionRect;

        #endregion

        #region 边框宽度,标题栏高度

        /// <summary>
        /// Controls the caption height and the top padding. The control buttons are always drawn as
        /// fixed 32x32 squares, whatever this value is.
        /// </summary>
        private int captionHeight = 32;
        private int borderWidth = 1;
        #endregion

        #region 用于改变窗体大小的Flag

        /// <summary>
        /// Win32 hit-test codes. WndProc returns them from WM_NCHITTEST so that Windows treats the
        /// outer 5 pixels of the client area as resize edges and corners.
        /// </summary>
        private const int Guying_HTLEFT = 10;
        private const int Guying_HTRIGHT = 11;
        private const int Guying_HTTOP = 12;
        private const int Guying_HTTOPLEFT = 13;
        private const int Guying_HTTOPRIGHT = 14;
        private const int Guying_HTBOTTOM = 15;
        private const int Guying_HTBOTTOMLEFT = 16;
        private const int Guying_HTBOTTOMRIGHT = 17;
        #endregion

        #region 默认的几种颜色
        /// <summary>
        /// Fill used behind a hovered button: the red-like colour for close, the other for the
        /// remaining buttons. ControlBackColor fills buttons that are not hovered.
        /// </summary>
        public Color CloseButtonActivedColor = Color.FromArgb(255, 84, 60);
        public Color DefaultButtonActivedColor = Color.FromArgb(76, 107, 129);
        public Color ControlBackColor = Color.Transparent;
        public Color _CaptionBackgroundColor =Color.FromArgb(45, 81, 107);
        public Color _BorderColor =Color.FromArgb(205,205,205);
        public Color _CaptionForeColor =Color.White;
        /// <summary>
        /// Defaults come from the project resources. Setting any of these images to null stops
        /// DrawControlBox from drawing that button and from giving it space.
        /// </summary>
        private Image _CloseButtonImage = jalmeDor.Base.Control.Properties.Resources.关闭2;
        private Image _MaximumNormalButtonImage = jalmeDor.Base.Control.Properties.Resources.缩小窗口;
        private Image _MaximumButtonImage = jalmeDor.Base.Control.Properties.Resources.放大窗口;
        private Image _MinimumButtonImage = jalmeDor.Base.Control.Properties.Resources.缩小2;
        private Image _HelpButtonImage = jalmeDor.Base.Control.Properties.Resources.帮助;
        #endregion

        #region 关于窗体及图标按钮的许多属性
        /// <summary>
        /// The hover flags are set only while the pointer is inside captionRect. While any of them
        /// is true, WndProc passes messages through unchanged, so a press on a button reaches
        /// OnMouseClick instead of becoming a window drag.
        /// </summary>
        private bool isShadow = true;
        private bool closeHover = false;
        private bool maxHover = false;
        private bool minHover = false;
        private bool helpHover = false;
        private bool captionHover = false;
        /// <summary>
        /// No setters for these three are shown. DrawTitle reads ShowTitle and CenterTitle, and
        /// WndProc reads CustomResizeable.
        /// </summary>
        private bool ShowTitle = true;
        private bool CenterTitle =false;
        private bool CustomResizeable=true;
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The paint styles are set before InitializeComponent. Font, start position and border
        /// style are assigned afterwards, so they override whatever the designer code set.
        /// </summary>
        public frmBaseForm()
        {
            // With UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer, all drawing goes
            // through OnPaint into a back buffer. ResizeRedraw repaints the whole form on every
            // resize, so the buttons, which are anchored to the right edge, move with it.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();


            this.AutoScaleMode = AutoScaleMode.None;

            InitializeComponent();
            this.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.StartPosition = FormStartPosition.CenterScreen;

            // Removing the system frame leaves the caption, border and buttons entirely to
            // OnPaint, and resizing entirely to WndProc.
            FormBorderStyle = FormBorderStyle.None;

            // Closing the shadow along with the form keeps it from lingering as a separate window.
            this.Closing += new CancelEventHandler(
                delegate(object sender, CancelEventArgs e)
                {
                    if (this.skin != null)
                    {
                        //默认已为拥有该 Form 的窗口
                        this.skin.Close();
                    }
                });
        }

       // 摘要:
        //     获取或设置窗体的边界距离。
        //
        // 返回结果:
        //     一个System.Windows.Forms.Padding，表示窗体边界的距离。
        public new Padding Padding { get; set; }
        /// <summary>
        /// The setter calls SetPadding, so child layout and captionRect follow the new height at
        /// once.
        /// </summary>
        [Category("自定义"), Description("标题栏高度"), DefaultValue(32)]
        public int CaptionHeight
        {
            get { return captionHeight; }
            set
            {
                captionHeight = value;
                SetPadding();
            }
        }

        [Category("自定义"), Description("边框宽度"), DefaultValue(1)]
        public int BorderWidth
        {
            get { return borderWidth; }
            set
            {
                borderWidth = value;
                SetPadding();
            }
        }

        /// <summary>
        /// Example: borderWidth 1 and captionHeight 32 give a padding of (1, 33, 1, 1), so docked
        /// controls start below the caption. captionRect becomes (1, 1, Width - 2, 32).
        /// </summary>
        private void SetPadding()
        {
            // Writes base.Padding because the public Padding property declared here with new is a
            // separate auto-property that does not feed layout.
            base.Padding = new Padding(borderWidth, captionHeight + borderWidth, borderWidth, borderWidth);

            captionRect = new Rectangle(borderWidth, borderWidth, this.Width - borderWidth * 2, captionHeight);
            this.Invalidate();
        }

        /// <summary>
        /// 标题栏背景色
        /// </summary>
        [Description("标题栏背景色"), Category("自定义")]
        public Color CaptionBackgroundColor
        {
            get { return _CaptionBackgroundColor; }
            set
            {
                _CaptionBackgroundColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体边框色
        /// </summary>
        [Description("窗体边框色"), Category("自定义")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 标题栏前景色
        /// </summary>
        [Description("标题栏前景色"), Category("自定义")]
        public Color CaptionForeColor
        {
            get { return _CaptionForeColor; }
            set
            {
                _CaptionForeColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体的关闭按钮的图标
        /// </summary>
        [Description("窗体的关闭图标"), Category("自定义")]
        public Image CloseButtonImage
        {
            get { return _CloseButtonImage; }
            set
            {
                _CloseButtonImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体的正常窗口大小时的最大化按钮的图标
        /// </summary>
        [Description("窗体的正常窗口大小时的最大化图标"), Category("自定义")]
        public Image MaximumNormalButtonImage
        {
            get { return _MaximumNormalButtonImage; }
            set
            {
                _MaximumNormalButtonImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体按钮最大后按钮显示的最大化按钮的图标
        /// </summary>
        [Description("窗体最大后显示的最大化图标"), Category("自定义")]
        public Image MaximumButtonImage
        {
            get { return _MaximumButtonImage; }
            set
            {
                _MaximumButtonImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体的最小化按钮的图标
        /// </summary>
        [Description("窗体的最小化图标"), Category("自定义")]
        public Image MinimumButtonImage
        {
            get { return _MinimumButtonImage; }
            set
            {
                _MinimumButtonImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体的帮助按钮的图标
        /// </summary>
        [Description("窗体的帮助图标"), Category("自定义")]
        public Image HelpButtonImage
        {
            get { return _HelpButtonImage; }
            set
            {
                _HelpButtonImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置窗体是否显示阴影效果
        /// </summary>
        [Category("自定义"), Description("设置窗体是否显示阴影效果"), DefaultValue(true)]
        public bool IsShadow
        {
            // Read only when the form becomes visible and no shadow exists yet. Changing it after
            // the shadow has been created does not remove the shadow.
            get { return isShadow; }
            set { isShadow = value; }
        }

        private int GetBorderWidth()
        {
            return borderWidth;
        }

        /// <summary>
        /// The icon is drawn at x = 6 + borderWidth as a 24x24 square, centred in the caption. With
        /// captionHeight 32, y = (32 - 24) / 2 = 4.
        /// </summary>
        private void DrawTitle(Graphics g)
        {
            int ix = 6 + GetBorderWidth();
            if (ShowIcon)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                ImageAttributes imageAttr = new ImageAttributes();
                // TileFlipXY mirrors edge pixels when the icon is scaled. This avoids faint seams
                // along the image border.
                imageAttr.SetWrapMode(WrapMode.TileFlipXY);
                using (Bitmap iconBitmap = Icon.ToBitmap())
                {
                    Rectangle destRect = new Rectangle(ix, (captionHeight - 24) / 2, 24, 24);
                    g.DrawImage(iconBitmap, destRect, 0, 0, iconBitmap.Width, iconBitmap.Height, GraphicsUnit.Pixel, imageAttr);
                }
            }
            if (ShowTitle)
            {
                Font baseFont = this.Font;
                // Size.Ceiling rounds the measured floating-point size up, so the centring
                // arithmetic below works on whole pixels.
                Size textSize = Size.Ceiling(g.MeasureString(this.Text, baseFont));//算出文字的矩形框大小
                // Centred example: Width 551 and text width 101 give ix = 225. When left-aligned
                // with an icon, ix = 6 + 1 + 30 = 37, which places the text just past the 24-pixel
                // icon.
                if (CenterTitle)
                {
                    //计算标题栏文字起始X位置         
                    ix = (Width - textSize.Width) / 2;
                }
                else
                {   if(ShowIcon)
                    {
                   ix += 30;
                    }
                }

                using (SolidBrush textBrush = new SolidBrush(this.CaptionForeColor))
                {
                    //绘制标题栏文字      
                    g.DrawString(this.Text, baseFont, textBrush, ix, (captionHeight - textSize.Height) / 2 + GetBorderWidth());
                }
            }
        }

        /// <summary>
        /// Buttons are placed right to left, starting at Width - 32, each 32x32 at y = 0. ix moves
        /// left only after a button is actually drawn, so skipped buttons leave no gap. With Width
        /// 551, the order is close at 519, maximize at 487, minimize at 455 and help at 423. Each
        /// image is centred in its square; a 16-pixel image is offset by 8.
        /// </summary>
        private void DrawControlBox(Graphics g)
        {
            //绘制窗体的控制按钮 
            if (ControlBox)
            {
                ImageAttributes imageAttr = new ImageAttributes();
                imageAttr.SetWrapMode(WrapMode.Clamp);
                int ix = Width - 32;

                //不存在关闭按钮图标的话不画

                if (CloseButtonImage != null)
                {
                    closeRect = new Rectangle(ix, 0, 32, 32);
                    using (SolidBrush hoverBrush = new SolidBrush(closeHover ? CloseButtonActivedColor : ControlBackColor))
                    {
                        g.FillRectangle(hoverBrush, closeRect);
                    }

                    g.DrawImage(CloseButtonImage, this.Width - 32 + (32 - CloseButtonImage.Width) / 2, (32 - CloseButtonImage.Height) / 2);
                    ix -= 32;

                }

                //不可最大化的话不向下执行，不存在最大化图标的话也不执行

                if (MaximizeBox && WindowState == FormWindowState.Maximized && MaximumNormalButtonImage != null)
                {
                    maxRect = new Rectangle(ix, 0, 32, 32);
                    using (SolidBrush hoverBrush = new SolidBrush(maxHover ? DefaultButtonActivedColor : ControlBackColor))
                    {
                        g.FillRectangle(hoverBrush, maxRect);
                    }
                    g.DrawImage(MaximumNormalButtonImage, ix + (32 - MaximumNormalButtonImage.Width) / 2, (32 - MaximumNormalButtonImage.Height) / 2);
                    ix -= 32;
                }
                else if (MaximizeBox && WindowState != FormWindowState.Maximized && MaximumButtonImage != null)
                {
                    maxRect = new Rectangle(ix, 0, 32, 32);
                    using (SolidBrush hoverBrush = new SolidBrush(maxHover ? DefaultButtonActivedColor : ControlBackColor))
                    {
                        g.FillRectangle(hoverBrush, maxRect);
                    }
                    g.DrawImage(MaximumButtonImage, ix + (32 - MaximumButtonImage.Width) / 2, (32 - MaximumButtonImage.Height) / 2);
                    ix -= 32;
                }
                //不可最小化的话不向下执行

                if (MinimizeBox && MinimumButtonImage != null)
                {
                    minRect = new Rectangle(ix, 0, 32, 32);
                    using (SolidBrush hoverBrush = new SolidBrush(minHover ? DefaultButtonActivedColor : ControlBackColor))
                    {
                        g.FillRectangle(hoverBrush, minRect);
                    }
                    g.DrawImage(MinimumButtonImage, ix + (32 - MinimumButtonImage.Width) / 2, (32 - MinimumButtonImage.Height) / 2);
                    ix -= 32;
                }

                if (HelpButton && HelpButtonImage != null)
                {
                    helpRect = new Rectangle(ix, 0, 32, 32);
                    using (SolidBrush hoverBrush = new SolidBrush(helpHover ? DefaultButtonActivedColor : ControlBackColor))
                    {
                        g.FillRectangle(hoverBrush, helpRect);
                    }
                    g.DrawImage(HelpButtonImage, ix + (32 - HelpButtonImage.Width) / 2, (32 - HelpButtonImage.Height) / 2);
                    ix -= 32;
                }
            }
        }

        /// <summary>
        /// Order matters: the caption background first, then the title and buttons over it, and the
        /// border last so that nothing covers its edge pixels. The border follows ClientRectangle
        /// through ControlPaint.DrawBorder, whereas BorderWidth only shifts the padding and the
        /// caption placement.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {

            base.OnPaint(e);
            captionRect = new Rectangle(borderWidth, borderWidth, this.Width - borderWidth * 2, captionHeight);

            //绘制窗体的标题栏颜色（背景）

            using (SolidBrush backBrush = new SolidBrush(this.CaptionBackgroundColor))
            {
                e.Graphics.FillRectangle(backBrush, captionRect);
            }
            //绘制标题
            DrawTitle(e.Graphics);

            //绘制控件区上面的图标
            DrawControlBox(e.Graphics);
            //绘制窗体的边框
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, this._BorderColor, ButtonBorderStyle.Solid);

        }

        /// <summary>
        /// SetPadding runs here so captionRect uses the form's loaded width. The height expression
        /// reduces to the working-area height. For example, a 1080-pixel screen with a 40-pixel
        /// taskbar gives 1040, so maximizing leaves the taskbar visible. The minimum width is tied
        /// to captionHeight and the minimum height is 50.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetPadding();
            this.MaximumSize = new Size(
                Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height -
                (Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height));
            this.MinimumSize = new Size(captionHeight, 50);
        }

        /// <summary>
        /// Only captionRect is invalidated, which keeps hover repaints small. Leaving the caption
        /// clears every hover flag, with one repaint, so no button stays highlighted.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            captionHover = captionRect.Contains(p);
            if (captionHover)
            {
                //将标题栏的处理放到这里，因为实在则麻烦.
                closeHover = closeRect != Rectangle.Empty && closeRect.Contains(p);
                minHover = minRect != Rectangle.Empty && minRect.Contains(p);
                maxHover = maxRect != Rectangle.Empty && maxRect.Contains(p);
                helpHover = helpRect != Rectangle.Empty && helpRect.Contains(p);

                this.Invalidate(captionRect);
            }
            else
            {
                //原来contains的时候可能存在true，现在则false,需要刷新.

                if (closeHover || minHover || maxHover || helpHover)
                {
                    this.Invalidate(captionRect);
                    helpHover = minHover = maxHover = closeHover = false;
                }
                this.Cursor = Cursors.Default;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// A double-click on the caption outside every button toggles the window state. Restoring
        /// is always allowed, but maximizing requires MaximizeBox.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            if (captionHover && !closeHover && !minHover && !maxHover && !helpHover)
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    WindowState = FormWindowState.Normal;
                }
                else if (MaximizeBox)
                {
                    WindowState = FormWindowState.Maximized;
                }
            }
        }
        /// <summary>
        /// Overriding this without calling base stops the form from raising its MouseDown event.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
        }

        /// <summary>
        /// Button checks run in the order close, maximize, minimize, help. Clearing the hover flag
        /// after a state change prevents the button from being painted highlighted afterwards.
        /// Clicks that miss every button fall through to base, which raises MouseClick.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            if (closeRect != Rectangle.Empty && closeRect.Contains(p))
            {
                this.Close();

            }
            else if (!maxRect.IsEmpty && maxRect.Contains(p))
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    WindowState = FormWindowState.Maximized;
                }
                maxHover = false;
            }
            else if (!minRect.IsEmpty && minRect.Contains(p))
            {
                WindowState = FormWindowState.Minimized;
                minHover = false;
            }
            else if (!helpRect.IsEmpty && helpRect.Contains(p))
            {
                helpHover = false;
                this.Invalidate(captionRect);
                CancelEventArgs c = new CancelEventArgs();
                // Raises HelpButtonClicked with a fresh CancelEventArgs; whatever a handler sets
                // on it is not read afterwards.
                base.OnHelpButtonClicked(c);
            }
            else base.OnMouseClick(e);
        }

        /// <summary>
        /// base.OnVisibleChanged runs in both branches. The shadow is created only on the first
        /// run-time show, and it is not recreated on later shows.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            //如果窗体的父容器可见则继续
            if (this.Visible)
            {
                if (!this.DesignMode && this.skin == null && this.isShadow)
                {
                    this.skin = new ShadowForm(this);
                    this.skin.Show(this);
                }

                base.OnVisibleChanged(e);
            }
            else
            {
                base.OnVisibleChanged(e);
            }
        }

        /// <summary>
        /// Adds WS_MINIMIZEBOX (0x00020000) to the window style even though the form has no system
        /// border, so the window still accepts system minimize requests.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;

                p.Style |= 0x00020000; // Turn on WS_MINIMIZEBOX
                return p;
            }
        }

        /// <summary>
        /// Messages pass through untouched while a button is hovered, while the form is maximized,
        /// or when CustomResizeable is false. Otherwise the code intercepts hit testing and
        /// left-button presses.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if ((closeHover || maxHover || minHover || helpHover)
                || (WindowState == FormWindowState.Maximized))
            {
                base.WndProc(ref m);
            }
            else if (!CustomResizeable)
            {
                base.WndProc(ref m);
            }
            else
            {

                switch (m.Msg)
                {
                    // WM_NCHITTEST: base runs first to supply the default result, and then points
                    // within 5 pixels of an edge override it. LParam packs screen x in its low 16
                    // bits and y in its high 16 bits as signed shorts, so negative coordinates on
                    // other monitors are kept. With a 551x356 client, (550, 200) returns HTRIGHT
                    // and (2, 354) returns HTBOTTOMLEFT; points inside keep the base result.
                    case 0x0084:
                        base.WndProc(ref m);
                        Point vPoint = new Point(unchecked((short)(long)m.LParam), unchecked((short)((long)m.LParam >> 16)));
                        vPoint = PointToClient(vPoint);
                        if (vPoint.X <= 5)
                            if (vPoint.Y <= 5)
                                m.Result = (IntPtr)Guying_HTTOPLEFT;
                            else if (vPoint.Y >= ClientSize.Height - 5)
                                m.Result = (IntPtr)Guying_HTBOTTOMLEFT;
                            else m.Result = (IntPtr)Guying_HTLEFT;
                        else if (vPoint.X >= ClientSize.Width - 5)
                            if (vPoint.Y <= 5)
                                m.Result = (IntPtr)Guying_HTTOPRIGHT;
                            else if (vPoint.Y >= ClientSize.Height - 5)
                                m.Result = (IntPtr)Guying_HTBOTTOMRIGHT;
                            else m.Result = (IntPtr)Guying_HTRIGHT;
                        else if (vPoint.Y <= 5)
                            m.Result = (IntPtr)Guying_HTTOP;
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)Guying_HTBOTTOM;
                        return;
                    // Rewriting the message as a non-client press with HTCAPTION (2) makes Windows
                    // start a window move. This happens for any left press outside a hovered
                    // button, anywhere in the client area, not only in the caption.
                    case 0x0201: //鼠标左键按下的消息
                        m.Msg = 0x00A1; //更改消息为非客户区按下鼠标
                        m.LParam = IntPtr.Zero; //默认值
                        m.WParam = new IntPtr(2); //鼠标放在标题栏内
                        base.WndProc(ref m);
                        return;
                }
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Disposes the designer container, if one exists, before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Designer-generated settings. Its Padding assignment goes to this class's new Padding
        /// property, not to base.Padding; the real layout padding comes from SetPadding when the
        /// form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 356);
            this.Name = "frmBaseForm";
            this.Padding = new System.Windows.Forms.Padding(0, 40, 0, 0);
            this.Text = "frmBaseForm";
            this.ResumeLayout(false);

        }
    }
}
