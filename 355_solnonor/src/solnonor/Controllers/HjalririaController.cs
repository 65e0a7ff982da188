/*
 * Serves a home page and a JSON info lookup for a Hjalriria id, recording entry, exit and failures
 * of each action through wxcommon logging. Index remembers the id from the query string in a
 * one-day cookie and loads a list filtered by the visitor's accountRole cookie. It also signs a
 * jsapi_ticket string, read from Application state, together with a fresh nonce, timestamp and
 * URL, in the WeChat JS-SDK signature format. AjaxLoadHjalririaInfo reads an id from the posted
 * form and returns details plus links, showing a feature link only when the stored flag for that
 * feature is not "0".
 */
using Common.WeChat;
using System;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using WcfBiz;

namespace solnonor.Controllers
{
    public class HjalririaController : Controller
    {
        /// <summary>
        /// 医院首页
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            wxcommon.m_mthWriteLog("进入HjalririaIndex", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][HjalririaIndex][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {
                //医院Id
                string strSetCustomHjalririaConfig = Request.QueryString["customhjalririaid"];
                wxcommon.m_mthWriteLog(string.Format("[Log][HjalririaIndex][A] strSetCustomHjalririaConfig : {0} ", strSetCustomHjalririaConfig), "", "");
                if (!string.IsNullOrEmpty(strSetCustomHjalririaConfig))
                {
                    HttpCookie myCookie_hjalriria = Request.Cookies["customhjalririaid"];
                    // The cookie is written only when none exists yet, so a later request with a
                    // different id leaves the earlier cookie value in place until it expires.
                    if (myCookie_hjalriria == null)
                    {
                        myCookie_hjalriria = new HttpCookie("customhjalririaid");
                        myCookie_hjalriria.Value = strSetCustomHjalririaConfig;
                        myCookie_hjalriria.Expires = DateTime.Now.AddDays(1);
                        Response.Cookies.Add(myCookie_hjalriria);
                    }
                }
                // The app id, nonce and timestamp placed in ViewBag are the same values that go
                // into the signed string below, so the page can hand matching values back
                // alongside the signature.
                ViewBag.appid = WxConfig.devlopID;

                ViewBag.nonce_str = Guid.NewGuid().ToString();

                // Elapsed milliseconds since the Unix epoch are truncated to a long, then
                // integer-divided by 1000 to give whole seconds; for example, 5,999 ms gives "5".
                ViewBag.timestamp = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds / 1000).ToString();
                // Without an accountRole cookie the list is requested for the "common" category.
                string strDeptCate = "common";
                if (Request.Cookies["accountRole"] != null)
                {
                    strDeptCate = HttpContext.Request.Cookies["accountRole"].Value;
                }
                ViewBag.dtHjalriria = new clsCtl_Common("").GetHjalririaInfoList(strDeptCate);

                // Each id has its own Application key; for example, id "12" reads
                // "jsapi_ticket12".
                string strApacheSvrSignature = "jsapi_ticket" + strSetCustomHjalririaConfig;
                string to = string.Empty;
                // An empty id or "0" falls back to the shared "jsapi_ticket" entry instead. If the
                // chosen Application entry is absent, ToString throws, the catch logs it, and the
                // view renders with no signature set.
                if (string.IsNullOrEmpty(strSetCustomHjalririaConfig) || strSetCustomHjalririaConfig == "0")
                {
                    string str2 = string.Concat(new object[] { "jsapi_ticket=", System.Web.HttpContext.Current.Application["jsapi_ticket"].ToString(), "&noncestr=", ViewBag.nonce_str, "&timestamp=", ViewBag.timestamp, "&url=", Request.Url.ToString() });
                    to = str2;
                }
                else
                {
                    string str2 = string.Concat(new object[] { "jsapi_ticket=", System.Web.HttpContext.Current.Application[strApacheSvrSignature].ToString(), "&noncestr=", ViewBag.nonce_str, "&timestamp=", ViewBag.timestamp, "&url=", Request.Url.ToString() });
                    to = str2;
                }
                wxcommon.WriteLog("hospi" + to + "\r\n", "log");

                // The signature is the lowercase hex SHA1 of the whole concatenated string, so the
                // nonce, timestamp and URL must match exactly what the page presents.
                ViewBag.signature = FormsAuthentication.HashPasswordForStoringInConfigFile(to, "SHA1").ToLower();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so Index always returns the view, possibly
                // with only part of ViewBag filled.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][HjalririaIndex]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][HjalririaIndex]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开HjalririaIndex", "", "");
            }
            return View();
        }

