namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// Consumption detail query by card or personal number, date range and ID number.
    /// </summary>
    public class query_gzxfmx_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 医保卡号(个人编号)
        /// </summary>
        public string p_kh { get; set; }

        /// <summary>
        /// 起始日期
        /// </summary>
        public string p_qsrq { get; set; }

        /// <summary>
        /// 终止日期
        /// </summary>
        public string p_zzrq { get; set; }

        /// <summary>
        /// 身份证号码
        /// </summary>
        public string p_sfzhm { get; set; }

        public string infno { get; set; } = "query_gzxfmx";
    }
}
