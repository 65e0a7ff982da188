/*
 * Request shape keyed by info "3166": one order header per request, with patient, issuing
 * department and doctor, and order timing, plus nested lists of order details, diagnoses and
 * operations. content is a property that starts null, so callers build the data object and assign
 * it. All values, prices, counts and dates included, are strings serialized as given.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    public class RequestApi3166_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3166";
        public RequestApi3166_Data_Vo content { get; set; }
    }
    /// <summary>
    /// [Serializable] marks the header class for .NET runtime serialization; the JSON output is
    /// still shaped by the member names.
    /// </summary>
    [Serializable]
    public class RequestApi3166_Data_Vo
    {
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string mdtrt_code { get; set; }
        /// <summary>
        /// mdtrt_sn and mdtrtsn are sent as separate keys and are set independently.
        /// </summary>
        public string mdtrt_sn { get; set; }
        public string med_type { get; set; }
        public string psn_no { get; set; }
        public string patn_name { get; set; }
        public string gend { get; set; }
        public string brdy { get; set; }
        public string insutype { get; set; }
        public string mdtrtsn { get; set; }
        public string isu_dept_codg { get; set; }
        public string isu_dept_name { get; set; }
        public string isu_hosp_dept_codg { get; set; }
        public string isu_hosp_dept_name { get; set; }
        public string isu_dr_codg { get; set; }
        public string isu_dr_certno { get; set; }
        public string isu_cert_no { get; set; }
        public string isu_dr_name { get; set; }
        public string isu_time { get; set; }
        /// <summary>
        /// Begin and end times are free strings; nothing checks that drord_endtime follows
        /// drord_begntime.
        /// </summary>
        public string drord_begntime { get; set; }
        public string drord_endtime { get; set; }
        public string drord_dscr { get; set; }
        public string drord_type { get; set; }
        public string drord_item_type { get; set; }
        public string drord_mel_codg { get; set; }
        public string drord_mel_name { get; set; }
        /// <summary>
        /// The three lists start null; assign an empty list if the receiver should see [] instead
        /// of null.
        /// </summary>
        public List<RequestApi3166_order_detl> order_detl { get; set; }
        public List<RequestApi3166_diag_info> diag_info { get; set; }
        public List<RequestApi3166_oprn_info> oprn_info { get; set; }
    }
    public class RequestApi3166_order_detl
    {
        /// <summary>
        /// Detail rows carry no patient or encounter fields; those sit only on the enclosing
        /// header, unlike the flat 3167 rows.
        /// </summary>
        public string drord_no { get; set; }
        public string drug_type { get; set; }
        public string hilist_code { get; set; }
        public string hilist_name { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string drugstdcode { get; set; }
        public string prcunt { get; set; }
        public string pric { get; set; }
        public string out_recipe { get; set; }
        public string spec { get; set; }
        public string invo_item { get; set; }
        public string dosform { get; set; }
        public string use_frqu { get; set; }
        public string sin_dos { get; set; }
        public string sin_dos_unt { get; set; }
        /// <summary>
        /// cnt, pric and amt are separate strings; amt is not derived, so for cnt "3" at pric
        /// "2.00" the caller supplies amt "6.00".
        /// </summary>
        public string cnt { get; set; }
        public string cnt_prcunt { get; set; }
        public string medc_way_codg { get; set; }
        public string medc_way_name { get; set; }
        public string medc_days { get; set; }
        public string amt { get; set; }
        public string selfpay_prop { get; set; }
        public string med_chrgitm_type { get; set; }
        public string chrgitm_lv { get; set; }
        public string drord_dr_profttl { get; set; }
        public string dsae_days { get; set; }
        public string part_codg { get; set; }
        public string part_name { get; set; }
        /// <summary>
        /// rx_drord_txt is a detail field that the 3164 order detail does not have.
        /// </summary>
        public string rx_drord_txt { get; set; }
    }
    public class RequestApi3166_diag_info
    {
        /// <summary>
        /// Same four fields as the 3164 and 3165 diagnosis rows, but a separate class.
        /// </summary>
        public string maindiag_flag { get; set; }
        public string ipt_dise_type_code { get; set; }
        public string diag_code { get; set; }
        public string diag_name { get; set; }
    }
    public class RequestApi3166_oprn_info
    {
        /// <summary>
        /// Operation fields match RequestApi3167_oprn_info without its encounter, upload and time
        /// keys.
        /// </summary>
        public string oprn_srt_no { get; set; }
        public string oprn_oprt_lv_code { get; set; }
        public string oprn_oprt_code { get; set; }
        public string oprn_oprt_name { get; set; }
        public string oprn_oprt_type { get; set; }
        public string oprn_oprt_date { get; set; }
        public string anst_way { get; set; }
        public string oper_dr_name { get; set; }
        public string oper_dr_code { get; set; }
        public string anst_dr_name { get; set; }
        public string anst_dr_code { get; set; }
    }

    
}
