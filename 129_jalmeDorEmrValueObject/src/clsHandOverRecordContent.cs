/*
 * Holds one shift handover record as serializable fields on top of clsTrackRecordContent: an int
 * m_intstatus plus six items, each stored as a _Right, plain and XML string triple that starts as
 * string.Empty.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 交接班记录数据结构
    /// </summary>
    [Serializable]
    public class clsHandOverRecordContent : clsTrackRecordContent
    {
        /// <summary>
        /// Has no initializer, so it stays 0 until a caller sets it.
        /// </summary>
        public int m_intstatus;
        public string m_strOriginalDiagnose_Right = string.Empty;
        public string m_strOriginalDiagnose = string.Empty;
        public string m_strOriginalDiagnoseXML = string.Empty;
        public string m_strCurrentDiagnose_Right = string.Empty;
        public string m_strCurrentDiagnose = string.Empty;
        public string m_strCurrentDiagnoseXML = string.Empty;
        public string m_strCaseHistory_Right = string.Empty;
        public string m_strCaseHistory = string.Empty;
        public string m_strCaseHistoryXML = string.Empty;
        public string m_strReferral_Right = string.Empty;
        public string m_strReferral = string.Empty;
        public string m_strReferralXML = string.Empty;
        /// <summary>
        /// Spelled in lowercase, unlike m_strInHjalririaCase in clsDeadRecordContent, so mapping
        /// between the two types by field name needs care.
        /// </summary>
        public string m_strInhjalririacase_Right = string.Empty;
        public string m_strInhjalririacase = string.Empty;
        public string m_strInhjalririacaseXML = string.Empty;
        public string m_strHandNotice_Right = string.Empty;
        public string m_strHandNotice = string.Empty;
        public string m_strHandNoticeXML = string.Empty;
    }
}
