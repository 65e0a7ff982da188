using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using jalmeDor;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// 执行频次/用法执行时间配置接口
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Nurse.Dict.Svc.dll", "jalmeDor.Ipd.Nurse.Dict.Svc.clsExeTimeSetting_SVC")]
    public interface Inf_clsExeTimeSetting_SVC
    {
        /// <summary>
        /// 获得所有执行频次
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objFreqVOArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetAllExecuteFreq(IPrincipal p_objPrincipal, out clsExeTimeSettingFreq_VO[] p_objFreqVOArr, string p_strHjalririaID);
        
        /// <summary>
        /// 获得所有用法类型
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objUsageVOArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetAllUsageType(IPrincipal p_objPrincipal, out clsExeTimeSettingUsage_VO[] p_objUsageVOArr, string p_strHjalririaID);
        
        /// <summary>
        /// 根据频次获得用法执行时间
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strFreqID"></param>
        /// <param name="p_objExeTimeVOArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetAllUsageExeTimeByFreq(IPrincipal p_objPrincipal, string p_strFreqID, out clsExeTimeSetting_VO[] p_objExeTimeVOArr, string p_strHjalririaID);

        /// <summary>
        /// 保存用法执行时间设置
        /// </summary>
        /// <param name="p_objExeTimeVOArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngSaveExeTimeSetting(clsExeTimeSetting_VO[] p_objExeTimeVOArr, string p_strHjalririaID);
    }
}
