/*
 * Links a WeChat user's OpenID to the signed-in account and then sends the browser back to a
 * target URL. Index reads a Base64 UTF-8 target URL from "rel" (or "wxid" when "rel" is empty) and
 * takes a seven-digit customhjalririaid from that URL's query. It uses that id to build a
 * WxConfigCustom that supplies the app id and secret. Inside the WeChat browser, a first visit
 * with no "code" is sent to WeChat's OAuth authorize page, which calls back into this same action
 * carrying "code". The code is exchanged for an access token and then for the user's profile. The
 * openid is stored against the cookie account, and the browser is redirected to the target only
 * when it is on this site's host. GetQueryString and MyUrlDeCode are the hand-written query parser
 * that Index uses on the target URL.
 */
using Common.WeChat;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WcfBiz;

namespace solnonor.Controllers
{
    /// <summary>
    /// 微信获取Openid
    /// </summary>
    public class GetOpenIDController : Controller
    {
        /// <summary>
        /// 访问入口
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            Common.WeChat.wxcommon.m_mthWriteLog("GetOpenIDController", "", "");
            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {

                // "rel" is the normal input; "wxid" is the name this action puts on its own OAuth
                // callback URL (see the redirect below), so the target survives the round trip
                // through WeChat.
                string rel = Request.QueryString["rel"];
                string wxid = Request.QueryString["wxid"];

                if (string.IsNullOrEmpty(rel))
                {
                    rel = wxid;
                }


                if (!string.IsNullOrEmpty(rel))
                {
                    // Convert.FromBase64String throws FormatException on text that is not Base64,
                    // and the Uri constructor throws on a relative or malformed address; the outer
                    // catch logs either one and the view is still returned.
                    string reurl = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(rel));
                    //微信网关的客户端环境可变参数提取
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController][A] reurl : {0} ", rel), "", "");
                    Uri uri = new Uri(reurl);
                    string uriQuery = uri.Query;
                    // isEncoded is false here, so values keep any percent-encoding and MyUrlDeCode
                    // is not reached from this call.
                    NameValueCollection QueryString = GetQueryString(uriQuery, null, false);

                    //其他系统测试标识参数
                    string strSetCustomHjalririaConfig = "";
                    #region 非检验模式下使用
                    // The lookup ignores case because GetQueryString builds its collection with
                    // OrdinalIgnoreCase; a missing key gives null.
                    if (null == QueryString["customhjalririaid"])
                    {
                        strSetCustomHjalririaConfig = "";
                    }
                    else
                    {
                        strSetCustomHjalririaConfig = QueryString["customhjalririaid"].ToString();
                    }
                    #endregion
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController] strSetCustomHjalririaConfig : {0} ", strSetCustomHjalririaConfig), "", "");

