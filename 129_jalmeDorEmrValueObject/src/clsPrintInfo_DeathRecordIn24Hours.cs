/*
 * Gathers what a printout of a death-within-24-hours record needs: patient identity, ward,
 * admission, discharge and death dates, contact details, and the record body in
 * m_objRecordContent. No field has an initializer, so strings and the record object start null and
 * dates start at DateTime.MinValue.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsPrintInfo_DeathRecordIn24Hours
    {
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOutPatientDate;
        public DateTime m_dtmDeadDate;
        public DateTime m_dtmOpenDate;
        public string m_strOccupation;
        public string m_strNative;
        public string m_strFolk;
        public string m_strIsMarried;
        public string m_strCARDID;
        public string m_strCompany;
        public string m_strCompanyPhone;
        public string m_strAddress;
        public string m_strAddressPhone;
        public string m_strSickTeller;
        public string m_strIDCard;
        public DateTime m_dtmHISInDate;
        public string m_strHISInPatientID;
        public clsEMR_DeathRecordIn24HoursValue m_objRecordContent;
    }
}
