/*
 * Declares four list lookups, one per base table, each filling an out DataTable for the id in
 * p_strHospitlid_chr; they share one signature shape and differ only by name.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Data;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaBaseInfoQuerySvc")]
    public interface Inf_clsAnaBaseInfoQuerySvc
    {
        /// <summary>
        /// The table comes back through out, so the caller's variable needs no value beforehand and
        /// whatever it held is replaced.
        /// </summary>
        long m_lngGetAllAsaInfo(out DataTable p_dtResult,
                                                  string p_strHospitlid_chr);

        long m_lngGetAllEventInfo(out DataTable p_dtResult,
                                    string p_strHospitlid_chr);

        long m_lngGetAllDoctorType(out DataTable p_dtResult,
                                   string p_strHospitlid_chr);

        long m_lngGetAllBseUnit(out DataTable p_dtResult,
                                string p_strHospitlid_chr);
    }
}
