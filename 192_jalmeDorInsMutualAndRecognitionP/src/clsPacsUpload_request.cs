using System.Collections.Generic;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;
using Newtonsoft.Json;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// 检查检验请求
    /// </summary>
    public class clsPacsUpload_request : IYBApiDataRequest
    {
        /// <summary>
        /// 检验检查结果
        /// </summary>
        public List<clsPaceUploadJCJL> JCJL { get; set;}
        /// <summary>
        /// 接口信息，main内赋值
        /// </summary>
        [JsonIgnore]
        public string info { get; set; } = "uploadJCJL";
    }
}
