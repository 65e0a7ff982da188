/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器用于表示科室评分标准VO对象
 ****************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 评分标准对象.
    /// </summary>
    [Serializable]
    public class clsGrade_VO
    {
        /// <summary>
        /// 评分标准ID.
        /// </summary>
        public string m_strGradeId;
        /// <summary>
        /// 相关病历ID
        /// </summary>
        public string m_strCaseID;
        /// <summary>
        /// 标准名称.
        /// </summary>
        public string m_strTitle;
        /// <summary>
        /// 评分标准描述.
        /// </summary>
        public string m_strDescription;
        /// <summary>
        /// 合格时不可以扣除几分.
        /// </summary>
        public int m_intDeductible;
        /// <summary>
        /// 病历总分.
        /// </summary>
        public float m_intScore ;
        /// <summary>
        /// 重写父类的ToString()方法
        /// </summary>
        /// <returns>标准名称</returns>
        public override string ToString()
        {
            // Returns the title unchanged, so a control that lists these objects without a display
            // member shows the standard's name. A null title gives null, not an empty string.
            return m_strTitle;
        }
    }
}
