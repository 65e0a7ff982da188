/*
 * Declares the COM-imported contract for workload statistics that, unlike Inf_clsLISReport_Serv,
 * also filter by a check item ID. Six of the statistics take their arguments in one order:
 * principal, category, start date, end date, hjalriria ID, check item ID, then the out table.
 * These six group by applying doctor, device, result, check item, operator and applying
 * department. The sample statistic keeps the shorter list without a check item ID. Every argument
 * besides the principal is a string, so only the position tells the hjalriria ID and the check
 * item ID apart.
 */
using System.Security.Principal;
using System.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// The assembly and class names are plain strings, so the compiler does not check them against
    /// the service side.
    /// </summary>
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsLISReport_OBDATIX_Serv")]
    public interface Inf_clsLISReport_OBDATIX_Serv
    {
        /// <summary>
        /// 按申请医师的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByAppDoctor(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID,string p_strCheckItemID, out DataTable p_dtResult);		//按申请医师统计数据查询
        /// <summary>
        /// 按仪器的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByDevice(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, string p_strCheckItemID, out DataTable p_dtResult);		//按仪器统计数据查询
        /// <summary>
        /// 按结果的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByCheckResult(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat,string p_strEndDat,string p_strHjalririaID,string p_strCheckItemID, out DataTable p_dtResult);	//按结果统计数据查询
        /// <summary>
        /// 按检验项目的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByCheckItem(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID,string p_strCheckItemID, out DataTable p_dtResult);	//按检验项目统计数据查询

        /// <summary>
        /// 按操作者的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByCommitorID(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID,string p_strCheckItemID, out DataTable p_dtResult);	//按操作者统计数据查询
        /// <summary>
        /// 按申请科室的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByAppDept(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, string p_strCheckItemID, out DataTable p_dtResult);	//按申请科室统计数据查询
        
        /// <summary>
        /// 标本统计
        /// </summary>
        long m_lngQueryWorkLoadBySampleInfo(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);
    }
}
