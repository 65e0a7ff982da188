using System;

namespace jalmeDor.Base.Control.Receiver
{
    /// <summary>
    /// 收到一个监护数据包: Address/Count 为数据包在内存中的地址与长度(交给波形绘图控件 TransMonData),
    /// Data 为数据包本身
    /// </summary>
    public class DataReceivedEventArgs : EventArgs
    {
        private long m_lngAddress;
        private int m_intCount;
        private MonitorDataPackage m_objData;

        public DataReceivedEventArgs(long p_lngAddress, int p_intCount, MonitorDataPackage p_objData)
        {
            m_lngAddress = p_lngAddress;
            m_intCount = p_intCount;
            m_objData = p_objData;
        }

        /// <summary>
        /// 数据包地址
        /// </summary>
        public long Address
        {
            get { return m_lngAddress; }
        }

        /// <summary>
        /// 数据包字节数
        /// </summary>
        public int Count
        {
            get { return m_intCount; }
        }

        /// <summary>
        /// 数据包
        /// </summary>
        public MonitorDataPackage Data
        {
            get { return m_objData; }
        }
    }
}
