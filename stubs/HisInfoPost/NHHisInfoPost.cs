// Stand-in for HisInfoPost.NHHisInfoPost, the client of the outside prescription-review service (not served by
// NuGet), written from its callers in jalmeDor.Ums.Interface.clsHisInfoPost. The review server itself is not rebuilt:
// this client posts the request to the address it is given (system setting 9111; "host[:port]" or a full http URL)
// and hands back the server's reply text; a missing server surfaces as the WebException the callers pass on.
using System;
using System.Net;
using System.Text;

namespace HisInfoPost
{
    public static class NHHisInfoPost
    {
        /// <summary>
        /// Posts the request XML to the review service and returns its reply as text.
        /// </summary>
        public static string runxxxxx(string p_strIPService, string p_strInputXml)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                return client.UploadString(m_strUrl(p_strIPService), "POST", p_strInputXml ?? "");
            }
        }

        /// <summary>
        /// Asks the review service for the prescription with the given id; the reply is not used by the caller.
        /// </summary>
        public static void runGetPrescription(string p_strIPService, string p_strMedId)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.QueryString["medId"] = p_strMedId ?? "";
                client.DownloadString(m_strUrl(p_strIPService));
            }
        }

        private static string m_strUrl(string p_strIPService)
        {
            string strAddress = (p_strIPService ?? "").Trim();
            if (strAddress.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || strAddress.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                return strAddress;
            }
            return "http://" + (strAddress.Length == 0 ? "127.0.0.1" : strAddress) + "/";
        }
    }
}
