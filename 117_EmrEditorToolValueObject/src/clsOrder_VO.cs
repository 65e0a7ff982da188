/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病嘱关系对象
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Links a registration to one order and its type. All four fields start null.
    /// </summary>
    [Serializable]
    public class clsOrder_VO
    {
        /// <summary>
        /// 入院登记ID
        /// </summary>
        public string m_strRegsterID;
        /// <summary>
        /// 病嘱类型ID
        /// </summary>
        public string m_strOrderTypeID;
        /// <summary>
        /// 病嘱类型名称
        /// </summary>
        public string m_strOrderTypeName;
        /// <summary>
        /// 病嘱ID
        /// </summary>
        public string m_strOrderID;
    }
}
