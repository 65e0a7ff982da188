/*
 * Stores one surgery history entry for a resident: name, ICD-10 code, date string, remark and
 * status. These are serializable public fields with no checks on any value.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsOperationHistory_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID_INT;                        //编号
        public string m_strINHABITANTCODE_VCHR;            //对应的居民编码
        public string m_strOPERATIONNAME_VCHR;             //手术名称
        public string m_strICD10_VCHR;                     //疾病编码
        public string m_strOPERATIONDATE_DAT;              //时间
        public string m_strREMARK_VCHR;                    //备注
        public int m_intSTATUS_INT;                        //状态标识
    }
}
