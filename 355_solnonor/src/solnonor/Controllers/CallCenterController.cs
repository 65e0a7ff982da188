/*
 * Serves a call-center chat. Index prepares the caller's page and may start a points task. GetMsg
 * returns new or past messages as JSON sorted by send time, SendMsg stores a message, and
 * DoctorIndex opens the other side's page. Identity comes from the phoneNo, accountId and
 * hjalriria cookies, and the message actions pass the phone value through m_blnIsOwnIdentity. The
 * q request value holds a target id before the first colon, followed by the message text when
 * sending.
 */
using Common;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using WcfBiz;
using System.Web.UI;
using solnonor.Attributes;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Drawing.Imaging;
namespace solnonor.Controllers
{
    public class CallCenterController : Controller
    {
        [Authentication()]
        public ActionResult Index()
        {
            string customhjalririaid = Request.QueryString["customhjalririaid"];

     

            // The cookie is only created when absent, so an existing customhjalririaid cookie
            // keeps its old value, and a new one expires one day after it is set.
            if (!string.IsNullOrEmpty(customhjalririaid))
            {
                var customhjalririaidCookie = Request.Cookies["customhjalririaid"];
                if (customhjalririaidCookie == null)
                {
                    customhjalririaidCookie = new HttpCookie("customhjalririaid");
                    customhjalririaidCookie.Value = customhjalririaid;
                    customhjalririaidCookie.Expires = System.DateTime.Now.AddDays(1);
                    Response.Cookies.Add(customhjalririaidCookie);
                }
            }
            // These three cookies must be present; a missing one throws here, before the try block
            // is reached.
            string phoneNo = HttpContext.Request.Cookies["phoneNo"].Value;
            string accountId = System.Web.HttpContext.Current.Request.Cookies["accountId"].Value;
            string hjalririaAreaId = Request.Cookies["hjalriria"].Value;
            clsCtl_CallCenter obj = new clsCtl_CallCenter();
            DataTable empDT = null;
            // The employee fields are filled only when the call returns a positive result and at
            // least one row; only the first row is used.
            if (obj.m_lngGetCallCenterEmp(hjalririaAreaId, out empDT) > 0)
            {
                if (empDT != null && empDT.Rows.Count > 0)
                {
                    ViewBag.userid = empDT.Rows[0]["empno_chr"].ToString();
                    ViewBag.hsname = empDT.Rows[0]["hjalriria_name_chr"].ToString();
                }
            }
            try
            {
                WcfBiz.clsCtl_Personal clsGetData = new clsCtl_Personal(accountId);
                string defaultDomainId = "";
  
                        string hjalririaId = "";
                // Both out values start empty, so an empty defaultDomainId means no default
                // patient was found and the task step is skipped.
                clsGetData.m_lngGetDefaultPatient(out hjalririaId, out defaultDomainId);

                if (defaultDomainId != "")
                {
                var dt = new DataTable();

                    clsGetData.m_lngLoadPointsTask(defaultDomainId, hjalririaAreaId, out dt);

                    // A row qualifies when it has a base task id, its type is 3 and its limit is
                    // not yet reached: countlimit 3 with receivecount 2 qualifies, 3 with 3 does
                    // not. Only the first qualifying row's id_vchr is passed on.
                    if (dt.Select("basetaskid_vchr is not null and basetasktype_int=3 and countlimit>receivecount").Any())
                    {
                        clsGetData.m_lngTrytoDoTheTask(defaultDomainId, dt.Select("basetaskid_vchr is not null and basetasktype_int=3 and countlimit>receivecount")[0]["id_vchr"].ToString(), hjalririaAreaId);
                    }

                }
            }
            catch (Exception ex)
            {

            }
            // Exceptions from the task step are caught without action, so the view is still
            // returned.
            return View();
        }
        

