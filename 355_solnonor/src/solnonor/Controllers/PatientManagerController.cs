/*
 * Serves the patient-management page and the AJAX endpoints behind it. Each action reads the
 * caller's accountId (and often phoneNo) cookie, builds a clsCtl_PatientManager for that account,
 * calls the WcfBiz service and returns a view or an anonymous object serialised as JSON with a
 * numeric flag. Index works out a hjalriria ID, taken from the customhjalririaid cookie or from a
 * customhjalririaid pair in the rel query value. It checks that the ID resolves to a name and then
 * writes it into a one-day hjalriria cookie. AjaxAddPatient, AjaxCheckPhone and both binding
 * actions read that cookie later, so Index (or something else that sets the cookie) must run
 * before them. Across the patient endpoints a service result above zero means success, and a
 * negative result from the check calls means an access error.
 */
#region
using System; 
using System.Collections.Generic; 
using System.Linq; 
using System.Security.Policy; 
using System.Web; 
using System.Web.Mvc;
using System.Web.Security;
using Newtonsoft.Json;
using solnonor.Attributes;
using Common.WeChat;
using WcfBiz;
using System.Data;
#endregion

namespace solnonor.Controllers
{
    /// <summary>
    /// Holds no fields. All per-request state comes from cookies, the query string and posted form
    /// fields. Every action builds its own service objects, so nothing carries over between
    /// requests except the cookies written in Index.
    /// </summary>
    public class PatientManagerController : Controller
    {
        #region Index
        /// <summary>
        /// 个人中心
        /// </summary>
        /// <returns></returns>
        [Authentication]
        public ActionResult Index()
        {
             wxcommon.m_mthWriteLog(string.Format(@"进入PatientManagerIndex"));
            wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][URL]{0} ", Request.Url.ToString()));
            // This try covers the whole body. If a required cookie is missing, its .Value
            // dereference throws and the exception is logged in the catch. The view is still
            // returned, with only the ViewBag entries that were set before the failure.
            try
            {
                string phone = HttpContext.Request.Cookies["phoneNo"].Value;
                string accountId = HttpContext.Request.Cookies["accountId"].Value;
                // The raw rel value goes to the view unchanged. Further down, if no usable
                // customhjalririaid cookie exists, it is also scanned for a customhjalririaid
                // pair.
                string rel = Request.QueryString["rel"];
                ViewBag.Url = Request.Url.ToString();
                ViewBag.rel = rel;

                ViewBag.subpage = Request.QueryString["page"];
                // The service object is bound to the account from the cookie. Only the out flag of
                // m_lngHasPatient is used here, so the view learns whether the account already has
                // at least one bound patient; the numeric return code is not checked.
                WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);
                bool hasVP;
                cpm.m_lngHasPatient(out hasVP);
                ViewBag.HasVP = hasVP;
                ViewBag.phone = phone;
                // Written as yyyy-MM-dd from the server clock. The view gets today's date in the
                // same dash format that the later birth-date endpoints return.
                ViewBag.today = DateTime.Now.ToString("yyyy-MM-dd");

                wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][strPhone]{0} ", phone));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][strAccountId]{0} ", accountId));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][hasVP]{0} ", hasVP));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][rel]{0} ", Request.QueryString["rel"]));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][page]{0} ", Request.QueryString["page"]));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][strPhone]{0} ", phone));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][strPhone]{0} ", phone));

                #region 专属二维码需求改动
                //获得 专属二维码参数 
                string strCustomHjalririaId = Request.Cookies["customhjalririaid"] == null ? "0" : Request.Cookies["customhjalririaid"].Value;
                // A missing cookie becomes "0", which the test below treats the same as no custom
                // ID. That sends control to the rel-parsing branch.
                wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex] strSetCustomHjalririaConfig : {0} ", strCustomHjalririaId));

                string strHjalririaID = string.Empty;
                // The cookie takes precedence. The rel value is only scanned when the cookie is
                // absent, blank or "0". A cookie that is present but fails the 7-digit test leaves
                // strHjalririaID empty and does not fall back to rel.
                if (!string.IsNullOrWhiteSpace(strCustomHjalririaId) && strCustomHjalririaId != "0")
                {
                    int intHjalririaID = 0;
                    //只有是7位数才是医院id
                    if (strCustomHjalririaId.Length == 7 && int.TryParse(strCustomHjalririaId, out intHjalririaID))
                    {
                        strHjalririaID = strCustomHjalririaId;
                        wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][A] strHjalririaID : {0} ", strHjalririaID));
                    }
                }
                else
                {
                    // Parsing failures here are caught locally, so a malformed rel value is logged
                    // without aborting the rest of Index.
                    try
                    {
                        //rel跳转url中是否带有医院id customhjalririaid 
                        string url = rel;
                        if (!string.IsNullOrWhiteSpace(url))
                        {
                            // Splitting on both "?" and "&" turns
                            // "page?x=1&customhjalririaid=1234567" into "page", "x=1" and
                            // "customhjalririaid=1234567". Each query pair can then be tested on
                            // its own. Unlike the cookie branch, no length or numeric rule is
                            // applied to a value found here; the name lookup below is its only
                            // filter.
                            string[] strArr = url.Split(new string[] { "?", "&" }, StringSplitOptions.RemoveEmptyEntries);
                            if (strArr != null && strArr.Length > 0)
                            {
                                foreach (string item in strArr)
                                {
                                    if (item.StartsWith(@"customhjalririaid="))
                                    {
                                        // Splitting "customhjalririaid=1234567" on the key leaves
                                        // the single element "1234567". A bare
                                        // "customhjalririaid=" leaves an empty array, because
                                        // empty entries are removed. The Length == 1 test then
                                        // fails and the loop moves on to the next pair.
                                        string[] strArr2 = item.Split(new string[] { "customhjalririaid=" }, StringSplitOptions.RemoveEmptyEntries);
                                        if (strArr2 != null && strArr2.Length == 1)
                                        {
                                            strHjalririaID = strArr2[0];
                                            wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][B] strHjalririaID : {0} ", strHjalririaID));
                                            // The first matching pair wins; any later
                                            // customhjalririaid pairs in rel are ignored.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        wxcommon.m_mthWriteLog(string.Format(@"[B][Exception][PatientManagerIndex]{0}", ex.ToString()));
                        // The second write sends the stack trace to the separate "Error" log file,
                        // while the first goes to the default log.
                        wxcommon.m_mthWriteLog(string.Format(@"[B][Exception][PatientManagerIndex]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
                    }
                }

                //有专属二维码 查询医院名称并保存
                if (!string.IsNullOrWhiteSpace(strHjalririaID))
                {
                    wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][进入医院名称查询] strHjalririaID : {0} ", strHjalririaID));
                    WcfBiz.clsCtl_HjalririaConfig hc = new WcfBiz.clsCtl_HjalririaConfig();
                    string strHjalririaName = @"";
                    if (hc.m_lngGetHjalririaNameByHjalririaID(out strHjalririaName, strHjalririaID) > 0 && !string.IsNullOrWhiteSpace(strHjalririaName))
                    {
                        // The incoming cookie only decides whether to create a new response cookie
                        // or overwrite one. Both branches store the ID (never the looked-up name)
                        // with an expiry one day from now, so each visit carrying a valid ID
                        // renews it.
                        HttpCookie cookieHjalriria = Request.Cookies["hjalriria"];
                        if (cookieHjalriria == null)
                        {
                            wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][Cookies为空] strHjalririaID : {0} ", strHjalririaID));
                            wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][Cookies为空] strHjalririaName : {0} ", strHjalririaName));
                            cookieHjalriria = new HttpCookie("hjalriria");
                            cookieHjalriria.Value = strHjalririaID;
                            cookieHjalriria.Expires = DateTime.Now.AddDays(1);
                            Response.Cookies.Add(cookieHjalriria);
                        }
                        else
                        {
                            wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][Cookies不为空] strHjalririaID : {0} ", strHjalririaID));
                            wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][Cookies不为空] strHjalririaName : {0} ", strHjalririaName));
                            // Indexing Response.Cookies by name creates the outgoing cookie if it
                            // is not already in the response collection, so both lines act on the
                            // same new or existing entry.
                            Response.Cookies["hjalriria"].Value = strHjalririaID;
                            Response.Cookies["hjalriria"].Expires = DateTime.Now.AddDays(1);
                        }
                    }
                    else
                    {
                        wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][查询医院名称失败] strHjalririaID : {0} ", strHjalririaID));
                        wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][查询医院名称失败] strHjalririaName : {0} ", strHjalririaName));
                        // Clearing the ID here matters. Without it, the system-parameter lookup
                        // and ViewBag.customhjalririaid below would still receive an ID the
                        // service could not resolve.
                        strHjalririaID = "";
                    }

                }
                #endregion

                // Defaults to empty so the view only gets "show" when the parameter list for the
                // current ID contains the exact token "8".
                ViewBag.needIDCard = "";

                if (!string.IsNullOrWhiteSpace(strHjalririaID))
                {
                    WcfBiz.clsCtl_Account ca = new clsCtl_Account();
                    // Looked up only when a verified ID exists. The parameter key is passed as a
                    // fixed string, and the result is treated as a semicolon-separated list.
                    string strParam = ca.m_strGetSysParamByHjalririaID(@"0047", strHjalririaID);

                    if (!string.IsNullOrWhiteSpace(strParam))
                    {
                        wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][strParam]{0} ", strParam));

                        // For example "3;8;" becomes "3" and "8", and the loop below sets "show"
                        // on the second token. Tokens are compared without trimming, so " 8" would
                        // not match.
                        List<string> list = strParam.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        if (list != null && list.Count > 0)
                        {
                            foreach (string item in list)
                            {
                                if (item == "8")
                                {
                                    ViewBag.needIDCard = "show";
                                    wxcommon.m_mthWriteLog(string.Format(@"[Log][PatientManagerIndex][show]{0} ", @"显示身份证"));
                                    break;
                                }
                            }
                        }
                    }
                }

                // Empty whenever no ID was found, the ID failed validation, or the name lookup
                // failed.
                ViewBag.customhjalririaid = strHjalririaID;
            }
            catch (Exception ex)
            {
                // Logged twice: the full exception text to the default log, and the stack trace to
                // the "Error" log, as in the other handlers in this controller.
                wxcommon.m_mthWriteLog(string.Format(@"[A][Exception][PatientManagerIndex]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format(@"[A][Exception][PatientManagerIndex]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog(string.Format(@"离开PatientManagerIndex"));
            }
            

            // Reached on every path, including after an exception, so the page always renders with
            // whatever ViewBag values were set.
            return View();
        }
        #endregion
      
        #region AjaxGetBindPatientList
        /// <summary>
        /// 查询出就诊人
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxGetBindPatientList()
        {
            // Needs the accountId cookie; a missing cookie throws, and this action has no catch.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            object sendmeg = null;
            WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);
            object dt;
            // The service fills dt with the list of bound patients and passes it back as an object
            // for the JSON serialiser. Any non-positive result, whether an error or an empty list,
            // produces the same "please add a patient" failure message.
            if (cpm.m_lngGetBindPatientList_II(out dt) > 0)
            {
                sendmeg = new
                {
                    flag = 1,//成功
                    vpData = dt//获得就诊人数据
                };
            }
            else
            {
                sendmeg = new
                {
                    flag = 0,//失败
                    msg = "请添加就诊人"
                };
            }
            // Json is called without allowing GET, which fits the [HttpPost] restriction on this
            // action.
            return Json(sendmeg);
        }
        #endregion

        #region AjaxGetPatientCardList
        /// <summary>
        /// 查询就诊卡
        /// </summary>
        /// <param name="vpid">虚拟就诊人ID</param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxGetPatientCardList()
        {
            string phone = HttpContext.Request.Cookies["phoneNo"].Value;
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            // vpid identifies the virtual patient whose cards are listed. It is passed to both
            // service calls without any check.
            string vpid = Request.Form["vpid"];
            object sendmeg = null;

            object dt;
            DataTable dtbPatient = null;
            string vpName = "";
            // These defaults ("" and "0") are what the client receives if the patient lookup below
            // fails or returns no rows. The card list can still succeed in that case.
            string isDefaultVP = "0";
            string isOwnerVP = "0";
            WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);
            // The && short-circuits, so Rows is only read after a positive result. Only the first
            // row is used, for the name, the default flag and the owner flag, all sent as strings.
            if (cpm.m_lngGetBindVirtuallPatient(vpid, out dtbPatient) > 0 && dtbPatient.Rows.Count > 0)
            {
                DataRow dr = dtbPatient.Rows[0];
                vpName = dr["name_vchr"].ToString();
                isDefaultVP = dr["isdefault"].ToString();
                isOwnerVP = dr["isowner_int"].ToString();
            }
            // Success of the whole response depends only on the card-list call. vpName,
            // isDefaultVP and isOwnerVP may still hold their defaults when flag is 1.
            if (cpm.m_lngGetPatientCardList(vpid, out dt) > 0)
            {
                sendmeg = new
                {
                    flag = 1,//成功
                    vpName = vpName,
                    isDefaultVP = isDefaultVP,
                    cardData = dt,//获得就诊人数据
                    isOwnerVP = isOwnerVP
                };
            }
            else
            {
                sendmeg = new
                {
                    flag = 0,//失败
                    msg = "查询出错了！"
                };
            }
            return Json(sendmeg);
        }
        #endregion

        #region AjaxGetBindPatientInfo
        /// <summary>
        /// 查询就诊人信息
        /// </summary>
        /// <param name="hid">医院ID</param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxGetBindPatientInfo()
        {
            string phone = HttpContext.Request.Cookies["phoneNo"].Value;
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            // The posted hosCardId must contain at least one '-'. For "C001-1234567", element 0
            // ("C001") is the card ID echoed back to the client, and element 1 ("1234567") is
            // passed as the first argument below. A value with no '-' makes hosCardId[1] throw,
            // and this action has no catch.
            string[] hosCardId = Request.Form["hosCardId"].Split('-');
            object sendmeg = null;
            object dt;
            WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);
            // Uses the overload that takes two keys and returns an object, unlike the DataTable
            // overload in AjaxGetPatientCardList.
            if (cpm.m_lngGetBindVirtuallPatient(hosCardId[1], hosCardId[0], out dt) > 0)
            {
                sendmeg = new
                {
                    flag = 1,//成功
                    vpInfo = dt,//获得就诊人数据
                    cardId = hosCardId[0]//卡号
                };
            }
            else
            {
                sendmeg = new
                {
                    flag = 0,//失败
                    msg = "查询出错了！"
                };
            }
            return Json(sendmeg);

        }
        #endregion

        #region AjaxSaveDefaultPatient
        /// <summary>
        /// 保存默认就诊人
        /// </summary>
        /// <param name="vpid">虚拟就诊人ID</param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxSaveDefaultPatient()
        {
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string vpid = Request.Form["vpid"];
            // int.Parse throws if isdefault is missing or not numeric. With no catch here, the
            // request fails instead of returning flag 0.
            int isdefualt = int.Parse(Request.Form["isdefault"]);
            object sendmeg = null;
            WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);

            if (cpm.m_lngSaveDefaultPatient(vpid, isdefualt) > 0)
            {
                // Echoes the posted default value so the client can update its display without
                // another request.
                sendmeg = new
                {
                    flag = 1,//成功
                    isdefualt = isdefualt
                };
            }
            else
            {
                sendmeg = new
                {
                    flag = 0,//失败
                    msg = "保存出错了！"
                };
            }
            return Json(sendmeg);
        }
        #endregion

        #region AjaxAddPatient
        /// <summary>
        /// 绑定就诊人
        /// </summary>
        /// <param name="name">姓名</param>
        /// <param name="sex">性别</param>
        /// <param name="birthday">生日</param>
        /// <param name="address">地址</param>
        /// <param name="phone">手机号</param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxAddPatient()
        {
            // Entry and exit are logged in the finally block, so every call leaves a matching pair
            // of log lines even when it throws.
            wxcommon.m_mthWriteLog(string.Format(@"进入AjaxAddPatient"));
            wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxAddPatient][URL]{0}", Request.Url.ToString()));
            // Stays null if anything in the try throws, for example a missing phoneNo, accountId
            // or hjalriria cookie. The final return then serialises null.
            object sendmeg = null;
            string iPatientcardId="";
            string iIdCardNo=null;

            try
            {
                string phone = HttpContext.Request.Cookies["phoneNo"].Value;
                string accountId = HttpContext.Request.Cookies["accountId"].Value;
                // The hjalriria cookie is normally written by Index. The new patient is created
                // under that ID in both branches below.
                string hjalriria=HttpContext.Request.Cookies["hjalriria"].Value;
                string name = Request.Form["name"];
                string sex = Request.Form["sex"];
                string birthday = Request.Form["birthday"];
                string address = Request.Form["address"];
                string phoneNo=Request.Form["phone"];
                string idcard = Request.Form["idcard"];
                // Only the exact string "1" marks the new patient as default; a missing value or
                // anything else gives 0.
                int isDefualt = Request.Form["isDefualt"] == "1" ? (1) : (0);
                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxAddPatient][strPhone]{0}", phone));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxAddPatient][strAccountId]{0}", accountId));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxAddPatient][strHjalriria]{0}", hjalriria));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxAddPatient][strPatientName]{0}", name));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxAddPatient][strPatientSex]{0}", sex));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxAddPatient][strPatientBirthday]{0}", birthday));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxAddPatient][strPatientAddress]{0}", address));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxAddPatient][strPatientPhone]{0}", phoneNo));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxAddPatient][strPatientIDCard]{0}", idcard));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxAddPatient][intIsDefualtPatient]{0}", isDefualt.ToString()));
                
                WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);
                // A posted phone number takes the checked path: already bound, then already
                // exists, then add. With no phone, the patient is added directly and the service
                // hands back the phone and ID-card values it used.
                if (!string.IsNullOrEmpty(phoneNo))
                {

                    bool isBinded;
                    
                    // A negative return means the lookup itself failed. isBinded is only trusted
                    // when the return is zero or positive.
                    if (cpm.m_lngIsBinded(phoneNo, out isBinded) < 0)
                    {
                        wxcommon.m_mthWriteLog(string.Format(@"[A][Log][AjaxAddPatient][strPhone]访问出错"));
                        sendmeg = new
                        {
                            flag = 0,//失败

                            msg = "访问出错！"
                        };
                        
                    }
                    else if (isBinded)
                    {
                        wxcommon.m_mthWriteLog(string.Format(@"[A][Log][AjaxAddPatient][strPhone]该手机号已经绑定"));
                        sendmeg = new
                        {
                            flag = 0,//失败

                            msg = "该手机号已经绑定！"
                        };
                        
                    }
                    else
                    {
                        bool isExists;
                        // The existence check is scoped to the current hjalriria ID. Flag 3 tells
                        // the client to bind the existing record instead of creating a new one,
                        // and AjaxCheckPhone uses the same flag for this case.
                        if (cpm.m_lngIsExistsPatient(phoneNo,hjalriria, out isExists) < 0)
                        {
                            wxcommon.m_mthWriteLog(string.Format(@"[B][Log][AjaxAddPatient][strPhone]访问出错"));
                            sendmeg = new
                            {
                                flag = 0,//失败

                                msg = "访问出错！"
                            };
                            
                        }
                        else if (isExists)
                        {
                            wxcommon.m_mthWriteLog(string.Format(@"[B][Log][AjaxAddPatient][strPhone]该手机号已经存在，请直接绑定"));
                            sendmeg = new
                            {
                                flag = 3,//失败

                                msg = "该手机号已经存在，请直接绑定！"
                            };
                            
                        }
                        else
                        {
                            string patientCardId;
                            // The posted ID card number is passed last. The card ID the service
                            // creates comes back through the out parameter and is returned as
                            // cardData.
                            if (cpm.m_lngAddPatientWithPhone(name, sex, birthday, address, phoneNo, isDefualt, hjalriria, out patientCardId, idcard) > 0)
                            {
                                wxcommon.m_mthWriteLog(string.Format(@"[C][Log][AjaxAddPatient][strPhone]绑定成功"));
                                sendmeg = new
                                {
                                    flag = 1,//成功
                                    msgVal = "",
                                    codeVal = 1,
                                    msg = "绑定成功！",
                                    cardData = patientCardId
                                };
                            }
                            else
                            {
                                wxcommon.m_mthWriteLog(string.Format(@"[C][Log][AjaxAddPatient][strPhone]添加失败"));
                                sendmeg = new
                                {
                                    flag = 0,//失败

                                    msg = "添加失败！"
                                };

                            }
                        }

                    }

                }
                else
                {
                    string iPhone=null;    //手机号码 可为NULL或空
                    string iCellPhone=null;  //手机号码 可为NULL或空
                    // This branch does not forward the posted idcard. The phone and ID-card values
                    // come back through out parameters and are returned as phoneData and IdCardNo,
                    // with a numeric msg of 0 instead of text.
                    if (cpm.m_lngAddPatientWithoutPhone(name, sex, birthday, address, isDefualt, hjalriria, out iPhone, out iIdCardNo) > 0)
                    {
                        wxcommon.m_mthWriteLog(string.Format(@"[D][Log][AjaxAddPatient][strPhone]绑定成功"));
                        sendmeg = new
                        {
                            flag = 1,//成功

                            msg = 0,
                            phoneData=iPhone,
                            IdCardNo=iIdCardNo
                        };
                    }
                    else
                    {
                        wxcommon.m_mthWriteLog(string.Format(@"[D][Log][AjaxAddPatient][strPhone]绑定失败"));
                        sendmeg = new
                        {
                            flag = 0,//失败

                            msg = "添加失败！"
                        };
                        
                    }

                }
                
            }
            catch(Exception ex)
            {
                // After this catch, sendmeg is still null, so the client receives a null JSON body
                // rather than a flag.
                wxcommon.m_mthWriteLog(string.Format(@"[A][Exception][AjaxAddPatient]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format(@"[A][Exception][AjaxAddPatient]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog(string.Format(@"离开AjaxAddPatient"));
            }
            return Json(sendmeg);

        }
        #endregion

        #region AjaxEditPatient
        /// <summary>
        /// 修改就诊人信息
        /// </summary>
        /// <param name="hsid">医院ID</param>
        /// <param name="patientCardId">卡号</param>
        ///  <param name="name">姓名</param>
        /// <param name="sex">性别</param>
        /// <param name="birthday">生日</param>
        /// <param name="address">地址</param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxEditPatient()
        {
            // Needs the phoneNo and accountId cookies; a missing one throws before any validation,
            // since there is no catch.
            string phone = HttpContext.Request.Cookies["phoneNo"].Value;
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string hsid = Request.Form["hsid"];
            string name = Request.Form["name"];
            string sex = Request.Form["sex"];
            string birthday = Request.Form["birthday"];
            string address = Request.Form["address"];
            string patientCardId = Request.Form["patientCardId"];
            string virtualPatientId = Request.Form["curVPId"];
            object sendmeg = null;

            // Only hsid, patientCardId and name are required. Sex, birthday and address are passed
            // through as posted, even when empty.
            if (string.IsNullOrEmpty(hsid) || string.IsNullOrEmpty(patientCardId) || string.IsNullOrEmpty(name))
            {
                sendmeg = new
                               {
                                   flag = 0,//失败

                                   msg = "参数丢失！"
                               };
                return Json(sendmeg);
            }
            WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);
            // Saves the card holder's details under the given hsid. The response message reflects
            // only this call.
            if (cpm.m_lngSavePatient(patientCardId, name, sex, birthday, address, hsid) > 0)
            {
                sendmeg = new
                {
                    flag = 1,//成功

                    msg = "修改成功！"
                };
            }
            else
            {
                sendmeg = new
                              {
                                  flag = 0,//失败

                                  msg = "修改失败！"
                              };
            }

            // Runs whether or not the save above succeeded, and its return value is not checked.
            // The virtual patient can therefore be renamed even when the client is told the edit
            // failed.
            if (!string.IsNullOrWhiteSpace(virtualPatientId))
            {
                WcfBiz.clsCtl_VirtualPatient cvp = new WcfBiz.clsCtl_VirtualPatient(accountId);
                cvp.m_lngUpdateVirtualPatientName(name, virtualPatientId);
            }
            
            return Json(sendmeg);
        }
        #endregion

        #region AjaxbindingPatient

        /// <summary>
        /// 绑定就诊人
        /// </summary>
        /// <param name="patientCardId">诊疗卡号</param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxbindingPatient()
        {
            // Needs the accountId cookie; the hjalriria cookie read below is also required, and
            // neither read is guarded.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            // The same patientCardId field is read here as phone (untrimmed) and below as
            // strPatientCardID (trimmed). An 11-character value is treated as a phone number for
            // SMS checking.
            string phone = Request.Form["patientCardId"];
            string outMegVal = string.Empty;
            string strCookiesMsg = string.Empty;
            object sendmeg = null;
            long lngRes = 0;

            string strHjalriria = Request.Cookies["hjalriria"].Value;

            string strPatientName = Request.Form["name"];
            // Trim on a missing field throws, so patientCardId must always be posted.
            string strPatientCardID = Request.Form["patientCardId"].Trim();
            string strCustomHjalririaid = "";
            if (Request.Form["pCustomHjalririaid"] != "")
            {
                 strCustomHjalririaid = Request.Form["pCustomHjalririaid"];
            }
            string strCode = string.Empty;
            // bindcode is optional; without it an empty code goes to the SMS check, which then
            // decides the outcome.
            if (Request.Form["bindcode"] != null)
            {
                strCode = Request.Form["bindcode"].Trim();
            }
            
            
            // The 11-character test uses the trimmed value, while CheckPhone gets the raw form
            // value. Other lengths skip SMS verification and rely on the name check further down.
            if (strPatientCardID.Length == 11)
            {
                // CheckPhone must return a non-blank strCookiesMsg for the phone. That value then
                // becomes the first argument of the SMS-code check below, together with a fixed
                // string and the posted code.
                lngRes = new WcfBiz.clsCtl_Account().CheckPhone(phone, out outMegVal, out strCookiesMsg);
                if (string.IsNullOrWhiteSpace(strCookiesMsg))
                {
                    sendmeg = new
                    {
                        flag = 0,
                        msg = "提交失败：此手机号未在微信公众号上注册！"
                    };
                    return Json(sendmeg);
                }
                lngRes = new WcfBiz.clsCtl_Account().m_lngGetSMSCode(strCookiesMsg, "BFV", strCode, out outMegVal);

                // A non-positive SMS result stops the binding. The message the service gives back
                // in outMegVal is shown to the user unchanged.
                if (lngRes <= 0)
                {
                    sendmeg = new
                    {
                        flag = 0,
                        msg = outMegVal
                    };

                    return Json(sendmeg);
                }

            }

            bool isBinded;
            WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);
            // Binding state is checked before the record lookup, the reverse of
            // AjaxbindingPatientII. A card that is already bound is rejected even before its
            // existence is confirmed.
            lngRes = cpm.m_lngIsBinded(strPatientCardID, out isBinded);
            if ( lngRes< 0)
            {
                sendmeg = new
                {
                    flag = 0,

                    msg = "访问出错！"
                };
                return Json(sendmeg);
            }
            if (isBinded)
            {
                sendmeg = new
                {
                    flag = 0,//失败

                    msg = "该诊疗卡已经绑定！"
                };
                return Json(sendmeg);
            }
            DataTable dtb;
            // The record is looked up by card ID within the current hjalriria ID. Only the first
            // row is used below.
            lngRes = cpm.m_lngGetPatientByCardId(strPatientCardID, strHjalriria, out dtb);
            if (lngRes < 0)
            {
                sendmeg = new
                {
                    flag = 0,
                    msg = "访问出错！"
                };
                return Json(sendmeg);
            }
            if (dtb == null || dtb.Rows.Count < 1)
            {
                sendmeg = new
                {
                    flag = 0,//失败

                    msg = "该诊疗卡号不存在！"
                };
                return Json(sendmeg);
            }
            string strLastname_vchr = dtb.Rows[0]["lastname_vchr"].ToString().Trim();
            // The name must match for anything that is not 11 characters. For example a card
            // "123456" posted with name " Li " matches a stored "Li", since both sides are
            // trimmed. For 11-character values the SMS code checked above replaces the name check.
            if (strPatientCardID.Trim().Length != 11 && strLastname_vchr != strPatientName.Trim())
            {
                sendmeg = new
                {
                    flag = 0,//失败
                    msg = "就诊人姓名错误！"
                };
                return Json(sendmeg);
            }

            string strVirtualPatientid = "";
            bool blnHasVP;
            // Evaluated before binding so the first patient an account binds can be made default
            // below. Its return code is only logged, then overwritten by the binding call.
            lngRes= cpm.m_lngHasPatient(out blnHasVP);
            wxcommon.WriteLog("m_lngHasPatient hasVP=" + blnHasVP.ToString(),"bindingPatient");
            wxcommon.WriteLog("m_lngHasPatient lngRes=" + lngRes,"bindingPatient");

            wxcommon.WriteLog("m_lngBindingPatient strPatientCardId="+strPatientCardID,"bindingPatient");
            wxcommon.WriteLog("m_lngBindingPatient strName=" + strLastname_vchr, "bindingPatient");
            wxcommon.WriteLog("m_lngBindingPatient strHjalririaId=" + strHjalriria, "bindingPatient");
            // Binds using the name from the hospital record rather than the posted name. The new
            // virtual patient ID is returned through the out parameter.
            lngRes = cpm.m_lngBindingPatient(strPatientCardID, strLastname_vchr, strHjalriria, out strVirtualPatientid);
            wxcommon.WriteLog("m_lngBindingPatient lngRes="+lngRes,"bindingPatient");
            if (lngRes > 0)
            {
                if (!blnHasVP)
                {
                    // Only when the account had no patients before this binding. The result
                    // overwrites lngRes but does not change the response.
                    lngRes = cpm.m_lngSaveDefaultPatient(strVirtualPatientid, 1);
                }
                
                // The response is built from the hospital record. birth_dat is turned into a
                // string and parsed again with Convert.ToDateTime, which throws if the stored
                // value cannot be parsed.
                sendmeg = new
                       {
                           flag = 1,
                           vpData = new
                           {
                               name = dtb.Rows[0]["lastname_vchr"].ToString().Trim(),
                               sex = dtb.Rows[0]["sex_chr"].ToString().Trim(),
                               birthday = Convert.ToDateTime( dtb.Rows[0]["birth_dat"].ToString().Trim()).ToString("yyyy-MM-dd"),

                               isdefault = strVirtualPatientid == "" ? 0 : 1,
                               vpid = strVirtualPatientid,
                               address = dtb.Rows[0]["homeaddress_vchr"].ToString().Trim(),
                               id = dtb.Rows[0]["patientcardid_chr"].ToString().Trim(),
                               idcard = dtb.Rows[0]["idcard_chr"].ToString().Trim()

                           },
                           msg = "绑定成功！"
                       };

            }
            else
            {
                sendmeg = new
                {
                    flag = 0,//失败

                    msg = "绑定失败！"
                };
                return Json(sendmeg);
            }
            return Json(sendmeg);

        }
        #endregion

        #region AjaxbindingPatientII
        /// <summary>
        /// 绑定就诊人
        /// </summary>
        /// <param name="patientCardId">诊疗卡号</param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxbindingPatientII()
        {
            // Same binding flow as AjaxbindingPatient, but the caller is verified by matching the
            // ID card number, and the phone when one is posted, against the hospital record
            // instead of by name or SMS code.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strPatientCardId = Request.Form["patientCardId"];
            string idcard = Request.Form["patientIdCard"];
            string patientPhone = Request.Form["patientPhone"];
            string outMegVal = string.Empty;
            string strCookiesMsg = string.Empty;
            object sendmeg = null;
            long lngRes = 0;

            // The hjalriria cookie must exist; the read is unguarded, and the value scopes the
            // record lookup and the binding.
            string strHjalriria = Request.Cookies["hjalriria"].Value;

            string strCustomHjalririaid = "";
            if (Request.Form["pCustomHjalririaid"] != "")
            {
                strCustomHjalririaid = Request.Form["pCustomHjalririaid"];
            }
            string strCode = string.Empty;
            if (Request.Form["bindcode"] != null)
            {
                strCode = Request.Form["bindcode"].Trim();
            }

            bool isBinded;
            WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);

            #region 查询病人是否存在
            DataTable dtb;
            // Existence is checked first here, so an unknown card gets "card does not exist" even
            // if some other state would also reject it.
            lngRes = cpm.m_lngGetPatientByCardId(strPatientCardId, strHjalriria, out dtb);
            if (lngRes < 0)
            {
                sendmeg = new
                {
                    flag = 0,
                    msg = "访问出错！"
                };
                return Json(sendmeg);
            }
            if (dtb == null || dtb.Rows.Count < 1)
            {
                sendmeg = new
                {
                    flag = 0,//失败

                    msg = "该诊疗卡号不存在！"
                };
                return Json(sendmeg);
            }
             
            #endregion

            #region 查询绑定状态
            // Only a non-negative result lets isBinded be trusted; negative means the service call
            // failed.
            lngRes = cpm.m_lngIsBinded(strPatientCardId, out isBinded);
            if (lngRes < 0)
            {
                sendmeg = new
                {
                    flag = 0,

                    msg = "访问出错！"
                };
                return Json(sendmeg);
            }
            if (isBinded)
            {
                sendmeg = new
                {
                    flag = 0,//失败

                    msg = "该诊疗卡已经绑定！"
                };
                return Json(sendmeg);
            }
            #endregion


            #region 身份证信息验证

            string strLastname_vchr = dtb.Rows[0]["lastname_vchr"].ToString().Trim();
            string strIDCard = dtb.Rows[0]["idcard_chr"].ToString().Trim();
            string strCellPhone = dtb.Rows[0]["cellphone_chr"].ToString().Trim();
            // The stored record must carry an ID card number, or binding cannot proceed on this
            // path.
            if (string.IsNullOrEmpty(strIDCard) )
            {
                sendmeg = new
                {
                    flag = 0,//失败
                    msg = "该诊疗卡号获取不到身份证信息，请先到医院补充完整。"
                };
                return Json(sendmeg);
            }
            // Plain string equality between the untrimmed posted value and the trimmed stored
            // value. Case and surrounding spaces both matter, so a trailing "x" does not match a
            // stored "X".
            if (idcard != strIDCard)
            {
                sendmeg = new
                {
                    flag = 0,//失败
                    msg = "所填写的诊疗卡号与身份证号不对应，请确认。"
                };
                return Json(sendmeg);
            }
            // The phone is optional. When posted, it must equal the trimmed cellphone_chr value
            // exactly.
            if (!string.IsNullOrEmpty(patientPhone) && patientPhone != strCellPhone)
            {
                sendmeg = new
                {
                    flag = 0,//失败
                    msg = "所填写的手机号与医院办理的诊疗卡所登记的手机号不一致，请确认。"
                };
                return Json(sendmeg);
            }
            #endregion
             
            string strVirtualPatientid = "";
            bool blnHasVP;
            // Checked before binding so that, as in AjaxbindingPatient, only an account with no
            // existing patients gets the new one set as default.
            lngRes = cpm.m_lngHasPatient(out blnHasVP);
            wxcommon.WriteLog("m_lngHasPatient hasVP=" + blnHasVP.ToString(), "bindingPatient");
            wxcommon.WriteLog("m_lngHasPatient lngRes=" + lngRes, "bindingPatient");

            wxcommon.WriteLog("m_lngBindingPatient strPatientCardId=" + strPatientCardId, "bindingPatient");
            wxcommon.WriteLog("m_lngBindingPatient strName=" + strLastname_vchr, "bindingPatient");
            wxcommon.WriteLog("m_lngBindingPatient strHjalririaId=" + strHjalriria, "bindingPatient");
            // Binds with the record's name and the cookie's hjalriria ID. The out parameter
            // supplies the new virtual patient ID used in the response.
            lngRes = cpm.m_lngBindingPatient(strPatientCardId, strLastname_vchr, strHjalriria, out strVirtualPatientid);
            wxcommon.WriteLog("m_lngBindingPatient lngRes=" + lngRes, "bindingPatient");
            if (lngRes > 0)
            {
                if (!blnHasVP)
                {
                    lngRes = cpm.m_lngSaveDefaultPatient(strVirtualPatientid, 1);
                }

                // Same payload as AjaxbindingPatient. isdefault is 1 whenever a virtual patient ID
                // was returned, and the birth date is reformatted as yyyy-MM-dd.
                sendmeg = new
                {
                    flag = 1,
                    vpData = new
                    {
                        name = dtb.Rows[0]["lastname_vchr"].ToString().Trim(),
                        sex = dtb.Rows[0]["sex_chr"].ToString().Trim(),
                        birthday = Convert.ToDateTime(dtb.Rows[0]["birth_dat"].ToString().Trim()).ToString("yyyy-MM-dd"),

                        isdefault = strVirtualPatientid == "" ? 0 : 1,
                        vpid = strVirtualPatientid,
                        address = dtb.Rows[0]["homeaddress_vchr"].ToString().Trim(),
                        id = dtb.Rows[0]["patientcardid_chr"].ToString().Trim(),
                        idcard = dtb.Rows[0]["idcard_chr"].ToString().Trim()

                    },
                    msg = "绑定成功！"
                };

            }
            else
            {
                sendmeg = new
                {
                    flag = 0,//失败
                    msg = "绑定失败！"
                };
            }
            return Json(sendmeg);

        }


        #endregion

        #region AjaxCheckPhone
        /// <summary>
        /// 验证手机号是否可以绑定
        /// </summary>
        /// <param name="phone">手机号</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxCheckPhone()
        {
            // Marked only [HttpPost], but it still reads the phoneNo, accountId and hjalriria
            // cookies. A request lacking any of them throws, and there is no catch.
            string phone = HttpContext.Request.Cookies["phoneNo"].Value;
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string patientPhone = Request.Form["phone"];
            string strHjalriria = Request.Cookies["hjalriria"].Value;

            // Starts as success. An empty phone, or a phone that is neither bound nor existing,
            // returns this default unchanged.
            object sendmeg = new { flag = 1, msg = "可以添加！" };
            WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);
            if (!string.IsNullOrEmpty(patientPhone))
            {

                bool isBinded;
                if (cpm.m_lngIsBinded(patientPhone, out isBinded) < 0)
                {
                    sendmeg = new
                                {
                                    flag = 0,//失败

                                    msg = "访问出错！"
                                };
                }
                else if (isBinded)
                {
                    // Flag 2 marks an already-bound phone here, whereas AjaxAddPatient reports the
                    // same case with flag 0.
                    sendmeg = new
                              {
                                  flag = 2,//失败

                                  msg = "该手机号已经绑定！"
                              };
                }
                else
                {
                    bool isExists;
                    // Existence is scoped to the cookie's hjalriria ID, matching the check
                    // AjaxAddPatient runs before creating a patient.
                    if (cpm.m_lngIsExistsPatient(patientPhone,strHjalriria, out isExists) < 0)
                    {
                        sendmeg = new
                        {
                            flag = 0,//失败

                            msg = "访问出错！"
                        };
                    }
                    else if (isExists)
                    {
                        sendmeg = new
                                  {
                                      flag = 3,//失败

                                      msg = "该手机号已经存在，请直接绑定！"
                                  };
                    }
                }
            }

            return Json(sendmeg);
        }
        #endregion

        #region AjaxDelPatient
        /// <summary>
        /// 解绑就诊人
        /// </summary>
        /// <param name="hsid">医院ID</param>
        /// <param name="patientCardId">卡号</param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxDelPatient()
        {
            string phone = HttpContext.Request.Cookies["phoneNo"].Value;
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string vpid = Request.Form["vpid"];
            object sendmeg = null;

            WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);
            // vpid is passed as posted with no empty check. The service's positive or non-positive
            // result alone decides the message.
            if (cpm.m_lngDelPatient(vpid) > 0)
            {
                sendmeg = new
                {
                    flag = 1,//成功

                    msg = "删除成功！"
                };
            }
            else
            {
                sendmeg = new
                {
                    flag = 0,//失败

                    msg = "删除失败！"
                };
            }
            return Json(sendmeg);
        }
        #endregion

        #region AjaxSaveVPName
        /// <summary>
        /// 修改虚拟就诊人
        /// </summary>
        /// <param name="vpid">虚拟就诊人ID</param>
        /// <param name="vpname">虚拟就诊人呢名称</param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxSaveVPName()
        {
            string phone = HttpContext.Request.Cookies["phoneNo"].Value;
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string vpid = Request.Form["vpid"];
            string vpname = Request.Form["vpname"];
            object sendmeg = null;
            // An empty name is rejected before any service call. vpid itself is not checked here.
            if (string.IsNullOrEmpty(vpname))
            {
                sendmeg = new
              {
                  flag = 0,//失败

                  msg = "修改失败！"
              };
                return Json(sendmeg);
            }
            WcfBiz.clsCtl_PatientManager cpm = new WcfBiz.clsCtl_PatientManager(accountId);
            if (cpm.m_lngSaveVPName(vpid, vpname) > 0)
            {
                sendmeg = new
                {
                    flag = 1,//成功

                    msg = "修改成功！"
                };
            }
            else
            {
                sendmeg = new
                    {
                        flag = 0,//失败

                        msg = "修改失败！"
                    };
            }
            return Json(sendmeg);
        }
        #endregion  

        #region 校验身份证信息
        /// <summary>
        /// 验证身份证值是否正确
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxCheckIDCard()
        {
            // In this and the two age endpoints below, flag 0 means success and flag 1 means a
            // validation error, the reverse of the patient endpoints. An exception leaves sendmeg
            // null, so null is returned.
            object sendmeg = null;
            wxcommon.m_mthWriteLog(string.Format(@"进入AjaxCheckIDCard"));
            try
            {
                
                string idcard = Request.Form["idcard"];
                string msg = "";
                
                if (!string.IsNullOrWhiteSpace(idcard))
                {
                    string strSex = "";
                    string strOutAge = "";
                    string strBirth = "";
                    // The helper fills sex, age and birth through ref parameters and returns false
                    // for an ID card number it cannot interpret. That produces the "enter a valid
                    // ID card number" message.
                    if (WcfBiz.clsPublic.m_blnIDCardToAge(idcard, ref strSex, ref strOutAge, ref strBirth))
                    {
                        wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxCheckIDCard][strSex]{0} ", strSex));
                        wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxCheckIDCard][strAge]{0} ", strOutAge));
                        wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxCheckIDCard][strBirth]{0} ", strBirth));

                        sendmeg = new { flag = 0, msg = msg,sex = strSex,age = strOutAge, birth = strBirth };
                        
                    }
                    else
                    {
                        msg = "请输入正确的身份证号";


                        sendmeg = new { flag = 1, msg = msg};
                    }

                }
                else
                {
                    msg = "请输入身份证号";


                    sendmeg = new { flag = 1, msg = msg};
                }
                                
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format(@"[A][Exception][AjaxCheckIDCard]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format(@"[A][Exception][AjaxCheckIDCard]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog(string.Format(@"离开AjaxCheckIDCard"));
            }
            return Json(sendmeg);

        }

        /// <summary>
        /// 校验年龄信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxCheckAge()
        {
            object sendmeg = null;
            wxcommon.m_mthWriteLog(string.Format(@"进入AjaxCheckAge"));
            try
            {
                // Order of precedence: a 13-character idcard derives the birth date from the
                // posted age; any other idcard the helper accepts supplies age and birth;
                // otherwise the posted age alone is validated.
                string age = Request.Form["age"];
                string idcard = Request.Form["idcard"];
                string msg = "";
                if (!string.IsNullOrWhiteSpace(idcard))
                {
                    string strSex = "";
                    string strOutAge = "";
                    string strBirth = "";
                    // A failed parse leaves the age at 0, so the birth date becomes today. For age
                    // "30" it is today's month and day thirty years back. The "/" in the format is
                    // the culture's date separator, unlike the dash format used further down.
                    if (idcard.Length == 13)
                    {
                        int _intAge = 0;
                        int.TryParse(age, out _intAge);

                        DateTime dtBirth = DateTime.Now;
                        dtBirth = dtBirth.AddYears(-_intAge);

                        strBirth = dtBirth.ToString("yyyy/MM/dd");
                        strOutAge = age;

                        sendmeg = new { flag = 0, msg = msg, age = strOutAge, birth = strBirth};
                        return Json(sendmeg);

                       
                    }
                    else
                    {
                        // If the helper rejects the ID card number, control falls through to the
                        // age checks below instead of returning an error for the card.
                        if (WcfBiz.clsPublic.m_blnIDCardToAge(idcard, ref strSex, ref strOutAge, ref strBirth))
                        {
                            wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxCheckAge][strTempAge]{0} ", strOutAge));
                            wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxCheckAge][strTempBirth]{0} ", strBirth));

                            sendmeg = new
                            {
                                flag = 0,
                                msg = msg,

                                age = strOutAge,
                                birth = strBirth
                            };
                            return Json(sendmeg);
                             
                        }
                    }

                }
                if (!string.IsNullOrWhiteSpace(age))
                {
                    //判断年龄全能输入纯数字如果带(岁)直接干掉
                    if (age.IndexOf("岁") != -1)
                    {
                        // Strips the unit, so "30岁" becomes "30". A value made only of "岁" splits
                        // into an empty array, stays unchanged, and fails the numeric test below.
                        string[] strArr = age.Split(new string[] { "岁" }, StringSplitOptions.RemoveEmptyEntries);
                        if (strArr != null && strArr.Count() > 0)
                        {
                            age = strArr[0];
                        }
                    }
                    int _intAge = 0;
                    // Rejects anything TryParse cannot read, such as "abc", and any value at or
                    // below zero, such as "0" or "-5", with the same message.
                    bool chk = int.TryParse(age, out _intAge);
                    
                    //判断规则 chk不为true 说明age是做不到自动转换成int的 若chk为false 或者值为0则返回错误消息 收入了汉字等等之类的错误信息
                    if (chk == false || _intAge <= 0)
                    {
                        msg = "请输入正确的年龄(数字)";

                        sendmeg = new
                        {
                            flag = 1,
                            msg = msg
                        };
                        return Json(sendmeg);
                    }

                    if (_intAge > 0)
                    {
                        // Birth is derived by subtracting whole years from the current date.
                        // AddYears turns a 29 February into 28 February when the target year is
                        // not a leap year. The age field is returned empty on this path.
                        DateTime dtBirth = DateTime.Now;
                        dtBirth = dtBirth.AddYears(-_intAge);

                        string strBirth = dtBirth.ToString("yyyy-MM-dd");

                        wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxCheckAge][strBirth]{0} ", strBirth));

                        sendmeg = new
                        {
                            flag = 0,
                            msg = msg,

                            age = "",
                            birth = strBirth
                        };
                        return Json(sendmeg);
                    }
                    else
                    {
                        msg = "请输入正确的年龄(数字)";

                        sendmeg = new
                        {
                            flag = 1,
                            msg = msg
                        };
                        return Json(sendmeg);
                    }



                }
                else
                {
                    msg = "请输入年龄";

                    sendmeg = new
                    {
                        flag = 1,
                        msg = msg
                    };
                    return Json(sendmeg);
                }

            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format(@"[A][Exception][AjaxCheckAge]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format(@"[A][Exception][AjaxCheckAge]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog(string.Format(@"离开AjaxCheckAge"));
            }
            return Json(sendmeg);
        }

        /// <summary>
        /// 根据身份证计算年龄
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxCalculateAge()
        {
            object sendmeg = null;
            wxcommon.m_mthWriteLog(string.Format(@"进入AjaxCalculateAge"));
            try
            {
                // An ID card number that the helper accepts takes precedence. The posted birth
                // date is only used when idcard is blank or the conversion fails.
                string birth = Request.Form["birth"];
                string idcard = Request.Form["idcard"];
                string msg = "";

                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxCalculateAge][strbirth]{0} ", birth));
                wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxCalculateAge][strIDCard]{0} ", idcard));
                if (!string.IsNullOrWhiteSpace(idcard))
                {
                    string strSex = "";
                    string strOutAge = "";
                    string strOutBirth = "";
                    if (WcfBiz.clsPublic.m_blnIDCardToAge(idcard, ref strSex, ref strOutAge,ref strOutBirth))
                    {
                        wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxCalculateAge][strTempAge]{0} ", strOutAge));
                        wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxCalculateAge][strTempBirth]{0} ", strOutBirth));

                        sendmeg = new
                        {
                            flag = 0,
                            msg = msg,

                            age = strOutAge,
                            birth = strOutBirth

                        };
                        return Json(sendmeg);
                    }
                
                }
                if (!string.IsNullOrWhiteSpace(birth))
                {
                    DateTime time;
                    // DateTime.TryParse follows the server's current culture, so which date
                    // strings parse depends on it.
                    if (!DateTime.TryParse(birth, out time))
                    {
                        msg = "请输入正确的出生日期";

                        sendmeg = new
                        {
                            flag = 1,
                            msg = msg
                        };
                        return Json(sendmeg);
                    }

                    // Compares dates only, so a birth date equal to today is rejected along with
                    // any future date.
                    if (time.Date >= DateTime.Now.Date)
                    {
                        msg = "出生日期不能晚于今天";

                        sendmeg = new
                        {
                            flag = 1,
                            msg = msg
                        };
                        return Json(sendmeg);
                    }
                    // The raw posted string, not the parsed time value, is passed on. A blank
                    // result is reported as an invalid birth date.
                    string strAge = WcfBiz.clsPublic.m_strCalculateAge(birth);
                


                    if (!string.IsNullOrWhiteSpace(strAge))
                    {
                        wxcommon.m_mthWriteLog(string.Format(@"[Log][AjaxCalculateAge][strAge]{0} ", strAge));

                        sendmeg = new
                        {
                            flag = 0,
                            msg = msg,

                            age = strAge
                        };
                        return Json(sendmeg);
                    }
                    else
                    {
                        msg = "请输入正确的出生日期";

                        sendmeg = new
                        {
                            flag = 1,
                            msg = msg
                        };
                        return Json(sendmeg);
                    }

                }
                else
                {
                    msg = "请输入出生日期";

                    sendmeg = new
                    {
                        flag = 1,
                        msg = msg
                    };
                    return Json(sendmeg);
                }
                
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format(@"[A][Exception][AjaxCalculateAge]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format(@"[A][Exception][AjaxCalculateAge]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog(string.Format(@"离开AjaxCalculateAge"));
            }
            return Json(sendmeg);
        }
        #endregion

        #region 查询绑定就诊人的手机号或者就诊卡号
        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation for this action, so bindNo
        /// reaches the service exactly as sent.
        /// </summary>
        [ValidateInput(false)]
        [Authentication]
        [HttpGet]
        public string GetPhone()
        {
            string sendStr = string.Empty;
            try
            {
                string bindNo = Request.QueryString["bindNo"];
                // The account ID is used twice: for the service object and as the first argument
                // of the lookup.
                string accountId = HttpContext.Request.Cookies["accountId"].Value;
                clsCtl_PatientManager ctl = new clsCtl_PatientManager(accountId);
                DataTable dt = new DataTable();
                // The empty table created above is replaced by the one the service returns. The
                // return code is not checked, so the result depends on what the out table holds.
                ctl.m_lngGetPhoneByIDCardOrPatientcardID(accountId, bindNo, out dt);
                // Json.NET writes a DataTable as an array of objects, one per row, keyed by column
                // name.
                sendStr = JsonConvert.SerializeObject(dt);

            }
            catch (Exception ex)
            {
            }

            // Returned as a plain string rather than a JsonResult. If anything above throws, the
            // exception is discarded and an empty string is returned.
            return sendStr;
        }

        #endregion
    }
}
