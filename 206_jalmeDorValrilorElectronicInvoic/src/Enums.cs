using System;
using System.Web.Caching;
using System.Web;
using Newtonsoft.Json;
using jalmeDor;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    /// <summary>
    /// Selects whether a response body is returned as a string or as bytes.
    /// </summary>
    public enum ResultType
    {
        /// <summary>
        /// 字符串类型
        /// </summary>
        String,
        /// <summary>
        /// Byte类型
        /// </summary>
        Byte
    }

    /// <summary>
    /// Selects whether cookies come back as one string or as a CookieCollection.
    /// </summary>
    public enum ResultCookieType
    {
        /// <summary>
        /// 字符串类型
        /// </summary>
        String,
        /// <summary>
        /// CookieCollection类型
        /// </summary>
        CookieCollection
    }

    /// <summary>
    /// Member order sets the implicit values 0, 1 and 2, so inserting a member shifts them.
    /// </summary>
    public enum PostDataType
    {
        /// <summary>
        /// 字符串或字节类型
        /// </summary>
        String,
        /// <summary>
        /// Byte类型，需要Byte参数
        /// </summary>
        Byte,
        /// <summary>
        /// 传文件，此时Postdata需要传入文件路径
        /// </summary>
        FilePath
    }
}