        [HttpPost()]
        public ActionResult GetMsg()
        {
            long ret = 0;
            string ezdomainid = "";
            string domainid = "";
            string domainname = "";
            string phoneNo = HttpContext.Request.Cookies["phoneNo"].Value;
            // A phone value that fails the identity check gets an empty response before any
            // message is read.
            if (!m_blnIsOwnIdentity(phoneNo))
            {
                return Content("");
            }
            domainname = phoneNo;
            DataTable rec = new DataTable();
            string a = Request["a"];
            string q = Request["q"];

            object obj=null;
            // Only the text before the first colon is used: q "abc:xyz" gives domainid "abc".
            domainid = q.Split(':')[0];
            clsCtl_CallCenter o = new clsCtl_CallCenter();
 
            // "tload" asks for new messages and "load" for history; any other value leaves ret at
            // 0.
            if (a.Equals("tload"))
            {
                ret = o.m_lngNewMessages(ezdomainid, domainid, domainname, ezdomainid, out rec);
            }
            else if (a.Equals("load"))
            {
                ret = o.m_lngGetHistoryMessages(ezdomainid, domainid, domainname, ezdomainid, out rec);
            }
        

            // Rows are reordered by send time, oldest first, before they are projected into JSON.
            DataView dv = new DataView(rec);
            dv.Sort = "sendtime_dtm Asc";
            rec = dv.ToTable();
            if (ret > 0 && rec.Rows.Count > 0)
            {
                // Each row becomes an object with five fields, and the send time is converted to
                // its string form.
                obj = new
                {
                    rows = (object)rec.AsEnumerable().Select(l => new
                    {
                        id_vchr = l.Field<string>("id_vchr"),
                        fromid_vchr = l.Field<string>("fromid_vchr"),
                        toid_vchr = l.Field<string>("toid_vchr"),
                        sendtime_dtm = Convert.ToString(l["sendtime_dtm"]),
                        content_vchr = l.Field<string>("content_vchr")
                    })
                };
                return Json(obj);
            }
            else
            {
                return Content("");
            }
            
        }

        public ActionResult SendMsg()
        {
            string phoneNo = HttpContext.Request.Cookies["phoneNo"].Value;
            string domainid = "";
            string domainname = phoneNo;
            DataTable rec = new DataTable();
            string a = Request["a"].ToString();
            string q = Request["q"].ToString();
            string content = "I'm test;";
            clsCtl_CallCenter o = new clsCtl_CallCenter();
            if (a != "" && a.Equals("send") && m_blnIsOwnIdentity(phoneNo))
            {

                // The split is limited to two parts, so colons in the text survive: "abc:hi:there"
                // gives toid "abc" and content "hi:there".
                string[] qArray = q.Split(new[] { ':' }, 2);
                string toid = qArray[0];
                string fromId = phoneNo;
                content = qArray.Length > 1 ? qArray[1] : "";
                o.m_lngAddMessage(domainname, fromId, toid, domainid, content);
            }

                    
            // The content is HTML-encoded before being echoed; when the send branch is skipped,
            // the initial content value is returned.
            return Content(HttpUtility.HtmlEncode(content));
         

       
        }


        public ActionResult DoctorIndex()
        {
           string phone =  Request.QueryString["phone"].ToString();
           // A phone of "1" only requires a non-empty phoneNo cookie; any other value must pass
           // the identity check and is then written into the phoneNo cookie.
           if (phone == "1")
           {
               if (Request.Cookies["phoneNo"] == null || Request.Cookies["phoneNo"].Value == "") {
                   return Redirect("/account/index?rel=" + HttpUtility.UrlEncode(Request.Url.ToString()));
               }
           }
           else if (!m_blnIsOwnIdentity(phone)) {
               return Redirect("/account/index?rel=" + HttpUtility.UrlEncode(Request.Url.ToString()));
           }
           else {
               Response.Cookies["phoneNo"].Value = phone;
           }

            // The userid parameter must be present, or ToString throws on null.
            string userid = Request.Params["userid"].ToString();
            
            ViewBag.userid = userid;
            return View();
        }

        /// <summary>
        /// 消息身份：已注册账户的手机号须与登录时写入的加密凭据相符；医院客服的工号（不是注册的手机号）照旧由链接带入
        /// </summary>
        private bool m_blnIsOwnIdentity(string p_strPhone)
        {
            System.Web.Security.FormsAuthenticationTicket objTicket = Attributes.AuthenticationAttribute.m_objGetTicket(Request.Cookies["accountTicket"]);
            // A ticket whose user data equals the given phone is accepted immediately.
            if (objTicket != null && objTicket.UserData == p_strPhone)
            {
                return true;
            }
            string strMessage = "", strAccountID = "";
            // Without a matching ticket, the value passes only if CheckPhone returns a positive
            // result and reports no account ID, so a value tied to a registered account is
            // rejected here.
            return new clsCtl_Account().CheckPhone(p_strPhone, out strMessage, out strAccountID) > 0 && string.IsNullOrEmpty(strAccountID);
        }
    }
}
