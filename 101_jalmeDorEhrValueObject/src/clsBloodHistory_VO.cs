/*
 * Carries one transfusion history entry for a resident as serializable public fields. Nothing here
 * checks any value, so the date string and the status code are stored exactly as set.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsBloodHistory_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID_INT;                       //编号
        public string m_strINHABITANTCODE_VCHR;                  //对应的居民编码
        public string m_strBLOODREASON_VCHR;                   //输血原因
        public string m_strBLOODDATE_DAT;                   //发生时间
        public string m_strREMARK_VCHR;                   //备注
        public int m_intSTATUS_INT;                   //状态标识
    }
}
