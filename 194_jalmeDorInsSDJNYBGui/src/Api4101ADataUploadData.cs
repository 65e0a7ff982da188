/*
 * Keeps one static, settable DataTable shared by every caller in the process.
 */
using System.Data;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    class Api4101ADataUploadData
    {
        public static DataTable dtbNationalDept
        {
            get;
            set;
        }
    }
}
