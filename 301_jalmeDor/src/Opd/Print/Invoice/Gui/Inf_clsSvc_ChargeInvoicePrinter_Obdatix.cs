/*
 * Declares charge-number and invoice-number lookups that both return main, detail and pay-mode
 * tables plus a fourth YB table, using the same out order in both calls.
 */
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using System.Data;

namespace Opd.Print.Invoice.Gui
{
    [ComImport("Opd.Print.Invoice.Svc.dll", "jalmeDor.Opd.Print.Invoice.Svc.clsSvc_ChargeInvoicePrinter_Obdatix")]
    public interface Inf_clsSvc_ChargeInvoicePrinter_Obdatix
    {
        long m_lngGetOPInvoiceByChargeNo(string p_strChargeNo, string p_strHjalririaID, out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode, out DataTable p_dtbYb);
        long m_lngGetOPInvoiceByInvoNo(string p_strInvoNo, string p_strHjalririaID, out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode, out DataTable p_dtbYb);
    }
}
