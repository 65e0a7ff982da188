using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 血液入出库与申请单联合VO
    /// </summary>
    [Serializable()]
    public  class clsBloodUnitedVO:clsJALMEDOR_BaseVO 
    {
        /// <summary>
        /// 血库存信息
        /// </summary>
        public clsBloodStockVO m_objBloodInfo;
        /// <summary>
        /// 血液出库信息
        /// </summary>
        public clsBloodOutBaseVO m_objBloodOutInfo;
        /// <summary>
        /// 血液申请单信息
        /// </summary>
        public clsBloodApplyVO m_objBloodApplyInfo;
    }
}
