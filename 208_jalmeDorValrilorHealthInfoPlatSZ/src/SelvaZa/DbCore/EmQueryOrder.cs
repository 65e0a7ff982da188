namespace SelvaZa.DbCore
{
    /// <summary>
    /// 排序方式
    /// </summary>
    public enum EmQueryOrder
    {
        /// <summary>
        /// 以字母和数字顺序对结果进行排序
        /// </summary>
        Asc = 0,

        /// <summary>
        /// 结果以字母和数字倒序排序
        /// </summary>
        Desc = 1,
    }
}
