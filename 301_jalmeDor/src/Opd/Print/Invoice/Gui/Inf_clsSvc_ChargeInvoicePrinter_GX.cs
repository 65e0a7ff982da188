/*
 * Declares lookups by charge number and by invoice number with identical out lists, so a caller
 * can switch keys without changing how it reads the six returned tables.
 */
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using System.Data;

namespace Opd.Print.Invoice.Gui
{
    [ComImport("Opd.Print.Invoice.Svc.dll", "jalmeDor.Opd.Print.Invoice.Svc.clsSvc_ChargeInvoicePrinter_GX")]
    public interface Inf_clsSvc_ChargeInvoicePrinter_GX
    {
        /// <summary>
        /// The out tables come in the order main, detail, pay mode, recipe, MedStoreWin, ChargeTM.
        /// </summary>
        long m_lngGetOPInvoiceByChargeNo(string p_strChargeNo, string p_strHjalririaID, out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode, out DataTable p_dtbRecipe, out DataTable p_dtbMedStoreWin,out DataTable p_dtbChargeTM);
        long m_lngGetOPInvoiceByInvoNo(string p_strInvoNo, string p_strHjalririaID, out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode, out DataTable p_dtbRecipe, out DataTable p_dtbMedStoreWin,out DataTable p_dtbChargeTM);
    }
}
