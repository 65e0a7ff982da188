/*
 * Groups string fields under the m_strRegisterID, m_strInPatientID, m_strInPatientDate and
 * m_strOpenDate header used by the sibling record classes. It adds m_strSeqID, which
 * clsInHjalririaMainRecord_Content lacks. Every field starts as null, and counts such as
 * m_strInfectionTimes are strings that need parsing before arithmetic.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsInHjalririaMainRecord_Baby
    {					
        public string      m_strRegisterID;
        public string      m_strInPatientID;
        public string      m_strInPatientDate;		
        public string      m_strOpenDate;
        public string      m_strLastModifyDate;
        public string      m_strLastModifyUserID;
        public string      m_strDeActivedDate;
        public string      m_strDeActivedOperatorID;
        public string      m_strStatus;
        public string      m_strSeqID;
        /// <summary>
        /// m_strMale and m_strFemale are separate strings, so nothing here stops both from being
        /// set at once.
        /// </summary>
        public string      m_strMale       ;
        public string      m_strFemale    ;
        public string      m_strLiveBorn  ;
        public string      m_strDieBorn   ;
        public string      m_strDieNotBorn;
        public string      m_strWeight    ;
        public string      m_strDie       ;
        public string      m_strChangeDepartment;
        public string      m_strOutHjalriria;
        public string      m_strNaturalCondiction;
        public string      m_strSuffocate1;
        public string      m_strSuffocate2;
        public string      m_strInfectionTimes;
        public string      m_strInfectionName;
        public string      m_strICD10;
        public string      m_strSalveTimes;
        public string      m_strSalveSuccessTimes;


    }
}
