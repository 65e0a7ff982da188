/*
 * A Panel that custom-paints a rounded tab centred vertically on one edge, a white bordered area
 * beside it, and an icon of dots and a triangle on the tab. A left click on that tab shrinks the
 * panel to a narrow strip or restores its earlier width. OnPaint recomputes rectSplitter on every
 * paint, and the mouse handlers hit-test against that stored rectangle, so hover and click
 * detection follow the most recent paint. OnMouseMove sets the hover flags that OnMouseClick
 * checks before calling Effect. Effect resizes the control passed to it, but reads and toggles
 * this instance's own direction and state, then raises the collapse or expand event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// 可展开、收缩的控件
    /// </summary>
    public class UCExpandPanelEx : Panel
    {
        #region 私有变量
        /// <summary>
        /// Tab bounds written by OnPaint and read by the mouse handlers for hit testing and partial
        /// invalidation. They stay empty until the first paint, so no hover can be detected before
        /// then.
        /// </summary>
        private Rectangle rectSplitter;
        /// <summary>
        /// Bounds of the white bordered area drawn beside the tab; only OnPaint uses it.
        /// </summary>
        private Rectangle rectClient;
        /// <summary>
        /// Holds the icon built on the latest paint; each OnPaint branch creates a new bitmap.
        /// </summary>
        private Bitmap bmp;
        /// <summary>
        /// Width saved by Effect when collapsing and restored when expanding; it stays 0 until the
        /// first collapse.
        /// </summary>
        private int OriWidth;
        #endregion

        /// <summary>
        /// The tab's upright size, width 20 by height 80. CreateControlImage builds the icon with
        /// these swapped (80×20) and rotates it afterwards. Effect derives the collapsed panel
        /// width from the width: 20 + 1 - 5 = 16.
        /// </summary>
        private Size _splitterSize = new Size(20, 80);            //展开收缩拆分器大小
        private bool spliterHover = false;                        //是否在拆分器上面
        private bool _expanded = true;                            //是否展开标识
        private Color _borderColor = Color.FromArgb(205, 205, 205); //窗体边框颜色
        private Color _splitterDefaultColor = Color.FromArgb(205, 205, 205); //拆分器展开图标默认颜色
        private Color _splitterHoverColor = Color.FromArgb(58, 151, 238); // 拆分器展开图标高亮颜色
        private SplitterDirectionEnum _splitterDirection = SplitterDirectionEnum.Right;  //拆分器展开图标方向
        private int cRadius = 3;                                          // 绘图拆分器的圆角半径
        /// <summary>
        /// Hover value from the previous mouse move, so OnMouseMove repaints and swaps the cursor
        /// only when the pointer crosses the tab's edge.
        /// </summary>
        private bool preSplierHover = false;                              //上一个拆分器是否在拆分器上面

        /// <summary>
        /// 构造函数
        /// </summary>
        public UCExpandPanelEx()
        {
            // ResizeRedraw makes every size change repaint, which re-centres the tab. Double
            // buffering with all painting in WM_PAINT keeps the full custom paint from flickering.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        #region 框架提供的属性
        /// <summary>
        /// 展开收缩拆分器边框颜色
        /// </summary>
        [Category("自定义"), Description("边框颜色")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                // Repaints only when the colour actually changes; the other colour properties
                // follow the same rule.
                if (_borderColor != value)
                {
                    _borderColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 展开收缩拆分器默认颜色
        /// </summary>
        [Category("自定义"), Description("展开收缩拆分器默认颜色")]
        public Color SplitterDefaultColor
        {
            get { return _splitterDefaultColor; }
            set
            {
                if (_splitterDefaultColor != value)
                {
                    _splitterDefaultColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 展开收缩拆分器鼠标移动上去时显示的颜色
        /// </summary>
        [Category("自定义"), Description("展开收缩拆分器鼠标移动上去时显示的颜色")]
        public Color SplitterHoverColor
        {
            get { return _splitterHoverColor; }
            set
            {
                if (_splitterHoverColor != value)
                {
                    _splitterHoverColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 展开收缩拆分器的方向
        /// </summary>
        [Category("自定义"), Description("展开收缩拆分器鼠标移动上去时显示的颜色")]
        public SplitterDirectionEnum SplitterDirection
        {
            get { return _splitterDirection; }
            set
            {
                if (_splitterDirection != value)
                {
                    _splitterDirection = value;
                    Invalidate();
                }
                // Padding is reassigned even when the value is unchanged. It reserves 17 pixels on
                // the side where OnPaint draws the tab (x = 0 for Right, the far edge for Left) so
                // docked children stay off the 20-pixel tab. Other enum values leave Padding as it
                // was, and OnPaint draws nothing for them.
                if (value == SplitterDirectionEnum.Right)
                {
                    this.Padding = new Padding(17, 2, 2, 2);
                }
                else if (value == SplitterDirectionEnum.Left)
                {
                    this.Padding = new Padding(2, 2, 17, 2);
                }
            }
        }

        /// <summary>
        /// 展开时触发的事件
        /// </summary>
        [Browsable(true), Category("自定义"), Description("展开时触发的事件")]
        public event System.EventHandler SplitterExpandEvent;

        /// <summary>
        /// 收缩时触发的事件
        /// </summary>
        [Browsable(true), Category("自定义"), Description("收缩时触发的事件")]
        public event System.EventHandler SplitterCollapsedEvent;
        #endregion

        /// <summary>
        /// 绘制展开收缩拆分器
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            //如果是右边拆分器方向的执行如下
            if (_splitterDirection == SplitterDirectionEnum.Right)
            {
                // The tab hugs the left edge and is centred vertically: with Height 300 it starts
                // at y = (300 - 80) / 2 = 110.
                rectSplitter = new Rectangle(0, (this.Height - _splitterSize.Height) / 2, _splitterSize.Width, _splitterSize.Height);

                if (!_expanded)
                {
                    // The client area starts at x = 15, five pixels inside the tab, so its white
                    // fill covers the tab's inner edge. Collapsed, its width is Width - 15 (1 for
                    // the 16-pixel collapsed panel). Expanded, it is Width - 16, one pixel
                    // narrower, so its right border lands on the last visible column, x = Width -
                    // 1.
                    rectClient = new Rectangle(_splitterSize.Width - 5, 0, this.Width - _splitterSize.Width + 5, this.Height - 1);
                }
                else
                {
                    rectClient = new Rectangle(_splitterSize.Width - 5, 0, this.Width - _splitterSize.Width - 1 + 5, this.Height - 1);
                }

                #region 绘图
                // Four corner arcs of radius cRadius, joined by straight edges, make the tab's
                // rounded outline.
                Pen pen = new Pen(_borderColor, 1);
                SolidBrush brush = new SolidBrush(Color.White);
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                path.AddArc(new Rectangle(new Point(rectSplitter.X, rectSplitter.Y), new Size(2 * cRadius, 2 * cRadius)), 180, 90);
                path.AddLine(new Point(rectSplitter.X + cRadius, rectSplitter.Y), new Point(rectSplitter.Right - cRadius, rectSplitter.Y));
                path.AddArc(new Rectangle(new Point(rectSplitter.Right - 2 * cRadius, rectSplitter.Y), new Size(2 * cRadius, 2 * cRadius)), 270, 90);
                path.AddLine(new Point(rectSplitter.Right, rectSplitter.Y + cRadius), new Point(rectSplitter.Right, rectSplitter.Bottom - cRadius));
                path.AddArc(new Rectangle(new Point(rectSplitter.Right - 2 * cRadius, rectSplitter.Bottom - 2 * cRadius), new Size(2 * cRadius, 2 * cRadius)), 0, 90);
                path.AddLine(new Point(rectSplitter.Right - cRadius, rectSplitter.Bottom), new Point(rectSplitter.X + cRadius, rectSplitter.Bottom));
                path.AddArc(new Rectangle(new Point(rectSplitter.X, rectSplitter.Bottom - 2 * cRadius), new Size(2 * cRadius, 2 * cRadius)), 90, 90);
                path.AddLine(new Point(rectSplitter.X, rectSplitter.Bottom - cRadius), new Point(rectSplitter.X, rectSplitter.Y + cRadius));
                path.CloseFigure();

                //绘制窗体
                //坑就是在这一步，rectClient界面需要比rectSplitter的范围大，因为需要被遮挡住边框
                e.Graphics.DrawPath(pen, path);
                // The order matters. The outline is drawn first, then the client fill paints over
                // the tab's inner side and the client border is drawn. The one-pixel white strip
                // on the border line, spanning the tab's height minus its top row, then opens the
                // seam so tab and panel read as one shape.
                e.Graphics.FillRectangle(brush, rectClient);
                e.Graphics.DrawRectangle(pen, rectClient);
                e.Graphics.FillRectangle(brush, new Rectangle(rectClient.X, rectSplitter.Top + 1, 1, rectSplitter.Height - 1));

                //绘制一个bitmap
                bmp = CreateControlImage(_expanded);
                // The icon is rebuilt on every paint, so it picks up the current hover colour and
                // expanded state.
                e.Graphics.DrawImage(bmp, rectSplitter);
                pen.Dispose();
                brush.Dispose();
                path.Dispose();
                #endregion
            }

            //如果是左边拆分器方向的执行如下
            else if (_splitterDirection == SplitterDirectionEnum.Left)
            {
                // For Left the tab sits against the right edge and is one pixel narrower (19), so
                // its right outline at x = Width - 1 stays visible.
                rectSplitter = new Rectangle(this.Width - _splitterSize.Width,
                    (this.Height - _splitterSize.Height) / 2,
                    _splitterSize.Width - 1, _splitterSize.Height);

                if (!_expanded)
                {
                    // Collapsed, the client area is a 1-pixel-wide rectangle at x = -1, so its
                    // fill and most of its border fall outside the control and mainly the tab
                    // shows.
                    rectClient = new Rectangle(-1, -1, 1, this.Height - 1);
                }
                else
                {
                    // Expanded, it spans x = 0 to Width - 16, four pixels into the tab (which
                    // starts at Width - 20), so the fill hides the tab's inner edge.
                    rectClient = new Rectangle(0, 0, this.Width - _splitterSize.Width - 1 + 5, this.Height - 1);
                }

                #region 绘图
                System.Drawing.Pen pen = new Pen(_borderColor, 1);
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                path.AddArc(new Rectangle(new Point(rectSplitter.X, rectSplitter.Y), new Size(2 * cRadius, 2 * cRadius)), 180, 90);
                path.AddLine(new Point(rectSplitter.X + cRadius, rectSplitter.Y), new Point(rectSplitter.Right - cRadius, rectSplitter.Y));
                path.AddArc(new Rectangle(new Point(rectSplitter.Right - 2 * cRadius, rectSplitter.Y), new Size(2 * cRadius, 2 * cRadius)), 270, 90);
                path.AddLine(new Point(rectSplitter.Right, rectSplitter.Y + cRadius), new Point(rectSplitter.Right, rectSplitter.Bottom - cRadius));
                path.AddArc(new Rectangle(new Point(rectSplitter.Right - 2 * cRadius, rectSplitter.Bottom - 2 * cRadius), new Size(2 * cRadius, 2 * cRadius)), 0, 90);
                path.AddLine(new Point(rectSplitter.Right - cRadius, rectSplitter.Bottom), new Point(rectSplitter.X + cRadius, rectSplitter.Bottom));
                path.AddArc(new Rectangle(new Point(rectSplitter.X, rectSplitter.Bottom - 2 * cRadius), new Size(2 * cRadius, 2 * cRadius)), 90, 90);
                path.AddLine(new Point(rectSplitter.X, rectSplitter.Bottom - cRadius), new Point(rectSplitter.X, rectSplitter.Y + cRadius));
                path.CloseFigure();

                //绘制窗体
                //坑就是在这一步，rectClient界面需要比rectSplitter的范围大，因为需要被遮挡住边框
                e.Graphics.DrawPath(pen, path);
                e.Graphics.FillRectangle(brush, rectClient);
                e.Graphics.DrawRectangle(pen, rectClient);
                // Same seam as in the Right branch, placed on the client's right border line at
                // rectClient.X + rectClient.Width.
                e.Graphics.FillRectangle(brush, new Rectangle(rectClient.X + rectClient.Width, rectSplitter.Top + 1, 1, rectSplitter.Height - 1));

                //绘制一个bitmap
                bmp = CreateControlImage(_expanded);
                e.Graphics.DrawImage(bmp, rectSplitter);
                pen.Dispose();
                brush.Dispose();
                path.Dispose();
                #endregion
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            //判断是否鼠标移到了拆分器上面，是的话就让图标变色
            spliterHover = rectSplitter.Contains(point);

            // Only a change of hover state does any work; repeated moves inside or outside the tab
            // just pass to the base handler.
            if (preSplierHover == spliterHover)
            {
                base.OnMouseMove(e);
                return;
            }

            preSplierHover = spliterHover;
            if (spliterHover)
            {
                this.Cursor = System.Windows.Forms.Cursors.Hand;
                // Invalidating only the tab area is enough to redraw the icon in the new colour.
                this.Invalidate(rectSplitter);
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.Invalidate(rectSplitter);
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 鼠标离开控件事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            //设置鼠标不在拆分器上，让图标恢复原来的样子
            spliterHover = false;
            // Clearing both flags makes the next entry onto the tab register as a change in
            // OnMouseMove.
            preSplierHover = false;
            this.Invalidate(rectSplitter);
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 鼠标单击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // This depends on the hover flag from the last OnMouseMove, so a click toggles only
            // when the pointer was last seen over the tab, and only with the left button.
            if (spliterHover)
            {
                if (e.Button == MouseButtons.Left)
                    Effect(this);
            }
        }

        /// <summary>
        /// 实现动画效果
        /// </summary>
        /// <param name="ctl">被展开或收缩的控件</param>
        public void Effect(UCExpandPanelEx ctl)
        {
            // 如果拆分器方向是Right
            if (_splitterDirection == SplitterDirectionEnum.Right)
            {
                //如果是展开状态
                if (_expanded)
                {
                    //保存收缩前窗体大小
                    OriWidth = ctl.Width;
                    // The right edge stays fixed because Right is read before Left moves. For
                    // example, Left 100 and Width 200 give Right 300; Left becomes 284, then Width
                    // 16 leaves the panel spanning 284–300.
                    ctl.Left = ctl.Right - (_splitterSize.Width + 1 - 5);
                    ctl.Width = _splitterSize.Width + 1 - 5;

                    //变为收缩状态
                    _expanded = false;
                    //收缩的时候鼠标是放到了拆分器上面，所以这个要给改为初始状态
                    spliterHover = false;
                    preSplierHover = false;
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    // Handlers get this control as sender and null as the event arguments. The
                    // event fires after the resize and the state change.
                    if (SplitterCollapsedEvent != null)
                    {
                        SplitterCollapsedEvent(this, null);
                    }
                }

                // 如果是收缩状态
                else
                {
                    // Restores the saved width while keeping the right edge: with Right 300 and
                    // OriWidth 200, Left becomes 100 and the panel spans 100–300 again.
                    ctl.Left = ctl.Right - OriWidth;
                    ctl.Width = OriWidth;

                    //变为展开状态
                    _expanded = true;
                    //是放到了拆分器上，所以这个要给改为初始状态
                    spliterHover = false;
                    preSplierHover = false;
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    if (SplitterExpandEvent != null)
                    {
                        SplitterExpandEvent(this, null);
                    }
                }
            }
            // 如果拆分器方向是Left
            else if (_splitterDirection == SplitterDirectionEnum.Left)
            {
                //如果是展开状态
                if (_expanded)
                {
                    //保存收缩前窗体大小
                    OriWidth = ctl.Width;
                    // A Left-direction collapse changes only Width, so the left edge stays put and
                    // the right edge moves in to Left + 16.
                    ctl.Width = _splitterSize.Width + 1 - 5;

                    //变为收缩状态
                    _expanded = false;
                    //收缩的时候鼠标是放到了拆分器上面，所以这个要给改为初始状态
                    spliterHover = false;
                    preSplierHover = false;
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    if (SplitterCollapsedEvent != null)
                    {
                        SplitterCollapsedEvent(this, null);
                    }
                }

                // 如果是收缩状态
                else
                {
                    // Expanding restores the saved width from the same left edge.
                    ctl.Width = OriWidth;

                    //变为展开状态
                    _expanded = true;
                    //是放到了拆分器上，所以这个要给改为初始状态
                    spliterHover = false;
                    preSplierHover = false;
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    if (SplitterExpandEvent != null)
                    {
                        SplitterExpandEvent(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the tab icon as an 80×20 strip, then rotates it to the tab's upright 20×80 shape.
        /// The strip holds two blocks of dots (x = 5–30 and 50–75 in steps of 5, on rows y = 5, 8,
        /// 11) with a filled triangle between them at x = 35–45. The flag only picks the triangle's
        /// orientation.
        /// </summary>
        private Bitmap CreateControlImage(Boolean collapse)
        {
            Color color = _splitterDefaultColor;
            // The hover colour wins while the pointer is over the tab, so the repaint triggered by
            // OnMouseMove shows the highlight.
            if (spliterHover)
            {
                color = _splitterHoverColor;
            }

            Bitmap image = new Bitmap(_splitterSize.Height, _splitterSize.Width);

            for (int i = 5; i <= 30; i += 5)
            {
                for (int j = 5; j <= 11; j += 3)
                {
                    image.SetPixel(i, j, color);
                }
            }

            for (int i = 50; i <= 75; i += 5)
            {
                for (int j = 5; j <= 11; j += 3)
                {
                    image.SetPixel(i, j, color);
                }
            }

            if (collapse)
            {
                // Each row shrinks by one pixel per side: row 5 fills x = 35–45, row 6 fills x =
                // 36–44, down to a single pixel at x = 40 on row 10. Row 11 stays empty, so the
                // wide side faces row 5.
                int nOffset = 0;
                for (int i = 5; i <= 11; i++)
                {
                    for (int j = 35 + nOffset; j <= 45 - nOffset; j++)
                    {
                        image.SetPixel(j, i, color);//横着连两点的中间的点
                    }
                    nOffset++;
                }
            }
            else
            {
                // Mirrored: rows are walked from 11 upward, so row 11 is the 11-pixel base, the
                // tip is at row 6, and row 5 stays empty.
                int nOffset = 0;
                for (int i = 11; i >= 5; i--)
                {
                    for (int j = 35 + nOffset; j <= 45 - nOffset; j++)
                    {
                        image.SetPixel(j, i, color);//横着连两点的中间的点
                    }
                    nOffset++;
                }
            }

            // The two transforms differ by a half turn, so the triangle faces the opposite way for
            // Left than for Right.
            if (_splitterDirection == SplitterDirectionEnum.Right)
            {
                image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipX);
            }
            else if (_splitterDirection == SplitterDirectionEnum.Left)
            {
                image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipX);
            }
            return image;
        }
    }
}
