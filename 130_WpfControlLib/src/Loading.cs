using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace WpfControlLib
{
    /// <summary>
    /// 加载中提示控件：图像加载时显示一个旋转的圆弧与"正在加载..."文字（ctlPacsReportList 的 loadImg）。
    /// </summary>
    public class Loading : UserControl
    {
        private readonly RotateTransform m_objRotate = new RotateTransform(0, 15, 15);

        public Loading()
        {
            Ellipse objArc = new Ellipse();
            objArc.Width = 30;
            objArc.Height = 30;
            objArc.StrokeThickness = 4;
            objArc.Stroke = Brushes.SteelBlue;
            objArc.StrokeDashArray = new DoubleCollection(new double[] { 10, 6 });
            objArc.RenderTransform = m_objRotate;

            TextBlock txtInfo = new TextBlock();
            txtInfo.Text = "正在加载...";
            txtInfo.Margin = new Thickness(0, 4, 0, 0);
            txtInfo.HorizontalAlignment = HorizontalAlignment.Center;

            StackPanel pnl = new StackPanel();
            pnl.Children.Add(objArc);
            pnl.Children.Add(txtInfo);
            this.Content = pnl;

            this.IsVisibleChanged += Loading_IsVisibleChanged;
        }

        /// <summary>
        /// 可见时转动，隐藏时停止
        /// </summary>
        private void Loading_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible)
            {
                DoubleAnimation objAnim = new DoubleAnimation(0, 360, new Duration(TimeSpan.FromSeconds(1)));
                objAnim.RepeatBehavior = RepeatBehavior.Forever;
                m_objRotate.BeginAnimation(RotateTransform.AngleProperty, objAnim);
            }
            else
            {
                m_objRotate.BeginAnimation(RotateTransform.AngleProperty, null);
            }
        }
    }
}
