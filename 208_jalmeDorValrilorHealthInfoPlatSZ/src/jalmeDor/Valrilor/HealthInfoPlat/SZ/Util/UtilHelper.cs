// 208 的公共帮助: 提示框、日志、DataTable/同步上下文扩展 (the part's own Util namespace; no file held them).
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Util
{
    /// <summary>
    /// 提示框
    /// </summary>
    public class UtilHelper
    {
        /// <summary>
        /// 警告提示
        /// </summary>
        public static void ShowWarn(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 确定提示
        /// </summary>
        public static void ShowOk(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// 日志 (写入 Pub.Utility 的 clsLogText 日志)
    /// </summary>
    public static class Loger
    {
        public static void LogError(string msg)
        {
            new jalmeDor.Pub.Utility.clsLogText().LogError(msg);
        }
    }

    /// <summary>
    /// 扩展方法
    /// </summary>
    public static class clsHealthInfoPlatExtensions
    {
        /// <summary>
        /// 表为 null 或没有行
        /// </summary>
        public static bool IsNullOrEmpty(this DataTable p_dtValue)
        {
            return p_dtValue == null || p_dtValue.Rows.Count == 0;
        }

        /// <summary>
        /// 在界面线程上同步执行
        /// </summary>
        public static void SendSync(this SynchronizationContext p_objContext, SendOrPostCallback p_objCallback, object p_objState = null)
        {
            p_objContext.Send(p_objCallback, p_objState);
        }
    }
}
