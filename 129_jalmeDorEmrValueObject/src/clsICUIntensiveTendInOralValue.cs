/*
 * Holds one entry's values, patient IDs, dates and modifier ID as strings, all starting empty.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsICUIntensiveTendInOralValue
    {
        public string m_strInOral = string.Empty;
        public string m_strInOralProperty = string.Empty;
        public string m_strInOralQuantity = string.Empty;
        public string m_strInOralType = string.Empty;
        /// <summary>
        /// The dates are strings, so no format is checked, and they cannot be compared as times
        /// without parsing.
        /// </summary>
        public string m_strInPatientDate = string.Empty;
        public string m_strInPatientID = string.Empty;
        public string m_strModifyDate = string.Empty;
        public string m_strModifyUserID = string.Empty;
        public string m_strOpenDate = string.Empty;
    }
}
