/*
 * User login-log service contract. It lists the log between two dates, clears the log, and lists
 * doctors along with their logins over a date range.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.BaseInfo.Gui
{
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsLoginInfoSvc")]
    public interface Inf_clsLoginInfoSvc
    {
        /// <summary>
        /// 删除所有用户登录日志
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <returns>long</returns>
        long m_lngDelAllLoginInfo(IPrincipal p_objPrincipal, string p_strHjalririaID);

        /// <summary>
        /// 获取用户登录日志
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strFDate">日期从</param>
        /// <param name="p_strToDate">到</param>
        /// <returns>long</returns>
        long m_lngFindLoginInfoList(IPrincipal p_objPrincipal, string p_strFDate, string p_strToDate, string p_strHjalririaID, out DataTable dtbResult);
        long m_lngGetDoctorList(string p_strHjalririaID, out DataTable p_dtResult);
        /// <summary>
        /// The date bounds are plain strings, so nothing in the signature checks their format.
        /// </summary>
        long m_lngGetLoginDoctorList(string p_strEmpId, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtbRersult);
    }
}
