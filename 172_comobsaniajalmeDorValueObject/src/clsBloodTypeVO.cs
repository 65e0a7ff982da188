using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 血型种类VO
    /// </summary>
    [Serializable()]
    public class clsBloodTypeVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strCODE_VCHR：血型编码
        /// </summary>
        public string m_strCODE_VCHR;
        /// <summary>
        /// m_strNAME_VCHR：血型名称
        /// </summary>
        public string m_strNAME_VCHR;
        
    }
}
