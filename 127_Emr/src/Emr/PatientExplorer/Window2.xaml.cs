/*
 * A WPF window whose code only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
namespace Emr.PatientExplorer
{
    /// <summary>
    /// Window2.xaml 的交互逻辑
    /// </summary>
    public partial class Window2 : Window
    {
        public Window2()
        {
            // Builds the XAML-declared elements, so it must run before they are used.
            InitializeComponent();
        }
    }
}
