/*
 * Holds a shorter child record with the identifying, contact, parent, area and case-in fields of
 * the full record. It adds the bacterin, date, enrol time and address of an inoculation. It is
 * serializable and has no logic, and the inoculation fields are strings, so dates and codes arrive
 * as text.
 */
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{

    /// <summary>
    /// 儿童基本信息简表
    /// </summary>
    [System.Serializable]
    public class clsChildBaseMinInfo_VO : clsJALMEDOR_BaseVO
    {
        #region Public Members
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
        /// These four inoculation fields share their names with the ones in the HIS match record.
        /// </summary>
        public string m_strOculateBacterin_vchr;
        public string m_strOculateDate_vchr;
        public string m_strEnroltime_vchr;
        public string m_strOculateadd_vchr;
        public string m_strInhabitant_vchr;
        public int m_intIsRelevancy_int;
        public int m_intStatus_int;
        #endregion
    }
}
