/*
 * Serializable bed application holding the patient's details as nine string auto-properties,
 * including birth, sex and identity fields; every value, even the birth date, is kept as text.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsBedApplyInfo_VO : clsJALMEDOR_BaseVO
    {
        public string m_strApplyId { get; set; }

        public string m_strBirth { get; set; }

        public string m_strDeptId { get; set; }

        public string m_strDoctorId { get; set; }

        public string m_strIdCard { get; set; }

        public string m_strName { get; set; }

        public string m_strPatientCardNo { get; set; }

        public string m_strSex { get; set; }

        public string m_strTel { get; set; }
    }
}
