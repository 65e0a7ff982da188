/*
 * Serves a WeChat official account's custom menu and the pages its buttons open. SetMenu is only
 * for an admin whose phoneNo cookie matches the decrypted Administrator setting. It gets one
 * access token and passes it in turn to DelMenu, SetDefaultMenu and GetMenu, so the old menu is
 * removed, the JSON from createDefaultMenuDate is posted, and the result is read back; the three
 * raw responses are returned joined by CRLF. The other actions take an optional customhjalririaid
 * from the query string and store it in a cookie only when none exists yet. They then either
 * redirect with it or build view links from it.
 */
using Common.WeChat;
using jalmeDor.Pub.CryptographyLib;
using solnonor.Attributes;
using System;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;

namespace solnonor.Controllers
{
    public class MenuController : Controller
    {
        [Authentication]
        [RoleVerify(new string[] { "admin" })]
        public ActionResult SetMenu()
        {
            // Collects every response or message as plain text for the single Content result at
            // the end.
            string strCon = "";
            // The Administrator setting is kept encrypted in AppSettings and decrypted here with
            // the Rjindal type. An empty result denies access even when the cookie matches.
            string strAdministrator = new clsSymmetricAlgorithm().m_strDecrypt(WebConfigurationManager.AppSettings["Administrator"], clsSymmetricAlgorithm.enmSymmetricAlgorithmType.Rjindal);

            // The attributes above run first. The phoneNo cookie must then equal the decrypted
            // value exactly, since string == is an ordinal, case-sensitive comparison.
            if (!string.IsNullOrEmpty(strAdministrator) && Request.Cookies["phoneNo"].Value == strAdministrator)
            {
                // One token is fetched and shared by all three calls below.
                string accessToken = wxcommon.GetAccessToken();
                // Order matters: deleting first lets the create call replace the whole menu, and
                // reading last shows what now exists. Each returned string is appended unparsed.
                strCon += DelMenu(accessToken) + "\r\n";
                strCon += SetDefaultMenu(accessToken) + "\r\n";
                strCon += GetMenu(accessToken);
            }
            else
            {
                // A denied caller still gets normal content, holding this message and a CRLF.
                strCon += "您没有权限" + "\r\n";
            }
            return Content(strCon);
        }

        /// <summary>
        /// Plain GET with the token in the query string; the response body is returned as text.
        /// </summary>
        public string GetMenu(string p_strAccessToken)
        {
            return wxcommon.webRequestGet("https://api.weixin.qq.com/cgi-bin/menu/get?access_token=" + p_strAccessToken);
        }

        public string DelMenu(string p_strAccessToken)
        {
            return wxcommon.webRequestGet("https://api.weixin.qq.com/cgi-bin/menu/delete?access_token=" + p_strAccessToken);
        }

        /// <summary>
        /// Posts the body from createDefaultMenuDate to the create endpoint. SetMenu deletes the
        /// old menu before calling this.
        /// </summary>
        public string SetDefaultMenu(string p_strAccessToken)
        {
            string urlmenu = "https://api.weixin.qq.com/cgi-bin/menu/create?access_token=" + p_strAccessToken;
            string data = createDefaultMenuDate();
            return wxcommon.webRequestPost(urlmenu, data);
        }

        public string createDefaultMenuDate()
        {
            // WEB_URL is prefixed to every button URL with no separator. A value ending in '/'
            // yields a doubled slash, and a null value leaves bare paths such as
            // /menu/records?getopenid=1.
            string strWEB_URL = WebConfigurationManager.AppSettings["WEB_URL"];

            // Hand-built JSON: three top-level buttons, each holding view-type sub_button entries
            // whose URLs all carry getopenid=1. WEB_URL is inserted unescaped, so it must contain
            // no double quote or backslash for the body to stay valid JSON.
            string button = "{\"button\":[{\"name\":\"个人中心\",\"sub_button\":[" +
                              "{\"type\":\"view\",\"name\":\"记录查询\", \"url\":\"" + strWEB_URL + "/menu/records?getopenid=1\"}," +
                              "{\"type\":\"view\",\"name\":\"我的二维码\", \"url\":\"" + strWEB_URL + "/personal/qrcode?getopenid=1\"}," +
                              "{\"type\":\"view\",\"name\":\"个人中心\", \"url\":\"" + strWEB_URL + "/personal/index?getopenid=1\"}]}," +
                              "{\"name\":\"云医院\",\"sub_button\":[" +
                              "{\"type\":\"view\",\"name\":\"免费咨询\", \"url\":\"" + strWEB_URL + "/callcenter/index?getopenid=1\"}," +
                              "{\"type\":\"view\",\"name\":\"挂号预约\", \"url\":\"" + strWEB_URL + "/menu/appointment?getopenid=1\"}," +
                              "{\"type\":\"view\",\"name\":\"我要缴费\", \"url\":\"" + strWEB_URL + "/payment/index?getopenid=1\"}," +    
                              "{\"type\":\"view\",\"name\":\"微官网\", \"url\":\"" + strWEB_URL + "/menu/wgwindex?getopenid=1\"}]}," +
                              "{\"name\":\"就诊优惠\",\"sub_button\":[" +
                              "{\"type\":\"view\",\"name\":\"附近医院\", \"url\":\"" + strWEB_URL + "/hjalriria/index?getopenid=1\"}," +
                              "{\"type\":\"view\",\"name\":\"积分中心\", \"url\":\"" + strWEB_URL + "/points/index?getopenid=1\"}," +
                              "{\"type\":\"view\",\"name\":\"推荐有奖\", \"url\":\"" + strWEB_URL + "/awards/index?getopenid=1\"}," +
                              "{\"type\":\"view\",\"name\":\"充值返现\", \"url\":\"" + strWEB_URL + "/recharge/index?getopenid=1\"}," +
                              "{\"type\":\"view\",\"name\":\"领取优惠券\", \"url\":\"" + strWEB_URL + "/coupon/index?getopenid=1\"}]}]}";

            return button;
        }

