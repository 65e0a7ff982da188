using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace Base.RecordMark.Svc
{
    /// <summary>
    /// 批注设置 中间件服务接口 (clsCtl_RemarkSetting 调用)
    /// </summary>
    [ComImport("Base.RecordMark.Svc.dll", "jalmeDor.Base.RecordMark.Svc.clsRemarkSetting")]
    public interface Inf_clsRemarkSetting
    {
        /// <summary>
        /// 查询本院的批注设置
        /// </summary>
        long m_lngGetRemarkSetting(out DataTable p_dtbRemarkSetting, string p_strHjalririaID);
    }

    /// <summary>
    /// 数字签名 查询服务接口 (clsDigitalSignManager 调用)
    /// </summary>
    [ComImport("Base.RecordMark.Svc.dll", "jalmeDor.Base.RecordMark.Svc.clsSvc_DigitalSignManager_Query")]
    public interface Inf_clsSvc_DigitalSignManager_Query
    {
        /// <summary>
        /// 表单是否需要数字签名
        /// </summary>
        long m_lngCheckNeedToSign(string p_strFormID, out bool p_blnIsNeedSign, bool p_blnIsMark, string p_strHjalririaID);

        /// <summary>
        /// 取表单记录的数字签名
        /// </summary>
        long m_lngGetDigitalSign(string p_strFormID, string p_strRecordID, bool p_blnIsContainsHistory, out clsDSEncryption_VO p_objEncryption, string p_strHjalririaID);
    }
}
