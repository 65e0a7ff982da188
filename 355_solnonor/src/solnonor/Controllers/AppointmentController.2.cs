/*
 * Builds the appointment booking page and, on the way, links the signed-in account to its WeChat
 * openid for the chosen hospital. A hospital id is read from the plain query string or from a
 * DES-encrypted first query segment. If the account has no stored openid for the hospital's app
 * id, the action runs the WeChat snsapi_base OAuth round trip. It first redirects to the authorize
 * page with the whole query encrypted into the redirect URL. When WeChat comes back with a code,
 * it swaps the code for an openid, saves it, and redirects to itself with status=2 so the round
 * trip is skipped next time. It then fills ViewBag with the hospital, department, doctor and
 * seven-day data the view needs; any exception is logged and the view is still returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Common;
using Common.WeChat;
using Newtonsoft.Json;
using WcfBiz;
using jalmeDor.Opd.ValueObject;

namespace solnonor.Controllers
{
    public partial class AppointmentController : Controller
    {
        /// <summary>
        /// 预约挂号首页
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Index()
        {
            wxcommon.m_mthWriteLog("进入AppointmentIndex", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][AppointmentIndex][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {

                // A status of "2" marks a request that has already been through the OAuth round
                // trip below.
                string strStatus = Request.QueryString["status"];

                string reqHsId = Request.QueryString["hsid"];        //接收的医院Id
                // Starts as the same hsid query value as reqHsId. reqHsId always keeps the raw
                // query value, while this variable may later be replaced by a decrypted or cookie
                // value.
                string strHjalririaId = Request.QueryString["hsid"];
                string strCustomHjalririaid = Request.QueryString["customhjalririaid"];
                wxcommon.m_mthWriteLog(string.Format("[Log][AppointmentIndex][hsid]{0} ", reqHsId), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AppointmentIndex][customhjalririaid]{0} ", strCustomHjalririaid), "", "");
                #region 解析传入的参数
                System.Collections.Generic.Dictionary<string, string> dicParams = new System.Collections.Generic.Dictionary<string, string>();
                string strParamsList = string.Empty;
                // Only the text between the first and second '?' of the full URL is kept as the
                // parameter list.
                string[] strings = Request.Url.ToString().Split(new char[] { '?' });
                if (strings.Length > 1)
                {
                    strParamsList = strings[1];
                }


                //iframe传参数会被截断，这样就获取不到状态码，导致用户要重新授权
                string reqParams = string.Empty;
                if (!string.IsNullOrWhiteSpace(strParamsList))
                {
                    // Only the first '&'-separated segment is a candidate for decryption, because
                    // WeChat appends code and state after the encrypted segment when it calls
                    // back.
                    reqParams = strParamsList.Split(new char[] { '&' })[0];
                }
                // A plain pair such as "hsid=12" still contains '=' after trailing '=' are
                // trimmed, so it is skipped. A base64 value such as "AbC9x==" trims to "AbC9x",
                // has no '=', and is treated as DES ciphertext.
                if (!string.IsNullOrWhiteSpace(reqParams) && reqParams.TrimEnd('=').IndexOf('=') < 0)
                {
                    try
                    {
                        string[] strArrayParamsList = Common.DES.DESDecrypt(reqParams).Split(new char[] { '&' });
                        if (strArrayParamsList != null && strArrayParamsList.Count() > 0)
                        {
                            for (int i = 0; i < strArrayParamsList.Length; i++)
                            {
                                string[] strEachParams = strArrayParamsList[i].Split(new char[] { '=' });
                                // A pair with no '=' throws IndexOutOfRangeException and a
                                // repeated key throws ArgumentException. Either one lands in the
                                // catch below, and pairs added before the failure stay in
                                // dicParams.
                                dicParams.Add(strEachParams[0], strEachParams[1]);
                            }
                        }
                    }
                    catch (Exception objEx)
                    {
                        ViewBag.HasErr = "1";
                        ViewBag.ErrInfo = "解析参数失败";
                    }
                }

                //目前仅手机wap支持是用参数
                if (dicParams != null && dicParams.Count > 0)
                {
                    // hsid wins over customhjalririaid when both are present, and only hsid also
                    // replaces strHjalririaId.
                    if (dicParams.ContainsKey("hsid"))
                    {
                        strCustomHjalririaid = dicParams["hsid"];
                        strHjalririaId = strCustomHjalririaid;
                    }
                    else if (dicParams.ContainsKey("customhjalririaid"))
                    {
                        strCustomHjalririaid = dicParams["customhjalririaid"];
                    }
                }
                #endregion
                //第一次URL是有hsid参数，然后进入下面的分支，拿到opencode后替换状态码，重新授权获取openId，第二次进来strCustomHjalririaid为空

                string strSetCustomHjalririaConfig = string.IsNullOrWhiteSpace(reqHsId) == false ? reqHsId : strCustomHjalririaid; 
                // The raw query hsid is preferred over the decrypted value, so a first visit with
                // ?hsid=5 uses 5. After the OAuth return the query holds only the encrypted blob
                // and code, so the decrypted value is used. The whole openid block below runs only
                // when status is not "2".
                if (strStatus != "2")
                {
                    wxcommon.m_mthWriteLog(string.Format("[Log][AppointmentIndex][strCustomHjalririaid]{0} ", strSetCustomHjalririaConfig), "", "");
                    // The custom config built from the hospital id supplies devlopID, used as the
                    // WeChat app id, and devlogPsw, used as the secret in the token exchange.
                    WxConfigCustom m_wxCustomConfig = new WxConfigCustom(strSetCustomHjalririaConfig);
                    wxcommon.m_mthWriteLog(string.Format("[Log][AppointmentIndex][m_wxCustomConfig.devlopID]{0} ", m_wxCustomConfig == null ? "null" : m_wxCustomConfig.devlopID), "", "");
                    string userAppId = m_wxCustomConfig.devlopID;
                    var accountId = Request.Cookies["accountId"];
                    //账户号须与登录时写入的加密凭据相符，否则不按该账户绑定
                    if (accountId != null && string.IsNullOrWhiteSpace(accountId.Value) == false && string.IsNullOrWhiteSpace(userAppId) == false && Attributes.AuthenticationAttribute.m_blnIsTicketAccount(Request.Cookies))
                    {
                        // Looks up an existing openid for this account and app id; an empty result
                        // means the account is not yet linked for this app.
                        DataTable dtableAccountId = new DataTable();
                        WcfBiz.clsCtl_Personal objPerson = new WcfBiz.clsCtl_Personal(accountId.Value);
                        objPerson.m_lngGetOpenId(accountId.Value, userAppId, out dtableAccountId);
                        if (dtableAccountId.Rows.Count == 0)
                        {
                            string openid = string.Empty;

                            // A code in the query means WeChat has just redirected back from its
                            // authorize page.
                            string authCode = Request.QueryString["code"];
                            if (string.IsNullOrWhiteSpace(authCode))
                            {
                                // The callback address is this same URL, with its query
                                // DES-encrypted into one segment so every parameter survives the
                                // trip. On return that segment passes the '=' check above and is
                                // decrypted into dicParams.
                                string oAuthUrl = Request.Url.ToString().Trim();

                                string urlParamsList = string.Empty;
                                string[] strarUrl = oAuthUrl.Split(new char[] { '?' });
                                if (strarUrl.Length > 1)
                                {
                                    urlParamsList = strarUrl[1];
                                }
                                if (!string.IsNullOrEmpty(urlParamsList))
                                {
                                    //防止地址被截断，将参数完整传到服务器上
                                    string newParamsListParams = Common.DES.DESEncrypt(urlParamsList);
                                    oAuthUrl = strarUrl[0] + "?" + newParamsListParams;
                                }
                                wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][redirect_uri]{0}", oAuthUrl), "", "");
                                // Requests the snsapi_base scope with a constant state of STATE;
                                // WeChat calls redirect_uri back with code appended.
                                string getOpenIdUrl = "https://open.weixin.qq.com/connect/oauth2/authorize?appid=" + m_wxCustomConfig.devlopID + "&redirect_uri=" + oAuthUrl + "&response_type=code&scope=snsapi_base&state=STATE#wechat_redirect";
                                // Redirect(string) ends the response, so the view below is not
                                // sent on this request.
                                Response.Redirect(getOpenIdUrl);
                                wxcommon.m_mthWriteLog(string.Format("[OnActionExecuting][getOpenIdUrl]{0}", getOpenIdUrl), "", "");
                            }
                            else
                            {
                                // On the callback the raw hsid query value is gone, so the
                                // hospital id is read again from the decrypted parameters. The
                                // config is then rebuilt with it, and the app id and secret match
                                // the ones used for authorize.
                                if (dicParams != null && dicParams.Count > 0)
                                {
                                    if (dicParams.ContainsKey("hsid"))
                                    {
                                        strSetCustomHjalririaConfig = dicParams["hsid"];
                                    }
                                    else if (dicParams.ContainsKey("customhjalririaid"))
                                    {
                                        strSetCustomHjalririaConfig = dicParams["customhjalririaid"];
                                    }
                                }
                                wxcommon.m_mthWriteLog(string.Format("[Log][OnActionExecuting][strCustomHjalririaid]{0} ", strSetCustomHjalririaConfig), "", "");
                                m_wxCustomConfig = new WxConfigCustom(strSetCustomHjalririaConfig);
                                wxcommon.m_mthWriteLog(string.Format("[Log][OnActionExecuting][m_wxCustomConfig.devlopID]{0} ", m_wxCustomConfig == null ? "null" : m_wxCustomConfig.devlopID), "", "");
                                userAppId = m_wxCustomConfig.devlopID;
                                // Exchanges the one-time code, together with the app id and
                                // secret, for an access token and openid.
                                string url1 = "https://api.weixin.qq.com/sns/oauth2/access_token?appid=" + userAppId + "&secret=" + m_wxCustomConfig.devlogPsw + "&code=" + authCode + "&grant_type=authorization_code";

                                var result = wxcommon.webRequestGet(url1);
                                wxcommon.m_mthWriteLog(string.Format("[Log][OnActionExecuting][result]{0} ", string.IsNullOrEmpty(result) ? "empty" : "received"), "", "");
                                // On an error reply openid stays empty and only errcode and errmsg
                                // carry information, which is why both are logged.
                                var atandopenid = (OAuthwxuser)JsonConvert.DeserializeObject(result, typeof(OAuthwxuser));
                                openid = atandopenid.openid;
                                wxcommon.m_mthWriteLog(string.Format("[Log][OnActionExecuting][openid]{0} ", openid), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][OnActionExecuting][atandopenid.errcode]{0} ", atandopenid.errcode), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][OnActionExecuting][atandopenid.errmsg]{0} ", atandopenid.errmsg), "", "");
                                // The binding is saved only when an openid came back; otherwise
                                // the action still moves on to the status=2 redirect below.
                                if (string.IsNullOrWhiteSpace(openid) == false)
                                {
                                    DataTable dtableUserOpenId = new DataTable();
                                    dtableUserOpenId.Columns.Add("accountid");
                                    dtableUserOpenId.Columns.Add("customhjalririaid");
                                    dtableUserOpenId.Columns.Add("appid");
                                    dtableUserOpenId.Columns.Add("openid");

                                    DataRow aDRowTmp = dtableUserOpenId.NewRow();
                                    aDRowTmp["accountid"] = accountId.Value;
                                    aDRowTmp["customhjalririaid"] = strSetCustomHjalririaConfig;
                                    aDRowTmp["appid"] = userAppId;
                                    aDRowTmp["openid"] = openid;
                                    // Rows.Add(object[]) adds a new row built from the values, so
                                    // the table holds exactly one row with the four columns above.
                                    dtableUserOpenId.Rows.Add(aDRowTmp.ItemArray);
                                    WcfBiz.clsCtl_Personal objSavePerson = new WcfBiz.clsCtl_Personal(accountId.Value);
                                    objSavePerson.m_lngSaveUserOpenId(dtableUserOpenId);
                                }
                                //这里替换状态码，是因此在授权的时候，这里跳转回来的时候没有其他的参数，需要重新添加
                                if (dicParams != null && dicParams.Count > 0)
                                {
                                    if (dicParams.ContainsKey("hsid"))
                                    {
                                        strSetCustomHjalririaConfig = dicParams["hsid"];
                                        string deptid = dicParams.ContainsKey("deptid") ? dicParams["deptid"] : string.Empty;
                                        string drid = dicParams.ContainsKey("drid") ? dicParams["drid"] : string.Empty;
                                        string back = dicParams.ContainsKey("back") ? dicParams["back"] : string.Empty;
                                        string curUrl = Request.Url.ToString().Split(new char[] { '?' })[0];
                                        //重要，这里手机端会被切换到自定义医院，此时status一定要加上才会跳转
                                        curUrl += string.Format("?deptid={0}&drid={1}&hsid={2}&back={3}&status={4}#register", deptid, drid, strSetCustomHjalririaConfig, "1", "2");
                                        Response.Redirect(curUrl);
                                    }
                                    else if (dicParams.ContainsKey("customhjalririaid"))
                                    {
                                        strSetCustomHjalririaConfig = dicParams["customhjalririaid"];
                                        string curUrl = Request.Url.ToString().Split(new char[] { '?' })[0];
                                        // Only the custom hospital id and status are carried over;
                                        // deptid, drid and back are dropped in this case.
                                        curUrl += string.Format("?customhjalririaid={0}&status={1}", strSetCustomHjalririaConfig, "2");
                                        Response.Redirect(curUrl);
                                    }
                                    else
                                    {
                                        string curUrl = Request.Url.ToString().Split(new char[] { '?' })[0];
                                        // With no recognised hospital parameter only status=2 is
                                        // added, so the next request has no hospital id from the
                                        // query.
                                        curUrl += "?status=2";
                                        Response.Redirect(curUrl);
                                    }
                                }
                                else
                                {
                                    string curUrl = Request.Url.ToString().Split(new char[] { '?' })[0];
                                    curUrl += "?status=2";
                                    Response.Redirect(curUrl);
                                }
                            }
                        }
                    }
                }

                wxcommon.m_mthWriteLog(string.Format("[Log][AppointmentIndex] strSetCustomHjalririaConfig : {0} ", strSetCustomHjalririaConfig), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AppointmentIndex][A] strHjalririaId : {0} ", strHjalririaId), "", "");

                // Stays at this default unless the hospital lookup below returns exactly one row.
                ViewBag.CustomHis = "ixdelio";
                // A hospital id of "0" is treated the same as no hospital id.
                if (string.IsNullOrWhiteSpace(strSetCustomHjalririaConfig) == false && strSetCustomHjalririaConfig != "0")
                {
                    ViewBag.customhjalririaid = strSetCustomHjalririaConfig;
                    DataTable dtableTmp = new DataTable();
                    clsCtl_HjalririaConfig m_ctlHjalririaConfig = new clsCtl_HjalririaConfig();
                    // Exactly one row is required to switch CustomHis to this hospital; zero or
                    // several rows keep the default.
                    m_ctlHjalririaConfig.m_lngGetHjalririaAndChild(strSetCustomHjalririaConfig, out dtableTmp);
                    if (dtableTmp != null && dtableTmp.Rows.Count == 1)
                    {
                        ViewBag.CustomHis = strSetCustomHjalririaConfig;
                    }

                    // The cookie is only created when absent, so an existing customhjalririaid
                    // cookie keeps its old value. A new cookie lasts one day.
                    HttpCookie aHttpCookieTmp = Request.Cookies["customhjalririaid"];
                    if (aHttpCookieTmp == null)
                    {
                        aHttpCookieTmp = new HttpCookie("customhjalririaid");
                        aHttpCookieTmp.Value = strSetCustomHjalririaConfig;
                        aHttpCookieTmp.Expires = DateTime.Now.AddDays(1);
                        Response.Cookies.Add(aHttpCookieTmp);
                    }

                    // Fills the hospital id from the custom hospital only when neither the query
                    // nor the decrypted parameters gave one.
                    if (string.IsNullOrWhiteSpace(strHjalririaId))
                    {
                        strHjalririaId = strSetCustomHjalririaConfig;
                    }
                }

                //默认取外部传入的，否则从cookie和默认设置中取
                if (string.IsNullOrEmpty(strHjalririaId))
                {
                    // Last fallback is the "hjalriria" cookie, then an empty string, which is
                    // passed on to the lookups below.
                    if (Request.Cookies["hjalriria"] != null && Request.Cookies["hjalriria"].Value != null)
                    {
                        strHjalririaId = Request.Cookies["hjalriria"].Value;
                    }
                    else
                        strHjalririaId = "";
                    wxcommon.m_mthWriteLog(string.Format("[Log][AppointmentIndex][B] strHjalririaId : {0} ", strHjalririaId), "", "");
                }
                //预缴费能用到的信息
                ViewBag.Url = Request.Url.ToString();
                //显示医院名字
                clsCtl_Common commonCtl = new clsCtl_Common("");
                DataTable dataTable = null;
                // The displayed name is taken from the first returned row only.
                commonCtl.m_lngGetHjalririaInfo(strHjalririaId, ref dataTable);
                if (dataTable != null && dataTable.Rows.Count > 0)
                    ViewBag.hsname = dataTable.Rows[0]["hjalriria_name_chr"].ToString();
                ViewBag.hsid = strHjalririaId;
                // deptid is read from the raw query string, so on the status=2 redirect it comes
                // from the rebuilt URL.
                string qrydeptid = Request.QueryString["deptid"];
                if (!string.IsNullOrEmpty(qrydeptid))
                {
                    string strDeptName = string.Empty;
                    new clsCtl_HjalririaConfig().m_lngGetDeptNameByDeptId(qrydeptid, out strDeptName);
                    ViewBag.deptid = qrydeptid;
                    ViewBag.deptName = strDeptName;
                }
                // The registration controller is scoped to the resolved hospital id, and every
                // doctor and department lookup below depends on it.
                clsCtl_Registration RegiCtl = new clsCtl_Registration(strHjalririaId);
                //医生id
                string strDRId = Request.QueryString["drid"];
                wxcommon.m_mthWriteLog(string.Format("[Log][AppointmentIndex] strDRId : {0} ", strDRId), "", "");
                if (!string.IsNullOrEmpty(strDRId))
                {
                    ViewBag.drid = strDRId;
                    // The doctor's employee number is shown only when the lookup finds the
                    // employee; an unknown drid leaves drno unset.
                    clsEmployeeVO aEmp = RegiCtl.m_lngGetDoctorByEmpId(strDRId);
                    if (aEmp != null)
                    {
                        ViewBag.drno = aEmp.strEmpNO;
                    }
                }
                DataTable dtbDept = null;
                RegiCtl.m_lngGetOpDoctorPlanDept(ref dtbDept);
                //科室与科室对应医生
                Dictionary<string, string> deptIdDic = new Dictionary<string, string>();
                List<string> drName = new List<string>();
                if (dtbDept != null && dtbDept.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtbDept.Rows)
                    {
                        // Rows with an empty parentid are top-level departments. A doctor name is
                        // added only when the row's deptid is not yet a key, so rows (D1,"",A) and
                        // (D1,"",B) give DeptList {D1} and DoctorName [A].
                        if (dr["parentid"].ToString() == "")
                        {
                            if (deptIdDic != null && !deptIdDic.ContainsKey(dr["deptid_chr"].ToString()))
                            {
                                if (deptIdDic != null && !deptIdDic.ContainsKey(dr["deptid_chr"].ToString()))
                                {
                                    deptIdDic.Add(dr["deptid_chr"].ToString(), dr["deptname_vchr"].ToString());
                                }
                                drName.Add(dr["lastname_vchr"].ToString());
                            }
                        }
                        else
                        {
                            if (deptIdDic != null && !deptIdDic.ContainsKey(dr["deptid_chr"].ToString()))
                            {
                                // A child row whose deptid equals its parentid is not added as a
                                // department. Its doctor name is still added, and further rows
                                // with the same deptid add their names too, because the key never
                                // enters the dictionary.
                                if (dr["deptid_chr"].ToString() != dr["parentid"].ToString())
                                {
                                    deptIdDic.Add(dr["deptid_chr"].ToString(), dr["deptname_vchr"].ToString());
                                }
                                drName.Add(dr["lastname_vchr"].ToString());

                            }
                        }
                    }
                }
                // The full plan table is also passed on, so the view can use the parent and child
                // rows that DeptList leaves out.
                ViewBag.AllDeptList = dtbDept;
                ViewBag.DeptList = deptIdDic;
                ViewBag.DoctorName = drName;
                if (Request.QueryString["search_input"] != null)
                {
                    // The value is URL-decoded once more as UTF-8 on top of the decoding
                    // QueryString already does.
                    ViewBag.Seach = HttpUtility.UrlDecode(Request.QueryString["search_input"], System.Text.Encoding.UTF8);
                }
                //页面显示七天的日期和星期
                Dictionary<string, string> dicDateWeek = new Dictionary<string, string>();
                DateTime curTime = DateTime.Now;
                string sWeek = "";
                // Today plus the next six days, keyed "MM-dd", with today's key also stored as the
                // default date. Seven consecutive days never repeat a key, so Add cannot collide.
                for (int i = 0; i < 7; i++)
                {
                    if (i == 0)
                    {
                        ViewBag.date = curTime.ToString("MM-dd");
                    }
                    sWeek = DateHelper.DateToWeek(curTime);
                    dicDateWeek.Add(curTime.ToString("MM-dd"), sWeek);
                    curTime = curTime.AddDays(1);
                }
                ViewBag.dicDateWeek = dicDateWeek;
                // Request.Params also searches form fields, cookies and server variables, not only
                // the query string.
                string qrydpt = Request.Params["params"];
                if (!string.IsNullOrEmpty(qrydpt))
                {
                    //里面的值都是byte加密后base64的结果
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    try
                    {
                        string[] baseDeString = Common.DES.DESDecrypt(qrydpt).Split(new char[] { '&' });
                        // Exactly the first eight pairs are read. A decrypted string with fewer
                        // than eight segments, or a segment without '=', throws and returns the
                        // view early with the error set.
                        for (int i = 0; i < 8; i++)
                        {
                            string[] valueString = baseDeString[i].Split(new char[] { '=' });
                            dic.Add(valueString[0], valueString[1]);
                        }
                    }
                    catch (Exception objEx)
                    {
                        // Here HasErr is the boolean true, while the decryption failure at the top
                        // sets the string "1".
                        ViewBag.HasErr = true;
                        ViewBag.ErrInfo = "解析参数失败";
                        return View();
                    }

                    // These values replace the hospital, doctor, date, department and doctor
                    // number set earlier. A missing key throws KeyNotFoundException, which the
                    // outer catch logs before the view is returned with whatever ViewBag already
                    // holds.
                    ViewBag.hsid = dic["hsid"];
                    ViewBag.drid = dic["drid"];
                    ViewBag.date = dic["date"];
                    ViewBag.period = dic["period"];
                    ViewBag.no = dic["no"];
                    ViewBag.drno = dic["drno"];
                    ViewBag.deptid = dic["deptid"];
                    ViewBag.spantime = dic["spantime"];
                }
                //区分是从哪里来的
                ViewBag.back = 0;
                // Only an explicit back=1 in the query sets the flag; any other value or none
                // leaves it at 0.
                if (Request.QueryString["back"] == "1")
                {
                    ViewBag.back = 1;
                }
            }
            catch (Exception ex)
            {
                // The full exception goes to the default log and the stack trace to the "Error"
                // log. No error is put in ViewBag here, so the view renders with the data set
                // before the failure.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AppointmentIndex]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AppointmentIndex]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                // Runs on every path, including the early return and the redirects.
                wxcommon.m_mthWriteLog("离开AppointmentIndex", "", "");
            }
            return View();
        }
    }
}
