/*
 * Declares the query service the print GUI uses to fetch report groups, report header data, check
 * results and apply-report records. Every method takes p_strHjalririaID as its last input and
 * hands its data back through an out parameter (a DataTable, a clsLisReportGroupInfo_VO array or a
 * clsLisApplyReportInfo_VO) beside a long return value. The attribute pairs the interface with an
 * assembly file name and a class name.
 */
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    [ComImport("Lis.Print.Tool.Svc.dll", "jalmeDor.Lis.Print.Tool.Svc.clsLisReportPrintQuery_Serv")]
    public interface Inf_clsLisReportPrintQuery_Serv
    {
        /// <summary>
        /// 获取所有的报告格式
        /// </summary>
        long m_lngGetReportGroupList(string p_strHjalririaID, out 
            clsLisReportGroupInfo_VO[] p_objReportGroupArr);

        long m_lngGetLisReportPrintInfo(string p_strApplication, bool p_blnConfirmed, string p_strHjalririaID, out DataTable p_dtReportInfo);

        long m_lngGetMidLisReportPrintInfo(string p_strApplicationID, bool p_blnConfirmd, string p_strHjalririaID, out DataTable p_dtReportInfo);

        long m_lngGetLisResultPrintInfo(string p_strApplicationID, bool p_blnConfirmed, string p_strHjalririaID, out DataTable p_dtCheckResult);

        /// <summary>
        /// Same as the overload above, except for the extra p_strSQLCheckResult string placed
        /// before the hjalriria ID.
        /// </summary>
        long m_lngGetLisResultPrintInfo(string p_strApplicationID, bool p_blnConfirmed,string p_strSQLCheckResult , string p_strHjalririaID, out DataTable p_dtCheckResult);

        long m_lngGetMidLisResultPrintInfo(string p_strApplicationID, string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngGetLisResultPrintInfoByAppUnitID(string p_strApplicationID, string p_strAppUnitID, bool p_blnConfirmed, string p_strHjalririaID, out DataTable p_dtCheckResult);

        /// <summary>
        /// Adds p_strSQLCheckResult in the same position as the other overload pair.
        /// </summary>
        long m_lngGetLisResultPrintInfoByAppUnitID(string p_strApplicationID, string p_strAppUnitID, 
            bool p_blnConfirmed,string p_strSQLCheckResult, string p_strHjalririaID, out DataTable p_dtCheckResult);

        long m_lngGetApplicationReportInfoBySampleID(string p_strSampleID, string p_strHjalririaID, out clsLisApplyReportInfo_VO p_objResult);

        long m_lngGetApplicationReportInfoByApplicationID(string p_strApplicationID, string p_strHjalririaID, out clsLisApplyReportInfo_VO p_objResult);
      
    }
}
