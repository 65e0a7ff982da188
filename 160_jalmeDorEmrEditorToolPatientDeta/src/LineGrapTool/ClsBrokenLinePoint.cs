/*
 * Holds one point of a line chart: its time slot, its numeric value, the 16-pixel dot and value
 * label drawn on the chart canvas, and a detail bubble shown while the mouse is over the dot.
 * DrawingGridControl computes m_objEllipsePoint and m_objLabelPoint and adds the dot and label to
 * its canvas. The setter of m_objEllipse hooks up the mouse handlers. Entering the dot moves a
 * shared canvas tagged "ToolTip" into the grid that hosts the chart and registers a callback on
 * the bubble. That callback picks the first of eight placements that fits inside the chart canvas,
 * then shifts the bubble's canvas there through its Margin.
 */
using jalmeDor.EmrEditor.Elements;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace jalmeDor.Emr.EditorTool.PatientDetailView.LineGrapTool
{
    public class ClsBrokenLinePoint
    {
        /// <summary>
        /// 时间段
        /// </summary>
        public int m_intTime;

        /// <summary>
        /// 数值label位置
        /// </summary>
        public Point m_objLabelPoint;

        /// <summary>
        /// 数值label
        /// </summary>
        public Label m_objLabelValue;

        /// <summary>
        /// 数值及当点位置
        /// </summary>
        public Point m_objEllipsePoint;

        /// <summary>
        /// 当点
        /// </summary>
        private Ellipse s_objEllipse;

        /// <summary>
        /// Reading returns the label text, or an empty string before any label exists. Setting
        /// creates the dot and label on first use. The value is written only when this same set
        /// creates the label, so a second set leaves the shown text as it was.
        /// </summary>
        public string m_strValue
        {
            get
            {
                if (m_objLabelValue != null)
                {
                    return m_objLabelValue.Content.ToString();
                }
                else
                    return "";
            }
            set
            {
                if (m_objEllipse == null)
                {
                    // Going through the m_objEllipse property rather than the field is what
                    // attaches the MouseEnter and MouseLeave handlers.
                    m_objEllipse = m_objNewNormolEllipse();
                }
                if (m_objLabelValue == null)
                {
                    m_objLabelValue = m_objNewNormolLabel();
                    m_objLabelValue.Content = value;
                }
            }
        }
        /// <summary>
        /// Numeric value used for vertical scaling. ClsPolyline derives the series maximum and
        /// minimum from this field, independent of the label text.
        /// </summary>
        public double m_dblValueJS = 0;
        private bool s_bolVisibility = true;
        /// <summary>
        /// Writes straight to the dot and label, so m_strValue must have been set first or this
        /// throws.
        /// </summary>
        public bool Visibility
        {
            get { return s_bolVisibility; }
            set
            {
                s_bolVisibility = value;
                if (value)
                {
                    m_objEllipse.Visibility = System.Windows.Visibility.Visible;
                    m_objLabelValue.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    m_objEllipse.Visibility = System.Windows.Visibility.Hidden;
                    m_objLabelValue.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }
        /// <summary>
        /// 当点
        /// </summary>
        public Ellipse m_objEllipse
        {
            get { return s_objEllipse; }
            set
            {
                s_objEllipse = value;
                // Each assignment subscribes the handlers to the new ellipse, so the value must be
                // non-null. Assigning the same ellipse twice subscribes it twice.
                s_objEllipse.MouseEnter += new System.Windows.Input.MouseEventHandler(s_objEllipse_MouseEnter);
                s_objEllipse.MouseLeave += new System.Windows.Input.MouseEventHandler(s_objEllipse_MouseLeave);
            }
        }

        /// <summary>
        /// Fixed at 16x16, which is why the chart adds 8 to each coordinate when joining segments.
        /// The default brushes are replaced with real colours when the chart is drawn.
        /// </summary>
        public static Ellipse m_objNewNormolEllipse()
        {
            Ellipse objNewEllipse = new Ellipse();

            objNewEllipse.Fill = new SolidColorBrush();
            objNewEllipse.Height = 16;
            objNewEllipse.Width = 16;

            objNewEllipse.StrokeThickness = 2;

            objNewEllipse.Stroke = new SolidColorBrush();

            return objNewEllipse;
        }

        /// <summary>
        /// Shows "0.0" until m_strValue supplies the real text. The foreground brush is replaced
        /// with the series colour when drawn.
        /// </summary>
        public static Label m_objNewNormolLabel()
        {
            Label objNewNormolLabel = new Label();
            objNewNormolLabel.Content = "0.0";
            objNewNormolLabel.FontFamily = new FontFamily("Microsoft YaHei");
            objNewNormolLabel.FontSize = 12;
            objNewNormolLabel.FontWeight = FontWeights.Normal;
            objNewNormolLabel.Foreground = new SolidColorBrush();

            return objNewNormolLabel;
        }
        /// <summary>
        /// 详细信息
        /// </summary>
        private ElementBeliefInfo s_objDetialInfo;
        public ElementBeliefInfo DetialInfoContain
        {
            // Never returns null. With no info assigned, the first read creates an instance that
            // later reads reuse.
            get
            {
                if (s_objDetialInfo == null)
                    return s_objDetialInfo = new ElementBeliefInfo();
                else
                    return s_objDetialInfo;
            }
            set { s_objDetialInfo = value; }
        }
        /// <summary>
        /// 详细信息画布
        /// </summary>
        Canvas newcan = null;
        /// <summary>
        /// Created lazily on the first mouse-over and kept afterwards, so every hover reuses the
        /// same canvas and bubble. MouseLeave and s_mthSetDerection do nothing while it is null.
        /// </summary>
        public Canvas Newcan
        {
            get { return newcan; }
            set { newcan = value; }
        }
        #region 鼠标事件
        void s_objEllipse_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (DetialInfoContain == null)
                return;
            Ellipse ellipse = sender as Ellipse;
            Canvas can = ellipse.Parent as Canvas;
            // Walks up a fixed visual tree: dot, chart Canvas, Border, DrawingGridControl, Border,
            // Grid. Any other nesting makes a cast yield null, and the next member access throws.
            DrawingGridControl dgrag = (can.Parent as Border).Parent as DrawingGridControl;
            Grid grid = (dgrag.Parent as Border).Parent as Grid;
            // Removes the first ToolTip canvas found in the grid, whether it belongs to another
            // point or to this one, so that only one bubble is shown. Every Canvas child of the
            // grid needs a non-null Tag here.
            for (int i = 0; i < grid.Children.Count; i++)
            {
                if (grid.Children[i] is Canvas)
                    if ((grid.Children[i] as Canvas).Tag.ToString() == "ToolTip")
                    {
                        grid.Children.RemoveAt(i);
                        break;
                    }
            }
            if (newcan == null)
            {
                newcan = new Canvas();
            }
            // Puts the bubble canvas in grid cell row 1, column 1, where s_mthSetDerection then
            // offsets it by Margin.
            Grid.SetColumn(newcan, 1);
            Grid.SetRow(newcan, 1);
            newcan.Tag = "ToolTip";
            this.DetialInfoContain.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            this.DetialInfoContain.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            // The callback is assigned rather than added, so repeated mouse-overs keep a single
            // callback, and it points the bubble at this point's placement logic.
            DetialInfoContain.DgConfirmationPosition = new ElementBeliefInfo.DgConfirmationPositionHandler(DetialInfoContain_DgConfirmationPositionHandler);
            // The bubble is added only to an empty canvas, so it stays the first child that
            // MouseLeave reads at index 0.
            if (newcan.Children.Count < 1)
            {
                newcan.Children.Add(DetialInfoContain);
            }
            if (!grid.Children.Contains(newcan))
                grid.Children.Add(newcan);
            if (newcan.Children.Count < 1)
            {
                newcan.Children.Add(DetialInfoContain);
            }
            // Switching IsEnabled off and then on restarts the bubble's timer, with ismouseOn
            // marking that the pointer is over the dot.
            this.DetialInfoContain.ismouseOn = true;
            this.DetialInfoContain.timer.IsEnabled = false;
            this.DetialInfoContain.timer.IsEnabled = true;
        }

        void s_objEllipse_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (Newcan == null)
                return;
            // Relies on MouseEnter having made the bubble the first child. The same timer restart
            // follows, this time with ismouseOn cleared.
            ElementBeliefInfo info = Newcan.Children[0] as ElementBeliefInfo;
            info.ismouseOn = false;
            info.timer.IsEnabled = false;
            info.timer.IsEnabled = true;
        }
        #endregion

        /// <summary>
        /// 刷新界面调用
        /// </summary>
        public void DetialInfoContain_DgConfirmationPositionHandler()
        {
            // Called by the bubble through DgConfirmationPosition. The -999 result from the test
            // below means no placement fits, and then neither the bubble frame nor its position
            // changes.
            int QuadrantNumber = s_intDirectionOfJudgment();
            if (QuadrantNumber > -1)
            {
                DetialInfoContain.m_mthBubblingFrame(QuadrantNumber);
                //考虑画布位置与m_objEllipsePoint共同的关系
                s_mthSetDerection(QuadrantNumber);
            }
        }
        /// <summary>
        /// dataEditTag方向值
        /// </summary>
        private int s_intDirectionOfJudgment()
        {
            //详细信息高度
            double Height = DetialInfoContain.ActualHeight;
            //详细信息宽度
            double Width = DetialInfoContain.ActualWidth;
            //图表区高度
            Canvas DrawingLineGrapCanvas = m_objEllipse.Parent as Canvas;
            // Uses ActualHeight and ActualWidth, so both the chart canvas and the bubble must have
            // been laid out, or every size reads as zero.
            double DrawingLineGrapCanvasHeight = DrawingLineGrapCanvas.ActualHeight;
            //图表区宽度
            double DrawingLineGrapCanvasWidth = DrawingLineGrapCanvas.ActualWidth;
            //左上
            if ((m_objEllipsePoint.X + (Width - DetialInfoContain.dblMargin)) < DrawingLineGrapCanvasWidth
                && (m_objEllipsePoint.Y - DetialInfoContain.dblDeviation) > -0.5
                && (m_objEllipsePoint.Y + (Height - DetialInfoContain.dblDeviation - 2 * DetialInfoContain.dblMargin)) < DrawingLineGrapCanvasHeight)
            {
                // The first two tests put the bubble to the right of the dot, reaching Width minus
                // dblMargin; the next two put it to the left. Each reaches dblDeviation up and the
                // rest down, or the reverse. A bound above -0.5 lets an edge sit exactly at 0.
                // Example: canvas 700x400, bubble 200x120, dblMargin 10, dblDeviation 20, dot at
                // (100, 50). Then 290 < 700, 30 > -0.5 and 130 < 400, so DirectionTL wins. With
                // the dot at (600, 50), 790 > 700 fails the first two tests and DirectionTR is
                // chosen.
                return ElementBeliefInfo.DirectionTL;
            }
            //左下
            if ((m_objEllipsePoint.X + (Width - DetialInfoContain.dblMargin)) < DrawingLineGrapCanvasWidth
                && (m_objEllipsePoint.Y - (Height - DetialInfoContain.dblDeviation - 2 * DetialInfoContain.dblMargin)) > -0.5
                && (m_objEllipsePoint.Y + DetialInfoContain.dblDeviation) < DrawingLineGrapCanvasHeight)
            {
                return ElementBeliefInfo.DirectionDL;
            }
            //右上
            if ((m_objEllipsePoint.X - (Width - DetialInfoContain.dblMargin)) > -0.5
                && (m_objEllipsePoint.Y - DetialInfoContain.dblDeviation) > -0.5
                && (m_objEllipsePoint.Y + (Height - DetialInfoContain.dblDeviation - 2 * DetialInfoContain.dblMargin)) < DrawingLineGrapCanvasHeight)
            {
                return ElementBeliefInfo.DirectionTR;
            }
            //右下
            if ((m_objEllipsePoint.X - (Width - DetialInfoContain.dblMargin)) > -0.5
                && (m_objEllipsePoint.Y - (Height - DetialInfoContain.dblDeviation - 2 * DetialInfoContain.dblMargin)) > -0.5
                && (m_objEllipsePoint.Y + DetialInfoContain.dblDeviation) < DrawingLineGrapCanvasHeight)
            {
                return ElementBeliefInfo.DirectionDR;
            }
            //下左
            if ((m_objEllipsePoint.X - DetialInfoContain.dblDeviation) > -0.5
                && (m_objEllipsePoint.X + (Width - DetialInfoContain.dblDeviation - 2 * DetialInfoContain.dblMargin)) < DrawingLineGrapCanvasWidth
                && (m_objEllipsePoint.Y - (Height - DetialInfoContain.dblMargin)) > -0.5)
            {
                // From here the bubble sits above the dot, needing Height minus dblMargin of room
                // upward, and in the last two tests below it. Its width is split around the dot
                // using dblDeviation.
                return ElementBeliefInfo.DirectionLD;
            }
            //下右
            if ((m_objEllipsePoint.X - (Width - DetialInfoContain.dblDeviation - DetialInfoContain.dblMargin)) > -0.5
                && (m_objEllipsePoint.X + DetialInfoContain.dblDeviation) < DrawingLineGrapCanvasWidth
                && (m_objEllipsePoint.Y - (Height - DetialInfoContain.dblMargin)) > -0.5)
            {
                return ElementBeliefInfo.DirectionRD;
            }
            //上左
            if ((m_objEllipsePoint.X - DetialInfoContain.dblDeviation) > -0.5
                && (m_objEllipsePoint.X + (Width - DetialInfoContain.dblDeviation - DetialInfoContain.dblMargin)) < DrawingLineGrapCanvasWidth
                && (m_objEllipsePoint.Y + (Height - DetialInfoContain.dblMargin)) < DrawingLineGrapCanvasHeight)
            {
                return ElementBeliefInfo.DirectionLT;
            }
            //上右
            if ((m_objEllipsePoint.X - (Width - DetialInfoContain.dblDeviation - DetialInfoContain.dblMargin) > -0.5)
                && (m_objEllipsePoint.X + DetialInfoContain.dblDeviation) < DrawingLineGrapCanvasWidth
                && (m_objEllipsePoint.Y + (Height - DetialInfoContain.dblMargin)) < DrawingLineGrapCanvasHeight)
            {
                return ElementBeliefInfo.DirectionRT;
            }
            // Marks that no placement fits. The caller acts only on values above -1.
            return -999;
        }

        /// <summary>
        /// 考虑画布位置与m_objEllipsePoint共同的关系
        /// </summary>
        /// <param name="p_intDirection"> 一个表示方向的值</param>
        private void s_mthSetDerection(int p_intDirection)
        {
            if (newcan == null)
            {
                return;
            }
            // Five-pixel padding added to the computed offsets.
            double dbl_Yushu = 5;
            // Each branch mirrors one test in s_intDirectionOfJudgment and turns the dot position
            // into the bubble canvas's left and top margin inside its grid cell. Using the earlier
            // example (dot at (100, 50), dblDeviation 20, dblMargin 10), DirectionTL gives left
            // 110 and top 50 - 30 + 5 = 25.
            if (p_intDirection == ElementBeliefInfo.DirectionTL)
            {
                double d = m_objEllipsePoint.X + 2 * dbl_Yushu;
                double a = m_objEllipsePoint.Y - (DetialInfoContain.dblDeviation + DetialInfoContain.dblMargin) + dbl_Yushu;
                newcan.Margin = new Thickness(d, a, 0, 0);
            }
            if (p_intDirection == ElementBeliefInfo.DirectionDL)
            {
                double d = m_objEllipsePoint.X + 2 * dbl_Yushu;
                double a = m_objEllipsePoint.Y - (DetialInfoContain.ActualHeight - DetialInfoContain.dblDeviation - DetialInfoContain.dblMargin) + dbl_Yushu;
                newcan.Margin = new Thickness(d, a, 0, 0);
            }
            if (p_intDirection == ElementBeliefInfo.DirectionTR)
            {
                // Left-side placements subtract the full ActualWidth, so the bubble ends at the
                // dot's left edge.
                double d = m_objEllipsePoint.X - DetialInfoContain.ActualWidth;
                double a = m_objEllipsePoint.Y - (DetialInfoContain.dblDeviation + DetialInfoContain.dblMargin) + dbl_Yushu;
                newcan.Margin = new Thickness(d, a, 0, 0);
            }
            if (p_intDirection == ElementBeliefInfo.DirectionDR)
            {
                double d = m_objEllipsePoint.X - DetialInfoContain.ActualWidth;
                double a = m_objEllipsePoint.Y - (DetialInfoContain.ActualHeight - DetialInfoContain.dblDeviation - DetialInfoContain.dblMargin) + dbl_Yushu;
                newcan.Margin = new Thickness(d, a, 0, 0);
            }
            if (p_intDirection == ElementBeliefInfo.DirectionLD)
            {
                double d = m_objEllipsePoint.X - (DetialInfoContain.dblDeviation + DetialInfoContain.dblMargin) + 2 * dbl_Yushu;
                // Bubbles above the dot end five pixels above its top edge.
                double a = m_objEllipsePoint.Y - (DetialInfoContain.ActualHeight + dbl_Yushu);
                newcan.Margin = new Thickness(d, a, 0, 0);
            }
            if (p_intDirection == ElementBeliefInfo.DirectionRD)
            {
                double d = m_objEllipsePoint.X - (DetialInfoContain.ActualWidth - DetialInfoContain.dblDeviation - DetialInfoContain.dblMargin) + 2 * dbl_Yushu;
                double a = m_objEllipsePoint.Y - (DetialInfoContain.ActualHeight + dbl_Yushu);
                newcan.Margin = new Thickness(d, a, 0, 0);
            }
            if (p_intDirection == ElementBeliefInfo.DirectionLT)
            {
                double d = m_objEllipsePoint.X - (DetialInfoContain.dblDeviation + DetialInfoContain.dblMargin) + 2 * dbl_Yushu;
                // Bubbles below the dot start ten pixels under its top edge.
                double a = m_objEllipsePoint.Y + 2 * dbl_Yushu;
                newcan.Margin = new Thickness(d, a, 0, 0);
            }
            if (p_intDirection == ElementBeliefInfo.DirectionRT)
            {
                double d = m_objEllipsePoint.X - (DetialInfoContain.ActualWidth - DetialInfoContain.dblDeviation - DetialInfoContain.dblMargin) + 2 * dbl_Yushu;
                double a = m_objEllipsePoint.Y + 2 * dbl_Yushu;
                newcan.Margin = new Thickness(d, a, 0, 0);
            }
        }
    }
}
