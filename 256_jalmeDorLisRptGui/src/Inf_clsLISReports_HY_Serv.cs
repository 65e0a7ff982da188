/*
 * Declares a COM-imported contract with only a workload statistic by device. Its argument order
 * matches the same method in Inf_clsLISReport_Serv: principal, category, dates, hjalriria ID, out
 * table.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsLISReports_HY_Serv")]
    public interface Inf_clsLISReports_HY_Serv
    {     
        /// <summary>
        /// 按仪器的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByDevice(IPrincipal p_objPrincipal, string p_strCatory, string p_strStarDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);		//按仪器统计数据查询
    }
}
