/*
 * Request shape keyed by info "3163" holding only patient, insurance, doctor and department
 * identifiers, with no order or diagnosis lists. Both classes carry [Serializable], and content
 * starts null until the caller assigns a RequestApi3163_Data_Vo. Every value is a string
 * serialized under its own name.
 */
using System;
using Newtonsoft.Json;
namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    [Serializable]
    public class RequestApi3163_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3163";
        public RequestApi3163_Data_Vo content { get; set; }
    }
    [Serializable]
    public class RequestApi3163_Data_Vo
    {
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string mdtrt_code { get; set; }
        /// <summary>
        /// mdtrt_sn is the only encounter key here; there is no mdtrtsn member.
        /// </summary>
        public string mdtrt_sn { get; set; }
        public string med_type { get; set; }
        public string psn_no { get; set; }
        public string patn_name { get; set; }
        public string gend { get; set; }
        public string brdy { get; set; }
        public string insutype { get; set; }
        public string dr_codg { get; set; }
        public string dr_certno { get; set; }
        public string dr_name { get; set; }
        public string hi_dept_codg { get; set; }
        public string hi_dept_name { get; set; }
        public string hosp_dept_codg { get; set; }
        public string hosp_dept_name { get; set; }
    }

}
