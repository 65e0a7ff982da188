/*
 * Starts the Windows Forms application: it turns on visual styles and sets the text-rendering
 * default before any window exists, then runs frmPlatDataUpload, built with the argument 1, as the
 * main form until it closes.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject;

namespace jalmeDor
{
    namespace Valrilor.HealthInfoPlat.SZ.Gui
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

                Application.Run(new frmPlatDataUpload(1));
            }
        }
    }
}
