/*
 * Declares one lookup whose table is passed by ref. The caller must supply an assigned variable,
 * and the implementation may read that table or replace it.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsSvcChargeReportByDept")]
        public interface Inf_clsSvcChargeReportByDept
        {
			long m_lngGetDepartInfo(IPrincipal p_objPrincipal, ref DataTable dtResult, string p_strHjalririaID);
        }
}
