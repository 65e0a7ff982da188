using System;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui.Models
{
    /// <summary>
    /// VmcardPersonInfoByQrCode 请求
    /// </summary>
    [Serializable]
    public class VmcardPersonInfoByQrCodeRequest_Vo : RequestDataBase
    {
        public string qrCode { get; set; }
        public string appMode { get; set; }
        public string terminalCode { get; set; }
        public string medStepCode { get; set; }
    }

    /// <summary>
    /// VmcardPersonInfoByQrCode 返回
    /// </summary>
    [Serializable]
    public class VmcardPersonInfoByQrCodeResponse_Vo : IResponseData
    {
        public string idCode { get; set; }
        public string idCardTypeCode { get; set; }
    }
}
