/*
 * Declares a single query that fills an out DataTable with the records returned for the id passed
 * in p_strHospitlid_chr.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Data;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaAnaDeptQuerySvc")]
    public interface Inf_clsAnaAnaDeptQuerySvc
    {
        long m_lngGetAllAnaDept(out DataTable p_dtResult,
                                                   string p_strHospitlid_chr);
    }
}
