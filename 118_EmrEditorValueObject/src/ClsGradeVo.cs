using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// 分级VO
    /// </summary>
    [Serializable()]
    public class clsGradeVO
    {
        /// <summary>
        /// 分级ID
        /// </summary>
        public string m_strGradeId;
        /// <summary>
        /// 此分级对应的病历文档ID
        /// </summary>
        public string m_strCaseID;
        /// <summary>
        /// 级名
        /// </summary>
        public string m_strTitle;
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strDescription;
        /// <summary>
        /// 扣分项
        /// </summary>
        public int m_intDeductible;
        /// <summary>
        /// 总分
        /// </summary>
        public float m_intScore;

        /// <summary>
        /// Returns only the grade title. A null m_strTitle makes this return null.
        /// </summary>
        public override string ToString()
        {
            return m_strTitle;
        }
    }
}
