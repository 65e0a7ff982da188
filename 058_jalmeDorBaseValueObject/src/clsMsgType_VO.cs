using System;
namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 消息类型vo
    /// </summary>
    [Serializable]
    public class clsMsgType_VO
    {
        /// <summary>
        /// 消息类型id
        /// </summary>
        public string MSG_TYPE_ID_CHR = string.Empty;
        /// <summary>
        /// 消息名称
        /// </summary>
        public string MSG_TYPE_NAME_CHR = string.Empty;
        /// <summary>
        /// 缺省消息内容
        /// </summary>
        public string MSG_TYPE_DEFAULT_CHR = string.Empty;
        /// <summary>
        /// 缺省消息过期时间
        /// </summary>
        public string MSG_TYPE_EXPIRYDATE_CHR = string.Empty;
        /// <summary>
        /// 获取数据方法
        /// </summary>
        public string MSG_TYPE_EVENTTYPE_INT = string.Empty;
        /// <summary>
        /// 获取数据描述
        /// </summary>
        public string MSG_TYPE_EVENTDEC_CHR = string.Empty;
        /// <summary>
        /// 状态
        /// </summary>
        public string STATUS_INT = "1";
        /// <summary>
        /// 操作员
        /// </summary>
        public string OPERATOR_CHR = string.Empty;
        /// <summary>
        /// 操作时间
        /// </summary>
        public string RECORD_DAT = string.Empty;
        /// <summary>
        /// 医院id
        /// </summary>
        public string HJALRIRIAID_CHR = string.Empty;
    }
}
