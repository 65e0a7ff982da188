namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// Treatment-record query for one person over the p_qsrq to p_zzrq range. The dates are strings
    /// whose format is set by the caller.
    /// </summary>
    public class query_cbrjyxx_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 个人编号
        /// </summary>
        public string p_grbh { get; set; }

        /// <summary>
        /// 起始日期
        /// </summary>
        public string p_qsrq { get; set; }

        /// <summary>
        /// 终止日期
        /// </summary>
        public string p_zzrq { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string p_xm { get; set; }

        /// <summary>
        /// 待遇类型
        /// </summary>
        public string p_yltclb { get; set; }

        public string infno { get; set; } = "query_cbrjyxx";
    }
}
