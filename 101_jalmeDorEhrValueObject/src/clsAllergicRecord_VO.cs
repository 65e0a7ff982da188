/*
 * Holds one allergy entry for a resident as serializable public fields with no logic. The date is
 * kept as a string and is never parsed here.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsAllergicRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;                        //编码
        public string m_strINHABITANTCODE_CHR;             //对应居民编码
        public string m_strALLERGICREMEDY_VCHR;            //过敏药物
        public string m_strALLERGICDATE_DAT;               //过敏日期
        public string m_strREMARK_VCHR;                    //备注
        public int m_intSTATUS_INT;                        //状态标识
    }
}
