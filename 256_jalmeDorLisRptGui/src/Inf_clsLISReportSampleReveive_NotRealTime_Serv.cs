using System.Data;
using System.Security.Principal;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsLISReportSampleReveive_NotRealTime_Serv")]
    public interface Inf_clsLISReportSampleReveive_NotRealTime_Serv
    {

        long m_lngInitInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtPatientResult, out DataTable p_dtCheckCategoryResult, out DataTable p_dtAppUnitResult);

        /// <summary>
        /// Same members as Inf_clsLISReportSampleReceive_Serv, except that the hjalriria ID comes
        /// before the query object.
        /// </summary>
        long m_lngQuerySampleReceiveReport(IPrincipal p_objPrincipal, string p_strHjalririaID, clsReportSampleReceivce_VO p_objSampleReceivceVO, out DataTable p_dtResult);
    }
}
