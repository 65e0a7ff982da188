/*
 * Lists, shows and hands out coupons for an account's default patient. Each call is scoped to a
 * hjalriria id taken from the query string, the form or the hjalriria cookie. Every action builds
 * clsCtl_Personal, and sometimes clsCtl_VirtualPatient or clsCtl_PatientManager, on the id from
 * the accountId cookie. It looks up the default patient first, then runs the coupon lookup and
 * claim calls, treating a long return value above zero as success. The JSON actions answer with an
 * anonymous object whose flag is 1 for success, 0 for failure, 2 when no default patient is set
 * (with a url to go to) and 3 for an informational outcome such as nothing to claim or already
 * claimed. GetCoupon and AjaxGetCoupon work on shared coupons with an empty account id, while code
 * redemption and free claims carry [Authentication].
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using WcfBiz;
using Common.WeChat;
using solnonor.Attributes;
using System.Data;
using Common;
namespace solnonor.Controllers
{
    /// <summary>
    /// The controller keeps no fields, so every action rebuilds its helper objects per request and
    /// nothing passes between calls except cookies and form values.
    /// </summary>
    public class CouponController : Controller
    {
        /// <summary>
        /// 优惠券
        /// </summary>
        /// <returns></returns>
        [Authentication]
        public ActionResult Index()
        {
            //存储自定义医院ID
            string customhjalririaid = Request.QueryString["customhjalririaid"];
            // Only a non-empty query value is stored, and an existing customhjalririaid cookie is
            // never overwritten, so the first value stays until the cookie expires.
            if (!string.IsNullOrEmpty(customhjalririaid))
            {
                HttpCookie ch = Request.Cookies["customhjalririaid"];
                if (ch == null)
                {
                    ch = new HttpCookie("customhjalririaid");
                    ch.Value = customhjalririaid;
                    // The cookie lasts one day from the server's local time.
                    ch.Expires = DateTime.Now.AddDays(1);
                    Response.Cookies.Add(ch);
                }
            }

            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strHjalririaId = Request.Cookies["hjalriria"].Value;

            //如果自定义的ID不为空，进行判断
            strHjalririaId = !string.IsNullOrWhiteSpace(customhjalririaid) ? customhjalririaid : strHjalririaId;

            clsCtl_Personal ctl_p = new clsCtl_Personal(accountId);
            string strDefaultPatient = "";
            // IsSetDefualt starts true and is cleared only when the default-patient lookup returns
            // an empty id.
            ViewBag.IsSetDefualt = true;
            string strPatientName = "";
            // An empty strDefaultPatient means no default patient was found, yet the action still
            // goes on to load coupons and check the first visit with that empty id.
            ctl_p.m_lngGetDefaultPatient(out strPatientName, out strDefaultPatient);
            if (strDefaultPatient != "")
            {
                // The Response.Cookies indexer adds the cookie when it is absent, so this writes
                // defaultpatient back to the client on every call that finds a default patient.
                Response.Cookies["defaultpatient"].Value = strDefaultPatient;
            }
            else
            {
                ViewBag.IsSetDefualt = false;
            }
            // These CouponTest log lines only trace values and do not change the result.
            wxcommon.WriteLog("CouponController.Index() Test [strAccountId] Request" + accountId, "CouponTest");
            wxcommon.WriteLog("CouponController.Index() Test [strPatientName] Request" + strPatientName, "CouponTest");
            wxcommon.WriteLog("CouponController.Index() Test [strVPId] Request" + strDefaultPatient, "CouponTest");

            string strHjalririaName = "";
            DataTable dtDefualtHjalririaCouponList = null;
            DataTable dtOtherHjalririaCouponList = null;
            // This overload returns the display name plus two tables, one for the selected id and
            // one for other ids. Its return value is not read here.
            ctl_p.m_lngLoadHjalririaCoupon(strDefaultPatient, strHjalririaId, out strHjalririaName, out dtDefualtHjalririaCouponList, out dtOtherHjalririaCouponList);

            //筛选出用户第一次就诊医院的优惠券
            clsCtl_VirtualPatient ctlVP = new clsCtl_VirtualPatient(accountId);
            bool isFirstVisit;
            ctlVP.m_lngIsFirstVisit(strDefaultPatient, strHjalririaId, out isFirstVisit);

            // isFirstVisit and the selected id go to the view as they are, alongside the coupon
            // tables.
            ViewBag.isFirstVisit = isFirstVisit;
            ViewBag.DefualtHjalririaId = strHjalririaId;
            ViewBag.strHjalririaName = strHjalririaName;
            // The other-ids table is exposed only when no customhjalririaid came in, so a request
            // with a custom id shows a single id's coupons.
            if (string.IsNullOrWhiteSpace(customhjalririaid))
            {
                ViewBag.dtOtherHjalririaCouponList = dtOtherHjalririaCouponList;
            }
            ViewBag.dtDefualtHjalririaCouponList = dtDefualtHjalririaCouponList;
            wxcommon.WriteLog("CouponController.Index() Test [strHjalririaId]  select" + strHjalririaId, "CouponTest");
            wxcommon.WriteLog("CouponController.Index() Test [strHjalririaName] select" + strHjalririaName, "CouponTest");
            return View();
        }

        /// <summary>
        /// 查询优惠券
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadHjalririaCouponList()
        {
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            // Unlike Index, the id comes from the posted hsid field, not from a cookie or the
            // query string.
            string strHjalririaId = Request.Form["hsid"];
            string strPatientName = "";
            clsCtl_Personal ctl_p = new clsCtl_Personal(accountId);

            //获取默认就诊人ID
            string strDefaultPatient = "";
            ctl_p.m_lngGetDefaultPatient(out strPatientName, out strDefaultPatient);

            var result = new object();
            DataTable dtHjalririaCoupon = null;
            // This single-table overload decides the outcome: a result of 0 or less gives flag 0
            // without checking the table.
            if (ctl_p.m_lngLoadHjalririaCoupon(strDefaultPatient, strHjalririaId, out dtHjalririaCoupon) > 0)
            {
                //获取默认就诊人信息
                strDefaultPatient = "";
                // The default patient is read again here, and the fresh value is the one used for
                // the first-visit check below.
                ctl_p.m_lngGetDefaultPatient(out strPatientName, out strDefaultPatient);
                //筛选出用户第一次就诊医院的优惠券
                clsCtl_VirtualPatient ctlVP = new clsCtl_VirtualPatient(accountId);
                bool isFirstVisit;
                // The first-visit result is captured by the query below and used for every row's
                // State.
                ctlVP.m_lngIsFirstVisit(strDefaultPatient, strHjalririaId, out isFirstVisit);

                if (dtHjalririaCoupon != null && dtHjalririaCoupon.Rows.Count > 0)
                {
                    // The LINQ query is lazy and runs when Json serializes the result. Expired
                    // text depends on which validity ends are filled: neither gives 无限制, only the
                    // end gives the end date plus 结束, only the start gives the start date plus 开始,
                    // and both give start 到 end, each formatted yyyy/MM/dd. A database null turns
                    // into an empty string through ToString, so it counts as unset.
                    var data = from DataRow l in dtHjalririaCoupon.AsEnumerable()
                               select new
                               {
                                   // State is 1 whenever typeid_int is "2" and this is not the
                                   // patient's first visit. Otherwise it is 0 when usedcount is
                                   // above zero and 1 when not. For example, typeid_int "2" with
                                   // isFirstVisit false gives 1 whatever usedcount holds, and
                                   // typeid_int "1" gives 0 with usedcount 3 and 1 with usedcount
                                   // 0. usedcount must parse as an int, and isReceive passes it
                                   // through as a string.
                                   CouponName = l.Field<string>("title_vchr"),
                                   CouponPrice = l["denomination_dec"].ToString(),
                                   Expired =
                                   (l["validitystarttime_dtm"] == null || l["validitystarttime_dtm"].ToString() == "") ?
                                   ((l["validityendtime_dtm"] != null && l["validityendtime_dtm"].ToString() != "") ?
                                   Convert.ToDateTime(l["validityendtime_dtm"]).ToString("yyyy/MM/dd") + "结束" : "无限制")
                                   : ((l["validityendtime_dtm"] == null || l["validityendtime_dtm"].ToString() == "") ?
                                   Convert.ToDateTime(l["validitystarttime_dtm"]).ToString("yyyy/MM/dd") + "开始" :
                                   (Convert.ToDateTime(l["validitystarttime_dtm"]).ToString("yyyy/MM/dd") + "到" + Convert.ToDateTime(l["validityendtime_dtm"]).ToString("yyyy/MM/dd"))),
                                   Decription = l.Field<string>("descpt_vchr"),
                                   CouponId = l.Field<string>("id_vchr"),
                                   isReceive = l["usedcount"].ToString(),
                                   State = (l["typeid_int"].ToString() == "2" && !isFirstVisit) ? 1
                                          : (int.Parse(l["usedcount"].ToString()) > 0 ? 0 : 1),
                               };
                    // msg echoes the requested id instead of carrying a message.
                    result = new
                    {
                        flag = 1,
                        msg = strHjalririaId,
                        data = data
                    };
                }
                else
                {
                    // flag 3 covers a load that succeeded but returned no table or no rows, with
                    // the message placed in data.
                    result = new
                    {
                        flag = 3,
                        msg = strHjalririaId,
                        data = "没有可领取的优惠券"
                    };
                }
            }
            else
            {
                // flag 0 appears only when the load call itself returned 0 or less, and this
                // object has no data member.
                result = new
                {
                    flag = 0,
                    msg = "加载出错了！",
                };
            }
            return Json(result);
        }

        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation for this action. It has no
        /// [Authentication], and clsCtl_Personal gets an empty account id, so the share page
        /// renders without reading the accountId cookie.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult GetCoupon()
        {
            // Request.Params searches the query string, form, cookies and server variables, so
            // hsid and id may arrive by any of them.
            string hsid = Request.Params["hsid"];
            string id = Request.Params["id"];
            DataTable dtCoupon;
            clsCtl_Personal ctl_p = new clsCtl_Personal("");
            long rel = ctl_p.m_lngGetShareCouponData(id, hsid, out dtCoupon);
            // The row count is read only after rel > 0, and that count guards the Rows[0] access
            // below.
            if (rel > 0 && dtCoupon.Rows.Count > 0)
            {

                DataRow drCoupon = dtCoupon.Rows[0];
                // An empty touserid marks a shared coupon nobody has taken yet. A filled one shows
                // the already-taken message instead of the coupon details.
                if (string.IsNullOrEmpty(drCoupon["touserid"].ToString()))
                {
                    ViewBag.Status = true;
                    ViewBag.ShareUserImage = drCoupon["weixinimgfilename_vchr"].ToString();
                    ViewBag.ShareUserName = drCoupon["weixinname_vchr"].ToString();
                    // The stored sharer name is URL-encoded, so it is decoded as UTF-8 before
                    // display, overwriting the raw value set on the line above.
                    ViewBag.ShareUserName = HttpUtility.UrlDecode(ViewBag.ShareUserName, Encoding.UTF8);
                    ViewBag.Denomination = drCoupon["denomination_dec"].ToString();
                    ViewBag.Tips = drCoupon.Field<string>("title_vchr");
                    // This uses the same validity-text rule as the AJAX list: 无限制, end plus 结束,
                    // start plus 开始, or start 到 end.
                    ViewBag.Date = drCoupon["validitystarttime_dtm"] == null || drCoupon["validitystarttime_dtm"].ToString() == "" ? drCoupon["validityendtime_dtm"] != null && drCoupon["validityendtime_dtm"].ToString() != "" ? Convert.ToDateTime(drCoupon["validityendtime_dtm"]).ToString("yyyy/MM/dd") + "结束" : "无限制" : drCoupon["validityendtime_dtm"] == null || drCoupon["validityendtime_dtm"].ToString() == "" ? Convert.ToDateTime(drCoupon["validitystarttime_dtm"]).ToString("yyyy/MM/dd") + "开始" : Convert.ToDateTime(drCoupon["validitystarttime_dtm"]).ToString("yyyy/MM/dd") + "到" + Convert.ToDateTime(drCoupon["validityendtime_dtm"]).ToString("yyyy/MM/dd");
                    ViewBag.Info = drCoupon.Field<string>("descpt_vchr");
                    ViewBag.Id = id;
                    ViewBag.HjalririaId = hsid;
                    // The link is built only from hsid.
                    ViewBag.Url = string.Format("http://wgw.example/about.aspx?yyid={0}", hsid);
                }
                else
                {
                    ViewBag.Status = false;
                    ViewBag.Err = "优惠券已经领取！";
                }
            }
            else
            {
                ViewBag.Status = false;
                ViewBag.Err = "优惠券不存在！";
            }
            return View();
        }

        [HttpPost]
        public ActionResult AjaxGetCoupon()
        {
            // Everything comes from the form. No cookie or account is read, so the claim is keyed
            // on the phone number.
            string strHjalririaId = Request.Form["hsid"];
            string strCouponId = Request.Form["giftid"];
            string strPhone = Request.Form["phone"];

            long lngRes = 0;
            dynamic result = null;

            //获取用户信息
            clsCtl_Personal ctl_p = new clsCtl_Personal("");

            //获取优惠券信息 更加优惠券ID和医院ID
            DataTable dtShareCoupon = null;
            // The share data is looked up again here instead of trusting the page, so a coupon
            // taken since GetCoupon rendered is refused below.
            lngRes = ctl_p.m_lngGetShareCouponData(strCouponId, strHjalririaId, out dtShareCoupon);

            // A non-positive result or a null table ends as the network-error reply.
            if (lngRes > 0 && dtShareCoupon != null)
            {
                if (dtShareCoupon.Rows.Count > 0)
                {
                    //优惠券信息行
                    DataRow dr = dtShareCoupon.Rows[0];

                    if (string.IsNullOrEmpty(dr["touserid"].ToString()))
                    {
                        //判断优惠券的数量
                        int nStock = int.Parse(dr["stock_int"].ToString());
                        int nOutStock = int.Parse(dr["outstock_int"].ToString());
                        if (nStock == 0 || nStock > nOutStock)
                        {
                            // A fresh random code is DES-encrypted before it is handed to the
                            // claim. AjaxGetCouponByCode encrypts the typed code the same way, so
                            // the lookups compare the encrypted forms.
                            string strShareCode = Common.DES.DESEncrypt(new clsRandomCode(4, 1).Next());
                            lngRes = ctl_p.m_lngGetGiftedCoupon(strPhone, strCouponId, strShareCode, strHjalririaId);
                            // A return of -3 gives the phone-or-card message. Any other value of 0
                            // or less reaches the generic 领取失败 reply, which is logged with the tag
                            // 领取失败-D.
                            if (lngRes > 0)
                            {
                                result = new
                                {
                                    flag = 1,
                                    msg = "领取成功！"
                                };
                            }
                            else if (lngRes == -3)
                            {
                                result = new
                                {
                                    flag = 0,
                                    msg = "手机号或诊疗卡号不存在！"
                                };
                            }
                            else if (lngRes == -3)
                            {
                                result = new
                                {
                                    flag = 0,
                                    msg = "优惠券已被领完了！"
                                };
                            }
                            else
                            {
                                wxcommon.WriteLog("AjaxGetCoupon() Test [m_lngGetGiftedCoupon] 领取失败-D", "CouponTest");
                                result = new
                                {
                                    flag = 0,
                                    msg = "领取失败！"
                                };
                            }

                        }
                        else
                        {
                            // Reaching this branch means stock_int was non-zero and no higher than
                            // outstock_int.
                            result = new
                            {
                                flag = 0,
                                msg = "优惠券已被领完了！"
                            };
                        }
                    }
                    else
                    {
                        // A non-empty touserid means the shared coupon was already claimed.
                        result = new
                        {
                            flag = 0,
                            msg = "优惠券已领取！"
                        };
                    }

                }
                else
                {
                    result = new
                    {
                        flag = 0,
                        msg = "优惠券不存在！"
                    };
                }
            }
            else
            {
                result = new
                {
                    flag = 0,
                    msg = "网络异常，请重试！"
                };
            }
            return Json(result);
        }

        [Authentication]
        [HttpPost]
        public ActionResult AjaxGetCouponByCode()
        {
            // Both the account and the hjalriria id come from cookies, and only the code comes
            // from the posted form.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string code = HttpContext.Request.Form["code"];
            string strHjalririaId = Request.Cookies["hjalriria"].Value;
            string strDefaultPatient = "";
            string strPatientName = "";
            dynamic result = null;

            wxcommon.WriteLog("CouponController.Index() Test [strAccountId] Request" + accountId, "CouponTest");

            clsCtl_Personal ctl_p = new clsCtl_Personal(accountId);
            ctl_p.m_lngGetDefaultPatient(out strPatientName, out strDefaultPatient);
            // When there is no default patient, the action returns flag 2 with the patient-manager
            // url before any coupon lookup.
            if (strDefaultPatient != "")
            {
                Response.Cookies["defaultpatient"].Value = strDefaultPatient;
            }
            else
            {
                result = new
                {
                    flag = 2,
                    msg = "还没设置默认就诊人！",
                    url = "/PatientManager/Index"
                };
                return Json(result);
            }

            wxcommon.WriteLog("AjaxGetCouponByCode() Test [strPatientName] select" + strPatientName, "CouponTest");
            wxcommon.WriteLog("AjaxGetCouponByCode() Test [strVPId] select" + strDefaultPatient, "CouponTest");

            //获取优惠券信息
            DataTable dt = null;
            // The input is uppercased and DES-encrypted so that a code typed in any letter case
            // maps to the same encrypted value the share codes are stored under.
            code = Common.DES.DESEncrypt(code.ToUpper());
            if (ctl_p.m_lngLoadCouponByShareCode(code, strHjalririaId, out dt) > 0)
            {
                // The branches below, in order, reject a missing coupon, an already used one and
                // an expired one before the card check.
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    // An empty userid_vchr means the code has not been redeemed yet.
                    if (string.IsNullOrEmpty(dr["userid_vchr"].ToString()))
                    {
                        // An empty end date means no expiry. Otherwise currenttime, taken from the
                        // row, and the end time are both cut to the date before comparing, so the
                        // coupon works through its whole end day. The same day compares 0 and
                        // passes, and the next day compares 1 and gives the expired reply.
                        if (string.IsNullOrEmpty(dr["validityendtime_dtm"].ToString()) || DateTime.Compare(DateTime.Parse(DateTime.Parse(dr["currenttime"].ToString()).ToString("yyyy-MM-dd")), DateTime.Parse(DateTime.Parse(dr["validityendtime_dtm"].ToString()).ToString("yyyy-MM-dd"))) <= 0)
                        {
                            string strmycloudcardexid = "";
                            clsCtl_PatientManager patient = new clsCtl_PatientManager(accountId);
                            // The default patient needs a card id for this hjalriria id. A return
                            // below 1 or an empty id stops the claim with the log tag 领取失败-E
                            // before anything is redeemed.
                            if (patient.m_lngGetMyPatientCardId(strDefaultPatient, strHjalririaId, out strmycloudcardexid) < 1 || string.IsNullOrEmpty(strmycloudcardexid))
                            {
                                wxcommon.WriteLog("AjaxGetCouponByCode() Test [m_lngGetMyPatientCardId] 领取失败-E", "CouponTest");
                                result = new
                                {
                                    flag = 0,
                                    msg = "领取失败！"
                                };
                                return Json(result);
                            }
                            // The redemption is keyed on the row's coupon id and the encrypted
                            // code, and on success the message shows denomination_dec.
                            string strCouponId = dr["id_vchr"].ToString();
                            //兑换优惠券
                            if (ctl_p.m_lngGetCouponByShareCode(strDefaultPatient, strCouponId, code, strHjalririaId) > 0)
                            {
                                result = new
                                {
                                    flag = 1,
                                    msg = string.Format("恭喜您已经成功兑换{0}元券，可以在个人中心-我的优惠券查看", dr["denomination_dec"].ToString()),

                                };
                            }
                            else
                            {
                                // A failed redemption is logged with the tag 领取失败-F and answered
                                // with a generic failure.
                                wxcommon.WriteLog("AjaxGetCouponByCode() Test [m_lngGetCouponByShareCode] 领取失败-F", "CouponTest");
                                result = new
                                {
                                    flag = 0,
                                    msg = "领取失败",

                                };
                            }

                        }
                        else
                        {
                            result = new
                            {
                                flag = 0,
                                msg = "优惠券已过期",

                            };
                        }
                    }
                    else
                    {
                        result = new
                        {
                            flag = 0,
                            msg = "优惠券已被领取",

                        };
                    }
                }
                else
                {
                    result = new
                    {
                        flag = 0,
                        msg = "优惠券不存在！",

                    };
                }
            }
            else
            {
                result = new
                {
                    flag = 0,
                    msg = "查询出错了",

                };
            }
            return Json(result);
        }

        [Authentication]
        [HttpPost]
        public ActionResult AjaxFreeGetCoupon()
        {
            string strHjalririaId = Request.Form["hsid"];
            string strCouponId = Request.Form["cpid"];

            //启用cookie
            if (HttpContext.Request.Cookies["hjalriria"] != null && !string.IsNullOrWhiteSpace(HttpContext.Request.Cookies["hjalriria"].Value))
            {
                strHjalririaId = HttpContext.Request.Cookies["hjalriria"].Value;
            }

            string strAccountId = HttpContext.Request.Cookies["accountId"].Value;

            wxcommon.WriteLog("AjaxFreeGetCoupon() Test [strCouponId] Request" + strCouponId, "CouponTest");
            wxcommon.WriteLog("AjaxFreeGetCoupon() Test [strHjalririaId] Request" + strHjalririaId, "CouponTest");
            wxcommon.WriteLog("AjaxFreeGetCoupon() Test [strAccountId] Request" + strAccountId, "CouponTest");
            dynamic json = null;

            //取默认就诊人
            string strVPId = null;
            string strPatientName = null;
            clsCtl_Personal ctlP = new clsCtl_Personal(strAccountId);
            ctlP.m_lngGetDefaultPatient(out strPatientName, out strVPId);

            // The flag 2 reply's url carries rel=/coupon/index in addition to the patient-manager
            // path.
            if (!string.IsNullOrEmpty(strVPId))
            {
                Response.Cookies["defaultpatient"].Value = strVPId;
            }
            else
            {
                json = new
                {
                    flag = 2,
                    msg = "还没设置默认就诊人！",
                    url = "/PatientManager/Index?rel=/coupon/index"
                };
                return Json(json);
            }

            wxcommon.WriteLog("AjaxFreeGetCoupon() Test [strPatientName] select" + strPatientName, "CouponTest");
            wxcommon.WriteLog("AjaxFreeGetCoupon() Test [strVPId] select" + strVPId, "CouponTest");
            //判断用户是否已经领取过这次优惠券
            bool isGot;
            // A return below 1 is reported as a network error. A successful check with isGot true
            // stops with flag 3 and echoes the coupon id in msg0.
            if (ctlP.m_lngCheckDefualtVPHadGotCoupon(strVPId, strCouponId, strHjalririaId, out isGot) > 0)
            {
                if (isGot)
                {
                    json = new
                    {
                        flag = 3,
                        msg0 = strCouponId,
                        msg = "您已经领取过了，不能再次领取",

                    };
                    return Json(json);
                }
            }
            else
            {
                json = new
                {
                    flag = 0,
                    msg = "网络异常，请重试！",
                };
                return Json(json);
            }

            //获取优惠券实体
            DataTable dtCoupon = null;
            // A failed call and a missing coupon are told apart: a return below 1 is a network
            // error, and a null or empty table means the coupon does not exist.
            if (ctlP.m_lngGetCouponData(strCouponId, strHjalririaId, out dtCoupon) < 1)
            {
                json = new
                {
                    flag = 0,
                    msg = "网络异常，请重试！",
                };
                return Json(json);
            }

            if (dtCoupon == null || dtCoupon.Rows.Count < 1)
            {
                json = new
                {
                    flag = 0,
                    msg = "优惠券不存在！",
                };
                return Json(json);
            }

            // The checks that follow run in a fixed order: stock, expiry, first-visit rule and
            // card id, and the claim happens only after all of them pass.
            DataRow dr = dtCoupon.Rows[0];

            //判断数量是否超出
            if (int.Parse(dr["stock_int"].ToString()) <= int.Parse(dr["outstock_int"].ToString()))
            {
                json = new
                {
                    flag = 0,
                    msg = "优惠券已被领完了！",
                };
                return Json(json);
            }

            //判断是否已经过了有效期
            if (dr["validityendtime_dtm"] != null && dr["validityendtime_dtm"].ToString() != "")
            {
                // Same date-only comparison as in code redemption: a result above 0 means the
                // current day is past the end day. An empty end date skips the check.
                if (DateTime.Compare(DateTime.Parse(DateTime.Parse(dr["currenttime"].ToString()).ToString("yyyy-MM-dd")), DateTime.Parse(DateTime.Parse(dr["validityendtime_dtm"].ToString()).ToString("yyyy-MM-dd"))) > 0)
                {
                    json = new
                    {
                        flag = 0,
                        msg = "优惠券已经过期！",
                    };
                    return Json(json);
                }
            }
            //首次优惠券筛选
            if (dr["typeid_int"].ToString() == "2")
            {
                // Only coupons whose typeid_int is "2" get this check, and only a negative return
                // from m_lngIsFirstVisit counts as an error here.
                bool isFirstVisit;
                clsCtl_VirtualPatient ctlVP = new clsCtl_VirtualPatient(strAccountId);
                if (ctlVP.m_lngIsFirstVisit(strVPId, strHjalririaId, out isFirstVisit) < 0)
                {
                    json = new
                    {
                        flag = 0,
                        msg = "网络异常，请重试！",
                    };
                    return Json(json);
                }

                // A patient who has visited before gets flag 3 with the coupon id echoed in msg0,
                // the same shape as the already-claimed reply.
                if (!isFirstVisit)
                {
                    json = new
                   {
                       flag = 3,
                       msg0 = strCouponId,
                       msg = "您在该医院已经就诊过，无法领取首次就诊优惠券",

                   };
                    return Json(json);
                }

            }

            //领取优惠券
            string strMyCloudCardId = "";
            clsCtl_PatientManager patient = new clsCtl_PatientManager(strAccountId);
            // As in code redemption, a missing card id for this patient and hjalriria id stops the
            // claim, here with the log tag 领取失败-A.
            if (patient.m_lngGetMyPatientCardId(strVPId, strHjalririaId, out strMyCloudCardId) < 1 || string.IsNullOrEmpty(strMyCloudCardId))
            {
                wxcommon.WriteLog("AjaxFreeGetCoupon() Test [m_lngGetMyPatientCardId] 领取失败-A", "CouponTest");
                json = new
                {
                    flag = 0,
                    msg = "领取失败！"
                };
                return Json(json);
            }

            // The new share code is a DES-encrypted random code, made the same way as in
            // AjaxGetCoupon, so it can later be looked up by AjaxGetCouponByCode.
            string strShareCode = Common.DES.DESEncrypt(new clsRandomCode(4, 1).Next());
            if (ctlP.m_lngReceiveCoupon(strVPId, strHjalririaId, strCouponId, strShareCode) > 0)
            {
                json = new
                {
                    flag = 1,
                    msg0 = strCouponId,
                    msg = "领取成功！请到个人中心-我的优惠券查看",
                };
            }
            else
            {
                // A failed claim is logged with the tag 领取失败-B.
                wxcommon.WriteLog("AjaxFreeGetCoupon() Test [m_lngGetMyPatientCardId] 领取失败-B", "CouponTest");
                json = new
                {
                    flag = 0,
                    msg = "领取失败！"
                };
            }
            return Json(json);
        }
    }
}
