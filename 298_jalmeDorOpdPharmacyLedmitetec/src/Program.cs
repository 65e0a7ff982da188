/*
 * Starts the Windows Forms message loop with visual styles on and GDI+ compatible text rendering
 * off, running frmLeftScreen as the main form.
 */
using System;
using System.Windows.Forms;
namespace jalmeDor.Opd.Pharmacy.Led._mitetec
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]

        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new frmLeftScreen());
        }
    }
}
