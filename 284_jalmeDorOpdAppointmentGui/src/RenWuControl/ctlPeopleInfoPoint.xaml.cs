/*
 * Draws one circular point whose fill follows CircleColor and which, on hover, opens a
 * ctlPeopleDetailInfo popup held as the first child of the Newcan canvas. OnMouseEnter adds Newcan
 * to a Grid four parents up if it is missing, marks the popup hovered, restarts its timer, hands
 * over m_lstPeoPleInfo, resets to page 0 and positions it beside CirclePoint. Leaving the point
 * clears the hover flag and restarts the timer, so the popup closes on a later tick unless the
 * pointer has moved onto it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using jalmeDor;
using Opd.Appointment.Gui.RenWu;

namespace jalmeDor.Opd.Appointment.Gui.RenWuControl
{
    /// <summary>
    /// ctlPeopleInfoPoint.xaml 的交互逻辑
    /// </summary>
    public partial class ctlPeopleInfoPoint : UserControl
    {
        /// <summary>
        /// 判断颜色
        /// </summary>
        Color circleColor = System.Windows.Media.Colors.Green;


        /// <summary>
        /// 判断数据类型
        /// 0：尚未完成的检验项目
        /// 1：已经做过的检验项目
        /// 2：过期未做的检验项目
        /// 3：已完成的检验套餐
        /// 4：正在进行的检验套餐
        /// 5：尚为完成的检验套餐
        /// 6：过期未做的检验套餐
        /// 7: 尚为完成的理疗项目
        /// 8: 正在进行的理疗项目
        /// 9：已完成的理疗项目
        /// 10: 过期未做的理疗项目
        /// 11：尚未完成的理疗套餐
        /// 12：正在进行的理疗套餐
        /// 13：已完成的理疗套餐
        /// 14：过期未做的理疗套餐
        /// </summary>
        int _dataType = 0;
        /// <summary>
        /// Position of the point; OnMouseEnter offsets it to place the popup.
        /// </summary>
        Point circlePoint = new Point(0, 0);

        public List<clsBasePeopleInfoDetail> m_lstPeoPleInfo = null;
        public int DrawIndex = 0;
        public Color CircleColor
        {
            get { return circleColor; }
            set
            {
                circleColor = value;
                // Repaints the Circle element immediately; setting the field alone would not
                // change the fill.
                this.Circle.Fill = new SolidColorBrush(value);
            }
        }
        public int Data_Type
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        public Point CirclePoint
        {
            get { return circlePoint; }
            set { circlePoint = value; }
        }

        Canvas newcan = null;
        public Canvas Newcan
        {
            get { return newcan; }
            set { newcan = value; }
        }

        public ctlPeopleInfoPoint()
        {
            this.InitializeComponent();
            this.MouseLeave += new MouseEventHandler(DisCircle_MouseLeave);
        }
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            // Resolves the Grid four logical parents up; each intermediate parent must be a
            // FrameworkElement.
            System.Windows.Controls.Grid passGrid = ((((this.Parent as FrameworkElement).Parent as FrameworkElement).Parent as FrameworkElement).Parent as Grid);
            if (Newcan == null) return;
            if (!passGrid.Children.Contains(Newcan))
            {
                passGrid.Children.Add(Newcan);
            }
            ctlPeopleDetailInfo p_detailInfo = Newcan.Children[0] as ctlPeopleDetailInfo;
            p_detailInfo.ismouseOn = true;
            // Turning the timer off and on restarts its one-second interval, so a tick already due
            // does not remove the popup.
            p_detailInfo.timer.IsEnabled = false;
            p_detailInfo.timer.IsEnabled = true;

            // The list is set before the page so the page setter clamps against, and shows, the
            // new records.
            p_detailInfo.M_lstDetailPeople = m_lstPeoPleInfo;
            p_detailInfo.IntCurrentPage = 0;


            double bxl = 0;
            double bxt = 0;

            ctlRenWuShow ph = (this.Parent as FrameworkElement).Parent as ctlRenWuShow;
            // Vertical offset of the parent ctlRenWuShow inside its StackPanel, added so points in
            // lower rows place the popup lower.
            var p = ph.TranslatePoint(new Point(0, 0), ph.Parent as StackPanel);
            // The same point goes to the popup and to the Canvas margin: 15 right of and 41 above
            // CirclePoint, with the row offset added.
            p_detailInfo.mPtCurrentPostion = new Point(CirclePoint.X + 15, CirclePoint.Y - 41 + p.Y);
            Newcan.Margin = new Thickness(CirclePoint.X + 15, CirclePoint.Y - 41 + p.Y, 0.0, 0.0);
            BringToFront(Newcan);
        }

        private void DisCircle_MouseLeave(object sender, MouseEventArgs e)
        {

            if (this.Newcan == null) return;
            // Restarting the timer gives the pointer up to one tick to reach the popup, whose
            // MouseEnter sets ismouseOn again.
            ctlPeopleDetailInfo p_detailInfo = Newcan.Children[0] as ctlPeopleDetailInfo;
            p_detailInfo.ismouseOn = false;
            p_detailInfo.timer.IsEnabled = false;
            p_detailInfo.timer.IsEnabled = true;
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Walks up the Parent chain until it meets a ctlTaoCanShow and returns it.
        /// </summary>
        private ctlTaoCanShow TryFindParent()
        {
            DependencyObject parentObject = this.Parent;
            int m = 0;
            {
                while (true)
                {
                    if (parentObject is ctlTaoCanShow)
                    {
                        return parentObject as ctlTaoCanShow;
                    }
                    else
                    {
                        parentObject = (parentObject as FrameworkElement).Parent;
                    }
                    m++;
                }
            }
        }
        /// <summary>
        /// Raises element above its siblings by giving it one more than their highest ZIndex. It
        /// does nothing when element is null or its parent is not a Canvas. It needs at least one
        /// other child, since Max on an empty sequence throws.
        /// </summary>
        public static void BringToFront(Canvas element)
        {
            if (element == null) return;
            var parent = element.Parent as Canvas;
            if (parent == null) return;

            //Get the maximum zindex
            var maxIndex = parent.Children.OfType<UIElement>()
                        .Where(x => x != element)
                        .Select(x => Panel.GetZIndex(x))
                        .Max();

            //Set the element zindex to maximum+1
            Panel.SetZIndex(element, maxIndex + 1);
        }
    }
}
