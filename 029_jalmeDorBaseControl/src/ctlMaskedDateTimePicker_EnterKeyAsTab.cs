using System.ComponentModel;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 掩码日期输入框: 回车键相当于Tab, 焦点移到下一个控件
    /// </summary>
    public class ctlMaskedDateTimePicker_EnterKeyAsTab : ctlMaskedDateTimePicker
    {
        public ctlMaskedDateTimePicker_EnterKeyAsTab()
        {
        }

        public ctlMaskedDateTimePicker_EnterKeyAsTab(IContainer p_objContainer)
            : base(p_objContainer)
        {
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter && !e.Control && !e.Alt)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (this.Parent != null)
                {
                    this.Parent.SelectNextControl(this, !e.Shift, true, true, true);
                }
            }
        }
    }
}
