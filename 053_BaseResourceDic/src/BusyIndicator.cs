using System.Windows;
using System.Windows.Controls;

namespace Base.ResourceDic
{
    /// <summary>
    /// 忙碌提示: 包住一段内容, IsBusy 为 true 时在内容上盖一层半透明的"正在加载..."提示并禁止操作内容。
    /// 样式见 Themes/Generic.xaml。
    /// </summary>
    public class BusyIndicator : ContentControl
    {
        static BusyIndicator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BusyIndicator), new FrameworkPropertyMetadata(typeof(BusyIndicator)));
        }

        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(BusyIndicator), new PropertyMetadata(false));

        /// <summary>
        /// 是否忙碌
        /// </summary>
        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public static readonly DependencyProperty BusyContentProperty =
            DependencyProperty.Register("BusyContent", typeof(object), typeof(BusyIndicator), new PropertyMetadata("正在加载..."));

        /// <summary>
        /// 忙碌时显示的提示
        /// </summary>
        public object BusyContent
        {
            get { return GetValue(BusyContentProperty); }
            set { SetValue(BusyContentProperty, value); }
        }
    }
}
