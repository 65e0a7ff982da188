/*
 * Declares a COM-imported contract with one bacterial result query that takes a date range and a
 * hjalriria ID, with no principal, and fills two tables: patient info and results.
 */
using System.Security.Principal;
using System.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsBatcterialReportQuerySvc")]
    public interface Inf_clsBatcterialReportQuerySvc
    {

        long m_lngQueryBatcterialResult(string p_strDataFrom, string p_strDataTo, string p_strHjalririaID, out DataTable p_dtPatintInfo, out DataTable p_dtBatcterialResult);

    }
}
