// Stand-in for StriveEngine (TCP message-center client, not served on NuGet): engine and
// text-contract types that clsMiddleTierBase uses.
namespace StriveEngine.Core
{
    /// <summary>
    /// 网络引擎
    /// </summary>
    public interface INetworkEngine
    {
        /// <summary>
        /// 单条消息最大长度(字节)
        /// </summary>
        int MaxMessageSize { get; set; }

        /// <summary>
        /// 初始化并连接
        /// </summary>
        void Initialize();
    }

    /// <summary>
    /// 文本协议: 消息以结束标记分隔
    /// </summary>
    public interface ITextContractHelper
    {
        string[] EndTokens { get; }
    }

    /// <summary>
    /// 默认文本协议
    /// </summary>
    public class DefaultTextContractHelper : ITextContractHelper
    {
        private readonly string[] m_strEndTokens;

        public DefaultTextContractHelper(string[] p_strEndTokens)
        {
            m_strEndTokens = p_strEndTokens ?? new string[0];
        }

        public string[] EndTokens
        {
            get { return m_strEndTokens; }
        }
    }
}
