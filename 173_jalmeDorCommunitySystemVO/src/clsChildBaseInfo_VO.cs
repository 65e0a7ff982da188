/*
 * Holds one child's full profile as a serializable set of public fields, with no logic of its own,
 * so whatever fills it decides every value and format. Most values, dates included, are strings,
 * and several codes sit next to a matching display name field. Many field names match those in
 * clsChildBaseMinInfo_VO, so values can be copied between the two by plain assignment.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable()]
    public class clsChildBaseInfo_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public string m_strChildInnercode_vchr;
        public string m_strChildCode_vchr;
        public string m_strChildName_vchr;
        public string m_strChildSex_vchr;
        public string m_strImmunityCard_vchr;
        public string m_strImmunityCardAttribute_chr;
        /// <summary>
        /// Dates in this class are plain strings, so sorting or date arithmetic needs parsing by
        /// the caller, and values written in different layouts will not compare as dates.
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
        /// Despite the _int suffix this amount is a double.
        /// </summary>
        public double m_dblVolunteerMoney_int;
        /// <summary>
        /// This code field and the Name field after it are set independently; nothing here keeps
        /// the name matching the code, and the same holds for the other code and Name pairs below.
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
        /// Both int fields read 0 when never assigned, the same as a stored 0.
        /// </summary>
        public int m_intStatus_int;
        public int m_intIsRelevancy_int;

        #endregion
    }
}
