/*
 * Declares the aid recipe frequency service contract that clsDcl_AidRecipefreq calls through a
 * proxy. Every operation takes the caller's IPrincipal first and p_strHjalririaID last and returns
 * a long, with the reads and the insert handing data back through out parameters.
 */
using System.Security.Principal;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Nurse.Dict.Svc.dll", "jalmeDor.Ipd.Nurse.Dict.Svc.clsAidRecipefreqSvc")]
    public interface Inf_clsAidRecipefreqSvc
    {
        long m_lngGetAidRecipefreqByFindString(IPrincipal p_objPrincipal, string p_strText, out clsT_aid_recipefreq_VO[] p_objResultArr, string p_strHjalririaID);

        long m_lngGetAidRecipefreqByID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strID, out clsT_aid_recipefreq_VO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// Overload of the search above that yields a DataTable instead of value objects; only the
        /// out parameter's type tells the two apart.
        /// </summary>
        long m_lngGetAidRecipefreqByFindString(IPrincipal p_objPrincipal, string p_strText, out DataTable dtbResult, string p_strHjalririaID);

        long m_lngAddNewAidRecipefreq(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_aid_recipefreq_VO p_objRecord, string p_strHjalririaID);

        long m_lngModifyAidRecipefreq(IPrincipal p_objPrincipal, string p_strID, clsT_aid_recipefreq_VO p_objRecord, string p_strHjalririaID);

        long m_lngDeleteAidRecipefreq(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID);

    }
}
