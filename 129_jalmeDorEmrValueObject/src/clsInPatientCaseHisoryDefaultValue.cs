/*
 * Holds case-history values as plain strings only, with no base class and no XML or All variants,
 * and every field starts empty. Dates such as m_strInPatientDate and m_strLastModifyDate are
 * strings here, while clsInpatMedRecContent keeps its dates as DateTime. Moving values between the
 * two therefore needs explicit conversion.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsInPatientCaseHisoryDefaultValue
    {

        public string m_strInPatientID = string.Empty;
        /// <summary>
        /// This date is a string, not a DateTime, so an unset value is the empty string. Parsing
        /// it, including that empty case, is left to whoever reads it.
        /// </summary>
        public string m_strInPatientDate = string.Empty;
        public string m_strOpenDate = string.Empty;
        public string m_strLastModifyDate = string.Empty;
        public string m_strLastModifyUserID = string.Empty;
        public string m_strDeActivedDate = string.Empty;
        public string m_strDeActivedOperatorID = string.Empty;
        public string m_strStatus = string.Empty;
        public string m_strMainDescription = string.Empty;
        public string m_strCurrentStatus = string.Empty;
        public string m_strBeforetimeStatus = string.Empty;
        public string m_strOwnHistory = string.Empty;
        public string m_strMarriageHistory = string.Empty;
        public string m_strCatameniaHistory = string.Empty;
        public string m_strFamilyHistory = string.Empty;
        public string m_strSummary = string.Empty;
        public string m_strPrimaryDiagnose = string.Empty;
        public string m_strModifyDiagnose = string.Empty;
        public string m_strAddDiagnose = string.Empty;
        public string m_strFinallyDiagnose = string.Empty;
        public string m_strTemperature = string.Empty;
        public string m_strPulse = string.Empty;
        public string m_strBreath = string.Empty;
        public string m_strSys = string.Empty;
        public string m_strDia = string.Empty;
        public string m_strBloodPressureUnit = string.Empty;
        public string m_strMedical = string.Empty;
        public string m_strProfessionalCheck = string.Empty;
        public string m_strLabCheck = string.Empty;
        public string m_strCreateDate = string.Empty;
        public string m_strRegisterID = string.Empty;
    }
}
