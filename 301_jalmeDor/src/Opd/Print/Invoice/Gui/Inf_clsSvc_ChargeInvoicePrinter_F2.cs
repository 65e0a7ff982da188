/*
 * Declares one invoice-number lookup that returns main, detail and pay-mode tables, without the
 * decimal sum that the 3Y_Old version also returns.
 */
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
namespace Opd.Print.Invoice.Gui
{
    [ComImport("Opd.Print.Invoice.Svc.dll", "jalmeDor.Opd.Print.Invoice.Svc.clsSvc_ChargeInvoicePrinter_F2")]
    public interface Inf_clsSvc_ChargeInvoicePrinter_F2
    {
        long m_lngGetOPInvoiceByInvoNo(string p_strInvoNo, string p_strHjalririaID, out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode);
    }
}
