/***********************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中用于表示诊断的规则分组对象
 * *********************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// A rule group tied to one ICD-10 code. Its items sit in m_objCheckItemArr, which starts null
    /// rather than empty.
    /// </summary>
    [Serializable]
    public class clsDiagnosisGroupVO
    {
        /// <summary>
        /// 此规则下对应的ICD10编码
        /// </summary>
        public string m_strICD10Code;
        /// <summary>
        /// 此规则下对应的ICD10名称
        /// </summary>
        public string m_strICD10Name;
        /// <summary>
        /// 诊断项目数组
        /// </summary>
        public clsDiagnosisCheckItemVO[] m_objCheckItemArr;
        /// <summary>
        /// 疾病类型
        /// </summary>
        public int m_intCheckType;
    }
}
