/*
 * Event data holding one text string for an Enter-key event. It is null until m_StrText is
 * assigned, because the constructor sets nothing.
 */
using System;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// PressEnterEventArgs:回车键事件参数
    /// </summary>
    public class PressEnterEventArgs : EventArgs
    {
        private string m_strText;
        public string m_StrText
        {
            get { return m_strText; }
            set { m_strText = value; }
        }
        /// <summary>
        /// PressEnterEventArgs构造函数
        /// </summary>
        public PressEnterEventArgs()
        {

        }
    }
}
