/*
 * Request by personal number p_grbh alone, with infno preset to query_mfyy_info.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class query_mfyy_info_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 个人编号
        /// </summary>
        public string p_grbh { get; set; }

        public string infno { get; set; } = "query_mfyy_info";
    }
}
