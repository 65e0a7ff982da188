using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.Device.Gui
{
    /// <summary>
    /// 仪器数据采集基类(TCP)
    /// Set up from clsLIS_Equip_Socket_ConfigVO: when strDEVICE_IS_SERVER_CHR is "1" the instrument
    /// is the server and this class connects to strSERVER_IP_VCHR:strSERVER_PORT_VCHR; otherwise this
    /// class listens on that address (any local address when the IP is empty) and reads the
    /// instrument that connects. Replies go back on the same connection (m_mthSendMessage).
    /// </summary>
    public abstract class clsLISDataAcquisitionBase_Socket : clsLISDataAcquisitionBase
    {
        private TcpListener m_objListener = null;
        private TcpClient m_objClient = null;
        private Thread m_thrWork = null;
        private volatile bool m_blnRunning = false;
        private readonly object m_objSendLock = new object();

        /// <summary>
        /// 按仪器设置连接或监听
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
                m_blnRunning = true;
                if ((objConfig.strDEVICE_IS_SERVER_CHR ?? "").Trim() == "1")
                {
                    m_objClient = new TcpClient();
                    m_objClient.Connect(strIP, intPort);
                    m_thrWork = new Thread(new ParameterizedThreadStart(m_mthReceiveLoop));
                    m_thrWork.IsBackground = true;
                    m_thrWork.Start(m_objClient);
                }
                else
                {
                    IPAddress objAddress = strIP.Length == 0 ? IPAddress.Any : IPAddress.Parse(strIP);
                    m_objListener = new TcpListener(objAddress, intPort);
                    m_objListener.Start();
                    m_thrWork = new Thread(new ThreadStart(m_mthAcceptLoop));
                    m_thrWork.IsBackground = true;
                    m_thrWork.Start();
                }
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
        /// 关闭连接
        /// </summary>
        public override void m_mthClose()
        {
            m_blnRunning = false;
            if (m_objListener != null)
            {
                try { m_objListener.Stop(); } catch (Exception objEx) { m_objBaseLogger.LogError(objEx); }
                m_objListener = null;
            }
            if (m_objClient != null)
            {
                try { m_objClient.Close(); } catch (Exception objEx) { m_objBaseLogger.LogError(objEx); }
                m_objClient = null;
            }
            m_thrWork = null;
        }

        private void m_mthAcceptLoop()
        {
            TcpListener objListener = m_objListener;
            while (m_blnRunning && objListener != null)
            {
                TcpClient objClient = null;
                try
                {
                    objClient = objListener.AcceptTcpClient();
                }
                catch (Exception objEx)
                {
                    if (m_blnRunning)
                    {
                        m_objBaseLogger.LogError(objEx);
                    }
                    break;
                }
                // One instrument at a time: a new connection takes over from the old one.
                TcpClient objOld = m_objClient;
                m_objClient = objClient;
                if (objOld != null)
                {
                    try { objOld.Close(); } catch { }
                }
                Thread thrRead = new Thread(new ParameterizedThreadStart(m_mthReceiveLoop));
                thrRead.IsBackground = true;
                thrRead.Start(objClient);
            }
        }

        private void m_mthReceiveLoop(object p_objClient)
        {
            TcpClient objClient = (TcpClient)p_objClient;
            Decoder objDecoder = Encoding.Default.GetDecoder();
            byte[] bytBuffer = new byte[4096];
            char[] chrBuffer = new char[Encoding.Default.GetMaxCharCount(bytBuffer.Length)];
            try
            {
                NetworkStream objStream = objClient.GetStream();
                while (m_blnRunning)
                {
                    int intRead = objStream.Read(bytBuffer, 0, bytBuffer.Length);
                    if (intRead <= 0)
                    {
                        break;
                    }
                    int intChars = objDecoder.GetChars(bytBuffer, 0, intRead, chrBuffer, 0);
                    if (intChars == 0)
                    {
                        continue;
                    }
                    try
                    {
                        m_lngHandleRawData(new string(chrBuffer, 0, intChars));
                    }
                    catch (Exception objEx)
                    {
                        m_objBaseLogger.LogError(objEx);
                    }
                }
            }
            catch (Exception objEx)
            {
                if (m_blnRunning)
                {
                    m_objBaseLogger.LogError(objEx);
                }
            }
        }

        /// <summary>
        /// 向仪器发送数据(应答)
        /// </summary>
        protected void m_mthSendMessage(string p_strMessage)
        {
            if (string.IsNullOrEmpty(p_strMessage))
            {
                return;
            }
            TcpClient objClient = m_objClient;
            if (objClient == null || !objClient.Connected)
            {
                return;
            }
            try
            {
                byte[] bytData = Encoding.Default.GetBytes(p_strMessage);
                lock (m_objSendLock)
                {
                    objClient.GetStream().Write(bytData, 0, bytData.Length);
                }
            }
            catch (Exception objEx)
            {
                m_objBaseLogger.LogError(objEx);
            }
        }
    }
}
