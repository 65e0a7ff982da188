/*
 * Event data holding one Cancel flag, false until a handler sets it.
 */
using System;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// ComboBox控件的自定义事件参数，用来实现ItemDataChaning事件中的Cancel参数
    /// </summary>
    public class clsItemDataEventArg : System.EventArgs
    {

        /// <summary>
        /// 是否取消索引改变
        /// </summary>
        public bool Cancel
        {
            get { return m_blnIsCancel; }
            set { m_blnIsCancel = value; }
        }

        /// <summary>
        /// Backing field for Cancel; each new instance starts uncancelled.
        /// </summary>
        private bool m_blnIsCancel = false;
    }
}
