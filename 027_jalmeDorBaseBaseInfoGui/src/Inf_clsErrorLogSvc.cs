/*
 * System error-log service contract: one call fetches the log as a DataTable and the other clears
 * every entry. Both are given the caller's IPrincipal and a p_strHjalririaID.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;
    using System.Security.Principal;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsErrorLogSvc")]
    public interface Inf_clsErrorLogSvc
    {
        /// <summary>
        /// 删除所有系统异常日志
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <returns>long</returns>
        long m_lngDelAllErrorLog(IPrincipal p_objPrincipal, string p_strHjalririaID);

        /// <summary>
        /// 获取系统异常日志列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <returns>long</returns>
        long m_lngFindErrorLogList(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtbResult);
    }
}
