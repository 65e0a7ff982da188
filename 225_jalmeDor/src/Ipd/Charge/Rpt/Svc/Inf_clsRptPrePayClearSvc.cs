/*
 * Declares one prepay clear report over a BeginDate and EndDate string pair, returning a single
 * DataTable.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptPrePayClearSvc")]
        public interface Inf_clsRptPrePayClearSvc
        {
			long m_lngRptPrePayClear(IPrincipal p_objPrincipal, string BeginDate, string EndDate, out DataTable dt, string p_strHjalririaID);
        }
}
