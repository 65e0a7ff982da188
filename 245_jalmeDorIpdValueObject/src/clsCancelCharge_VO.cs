using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 可退费用明细实体 (退费界面的一行)
    /// </summary>
    [Serializable]
    public class clsCancelCharge_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 费用明细ID
        /// </summary>
        public string m_strPChargeID = "";
        /// <summary>
        /// 项目编码
        /// </summary>
        public string m_strItemCode = "";
        /// <summary>
        /// 收费项目名称
        /// </summary>
        public string m_strChargeItemName = "";
        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_dclUnitPrice;
        /// <summary>
        /// 数量
        /// </summary>
        public decimal m_dclAmount;
        /// <summary>
        /// 已冲退的数量 (负数之和)
        /// </summary>
        public decimal m_dclPatchAmount;
    }
}
