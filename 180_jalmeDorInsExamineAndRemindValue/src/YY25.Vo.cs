/*
 * Request shape keyed by info "3169" carrying only patient, insurance and encounter identifiers,
 * with mdtrt_sn and mdtrtsn as separate keys; content starts null until the caller assigns a
 * RequestApi3169_data_Vo.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    public class RequestApi3169_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3169";
        public RequestApi3169_data_Vo content { get; set; }
    }
    public class RequestApi3169_data_Vo
    {
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string mdtrt_code { get; set; }
        public string mdtrt_sn { get; set; }
        public string med_type { get; set; }
        public string psn_no { get; set; }
        public string patn_name { get; set; }
        public string gend { get; set; }
        public string brdy { get; set; }
        public string insutype { get; set; }
        public string mdtrtsn { get; set; }
    }

}
