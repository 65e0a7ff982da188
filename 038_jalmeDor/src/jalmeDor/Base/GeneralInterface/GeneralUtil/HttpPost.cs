using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace jalmeDor.Base.GeneralInterface.GeneralUtil
{
    /// <summary>
    /// HTTP 提交 (UTF-8)。出错时返回异常信息, 不抛出。
    /// </summary>
    public static class HttpPost
    {
        /// <summary>
        /// 把 p_strData 作为请求体提交
        /// </summary>
        /// <param name="p_strUrl">地址</param>
        /// <param name="p_strContentType">内容类型, 为空时 application/json</param>
        /// <param name="p_strData">请求体</param>
        /// <param name="p_strMethod">请求方式, 为空时 POST</param>
        /// <param name="p_intTimeOut">超时(秒)</param>
        /// <returns>响应内容</returns>
        public static string HttpPostFuncUtf8(string p_strUrl, string p_strContentType, string p_strData, string p_strMethod, int p_intTimeOut)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(p_strUrl);
                request.Method = string.IsNullOrEmpty(p_strMethod) ? "POST" : p_strMethod;
                request.ContentType = string.IsNullOrEmpty(p_strContentType) ? "application/json;charset=utf-8" : p_strContentType;
                request.Timeout = (p_intTimeOut > 0 ? p_intTimeOut : 30) * 1000;
                byte[] bytData = Encoding.UTF8.GetBytes(p_strData ?? string.Empty);
                request.ContentLength = bytData.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytData, 0, bytData.Length);
                }
                return m_strReadResponse(request);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 以表单 (application/x-www-form-urlencoded) 提交参数
        /// </summary>
        public static string m_strHttpPostUtf8(string p_strUrl, Dictionary<string, string> p_dicParam)
        {
            StringBuilder sb = new StringBuilder();
            if (p_dicParam != null)
            {
                foreach (KeyValuePair<string, string> kv in p_dicParam)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append("&");
                    }
                    sb.Append(Uri.EscapeDataString(kv.Key)).Append("=").Append(Uri.EscapeDataString(kv.Value ?? string.Empty));
                }
            }
            return HttpPostFuncUtf8(p_strUrl, "application/x-www-form-urlencoded;charset=utf-8", sb.ToString(), "POST", 30);
        }

        private static string m_strReadResponse(HttpWebRequest p_objRequest)
        {
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)p_objRequest.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // 服务端返回错误码时, 把其响应内容带回
                if (ex.Response != null)
                {
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        return reader.ReadToEnd();
                    }
                }
                return ex.Message;
            }
        }
    }
}
