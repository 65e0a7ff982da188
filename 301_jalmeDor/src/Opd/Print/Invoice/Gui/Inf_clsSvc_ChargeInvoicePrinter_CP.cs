/*
 * Declares one call that looks up an invoice by its number and returns its main data as a single
 * table.
 */
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using System.Data;

namespace Opd.Print.Invoice.Gui
{
    [ComImport("Opd.Print.Invoice.Svc.dll", "jalmeDor.Opd.Print.Invoice.Svc.clsSvc_ChargeInvoicePrinter_CP")]
    public interface Inf_clsSvc_ChargeInvoicePrinter_CP
    {
        long m_lngGetOPYBInvoiceByInvoNo(string p_strInvoNo, string p_strHjalririaID, out DataTable p_dtbInvoMain);
    }
}
