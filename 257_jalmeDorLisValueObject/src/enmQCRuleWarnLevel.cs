namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// QC控制规则警告级
    /// </summary>
    public enum enmQCRuleWarnLevel
    {
        /// <summary>
        /// 警告
        /// </summary>
        Warning = 0,
        /// <summary>
        /// 错误
        /// </summary>
        Error = 1
    }
}
