using System;
using System.Windows.Forms;

namespace jalmeDor.Opd.Call.Led.Gui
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

            // This starts frmLCDScreen_3y, not frmLEDScreenWait_GY.
            Application.Run(new frmLCDScreen_3y());
        }
    }
}