        public ActionResult WGWIndex()
        {
            // Stays empty when neither source has a value, so the redirect then ends with yyid=
            // and nothing after it.
            string customhjalririaid = string.Empty;
            string qsCustomhjalririaid = Request.QueryString["customhjalririaid"];

            //如果地址栏参数医院ID不为空，则保存到cookie里
            if (!string.IsNullOrWhiteSpace(qsCustomhjalririaid))
            {
                // An existing cookie is kept as is, so a newer id in the URL does not replace it.
                // This request still uses the URL value.
                HttpCookie cookie = Request.Cookies["customhjalririaid"];

                if (cookie == null)
                {
                    cookie = new HttpCookie("customhjalririaid");
                    cookie.Value = qsCustomhjalririaid;
                    // Expires one day from the server's local time.
                    cookie.Expires = DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookie);
                }

                customhjalririaid = qsCustomhjalririaid;
            }
            else if(HttpContext.Request.Cookies["hjalriria"] != null)
            {
                customhjalririaid = HttpContext.Request.Cookies["hjalriria"].Value;
            }

            // The id is appended as is as the yyid parameter.
            return Redirect("http://wgw.portal.example/index.aspx?yyid=" + customhjalririaid);
        }

        [Authentication]
        public ActionResult Records()
        {
            // Only records the id in a cookie for later requests; the view receives nothing from
            // this action.
            string customhjalririaid = Request.QueryString["customhjalririaid"];

            if (!string.IsNullOrEmpty(customhjalririaid))
            {
                HttpCookie cookie = Request.Cookies["customhjalririaid"];

                if (cookie == null)
                {
                    cookie = new HttpCookie("customhjalririaid");
                    cookie.Value = customhjalririaid;
                    cookie.Expires = DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookie);
                }
            }

