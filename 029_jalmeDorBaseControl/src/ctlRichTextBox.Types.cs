using System;
using System.Drawing;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 鼠标移到修订插入的文本上时的参数
    /// </summary>
    public class clsInsertEventArg : EventArgs
    {
        /// <summary>插入者ID</summary>
        public string m_strUserID;
        /// <summary>插入者姓名</summary>
        public string m_strUserName;
        /// <summary>插入时间</summary>
        public DateTime m_dtmInsertTime;
        /// <summary>插入者序号(1为最初的书写者)</summary>
        public int m_intUserSeq;
    }

    /// <summary>
    /// 鼠标移到删除线(已删除)文本上时的参数
    /// </summary>
    public class clsDoubleStrikeThoughEventArg : EventArgs
    {
        /// <summary>删除者ID</summary>
        public string m_strUserID;
        /// <summary>删除者姓名</summary>
        public string m_strUserName;
        /// <summary>删除时间</summary>
        public DateTime m_dtmDeleteTime;
    }

    public partial class ctlRichTextBox
    {
        /// <summary>
        /// 书写(修订)者: XML中的UI节点
        /// </summary>
        public class clsModifyUserInfo
        {
            /// <summary>用户ID</summary>
            public string m_strUserID = string.Empty;
            /// <summary>用户姓名</summary>
            public string m_strUserName = string.Empty;
            /// <summary>书写序号, 1为最初的书写者</summary>
            public int m_intUserSequence;
            /// <summary>书写时间, DateTime.MinValue为没有时间的底稿</summary>
            public DateTime m_dtmModifyDate = DateTime.MinValue;
            /// <summary>文字颜色</summary>
            public Color m_clrText = Color.Black;
        }

        /// <summary>
        /// 删除线(已删除文本)描述: XML中的DI节点, 起止位置都含
        /// </summary>
        internal class clsDSTInfo
        {
            public int m_intStartIndex;
            public int m_intEndIndex;
            /// <summary>删除线颜色</summary>
            public Color m_clrDST = Color.Red;
            public string m_strUserID = string.Empty;
            public string m_strUserName = string.Empty;
            public int m_intUserSequence;
            /// <summary>删除时间</summary>
            public DateTime m_dtmDeleteTime = DateTime.MinValue;
        }

        /// <summary>
        /// 一段文本的书写者: XML中的CI节点, 起止位置都含
        /// </summary>
        internal class clsUserContentInfo
        {
            public int m_intStartIndex;
            public int m_intEndIndex;
            public clsModifyUserInfo objUserInfo;
        }

        /// <summary>
        /// 上下标: 从m_intIndex开始的m_strValue, 偏移m_intCharOffset(正为上标, 负为下标)
        /// </summary>
        internal struct clsSuperSubScript
        {
            public int m_intIndex;
            public int m_intCharOffset;
            public string m_strValue;
        }

        /// <summary>
        /// 一段XML描述解析后的信息
        /// </summary>
        internal class clsXMLInfos
        {
            public clsModifyUserInfo[] m_objUserInfo = new clsModifyUserInfo[0];
            public clsDSTInfo[] m_objDSTArr = new clsDSTInfo[0];
            public clsUserContentInfo[] m_objCIArr = new clsUserContentInfo[0];
            public clsSuperSubScript[] m_objScripts = new clsSuperSubScript[0];
            /// <summary>描述覆盖的文本长度</summary>
            public int m_intTextLenght;
        }

        /// <summary>
        /// 单个字符的书写者、删除线和上下标
        /// </summary>
        internal sealed class clsCharInfo
        {
            public readonly clsModifyUserInfo m_objUser;
            public readonly clsDSTInfo m_objDST;
            public readonly int m_intCharOffset;

            public clsCharInfo(clsModifyUserInfo p_objUser, clsDSTInfo p_objDST, int p_intCharOffset)
            {
                m_objUser = p_objUser;
                m_objDST = p_objDST;
                m_intCharOffset = p_intCharOffset;
            }

            public clsCharInfo m_objWithDST(clsDSTInfo p_objDST)
            {
                return new clsCharInfo(m_objUser, p_objDST, m_intCharOffset);
            }

            public clsCharInfo m_objWithOffset(int p_intCharOffset)
            {
                return new clsCharInfo(m_objUser, m_objDST, p_intCharOffset);
            }
        }
    }
}
