/*
 * Holds search conditions for charge records: a date-time range, the charging employee, a charge
 * item, a type, a settlement type and a unit.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// The date bounds are text, not DateTime. m_intType and m_intBillTypeid start at -1, and the
    /// strings start empty.
    /// </summary>
    [Serializable]
    public class clsFindDataCondition_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>计费开始日期时间</summary>
        public string m_strDateTimeBegin = string.Empty;
        /// <summary>计费结束日期时间</summary>
        public string m_strDateTimeEnd = string.Empty;
        /// <summary>收费人员ID</summary>
        public string m_strChargeEmpID = string.Empty;
        /// <summary>收费项目ID</summary>
        public string m_strChargeItemID = string.Empty;
        /// <summary>类型 0:药品 1:非药品 -1:全部</summary>
        public int m_intType = -1;
        /// <summary>结算类型ID</summary>
        public int m_intBillTypeid = -1;
        /// <summary>单位</summary>
        public string m_strUnit = string.Empty;
    }
}
