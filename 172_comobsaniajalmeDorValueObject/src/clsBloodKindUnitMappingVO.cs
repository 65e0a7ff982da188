using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 血液品种与血液标准品种对照VO
    /// </summary>
    [Serializable()]
    public class clsBloodKindUnitMappingVO :  clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 血液品种
        /// </summary>
        public clsBloodKindVO m_objBloodKindVO;
        /// <summary>
        /// 血液标准品种对照信息
        /// </summary>
        public clsBloodKindMappingVO m_objMappingVO;
    }
}
