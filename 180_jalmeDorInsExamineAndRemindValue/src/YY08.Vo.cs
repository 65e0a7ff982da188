/*
 * Request and response shapes keyed by info "1360": the request sends a single lsh value, and the
 * reply returns a result block plus a sick_type list whose entries each carry their own lsh.
 * Response flags such as off_flag and sickkind arrive as strings, so callers compare text rather
 * than numbers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    public class RequestApi1360_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "1360";
        /// <summary>
        /// data starts null, unlike the eagerly created data field in the 3101 and 3103 requests.
        /// </summary>
        public RequestApi1360_Data_Vo data { get; set; } 
    }
    public class RequestApi1360_Data_Vo
    {
        public string lsh { get; set; }
    }
    public class ResponseApi1360_Vo : IYBApiDataResponse
    {
        public ResponseApi1360_result_Vo result { get; set; }
        public List<ResponseApi1360_Data_Vo> sick_type { get; set; } 
    }
    public class ResponseApi1360_result_Vo
    {
        public string resultcode { get; set; }
        public string resulttext { get; set; }
        public string ishas { get; set; }
        /// <summary>
        /// counts is a string and must be parsed before it can be compared with the length of
        /// sick_type.
        /// </summary>
        public string counts { get; set; }
    }
    public class ResponseApi1360_Data_Vo
    {
        public string lsh { get; set; }
        public string diag_code { get; set; }
        public string diag_name { get; set; }
        public string pinyin { get; set; }
        public string opsp_dise_type { get; set; }
        public string dise_type { get; set; }
        /// <summary>
        /// 1-停用 ，0-可用
        /// </summary>
        public string off_flag { get; set; }
        public string servitem_scp { get; set; }
        /// <summary>
        /// 0-单病种 ，1-多病种
        /// </summary>
        public string sickkind { get; set; }
        public string sickkind_fz { get; set; }
        public string memo { get; set; }
        public string begntime { get; set; }
        public string endtime { get; set; }

    }


}
