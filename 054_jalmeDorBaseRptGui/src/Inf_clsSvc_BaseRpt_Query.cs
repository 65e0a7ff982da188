using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace Base.Rpt.Svc
{
    /// <summary>
    /// 报表公用查询服务(院区列表)，由中间层 Base.Rpt.Svc.dll 的 clsSvc_BaseRpt_Query 实现
    /// </summary>
    [ComImport("Base.Rpt.Svc.dll", "jalmeDor.Base.Rpt.Svc.clsSvc_BaseRpt_Query")]
    public interface Inf_clsSvc_BaseRpt_Query
    {
        long m_dtbGetHjalririaList(string p_strHjalririaID, out DataTable dtbTemp);
        long m_lngGetHjalririaInfo(string p_strHjalririaID, out DataTable p_dtbResult);
    }
}
