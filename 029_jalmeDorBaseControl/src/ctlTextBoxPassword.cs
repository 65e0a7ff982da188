using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 密码输入框: 以PasswordChar显示, PasswordValue为输入的密码
    /// </summary>
    public class ctlTextBoxPassword : TextBox
    {
        public ctlTextBoxPassword()
        {
            this.PasswordChar = '*';
        }

        /// <summary>
        /// 密码值
        /// </summary>
        [Description("密码值"), Category("自定义")]
        public string PasswordValue
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
    }
}
