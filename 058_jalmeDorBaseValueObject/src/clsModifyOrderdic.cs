using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 维护医嘱项目作废日和生效日类
    /// </summary>
    [Serializable]
    public class clsModifyOrderdic : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 医嘱项目类型
        /// </summary>
        public int m_intType;

        /// <summary>
        /// 医嘱项目ID
        /// </summary>
        public string m_strChargeItemID;

        /// <summary>
        /// 医嘱项目变更内容
        /// </summary>
        public string m_strModifyContext;

    }
}
