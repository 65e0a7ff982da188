using System.Data;
using System.Security.Principal;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsLISReportSampleReceive_Serv")]
    public interface Inf_clsLISReportSampleReceive_Serv
    {
        long m_lngInitInfo(IPrincipal p_objPrincipal,string p_strHjalririaID, out DataTable p_dtPatientResult, out DataTable p_dtCheckCategoryResult, out DataTable p_dtAppUnitResult);//初始化信息

        /// <summary>
        /// The hjalriria ID comes after the query object here, but before it in the not-real-time
        /// contract.
        /// </summary>
        long m_lngQuerySampleReceiveReport(IPrincipal p_objPrincipal,clsReportSampleReceivce_VO p_objSampleReceivceVO, string p_strHjalririaID, out DataTable p_dtResult);
    }
}
