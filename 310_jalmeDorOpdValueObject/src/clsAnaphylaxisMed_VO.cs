using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// <br>[Create Date] = 2011/10/29</br>
    /// <br>[Description] = 病例过敏药物VO对象</br>
    /// </summary>
    [Serializable]
    public class clsAnaphylaxisMed_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病例ID 
        /// </summary>
        public string CaseHisID = string.Empty;
        /// <summary>
        /// 药品代码
        /// </summary>
        public string MedCode = string.Empty;
        /// <summary>
        /// 药品名称
        /// </summary>
        public string MedName = string.Empty;
        /// <summary>
        /// 药品首拼
        /// </summary>
        public string MedPyCode = string.Empty;
    }
}
