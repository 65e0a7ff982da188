/*
 * Carries up to four numbered entries as flat fields on top of clsBaseCaseHistoryInfo. Each entry
 * is a text, its XML form, a sign string and a DateTime. The first entry's fields have no suffix
 * and the others end in 2, 3 and 4.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// clsAYQBabyAssessmentContent_EspRecord 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsAYQBabyAssessmentContent_EspRecord : clsBaseCaseHistoryInfo
    {
        public string m_strEspRecord = string.Empty;
        public string m_strEspRecordXML = string.Empty;
        public string m_strRecordSign = string.Empty;
        /// <summary>
        /// Unset dates stay at DateTime.MinValue, in this entry and in entries 2 to 4.
        /// </summary>
        public DateTime m_dtmRecordDate = DateTime.MinValue;
        public string m_strEspRecord2 = string.Empty;
        public string m_strEspRecordXML2 = string.Empty;
        public string m_strRecordSign2 = string.Empty;
        public DateTime m_dtmRecordDate2 = DateTime.MinValue;
        public string m_strEspRecord3 = string.Empty;
        public string m_strEspRecordXML3 = string.Empty;
        public string m_strRecordSign3 = string.Empty;
        public DateTime m_dtmRecordDate3 = DateTime.MinValue;
        public string m_strEspRecord4 = string.Empty;
        public string m_strEspRecordXML4 = string.Empty;
        public string m_strRecordSign4 = string.Empty;
        public DateTime m_dtmRecordDate4 = DateTime.MinValue;
    }
}
