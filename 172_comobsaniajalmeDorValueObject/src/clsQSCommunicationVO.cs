using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Because data is typed as object, whatever goes into it must also be serializable to travel
    /// with this object.
    /// </summary>
    [Serializable]
    public class clsQSCommunicationVO
    {
        /// <summary>
        /// 远程服务端的文件路径
        /// </summary>
        public string strSouce;
        /// <summary>
        /// 操作选项
        /// </summary>
        public enmQSCommunicationOption option;
        /// <summary>
        /// 如果需要软件与软件之间的通信 可以传送的数据对象
        /// </summary>
        public object data;
    }
}
