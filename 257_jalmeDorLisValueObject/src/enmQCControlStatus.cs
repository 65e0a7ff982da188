namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// QC控制规则状态
    /// </summary>
    public enum enmQCControlStatus
    {      
        /// <summary>
        /// 未启用
        /// </summary>
        UnControl = 0,
        /// <summary>
        /// 启用
        /// </summary>
        Control = 1
    }
}
