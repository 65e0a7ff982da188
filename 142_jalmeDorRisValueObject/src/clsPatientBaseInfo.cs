/*
 * Serializable set of patient identity, admission, registration, ward and contact fields, all
 * public and without initializers or behaviour.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable()]
    public class clsPatientBaseInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strPatientID;
        public string m_strPatientCardID;//取病人档案中的PATIENTID_VCH
        public string m_strName;

        public string m_strInPatientID;
        /// <summary>
        /// This field and m_dtmBirthDate are non-nullable DateTime values, so unset values read as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime m_dtmInPatientDate;

        public string m_strRegisterID;

        public string m_strDeptID;
        public string m_strDeptName;
        public string m_strAreaID;
        public string m_strAreaName;

        public string m_strSex;
        public DateTime m_dtmBirthDate;
        public string m_strTelephone;
        public string m_strAddress;
    }
}
