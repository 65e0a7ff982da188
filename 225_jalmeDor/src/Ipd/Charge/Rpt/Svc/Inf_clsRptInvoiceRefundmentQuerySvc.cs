/*
 * Declares one refund report that filters by BeginDate, EndDate, OperCode and the DeptIDArr list,
 * and fills two tables, dtInvoice and dtPayment.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptInvoiceRefundmentQuerySvc")]
        public interface Inf_clsRptInvoiceRefundmentQuerySvc
        {
			long m_lngRptInvoiceRefundment(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string OperCode, System.Collections.ArrayList DeptIDArr, out DataTable dtInvoice, out DataTable dtPayment, string p_strHjalririaID);
        }
}
