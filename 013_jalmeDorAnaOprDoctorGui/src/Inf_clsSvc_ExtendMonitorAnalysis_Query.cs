using System;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 扩展监测服务
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsSvc_ExtendMonitorAnalysis_Query")]
    public interface Inf_clsSvc_ExtendMonitorAnalysis_Query
    {
        /// <summary>
        /// 扩展监测参数查询服务接口
        /// </summary>
        /// <param name="p_objVOArr">返回值对象数组</param>
        /// <returns>执行状态</returns>
        long m_lngGetExtendMonitorParameter(out clsVO_ExtendMonitorParameter[] p_objVOArr, string p_strHjalririaId);

        /// <summary>
        /// 扩展监测查询服务接口
        /// </summary>
        /// <param name="p_lngAnaId">麻醉ID</param>
        /// <param name="p_objVOArr">返回值对象数组</param>
        /// <returns>执行状态</returns>
        long m_lngGetExtendMonitorAnalysis(long p_lngAnaId, out clsVO_ExtendMonitorAnalysis[] p_objVOArr, string p_strHjalririaId);

        /// <summary>
        /// 扩展监测查询服务接口
        /// </summary>
        /// <param name="p_lngAnaId">麻醉ID</param>
        /// <param name="p_dtmBegin">记录开始时间</param>
        /// <param name="p_dtmEnd">记录结束时间</param>
        /// <param name="p_objVOArr">返回值对象数组</param>
        /// <returns>执行状态</returns>
        long m_lngGetExtendMonitorAnalysis(
            long p_lngAnaId,
            DateTime p_dtmBegin,
            DateTime p_dtmEnd,
            out clsVO_ExtendMonitorAnalysis[] p_objVOArr, string p_strHjalririaId);
    }
}
