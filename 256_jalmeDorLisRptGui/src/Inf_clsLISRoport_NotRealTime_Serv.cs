/*
 * Declares a COM-imported contract for six workload statistics, grouped by applying doctor,
 * device, check result, check item, operator and applying department. Each one takes the
 * principal, category, date range and hjalriria ID and fills one out table. It has no sample
 * statistic.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsLISRoport_NotRealTime_Serv")]
    public interface Inf_clsLISRoport_NotRealTime_Serv
    {
        long m_lngQueryWorkLoadByAppDoctor(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);		//按申请医师统计数据查询
      
        long m_lngQueryWorkLoadByDevice(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);		//按仪器统计数据查询
       
        long m_lngQueryWorkLoadByCheckResult(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);		//按结果统计数据查询
      
        /// <summary>
        /// From here on the category parameter is named p_strCatoryID rather than p_strCatory. Only
        /// the name differs, so a caller using named arguments must match each method's spelling.
        /// </summary>
        long m_lngQueryWorkLoadByCheckItem(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);		//按检验项目统计数据查询

        
        long m_lngQueryWorkLoadByCommitorID(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);		//按操作者统计数据查询
       
        long m_lngQueryWorkLoadByAppDept(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);		//按申请科室统计数据查询


    }
}
