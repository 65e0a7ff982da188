/*
 * Entry point that sets up visual styles and text rendering, then runs Menu as the main window
 * until it closes.
 */
using System;
using System.Windows.Forms;


namespace jalmeDor.Pub.TempCharTool.Gui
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
           

            Application.Run(new Menu());
        }
    }
}
