using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 作废申请单VO类
    /// </summary>
    [Serializable]
    public class clsBlankOutApplicationVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请编号
        /// </summary>
        public string m_strBLANKOUTAPPID;
        /// <summary>
        /// 标本编号
        /// </summary>
        public string m_strBLANKOUTSAMPLEID;
        /// <summary>
        /// 操作人编号
        /// </summary>
        public string m_strBLANKOUTOPRID;
        /// <summary>
        /// 申请原因
        /// </summary>
        public string m_strBLANKOUTREASON;
        /// <summary>
        /// 申请日期
        /// </summary>
        public string m_strBLANKOUTDATE;
    }
}
