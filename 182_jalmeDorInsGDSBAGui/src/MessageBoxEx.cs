using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GDSBA.Gui
{
    /// <summary>
    /// 提示框: 本部件以 MessageBoxEx.Show(文本[, 标题]) 调用, 交给 Base.Control 的 UCMessageBoxEx.
    /// </summary>
    internal static class MessageBoxEx
    {
        public static DialogResult Show(string p_strText)
        {
            return UCMessageBoxEx.Show(p_strText);
        }

        public static DialogResult Show(string p_strText, string p_strCaption)
        {
            return UCMessageBoxEx.Show(p_strText, p_strCaption, MessageBoxButtons.OK);
        }
    }
}
