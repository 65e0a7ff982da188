/*
 * Declares lookups for drugs and drug types: two return whole DataTables, and one maps a drug type
 * id to a string array.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Data;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaNewDrugQuerySvc")]
    public interface Inf_clsAnaNewDrugQuerySvc
    {
        long m_lngGetAllDrugInfo(out DataTable p_dtResult,
                                            string p_strHospitlid_chr);
        long m_lngGetAllDrugTypeInfo(out DataTable p_dtResult,
                                     string p_strHospitlid_chr);

        /// <summary>
        /// The array arrives through out, so the service always assigns it on a normal return, but
        /// it may still be null; check it before indexing.
        /// </summary>
        long m_lngGetUseDrugTypeByDrugTypeID(string p_strDrugTypeID,
                                             out string[] p_strUseDrugTypeArr,
                                             string p_strHospitlid_chr);
    }
}
