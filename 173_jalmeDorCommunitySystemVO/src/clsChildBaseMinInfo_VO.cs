/*
 * Carries a shorter child record than clsChildBaseInfo_VO, reusing its field names for the shared
 * subset and adding inoculation fields, as a serializable object with no behaviour.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable()]
    public class clsChildBaseMinInfo_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public string m_strChildInnercode_vchr;
        public string m_strChildCode_vchr;
        public string m_strChildName_vchr;
        public string m_strChildSex_vchr;
        public string m_strImmunityCard_vchr;
        public string m_strBirthDay_dat;
        public string m_strCommunicateAddress_vchr;
        public string m_strHomePhone_vchr;
        public string m_strFatherName_vchr;
        public string m_strMotherName_vchr;
        public string m_strMotherHB_vchr;
        public string m_strIsVolunteer_chr;
        public string m_strAreaCoverage_vchr;
        public string m_strAreaCoverageName;
        public string m_strNativeAttribute_chr;
        public string m_strNativeAttributeName;
        public string m_strcaseIn_chr;
        public string m_strCaseInName;
        /// <summary>
        /// These four inoculation fields repeat the names and string types used in
        /// clsChildWithHISInfo_VO, so values can be moved between the two by plain assignment.
        /// </summary>
        public string m_strOculateBacterin_vchr;
        public string m_strOculateDate_vchr;
        public string m_strEnroltime_vchr;
        public string m_strOculateadd_vchr;
        public string m_strInhabitant_vchr;
        public int m_intIsRelevancy_int;
        /// <summary>
        /// Both int fields default to 0 when not assigned, so an unset value reads the same as a
        /// stored 0.
        /// </summary>
        public int m_intStatus_int;

        #endregion
    }
}
