/*
 * Fee query request keyed by p_blh and p_zylsh, with infno preset to query_brfy. Its reply maps
 * onto query_brfy_res.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class query_brfy_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 病历号
        /// </summary>
        public string p_blh { get; set; }

        /// <summary>
        /// 住院号
        /// </summary>
        public string p_zylsh { get; set; }

        public string infno { get; set; } = "query_brfy";
    }
}
