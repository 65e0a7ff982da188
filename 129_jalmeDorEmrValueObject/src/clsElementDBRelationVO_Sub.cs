using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 文书元素与数据库的关系
    /// </summary>
    [Serializable]
    public class clsElementDBRelationVO_Sub
    {
        /// <summary>
        /// 元素名称（调用名称）
        /// </summary>
        public string m_strELEMENTNAME = string.Empty;
        /// <summary>
        /// 元素所用的数据列
        /// </summary>
        public string m_strELEMENTCOLUMN = string.Empty;
        /// <summary>
        /// 该元素在的数据列所在表,（可能所在的表和主表的不是一个表）
        /// </summary>
        public string m_strBELONGTABLE = string.Empty;
        /// <summary>
        /// 元素是否必需（0否，1是）
        /// </summary>
        public int m_intESSENTIAL = 0;
        /// <summary>
        /// 主表主键
        /// </summary>
        public long m_lngSEQ_MAIN;
        /// <summary>
        /// 对象的STRING
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The text form is the element name alone. An element that was never named shows as
            // empty, and same-named elements from different tables look alike.
            return m_strELEMENTNAME;
        }
    }
}
