using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// ICD10手术字典
    /// </summary>
    [Serializable]
    public class clsICD10code : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 代码
        /// </summary>
        public string strICDcode; 
        /// <summary>
        /// 名称
        /// </summary>
        public string strICDname;
        /// <summary>
        /// 代码
        /// </summary>
        public string strOPScode;
        /// <summary>
        /// 名称
        /// </summary>
        public string strOPSname;

    }
}
