/*
 * Starts the Windows Forms message loop on a single-threaded apartment thread and shows frmScreen
 * until that form closes.
 */
using System;
using System.Windows.Forms;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmScreen());
        }
    }
}
