/*
 * Declares one area lookup that takes only the principal and p_strHjalririaID and returns a
 * DataTable.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptPatientSumQuerySvc")]
        public interface Inf_clsRptPatientSumQuerySvc
        {
			long m_lngGetArea(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);
        }
}
