/*
 * Reads a payment notice from the request body, parses it with ZalranexPayData.FromXml and returns
 * the parsed data. When FromXml throws a WxPayException, a FAIL reply carrying that message is
 * written to the response and the response is ended. ProcessNotify is an empty virtual method
 * meant to be overridden by derived classes.
 */
using System.IO;
using System.Text;
using System.Web;

namespace WxPayAPI
{
    /// <summary>
    /// 支付结果通用通知类
    /// </summary>
    public class ZalranexPayNotify
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ZalranexPayNotify(HttpContextBase httpContextBase)
        {
            this.httpContextBase = httpContextBase;
        }

        public HttpContextBase httpContextBase { get; set; }

        /// <summary>
        /// 接收从微信支付后台发送过来的数据并验证签名
        /// </summary>
        /// <returns>微信支付后台返回的数据</returns>
        public ZalranexPayData GetNotifyData()
        {
            //接收从微信后台POST过来的数据
            System.IO.Stream s = httpContextBase.Request.InputStream;
            int count = 0;
            byte[] buffer = new byte[1024];
            StringBuilder builder = new StringBuilder();
            MemoryStream body = new MemoryStream();
            // The body is gathered in 1024-byte chunks and decoded as UTF-8 only once at the end,
            // so a multibyte character split across two chunks is still decoded correctly.
            while ((count = s.Read(buffer, 0, 1024)) > 0)
            {
                body.Write(buffer, 0, count);
            }
            builder.Append(Encoding.UTF8.GetString(body.ToArray()));
            s.Flush();
            s.Close();
            s.Dispose();

            Log.Info(this.GetType().ToString(), "Receive data from WeChat : " + builder.ToString());

            //转换数据格式并验证签名
            ZalranexPayData data = new ZalranexPayData("");
            // This instance was built with an empty hjalriria ID, which MakeSign() passes to
            // WxPayConfigCustom when checking this notice's signature.
            try
            {
                data.FromXml(builder.ToString());
            }
            catch (WxPayException ex)
            {
                //若签名错误，则立即返回结果给微信支付后台
                ZalranexPayData res = new ZalranexPayData("");
                // The FAIL reply is built with the same ZalranexPayData type, so ToXml turns these
                // two string fields into CDATA elements.
                res.SetValue("return_code", "FAIL");
                res.SetValue("return_msg", ex.Message);
                Log.Error(this.GetType().ToString(), "Sign check error : " + res.ToXml());
                httpContextBase.Response.Write(res.ToXml());
                httpContextBase.Response.End();
            }

            Log.Info(this.GetType().ToString(), "Check sign success");
            // Only WxPayException is caught above; any other exception from FromXml propagates to
            // the caller.
            return data;
        }

        //派生类需要重载下面的方法，以实现不同的业务逻辑



        /// <summary>
        /// 派生类重写，实现通知的业务处理
        /// </summary>
        public virtual void ProcessNotify()
        {


        }
    }
}
