/*
 * Works like the generic webapi.InterfaceByHjalriria endpoint, except that the third argument
 * comes from the handler's own class name.
 */
using Common;
using jalmeDor;
using System;
using System.Web;
using System.Web.SessionState;

namespace solnonor.Handler
{
    /// <summary>
    /// WebApi 的摘要说明
    /// </summary>
    public class WxObdaTroInterFace_0000966 : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            try
            {
                // ToString is not overridden, so it yields the type's full name
                // "solnonor.Handler.WxObdaTroInterFace_0000966". The part after the last '_' is
                // "0000966", so renaming the class changes the value sent.
                string[] arrClass = this.ToString().Split('_');
                string strResult = Common.WeChat.webapi.InterfaceByHjalriria(context.Request, context.Response, arrClass[arrClass.Length - 1]);
                context.Response.Write(strResult);
            }
            catch (Exception ex)
            {
                Common.WeChat.wxcommon.WriteLog(ex.ToString() + "\r\n", "log");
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