        /// <summary>
        /// 获取医院信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxLoadHjalririaInfo()
        {
            object obj = null;
            wxcommon.m_mthWriteLog("进入AjaxLoadHjalririaInfo", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadHjalririaInfo][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {
                //医院Id
                string strHjalririaId = Request.Form["hsid"];
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadHjalririaInfo][A] strHjalririaId : {0} ", strHjalririaId), "", "");
                DataTable dataTable1 = null;
                // The same id serves as the constructor argument and the query key for both
                // lookups.
                clsCtl_Common clsCtl_Common = new clsCtl_Common(strHjalririaId);
                clsCtl_Common.m_lngGetHjalririaInfo(strHjalririaId, ref dataTable1);
                DataTable dtHjalririaOpenedWxToolList = null;
                clsCtl_Common.m_lngGetHjalririaOpenedWxToolService(strHjalririaId, ref dtHjalririaOpenedWxToolList);
                // Feature links come from the first row of the opened-tool table; when that table
                // is null or empty, only the appointment and inquiry links are returned.
                if (dtHjalririaOpenedWxToolList != null && dtHjalririaOpenedWxToolList.Rows.Count > 0)
                {
                    // This assumes the details table has at least one row; a null or empty table
                    // throws here, and the response becomes JSON null.
                    DataRow drHjalriria = dataTable1.Rows[0];
                    DataRow drHjalririaOpenedWxToolinfo = dtHjalririaOpenedWxToolList.Rows[0];
                    // Each feature flag works the same way: "0" yields an empty link, and any
                    // other value yields its path with hsid; for example, recharge "1" with id "7"
                    // gives "/recharge/index?hsid=7".
                    obj = new
                    {
                        ret = 1,
                        hjalririaName = drHjalriria["hjalriria_name_chr"].ToString(),
                        hjalririaAdd = drHjalriria["address_vchr"].ToString(),
                        hjalririaPhone = drHjalriria["phone_number_chr"].ToString(),
                        hjalririaSpecial = drHjalriria["specialty"].ToString(),
                        hjalririaImg = drHjalriria["hjalririaimage"].ToString(),
                        hjalririaHref = "",
                        conponHref = (drHjalririaOpenedWxToolinfo["coupon"].ToString() == "0" ? "" : "/coupon/index?hsid=" + strHjalririaId),
                        chargeHref = (drHjalririaOpenedWxToolinfo["recharge"].ToString() == "0" ? "" : "/recharge/index?hsid=" + strHjalririaId),
                        awardHref = (drHjalririaOpenedWxToolinfo["awards"].ToString() == "0" ? "" : "/awards/index?hsid=" + strHjalririaId),
                        pointHref = (drHjalririaOpenedWxToolinfo["points"].ToString() == "0" ? "" : "/points/index?hsid=" + strHjalririaId),
                        appointmentHref = "/appointment/index?hsid=" + strHjalririaId,
                        inquiryHref = "http://wgw.hjalriria-portal.example/index.aspx?yyid=" + strHjalririaId
                    };

                }
                else
                {
                    // The details row is read the same way here, so a missing id fails in this
                    // branch as well.
                    DataRow drHjalriria = dataTable1.Rows[0];
                    obj = new
                    {
                        ret = 1,
                        hjalririaName = drHjalriria["hjalriria_name_chr"].ToString(),
                        hjalririaAdd = drHjalriria["address_vchr"].ToString(),
                        hjalririaPhone = drHjalriria["phone_number_chr"].ToString(),
                        hjalririaSpecial = drHjalriria["specialty"].ToString(),
                        hjalririaImg = drHjalriria["hjalririaimage"].ToString(),
                        hjalririaHref = "",
                        conponHref = "" ,
                        chargeHref = "",
                        awardHref = "",
                        pointHref = "",
                        appointmentHref = "/appointment/index?hsid=" + strHjalririaId,
                        inquiryHref = "http://wgw.hjalriria-portal.example/index.aspx?yyid=" + strHjalririaId
                    };
                }
            }
            catch (Exception ex)
            {
                // After a failure, obj is still null, so the client gets JSON null instead of an
                // object carrying ret.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoadHjalririaInfo]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoadHjalririaInfo]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开AjaxLoadHjalririaInfo", "", "");
            }
            // Both successful branches return objects with the same fields, so the client can read
            // them without checking which branch ran.
            return Json(obj);
        }
    }
}
