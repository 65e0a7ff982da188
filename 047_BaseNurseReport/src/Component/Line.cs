/*
 * Implements a report line shape whose two endpoints are stored in the parent's coordinates.
 * Before each screen paint or print it classifies the endpoints as horizontal, vertical, '/' or
 * '\', then moves and resizes the control to wrap the segment and draws it with a pen built from
 * LineColor and LineWidth. Screen painting and printing use parallel routines that compute the
 * bounds the same way; printing adds the control's Left and a band-adjusted top. The last laid-out
 * endpoints are kept in a snapshot so the bounds are recomputed only when an endpoint moves. Only
 * the screen path fills in default endpoints and reorders them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.ComponentModel;
using Base.Nurse.Report.Designer;

namespace Base.Nurse.Report.Component {
	/// <summary>
	/// Registered for the designer through LineDesigner, with Caption as the default property in
	/// the property grid.
	/// </summary>
	[Description("String.Line"), Category("String.ReportComponent"), DefaultProperty("Caption")]
	[Designer(typeof(LineDesigner))]
    public class Line : jalmeDorShape {

		#region Var Defining

		private System.Drawing.Pen aPen;
		Boolean isFristAdd = true ;
        Boolean isStartPaint = false;  //是否开始绘制图形，系统初始绘制用
        /// <summary>
        /// Recomputed from the endpoints by getLineStyle before every paint, print and start/end
        /// point query, so any value assigned here from outside is overwritten.
        /// </summary>
        public StyleLine styleLine = StyleLine.StraightLine;
        private float fLineWidth = 1;
        private Color fLineColor = Color.Black;
        /// <summary>
        /// -1 in all four endpoint fields means the endpoints are unset; the first OnPaint then
        /// derives them from the control's position and width.
        /// </summary>
        public int fX1 = -1;
        public int fY1 = -1;
        public int fX2 = -1;
        public int fY2 = -1;
        /// <summary>
        /// Endpoints as of the last bounds layout; all four stay -1 until RecordChanged first runs.
        /// </summary>
        int ox1 = -1;   //记录操作之前的X1
        int oy1 = -1;
        int ox2 = -1;
        int oy2 = -1;
        private System.ComponentModel.IContainer components = null;
		#endregion

		public Line()
		{
			// The control does not paint its own background, so only the line drawn in OnPaint
			// shows.
			this.SetStyle( ControlStyles.Opaque, true);
			this.CreateControl();

			InitializeComponent();

			//默认设置为空
			fDrawTopBorder    = false;
			// All borders are turned off so the pen line is the only thing drawn.
			fDrawLeftBorder   = false;
			fDrawBottomBorder = false;
			fDrawRightBorder  = false;

            //初始化
            isStartPaint = false;  //不开始绘制图形

            //初始化
            Width = 200;
            // isStartPaint is still false while this default 200x3 size is set, so a paint raised
            // meanwhile returns early and does not lay out the line.
            Height = 3;

            //开始绘制图形 调用OnPaint事件
            isStartPaint = true;  //开始绘制图形
		}

		[ShowProperty(true)]
		[Description("The line width."), Category("Main")]
		public float LineWidth 
		{
			get { return fLineWidth; }
			set 
			{
				// Repaints only when the width really changes. Bounds are recomputed only when an
				// endpoint moves, so the control's thickness follows a new width after the next
				// endpoint change.
				if( fLineWidth!=value )
				{
					fLineWidth = value; 
					Invalidate();
				}
			}
		}

        [ShowProperty(true)]
		[Description("The line color."), Category("Main")]
		public Color LineColor 
		{
			get { return fLineColor; }
			set { fLineColor = value; Invalidate();}
		}

        [ShowProperty(true)]
        [Description("The line Start X."), Category("Main")]
        public int X1
        {
            get { return fX1; }
            // After this change the endpoints no longer match the snapshot, so the next paint
            // recomputes Location and size.
            set { fX1 = value; Invalidate(); }
        }

        [ShowProperty(true)]
        [Description("The line Start Y."), Category("Main")]
        public int Y1
        {
            get { return fY1; }
            set { fY1 = value; Invalidate(); }
        }

        [ShowProperty(true)]
        [Description("The line end X."), Category("Main")]
        public int X2
        {
            get { return fX2; }
            set { fX2 = value; Invalidate(); }
        }

        [ShowProperty(true)]
        [Description("The line end Y."), Category("Main")]
        public int Y2
        {
            get { return fY2; }
            set { fY2 = value; Invalidate(); }
        }
		#region Control Painting

        //绘制直线
        protected override void OnPaint(PaintEventArgs e)
        {
            // The pen is built before the isStartPaint check, so it uses the current color and
            // width even if painting then stops.
            aPen = new System.Drawing.Pen(fLineColor, LineWidth);

            if (!isStartPaint)
                return;

            //第一次绘制设置其默认两点
            if (fX1 == -1 && fX2 == -1 && fY2 == -1 && fY1 == -1)
            {
                // Example: Location (10,20) with Width 200 gives a horizontal line from (10,21) to
                // (210,21).
                fX1 = Location.X;
                fX2 = Location.X + Width;
                fY2 = Location.Y + 1;
                fY1 = Location.Y + 1;
            }

            //调整X1始终小于X2
            if (fX1 > fX2)
            {
                // Both ends are swapped together so the segment is unchanged. Example:
                // (50,10)-(20,40) becomes (20,40)-(50,10), which getLineStyle then reads as '\'
                // because Y1 > Y2.
                int swap = fX1;
                fX1 = fX2;
                fX2 = swap;
                swap = fY1;
                fY1 = fY2;
                fY2 = swap;
            }

            styleLine = getLineStyle();
            switch (styleLine)
            {
                case StyleLine.StraightLine:
                    OnPaintStraightLine(e);
                    break;

                case StyleLine.ForwardSlash:
                    OnPaintForwardSlash(e);
                    break;

                case StyleLine.VerticalLine:
                    OnPaintVerticalLine(e);
                    break;

                case StyleLine.Backslash:
                    OnPaintBackslash(e);
                    break;
            }
        }
        //打印直线
        public override void DoPrint(IPrintPage printPage, int printTop, int bandTop)
        {
            
            // Maps the control's Top into page space. Example: Top 120, bandTop 100, printTop 500
            // gives 520.
            int iTop = Top - bandTop + printTop;
            aPen = new System.Drawing.Pen(fLineColor, LineWidth);

            // Unlike OnPaint, this path neither fills in default endpoints nor reorders them.
            if (!isStartPaint)
                return;

            styleLine = getLineStyle();
            switch (styleLine)
            {
                case StyleLine.StraightLine:
                    OnPaintStraightLine(printPage, iTop);
                    break;

                case StyleLine.ForwardSlash:
                    OnPaintForwardSlash(printPage, iTop);
                    break;

                case StyleLine.VerticalLine:
                    OnPaintVerticalLine(printPage, iTop);
                    break;

                case StyleLine.Backslash:
                    OnPaintBackslash(printPage, iTop);
                    break;
            }
        }
        #region 绘制直线方式
        //水平绘制直线
        private void OnPaintStraightLine(PaintEventArgs e)
        {
            if (!isChanged())
            {
                // The control's top sits half the pen width, rounded up, above the line. Example:
                // LineWidth 3 gives ceil(1.5) = 2, so Top = Y1 - 2, Height = 4, and the line is
                // drawn at local y = 2.
                Location = new System.Drawing.Point(fX1, fY1 - (int)Math.Ceiling((double)(LineWidth / 2)));
                Width = Math.Abs(fX2 - fX1);
                Height = Math.Abs(2 * (int)Math.Ceiling((double)(LineWidth / 2)));
                RecordChanged();
            }
            // Uses local coordinates because e.Graphics is relative to the control.
            e.Graphics.DrawLine(aPen, 0, (int)Math.Ceiling((double)(LineWidth / 2)), Width, (int)Math.Ceiling((double)(LineWidth / 2)));
        }
        //绘制'/'型直线 
        private void OnPaintForwardSlash(PaintEventArgs e)
        {
            if (!isChanged())
            {
                // A '/' line has X1 < X2 and Y1 < Y2, so (X1,Y1) is the top-left corner and the
                // line runs corner to corner.
                Location = new System.Drawing.Point(fX1, fY1);
                Width = Math.Abs(fX2 - fX1);
                Height = Math.Abs(fY2 - fY1);
                RecordChanged();
            }
            e.Graphics.DrawLine(aPen, 0, 0, Width, Height);
        }
        //绘制垂直线
        private void OnPaintVerticalLine(PaintEventArgs e)
        {
            if (!isChanged())
            {
                // Vertical lines never reach the swap in OnPaint because X1 equals X2, so Math.Min
                // picks the upper end as the top.
                Location = new System.Drawing.Point(fX1, Math.Min(fY1, fY2));
                Width = Math.Abs(2 * (int)Math.Ceiling((double)(LineWidth / 2)));
                Height = Math.Abs(fY2 - fY1);
                RecordChanged();
            }
            e.Graphics.DrawLine(aPen, (int)Math.Ceiling((double)(LineWidth / 2)), 0, (int)Math.Ceiling((double)(LineWidth / 2)), Height);
        }
        //绘制'\'型直线
        private void OnPaintBackslash(PaintEventArgs e)
        {
            if (!isChanged())
            {
                // For '\' Y1 > Y2, so Y2 is the top edge and the line runs from bottom-left to
                // top-right.
                Location = new System.Drawing.Point(fX1, fY2);
                Width = Math.Abs(fX2 - fX1);
                Height = Math.Abs(fY2 - fY1);
                RecordChanged();
            }
            e.Graphics.DrawLine(aPen, 0, Height, Width, 0);
        }
        //水平绘制直线
        private void OnPaintStraightLine(IPrintPage e, int top)
        {
            if (!isChanged())
            {
                Location = new System.Drawing.Point(fX1, fY1 - (int)Math.Ceiling((double)(LineWidth / 2)));
                Width = Math.Abs(fX2 - fX1);
                Height = Math.Abs(2 * (int)Math.Ceiling((double)(LineWidth / 2)));
                RecordChanged();
            }
            // Print coordinates are page-based, so Left is added to each x and the band-adjusted
            // top to each y.
            e.DrawLine(aPen, Left, (int)Math.Ceiling((double)(LineWidth / 2)) + top, Width + Left, (int)Math.Ceiling((double)(LineWidth / 2)) + top);
        }
        //绘制'/'型直线 
        private void OnPaintForwardSlash(IPrintPage e, int top)
        {
            if (!isChanged())
            {
                Location = new System.Drawing.Point(fX1, fY1);
                Width = Math.Abs(fX2 - fX1);
                Height = Math.Abs(fY2 - fY1);
                RecordChanged();
            }
            e.DrawLine(aPen, Left, top, Width + Left, Height + top);
        }
        //绘制垂直线
        private void OnPaintVerticalLine(IPrintPage e, int top)
        {
            if (!isChanged())
            {
                Location = new System.Drawing.Point(fX1, Math.Min(fY1, fY2));
                Width = Math.Abs(2 * (int)Math.Ceiling((double)(LineWidth / 2)));
                Height = Math.Abs(fY2 - fY1);
                RecordChanged();
            }
            e.DrawLine(aPen, (int)Math.Ceiling((double)(LineWidth / 2)) + Left, top, (int)Math.Ceiling((double)(LineWidth / 2)) + Left, Height + top);
        }
        //绘制'\'型直线
        private void OnPaintBackslash(IPrintPage e, int top)
        {
            if (!isChanged())
            {
                Location = new System.Drawing.Point(fX1, fY2);
                Width = Math.Abs(fX2 - fX1);
                Height = Math.Abs(fY2 - fY1);
                RecordChanged();
            }
            e.DrawLine(aPen, Left, Height + top, Width + Left, top);
        }
        #endregion

        private bool isChanged()
        {
            // No snapshot yet, so false makes the caller compute the bounds on the first paint or
            // print.
            if (ox1 == -1 && oy1 == -1 && ox2 == -1 && oy2 == -1)
                return false;
            else if (ox1 == fX1 && ox2 == fX2 && fY1 == oy1 && fY2 == oy2)
            {
                // True only when the endpoints equal the last laid-out ones; callers skip the
                // relayout in that case.
                return true;
            }
            else
            {
                return false;
            }
        }

        private void RecordChanged()
        {
            // Taken after Location and size are set, so the next paint with the same endpoints
            // skips the relayout.
            ox1 = fX1;
            ox2 = fX2;
            oy1 = fY1;
            oy2 = fY2;
        }
 
		protected override CreateParams CreateParams 
		{
			get 
			{
				// Starts from the base parameters so only the extended style bit is added to them.
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x20;
				return cp;
			}
		}

        //获取线条样式
        public StyleLine getLineStyle()
        {
            // Vertical is tested first, so a single point (X1 == X2 and Y1 == Y2) counts as
            // vertical. The '\' test assumes X1 < X2, which OnPaint's swap provides.
            if (X1 == X2)
            {
                return StyleLine.VerticalLine;
            }
            else if (Y1 == Y2)
            {
                return StyleLine.StraightLine;
            }
            else if (Y1 > Y2)
            {
                return StyleLine.Backslash;
            }
            else
            {
                return StyleLine.ForwardSlash;
            }
        }
        //获取起始点坐标
        public Point getStartPoint()
        {
            styleLine = getLineStyle();
            switch (styleLine)
            {
                case StyleLine.StraightLine:
                    // Start and end points are in control-local coordinates and match the DrawLine
                    // calls for each style.
                    return new System.Drawing.Point(0, (int)Math.Ceiling((double)(LineWidth / 2)));

                case StyleLine.ForwardSlash:
                    return new System.Drawing.Point(0, 0);

                case StyleLine.VerticalLine:
                    return new System.Drawing.Point((int)Math.Ceiling((double)(LineWidth / 2)), 0);

                case StyleLine.Backslash:
                    return new System.Drawing.Point(0, Height);

                // (-1,-1) is returned for any value outside the four handled styles.
                default:
                    return new System.Drawing.Point(-1, -1);
            }
        }
        //获取终点坐标
        public Point getEndPoint()
        {
            styleLine = getLineStyle();
            switch (styleLine)
            {
                case StyleLine.StraightLine:
                    return new System.Drawing.Point(Width, (int)Math.Ceiling((double)(LineWidth / 2)));

                case StyleLine.ForwardSlash:
                    return new System.Drawing.Point(Width, Height);

                case StyleLine.VerticalLine:
                    return new System.Drawing.Point((int)Math.Ceiling((double)(LineWidth / 2)), Height);

                case StyleLine.Backslash:
                    return new System.Drawing.Point(Width, 0);

                default:
                    return new System.Drawing.Point(-1, -1);
            }
        }
        //设置 X1,Y1,X2,Y2坐标
        public void setLineX1Y1X2Y2(int X1, int Y1, int X2, int Y2)
        {
            // Writes the fields without Invalidate, so the caller must trigger a repaint for the
            // new bounds to take effect.
            fX1 = X1;
            fY1 = Y1;
            fX2 = X2;
            fY2 = Y2;
        }
        #endregion
        #region Component Designer generated code
        
        protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
