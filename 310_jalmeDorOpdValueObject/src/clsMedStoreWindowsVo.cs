using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    ///<br>[Create Date] = 2011/09/16</br>
    ///<br>[Description] = 检查窗口信息类</br>
    /// </summary>
    [Serializable]
    public class clsMedStoreWindowsVo: clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 窗口ID
        /// </summary>
        public string m_strWindowID = string.Empty;

        /// <summary>
        /// 窗口名称
        /// </summary>
        public string m_strWindowName = string.Empty;

        /// <summary>
        /// 窗口序号
        /// </summary>
        public int m_intWindowOrderNo;

        /// <summary>
        /// 对应检查窗口序号
        /// </summary>
        public int m_intSendWindowOrderNo;

        /// <summary>
        /// 对应检查窗口ID
        /// </summary>
        public string m_strSendWindowID = string.Empty;

        /// <summary>
        /// 对应检查窗口名称
        /// </summary>
        public string m_strSendWindowName = string.Empty;
    }
}
