namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Zero is NONE, so an unset style reads as unknown. The values 1 to 6 are explicit, so
    /// reordering the members keeps their numbers.
    /// </summary>
    public enum enmSTSampleStyle
    {
        /// <summary>
        /// 未知
        /// </summary>
        NONE = 0,
        /// <summary>
        /// 质控
        /// </summary>
        Common = 1,
        /// <summary>
        /// 空白
        /// </summary>
        Blank = 2,
        /// <summary>
        /// 阴性
        /// </summary>
        Negative = 3,
        /// <summary>
        /// 阳性
        /// </summary>
        Positive = 4,
        /// <summary>
        /// 标准
        /// </summary>
        Standard = 5,
        /// <summary>
        /// 低质控
        /// </summary>
        Quality = 6
    }
}
