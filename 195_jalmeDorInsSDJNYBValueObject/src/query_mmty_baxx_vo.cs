namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// Registration query for one person over the p_qsrq to p_zzrq range.
    /// </summary>
    public class query_mmty_baxx_vo : IYBApiDataRequest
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

        public string infno { get; set; } = "query_mmty_baxx";
    }
}
