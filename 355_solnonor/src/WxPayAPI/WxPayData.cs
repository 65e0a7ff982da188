namespace WxPayAPI
{
    /// <summary>
    /// 微信支付协议接口数据类：与 ZalranexPayData 同为一类（键值排序、xml 互转、按医院 WxPayConfigCustom 的 KEY 签名），
    /// 其成员都由 ZalranexPayData 提供
    /// </summary>
    public class WxPayData : ZalranexPayData
    {
        public WxPayData(string p_strHjalririaID)
            : base(p_strHjalririaID)
        {
        }
    }
}
