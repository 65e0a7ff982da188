using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// The last five fields report problems found for an imported file row, numbered by
    /// m_strRowNum: an empty ID or name, a duplicate in the file, an ICD10 code missing from the
    /// standard dictionary, or a hjalriria diagnosis that already exists.
    /// </summary>
    [Serializable()]
    /// <summary>
    /// 医院诊断库与ICD10标准字典对照的VO
    /// </summary>
    public class clsHjalririaDiagnosisToICD10VO
    {
        /// <summary>
        /// GUID
        /// </summary>
        public string m_strRID;
        /// <summary>
        /// 医院诊断ID
        /// </summary>
        public string m_strHjalririaDiagnoseId;
        /// <summary>
        /// 医院诊断名称
        /// </summary>
        public string m_strHjalririaDiagnoseName;
        /// <summary>
        /// ICD10标准诊断ID
        /// </summary>
        public string m_strICD10Id;
        /// <summary>
        /// ICD10标准诊断名称
        /// </summary>
        public string m_strICD10Name;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptId;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 行号
        /// </summary>
        public string m_strRowNum;
        /// <summary>
        /// 文件中医院诊断ID为空
        /// </summary>
        public string m_strNullDiagId;
        /// <summary>
        /// 文件中医院诊断名称为空
        /// </summary>
        public string m_strNullDiagName;
        /// <summary>
        /// 文件中医院诊断重复
        /// </summary>
        public string m_strRepeatDiagId;

        /// <summary>
        /// IC10在标准字典不存在
        /// </summary>
        public string m_strNotExistICD10;

        /// <summary>
        /// 已经存在的医院诊断
        /// </summary>
        public string m_strExistDiagId;
    }
}
