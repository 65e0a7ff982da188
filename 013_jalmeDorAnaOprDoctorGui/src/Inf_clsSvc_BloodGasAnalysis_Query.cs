using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 血气分析服务
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsSvc_BloodGasAnalysis_Query")]
    public interface Inf_clsSvc_BloodGasAnalysis_Query
    {
        /// <summary>
        /// 血气参数查询服务接口
        /// </summary>
        /// <param name="p_objVOArr">返回值对象数组</param>
        /// <returns>执行状态</returns>
        long m_lngGetBloodGasParameter(out clsVO_BloodGasParameter[] p_objVOArr, string p_strHjalririaId);

        /// <summary>
        /// 血气分析查询服务接口
        /// </summary>
        /// <param name="p_lngAnaId">麻醉ID</param>
        /// <param name="p_objVOArr">返回值对象数组</param>
        /// <returns>执行状态</returns>
        long m_lngGetBloodGasAnalysis(long p_lngAnaId, out clsVO_BloodGasAnalysis[] p_objVOArr, string p_strHjalririaId);
    }
}
