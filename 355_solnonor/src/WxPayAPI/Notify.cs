using System.Text;
using System.Web;

namespace WxPayAPI
{
    /// <summary>
    /// 支付结果通用通知类（微信支付）：接收微信支付后台 POST 的数据并验证签名，派生类重写 ProcessNotify
    /// 与 ZalranexPayNotify 相同，数据类为 WxPayData
    /// </summary>
    public class Notify
    {
        public Notify(HttpContextBase httpContextBase)
        {
            this.httpContextBase = httpContextBase;
        }

        public HttpContextBase httpContextBase { get; set; }

        /// <summary>
        /// 接收从微信支付后台发送过来的数据并验证签名
        /// </summary>
        public WxPayData GetNotifyData()
        {
            System.IO.Stream s = httpContextBase.Request.InputStream;
            int count = 0;
            byte[] buffer = new byte[1024];
            StringBuilder builder = new StringBuilder();
            System.IO.MemoryStream body = new System.IO.MemoryStream();
            while ((count = s.Read(buffer, 0, 1024)) > 0)
            {
                body.Write(buffer, 0, count);
            }
            builder.Append(Encoding.UTF8.GetString(body.ToArray()));
            s.Close();

            Log.Info(this.GetType().ToString(), "Receive data from WeChat : " + builder.ToString());

            WxPayData data = new WxPayData("");
            try
            {
                data.FromXml(builder.ToString());
            }
            catch (WxPayException ex)
            {
                //若签名错误，则立即返回结果给微信支付后台
                WxPayData res = new WxPayData("");
                res.SetValue("return_code", "FAIL");
                res.SetValue("return_msg", ex.Message);
                Log.Error(this.GetType().ToString(), "Sign check error : " + res.ToXml());
                httpContextBase.Response.Write(res.ToXml());
                httpContextBase.Response.End();
            }

            Log.Info(this.GetType().ToString(), "Check sign success");
            return data;
        }

        /// <summary>
        /// 派生类重写，实现通知的业务处理
        /// </summary>
        public virtual void ProcessNotify()
        {
        }
    }
}
