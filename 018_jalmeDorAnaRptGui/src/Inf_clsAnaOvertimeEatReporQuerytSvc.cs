/*
 * Declares the client contract for one overtime report query; its attribute pairs the interface
 * with a class in the Ana.Rpt.Svc.dll service assembly.
 */
namespace jalmeDor.Ana.Rpt.Gui
{
    using jalmeDor;
    using System.Data;

    // &#x7ED3;&#x679C;&#x96C6;        : p_dtResult

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Rpt.Svc.dll", "jalmeDor.Ana.Rpt.Svc.clsAnaOvertimeEatReporQuerytSvc")]
    public interface Inf_clsAnaOvertimeEatReporQuerytSvc
    {
        /// <summary>
        /// Unlike the sibling report calls, this one takes its date range as strings, not DateTime.
        /// </summary>
        long m_lngQueryOverTimeEatReport(string p_strStartDate, string p_strEndDate, out System.Data.DataTable p_dtResult, string p_strHjalririaId);
    }
}
