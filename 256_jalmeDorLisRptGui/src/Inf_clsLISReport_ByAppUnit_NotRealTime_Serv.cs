/*
 * Declares a COM-imported contract with one workload query by device that takes the principal,
 * category, start and end dates and hjalriria ID, and returns one table.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsLISReport_ByAppUnit_NotRealTime_Serv")]
    public interface Inf_clsLISReport_ByAppUnit_NotRealTime_Serv
    {
        long m_lngQueryWorkLoadByDevice(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);		//按仪器统计数据查询

    }
}
