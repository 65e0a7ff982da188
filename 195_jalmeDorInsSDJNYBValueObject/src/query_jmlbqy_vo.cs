/*
 * Request whose only input, p_grbh, may be empty; infno defaults to query_jmlbqy.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class query_jmlbqy_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 个人编号(卡号), 可以为空
        /// </summary>
        public string p_grbh { get; set; }

        public string infno { get; set; } = "query_jmlbqy";
    }
}
