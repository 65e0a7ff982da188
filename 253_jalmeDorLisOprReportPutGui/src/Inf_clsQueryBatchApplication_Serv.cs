/*
 * Declares the batch-application query contract for the service class named below. Most methods
 * take a principal, a hjalriria ID and any filter strings, and return a long with results in out
 * DataTables or strings. m_lngGetCheckCategory yields an array of check category IDs, and
 * m_longGetCustomCheckItem accepts an array of that type.
 */
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System.Data;
    using System.Security.Principal;

    [ComImport("Lis.Opr.ReportPut.Svc.dll", "jalmeDor.Lis.Opr.ReportPut.Svc.clsQueryBatchApplication_Serv")]
    public interface Inf_clsQueryBatchApplication_Serv
    {
        /// <summary>
        /// Unlike the others, this method takes no hjalriria ID. It filters by one test category and
        /// fills four separate tables.
        /// </summary>
        long m_lngQueryAppGroupInitInfo(IPrincipal p_objprincipl, string p_strCheckCategory, out DataTable p_dtSample, out DataTable p_dtm_dtDevice, out DataTable p_dtLisApp, out DataTable p_dtCheckCategory);
        long m_lngQueryCheckCategory(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtbCheckCategory);
        long m_lngGetAllLisApp(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtLisApp);
        long m_lngGetAllCheckItemInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetAllSampleType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtSampleType);
        /// <summary>
        /// The unit ID comes before the hjalriria ID, and the methods that follow use the same
        /// order.
        /// </summary>
        long m_lngGetAppUnitInfoAndPropertyByUnitID(IPrincipal p_objPrincipal, string p_strAppUnitID, string p_strHjalririaID, out DataTable p_dtAppItemDetial);
        long m_lngGetAppUnitGroupInfoByUnitID(IPrincipal p_objPrincipal, string p_strAppUnitID, string p_strHjalririaID, out DataTable p_dtAppItemDetial);
        /// <summary>
        /// Looks up a single report ID for one application ID and returns it as an out string.
        /// </summary>
        long m_lngQueryReportId(IPrincipal p_objPrincipal, string p_strAppId, string p_strHjalririaID, out string p_strRepotId);
        long m_lngQuerySampleGroupID(IPrincipal p_objPrincipal, string p_strAppId, string p_strHjalririaID, out string p_strSampleGroupID);
        long m_lngQueryAppUnitCheckItem(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult);
        /// <summary>
        /// Returns the category ID array and a result table together for one custom group ID.
        /// </summary>
        long m_lngGetCheckCategory(IPrincipal p_objPrincipal, string p_strCustomGroupID, string p_strHjalririaID, out string[] p_strCheckCategoryIDArr, out DataTable p_dtResult);
        long m_longGetCustomCheckItem(IPrincipal p_objPrincipal, string[] p_strCheckCategoryArr, string p_strHjalririaID, out DataTable p_dtResult);
        /// <summary>
        /// Takes a category array and returns the application and device tables together.
        /// </summary>
        long m_lngInitInfomation(IPrincipal p_objPrincipal, string[] p_strCategoryArr, string p_strHjalririaID, out DataTable p_dtApply, out DataTable p_dtDevice);
    }
}
