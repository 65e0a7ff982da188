/*
 * Shows which doctor locked a record and when, decrypts the password passed in, and closes with
 * DialogResult true only when the typed password equals it. Escape, Cancel or a failed decryption
 * close it with false.
 */
using System.Windows;
using System.Windows.Input;

namespace Emr.Editor
{
    public partial class frmModifyLockCase : Window
    {
        public string m_strEmployeeID { get; set; }
        public string m_strPassword { get; set; }

        public frmModifyLockCase()
        {
            InitializeComponent();
        }


        public frmModifyLockCase(string employID, string password, string user,string dateTime)
            : this()
        {
            this.m_strEmployeeID = employID;
            // A null password becomes an empty string, so the decrypt and Equals calls below
            // receive a string.
            this.m_strPassword = password == null ? "" : password;
            this.tb2.Text = "编辑医生：" + user + " ";
            this.tb3.Text = "锁定时间：" + dateTime + " ";
            try
            {
                jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm l_clsEncrypt = new jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm();
                this.m_strPassword = l_clsEncrypt.m_strDecrypt(m_strPassword, jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm.enmSymmetricAlgorithmType.DESC);
            }
            catch (System.Exception)
            {
                MessageBox.Show("无法正确获取密码");
                // DialogResult can only be set once the window is shown as a dialog, so the close
                // with false waits for the Loaded event.
                this.Loaded += (s, e) => this.DialogResult = false;
            }
        }


        private void Enter_Click(object sender, RoutedEventArgs e)
        {
            VerifyPassword(this.pwb.Password);
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // While an IME is active the key arrives as ImeProcessed, so the real key is read from
            // ImeProcessedKey.
            Key l_key = e.Key == Key.ImeProcessed ? e.ImeProcessedKey : e.Key;
            if (l_key == Key.Escape)
            {
                this.DialogResult = false;
            }
            if (l_key == Key.Return)
            {
                VerifyPassword(this.pwb.Password);
            }
        }

        /// <summary>
        /// 验证密码
        /// </summary>
        /// <param name="inputPassword"></param>
        private void VerifyPassword(string inputPassword)
        {
            //密码正确
            if (this.m_strPassword.Equals(inputPassword))
            {
                this.DialogResult = true;
            }
            else
            {
                //密码错误
                this.pwbtooltip.Visibility = Visibility.Visible;
            }
        }
    }
}
