using System;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui.Models
{
    /// <summary>
    /// ModifyVmcardInfo 请求
    /// </summary>
    [Serializable]
    public class ModifyVmcardInfoRequest_Vo : RequestDataBase
    {
        public string patientId { get; set; }
        public string erhcCardNo { get; set; }
        public string sex { get; set; }
        public string nation { get; set; }
        public string validStartdate { get; set; }
        public string validEnddate { get; set; }
        public string idInst { get; set; }
        public string birthday { get; set; }
        public string birthplace { get; set; }
        public string phone { get; set; }
        public string linkman { get; set; }
        public string telephone { get; set; }
        public string maritalstatuscode { get; set; }
        public string address { get; set; }
        public string currentAddress { get; set; }
        public string scenePhoto { get; set; }
        public string nationality { get; set; }
        public string language { get; set; }
        public string appMode { get; set; }
    }

    /// <summary>
    /// ModifyVmcardInfo 返回
    /// </summary>
    [Serializable]
    public class ModifyVmcardInfoResponse_Vo : IResponseData
    {
    }
}
