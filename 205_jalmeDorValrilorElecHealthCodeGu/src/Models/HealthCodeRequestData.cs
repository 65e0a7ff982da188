using System;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui.Models
{
    /// <summary>
    /// 电子健康码接口请求报文：公共头＋业务数据
    /// </summary>
    [Serializable]
    public class HealthCodeRequestData<T> where T : IRequestData
    {
        public string appId { get; set; }
        public string method { get; set; }
        public string timestamp { get; set; }
        public string nonceStr { get; set; }
        public string version { get; set; }
        public string signMode { get; set; }
        public string encryptMode { get; set; }
        public string headSign { get; set; }
        public string bodySign { get; set; }
        public T body { get; set; }
    }

    /// <summary>
    /// 电子健康码接口返回报文：返回码（0成功）、描述、业务数据
    /// </summary>
    [Serializable]
    public class HealthCodeResponseData<R> where R : IResponseData
    {
        public int returnCode { get; set; }
        public string returnDesc { get; set; }
        public R datas { get; set; }
    }
}
