using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// The note on m_intType gives only the values 1, 2 and 3.
    /// </summary>
    [Serializable]
    public class clsDataStandardsVO
    {
        /// <summary>
        /// 数据标准编码
        /// </summary>
        public string m_strCode;
        /// <summary>
        /// 数据标准名称
        /// </summary>
        public string m_strName;
        /// <summary>
        /// 数据标准类型
        /// </summary>
        public int m_intType;//1国分2医分3厂分
    }
}
