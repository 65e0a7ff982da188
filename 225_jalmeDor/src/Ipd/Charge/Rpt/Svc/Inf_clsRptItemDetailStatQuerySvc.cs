/*
 * Declares one item detail statistics query keyed by CodeNo and a date range, filtered by two
 * untyped ArrayLists, DeptIDArr and p_arlExcuteDeptArr, plus intState, with its result in
 * dtCharge.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptItemDetailStatQuerySvc")]
        public interface Inf_clsRptItemDetailStatQuerySvc
        {
			long m_lngRptItemDetailStat(IPrincipal p_objPrincipal, string CodeNo, string BeginDate, string EndDate, System.Collections.ArrayList DeptIDArr, System.Collections.ArrayList p_arlExcuteDeptArr, int intState, out DataTable dtCharge, string p_strHjalririaID);
        }
}
