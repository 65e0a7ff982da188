namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// QC控制规则默认(是/否)
    /// </summary>
    public enum enmQCRuleDefault
    {
        /// <summary>
        /// 否
        /// </summary>
        NO = 0,
        /// <summary>
        /// 是
        /// </summary>
        YEA = 1
    }
}
