using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.Bed.Svc
{
    /// <summary>
    /// The attribute names the assembly and the full class name that back this contract. Both
    /// strings have to follow that class if it is renamed or moved.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsRegisterFromMiddleTabSvc")]
    public interface Inf_clsRegisterFromMiddleTabSvc
    {
        /// <summary>
        /// 通过住院号获取病人信息
        /// </summary>
        /// <param name="p_objPrincipal">用户权限验证信息</param>
        /// <param name="p_strInPatientID">住院号</param>
        /// <param name="p_objPatientVO">返回病人信息</param>
        /// <returns>返回执行状态</returns>
        long m_lngGetPatientByInPateitID(IPrincipal p_objPrincipal, string p_strInPatientID, out jalmeDor.Base.ValueObject.clsPatient_VO p_objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// 通过病人ID获取病人信息
        /// </summary>
        /// <param name="p_objPrincipal">用户权限验证信息</param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_objPatientVO">返回病人信息</param>
        /// <returns>返回执行状态</returns>
        long m_lngGetPatientByPateitID(IPrincipal p_objPrincipal, string p_strPatientID, out jalmeDor.Base.ValueObject.clsPatient_VO p_objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// 通过姓名，性别查询病人的信息
        /// </summary>
        /// <param name="p_objPrincipal">用户权限验证信息</param>
        /// <param name="p_strName">姓名</param>
        /// <param name="p_strSex">性别</param>
        /// <param name="p_blnIsMatch">是否精确匹配</param>
        /// <param name="p_strStartBirth">出生日期年度范围</param>
        /// <param name="p_strEndBirth">出生日期年度范围</param>
        /// <param name="p_dtResult">返回病人信息集</param>
        /// <returns>返回执行状态</returns>
        long m_lngQuertPatientByNameAndSex(IPrincipal p_objPrincipal, string p_strName, string p_strSex,bool p_blnIsMatch,string p_strStartBirth,string p_strEndBirth, out DataTable p_dtResult, string p_strHjalririaID);


        /// <summary>
        /// This has the same shape as m_lngQueryPatientByCondition on
        /// Inf_clsHISBeInHjalririaNoTransation_Svc. The parameter here is spelled p_strIdCard, not
        /// p_strIDCard, so named-argument callers must use this spelling.
        /// </summary>
        long m_lngQueryPatientByCondition(IPrincipal p_objPrincipal, string p_strInPatientID, string p_strName, string p_strSex, string p_strIdCard, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
