using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Not derived from clsJALMEDOR_BaseVO. All fields start null.
    /// </summary>
    [Serializable]
    public class clsMessage_VO
    {
        public string strMsgFrom;                        // 消息来源者：用户、客户端ID、服务器ID等
        public string strMsgTo;                          // 消息发送的目标：为空则发送消息广播
        public string strMsgSubject;                     // 消息主题：用于Filter过滤消息或标识反应等，格式形如：类名：功能
        public string strMsgSender;                      // 消息发送者：用户、命令格式等
        public string strMsgLevel;                       // 消息等级：通知、警告、错误
        public string strMsgType;                        // 用于处理反馈发送消息所返回的处理结果类型，格式形如：类型＋操作类型 = 处理结果
        /// <summary>
        /// Typed as object, so whatever is stored here must itself be serializable for the message
        /// to serialize.
        /// </summary>
        public object objMsgBody;                        // 消息内容：发送或反馈的消息内容
    }
}
