/*
 * Serializable record linking a case-history ID to one ICD code and its name. All three strings
 * default to empty.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// ICD10实体
    /// </summary>
    [Serializable]
    public class clsICD10_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string strCASEHISID_CHR = string.Empty;              //病例ID  
        public string strICDCODE_VCHR = string.Empty;              //疾病代码
        public string strICDNAME_VCHR = string.Empty;              //疾病名
    }
}
