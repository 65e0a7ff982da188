/*
 * Holds one past-illness entry for a resident as serializable public fields. They run from onset
 * through disease type, name and ICD-10 code to the cure date and outcome.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsMemberMedical_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;                        //编码
        public string m_strInhabitantCode_chr;             //对应的居民编码
        /// <summary>
        /// The resident's name is carried beside the code, and nothing here keeps it in step with
        /// that code.
        /// </summary>
        public string m_strInhabitantName;                 //居民姓名
        public string m_strHappenDate_dat;                 //发生时间
        public string m_strDiseaseType_vchr;               //疾病种类
        public string m_strDiseaseName_vchr;               //疾病名称
        public string m_strDiseaseICD_vchr;                //疾病ICD10编码
        public string m_strHealDate_dat;                   //治愈时间
        public string m_strHealEffect_vchr;                //治疗效果
        public string m_strRemark_vchr;                    //备注
        public int m_intStatus_int;                        //状态标识
    }
}
