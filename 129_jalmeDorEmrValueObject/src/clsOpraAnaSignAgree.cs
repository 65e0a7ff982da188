/*
 * Holds one agreement record as serializable public fields, with no behaviour and no base type. It
 * contains patient keys, audit times, free-text items, and four signature blocks (relation, lead,
 * doctor and director), each with its own date. Strings start empty and every date starts at
 * DateTime.MinValue.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsOpraAnaSignAgree
    {
        public string m_strRegisterID = string.Empty;
        public string m_strInpatientID = string.Empty;
        public DateTime m_dtInpatientDate = DateTime.MinValue;

        public DateTime m_dtOpenDate = DateTime.MinValue;
        public DateTime m_dtCreateDate = DateTime.MinValue;
        public string m_strCreateUserID = string.Empty;
        public string m_strStatus = string.Empty;

        public DateTime m_dtDeactiveDate = DateTime.MinValue;
        public string m_strDeactivedoperatorID = string.Empty;
        public string m_strStateOfIllness = string.Empty;
        public string m_strAction = string.Empty;
        public string m_strBadFactor = string.Empty;

        public string m_strSyndrome = string.Empty;

        public string m_strRelationSign = string.Empty;
        public DateTime m_dtRelationSignDate = DateTime.MinValue;
        public string m_strLeadsign = string.Empty;
        public DateTime m_dtLeadSignDate = DateTime.MinValue;
        public string m_strDoctorSign = string.Empty;

        public string m_strDoctorName = string.Empty;
        /// <summary>
        /// Despite the m_str prefix, this field is a DateTime that defaults to DateTime.MinValue,
        /// so assign it a DateTime value, not text.
        /// </summary>
        public DateTime m_strDoctorSignDate = DateTime.MinValue;
        public string m_strDirectorSign = string.Empty;

        public string m_strDirectorName = string.Empty;

        public DateTime m_dtDirectorSignDate = DateTime.MinValue;

        public string m_strModifyUserID = string.Empty;
        public DateTime m_dtModifyDate = DateTime.MinValue;

        public DateTime LastPrintDate = DateTime.MinValue;

    }
}
