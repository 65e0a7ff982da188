/***********************************************************************
 * 功能描述:
 *      EMR电子病历编辑器 根据诊断类别得到描述与诊断数量
 * *********************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Serializable tally of diagnoses for one diagnosis category, made up of a category value, a
    /// display name and a count.
    /// </summary>
    [Serializable]
    public class clsDiagnosisTypeVo
    {
        /// <summary>
        /// Copies the three arguments into the matching properties. No argument is checked, so a
        /// null name or a negative count is stored as given.
        /// </summary>
        public clsDiagnosisTypeVo(string p_strDiagnosisTypeName, int p_intDiagnosisTypeValue, int p_intDiagnosisTypeCount)
        {
            m_strDiagnosisTypeName = p_strDiagnosisTypeName;
            m_intDiagnosisTypeValue = p_intDiagnosisTypeValue;
            m_intDiagnosisTypeCount = p_intDiagnosisTypeCount;
        }

        /// <summary>
        /// Lets instances be built without arguments, for example with an object initialiser; all
        /// members then start at null or 0.
        /// </summary>
        public clsDiagnosisTypeVo()
        {
        }

        /// <summary>
        /// 诊断类别值
        /// </summary>
        public int m_intDiagnosisTypeValue { get; set; }

        /// <summary>
        /// 诊断类别描述
        /// </summary>
        public string m_strDiagnosisTypeName { get; set; }

        /// <summary>
        /// 诊断数量
        /// </summary>
        public int m_intDiagnosisTypeCount { get; set; }
    }
}
