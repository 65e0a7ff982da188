/*
 * Provides a flat WinForms button whose look comes from one of three colour schemes chosen through
 * ButtonStyle, which sets the background, text colour, border colour, hover colour and the colour
 * restored when the mouse leaves. The mouse move and leave handlers swap BackColor (and, for
 * WhiteStyle, the text colour) while toggling a shared MouseMove flag. OnPaint reads that same
 * flag to choose between the default and hover images. Each paint also clips the control to a
 * corner-cut region when IsRadius is set and draws a notched border when IsShowRect is set.
 * Enabling the control re-applies the stored style; disabling it greys the background.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

using jalmeDor.Base.Control.Resources;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 按钮控件(极简风格)
    /// </summary>
    public partial class UCButtonEx : Button
    {
        /// <summary>
        /// InitializeComponent runs first, then the paint styles and base colours; ButtonStyle is
        /// assigned last, so its scheme overrides the BackColor and ForeColor set just before it.
        /// </summary>
        public UCButtonEx()
        {
            this.InitializeComponent();

            // With UserPaint, AllPaintingInWmPaint and DoubleBuffer set, the base button drawing
            // and the border that OnPaint adds afterwards are composed in one buffered pass.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            this.FlatStyle = FlatStyle.Flat;
            // A zero flat border leaves SetWindowBorder as the only border drawn.
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.BorderColor = Color.White;
            this.BackColor = Color.White;
            this.ForeColor = Color.FromArgb(73, 90, 118);
            this.Font = new Font("微软雅黑", 10);

            this.Height = 34;
            // Assigning the property rather than the field runs its setter, so BackColor ends as
            // (255,255,255) and RectColor as (58,151,238) from the WhiteStyle branch.
            this.ButtonStyle = ButtonStyleMenu.WhiteStyle;

            // Loads the images for whatever names the fields hold at construction; the
            // ImageNameDefalut and ImageNameMouseMove setters reload them later.
            this.DefaultImage = ResourceExtensions.getImage(this._defalutImageName);
            this.MouseMoveImage = ResourceExtensions.getImage(this._mouseMoveImageName);

        }

        /// <summary>
        /// Read on every paint; while true, the control's Region is rebuilt each time it paints.
        /// </summary>
        private bool _isRadius = true;

        [Description("是否圆角"), Category("自定义")]
        public bool IsRadius
        {
            get { return _isRadius; }
            set
            {
                _isRadius = value;
                this.Invalidate();
            }
        }

        private int _cornerRadius = 5;

        /// <summary>
        /// The value is passed to GetRoundedRectPath, whose points depend only on the client size.
        /// </summary>
        [Description("圆角角度"), Category("自定义")]
        public int ConerRadius
        {
            get { return _cornerRadius; }
            set
            {
                _cornerRadius = value;
                this.Invalidate();
            }
        }

        private bool _isShowRect = true;

        [Description("是否显示边框"), Category("自定义")]
        public bool IsShowRect
        {
            get { return _isShowRect; }
            set
            {
                _isShowRect = value;
                this.Invalidate();
            }
        }

        private Color _rectColor = Color.FromArgb(205, 205, 205);

        [Description("边框颜色"), Category("自定义")]
        public Color RectColor
        {
            get { return _rectColor; }
            set
            {
                _rectColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Used as the pen width when SetWindowBorder draws the outline.
        /// </summary>
        private int _rectWidth = 1;

        [Description("边框宽度"), Category("自定义")]
        public int RectWidth
        {
            get { return _rectWidth; }
            set
            {
                _rectWidth = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Shown by OnPaint whenever the MouseMove flag is false.
        /// </summary>
        private Image DefaultImage = null;
        private string _defalutImageName = "";
        [Description("默认显示的图标"), Category("自定义")]
        public string ImageNameDefalut
        {
            get { return _defalutImageName; }
            // Besides loading the image, this assigns Image at once, so the new icon shows before
            // any paint-time swap.
            set
            {
                _defalutImageName = value;

                DefaultImage = ResourceExtensions.getImage(value);

                this.Image = DefaultImage;
            }
        }

        private Image MouseMoveImage = null;
        private string _mouseMoveImageName = "";
        [Description("鼠标移动上去后显示的图标"), Category("自定义")]
        public string ImageNameMouseMove
        {
            get { return _mouseMoveImageName; }
            // Only stores the image; OnPaint shows it on the next paint while the MouseMove flag
            // is true.
            set
            {
                _mouseMoveImageName = value;

                MouseMoveImage = ResourceExtensions.getImage(this._mouseMoveImageName);
            }
        }

        /// <summary>
        /// Copied into BackColor on the first mouse move after entry; the setter does not repaint,
        /// so a new value takes effect on the next entry.
        /// </summary>
        private Color _mouthMoveColor = System.Drawing.Color.FromArgb(248,248,248);

        [Description("鼠标移动到控件上时显示颜色"), Category("自定义")]
        public Color MouthMoveColor
        {
            get { return _mouthMoveColor ; }
            set 
            {
                _mouthMoveColor = value; 
            }
        }

        /// <summary>
        /// Most names below alias one of the three base values, so designer code that uses them
        /// still compiles and gets the same scheme. The setter compares values, so, for example,
        /// Primary behaves exactly as BlueStyle.
        /// </summary>
        public enum ButtonStyleMenu
        {
            WhiteStyle,
            BlueStyle,
            DefaultStyle,
            // 设计器代码中的另一套名称
            Normal = WhiteStyle,
            Primary = BlueStyle,
            ImageButton = DefaultStyle,
            Nomal = WhiteStyle,
            Menu = DefaultStyle,
            White = WhiteStyle,
            Blue = BlueStyle,
            /// <summary>
            /// Having no initializer, this member takes the previous value plus one: Blue is 1, so
            /// it equals 2 (DefaultStyle). TextllWithFrame_Style then becomes 3, a value none of
            /// the three base members has.
            /// </summary>
            阴影及背景,
            TextllWithFrame_Style,
            ModuleButton = DefaultStyle,
            button_defalut = WhiteStyle,
            button_highlight = BlueStyle,
            Default = DefaultStyle,
            CutOff = DefaultStyle,
            ImageText = DefaultStyle,
            ButtonBlue = BlueStyle,
            ButtonNormal = WhiteStyle,
            ExitEx = WhiteStyle,
            Search = BlueStyle,
            Style1 = WhiteStyle,
            矩形 = WhiteStyle,
            中 = WhiteStyle,
            ButtonLineTB = WhiteStyle,
            ButtonRect = WhiteStyle,
            ButtonImage = DefaultStyle,
            InPutDefault = WhiteStyle,
            ButtonOne = BlueStyle,
            FourColor = BlueStyle,
            TwoColor = WhiteStyle,
            None = DefaultStyle,
            // 194 Ins.SDJNYB.Gui 设计器代码中的名称
            NoClickStyle = DefaultStyle,
            Flat = DefaultStyle,
            RectButton = WhiteStyle,
            NormalButton = WhiteStyle,
            Cancel = WhiteStyle,
            RedColor = BlueStyle,
            ClickChangeColor = BlueStyle,
            // 289 Opd.Charge.Gui 设计器代码中的名称 (其设计器给它们的颜色即白色、蓝色样式的颜色)
            不可以点击 = WhiteStyle,
            默认样式不带主题色 = BlueStyle
        }

        /// <summary>
        /// Colour written back to BackColor on mouse leave; every branch of the ButtonStyle setter
        /// sets it equal to that scheme's BackColor.
        /// </summary>
        private Color _mouthLeaveColor = System.Drawing.Color.FromArgb(255, 255, 255);

        private ButtonStyleMenu _buttonStyleMenu = ButtonStyleMenu.WhiteStyle;

        [Description("按钮样式\n 1、WhiteStyle白色样式（底色为白色，有蓝色边框，鼠标移动上去底色为蓝色）；2、BlueStyle蓝色样式样式（底色为蓝色）；3、DefaultStyle默认样式（白色底色，无边框，鼠标移动上去底色为灰色）"), Category("自定义")]
        public ButtonStyleMenu ButtonStyle
        {
            get
            {
                return _buttonStyleMenu;
            }

            // Each branch sets both the manual hover colours, used by OnMouseMove and
            // OnMouseLeave, and FlatAppearance's hover and press colours, used by the base flat
            // painting. This keeps the two paths consistent.
            set
            {
                _buttonStyleMenu = value;

                if (value == ButtonStyleMenu.WhiteStyle)
                {
                    this.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    this.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
                    this.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);

                    this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
                    this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
                    this._mouthLeaveColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    this.ForeColor = Color.FromArgb(73, 90, 118);
                }
                else if (value == ButtonStyleMenu.BlueStyle)
                {
                    this.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
                    this.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
                    this.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);

                    this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
                    this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
                    this._mouthLeaveColor = System.Drawing.Color.FromArgb(58, 151, 238);
                    this.ForeColor = System.Drawing.Color.White;
                }
                else if (value == ButtonStyleMenu.DefaultStyle)
                {
                    this.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    this.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    // Only this branch changes IsShowRect; choosing another style afterwards
                    // leaves the border hidden until IsShowRect is set true again.
                    this.IsShowRect = false;
                    this.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);

                    this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
                    this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
                    this._mouthLeaveColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    this.ForeColor = Color.FromArgb(73, 90, 118);
                }
                else
                {
                    // Reached by any value other than 0, 1 or 2, such as TextllWithFrame_Style
                    // (3); the colours match WhiteStyle. The mouse handlers test for equality with
                    // WhiteStyle, though, so the text colour is not swapped for this value.
                    this.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    this.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
                    this.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);

                    this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
                    this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
                    this._mouthLeaveColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    this.ForeColor = Color.FromArgb(73, 90, 118);
                }
                // One repaint after all the colour assignments, on top of the ones RectColor and
                // IsShowRect trigger.
                this.Invalidate();
            }
        }



        /// <summary>
        /// Re-enabling re-runs the ButtonStyle setter with the stored value, which replaces the
        /// grey set while disabled with the scheme's colours.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            if (this.Enabled)
            {
                ButtonStyle = this._buttonStyleMenu;
            }
            else
            {
                this.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>
        /// Shared state: set by OnMouseMove, cleared by OnMouseLeave, and read by OnPaint to pick
        /// the image.
        /// </summary>
        bool MouseMove = false;
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);

            // OnMouseMove fires for every pointer movement; the flag limits the colour change to
            // the first move after entering.
            if (!MouseMove)
            {
                MouseMove = true;
                this.BackColor = this._mouthMoveColor;
                if (this._buttonStyleMenu == ButtonStyleMenu.WhiteStyle)
                {
                    this.ForeColor = Color.White;
                }

            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Restores colours only if a move was recorded, so a leave without a prior move
            // changes nothing.
            if (MouseMove)
            {
                MouseMove = false;
                this.BackColor = this._mouthLeaveColor;

                if (this._buttonStyleMenu == ButtonStyleMenu.WhiteStyle)
                {
                    this.ForeColor = Color.FromArgb(73, 90, 118);
                }
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }

        /// <summary>
        /// The base button paints first; the region, border and image choice are then applied over
        /// it, so the border sits on top of the base drawing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            //绘制边框和圆角
            if (this.Visible)
            {
                if (_isRadius)
                {
                    SetWindowRegion();
                }

                if (_isShowRect)
                {
                    SetWindowBorder(e, this._rectColor);
                }

                //鼠标不进入
                if (!MouseMove)
                {
                    this.Image = this.DefaultImage;

                }
                else//鼠标进入
                {
                    this.Image = this.MouseMoveImage;
                }
            }
        }

        private void SetWindowRegion() //不规则
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath = new System.Drawing.Drawing2D.GraphicsPath();
            // Rebuilt from the current client size on each call, so a resize is picked up at the
            // next paint.
            FormPath = GetRoundedRectPath(ConerRadius);
            this.Region = new Region(FormPath);
        }

        private void SetWindowBorder(PaintEventArgs e, Color rectColor)
        {
            Pen p = new Pen(rectColor, _rectWidth);
            Rectangle vRect = this.ClientRectangle;
            // Coordinates address the last pixel: for a 169x34 client, cornerX is 168 and cornerY
            // is 33. The path then runs from (1,0) to (167,0), steps to (168,1), goes down to
            // (168,32), and so on around. Each corner is cut by one pixel, and the lines stay
            // inside the client.
            float cornerX = float.Parse(vRect.Width.ToString()) - 1;
            float cornerY = float.Parse(vRect.Height.ToString()) - 1;
            PointF[] borderLocations = new PointF[12]
            {              
                new PointF(1,0),
                new PointF(cornerX-1,0),
                new PointF(cornerX-1,1),
                new PointF(cornerX,1),
                new PointF(cornerX,cornerY-1),
                new PointF(cornerX-1,cornerY-1),
                new PointF(cornerX-1,cornerY),
                new PointF(1,cornerY),
                new PointF(1,cornerY-1),
                new PointF(0,cornerY-1),
                new PointF(0,1),
                new PointF(1,1),
            };

            GraphicsPath FormPath = new GraphicsPath();
            FormPath.AddLines(borderLocations);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighSpeed;
            e.Graphics.DrawPath(p, FormPath);
        }

        private GraphicsPath GetRoundedRectPath(int radius)
        {
            // Uses the full width and height, unlike the border: for 169x34, the outline goes
            // (1,0) to (168,0), then to (169,1). The region keeps the whole client except one
            // pixel cut at each corner.
            float cornerX = float.Parse(this.ClientRectangle.Width.ToString());
            float cornerY = float.Parse(this.ClientRectangle.Height.ToString());

            PointF[] locations = new PointF[12]
            {
                new PointF(1,0),
                new PointF(cornerX-1,0),
                new PointF(cornerX-1,1),
                new PointF(cornerX,1),
                new PointF(cornerX,cornerY-1),
                new PointF(cornerX-1,cornerY-1),
                new PointF(cornerX-1,cornerY),
                new PointF(1,cornerY),
                new PointF(1,cornerY-1),
                new PointF(0,cornerY-1),
                new PointF(0,1),
                new PointF(1,1),
            };

            // StartFigure and CloseFigure make the outline a closed figure, so the Region built
            // from it covers the interior.
            GraphicsPath FormPath = new GraphicsPath();
            FormPath.StartFigure();
            FormPath.AddLines(locations);
            FormPath.CloseFigure();

            return FormPath;
        }

        /// <summary>
        /// Static helper that draws on any Button through the Graphics it is given, with two-pixel
        /// corner steps instead of one; it leaves the control's Region unchanged.
        /// </summary>
        public static void GarrotraButtonBorderStyle(Graphics graphics, Color borderColor, Button control)
        {
            float cornerX = float.Parse(control.Width.ToString()) - 1;
            float cornerY = float.Parse(control.Height.ToString()) - 1;
            PointF[] PointPolygon = new PointF[12]
            {              
                new PointF(2,0),
                new PointF(cornerX-2,0),
                new PointF(cornerX-1,1),
                new PointF(cornerX,2),
                new PointF(cornerX,cornerY-2),
                new PointF(cornerX-1,cornerY-1),
                new PointF(cornerX-2,cornerY),
                new PointF(2,cornerY),
                new PointF(1,cornerY-1),
                new PointF(0,cornerY-2),
                new PointF(0,2),
                new PointF(1,1),
            };
            GraphicsPath FormPath = new GraphicsPath();
            FormPath.AddLines(PointPolygon);
            // An alpha of 150 out of 255 lets what lies beneath show partly through the border
            // colour.
            Pen p = new Pen(Color.FromArgb(150, borderColor), 1.0f);
            p.DashStyle = DashStyle.Solid;
            graphics.DrawPath(p, FormPath);
        }

        /// <summary>
        /// Returning false stops the base button from drawing a focus rectangle when it has
        /// keyboard focus.
        /// </summary>
        protected override bool ShowFocusCues {
            get { return false; }
        }
    }
}
