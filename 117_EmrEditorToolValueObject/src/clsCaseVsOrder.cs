/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历病嘱对象
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Pairs a case with an order, along with how often each was updated. m_intCaseCount and
    /// m_strOrderCount are both ints that start at 0. m_intRelation is a plain int code.
    /// </summary>
    [Serializable]
    public class clsCaseVsOrder
    {
        /// <summary>
        /// 病历ID
        /// </summary>
        public string m_strCaseId;
        /// <summary>
        /// 病历名称
        /// </summary>
        public string m_strCaseName;
        /// <summary>
        /// 病历是否可以使用
        /// </summary>
        public int m_intIsMultiple;
        /// <summary>
        /// 病历更新次数
        /// </summary>
        public int m_intCaseCount;
        /// <summary>
        /// 病嘱ID
        /// </summary>
        public string m_strOrderId;
        /// <summary>
        /// 病嘱名称
        /// </summary>
        public string m_strOrderName;
        /// <summary>
        /// 病嘱更新次数
        /// </summary>
        public int m_strOrderCount;
        /// <summary>
        /// 病历病嘱关系
        /// </summary>
        public int m_intRelation;
    }
}
