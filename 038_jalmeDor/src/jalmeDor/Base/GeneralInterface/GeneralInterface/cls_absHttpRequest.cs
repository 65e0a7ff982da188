using System.Collections.Generic;

namespace jalmeDor.Base.GeneralInterface.GeneralInterface
{
    /// <summary>
    /// HTTP 接口请求基类: 目标地址、请求方式、数据结构、超时, 以及把本地列名换成平台字段名的映射。
    /// dic_Head/dic_Base/dic_Detail 分别用于头部、基本、从表数据; dicAll 不为 null 时三者都用它。
    /// </summary>
    public abstract class cls_absHttpRequest<T>
    {
        /// <summary>
        /// 请求地址
        /// </summary>
        public string m_strUrl = string.Empty;
        /// <summary>
        /// 请求方式 (POST / dll)
        /// </summary>
        public string m_strRequestMethod = string.Empty;
        /// <summary>
        /// 请求内容类型 (Content-Type)
        /// </summary>
        public string m_strContentType = string.Empty;
        /// <summary>
        /// 连接的数据结构
        /// </summary>
        public string m_strConnectDataStruct = string.Empty;
        /// <summary>
        /// 数据结构
        /// </summary>
        public string m_strDataStruct = string.Empty;
        /// <summary>
        /// 超时(秒)
        /// </summary>
        public int m_IntTimeOut = 30;

        /// <summary>
        /// 头部数据转换
        /// </summary>
        public Dictionary<string, string> dic_Head;
        /// <summary>
        /// 基本数据转换
        /// </summary>
        public Dictionary<string, string> dic_Base;
        /// <summary>
        /// 从表数据转换
        /// </summary>
        public Dictionary<string, string> dic_Detail;
        /// <summary>
        /// 通用转换 (不为 null 时代替上面三个)
        /// </summary>
        public Dictionary<string, string> dicAll;

        /// <summary>
        /// 接口请求, 数据集以 json 传输
        /// </summary>
        public abstract string m_HttpPostRequest();

        /// <summary>
        /// 接口请求, 以表单参数传输
        /// </summary>
        public abstract string m_HttpPostRequest(Dictionary<string, string> dicParam);
    }
}
