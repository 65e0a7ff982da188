// 医保读卡器与国家医保电子凭证读码设备的替身(设备与其 SDK 不在本机): 按调用处的成员写出,
// 每次调用都返回失败(infcode/code -1 与说明), 调用处按失败处理.
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public class YBReadCardDrive
    {
        /// <summary>读社保卡</summary>
        public static ResponseYBApiData<CardInfo> s_ReadCard(string p_strUrl, string p_strUserID)
        {
            return new ResponseYBApiData<CardInfo>() { infcode = -1, err_msg = "未接入医保读卡设备" };
        }

        /// <summary>读医保二维码</summary>
        public static ResponseYBApiData<CardInfo> s_GetTwoBarCodes(string p_strUserID)
        {
            return new ResponseYBApiData<CardInfo>() { infcode = -1, err_msg = "未接入医保读卡设备" };
        }
    }

    public class YBReadEleQrcode
    {
        /// <summary>扫国家医保电子凭证</summary>
        public static NationECCodeResponse<EcQueryDataResponse> SacnEleQrCode(string p_strBusinessType)
        {
            return new NationECCodeResponse<EcQueryDataResponse>() { code = -1, message = "未接入国家医保电子凭证读码设备" };
        }
    }

    /// <summary>电子凭证读码应答: code 0 成功</summary>
    public class NationECCodeResponse<T>
    {
        public int code { get; set; }
        public string message { get; set; }
        public T data { get; set; }
    }

    /// <summary>电子凭证信息</summary>
    public class EcQueryDataResponse
    {
        public string ecToken { get; set; }
        public string idNo { get; set; }
        public string idType { get; set; }
        public string userName { get; set; }
        public string gender { get; set; }
        public string birthday { get; set; }
        public string nationality { get; set; }
    }
}
