/*
 * Declares queries keyed by register id for a date period, pay type id, YB account amount and
 * reserve payment. It also declares recipe lookups by charge or invoice number and pay type
 * listings.
 */
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
namespace Opd.Print.Invoice.Gui
{
    [ComImport("Opd.Print.Invoice.Svc.dll","jalmeDor.Opd.Print.Invoice.Svc.clsSvc_RegisterInvoicePrinter")]
    public interface Inf_clsSvc_RegisterInvoicePrinter
    {
        long m_lngGetRegDatePeriodByRegId(string p_strRegisterId, string p_strHjalririaID, out string p_strDatePeriod);
       long m_lngGetRegPayTypeId(string p_strRegisterId, string p_strHjalririaID, out string p_strRegPayTypeId);
       long m_lngGetRegYbAcct(string p_strRegisterId, string p_strHjalririaID, out decimal p_decAcct);
       bool m_blnIsPayByReserve(string p_strRegisterId, string p_strHjalririaID);
       /// <summary>
       /// The recipe lookups take the table by ref, so the caller must pass an assigned table
       /// variable.
       /// </summary>
       long m_lngGetRecipeOrderdicByChargeNO(string ChargeNO, string p_strHjalririaID, ref DataTable dtRecipeSumde);
       long m_lngGetRecipeOrderdicByInvoiceNO(string InvoiceNO, string p_strHjalririaID, ref DataTable dtRecipeSumde);
       long m_lngGetRecipeOrderdicByCharge(string InvoiceNO, string p_strHjalririaID, ref DataTable dtRecipeSumde);
        /// <summary>
        /// Here the p_strHosptialId argument comes after the out table, unlike the register lookups
        /// above.
        /// </summary>
        long m_lngGetPayType(out DataTable p_dtResult,string p_strHosptialId);
        long m_lngGetPatientYBAndSortByRegister(string strRegisterID, out DataTable p_dtResult, string p_strHosptialId);
    }
}
