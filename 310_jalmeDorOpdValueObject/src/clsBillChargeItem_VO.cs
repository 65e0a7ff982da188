using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 费用项目描述
    /// </summary>
    [Serializable]
    public class clsBillChargeItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>是否停用</summary>
        public int m_intIfStop;
        /// <summary>计费项目ID</summary>
        public string m_strItemID = string.Empty;
        /// <summary>计费项目编码</summary>
        public string m_strItemCode = string.Empty;
        /// <summary>计费项目名称</summary>
        public string m_strItemName = string.Empty;
        /// <summary>执行科室ID</summary>
        public string m_strExecDeptID = string.Empty;
        /// <summary>计费项目单位</summary>
        public string m_strItemUnit = string.Empty;
        /// <summary>计费项目价格</summary>
        public string m_strItemPrice = string.Empty;
        /// <summary>执行科室名称</summary>
        public string m_strExecDeptName = string.Empty;
        /// <summary>计价方式</summary>
        public string m_strItemCalctype = string.Empty;
        /// <summary>简码</summary>
        public string m_strPyCode = string.Empty;
        /// <summary>五笔码</summary>
        public string m_strWbCode = string.Empty;
        /// <summary>用户自定义码</summary>
        public string m_strUserCode = string.Empty;
        /// <summary>计费类别</summary>
        public string m_strBillTypeID = string.Empty;
    }
}
