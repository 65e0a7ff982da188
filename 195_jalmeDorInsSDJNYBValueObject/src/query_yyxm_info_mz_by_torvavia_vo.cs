namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// This has the same two inputs as query_yyxm_info_by_torvavia_vo. Only the default infno differs.
    /// </summary>
    public class query_yyxm_info_mz_by_torvavia_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 文件类型
        /// </summary>		
        public string p_filetype
        {
            get;
            set;
        }
        /// <summary>
        /// 顺序号，流水号
        /// </summary>		
        public string p_torvavia
        {
            get;
            set;
        }

        public string infno
        {
            get;
            set;
        } = "query_yyxm_info_mz_by_torvavia";
    }
}
