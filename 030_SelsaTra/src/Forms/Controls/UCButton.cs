/*
 * Extends the WinForms Button with four preset color schemes, a hover change of back color, text
 * color and icon, a clipped outline and an optional drawn border. Choosing ButtonStyle writes a
 * set of colors into the control and into the private leave color. The mouse handlers then switch
 * BackColor between the hover color and that leave color. The MouseMove flag makes each entry and
 * each exit change the colors once. OnPaint ties it together: after the base button paints, it
 * rebuilds the window region, strokes the border path and picks the icon that matches the hover
 * flag. The constructor assigns ButtonStyle last, so the preset replaces the plain white colors
 * set just before it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace SelsaTra.Forms.Controls
{
    /// <summary>
    /// 扩展button组件，增加圆角边框，自定义边框颜色等
    /// </summary>
    [ToolboxItem(true)]
    public class UCButton : System.Windows.Forms.Button
    {
        #region 属性

        /// <summary>
        /// 按钮样式
        /// </summary>
        public enum ButtonStyleMenu : int
        {
            /// <summary>
            /// 橙色样式
            /// </summary>
            OrangeStyle = 0,
            /// <summary>
            /// 白色样式（底色为白色，有蓝色边框，鼠标移动上去底色为蓝色）
            /// </summary>
            WhiteStyle = 1,
            /// <summary>
            /// 蓝色样式样式（底色为蓝色）
            /// </summary>
            BlueStyle = 2,
            /// <summary>
            /// 默认样式（白色底色，无边框，鼠标移动上去底色为灰色）
            /// </summary>
            DefaultStyle = 3
        }

        /// <summary>
        /// 默认显示的图标
        /// </summary>
        private System.Drawing.Image DefaultImage = null;

        /// <summary>
        /// 鼠标移动上去后显示的图标
        /// </summary>
        private System.Drawing.Image MouseMoveImage = null;

        /// <summary>
        /// 样式枚举变量
        /// </summary>
        private ButtonStyleMenu _buttonStyleMenu = ButtonStyleMenu.WhiteStyle;

        /// <summary>
        /// 是否圆角
        /// </summary>
        private bool _isRadius = true;
        /// <summary>
        /// 圆角大小
        /// </summary>
        private int _cornerRadius = 5;
        /// <summary>
        /// 鼠标是否移动
        /// </summary>
        private bool MouseMove = false;
        /// <summary>
        /// 边框是否显示
        /// </summary>
        private bool _isShowRect = true;
        /// <summary>
        /// 边框颜色
        /// </summary>
        private Color _rectColor = Color.FromArgb(205, 205, 205);
        /// <summary>
        /// 鼠标移动上去的背景色
        /// </summary>
        private Color _mouthMoveColor = Color.FromArgb(248, 248, 248);
        /// <summary>
        ///  鼠标离开时的颜色
        /// </summary>
        private Color _mouthLeaveColor = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// 边框宽度
        /// </summary> 
        private int _rectWidth = 1;
        /// <summary>
        /// 将要显示的图片
        /// </summary>
        private System.Drawing.Image _defalutImageName;
        /// <summary>
        /// 鼠标移动上去将要显示的图片
        /// </summary>
        private System.Drawing.Image _mouseMoveImageName;

        /// <summary>
        /// 将要显示的图片
        /// </summary>
        [Description("默认显示的图标")]
        [Category("自定义")]
        public System.Drawing.Image ImageNameDefalut
        {
            get
            {
                return _defalutImageName;
            }
            set
            {
                // A changed icon is written to the backing field, to the copy OnPaint reads, and
                // straight into Image, so it shows before the next OnPaint chooses between the two
                // icons.
                if (_defalutImageName != value)
                {
                    _defalutImageName = value;
                    DefaultImage = value;
                    Image = DefaultImage;
                }
            }
        }

        /// <summary>
        /// 鼠标移动上去将要显示的图片
        /// </summary>
        [Description("鼠标移动上去后显示的图标")]
        [Category("自定义")]
        public System.Drawing.Image ImageNameMouseMove
        {
            get
            {
                return _mouseMoveImageName;
            }
            set
            {
                // Unlike the default icon, the hover icon is only stored here; it reaches Image
                // only when OnPaint runs while the MouseMove flag is set.
                if (_mouseMoveImageName != value)
                {
                    _mouseMoveImageName = value;
                    MouseMoveImage = value;
                }
            }
        }

        /// <summary>
        /// 边框颜色
        /// </summary> 
        [Description("边框颜色")]
        [Category("自定义")]    
        public Color RectColor
        {
            get
            {
                return _rectColor;
            }
            set
            {
                _rectColor = value;
                // Forces a repaint so OnPaint strokes the border in the new color.
                Invalidate();
            }
        }

        /// <summary>
        /// 鼠标移动上去背景的颜色
        /// </summary>
        [Description("鼠标移动到控件上时显示颜色")]
        [Category("自定义")]
        public Color MouthMoveColor
        {
            get
            {
                return _mouthMoveColor;
            }
            set
            {
                // No Invalidate here: the new hover color only shows the next time OnMouseMove
                // fires after the pointer enters the button.
                _mouthMoveColor = value;
            }
        }



        /// <summary>
        /// 边框宽度
        /// </summary> 
        [Description("边框宽度")]
        [Category("自定义")]
        public int RectWidth
        {
            get
            {
                return _rectWidth;
            }
            set
            {
                // Used as the pen width when SetWindowBorder strokes the outline.
                _rectWidth = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否圆角
        /// </summary>
        [Description("是否圆角")]
        [Category("自定义")]
        public bool IsRadius
        {
            get
            {
                return _isRadius;
            }
            set
            {
                // Turning this off stops OnPaint from assigning Region; nothing in this class
                // resets a Region that was set earlier.
                _isRadius = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 圆角大小
        /// </summary>
        [Description("圆角角度")]
        [Category("自定义")]
        public int ConerRadius
        {
            get
            {
                return _cornerRadius;
            }
            set
            {
                // Passed to GetRoundedRectPath on each paint while IsRadius is true.
                _cornerRadius = value;
                Invalidate();

            }
        }

        /// <summary>
        /// 是否显示边框
        /// </summary>
        [Description("是否显示边框")]
        [Category("自定义")]
        public bool IsShowRect
        {
            get
            {
                return _isShowRect;
            }
            set
            {
                // Checked in OnPaint before SetWindowBorder runs; the ButtonStyle setter turns it
                // off for DefaultStyle.
                _isShowRect = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 控件样式（1、WhiteStyle白色样式（底色为白色，有蓝色边框，鼠标移动上去底色为蓝色）；2、BlueStyle蓝色样式样式（底色为蓝色）；3、DefaultStyle默认样式（白色底色，无边框，鼠标移动上去底色为灰色））
        /// </summary>
        [Description("按钮样式\n 1、WhiteStyle白色样式（底色为白色，有蓝色边框，鼠标移动上去底色为蓝色）；2、BlueStyle蓝色样式样式（底色为蓝色）；3、DefaultStyle默认样式（白色底色，无边框，鼠标移动上去底色为灰色）")]
        [Category("自定义")]
        public ButtonStyleMenu ButtonStyle
        {
            get
            {
                return _buttonStyleMenu;
            }
            set
            {
                // Stored first, because OnMouseMove and OnMouseLeave compare this field to decide
                // whether the text color also changes.
                _buttonStyleMenu = value;
                if (value == ButtonStyleMenu.WhiteStyle)
                {
                    BackColor = Color.FromArgb(255, 255, 255);
                    // RectColor and MouthMoveColor go through their properties, so RectColor also
                    // invalidates; _mouthLeaveColor has no property and is written directly, and
                    // it is the color OnMouseLeave restores.
                    RectColor = Color.FromArgb(58, 151, 238);
                    MouthMoveColor = Color.FromArgb(58, 151, 238);
                    // These FlatAppearance colors are the ones the base flat button uses for hover
                    // and press, set next to the class's own hover color.
                    FlatAppearance.MouseDownBackColor = Color.FromArgb(30, 129, 219);
                    FlatAppearance.MouseOverBackColor = Color.FromArgb(58, 151, 238);
                    _mouthLeaveColor = Color.FromArgb(255, 255, 255);
                    ForeColor = Color.FromArgb(73, 90, 118);
                }
                else if (value == ButtonStyleMenu.OrangeStyle)
                {
                    BackColor = Color.FromArgb(255, 137, 33);
                    RectColor = System.Drawing.Color.FromArgb(230, 124, 30);
                    MouthMoveColor = System.Drawing.Color.FromArgb(254, 150, 58);
                    
                    FlatAppearance.MouseDownBackColor = Color.FromArgb(248, 133, 31);
                    FlatAppearance.MouseOverBackColor = Color.FromArgb(254, 150, 58);
                    _mouthLeaveColor = Color.FromArgb(255, 137, 33);
                    ForeColor = Color.White;
                }
                else if (value == ButtonStyleMenu.BlueStyle)
                {
                    BackColor = Color.FromArgb(58, 151, 238);
                    RectColor = Color.FromArgb(0, 124, 177);
                    MouthMoveColor = Color.FromArgb(30, 129, 219);
                    FlatAppearance.MouseDownBackColor = Color.FromArgb(58, 151, 238);
                    FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);

                    _mouthLeaveColor = Color.FromArgb(58, 151, 238);
                    ForeColor = Color.White;
                }
                else if (value == ButtonStyleMenu.DefaultStyle)
                {
                    BackColor = Color.FromArgb(255, 255, 255);
                    RectColor = Color.FromArgb(255, 255, 255);
                    // Only this branch changes IsShowRect. The other styles leave it as it is, so
                    // after a switch away from DefaultStyle the border stays hidden until
                    // IsShowRect is set to true again.
                    IsShowRect = false;
                    MouthMoveColor = Color.FromArgb(242, 242, 242);

                    FlatAppearance.MouseDownBackColor = Color.FromArgb(205, 205, 205);
                    FlatAppearance.MouseOverBackColor = Color.FromArgb(242, 242, 242);
                    _mouthLeaveColor = Color.FromArgb(255, 255, 255);
                    ForeColor = Color.FromArgb(73, 90, 118);
                }
                else
                {
                    // Reached only for values outside the four named members, for example
                    // (ButtonStyleMenu)7; it repeats the WhiteStyle colors.
                    BackColor = Color.FromArgb(255, 255, 255);
                    RectColor = Color.FromArgb(58, 151, 238);
                    MouthMoveColor = Color.FromArgb(58, 151, 238);
                    FlatAppearance.MouseDownBackColor = Color.FromArgb(30, 129, 219);
                    FlatAppearance.MouseOverBackColor = Color.FromArgb(58, 151, 238);
                    _mouthLeaveColor = Color.FromArgb(255, 255, 255);
                    ForeColor = Color.FromArgb(73, 90, 118);
                }
                // One final repaint after all colors for the chosen style are in place.
                Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        public UCButton()
        {
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer sends all drawing through
            // OnPaint into an off-screen buffer, which avoids flicker when hover changes the
            // colors.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            // Flat style with a zero border size removes the base button's own frame, so the only
            // visible border is the one SetWindowBorder draws.
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;


            FlatAppearance.BorderColor = System.Drawing.Color.White;
            BackColor = System.Drawing.Color.White;
            ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            Font = new System.Drawing.Font("微软雅黑", 9.75F);
            Height = 34;

            // Applied last so the preset's BackColor, ForeColor and hover colors replace the
            // values above; it also fills _mouthLeaveColor, which OnMouseLeave needs.
            ButtonStyle = ButtonStyleMenu.WhiteStyle;
        }

        /// <summary>
        /// 重写，改变按钮状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Re-enabling reapplies the stored style, which restores every preset color including
            // BackColor. Disabling only changes BackColor to the system control color and leaves
            // ForeColor and the leave color as they are.
            if (Enabled)
            {
                ButtonStyle = _buttonStyleMenu;
            }
            else
            {
                BackColor = SystemColors.Control;
            }
        }


        /// <summary>
        /// 重写，鼠标滑过，更改颜色以及背景色
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
            // MouseMove events repeat for as long as the pointer moves, so the flag makes the
            // color change run once per entry, until OnMouseLeave clears it. Example: in
            // WhiteStyle the first move sets BackColor to (58,151,238) and the text to white.
            if (!MouseMove)
            {
                MouseMove = true;
                BackColor = _mouthMoveColor;
                if (_buttonStyleMenu == ButtonStyleMenu.WhiteStyle)//按钮样式为白色
                {
                    ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// 重写，鼠标离开
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (MouseMove)
            {
                MouseMove = false;
                // Restores the style's leave color, for example (255,137,33) for OrangeStyle; only
                // WhiteStyle changes ForeColor on hover, so only that style needs the text color
                // put back.
                BackColor = _mouthLeaveColor;
                if (_buttonStyleMenu == ButtonStyleMenu.WhiteStyle)
                {
                    ForeColor = Color.FromArgb(73, 90, 118);
                }
            }
        }


        /// <summary>
        /// 创建控件
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }


        /// <summary>
        /// 重写Paint方法，绘制边框 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base button paints first, so the border stroke lands on top of its rendering.
            base.OnPaint(e);
            if (this.Visible)
            {
                if (_isRadius)
                {
                    // The region is rebuilt on every paint from the current client size, so a
                    // resized button is clipped to its new outline.
                    SetWindowRegion();
                }
                if (_isShowRect)
                {
                    SetWindowBorder(e,RectColor);
                }

                // The icon is chosen here rather than in the mouse handlers; the BackColor change
                // on hover or leave causes a repaint, and that repaint sets the matching icon.
                if (MouseMove)
                {
                    Image = MouseMoveImage;  //通过鼠标是否移动上去，控制按钮图标的显示状态,悬浮状态，选择，获取焦点状态
                }
                else
                {
                    Image = DefaultImage;
                }
                
            }
        }

        /// <summary>
        /// 设置控件圆角边框区域(弯曲程度)
        /// </summary> 
        private void SetWindowRegion()
        {
            // The empty path created first is replaced by the outline; the Region built from it
            // clips the control, so pixels outside it are neither drawn nor hit by the mouse.
            System.Drawing.Drawing2D.GraphicsPath FormPath = new System.Drawing.Drawing2D.GraphicsPath();
            FormPath = GetRoundedRectPath(ConerRadius);
            Region = new System.Drawing.Region(FormPath);
        }

        /// <summary>
        /// 绘制边框函数
        /// </summary> 
        private void SetWindowBorder(System.Windows.Forms.PaintEventArgs e, Color rectColor)
        {
            // Coordinates use the last pixel index (Width-1, Height-1), so the stroke stays inside
            // the client area. Example: a 100x34 button gives width 99 and height 33. The top edge
            // runs (1,0) to (98,0), steps through (98,1) and (99,1) down to (99,32), and the
            // bottom edge lies on y=33, so each corner gets a one-pixel notch.
            Pen p = new Pen(rectColor, _rectWidth);
            Rectangle rect = ClientRectangle;

            // Parsing the integer's text only converts the pixel size to float for PointF.
            float width = float.Parse(rect.Width.ToString()) - 1;
            float height = float.Parse(rect.Height.ToString()) - 1;

            PointF[] polyPoints ={     
                                  new PointF(1,0),
                                  new PointF(width - 1,0),
                                  new PointF(width - 1,1),
                                  new PointF(width,1),
                                  new PointF(width,height-1),
                                  new PointF(width-1,height-1),
                                  new PointF(width-1,height),
                                  new PointF(1,height),
                                  new PointF(1,height-1),
                                  new PointF(0,height-1),
                                  new PointF(0,1),
                                  new PointF(1,1)
                                 };

            GraphicsPath gp = new GraphicsPath();
            // AddLines joins the points into one open figure that ends at (1,1); without
            // CloseFigure the segment back to the start point (1,0) is not stroked.
            gp.AddLines(polyPoints);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighSpeed;
            e.Graphics.DrawPath(p, gp);

        }

        /// <summary>
        /// 设置边框弯曲程度
        /// </summary>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(int radius)
        {
            // Uses the full client size, not size minus one, because a region's edges bound pixels
            // rather than pass through them. Example: 100x34 gives a polygon from (1,0) to (99,0),
            // (100,1) down to (100,33), and along y=34, so the corner pixels (0,0), (99,0), (0,33)
            // and (99,33) fall outside the region.
            float width = float.Parse(ClientRectangle.Width.ToString());
            float height = float.Parse(ClientRectangle.Height.ToString());
            PointF[] polyPoints ={     
                                  new PointF(1,0),
                                  new PointF(width - 1,0),
                                  new PointF(width - 1,1),
                                  new PointF(width,1),
                                  new PointF(width,height-1),
                                  new PointF(width-1,height-1),
                                  new PointF(width-1,height),
                                  new PointF(1,height),
                                  new PointF(1,height-1),
                                  new PointF(0,height-1),
                                  new PointF(0,1),
                                  new PointF(1,1)
                                 };

            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();

            gp.AddLines(polyPoints);
            // Closing the figure makes the outline a filled polygon that Region can use as an
            // area.
            gp.CloseFigure();

            return gp;
        }

        /// <summary>
        /// 绘制边框风格
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="borderColor"></param>
        /// <param name="control"></param>
        public static void GarrotraButtonBorderStyle(Graphics graphics, Color borderColor, Button control)
        {
            // Static, so it can outline any Button on a Graphics the caller supplies; it measures
            // the whole control's Width and Height, not its client area. Corners step by two
            // pixels: for an 80x30 button, width 79 and height 29 give a top edge from (2,0) to
            // (77,0), diagonals through (78,1) to (79,2), and a bottom edge on y=29.
            float width = float.Parse(control.Width.ToString()) - 1;
            float height = float.Parse(control.Height.ToString()) - 1;

            PointF[] polyPoints ={ 
									 new PointF(2,0),
									 new PointF(width-2,0),
									 new PointF(width-1,1),
									 new PointF(width,2),
									 new PointF(width,height-2),
									 new PointF(width-1,height-1),                                     
									 new PointF(width-2,height),
									 new PointF(2,height),
									 new PointF(1,height-1),
									 new PointF(0,height-2),
									 new PointF(0,2),
									 new PointF(1,1)
			                     };

            GraphicsPath gp = new GraphicsPath();
            gp.AddLines(polyPoints);
            //设置状态栏边框样式
            Pen pen = new Pen(Color.FromArgb(150, borderColor), 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // The pen's alpha of 150 out of 255 makes the border partly transparent over what lies
            // beneath; as in SetWindowBorder, the figure is stroked open.
            graphics.DrawPath(pen, gp);
        }

        /// <summary>
        /// 不显示焦点框
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                // Returning false stops the base button from drawing a dotted focus rectangle,
                // even when focus arrives from the keyboard.
                return false;
            }
        }
    }
}
