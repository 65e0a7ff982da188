/*
 * Draws a bar chart on a canvas: gray axes with tick marks, one group of bars per day with a date
 * below and a value above each bar, and a legend of series names and colours. drawScaleLines
 * rebuilds everything on construction, when AllInfo is assigned and on canvas resize. It draws the
 * axes from the current sizes, then calls DrawHistogram and setTheInfo only when both tick
 * spacings are positive. DrawHistogram sorts AllInfo in place by date, which reorders the caller's
 * list. Each bar's height is its value normalised between its own MinValue and MaxValue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// myHistogramControl.xaml 的交互逻辑
    /// </summary>
    public partial class MyHistogramControl : UserControl
    {
        //全部的柱状图数据，每天一项
        private List<HistogramSelectInfo> _allInfo = new List<HistogramSelectInfo>();

        public MyHistogramControl()
        {
            InitializeComponent();
            // At construction the actual sizes are still zero, so Temp is negative and no bars or
            // legend are drawn. The SizeChanged handler redraws once layout gives the control a
            // size.
            drawScaleLines();
        }

        //#.画一个刻度标记
        private void drawScaleLines()
        {
            // Removes the old axes, bars and labels, because each call redraws the whole chart.
            MainCanvas.Children.Clear();

            //#.画两条标尺
            System.Windows.Shapes.Line l = new System.Windows.Shapes.Line();
            l.X1 = 30;
            l.X2 = 30;
            l.Y1 = 10;
            // The vertical extent uses this.ActualHeight while horizontal extents use
            // MainCanvas.ActualWidth. A 30 px margin is kept at left, right and bottom, and 10 px
            // at the top.
            l.Y2 = this.ActualHeight - 30;
            l.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)180, (byte)180, (byte)180));
            MainCanvas.Children.Add(l);


            System.Windows.Shapes.Line l2 = new System.Windows.Shapes.Line();
            l2.X1 = 30;
            l2.X2 = MainCanvas.ActualWidth - 30;
            l2.Y1 = this.ActualHeight - 30;
            l2.Y2 = this.ActualHeight - 30;
            l2.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)180, (byte)180, (byte)180));
            MainCanvas.Children.Add(l2);

            //#.计算App可以为画布分配的空间
            //##.纵轴标记
            double ScaleHeight = this.ActualHeight - 30 - 10;
            //##.设置23份刻度单位
            double Temp = ScaleHeight / 23;

            for (int i = 0; i < 23; i++)
            {
                System.Windows.Shapes.Line lh = new System.Windows.Shapes.Line();
                lh.X1 = 27;
                // Every third tick is longer. The full bar height in DrawHistogram is seven of
                // these three-tick units, which is 21 ticks.
                if (i % 3 == 0) lh.X1 = 24;
                lh.X2 = 30;
                lh.Y1 = this.ActualHeight - 30 - Temp * i;
                lh.Y2 = this.ActualHeight - 30 - Temp * i;
                lh.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)180, (byte)180, (byte)180));
                MainCanvas.Children.Add(lh);
            }

            //##.横轴标记
            double ScaleWidth = MainCanvas.ActualWidth - 30 - 30;
            // Each day spans 10 ticks. 72 ticks cover seven days plus 2; with more days the count
            // grows, so 9 days give 92 ticks.
            int TimeCount = 72;
            if (AllInfo.Count > 7) TimeCount = AllInfo.Count * 10 + 2;     //之前定义的是七天，算下来一天是10 然后多加两天
            double TempWidth = ScaleWidth / TimeCount;

            for (int i = 0; i < TimeCount; i++)
            {
                System.Windows.Shapes.Line lv = new System.Windows.Shapes.Line();
                lv.X1 = 30 + TempWidth * i;
                lv.X2 = 30 + TempWidth * i;
                lv.Y1 = this.ActualHeight - 27;
                // Every fifth tick is longer and every tenth is longest; the tenth-tick rule
                // overrides the fifth, so the longest ticks mark day boundaries.
                if (i % 5 == 0) lv.Y1 = this.ActualHeight - 24;
                if (i % 10 == 0) lv.Y1 = this.ActualHeight - 20;
                lv.Y2 = this.ActualHeight - 30;
                lv.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)180, (byte)180, (byte)180));
                MainCanvas.Children.Add(lv);
            }

            // With a canvas width under 60 or a height under 40, a spacing is zero or negative and
            // nothing but the axes is drawn.
            if (TempWidth > 0 && Temp > 0)
            {
                // Bars grow up from the axis origin. Each day gets 10 tick widths, and full scale
                // is 3 vertical ticks times 7.
                DrawHistogram(new System.Windows.Point(30, this.ActualHeight - 30), TempWidth * 10, Temp * 3);
                setTheInfo();
            }
        }

        private void DrawHistogram(System.Windows.Point startPoint, double DayWidth, double ScaleHeight)
        {
            // MaxCount is the largest number of bars in any day, so every day uses the same bar
            // width.
            int MaxCount = 0;
            foreach (HistogramSelectInfo info in AllInfo)
            {
                if (MaxCount < info.DayInfo.Count) MaxCount = info.DayInfo.Count;
            }

            sortInfo(AllInfo);

            // Each day keeps 4 px at its left edge and 2 px between bars, and the width is clamped
            // at 0. For example, DayWidth 100 and MaxCount 3 give (100-8)/3-4 ≈ 26.7, so the font
            // stays at 9.
            double TempWidth = Math.Max(0, (DayWidth - 8) / MaxCount - 4);
            double tempVal = 9;
            // The font shrinks with bar width, down to 4 for bars under 5 px wide, and applies to
            // both date and value labels.
            if (TempWidth < 25) tempVal = 8;
            if (TempWidth < 20) tempVal = 7;
            if (TempWidth < 15) tempVal = 6;
            if (TempWidth < 10) tempVal = 5;
            if (TempWidth < 5) tempVal = 4;

            for (int i = 0; i < AllInfo.Count; i++)
            {
                //画一个日期 
                System.Windows.Controls.Label CurLabel = new System.Windows.Controls.Label();
                CurLabel.Content = AllInfo[i].Date.ToString("yy-MM-dd");
                CurLabel.FontSize = tempVal;
                CurLabel.Padding = new Thickness(0);
                MainCanvas.Children.Add(CurLabel);
                // Centres the date under the day's slot, using its measured width in the same
                // font.
                System.Windows.Controls.Canvas.SetLeft(CurLabel, startPoint.X + DayWidth * i + (DayWidth - MeasureTextWidth(AllInfo[i].Date.ToString("yy-MM-dd"), tempVal, "微软雅黑")) / 2);
                System.Windows.Controls.Canvas.SetTop(CurLabel, startPoint.Y + 10);

                for (int j = 0; j < AllInfo[i].DayInfo.Count; j++)
                {
                    // Normalises the value within its own MinValue to MaxValue range and scales it
                    // to 7 three-tick units. For example, Value 60, Min 0, Max 120 and ScaleHeight
                    // 30 give 0.5*210 = 105 px.
                    double rheight = (AllInfo[i].DayInfo[j].Value - AllInfo[i].DayInfo[j].MinValue) / (AllInfo[i].DayInfo[j].MaxValue - AllInfo[i].DayInfo[j].MinValue) * (ScaleHeight * 7);



                    System.Windows.Shapes.Rectangle r_Value = new System.Windows.Shapes.Rectangle();
                    r_Value.Width = TempWidth;
                    r_Value.Height = rheight;

                    r_Value.Fill = new System.Windows.Media.SolidColorBrush(AllInfo[i].DayInfo[j].DrawColor);

                    MainCanvas.Children.Add(r_Value);
                    System.Windows.Controls.Canvas.SetLeft(r_Value, startPoint.X + (TempWidth + 2) * j + DayWidth * i + 4);
                    // Canvas y grows downward, so the bar's top sits rheight above the axis line.
                    System.Windows.Controls.Canvas.SetTop(r_Value, startPoint.Y - rheight);

                    //画一个数字
                    System.Windows.Controls.Label CurValLabel = new System.Windows.Controls.Label();
                    CurValLabel.Content = AllInfo[i].DayInfo[j].Value;
                    CurValLabel.FontSize = tempVal;
                    CurValLabel.Padding = new Thickness(0);
                    MainCanvas.Children.Add(CurValLabel);
                    // Centres the value over its bar, shifted 2 px left, and places it 15 px above
                    // the bar top.
                    System.Windows.Controls.Canvas.SetLeft(CurValLabel, startPoint.X + (TempWidth + 2) * j + DayWidth * i + 4 + (TempWidth - MeasureTextWidth(AllInfo[i].DayInfo[j].Value.ToString().Trim(), tempVal, "微软雅黑")) / 2 - 2);
                    System.Windows.Controls.Canvas.SetTop(CurValLabel, startPoint.Y - rheight - 15);
                }
            }
        }

        /// <summary>
        /// Returns the rendered width of the text, including trailing spaces, so that labels can be
        /// centred.
        /// </summary>
        private double MeasureTextWidth(string text, double fontSize, string fontFamily)
        {
            System.Windows.Media.FormattedText formatText = new System.Windows.Media.FormattedText(text,
                System.Globalization.CultureInfo.InvariantCulture,
                System.Windows.FlowDirection.LeftToRight,
                new System.Windows.Media.Typeface(fontFamily.ToString()),
                fontSize,
                System.Windows.Media.Brushes.Black);
            return formatText.WidthIncludingTrailingWhitespace;
        }

        //按日期升序排序
        private void sortInfo(List<HistogramSelectInfo> AllInfo)
        {
            // Sorts by date ascending, in place, on the same list object that AllInfo holds.
            for (int i = 0; i < AllInfo.Count; i++)
            {
                for (int j = i + 1; j < AllInfo.Count; j++)
                {
                    if (AllInfo[i].Date > AllInfo[j].Date)
                    {
                        HistogramSelectInfo tempInfo = AllInfo[i];
                        AllInfo[i] = AllInfo[j];
                        AllInfo[j] = tempInfo;
                    }
                }
            }
        }

        private void setTheInfo()
        {
            panel_ShowColor_DetailName.Children.Clear();
            List<string> AllNames = new List<string>();
            List<System.Windows.Media.Color> AllColors = new List<System.Windows.Media.Color>();
            for (int i = 0; i < AllInfo.Count; i++)
            {
                for (int j = 0; j < AllInfo[i].DayInfo.Count; j++)
                {
                    // Names are trimmed and kept once each. The legend colour comes from the first
                    // bar with that name after date sorting, so a later bar with the same name but
                    // another colour gets no entry of its own.
                    if (AllNames.Contains(AllInfo[i].DayInfo[j].Name.Trim()) == false)
                    {
                        AllNames.Add(AllInfo[i].DayInfo[j].Name.Trim());
                        AllColors.Add(AllInfo[i].DayInfo[j].DrawColor);
                    }
                }
            }
            foreach (string str in AllNames)
            {
                System.Windows.Controls.Grid g = new System.Windows.Controls.Grid();
                g.Margin = new Thickness(30, 3, 0, 0);
                // Only the first legend row gets the larger top margin.
                if (AllNames.IndexOf(str) == 0) g.Margin = new Thickness(30, 20, 0, 0);

                g.Width = 200;
                g.Height = 20;

                //颜色显示
                System.Windows.Controls.ColumnDefinition co1 = new ColumnDefinition();
                co1.Width = new GridLength(20);
                g.ColumnDefinitions.Add(co1);
                //文字显示
                System.Windows.Controls.ColumnDefinition co2 = new ColumnDefinition();
                g.ColumnDefinitions.Add(co2);

                System.Windows.Controls.Label CurLabel = new System.Windows.Controls.Label();
                CurLabel.Content = str;
                CurLabel.FontSize = 9;
                CurLabel.Margin = new Thickness(10, 0, 0, 0);
                CurLabel.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                CurLabel.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                CurLabel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                CurLabel.HorizontalContentAlignment = HorizontalAlignment.Left;
                CurLabel.Padding = new Thickness(0);
                g.Children.Add(CurLabel);
                System.Windows.Controls.Grid.SetColumn(CurLabel, 1);

                System.Windows.Controls.Border bo = new System.Windows.Controls.Border();
                bo.Margin = new Thickness(2, 2, 2, 2);
                // AllColors runs parallel to AllNames, so the name's index gives its colour.
                bo.Background = new SolidColorBrush(AllColors[AllNames.IndexOf(str)]);
                g.Children.Add(bo);
                System.Windows.Controls.Grid.SetColumn(bo, 0);

                panel_ShowColor_DetailName.Children.Add(g);
            }
        }

        public List<HistogramSelectInfo> AllInfo
        {
            get { return _allInfo; }
            set 
            { 
                // Assigning redraws at once. Later edits to the list's contents show only at the
                // next redraw, such as a size change.
                _allInfo = value;
                drawScaleLines();
            }
        }

        /// <summary>
        /// Every position is computed from the current sizes, so a resize needs a full redraw.
        /// </summary>
        private void MainCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            drawScaleLines();
        }
    }

    /// <summary>
    /// One day's group: its date labels the group, and the bars appear in DayInfo order.
    /// </summary>
    public class HistogramSelectInfo
    {
        public DateTime Date;
        public List<HistogramInfo> DayInfo = new List<HistogramInfo>();
    }

    /// <summary>
    /// One bar; bars whose trimmed Name is the same share one legend entry.
    /// </summary>
    public class HistogramInfo
    {
        public string Name;
        public System.Windows.Media.Color DrawColor;
        public double Value;

        //全测量中最小值（归一化用）
        public double MinValue;
        //全测量中最大值（归一化用）
        public double MaxValue;
    }
}
