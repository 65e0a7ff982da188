using System;

namespace Common
{
    /// <summary>
    /// 日期显示
    /// </summary>
    public class DateHelper
    {
        private static readonly string[] m_strWeeks = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };

        /// <summary>
        /// 日期对应的星期，如 星期一
        /// </summary>
        public static string DateToWeek(DateTime p_dtmDate)
        {
            return m_strWeeks[(int)p_dtmDate.DayOfWeek];
        }
    }
}
