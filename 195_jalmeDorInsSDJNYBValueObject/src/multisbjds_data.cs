namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// multisbjds_data
    /// </summary>
    public class multisbjds_data
    {
        /// <summary>
        /// 单位名称
        /// </summary>
        public string dwmc { get; set; }

        /// <summary>
        /// 参保状态
        /// </summary>
        public string cbzt { get; set; }
        /// <summary>
        /// 险种标志
        /// </summary>
        public string xzbz { get; set; }
        /// <summary>
        /// 社保机构编号
        /// </summary>
        public string sbjgbh { get; set; }
        /// <summary>
        /// 参保人员类别
        /// </summary>
        public string cbrylb { get; set; }
        /// <summary>
        /// 社保机构名称
        /// </summary>
        public string sbjgmc { get; set; }

    }
}
