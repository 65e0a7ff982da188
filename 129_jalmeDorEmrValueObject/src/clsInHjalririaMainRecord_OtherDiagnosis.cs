/*
 * Holds one diagnosis row as strings with the usual header and m_strSeqID, but with no
 * m_strRegisterID, unlike clsInHjalririaMainRecord_Diagnosis. All fields start as null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsInHjalririaMainRecord_OtherDiagnosis
    {					
        public string      m_strInPatientID;
        public string      m_strInPatientDate;		
        public string      m_strOpenDate;
        public string      m_strLastModifyDate;
        public string      m_strLastModifyUserID;
        public string      m_strDeActivedDate;
        public string      m_strDeActivedOperatorID;
        public string      m_strStatus;
        public string      m_strSeqID;
        public string      m_strDiagnosisDesc;
        public string      m_strConditionSeq;
        public string      m_strAdmissionCondition;
        public string      m_strICD10;
    }
}
