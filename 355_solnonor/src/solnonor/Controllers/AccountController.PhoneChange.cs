/*
 * Serves the page and AJAX endpoints for changing the phone number bound to an account, plus
 * helpers for ID-card checking, phone validation and query-string parsing. ModifyPhone fills the
 * view from cookies, the account's binding record and a system parameter. AjaxVerifyOldPhone and
 * AjaxModifyPhone both check an SMS code through clsCtl_Account with the code kind "MBP".
 * AjaxModifyPhone finds the account from the old number, refuses a new number that is already
 * bound, updates the number and then expires the login and WeChat cookies. Most endpoints answer
 * JSON objects with r and msg, and GetQueryString relies on MyUrlDeCode for decoding.
 */
using System;
using System.Collections.Specialized;
using System.Dynamic;
using System.Text;
using System.Web;
using System.Web.Mvc;
using Common.WeChat;
using solnonor.Attributes;
using System.Data.SqlClient;
using WcfBiz;
using System.Web.Configuration;
using Newtonsoft.Json;

namespace solnonor.Controllers
{
    public partial class AccountController : Controller
    {
        /// <summary>
        /// Builds the phone-change page: the current number comes from the phoneNo cookie, the
        /// nickname and avatar come from cookies or else from the binding record, and the welcome
        /// text comes from a per-hjalriria system parameter. The phoneNo and accountId cookies must
        /// exist, because their Value is read without a null check.
        /// </summary>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult ModifyPhone()
        {
            string oldPhone = HttpContext.Request.Cookies["phoneNo"].Value;
            string accountId = System.Web.HttpContext.Current.Request.Cookies["accountId"].Value;

            ViewBag.phoneNO = oldPhone;

            HttpCookie wxnameCookie = System.Web.HttpContext.Current.Request.Cookies["wxname"];
            HttpCookie wximgCookie = System.Web.HttpContext.Current.Request.Cookies["wximg"];
            // hjalririaid_chr stays empty when neither cookie is present. The hjalriria cookie
            // wins over customhjalririaid when both exist, and the chosen value feeds both the
            // view and the welcome lookup below.
            string hjalririaid_chr = "";
            if (HttpContext.Request.Cookies["hjalriria"] != null) {
                ViewBag.customhjalririaid = hjalririaid_chr = HttpContext.Request.Cookies["hjalriria"].Value;
            } else if (HttpContext.Request.Cookies["customhjalririaid"] != null) {
                ViewBag.customhjalririaid = hjalririaid_chr = HttpContext.Request.Cookies["customhjalririaid"].Value;
            }
            //优先取Cookie中的昵称
            if (wxnameCookie != null && wximgCookie != null)
            {
                // The nickname cookie is URL-decoded as UTF-8 before it is logged and shown. The
                // avatar cookie is passed through unchanged.
                string wxname = System.Web.HttpUtility.UrlDecode(wxnameCookie.Value, System.Text.Encoding.UTF8);
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[ModifyPhone][wxname]{0}", wxname), "", "");
                ViewBag.wxname = wxname;
                ViewBag.wximg = wximgCookie.Value;
            }
            else //如果没有取微信账号对应的昵称
            {
                WcfBiz.clsCtl_Account p = new WcfBiz.clsCtl_Account();
                string strImg = "";
                string strName = "";
                // The lookup fills name and image through out parameters. Only a positive row
                // count is used, so on zero or failure the view gets no nickname or image.
                long nRowCounts = p.GetBindInfoByAccountId(accountId, out strName, out strImg);
                if (nRowCounts > 0)
                {
                    ViewBag.WXName = strName;
                    // Backslash separators in the stored image path become forward slashes, so
                    // a\b.jpg becomes a/b.jpg.
                    ViewBag.WXImg = strImg.Replace("\\","/");
                }
            }

            if (!string.IsNullOrEmpty(hjalririaid_chr))
            { 
                // Reads system parameter 9748 for this hjalriria ID. A null or empty answer falls
                // back to the same default welcome text used when no ID is known.
                var hjalririaConfig = new WcfBiz.clsCtl_Account().m_strGetSysParamByHjalririaID("9748", hjalririaid_chr);
                if (string.IsNullOrEmpty(hjalririaConfig))
                {
                    hjalririaConfig = "欢迎使用慧诊平台";
                }
                ViewBag.welcome = hjalririaConfig;
            }
            else
            {
                ViewBag.welcome = "欢迎使用慧诊平台";
            }

            return View();
        }


