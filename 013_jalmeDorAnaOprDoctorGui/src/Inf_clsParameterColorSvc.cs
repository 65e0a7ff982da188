using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Opr.Doctor.Gui 
{
    /// <summary>
    /// 参数颜色配置表现层服务
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsParameterColorSvc")]
	public interface Inf_clsParameterColorSvc
    {
        /// <summary>
        /// 更新单个参数颜色
        /// </summary>
        /// <param name="p_intParam_id">参数ID</param>
        /// <param name="p_strRGBvalue">颜色配置</param>
        /// <returns>更新状态</returns>
        long m_lngUpdateParmInfo(string p_intParam_id, string p_strRGBvalue, string p_strHjalririaId);
	}
}
