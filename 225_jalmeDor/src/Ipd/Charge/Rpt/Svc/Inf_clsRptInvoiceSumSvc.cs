/*
 * Declares the invoice sum report. It takes the same filters as the refund query plus
 * p_blnDayCoutCheck, and returns invoice and payment tables.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptInvoiceSumSvc")]
        public interface Inf_clsRptInvoiceSumSvc
        {
			/// <summary>
			/// The _Obdatix variant shares this signature, so both must change together.
			/// </summary>
			long m_lngRptInvoiceSum(IPrincipal p_objPrincipal, bool p_blnDayCoutCheck, string BeginDate, string EndDate, string OperCode, System.Collections.ArrayList DeptIDArr, out DataTable dtInvoice, out DataTable dtPayment, string p_strHjalririaID);
			/// <summary>
			/// DeptIDArr is an untyped ArrayList, so the compiler does not check the type of its
			/// elements.
			/// </summary>
			long m_lngRptInvoiceSum_Obdatix(IPrincipal p_objPrincipal, bool p_blnDayCoutCheck, string BeginDate, string EndDate, string OperCode, System.Collections.ArrayList DeptIDArr, out DataTable dtInvoice, out DataTable dtPayment, string p_strHjalririaID);
        }
}
