/*
 * Declares a COM-imported contract for one work-group statistic by device. It takes the principal,
 * category ID, start and end dates and hjalriria ID, and returns one table.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsLISReport_WorkGroup_Serv")]
    public interface Inf_clsLISReport_WorkGroup_Serv
    {
        /// <summary>
        /// 按仪器统计工作组的报表
        /// </summary>
        long m_lngQueryWorkLoadByDevice(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);            //按仪器统计数据查询

    }
}