                    #region 获取访问参数
                    //参数设定集转换
                    string strHjalririaID = string.Empty;
                    // An id is accepted here only when it has exactly seven characters and parses
                    // as an int, e.g. "1234567". Any other value such as "12345" leaves
                    // strHjalririaID empty, and the fallback scan below is not tried.
                    if (!string.IsNullOrWhiteSpace(strSetCustomHjalririaConfig) && strSetCustomHjalririaConfig != "0")//数字判断长度和是否可转换为int
                    {
                        int ini = 0;
                        if (strSetCustomHjalririaConfig.Length == 7)
                        {
                            if (int.TryParse(strSetCustomHjalririaConfig, out ini))
                            {
                                strHjalririaID = strSetCustomHjalririaConfig;
                                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController][B] strHjalririaID : {0} ", strHjalririaID), "", "");
                            }
                        }
                    }
                    else
                    {
                        // The fallback runs when the key is absent, empty, whitespace or "0". It
                        // scans the raw URL with a case-sensitive match on the lowercase key and
                        // applies no length or number check.
                        try
                        {
                            //直接出版体登录路由判断
                            string strRoutingState = reurl;
                            if (!string.IsNullOrWhiteSpace(strRoutingState))
                            {
                                string[] arrRoutingState = strRoutingState.Split(new String[] { "?", "&" }, StringSplitOptions.RemoveEmptyEntries);
                                if (arrRoutingState != null && arrRoutingState.Length > 0)
                                {
                                    foreach (string strRouting in arrRoutingState)
                                    {
                                        if (strRouting.StartsWith("customhjalririaid="))
                                        {
                                            string[] arrNewRouting = strRouting.Split(new string[] { "customhjalririaid=" }, StringSplitOptions.RemoveEmptyEntries);
                                            if (arrNewRouting != null && arrNewRouting.Length == 1)//匹配到需要的字符串
                                            {
                                                strHjalririaID = arrNewRouting[0];
                                                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController][B] strHjalririaID : {0} ", strHjalririaID), "", "");
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            wxcommon.m_mthWriteLog(string.Format("[B][Exception][GetOpenIDController]{0}", ex.ToString()), "", "");
                            wxcommon.m_mthWriteLog(string.Format("[B][Exception][GetOpenIDController]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
                        }
                    }
                    #endregion

                    string userAgent = Request.UserAgent;
                    string strCustomHjalririaid = strHjalririaID;
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController] userAgent : {0} ", userAgent), "", "");
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController] strCustomHjalririaid : {0} ", strCustomHjalririaid), "", "");

                    string code = Request.QueryString["code"];
                    // strCustomHjalririaid may be empty here; WxConfigCustom then decides which
                    // app id and secret to use.
                    WxConfigCustom m_wxCustomConfig = new WxConfigCustom(strCustomHjalririaid);

                    // The "authorized" flag is set only on the callback URL built below. Without
                    // it, a user who declines authorization would come back with no code and be
                    // sent to WeChat again in a loop. Browsers that are not WeChat skip straight
                    // to the else branch and just get the view.
                    if (string.IsNullOrEmpty(code) && userAgent.ToLower().Contains("micromessenger") && string.IsNullOrEmpty(Request.QueryString["authorized"]))
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog("[Log][GetOpenIDController] 是微信浏览,若没有授权将重定向到微信授权页面", "", "");
                        // The callback URL is URL-encoded twice: rel inside the callback's query,
                        // then the whole callback as redirect_uri. This lets Base64 '+', '/' and
                        // '=' reach "wxid" intact. The scope snsapi_userinfo is what allows the
                        // later sns/userinfo call.
                        Response.Redirect("https://open.weixin.qq.com/connect/oauth2/authorize?appid=" + m_wxCustomConfig.devlopID + "&redirect_uri=" + HttpUtility.UrlEncode("http://" + Request.Url.Host + "/GetOpenID/index?wxid=" + HttpUtility.UrlEncode(rel) + "&authorized=authorized") + "&response_type=code&scope=snsapi_userinfo&state=STATE#wechat_redirect");
                    }
                    else
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController] code : {0} ", code), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController] m_wxCustomConfig.devlopID : {0} ", m_wxCustomConfig.devlopID), "", "");
                        // A non-WeChat visit or a declined authorization has no code, so nothing
                        // is linked and the plain view is returned.
                        if (!string.IsNullOrEmpty(code))
                        {
                            // This step swaps the one-time code for access_token and openid. An
                            // empty errcode in the JSON reply counts as success.
                            Common.WeChat.OAuthwxuser atandopenid = (Common.WeChat.OAuthwxuser)Newtonsoft.Json.JsonConvert.DeserializeObject(Common.WeChat.wxcommon.webRequestGet("https://api.weixin.qq.com/sns/oauth2/access_token?appid=" + m_wxCustomConfig.devlopID + "&secret=" + m_wxCustomConfig.devlogPsw + "&code=" + code + "&grant_type=authorization_code"), typeof(Common.WeChat.OAuthwxuser));

                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController] atandopenid.errcode : {0} ", atandopenid.errcode), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController] atandopenid.errmsg : {0} ", atandopenid.errmsg), "", "");

                            if (string.IsNullOrEmpty(atandopenid.errcode))
                            {
                                Common.WeChat.wxcommon.m_mthWriteLog("获取微信ID成功", "", "");
                                // This second call uses the token and openid from the first reply,
                                // so the two requests must run in this order.
                                Common.WeChat.OAuthwxuserinfo userinfo = (Common.WeChat.OAuthwxuserinfo)Newtonsoft.Json.JsonConvert.DeserializeObject(Common.WeChat.wxcommon.webRequestGet("https://api.weixin.qq.com/sns/userinfo?access_token=" + atandopenid.access_token + "&openid=" + atandopenid.openid + "&lang=zh_CN"), typeof(Common.WeChat.OAuthwxuserinfo));

                                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController] userinfo.errcode : {0} ", userinfo.errcode), "", "");

                                if (string.IsNullOrEmpty(userinfo.errcode))
                                {
                                    //用户账户ID
                                    string accountID = "";
                                    //账户号须与登录时写入的加密凭据相符，否则不按该账户绑定
                                    if (Request.Cookies["accountId"] != null && !string.IsNullOrEmpty(Request.Cookies["accountId"].Value) && Attributes.AuthenticationAttribute.m_blnIsTicketAccount(Request.Cookies))
                                    {
                                        accountID = Request.Cookies["accountId"].Value;
                                    }

                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenIDController] userinfo.openid : {0}{1} ", userinfo.openid, accountID), "", "");
                                    new clsCtl_Account().UpdateWxidByAccount(accountID, userinfo.openid);
                                    // The redirect goes to reurl only when it is http or https and
                                    // its host equals this request's host, compared without case.
                                    // Any other target falls through to the view.
                                    if ((uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase))
                                    {
                                        Response.Redirect(reurl);
                                    }
                                }
                                else
                                {
                                    Common.WeChat.wxcommon.m_mthWriteLog("微信登录出现异常，请重试。(1)", "", "");
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetOpenIDController]{0}", ex.ToString()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetOpenIDController]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");

            }
            finally
            {
                Common.WeChat.wxcommon.m_mthWriteLog("[out]GetOpenIDController", "", "");
            }
            // Reached after every path that does not redirect, including the logged exception
            // paths.
            return View();
        }

        #region 设置UrlDecode相关功能
        /// <summary>
        /// 获取url参数
        /// </summary>
        /// <param name="queryString"></param>
        /// <param name="encoding"></param>
        /// <param name="isEncoded"></param>
        /// <returns></returns>
        private NameValueCollection GetQueryString(string queryString, System.Text.Encoding encoding, bool isEncoded)
        {
            // This removes every '?' in the text, not just a leading one.
            queryString = queryString.Replace("?", "");
            // Keys are matched without case. Assigning through the indexer replaces an earlier
            // value, so with a duplicate key the last one wins.
            NameValueCollection result = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
            if (!string.IsNullOrEmpty(queryString))
            {
                int count = queryString.Length;
                // Each outer pass reads one pair. The inner loop stops on '&' and keeps only the
                // first '='. So "a=1&b=x=y&c" gives a="1", b="x=y", and c with a null value. The
                // outer i++ then steps past the '&'.
                for (int i = 0; i < count; i++)
                {
                    int startIndex = i;
                    int index = -1;
                    while (i < count)
                    {
                        char value = queryString[i];
                        if (value == '=')
                        {
                            if (index < 0)
                            {
                                index = i;
                            }
                        }
                        else if (value == '&')
                        {
                            break;
                        }
                        i++;
                    }
                    string key = null, value2 = null;
                    if (index >= 0)
                    {
                        key = queryString.Substring(startIndex, index - startIndex);
                        value2 = queryString.Substring(index + 1, (i - index) - 1);
                    }
                    else
                    {
                        key = queryString.Substring(startIndex, i - startIndex);
                    }
                    if (isEncoded)
                    {
                        result[MyUrlDeCode(key, encoding)] = MyUrlDeCode(value2, encoding);
                    }
                    else
                    {
                        result[key] = value2;
                    }
                    // When the '&' that ended this pair is the last character, the key just stored
                    // is set to an empty string, so "a=1&" gives a="".
                    if ((i == (count - 1)) && (queryString[i] == '&'))
                    {
                        result[key] = string.Empty;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// URL解码
        /// </summary>
        /// <param name="str"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        private string MyUrlDeCode(string str, System.Text.Encoding encoding)
        {
            // With no encoding given, the text is decoded as UTF-8 and then encoded again, and
            // upper case is used to match hex digits. When the result equals the input, UTF-8 is
            // kept; when it differs, the input is decoded with GetEncoding(" gb2312 ") instead.
            if (encoding == null)
            {
                System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                //首先用utf-8进行解码                     
                string code = System.Web.HttpUtility.UrlDecode(str.ToUpper(), utf8);
                //将已经解码的字符再次进行编码
                string encode = HttpUtility.UrlEncode(code, utf8).ToUpper();
                if (str == encode)
                    encoding = System.Text.Encoding.UTF8;
                else
                    encoding = System.Text.Encoding.GetEncoding(" gb2312 ");
            }
            return HttpUtility.UrlDecode(str, encoding);
        }
        #endregion
    }
}
