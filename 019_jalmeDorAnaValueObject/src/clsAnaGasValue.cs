/*
 * Holds a typed entry on clsJALMEDOR_BaseVO with an ID, a description, low and high age bounds and
 * a times count. The three ints start at 0.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 输氧流量查询条件(实体类）
    /// </summary>
    [Serializable]

    public class clsAnaGasValue : clsJALMEDOR_BaseVO
    {
        public string m_strTypeID;
        public string m_strTypeDesc;
        public Int32 m_intAge_Low;
        public Int32 m_intAge_High;
        public Int32 m_intTimes;   
    }
}
