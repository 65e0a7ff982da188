using System;
using System.IO;
using System.Net;
using System.Text;

namespace jalmeDor.Base.MainForm
{
    /// <summary>
    /// 取网页内容(导航图的讯息栏用)
    /// </summary>
    public static class clsPostXmlHelper
    {
        /// <summary>
        /// 以GET读取地址的内容, 按UTF-8解码后返回. 出错时抛出异常, 由调用者处理.
        /// </summary>
        public static string GetWebContent(string p_strUrl)
        {
            HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(p_strUrl);
            objRequest.Method = "GET";
            objRequest.Timeout = 10000;
            using (WebResponse objResponse = objRequest.GetResponse())
            using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream(), Encoding.UTF8))
            {
                return objReader.ReadToEnd();
            }
        }
    }
}
