using System;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui.Models
{
    /// <summary>
    /// ResetVmcardInfo 请求（重置电子健康卡二维码，病人登记界面用）
    /// </summary>
    [Serializable]
    public class ResetVmcardInfoRequest_Vo : RequestDataBase
    {
        public string erhcCardNo { get; set; }
        public string idCardTypeCode { get; set; }
        public string name { get; set; }
        public string idCode { get; set; }
        public string appMode { get; set; }
    }

    /// <summary>
    /// ResetVmcardInfo 返回
    /// </summary>
    [Serializable]
    public class ResetVmcardInfoResponse_Vo : IResponseData
    {
        public string erhcCardNo { get; set; }
        public string qrCode { get; set; }
    }
}
