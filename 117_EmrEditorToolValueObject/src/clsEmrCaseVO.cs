/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历、段落与block关系对象
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 段落类型。
    /// </summary>
    [Serializable]
    public enum enumParagraphType
    { Normal = 0, Diagnosis = 1, }
    /// <summary>
    /// 用于表示病历、段落与block关系对象
    /// </summary>
    [Serializable]
    public class clsEmrCaseVO
    {
        /// <summary>
        /// 病历编号
        /// </summary>
        public string m_strCaseID { get; set; }
        /// <summary>
        /// 病历名称。
        /// </summary>
        public string m_strCaseName { get; set; }
        /// <summary>
        /// 段落编号
        /// </summary>
        public string m_strParagraphId { get; set; }
        /// <summary>
        /// 段落名称
        /// </summary>
        public string m_strParagraphName { get; set; }
        /// <summary>
        /// block编号
        /// </summary>
        public string m_strBlockId { get; set; }
        /// <summary>
        /// block名称
        /// </summary>
        public string m_strBlockName { get; set; }
        /// <summary>
        /// 段落类型
        /// </summary>
        public enumParagraphType m_enuParagraphType;
        /// <summary>
        /// block类型,"0"-单行文本；“1”-大文本;“2”-复选框;“3”-单选框，"4"-下压列表，"5"-普通病历节点，“6”-知识库节点，“7”-项目值列;“8”-病程节点;“9”-病程表,“10”-ICD诊断;"11"-组合框
        /// </summary>
        public int m_intTextBlockType;
    }
}
