using System.Data;
using System.Security.Principal;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// All seven statistics use one argument order: principal, category, start date, end date,
    /// hjalriria ID, out table. Every value is a string, so swapping the start and end dates or the
    /// IDs still compiles, and only the position tells them apart.
    /// Inf_clsLISRoport_NotRealTime_Serv repeats the first six signatures exactly.
    /// </summary>
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsLISReport_Serv")]
    public interface Inf_clsLISReport_Serv
    {
        #region 年终检查所用服务
        /// <summary>
        /// 按申请医师的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByAppDoctor(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);		//按申请医师统计数据查询
        /// <summary>
        /// 按仪器的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByDevice(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);		//按仪器统计数据查询
        /// <summary>
        /// 按结果的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByCheckResult(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat,string p_strEndDat,string p_strHjalririaID, out DataTable p_dtResult);	//按结果统计数据查询
        /// <summary>
        /// 按检验项目的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByCheckItem(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);	//按检验项目统计数据查询

        /// <summary>
        /// 按操作者的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByCommitorID(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);	//按操作者统计数据查询
        /// <summary>
        /// 按申请科室的报表统计
        /// </summary>
        long m_lngQueryWorkLoadByAppDept(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult);	//按申请科室统计数据查询
        /// <summary>
        /// 标本统计
        /// </summary>
        long m_lngQueryWorkLoadBySampleInfo(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult); //按标本统计数据查询
        #endregion
    }
}
