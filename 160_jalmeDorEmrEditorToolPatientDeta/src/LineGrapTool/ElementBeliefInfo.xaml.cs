/*
 * A hover popup for one lab result item: it shows the item's fields in labels and draws a rounded
 * speech-bubble outline whose pointer can sit on any of the four sides. m_mthSetDataShow fills the
 * labels, and m_mthBubblingFrame rebuilds the outline's path from the inner grid's measured size.
 * The control removes itself by taking its hosting Canvas out of that Canvas's parent Grid, and it
 * does this in two cases. It happens at once when the pointer leaves the inner grid. It also
 * happens on a one-second timer tick when the ismouseOn flag, kept up to date by the control's own
 * mouse enter and leave handlers, is false. When the control is loaded it calls
 * DgConfirmationPosition, if one is set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using jalmeDor.Mid.LisValueObject;
using System.IO;
using System.Windows.Threading;

namespace jalmeDor.Emr.EditorTool.PatientDetailView.LineGrapTool
{
    public partial class ElementBeliefInfo : UserControl
    {
        /// <summary>
        /// The timer is started in the constructor and fires once a second for as long as the
        /// control exists. Each tick checks ismouseOn to decide whether the popup should remove
        /// itself.
        /// </summary>
        public DispatcherTimer timer = new DispatcherTimer();
        /// <summary>
        /// These direction codes are compared only by equality in m_mthBubblingFrame. Each one
        /// picks the side and corner where the bubble's pointer is drawn. An int that matches none
        /// of them leaves the outline unchanged.
        /// </summary>
        public static readonly int DirectionDR = 1;
        public static readonly int DirectionTR = 2;
        public static readonly int DirectionDL = 3;
        public static readonly int DirectionTL = 4;
        public static readonly int DirectionLT = 11;
        public static readonly int DirectionRT = 12;
        public static readonly int DirectionLD = 31;
        public static readonly int DirectionRD = 32;
        /// <summary>
        /// True while the pointer is over this control. It is set by the MouseEnter and MouseLeave
        /// handlers and read by timer_Tick, so the popup stays up while it is hovered.
        /// </summary>
        public bool ismouseOn = false;
        /// <summary>
        /// The gap between the drawing origin and the bubble's body, and also how far the pointer
        /// tip sticks out past the body. With 20, a left-side pointer tip lands at x = 0 and a
        /// right-side tip at dblWidth + 40.
        /// </summary>
        public double dblMargin = 20;
        /// <summary>
        /// Half the width of the pointer's base, measured along the edge the pointer sits on. With
        /// 8 the base spans 16 units, centred on the pointer position.
        /// </summary>
        public double dblZhe = 8;
        /// <summary>
        /// The radius of each rounded corner. Each ArcSegment ends dblArcLenth away on both axes
        /// and uses this value for both radii, which gives a quarter-circle corner.
        /// </summary>
        public double dblArcLenth = 5;
        /// <summary>
        /// The distance from the chosen corner's edge to the centre of the pointer base. With 30
        /// and a 200-unit-wide body, a top pointer near the right corner centres at x = 20 + 200 -
        /// 30 = 190.
        /// </summary>
        public double dblDeviation = 30;
        public delegate void DgConfirmationPositionHandler();
        /// <summary>
        /// A callback with no arguments, run from UserControl_Loaded when it is set. It lets the
        /// owner act once the control has loaded.
        /// </summary>
        public DgConfirmationPositionHandler DgConfirmationPosition;

        /// <summary>
        /// Wires up the mouse tracking, loads the icon image and starts the self-removal timer. The
        /// timer begins ticking here, before the control is necessarily shown or hovered.
        /// </summary>
        public ElementBeliefInfo()
        {
            InitializeComponent();
            // Leaving the inner grid removes the popup straight away. Leaving the whole control
            // only clears ismouseOn, and then the next timer tick removes it.
            this.grid.MouseLeave += new MouseEventHandler(Grid_MouseLeave);
            this.MouseEnter += new MouseEventHandler(DetailInfo_MouseEnter);
            this.MouseLeave += new MouseEventHandler(DetailInfo_MouseLeave);

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            byte[] bytes = null;
            // The embedded resource image is written into the memory stream as PNG bytes, so that
            // a WPF BitmapImage can decode it from a stream.
            Properties.Resources.悬停框图标.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            // After Save the stream position is at the end. Rewinding to 0 lets BitmapImage read
            // the PNG from its first byte.
            ms.Position = 0;
            bytes = ms.GetBuffer();
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.Default;
            // The memory stream is handed to the image as its source and is not closed here.
            image.StreamSource = ms;
            image.EndInit();
            this.image.Source = image;
            // An interval of 1000 milliseconds: the popup can stay up to about one second after
            // the pointer leaves the control before a tick removes it.
            this.timer.Interval =  new TimeSpan(0,0,0,0,1000);
            this.timer.Tick += new EventHandler(timer_Tick);
            this.timer.IsEnabled = true;
        }

        /// <summary>
        /// Removes the popup when the pointer is not over it. It assumes the control is hosted in a
        /// Canvas that is a child of a Grid. Once the Canvas has been removed, its Parent becomes
        /// null, so later ticks find nothing to remove.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            // While the pointer is over the control, the tick does nothing and the popup stays.
            if (!this.ismouseOn)
            {
                if (this.Parent != null)
                {
                    // Only the hosting Canvas is taken out of the Grid's children, which takes
                    // this control out of the visual tree along with it.
                    if ((this.Parent as System.Windows.Controls.Canvas).Parent != null)
                        ((this.Parent as System.Windows.Controls.Canvas).Parent as System.Windows.Controls.Grid).Children.Remove((this.Parent as System.Windows.Controls.Canvas));
                }
            }
        }

        /// <summary>
        /// Clears the hover flag. Removal then waits for the next timer tick rather than happening
        /// here.
        /// </summary>
        void DetailInfo_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ismouseOn = false;
        }

        /// <summary>
        /// Sets the hover flag, so pending timer ticks leave the popup in place.
        /// </summary>
        void DetailInfo_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ismouseOn = true;
        }

        /// <summary>
        /// Leaving the inner grid removes the hosting Canvas at once, without waiting for the
        /// timer.
        /// </summary>
        void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            // This reads Parent as a Canvas and its Parent as a Grid, the same layout that
            // timer_Tick expects.
            if ((this.Parent as System.Windows.Controls.Canvas).Parent != null)
                ((this.Parent as System.Windows.Controls.Canvas).Parent as System.Windows.Controls.Grid).Children.Remove((this.Parent as System.Windows.Controls.Canvas));
        }

        /// <summary>
        /// Copies one result item's fields into the labels. The date is passed in separately, and
        /// the main check name is shown as given.
        /// </summary>
        public void m_mthSetDataShow(clsLisCheckResultItemsVO p_odjItem, DateTime p_datTime,string p_strMainCheckName)
        {
            // ToShortDateString formats using the current culture, so the date text depends on the
            // machine's settings.
            this.lblDate.Content = p_datTime.ToShortDateString();
            // Builds the summary line as name, colon, result, a space, then unit. For example,
            // name WBC, result 5.2 and unit g/L give "WBC:5.2 g/L".
            string strInfo = p_odjItem.m_strITEMNAME_VCHR + ":" + p_odjItem.m_strCHECKRESULT_VCHR + " " + p_odjItem.m_strUNIT_VCHR;
            this.MainInfoLabel.Content = strInfo;
            this.lblItemNameInfo.Content = p_odjItem.m_strITEMNAME_VCHR;
            this.lblCheckResultInfo.Content = p_odjItem.m_strCHECKRESULT_VCHR;
            this.lblCheckUnitInfo.Content = p_odjItem.m_strUNIT_VCHR;
            this.lblReferrangeInfo.Content = p_odjItem.m_strREFERRANGE_VCHR;
            this.lblMainCheckInfo.Content = p_strMainCheckName;
            // Type 0 and type 1 each map to a fixed label. Any other value clears the type label,
            // so text left from an earlier call is not shown.
            switch (p_odjItem.m_intType)
            {
                case 0:
                    this.lblCheckTypeInfo.Content = "普通检验";
                    break;
                case 1:
                    this.lblCheckTypeInfo.Content = "细菌";
                    break;
                default :
                    this.lblCheckTypeInfo.Content = "";
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the bubble outline as one closed figure, drawn clockwise from just after the
        /// top-left corner. The figure is the grid's size plus 2 on each axis, inset by dblMargin.
        /// It has four rounded corners and a triangular pointer spliced into one edge, chosen by
        /// p_intDirection. Worked with grid 198 by 98, dblWidth and dblHeight are 200 and 100. The
        /// body then spans x 20 to 220 and y 20 to 120, and the pointer tip reaches out to 0 or 240
        /// horizontally, or to 0 or 140 vertically.
        /// </summary>
        public void m_mthBubblingFrame(int p_intDirection)
        {
            // In the DirectionDR branch the pointer sits on the right edge, dblDeviation above the
            // bottom. With the sizes above it centres at y = 20 + 100 - 30 = 90, its base spans y
            // 82 to 98, and its tip is at (240, 90).
            if (p_intDirection == ElementBeliefInfo.DirectionDR)
            {
                // ActualWidth and ActualHeight stay 0 until the grid has been laid out. Called
                // before layout, the outline collapses to the corners and the pointer.
                double dblWidth = this.grid.ActualWidth + 2;
                double dblHeight = this.grid.ActualHeight + 2;
                // The start point sits dblArcLenth to the right of the top-left corner. That way
                // the last arc closes the figure exactly back onto this point.
                Figure.StartPoint = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                PathSegmentCollection PathSegmentCollection1 = new PathSegmentCollection();
                LineSegment lineSegment1 = new LineSegment();
                // The top edge runs to dblArcLenth short of the right side, which is where the
                // top-right corner arc begins.
                lineSegment1.Point = new Point(dblWidth + this.dblMargin - this.dblArcLenth, this.dblMargin);
                PathSegmentCollection1.Add(lineSegment1);
                ArcSegment ArcSegment1 = new ArcSegment();
                // This corner arc moves down dblArcLenth as well as right, to the start of the
                // right edge. The clockwise sweep makes it bulge outward.
                ArcSegment1.Point = new Point(dblWidth + this.dblMargin, this.dblMargin + this.dblArcLenth);
                ArcSegment1.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment1.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment1);

                PolyLineSegment PolyLineSegment1 = new PolyLineSegment();
                // The pointer is spliced into the right edge: down to the base's upper end, out to
                // the tip at dblWidth + 2 * dblMargin, back to the base's lower end, then on down
                // to where the bottom-right corner arc starts. The points must stay in clockwise
                // order, or the edge would double back on itself.
                PolyLineSegment1.Points = new PointCollection() { new Point(dblWidth + this.dblMargin, this.dblMargin + dblHeight - this.dblDeviation - this.dblZhe), new Point(dblWidth + 2 * this.dblMargin, this.dblMargin + dblHeight - this.dblDeviation), new Point(dblWidth + this.dblMargin, this.dblMargin + dblHeight - this.dblDeviation + this.dblZhe), new Point(dblWidth + this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth) };
                PathSegmentCollection1.Add(PolyLineSegment1);

                ArcSegment ArcSegment2 = new ArcSegment();
                // The bottom-right corner arc ends on the bottom edge, its x stepped back from the
                // right side.
                ArcSegment2.Point = new Point(dblWidth + this.dblMargin - 5, dblHeight + this.dblMargin);
                ArcSegment2.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment2.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment2);

                LineSegment lineSegment2 = new LineSegment();
                // The bottom edge runs leftward to dblArcLenth short of the left side.
                lineSegment2.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin + dblHeight);
                PathSegmentCollection1.Add(lineSegment2);

                ArcSegment ArcSegment3 = new ArcSegment();
                // The bottom-left corner arc turns the path upward onto the left edge.
                ArcSegment3.Point = new Point(this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                ArcSegment3.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment3.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment3);

                LineSegment lineSegment3 = new LineSegment();
                // The left edge runs up to the top-left corner arc.
                lineSegment3.Point = new Point(this.dblMargin, this.dblMargin + this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment3);

                ArcSegment ArcSegment4 = new ArcSegment();
                // The final arc ends on the start point, which closes the outline.
                ArcSegment4.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                ArcSegment4.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment4.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment4);

                // Replacing the whole segment collection means each call discards the previous
                // shape rather than adding to it.
                this.Figure.Segments = PathSegmentCollection1;
                // The path is made visible only once a matching direction has built a shape.
                this.MyPath.Visibility = Visibility.Visible;
            }
            else if (p_intDirection == ElementBeliefInfo.DirectionTR)
            {
                // In the DirectionTR branch the pointer is on the right edge, dblDeviation below
                // the top. With dblMargin 20 it centres at y = 20 + 30 = 50 and spans 42 to 58.
                // The other edges and corners match the DirectionDR branch.
                double dblWidth = this.grid.ActualWidth + 2;
                double dblHeight = this.grid.ActualHeight + 2;
                Figure.StartPoint = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                PathSegmentCollection PathSegmentCollection1 = new PathSegmentCollection();
                LineSegment lineSegment1 = new LineSegment();
                lineSegment1.Point = new Point(dblWidth + this.dblMargin - this.dblArcLenth, this.dblMargin);
                PathSegmentCollection1.Add(lineSegment1);
                ArcSegment ArcSegment1 = new ArcSegment();
                ArcSegment1.Point = new Point(dblWidth + this.dblMargin, this.dblMargin + this.dblArcLenth);
                ArcSegment1.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment1.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment1);

                PolyLineSegment PolyLineSegment1 = new PolyLineSegment();
                // Same right-edge splice as DirectionDR, with the centre measured from the top:
                // base ends at y 42 and 58, tip at (240, 50) in the 200 by 100 example.
                PolyLineSegment1.Points = new PointCollection() { new Point(dblWidth + this.dblMargin, this.dblMargin + dblDeviation - this.dblZhe), new Point(dblWidth + 2 * this.dblMargin, this.dblMargin + dblDeviation), new Point(dblWidth + this.dblMargin, this.dblMargin + dblDeviation + this.dblZhe), new Point(dblWidth + this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth) };
                PathSegmentCollection1.Add(PolyLineSegment1);

                ArcSegment ArcSegment2 = new ArcSegment();
                ArcSegment2.Point = new Point(dblWidth + this.dblMargin - 5, dblHeight + this.dblMargin);
                ArcSegment2.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment2.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment2);

                LineSegment lineSegment2 = new LineSegment();
                lineSegment2.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin + dblHeight);
                PathSegmentCollection1.Add(lineSegment2);

                ArcSegment ArcSegment3 = new ArcSegment();
                ArcSegment3.Point = new Point(this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                ArcSegment3.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment3.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment3);

                LineSegment lineSegment3 = new LineSegment();
                lineSegment3.Point = new Point(this.dblMargin, this.dblMargin + this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment3);

                ArcSegment ArcSegment4 = new ArcSegment();
                ArcSegment4.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                ArcSegment4.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment4.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment4);

                this.Figure.Segments = PathSegmentCollection1;
                this.MyPath.Visibility = Visibility.Visible;
            }
            else if (p_intDirection == ElementBeliefInfo.DirectionDL)
            {
                // In the DirectionDL branch the right edge is plain and the pointer moves to the
                // left edge, dblDeviation above the bottom. Because the path is clockwise, the
                // left edge is drawn bottom to top.
                double dblWidth = this.grid.ActualWidth + 2;
                double dblHeight = this.grid.ActualHeight + 2;
                Figure.StartPoint = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                PathSegmentCollection PathSegmentCollection1 = new PathSegmentCollection();
                LineSegment lineSegment1 = new LineSegment();
                lineSegment1.Point = new Point(dblWidth + this.dblMargin - this.dblArcLenth, this.dblMargin);
                PathSegmentCollection1.Add(lineSegment1);
                ArcSegment ArcSegment1 = new ArcSegment();
                ArcSegment1.Point = new Point(dblWidth + this.dblMargin, this.dblMargin + this.dblArcLenth);
                ArcSegment1.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment1.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment1);

                LineSegment lineSegment2 = new LineSegment();
                // With no pointer on this side, the right edge is one straight line down to the
                // bottom-right corner arc.
                lineSegment2.Point = new Point(dblWidth + this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment2);

                ArcSegment ArcSegment2 = new ArcSegment();
                ArcSegment2.Point = new Point(dblWidth + this.dblMargin - 5, dblHeight + this.dblMargin);
                ArcSegment2.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment2.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment2);
               

                LineSegment lineSegment3 = new LineSegment();
                lineSegment3.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin + dblHeight);
                PathSegmentCollection1.Add(lineSegment3);

                ArcSegment ArcSegment3 = new ArcSegment();
                ArcSegment3.Point = new Point(this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                ArcSegment3.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment3.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment3);

                PolyLineSegment PolyLineSegment1 = new PolyLineSegment();
                // Because the left edge is drawn upward, the base's lower end at y = 98 comes
                // first. The path then goes to the tip at (0, 90) and the base's upper end at 82,
                // before continuing up to the top-left corner arc. All figures use the 200 by 100
                // example.
                PolyLineSegment1.Points = new PointCollection() { new Point(this.dblMargin, dblHeight + this.dblMargin - this.dblDeviation + this.dblZhe), new Point(0, dblHeight + this.dblMargin - this.dblDeviation), new Point(this.dblMargin, dblHeight + this.dblMargin - this.dblDeviation - this.dblZhe), new Point(this.dblMargin, this.dblMargin + this.dblArcLenth) };
                PathSegmentCollection1.Add(PolyLineSegment1);

                ArcSegment ArcSegment4 = new ArcSegment();
                ArcSegment4.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin );
                ArcSegment4.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment4.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment4);

                this.Figure.Segments = PathSegmentCollection1;
                this.MyPath.Visibility = Visibility.Visible;
            }
            else if (p_intDirection == ElementBeliefInfo.DirectionTL)
            {
                // In the DirectionTL branch the pointer is on the left edge, dblDeviation below
                // the top, and is again drawn bottom to top.
                double dblWidth = this.grid.ActualWidth + 2;
                double dblHeight = this.grid.ActualHeight + 2;
                Figure.StartPoint = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                PathSegmentCollection PathSegmentCollection1 = new PathSegmentCollection();
                LineSegment lineSegment1 = new LineSegment();
                lineSegment1.Point = new Point(dblWidth + this.dblMargin - this.dblArcLenth, this.dblMargin);
                PathSegmentCollection1.Add(lineSegment1);
                ArcSegment ArcSegment1 = new ArcSegment();
                ArcSegment1.Point = new Point(dblWidth + this.dblMargin, this.dblMargin + this.dblArcLenth);
                ArcSegment1.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment1.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment1);

                LineSegment lineSegment2 = new LineSegment();
                lineSegment2.Point = new Point(dblWidth + this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment2);

                ArcSegment ArcSegment2 = new ArcSegment();
                ArcSegment2.Point = new Point(dblWidth + this.dblMargin - 5, dblHeight + this.dblMargin);
                ArcSegment2.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment2.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment2);
                
                LineSegment lineSegment3 = new LineSegment();
                lineSegment3.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin + dblHeight);
                PathSegmentCollection1.Add(lineSegment3);

                ArcSegment ArcSegment3 = new ArcSegment();
                ArcSegment3.Point = new Point(this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                ArcSegment3.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment3.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment3);
                
                PolyLineSegment PolyLineSegment1 = new PolyLineSegment();
                // The base runs from y = 20 + 30 + 8 = 58 up to 42, with the tip at (0, 50). This
                // is then followed by the rise to the top-left corner arc.
                PolyLineSegment1.Points = new PointCollection() { new Point(this.dblMargin, this.dblMargin + this.dblDeviation + this.dblZhe), new Point(0, this.dblMargin + this.dblDeviation), new Point(this.dblMargin, this.dblMargin + this.dblDeviation - this.dblZhe), new Point(this.dblMargin, this.dblMargin + this.dblArcLenth) };
                PathSegmentCollection1.Add(PolyLineSegment1);

                ArcSegment ArcSegment4 = new ArcSegment();
                ArcSegment4.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                ArcSegment4.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment4.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment4);

                this.Figure.Segments = PathSegmentCollection1;
                this.MyPath.Visibility = Visibility.Visible;
            }
            else if (p_intDirection == ElementBeliefInfo.DirectionLT)
            {
                // In the DirectionLT branch the pointer is on the top edge, dblDeviation right of
                // the left side. The polyline replaces the plain top line, so the figure still
                // begins at the same start point.
                double dblWidth = this.grid.ActualWidth + 2;
                double dblHeight = this.grid.ActualHeight + 2;
                Figure.StartPoint = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                PathSegmentCollection PathSegmentCollection1 = new PathSegmentCollection();
                PolyLineSegment PolyLineSegment1 = new PolyLineSegment();
                // Left to right along the top: the base starts at x = 20 + 30 - 8 = 42, the tip is
                // at (50, 0), the base ends at 58, and the line then runs on to the top-right
                // corner arc at 215.
                PolyLineSegment1.Points = new PointCollection() { new Point(this.dblMargin + this.dblDeviation - this.dblZhe, this.dblMargin), new Point(this.dblMargin + this.dblDeviation, 0), new Point(this.dblMargin + this.dblDeviation + this.dblZhe, this.dblMargin), new Point(this.dblMargin + dblWidth - this.dblArcLenth, this.dblMargin) };
                PathSegmentCollection1.Add(PolyLineSegment1);

                ArcSegment ArcSegment1 = new ArcSegment();
                ArcSegment1.Point = new Point(dblWidth + this.dblMargin, this.dblMargin + this.dblArcLenth);
                ArcSegment1.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment1.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment1);

                LineSegment lineSegment2 = new LineSegment();
                lineSegment2.Point = new Point(dblWidth + this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment2);

                ArcSegment ArcSegment2 = new ArcSegment();
                ArcSegment2.Point = new Point(dblWidth + this.dblMargin - 5, dblHeight + this.dblMargin);
                ArcSegment2.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment2.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment2);

                LineSegment lineSegment3 = new LineSegment();
                lineSegment3.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin + dblHeight);
                PathSegmentCollection1.Add(lineSegment3);

                ArcSegment ArcSegment3 = new ArcSegment();
                ArcSegment3.Point = new Point(this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                ArcSegment3.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment3.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment3);

                LineSegment lineSegment4 = new LineSegment();
                lineSegment4.Point = new Point(this.dblMargin, this.dblMargin + this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment4);

                ArcSegment ArcSegment4 = new ArcSegment();
                ArcSegment4.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                ArcSegment4.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment4.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment4);

                this.Figure.Segments = PathSegmentCollection1;
                this.MyPath.Visibility = Visibility.Visible;
            }
            else if (p_intDirection == ElementBeliefInfo.DirectionRT)
            {
                // In the DirectionRT branch the pointer is on the top edge, dblDeviation left of
                // the right side. Everything after the top edge matches the DirectionLT branch.
                double dblWidth = this.grid.ActualWidth + 2;
                double dblHeight = this.grid.ActualHeight + 2;
                Figure.StartPoint = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                PathSegmentCollection PathSegmentCollection1 = new PathSegmentCollection();
                PolyLineSegment PolyLineSegment1 = new PolyLineSegment();
                // With a 200-wide body the pointer centres at x = 20 + 200 - 30 = 190. Its base
                // runs from 182 to 198 and its tip is at (190, 0). If dblWidth is below
                // dblDeviation + dblZhe + dblArcLenth, these points fall left of the start point
                // and the top edge folds back on itself.
                PolyLineSegment1.Points = new PointCollection() { new Point(this.dblMargin + dblWidth - this.dblDeviation - this.dblZhe, this.dblMargin), new Point(this.dblMargin + dblWidth - this.dblDeviation, 0), new Point(this.dblMargin + dblWidth - this.dblDeviation + this.dblZhe, this.dblMargin), new Point(this.dblMargin + dblWidth - this.dblArcLenth, this.dblMargin) };
                PathSegmentCollection1.Add(PolyLineSegment1);

                ArcSegment ArcSegment1 = new ArcSegment();
                ArcSegment1.Point = new Point(dblWidth + this.dblMargin, this.dblMargin + this.dblArcLenth);
                ArcSegment1.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment1.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment1);

                LineSegment lineSegment2 = new LineSegment();
                lineSegment2.Point = new Point(dblWidth + this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment2);

                ArcSegment ArcSegment2 = new ArcSegment();
                ArcSegment2.Point = new Point(dblWidth + this.dblMargin - 5, dblHeight + this.dblMargin);
                ArcSegment2.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment2.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment2);

                LineSegment lineSegment3 = new LineSegment();
                lineSegment3.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin + dblHeight);
                PathSegmentCollection1.Add(lineSegment3);

                ArcSegment ArcSegment3 = new ArcSegment();
                ArcSegment3.Point = new Point(this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                ArcSegment3.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment3.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment3);

                LineSegment lineSegment4 = new LineSegment();
                lineSegment4.Point = new Point(this.dblMargin, this.dblMargin + this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment4);

                ArcSegment ArcSegment4 = new ArcSegment();
                ArcSegment4.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                ArcSegment4.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment4.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment4);

                this.Figure.Segments = PathSegmentCollection1;
                this.MyPath.Visibility = Visibility.Visible;
            }
            else if (p_intDirection == ElementBeliefInfo.DirectionLD)
            {
                // In the DirectionLD branch the pointer is on the bottom edge, dblDeviation right
                // of the left side. Because the path is clockwise, the bottom edge is drawn right
                // to left.
                double dblWidth = this.grid.ActualWidth + 2;
                double dblHeight = this.grid.ActualHeight + 2;
                Figure.StartPoint = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                PathSegmentCollection PathSegmentCollection1 = new PathSegmentCollection();
                LineSegment lineSegment1 = new LineSegment();
                lineSegment1.Point = new Point(dblWidth + this.dblMargin - this.dblArcLenth, this.dblMargin);
                PathSegmentCollection1.Add(lineSegment1);
                ArcSegment ArcSegment1 = new ArcSegment();
                ArcSegment1.Point = new Point(dblWidth + this.dblMargin, this.dblMargin + this.dblArcLenth);
                ArcSegment1.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment1.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment1);

                LineSegment lineSegment2 = new LineSegment();
                lineSegment2.Point = new Point(dblWidth + this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment2);

                ArcSegment ArcSegment2 = new ArcSegment();
                ArcSegment2.Point = new Point(dblWidth + this.dblMargin - 5, dblHeight + this.dblMargin);
                ArcSegment2.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment2.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment2);

                PolyLineSegment PolyLineSegment1 = new PolyLineSegment();
                // Going leftward, the base starts at x = 58, the tip is at (50, 140), which is
                // dblHeight + 2 * dblMargin, and the base ends at 42. The line then continues to
                // 25, where the bottom-left corner arc begins.
                PolyLineSegment1.Points = new PointCollection() { new Point(this.dblMargin + this.dblDeviation + this.dblZhe, dblHeight + this.dblMargin), new Point(this.dblMargin + this.dblDeviation, dblHeight + 2 * this.dblMargin), new Point(this.dblMargin + this.dblDeviation - this.dblZhe, dblHeight + this.dblMargin), new Point(this.dblArcLenth + this.dblMargin, dblHeight + this.dblMargin) };
                PathSegmentCollection1.Add(PolyLineSegment1);

                ArcSegment ArcSegment3 = new ArcSegment();
                ArcSegment3.Point = new Point(this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                ArcSegment3.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment3.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment3);

                LineSegment lineSegment3 = new LineSegment();
                lineSegment3.Point = new Point(this.dblMargin, this.dblMargin + this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment3);

                ArcSegment ArcSegment4 = new ArcSegment();
                ArcSegment4.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                ArcSegment4.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment4.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment4);

                this.Figure.Segments = PathSegmentCollection1;
                this.MyPath.Visibility = Visibility.Visible;
            }
            else if (p_intDirection == ElementBeliefInfo.DirectionRD)
            {
                // In the DirectionRD branch the pointer is on the bottom edge, dblDeviation left
                // of the right side, and is also drawn right to left.
                double dblWidth = this.grid.ActualWidth + 2;
                double dblHeight = this.grid.ActualHeight + 2;
                Figure.StartPoint = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                PathSegmentCollection PathSegmentCollection1 = new PathSegmentCollection();
                LineSegment lineSegment1 = new LineSegment();
                lineSegment1.Point = new Point(dblWidth + this.dblMargin - this.dblArcLenth, this.dblMargin);
                PathSegmentCollection1.Add(lineSegment1);
                ArcSegment ArcSegment1 = new ArcSegment();
                ArcSegment1.Point = new Point(dblWidth + this.dblMargin, this.dblMargin + this.dblArcLenth);
                ArcSegment1.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment1.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment1);

                LineSegment lineSegment2 = new LineSegment();
                lineSegment2.Point = new Point(dblWidth + this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment2);

                ArcSegment ArcSegment2 = new ArcSegment();
                ArcSegment2.Point = new Point(dblWidth + this.dblMargin - 5, dblHeight + this.dblMargin);
                ArcSegment2.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment2.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment2);

                PolyLineSegment PolyLineSegment1 = new PolyLineSegment();
                // With a 200-wide body the base runs from x = 198 to 182, with the tip at (190,
                // 140). The line then continues to the bottom-left corner arc at x = 25.
                PolyLineSegment1.Points = new PointCollection() { new Point(this.dblMargin + dblWidth - this.dblDeviation + this.dblZhe, dblHeight + this.dblMargin), new Point(this.dblMargin + dblWidth - this.dblDeviation, dblHeight + 2 * this.dblMargin), new Point(this.dblMargin + dblWidth - this.dblDeviation - this.dblZhe, dblHeight + this.dblMargin), new Point(this.dblArcLenth + this.dblMargin, dblHeight + this.dblMargin) };
                PathSegmentCollection1.Add(PolyLineSegment1);

                ArcSegment ArcSegment3 = new ArcSegment();
                ArcSegment3.Point = new Point(this.dblMargin, dblHeight + this.dblMargin - this.dblArcLenth);
                ArcSegment3.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment3.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment3);

                LineSegment lineSegment3 = new LineSegment();
                lineSegment3.Point = new Point(this.dblMargin, this.dblMargin + this.dblArcLenth);
                PathSegmentCollection1.Add(lineSegment3);

                ArcSegment ArcSegment4 = new ArcSegment();
                ArcSegment4.Point = new Point(this.dblMargin + this.dblArcLenth, this.dblMargin);
                ArcSegment4.Size = new Size(this.dblArcLenth, this.dblArcLenth);
                ArcSegment4.SweepDirection = SweepDirection.Clockwise;
                PathSegmentCollection1.Add(ArcSegment4);

                this.Figure.Segments = PathSegmentCollection1;
                this.MyPath.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Runs once the control has loaded. It hands control to whatever callback the owner stored
        /// in DgConfirmationPosition.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // With no callback set, loading does nothing more.
            if(this.DgConfirmationPosition != null)
                this.DgConfirmationPosition();
        }
    }
}
