/*
 * Draws a line chart on DrawingLineGrapCanvas: a grid of grey lines, then each series' dots, value
 * labels and connecting segments. m_mthRefresh runs on size changes and legend clicks. It clears
 * the canvas, raises DgClearData, draws the grid and then the series, in that order. Callers fill
 * lstPolylines and give dicIsShow an entry for every series' legend uid before the first draw.
 * With isLayered set, each visible series gets its own horizontal band instead of sharing the full
 * height.
 */
using jalmeDor.EmrEditor.Elements;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;

namespace jalmeDor.Emr.EditorTool.PatientDetailView.LineGrapTool
{
    /// <summary>
    /// DrawingGridControl.xaml 的交互逻辑
    /// </summary>
    public partial class DrawingGridControl : UserControl
    {
        /// <summary>
        /// 横纵长度判断
        /// </summary>
        public int s_intHorizontalGrapCount = 7;
        /// <summary>
        /// Row count for the horizontal grid lines. The column count above also sets point X
        /// positions, one time slot per column.
        /// </summary>
        public int s_intverticalGrapCount = 10;

        public List<ClsPolyline> lstPolylines = new List<ClsPolyline>();
        /// <summary>
        /// Switches vertical scaling to one band per visible series. Both Drawing and
        /// s_mthCalculationPosition read it.
        /// </summary>
        public bool isLayered = false;

        /// <summary>
        /// 保存折线是否隐藏
        /// </summary>
        public Dictionary<string, bool> dicIsShow = new Dictionary<string, bool>();

        public DrawingGridControl()
        {
            InitializeComponent();
        }
        public delegate void DgClearDataHandler();
        /// <summary>
        /// 控件被刷新
        /// </summary>
        public event DgClearDataHandler DgClearData;

