/*
 * Declares the write-side nurse dictionary operations for configured departments and high-risk
 * types, served by the class named in the ComImport attribute. clsDcl_BIHDeptManage uses the two
 * configured-department methods.
 */
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using jalmeDor;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// 护理子系统事务字典访问接口
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Nurse.Dict.Svc.dll", "jalmeDor.Ipd.Nurse.Dict.Svc.clsNurseDictTransaction_SVC")]
    public interface Inf_clsNurseDictTransaction_SVC
    {
        /// <summary>
        /// 保存配置科室
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objConfigDeptInfo"></param>
        /// <param name="p_intUpdateFlags"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngAddConfigDeptInfo(IPrincipal p_objPrincipal, clsConfigDeptInfo p_objConfigDeptInfo, int p_intUpdateFlags, string p_strHjalririaID);

        long m_lngDelConfigDeptInfo(IPrincipal p_objPrincipal, string p_strSeq, string p_strHjalririaID);

        /// <summary>
        /// A high-risk type is created from a single string, while edit and delete below address an
        /// existing type by an int ID.
        /// </summary>
        long m_lngSaveHighrisktype(IPrincipal p_objPrincipal, string p_strTypeInfor, string p_strHjalririaID);

        long m_lngEditHighrisktype(IPrincipal p_objPrincipal, int p_intId, string p_strTypeInfor, string p_strHjalririaID);

        long m_lngDeleteHighrisktype(IPrincipal p_objPrincipal, int p_intId, string p_strHjalririaID);
    }
}
