/*
 * Carries a resident's basic identity, family, contact and patient-card details. Every field is a
 * string except the archive status int, which starts at 0 while the strings start null.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsChrInBasInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strInhabitantID;
        public string m_strInhabitantName;
        public string m_strFamilyCode;
        public string m_strSex;
        public string m_strBirthday;
        public string m_strPhoneNum;
        public string m_strAddress;
        public string m_strPatientId;
        public string m_strPatientCard;
        public string m_strIDCard;
        public string m_strCulture;
        public string m_strOccupation;
        public int m_intArchivesStatus = 0;

    }
}
