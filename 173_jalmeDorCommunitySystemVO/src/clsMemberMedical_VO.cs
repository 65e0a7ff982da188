/*
 * Holds one personal disease history entry for a resident, with disease type, name and ICD code
 * plus happen and heal dates as strings. The class has no logic, and an unset status stays 0.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 个人疾病史值对象
    /// </summary> 

    [Serializable]
    public class clsMemberMedical_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;
        public string m_strInhabitantCode_chr;
        public string m_strInhabitantName;
        public string m_strHappenDate_dat;
        public string m_strDiseaseType_vchr;
        public string m_strDiseaseName_vchr;
        public string m_strDiseaseICD_vchr;
        public string m_strHealDate_dat;
        public string m_strHealEffect_vchr;
        public string m_strRemark_vchr;
        public int m_intStatus_int;
        public string m_strDIAGNOSEHJALRIRIA_VCHR;
    }
}
