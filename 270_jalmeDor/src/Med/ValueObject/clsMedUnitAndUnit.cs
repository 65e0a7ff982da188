using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 药品单位和单位（药品的大单位与小单位的换算）
    /// </summary>
    [Serializable]
    public class clsMedUnitAndUnit : clsJALMEDOR_BaseVO
    {
        #region Variables
        /// <summary>
        /// 大单位
        /// </summary>
        public clsUnit_VO m_objBigUnit;
        /// <summary>
        /// 小单位
        /// </summary>
        public clsUnit_VO m_objSmallUnit;
        /// <summary>
        /// 使用标志。用BIGUNIT-大单位;SMALLUNIT-小单位;REQUESTUNIT-申领单位
        /// </summary>
        public string m_strUsedFlag;
        /// <summary>
        /// 药品
        /// </summary>
        public clsMedicine_VO m_objMedicine;
        /// <summary>
        /// 小单位数量 (1) (相对于大单位)
        /// </summary>
        public float m_fltBigUnitQty = 1;
        /// <summary>
        /// 大单位数量(N) (相对于小单位)
        /// </summary>
        public float m_fltSmallUnit = 1;
        /// <summary>
        /// 级别
        /// </summary>
        public int m_intLevel = 1;
        #endregion
    }
}
