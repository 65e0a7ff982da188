using System;
using System.Globalization;
using System.Windows.Forms;

namespace ControlLibrary
{
    /// <summary>
    /// 输入控制文本框: m_InputType 为 Int/IN_PUT_INT 时只收数字, 为 Float 时收数字和一个小数点。
    /// (no file held the class; written from its callers in CommunityModule_HealthRecord)
    /// </summary>
    public class ctlTextBox : TextBox
    {
        /// <summary>
        /// 输入类型
        /// </summary>
        public enum InputType
        {
            /// <summary>不限制</summary>
            Normal,
            /// <summary>整数</summary>
            Int,
            /// <summary>小数</summary>
            Float,
            /// <summary>整数</summary>
            IN_PUT_INT
        }

        private InputType m_enmInputType = InputType.Normal;

        /// <summary>
        /// 输入类型
        /// </summary>
        public InputType m_InputType
        {
            get { return m_enmInputType; }
            set { m_enmInputType = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                switch (m_enmInputType)
                {
                    case InputType.Int:
                    case InputType.IN_PUT_INT:
                        if (!char.IsDigit(e.KeyChar))
                            e.Handled = true;
                        break;
                    case InputType.Float:
                        if (e.KeyChar == '.')
                        {
                            if (this.Text.Remove(this.SelectionStart, this.SelectionLength).IndexOf('.') >= 0)
                                e.Handled = true;
                        }
                        else if (!char.IsDigit(e.KeyChar))
                            e.Handled = true;
                        break;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref Message m)
        {
            // 粘贴: 只接受符合输入类型的文本
            const int WM_PASTE = 0x0302;
            if (m.Msg == WM_PASTE && m_enmInputType != InputType.Normal)
            {
                string strPaste = Clipboard.ContainsText() ? Clipboard.GetText().Trim() : string.Empty;
                string strNew = this.Text.Remove(this.SelectionStart, this.SelectionLength).Insert(this.SelectionStart, strPaste);
                if (!m_blnIsValid(strNew))
                    return;
            }
            base.WndProc(ref m);
        }

        private bool m_blnIsValid(string p_strText)
        {
            if (p_strText.Length == 0)
                return true;
            if (m_enmInputType == InputType.Float)
            {
                decimal decValue;
                return p_strText.IndexOf('-') < 0 && decimal.TryParse(p_strText, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decValue);
            }
            foreach (char c in p_strText)
            {
                if (!char.IsDigit(c))
                    return false;
            }
            return true;
        }
    }
}
