namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// QC状态
    /// </summary>
    public enum enmQCStatus
    {
        /// <summary>
        /// 删除
        /// </summary>
        Delete = 0,
        /// <summary>
        /// 正常
        /// </summary>
        Natrural = 1,    
    }
}
