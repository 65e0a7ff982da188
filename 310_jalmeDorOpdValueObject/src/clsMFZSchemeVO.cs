/*
 * Describes a scheduling scheme: an ID, a description, a begin and end date, a weekday number and
 * a time-slot text.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 方案描述
    /// </summary>
    [Serializable]
    public class clsMFZSchemeVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>方案ID</summary>
        public int m_intSchemeSeq;
        /// <summary>方案描述</summary>
        public string m_strSchemeDesc=string.Empty;
        /// <summary>开始日期</summary>
        public System.DateTime m_dtBegin;
        /// <summary>结束日期</summary>
        public System.DateTime m_dtEnd;
        /// <summary>星期几</summary>
        public int m_intWeekDay;

        /// <returns>字符串形式表示</returns>
        public override string ToString()
        {
            // Returns only the description, so the date range, weekday and time slot do not appear
            // when the scheme is shown as text.
            return this.m_strSchemeDesc;
        }

        /// <summary>时间段</summary>
        public string m_strTime;
    }
}
