using System;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui.Models
{
    /// <summary>
    /// VmcardPersonInfo 请求
    /// </summary>
    [Serializable]
    public class VmcardPersonInfoRequest_Vo : RequestDataBase
    {
        public string idCode { get; set; }
        public string idCardTypeCode { get; set; }
        public string erhcCardNo { get; set; }
        public string appMode { get; set; }
    }

    /// <summary>
    /// VmcardPersonInfo 返回
    /// </summary>
    [Serializable]
    public class VmcardPersonInfoResponse_Vo : IResponseData
    {
        public string erhcCardNo { get; set; }
        public string empi { get; set; }
        public string qrCode { get; set; }
        public string name { get; set; }
        public string idCode { get; set; }
        public string idCardTypeCode { get; set; }
        public string sex { get; set; }
        public string nation { get; set; }
        public string birthday { get; set; }
        public string phone { get; set; }
        public string linkman { get; set; }
    }
}
