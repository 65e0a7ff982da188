/*
 * Extension helpers that run a delegate on the thread owning a WinForms control and wait for it to
 * finish, plus a check that a DataTable has no rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    public static class MethodExtensions
    {
        /// <summary>
        /// Use UI Thread
        /// </summary>
        /// <param name="control"></param>
        /// <param name="action"></param>
        /// <param name="args"></param>
        public static void RequireUIThread(this Control control, Delegate action, params object[] args)
        {
            // Invoke blocks until the UI thread has run the delegate, and on that thread the
            // delegate runs directly. Either way, the action has finished when this method
            // returns.
            if (control.InvokeRequired)
            {
                control.Invoke(action, args);
            }
            else
            {
                action.DynamicInvoke(args);
            }
        }

        /// <summary>
        /// Use UI Thread
        /// </summary>
        /// <param name="control"></param>
        /// <param name="action"></param>
        public static void RequireUIThread(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                if (action != null)
                {
                    action();
                }
            }
        }

        public static bool isNullOrEmpty(this DataTable dt)
        {
            // A null table and a table with zero rows both count as empty.
            if(dt != null && dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }
    }
}
