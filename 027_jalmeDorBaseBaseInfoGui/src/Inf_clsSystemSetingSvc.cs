/*
 * System-setting contract. The list, search and left-info queries return DataTables, and the
 * modify call has two overloads, one of which also passes p_strMac.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;
    using System.Security.Principal;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsSystemSetingSvc")]
    public interface Inf_clsSystemSetingSvc
    {
        long m_lngGetLeftInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtInfo);
        /// <summary>
        /// A change passes the setting ID, status and module ID as strings, together with the
        /// operator ID p_strOPRId.
        /// </summary>
        long m_lngModifyStstemSeting(IPrincipal p_objPrincipal, string p_strID, string p_strStatus, string p_strModuleID, string p_strHjalririaID, string p_strOPRId, string p_strMac);
        long m_lngModifyStstemSeting(IPrincipal p_objPrincipal, string p_strID, string p_strStatus, string p_strModuleID, string p_strHjalririaID, string p_strOPRId);
        long m_lngSearchStstemSeting(string p_strSearch, string p_strHjalririaID, out DataTable p_SearchInfo);
        long m_lngStstemSeting(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_tabReport);
    }
}
