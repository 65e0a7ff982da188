namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 标本类型
    /// </summary>
    public enum enmSTSampleStyle
    {
        /// <summary>
        /// 无
        /// </summary>
        NONE = 0,
        /// <summary>
        /// 普通
        /// </summary>
        Common =1,
        /// <summary>
        /// 空白
        /// </summary>
        Blank =2,
        /// <summary>
        /// 阴性
        /// </summary>
        Negative =3,
        /// <summary>
        /// 阳性
        /// </summary>
        Positive =4,
        /// <summary>
        /// Standard
        /// </summary>
        Standard = 5,
        /// <summary>
        /// 质控
        /// </summary>
        Quality = 6
    }
}
