/*
 * Holds a child's full base record as plain public fields: codes and name, sex, immunity card,
 * birth date, addresses and phones, parent details, volunteer period and amount, area, native,
 * residence and case-in codes, taboo, services and upload markers. The class is serializable and
 * has no logic, so callers fill and read the fields directly; unset strings stay null and unset
 * numbers stay 0.
 */
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{

    /// <summary>
    /// 儿童基本信息
    /// </summary>
    [System.Serializable]
    public class clsChildBaseInfo_VO : clsJALMEDOR_BaseVO
    {
        #region Public Members
        public string m_strChildInnercode_vchr;
        public string m_strChildCode_vchr;
        public string m_strChildName_vchr;
        public string m_strChildSex_vchr;
        public string m_strImmunityCard_vchr;
        public string m_strImmunityCardAttribute_chr;
        /// <summary>
        /// Dates such as this one are kept as strings, so their format and any parsing are left to
        /// the code that fills and reads the object.
        /// </summary>
        public string m_strBirthDay_dat;
        public string m_strCensusAddress_vchr;
        public string m_strHomeAddress_vchr;
        public string m_strCommunicateAddress_vchr;
        public string m_strHomePhone_vchr;
        public string m_strPostAddress_vchr;
        public string m_strFatherName_vchr;
        public string m_strFatherWorkPlace_vchr;
        public string m_strFatherPhone_vchr;
        public string m_strMotherName_vchr;
        public string m_strMotherWorkPlace_vchr;
        public string m_strMotherPhone_vchr;
        public string m_strMotherHB_vchr;
        public string m_strIsVolunteer_chr;
        public string m_strStartVolunteerDate_dat;
        public string m_strEndVolunteerDate_dat;
        /// <summary>
        /// This is a double despite the _int suffix, so a fractional amount such as 12.5 is kept as
        /// is.
        /// </summary>
        public double m_dblVolunteerMoney_int;
        /// <summary>
        /// A code and its display name are separate fields, and setting one does not update the
        /// other; the same holds for the other Name fields below.
        /// </summary>
        public string m_strAreaCoverage_vchr;
        public string m_strAreaCoverageName;
        public string m_strNativeAttribute_chr;
        public string m_strNativeAttributeName;
        public string m_strNativeChange_chr;
        public string m_strResidenceAttribute_chr;
        public string m_strResidenceAttributeName;
        public string m_strHaveTaboo_chr;
        public string m_strcaseIn_chr;
        public string m_strCaseInName;        
        public string m_strCaseInRemark_vchr;
        public string m_strCaseInDate_dat;
        public string m_strCaseInChange_chr;
        public string m_strCreateDate_dat;
        public string m_strIssueDate_dat;
        public string m_strRemark_vchr;
        public string m_strInoculaTetag_vchr;
        public string m_strOriginalPlace_vchr;
        public string m_strOriginalPlaceName;
        public string m_strCurrentPlace_vchr;
        public string m_strCurrentPlaceName;
        public string m_strDateStatus_chr;
        public string m_strModifyDate_dat;
        public string m_strUploadDate_dat;
        public string m_strIsEcdemicInoculate_chr;
        public string m_strIsUpload_chr;
        public string m_strBespeakPrint_dat;
        public string m_strFullServices_chr;
        public string m_strFullServicesContent_vchr;
        public string m_strTaboo_vchr;
        public string m_strCreatePlace_vchr;
        public string m_strCreater_vchr;
        public string m_strInhabitant_vchr;
        /// <summary>
        /// Both ints default to 0 when a caller never sets them.
        /// </summary>
        public int m_intStatus_int;
        public int m_intIsRelevancy_int;
        #endregion
    }


}
