/*
 * Draws a seven-day chart of one or more data series on drawingPaintCanvas, over a background grid
 * of 11 rows by 42 columns built once in DrawLineGrid. Fresh is the entry point. It hides the
 * pooled DisCircle markers, clears the canvas, calls PaintGridLine, counts the series not listed
 * in DisableDisplay, and passes each such series to drawPoint in reverse order along with a band
 * number. drawPoint chooses a value range for the series. Then, for each DrawInfo dated within
 * seven days of StarDate, it turns each of its six values above -1111 into a point through
 * getXandY, joins that point to the previous one with DrawLine, and places a marker taken from the
 * Circles pool through getNewdc. Every marker shares one InfoForm canvas holding the single info
 * object, and Border_SizeChanged re-runs Fresh whenever the container is resized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using static jalmeDor.Emr.EditorTool.PatientDetailView.ValueObject;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// DisplayControlxaml.xaml 的交互逻辑
    /// </summary>
    public partial class DisplayControlxaml : UserControl
    {
        /// <summary>
        /// 信息面板
        /// </summary>
        private Canvas InfoForm;
        /// <summary>
        /// 起始日期
        /// </summary>
        public DateTime StarDate;
        /// <summary>
        /// 附加数据
        /// </summary>
        public List<DataInfo> tempotherInfo = new List<DataInfo>();
        /// <summary>
        /// 数据点缓存池
        /// </summary>
        private List<DisCircle> Circles = new List<DisCircle>();
        /// <summary>
        /// 气泡数据
        /// </summary>
        private DetailInfo info = new DetailInfo();
        /// <summary>
        /// 画布绘制宽度
        /// </summary>
        public double ActualDrawWidth = 0;
        /// <summary>
        /// 画布绘制模式
        /// </summary>
        public bool DrawMode = true;
        /// <summary>
        ///  控制图表显示线图
        /// </summary>
        public bool DisplayLine = true;
        /// <summary>
        /// 是否分开绘制图表
        /// </summary>
        public bool IsSpilt = false;
        /// <summary>
        /// 显示数据数量
        /// </summary>
        private int DataCount = 0;
        /// <summary>
        /// 隐藏显示集
        /// </summary>
        public List<int> DisableDisplay = new List<int>();
        /// <summary>
        /// 绘制数据
        /// </summary>
        public List<DataInfo> AllPaintInfo = new List<DataInfo>();

        /// <summary>
        /// Builds the marker pool and the background grid once. Circles is still empty while this
        /// runs, so each getNewdc call falls through to a brand-new DisCircle. Hiding each one
        /// right afterwards is what lets getNewdc hand it out later, because reuse requires a
        /// hidden marker with no parent.
        /// </summary>
        public DisplayControlxaml()
        {
            InitializeComponent();
            // InfoForm is created only here and is handed to every marker as its Newcan, so all
            // markers on the chart point at this one canvas.
            InfoForm = new Canvas();
            // Preallocates 336 markers. When a redraw needs more than the pool can supply,
            // getNewdc returns fresh circles that are never added to Circles, so they are not
            // reused on the next redraw.
            for (int i = 0; i < 336; i++)
            {
                DisCircle dc = getNewdc();
                dc.Visibility = Visibility.Hidden;
                Circles.Add(dc);
            }
            // Eleven equal rows for the horizontal grid lines. Rows and columns are added before
            // any Border is placed, so Grid.SetRow and Grid.SetColumn below refer to existing
            // definitions.
            for (int i = 0; i < 11; i++)
            {
                DrawLineGrid.RowDefinitions.Add(new RowDefinition());
            }
            // Forty-two equal columns, which is seven days times the six slots per day that
            // getXandY uses for its x position.
            for (int i = 0; i < 42; i++)
            {
                DrawLineGrid.ColumnDefinitions.Add(new ColumnDefinition());
            }
            //折线图
            for (int y = 0; y < 11; y++)
            {
                for (int i = 0; i < 42; i++)
                {
                    // Each cell gets its own Border, and the Border's edges are what draw the grid
                    // lines; there is no Border for the outer top or left edge.
                    Border img = new Border();
                    img.Margin = new Thickness(0);
                    img.Padding = new Thickness(0);
                    // By default only the right and bottom edges are drawn, so two neighbouring
                    // cells share one 1-pixel line instead of drawing it twice.
                    img.BorderThickness = new Thickness(0, 0, 1, 1);
                    // Bottom row, except its last cell: keep the right edge and drop the bottom
                    // one, so the grid has no line along its lower border.
                    if (y == 10 && i != 41) img.BorderThickness = new Thickness(0, 0, 1, 0);
                    // The bottom-right cell draws no edge at all, since it is both in the last row
                    // and in the last column.
                    if (y == 10 && i == 41) img.BorderThickness = new Thickness(0, 0, 0, 0);
                    // Last column above the bottom row: drop the right edge and keep the bottom
                    // one, so the grid has no line along its right border.
                    if (y != 10 && i == 41) img.BorderThickness = new Thickness(0, 0, 0, 1);
                    // Light grey; a new brush object is created for every one of the 462 cells.
                    img.BorderBrush = new SolidColorBrush(Color.FromRgb(198, 198, 198));
                    DrawLineGrid.Children.Add(img);
                    // Places the border in column i and row y. The cell only appears in the right
                    // place because the row and column definitions were added above.
                    Grid.SetColumn(img, i);
                    Grid.SetRow(img, y);
                }
            }
        }
        /// <summary>
        /// 获得一个多余的点
        /// </summary>
        /// <returns></returns>
        private DisCircle getNewdc()
        {
            // Linear scan for a marker that is both hidden and detached. Fresh hides every pooled
            // marker and clears drawingPaintCanvas, which removes the parent, and that is what
            // makes the markers eligible again on the next redraw. A marker still on the canvas is
            // skipped even if it is hidden.
            foreach (DisCircle dc in Circles)
            {
                if (dc.Visibility == Visibility.Hidden && dc.Parent == null)
                {
                    // Gives the marker its own new list built from the current tempotherInfo, so
                    // later changes to that field's list do not change the marker's list. The
                    // DataInfo items themselves are shared, not cloned. It is set at reuse time,
                    // so a marker carries whatever tempotherInfo held during this redraw.
                    dc.tempotherInfo = new List<DataInfo>(tempotherInfo);
                    dc.Visibility = Visibility.Visible;
                    return dc;
                }
            }
            // Reached when no pooled marker is free, which includes every call made from the
            // constructor. The returned circle is not added to Circles and gets no copy of
            // tempotherInfo.
            return new DisCircle();
        }
        /// <summary>
        /// 根据数据流绘制点
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        void drawPoint(DataInfo data, int index)
        {
            // (-1,-1) means there is no previous point yet. DrawLine skips the segment while p1.X
            // is -1, so the first value drawn for this series gets a marker but no connecting
            // line. lastpoint lives for the whole series, so the line runs through all of its
            // values in list order, across slots and days.
            Point lastpoint = new Point(-1, -1);
            // Both sizes are read from the control itself, not from ActualDrawWidth. Temp2height
            // actually holds the control width and is passed to getXandY as its width argument.
            double Temp1height = this.ActualHeight; //体温1高度
            double Temp2height = this.ActualWidth;
            // A null series draws nothing and leaves the canvas as Fresh prepared it.
            if (data == null) return;
            {
                Color brush = data.lineColor;
                int count = 0;
                {
                    // Split mode scans only the entries inside the seven-day window and widens
                    // their extremes. A maximum of 40 gives 40 / 0.95 ≈ 42.11, and a minimum of 36
                    // gives 36 × 0.95 = 34.2. If no entry falls in the window, the range stays at
                    // 0..9999, but then the loop below draws nothing either.
                    double maxdata = 0;
                    double mindata = 9999;
                    foreach (DrawInfo drawinfo in data.DrawInfos)
                    {
                        if (IsSpilt)
                        {
                            // The offset compares calendar dates only, so the time of day is
                            // ignored. Only offsets 0 through 6 are used; earlier and later
                            // entries are skipped.
                            TimeSpan SubDay = drawinfo.infoDate.Date.Subtract(StarDate.Date);
                            if (SubDay.Days < 0)
                            {
                                continue;
                            }
                            if (SubDay.Days > 6)
                            {
                                continue;
                            }
                            if (drawinfo.GetMaxValue()/0.95 > maxdata) maxdata = drawinfo.GetMaxValue()/0.95;
                            if (drawinfo.GetMinValue()*0.95 < mindata)
                                mindata = drawinfo.GetMinValue()*0.95;
                        }
                    }
                    // Unsplit mode ignores the scan above and uses the series' own startData and
                    // endData. Each series therefore keeps its configured scale over the full
                    // control height.
                    if (!IsSpilt)
                    {
                        maxdata = data.endData ;
                        mindata = data.startData ;
                    }
                    foreach (DrawInfo drawinfo in data.DrawInfos)
                    {
                        // The same seven-day filter is applied again for drawing, in both time
                        // mode and date mode.
                        TimeSpan SubDay = drawinfo.infoDate.Date.Subtract(StarDate.Date);
                        if (SubDay.Days < 0)
                        {
                            continue;
                        }
                        if (SubDay.Days > 6)
                        {
                            continue;
                        }
                        // Pixel width of one day: a control 700 wide gives 100 pixels per day.
                        double weight = this.ActualWidth / 7;

                        // Time mode: the x column is the entry's day offset from StarDate, and its
                        // six values go to slots 1 to 6 within that day.
                        if (DrawMode)//时间模式绘点
                        {
                            // Values at or below -1111 are skipped, so any slot can be left empty.
                            // The six blocks below differ only in which value they read, the slot
                            // number passed to getXandY, and the DrawIndex they record.
                            if (drawinfo.first > -1111)
                            {
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                // Day offset, day width and slot number fix x; the value, the
                                // range and the band index fix y.
                                Point pointa = getXandY(SubDay.Days, weight, Temp1height, Temp2height, 1, drawinfo.first,
                                    mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                // The segment is added before the marker, and the marker is then
                                // raised to ZIndex 99999, so markers always sit above the
                                // connecting lines.
                                DrawLine(lastpoint, pointa, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                // The marker is offset 32 up and 20 left from the computed point.
                                // CirclePoint below still keeps the exact point.
                                Canvas.SetTop(dc, pointa.Y - 32);
                                Canvas.SetLeft(dc, pointa.X - 20);
                                dc.CirclePoint = pointa;
                                dc.InfoString = drawinfo.first;
                                // The shared InfoForm is resized to info's limits for every
                                // marker. Because all markers hold the same canvas in Newcan, the
                                // last assignment made during a redraw is the one they all see.
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                // Clearing first matters: WPF throws if an element that already
                                // has a parent is added again, and info was added on the previous
                                // marker.
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.Newcan = InfoForm;
                                // drawInfo, DataName, TypeDraw and DrawIndex record which series,
                                // entry and slot this marker stands for.
                                dc.drawInfo = drawinfo;
                                dc.DataName = data.DataName;
                                dc.TypeDraw = data.dataType;
                                dc.DrawIndex = 1;
                                // The next drawn value of this series connects from here, even if
                                // it belongs to a later day.
                                lastpoint = pointa;
                            }
                            if (drawinfo.second > -1111)
                            {
                                // Slot 2 of the same day. If slot 1 was skipped, the line comes
                                // from the last value of an earlier entry, or is not drawn at all
                                // if nothing has been drawn yet.
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                Point pointb = getXandY(SubDay.Days, weight, Temp1height, Temp2height, 2, drawinfo.second,
                                     mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                // lastpoint may come from slot 1 of this entry or from an earlier
                                // entry in the list.
                                DrawLine(lastpoint, pointb, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                Canvas.SetTop(dc, pointb.Y - 32);
                                Canvas.SetLeft(dc, pointb.X - 20);
                                dc.CirclePoint = pointb;
                                    dc.InfoString = drawinfo.second;
                                dc.drawInfo = drawinfo;
                                dc.DrawIndex = 2;
                                dc.DataName = data.DataName;
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.Newcan = InfoForm;
                                dc.TypeDraw = data.dataType;
                                lastpoint = pointb;
                            }
                            // Slot 3, placed half a slot past two sixths of the day.
                            if (drawinfo.third > -1111)
                            {
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                Point pointc = getXandY(SubDay.Days, weight, Temp1height, Temp2height, 3, drawinfo.third, 
                                    mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                DrawLine(lastpoint, pointc, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                Canvas.SetTop(dc, pointc.Y - 32);
                                Canvas.SetLeft(dc, pointc.X - 20);
                                dc.CirclePoint = pointc;
                                dc.InfoString = drawinfo.third;
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.Newcan = InfoForm;
                                dc.drawInfo = drawinfo;
                                dc.DrawIndex = 3;
                                dc.DataName = data.DataName;
                                dc.TypeDraw = data.dataType;
                                lastpoint = pointc;
                            }
                            // Slot 4; it is handled the same way as the other slots.
                            if (drawinfo.four > -1111)
                            {
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                Point pointd =
                                    getXandY(SubDay.Days, weight, Temp1height, Temp2height, 4, drawinfo.four, 
                                         mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                DrawLine(lastpoint, pointd, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                Canvas.SetTop(dc, pointd.Y - 32);
                                Canvas.SetLeft(dc, pointd.X - 20);
                                dc.CirclePoint = pointd;
                                dc.InfoString = drawinfo.four;
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.Newcan = InfoForm;
                                dc.drawInfo = drawinfo;
                                dc.DrawIndex = 4;//4
                                dc.DataName = data.DataName;
                                dc.TypeDraw = data.dataType;
                                lastpoint = pointd;
                            }
                            // Slot 5.
                            if (drawinfo.five > -1111)
                            {
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                Point pointe =
                                    getXandY(SubDay.Days, weight, Temp1height, Temp2height, 5, drawinfo.five, mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                DrawLine(lastpoint, pointe, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                Canvas.SetTop(dc, pointe.Y - 32);
                                Canvas.SetLeft(dc, pointe.X - 20);
                                dc.CirclePoint = pointe;
                                dc.InfoString = drawinfo.five;
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.Newcan = InfoForm;
                                dc.drawInfo = drawinfo;
                                dc.DrawIndex = 5;//5
                                dc.DataName = data.DataName;
                                dc.TypeDraw = data.dataType;
                                lastpoint = pointe;
                            }
                            // Slot 6 is the last slot in the day. After it, lastpoint carries over
                            // to the first drawn value of the next entry.
                            if (drawinfo.six > -1111)
                            {
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                Point pointf =
                                    getXandY(SubDay.Days, weight, Temp1height, Temp2height, 6, drawinfo.six, mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                DrawLine(lastpoint, pointf, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                Canvas.SetTop(dc, pointf.Y - 32);
                                Canvas.SetLeft(dc, pointf.X - 20);
                                dc.CirclePoint = pointf;
                                dc.InfoString = drawinfo.six;
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.Newcan = InfoForm;
                                dc.drawInfo = drawinfo;
                                dc.DataName = data.DataName;
                                dc.DrawIndex = 6;//6
                                dc.TypeDraw = data.dataType;
                                lastpoint = pointf;
                            }
                        }
                        else//日期模式绘点 某一日数据分布在横轴该日的六分之一位置
                        {
                            // Date mode takes the x column from the entry's position in DrawInfos
                            // rather than from its date, although the date window still filters
                            // entries. IndexOf returns the first equal entry. With more than seven
                            // entries the position wraps modulo 7, so in a list of 9 the entry at
                            // position 8 goes to column 1 and shares it with position 1.
                            count = data.DrawInfos.IndexOf(drawinfo);
                            if (data.DrawInfos.Count > 7) count = data.DrawInfos.IndexOf(drawinfo) % 7;
                            // Values above -1111 are drawn in slots 1 to 6 of column count, using
                            // the same steps as time mode.
                            if (drawinfo.first > -1111)
                            {
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                Point point =
                                    getXandY(count, weight, Temp1height, Temp2height, 1, drawinfo.first,
                                    mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                // As in time mode, the segment is added before the marker, so the
                                // marker's high ZIndex keeps it above the line.
                                DrawLine(lastpoint, point, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                Canvas.SetTop(dc, point.Y - 32);
                                Canvas.SetLeft(dc, point.X - 20);
                                dc.CirclePoint = point;
                                dc.InfoString = drawinfo.first;
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.drawInfo = drawinfo;
                                dc.DataName = data.DataName;
                                dc.TypeDraw = data.dataType;
                                dc.Newcan = InfoForm;
                                dc.DrawIndex = 1;
                                lastpoint = point;
                            }
                            // Slot 2 of the positional column.
                            if (drawinfo.second > -1111)
                            {
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                Point pointa =
                                    getXandY(count, weight, Temp1height, Temp2height, 2, drawinfo.second,
                                    mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                DrawLine(lastpoint, pointa, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                Canvas.SetTop(dc, pointa.Y - 32);
                                Canvas.SetLeft(dc, pointa.X - 20);
                                dc.CirclePoint = pointa;
                                dc.InfoString = drawinfo.second;
                                dc.drawInfo = drawinfo;
                                dc.DrawIndex = 2;
                                dc.DataName = data.DataName;
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.Newcan = InfoForm;
                                dc.TypeDraw = data.dataType;
                                lastpoint = pointa;
                            }
                            // Slot 3. In this block DataName is set before InfoString; the set of
                            // properties assigned is the same as in the other blocks.
                            if (drawinfo.third > -1111)
                            {
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                Point pointb =
                                    getXandY(count, weight, Temp1height, Temp2height, 3, drawinfo.third,
                                    mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                DrawLine(lastpoint, pointb, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                Canvas.SetTop(dc, pointb.Y - 32);
                                Canvas.SetLeft(dc, pointb.X - 20);
                                dc.CirclePoint = pointb;
                                dc.DataName = data.DataName;
                                dc.InfoString = drawinfo.third;
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.drawInfo = drawinfo;
                                dc.Newcan = InfoForm;
                                dc.DrawIndex = 3;
                                dc.TypeDraw = data.dataType;
                                lastpoint = pointb;
                            }
                            // Slot 4.
                            if (drawinfo.four > -1111)
                            {
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                Point pointc =
                                    getXandY(count, weight, Temp1height, Temp2height, 4, drawinfo.four,
                                    mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                DrawLine(lastpoint, pointc, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                Canvas.SetTop(dc, pointc.Y - 32);
                                Canvas.SetLeft(dc, pointc.X - 20);
                                dc.CirclePoint = pointc;
                                dc.InfoString = drawinfo.four;
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.drawInfo = drawinfo;
                                dc.Newcan = InfoForm;
                                dc.DrawIndex = 4;
                                dc.DataName = data.DataName;
                                dc.TypeDraw = data.dataType;
                                lastpoint = pointc;
                            }

                            // Slot 5.
                            if (drawinfo.five > -1111)
                            {
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                Point pointd =
                                    getXandY(count, weight, Temp1height, Temp2height, 5, drawinfo.five,
                                    mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                DrawLine(lastpoint, pointd, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                Canvas.SetTop(dc, pointd.Y - 32);
                                Canvas.SetLeft(dc, pointd.X - 20);
                                dc.CirclePoint = pointd;
                                dc.InfoString = drawinfo.five;
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.drawInfo = drawinfo;
                                dc.Newcan = InfoForm;
                                dc.DrawIndex = 5;//5
                                dc.DataName = data.DataName;
                                dc.TypeDraw = data.dataType;
                                lastpoint = pointd;
                            }
                            // Slot 6; its point becomes lastpoint for the next entry in the list.
                            if (drawinfo.six > -1111)
                            {
                                DisCircle dc = getNewdc();
                                dc.CircleColor = brush;
                                Point pointe =
                                    getXandY(count, weight, Temp1height, Temp2height, 6, drawinfo.six,
                                    mindata, maxdata, brush, index);
                                Canvas canvas = new Canvas();
                                canvas.MinHeight = dc.MinHeight;
                                canvas.MinWidth = dc.MinWidth;
                                canvas.MaxHeight = dc.MaxHeight;
                                canvas.MaxWidth = dc.MaxWidth;
                                DrawLine(lastpoint, pointe, brush);
                                drawingPaintCanvas.Children.Add(dc);
                                Canvas.SetZIndex(dc, 99999);
                                Canvas.SetTop(dc, pointe.Y - 32);
                                Canvas.SetLeft(dc, pointe.X - 20);
                                dc.CirclePoint = pointe;
                                dc.InfoString = drawinfo.six;
                                InfoForm.MinHeight = info.MinHeight;
                                InfoForm.MinWidth = info.MinWidth;
                                InfoForm.MaxHeight = info.MaxHeight;
                                InfoForm.MaxWidth = info.MaxWidth;
                                InfoForm.Children.Clear();
                                InfoForm.Children.Add(info);
                                dc.drawInfo = drawinfo;
                                dc.Newcan = InfoForm;
                                dc.DrawIndex = 6;
                                dc.DataName = data.DataName;
                                dc.TypeDraw = data.dataType;
                                lastpoint = pointe;
                            }
                        }



                    }
                }

            }
        }
        /// <summary>
        /// 画布大小改变触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawingPaintCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {

        }
        /// <summary>
        /// 绘制连线
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="color"></param>
        private void DrawLine(Point p1, Point p2, Color color)
        {
            // An X of -1 is the no-previous-point marker set by drawPoint, and nothing is drawn
            // for it. Any real point with X exactly -1 would also be skipped.
            if (p1.X != -1)
            {
                Line Myline = new Line();
                Myline = new Line();
                // A new brush is created in the series colour for each segment, and the line is 2
                // pixels wide.
                Myline.Stroke = new SolidColorBrush(color);
                Myline.StrokeThickness = 2;
                Myline.X1 = p1.X;
                Myline.Y1 = p1.Y;
                Myline.X2 = p2.X;
                Myline.Y2 = p2.Y;
                Myline.HorizontalAlignment = HorizontalAlignment.Left;
                Myline.VerticalAlignment = VerticalAlignment.Center;
                // The line goes onto drawingPaintCanvas, so the Clear in Fresh removes it on the
                // next redraw.
                drawingPaintCanvas.Children.Add(Myline);
                // The drop shadow uses the series colour, with a depth of 10 and a blur radius of
                // 20.
                System.Windows.Media.Effects.DropShadowEffect p = new System.Windows.Media.Effects.DropShadowEffect();
                p.Color = color;
                p.ShadowDepth = 10;
                p.Opacity = 80;
                p.BlurRadius = 20;
                Myline.Effect = p;
                LinearGradientBrush lb = new LinearGradientBrush();
                lb.StartPoint = p1;
                lb.EndPoint = p2;
                GradientStop rb = new GradientStop();
                rb.Color = color;
                lb.GradientStops.Add(rb);
            }

        }

        /// <summary>
        /// Redraws everything from AllPaintInfo. The width argument is passed only to
        /// PaintGridLine; drawPoint reads the control's own size instead.
        /// </summary>
        public void Fresh(double ActualWidth)
        {
            foreach (var item in Circles)
            {
                // Hides every pooled marker before the canvas is cleared. Together with that
                // clear, this makes the whole pool available to getNewdc again.
                item.Visibility = Visibility.Hidden;
            }
            // Removes all markers and lines, including circles created outside the pool, so their
            // parents become null.
            this.drawingPaintCanvas.Children.Clear();
            PaintGridLine(ActualWidth);

            // DataCount is the number of visible series. getXandY divides the height by it in
            // split mode, so it must be counted before any drawPoint call. It is at least 1
            // whenever drawPoint runs.
            DataCount = 0;
            if (AllPaintInfo != null)
            {
                for (int i = 0; i < AllPaintInfo.Count; i++ )
                    if(!DisableDisplay.Contains(i))
                    DataCount++;
            }
            int count = 0;
            if (AllPaintInfo != null)
            {
                // Walks the series in reverse order, and count becomes the band number. In split
                // mode the last visible series therefore gets band 0 at the bottom. With series 0,
                // 1 and 2 and series 1 hidden, series 2 gets band 0 and series 0 gets band 1.
                for (int i = AllPaintInfo.Count - 1; i >= 0; i--)
                {
                    if (!DisableDisplay.Contains(i)) 
                    {
                        // count still advances when DisplayLine is off, but in that case no series
                        // is drawn at all.
                        if (DisplayLine)
                            drawPoint(AllPaintInfo[i], count);
                        count++;
                    }
                }
            }
        }
        /// <summary>
        ///  传入x轴天数 ，画布宽度，高度，index 获得座标点
        /// </summary>
        /// <param name="ts">天数（横坐标）</param>
        /// <param name="DayX">每日对应像素宽度</param>
        /// <param name="Height">体温图画布高度</param>
        /// <param name="width">体温图画布宽度</param>
        /// <param name="index">绘制对象</param>
        private Point getXandY(int ts, double DayX, double Height, double width, int index, double data, double mindata, double maxdata, Color brush, int Number)
        {
            // In split mode each visible series gets an equal horizontal band of height Height /
            // DataCount. Otherwise the whole height is used.
            double height = Height;
            if (IsSpilt) height = Height / DataCount;
            // Position of the value within the range, as a fraction; maxdata must differ from
            // mindata. With a range of 35..42 and a value of 38.5, temp = 0.5. Values outside the
            // range give fractions below 0 or above 1.
            double temp = (data - mindata) / (maxdata - mindata);
            // Right edge of slot `index` within the day. Subtracting DayX / 12 below moves x to
            // the slot's centre. With DayX 100, ts 2 and slot 3: 50 + 200 - 8.33 ≈ 241.67.
            double weight = DayX / 6 * (index);
            Point target;
            if (IsSpilt)
            {
                // WPF y grows downward, so the fraction is measured up from the bottom and then
                // lifted by Number whole bands. Height 400, DataCount 2, temp 0.5 and Number 1
                // give 400 - 100 - 200 = 100.
                target = new Point((weight + ts * DayX) - DayX / 12, Height - height * temp - Number * height);
            }
            else
            {
                // Unsplit: with Height 400 and temp 0.5, y = 200. A value above maxdata lands
                // above the top edge, and one below mindata lands below the bottom edge.
                target = new Point((weight + ts * DayX) - DayX / 12, Height - height * temp);
            }
            return target;
        }
        /// <summary>
        /// 画布容器大小触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Stores the new container width and redraws the chart at that size.
            ActualDrawWidth = this.ActualWidth;
            Fresh(ActualDrawWidth);
        }
    }
}