        /// <summary>
        /// Redraws because every position is derived from the actual sizes.
        /// </summary>
        private void drawingPaintCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            m_mthRefresh();
        }
        /// <summary>
        /// 刷新界面
        /// </summary>
        public void m_mthRefresh()
        {
            // Clearing first detaches the dots and labels reused from the last draw. A WPF element
            // can have only one parent, so adding them again without this would throw.
            DrawingLineGrapCanvas.Children.Clear();
            // Raised after the canvas is cleared and before anything is redrawn.
            if (DgClearData != null)
            {
                DgClearData();
            }
            this.PaintGridLine();
            this.Drawing();
        }
        /// <summary>
        /// 折线显示隐藏
        /// </summary>
        /// <param name="sender"></param>
        public void classification_DgColorClassificationClick(ColorClassificationControl sender)
        {
            // Every series whose legend uid matches is toggled. The new state is stored in
            // dicIsShow because Drawing resets each series' Visibility from that dictionary.
            for (int i = 0; i < lstPolylines.Count; i++)
            {
                if (lstPolylines[i].m_objColorClassification.uid == sender.uid)
                {
                    lstPolylines[i].Visibility = !lstPolylines[i].Visibility;//折线显示隐藏
                    dicIsShow[sender.uid] = lstPolylines[i].Visibility;
                }
            }
            m_mthRefresh();
        }
        /// <summary>
        /// 此事件只能撤销指定折线的折线名 响应
        /// </summary>
        public delegate void DgAddDataHandler(ColorClassificationControl objClassification);
        /// <summary>
        /// Raised once per series on every draw, hidden series included.
        /// </summary>
        public event DgAddDataHandler DgAddData;
        #region 1.画底层格
        /// <summary>
        /// 画底层格
        /// </summary>
        public void PaintGridLine()
        {
            // Uses the control's own size, not the canvas's. Lines start one cell in, so with a
            // height of 400 the ten horizontal lines fall at 40, 80 … 400 and none at 0.
            double Height = this.ActualHeight;//获取高度
            double Width = this.ActualWidth;//获取宽度


            double dblGrapHeight = Height / s_intverticalGrapCount;

            double dblGrapWidth = Width / s_intHorizontalGrapCount;

            double dblVerticalStartPoint = 0;

            for (int i = 0; i < s_intverticalGrapCount; i++)
            {
                dblVerticalStartPoint = dblVerticalStartPoint + dblGrapHeight;
                Line line = new Line();
                line = new Line();
                line.Stroke = new SolidColorBrush(Color.FromRgb(198, 198, 198));
                line.X1 = 0;
                line.Y1 = dblVerticalStartPoint;
                line.X2 = Width;
                line.Y2 = dblVerticalStartPoint;
                line.HorizontalAlignment = HorizontalAlignment.Left;
                line.VerticalAlignment = VerticalAlignment.Center;
                this.DrawingLineGrapCanvas.Children.Add(line);
            }

            double dblHorizontalStartPoint = 0;

            for (int i = 0; i < s_intHorizontalGrapCount; i++)
            {
                dblHorizontalStartPoint = dblHorizontalStartPoint + dblGrapWidth;
                Line line1 = new Line();
                line1 = new Line();
                line1.Stroke = new SolidColorBrush(Color.FromRgb(198, 198, 198));
                line1.X1 = dblHorizontalStartPoint;
                line1.Y1 = 0;
                line1.X2 = dblHorizontalStartPoint;
                line1.Y2 = Height;
                line1.HorizontalAlignment = HorizontalAlignment.Left;
                line1.VerticalAlignment = VerticalAlignment.Center;
                this.DrawingLineGrapCanvas.Children.Add(line1);
            }
        }
        /// <summary>
        /// 画折线图
        /// </summary>
        public void Drawing()
        {
            if (lstPolylines == null || lstPolylines.Count < 1)
            {
                return;
            }
            foreach (ClsPolyline pol in lstPolylines)
            {
                // Throws KeyNotFoundException for a series whose uid has no dicIsShow entry. The
                // setter also hides or shows that series' points before they are re-added.
                pol.Visibility = dicIsShow[pol.m_objColorClassification.uid];
            }

            // Band index, advanced only for series that are actually drawn, so in layered mode
            // hidden series leave no empty band.
            int intlayered = 0;
            //绘制折线
            foreach (var polyline in lstPolylines)
            {
                List<ClsBrokenLinePoint> objLineList = polyline.lstBrokenLinePoints;//获取折线点
                ColorClassificationControl objClassification = polyline.m_objColorClassification;
                // Assigned rather than added, so redrawing keeps a single click handler per legend
                // entry.
                objClassification.DgColorClassificationClick = new ColorClassificationControl.DgColorClassificationClickHandle(classification_DgColorClassificationClick);
                objClassification.colCheckColor = polyline.Visibility ? polyline.m_objLineColor : Color.FromRgb(198, 198, 198);
                if (DgAddData != null)
                {
                    DgAddData(objClassification);
                }
                //如果分层显示，则判断是否显示
                if (isLayered && !polyline.Visibility)
                {

                }
                else
                {
                    // In layered mode hidden series are skipped entirely. Otherwise they are still
                    // positioned and added, with hidden dots, labels and segments.
                    polyline.lstLines.Clear();
                    // (-100, -100) marks that there is no previous point yet, so the first point
                    // draws no segment.
                    Point p = new Point(-100, -100);
                    for (int i = 0; i < objLineList.Count; i++)
                    {
                        objLineList[i] = s_mthCalculationPosition(
                            objLineList[i], polyline.m_dblMaxValue, polyline.m_dblMinValue, intlayered);
                        objLineList[i].m_objEllipse.Stroke =
                            new SolidColorBrush(Color.FromRgb(255, 255, 255));
                        objLineList[i].m_objEllipse.Fill =
                            new SolidColorBrush(polyline.m_objLineColor);
                        DrawingLineGrapCanvas.Children.Add(objLineList[i].m_objEllipse);
                        //显示控件放在顶
                        objLineList[i].m_objEllipse.SetValue(Panel.ZIndexProperty, 99999);
                        objLineList[i].m_objEllipse.SetValue(Canvas.TopProperty, objLineList[i].m_objEllipsePoint.Y);
                        objLineList[i].m_objEllipse.SetValue(Canvas.LeftProperty, objLineList[i].m_objEllipsePoint.X);
                        //设置折线颜色
                        objLineList[i].m_objLabelValue.Foreground =
                            new SolidColorBrush(polyline.m_objLineColor);
                        DrawingLineGrapCanvas.Children.Add(objLineList[i].m_objLabelValue);
                        //显示控件放在顶
                        objLineList[i].m_objLabelValue.SetValue(Panel.ZIndexProperty, 99999);
                        objLineList[i].m_objLabelValue.SetValue(Canvas.TopProperty, objLineList[i].m_objLabelPoint.Y);
                        objLineList[i].m_objLabelValue.SetValue(Canvas.LeftProperty, objLineList[i].m_objLabelPoint.X);
                        if (p.X == -100 && p.Y == -100)
                        {
                            p = objLineList[i].m_objEllipsePoint;
                        }
                        else
                        {
                            Line line = new Line();
                            // Adding 8, half the 16-pixel dot size, joins segments at dot centres
                            // rather than at corners.
                            line.X1 = p.X + 8;
                            line.Y1 = p.Y + 8;
                            line.X2 = objLineList[i].m_objEllipsePoint.X + 8;
                            line.Y2 = objLineList[i].m_objEllipsePoint.Y + 8;
                            line.Stroke = new SolidColorBrush(polyline.m_objLineColor);
                            line.StrokeThickness = 3;

                            DropShadowEffect dropeff = new DropShadowEffect();
                            dropeff.Color = polyline.m_objLineColor;
                            dropeff.ShadowDepth = 10;
                            dropeff.Opacity = 80;
                            dropeff.BlurRadius = 20;
                            line.Effect = dropeff;
                            line.Visibility = polyline.Visibility ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                            DrawingLineGrapCanvas.Children.Add(line);
                            polyline.lstLines.Add(line);
                            p = objLineList[i].m_objEllipsePoint;
                        }
                    }
                    intlayered++;
                }
            }
        }

