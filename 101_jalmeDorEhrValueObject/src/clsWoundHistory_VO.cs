/*
 * Stores one injury history entry for a resident with the injury name, ICD-10 code and date
 * string. The date is not parsed, and the status int is stored as given.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsWoundHistory_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID_INT;                        //编码
        public string m_strINHABITANTCODE_VCHR;            //对应的居民编码
        public string m_strWOUNDNAME_VCHR;                 //外伤名称
        public string m_strICD10_VCHR;                     //疾病编码
        public string m_strWOUNDDATE_DAT;                  //发生时间
        public string m_strREMARK_VCHR;                    //备注
        public int m_intSTATUS_INT;                        //状态标识
    }
}
