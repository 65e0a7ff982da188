// Stand-in: 实时数据客户端(C#版), 从数据采集平台接收监护仪的数值与波形数据.
// 数据采集平台(另一台机器上的采集程序及监护仪)在此不可得, 故这里只是一个简单的替身:
// 保存服务地址与监护仪IP, 开始/停止接收, 监护仪IP改变时发出 OnDeviceIPChanged; 没有平台, 就没有数据包, 数据事件不会发出.
using System;

namespace jalmeDor.Base.Control.Receiver
{
    /// <summary>
    /// 实时数据客户端(C#版)
    /// </summary>
    public class clsDataTcpReceiver
    {
        private string m_strDeviceIp = "";
        private bool m_blnRunning = false;

        /// <summary>
        /// 数据平台服务IP
        /// </summary>
        public string m_strServiceIP;

        /// <summary>
        /// 数据平台服务端口
        /// </summary>
        public int m_intServerPort;

        /// <summary>
        /// 收到数值数据
        /// </summary>
        public event EventHandler<DataReceivedEventArgs> OnParamDataReceived;

        /// <summary>
        /// 收到波形数据
        /// </summary>
        public event EventHandler<DataReceivedEventArgs> OnWaveDataReceived;

        /// <summary>
        /// 监护仪IP改变
        /// </summary>
        public event EventHandler OnDeviceIPChanged;

        /// <summary>
        /// 接收哪台监护仪的数据(IP)
        /// </summary>
        public string m_strDeviceIP
        {
            get { return m_strDeviceIp; }
            set
            {
                string strOld = m_strDeviceIp;
                m_strDeviceIp = value;
                if (strOld != value && OnDeviceIPChanged != null)
                {
                    OnDeviceIPChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 是否正在接收
        /// </summary>
        public bool m_BlnRunning
        {
            get { return m_blnRunning; }
        }

        /// <summary>
        /// 开始接收
        /// </summary>
        public void m_mthStart()
        {
            m_blnRunning = true;
        }

        /// <summary>
        /// 停止接收
        /// </summary>
        public void m_mthStop()
        {
            m_blnRunning = false;
        }
    }
}
