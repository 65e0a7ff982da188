/*
 * Declares a pathology check report kind with _ImageIndex 5 and the print option off, overriding
 * no methods.
 */
using System.Drawing.Printing;
namespace jalmeDor.Base.PatientReport.Gui
{
    public class clsGTPacs:clsDataBase
    {
        public clsGTPacs()
        {
            this.strBillName = "病理检查(高通)";
            this.strClassName = "病理检查(高通)";
            this._ImageIndex = 5;
            this._IsShowPrint = false;
        }
    }
}
