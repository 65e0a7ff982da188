// Stand-in for StriveEngine (TCP message-center client, not served on NuGet): only the members
// that clsMiddleTierBase calls. The engine is a plain TcpClient that sends text messages to the
// message center; it is no rebuild of the library.
using StriveEngine.Core;
using StriveEngine.Tcp.Passive;

namespace StriveEngine
{
    /// <summary>
    /// 网络引擎工厂
    /// </summary>
    public static class NetworkEngineFactory
    {
        /// <summary>
        /// 创建文本协议的TCP客户端引擎(连接服务器 p_strServerIP:p_intServerPort)
        /// </summary>
        public static ITcpPassiveEngine CreateTextTcpPassiveEngine(string p_strServerIP, int p_intServerPort, ITextContractHelper p_objHelper)
        {
            return new TcpPassiveEngine(p_strServerIP, p_intServerPort, p_objHelper);
        }
    }
}
