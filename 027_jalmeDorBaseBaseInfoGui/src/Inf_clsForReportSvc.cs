/*
 * Report-tree service contract. Nodes are added, annotated, updated with SQL text, deleted and
 * looked up by a string ID, and m_lngGetDataBeCurrent takes a SQL string and returns a DataTable.
 * No call here takes p_strHjalririaID.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsForReportSvc")]
    public interface Inf_clsForReportSvc
    {
        long m_lngAddNote(string ID, string notes);
        long m_lngAddNodes(string name, string parentID, string strSQL = "");
        long m_lngDelete(string ID);
        long m_lngGetDataBeCurrent(string sql, out DataTable dtResult);
        long m_lngGetReportByID(out DataTable dtResult, string ID);
        long m_lngGetReportToolList(out DataTable dtResult);
        long m_lngGetReportTreeList(out DataTable dtResult);
        long m_lngUpdate(string ID, string m_strSql);
    }
}
