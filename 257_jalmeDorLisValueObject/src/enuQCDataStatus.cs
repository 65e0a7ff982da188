namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 质控数据状态
    /// </summary>
    public enum enuQCDataStatus
    {
        /// <summary>
        /// 作废
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 1,
        /// <summary>
        /// 可疑
        /// </summary>
        Suspect = 2
    }
}
