using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Working hours per period as text, empty meaning not set. Compared as strings they only order
    /// correctly at fixed width: "9:00" sorts after "10:00".
    /// </summary>
    [System.Serializable]
    public class clsOPDoctorPlanTime_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 上午上班时间
        /// </summary>
        public string m_strMorningStartTime = string.Empty;

        /// <summary>
        /// 上午下班时间
        /// </summary>
        public string m_strMorningEndTime = string.Empty;

        /// <summary>
        /// 中午上班时间
        /// </summary>
        public string m_strNoonStartTime = string.Empty;

        /// <summary>
        /// 中午下班时间
        /// </summary>
        public string m_strNoonEndTime = string.Empty;

        /// <summary>
        /// 下午上班时间
        /// </summary>
        public string m_strAfternoonStartTime = string.Empty;

        /// <summary>
        /// 下午下班时间
        /// </summary>
        public string m_strAfternoonEndTime = string.Empty;

        /// <summary>
        /// 晚上上班时间
        /// </summary>
        public string m_strEveningStartTime = string.Empty;

        /// <summary>
        /// 晚上下班时间
        /// </summary>
        public string m_strEveningEndTime = string.Empty;
    }
}
