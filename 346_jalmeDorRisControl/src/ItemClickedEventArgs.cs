/*
 * Carries the text and value of a clicked item to event handlers. Both can be supplied through the
 * two-argument constructor or set later through the properties, and both stay null when the
 * parameterless constructor is used.
 */
using System;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// ItemClickedEventArgs:项选中事件参数
    /// </summary>
    public class ItemClickedEventArgs : EventArgs
    {
        private string m_strText;
        public string m_StrText
        {
            get { return m_strText; }
            set { m_strText = value; }
        }
        private string m_strValue;
        public string m_StrValue
        {
            get { return m_strValue; }
            set { m_strValue = value; }
        }
        /// <summary>
        /// ItemClickedEventArgs构造函数
        /// </summary>
        public ItemClickedEventArgs()
        {
        }
        /// <summary>
        /// ItemClickedEventArgs构造函数
        /// </summary>
        /// <param name="p_strText">Item文本</param>
        /// <param name="p_strValue">Item值</param>
        public ItemClickedEventArgs(string p_strText, string p_strValue)
        {
            m_strText = p_strText;
            m_strValue = p_strValue;
        }
    }
}
