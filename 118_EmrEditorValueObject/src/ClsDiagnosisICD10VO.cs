using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// m_intCheckType 0 means an additional group and 1 means the main group. The int default of 0
    /// places a new instance in the additional group.
    /// </summary>
    [Serializable()]
    /// <summary>
    /// 临床诊断ICD10的VO
    /// </summary>
    public class clsDiagnosisICD10VO
    {
        /// <summary>
        /// ICD10代码
        /// </summary>
        public string m_strICD10Code;
        /// <summary>
        /// ICD10名称
        /// </summary>
        public string m_strICD10Name;
        /// <summary>
        /// 临床诊断组ID,GUID
        /// </summary>
        public string m_strGroupID;
        /// <summary>
        /// 判断类型（0附加诊断组 1主要诊断组）
        /// </summary>
        public int m_intCheckType;
    }
}
