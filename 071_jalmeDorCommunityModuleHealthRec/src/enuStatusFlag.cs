namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    /// 记录状态(status_int): 1 有效, 0 无效
    /// </summary>
    public enum enuStatusFlag
    {
        /// <summary>无效</summary>
        Invalid = 0,
        /// <summary>有效</summary>
        Valid = 1
    }
}
