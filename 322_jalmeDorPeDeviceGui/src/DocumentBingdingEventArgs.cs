using System;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Device.Gui
{
    /// <summary>
    /// 文档绑定体检人后的事件参数: Message 为绑定后的结果文档 (frmDoucmentManage.DocumentBingdingChanged)
    /// </summary>
    public class DocumentBingdingEventArgs : EventArgs
    {
        private clsPeResultDocument m_objMessage;

        public DocumentBingdingEventArgs(clsPeResultDocument p_objMessage)
        {
            m_objMessage = p_objMessage;
        }

        public clsPeResultDocument Message
        {
            get { return m_objMessage; }
        }
    }
}
