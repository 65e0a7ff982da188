/*
 * Gives the shared report-printing behaviour of clsPrintLisReportBase its own type, adding nothing
 * but a parameterless constructor that defers to the base.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

using Sybase.DataWindow;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;


using jalmeDor.Pub.Barcode;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    public class clsUnifyReportPrint : clsPrintLisReportBase
    {

        #region 构造

        public clsUnifyReportPrint() : base() { }



        #endregion

    }
}
