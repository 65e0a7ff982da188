/*
 * Backs the points pages: Index shows a patient's point total, the hospital's usable points and
 * deduction, and its point tasks, and AjaxTryDoTheTask takes a posted task id and replies with
 * JSON whose success field is 0 on error, 1 when the task is done or must be finished on its own
 * page, and 3 when the claim limit is reached. Both actions read the account from the accountId
 * cookie and the hospital from the hjalriria cookie. When no patient id is given, each falls back
 * to the account's default patient through clsCtl_Personal and stores it in the defaultpatient
 * cookie. The task action checks, in order, that the task loads, that its claim count loads, that
 * another claim is allowed, whether a base task sends the user elsewhere, and that the patient has
 * a card, and only then tries the task.
 */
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
    /// 乐点所有作业
    /// </summary>
    public class PointsController : Controller
    {
        // GET: Points

        [Authentication]
        [ValidateInput(false)]
        public ActionResult Index()
        {
            //获取当前医院的id
            string hjalririaid = ViewBag.customhjalririaid = Request.QueryString["customhjalririaid"];
            // The hjalriria cookie supplies the hospital id by default, and a non-empty
            // customhjalririaid query value replaces it.
            string CurHospiatlId = HttpContext.Request.Cookies["hjalriria"].Value;
            if (!string.IsNullOrEmpty(hjalririaid))
            {
                CurHospiatlId = hjalririaid;
                // The customhjalririaid cookie is created only when absent and lasts one day, so
                // an existing cookie keeps its old value even when the query names another id.
                HttpCookie cookieCurHjalririaId = Request.Cookies["customhjalririaid"];
                if (cookieCurHjalririaId == null)
                {
                    cookieCurHjalririaId = new HttpCookie("customhjalririaid");
                    cookieCurHjalririaId.Value = hjalririaid;
                    cookieCurHjalririaId.Expires = DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookieCurHjalririaId);
                }
            }

            ViewBag.customhjalririaid = hjalririaid;
            string strMyAccountID = Request.Cookies["accountId"].Value;
            //获取当前选中的卡
            string cjVpId = Request.Params["vpid"];
            string patientname = "";

            // IsSetDefualt stays true when vpid came with the request, and turns false only when
            // no vpid was given and no default patient was found.
            ViewBag.IsSetDefualt = true;
            clsCtl_Personal ctrPersonal = new clsCtl_Personal(strMyAccountID);
            if (string.IsNullOrEmpty(cjVpId))
            {
                //获取主卡    
                ctrPersonal.m_lngGetDefaultPatient(out patientname, out cjVpId);
                if (cjVpId != "")
                {
                    Response.Cookies["defaultpatient"].Value = cjVpId;
                }
                else
                {
                    ViewBag.IsSetDefualt = false;
                }
                //长久VP的为空得情况下并没有默认一个看病人

            }
            int Points = 0;

            // The point total is looked up with the raw query value hjalririaid, which is null
            // when the query lacks it. The usable-point settings below use the resolved
            // CurHospiatlId instead.
            ctrPersonal.m_lngGetVPatentPointsSumAndName(cjVpId, out Points, out patientname, hjalririaid);
            string Canusepoint;
            string Deduction;
            ctrPersonal.m_lngGetCanusepointAndDeductionByHjalririaId(CurHospiatlId, out Canusepoint, out Deduction);
                

            ViewBag.Canusepoint = Canusepoint;
            ViewBag.Deduction = Deduction;
            ViewBag.Points = Points;
            ViewBag.vpid = cjVpId;


            //进行完任务点击立即领取跳转相应页面，以及任务申请处理
            DataTable dtTask = null;
            // The task list is loaded for the chosen patient and the resolved hospital and handed
            // to the view as a DataTable.
            ctrPersonal.m_lngLoadPointsTask(cjVpId, CurHospiatlId, out dtTask);
            ViewBag.dtTask = dtTask;

            return View();
        }

        /// <summary>
        /// 尝试去完成任务
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxTryDoTheTask()
        {
            string strMyAccountID = Request.Cookies["accountId"].Value;
            //获取医院的id如果电子卡系统的话需要获取
            string CurHospiatlId = HttpContext.Request.Cookies["hjalriria"].Value;
            //初始化获取当前登录人的帐号
            string taskid = Request.Form["taskid"];         //需要完成的任务


            //初始化病人的VPID
            string cjVpId = "";
            string patientname = "";
            //设置默认病人。
            object _Json = null;
            clsCtl_Personal ctrPersonal = new clsCtl_Personal(strMyAccountID);
            // cjVpId has just been set to empty, so this block always runs and the task is checked
            // against the account's default patient. If there is none, the id stays empty.
            if (string.IsNullOrEmpty(cjVpId))
            {
                //获取主卡    
                ctrPersonal.m_lngGetDefaultPatient(out patientname, out cjVpId);
                if (cjVpId != "")
                {
                    Response.Cookies["defaultpatient"].Value = cjVpId;
                }
                else
                {
                    cjVpId = "";
                }
                //长久VP的为空得情况下并没有默认一个看病人

            }

           
            DataTable dtPointsTask = null;
            // A return below 1 from the loader counts as a system error, unlike a successful load
            // with no rows, which gets its own message.
            if (ctrPersonal.m_lngLoadPointsTaskById(taskid, CurHospiatlId, out dtPointsTask) < 1)
            {
                _Json = new
                {
                    success = 0,
                    msg = "系统出错了！"
                };
                return Json(_Json);
            }

            if (dtPointsTask == null || dtPointsTask.Rows.Count < 1)
            {
                _Json = new
                {
                    success = 0,
                    msg = "此积分任务不存在！"
                };
                return Json(_Json);
            }

            // GotCountById is how many times this patient has already claimed this task at this
            // hospital.
            int GotCountById = 0;   //已领取次数
            if (ctrPersonal.m_lngGetPointsTaskGotCountById(cjVpId, taskid, CurHospiatlId, out GotCountById) < 1)
            {
                _Json = new
                {
                    success = 0,
                    msg = "系统出错了！"
                };
                return Json(_Json);
            }

            //任务的类型 0  单次绑定微信任务   1 单次绑定医保卡任务  2  调用高乐点接口
            //3为指定任务类型   即agent_point里的任务   3日常任务    4进入精神病防治相关公告任务 5 打开微信指定页面      6 从公告页面跳转到用药指导页
            string tasktype_int = dtPointsTask.Rows[0]["tasktype_int"].ToString();

            bool IsCanGetNextPoints = false;

            
            // Types 0 and 1 allow one claim, so a count of 0 passes and 1 fails. Type 2 always
            // passes. Type 3 compares against countlimit, so a limit of 3 passes at 2 claims and
            // fails at 3. Any other type leaves the flag false and is refused.
            switch (tasktype_int)
            {
                case "0":   //单次绑定微信任务  只能领取一次
                case "1":   //绑定微信医保卡任务  只能领取一次
                    if (GotCountById < 1)
                    {
                        IsCanGetNextPoints = true;
                    }
                    break;
                case "2":   //绑定注册API
                    IsCanGetNextPoints = true;
                    break;
                case "3":   //javatask
                    {
                        if (int.Parse(dtPointsTask.Rows[0]["countlimit"].ToString()) > GotCountById)
                        {
                            IsCanGetNextPoints = true;
                        }
                    }
                    break;
            }

            if (!IsCanGetNextPoints)
            {
                // The message shows the task name and its countlimit value for every refused type,
                // including types 0 and 1.
                _Json = new
                {
                    success = 3,
                    msg = string.Format("{0}最多可领取{1}次积分！", dtPointsTask.Rows[0]["taskname_vchr"].ToString(), dtPointsTask.Rows[0]["countlimit"].ToString())
                };
                return Json(_Json);
            }

            // A task with a base task of type 0, 1, 3, 4, 5 or 6 is not completed here; the client
            // gets success 1 and goes to the task page. A base type of 2 or any other value falls
            // through to completion here.
            if (!string.IsNullOrEmpty(dtPointsTask.Rows[0]["basetaskid_vchr"].ToString()))
            {
                string basetasktype_int = dtPointsTask.Rows[0]["basetasktype_int"].ToString();
                //basetasktype_int任务类型    0单次绑微信，1 单次绑医保卡，2api   3指定任务类型的点击首页图片  4进入精神病防治相关公告任务 5 打开微信指定页面     6 从公告页面跳转到用药指导页
                if (basetasktype_int == "0" || basetasktype_int == "1" || basetasktype_int == "3"||basetasktype_int=="4" || basetasktype_int =="5" || basetasktype_int =="6")
                {
                    _Json = new
                    {
                        success = 1,
                        msg = "跳转到完成任务页面，将自动跳过！"
                    };
                    return Json(_Json);
                }
            }

            //尝试完成这个积分任务
            string strCardNo = "";
            // The patient must have a card number at this hospital. A failed lookup or an empty
            // number ends with failure before the task is attempted.
            if (new clsCtl_PatientManager(strMyAccountID).m_lngGetMyPatientCardId(cjVpId, CurHospiatlId, out strCardNo) < 1 || string.IsNullOrEmpty(strCardNo))
            {
                _Json = new
                {
                    success = 0,
                    msg = "任务失败！"
                };

                return Json(_Json);
            }
            // A positive result from the attempt gives success 1, and zero or a negative result
            // gives success 0.
            if (ctrPersonal.m_lngTrytoDoTheTask(cjVpId, taskid, CurHospiatlId) > 0)
            {
                _Json = new
                {
                    success = 1,
                    msg = "此任务已经完成了！"
                };
            }
            else
            {
                _Json = new
                {
                    success = 0,
                    msg = "任务失败"
                };
            }
            return Json(_Json);
        }

    }
}
