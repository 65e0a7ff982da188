namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// Catalogue query by data type and upload sequence p_torvavia with infno "query_ml_mz_by_torvavia".
    /// </summary>
    public class query_ml_mz_by_torvavia_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 数据类型
        /// </summary>
        public string p_filetype { get; set; }

        /// <summary>
        /// 上传序号
        /// </summary>
        public string p_torvavia { get; set; }

        public string infno { get; set; } = "query_ml_mz_by_torvavia";
    }
}
