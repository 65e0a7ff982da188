using System;

namespace jalmeDor.Base.Control.Receiver
{
    /// <summary>
    /// 监护仪的一个数据包(数值或波形), 来自哪台监护仪, 何时收到, 包的内容
    /// </summary>
    public class MonitorDataPackage
    {
        /// <summary>
        /// 监护仪IP
        /// </summary>
        public string m_strDeviceIP;

        /// <summary>
        /// 收到时间
        /// </summary>
        public DateTime m_datReceive;

        /// <summary>
        /// 数据包内容
        /// </summary>
        public byte[] m_bytContent;
    }
}
