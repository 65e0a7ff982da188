/*
 * Request by personal number p_grbh, with infno preset so the call targets query_gsrdjl.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class query_gsrdjl_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 个人编号
        /// </summary>
        public string p_grbh { get; set; }

        public string infno { get; set; } = "query_gsrdjl";
    }
}
