/*
 * Serves the account actions for WeChat users: password login over AJAX, choosing a default
 * hjalriria id, and showing the pay-password reset page. AjaxLogin checks the phone number and an
 * MD5-derived password with clsCtl_Account. On success it fetches the WeChat avatar into H_Images,
 * records the WeChat binding and writes thirty-day cookies, including an encrypted accountTicket.
 * Those cookies are the shared state the other two actions read. AjaxSetDefaultHjalriria refuses
 * callers whose phoneNo cookie is missing or fails the ticket check, then stores the chosen id in
 * two cookies. ReSetPayPwd reads phoneNo, accountId and those ids back to fill ViewBag.
 */
using Common.WeChat;
using solnonor.Attributes;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using WcfBiz;
namespace solnonor.Controllers
{
    public partial class AccountController : Controller
    {
        /// <summary>
        /// 重置支付密码页面
        /// </summary>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult ReSetPayPwd()
        {
            // Both cookies are written by a successful AjaxLogin, and their values pick the
            // account whose WeChat binding and cards are loaded below.
            string phoneNo = HttpContext.Request.Cookies["phoneNo"].Value;
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            ViewBag.phone = phoneNo;
            string strHjalririaId = "";
            // The hjalriria cookie wins over customhjalririaid; if neither was sent the id stays
            // empty and the fixed welcome text is used further down.
            if (HttpContext.Request.Cookies["hjalriria"] != null)
            {
                strHjalririaId = HttpContext.Request.Cookies["hjalriria"].Value;
            }
            else if (HttpContext.Request.Cookies["customhjalririaid"] != null)
            {
                strHjalririaId = HttpContext.Request.Cookies["customhjalririaid"].Value;
            }
            // The same id is exposed to the view under two ViewBag names.
            ViewBag.customhjalririaid = ViewBag.strHjalririaId = strHjalririaId;
            clsCtl_Account m_objAcc = new WcfBiz.clsCtl_Account();
            string wx_name = "", wx_img = "";
            // ViewBag.WXName, WXImg and welcome are only set when the lookup returns a positive
            // value; otherwise the view gets them unset.
            if (m_objAcc.GetBindInfoByAccountId(accountId, out wx_name, out wx_img) > 0)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AccountIndex][ViewBag.WXName]{0}", wx_name), "", "");
                // AjaxLogin URL-encodes the WeChat name before passing it to UpdateBingWX, so it
                // is decoded here with the same UTF-8 encoding for display.
                ViewBag.WXName = System.Web.HttpUtility.UrlDecode(wx_name, System.Text.Encoding.UTF8);
                // AjaxLogin stores the avatar path with backslashes, as
                // \H_Images\HI{accountId}.png; flipping them gives a URL-style path for the view.
                ViewBag.WXImg = wx_img.Replace(@"\", "/");
                if (!string.IsNullOrEmpty(strHjalririaId))
                {
                    // Reads system parameter "9748" scoped to the selected hjalriria id; an empty
                    // result falls back to the same fixed text used when no id is known.
                    string welecome = m_objAcc.m_strGetSysParamByHjalririaID("9748", strHjalririaId);
                    if (string.IsNullOrEmpty(welecome)) welecome = "欢迎使用康宁平台";
                    ViewBag.welcome = welecome;
                }
                else
                {
                    ViewBag.welcome = "欢迎使用康宁平台";
                }
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AccountIndex][ViewBag.WXName]{0}", ViewBag.WXName), "", "");
            }
            // Cards bound under the account owner are handed to the view as a DataTable; the
            // call's return value is not checked, so dtList can still be null.
            WcfBiz.clsCtl_PatientManager m_objPatManager = new WcfBiz.clsCtl_PatientManager(accountId, phoneNo);
            DataTable dtList = null;
            m_objPatManager.m_lngGetBindCardListInOwner(out dtList);

