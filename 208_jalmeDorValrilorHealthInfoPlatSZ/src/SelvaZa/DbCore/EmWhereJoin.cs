namespace SelvaZa.DbCore
{
    /// <summary>
    /// 操作条件
    /// </summary>
    public enum EmWhereJoin
    {
        /// <summary>
        /// 与操作
        /// </summary>
        And = 0,
        /// <summary>
        /// 或操作
        /// </summary>
        Or = 1
    }
}
