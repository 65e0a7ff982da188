using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 非传染病的传染专病记录
    /// </summary>
    [System.Serializable]
    public class clsNotInfection_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime m_dtmRecordDate;
        /// <summary>
        /// 报告人
        /// </summary>
        public string m_strReportDoctor;
        /// <summary>
        /// 传染病ID
        /// </summary>
        public int m_intInfectionID;
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDiagnoses;
        /// <summary>
        /// 状态2-预报
        /// </summary>
        public int m_intStatus;
    }
}
