/*
 * Draws a two-part spin button on a Panel and raises a click event for whichever half is pressed.
 * Mouse handlers set one control-wide state (none, hover or press). SureMousePosition then tests
 * the last recorded pointer position against a 20-pixel-wide hit box in the top or bottom half and
 * copies that state into the half's own state. Assigning the press state to a half's state
 * property is what fires UpButtonMouseClick or DownButtunMouseClick, so the event comes on mouse
 * down, not on release. Each handler then invalidates, and OnPaint picks the background and
 * triangle colors for each half from that half's state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace jalmeDor.Pub.TempCharTool.Gui.CustomCtl
{
    /// <summary>
    /// The Panel base supplies the mouse events overridden below. Hit boxes and triangles use a
    /// fixed width of 20 pixels whatever the control's Width, while half backgrounds span the full
    /// width.
    /// </summary>
    public class ctlUpDownButtun : Panel
    {
        #region MouseActionType
        /// <summary>
        /// Control-wide pointer state, set directly by the mouse handlers before SureMousePosition
        /// maps it onto one half.
        /// </summary>
        private enum MouseActionType
        {
            None,
            Hover,
            Click
        }
        private MouseActionType mouseActiontype;
        /// <summary>
        /// The setter only stores the value; unlike the per-half properties it raises no event.
        /// </summary>
        private MouseActionType MouseActiontype
        {
            get { return mouseActiontype; }
            set
            {
                mouseActiontype = value;
            }
        }
        #endregion

        #region UpButton MouseActionType
        /// <summary>
        /// State of the upper half only; SureMousePosition sets it to None whenever the pointer
        /// point lies outside the upper hit box.
        /// </summary>
        private enum UpMouseActionType
        {
            None,
            Hover,
            Click
        }
        private UpMouseActionType upMouseActiontype;
        private UpMouseActionType UpMouseActiontype
        {
            get { return upMouseActiontype; }
            set
            {
                // Raises UpButtonMouseClick on each assignment of Click, even when the half is
                // already in Click, and before the new state is stored.
                if (value == UpMouseActionType.Click)

                    //如果Click事件不等於空的話
                    if (UpButtonMouseClick != null)

                        //嘗試發送寫好的事件
                        UpButtonMouseClick(this, new EventArgs());
                upMouseActiontype = value;
            }
        }
        #endregion

        #region DownButton MouseActionType
        private enum DownMouseActionType
        {
            None,
            Hover,
            Click
        }
        private DownMouseActionType downMouseActiontype;
        private DownMouseActionType DownMouseActiontype
        {
            get { return downMouseActiontype; }
            set
            {
                // Same rule as the upper half: each assignment of Click raises
                // DownButtunMouseClick before the field changes.
                if (value == DownMouseActionType.Click)

                    //如果Click事件不等於空的話
                    if (DownButtunMouseClick != null)

                        //嘗試發送寫好的事件
                        DownButtunMouseClick(this, new EventArgs());
                downMouseActiontype = value;
            }
        }
        #endregion

        #region event
        /// <summary>
        /// Raised from the DownMouseActiontype setter when a left press lands in the lower hit box;
        /// sender is this control and the args carry no data.
        /// </summary>
        public delegate void DownButtunMouseClickHandler(object sender, EventArgs e);
        // 宣告事件
        public event DownButtunMouseClickHandler DownButtunMouseClick;

        /// <summary>
        /// Raised from the UpMouseActiontype setter when a left press lands in the upper hit box.
        /// </summary>
        public delegate void UpButtonMouseClickHandler(object sender, EventArgs e);
        // 宣告事件
        public event UpButtonMouseClickHandler UpButtonMouseClick;
        #endregion

        #region Field

        /// <summary>
        /// Half-background colors for hover and press. With the Transparent defaults, the hover and
        /// press fills paint nothing over that half.
        /// </summary>
        private Color upMouseIn = Color.Transparent;
        private Color upMouseClick = Color.Transparent;
        private Color downMouseClick = Color.Transparent;
        private Color downMouseIn = Color.Transparent;
        /// <summary>
        /// Triangle insets in pixels: triangleWidth from both side edges of the 20-pixel box,
        /// triangleHeight from the edge at the apex.
        /// </summary>
        private int triangleWidth = 2;
        private int triangleHeight = 2;


        private Color borderColor = ColorTranslator.FromHtml("#F2F2F2");
        /// <summary>
        /// Fill for a half in the None state, exposed as BackGroundColor.
        /// </summary>
        private Color backColor = Color.White;

        /// <summary>
        /// Last pointer location from OnMouseMove. Every hit test uses it, and it stays frozen
        /// while MouseActiontype is Click, so a press is judged by where the pointer last moved.
        /// </summary>
        private Point MouseMovePoint = new Point();

        /// <summary>
        /// Triangle colors for the None, Hover and Click states, in that order.
        /// </summary>
        private Color triangleColor = System.Drawing.Color.FromArgb(234, 234, 234);
        private Color triangleMouseMoveIn = Color.Silver;
        private Color triangleMouseClick = Color.Orange;
        #endregion

        /// <summary>
        /// Setting each state to None through the setters raises no click events. The styles make
        /// the control do all its own painting, double-buffered.
        /// </summary>
        public ctlUpDownButtun()
        {
            MouseActiontype = MouseActionType.None;
            UpMouseActiontype = UpMouseActionType.None;
            DownMouseActiontype = DownMouseActionType.None;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Each half is painted by exactly one of three blocks, chosen by its own state. The fill
        /// covers the full Width and Height / 2 (integer division), and the triangle sits in the
        /// left 20 pixels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            #region 繪圖預備處理
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // rect is one pixel smaller than the client area; only its Height is used below, for
            // the triangle boxes.
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            
            #endregion

            
            if (UpMouseActiontype == UpMouseActionType.None) //靜止狀態
            {
                e.Graphics.FillRectangle(new SolidBrush(backColor), new RectangleF(0, 0, this.Width, this.Height / 2));//背景

                #region 繪製上按鈕的三角形(靜態)
                // For Height 41, rect.Height is 40, so the box is (0, 0, 20, 18.7). With the
                // default insets, PaintUpTriangle fills (2, 18.7), (18, 18.7), (10, 2).
                PaintUpTriangle(e.Graphics, new RectangleF(0, 0, 20, rect.Height / 2 - 1.3f), triangleColor);
                #endregion
            }

            if (DownMouseActiontype == DownMouseActionType.None) //靜止狀態
            {
                e.Graphics.FillRectangle(new SolidBrush(backColor), new RectangleF(0, this.Height / 2, this.Width, this.Height / 2));

                #region 繪製下按鈕的三角形(靜態)
                // With Height 41 the lower box starts at 21.3 and is 18.7 tall, giving points (2,
                // 21.3), (18, 21.3), (10, 38). The two 1.3 offsets leave a gap of about 2.6 pixels
                // between the triangles.
                PaintDownTriangle(e.Graphics, new RectangleF(0, rect.Height / 2 + 1.3f, 20, rect.Height / 2 - 1.3f), triangleColor);
                #endregion
            }

            if (UpMouseActiontype == UpMouseActionType.Hover)
            {
                e.Graphics.FillRectangle(new SolidBrush(upMouseIn), new RectangleF(0, 0, this.Width , this.Height / 2));

                #region 繪製上按鈕的三角形(Hover)
                PaintUpTriangle(e.Graphics, new RectangleF(0, 0, 20, rect.Height / 2 - 1.3f), triangleMouseMoveIn);
                #endregion
            }

            if (DownMouseActiontype == DownMouseActionType.Hover)
            {
                e.Graphics.FillRectangle(new SolidBrush(downMouseIn), new RectangleF(0, this.Height / 2, this.Width, this.Height / 2));

                #region 繪製下按鈕的三角形(Hover)
                PaintDownTriangle(e.Graphics, new RectangleF(0, rect.Height / 2 + 1.3f, 20, rect.Height / 2 - 1.3f), TriangleMouseMoveIn);
                #endregion
            }
            if (UpMouseActiontype == UpMouseActionType.Click)
            {
                e.Graphics.FillRectangle(new SolidBrush(upMouseClick), new RectangleF(0, 0, this.Width , this.Height / 2));

                #region 繪製上按鈕的三角形(MouseClick)
                PaintUpTriangle(e.Graphics, new RectangleF(0, 0, 20, rect.Height / 2 - 1.3f), TriangleMouseClick);
                #endregion
            }
            if (DownMouseActiontype == DownMouseActionType.Click)
            {
                e.Graphics.FillRectangle(new SolidBrush(downMouseClick), new RectangleF(0, this.Height / 2, this.Width , this.Height / 2));

                #region 繪製下按鈕的三角形(MouseClick)
                PaintDownTriangle(e.Graphics, new RectangleF(0, rect.Height / 2 + 1.3f, 20, rect.Height / 2 - 1.3f), TriangleMouseClick);
                #endregion
            }
            
           // Puts the shared Graphics back to the default smoothing mode after drawing.
           e.Graphics.SmoothingMode = SmoothingMode.Default;

        }

        /// <summary>
        /// The base runs along the bottom edge of rect, inset triangleWidth at each end, and the
        /// apex is centered triangleHeight below the top. A new brush in Paint fills it.
        /// </summary>
        private void PaintUpTriangle(Graphics e, RectangleF rect, Color Paint)
        {
            PointF[] points = new PointF[3];
            points[0] = new PointF(rect.X + triangleWidth, rect.Top + rect.Height);
            points[1] = new PointF(rect.X + rect.Width-triangleWidth, rect.Top + rect.Height);
            points[2] = new PointF(rect.X + rect.Width / 2, rect.Top+triangleHeight);
            e.FillPolygon(new SolidBrush(Paint), points);
        }

        #region UpButton_MouseIn, MouseClick Color
        /// <summary>
        /// These colors take effect only on the next repaint, since the setters do not invalidate.
        /// </summary>
        public Color UpMouseIn
        {
            get { return upMouseIn; }
            set
            {
                upMouseIn = value;
            }
        }
        public Color UpMouseClick
        {
            get { return upMouseClick; }
            set
            {
                upMouseClick = value;
            }
        }
        public Color DownMouseClick
        {
            get { return downMouseClick; }
            set
            {
                downMouseClick = value;
            }
        }
        public Color DownMouseIn
        {
            get { return downMouseIn; }
            set
            {
                downMouseIn = value;
            }
        }
        #endregion


        /// <summary>
        /// Mirror of PaintUpTriangle: the base runs along the top edge of rect, and the apex is
        /// centered triangleHeight above the bottom.
        /// </summary>
        private void PaintDownTriangle(Graphics e, RectangleF rect, Color Paint)
        {
            PointF[] points = new PointF[3];
            points[0] = new PointF(rect.X + triangleWidth, rect.Top);
            points[1] = new PointF(rect.X + rect.Width-triangleWidth, rect.Top);
            points[2] = new PointF(rect.X + rect.Width / 2, rect.Top + rect.Height-triangleHeight);
            e.FillPolygon(new SolidBrush(Paint), points);
          
        }
        #region TriangleWidth, TriangleHeight Property
        /// <summary>
        /// 三角形偏移在Button左右的寬度
        /// </summary>
        public int TriangleWidth
        {
            // Inside the 20-pixel box, a value of 10 puts both base points at x = 10, so nothing
            // visible is drawn; values above 10 swap the base ends.
            get { return triangleWidth; }
            set { triangleWidth = value; }
        }
        /// <summary>
        /// 三角形偏移在Button上下的寬度
        /// </summary>
        public int TriangleHeight
        {
            // Measured from the apex-side edge of the box. With the 18.7-pixel box from the paint
            // example, 2 leaves a triangle 16.7 tall.
            get { return triangleHeight; }
            set { triangleHeight = value; }
        }
        #endregion



        #region BorderColor Property
        /// <summary>
        /// _Skin_.Button的邊框顏色
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Skin")]
        [Description("边框颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        #endregion

        #region BackGroundColor Property
        /// <summary>
        /// _Skin_.Button的背景顏色
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Skin")]
        [Description("背景颜色")]
        public Color BackGroundColor
        {
            // OnPaint uses this color for any half in the None state.
            get { return backColor; }
            set { backColor = value; }
        }
        #endregion


        /// <summary>
        /// The first SureMousePosition call maps the state held before the press. Only after
        /// MouseActiontype becomes Click does the second call set the half under MouseMovePoint to
        /// Click, which raises its event. Other buttons only refresh the halves.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            SureMousePosition();
            if (mevent.Button == MouseButtons.Left)
            {
                MouseActiontype = MouseActionType.Click;
                SureMousePosition();
                this.Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// Any button release returns to Hover, so the half under the pointer falls back to Hover;
        /// no event is raised on release.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            MouseActiontype = MouseActionType.Hover;
            SureMousePosition();
            this.Invalidate();
            base.OnMouseUp(mevent);
        }
        /// <summary>
        /// While Click holds, moves are ignored, so the pressed half stays highlighted and
        /// MouseMovePoint keeps the press location until mouse up.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (MouseActiontype != MouseActionType.Click)
            {
                MouseMovePoint = e.Location;
                SureMousePosition();
                this.Invalidate();
            }
            base.OnMouseMove(e);
        }
        protected override void OnMouseHover(EventArgs e)
        {
            // Like OnMouseEnter, this sets Hover but judges the half by the point from the last
            // OnMouseMove, not the current pointer position.
            MouseActiontype = MouseActionType.Hover;
            SureMousePosition();
            this.Invalidate();
            base.OnMouseHover(e);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            // The point tested is whatever OnMouseMove last stored; it is refreshed by the first
            // move inside the control.
            MouseActiontype = MouseActionType.Hover;
            
            SureMousePosition();
            this.Invalidate();
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // With None, SureMousePosition sets both halves to None whatever the stored point is.
            MouseActiontype = MouseActionType.None;
            SureMousePosition();
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        #region TriangleColor, TrangleMouseMoveIn, TriangleMouseClick Property
        /// <summary>
        /// (三角形)正常的顏色
        /// </summary>
        public Color TriangleColor
        {
            get { return triangleColor; }
            set
            {
                triangleColor = value;
            }
        }
        /// <summary>
        /// (三角形)當滑鼠移來時的顏色
        /// </summary>
        public Color TriangleMouseMoveIn
        {
            get { return triangleMouseMoveIn; }
            set
            {
                triangleMouseMoveIn = value;
            }
        }
        /// <summary>
        /// (三角形)當按下滑鼠時的顏色
        /// </summary>
        public Color TriangleMouseClick
        {
            get { return triangleMouseClick; }
            set
            {
                triangleMouseClick = value;
            }
        }
        #endregion

        /// <summary>
        /// MouseMovePoint座標區域
        /// </summary>
        private void SureMousePosition()
        {
            // The boxes use the integer half of Height - 1. For Height 41, the upper box covers y
            // 0 to 19 and the lower y 20 to 39, both for x 0 to 19, because RectangleF.Contains
            // excludes the right and bottom edges.
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            RectangleF rect1 = new RectangleF(0, 0, 20, rect.Height / 2);
            RectangleF rect2 = new RectangleF(0, rect.Height / 2, 20, rect.Height / 2);
            // Inside a box, the half copies the control state one to one; outside, it is forced to
            // None. The boxes do not overlap, so at most one half is active.
            if (rect1.Contains(MouseMovePoint))
            {
                if (MouseActiontype == MouseActionType.Hover)
                {
                    UpMouseActiontype = UpMouseActionType.Hover;
                }
                if (MouseActiontype == MouseActionType.Click)
                {
                    UpMouseActiontype = UpMouseActionType.Click;
                }
                if (MouseActiontype == MouseActionType.None)
                {
                    UpMouseActiontype = UpMouseActionType.None;
                }
            }
            else
                UpMouseActiontype = UpMouseActionType.None;

            if (rect2.Contains(MouseMovePoint))
            {
                if (MouseActiontype == MouseActionType.Hover)
                {
                    DownMouseActiontype = DownMouseActionType.Hover;
                }
                if (MouseActiontype == MouseActionType.Click)
                {
                    DownMouseActiontype = DownMouseActionType.Click;
                }
                if (MouseActiontype == MouseActionType.None)
                {
                    DownMouseActiontype = DownMouseActionType.None;
                }
            }
            else
                DownMouseActiontype = DownMouseActionType.None;

        
        }
    }
}
