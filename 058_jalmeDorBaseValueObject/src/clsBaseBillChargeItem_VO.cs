/*
 * Serializable value object that carries one bill charge item's fields and has no behavior beyond
 * field defaults.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsBaseBillChargeItem_VO : clsJALMEDOR_BaseVO
    {
        public string m_strItemID = string.Empty;
        public string m_strItemCode = string.Empty;
        public string m_strItemName = string.Empty;
        public string m_strExecDeptID = string.Empty;
        public string m_strItemUnit = string.Empty;
        /// <summary>
        /// The price is held as text, so arithmetic needs an explicit conversion first.
        /// </summary>
        public string m_strItemPrice = string.Empty;
        public string m_strExecDeptName = string.Empty;
        public string m_strItemCalctype = string.Empty;
        public string m_strPyCode = string.Empty;
        public string m_strWbCode = string.Empty;
        public string m_strUserCode = string.Empty;
        public string m_strBillTypeID = string.Empty;
        /// <summary>
        /// Not initialized, so it starts at 0, while every string field above starts empty rather
        /// than null.
        /// </summary>
        public int m_intIfStop;
        public clsBaseBillChargeItem_VO(){}
    }
}
