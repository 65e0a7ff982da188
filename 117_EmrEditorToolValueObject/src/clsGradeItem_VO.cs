/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器用于表示科室评分项目VO对象
 ****************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 科室评分标准项目.
    /// </summary>
    [Serializable]
    public class clsGradeItem_VO
    {
        /// <summary>
        /// 此评分项目ID
        /// </summary>
        public string m_strItemId;
        /// <summary>
        /// 相关评分标准ID
        /// </summary>
        public string m_strGradeId;
        /// <summary>
        /// 项目类型：0、1-扣除固定分数；2-按等级扣分
        /// </summary>
        public int m_intItemType;
        /// <summary>
        /// 类型为0和1的时的扣分
        /// </summary>
        public float m_floatDeductsScore;
        /// <summary>
        /// 类型为2时的扣分
        /// </summary>
        public int m_intDeductGrade; // 类型为2时的扣分
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strItemDesc = string.Empty;
        /// <summary>
        /// 覆盖父类ToSting()方法
        /// </summary>
        /// <returns>评分项目的名称</returns>
        public override string ToString()
        {
            // Starts from the item description, which defaults to string.Empty; the suffix chosen
            // below is appended to it.
            string strName = m_strItemDesc;
            if (m_intItemType == 0 || m_intItemType == 1)
            {
                // Types 0 and 1 append the fixed deduction in parentheses. For example, a
                // description of "Missing signature" with m_floatDeductsScore 2 gives "Missing
                // signature(2分)".
                strName += string.Format("({0}分)", m_floatDeductsScore);
            }
            else if (m_intItemType == 2)
            {
                // Type 2 appends a grade label: grade 1 gives "(乙级)" and grade 2 gives "(丙级)". Any
                // other grade adds nothing.
                switch (m_intDeductGrade)
                {
                    case 1:
                        strName += "(乙级)";
                        break;
                    case 2:
                        strName += "(丙级)";
                        break;
                }
            }
            // Item types other than 0, 1 or 2 return the description unchanged.
            return strName;
        }
    }
}
