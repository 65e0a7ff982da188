using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 计价详细记录描述
    /// </summary>
    [Serializable]
    public class clsBillChargeDetail_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>序列号</summary>
        public string m_strSeqID = string.Empty;
        /// <summary>计费项目ID</summary>
        public string m_strItemID = string.Empty;
        /// <summary>计费项目编码</summary>
        public string m_strItemCode = string.Empty;
        /// <summary>计费项目名称</summary>
        public string m_strItemName = string.Empty;
        /// <summary>执行科室ID</summary>
        public string m_strExecDeptID = string.Empty;
        /// <summary>执行科室编码</summary>
        public string m_strExecDeptCode = string.Empty;
        /// <summary>计费项目单位</summary>
        public string m_strItemUnit = string.Empty;
        /// <summary>数量</summary>
        public decimal m_decTolQty;
        /// <summary>执行科室名称</summary>
        public string m_strExecDeptName = string.Empty;
        /// <summary>计费项目价格</summary>
        public decimal m_decItemPrice;
        /// <summary>价格合计</summary>
        public decimal m_decTolPrice;
    }
}
