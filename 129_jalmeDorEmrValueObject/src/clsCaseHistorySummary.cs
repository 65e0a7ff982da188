/*
 * Adds patient and summary strings to the inherited clsInpatMedRecContent fields. Each string
 * starts as an empty string, not null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Summary description for clsCaseHistorySummary.
    /// </summary>
    [Serializable]
    public class clsCaseHistorySummary : clsInpatMedRecContent
    {
        public string m_strPatientName = string.Empty;
        public string m_strSex = string.Empty;
        public string m_strAge = string.Empty;
        public string m_strBedID = string.Empty;
        public string m_strDepID = string.Empty;
        public string m_strAreaID = string.Empty;
        /// <summary>
        /// This field hides the base field of the same name. Code that sees the object as
        /// clsInpatMedRecContent reads and writes the base copy, not this one.
        /// </summary>
        public string m_strInPatientID = string.Empty;
        public string m_strCaseHistorySummary = string.Empty;
        public string m_strCaseHistorySummaryXml = string.Empty;
    }
}
