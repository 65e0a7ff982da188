using System;
using System.Windows.Forms;

namespace jalmeDor.Opd.Control
{
    /// <summary>
    /// 数字输入框: 只接受数字和编辑键
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public NumericTextBox()
        {
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
