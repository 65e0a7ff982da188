using System.Security.Principal;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// 护理子系统无事务数据字典访问接口
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Nurse.Dict.Svc.dll", "jalmeDor.Ipd.Nurse.Dict.Svc.clsNurseDictNoTransaction_SVC")]
    public interface Inf_clsNurseDictNoTransaction_SVC
    {

        /// <summary>
        /// 配置医嘱颜色
        /// </summary>
        /// <param name="p_objPrincipal">登录用户安全验证信息</param>
        /// <param name="p_objOrderColorVO">后端的医嘱颜色配置vo对象</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>通讯标识</returns>
        long m_lngConfigOrderColor(IPrincipal p_objPrincipal, clsOrderColorSetVO p_objOrderColorVO, string p_strHjalririaID);

        /// <summary>
        /// 获取医嘱颜色配置
        /// </summary>
        /// <param name="p_objPrincipal">登录用户安全验证信息</param>
        /// <param name="p_objColorResultArr">返回医嘱颜色配置数组</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>通讯标识</returns>
        long m_lngGetOrderColorConfig(IPrincipal p_objPrincipal, out clsOrderColorSetVO[] p_objColorResultArr, string p_strHjalririaID);

        /// <summary>
        /// 获得系统科室基本信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objSysDeptArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetSysDeptInfo(IPrincipal p_objPrincipal, out clsSysDeptInfo[] p_objSysDeptArr, string p_strHjalririaID);

        /// <summary>
        /// 获得配置科室树形结构
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objConfigDeptInfoArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetConfigDeptTree(IPrincipal p_objPrincipal, out clsConfigDeptInfo[] p_objConfigDeptInfoArr, string p_strHjalririaID);

        /// <summary>
        /// 获取高危质控类型
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtbResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetHighrisktype(IPrincipal p_objPrincipal, out System.Data.DataTable dtbResult, string p_strHjalririaID);
    }
}
