using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// Takes no IPrincipal. Both statistics take the group ID first, then the same date range and
    /// hjalriria ID.
    /// </summary>
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsLISReport_CustomGroup_Serv")]
    public interface Inf_clsLISReport_CustomGroup_Serv
    {
        /// <summary>
        ///工作组工作统计
        /// </summary>
        long m_lngAppUnitWorkLoad_CustomGroup(string p_strCustomGroupID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);

        /// <summary>
        /// 总工作量统计
        /// </summary>
        long m_lngWorkGoupTotal(string p_strCustomGroupID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);
    }
}
