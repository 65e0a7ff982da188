using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// 诊疗计划与ICD10字典对照表
    /// </summary>
    [Serializable()]
    public class clsDiagRelationVO
    {
        /// <summary>
        /// GUID
        /// </summary>
        public string m_strRID;
        /// <summary>
        /// 临床诊断ICD10ID
        /// </summary>
        public string m_strDiagnoseID;
        /// <summary>
        /// 临床诊断ICD10名称
        /// </summary>
        public string m_strICDName;
        /// <summary>
        /// 诊疗计划ID
        /// </summary>
        public string m_strCaseId;
        /// <summary>
        /// 诊疗计划名称
        /// </summary>
        public string m_strCaseName;
        /// <summary>
        /// 对应关系：0非对应，1一对多，2多对一，3一对一
        /// </summary>
        public string m_strRelation;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID;
        /// <summary>
        /// 状态：1增加，2删除
        /// </summary>
        public int m_intStatus;
    }
}
