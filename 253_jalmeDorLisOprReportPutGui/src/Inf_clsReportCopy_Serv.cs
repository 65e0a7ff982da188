/*
 * Declares the report-copy write contract. Its single method takes a sample info array and a
 * hjalriria ID and returns a long.
 */
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System.Security.Principal;
    using jalmeDor.Lis.ValueObject;

    [ComImport("Lis.Opr.ReportPut.Svc.dll", "jalmeDor.Lis.Opr.ReportPut.Svc.clsReportCopy_Serv")]
    public interface Inf_clsReportCopy_Serv
    {
        long m_lngInsertAppliciation(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLISSampleInfo_VO[] p_objSampleInfoArr);
    }
}
