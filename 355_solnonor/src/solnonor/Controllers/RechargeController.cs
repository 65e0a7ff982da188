/*
 * Serves the pages and JSON endpoints of a stored-value card flow: listing the hjalriria entries
 * and the cards offered for one, redeeming a card by number and password onto the default
 * patient's card, and showing result pages after a WeChat purchase or a redemption. State passes
 * between requests through cookies: Index stores customhjalririaid, which AjaxGetHjalririaList
 * later uses to narrow its list. Every action reads the accountId cookie and hands it to each data
 * controller it creates. AjaxBindRecharge fills the defaultpatient cookie when it is empty, and on
 * success returns a URL that leads the client to BindResult.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Common;
using Common.WeChat;
using System.Data;
using WcfBiz;
using System.Text;
using Newtonsoft.Json;
using System.IO;

namespace solnonor.Controllers
{
    public class RechargeController : Controller
    {
        [solnonor.Attributes.Authentication]
        public ActionResult Index()
        {
            // The id may arrive as an empty string or as "0"; both mean no specific entry and
            // leave the cookie untouched.
            string strHjalririaId = Request.QueryString["customhjalririaid"];
            ViewBag.customhjalririaid = strHjalririaId;
            if (!string.IsNullOrWhiteSpace(strHjalririaId) && strHjalririaId != "0")
            {
                var CookieHjalririaId = Request.Cookies["customhjalririaid"];
                // An existing cookie is never overwritten, so a different id on a later visit
                // keeps the first value until the one-day expiry passes.
                if (CookieHjalririaId == null)
                {
                    CookieHjalririaId = new HttpCookie("customhjalririaid");
                    CookieHjalririaId.Value = strHjalririaId;
                    CookieHjalririaId.Expires = DateTime.Now.AddDays(1d);
                    Response.Cookies.Add(CookieHjalririaId);
                }
            }

            return View();
        }

        /// <summary>
        /// 微信支付-支付结果（闪卡支付成功）
        /// </summary>
        /// <returns></returns>
        [solnonor.Attributes.Authentication]
        public ActionResult WxPayResult()
        {
            string AccountID = Request.Cookies["accountId"].Value;
            string strOrderId = Request.QueryString["order_no"];            //订单号
            // When no hjalririaid key is present, the second query-string value by position is
            // used, so this assumes the caller always sends it as the second parameter after
            // order_no.
            string strHjalririaId = Request.QueryString["hjalririaid"] != null ? Request.QueryString["hjalririaid"] : Request.QueryString[1];

            clsCtl_Recharge objclsCtl_Recharge = new clsCtl_Recharge(AccountID);
            System.Data.DataTable dt = null;
            // Only the first row of dt is used below; an empty or null table drives the "order not
            // found" branch.
            objclsCtl_Recharge.m_lngGetBoughtMoneyCardOrderInfo(strOrderId, strHjalririaId, out dt);

            ViewBag.Err = false;
            if (dt != null && dt.Rows.Count > 0)
            {
                System.Data.DataRow row = dt.Rows[0];
                string strVPID = row["virtualpersonalid_vchr"].ToString();

                //是否设置支付密码表示（1：已设置，0：未设置）
                bool ExistPayPwd = false;
                // The return code is ignored here, so a failed lookup leaves ExistPayPwd false and
                // the view treats it as no password set.
                objclsCtl_Recharge.m_lngCheckSetPayPwd(strVPID, strHjalririaId, out ExistPayPwd);
                ViewBag.IsSetPayPwd = ExistPayPwd;
                clsCtl_Personal objclsCtl_Personal = new clsCtl_Personal(AccountID);
                decimal total_fee;
                total_fee = 0;
                string strName = "";
                // The balance and name are read again from the vpid on the order, not from the
                // order row, so the page shows the current total rather than this purchase's
                // amount.
                objclsCtl_Personal.m_lngGetVPatientDenominationAndName(strVPID, out total_fee, out strName);
                ViewBag.Name = strName;
                // The "C" format follows the server's current culture, so the currency symbol and
                // separators depend on its settings.
                ViewBag.total_fee = total_fee.ToString("C");
                ViewBag.PayResult = "支付成功！";
                ViewBag.VPId = row["virtualpersonalid_vchr"].ToString();
                ViewBag.hjalririaid = strHjalririaId;
                // Unlike BindResult, only this link carries the vpid; the other three links have
                // none.
                ViewBag.LookUpLink = "/Personal/Index?vpid=" + strVPID + "#myaccountcontent";
                ViewBag.AwardsLink = "/Awards/Index";
                ViewBag.CouponLink = "/Coupon/Index";
                ViewBag.PointsLink = "/Points/Index";
            }
            else
            {
                ViewBag.Err = true;
                ViewBag.Info = "没找到订单";
            }

            return View();
        }

        /// <summary>
        /// 充值结果
        /// </summary>
        /// <returns></returns>
        [solnonor.Attributes.Authentication]
        public ActionResult BindResult()
        {
            string AccountID = Request.Cookies["accountId"].Value;

            // Trim is applied to vpid only; hjalririaid is passed on as given.
            string VPID = Request.QueryString["vpid"].Trim();
            string strHjalririaId = Request.QueryString["hjalririaid"];
            clsCtl_Personal objclsCtl_Personal = new clsCtl_Personal(AccountID);
            decimal total_fee;
            total_fee = 0;
            string strName = "";
            objclsCtl_Personal.m_lngGetVPatientDenominationAndName(VPID, out total_fee, out strName);
            ViewBag.Name = strName;
            ViewBag.total_mny = total_fee.ToString("C");
            //是否设置支付密码表示（1：已设置，0：未设置）
            bool ExistPayPwd = false;
            clsCtl_Recharge objclsCtl_Recharge = new clsCtl_Recharge(AccountID);
            long backvalue = objclsCtl_Recharge.m_lngCheckSetPayPwd(VPID, strHjalririaId, out ExistPayPwd);
            // isSetPayPwd is set only when the lookup succeeded and no password exists; in every
            // other case the key is left absent, so the view must treat a missing value as
            // "already set or unknown".
            if (backvalue > 0 && !ExistPayPwd)
            {
                ViewBag.isSetPayPwd = 0;
            }
            ViewBag.PayResult = "充值成功！";
            ViewBag.VPId = VPID;
            ViewBag.hjalririaid = strHjalririaId;
            ViewBag.LookUpLink = "/Personal/Index?vpid=" + VPID + "#myaccountcontent";
            ViewBag.AwardsLink = "/Awards/Index?vpid=" + VPID;
            ViewBag.CouponLink = "/Coupon/Index?vpid=" + VPID;
            ViewBag.PointsLink = "/Points/Index?vpid=" + VPID;

            return View();
        }

        /// <summary>
        /// 获取医院列表
        /// </summary>
        /// <returns></returns>
        [solnonor.Attributes.Authentication]
        [HttpPost]
        public ActionResult AjaxGetHjalririaList()
        {
            object objJson = null;
            wxcommon.m_mthWriteLog("进入AjaxGetHjalririaList", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxGetHjalririaList][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {
                string customhjalririaid = Request.Form["customhjalririaid"];
                // The form value takes priority over the cookie; without either, strHjalririaID
                // stays empty and the full list is returned unfiltered.
                string strHjalririaID = HttpContext.Request.Cookies["customhjalririaid"] != null ? HttpContext.Request.Cookies["customhjalririaid"].Value : "";
                if (!string.IsNullOrWhiteSpace(customhjalririaid))
                {
                    strHjalririaID = customhjalririaid;
                }
                wxcommon.m_mthWriteLog(string.Format("[Log][AccountIndex][strHjalririaID]{0} ", strHjalririaID), "", "");
                DataTable dt;
                dt = new clsCtl_Common(strHjalririaID).GetHjalririaList();
                // Filtering runs only for a non-empty id other than "0"; an id that matches no row
                // leaves an empty table and leads to the Result 0 reply.
                if (dt != null && dt.Rows.Count > 0 && !string.IsNullOrWhiteSpace(strHjalririaID) && strHjalririaID != "0")
                {
                    DataView dv = dt.DefaultView;
                    // Single quotes are doubled because DataView.RowFilter uses quoted string
                    // literals; an id such as a'b becomes 'a''b'.
                    dv.RowFilter = string.Format("hjalririaid_chr = '{0}'", strHjalririaID.Replace("'", "''"));
                    dt = dv.ToTable();
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    int rowsCount = dt.Rows.Count;
                    object[] arrResult = new object[rowsCount];
                    for (int i = 0; i < rowsCount; i++)
                    {
                        DataRow row = dt.Rows[i];
                        // Each row is reduced to a text/value pair, the shape a client-side
                        // drop-down can bind to directly.
                        object resultObj = new { text = row["hjalriria_name_chr"].ToString(), value = row["hjalririaid_chr"].ToString() };
                        arrResult[i] = resultObj;
                    }
                    objJson = new { Result = 1, Info = arrResult };
                }
                else
                {
                    objJson = new { Result = 0, Info = "没有相关数据！" };
                }
            }
            catch (Exception E)
            {
                // On an exception objJson stays null, so the action returns a JSON null instead of
                // a Result/Info object.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxGetHjalririaList]{0}", E.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxGetHjalririaList]{0}", E.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开AjaxGetHjalririaList", "", "");
            }

            return Json(objJson);
        }

        /// <summary>
        /// 获取充值卡列表数据
        /// </summary>
        /// <returns></returns>
        [solnonor.Attributes.Authentication]
        [HttpPost]
        public ActionResult AjaxLoadMoneyCards()
        {
            string AccountID = HttpContext.Request.Cookies["accountId"].Value;
            string strHjalririaId = Request.Form["hjalririaid"];
            object objJson = null;
            DataTable dt = null;
            // A non-positive return code means the query failed, answered separately from the
            // success-but-empty case below.
            long backvalue = new clsCtl_Recharge(AccountID).m_lngGetRechargeCardList(strHjalririaId, out dt);
            if (backvalue > 0)
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    int rowsCount = dt.Rows.Count;
                    object[] arrResult = new object[rowsCount];
                    for (int i = 0; i < rowsCount; i++)
                    {
                        DataRow row = dt.Rows[i];
                        // The period is derived from which dates are present: only an end of
                        // 2024-03-01 gives "2024/03/01结束", only a start gives "…开始", both give
                        // "start到end", and neither keeps "无限制".
                        string strValidityPeriod = "无限制";
                        // A database NULL arrives as DBNull, whose ToString is empty, so the
                        // empty-string test is what catches missing dates here.
                        if (row["validitystarttime_dtm"] == null || row["validitystarttime_dtm"].ToString() == "")
                        {
                            if (row["validityendtime_dtm"] != null && row["validityendtime_dtm"].ToString() != "")
                            {
                                strValidityPeriod = Convert.ToDateTime(row["validityendtime_dtm"]).ToString("yyyy/MM/dd") + "结束";
                            }
                        }
                        else if (row["validityendtime_dtm"] == null || row["validityendtime_dtm"].ToString() == "")
                        {
                            strValidityPeriod = Convert.ToDateTime(row["validitystarttime_dtm"]).ToString("yyyy/MM/dd") + "开始";
                        }
                        else
                        {
                            strValidityPeriod = Convert.ToDateTime(row["validitystarttime_dtm"]).ToString("yyyy/MM/dd") + "到" +
                                Convert.ToDateTime(row["validityendtime_dtm"]).ToString("yyyy/MM/dd");
                        }
                        object resultObj = new
                        {
                            id = row["id_vchr"].ToString(),
                            hjalririaid = row["hjalririaid_chr"].ToString(),
                            denomination = Convert.ToDecimal(row["denomination_dec"]).ToString("#0.00"),
                            price = Convert.ToDecimal(row["price_dec"]).ToString("#0.00"),
                            descpt = row["descpt_vchr"].ToString(),
                            title = row["title_vchr"].ToString(),
                            validityperiod = strValidityPeriod
                        };
                        arrResult[i] = resultObj;
                    }
                    objJson = new { Result = 1, Info = arrResult };
                }
                else
                {
                    objJson = new { Result = 0, Info = "没有相关数据！" };
                }
            }
            else
            {
                objJson = new { Result = 0, Info = "获取数据失败！" };
            }

            return Json(objJson);
        }

        /// <summary>
        /// 充卡绑定
        /// </summary>
        /// <returns></returns>
        [solnonor.Attributes.Authentication]
        [HttpPost]
        public ActionResult AjaxBindRecharge()
        {
            string AccountID = HttpContext.Request.Cookies["accountId"].Value;
            string VPID = "";

            string cardId = Request.Form["cardId"];
            string cardPwd = Request.Form["cardPwd"];
            string Defaultpatient = "";
            if (HttpContext.Request.Cookies["defaultpatient"] != null)
            {
                Defaultpatient = HttpContext.Request.Cookies["defaultpatient"].Value;
            }
            object objJson = null;
            // When the cookie holds no default patient, it is fetched from the account; VPID
            // receives the second value but is not used afterwards.
            if (string.IsNullOrEmpty(Defaultpatient))
            {
                clsCtl_Personal objPersonal = new clsCtl_Personal(AccountID);
                objPersonal.m_lngGetDefaultPatient(out VPID, out Defaultpatient);
                if (Defaultpatient != "")
                {
                    // Response.Cookies' indexer adds the cookie if it is absent; with no Expires
                    // set it lasts only for the browser session.
                    Response.Cookies["defaultpatient"].Value = Defaultpatient;
                }
                else
                {
                    // Result 2 tells the client to send the user to patient management to choose a
                    // default patient before redeeming.
                    objJson = new { Result = 2, Info = "还没设置默认就诊人！", url = "/PatientManager/Index" };
                    return Json(objJson);
                }
            }

            clsCtl_Recharge objclsCtl_Recharge = new clsCtl_Recharge(AccountID);
            DataTable MoneyCardOrderdt = null;
            long backvalue = 0;
            string backhjalririaid = "";

            //获取充值卡
            backvalue = objclsCtl_Recharge.m_lngGetRechargeCard(cardId, out MoneyCardOrderdt);

            if (backvalue > 0)
            {
                if (MoneyCardOrderdt != null && MoneyCardOrderdt.Rows.Count > 0)
                {
                    // The hash is rendered by appending each byte as an unpadded decimal number,
                    // e.g. bytes 7, 200, 15 give "720015", and must match the stored
                    // moneycardpwd_vchr text exactly in that form.
                    byte[] result = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(cardPwd));
                    StringBuilder strbuilder = new StringBuilder();
                    foreach (byte Byte in result)
                    {
                        strbuilder.Append(Byte);
                    }
                    // A wrong password and an unknown card number produce the same Result 3
                    // message, so the client cannot tell which one failed.
                    if (MoneyCardOrderdt.Rows[0]["moneycardpwd_vchr"].ToString() == strbuilder.ToString())
                    {
                        //-- 0：已购买 1：已充值
                        if (MoneyCardOrderdt.Rows[0]["moneystatus_int"].ToString() == "0")
                        {
                            string moneyCardOrderId = MoneyCardOrderdt.Rows[0]["id_vchr"].ToString();
                            // The card's own hjalriria id decides which patient card receives the
                            // value, not the id selected on the page.
                            backhjalririaid = MoneyCardOrderdt.Rows[0]["hjalririaid_vchr"].ToString();
                            string patientCardId = "";
                            // A failed lookup (Result 0) is kept apart from a successful lookup
                            // that found no card number (Result 4).
                            backvalue = new clsCtl_PatientManager(AccountID).m_lngGetMyPatientCardId(Defaultpatient, backhjalririaid, out patientCardId);
                            if (backvalue < 1)
                            {
                                objJson = new { Result = 0, Info = "操作失败！" };
                                return Json(objJson);
                            }
                            if (string.IsNullOrEmpty(patientCardId))
                            {
                                objJson = new { Result = 4, Info = "查找诊疗卡号失败！" };
                                return Json(objJson);
                            }
                            // This is the only path that reaches the final check below; every
                            // other branch has already returned.
                            backvalue = objclsCtl_Recharge.m_lngBindRecharge(patientCardId, moneyCardOrderId, backhjalririaid);
                        }
                        else
                        {
                            objJson = new { Result = 3, Info = "该卡号已经充值，无法重复充值！" };
                            return Json(objJson);
                        }
                    }
                    else
                    {
                        objJson = new { Result = 3, Info = "输入卡号不存在或充值卡密码错误！" };
                        return Json(objJson);
                    }
                }
                else
                {
                    objJson = new { Result = 3, Info = "输入卡号不存在或充值卡密码错误！" };
                    return Json(objJson);
                }
            }
            else
            {
                objJson = new { Result = 0, Info = "操作失败！" };
                return Json(objJson);
            }

            if (backvalue > 0)
            {
                // The empty first argument fills slot {0}, which the format never uses, so vpid
                // receives the default patient and hjalririaid the card's value, the parameters
                // BindResult reads.
                objJson = new { Result = 1, Info = "充值成功！", url = string.Format("/recharge/bindresult?vpid={1}&hjalririaid={2}", "", Defaultpatient, backhjalririaid) };
            }
            else
            {
                // Any non-positive code from the bind call is reported as a generic failure, with
                // no detail passed back to the client.
                objJson = new { Result = 0, Info = "充值失败！" };
            }

            return Json(objJson);
        }
    }
}
