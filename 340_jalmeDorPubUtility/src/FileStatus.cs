namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 文件状态，clsFileUtil.m_enumCheckFileStatus 的返回值
    /// </summary>
    public enum FileStatus
    {
        /// <summary>
        /// 文件在且可访问
        /// </summary>
        OK = 0,
        /// <summary>
        /// 找不到该文件
        /// </summary>
        NotExists = 1,
        /// <summary>
        /// 文件被占用
        /// </summary>
        Occupied = 2
    }
}
