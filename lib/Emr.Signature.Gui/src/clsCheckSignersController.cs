using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Signature.Gui
{
    /// <summary>
    /// STAND-IN (stub): 病历保存前的 CA 数字签名(以 USB Key 盘里的证书签记录内容 XML)。
    /// 签名证书设备与 CA 服务在这里不可得, 不重建: 本类不做数字签名, 记录照常保存(返回 1);
    /// 相应地 frmHRPBaseForm.m_lngSignVerify 报“尚未数字签名”。调用者: 110 住院病案首页各版本的新增/修改。
    /// </summary>
    public class clsCheckSignersController
    {
        /// <summary>
        /// 对记录内容 p_strContentXML 做数字签名; -1 表示签名失败(调用者不保存)
        /// </summary>
        public long m_lngSign(string p_strContentXML, clsEmrDigitalSign_VO p_objSignInfo)
        {
            return 1;
        }
    }
}
