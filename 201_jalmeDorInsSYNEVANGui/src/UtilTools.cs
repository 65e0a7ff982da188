// 本部件的提示框(同 182/200/202 各自的 UtilTools / MessageBoxEx): 交给 Base.Control 的 UCMessageBoxEx.
using System;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    internal class UtilTools
    {
        public static void ShowWarn(string msg)
        {
            UCMessageBoxEx.Show(msg, "提示", MessageBoxButtons.OK);
        }
    }

    internal static class MessageBoxEx
    {
        /// <summary>
        /// 异常提示: 文本、标题、异常(写入日志)、按钮、图标
        /// </summary>
        public static DialogResult Show(string p_strText, string p_strCaption, Exception p_objEx, MessageBoxButtons p_enmButtons, MessageBoxIcon p_enmIcon)
        {
            if (p_objEx != null)
                new jalmeDor.Pub.Utility.clsLogText().LogError(p_objEx);
            return MessageBox.Show(p_strText, p_strCaption, p_enmButtons, p_enmIcon);
        }
    }
}
