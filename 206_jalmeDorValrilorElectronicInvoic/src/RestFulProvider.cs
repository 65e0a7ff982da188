/*
 * Calls a remote method by name at URL and returns the HTML-decoded response text, reporting
 * failures through errorMessage instead of throwing. Execute builds an HttpItem for HttpHelper,
 * while DoRestFulRequest goes through RestClient.
 */
using System;
using System.Text;
using System.Net;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    public class RestFulProvider
    {
        private const string HTTPMETHOD = "Post";
        private const string HTTPCONTENTTYPE = "application/x-www-form-urlencoded";

        public string URL { get; set; }

        /// <summary>
        /// Requests URL/name. GET appends "?" plus data and sends no body; other verbs post data as
        /// a form-encoded body. An exception from the request leaves html null and puts its message
        /// in errorMessage, and a null result also returns null.
        /// </summary>
        public string Execute(string name, string data, EnumHttpVerb method, out string errorMessage)
        {
            HttpHelper helper = null;
            HttpItem item = null;
            string html = null;
            errorMessage = string.Empty;

            try
            {
                helper = new HttpHelper();
                item = new HttpItem()
                {
                    URL = URL + "/" + name,
                    Encoding = System.Text.Encoding.UTF8,
                    Method = method == EnumHttpVerb.GET ? "Get" : HTTPMETHOD,
                    KeepAlive = false,
                    Connectionlimit = 50,
                    IsReset = true,
                    Expect100Continue = false,
                    ProtocolVersion = System.Net.HttpVersion.Version11
                };
                if (method == EnumHttpVerb.GET)
                {
                    item.URL = item.URL + "?" + data;
                }
                else
                {
                    item.ContentType = HTTPCONTENTTYPE;
                    item.Postdata = data;
                }
                HttpResult result = helper.GetHtml(item);
                if (result != null)
                {
                    html = result.Html;
                }
                html = HttpUtility.HtmlDecode(html);
            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
            }
            finally
            {
            }
            return html;
        }

        /// <summary>
        /// Unlike Execute, name is appended to URL with no "/", and the request uses RestClient's
        /// JSON content type. data is sent only when method is POST, so a GET drops it.
        /// errorMessage stays null on success here, whereas Execute leaves it empty.
        /// </summary>
        public string DoRestFulRequest(string name, string data, EnumHttpVerb method, out string errorMessage)
        {
            RestClient client = null;
            string html = null;
            errorMessage = null;
            try
            {
                client = new RestClient(this.URL, method, data);
                html = client.HttpRequest(name);
                html = HttpUtility.HtmlDecode(html);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
            finally
            {
            }
            return html;
        }
    }
}
