/*
 * Serves a feedback page and two AJAX endpoints for doctor evaluations, all keyed by the accountId
 * cookie. Index can store a customhjalririaid query value in a cookie.
 * AjaxLoadDoctorEvaluationList first resolves which patient to use, taking the vpid parameter or
 * falling back to the account's default patient. It then returns that patient's evaluation rows as
 * JSON with a numeric result code. AjaxDoctorEvaluation accepts an evaluation only if its visit
 * appears in the list of one of the account's bound patients, and then stores it.
 */
using Common.WeChat;
using solnonor.Attributes;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WcfBiz;

namespace solnonor.Controllers
{
    /// <summary>
    /// 反馈和专家评价控制器
    /// </summary>
    public class FeedbackController : Controller
    {

        /// <summary>
        /// 反馈和专家评价首页
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult Index()
        {
            // The null-coalescing fallback turns a missing parameter into an empty string, so no
            // cookie is written.
            string hjalririaid = Request.QueryString["customhjalririaid"] ??"";
            if (!string.IsNullOrEmpty(hjalririaid))
            {
                //将医院ID放到cookie里面
                HttpCookie customHjalririaIdCookie = Request.Cookies["customhjalririaid"];
                // An existing cookie is left untouched, so a different id in the query string does
                // not replace it until the old cookie expires.
                if (customHjalririaIdCookie == null)
                {
                    customHjalririaIdCookie = new HttpCookie("customhjalririaid");
                    customHjalririaIdCookie.Value = hjalririaid;
                    customHjalririaIdCookie.Expires = DateTime.Now.AddDays(1d);
                    Response.Cookies.Add(customHjalririaIdCookie);
                }
            }
            return View();
        }

        /// <summary>
        /// 专家评价列表
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxLoadDoctorEvaluationList()
        {
            dynamic json = null;
            string phoneNo = HttpContext.Request.Cookies["phoneNo"].Value;
            string accountId = Request.Cookies["accountId"].Value;
            // Request.Params searches the query string and form together, so vpid may arrive
            // either way.
            string vpId = Request.Params["vpid"];//就诊人ID
            string strVpName = "";
            //默认取第一个就诊人ID
            clsCtl_Personal personal = new clsCtl_Personal(accountId);
            // With no vpid supplied, the default-patient lookup fills both the id and strVpName.
            if (string.IsNullOrEmpty(vpId))
            {
                personal.m_lngGetDefaultPatient(out strVpName, out vpId);
                if (vpId != "")
                {
                    // Remembers the resolved default patient id in a response cookie.
                    Response.Cookies["defaultpatient"].Value = vpId;
                }
                else
                {
                    // Result 2 tells the client to go to the patient manager page, with rel
                    // carrying the way back. UrlDecode leaves this literal unchanged because it
                    // has no escape sequences.
                    json = new { result = 2, message = @"还没设置默认就诊人！", url = @"/PatientManager/Index?page=myaccountcontent&rel=" + HttpUtility.UrlDecode(@"/feedback/index?", System.Text.Encoding.GetEncoding("UTF-8")) };
                    return Json(json);
                }
            }
            // The name is looked up separately only when it was not already filled, which is the
            // case when vpid came from the request.
            if (strVpName == "")
            {
                personal.m_lngGetVPName(vpId, out strVpName);
            }
            clsCtl_Evaluation ls = new clsCtl_Evaluation(accountId);
            wxcommon.WriteLog("AjaxLoadAccount() Test [strAccountId] =" + accountId, "PersonalTest");
            wxcommon.WriteLog("AjaxLoadAccount() Test [strVPId] =" + vpId, "PersonalTest");
            System.Data.DataTable dt = ls.m_lngGetDoctorEvaluationList(vpId);
            if (dt != null && dt.Rows.Count > 0)
            {
                wxcommon.WriteLog("评价列表 m_dtCfInfo不为空", "PersonalTest");
                // Each row's recipe date is parsed from its string form and reformatted to
                // yyyy-MM-dd. The query is lazy and is enumerated when Json serializes the result.
                var kk = from r in dt.AsEnumerable()
                         select new
                         {
                             DoctorName = r.Field<string>("doctorname_chr"),
                             DateTimeOrg = (DateTime.Parse(r["recipeorgdate_dat"].ToString())).ToString("yyyy-MM-dd"),
                             PreId = r.Field<string>("outpatrecipeid_chr"),
                             Hjalririaid = r.Field<string>("hjalririaid_chr"),
                             Doctorid = r.Field<string>("diagdr_chr"),
                             PatientID = r.Field<string>("patientid_chr"),
                             PatientCardId = r.Field<string>("patientcardid_chr"),
                             hjalririaname =r.Field<string>("hjalriria_name_chr"),
                             LogoImage = r["logoimage"].ToString()
                         };
 
                // Result 1 carries rows, while result 3 signals an empty or null list; both still
                // return the patient name.
                json = new { result = 1, PatientName = strVpName,rows = kk };
            }
            else
            {
                json = new { result = 3, PatientName = strVpName, message = @"没有相关评价记录" };
            }
            return Json(json);
        }

        /// <summary>
        /// 上传评价，Ajax提交
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxDoctorEvaluation()
        {
            dynamic json = null;
            // All fields, scores included, stay strings and are passed on unchanged.
            string patientid = Request.Form["patientid"];
            string recpid = Request.Form["recpid"];
            string serviceattitude = Request.Form["serviceattitude"];
            string medicallevel = Request.Form["medicallevel"];
            string hsscore = Request.Form["hsscore"];
            string drscore = Request.Form["drscore"];
            string descpt = Request.Form["descpt"];
            string docid = Request.Form["docid"];
            string hjalririaid = Request.Form["hid"];
            string patientcardid = Request.Form["cardid"];
            //只能评价本账户就诊人在评价列表里的就诊记录
            string accountId = Request.Cookies["accountId"].Value;
            DataTable dtPatients = null;
            new clsCtl_PatientManager(accountId).m_lngGetBindPatientList(out dtPatients);
            clsCtl_Evaluation objEvaluation = new clsCtl_Evaluation(accountId);
            // For each bound patient, this loads that patient's evaluation list. It succeeds only
            // if some row matches the submitted recipe id, hjalririaid, patient id and card id all
            // at once. A null patient table counts as not owned.
            bool blnOwnVisit = dtPatients != null && dtPatients.AsEnumerable()
                .Select(p => objEvaluation.m_lngGetDoctorEvaluationList(p["virtualpersonalid_vchr"].ToString()))
                .Any(dt => dt != null && dt.AsEnumerable().Any(r => r["outpatrecipeid_chr"].ToString() == recpid && r["hjalririaid_chr"].ToString() == hjalririaid
                    && r["patientid_chr"].ToString() == patientid && r["patientcardid_chr"].ToString() == patientcardid));
            if (!blnOwnVisit)
            {
                // Rejection returns the same message as a failed save.
                json = new { result = 0, message = "评价失败" };
                return Json(json);
            }
            // The store call is scoped by the submitted hjalririaid and always passes the fixed
            // argument "4".
            clsCtl_Common evaluation = new clsCtl_Common(hjalririaid);
            Int64 i = evaluation.m_lngAddHjalririaAndDoctorEvaluation(patientid,patientcardid, recpid, docid, serviceattitude, medicallevel, hsscore, drscore, "4",descpt);
            // Only a positive return from the store call is treated as success.
            if (i > 0)
            {
                json = new { result = 1, message = @"评价成功。" };
            }
            else
            {
                json = new { result = 0, message = "评价失败" };
            }
            return Json(json);
        }

 
 
    }
}
