/*
 * Runs before each decorated controller action and either lets it proceed or replaces it with a
 * redirect. A URL containing getopenid=1 is sent to /GetOpenID/Index with that parameter removed
 * and the rest Base64-encoded in rel. Any other request must carry an accountTicket cookie that
 * decrypts to an unexpired ticket whose Name and UserData equal the accountId and phoneNo cookies.
 * Missing or empty cookies redirect to the Login route with the current URL. Which cookies are
 * required depends on whether the query string has customhjalririaid.
 */
using Common.WeChat;
using System;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web;

namespace solnonor.Attributes
{
    public class AuthenticationAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            wxcommon.m_mthWriteLog("进入OnActionExecuting", "", "");
            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][Controller]{0}", filterContext.RouteData.Values["controller"].ToString()), "", "");
            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][Action]{0}", filterContext.RouteData.Values["action"].ToString()), "", "");
            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][Url]{0}", HttpContext.Current.Request.Url.ToString()), "", "");

            // The test is a substring search on the whole URL text, not a lookup of a parsed query
            // parameter.
            if (System.Web.HttpContext.Current.Request.Url.ToString().Contains("getopenid=1"))
            {
                // The replacement order matters: "?getopenid=1&" goes first, so
                // .../a?getopenid=1&x=2 becomes .../a?x=2. Taking "?getopenid=1" first would leave
                // .../a&x=2. With the other two cases, .../a?getopenid=1 becomes .../a and
                // .../a?x=2&getopenid=1 becomes .../a?x=2.
                string m_strRedirected = System.Web.HttpContext.Current.Request.Url.ToString().Replace("?getopenid=1&", "?").Replace("?getopenid=1", "").Replace("&getopenid=1", "");
                string m_strRedirectedBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(m_strRedirected));
                filterContext.Result = new RedirectResult("/GetOpenID/Index?rel=" + m_strRedirectedBase64);

                // Returning here skips every cookie check below, so the redirect alone decides
                // this request.
                base.OnActionExecuting(filterContext);
                return;
            }

            try
            {
                //登录时写入的加密凭据须与账户号、手机号 Cookie 相符，否则按未登录处理
                bool blnLoggedIn = m_blnIsLoggedIn(filterContext.HttpContext.Request.Cookies);

                // Only whether this value is present or empty picks the branch. The value is
                // forwarded to Login in one redirect, but it is never compared with the
                // customhjalririaid cookie.
                string m_strCustomHjalririaID = HttpContext.Current.Request.QueryString["customhjalririaid"];
                if (string.IsNullOrEmpty(m_strCustomHjalririaID))
                {
                    // m_blnIsLoggedIn already fails when either cookie is missing. The explicit
                    // checks also reject empty values and feed the diagnostic logs below.
                    if (filterContext.HttpContext.Request.Cookies["phoneNo"] == null || filterContext.HttpContext.Request.Cookies["phoneNo"].Value == "" || filterContext.HttpContext.Request.Cookies["accountId"] == null || filterContext.HttpContext.Request.Cookies["accountId"].Value == "" || !blnLoggedIn)
                    {
                        // The log letters record the cause: A and C mean a missing cookie, and B
                        // and D print True for an empty value. If only the ticket failed to match,
                        // B and D both print their false marker.
                        if (filterContext.HttpContext.Request.Cookies["phoneNo"] == null)
                        {
                            wxcommon.m_mthWriteLog("[OnActionExecuting][A]", "", "");
                        }
                        else
                        {
                            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][B]{0}", filterContext.HttpContext.Request.Cookies["phoneNo"].Value == "" ? "True" : "Flase"), "", "");
                        }

                        if (filterContext.HttpContext.Request.Cookies["accountId"] == null)
                        {
                            wxcommon.m_mthWriteLog("[OnActionExecuting][C]", "", "");
                        }
                        else
                        {
                            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][D]{0}", filterContext.HttpContext.Request.Cookies["accountId"].Value == "" ? "True" : "Flase"), "", "");
                        }

                        // The rel value here is the raw current URL, unlike the Base64 form used
                        // for GetOpenID.
                        filterContext.Result = new RedirectToRouteResult("Login", new RouteValueDictionary { { "rel", System.Web.HttpContext.Current.Request.Url.ToString() } });
                    }
                    else if (filterContext.HttpContext.Request.Cookies["hjalriria"] == null || filterContext.HttpContext.Request.Cookies["hjalriria"].Value == "")
                    {
                        if (filterContext.HttpContext.Request.Cookies["hjalriria"] == null)
                        {
                            wxcommon.m_mthWriteLog("[OnActionExecuting][E]", "", "");
                        }
                        else
                        {
                            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][F]{0}", filterContext.HttpContext.Request.Cookies["hjalriria"].Value == "" ? "True" : "Flase"), "", "");
                        }

                        // This redirect carries no value beyond rel, unlike the page=hjalriria
                        // redirect in the other branch.
                        filterContext.Result = new RedirectToRouteResult("Login", new RouteValueDictionary { { "rel", System.Web.HttpContext.Current.Request.Url.ToString() } });
                    }
                }
                else
                {
                    // When the query asks for customhjalririaid, the cookie of that name must also
                    // be non-empty and not "0". Either failure counts the same as not being logged
                    // in.
                    if (filterContext.HttpContext.Request.Cookies["phoneNo"] == null || filterContext.HttpContext.Request.Cookies["phoneNo"].Value == "" || filterContext.HttpContext.Request.Cookies["accountId"] == null || filterContext.HttpContext.Request.Cookies["accountId"].Value == "" || filterContext.HttpContext.Request.Cookies["customhjalririaid"] == null || filterContext.HttpContext.Request.Cookies["customhjalririaid"].Value == "" || filterContext.HttpContext.Request.Cookies["customhjalririaid"].Value == "0" || !blnLoggedIn)
                    {
                        if (filterContext.HttpContext.Request.Cookies["phoneNo"] == null)
                        {
                            wxcommon.m_mthWriteLog("[OnActionExecuting][G]", "", "");
                        }
                        else
                        {
                            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][H]{0}", filterContext.HttpContext.Request.Cookies["phoneNo"].Value == "" ? "True" : "Flase"), "", "");
                        }

                        if (filterContext.HttpContext.Request.Cookies["accountId"] == null)
                        {
                            wxcommon.m_mthWriteLog("[OnActionExecuting][I]", "", "");
                        }
                        else
                        {
                            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][J]{0}", filterContext.HttpContext.Request.Cookies["accountId"].Value == "" ? "True" : "Flase"), "", "");
                        }

                        if (filterContext.HttpContext.Request.Cookies["customhjalririaid"] == null)
                        {
                            wxcommon.m_mthWriteLog("[OnActionExecuting][K]", "", "");
                        }
                        else
                        {
                            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][L]{0}", filterContext.HttpContext.Request.Cookies["customhjalririaid"].Value == "" ? "True" : "Flase"), "", "");
                            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][M]{0}", filterContext.HttpContext.Request.Cookies["customhjalririaid"].Value == "0" ? "True" : "Flase"), "", "");
                        }

                        // The query's customhjalririaid is passed to Login so it survives the
                        // redirect.
                        filterContext.Result = new RedirectToRouteResult("Login", new RouteValueDictionary { { "rel", System.Web.HttpContext.Current.Request.Url.ToString() }, { "customhjalririaid", m_strCustomHjalririaID } });
                    }
                    else if (filterContext.HttpContext.Request.Cookies["hjalriria"] == null || filterContext.HttpContext.Request.Cookies["hjalriria"].Value == "" || filterContext.HttpContext.Request.Cookies["customhjalririaid"] == null || filterContext.HttpContext.Request.Cookies["customhjalririaid"].Value == "" || filterContext.HttpContext.Request.Cookies["customhjalririaid"].Value == "0")
                    {
                        if (filterContext.HttpContext.Request.Cookies["hjalriria"] == null)
                        {
                            wxcommon.m_mthWriteLog("[OnActionExecuting][N]", "", "");
                        }
                        else
                        {
                            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][O]{0}", filterContext.HttpContext.Request.Cookies["hjalriria"].Value == "" ? "True" : "Flase"), "", "");
                        }

                        if (filterContext.HttpContext.Request.Cookies["customhjalririaid"] == null)
                        {
                            wxcommon.m_mthWriteLog("[OnActionExecuting][P]", "", "");
                        }
                        else
                        {
                            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][Q]{0}", filterContext.HttpContext.Request.Cookies["customhjalririaid"].Value == "" ? "True" : "Flase"), "", "");
                            wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][R]{0}", filterContext.HttpContext.Request.Cookies["customhjalririaid"].Value == "0" ? "True" : "Flase"), "", "");
                        }

                        // page=hjalriria lets the Login route tell this case apart from a plain
                        // login failure.
                        filterContext.Result = new RedirectToRouteResult("Login", new RouteValueDictionary { { "rel", System.Web.HttpContext.Current.Request.Url.ToString() }, { "page", "hjalriria" } });
                    }
                }
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[Exception][OnActionExecuting]{0}", ex.ToString()), "", "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开OnActionExecuting", "", "");
            }

            // When Result has been set above, MVC returns it instead of running the action.
            base.OnActionExecuting(filterContext);
        }

        /// <summary>
        /// 账户号、手机号 Cookie 与登录时写入的加密凭据相符
        /// </summary>
        public static bool m_blnIsLoggedIn(HttpCookieCollection p_objCookies)
        {
            // Both comparisons are exact, case-sensitive string equality. For example, with
            // cookies accountId=42 and phoneNo=555, the result is true only if the ticket's Name
            // is "42" and its UserData is "555".
            System.Web.Security.FormsAuthenticationTicket objTicket = m_objGetTicket(p_objCookies["accountTicket"]);
            return objTicket != null && p_objCookies["accountId"] != null && objTicket.Name == p_objCookies["accountId"].Value
                && p_objCookies["phoneNo"] != null && objTicket.UserData == p_objCookies["phoneNo"].Value;
        }

        /// <summary>
        /// 账户号 Cookie 与登录时写入的加密凭据相符
        /// </summary>
        public static bool m_blnIsTicketAccount(HttpCookieCollection p_objCookies)
        {
            // This is the same check as m_blnIsLoggedIn without the phoneNo and UserData
            // comparison. An account whose phone cookie differs still passes.
            System.Web.Security.FormsAuthenticationTicket objTicket = m_objGetTicket(p_objCookies["accountTicket"]);
            return objTicket != null && p_objCookies["accountId"] != null && objTicket.Name == p_objCookies["accountId"].Value;
        }

        /// <summary>
        /// 登录时写入的加密凭据；Cookie 不在、解不开或已过期时为 null
        /// </summary>
        public static System.Web.Security.FormsAuthenticationTicket m_objGetTicket(HttpCookie p_objCookie)
        {
            try
            {
                // A null cookie makes p_objCookie.Value throw. A value that fails to decrypt can
                // also throw. The catch below turns both cases into null.
                System.Web.Security.FormsAuthenticationTicket objTicket = System.Web.Security.FormsAuthentication.Decrypt(p_objCookie.Value);
                // Expired tickets are treated exactly like missing ones, so callers see a
                // logged-out user.
                return objTicket != null && !objTicket.Expired ? objTicket : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
