/*
 * Handles a registration payment request: it reads the form and the accountId cookie, finds the
 * patient's card and record, loads the doctor's schedule, and prices the visit from the fee lines.
 * The flag field picks one of three branches. "card" and "cp" settle the registration through
 * clsCtl_Registration.m_lngRegCharge and then try to send a template message. "weixin" creates a
 * WeChat JSAPI pre-order and saves the order without settling. After a successful branch, an
 * ultrasound record is created. Every outcome goes back as a JSON object whose flag field is 0 for
 * failure, 1 for success, and 3 or 4 for card or lookup problems.
 */
using Common;
using Common.WeChat;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ris.ValueObject;
using Newtonsoft.Json;
using solnonor.Attributes;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.Util;
using WcfBiz;
using WxPayAPI;

namespace solnonor.Controllers
{
    public partial class PayController : Controller
    {

        /// <summary>
        /// 提交挂号
        /// </summary>
        [Authentication]
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxPayForRegisterAI()
        {
            // Filled only by the card branch's m_lngCalPayMoneyReg call and then passed on to
            // m_lngRegCharge; the other branches use their own variables for the same out
            // parameter.
            decimal thirdPayMoney = 0;
            // Receives the same out value as thirdPayMoney, but in the WeChat branch, where it is
            // stored with the saved order.
            decimal thirdPayMnyCtl = 0;
            // Set by every branch before it returns or falls through. If an exception escapes
            // before any assignment, the final return sends Json(null); if one escapes after a
            // success result was set, that success result is still returned.
            object objResult = null;
            Common.WeChat.wxcommon.m_mthWriteLog("进入AjaxPayForRegisterAI", "", "");
            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][URL]{Request.Url.ToString()} ", "", "");

