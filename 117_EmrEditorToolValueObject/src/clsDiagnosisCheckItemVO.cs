/***********************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中用于表示表示诊断规则分组中的项目类
 * *********************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// One check inside a diagnosis rule group. m_intComparativemethod takes 0 to 6 as listed.
    /// m_dblItemValueA and m_dblItemValueB are the lower and upper bounds and both default to 0.
    /// m_objValue is typed object, so whatever is stored there must itself be serializable or
    /// serializing the item fails.
    /// </summary>
    [Serializable]
    public class clsDiagnosisCheckItemVO
    {
        /// <summary>
        /// 诊断项目ID
        /// </summary>
        public string m_strItemDetailID;
        /// <summary>
        /// 诊断规则分组ID
        /// </summary>
        public string m_strGroupID;
        /// <summary>
        /// 对应的数据表名
        /// </summary>
        public string m_strTableName;
        /// <summary>
        /// 项目对应的字段名
        /// </summary>
        public string m_strItemFieldName;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strItemName;
        /// <summary> 
        /// 项目ID
        /// </summary>
        public string m_strItemFieldID;
        /// <summary>
        ///  项目值
        /// </summary>
        public string m_strItemValueField;
        /// <summary>
        /// 比较方法：0-不等于；1-大于；2-小于；3-等于；4-大于或等于 5-小于或等于；6-存在
        /// </summary>
        public int m_intComparativemethod;
        /// <summary>
        /// 项目值范围下限
        /// </summary>
        public double m_dblItemValueA;
        /// <summary>
        /// 项目值范围上限
        /// </summary>
        public double m_dblItemValueB;
        /// <summary>
        /// 该条规则是否符合。
        /// </summary>
        public bool m_blnIsInSection;
        /// <summary>
        /// 指标的值。
        /// </summary>
        public object m_objValue;
    }
}
