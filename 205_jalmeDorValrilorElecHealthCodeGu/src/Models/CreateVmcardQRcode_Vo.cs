using System;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui.Models
{
    /// <summary>
    /// CreateVmcardQRcode 请求
    /// </summary>
    [Serializable]
    public class CreateVmcardQRcodeRequest_Vo : RequestDataBase
    {
        public string patientId { get; set; }
        public string name { get; set; }
        public string idCode { get; set; }
        public string idCardTypeCode { get; set; }
        public string validStartdate { get; set; }
        public string validEnddate { get; set; }
        public string idInst { get; set; }
        public string sex { get; set; }
        public string nation { get; set; }
        public string birthday { get; set; }
        public string birthplace { get; set; }
        public string phone { get; set; }
        public string linkman { get; set; }
        public string telephone { get; set; }
        public string maritalstatuscode { get; set; }
        public string address { get; set; }
        public string currentAddress { get; set; }
        public string idPhoto { get; set; }
        public string scenePhoto { get; set; }
        public string nationality { get; set; }
        public string language { get; set; }
        public string personnelType { get; set; }
        public string multifetalMark { get; set; }
        public string multpripleBirths { get; set; }
        public string motherName { get; set; }
        public string motherIdCode { get; set; }
        public string motherEmpi { get; set; }
        public string appMode { get; set; }
        public string payAccType { get; set; }
        public string recognizeFlag { get; set; }
        public string authenticationMethod { get; set; }
    }

    /// <summary>
    /// CreateVmcardQRcode 返回
    /// </summary>
    [Serializable]
    public class CreateVmcardQRcodeResponse_Vo : IResponseData
    {
        public string erhcCardNo { get; set; }
        public string empi { get; set; }
        public string qrCode { get; set; }
    }
}