        /// <summary>
        /// 计算时间段及体征值位置
        /// </summary>
        /// <param name="p_objBrokenLinePoint"></param>
        /// <param name="p_dblMaxValue"></param>
        /// <param name="p_dblMinValue"></param>
        /// <param name="intLayered"></param>
        /// <returns></returns>
        private ClsBrokenLinePoint s_mthCalculationPosition(
            ClsBrokenLinePoint p_objBrokenLinePoint, double p_dblMaxValue, double p_dblMinValue, int intLayered)
        {
            Point point;
            point = new Point();
            double dblHeight = DrawingLineGrapCanvas.ActualHeight;
            double dblWidth = DrawingLineGrapCanvas.ActualWidth;
            if (isLayered)
            {
                // Twenty pixels are kept free above the first band and below the last.
                double yushu = 20;
                int nCount = 0;
                foreach (ClsPolyline ch in lstPolylines)
                {
                    if (ch.Visibility) nCount++;
                }
                // Band height splits the canvas among visible series, and a count of zero is
                // treated as one. With a height of 400 and two visible series, each band is 180
                // tall and band 1 starts at 200. A value halfway through the range then lands at
                // 180 - 90 + 200 = 290.
                double ele_Width = (dblHeight - 2 * yushu) / (nCount == 0 ? 1 : nCount);
                double add_Height = ele_Width * intLayered + yushu;
                double dbl_bian = p_dblMaxValue - p_dblMinValue;
                if (dbl_bian == 0)//如果值相同，居中显示
                {
                    point.Y = add_Height + 0.5 * ele_Width;
                }
                else
                {
                    double dbl_jian = p_objBrokenLinePoint.m_dblValueJS - p_dblMinValue;
                    double dbl_per = dbl_jian / dbl_bian;
                    point.Y = ele_Width - ele_Width * dbl_per + add_Height;
                }
            }
            else
            {
                double yushu = 20;
                double dibu = 20;
                // Without layering, 20 pixels stay free above and below. With a height of 400,
                // range 8 to 60 and value 34, the fraction is 0.5, so Y = 400 - 20 - 360 * 0.5 =
                // 200. The max maps to 20 and the min to 380, and equal max and min give 0.5 * 360
                // = 180.
                double dbl_bian = p_dblMaxValue - p_dblMinValue;
                if (dbl_bian == 0)//如果值相同，居中显示
                {
                    point.Y = 0.5 * (dblHeight - yushu - dibu);
                }
                else
                {
                    double dbl_jian = p_objBrokenLinePoint.m_dblValueJS - p_dblMinValue;
                    double dbl_per = dbl_jian / dbl_bian;
                    point.Y = dblHeight - dibu - (dblHeight - yushu - dibu) * dbl_per;
                }
            }

            // Moves a point at or below the bottom edge to 5 pixels inside it.
            if (point.Y > dblHeight || dblHeight == point.Y)
            {
                point.Y = dblHeight - 5;
            }

            // Adding 0.5 centres the point in its column. With 7 columns and a width of 700, slot
            // 2 gives 2.5 / 7 * 700 = 250.
            double dbl_Time = (p_objBrokenLinePoint.m_intTime + 0.5) / s_intHorizontalGrapCount;
            double x = dbl_Time * dblWidth;
            point.X = x;
            p_objBrokenLinePoint.m_objEllipsePoint = point;

            // The label sits 5 pixels left of and 20 pixels above the dot's top-left corner.
            Point p = new Point();
            p.X = x - 5;
            p.Y = point.Y - 20;
            p_objBrokenLinePoint.m_objLabelPoint = p;

            // The same object is updated and returned, so the assignment in Drawing stores the
            // point it already held.
            return p_objBrokenLinePoint;
        }
        #endregion
    }
}
