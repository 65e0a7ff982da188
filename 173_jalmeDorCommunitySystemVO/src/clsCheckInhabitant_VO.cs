/*
 * Carries one resident's checkup findings under a scheme: the resident, scheme and type, diagnosis
 * name and ICD code, date, result, doctor's opinion, other tests, treatment, follow-up and the
 * examining doctor, as public fields with no logic.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 体检个体化的估诊查项
    /// </summary>
    [Serializable]
    public class clsCheckInhabitant_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId;                 //体检个体化的估诊查项的序号,;
        public string m_strInhabitantId_vchr;   //居民ID;
        public string m_strInhabitantName;      //居民名称;
        public string m_strCheckSchemeId_chr;   //体检方案ID;
        public string m_strCheckType_chr;       //体检类别ID;
        public string m_strDiseaseName_vchr;    //疾病名称;
        public string m_strDiseaseICD_vchr;     //患病ICD编码;
        /// <summary>
        /// A string, so its format is whatever the caller stores; nothing here parses, validates or
        /// orders it.
        /// </summary>
        public string m_strCheckDat_dat;        //体检日期;
        public string m_strCheckResult_vchr;    //体检结果;
        public string m_strOpinion_vchr;        //医生意见;
        public string m_strOtherCheck_vchr;     //其它辅助检查;
        public string m_strTreatMent_vchr;      //治疗用药情况;
        public string m_strIstrack_chr;         //愈后与跟踪随访;
        public string m_strCheckDocId_chr;      //体检医生必须编码;
        public string m_strCheckDocName;        //体检医生;

    }
}
