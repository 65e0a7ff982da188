// Stand-in for WxPayAPI.HttpService of the WeChat Pay SDK (not in the tree), written from its callers: a plain HTTP
// GET, and a POST of a text body with a timeout in seconds, optionally with the hospital's merchant certificate
// (WxPayConfigCustom(hjalriria).SSLCERT_PATH, password MCHID as the merchant certificate convention has it).
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace WxPayAPI
{
    public static class HttpService
    {
        public static string Get(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }

        public static string Post(string xml, string url, bool isUseCert, int timeout, string p_strHjalririaID, string p_strContentType)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.Timeout = timeout * 1000;
            request.ContentType = string.IsNullOrEmpty(p_strContentType) ? "text/xml" : p_strContentType;
            if (isUseCert)
            {
                WxPayConfigCustom config = new WxPayConfigCustom(p_strHjalririaID);
                string strCertPath = config.SSLCERT_PATH;
                if (!string.IsNullOrWhiteSpace(strCertPath))
                {
                    if (!Path.IsPathRooted(strCertPath))
                    {
                        strCertPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strCertPath);
                    }
                    request.ClientCertificates.Add(new X509Certificate2(strCertPath, config.MCHID));
                }
            }
            byte[] data = Encoding.UTF8.GetBytes(xml ?? "");
            request.ContentLength = data.Length;
            using (Stream reqStream = request.GetRequestStream())
            {
                reqStream.Write(data, 0, data.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
