/*
 * Code-behind for an about dialog whose content is defined entirely in its XAML.
 */
using System.Windows;
using System.Windows.Controls;


namespace Emr.PatientExplorer
{
	/// <summary>
	/// IdentityMineAboutDialogWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AboutIdentityMineDialogWindow : Window
    {
        public AboutIdentityMineDialogWindow()
        {
            // Builds the XAML-declared content; without this call the window opens empty.
            InitializeComponent();
        }
    }
}
