using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.Device.Gui
{
    /// <summary>
    /// 仪器数据采集基类(UDP)
    /// Set up from clsLIS_Equip_Socket_ConfigVO: listens on strSERVER_IP_VCHR:strSERVER_PORT_VCHR
    /// (any local address when the IP is empty); each datagram goes on as one chunk to
    /// m_lngHandleRawData.
    /// </summary>
    public abstract class clsLISDataAcquisitionBase_Udp : clsLISDataAcquisitionBase
    {
        private UdpClient m_objUdp = null;
        private volatile bool m_blnRunning = false;

        /// <summary>
        /// 按仪器设置开始监听
        /// </summary>
        /// <returns>1 成功,其他失败</returns>
        public override long m_lngOpen(clsLIS_Equip_Base p_objConfig)
        {
            clsLIS_Equip_Socket_ConfigVO objConfig = p_objConfig as clsLIS_Equip_Socket_ConfigVO;
            if (objConfig == null)
            {
                return -1;
            }
            m_strDeviceID = objConfig.strLIS_Instrument_ID;
            int intPort;
            if (!int.TryParse((objConfig.strSERVER_PORT_VCHR ?? "").Trim(), out intPort))
            {
                return -1;
            }
            string strIP = (objConfig.strSERVER_IP_VCHR ?? "").Trim();
            try
            {
                m_mthClose();
                IPAddress objAddress = strIP.Length == 0 ? IPAddress.Any : IPAddress.Parse(strIP);
                m_objUdp = new UdpClient(new IPEndPoint(objAddress, intPort));
                m_blnRunning = true;
                Thread thrWork = new Thread(new ParameterizedThreadStart(m_mthReceiveLoop));
                thrWork.IsBackground = true;
                thrWork.Start(m_objUdp);
                return 1;
            }
            catch (Exception objEx)
            {
                m_objBaseLogger.LogError(objEx);
                m_mthClose();
                return -1;
            }
        }

        /// <summary>
        /// 停止监听
        /// </summary>
        public override void m_mthClose()
        {
            m_blnRunning = false;
            if (m_objUdp != null)
            {
                try { m_objUdp.Close(); } catch (Exception objEx) { m_objBaseLogger.LogError(objEx); }
                m_objUdp = null;
            }
        }

        private void m_mthReceiveLoop(object p_objUdp)
        {
            UdpClient objUdp = (UdpClient)p_objUdp;
            while (m_blnRunning)
            {
                try
                {
                    IPEndPoint objRemote = new IPEndPoint(IPAddress.Any, 0);
                    byte[] bytData = objUdp.Receive(ref objRemote);
                    m_lngHandleRawData(Encoding.Default.GetString(bytData));
                }
                catch (Exception objEx)
                {
                    if (!m_blnRunning)
                    {
                        break;
                    }
                    m_objBaseLogger.LogError(objEx);
                }
            }
        }
    }
}
