/*
 * Declares the contracts for two report services; each interface's ComImportAttribute names an
 * assembly and a service class, every method returns a long, and most hand their results back
 * through out parameters.
 */
namespace Cp.Rpt.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Cp.ValueObject;
    using System.Collections.Generic;
    using System.Data;

    [ComImportAttribute("Cp.Rpt.Svc.dll ", "jalmeDor.Cp.Rpt.Svc.clsEditXMLInformationSvc")]
    public interface Inf_clsEditXMLInformationSvc
    {
        long m_lngGetReportInfo(out clsReports_VO[] p_arrReport, string p_strHjalririaID);
        long m_lngGetReportInfoById(string p_strRportId, out clsReports_VO p_Report, string p_strHjalririaID);
        long m_lngCheckTheSQLStatement(string p_strSQL, out DataTable p_dtResult);
        long m_lngGetSubReportByRrportId(string p_strRportId, string p_strname, out List<clsSubRport_VO> p_LisSubRpt, string p_strHjalririaID);
        long m_lngGetSubReportBySeq(string p_strSubRptSeq, out clsSubRport_VO p_objSubRpt, string p_strHjalririaID);
        long m_lngGetDataType(string[] p_tabName, out List<clsRptData_VO[]> p_lstRptDate, string p_strHjalririaID);
        // 保存报表定义(frmEditXMLInformation)、保存/删除查询条件集合(clsCtl_XMLController)
        long m_lngSaveReportInfo(clsReports_VO p_objReport, out string p_strReportId, string p_strHjalririaID);
        /// <summary>
        /// The out string has the same name as the sequence key that m_lngGetSubReportBySeq and
        /// m_lngDelSubReport take.
        /// </summary>
        long m_lngSaveSubReport(clsSubRport_VO p_objSubRpt, out string p_strSubRptSeq, string p_strHjalririaID);
        long m_lngDelSubReport(string p_strSubRptSeq, string p_strHjalririaID);
        
    }
}
namespace Cp.Rpt.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Collections.Generic;
    using System.Data;

    [ComImportAttribute("Cp.Rpt.Svc.dll ", "jalmeDor.Cp.Rpt.Svc.clsRptXMLSvc")]
    public interface Inf_clsRptXMLSvc
    {
        /// <summary>
        /// Overload of m_lngGetData that takes two SQL strings instead of one, alongside the same
        /// string list.
        /// </summary>
        long m_lngGetData(string p_strSQL1, string p_strSQL2, List<string> p_Lst, out DataTable dtResult);

        long m_lngGetData(string p_strSQL, List<string> p_Lst, out DataTable dtResult);

        /// <summary>
        /// Unlike the m_lngGetData overloads, this takes only an SQL string and no string list.
        /// </summary>
        long m_lngGetReportString(string p_strSQL, out DataTable dtResult);
    }
}
