/*
 * Declares a COM-imported contract for one science statistic. It filters by sample type, date
 * range, age range, sex and hjalriria ID, plus an array of per-item conditions, and returns one
 * table.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsScienceStat_NotRealTime")]
    public interface Inf_clsScienceStat_NotRealTime
    {
        long m_lngGetScienceStatByCondition(
            IPrincipal p_objPrincipal,
                string p_strSampleTypeID, string p_strDatFrom, string p_strDatTo,
                string p_strAgeFrom, string p_strAgeTo, string p_strSex,
                string p_strHjalririaID,
                clsLisScienceStatItemQueryCondition[] p_objRecordArr,
                out DataTable p_dtResult);
    }
}
