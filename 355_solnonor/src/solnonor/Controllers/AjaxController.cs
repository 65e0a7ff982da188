/*
 * Serves the AJAX endpoints that the web pages call: the WeChat JS-SDK config, reverse geocoding
 * through the Baidu map API, sending SMS verification codes, and the city list. Each action reads
 * its input from the request, calls helpers in Common.WeChat, Common.SMSdxton or the WcfBiz
 * service layer, and returns either raw content or a JSON object whose status field is 1 on
 * success and 0 on failure. The only state shared between requests is the jsapi ticket cached in
 * ASP.NET Application state. The two classes at the end are plain field holders with no behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml;
using Newtonsoft.Json;
using WcfBiz;
using System.Text;
using System.Security.Cryptography;
using Common.WeChat;
using System.Data;
using jalmeDor.Pub.CryptographyLib;

namespace solnonor.Controllers
{
    public class AjaxController : Controller
    {

        #region 邏輯方法

        #region 获取微信配置文件

        /// <summary>
        /// Returns the WeChat JS-SDK config string as raw content rather than JSON. An empty or "0"
        /// pCustomHjalririaid selects the central account; any other value selects a hospital
        /// account.
        /// </summary>
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult GetWeixinConfig()
        {
            string strCustomChannelID = Request.Params["pCustomHjalririaid"];
            // Builds the per-hospital cache key, e.g. channel "12" gives "jsapi_ticket12". It is
            // only read in the hospital branch.
            string strKey = "jsapi_ticket" + strCustomChannelID;
            string configStr = "";
            if (string.IsNullOrEmpty(strCustomChannelID) || strCustomChannelID == "0")
            {
                #region 中心公众号配置获取

                string jsapi_ticket = string.Empty;
                // The ticket is cached in Application state, which every user and request in the
                // process shares. Once it is set, later requests reuse it, and nothing in this
                // action clears or refreshes it.
                if (System.Web.HttpContext.Current.Application["jsapi_ticket"] != null)
                {
                    jsapi_ticket = System.Web.HttpContext.Current.Application["jsapi_ticket"].ToString();
                }
                else
                {
                    // The access-token call comes first, and only then is the jsapi ticket
                    // fetched. The fetched ticket is stored so the next request skips both calls.
                    Common.WeChat.wxcommon.GetAccessToken();
                    jsapi_ticket = Common.WeChat.wxcommon.GetJsapiTicket();
                    System.Web.HttpContext.Current.Application["jsapi_ticket"] = jsapi_ticket;
                }
                // GetConfig receives the live Request and Response along with the ticket and the
                // channel id. Its string result is passed back to the page unchanged.
                configStr = Common.WeChat.webapi.GetConfig(Request, Response, jsapi_ticket, strCustomChannelID);
                #endregion
            }
            else
            {
                #region 医院公众号配置获取

                string jsapi_ticket = string.Empty;
                // This branch looks up the cache under the channel-specific key built above. On a
                // miss it follows the same fetch sequence as the central branch.
                if (System.Web.HttpContext.Current.Application[strKey] != null)
                {
                    jsapi_ticket = System.Web.HttpContext.Current.Application[strKey].ToString();
                }
                else
                {
                    Common.WeChat.wxcommon.GetAccessToken();
                    jsapi_ticket = Common.WeChat.wxcommon.GetJsapiTicket();
                    System.Web.HttpContext.Current.Application["jsapi_ticket"] = jsapi_ticket;
                }
                configStr = Common.WeChat.webapi.GetConfig(Request, Response, jsapi_ticket, strCustomChannelID);

                #endregion
            }

            return Content(configStr);
        }
        #endregion

        #region 根据经纬度获取地址
        /// <summary>
        /// 根据经纬度获取地址
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult GetAddress()
        {
            // Every exit path goes through the single Json(result) at the end. Any exception,
            // including a missing XML node or a failed number conversion, becomes a status 0
            // result carrying the exception text.
            object result = null;
            string key = "YOUR_BAIDU_MAP_AK";
            // Longitude and latitude are inserted into the Baidu URL exactly as the client sent
            // them, with no parsing or range check here.
            string longitude = Request.Params["longitude"];
            string latitude = Request.Params["latitude"];

            //配置baiduapi的key
            try
            {
                string longitude_baiduapi = "";
                string latitude_baiduapi = "";
                //百度api
                string ret = wxcommon.webRequestGet("http://api.map.baidu.com/geoconv/v1/?coords=" + longitude + "," + latitude + "&from=1&to=5&ak=" + key + "&output=xml");
                XmlDocument xmldoc = new XmlDocument();
                // Setting XmlResolver to null stops LoadXml from resolving external DTDs or
                // entities named in the response.
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(ret);
                XmlNode xmlstatusnode = xmldoc.SelectSingleNode("/GeoconvResponse/status");
                // A status of "0" in the conversion reply means success. Any other value returns
                // that reply's message with status 0.
                if (xmlstatusnode.InnerText == "0")
                {
                    XmlNode xmlNodex = xmldoc.SelectSingleNode("/GeoconvResponse/result/point/x");
                    XmlNode xmlNodey = xmldoc.SelectSingleNode("/GeoconvResponse/result/point/y");
                    longitude_baiduapi = xmlNodex.InnerText;
                    latitude_baiduapi = xmlNodey.InnerText;
                    /**
                    * 根据经纬度获取地址信息
                    */
                    string strBaiduAddress = "", strBusiness = "", strProvince = "", strCity = "", strDistrict = "", strStreet = "";
                    // The converted values are passed in latitude,longitude order, the reverse of
                    // the first request. pois=1 asks Baidu to include nearby points of interest,
                    // which the nearest-place lookup below depends on.
                    string strResponse = wxcommon.webRequestGet("http://api.map.baidu.com/geocoder/v2/?ak=" + key + "&callback=renderReverse&location=" + latitude_baiduapi + "," + longitude_baiduapi + "&output=xml&pois=1");
                    XmlDocument xmlresponsedoc = new XmlDocument();
                    xmlresponsedoc.XmlResolver = null;
                    xmlresponsedoc.LoadXml(strResponse);
                    XmlNode xmlresponsestatus = xmlresponsedoc.SelectSingleNode("/GeocoderSearchResponse/status");
                    XmlNode xmlresponsemsg = xmlresponsedoc.SelectSingleNode("/GeocoderSearchResponse/message");
                    // If any of the address nodes read below is missing, SelectSingleNode returns
                    // null and the InnerText access throws. That lands in the catch block.
                    if (xmlresponsestatus.InnerText == "0")
                    {
                        strBaiduAddress = xmlresponsedoc.SelectSingleNode("/GeocoderSearchResponse/result/formatted_address").InnerText;
                        strBusiness = xmlresponsedoc.SelectSingleNode("/GeocoderSearchResponse/result/business").InnerText;
                        XmlNode xmlProvince = xmlresponsedoc.SelectSingleNode("/GeocoderSearchResponse/result/addressComponent/province");
                        XmlNode xmlCity = xmlresponsedoc.SelectSingleNode("/GeocoderSearchResponse/result/addressComponent/city");
                        XmlNode xmlDistrict = xmlresponsedoc.SelectSingleNode("/GeocoderSearchResponse/result/addressComponent/district");
                        XmlNode xmlStreet = xmlresponsedoc.SelectSingleNode("/GeocoderSearchResponse/result/addressComponent/street");
                        strProvince = xmlProvince.InnerText;
                        strCity = xmlCity.InnerText;
                        strDistrict = xmlDistrict.InnerText;
                        strStreet = xmlStreet.InnerText;

                        //获取最近的healthpost
                        SortedDictionary<int, string> dict = new SortedDictionary<int, string>();

                        // If the pois node is absent, this throws and the request ends in the
                        // catch below with status 0. If it has no children, curhjalriria is
                        // returned as an empty string.
                        foreach (XmlNode item in xmlresponsedoc.SelectSingleNode("/GeocoderSearchResponse/result/pois").ChildNodes)
                        {
                            // Convert.ToInt32 throws on a non-integer distance, and that ends the
                            // whole request in the catch.
                            int distance = Convert.ToInt32(item.SelectSingleNode("distance").InnerText);
                            // The dictionary is keyed by distance, so when two places share a
                            // distance, only the first one listed is kept.
                            if (!dict.ContainsKey(distance))
                            {
                                dict.Add(distance, item.SelectSingleNode("name").InnerText);
                            }
                        }

                        string curHjalriria = "";
                        //获取当前医院
                        if (dict.Values.Count > 0)
                        {
                            // SortedDictionary orders its values by ascending key, so the first
                            // value is the closest place. For example, distances 320, 85 and 150
                            // give the name stored under 85.
                            curHjalriria = dict.Values.First();
                        }

                        result = new
                        {
                            status = 1,
                            longitude = Convert.ToDouble(longitude_baiduapi).ToString("N6"),
                            latitude = Convert.ToDouble(latitude_baiduapi).ToString("N6"),
                            baiduaddress = strBaiduAddress,
                            business = strBusiness,
                            curhjalriria = curHjalriria,
                            province = strProvince,
                            city = strCity,
                            district = strDistrict,
                            street = strStreet
                        };

                    }
                    else
                    {
                        result = new
                        {
                            status = 0,
                            message = xmlresponsemsg.InnerText
                        };
                    }
                }
                else
                {
                    XmlNode xmlmsgnode = xmldoc.SelectSingleNode("/GeoconvResponse/message");
                    result = new
                    {
                        status = 0,
                        message = xmlmsgnode.InnerText
                    };
                }
            }
            catch (Exception ex)
            {
                result = new
                {
                    status = 0,
                    message = ex.ToString()
                };
            }

            return Json(result);
        }
        #endregion

        #region 發送驗證碼
        /// <summary>
        /// 獲取驗證碼
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Sendsmscode()
        {
            // result stays null if the outer catch fires, so in that case the response serializes
            // null instead of a status object.
            object result = null;
            wxcommon.m_mthWriteLog("进入发送验证码方法", wxcommon.m_strLogFileName("Sendsmscode"), "");
            try
            {
                //获取手机验证码
                string strPhone = Request.Form["phone"];
                string strCookiePhone = "";
                //判断cookie是否为空
                string Type = Request.Form["type"];
                string strCustomChannelID = Request.Form["pCustomHjalririaid"];
                // Type is upper-cased so the comparisons below ("BFV", "MBP") match regardless of
                // the case the client sent.
                Type = Type == null ? null : Type.ToUpper();

                wxcommon.m_mthWriteLog(string.Format("sendsmscode_type : {0}", Type), wxcommon.m_strLogFileName("Sendsmscode"), "");
                wxcommon.m_mthWriteLog(string.Format("sendsmscode_phone : {0}", strPhone), wxcommon.m_strLogFileName("Sendsmscode"), "");
                wxcommon.m_mthWriteLog(string.Format("strCustomChannelID : {0}", strCustomChannelID), wxcommon.m_strLogFileName("Sendsmscode"), "");

                // The phoneNo cookie is treated as the logged-in number only together with the signed
                // ticket that login wrote for that number. A cookie with an empty value, or without
                // its ticket, counts as not logged in.
                System.Web.Security.FormsAuthenticationTicket objTicket = Attributes.AuthenticationAttribute.m_objGetTicket(HttpContext.Request.Cookies["accountTicket"]);
                if (HttpContext.Request.Cookies["phoneNo"] != null && !string.IsNullOrEmpty(HttpContext.Request.Cookies["phoneNo"].Value)
                    && objTicket != null && objTicket.UserData == HttpContext.Request.Cookies["phoneNo"].Value)
                {
                    strCookiePhone = HttpContext.Request.Cookies["phoneNo"].Value;
                }

                // Type must be exactly three characters; this check runs before any type-specific
                // rule.
                if (string.IsNullOrEmpty(strPhone) || string.IsNullOrEmpty(Type) || Type.Length != 3)
                {
                    result = new
                    {
                        status = 0,
                        message = "请求参数有误。"
                    };
                    return Json(result);
                }

                // BFV is rejected unless the cookie and ticket check above produced a logged-in
                // number.
                if (Type == "BFV" && string.IsNullOrEmpty(strCookiePhone))
                {
                    result = new
                    {
                        status = 0,
                        message = "请求绑定好友账号时，必须先登录。"
                    };
                    return Json(result);
                }

                //判断绑定手机的类型
                string strCheckPhone = "";

                // For MBP the registration lookup uses the logged-in number rather than the
                // submitted one. The code is still sent to strPhone, the number the client
                // submitted.
                if (Type == "MBP")
                {
                    if (!string.IsNullOrWhiteSpace(strCookiePhone))
                    {
                        strCheckPhone = strCookiePhone;
                    }
                    else
                    {
                        result = new
                        {
                            status = 0,
                            message = "请求更换手机号码时，必须先登录。"
                        };
                        return Json(result);
                    }
                }
                else
                {
                    strCheckPhone = strPhone;
                }
                wxcommon.m_mthWriteLog(string.Format("strCheckPhone : {0}", strCheckPhone), wxcommon.m_strLogFileName("Sendsmscode"), "");

                //判断数据库是否存在次号码
                string strMessage = "", strAccountID = "";

                // CheckPhone returns the matching account id through an out parameter. An empty id
                // means no account uses that number, and the request stops before any SMS is sent.
                new WcfBiz.clsCtl_Account().CheckPhone(strCheckPhone, out strMessage, out strAccountID);

                if (string.IsNullOrWhiteSpace(strAccountID))
                {
                    result = new
                    {
                        status = 0,
                        message = "提交失败：此手机号未在微信公众号上注册！"
                    };
                    return Json(result);
                }

                wxcommon.m_mthWriteLog(string.Format("strAccountID : {0}", strAccountID), wxcommon.m_strLogFileName("Sendsmscode"), "");
                wxcommon.m_mthWriteLog(string.Format("strMessage : {0}", strMessage), wxcommon.m_strLogFileName("Sendsmscode"), "");

                try
                {
                    byte[] randomBytes = new byte[4];
                    using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
                    {
                        rng.GetBytes(randomBytes);
                    }
                    // Maps four random bytes to a six-digit code in the range 100000 to 999999.
                    // For example, 1234567 % 900000 = 334567, and adding 100000 gives 434567.
                    string no = (100000 + BitConverter.ToUInt32(randomBytes, 0) % 900000).ToString();

                    // res holds the reply code from the SMS gateway. Only "100" stores the code,
                    // "108" and "110" get specific messages, and anything else is a generic
                    // failure.
                    string res = "";
                    //如果是医院微信则调用短信通平台
                    if (!string.IsNullOrWhiteSpace(strCustomChannelID))
                    {
                        //获取医院短信通账号 密码
                        WcfBiz.clsCtl_Common m_OBJcontCommon = new WcfBiz.clsCtl_Common("");
                        DataTable tbSet = new DataTable();
                        m_OBJcontCommon.m_lngGetDxtonAccount(strCustomChannelID, ref tbSet);
                        //若设置有医院的短信通账号
                        if (tbSet != null && tbSet.Rows.Count > 0)
                        {
                            string account = tbSet.Rows[0]["account_chr"].ToString();
                            string password = tbSet.Rows[0]["password_chr"].ToString();
                            string pwdDecrypt = string.Empty;

                            try
                            {
                                // The stored password is decrypted before use. If decryption
                                // throws, the method returns at once with a channel-specific error
                                // and sends no SMS.
                                pwdDecrypt = new clsSymmetricAlgorithm().m_strDecrypt(password);
                            }
                            catch
                            {
                                result = new
                                {
                                    status = 0,
                                    message = string.Format("{0}短信通密码错误,发送失败", strCustomChannelID)
                                };
                                return Json(result);
                            }

                            // Unlike SendCode, this call is not given the type or the cookie
                            // number, only the phone, the code, the credentials and the gateway
                            // URL.
                            res = Common.SMSdxton.SendCodeByAccount(strPhone, no, account, pwdDecrypt, "http://sms.106jiekou.com/utf8/sms.aspx");
                        }
                        else
                        {
                            res = Common.SMSdxton.SendCode(strPhone, no, Type, strCookiePhone);
                        }
                    }
                    else
                    {
                        res = Common.SMSdxton.SendCode(strPhone, no, Type, strCookiePhone);
                    }
                    switch (res)
                    {
                        case "100":
                            //存储验证码
                            new WcfBiz.clsCtl_Personal(strAccountID).m_lngUpdateSMSCode(string.Format("{0}{1}", Type, no));
                            result = new
                            {
                                status = 1,
                                message = "已发送验证码，有效期10分钟。"
                            };
                            wxcommon.m_mthWriteLog(string.Format("[100]已发送验证码，有效期10分钟。[{0}]", Type), wxcommon.m_strLogFileName("Sendsmscode"), "");
                            break;
                        case "108":
                            result = new
                            {
                                status = 0,
                                message = "手机号码发送太频繁，请换号或隔天再发"
                            };
                            wxcommon.m_mthWriteLog(string.Format("[108]手机号码发送太频繁，请换号或隔天再发。[{0}]", Type), wxcommon.m_strLogFileName("Sendsmscode"), "");
                            break;
                        case "110":
                            result = new
                            {
                                status = 0,
                                message = "手机号发送频率持续过高，黑名单屏蔽数日"
                            };
                            wxcommon.m_mthWriteLog(string.Format("[110]手机号发送频率持续过高，黑名单屏蔽数日。[{0}]", Type), wxcommon.m_strLogFileName("Sendsmscode"), "");
                            break;
                        default:
                            result = new
                            {
                                status = 0,
                                message = "发送验证码失败，请重试。"
                            };
                            wxcommon.m_mthWriteLog(string.Format("[default]发送验证码失败，请重试。[{0}]", Type), wxcommon.m_strLogFileName("Sendsmscode"), "");
                            break;
                    }
                }
                catch (Exception ex)
                {
                    result = new
                    {
                        status = 0,
                        message = "发送验证码失败，请重试。"
                    };
                    // This log call passes an empty file name instead of the Sendsmscode log name
                    // used elsewhere in the method.
                    wxcommon.m_mthWriteLog(string.Format("[Exception][Sendsmscode][发送验证码失败，请重试。]{0}", ex.ToString()), "", "");
                }
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[Exception][Sendsmscode]{0}", ex.ToString()), "", "");
            }
            finally
            {
                // The finally block writes the exit log on every path, including the early returns
                // above.
                wxcommon.m_mthWriteLog("退出发送验证码方法", wxcommon.m_strLogFileName("Sendsmscode"), "");
            }

            return Json(result);
        }
        #endregion

        #region 获取城市
        /// <summary>
        /// 获取城市
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxLoadCities()
        {
            object result = null;
            DataTable Citys = null;

            clsCtl_Common m_common = new clsCtl_Common("");
            // m_lngGetCity fills the table by ref. A null or empty table produces the status 0
            // result.
            m_common.m_lngGetCity(ref Citys);
            if (Citys != null && Citys.Rows.Count > 0)
            {
                //将所有父节点添加进来
                var data = from d in Citys.AsEnumerable()
                           group d by new
                           {
                               key = d.Field<string>("code_vchr")
                           }
                              into l
                              select new
                              {
                                  key = l.Key.key,
                                  val = from x in l.AsEnumerable()
                                        select new
                                        {
                                            name = x.Field<string>("name_vchr")
                                        }
                              };

                // data is a deferred LINQ query, so the grouping actually runs when Json
                // serializes the result.
                result = new { status = 1, data = data };
            }
            else
            {
                result = new { status = 0, message = "查询出错了!" };
            }

            return Json(result);
        }
        #endregion
        #endregion

    }


    /// <summary>
    /// Holds one hospital's id and name together with the city it belongs to, all as public string
    /// fields.
    /// </summary>
    public class HjalririaClass
    {
        /// <summary>
        /// 所属城市
        /// </summary>
        public string cityname;

        /// <summary>
        /// 医院ID
        /// </summary>
        public string hsid;

        /// <summary>
        /// 医院名称
        /// </summary>
        public string hsname;


    }

    /// <summary>
    /// Links a campus hospital's id and name to the id of its parent group hospital.
    /// </summary>
    public class HjalririaJTClass
    {
        /// <summary>
        /// 集团医院ID
        /// </summary>
        public string parent_hjalririaid_chr;

        /// <summary>
        /// 院区医院ID
        /// </summary>
        public string hjalririaid_chr;

        /// <summary>
        /// 医院名称
        /// </summary>
        public string hjalriria_name_chr;


    }
}
