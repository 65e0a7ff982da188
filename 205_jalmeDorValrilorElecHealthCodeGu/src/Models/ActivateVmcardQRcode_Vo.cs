using System;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui.Models
{
    /// <summary>
    /// ActivateVmcardQRcode 请求
    /// </summary>
    [Serializable]
    public class ActivateVmcardQRcodeRequest_Vo : RequestDataBase
    {
        public string idCode { get; set; }
        public string idCardTypeCode { get; set; }
        public string appMode { get; set; }
    }

    /// <summary>
    /// ActivateVmcardQRcode 返回
    /// </summary>
    [Serializable]
    public class ActivateVmcardQRcodeResponse_Vo : IResponseData
    {
        public string qrCode { get; set; }
    }
}
