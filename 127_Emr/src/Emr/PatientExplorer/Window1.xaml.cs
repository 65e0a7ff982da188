/*
 * Code-behind for a window whose layout and controls are defined in its XAML, with event handlers
 * that the markup attaches to a control's double-click and to the window's content-rendered event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Emr.PatientExplorer
{
    public partial class Window1 : Window
    {
     

        public Window1()
        {
            InitializeComponent();
        }
     
        private void ctlWpfWaveMonitor1_m_doubleClick(object sender, MouseButtonEventArgs e)
        {
           
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
          
         
        }
    }
     
}
