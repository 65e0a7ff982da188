/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中用于表示病历段落首次新建信息VO对象
 *  
 * 主要用于表示新建病历段落时的新建段落类型
 ****************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Record of a paragraph's first creation within a case. Its status summary gives 2 for
    /// invalid, unlike the 1/10 pair used in clsPageTempl and clsDiagnosisInfoVO, so status values
    /// need mapping before being shared between them. The create and modify dates stay
    /// DateTime.MinValue until set.
    /// </summary>
    [Serializable]
    public class clsParagraphFirstCreateVO
    {
        /// <summary>
        /// RID
        /// </summary>
        public string m_strRID;
        /// <summary>
        /// Registid
        /// </summary>
        public string m_strRegsterID;
        /// <summary>
        /// 段落ID
        /// </summary>
        public string m_strParagraphID;
        /// <summary>
        /// 段落名
        /// </summary>
        public string m_strParagraphName;
        /// <summary>
        /// 段落内容XAML格式部分
        /// </summary>
        public string m_strParagraphXaml;
        /// <summary>
        /// 病历流水ID
        /// </summary>
        public string m_strCaseSeqID;
        /// <summary>
        /// 病历ID
        /// </summary>
        public string m_strCaseID;
        /// <summary>
        /// 病历名称
        /// </summary>
        public string m_strCaseName;
        /// <summary>
        /// 医生ID
        /// </summary>
        public string m_strCreatorID;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime m_dtmCreateDate;
        /// <summary>
        /// 更改医生ID
        /// </summary>
        public string m_strModifyID;
        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime m_dtmModifyDate;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID;
        /// <summary>
        /// 状态1-有效；2-无效；
        /// </summary>
        public int m_intStatus;
    }
}
