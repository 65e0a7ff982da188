namespace Emr.Editor
{
    /// <summary>
    /// 表示比较类型。
    /// </summary>
    public enum CompareType
    {
        /// <summary>
        /// 表示“等于”操作符。
        /// </summary>
        等于 = 0,

        /// <summary>
        /// 表示“开始于”操作符。
        /// </summary>
        开始是 = 1,

        /// <summary>
        /// 表示“结束于”操作符。
        /// </summary>
        结尾是 = 2,

        /// <summary>
        /// 表示“包含于”操作符。
        /// </summary>
        包含 = 3,

        /// <summary>
        /// 表示“早于”操作符。
        /// </summary>
        之前 = 4,

        /// <summary>
        /// 表示“晚于”操作符。
        /// </summary>
        之后 = 5,

        /// <summary>
        /// 表示“大于”操作符。
        /// </summary>
        大于 = 6,

        /// <summary>
        /// 表示“小于”操作符。
        /// </summary>
        小于 = 7
    }
}
