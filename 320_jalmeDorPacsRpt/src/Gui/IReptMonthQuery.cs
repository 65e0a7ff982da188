/*
 * Monthly volume query contract that fills a DataWindow from a type, year and month, all strings.
 */
namespace jalmeDor.Pacs.Rpt.Gui
{
    /// <summary>
    /// 月度业务量统计
    /// </summary>
    public interface IReptMonthQuery
    {
        void m_mthQuery(Sybase.DataWindow.DataWindowControl p_dwShow, string p_strType, string p_strYear, string p_strMonth);
    }
}
