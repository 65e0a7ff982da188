/*
 * Declares m_lngRptDragUsedStat, a statistics query keyed by CodeNo, a date range and DeptIDArr,
 * and a charge item search by FindStr and PatType; each returns one DataTable.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptUsedDragStatQuerySvc")]
        public interface Inf_clsRptUsedDragStatQuerySvc
        {
			long m_lngRptDragUsedStat(IPrincipal p_objPrincipal, string CodeNo, string BeginDate, string EndDate, System.Collections.ArrayList DeptIDArr, out DataTable dt, string p_strHjalririaID);
			long m_lngFindChargeItem(IPrincipal p_objPrincipal, string FindStr, string PatType, out DataTable dt, string p_strHjalririaID);
        }
}
