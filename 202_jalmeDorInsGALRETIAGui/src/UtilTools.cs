using Sybase.DataWindow;
using System.Windows.Forms;





namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 窗体工具
    /// </summary>
    public class UtilTools
    {
        /// <summary>
        /// 消息框提醒操作
        /// </summary>
        /// <param name="msg">提示信息</param>
        public static void ShowWarn(string msg)
        {
            // Shows the message with a warning icon. ShowOk differs only in using the information
            // icon, and both block until closed.
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 消息框提醒操作
        /// </summary>
        /// <param name="msg">提示信息</param>
        public static void ShowOk(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
