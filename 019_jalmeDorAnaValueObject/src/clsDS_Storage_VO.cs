/*
 * Serializable main stock row for one drug in one pharmacy department, with current inpatient and
 * outpatient quantities and the drug's name, spec and units. Numbers default to 0 and strings to
 * empty.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药剂库存主表
    /// </summary>
    [Serializable]    
    public class clsDS_Storage_VO :jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSERIESID_INT = 0;                    //库存目录
        /// <summary>
        /// Quantities are doubles, so fractional amounts are allowed.
        /// </summary>
        public double m_dblIPCURRENTGROSS_NUM = 0;               //住院库存
        public double m_dblOPCURRENTGROSS_NUM = 0;              //门诊库存
        public string m_strDRUGSTOREID_CHR = string.Empty;                 //药剂科室代码
        public string m_strMEDICINEID_CHR = string.Empty;          //药品序列号
        public string m_strMEDICINENAME_VCHR = string.Empty;       //药品名称
        public string m_strMEDSPEC_VCHR = string.Empty;             //药品规格
        public string m_strIPUNIT_CHR = string.Empty; //药品住院单位
        public string m_strOPUNIT_CHR = string.Empty;//药品门诊单位

    }
}
