/*
 * A WPF dialog that asks for one line of text. Its constructors chain to set the title, tip label
 * and starting text, and OK copies the text box into m_strInput.
 */
using System.Windows;


namespace Emr.CheckRoom.Gui
{
    /// <summary>
    /// dlgInput.xaml 的交互逻辑
    /// </summary>
    public partial class dlgInput : Window
    {
        public dlgInput()
        {
            this.InitializeComponent();
        }
        public dlgInput(string p_strCaption)
            : this()
        {
            this.Title = p_strCaption;
        }
        public dlgInput(string p_strCaption, string p_strTip)
            : this(p_strCaption)
        {
            this.lblTip.Content = p_strTip;
        }
        public dlgInput(string p_strCaption, string p_strTip, string p_strInput)
            : this(p_strCaption, p_strTip)
        {
            txtInput.Text = p_strInput;
        }
        /// <summary>
        /// Stays null unless OK is clicked, so callers should read it only after ShowDialog returns
        /// true.
        /// </summary>
        public string m_strInput { get; private set; }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.m_strInput = txtInput.Text;
            // Setting DialogResult closes the window and makes ShowDialog return true.
            DialogResult = true;
        }
    }
}
