/*
 * Records one family disease history entry for a resident, pairing the relative's relation with a
 * disease name and its ICD-10 code, as serializable public fields without checks.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsFamilyMedical_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID_INT;                     //编码
        public string m_strINHABITANTCODE_CHR;          //对应的居民编码
        public string m_strRELATION_VCHR;               //关系
        public string m_strDISEASENAME_VCHR;            //疾病名称
        public string m_strDISEASEICD_VCHR;           //ICD10编码
        public string m_strREMARK_VCHR;             //备注
        public int m_intSTATUS_INT;             //状态
    }
}
