/*
 * Exposes a plain-text HTTP endpoint that passes the request and response to
 * webapi.InterfaceByHjalriria with an empty third argument and writes back the returned string.
 * Any exception is passed, with a line break, to wxcommon.WriteLog under "log", and nothing more
 * is written to the response.
 */
using Common;
using Common.WeChat;
using jalmeDor;
using System;
using System.Web;
using System.Web.SessionState;

/// <summary>
/// Title：微信接口
/// </summary>
namespace solnonor.Handler
{
    /// <summary>
    /// WebApi 的摘要说明
    /// </summary>
    public class WxInterface : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            try
            {
                string strResult = webapi.InterfaceByHjalriria(context.Request, context.Response, "");
                context.Response.Write(strResult);
            }
            catch (Exception ex)
            {
                wxcommon.WriteLog(ex.ToString() + "\r\n", "log");
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
