/*
 * Declares a single call that sends the text in strSql to the service class named in the attribute
 * and hands back the resulting rows through objDT.
 */
namespace jalmeDor.Ana.Rpt.Gui
{
    using jalmeDor;
    using System.Data;

    // &#x7ED3;&#x679C;&#x96C6;        : objDT

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Rpt.Svc.dll", "jalmeDor.Ana.Rpt.Svc.clsAnaRecordReportService")]
    public interface Inf_clsAnaRecordReportService
    {
        long m_lngGetRecord(string strSql, out System.Data.DataTable objDT);
    }
}
