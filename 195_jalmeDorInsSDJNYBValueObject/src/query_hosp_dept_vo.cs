/*
 * Department query request by data type p_filetype and department code p_ksbm. Infno defaults to
 * query_hosp_dept, and query_hosp_dept_res holds the reply.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class query_hosp_dept_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 数据类型
        /// </summary>
        public string p_filetype { get; set; }

        /// <summary>
        /// 科室编码
        /// </summary>
        public string p_ksbm { get; set; }

        public string infno { get; set; } = "query_hosp_dept";
    }
}
