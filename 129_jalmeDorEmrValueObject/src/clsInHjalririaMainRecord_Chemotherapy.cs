/*
 * Holds string fields with the same header as clsInHjalririaMainRecord_Baby, m_strSeqID included,
 * plus two dates, a medicine name, a period and the m_strField_ values. All of them start as null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsInHjalririaMainRecord_Chemotherapy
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
        /// Both dates are unformatted strings, so nothing here orders m_strChemotherapyDate against
        /// m_strChemotherapyDate1.
        /// </summary>
        public string      m_strChemotherapyDate;
        public string      m_strChemotherapyDate1;
        public string      m_strMedicineName;
        public string      m_strPeriod;
        public string      m_strField_CR;
        public string      m_strField_PR;
        public string      m_strField_MR;
        public string      m_strField_S;
        public string      m_strField_P;
        public string      m_strField_NA;
    }
}
