/*
 * Request and response shapes keyed by info "3103". A new request already holds info "3103" and a
 * non-null data object, so callers fill only warnType and the Warns list. The response carries
 * code, type and message.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    public class RequestApi3103_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3103";
        public RequestApi3103_Data_Vo data = new RequestApi3103_Data_Vo();
    }
    public class RequestApi3103_Data_Vo
    {
        public string warnType { get; set; }
        public List<Warns> warns { get; set; }
    }
    public class Warns
    {
        public string warnRsltId { get; set; }
        public string dspoWay { get; set; }
        public string dspoWayRea { get; set; }
    }
    public class ResponseApi3103_Vo : IYBApiDataResponse
    {
        public int code { get; set; }
        public string type { get; set; }
        public string message { get; set; }
    }
}