            return View();
        }

        [Authentication]
        public ActionResult RecordsAI()
        {
            // Same cookie rule as Records, but it renders the RecordsAI view.
            string customhjalririaid = Request.QueryString["customhjalririaid"];

            if (!string.IsNullOrEmpty(customhjalririaid))
            {
                HttpCookie cookie = Request.Cookies["customhjalririaid"];

                if (cookie == null)
                {
                    cookie = new HttpCookie("customhjalririaid");
                    cookie.Value = customhjalririaid;
                    cookie.Expires = DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookie);
                }
            }

            return View();
        }

        public ActionResult Appointment()
        {
            // The exit line is logged in finally, so it appears even after an exception.
            wxcommon.m_mthWriteLog("进入Appointment");
            wxcommon.m_mthWriteLog(string.Format("[Log][Appointment][URL]{0} ", Request.Url.ToString()));

            try
            {
                string customhjalririaid = Request.QueryString["customhjalririaid"];

                wxcommon.m_mthWriteLog(string.Format("[Log][Appointment][customhjalririaid]{0} ", customhjalririaid));

                // "0" counts as a missing id. For example, ?customhjalririaid=0 takes the else
                // branch: no cookie is written and the links carry no parameter.
                if (!string.IsNullOrWhiteSpace(customhjalririaid) && customhjalririaid != "0")
                {
                    HttpCookie cookie = Request.Cookies["customhjalririaid"];

                    if (cookie == null)
                    {
                        cookie = new HttpCookie("customhjalririaid");
                        cookie.Value = customhjalririaid;
                        cookie.Expires = DateTime.Now.AddDays(1);
                        Response.Cookies.Add(cookie);
                    }
                    // The links carry the query id itself, so target pages get it even when an
                    // older cookie holds a different id.
                    ViewBag.appointment = string.Format("/appointment/index?customhjalririaid={0}", customhjalririaid);
                    ViewBag.waitqueue = string.Format("/home/Intelligent.aspx?customhjalririaid={0}", customhjalririaid);
                    ViewBag.myregister = string.Format("/home/myreg.aspx?customhjalririaid={0}", customhjalririaid);
                }
                else
                {
                    ViewBag.appointment = "/appointment/index";
                    ViewBag.waitqueue = "/home/Intelligent.aspx";
                    ViewBag.myregister = "/home/myreg.aspx";
                }
            }
            catch (Exception eError)
            {
                // The full exception text goes to the default log and the stack trace to the Error
                // log. The exception is swallowed, so the view still renders and the ViewBag links
                // may be unset.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][Appointment]{0}", eError.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][Appointment]{0}", eError.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开Appointment");
            }

            return View();
        }

        public ActionResult AppointmentAI()
        {
            wxcommon.m_mthWriteLog("进入AppointmentAI");
            wxcommon.m_mthWriteLog(string.Format("[Log][AppointmentAI][URL]{0} ", Request.Url.ToString()));

            try
            {
                string customhjalririaid = Request.QueryString["customhjalririaid"];

                wxcommon.m_mthWriteLog(string.Format("[Log][AppointmentAI][customhjalririaid]{0} ", customhjalririaid));

                // Same rule as Appointment, but the links point at the AI pages. The else branch
                // uses relative ../ paths and sets only appointment and myregister.
                if (!string.IsNullOrWhiteSpace(customhjalririaid) && customhjalririaid != "0")
                {
                    HttpCookie cookie = Request.Cookies["customhjalririaid"];

                    if (cookie == null)
                    {
                        cookie = new HttpCookie("customhjalririaid");
                        cookie.Value = customhjalririaid;
                        cookie.Expires = DateTime.Now.AddDays(1);
                        Response.Cookies.Add(cookie);
                    }

                    ViewBag.appointment = string.Format("/appointment/AIIndex?customhjalririaid={0}", customhjalririaid);
                    ViewBag.waitqueue = string.Format("/home/Intelligent.aspx?customhjalririaid={0}", customhjalririaid);
                    ViewBag.myregister = string.Format("/home/MyRegAI.aspx?customhjalririaid={0}", customhjalririaid);
                }
                else
                {
                    ViewBag.appointment = "../appointment/AIIndex";
                    ViewBag.myregister = "../home/MyRegAI.aspx";
                }
            }
            catch (Exception eError)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AppointmentAI]{0}", eError.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AppointmentAI]{0}", eError.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开AppointmentAI");
            }

            return View();
        }

        public ActionResult Appointment_BelleZa()
        {
            wxcommon.m_mthWriteLog("进入Appointment");
            wxcommon.m_mthWriteLog(string.Format("[Log][Appointment][URL]{0} ", Request.Url.ToString()));

            try
            {
                // A fixed id replaces the query string here, so the check below always passes for
                // this action.
                string customhjalririaid = "0000973";
                // Written only to the External cookie below.
                string strHjalriria="External_Comer";

                wxcommon.m_mthWriteLog(string.Format("[Log][Appointment][customhjalririaid]{0} ", customhjalririaid));

                if (!string.IsNullOrWhiteSpace(customhjalririaid) && customhjalririaid != "0")
                {
                    // The three cookies are each written only when absent. customhjalririaid and
                    // hjalriria both get the fixed id, and External gets strHjalriria.
                    HttpCookie cookie = Request.Cookies["customhjalririaid"];

                    if (cookie == null)
                    {
                        cookie = new HttpCookie("customhjalririaid");
                        cookie.Value = customhjalririaid;
                        // Cookies here last 30 days instead of the one day used by the other
                        // actions.
                        cookie.Expires = DateTime.Now.AddDays(30);
                        Response.Cookies.Add(cookie);
                    }

                    HttpCookie cookie_External = Request.Cookies["External"];
                    if (cookie_External == null)
                    {
                        cookie_External = new HttpCookie("External");
                        cookie_External.Value = strHjalriria;
                        cookie_External.Expires = DateTime.Now.AddDays(30);
                        Response.Cookies.Add(cookie_External);
                    }

                    HttpCookie cookie_h = Request.Cookies["hjalriria"];
                    if (cookie_h == null)
                    {
                        cookie_h = new HttpCookie("hjalriria");
                        cookie_h.Value = customhjalririaid;
                        cookie_h.Expires = DateTime.Now.AddDays(30);
                        Response.Cookies.Add(cookie_h);
                    }
                
                    // Same three links as Appointment, built from the fixed id.
                    ViewBag.appointment = string.Format("/appointment/Index?customhjalririaid={0}", customhjalririaid);
                    ViewBag.waitqueue = string.Format("/home/Intelligent.aspx?customhjalririaid={0}", customhjalririaid);
                    ViewBag.myregister = string.Format("/home/myreg.aspx?customhjalririaid={0}", customhjalririaid);
                }
                else
                {
                    ViewBag.appointment = "/appointment/index";
                    ViewBag.waitqueue = "/home/Intelligent.aspx";
                    ViewBag.myregister = "/home/myreg.aspx";
                }
            }
            catch (Exception eError)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][Appointment]{0}", eError.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][Appointment]{0}", eError.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                // Logs under the Appointment labels, so its entries cannot be told apart from
                // Appointment's by label alone.
                wxcommon.m_mthWriteLog("离开Appointment");
            }
            // The explicit path reuses Appointment's view; otherwise MVC would look for a view
            // named after this action.
            return View("~/Views/Menu/Appointment.cshtml");
        }

    }
}
