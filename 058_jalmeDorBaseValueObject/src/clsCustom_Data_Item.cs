using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// All strings start null, and the enum field starts at the value 0, which need not be a named
    /// member.
    /// </summary>
    [Serializable]
    public class clsCustom_Data_Item
    {
        /// <summary>
        /// 集合项代码
        /// </summary>
        public string m_strItemID;
        /// <summary>
        /// 集合项名称
        /// </summary>
        public string m_strItemName;
        /// <summary>
        /// 集合项状态内容
        /// </summary>
        public EnmCusItemTextStatus m_enmTextStatus;
        /// <summary>
        /// 集合项内容
        /// </summary>
        public string m_strItemContent;
        /// <summary>
        /// 集合项内容的XML
        /// </summary>
        public string m_strItemContentXml;
    }
}
