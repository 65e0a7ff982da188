/***********************************************************************
 * 功能描述:
 *      EMR电子病历编辑器用于病历节点数据传送时所用的类
 * *********************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 病历节点类型
    /// </summary>
    [Serializable]
    public class clsCaseNodeVO
    {
        /// <summary>
        /// 节点id
        /// </summary>
        public string m_strCaseNodeID;
        /// <summary>
        /// 节点名称
        /// </summary>
        public string m_strCaseNodeName;
        /// <summary>
        /// 父节点id
        /// </summary>
        public string m_strCaseNodeParentID;
        /// <summary>
        /// 节点类型:0-病历；1-段落
        /// </summary>
        public int m_intNodeType;
    }

}
