using System;
using System.Data;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
	/// <summary>
    /// 输入参数
	/// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsSvc_AnaParamInput_Query")]
    public interface Inf_clsSvc_AnaParamInput_Query
    {
        /// <summary>
        /// 获取麻醉参数字典全局变量
        /// </summary>
        /// <param name="p_dtbAnaParamItem">麻醉参数字典数据</param>
        /// <returns>处理状态</returns>
        long m_lngGetAnaParamItem(out DataTable p_dtbAnaParamItem, string p_strHjalririaId);

        /// <summary>
        /// 获取准备删除的参数值集合
        /// </summary>
        /// <param name="p_intAndId">手麻ID</param>
        /// <param name="p_dtmParamTime">参数时间</param>
        /// <param name="p_lstNeedToDeleteParams">参数值集合</param>
        /// <returns>处理状态</returns>
        long m_lngGetNeedToDeleteParams(Int32 p_intAndId,DateTime p_dtmParamTime, out List<clsParamValueArg> p_lstNeedToDeleteParams, string p_strHjalririaId);

    }
}
