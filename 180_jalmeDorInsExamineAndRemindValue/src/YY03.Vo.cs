/*
 * Request shape keyed by info "3167" that sends flat order, diagnosis and operation rows. Unlike
 * the 3101 request, content is a property left null until assigned, and every key uses snake_case.
 * Each order row holds its own copy of the patient and encounter fields rather than referring to a
 * shared header. end_flag is an int and serializes as a JSON number.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    public class RequestApi3167_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3167";
        /// <summary>
        /// content starts null; serializing before it is set yields "content": null under
        /// Json.NET's default null handling.
        /// </summary>
        public RequestApi3167_Data_Vo content { get; set; }
    }
    public class RequestApi3167_Data_Vo
    {
        public List<RequestApi3167_order_detl> order_detl { get; set; }
        public List<RequestApi3167_diag_info> diag_info { get; set; }
        public List<RequestApi3167_oprn_info> oprn_info { get; set; }
        /// <summary>
        /// end_flag cannot be null, so it defaults to 0, and a 0 is sent even if the caller never
        /// sets it.
        /// </summary>
        public int end_flag { get; set; }
    }
    public class RequestApi3167_order_detl
    {
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string mdtrt_code { get; set; }
        public string trns_time { get; set; }
        public string med_type { get; set; }
        public string psn_no { get; set; }
        public string patn_name { get; set; }
        public string gend { get; set; }
        public string brdy { get; set; }
        public string insutype { get; set; }
        public string insuplc_admdvs { get; set; }
        public string doc_no { get; set; }
        public string doc_detl_no { get; set; }
        /// <summary>
        /// mdtrt_sn and mdtrtsn are distinct members sent under separate keys and are set
        /// independently.
        /// </summary>
        public string mdtrt_sn { get; set; }
        public string mdtrtsn { get; set; }
        public string adm_date { get; set; }
        public string dscg_date { get; set; }
        public string crtday_dscg_flag { get; set; }
        public string adm_way { get; set; }
        public string dscg_rea { get; set; }
        public string hi_dept_codg { get; set; }
        public string hi_dept_name { get; set; }
        public string dr_codg { get; set; }
        public string dr_name { get; set; }
        public string upld_flag { get; set; }
        public string drord_no { get; set; }
        public string drug_type { get; set; }
        public string hilist_code { get; set; }
        public string hilist_name { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string drugstdcode { get; set; }
        public string spec { get; set; }
        public string dosform { get; set; }
        public string pric { get; set; }
        public string prcunt { get; set; }
        public string cnt { get; set; }
        public string med_chrgitm_type { get; set; }
        public string medc_days { get; set; }
        public string dsae_days { get; set; }
        public string amt { get; set; }
        /// <summary>
        /// ownpay_amt, selfpay_amt, fund_payamt and hi_amt are int, unlike the string amt, so they
        /// hold whole units only and serialize as JSON numbers, while amt serializes as a string
        /// such as "12.50".
        /// </summary>
        public int ownpay_amt { get; set; }
        public int selfpay_amt { get; set; }
        public int fund_payamt { get; set; }
        public int hi_amt { get; set; }
        public string reim_lv { get; set; }
        public string selfpay_prop { get; set; }
    }
    public class RequestApi3167_diag_info
    {
        /// <summary>
        /// Diagnosis rows repeat doc_no, mdtrt_sn, mdtrtsn, upld_flag and trns_time from the order
        /// row keys, since the three lists are flat and not nested under an order.
        /// </summary>
        public string doc_no { get; set; }
        public string mdtrt_sn { get; set; }
        public string mdtrtsn { get; set; }
        public string upld_flag { get; set; }
        public string trns_time { get; set; }
        public string maindiag_flag { get; set; }
        public string ipt_dise_type_code { get; set; }
        public string diag_code { get; set; }
        public string diag_name { get; set; }
    }
    public class RequestApi3167_oprn_info
    {
        /// <summary>
        /// Operation rows carry the encounter and upload keys but no doc_no, unlike diagnosis rows.
        /// </summary>
        public string mdtrt_sn { get; set; }
        public string mdtrtsn { get; set; }
        public string upld_flag { get; set; }
        public string trns_time { get; set; }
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
