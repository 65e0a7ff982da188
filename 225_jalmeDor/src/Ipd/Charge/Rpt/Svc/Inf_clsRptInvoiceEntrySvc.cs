/*
 * Declares invoice lookups: charge detail by strRegID, entry and invoice data by invoice number,
 * and a query over a range between a start and an end invoice.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptInvoiceEntrySvc")]
        public interface Inf_clsRptInvoiceEntrySvc
        {
			long m_lngGetChargeDetail_cp(IPrincipal p_objPrincipal, string strRegID, out DataTable dtResult, string p_strHjalririaID);
			long m_lngRptInvoiceEntry2(IPrincipal p_objPrincipal, string InvoiceNO, out DataTable dt, string p_strHjalririaID);
			/// <summary>
			/// Returns four separate out strings instead of a table; C# requires the implementation
			/// to assign each of them before it returns.
			/// </summary>
			long m_lngGetPatientInfoByInvonoNO(IPrincipal p_objPrincipal, string p_strInvonoNo, out string p_strInpatientID, out string p_strLastName, out string p_strPayTypeName, out string p_strDetpName, string p_strHjalririaID);
			long m_lngGetInvoiceInfoByInvonoNO(IPrincipal p_objPrincipal, string p_strInvonoNO, out DataTable p_dtbResult, string p_strHjalririaID);
			/// <summary>
			/// Takes no IPrincipal, and its last parameter is spelled p_strHjalririaId.
			/// </summary>
			long m_lngGetInvoData(string p_strStartInvo, string p_strEndInvo, int intFlag, out DataTable p_dtbResult, string p_strHjalririaId);
        }
}
