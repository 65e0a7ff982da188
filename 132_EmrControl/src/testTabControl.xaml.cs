/*
 * A window that only loads its XAML layout; the handler for listView1's selection change is empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using jalmeDor.EmrEditor.Elements;


namespace EmrControl
{
    public partial class testTabControl : Window
    {
        public testTabControl()
        {
            InitializeComponent();
        }

        private void listView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
       
    }
}
