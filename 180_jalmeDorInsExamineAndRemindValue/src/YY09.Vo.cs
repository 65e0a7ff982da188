/*
 * Request and response shapes keyed by info "1961": the request has only info, and the reply's
 * code key holds a list of entries, each with dmbh, code and content.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    public class RequestApi1961_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "1961";
    }
    public class ResponseApi1961_Vo : IYBApiDataResponse
    {
        public List<ResponseApi1961_Data_Vo> code { get; set; }
    }
    public class ResponseApi1961_Data_Vo
    {
        public string dmbh { get; set; }
        /// <summary>
        /// 疾病类型代码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 疾病类型内容
        /// </summary>
        public string content { get; set; }
    }
}
