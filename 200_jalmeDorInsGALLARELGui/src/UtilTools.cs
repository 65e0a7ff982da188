using System.Windows.Forms;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 窗体工具：消息框提醒
    /// </summary>
    public class UtilTools
    {
        public static void ShowWarn(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowOk(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
