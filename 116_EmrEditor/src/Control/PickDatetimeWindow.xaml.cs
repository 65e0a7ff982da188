/*
 * Modal dialog that lets the user pick a date plus an hour, minute and second, and returns the
 * combined value in res. The constructor pre-selects a randomised default. OK builds a text
 * timestamp from the selections and parses it, closing with DialogResult true only when parsing
 * succeeds. Cancel closes with false.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using jalmeDor;

namespace Emr.Editor.Control
{
    /// <summary>
    /// PickDateTimeWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PickDatetimeWindow : Window
    {
        /// <summary>
        /// Holds the parsed timestamp; it is meaningful only after the dialog closes with
        /// DialogResult true.
        /// </summary>
        public DateTime res;
        public PickDatetimeWindow()
        {
            InitializeComponent();
            Random r=new Random();
            // The default date is three months back, then a further 0 to 14 days earlier.
            datepickertextbox.SelectedDate=DateTime.Now.AddMonths(-3).AddDays(-r.Next(0,15));   
            hour.ItemsSource = Enumerable.Range(0, 24);
            minute.ItemsSource = Enumerable.Range(0, 60);
            second.ItemsSource = Enumerable.Range(0, 60);

            // Each list starts at 0, so an index equals its value; r.Next(8,18) picks an hour from
            // 8 to 17.
            hour.SelectedIndex=r.Next(8,18);
            minute.SelectedIndex = r.Next(0, 60);
            second.SelectedIndex = r.Next(0, 60);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (!datepickertextbox.SelectedDate.HasValue)
            {
                MessageBox.Show("错误的时间");
                return;
            }
            int year = datepickertextbox.SelectedDate.Value.Year;
            int month = datepickertextbox.SelectedDate.Value.Month;
            int day = datepickertextbox.SelectedDate.Value.Day;
            object selecthour = hour.SelectedItem;
            object selectminute = minute.SelectedItem;
            object selectsecond = second.SelectedItem;
            // The pieces are joined unpadded into one year-month-day hour:minute:second string,
            // and the parse both checks the combination and fills res in one step.
            if (DateTime.TryParse(string.Format("{0}-{1}-{2} {3}:{4}:{5}", year, month, day, selecthour, selectminute, selectsecond), out  res))
            {
                DialogResult = true;
            }
            else {
                MessageBox.Show("错误的时间");
            }
            
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
