namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// Settlement list query filtered by treatment type, date range, insurance flag and campus.
    /// None of these fields identifies a person.
    /// </summary>
    public class query_jsxx_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 待遇类型
        /// </summary>
        public string p_yltclb { get; set; }

        /// <summary>
        /// 起始日期
        /// </summary>
        public string p_qsrq { get; set; }

        /// <summary>
        /// 终止日期
        /// </summary>
        public string p_zzrq { get; set; }

        /// <summary>
        /// 险种标志
        /// </summary>
        public string p_xzbz { get; set; }

        /// <summary>
        /// 院区(医院)编号
        /// </summary>
        public string p_campusid { get; set; }

        public string infno { get; set; } = "query_jsxx";
    }
}
