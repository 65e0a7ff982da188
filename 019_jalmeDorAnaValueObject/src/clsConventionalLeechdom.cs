using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 常用药物定义类
    /// </summary>
    [Serializable()]
    public class clsConventionalLeechdom
    {
        /// <summary>
        /// 药物ID
        /// </summary>
        public string m_strDrugID;
        /// <summary>
        /// 药物类型
        /// </summary>
        public string m_strType;
    }
}
