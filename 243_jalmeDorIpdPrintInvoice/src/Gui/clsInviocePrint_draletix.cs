namespace jalmeDor.Ipd.Print.Invoice.Gui
{
    using Sybase.DataWindow;

    /// <summary>
    /// 住院结算票据(参数1600=1 的医院): the inpatient counterpart of the outpatient
    /// clsChargeInvoicePrinter_draletix, which prints on the Guangdong invoice (d_invoice_gd).
    /// The content and the invoice layout are those of clsInviocePrint_GD.
    /// </summary>
    public class clsInviocePrint_draletix
    {
        /// <summary>
        /// 打印结算票据
        /// </summary>
        public static void m_mthPrintInvoiceBill(string ChargeNo, string RepNo, string HjalririaName, out string strbillno, out string mOperDate)
        {
            clsInviocePrint_GD.m_mthPrintInvoiceBill(ChargeNo, RepNo, HjalririaName, out strbillno, out mOperDate);
        }

        /// <summary>
        /// 预览结算票据
        /// </summary>
        public static void m_mthPreviewInvoiceBill(string ChargeNo, string RepNo, DataWindowControl DWC, string HjalririaName, out string strbillno, out string mOperDate)
        {
            clsInviocePrint_GD.m_mthPreviewInvoiceBill(ChargeNo, RepNo, DWC, HjalririaName, out strbillno, out mOperDate);
        }
    }
}
