using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Not derived from clsJALMEDOR_BaseVO. m_strAuditDate is a DateTime, and m_strPositive and
    /// m_strExpert hold the text 是 or 否 rather than a bool.
    /// </summary>
    [Serializable]
    public class clsPACSReport
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string m_strRequestID;
        /// <summary>
        /// 报告内容
        /// </summary>
        public string m_strReport;
        /// <summary>
        /// 诊断小结
        /// </summary>
        public string m_strConclusion;
        /// <summary>
        /// 报告时间
        /// </summary>
        public DateTime m_dtmReportDate;
        /// <summary>
        /// 报告医生姓名
        /// </summary>
        public string m_strOperator;
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime m_strAuditDate;
        /// <summary>
        /// 是否阳性报告   [是/否]
        /// </summary>
        public string m_strPositive;
        /// <summary>
        /// 是否添扩写模板(3四个一检查除外)   [是/否]
        /// </summary>
        public string m_strExpert;
        /// <summary>
        /// 审核医生姓名
        /// </summary>
        public string m_strReporter;

    }
}
