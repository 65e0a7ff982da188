namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 年龄字符串拆分: "5岁" -> 数值 "5", 单位 "岁"; "3月12天" -> 数值 "3", 单位 "月"
    /// </summary>
    public static class clsAgeConverter
    {
        /// <summary>
        /// 年龄开头的数值
        /// </summary>
        public static string m_strGetAgeNum(string p_strAge)
        {
            string strAge = (p_strAge ?? "").Trim();
            int intIdx = 0;
            while (intIdx < strAge.Length && char.IsDigit(strAge[intIdx]))
            {
                intIdx++;
            }
            return strAge.Substring(0, intIdx);
        }

        /// <summary>
        /// 单位 p_strUnit 前面的数值, 如 ("3月12天", "天") -> "12"; 无此单位时取开头的数值
        /// </summary>
        public static string m_strGetAgeNum(string p_strAge, string p_strUnit)
        {
            string strAge = (p_strAge ?? "").Trim();
            int intUnit = string.IsNullOrEmpty(p_strUnit) ? -1 : strAge.IndexOf(p_strUnit);
            if (intUnit < 0)
            {
                return m_strGetAgeNum(strAge);
            }
            int intStart = intUnit;
            while (intStart > 0 && char.IsDigit(strAge[intStart - 1]))
            {
                intStart--;
            }
            return strAge.Substring(intStart, intUnit - intStart);
        }

        /// <summary>
        /// 年龄开头数值后的单位(岁、月、天、小时、分钟)
        /// </summary>
        public static string m_strGetAgeUnit(string p_strAge)
        {
            string strAge = (p_strAge ?? "").Trim();
            int intIdx = m_strGetAgeNum(strAge).Length;
            int intEnd = intIdx;
            while (intEnd < strAge.Length && !char.IsDigit(strAge[intEnd]))
            {
                intEnd++;
            }
            return strAge.Substring(intIdx, intEnd - intIdx).Trim();
        }
    }
}
