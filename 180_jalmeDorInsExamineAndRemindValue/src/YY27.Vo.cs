/*
 * Request shape keyed by info "3168" that sends intl_serial_no, folw_stas and reason as strings;
 * content stays null until assigned.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    public class RequestApi3168_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3168";
        public RequestApi3168_data_Vo content { get; set; }
    }
    public class RequestApi3168_data_Vo
    {
        public string intl_serial_no { get; set; }
        public string folw_stas { get; set; }
        public string reason { get; set; }
    
    }
}