        /// <summary>
        /// 更换绑定的手机号
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxModifyPhone()
        {
            // The account is identified from the posted oldphone value rather than from a cookie.
            string strNewPhone = HttpContext.Request.Form["newphone"];
            string strOldPhone = HttpContext.Request.Form["oldphone"];
            string strOldCode = HttpContext.Request.Form["oldcode"];
            string strNewCode = HttpContext.Request.Form["newcode"];

            Common.WeChat.wxcommon.WriteLog("AjaxModifyPhone() strNewPhone: " + strNewPhone, "AjaxModify");
            Common.WeChat.wxcommon.WriteLog("AjaxModifyPhone() strOldPhone: " + strOldPhone, "AjaxModify");
            // Codes are logged only as asterisks or as an empty string, so the log shows whether a
            // code was sent but not its value.
            Common.WeChat.wxcommon.WriteLog("AjaxModifyPhone() strOldCode: " + (string.IsNullOrEmpty(strOldCode) ? "" : "******"), "AjaxModify");
            Common.WeChat.wxcommon.WriteLog("AjaxModifyPhone() strNewCode: " + (string.IsNullOrEmpty(strNewCode) ? "" : "******"), "AjaxModify");

            object result = null;
            string strErr = "";
            string strAccountID = "";
            WcfBiz.clsCtl_Account p = new WcfBiz.clsCtl_Account();
            // CheckPhone returns the owning account ID through its out parameter. An empty or
            // whitespace ID means the old number is not bound, and the request ends with r=0
            // before any code check.
            p.CheckPhone(strOldPhone, out strErr, out strAccountID);
            if (string.IsNullOrWhiteSpace(strAccountID))
            {
                strErr = "查询原绑定手机记录失败";
                result = new { r = 0, msg = strErr };
                return Json(result);
            }

            Common.WeChat.wxcommon.WriteLog("AjaxModifyPhone() strAccountID: " + strAccountID, "AjaxModify");

            //这里对短信验证码的验证必须的，如果不验证，任何人知道手机号后都可以任意修改已绑定手机号码
            long lngRes = p.m_lngGetSMSCode(strAccountID, "MBP", strNewCode, out strErr);
            // A positive result means the code was accepted for this account and the kind "MBP".
            // Otherwise the service's error text in strErr is returned as msg.
            if (lngRes > 0)
            {
                string strIsUsed = "";
                // CheckPhone is reused on the new number. A positive result with a non-empty
                // account ID means the number already belongs to an account, and that includes
                // this same account, so the change is refused. A non-positive result or an empty
                // ID lets the update go ahead.
                lngRes = p.CheckPhone(strNewPhone, out strErr, out strIsUsed);
                if (lngRes > 0 && strIsUsed != "")
                {
                    Common.WeChat.wxcommon.WriteLog("AjaxModifyPhone() 该手机号已绑定其它账号: ", "AjaxModify");
                    result = new { r = 0, msg = "该手机号已绑定其它账号！" };
                }
                else
                {
                    Common.WeChat.wxcommon.WriteLog("AjaxModifyPhone() 更换手机号: ", "AjaxModify");
                    // The update is keyed by the account ID and the old number. A non-positive
                    // result gives the generic failure message.
                    lngRes = p.m_lngUpdateUserPhone(strAccountID, strOldPhone, strNewPhone);
                    if (lngRes > 0)
                    {
                        // Each cookie the request carried is sent back with yesterday's date,
                        // which makes the browser delete it. The client therefore drops its phone,
                        // account, role and WeChat identity cookies together after the number
                        // changes.
                        if (Request.Cookies["phoneNo"] != null)
                        {
                            Response.Cookies["phoneNo"].Expires = DateTime.Now.AddDays(-1);
                        }
                        if (Request.Cookies["hjalriria"] != null)
                        {
                            Response.Cookies["hjalriria"].Expires = DateTime.Now.AddDays(-1);
                        }
                        if (Request.Cookies["wxid"] != null)
                        {
                            Response.Cookies["wxid"].Expires = DateTime.Now.AddDays(-1);
                        }
                        if (Request.Cookies["wxname"] != null)
                        {
                            Response.Cookies["wxname"].Expires = DateTime.Now.AddDays(-1);
                        }
                        if (Request.Cookies["wximg"] != null)
                        {
                            Response.Cookies["wximg"].Expires = DateTime.Now.AddDays(-1);
                        }
                        if (Request.Cookies["accountRole"] != null)
                        {
                            Response.Cookies["accountRole"].Expires = DateTime.Now.AddDays(-1);
                        }
                        if (Request.Cookies["accountId"] != null)
                        {
                            Response.Cookies["accountId"].Expires = DateTime.Now.AddDays(-1);
                        }
                        if (Request.Cookies["customhjalririaid"] != null)
                        {
                            Response.Cookies["customhjalririaid"].Expires = DateTime.Now.AddDays(-1);
                        }

                        // r=1 with an empty msg signals success. Every failure path in this action
                        // uses r=0.
                        result = new { r = 1, msg = "" };
                    }
                    else
                    {
                        result = new { r = 0, msg = "更换绑定手机号失败！" };
                    }
                }
            }
            else
            {
                result = new { r = 0, msg = strErr };
            }

            return Json(result);
        }


