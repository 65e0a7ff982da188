using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 表结构STDHHISIO.BA3;
    /// </summary>
    [Serializable]
    public class clsEMR_SynchronousCase_BA3
    {

        /// <summary>
        /// 病案号
        /// </summary>
        public string m_strPRN = string.Empty;

        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strNAME = string.Empty;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strTIMES = string.Empty;

        /// <summary>
        /// 诊断序号
        /// </summary>
        public string m_strZDXH = string.Empty;

        /// <summary>
        /// ICD编码（疾病与有关健康问题的国际统计分类）
        /// </summary>
        public string m_strICDM = string.Empty;

        /// <summary>
        /// 治疗结果
        /// </summary>
        public string m_strZLJG = string.Empty;

        /// <summary>
        /// ICD10编码；根据ICDM码的对照文件而来。 
        /// </summary>
        public string m_strICDM10 = string.Empty;

        /// <summary>
        /// No description is given. clsEMR_SynchronousCaseValue also has a string m_strID, but the
        /// shared name alone does not show they refer to the same row.
        /// </summary>
        public string m_strID = string.Empty;

    }
}
