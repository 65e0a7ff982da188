/*
 * Declares the service contract for fetching invoice print data by charge number or by invoice
 * number. Each call fills main, detail and pay-mode tables plus a decimal sum through out
 * parameters.
 */
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using System.Data;

namespace Opd.Print.Invoice.Gui
{
    [ComImport("Opd.Print.Invoice.Svc.dll", "jalmeDor.Opd.Print.Invoice.Svc.clsSvc_ChargeInvoicePrinter_3Y_Old")]
    public interface Inf_clsSvc_ChargeInvoicePrinter_3Y_Old
    {
        // 获得电子票据收据打印数据
        // 根据收费单号，获得电子票据收据打印数据
        long m_lngGetOPInvoiceByChargeNo(string ChargeNo, string p_strHjalririaID, out DataTable dtMain, out DataTable dtDet, out DataTable dtPayMode, out decimal decGFSelfMedSum);

        // 根据票据号，获得电子票据收据打印数据

        long m_lngGetOPInvoiceByInvoNo(string InvoNo, string p_strHjalririaID, out DataTable dtMain, out DataTable dtDet, out DataTable dtPayMode, out decimal decGFSelfMedSum);

        /// <summary>
        /// Same outputs as the two-string overload, with an extra int mode argument placed before
        /// the invoice number.
        /// </summary>
        long m_lngGetOPInvoiceByInvoNo(int mode, string InvoNo, string p_strHjalririaID, out DataTable dtMain, out DataTable dtDet, out DataTable dtPayMode, out decimal decGFSelfMedSum);
        long m_lngGetCreatetypeByInvoNo(string p_strInvoNo, string p_strHjalririaID, out DataTable dt);
    }
}
