namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// Insured-person lookup with infno "query_basic_info". p_rq is a plain string, and its date
    /// format is set by the caller.
    /// </summary>
    public class query_basic_info_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 个人编号
        /// </summary>
        public string p_grbh { get; set; }

        /// <summary>
        /// 险种标志
        /// </summary>
        public string p_xzbz { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string p_xm { get; set; }

        /// <summary>
        /// 待遇类型
        /// </summary>
        public string p_yltclb { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        public string p_rq { get; set; }

        public string infno { get; set; } = "query_basic_info";
    }
}
