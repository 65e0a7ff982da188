/*
 * Sends one synchronous HTTP request with HttpWebRequest and returns the response body as text.
 * The properties hold the endpoint, verb, content type and body. The constructors default to GET,
 * application/json and an empty body, and HttpRequest reads the properties at call time, so they
 * can be changed between calls.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using System.Data;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    public class RestClient
    {
        public string EndPoint { get; set; }
        public EnumHttpVerb Method { get; set; }
        public string ContentType { get; set; }
        public string PostData { get; set; }

        public RestClient()
        {
            EndPoint = "";
            Method = EnumHttpVerb.GET;
            ContentType = "application/json";
            PostData = "";
        }
        public RestClient(string endpoint)
        {
            EndPoint = endpoint;
            Method = EnumHttpVerb.GET;
            ContentType = "application/json";
            PostData = "";
        }
        public RestClient(string endpoint, EnumHttpVerb method)
        {
            EndPoint = endpoint;
            Method = method;
            ContentType = "application/json";
            PostData = "";
        }

        public RestClient(string endpoint, EnumHttpVerb method, string postData)
        {
            EndPoint = endpoint;
            Method = method;
            ContentType = "application/json";
            PostData = postData;
        }

        public string HttpRequest()
        {
            return HttpRequest("");
        }

        /// <summary>
        /// parameters is appended to EndPoint with no separator, so it must carry its own leading
        /// "/" or "?".
        /// </summary>
        public string HttpRequest(string parameters)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(EndPoint + parameters);
            request.Method = Method.ToString();
            request.ContentLength = 0;
            request.ContentType = ContentType;
            // A body is written only for POST with a non-empty PostData; every other case sends
            // ContentLength 0 and ignores PostData.
            if (!string.IsNullOrEmpty(PostData) && Method == EnumHttpVerb.POST)
            {
                var encoding = UTF8Encoding.UTF8;
                var bytes = encoding.GetBytes(PostData);
                request.ContentLength = bytes.Length;

                using (var writeStream = request.GetRequestStream())
                {
                    writeStream.Write(bytes, 0, bytes.Length);
                }
            }
            // GetResponse throws WebException for error statuses, so the check below only catches
            // other non-200 successes, such as 204, which raise ApplicationException.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                var responseValue = string.Empty;

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    var message = String.Format("请求数据失败. 返回的 HTTP 状态码：{0}", response.StatusCode);
                    throw new ApplicationException(message);
                }

                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream != null)
                    {
                        using (var reader = new StreamReader(responseStream))
                        {
                            responseValue = reader.ReadToEnd();
                        }
                    }
                }

                return responseValue;
            }
        }
    }
}
