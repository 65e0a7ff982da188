/*
 * Holds the content of a m_dtmBuildBedDate to m_dtmWithdrawalBedDate record on top of
 * clsTrackRecordContent. It carries diagnoses, case texts, advice, a build-by entry and the main
 * doctor's ID and name. It is serializable and has no logic.
 */
using System;
using jalmeDor;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsWithdrawalBedContent : clsTrackRecordContent
    {
        /// <summary>
        /// Plain text with no XML or _Right companion.
        /// </summary>
        public string m_strBLno = string.Empty;
        public DateTime m_dtmBuildBedDate = DateTime.MinValue;
        /// <summary>
        /// Nothing here checks that the withdrawal date follows the build date, and both stay
        /// DateTime.MinValue until set.
        /// </summary>
        public DateTime m_dtmWithdrawalBedDate = DateTime.MinValue;
        /// <summary>
        /// Each text item is a triple of a _Right field, the plain field and an XML field. The
        /// class keeps no link between the three, so a writer sets them together.
        /// </summary>
        public string m_strBuildBedDiagnose_Right = string.Empty;
        public string m_strBuildBedDiagnose = string.Empty;
        public string m_strBuildBedDiagnoseXML = string.Empty;
        public string m_strWithdrawalBedDiagnose_Right = string.Empty;
        public string m_strWithdrawalBedDiagnose = string.Empty;
        public string m_strWithdrawalBedDiagnoseXML = string.Empty;
        public string m_strBuildBedCase_Right = string.Empty;
        public string m_strBuildBedCase = string.Empty;
        public string m_strBuildBedCaseXML = string.Empty;
        public string m_strBuildBedBy_Right = string.Empty;
        public string m_strBuildBedBy = string.Empty;
        public string m_strBuildBedByXML = string.Empty;
        public string m_strWithdrawalBedCase_Right = string.Empty;
        public string m_strWithdrawalBedCase = string.Empty;
        public string m_strWithdrawalBedCaseXML = string.Empty;
        public string m_strWithdrawalBedAdvice_Right = string.Empty;
        public string m_strWithdrawalBedAdvice = string.Empty;
        public string m_strWithdrawalBedAdviceXML = string.Empty;
        /// <summary>
        /// The doctor ID and name are separate strings, and nothing here looks one up from the
        /// other.
        /// </summary>
        public string m_strMainDoctorID = string.Empty;
        public string m_strMainDoctorName = string.Empty;
    }
}
