/*
 * Request shape keyed by info "3164": one visit header with patient, doctor, departments and
 * mdtrt_date, plus nested order detail and diagnosis lists. content starts null and is assigned by
 * the caller. Unlike 3166 there is no mdtrtsn key and no operation list, and each detail row is
 * keyed by rx_drord_no rather than drord_no.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    public class RequestApi3164_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3164";
        public RequestApi3164_Data_Vo content { get; set; }
    }
    public class RequestApi3164_Data_Vo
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
        public string dr_codg { get; set; }
        public string dr_certno { get; set; }
        public string dr_name { get; set; }
        public string hi_dept_codg { get; set; }
        public string hi_dept_name { get; set; }
        public string hosp_dept_codg { get; set; }
        public string hosp_dept_name { get; set; }
        /// <summary>
        /// mdtrt_date is a plain string sent in whatever format the caller writes.
        /// </summary>
        public string mdtrt_date { get; set; }
        /// <summary>
        /// Both lists start null and serialize as null unless assigned.
        /// </summary>
        public List<RequestApi3164_order_detl> order_detl { get; set; }
        public List<RequestApi3164_diag_info> diag_info { get; set; }
    }
    public class RequestApi3164_order_detl
    {
        /// <summary>
        /// rx_drord_no takes the place of the drord_no used by the 3166 and 3167 detail rows, so
        /// the JSON key differs too.
        /// </summary>
        public string rx_drord_no { get; set; }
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
        /// cnt, pric and amt are independent strings; amt is not computed from the other two.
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
    }
    /// <summary>
    /// Four-string diagnosis row; maindiag_flag marks a main entry, but nothing enforces a single
    /// one.
    /// </summary>
    public class RequestApi3164_diag_info
    {
        public string maindiag_flag { get; set; }
        public string ipt_dise_type_code { get; set; }
        public string diag_code { get; set; }
        public string diag_name { get; set; }
    }


}
