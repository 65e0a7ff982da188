/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中临床路径设置信息的vo对象
 ******************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// A per-paragraph setting in a clinical path. m_intSetupType holds a single code from 0 to 4,
    /// so each row sets one behaviour. Status is 1 for valid and 10 for invalid.
    /// </summary>
    [Serializable]
    public class clsTBSetupInfoVO
    {
        /// <summary>
        /// Rid主键
        /// </summary>
        public string m_strRID;
        /// <summary>
        /// 病历id
        /// </summary>
        public string m_strCaseID;
        /// <summary>
        /// 段落ID
        /// </summary>
        public string m_strParagraphID;
        /// <summary>
        /// 段落名称
        /// </summary>
        public string m_strParagraphName;
        /// <summary>
        /// 1-可操作；0-不可操作；2-显示；3-不显示；4-必填；
        /// </summary>
        public int m_intSetupType;
        /// <summary>
        /// 医院Id
        /// </summary>
        public string m_strHjalririaID;
        /// <summary>
        /// 状态：1-有效；10-无效
        /// </summary>
        public int m_intStatus;
    }
}
