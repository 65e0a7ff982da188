using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 通知消息
    /// </summary>
    [Serializable]
    public class clsNoticeMessage_VO
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long m_lngSEQID;

        /// <summary>
        /// 消息标题
        /// </summary>
        public string m_strMESSAGETITLE_VCHR;

        /// <summary>
        /// 通知消息
        /// </summary>
        public string m_strMESSAGE_VCHR;

        /// <summary>
        /// 使用标志
        /// </summary>
        public string m_strUSEDFLAG_CHR;

        /// <summary>
        /// 开始日期
        /// </summary>
        public string m_strSTARTDATE_DAT;

        /// <summary>
        /// 结束日期
        /// </summary>
        public string m_strENDDATE_DAT;

        /// <summary>
        /// 接收角色
        /// </summary>
        public string[] m_strROLEID_CHRArr;
    }
}
