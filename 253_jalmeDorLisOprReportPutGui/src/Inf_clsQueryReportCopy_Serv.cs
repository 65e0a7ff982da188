/*
 * Declares the report-copy query contract. It offers a device lookup by check category and a
 * patient query driven by a query VO.
 */
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Lis.ValueObject;

    [ComImport("Lis.Opr.ReportPut.Svc.dll", "jalmeDor.Lis.Opr.ReportPut.Svc.clsQueryReportCopy_Serv")]
    public interface Inf_clsQueryReportCopy_Serv
    {
        long m_lngQueryDevice(IPrincipal p_objPrincipal, string p_strCheckCategory, string p_strHjalririaID, out DataTable p_dtResult);
        /// <summary>
        /// A single query VO fills two sample arrays, p_objIniSampleInfoArr and
        /// p_objAimSampleInfoArr.
        /// </summary>
        long m_lngQueryPatientInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLisReportCopyQueryVO p_objQueryVO, out clsLISSampleInfo_VO[] p_objIniSampleInfoArr, out clsLISSampleInfo_VO[] p_objAimSampleInfoArr);
    }
}
