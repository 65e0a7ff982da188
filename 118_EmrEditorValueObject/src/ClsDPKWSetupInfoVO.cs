using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// m_intStatus is 1 for add and 2 for delete, so a new instance starts at 0, which is neither.
    /// m_strMessInfo carries the reason a keyword was not saved.
    /// </summary>
    [Serializable()]
    /// <summary>
    /// 临床诊断关键字设置设置的VO
    /// </summary>
    public class clsDPKWSetupInfoVO
    {
        /// <summary>
        /// GUID
        /// </summary>
        public string m_strRID;
        /// <summary>
        /// 临床诊断ICD10_ID
        /// </summary>
        public string m_strDiagnoseID;
        /// <summary>
        /// 病历要素_ID
        /// </summary>
        public string m_strParagraphID;
        /// <summary>
        /// 关键字
        /// </summary>
        public string m_strKeyword;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID;
        /// <summary>
        /// 状态：1增加，2删除
        /// </summary>
        public int m_intStatus;

        /// <summary>
        /// 病历要素名称
        /// </summary>
        public string m_strParagraphName;

        /// <summary>
        /// 诊断名称 
        /// </summary>
        public string m_strICDName;

        /// <summary>
        /// 临床关键字提示信息，如：该关键字已经对应存在其他病历要素或该病人诊断不存在，不保存
        /// </summary>
        public string m_strMessInfo;
    }
}
