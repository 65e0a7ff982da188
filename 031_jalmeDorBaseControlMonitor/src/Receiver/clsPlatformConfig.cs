// 实时数据平台(监护仪数据采集程序)的服务地址. 数据采集程序不在本机, 地址指向本机(127.0.0.1), 端口为平台约定的7789.
using System;

namespace jalmeDor.Base.Control.Receiver
{
    /// <summary>
    /// 实时数据平台的服务地址
    /// </summary>
    public static class clsPlatformConfig
    {
        private static string m_strServerIP = "127.0.0.1";
        private static int m_intServerPort = 7789;

        /// <summary>
        /// 数据平台服务IP
        /// </summary>
        public static string ServerIP
        {
            get { return m_strServerIP; }
            set { m_strServerIP = value; }
        }

        /// <summary>
        /// 数据平台服务端口
        /// </summary>
        public static int ServerPort
        {
            get { return m_intServerPort; }
            set { m_intServerPort = value; }
        }
    }
}