            try
            {
                // A missing accountId cookie makes .Value throw; the outer catch handles it and
                // the method returns Json(null), because objResult is still unassigned.
                string strAccountId = System.Web.HttpContext.Current.Request.Cookies["accountId"].Value;
                string strCouponList = Request.Form["couponlist"];
                // Only the literal "1" turns points on; the value can still be forced off below if
                // the hospital does not support points.
                bool isusepoint = Request.Form["usepoints"] == "1";
                string flag = Request.Form["flag"];
                string strCardList = Request.Form["cardlist"];
                string strpaymoney = Request.Form["paymoney"];
                string order_no = Request.Form["orderno"];//订单号
                string strHjalririaId = Request.Form["hsid"];
                string strDoctorId = Request.Form["drid"];
                string strDate = Request.Form["date"];
                string strPeriod = Request.Form["period"];
                string strVPId = Request.Form["vpid"];
                string strNo = Request.Form["no"];
                // An absent custom configuration id falls back to "0", which is later passed to
                // WxConfigCustom and to the template message sender.
                string strCustomHjalririaConfig = Request.Form["pCustomHjalririaid"];
                if (string.IsNullOrEmpty(strCustomHjalririaConfig))
                {
                    strCustomHjalririaConfig = "0";
                }
                
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][strAccountId]{ strAccountId} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][strCouponList]{ strCouponList} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][isusepoint]{ ( isusepoint ?"True" :"False")} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag]{ flag} ", "", "");
                // The card list holds per-card passwords, so only a mask is logged, and only when
                // a list was sent.
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][cardlist]{ (string.IsNullOrEmpty(strCardList) ? "" : "******")} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][strpaymoney]{ strpaymoney} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][order_no]{ order_no} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][strHjalririaId]{ strHjalririaId} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][strDoctorId]{ strDoctorId} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][strDate]{ strDate} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][strPeriod]{ strPeriod} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][strVPId]{ strVPId} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][strNo]{ strNo} ", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][strCustomHjalririaConfig]{ strCustomHjalririaConfig} ", "", "");
                
                // Fails fast on the fields every branch needs; doctor id, date, period and order
                // number are not checked here and are passed on as received.
                if (string.IsNullOrEmpty(strVPId) || string.IsNullOrEmpty(strHjalririaId) || string.IsNullOrEmpty(strNo) || string.IsNullOrEmpty(flag) || string.IsNullOrEmpty(strpaymoney))
                {
                    Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][A][页面传参出错]", "", "");
                    objResult = new { flag = 0, msg = "页面传参出错！" };
                    return Json(objResult);
                }

                // Throws FormatException on a non-numeric amount; the outer catch logs it and the
                // client receives null. This is the amount the page displayed, and each branch
                // compares it with a freshly computed amount to detect stale pages.
                decimal dblMoney = decimal.Parse(strpaymoney);

                #region 充值卡验证

                long lngRes = 0;
                string strPatientCardId = "";

                //检索病人诊疗卡号
                WcfBiz.clsCtl_PatientManager objCtl_PatientManager = new clsCtl_PatientManager(strAccountId);
                // The lookup result code is ignored; only an empty card id counts as failure.
                lngRes = objCtl_PatientManager.m_lngGetMyPatientCardId(strVPId, strHjalririaId, out strPatientCardId);

                if(string.IsNullOrEmpty(strPatientCardId))
                {
                    Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][查找诊疗卡号失败]", "", "");

                    objResult = new { flag = 4, msg = "查找诊疗卡号失败！" };
                    return Json(objResult);
                }

                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][strPatientCardId]{strPatientCardId} ", "", "");
                #endregion

                //according to No.card to get the patient information.through by char(strPatientCardId)
                clsCtl_Common objCommon = new clsCtl_Common(strHjalririaId);
                // The patient is loaded by card id under the hospital-scoped common controller; a
                // null result stops the request before any schedule or fee work.
                clsPatient_VO m_objPatient = objCommon.GetPatientInfoByCardID(strPatientCardId);

                if (m_objPatient == null)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][找不到病人信息]", "", "");

                    objResult = new { flag = 0, msg = "找不到病人信息！" };
                    return Json(objResult);
                }

                clsOPDoctorPlan_VO drplan = null;
                clsCtl_Registration objRegisterInfo = new clsCtl_Registration(strHjalririaId);

                #region 检查医生排班是否挂满
                // A return value below 1 means the schedule for this date, period and doctor could
                // not be loaded; drplan supplies the register type for pricing and, later, the
                // schedule id, date, start time and slot interval.
                lngRes = objRegisterInfo.m_lngGetDoctorPlan(strDate, strPeriod, strDoctorId, ref drplan, "");

                if (lngRes < 1)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][查找医生失败]", "", "");

                    objResult = new { flag = 0, msg = "查找医生失败！" };
                    return Json(objResult);
                }
                #endregion

                #region 费用计算
                // Fee lines depend on both the patient's pay type and the schedule's register
                // type. An empty or null result is treated as a disabled patient identity further
                // down.
                jalmeDor.Opd.ValueObject.clsRegisterPay[] m_objRegisterPayDetail = objRegisterInfo.m_lngGetRegCharge(m_objPatient.m_strPAYTYPEID_CHR, drplan.m_objRegisterType.m_strRegisterTypeID);
                decimal regMoney = 0;
                if(m_objRegisterPayDetail != null && m_objRegisterPayDetail.Length > 0)
                {
                    double sumMoney = 0;
                    for (int i = 0; i < m_objRegisterPayDetail.Length; i++)
                    {
                        // Lines with this charge name are skipped, so card fees are never charged
                        // through this endpoint.
                        if (m_objRegisterPayDetail[i].m_strCHARGENAME_CHR == "工本费")
                        {
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][regMoney][{i}][微信端挂号不收取工本费] ", "", "");

                        }
                        else
                        {
                            sumMoney += m_objRegisterPayDetail[i].m_dblPAYMENT_MNY * (double)m_objRegisterPayDetail[i].m_fltDISCOUNT_DEC;

                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][regMoney][{i}]{regMoney} ", "", "");

                        }
                    }

                    // Rounds the double total to cents with Math.Round's default to-even midpoint
                    // rule before converting it to decimal. For example, 21.004 becomes 2100.4,
                    // then 2100, then 21.00.
                    regMoney = Convert.ToDecimal(Math.Round(sumMoney * 100) / 100);
                }
                else
                {
                    Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][缺少费用明细！可能原因：该病人身份已被停用]", "", "");

                    objResult = new { flag = 0, msg = "缺少费用明细！可能原因：该病人身份已被停用！" };
                    return Json(objResult);
                }
                #endregion

                #region 判定该医院支持使用的支付方式
                clsCtl_Pay objCtl_Pay = new clsCtl_Pay();
                bool blnIsHosPoint = false;
                bool blnIsHosCoupon = false;

                // Reads two hospital-level switches. The lines below clear the client's point and
                // coupon choices when the hospital does not support them, so the pricing calls
                // cannot apply them.
                objCtl_Pay.m_intCheckHjalririaPointAndCouponStatus(strHjalririaId, out blnIsHosPoint, out blnIsHosCoupon);

                if (!blnIsHosPoint) { isusepoint = false; }
                if (!blnIsHosCoupon) { strCouponList = ""; }
                #endregion

                #region 充值卡
                // Pays the whole amount from stored-value cards and settles the registration
                // immediately.
                if (flag == "card")
                {
                    if (string.IsNullOrEmpty(strCardList))
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][B][页面传参出错]", "", "");

                        objResult = new { flag = 0, msg = "页面传参出错！" };
                        return Json(objResult);
                    }
                    else
                    {
                        // Only leading commas are removed; the list is then passed to the password
                        // check and to m_strRemovePwd.
                        strCardList = strCardList.TrimStart(',');
                    }

                    decimal couponMny = 0;
                    decimal pointMny = 0;
                    decimal callPriceMny = 0;
                    int couponNum = 0;

                    WcfBiz.clsCtl_VirtualPatient objCtl_VirtualPatient = new clsCtl_VirtualPatient(strAccountId);
                    // Recomputes the payable amount from the fee, coupons and points. couponMny is
                    // the amount still to pay, callPriceMny and pointMny are the coupon and point
                    // deductions, and couponNum is the coupon count. A result of -3 is reported as
                    // expired information.
                    lngRes = objCtl_VirtualPatient.m_lngCalPayMoneyReg(strVPId, strHjalririaId, regMoney, strCouponList, isusepoint, out couponNum, out callPriceMny, out pointMny, out couponMny, out thirdPayMoney);

                    if (lngRes < 1)
                    {
                        if (lngRes == -3)
                        {
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][信息已过期]", "", "");

                            objResult = new { flag = 0, msg = "信息已过期！" };
                        }
                        else
                        {
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][服务器出错了]", "", "");

                            objResult = new { flag = 0, msg = "服务器出错了！" };
                        }
                        return Json(objResult);
                    }

                    // The recomputed amount must match the page amount exactly; any change in fee,
                    // coupons or points since the page loaded makes the client refresh.
                    if (couponMny != dblMoney)
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][信息过期，请刷新重试]", "", "");

                        objResult = new { flag = 0, msg = "信息过期，请刷新重试！" };
                        return Json(objResult);
                    }

                    //check points
                    decimal cardMoney = 0;

                    // Checks the card passwords and returns the combined balance in cardMoney; a
                    // false result means a wrong password or an unknown card.
                    if ( !objCtl_VirtualPatient.m_blnCheckMoneyCardPwd(strHjalririaId, strCardList, out cardMoney))
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][支付密码错误或充值卡不存在]", "", "");

                        objResult = new { flag = 3, msg = "支付密码错误或充值卡不存在！" };
                        return Json(objResult);
                    }

                    // Because couponMny equals dblMoney at this point, the returned money is the
                    // shortfall. For example, 50.00 due against a 30.00 balance returns 20.00.
                    if (cardMoney < dblMoney)
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][充值卡余额不足]", "", "");

                        objResult = new { flag = 4, msg = "充值卡余额不足！", money = couponMny - cardMoney };
                        return Json(objResult);
                    }

                    // Builds a deduction list: "0" for coupons, then ",1" for points. Both give
                    // "0,1", points alone give ",1", and neither gives "".
                    string payType = "";
                    if (callPriceMny > decimal.Zero)//先扣优惠券
                    {
                        payType = "0";
                    }
                    if (pointMny > decimal.Zero)//再扣积分
                    {
                        payType += ",1";
                    }

                    string msg = "";

                    // Settles the registration with payment mode "4". The card list is passed with
                    // passwords removed, and couponMny is passed both as the amount to pay and as
                    // the card amount.
                    lngRes = objRegisterInfo.m_lngRegCharge(strAccountId, strVPId, m_objPatient.m_strPATIENTID_CHR, drplan.m_strOPDrPlanID, int.Parse(strNo), regMoney, couponMny, "4", payType, strCouponList, pointMny, couponNum, callPriceMny, m_strRemovePwd(strCardList), couponMny, order_no, ref msg, thirdPayMoney, true, "", "", "0");

                    WxPayAPI.Log.Error("",$"订单id: {order_no}  挂号结算：{lngRes}");

                    if (lngRes > 0)
                    {
                        // The success message is the result page URL built from the WEB_URL app
                        // setting, the order number and the hospital id; the client navigates to
                        // it.
                        string resultURL = WebConfigurationManager.AppSettings["WEB_URL"] + "/Appointment/RegisterResultAI?orderno=" + order_no + "&hjalririaid=" + strHjalririaId;

                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][url]{ resultURL} ", "", "");

                        objResult = new { flag = 1, msg = resultURL };

                        #region 发送预约统计信息
                        // The notification block runs after the success result is set, and its
                        // empty catch swallows any failure (no hospital row, an unparsable
                        // schedule date, a send error), so a notification problem never changes
                        // the returned success.
                        try
                        {
                            clsCtl_Common objCtlCommon = new clsCtl_Common("");
                            DataTable dtbHos = null;
                            objCtlCommon.m_lngGetHjalririaInfo(strHjalririaId, ref dtbHos);
                            // Indexes the first row directly; an empty table throws here and is
                            // swallowed by the catch above.
                            string hosName = dtbHos.Rows[0]["hjalriria_name_chr"].ToString();

                            string strWXId = "";
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][ResultNotify][strCustomHjalririaConfig]{ strCustomHjalririaConfig} ", "", "");
                            // The custom configuration selects which WeChat developer id is used
                            // to look up the account's openid. If no openid row is found, strWXId
                            // stays empty and is still passed to the sender.
                            WxConfigCustom wxCustomConfig = new WxConfigCustom(strCustomHjalririaConfig);
                            string devlopID = wxCustomConfig.devlopID;
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][ResultNotify][m_wxCustomConfig.devlopID]{ (wxCustomConfig == null ? "null" : devlopID)} ", "", "");
                            DataTable dtbOpenId = new DataTable();
                            objCtlCommon.m_lngGetOpenId(strAccountId, devlopID, ref dtbOpenId);
                            if (dtbOpenId != null && dtbOpenId.Rows.Count > 0)
                            {
                                strWXId = dtbOpenId.Rows[0]["openid_vchr"].ToString();
                                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][ResultNotify][strWXId]{ strWXId} ", "", "");
                            }

                            string realtime = "";
                            // Works out the booked slot's clock time. For example, start "08:00",
                            // interval "10" and number 3 give 08:00 + 2 × 10 = 08:20.
                            DateTime datetime = DateTime.Parse(drplan.m_strPlanDate);
                            datetime = DateTime.Parse(datetime.ToString("yyyy-MM-dd") + " " + drplan.m_strStartTime + ":00");
                            datetime = datetime.AddMinutes((int.Parse(strNo) - 1) * int.Parse(drplan.m_strTimeInterval));
                            string myear = datetime.ToString("HH:mm");
                            // realtime is filled, as the plan date plus the slot time, only when
                            // the schedule's online view contains that time followed by "-" (for
                            // example "08:20-"); otherwise an empty string is passed to the
                            // sender.
                            if(!string.IsNullOrEmpty(drplan.m_strOnlineView) && drplan.m_strOnlineView.Contains(myear+"-"))
                            {
                                datetime = DateTime.Parse(drplan.m_strPlanDate);
                                realtime = datetime.ToString("yyyy年MM月dd日 ") + myear;
                            }

                            // Sends the registration message with the result URL, patient,
                            // hospital, department, doctor and slot time, using the hospital's
                            // custom configuration.
                            TemplateMessage.s_mthWxGuaHaoSendInfoAndMiniProgram(strWXId, resultURL, m_objPatient.m_strLASTNAME_VCHR, m_objPatient.m_strSEX_CHR, hosName, drplan.m_objOPDept.strDeptName, drplan.m_objOPDoctor.strLastName, order_no, strCustomHjalririaConfig, realtime, "#111E3F");
                        }
                        catch (Exception ex)
                        {
                            
                        }
                        #endregion
                    }
                    else
                    {
                        objResult = new { flag = 0, msg = "挂号失败！" };
                        return Json(objResult);
                    }

                #endregion

                }
                else if (flag == "weixin")
                {
                    #region 微信支付                   
                    Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][微信支付时保存订单信息]", "", "");
                    // Unlike the card branch, the card list is optional here: a null list becomes
                    // empty and the card check below is skipped.
                    strCardList = (strCardList ?? "").TrimStart(',');

                    #region 积分验证

                    decimal couponMny = 0;
                    decimal pointMny = 0;
                    decimal callPriceMny = 0;
                    int couponNum = 0;
                   
                    WcfBiz.clsCtl_VirtualPatient objCtl_VirtualPatient = new clsCtl_VirtualPatient(strAccountId);
                    // Same recomputation as the card branch, except that the fifth out value goes
                    // to thirdPayMnyCtl, which is saved with the order.
                    lngRes = objCtl_VirtualPatient.m_lngCalPayMoneyReg(strVPId, strHjalririaId, regMoney, strCouponList, isusepoint, out couponNum, out callPriceMny, out pointMny, out couponMny, out thirdPayMnyCtl);

                    if (lngRes < 1)
                    {
                        if (lngRes == -3)
                        {
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][信息已过期]", "", "");
                            objResult = new { flag = 0, msg = "信息已过期！" };
                        }
                        else
                        {
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][服务器出错了]", "", "");
                            objResult = new { flag = 0, msg = "服务器出错了！" };
                        }
                        return Json(objResult);
                    }

                    //check points
                    decimal cardMoney = 0;

                    // cardMoney stays 0 when no cards were sent, so the whole computed amount then
                    // goes to WeChat Pay.
                    if (!string.IsNullOrEmpty(strCardList) && !objCtl_VirtualPatient.m_blnCheckMoneyCardPwd(strHjalririaId, strCardList, out cardMoney))
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][支付密码错误或充值卡不存在]", "", "");

                        objResult = new { flag = 3, msg = "支付密码错误或充值卡不存在！" };
                        return Json(objResult);
                    }

                    // The page amount must equal the computed amount minus the card balance. For
                    // example, 50.00 due and a 30.00 card balance require a submitted 20.00.
                    if (couponMny - cardMoney != dblMoney)
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][信息过期，请刷新重试]{couponMny - cardMoney}{dblMoney}", "", "");

                        objResult = new { flag = 0, msg = "信息过期，请刷新重试！" };
                        return Json(objResult);
                    } 
                    #endregion

                    #region 微信预下单
                    string ordername = Request.Form["ordername"];
                    string openid = Request.Form["openid"];
                    // The hospital id is appended to the order number for the WeChat order. For
                    // example, "A100" and "H1" give "A100-H1"; the plain order number is what gets
                    // saved below.
                    string order_no_all = order_no + '-' + strHjalririaId;
                    Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][order_name]{ordername} ", "", "");
                    Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][openid]{openid} ",  "","" );
                    Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][order_no_all]{order_no_all} ", "", "");

                    // WeChat Pay needs the payer's openid and a positive amount, so a fully
                    // card-covered order cannot use this branch.
                    if (string.IsNullOrEmpty(openid) || dblMoney <= decimal.Zero)
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][页面传参出错,请返回重试]", "", "");

                        objResult = new { flag = 0, success = false, msg = "页面传参出错,请返回重试" };
                        return Json(objResult);
                    }
                    // The amount is rounded to two decimals before being converted to an integer
                    // amount in cents.
                    dblMoney = Math.Round(dblMoney, 2);

                    //初始统一下单参数
                    JsApiPay m_JsApiPay = new JsApiPay(strHjalririaId, HttpContext);
                    m_JsApiPay.openid = openid;
                    // WeChat Pay amounts are integer cents. For example, 20.00 becomes 2000.
                    m_JsApiPay.total_fee = Convert.ToInt32(dblMoney * 100);
                    m_JsApiPay.order_no = order_no_all;
                    m_JsApiPay.order_name = ordername;
                    string wxJsApiParam = "";
                    try
                    {
                        //统一下单测试
                        m_JsApiPay.GetUnifiedOrderResult(strHjalririaId);
                        // The unified order has to be created before the JSAPI parameters can be
                        // built from its result. An exception from either call is handled by the
                        // inner catch, so no order is saved.
                        wxJsApiParam = m_JsApiPay.GetJsApiParameters();

                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][wxJsApiParam]{wxJsApiParam} ", "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][order_no]{order_no} ", "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][strAccountId]{strAccountId} ", "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][strVPId]{strVPId} ", "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][paystatus]{"预支付"} ", "", "");

                        string stCardLists = m_strRemovePwd(strCardList);
                        // Saves the pending order with everything needed to register later: fee,
                        // schedule id, slot number, coupons, points, cards with passwords removed,
                        // card amount and the pricing's fifth out value. This branch does not call
                        // m_lngRegCharge.
                        lngRes = objCtl_VirtualPatient.m_lngSaveOrderInfo(strVPId, order_no, ordername, dblMoney, openid, regMoney, m_objPatient.m_strPATIENTID_CHR, drplan.m_strOPDrPlanID, int.Parse(strNo), strCouponList, pointMny, couponNum, callPriceMny, stCardLists, cardMoney, thirdPayMnyCtl, strHjalririaId, "0");
                        if (lngRes > 0)
                        {
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][下单成功]", "", "");

                            // On success the message carries the JSAPI parameter string for the
                            // client to start payment, and execution falls through to the
                            // ultrasound step.
                            objResult = new { flag = 1, success = true, msg = wxJsApiParam };
                        }
                        else
                        {
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][下单失败，请返回重试]", "", "");

                            objResult = new { flag = 0, success = false, msg = "下单失败，请返回重试" };
                            return Json(objResult);
                        }

                        if (lngRes < 0)
                        {
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI][flag][weixin][下单失败]", "", "");

                            throw new Exception("提交挂号时保存订单失败!");
                        } 
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // The full exception goes to the default log and the stack trace to the
                        // error log; the client only receives a generic failure.
                        Common.WeChat.wxcommon.m_mthWriteLog($"[B][Exception][AjaxPayForRegisterAI]{ex.ToString()}", "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog($"[B][Exception][AjaxPayForRegisterAI]{ex.StackTrace}", wxcommon.m_strLogFileName("Error"), "");

                        objResult = new { flag = 0, success = false, msg = "下单失败，请返回重试" };
                        return Json(objResult);
                    }
                    #endregion
                }
                else if (flag == "cp") //自费
                {
                    // Self-pay branch: settles with payment mode "3" and charges nothing to cards.
                    decimal couponMny = 0;
                    decimal pointMny = 0;
                    decimal callPriceMny = 0;
                    int couponNum = 0;
                    decimal cardMoney = 0;

                    WcfBiz.clsCtl_VirtualPatient objCtl_VirtualPatient = new clsCtl_VirtualPatient(strAccountId);
                    // The fifth out value lands in cardMoney, which is later passed in the
                    // position where the card branch passes thirdPayMoney.
                    lngRes = objCtl_VirtualPatient.m_lngCalPayMoneyReg(strVPId, strHjalririaId, regMoney, strCouponList, isusepoint, out couponNum, out callPriceMny, out pointMny, out couponMny, out cardMoney);

                    if (lngRes < 1)
                    {
                        if (lngRes == -3)
                        {
                            objResult = new { flag = 0, msg = "信息已过期！" };
                        }
                        else
                        {
                            objResult = new { flag = 0, msg = "网络异常！" };
                        }
                        return Json(objResult);
                    }

                    // Unlike the other branches, this check only rejects when the computed amount
                    // is below the page amount.
                    if (couponMny < dblMoney)
                    {
                        objResult = new { flag = 0, msg = "信息过期，请刷新重试！" };
                        return Json(objResult);
                    }

                    // Together with the check above, execution continues only when the computed
                    // amount is zero or the fee itself is zero; otherwise the request is rejected
                    // with flag 4.
                    if (couponMny != decimal.Zero && regMoney != decimal.Zero)//积分或优惠券可抵扣金额不足
                    {
                        objResult = new { flag = 4, msg = "积分或优惠券可抵扣金额不足！" };
                        return Json(objResult);
                    }

                    // Same deduction list as the card branch: "0" for coupons, ",1" for points.
                    string payType = "";
                    if (callPriceMny > decimal.Zero)//先扣优惠券
                    {
                        payType = "0";
                    }
                    if (pointMny > decimal.Zero)//再扣积分
                    {
                        payType += ",1";
                    }

                    string msg = "";
                    // Card amount is zero in this call, while the pricing's fifth out value is
                    // passed in the trailing money position.
                    lngRes = objRegisterInfo.m_lngRegCharge(strAccountId, strVPId, m_objPatient.m_strPATIENTID_CHR, drplan.m_strOPDrPlanID, int.Parse(strNo), regMoney, couponMny, "3", payType, strCouponList, pointMny, couponNum, callPriceMny, m_strRemovePwd(strCardList), decimal.Zero, order_no, ref msg, cardMoney, true, "", "", "0");

                    Common.WeChat.wxcommon.WriteLog($"AjaxPayForRegisterAI() Test [order_no]:{order_no}Test [msg]:{msg}", "PayTest");

                    WxPayAPI.Log.Error("", $"订单id: {order_no}  挂号付费：{lngRes}" +"->"+ strCustomHjalririaConfig + "-" + strAccountId);

                    if (lngRes > 0)
                    {
                        string resultURL = WebConfigurationManager.AppSettings["WEB_URL"] + "/Appointment/RegisterResultAI?orderno=" + order_no + "&hjalririaid=" + strHjalririaId;
                        Common.WeChat.wxcommon.WriteLog($"AjaxPayForRegisterAI() Test [url]:{resultURL}", "PayTest");

                        objResult = new { flag = 1, msg = resultURL };

                        #region 发送预约统计信息
                        try
                        {
                            clsCtl_Common objCtlCommon = new clsCtl_Common("");
                            DataTable dtbHos = null;
                            objCtlCommon.m_lngGetHjalririaInfo(strHjalririaId, ref dtbHos);
                            string hosName = dtbHos.Rows[0]["hjalriria_name_chr"].ToString();

                            string strWXId = "";
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][ResultNotify][strCustomHjalririaConfig]{ strCustomHjalririaConfig} ", "", "");
                            WxConfigCustom wxCustomConfig = new WxConfigCustom(strCustomHjalririaConfig);
                            string devlopID = wxCustomConfig.devlopID;
                            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][ResultNotify][m_wxCustomConfig.devlopID]{ (wxCustomConfig == null ? "null" : devlopID)} ", "", "");
                            DataTable dtbOpenId = new DataTable();
                            objCtlCommon.m_lngGetOpenId(strAccountId, devlopID, ref dtbOpenId);
                            if (dtbOpenId != null && dtbOpenId.Rows.Count > 0)
                            {
                                strWXId = dtbOpenId.Rows[0]["openid_vchr"].ToString();
                                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][ResultNotify][strWXId]{ strWXId} ", "", "");
                            }

                            string realtime = "";
                            DateTime datetime = DateTime.Parse(drplan.m_strPlanDate);
                            datetime = DateTime.Parse(datetime.ToString("yyyy-MM-dd") + " " + drplan.m_strStartTime + ":00");
                            datetime = datetime.AddMinutes((int.Parse(strNo) - 1) * int.Parse(drplan.m_strTimeInterval));
                            string myear = datetime.ToString("HH:mm");
                            if (!string.IsNullOrEmpty(drplan.m_strOnlineView) && drplan.m_strOnlineView.Contains(myear + "-"))
                            {
                                datetime = DateTime.Parse(drplan.m_strPlanDate);
                                realtime = datetime.ToString("yyyy年MM月dd日 ") + myear;
                            }

                            TemplateMessage.s_mthWxGuaHaoSendInfoAndMiniProgram(strWXId, resultURL, m_objPatient.m_strLASTNAME_VCHR, m_objPatient.m_strSEX_CHR, hosName, drplan.m_objOPDept.strDeptName, drplan.m_objOPDoctor.strLastName, order_no, strCustomHjalririaConfig, realtime, "#111E3F");
                        }
                        catch (Exception ex)
                        {

                        }
                        #endregion
                    }
                    else
                    {
                        objResult = new { flag = 0, msg = "挂号失败！" };
                        return Json(objResult);
                    }
                }
                else
                {
                    // Any flag other than card, weixin or cp is rejected before an ultrasound
                    // record can be created.
                    objResult = new { flag = 0, msg = "页面传参出错！" };
                    return Json(objResult);
                }

                #region 创建B超病例
                // Reached only after a successful branch, including a WeChat pre-order whose
                // payment has not completed yet. The record is built from the patient found
                // earlier and a hospital-specific id from m_lngGetBultraSoundID, whose result code
                // is ignored.
                WcfBiz.clsCtl_AIUS ctcAIUS = new clsCtl_AIUS();
                string ultraSoundId = string.Empty;
                ctcAIUS.m_lngGetBultraSoundID(strHjalririaId, out ultraSoundId);
                DateTime myDateAiNow = System.DateTime.Now;
                // Formatting and reparsing drops fractions of a second. For example, 10:15:30.789
                // becomes 10:15:30, and this value is used for both the check and report dates.
                DateTime myDateAiNow_Short = System.DateTime.Parse(myDateAiNow.ToString("yyyy-MM-dd HH:mm:ss"));
                //新增
                clsUltraSoundReport model = new clsUltraSoundReport()
                {
                    m_strPatientCardID = strPatientCardId,//病人ID
                    m_strPatientID = m_objPatient.m_strPATIENTID_CHR,
                    m_strSex = m_objPatient.m_strSEX_CHR,
                    m_dtmApplyDate = System.DateTime.Parse(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),//申请日期
                    m_strPatientName = m_objPatient.m_strNAME_VCHR,
                    m_strAge = m_objPatient.m_strAge,
                    m_strOtherID = ultraSoundId,
                    m_strHjalririaID = strHjalririaId,
                    m_dtmCheckDate = myDateAiNow_Short,
                    m_dtmReportDate = myDateAiNow_Short,
                    m_strTelephone = strPatientCardId,
                    m_strCheckPart = "乳腺",
                };
                string id = string.Empty;
                // The model is serialized only for the log.
                string jsonModel = JsonConvert.SerializeObject(model);
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI.m_lngAddNew.jsonModel]{jsonModel}", "", "");
                // The result code is only logged; a failed insert does not change the response
                // already stored in objResult.
                long lng_result = ctcAIUS.m_lngAddNew(model, out id,false);
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxPayForRegisterAI.m_lngAddNew.lng_result]{lng_result}", "", "");
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions that escape the branches end up here; the response is whatever
                // objResult held at that point, possibly null.
                Common.WeChat.wxcommon.m_mthWriteLog($"[A][Exception][AjaxPayForRegisterAI]{ex.ToString()}", "", "");
                Common.WeChat.wxcommon.m_mthWriteLog($"[A][Exception][AjaxPayForRegisterAI]{ex.StackTrace}", wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                Common.WeChat.wxcommon.m_mthWriteLog("离开AjaxPayForRegisterAI", "", "");
            }
            // Reached after a successful branch and ultrasound step, or after the outer catch; the
            // early error returns leave the method before this line.
            return Json(objResult);
        }

        //去掉充值卡密码
        private string m_strRemovePwd(string p_strCardList)
        {
            // Turns a comma-separated list of dash-separated card entries into the same list
            // without their password part; an empty or null input returns "".
            string retStr = "";
            if(string.IsNullOrEmpty(p_strCardList))
            {
                return retStr;
            }
            // Every item, including an empty one left by a trailing comma, must contain at least
            // one '-', or the index [1] below throws.
            string[] cardList1 = p_strCardList.Split(',');
            foreach (var carditem in cardList1)
            {
                // Keeps only the first two dash-separated fields. For example,
                // "C01-88-pw,C02-90-pw" becomes "C01-88,C02-90".
                string[] cardInfo = carditem.Split('-');
                retStr += cardInfo[0] + "-" + cardInfo[1] + ",";
            }
            // Removes the comma added after the last item.
            retStr = retStr.TrimEnd(',');
            return retStr;
        }
    }
}
