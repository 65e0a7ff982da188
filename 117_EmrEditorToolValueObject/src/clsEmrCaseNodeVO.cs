/***********************************************************************
 * 功能描述:
 *      EMR电子病历编辑器用于病历节点设置对应sql表数据传送时所用的类
 * *********************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 设置病历节点类
    /// </summary>
    [Serializable]
    public class clsEmrCaseNodeVO
    {
        /// <summary>
        /// 节点ID
        /// </summary>
        public string m_emr_nodeid_int { get; set; }
        /// <summary>
        /// 父节点ID
        /// </summary>
        public string m_emr_f_nodeid_int { get; set; }
        /// <summary>
        /// 标识名称
        /// </summary>
        public string m_emr_nodename_var { get; set; }
        /// <summary>
        /// 定义节点对应的相关SQL语句生成的表名
        /// </summary>
        public string m_emr_nodetable_var { get; set; }
        /// <summary>
        /// 定义节点对应的叶子节点关键字表字段
        /// </summary>
        public string m_emr_nodecolumn_var { get; set; }
        /// <summary>
        /// 节点路径（sql语句）
        /// </summary>
        public string m_emr_nodesreachsql_var { get; set; }
        /// <summary>
        /// 节点类型0病历节点、1sql节点
        /// </summary>
        public string m_emr_nodetype_var { get; set; }
        /// <summary>
        /// sql节点 子节点对应的上级节点的表名
        /// </summary>
        public string m_emr_node_childrentable_var { get; set; }
        /// <summary>
        /// sql节点 子节点对应的上级节点的表字段
        /// </summary>
        public string m_emr_node_children_key_var { get; set; }
    }

}
