/*
 * Runs an action on the control's UI thread: through Invoke from another thread, otherwise
 * directly if the action is not null.
 */
using System;
using System.Windows.Forms;

internal static class ControlExtensions
{
    /// <summary>
    /// 在UI线程上执行
    /// </summary>
    public static void RequireUIThread(this Control control, Action action)
    {
        if (control.InvokeRequired)
        {
            control.Invoke(action);
            return;
        }
        if (action != null)
        {
            action();
        }
    }
}
