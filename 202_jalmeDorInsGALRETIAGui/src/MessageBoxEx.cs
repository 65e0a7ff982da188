using System;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 提示框: 本部件以 MessageBoxEx.Show(文本, 标题, 明细(文本或异常), 按钮, 图标) 调用(也写作 jalmeDor.Pub.Utility.MessageBoxEx),
    /// 交给 Base.Control 的 UCMessageBoxEx; 异常明细显示其 ToString().
    /// </summary>
    internal static class MessageBoxEx
    {
        public static DialogResult Show(string p_strText)
        {
            return UCMessageBoxEx.Show(p_strText);
        }

        public static DialogResult Show(string p_strText, string p_strCaption, string p_strDetail, MessageBoxButtons p_enmButtons, MessageBoxIcon p_enmIcon)
        {
            return UCMessageBoxEx.Show(p_strText, p_strCaption, p_strDetail, p_enmButtons, p_enmIcon);
        }

        public static DialogResult Show(string p_strText, string p_strCaption, Exception p_objEx, MessageBoxButtons p_enmButtons, MessageBoxIcon p_enmIcon)
        {
            return UCMessageBoxEx.Show(p_strText, p_strCaption, p_objEx == null ? string.Empty : p_objEx.ToString(), p_enmButtons, p_enmIcon);
        }

        public static DialogResult Show(string p_strText, string p_strCaption, Exception p_objEx)
        {
            return Show(p_strText, p_strCaption, p_objEx, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
