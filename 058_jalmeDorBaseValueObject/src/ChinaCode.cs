/*
 * Fixed set of code kinds: with the constructor private, the four static fields are the only
 * instances this class creates, carrying Option values 2, 3, 4 and 5.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class ChinaCode
    {
        // Private constructor to prevent instantiation
        private ChinaCode(int intOption)
        {
            this.intOption = intOption;
        }

        /// <summary>
        /// Assigned once by the constructor and has no setter, so it cannot change afterwards.
        /// </summary>
        private int intOption;
        public int Option
        {
            get { return intOption; }
        }

        // 拼音
        public static readonly ChinaCode PY = new ChinaCode(2);

        // 五笔CODE
        public static readonly ChinaCode WB = new ChinaCode(3);

        // 简写CODE
        public static readonly ChinaCode JX = new ChinaCode(4);

        // 自定义CODE
        public static readonly ChinaCode ZDY = new ChinaCode(5);
    }
}
