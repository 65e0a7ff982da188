using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 尿量查询服务类。
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsUrineQuerySvc")]
	public interface Inf_clsUrineQuerySvc
    {
        /// <summary>
        /// 获取尿量信息。
        /// </summary>
        /// <param name="p_intAnaesthesiaID">麻醉ID。</param>
        /// <param name="objUrines">尿量获取对象数值。</param>
        /// <returns>执行状态。</returns>
        long m_lngGetUrineInfo(int p_intAnaesthesiaID,out clsCollectionUrine[] objUrines, string p_strHjalririaId);

    }
}
