using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// 分级详细VO
    /// </summary>
    [Serializable()]
    public class clsGradeItemVO
    {
        /// <summary>
        /// 分级详细ID
        /// </summary>
        public string m_strItemId;
        /// <summary>
        /// 分级ID
        /// </summary>
        public string m_strGradeId;
        /// <summary>
        /// 类型
        /// </summary>
        public int m_intItemType;//0 正常（加分项）1 扣分项 2 等级描述
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strItemDesc = string.Empty;
        /// <summary>
        /// 扣分
        /// </summary>
        public float m_floatDeductsScore;
        ///<summary>
        ///请求等级
        ///</summary>
        public int m_intDeductGrade;//0 未定义 1 乙级 2 丙级

        /// <summary>
        /// Appends a suffix chosen by m_intItemType to the description. Any item type other than 0,
        /// 1 or 2 returns the description unchanged.
        /// </summary>
        public override string ToString()
        {
            string strName = this.m_strItemDesc;

            if (m_intItemType == 0 || m_intItemType == 1)
            {
                // Formats the score with the current culture: description "X" with 2.5 gives
                // "X(2.5分)".
                strName += string.Format("({0}分)", m_floatDeductsScore);
            }
            else if (m_intItemType == 2)
            {
                // Only grades 1 and 2 add a label. Grade 0 (undefined) or any other value adds
                // nothing.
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


            return strName;
        }
    }
}