        /// <summary>
        /// 验证原手机及验证码
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxVerifyOldPhone()
        {
            // Checks the posted oldcode against the account from the accountId cookie, using the
            // same "MBP" kind as the change itself. The cookie must be present, because its Value
            // is read directly.
            string strAccountID = System.Web.HttpContext.Current.Request.Cookies["accountId"].Value;
            string strOldPhone = HttpContext.Request.Form["oldphone"];
            string strOldCode = HttpContext.Request.Form["oldcode"];
            object result = null;
            string strErr = "";
            WcfBiz.clsCtl_Account p = new WcfBiz.clsCtl_Account();
            long lngRes = p.m_lngGetSMSCode(strAccountID, "MBP", strOldCode, out strErr);
            if (lngRes > 0)
            {
                result = new { r = 1, msg = "" };
            }
            else
            {
                result = new { r = 0, msg = strErr };
            }

            return Json(result);
        }

        /// <summary>
        /// Reports whether the account from the accountId cookie has a default patient. Any
        /// non-empty flag from m_lngGetDefaultPatient gives r=1, and an empty flag gives r=0 with a
        /// prompt to set one.
        /// </summary>
        [HttpPost]
        public ActionResult AjaxCheckDefault()
        {
            object result = null;
            string strAccountID = System.Web.HttpContext.Current.Request.Cookies["accountId"].Value;
            string strBlob = "";
            string strIsDefaultYes = "";

            WcfBiz.clsCtl_Personal p = new WcfBiz.clsCtl_Personal(strAccountID);
            p.m_lngGetDefaultPatient(out strBlob, out strIsDefaultYes);
            if (strIsDefaultYes != "")
            {
                result = new { r = 1, msg = "" };
            }
            else
            {
                result = new { r = 0, msg = "还没设置默认就诊人" };
            }

            return Json(result);
        }

