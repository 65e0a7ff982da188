using System;
using System.IO;
using System.Net;
using System.Text;

/// <summary>
/// 返回类型：String 取文本(Html)，Byte 取字节(ResultByte)
/// </summary>
public enum ResultType
{
    String = 0,
    Byte = 1
}

/// <summary>
/// Http 请求参数
/// </summary>
public class HttpItem
{
    /// <summary>
    /// 请求地址
    /// </summary>
    public string URL { get; set; }
    /// <summary>
    /// 请求方式 Get/Post，默认 Get
    /// </summary>
    public string Method { get; set; } = "GET";
    /// <summary>
    /// 请求内容类型
    /// </summary>
    public string ContentType { get; set; } = "text/html";
    /// <summary>
    /// Post 数据
    /// </summary>
    public string Postdata { get; set; }
    /// <summary>
    /// Post 数据的编码，默认 UTF-8
    /// </summary>
    public Encoding PostEncoding { get; set; }
    /// <summary>
    /// 返回内容的编码；为 null 时按返回的 charset，取不到则 UTF-8
    /// </summary>
    public Encoding Encoding { get; set; }
    /// <summary>
    /// 返回类型，默认 String
    /// </summary>
    public ResultType ResultType { get; set; } = ResultType.String;
    /// <summary>
    /// 请求头
    /// </summary>
    public WebHeaderCollection Header { get; set; } = new WebHeaderCollection();
    public bool KeepAlive { get; set; } = true;
    /// <summary>
    /// 最大连接数
    /// </summary>
    public int Connectionlimit { get; set; } = 1024;
    /// <summary>
    /// 请求结束后是否中止连接(不复用)
    /// </summary>
    public bool IsReset { get; set; }
    public bool Expect100Continue { get; set; } = true;
    public Version ProtocolVersion { get; set; } = HttpVersion.Version11;
}

/// <summary>
/// Http 返回结果
/// </summary>
public class HttpResult
{
    /// <summary>
    /// 返回文本(ResultType.String)；请求失败且无返回内容时为错误信息
    /// </summary>
    public string Html { get; set; } = string.Empty;
    /// <summary>
    /// 返回字节(ResultType.Byte)
    /// </summary>
    public byte[] ResultByte { get; set; }
}

/// <summary>
/// Http 请求(HttpWebRequest)
/// </summary>
public class HttpHelper
{
    /// <summary>
    /// 按 HttpItem 发送请求并取回结果。服务端返回错误状态时仍读取其返回内容。
    /// </summary>
    public HttpResult GetHtml(HttpItem item)
    {
        HttpResult result = new HttpResult();
        HttpWebRequest request = null;
        HttpWebResponse response = null;
        try
        {
            request = (HttpWebRequest)WebRequest.Create(item.URL);
            request.Method = string.IsNullOrEmpty(item.Method) ? "GET" : item.Method.ToUpper();
            request.ContentType = item.ContentType;
            request.KeepAlive = item.KeepAlive;
            request.ProtocolVersion = item.ProtocolVersion;
            request.ServicePoint.Expect100Continue = item.Expect100Continue;
            request.ServicePoint.ConnectionLimit = item.Connectionlimit;
            if (item.Header != null)
            {
                foreach (string key in item.Header.AllKeys)
                {
                    request.Headers.Add(key, item.Header[key]);
                }
            }
            if (request.Method == "POST" && item.Postdata != null)
            {
                byte[] buffer = (item.PostEncoding ?? Encoding.UTF8).GetBytes(item.Postdata);
                request.ContentLength = buffer.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(buffer, 0, buffer.Length);
                }
            }
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    result.Html = ex.Message;
                    return result;
                }
            }
            byte[] bytes;
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                bytes = ms.ToArray();
            }
            if (item.ResultType == ResultType.Byte)
            {
                result.ResultByte = bytes;
            }
            else
            {
                Encoding encoding = item.Encoding;
                if (encoding == null)
                {
                    try
                    {
                        encoding = string.IsNullOrEmpty(response.CharacterSet) ? Encoding.UTF8 : Encoding.GetEncoding(response.CharacterSet);
                    }
                    catch (ArgumentException)
                    {
                        encoding = Encoding.UTF8;
                    }
                }
                result.Html = encoding.GetString(bytes);
            }
        }
        catch (Exception ex)
        {
            result.Html = ex.Message;
        }
        finally
        {
            if (response != null)
            {
                response.Close();
            }
            if (item.IsReset && request != null)
            {
                request.Abort();
            }
        }
        return result;
    }
}
