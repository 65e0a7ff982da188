/*
 * Gathers a resident's personal details and both parents' details into one serializable value
 * object for the resident's personal page. Every field is a string, birthdays included, so no date
 * parsing or validation happens here and an unset value is null.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsInhabitantBaseInfo_VO:居民基本信息值对象(用于居民个人主页显示)
    /// </summary> 
    [Serializable]
    public class clsInhabitantBaseInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strInhabitantID;
        public string m_strInhabitantName;
        public string m_strFamilyCode;
        public string m_strFatherName;
        public string m_strMotherName;
        public string m_strWorkPlace;
        public string m_strCareer;
        public string m_strSex;
        public string m_strBirthday;
        public string m_strPhoneNum;
        public string m_strMobilePhone;
        public string m_strFamilyAddress;
        public string m_strCulture;
        public string m_strMarriage;
        public string m_strLinkAddress;

        /// <summary>
        /// From here on, the fields add identity card, parent codes, the parents' work and birth
        /// data, nation and patient card number to the basic set above.
        /// </summary>
        public string m_strIDcard_vchr;
        public string m_strFatherCode_vchr;
        public string m_strFatherOccupation;
        public string m_strFatherEmployer;
        public string m_strFatherOfficephone;
        public string m_strFatherbirth;
        public string m_strMotherCode_vchr;
        public string m_strMotheroccupation;
        public string m_strMotheremployer;
        public string m_strMotherofficephone;
        public string m_strMotherbirth;
        public string m_strNation;
        public string m_strPatientCardID;//患者编号
    }
}
