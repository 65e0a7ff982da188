using System.Windows;

namespace EmrControl
{
    /// <summary>
    /// 电子病历 WPF 窗口的基类 (各编辑器对话框由它派生)
    /// </summary>
    public class WpfWinBase : Window
    {
        public WpfWinBase()
        {
        }
    }
}
