/*
 * Links an inpatient ID and admission date to one ICD ID; the date starts at DateTime.MinValue.
 */
using System;


namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsInPatient_ICDInf
    {
        public string  m_strInPatientID;
        public DateTime m_dtmInPatientDate = DateTime.MinValue;
        public string  m_strICD_ID; 

    }
}
