using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace solnonor
{
    /// <summary>
    /// 手机页面的公用方法：登录信息（站点登录写下的 cookies）与页面的 meta
    /// </summary>
    public class CommonHelper
    {
        /// <summary>
        /// 登录的账户与医院（cookies accountId、hjalriria）；没有登录时转到登录页，回来的地址为当前页
        /// </summary>
        public static LoginInfo IsLogin(HttpRequest p_objRequest, HttpResponse p_objResponse)
        {
            LoginInfo objLogin = new LoginInfo();
            HttpCookie objAccount = p_objRequest.Cookies["accountId"];
            HttpCookie objHjalriria = p_objRequest.Cookies["hjalriria"];
            objLogin.AccountId = objAccount == null ? "" : objAccount.Value;
            objLogin.HjalririaID = objHjalriria == null ? "" : objHjalriria.Value;
            if (string.IsNullOrEmpty(objLogin.AccountId))
            {
                p_objResponse.Redirect("/Account/Index?rel=" + HttpUtility.UrlEncode(p_objRequest.Url.ToString()));
            }
            return objLogin;
        }

        /// <summary>
        /// 列表里的长文字只显示前 p_intLength 个字
        /// </summary>
        public static string CutStr(string p_strText, int p_intLength)
        {
            return p_strText == null || p_strText.Length <= p_intLength ? p_strText : p_strText.Substring(0, p_intLength);
        }

        /// <summary>
        /// 手机页面的 viewport
        /// </summary>
        public static void s_mthInitPageMeta(Page p_objPage)
        {
            if (p_objPage.Header == null)
            {
                return;
            }
            HtmlMeta objMeta = new HtmlMeta();
            objMeta.Name = "viewport";
            objMeta.Content = "width=device-width, initial-scale=1.0, user-scalable=no";
            p_objPage.Header.Controls.Add(objMeta);
        }
    }

    /// <summary>
    /// 登录信息
    /// </summary>
    public class LoginInfo
    {
        public string AccountId = string.Empty;
        public string HjalririaID = string.Empty;
    }
}
