using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// <br>[Create Date] = 2011/09/18</br>
    /// <br>[Description] = 病例ICD10编码列表VO对象</br>
    /// </summary>
    [Serializable]
    public class clsICD10_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病例ID
        /// </summary>
        public string strCASEHISID_CHR = string.Empty;
        /// <summary>
        /// ICD编码
        /// </summary>
        public string strICDCODE_VCHR = string.Empty;
        /// <summary>
        /// ICD名称
        /// </summary>
        public string strICDNAME_VCHR = string.Empty;
        /// <summary>
        /// ICD类型
        /// </summary>
        public string strICDTYPE_VCHR = string.Empty;
    }
}
