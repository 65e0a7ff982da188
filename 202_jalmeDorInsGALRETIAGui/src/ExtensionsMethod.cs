/*
 * Runs delegates on a control's UI thread and tests DataTable and string values for emptiness.
 * When called off the UI thread, each RequireUIThread overload uses Control.Invoke, which blocks
 * until the delegate has run; on the UI thread it runs the delegate directly.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 扩展方法
    /// </summary>
    public static class ExtensionsMethod
    {
        public static void RequireUIThread(this Control control, Delegate action, params object[] args)
        {
            // Invoke is synchronous, so the caller waits for the UI thread to finish the delegate;
            // DynamicInvoke is used on the UI thread because the delegate type is not known.
            if (control.InvokeRequired)
            {
                control.Invoke(action, args);
            }
            else
            {
                // 直接执行委托
                action.DynamicInvoke(args);
            }
        }

        public static void RequireUIThread(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                // 调用Invoke，强制代码在UI线程上执行
                control.Invoke(action);
            }
            else
            {
                // 直接执行委托
                if (action != null)
                    action();
            }
        } 
        /// <summary>
        /// 判断 DataTable 是否为 NULL 或 Empty
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>true为NULL或Empty</returns>
        public static bool IsNullOrEmpty(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }
        #region "string扩展"
        /// <summary>
        /// 判断 string 是否为 NULL 或 Empty
        /// </summary>
        /// <param name="str">string</param>
        /// <returns>true为NULL或Empty</returns>
        public static bool IsNullOrEmpty(this string str)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
