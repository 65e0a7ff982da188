/*
 * Declares callbacks that pass back a clsMS_Vendor value object or signal cancellation without
 * arguments.
 */
using System.Windows.Forms;

namespace jalmeDor.Ana.Control.Gui
{
    public delegate void ReturnVendorInfo(jalmeDor.Ana.ValueObject.clsMS_Vendor MS_VO);

    public delegate void VendorCancelAndReturn();
}
