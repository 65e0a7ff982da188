/*
 * A WPF user control that picks a number of days, either from preset buttons whose Tag holds the
 * count or from a text box for a custom value. A button click highlights that button and shows the
 * custom-entry grid only for btnInputDIY. It then stores the count, syncs the text box and label,
 * and raises DaysChanged. Typing updates the stored count on every text change, but subscribers
 * are notified only when Return is pressed on an all-digit entry.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace EmrControl
{
    public partial class UCSelectDays : UserControl
    {
        public delegate void DaysChangedHandle(object sender, UCSelectDays ctlInBedStatus);
        public event DaysChangedHandle DaysChanged;

        private bool bDataChange = false;

        public int m_IntDays = 0;
        public int mIntDays
        {
            get { return m_IntDays; }
            set { m_IntDays = value; }
        }

        public UCSelectDays()
        {
            InitializeComponent();
            // Simulates a click so the control starts with that preset selected; no handler can be
            // attached yet, so DaysChanged reaches no one here.
            btnInput_Click(btnInput30, null);
        }

        #region Events

        
        private void btnInput_Click(object sender, RoutedEventArgs e)
        {
            Button btnSender = sender as Button;


            // The Tag is read as a 16-bit integer, so preset values above 32767 or non-numeric
            // tags throw here.
            int intValue = Convert.ToInt16(btnSender.Tag);
            ClickBtn(btnSender);

            if (btnSender.Name == "btnInputDIY")
            {
                if (gridSelectDays != null)
                {
                    gridSelectDays.Visibility = Visibility.Visible;
                }
            }
            else
            {
                if (gridSelectDays != null)
                {
                    gridSelectDays.Visibility = Visibility.Hidden;
                }
            }

            bDataChange = false;

            bDataChange = true;

            m_IntDays = intValue;

            // Setting the text also fires tbxDays_TextChanged, which parses the same value back
            // into m_IntDays.
            tbxDays.Text = intValue.ToString();
            lblDIYDays.Content = "近" + m_IntDays.ToString() + "天";
            if (DaysChanged != null) DaysChanged(sender, this);

        }

        

        #endregion

        #region Methods
        private void ClickBtn(Button btn)
        {
            UIElementCollection uiCollection = gridOutHjalririaDays.Children;

            foreach (UIElement element in uiCollection)
            {
                Button elementBtn = element as Button;

                if (elementBtn == null) continue;

                // Only Button children of the grid are recoloured: blue for the pressed button,
                // black for the rest.
                if (elementBtn == btn)
                    elementBtn.Foreground = new SolidColorBrush(Color.FromRgb(0, 0, 255));
                else
                    elementBtn.Foreground = new SolidColorBrush(Color.FromRgb(0, 0, 0));
            }

        }
        #endregion

        private void dpStart_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void dpEnd_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void tbxDays_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (tbxDays.Text.Trim().Length == 0) return;
            try
            {
                // On a parse failure m_IntDays keeps its previous value. "-5" parses here but is
                // rejected at Return by isNumberic.
                m_IntDays = Convert.ToInt32(tbxDays.Text.Trim());
            }
            catch
            {
                MessageBox.Show("请输入数字");
            }
        }
        private void tbxDays_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (!isNumberic(tbxDays.Text))
                {
                    MessageBox.Show("不能输入非法数字");
                }
                else
                {
                    // m_IntDays was already updated by tbxDays_TextChanged as the user typed.
                    lblDIYDays.Content = "近" + m_IntDays.ToString() + "天";
                    if (DaysChanged != null) DaysChanged(sender, this);
                }
            }
        }

        /// <summary>
        /// Null or empty returns false. Char.IsDigit accepts any Unicode decimal digit, not only
        /// 0-9.
        /// </summary>
        public static bool isNumberic(string _string)
        {
            if (string.IsNullOrEmpty(_string))
                return false;
            foreach (char c in _string)
            {
                if (!Char.IsDigit(c))
                    return false;
            }
            return true;
        }
    }
}
