/*
 * Modal text-input window: the constructors chain so each overload adds one more setting (title,
 * then tip, then initial text), and OK copies the text box into m_strInput before closing with a
 * true dialog result.
 */
using System.Windows;

namespace EmrControl
{
    /// <summary>
    /// Interaction logic for dlginput.xaml
    /// </summary>
    public partial class dlgInput : Window
    {
        public dlgInput()
        {
            InitializeComponent();
        }
        public dlgInput(string p_strCaption)
            : this()
        {
            Title = p_strCaption;
        }
        /// <summary>
        /// Each overload calls the previous one, so InitializeComponent always runs before lblTip
        /// or txtInput is touched.
        /// </summary>
        public dlgInput(string p_strCaption, string p_strTip)
            : this(p_strCaption)
        {
            lblTip.Content = p_strTip;
        }
        public dlgInput(string p_strCaption, string p_strTip, string p_strInput)
            : this(p_strCaption, p_strTip)
        {
            txtInput.Text = p_strInput;
        }

        /// <summary>
        /// Stays null unless OK is clicked, so callers should read it only after a true dialog
        /// result.
        /// </summary>
        public string m_strInput { get; private set; }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            m_strInput = txtInput.Text;
            // Setting DialogResult to true closes a window that was opened with ShowDialog, and
            // ShowDialog then returns true.
            DialogResult = true;
        }
    }
}
