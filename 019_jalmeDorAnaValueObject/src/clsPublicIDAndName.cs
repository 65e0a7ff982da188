using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 具有ID和Name的通用类
    /// </summary>
    [Serializable]
    public class clsPublicIDAndName
    {
        /// <summary>
        /// 记录ID
        /// </summary>
        public string m_strID;
        /// <summary>
        /// 显示名称
        /// </summary>        
        public string m_strName;
        /// <summary>
        /// 从写ToString的目的控制在ComboBox中的显示
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Items show only their name. Two entries with the same name look identical even when
            // their IDs differ.
            return m_strName;
        }
    }
}
