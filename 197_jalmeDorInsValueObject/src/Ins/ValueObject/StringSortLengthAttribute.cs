using System;

namespace Ins.ValueObject
{
    /// <summary>
    /// 医保接口定长字符串字段的位置与长度
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class StringSortLengthAttribute : Attribute
    {
        /// <summary>
        /// 字段顺序(从1开始)
        /// </summary>
        public int Sort { get; private set; }
        /// <summary>
        /// 字段长度
        /// </summary>
        public int Length { get; private set; }

        public StringSortLengthAttribute(int p_intSort, int p_intLength)
        {
            Sort = p_intSort;
            Length = p_intLength;
        }
    }
}
