using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 查询
    /// </summary>
    [ComImport("Opd.Pharmacy.Svc.dll", "jalmeDor.Opd.Pharmacy.Svc.clsSvc_WindowControl_Query")]
    public interface Inf_clsSvc_WindowControl_Query
    {
        /// <summary>
        /// 得到列表
        /// </summary>
        long m_lngGetWindowInfo(out System.Data.DataTable dtbResult, string p_strWINDOWID_CHR, string p_strMEDSTOREID_CHR, string p_strHjalririaID);

    }
}
