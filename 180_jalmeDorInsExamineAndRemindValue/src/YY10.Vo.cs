/*
 * Request and response shapes keyed by info "1160": the request sends certificate type and number,
 * a query date, med_type and a name, and the reply returns one baseinfo object. All fields are
 * strings, the balance and dates included, so any arithmetic or date handling needs parsing first.
 * data starts null and is assigned by the caller, and a reply without a baseinfo key leaves
 * baseinfo null.
 */
using Newtonsoft.Json;
namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    public class RequestApi1160_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "1160";
        public RequestApi1160_Data_Vo data { get; set; }
    }
    public class ResponseApi1160_Vo : IYBApiDataResponse
    {
        /// <summary>
        /// A single object, not a list, so a reply carrying an array under baseinfo would fail to
        /// deserialize with Json.NET.
        /// </summary>
        public ResponseApi1160_baseinfo_Vo baseinfo { get; set; }
    }
    public class RequestApi1160_Data_Vo
    {
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        /// <summary>
        /// qury_date is sent exactly as the caller formats it.
        /// </summary>
        public string qury_date { get; set; }
        public string med_type { get; set; }
        public string psn_name { get; set; }
    }

    public class ResponseApi1160_baseinfo_Vo
    {
        /// <summary>
        /// 参保所属医保区划
        /// </summary>
        public string insuplc_admdvs { get; set; }
        /// <summary>
        /// Name that pairs with insuplc_admdvs; both come back as text.
        /// </summary>
        public string insuplc_admdvs_name { get; set; }
        /// <summary>
        /// 民族
        /// </summary>
        public string naty { get; set; }
        /// <summary>
        /// 人员参保状态
        /// </summary>
        public string inhosp_stas { get; set; }
        public string inhosp_manl { get; set; }
        /// <summary>
        /// 人员缴费状态
        /// </summary>
        public string pay_flag { get; set; }
        public string pay_manl { get; set; }
        /// <summary>
        /// 电话号码
        /// </summary>
        public string tel { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string card_no { get; set; }
        /// <summary>
        /// 个人证件号码
        /// </summary>
        public string certno { get; set; }
        /// <summary>
        /// 出省建档标志
        /// </summary>
        public string out_flag { get; set; }
        public string psn_name { get; set; }
        /// <summary>
        /// 性别代码
        /// </summary>
        public string gend { get; set; }
        /// <summary>
        /// die_date and brdy are strings, and a missing key leaves them null rather than a default
        /// date.
        /// </summary>
        public string die_date { get; set; }
        public string brdy { get; set; }
        public string emp_name { get; set; }
        public string med_psn_type { get; set; }
        /// <summary>
        /// 特殊人员代码
        /// </summary>
        public string entitled_groups_code { get; set; }
        /// <summary>
        /// 人员基本情况类别
        /// </summary>
        public string pop_type { get; set; }
        /// <summary>
        /// 特殊病信息说明
        /// </summary>
        public string opsp_dise_memo { get; set; }
        /// <summary>
        /// 特殊病信息
        /// </summary>
        public string opsp_dise_info { get; set; }
        /// <summary>
        /// 个人编号
        /// </summary>
        public string psn_no { get; set; }
        /// <summary>
        /// 账户余额
        /// </summary>
        public string balc { get; set; }
        /// <summary>
        /// 困难标志
        /// </summary>
        public string poverty_flag { get; set; }
    }

}
