using System.Data;
using System.Collections.Generic;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉记录数据列表服务
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsSvc_AnaRecordDataList_Query")]
    public interface Inf_clsSvc_AnaRecordDataList_Query
    {
        /// <summary>
        /// 生命体征数据列表
        /// </summary>
        /// <param name="p_strAnaId">手麻ID</param>
        /// <param name="p_dtbLifeDataList">生命体征列表</param>
        /// <param name="p_lstShowColumns">展示列</param>
        /// <returns>处理状态</returns>
        long m_lngGetAnaRecData_LifeDataList(string p_strAnaId,
            out DataTable p_dtbLifeDataList, out List<string> p_lstShowColumns, string p_strHjalririaId);

        /// <summary>
        /// 记录事件
        /// </summary>
        /// <param name="p_strAnaId">手麻ID</param>
        /// <param name="p_dtbEventList">记录事件</param>
        /// <returns>处理状态</returns>
        long m_lngGetAnaRecData_EventList(string p_strAnaId,
            out DataTable p_dtbEventList, string p_strHjalririaId);

        /// <summary>
        /// 用药量
        /// </summary>
        /// <param name="p_strAnaId">手麻ID</param>
        /// <param name="p_dtbUseMedList">用药量</param>
        /// <returns>处理状态</returns>
        long m_lngGetAnaRecData_UseMedList(string p_strAnaId,
                out DataTable p_dtbUseMedList, string p_strHjalririaId);

        
    }
}
