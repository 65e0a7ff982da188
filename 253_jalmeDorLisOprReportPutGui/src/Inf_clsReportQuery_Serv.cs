/*
 * Declares report queries: applications matching a search VO, returned as an array, and the units
 * of one application, returned as a DataTable.
 */
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Lis.ValueObject;

    [ComImport("Lis.Opr.ReportPut.Svc.dll", "jalmeDor.Lis.Opr.ReportPut.Svc.clsReportQuery_Serv")]
    public interface Inf_clsReportQuery_Serv
    {
        long m_lngGetAppInfoByCondition(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLISApplicationSchVO p_objSchVO, out clsLisApplicationInfo[] p_objAppVOArr);
        /// <summary>
        /// The application ID comes before the hjalriria ID.
        /// </summary>
        long m_lngQueryAppUnit(IPrincipal p_objPrincipal, string p_strApplicationID, string p_strHjalririaID, out DataTable p_dtResult);
    }
}
