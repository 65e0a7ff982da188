/*
 * Exposes the fixed full path of a .config file in the Opd.Call.Led\3y folder.
 */
using System.Windows.Forms;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    public class clsPublicCommon
    {
        public clsPublicCommon()
        {
        }
        public static readonly string ConfigPath = Application.StartupPath + "\\Opd.Call.Led\\3y\\Opd.Call.Led_3y_New.config";
    }
}
