namespace SelvaZa.DbCore
{
    /// <summary>
    /// 操作类型枚举类
    /// </summary>
    public enum EmDbOperation
    {
        /// <summary>
        /// 插入
        /// </summary>
        Create = 0,

        /// <summary>
        /// 读取
        /// </summary>
        Read = 1,

        /// <summary>
        /// 更新
        /// </summary>
        Update = 2,

        /// <summary>
        /// 删除
        /// </summary>
        Delete = 3,
    }
}
