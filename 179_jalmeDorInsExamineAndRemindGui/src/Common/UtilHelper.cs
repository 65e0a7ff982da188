// 179 的 UtilHelper: 公共部分即 205 的 UtilHelper (GetHostIp GetHostMac SM3EncryptString SHA256EncryptString GetOpter m_strCalAge ...),
// 此处只补 179 另用到的带标题的提示框.
using System.Windows.Forms;

namespace jalmeDor.Ins.ExamineAndRemind.Gui.Common
{
    public class UtilHelper : jalmeDor.Valrilor.ElecHealthCode.Gui.UtilHelper
    {
        /// <summary>
        /// 警告提示框(带标题)
        /// </summary>
        public static void ShowWarn(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 确定提示框(带标题)
        /// </summary>
        public static void ShowOk(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// 179 用到的扩展方法
    /// </summary>
    public static class clsExtensions
    {
        /// <summary>
        /// 取前 p_intLength 个字符, 不足则原样返回; null 返回 null
        /// </summary>
        public static string SubStringEx(this string p_strValue, int p_intLength)
        {
            if (p_strValue == null || p_strValue.Length <= p_intLength)
                return p_strValue;
            return p_strValue.Substring(0, p_intLength);
        }

        /// <summary>
        /// 打开/关闭表格的双缓冲 (同 205 UtilHelper.DoubleBufferedDataGirdView)
        /// </summary>
        public static void DoubleBufferedDataGirdView(this DataGridView dgv, bool flag)
        {
            jalmeDor.Valrilor.ElecHealthCode.Gui.UtilHelper.DoubleBufferedDataGirdView(dgv, flag);
        }
    }
}
