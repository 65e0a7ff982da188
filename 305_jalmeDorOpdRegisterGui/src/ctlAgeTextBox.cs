using System;
using System.Windows.Forms;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 挂号界面的年龄框（按年龄输入时用）：Value 为出生日期，框内显示由它算出的周岁。
    /// </summary>
    public class ctlAgeTextBox : TextBox
    {
        private DateTime m_dtmBirth = DateTime.MinValue;

        public DateTime Value
        {
            get { return m_dtmBirth; }
            set
            {
                m_dtmBirth = value;
                DateTime dtmNow = DateTime.Now;
                int intAge = dtmNow.Year - value.Year;
                if (dtmNow.Month < value.Month || (dtmNow.Month == value.Month && dtmNow.Day < value.Day))
                    intAge--;
                this.Text = intAge < 0 ? "0" : intAge.ToString();
            }
        }
    }
}