            ViewBag.dtCardHjalririaList = dtList;
            return View();
        }
        /// <summary>
        /// Removes line breaks, spaces and tabs, all Unicode punctuation, an extra listed set of
        /// symbols, and any char whose UTF-32 bytes start with 253 then 255, then uppercases the
        /// rest. Example: "a b,c!" loses the space to give "ab,c!", the \p{P} pass drops ',' and
        /// '!' to give "abc", and ToUpper returns "ABC".
        /// </summary>
        public string StrDelectEmoji(string str)
        {
            str = str.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
            //删除标点符号
            str = System.Text.RegularExpressions.Regex.Replace(str,
                      @"[\p{P}*]", "");
            // This second pass catches symbols outside the punctuation category, such as ￥, +, =,
            // <, >, ^, ×, $ and ~.
            str = System.Text.RegularExpressions.Regex.Replace(str, "[ \\[ \\] \\^ \\-_*×――(^)$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，'；,.;\"‘’“”-]", "").ToUpper();
            // foreach walks the string as it was before the loop, so reassigning str inside does
            // not disturb the iteration; each Replace drops every copy of that char at once.
            foreach (var item in str)
            {
                // Each char is a single UTF-16 code unit, encoded on its own; only the first two
                // bytes of the result decide whether it is removed.
                byte[] charBytes = Encoding.UTF32.GetBytes(item.ToString());
                if (charBytes[0].ToString() == "253" && charBytes[1].ToString() == "255")
                {
                    str = str.Replace(item.ToString(), "");
                }
            }
            return str;
        }
        /// <summary>
        /// Resolves the URL's host and returns true only when it resolves to at least one address
        /// and every address lies outside loopback, private, link-local and similar non-public
        /// ranges. One such address is enough to reject the whole host.
        /// </summary>
        private static bool IsPublicHost(Uri uri)
        {
            System.Net.IPAddress[] addrs;
            // A DNS failure is treated as not public, so AjaxLogin skips the download instead of
            // throwing.
            try { addrs = System.Net.Dns.GetHostAddresses(uri.DnsSafeHost); }
            catch { return false; }
            if (addrs.Length == 0) return false;
            foreach (System.Net.IPAddress addr in addrs)
            {
                // IPv4-mapped IPv6 addresses are unwrapped so the IPv4 range checks below apply to
                // them too.
                System.Net.IPAddress ip = addr.IsIPv4MappedToIPv6 ? addr.MapToIPv4() : addr;
                if (System.Net.IPAddress.IsLoopback(ip) || ip.IsIPv6LinkLocal || ip.IsIPv6SiteLocal) return false;
                byte[] b = ip.GetAddressBytes();
                // Rejects 0/8, 10/8, 127/8, 169.254/16, 172.16–172.31, 192.168/16 and 100.64/10
                // (100.64 to 100.127).
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork
                    && (b[0] == 0 || b[0] == 10 || b[0] == 127 || (b[0] == 169 && b[1] == 254)
                        || (b[0] == 172 && b[1] >= 16 && b[1] <= 31) || (b[0] == 192 && b[1] == 168)
                        || (b[0] == 100 && b[1] >= 64 && b[1] <= 127))) return false;
                // Masking the low bit of the first byte matches fc00::/7, the IPv6 unique local
                // range.
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 && (b[0] & 0xFE) == 0xFC) return false;
            }
            return true;
        }
        /// <summary>
        /// Returns JSON {Code, Msg}: 1 on success, 0 on a rejected login with the service's
        /// message. If anything throws, obj stays null and null is serialized; a missing password
        /// is one such case, because Encoding.GetBytes(null) throws.
        /// </summary>
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxLogin()
        {
            object obj = null;
            wxcommon.m_mthWriteLog("进入AjaxLogin", "", "");

            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][URL]{0}", Request.Url.ToString()), "", "");
            try
            {
                string login_phone = Request.Form["phone"];
                string login_pwd = Request.Form["password"];
                string login_wxid = Request.Form["wxid"];
                string isios = Request["isios"];

                // The WeChat name is URL-encoded here, and this encoded form is the one logged and
                // passed to UpdateBingWX; ReSetPayPwd decodes it again.
                string wxName = HttpUtility.UrlEncode(Request.Form["wxname"], Encoding.UTF8);
                wxcommon.m_mthWriteLog(string.Format("转换后的微信名：{0}", wxName), "", "");


                string wxImg = Request.Form["wximg"];

                string strWxConfigCustomID = Request.Form["pCustomHjalririaid"];

                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][login_phone]{0}", login_phone), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][login_pwd]{0}", "******"), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][login_wxid]{0}", login_wxid), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][login_isios]{0}", isios), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][wxname]{0}", wxName), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][wximg]{0}", wxImg), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][strWxConfigCustomID]{0}", strWxConfigCustomID), "", "");

                byte[] MD5result = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(login_pwd));

                StringBuilder sb = new StringBuilder();
                // Each digest byte is appended as an unpadded decimal number with no separator, so
                // bytes 0x01, 0xAB become "1171". This exact string goes to both m_lngWXLogin and
                // m_lngUpdateLoginStatus.
                foreach (byte h in MD5result)
                {
                    sb.Append(h);
                }

                login_pwd = sb.ToString();



                clsCtl_Account m_objAccountCtl = new WcfBiz.clsCtl_Account();
                string m_strErrMsg = "";
                string m_strAccountId = "";
                wxcommon.m_mthWriteLog("[Log][AjaxLogin][m_lngWXLogin]比对登录帐号和密码", "", "");
                // Success needs both a positive return value and a non-blank account id.
                if (m_objAccountCtl.m_lngWXLogin(login_phone, login_pwd, out m_strErrMsg, out m_strAccountId) > 0 && !string.IsNullOrWhiteSpace(m_strAccountId))
                {
                    wxcommon.m_mthWriteLog("[Log][AjaxLogin][m_lngWXLogin]登录成功", "", "");

                    obj = new { Code = 1, Msg = "" };

                    #region DownLoadFile

                    // The avatar file name depends only on the account id, so each login for the
                    // same account targets the same file.
                    string strTitle = "HI" + m_strAccountId + ".png";

                    using (System.Net.WebClient wclinet = new System.Net.WebClient())
                    {
                        try
                        {


                            string filePath = (Server.MapPath("/") + "\\H_Images\\");

                            Uri imgUri;
                            // Only an absolute http or https URL whose host passes IsPublicHost is
                            // downloaded. Anything else is logged and login continues with Code 1.
                            if (Uri.TryCreate(wxImg, UriKind.Absolute, out imgUri)
                                && (imgUri.Scheme == Uri.UriSchemeHttp || imgUri.Scheme == Uri.UriSchemeHttps)
                                && IsPublicHost(imgUri))
                            {
                                // A missing H_Images folder is created first; both branches then
                                // download to the same path.
                                if (!System.IO.Directory.Exists(filePath))
                                {
                                    System.IO.Directory.CreateDirectory(filePath);
                                    wclinet.DownloadFile(imgUri, filePath + strTitle);
                                }
                                else
                                {
                                    wclinet.DownloadFile(imgUri, filePath + strTitle);
                                }
                            }
                            else
                            {
                                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][wximg]not an allowed http(s) url: {0}", wxImg), "", "");
                            }
                        }
                        catch (Exception ex)
                        {
                            // A download failure is only logged and does not change the success
                            // result already set.
                            wxcommon.m_mthWriteLog(string.Format("[Exception][AjaxLogin]{0}", ex.ToString()), "", "");
                        }
                    }
                    #endregion
                    // strTitle is never blank here, so the binding is updated whenever a wxid and
                    // name were posted. The stored path is recorded even if the download was
                    // skipped or failed.
                    if (!string.IsNullOrWhiteSpace(m_strAccountId) && !string.IsNullOrWhiteSpace(login_wxid) && !string.IsNullOrWhiteSpace(wxName) && !string.IsNullOrWhiteSpace(strTitle))
                    {
                        m_objAccountCtl.UpdateBingWX(m_strAccountId, login_wxid, wxName, @"\H_Images\" + strTitle);
                    }

                    Response.Cookies["wxid"].Value = login_wxid;
                    Response.Cookies["wxid"].Expires = DateTime.Now.AddDays(30);

                    // This cookie holds the decoded form value, not the encoded name passed to
                    // UpdateBingWX.
                    Response.Cookies["wxname"].Value = System.Web.HttpUtility.UrlDecode(Request.Form["wxname"], Encoding.UTF8);
                    Response.Cookies["wxname"].Expires = DateTime.Now.AddDays(30);

                    Response.Cookies["wximg"].Value = wxImg;
                    Response.Cookies["wximg"].Expires = DateTime.Now.AddDays(30);

                    Response.Cookies["phoneNo"].Value = login_phone;
                    Response.Cookies["phoneNo"].Expires = DateTime.Now.AddDays(30);

                    Response.Cookies["accountId"].Value = m_strAccountId;
                    Response.Cookies["accountId"].Expires = DateTime.Now.AddDays(30);

                    Response.Cookies["accountRole"].Value = "test";
                    Response.Cookies["accountRole"].Expires = DateTime.Now.AddDays(30);

                    //账户号和手机号加密签名后写入登录凭据，身份验证时据此核对
                    Response.Cookies["accountTicket"].Value = System.Web.Security.FormsAuthentication.Encrypt(new System.Web.Security.FormsAuthenticationTicket(1, m_strAccountId, DateTime.Now, DateTime.Now.AddDays(30), true, login_phone));
                    Response.Cookies["accountTicket"].Expires = DateTime.Now.AddDays(30);

                    // The successful login is recorded with the hashed password, the wxid and the
                    // posted custom hjalriria id.
                    m_objAccountCtl.m_lngUpdateLoginStatus(login_phone, login_pwd, true, login_wxid, strWxConfigCustomID);
                }
                else
                {
                    wxcommon.m_mthWriteLog("[Log][AjaxLogin][m_lngWXLogin]登录失败", "", "");
                    obj = new { Code = 0, Msg = m_strErrMsg };
                    // Cookies are expired by setting a past date, and only those the client
                    // actually sent. The WeChat cookies are cleared only when the request carried
                    // a wxid.
                    if (Request.Cookies["phoneNo"] != null) Response.Cookies["phoneNo"].Expires = DateTime.Now.AddDays(-1);
                    if (Request.Cookies["hjalriria"] != null) Response.Cookies["hjalriria"].Expires = DateTime.Now.AddDays(-1);
                    if (Request.Cookies["accountRole"] != null) Response.Cookies["accountRole"].Expires = DateTime.Now.AddDays(-1);
                    if (Request.Cookies["accountId"] != null) Response.Cookies["accountId"].Expires = DateTime.Now.AddDays(-1);

                    if (!string.IsNullOrEmpty(login_wxid))
                    {
                        if (Request.Cookies["wxid"] != null) Response.Cookies["wxid"].Expires = DateTime.Now.AddDays(-1);
                        if (Request.Cookies["wxname"] != null) Response.Cookies["wxname"].Expires = DateTime.Now.AddDays(-1);
                        if (Request.Cookies["wximg"] != null) Response.Cookies["wximg"].Expires = DateTime.Now.AddDays(-1);
                    }
                    // Failed attempts are recorded through the same call, with false as the status
                    // flag.
                    m_objAccountCtl.m_lngUpdateLoginStatus(login_phone, login_pwd, false, login_wxid, strWxConfigCustomID);
                }
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLogin]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLogin]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开AjaxLogin", "", "");
            }
            return Json(obj);
        }
        /// <summary>
        /// Saves the chosen hjalriria id for a logged-in user and returns {Code, Msg}. Code is 2
        /// when the phoneNo or ticket check fails, 3 when no id was posted and 1 on success; null
        /// is returned if an exception escapes.
        /// </summary>
        [HttpPost]
        public ActionResult AjaxSetDefaultHjalriria()
        {
            object obj = null;
            wxcommon.m_mthWriteLog("进入AjaxSetDefaultHjalriria", "", "");
            try
            {
                //手机号、账户号须与登录时写入的加密凭据相符，否则按未登录处理
                if (System.Web.HttpContext.Current.Request.Cookies["phoneNo"] == null || System.Web.HttpContext.Current.Request.Cookies["phoneNo"].Value == ""
                    || !Attributes.AuthenticationAttribute.m_blnIsLoggedIn(System.Web.HttpContext.Current.Request.Cookies))
                {
                    wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][phoneNo]{0}", "Cookies中的phoneNo为空或与登录凭据不符"), "", "");
                    obj = new { Code = 2, Msg = "" };
                    return Json(obj);
                }

                string login_hjalriria = Request.Form["hjalriria"];
                if (string.IsNullOrEmpty(login_hjalriria))
                {
                    wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][login_hjalriria]{0}", "登录医院ID为空"), "", "");
                    obj = new { Code = 3, Msg = "" };
                    return Json(obj);
                }


                // Whether the request carried the cookie only picks between Add and the indexer;
                // both paths leave it set to the posted id for thirty days.
                HttpCookie hjalriria = Request.Cookies["hjalriria"];

                if (hjalriria == null)
                {
                    hjalriria = new HttpCookie("hjalriria");
                    hjalriria.Value = login_hjalriria;
                    hjalriria.Expires = DateTime.Now.AddDays(30);
                    Response.Cookies.Add(hjalriria);
                }
                else
                {
                    Response.Cookies["hjalriria"].Value = login_hjalriria;
                    Response.Cookies["hjalriria"].Expires = DateTime.Now.AddDays(30);
                }

                HttpCookie customhjalriria = Request.Cookies["customhjalririaid"];

                if (customhjalriria == null)
                {
                    // customhjalririaid gets the same value, so ReSetPayPwd finds this id
                    // whichever cookie it checks first.
                    customhjalriria = new HttpCookie("customhjalririaid");
                    customhjalriria.Value = login_hjalriria;
                    customhjalriria.Expires = DateTime.Now.AddDays(30);
                    Response.Cookies.Add(customhjalriria);
                }
                else
                {
                    Response.Cookies["customhjalririaid"].Value = login_hjalriria;
                    Response.Cookies["customhjalririaid"].Expires = DateTime.Now.AddDays(30);
                }

                #region 跟新微信绑定医院Id
                try
                {
                    // The server-side binding update uses one of two calls. If the account has a
                    // default patient with a card number, that card is tied to the id; otherwise
                    // the phone-based bind lookup runs with the new id.
                    string strAccountId = HttpContext.Request.Cookies["accountId"].Value;
                    string strCardNo = "", strPatId = "";
                    clsCtl_Personal m_objPersionCtlObj = new clsCtl_Personal(strAccountId);
                    m_objPersionCtlObj.m_lngGetDefaultPatient(out strPatId, out strCardNo);
                    if (strCardNo != "")
                    {
                        string backMessge = "";
                        clsCtl_PatientManager m_objPatientManager = new clsCtl_PatientManager(strAccountId);
                        m_objPatientManager.m_lngGetMyPatientCardId(strCardNo, login_hjalriria, out backMessge);
                    }
                    else
                    {
                        string phoneNo = HttpContext.Request.Cookies["phoneNo"].Value;
                        clsCtl_Common m_objCommon = new clsCtl_Common("");
                        DataTable dt = null;
                        m_objCommon.m_lngGetWXBindInfoByPhoneNo(phoneNo, strAccountId, 0, login_hjalriria, ref dt);
                    }
                }
                catch (Exception)
                {
                }
                #endregion

                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLogin][login_hjalriria]{0}", login_hjalriria), "", "");

                obj = new { Code = 1, Msg = "" };
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxSetDefaultHjalriria]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxSetDefaultHjalriria]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开AjaxSetDefaultHjalriria", "", "");
            }
            return Json(obj);
        }
    }
}
