/*
 * Message-queue payload: sender ID, name and send time, content, expiry, type code and type
 * object, recipient employees or departments, and key parameters. All members are auto-properties
 * with no defaults, so arrays and strings start null and both dates start at DateTime.MinValue.
 */
using System;
namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 消息队列传输vo
    /// </summary>
    [Serializable]
    public class clsMQMessage_VO
    {
        public string SendEmpId
        {
            get;
            set;
        }
        public string SendEmpName
        {
            get;
            set;
        }
        public DateTime SendDate
        {
            get;
            set;
        }
        /// <summary>
        /// 消息体，消息类型消息提醒时使用
        /// </summary>
        public string Content
        {
            get;
            set;
        }
        /// <summary>
        /// 消息有效期
        /// </summary>
        public DateTime ExpiryDate
        {
            get;
            set;
        }
        /// <summary>
        /// 消息类型
        /// </summary> 
        public int MsgType
        {
            get;
            set;
        }
        /// <summary>
        /// 消息接收人
        /// </summary>
        public string[] ToEmpIdArr
        {
            get;
            set;
        }
        /// <summary>
        /// 消息到达科室（发给科室时使用）
        /// </summary>
        public string[] ToDeptArr
        {
            get;
            set;
        }
        /// <summary>
        /// 消息类型vo
        /// </summary>
        public clsMsgType_VO msgType_VO
        {
            get;
            set;
        }
        /// <summary>
        /// 消息关键参数
        /// </summary>
        public object[] KeyParamValue
        {
            // The elements are typed as object, so for binary serialization each element must
            // itself be serializable; otherwise the whole message fails to serialize.
            get;
            set;
        }
    }
}
