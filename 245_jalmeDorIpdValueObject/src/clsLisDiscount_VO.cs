using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 对LIS折扣信息实体
    /// </summary>
    [Serializable]
    public class clsLisDiscount_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_dclUnitPrice;
        /// <summary>
        /// 折扣价
        /// </summary>
        public decimal m_dclDisUnitPrice;
        /// <summary>
        /// 计费项目ID
        /// </summary>
        public string m_strItemID = string.Empty;
    }
}
