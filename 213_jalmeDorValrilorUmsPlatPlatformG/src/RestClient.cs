/*
 * Sends HTTP requests to a configurable endpoint with a set of signing headers, returns the
 * HTML-decoded response text, and logs each call. Request does the work: it appends a name to
 * EndPoint and stamps the request with a millisecond Unix timestamp and an MD5 signature built
 * from the Base64 body and that timestamp. It then writes the body for POST only and reads the
 * whole response. The generic HttpRequest turns that text into a ResponseResult<T>, falling back
 * to an error result when deserialization yields null.
 */
using System;
using EnumHttpVerb = jalmeDor.Valrilor.ElectronicInvoice.EnumHttpVerb;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Text;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Net.Security;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    public class RestClient 
    {
        /// <summary>
        /// Base URI; the name passed to Request is concatenated to it without a separator.
        /// </summary>
        public string EndPoint { get; set; }
        public EnumHttpVerb Method { get; set; }
        public string ContentType { get; set; }

        /// <summary>
        /// All constructors default to GET and JSON content; only EndPoint and Method vary.
        /// </summary>
        public RestClient()
        {
            EndPoint = "";
            Method = EnumHttpVerb.GET;
            ContentType = "application/json";
        }
        public RestClient(string endpoint)
        {
            EndPoint = endpoint;
            Method = EnumHttpVerb.GET;
            ContentType = "application/json";
        }
        public RestClient(string endpoint, EnumHttpVerb method)
        {
            EndPoint = endpoint;
            Method = method;
            ContentType = "application/json";
        }

        /// <summary>
        /// Calls EndPoint as it stands with an empty body, so no body is sent even when Method is
        /// POST.
        /// </summary>
        public string HttpRequest()
        {
            return Request("");
        }

        private string Request(string name, string postData = "")
        {
            string uri = EndPoint + name;
            StringBuilder sb = new StringBuilder();
            string str = string.Empty;

            try
            {
                HttpWebRequest hwr = (HttpWebRequest)WebRequest.Create(uri);
                hwr.Method = Method.ToString();
                // Stays 0 unless a POST body is written below.
                hwr.ContentLength = 0;
                hwr.ContentType = ContentType;
                // Milliseconds since the Unix epoch as a double, which can carry a fractional
                // part; the same value goes into both the signed text and the timestamp header.
                double unixTimestampInMilliseconds = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds;
                string expiretime = "600";
                var temp = ConvertHelper.SHA256EncryptString(string.Format("expiretime{0}timestamp{1}", expiretime, unixTimestampInMilliseconds));
                // The signed text holds the Base64 of the body, the timestamp and a key, and its
                // MD5 goes into the timesign header.
                temp = string.Format("appid=Web&data={0}&timestamp={1}&key=YOUR_API_KEY", ConvertHelper.Base64Encode(postData), unixTimestampInMilliseconds);
                hwr.Headers.Add("appid","Web");
                hwr.Headers.Add("timesign",ConvertHelper.MD5(temp) ?? "");
                hwr.Headers.Add("timestamp", string.Format("{0:N2}", unixTimestampInMilliseconds.ToString()) ?? "");
                hwr.Headers.Add("expiretime", expiretime);
                // This header snapshot is kept only for the log written in the finally block.
                foreach (var key in hwr.Headers.AllKeys)
                {
                    sb.AppendLine(key + ":" + hwr.Headers[key]);
                }

                // A body is written only for a POST with non-empty data, and its byte count is set
                // as ContentLength before the request stream is opened.
                if (!string.IsNullOrEmpty(postData) && Method == EnumHttpVerb.POST)
                {
                    byte[] postDataBytes = Encoding.UTF8.GetBytes(postData);
                    hwr.ContentLength = postDataBytes.Length;
                    using (Stream stream = hwr.GetRequestStream())
                    {
                        stream.Write(postDataBytes, 0, postDataBytes.Length);
                    }
                }

                using (HttpWebResponse response = (HttpWebResponse)hwr.GetResponse())
                {
                    string strDate = string.Empty;
                    using (Stream stream = response.GetResponseStream())
                    {
                        if (stream != null)
                            using (StreamReader sr = new StreamReader(stream))
                            {
                                strDate = sr.ReadToEnd();
                            }
                    }
                    // The whole body is read, and HTML entities are decoded before it is returned.
                    str = HttpUtility.HtmlDecode(strDate);
                    return str;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and failure alike; on failure the returned-text section of the
                // log is empty because str is still empty.
                jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
                lt.LogError(Environment.NewLine + "---------病案首页数据采集API调用日志----------" + Environment.NewLine +
                    "URL：" + Environment.NewLine + uri + Environment.NewLine +
                    "Headers：" + Environment.NewLine + (sb != null ? sb.ToString() : null) + Environment.NewLine +
                    "入参：" + Environment.NewLine + postData + Environment.NewLine +
                    "返回：" + Environment.NewLine + str + Environment.NewLine +
                    "--------------------------");
            }
        }

        /// <summary>
        /// Wraps Request by deserializing the text into ResponseResult&lt;T&gt;; if that gives
        /// null, it returns an Error result whose message is the raw response text.
        /// </summary>
        public ResponseResult<T> HttpRequest<T>(string name ,string postData) where T:new()
        {
            string responseResult = Request(name, postData);
            var result = JsonHelper.DeserializeObject<ResponseResult<T>>(responseResult);
            if (result == null)
            {
                result = new ResponseResult<T>();
                result.code = ResultStatus.Error;
                result.message = responseResult;
            }
            return result;
        }
    }
}
