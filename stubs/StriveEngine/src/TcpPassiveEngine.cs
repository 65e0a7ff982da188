// Stand-in for StriveEngine (TCP message-center client, not served on NuGet): the client engine
// that clsMiddleTierBase creates, over System.Net.Sockets.TcpClient.
using System;
using System.Net.Sockets;
using StriveEngine.Core;

namespace StriveEngine.Tcp.Passive
{
    /// <summary>
    /// TCP客户端引擎
    /// </summary>
    public interface ITcpPassiveEngine
    {
        /// <summary>
        /// 断线后发送时是否重连
        /// </summary>
        bool AutoReconnect { get; set; }

        /// <summary>
        /// 是否已连接
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// 发送消息到服务器
        /// </summary>
        void SendMessageToServer(byte[] p_bytMessage);
    }

    internal class TcpPassiveEngine : ITcpPassiveEngine, INetworkEngine
    {
        private readonly string m_strServerIP;
        private readonly int m_intServerPort;
        private readonly ITextContractHelper m_objHelper;
        private TcpClient m_objClient;

        public TcpPassiveEngine(string p_strServerIP, int p_intServerPort, ITextContractHelper p_objHelper)
        {
            m_strServerIP = p_strServerIP;
            m_intServerPort = p_intServerPort;
            m_objHelper = p_objHelper;
            MaxMessageSize = 1024 * 1024;
        }

        public int MaxMessageSize { get; set; }

        public bool AutoReconnect { get; set; }

        public bool Connected
        {
            get { return m_objClient != null && m_objClient.Connected; }
        }

        public void Initialize()
        {
            if (m_objClient != null)
            {
                m_objClient.Close();
            }
            m_objClient = new TcpClient();
            m_objClient.Connect(m_strServerIP, m_intServerPort);
        }

        public void SendMessageToServer(byte[] p_bytMessage)
        {
            if (p_bytMessage == null)
            {
                return;
            }
            if (p_bytMessage.Length > MaxMessageSize)
            {
                throw new ArgumentException("message is longer than MaxMessageSize");
            }
            if (!Connected)
            {
                if (!AutoReconnect)
                {
                    throw new InvalidOperationException("not connected");
                }
                Initialize();
            }
            m_objClient.GetStream().Write(p_bytMessage, 0, p_bytMessage.Length);
        }
    }
}
