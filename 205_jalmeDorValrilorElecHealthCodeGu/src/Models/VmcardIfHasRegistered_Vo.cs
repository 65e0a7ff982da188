using System;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui.Models
{
    /// <summary>
    /// VmcardIfHasRegistered 请求
    /// </summary>
    [Serializable]
    public class VmcardIfHasRegisteredRequest_Vo : RequestDataBase
    {
        public string idCode { get; set; }
        public string idCardTypeCode { get; set; }
        public string appMode { get; set; }
    }

    /// <summary>
    /// VmcardIfHasRegistered 返回
    /// </summary>
    [Serializable]
    public class VmcardIfHasRegisteredResponse_Vo : IResponseData
    {
        public string parameters { get; set; }
    }
}