        /// <summary>
        /// Derives a gender code, an age and a birthday from the posted ID card number through
        /// clsPublic.m_blnIDCardToAge. Unlike the phone endpoints, r=0 means success here and
        /// carries sex, age and birthday, while r=1 means the number was blank or rejected.
        /// </summary>
        [HttpPost]
        public ActionResult AjaxCheckIDCard()
        {
            object result = null;
            Common.WeChat.wxcommon.m_mthWriteLog("进入AjaxCheckIDCard", "", "");
            try
            {
                string strIDCard = Request.Form["idcard"];
                string strErr = "";
                if(!String.IsNullOrWhiteSpace(strIDCard))
                {
                    string strGenderCode = "";
                    string strAgeText = "";
                    string strBirthDayText = "";
                    if (clsPublic.m_blnIDCardToAge(strIDCard, ref strGenderCode, ref strAgeText, ref strBirthDayText))
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxCheckIDCard][strSex]{strGenderCode} ", "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxCheckIDCard][strAge]{strAgeText} ", "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxCheckIDCard][strBirth]{strBirthDayText} ", "", "");
                        result = new { r = 0, msg = strErr, sex = strGenderCode, age = strAgeText,birthday = strBirthDayText };
                    }
                    else
                    {
                        strErr = "请输入正确的身份证号";
                        result = new { r = 1, msg = strErr };
                    }
                }
                else
                {
                    strErr = "请输入身份证号";
                    result = new { r = 1, msg = strErr };
                }

            }
            catch (Exception ex)
            {
                // When an exception occurs, result stays null, so the action returns JSON null
                // rather than an r/msg object. The full exception goes to the default log and the
                // stack trace to the Error log file.
                Common.WeChat.wxcommon.m_mthWriteLog($"[A][Exception][AjaxCheckIDCard]{ex.ToString()}", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[A][Exception][AjaxCheckIDCard]{ex.StackTrace}", Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                Common.WeChat.wxcommon.m_mthWriteLog("离开AjaxCheckIDCard", "", "");
            }
            return Json(result);
        }

        /// <summary>
        /// 检测泰国手机号码合法性
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        private bool CheckGlobalPhoneNumber(string phoneNumber)
        {
            try
            {
                // Validation is asked only about region TH. Any exception it throws is reported as
                // false instead of being passed on.
                return GlobalPhone.GlobalPhone.Validate(phoneNumber, "TH");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 调取外链url，将其转为键值对
        /// </summary>
        /// <param name="queryString"></param>
        /// <param name="encoding"></param>
        /// <param name="isEncoded"></param>
        /// <returns></returns>
        private NameValueCollection GetQueryString(string queryString, Encoding encoding, bool isEncoded)
        {
            // Every question mark is removed, not just a leading one, so "?a=1" parses as "a=1".
            // queryString must not be null, since Replace is called on it first.
            queryString = queryString.Replace("?", "");
            // Keys compare case-insensitively and each assignment replaces the earlier value, so
            // "A=1&a=2" leaves a single key whose value is "2".
            NameValueCollection result = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
            if (!string.IsNullOrEmpty(queryString))
            {
                int count = queryString.Length;
                for (int i = 0; i < count; i++)
                {
                    int startIndex = i;
                    int index = -1;
                    // The inner loop scans to the next '&' or to the end, remembering only the
                    // first '='. The outer loop's i++ then steps past that '&'. Tracing "a=1&b":
                    // the first pass stops at index 3 with '=' at index 1, giving a=1. The second
                    // pass starts at 4 and finds no '=', giving b with a null value.
                    while (i < count)
                    {
                        char item = queryString[i];
                        if (item == '=')
                        {
                            if (index < 0)
                            {
                                index = i;
                            }
                        }
                        else if (item == '&')
                        {
                            break;
                        }
                        i++;
                    }
                    string key = null;
                    string value = null;
                    if (index >= 0)
                    {
                        key = queryString.Substring(startIndex, index - startIndex);
                        // The value runs from just after the first '=' up to the stop point, so
                        // "a=b=c" yields key a with value "b=c". An empty segment, as in
                        // "a=1&&b=2", yields an empty key with a null value.
                        value = queryString.Substring(index + 1, (i - index) - 1);
                    }
                    else
                    {
                        key = queryString.Substring(startIndex, i - startIndex);
                    }
                    if (isEncoded)
                    {
                        // With isEncoded set, key and value are both decoded through MyUrlDeCode.
                        // A null value, from a segment without '=', stays null.
                        result[MyUrlDeCode(key, encoding)] = MyUrlDeCode(value, encoding);
                    }
                    else
                    {
                        result[key] = value;
                    }
                    if ((i == (count - 1)) && (queryString[i] == '&'))
                    {
                        result[key] = string.Empty;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Decodes str with the given encoding. When no encoding is given, it picks UTF-8 or gb2312
        /// by testing whether str survives a UTF-8 decode and re-encode unchanged. Null input
        /// returns null.
        /// </summary>
        private string MyUrlDeCode(string str, Encoding encoding)
        {
            if (str == null)
            {
                return null;
            }
            if (encoding == null)
            {
                Encoding utf8 = Encoding.UTF8;
                //首先用utf-8进行解码  
                string code = HttpUtility.UrlDecode(str.ToUpper(), utf8);
                //将已经解码的字符再次进行编码  
                string encode = HttpUtility.UrlEncode(code, utf8).ToUpper();
                // The comparison is against str as given, while encode is uppercased. A string
                // made only of uppercase percent-escapes that form valid UTF-8 round-trips and
                // selects UTF-8. By contrast, "abc" comes back as "ABC" and "%41" comes back as a
                // plain "A", so both select gb2312.
                if (str == encode)
                    encoding = Encoding.UTF8;
                else
                    encoding = Encoding.GetEncoding("gb2312");
            }
            return HttpUtility.UrlDecode(str, encoding);
        }
    }

}
