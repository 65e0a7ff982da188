using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 客户端与服务器通信数据包
    /// </summary>
    [Serializable]
    public class clsMFZCommunicationVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>数据来源</summary>
        public string strSouce;

        /// <summary>请求命令</summary>
        public enmMFZCommunicationOption option;

        /// <summary>传送数据</summary>
        public object data;
    }

}
