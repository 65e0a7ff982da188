using System.Windows.Forms;
using System.EnterpriseServices;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 类MessageBox的摘要说明。
    /// </summary>
    public class clsMessageBox
    {

        /// <summary>
        /// 显示一个带指定文本、按钮和图标的消息框。
        /// </summary>
        /// <param name="strMessage">要在消息框中显示的文本。</param>
        /// <param name="mbButtos">一个值，它确定消息框中显示哪些按钮。</param>
        /// <param name="mbIcon">一个值，它确定消息框中显示哪个图标。</param>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        public static System.Windows.Forms.DialogResult Show(string strMessage, MessageBoxButtons mbButtos, MessageBoxIcon mbIcon)
        {
            // Every box gets the same fixed caption, so callers pass only text, buttons and icon.
            return System.Windows.Forms.MessageBox.Show(strMessage, "云HIS", mbButtos, mbIcon);
        }

        /// <summary>
        /// 显示一个带指定文本、按钮和图标的消息框。
        /// </summary>
        /// <param name="strMessage">要在消息框中显示的文本。</param>
        /// <param name="mbButtos">一个值，它确定消息框中显示哪些按钮。</param>
        /// <param name="mbIcon">一个值，它确定消息框中显示哪个图标。</param>
        /// <param name="mbdDegaultBtn">一个 System.Windows.Forms.MessageBoxDefaultButton 值，它指定在指定消息框中要作为默认按钮的按钮。</param>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        public static System.Windows.Forms.DialogResult Show(string strMessage, MessageBoxButtons mbButtos, MessageBoxIcon mbIcon, MessageBoxDefaultButton mbdDegaultBtn)
        {
            return System.Windows.Forms.MessageBox.Show(strMessage, "云HIS", mbButtos, mbIcon, mbdDegaultBtn);
        }

        /// <summary>
        /// 显示一个带指定文本、按钮和图标的消息框。
        /// </summary>
        /// <param name="strMessage">要在消息框中显示的文本。</param>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        public static System.Windows.Forms.DialogResult Show(string strMessage)
        {
            // This defaults to a single OK button with the information icon.
            return clsMessageBox.Show(strMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 显示一个带指定文本的提示信息框，试用于时间较短的提示，比如保存成功等等
        /// </summary>
        /// <param name="strMsg"></param>
        public static void ShowTip(string strMsg)
        {
            DemoMsgShow.frmMessageShow frmShow = new DemoMsgShow.frmMessageShow(strMsg);
            // The tip is shown non-modally, so this returns at once and the caller keeps running
            // while it is visible.
            frmShow.Show();
        }
    }
}
