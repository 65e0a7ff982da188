using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Web.Configuration;

namespace Common
{
    /// <summary>
    /// 短信通平台发验证码：向平台提交账号、密码、手机号与短信内容，带回平台的应答码（100 为已发出，108/110 为发送过频）。
    /// 平台地址与站点账号在 Web.config（SMS_URL、SMS_ACCOUNT、SMS_PASSWORD）；平台不应答时抛出异常，由调用方报发送失败。
    /// </summary>
    public static class SMSdxton
    {
        /// <summary>
        /// 用站点的短信账号发验证码（p_strType 为验证码类型，如 REG 注册、MBP 换手机号）
        /// </summary>
        public static string SendCode(string p_strPhone, string p_strCode, string p_strType, string p_strLoginPhone)
        {
            return SendCodeByAccount(p_strPhone, p_strCode, WebConfigurationManager.AppSettings["SMS_ACCOUNT"], WebConfigurationManager.AppSettings["SMS_PASSWORD"],
                WebConfigurationManager.AppSettings["SMS_URL"]);
        }

        /// <summary>
        /// 用指定的短信账号（医院自己的）向指定的平台地址发验证码
        /// </summary>
        public static string SendCodeByAccount(string p_strPhone, string p_strCode, string p_strAccount, string p_strPassword, string p_strUrl)
        {
            NameValueCollection objForm = new NameValueCollection();
            objForm.Add("account", p_strAccount);
            objForm.Add("password", p_strPassword);
            objForm.Add("mobile", p_strPhone);
            objForm.Add("content", string.Format("您的验证码是：{0}，10分钟内有效。", p_strCode));
            using (WebClient objClient = new WebClient())
            {
                return Encoding.UTF8.GetString(objClient.UploadValues(p_strUrl, objForm)).Trim();
            }
        }
    }
}
