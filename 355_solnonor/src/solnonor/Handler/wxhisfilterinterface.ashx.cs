/*
 * Exposes a plain-text HTTP endpoint that passes the whole request and response to
 * webapi.InterfaceWithHisFilter and writes back the string it returns. Exceptions go to the
 * default log and are not rethrown, so the client gets whatever the response already holds.
 */
using Common;
using System;
using System.Web;
using System.Web.SessionState;

/// <summary>
/// Title：微信HIS过滤器接口
/// Desc ：WX - WebApi
/// </summary>
namespace solnonor.Handler
{
    /// <summary>
    /// WebApiHisFilter 的摘要说明
    /// </summary>
    public class WxHisFilterInterface : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            try
            {
                string strResult = Common.WeChat.webapi.InterfaceWithHisFilter(context.Request, context.Response);
                context.Response.Write(strResult);
            }
            catch (Exception ex)
            {
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Exception][ProcessRequest]{0}", ex.ToString()), "", "");
            }
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
