/*
 * Base record that clsAYQBabyAssessmentContent_EspRecord extends. It holds identifiers, two int
 * flags and the create, modify, first-print and deactivation details as public fields, and these
 * are serialized together with any subclass.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// clsBaseCaseHistoryInfo 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsBaseCaseHistoryInfo
    {
        /// <summary>
        /// Null until a caller assigns it, since nothing here creates the array.
        /// </summary>
        public clsEmrSigns_VO[] objSignerArr;
        public string m_strRegisterID = string.Empty;
        public string m_strInPatientID = string.Empty;
        public DateTime m_dtmInPatientDate = DateTime.MinValue;
        public DateTime m_dtmOpenDate = DateTime.MinValue;
        /// <summary>
        /// Despite the byt prefix, this field and the next are int, and both start at 0.
        /// </summary>
        public int m_bytStatus;
        public int m_bytIfConfirm = 0;
        public DateTime m_dtmCreateDate = DateTime.MinValue;
        public string m_strCreateUserID = string.Empty;
        public DateTime m_dtmModifyDate = DateTime.MinValue;
        public string m_strModifyUserID = string.Empty;
        public DateTime m_dtmFirstPrintDate = DateTime.MinValue;
        public DateTime m_dtmDeActivedDate = DateTime.MinValue;
        public string m_strDeActivedOperatorID = string.Empty;
        public string m_strConfirmReason = string.Empty;
        public string m_strConfirmReasonXML = string.Empty;
    }
}
