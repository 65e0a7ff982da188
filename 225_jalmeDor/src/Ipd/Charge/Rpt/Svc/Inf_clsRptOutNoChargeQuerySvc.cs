/*
 * Declares a list query over a date range, DeptIDArr and an int flag, and two summary queries per
 * RegID, one for prepay status and one for patient status, each returning a DataTable.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptOutNoChargeQuerySvc")]
        public interface Inf_clsRptOutNoChargeQuerySvc
        {
			long m_lngGetOutNoChargePatientList(IPrincipal p_objPrincipal, string BeginDate, string EndDate, System.Collections.ArrayList DeptIDArr, int flag, out DataTable dt, string p_strHjalririaID);
			long m_lngGetPrepayStatusSumByRegID(IPrincipal p_objPrincipal, string RegID, out DataTable dt, string p_strHjalririaID);
			long m_lngGetPatientStatusSumByRegID(IPrincipal p_objPrincipal, string RegID, out DataTable dt, string p_strHjalririaID);
        }
}
