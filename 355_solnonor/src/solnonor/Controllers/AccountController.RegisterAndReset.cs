/*
 * Handles the account endpoints for phone registration, phone checks, login and payment password
 * resets, logout and the page choice after a switch. Each endpoint answers a POST with a JSON
 * object whose result field is 1 or 0 and whose msg field holds a message or a redirect path. Each
 * action creates its own WcfBiz controller objects, calls them for phone lookup, SMS code checks
 * and updates, and treats a return value above zero as success. State between requests lives in
 * cookies: registration writes phoneNo, hjalriria, accountId, accountTicket and the WeChat group
 * for thirty days, a password reset extends some of them to ten days, and logout expires them. All
 * three actions that take a password turn it into the same decimal MD5 string.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Mvc;
using WcfBiz;
using Common.WeChat;
using solnonor.Attributes;
using System.Data;

namespace solnonor.Controllers
{
    public partial class AccountController : Controller
    {

        /// <summary>
        /// 注册验证
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxRegister()
        {
            // objResult stays null if an exception is thrown before any branch assigns it, and the
            // action then returns JSON null.
            object objResult = null;
            wxcommon.m_mthWriteLog("进入AjaxRegister", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxRegister][URL]{0}", Request.Url.ToString()), "", "");

            try
            {
                // parentAccountId is only logged and passed through to AddBindInfo.
                string sParentAccountId = Request.Form["parentAccountId"];
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxRegister][parentAccountId]{0}", sParentAccountId), "", "");

                string register_phone = Request.Form["phone"];
                string register_pwd = Request.Form["password"];
                string register_vcode = Request.Form["vcode"].Trim();
                string register_wxid = Request.Form["wxid"];
                string username = Request.Form["username"];
                string usersex = Request.Form["sex"];
                // The WeChat nickname is URL-encoded as UTF-8 before use, so UpdateBingWX and the
                // wxname cookie both receive the encoded form; for example, a space becomes "+".
                string wxname = HttpUtility.UrlEncode(Request.Form["wxname"], Encoding.UTF8);
                string wximg = Request.Form["wximg"];
                string hjalririaid = Request.Form["hjalririaid"];
                // isios is read through Request, which searches the query string, form, cookies
                // and server variables, not only the form.
                string isios = Request["isios"];

                string pCustomHjalririaid = Request.Form["pCustomHjalririaid"];
                string idCard = Request.Form["idcard"];
                string address = Request.Form["address"];
                string hsid = Request.Form["hsid"];
                // Validation runs in order and stops at the first failure: empty phone, then empty
                // password, then the code check. Each failure returns result 0 with a fixed
                // message.
                if (string.IsNullOrEmpty(register_phone))
                {
                    objResult = new { result = 0, msg = "手机号不能为空" };
                }
                else if (string.IsNullOrEmpty(register_pwd))
                {
                    objResult = new { result = 0, msg = "密码不能为空" };
                }
                else if (!CheckGlobalPhoneNumber(register_phone) && string.IsNullOrEmpty(register_vcode) && register_vcode.Length != 10)
                {
                    objResult = new { result = 0, msg = "验证码不能为空" };
                }
                else
                {
                    // lngRes is reused across the whole chain of service calls. Each step
                    // overwrites it, and each later test sees only the most recent value.
                    long lngRes = 0;
                    WcfBiz.clsCtl_Account objAccount = new WcfBiz.clsCtl_Account();
                    string strMessage = "";
                    string strAccountID = "";

                    //验证手机号是否已注册
                    lngRes = objAccount.CheckPhone(register_phone, out strMessage, out strAccountID);

                    wxcommon.WriteLog("AjaxRegister() Test [register_phone] 验证手机号:" + register_phone, "RegisterTest");
                    wxcommon.WriteLog("AjaxRegister() Test [strMessage] 验证手机号:" + strMessage, "RegisterTest");
                    wxcommon.WriteLog("AjaxRegister() Test [strAccountID] 验证手机号:" + strAccountID, "RegisterTest");
                    wxcommon.WriteLog("AjaxRegister() Test [lngRes] 验证手机号:" + lngRes, "RegisterTest");

                    // A positive CheckPhone result lets registration continue with the
                    // strAccountID from that lookup. Zero or a negative value falls to the else
                    // branch, which returns the service's strMessage with result 0.
                    if (lngRes > 0)
                    {
                        string p_strMessage = string.Empty;

                        wxcommon.WriteLog("AjaxRegister() Test [register_vcode] 验证验证码:" + register_vcode, "RegisterTest");
                        wxcommon.WriteLog("AjaxRegister() Test [strAccountID] 验证验证码:" + strAccountID, "RegisterTest");

                        // Numbers accepted by CheckGlobalPhoneNumber skip the SMS check, so lngRes
                        // keeps the positive CheckPhone value and the next test passes. Other
                        // numbers have their code verified under the "REG" type against
                        // strAccountID.
                        if (!CheckGlobalPhoneNumber(register_phone))
                        {
                            lngRes = objAccount.m_lngGetSMSCode(strAccountID, "REG", register_vcode, out p_strMessage);
                            wxcommon.WriteLog("AjaxRegister() Test [p_strMessage] 验证验证码:" + p_strMessage, "RegisterTest");
                            wxcommon.WriteLog("AjaxRegister() Test [lngRes] 验证验证码:" + lngRes, "RegisterTest");
                        }

                        // A failed SMS check returns p_strMessage from m_lngGetSMSCode as msg, so
                        // the service's wording reaches the client.
                        if (lngRes > 0)
                        {
                            wxcommon.WriteLog("AjaxRegister() 插入数据", "RegisterTest");
                            #region 密码MD5加密

                            // Each MD5 byte is appended as an unpadded decimal number with no
                            // separator, not as hex. For example, bytes 0x0A, 0xFF, 0x03 give
                            // "102553", so the string is 16 to 48 digits long. AjaxResetPassword
                            // and AjaxResetPayPassword repeat this exact transform, so all stored
                            // passwords take the same form.
                            byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(register_pwd));
                            StringBuilder sb = new StringBuilder();
                            foreach (byte item in md5)
                            {
                                sb.Append(item);
                            }
                            register_pwd = sb.ToString();

                            #endregion

                            #region 插入注册信息

                            wxcommon.m_mthWriteLog("AjaxRegister() 插入数据 注册绑定信息 strAccountID;" + strAccountID, "RegisterTest", "");
                            wxcommon.m_mthWriteLog("AjaxRegister() 插入数据 注册绑定信息 register_phone;" + register_phone, "RegisterTest", "");
                            wxcommon.m_mthWriteLog("AjaxRegister() 插入数据 注册绑定信息 register_pwd;******", "RegisterTest", "");
                            wxcommon.m_mthWriteLog("AjaxRegister() 插入数据 注册绑定信息 register_wxid;" + register_wxid, "RegisterTest", "");
                            wxcommon.m_mthWriteLog("AjaxRegister() 插入数据 注册绑定信息 username;" + username, "RegisterTest", "");
                            wxcommon.m_mthWriteLog("AjaxRegister() 插入数据 注册绑定信息 usersex;" + usersex, "RegisterTest", "");
                            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxRegister][parentAccountId]{0}", sParentAccountId), "", "");
                            // AddBindInfo receives the hashed password, the optional fields as
                            // posted and sParentAccountId, each of which may be null when the form
                            // omits it.
                            lngRes = objAccount.AddBindInfo(strAccountID, register_phone, register_pwd, register_wxid,
                                username, usersex, idCard, address, sParentAccountId);

                            wxcommon.WriteLog("AjaxRegister() 插入数据 注册绑定信息 lngRes;" + lngRes, "RegisterTest");
                            // Cookies and the success message are written only when AddBindInfo
                            // returns a positive value. Otherwise the response reports
                            // registration failure.
                            if (lngRes > 0)
                            {
                                //判断为新增用户，指定绑定微信信息
                                wxcommon.WriteLog("AjaxRegister() 插入数据 注册绑定信息 register_wxid;" + register_wxid, "RegisterTest");
                                // WeChat binding and the avatar download happen only when a wxid
                                // was posted.
                                if (!string.IsNullOrEmpty(register_wxid))
                                {
                                    //下载并保存微信头像
                                    string file_name = "HI" + strAccountID + ".png";
                                    using (WebClient client = new WebClient())
                                    {
                                        // The empty catch swallows download and directory errors,
                                        // so a bad image URL never stops registration.
                                        try
                                        {
                                            // Server.MapPath("/") gives the site root on disk, and
                                            // the image folder is appended with backslashes.
                                            string strPath = Server.MapPath("/") + @"\H_Images\";
                                            Uri imgUri;
                                            // The avatar is fetched only when wximg parses as an
                                            // absolute http or https URL that is not loopback and
                                            // that IsPublicHost accepts. Any other value skips the
                                            // download without a message.
                                            if (Uri.TryCreate(wximg, UriKind.Absolute, out imgUri)
                                                && (imgUri.Scheme == Uri.UriSchemeHttp || imgUri.Scheme == Uri.UriSchemeHttps)
                                                && !imgUri.IsLoopback
                                                && IsPublicHost(imgUri))
                                            {
                                                // The folder is created on first use, and both
                                                // branches then download to the same target path.
                                                if (!Directory.Exists(strPath))
                                                {
                                                    Directory.CreateDirectory(strPath);
                                                    client.DownloadFile(imgUri, strPath + file_name);
                                                }
                                                else
                                                {
                                                    client.DownloadFile(imgUri, strPath + file_name);
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    //绑定微信信息
                                    wxcommon.WriteLog("AjaxRegister() 插入数据 绑定微信信息 strAccountID;" + strAccountID, "RegisterTest");
                                    wxcommon.WriteLog("AjaxRegister() 插入数据 绑定微信信息 register_wxid;" + register_wxid, "RegisterTest");
                                    wxcommon.WriteLog("AjaxRegister() 插入数据 绑定微信信息 wxname;" + wxname, "AccountTest");

                                    // UpdateBingWX stores the relative image path even when the
                                    // download was skipped or threw, so the stored path can name a
                                    // file that was never written.
                                    lngRes = objAccount.UpdateBingWX(strAccountID, register_wxid, wxname, @"\H_Images\" + file_name);
                                    wxcommon.WriteLog("AjaxRegister() 插入数据 绑定微信信息 lngRes;" + lngRes, "RegisterTest");
                                }

                                #region 写入Cookie

                                // Response.Cookies[name] creates the cookie when the response
                                // lacks it, so each assignment here adds a cookie to the reply.
                                // Each cookie gets a thirty-day expiry.
                                HttpCookie accessToken = Response.Cookies["phoneNo"];
                                accessToken.Value = register_phone;
                                accessToken.Expires = DateTime.Now.AddDays(30);
                                HttpCookie hjalririaToken = Response.Cookies["hjalriria"];
                                // The hjalriria cookie takes the posted pCustomHjalririaid. It
                                // falls back to hsid when that value is null, empty or whitespace.
                                hjalririaToken.Value = (!string.IsNullOrWhiteSpace(pCustomHjalririaid) ? pCustomHjalririaid : hsid);
                                hjalririaToken.Expires = DateTime.Now.AddDays(30);

                                wxcommon.WriteLog("AjaxRegister() 插入数据 登录 register_phone;" + register_phone, "RegisterTest");
                                wxcommon.WriteLog("AjaxRegister() 插入数据 登录 register_pwd;******", "RegisterTest");
                                // This login call, using the phone and the hashed password,
                                // supplies the account id written to the accountId cookie and the
                                // ticket. Its lngRes and message are only logged, and no branch
                                // tests them.
                                lngRes = new WcfBiz.clsCtl_Account().m_lngWXLogin(register_phone, register_pwd, out strMessage, out strAccountID);

                                wxcommon.WriteLog("AjaxRegister() 插入数据 登录 lngRes;" + lngRes, "RegisterTest");
                                wxcommon.WriteLog("AjaxRegister() 插入数据 登录 Message;" + strMessage, "RegisterTest");
                                wxcommon.WriteLog("AjaxRegister() 插入数据 登录 strAccountID;" + strAccountID, "RegisterTest");
                                HttpCookie accessPassWord = Response.Cookies["accountId"];
                                accessPassWord.Value = strAccountID;
                                accessPassWord.Expires = DateTime.Now.AddDays(30);
                                HttpCookie accountRole = Response.Cookies["accountRole"];
                                accountRole.Value = "test";
                                accountRole.Expires = DateTime.Now.AddDays(30);
                                HttpCookie accountTicket = Response.Cookies["accountTicket"];
                                // The ticket is version 1, named by the account id, persistent and
                                // valid for thirty days, and carries the phone number as user
                                // data. FormsAuthentication.Encrypt protects it with the
                                // application's configured machine key.
                                accountTicket.Value = System.Web.Security.FormsAuthentication.Encrypt(new System.Web.Security.FormsAuthenticationTicket(1, strAccountID, DateTime.Now, DateTime.Now.AddDays(30), true, register_phone));
                                accountTicket.Expires = DateTime.Now.AddDays(30);
                                // The wxid, wxname and wximg cookies are written only for WeChat
                                // registrations. wxname holds the URL-encoded nickname, and wximg
                                // holds the posted URL as sent.
                                if (!string.IsNullOrEmpty(register_wxid))
                                {
                                    HttpCookie weiXinAccessToken = Response.Cookies["wxid"];
                                    weiXinAccessToken.Value = register_wxid;
                                    weiXinAccessToken.Expires = DateTime.Now.AddDays(30);
                                    HttpCookie weiXinName = Response.Cookies["wxname"];
                                    weiXinName.Value = wxname;
                                    weiXinName.Expires = DateTime.Now.AddDays(30);
                                    HttpCookie weiXingHeadImgUrl = Response.Cookies["wximg"];
                                    weiXingHeadImgUrl.Value = wximg;
                                    weiXingHeadImgUrl.Expires = DateTime.Now.AddDays(30);
                                }
                                // This is the only place registration reports result 1.
                                objResult = new { result = 1, msg = "注册成功" };
                                #endregion
                            }
                            else
                            {
                                objResult = new { result = 0, msg = "注册失败" };
                            }
                            #endregion
                        }
                        else
                        {
                            //验证码错误
                            objResult = new { result = 0, msg = p_strMessage };
                        }
                    }
                    else
                    {
                        wxcommon.WriteLog("AjaxRegister() Test [strMessage] :" + strMessage, "RegisterTest");
                        //手机号错误（已注册）
                        objResult = new { result = 0, msg = strMessage };
                    }

                    //过滤HjalririaID保存
                    if (Request.QueryString["customhjalririaid"] != null)
                    {
                        // Reached after validation passes, whatever the registration outcome. The
                        // query-string value is copied into the customhjalririaid cookie as given.
                        Response.Cookies["customhjalririaid"].Value = Request.QueryString["customhjalririaid"].ToString();
                    }

                    // A posted pCustomHjalririaid overwrites the query-string value in the same
                    // cookie because it is assigned later. It also starts linking the account's
                    // default patient to that id.
                    if (!string.IsNullOrWhiteSpace(pCustomHjalririaid))
                    {
                        //首次注册完成之后，系统自动添加默认成员就诊人
                        string strInputRerationHjalririaID = pCustomHjalririaid;
                        Response.Cookies["customhjalririaid"].Value = pCustomHjalririaid;
                        // strAccountID holds whatever the last call left: the login result after
                        // success, or the CheckPhone result when registration stopped earlier.
                        string strRegisterAccountID = strAccountID;
                        string strPatientCardID = "";
                        string strPatientID = "";


                        WcfBiz.clsCtl_Personal objPersonal = new WcfBiz.clsCtl_Personal(strRegisterAccountID);
                        // m_lngGetDefaultPatient fills the patient id and card id. An empty card
                        // id selects the phone-binding lookup below instead.
                        objPersonal.m_lngGetDefaultPatient(out strPatientID, out strPatientCardID);


                        if (strPatientCardID != "")
                        {
                            string strMessageOut = "";

                            WcfBiz.clsCtl_PatientManager objPManaer = new WcfBiz.clsCtl_PatientManager(strRegisterAccountID);
                            // Links the default patient's card to the posted custom id. The
                            // outcome of this call does not change the JSON response.
                            objPManaer.m_lngGetMyPatientCardId(strPatientCardID, strInputRerationHjalririaID, out strMessageOut);
                        }
                        else
                        {
                            //新注册的默认成员就诊人不存在，则需要查询一次手机绑定的信息
                            string strPhoneNo = base.HttpContext.Request.Cookies["phoneNo"].Value;//strPhone
                            // The phone here comes from the request's phoneNo cookie, not from the
                            // posted phone. The table this call fills does not feed into the
                            // response.
                            WcfBiz.clsCtl_Common objCommon = new WcfBiz.clsCtl_Common("");
                            DataTable objWxdt = null;
                            objCommon.m_lngGetWXBindInfoByPhoneNo(strPhoneNo, strRegisterAccountID, 0, strInputRerationHjalririaID, ref objWxdt);//目前手机绑定的所有就诊人
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Each exception is logged twice: the full text to the default log and the stack
                // trace to the error log. The action still returns objResult, which is null or
                // whatever was set before the failure.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxRegister]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxRegister]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                // The leave entry is written on every path, including after an exception.
                wxcommon.m_mthWriteLog("离开AjaxRegister", "", "");
            }


            return Json(objResult);
        }

        /// <summary>
        /// 注册验证手机号
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxCheckPhone()
        {
            // Looks up the phone with CheckPhone and maps its return code to result. It also
            // reports whether CheckGlobalPhoneNumber accepts the number.
            object objResult = null;
            string _phone = Request.Form["phone"];
            string pCustomHjalririaid = Request.Form["pCustomHjalririaid"];

            string strMessage = "";
            string strAccountID = "";
            WcfBiz.clsCtl_Account objAccount = new WcfBiz.clsCtl_Account();
            long lngRes = 0;

            wxcommon.WriteLog("AjaxCheckPhone() Test [_phone] Request" + _phone, "AccountTest");

            lngRes = objAccount.CheckPhone(_phone, out strMessage, out strAccountID);

            wxcommon.WriteLog("AjaxCheckPhone() Test [strMessage] select" + strMessage, "AccountTest");
            wxcommon.WriteLog("AjaxCheckPhone() Test [strAccountID] select" + strAccountID, "AccountTest");

            // bool.ToString gives "True" or "False", which is lowered to "true" or "false" for the
            // p_CheckPhoneNumber field.
            string s_CheckPhoneNumber = CheckGlobalPhoneNumber(_phone).ToString().ToLower();

            // Adding one maps the return codes -1, 0 and 1 onto cases 0, 1 and 2; for example,
            // lngRes 1 gives intRes 2.
            long intRes = lngRes + 1;//精简switch条件
            switch (intRes)
            {
                case 1:
                    objResult = new { result = 1, msg = strMessage, p_CheckPhoneNumber = s_CheckPhoneNumber };
                    break;
                case 2:
                    // For a return of 1, an account bind record is created for the phone before
                    // the method answers with result 0. The new account id is only logged here.
                    lngRes = objAccount.CreateWXBindInfoByPhone(_phone, out strAccountID);
                    wxcommon.WriteLog("AjaxCheckPhone() 预注册 strAccountID" + strAccountID, "AccountTest");

                    objResult = new { result = 0, msg = strMessage, p_CheckPhoneNumber = s_CheckPhoneNumber };
                    break;
                case 0:
                    objResult = new { result = 1, msg = strMessage, p_CheckPhoneNumber = s_CheckPhoneNumber };
                    break;
                // Any other return code leaves objResult null, so the client receives JSON null.
                default:
                    break;
            }

            return Json(objResult);
        }

        /// <summary>
        /// 不需要注册，只验证手机号
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxCheckPhoneWithoutRegister()
        {
            // Uses the same lookup and code mapping as AjaxCheckPhone. A return of 1 creates no
            // record, and the phone format flag is not included in the response.
            object objResult = null;
            string _phone = Request.Form["phone"];
            string pCustomHjalririaid = Request.Form["pCustomHjalririaid"];

            string strMessage = "";
            string strAccountID = "";
            WcfBiz.clsCtl_Account objAccount = new WcfBiz.clsCtl_Account();
            long lngRes = 0;

            wxcommon.WriteLog("AjaxCheckPhoneWithoutRegister() Test [_phone] Request" + _phone, "AccountTest");

            lngRes = objAccount.CheckPhone(_phone, out strMessage, out strAccountID);

            wxcommon.WriteLog("AjaxCheckPhoneWithoutRegister() Test [strMessage] select" + strMessage, "AccountTest");
            wxcommon.WriteLog("AjaxCheckPhoneWithoutRegister() Test [strAccountID] select" + strAccountID, "AccountTest");

            // As in AjaxCheckPhone, codes -1 and 0 give result 1 and code 1 gives result 0.
            long intRes = lngRes + 1;//精简switch条件
            switch (intRes)
            {
                case 1:
                    objResult = new { result = 1, msg = strMessage };
                    break;
                case 2:
                    objResult = new { result = 0, msg = strMessage };
                    break;
                case 0:
                    objResult = new { result = 1, msg = strMessage };
                    break;
                // Codes outside -1 to 1 leave objResult null, so the client receives JSON null.
                default:
                    break;
            }
            return Json(objResult);
        }

        /// <summary>
        /// 重置密码
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxResetPassword()
        {
            // Verifies an SMS code of type "FLP" for the account that owns the posted phone, then
            // stores the new password using the registration hash.
            object objResult = null;

            string phone = Request.Form["phone"];
            string vcode = Request.Form["code"];
            string wxId = Request.Form["wxid"];
            string pwd = Request.Form["pwd"];

            string strMessage = "";
            string p_strMessage = "";
            string strAccountID = "";

            //验证手机号是否已注册
            WcfBiz.clsCtl_Account objAccount = new WcfBiz.clsCtl_Account();
            // Only strAccountID from this lookup is used. The SMS check below is what decides
            // whether the reset goes ahead.
            objAccount.CheckPhone(phone, out strMessage, out strAccountID);

            wxcommon.WriteLog("AjaxResetPassword() strAccountId: " + strAccountID, "Account");
            wxcommon.WriteLog("AjaxResetPassword() strMessage: " + phone, "Account");

            // When the check fails, p_strMessage from this call becomes the msg returned to the
            // client.
            long lngGetSMSCode = objAccount.m_lngGetSMSCode(strAccountID, "FLP", vcode, out p_strMessage);

            wxcommon.WriteLog("AjaxResetPassword() p_strMessage: " + p_strMessage, "Account");

            if (lngGetSMSCode > 0)
            {
                #region 密码MD5加密

                // Uses the same decimal MD5 transform as AjaxRegister, so a reset password takes
                // the same stored form as one set at registration.
                byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(pwd));
                StringBuilder sb = new StringBuilder();
                foreach (byte item in md5)
                {
                    sb.Append(item);
                }
                pwd = sb.ToString();

                #endregion

                //更新密码
                if (objAccount.UpdateBingPwd(phone, pwd) > 0)
                {
                    // UpdateBingPwd is keyed by phone, not by account id. After it succeeds, only
                    // cookies the request already carries are touched, each with a ten-day expiry,
                    // and phoneNo is rewritten with the posted phone.
                    if (Request.Cookies["phoneNo"] != null)
                    {
                        HttpCookie accessToken = Response.Cookies["phoneNo"];
                        accessToken.Value = phone;
                        accessToken.Expires = DateTime.Now.AddDays(10);
                    }
                    if (Request.Cookies["hjalriria"] != null)
                    {
                        HttpCookie hjalririaToken = Response.Cookies["hjalriria"];
                        hjalririaToken.Expires = DateTime.Now.AddDays(10);
                    }
                    // The WeChat cookies are considered only when a wxid was posted.
                    if (!string.IsNullOrEmpty(wxId))
                    {
                        if (Request.Cookies["wxid"] != null)
                        {
                            HttpCookie weiXinAccessToken = Response.Cookies["wxid"];
                            weiXinAccessToken.Expires = DateTime.Now.AddDays(10);
                        }
                        if (Request.Cookies["wxname"] != null)
                        {
                            HttpCookie weiXinName = Response.Cookies["wxname"];
                            weiXinName.Expires = DateTime.Now.AddDays(10);
                        }
                        if (Request.Cookies["wximg"] != null)
                        {
                            HttpCookie weiXingHeadImgUrl = Response.Cookies["wximg"];
                            weiXingHeadImgUrl.Expires = DateTime.Now.AddDays(10);
                        }
                    }
                    // Success returns an empty msg.
                    objResult = new { result = 1, msg = "" };
                }
                else
                {
                    objResult = new { result = 0, msg = "设置密码失败，请重试" };
                }
            }
            else
            {
                objResult = new { result = 0, msg = p_strMessage };
            }
            return Json(objResult);
        }

        /// <summary>
        /// 重置支付密码
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Attributes.Authentication]
        [ValidateInput(false)]
        public ActionResult AjaxResetPayPassword()
        {
            // Protected by the Authentication attribute, and changes only the payment password of
            // the phone held in the caller's own cookies.
            object objResult = null;
            //永远重置本人的密码
            string phone = Request.Form["phone"];
            string strAccountIdCookies = base.HttpContext.Request.Cookies["accountId"].Value;
            // The posted phone must equal the phoneNo cookie. Otherwise the action answers with
            // result 0 before reading any other field.
            if (phone != base.HttpContext.Request.Cookies["phoneNo"].Value)
            {
                objResult = new { result = 0, msg = "非法修改支付密码" };
                return Json(objResult);
            }
            string vcode = Request.Form["code"];
            string pwd = Request.Form["pwd"];
            string HjalririaId = Request.Form["hsid"];

            //参数合法性验证
            if (string.IsNullOrEmpty(vcode) || string.IsNullOrEmpty(pwd) || string.IsNullOrEmpty(HjalririaId))
            {
                // The code, password and hsid must all be non-empty before any service call is
                // made.
                objResult = new { result = 0, msg = "提交参数错误" };
                return Json(objResult);
            }

            string p_strMessage = "";
            long lngGetSMSCode;

            WcfBiz.clsCtl_Account objAccount = new WcfBiz.clsCtl_Account();
            // The SMS code is checked under type "MPP" against the account id from the cookie, not
            // against an id looked up by phone.
            lngGetSMSCode = objAccount.m_lngGetSMSCode(strAccountIdCookies, "MPP", vcode, out p_strMessage);

            if (lngGetSMSCode > 0)
            {
                #region 密码MD5加密
                byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(pwd));
                StringBuilder sb = new StringBuilder();
                foreach (byte item in md5)
                {
                    sb.Append(item);
                }
                // Uses the same decimal MD5 transform as the login password.
                pwd = sb.ToString();
                #endregion
                // UpdatePayPwd returning a positive value means success, and -2 gets its own
                // message about the card not being registered. Any other value gives the generic
                // failure message.
                lngGetSMSCode = objAccount.UpdatePayPwd(phone, pwd, HjalririaId);
                if (lngGetSMSCode > 0)
                {
                    objResult = new { result = 1, msg = "" };
                }
                else if (lngGetSMSCode == -2)
                {
                    objResult = new { result = 0, msg = "此卡号在该医院没有做登记" };
                }
                else
                {
                    objResult = new { result = 0, msg = "设置支付密码失败，请重试" };
                }
            }
            else
            {
                objResult = new { result = 0, msg = p_strMessage };
            }
            return Json(objResult);
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Attributes.Authentication]
        [ValidateInput(false)]
        public ActionResult AjaxLoginOut()
        {
            //清空cookie数据

            object objResult = null;
            // Expires the session cookies the request carries and returns the login page path. A
            // custom id is kept in that path only after it has been validated.
            Common.WeChat.wxcommon.m_mthWriteLog("进入AjaxLoginOut", "", "");
            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoginOut][URL]{0}", Request.Url.ToString()), "", "");
            try
            {
                //注销时候，判断是否有自定义医院Cookie

                string strSetCustomHjalririaConfig = Request.Cookies["customhjalririaid"] == null ? "0" : Request.Cookies["customhjalririaid"].Value;
                // The customhjalririaid cookie, or "0" when the cookie is absent, decides where
                // the id comes from. A non-blank value other than "0" is used only if it passes
                // the format check; otherwise the request URL is searched.
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoginOut] strSetCustomHjalririaConfig : {0} ", strSetCustomHjalririaConfig), "", "");
                string strHjalririaID = string.Empty;

                // The single & evaluates both sides. Neither side has side effects, so the outcome
                // equals that of &&.
                if (!string.IsNullOrWhiteSpace(strSetCustomHjalririaConfig) & strSetCustomHjalririaConfig != "0")
                {
                    int intCustomHjalririaid = 0;
                    // The value must be exactly seven characters and parse as an int. For example,
                    // "1234567" is kept, while "12345" or "12a4567" leaves strHjalririaID empty.
                    if (strSetCustomHjalririaConfig.Length == 7 && int.TryParse(strSetCustomHjalririaConfig, out intCustomHjalririaid))
                    {
                        strHjalririaID = strSetCustomHjalririaConfig;
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoginOut][B] strHjalririaID : {0} ", strHjalririaID), "", "");
                    }

                }
                else
                {
                    #region 获取HjalririaID

                    try
                    {
                        string strUrl = Request.Url.ToString();

                        if (!string.IsNullOrWhiteSpace(strUrl))
                        {
                            // Splitting the full URL on "?" and "&" yields the path and each
                            // key=value pair. For example,
                            // ".../AjaxLoginOut?a=1&customhjalririaid=1234567" gives the path,
                            // "a=1" and "customhjalririaid=1234567".
                            string[] strOutPut = strUrl.Split(new string[] { "?", "&" }, StringSplitOptions.RemoveEmptyEntries);

                            if (strOutPut != null && strOutPut.Length > 0)
                            {
                                foreach (string item in strOutPut)
                                {
                                    if (item.StartsWith("customhjalririaid="))
                                    {
                                        // Splitting on the key prefix leaves just the value. An
                                        // empty value gives an empty array, which fails the length
                                        // test, so the loop moves on.
                                        string[] strOutPutHjalririaID = item.Split(new string[] { "customhjalririaid=" }, StringSplitOptions.RemoveEmptyEntries);

                                        if (strOutPutHjalririaID != null && strOutPutHjalririaID.Length == 1)
                                        {
                                            strHjalririaID = strOutPutHjalririaID[0];
                                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoginOut][B] strHjalririaID : {0} ", strHjalririaID), "", "");
                                            // The first pair that yields a value wins.
                                            break;
                                        }

                                    }

                                }

                            }


                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors while reading the URL are logged, and logout continues with
                        // whatever strHjalririaID holds.
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[B][Exception][AjaxLoginOut]{0}", ex.ToString()), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[B][Exception][AjaxLoginOut]{0}", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
                    }


                    #endregion
                }


                if (!string.IsNullOrWhiteSpace(strHjalririaID))
                {
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoginOut][进入医院名称查询] strHjalririaID : {0} ", strHjalririaID), "", "");

                    //先判断当前医院ID是否存在
                    string strHjalririaName = "";
                    // The id is kept only if the service returns a positive code and a non-blank
                    // name. Otherwise it is cleared, so an unknown id never reaches the returned
                    // path.
                    long lngServerRes = new WcfBiz.clsCtl_HjalririaConfig().m_lngGetHjalririaNameByHjalririaID(out strHjalririaName, strHjalririaID);

                    if (lngServerRes > 0 && !string.IsNullOrWhiteSpace(strHjalririaName))
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoginOut][查询医院名称成功] strHjalririaID : {0} ", strHjalririaID), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoginOut][查询医院名称成功] strHjalririaName : {0} ", strHjalririaName), "", "");
                    }
                    else
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoginOut][查询医院名称失败] strHjalririaID : {0} ", strHjalririaID), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoginOut][查询医院名称失败] strHjalririaName : {0} ", strHjalririaName), "", "");
                        strHjalririaID = "";
                    }

                }

                // Each cookie is expired only if the request carried it. The cookie is given
                // yesterday's date and an empty value, which makes the browser discard it.
                if (Request.Cookies["phoneNo"] != null)
                {
                    HttpCookie accessToken = Response.Cookies["phoneNo"];
                    accessToken.Expires = DateTime.Now.AddDays(-1);
                    accessToken.Value = "";
                }
                if (Request.Cookies["hjalriria"] != null)
                {
                    HttpCookie hjalririaToken = Response.Cookies["hjalriria"];
                    hjalririaToken.Expires = DateTime.Now.AddDays(-1);
                    hjalririaToken.Value = "";
                }
                if (Request.Cookies["wxid"] != null)
                {
                    HttpCookie weiXinAccessToken = Response.Cookies["wxid"];
                    weiXinAccessToken.Expires = DateTime.Now.AddDays(-1);
                    weiXinAccessToken.Value = "";
                }
                if (Request.Cookies["wxname"] != null)
                {
                    HttpCookie weiXinName = Response.Cookies["wxname"];
                    weiXinName.Expires = DateTime.Now.AddDays(-1);
                    weiXinName.Value = "";
                }
                if (Request.Cookies["wximg"] != null)
                {
                    HttpCookie weiXingHeadImgUrl = Response.Cookies["wximg"];
                    weiXingHeadImgUrl.Expires = DateTime.Now.AddDays(-1);
                    weiXingHeadImgUrl.Value = "";
                }
                if (Request.Cookies["accountRole"] != null)
                {
                    HttpCookie weiXinAccessToken = Response.Cookies["accountRole"];
                    weiXinAccessToken.Expires = DateTime.Now.AddDays(-1);
                    weiXinAccessToken.Value = "";
                }
                if (Request.Cookies["accountId"] != null)
                {
                    HttpCookie accessPassWord = Response.Cookies["accountId"];
                    accessPassWord.Expires = DateTime.Now.AddDays(-1);
                    accessPassWord.Value = "";
                }

                if (Request.Cookies["customhjalririaid"] != null)
                {
                    DateTime lastAccessDateTime = Response.Cookies["customhjalririaid"].Expires;
                    HttpCookie accessPassWord = Response.Cookies["customhjalririaid"];
                    accessPassWord.Expires = DateTime.Now.AddDays(-1);
                    accessPassWord.Value = "";
                }

                if (Request.Cookies["customhjalririaid"] != null)
                {
                    HttpCookie personalLinkPage = Response.Cookies["customhjalririaid"];
                    personalLinkPage.Expires = DateTime.Now.AddDays(-1);
                    personalLinkPage.Value = "";
                }

                // External and loginrel are cleared the same way, and AjaxSwitchHjalriria reads
                // External.
                if (Request.Cookies["External"] != null)
                {
                    HttpCookie personalLinkPage = Response.Cookies["External"];
                    personalLinkPage.Expires = DateTime.Now.AddDays(-1);
                    personalLinkPage.Value = "";

                }

                if (Request.Cookies["loginrel"] != null)
                {
                    HttpCookie personalLinkPage = Response.Cookies["loginrel"];
                    personalLinkPage.Expires = DateTime.Now.AddDays(-1);
                    personalLinkPage.Value = "";

                }

                // The path choice tests the posted customhjalririaid, but the path itself uses the
                // validated strHjalririaID. That value can be empty even when the form value is
                // set, which gives "/account/index?customhjalririaid=".
                string strCustomHjalririaID = Request.Form["customhjalririaid"];
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoginOut][customhjalririaid]{0}", strCustomHjalririaID), "", "");
                if (string.IsNullOrWhiteSpace(strCustomHjalririaID))
                {
                    objResult = new { result = 1, msg = "/account/index" };
                }
                else
                {
                    objResult = new { result = 1, msg = string.Format("/account/index?customhjalririaid={0}", strHjalririaID) };
                }

            }
            catch (Exception ex)
            {
                // objResult is assigned only at the end of the try block, so any exception here
                // makes the action return JSON null after logging.
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoginOut]{0}", ex.ToString()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoginOut]{0}", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");

            }
            finally
            {
                Common.WeChat.wxcommon.m_mthWriteLog("离开AjaxLoginOut", "", "");
            }


            return Json(objResult);
        }

        /// <summary>
        /// 切换医院Action
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Attributes.Authentication]
        public ActionResult AjaxSwitchHjalriria()
        {
            // Defaults to the account index with page=hjalriria. When the request carries both the
            // customhjalririaid and External cookies, the appointment index is returned instead.
            object objResult = null;
            objResult = new { result = 1, msg = "/account/index?page=hjalriria" };
            if (Request.Cookies["customhjalririaid"] != null && Request.Cookies["External"] != null)
            {
                objResult = new { result = 1, msg = "/appointment/index" };
            }

            return Json(objResult);
        }

    }
}
