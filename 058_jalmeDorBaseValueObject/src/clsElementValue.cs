using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 元素对象
    /// </summary>
    [Serializable]
    public class clsElementValue
    {
        /// <summary>
        /// 字段构造3
        /// </summary>
        public string m_strCONTROL_ID = string.Empty;

        /// <summary>
        /// 值构造3
        /// </summary>
        public string m_strCONTROL_VALUE = string.Empty;

        /// <summary>
        /// 如果是编辑框的值为行高数组
        /// 如果是下拉框的值为选择的值
        /// </summary>
        public string m_strCONTROL_DESC = string.Empty;         

    }
}
