/*
 * Handles a logged-in POST that pays a clinic registration fee by one of three routes, chosen by
 * the "flag" form field: stored-value card, WeChat Pay, or points and coupons covering the whole
 * fee. The action reads the form values and the accountId cookie. It then resolves the patient's
 * card number, the patient record and the doctor plan, and sums the registration charge items.
 * Next it asks the virtual-patient service to split that fee into point, coupon and cash parts.
 * Each route checks the page's paymoney against that split before it charges: the card and coupon
 * routes settle the registration at once and then try to send a WeChat template message, while the
 * WeChat route places a unified order and saves a pre-payment order record. Every outcome is
 * returned as an anonymous JSON object carrying a numeric code.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using solnonor.Attributes;
using solnonor;
using System.Web.Configuration;
using Common.WeChat;
using Newtonsoft.Json;
using WxPayAPI;

namespace solnonor.Controllers
{
    public partial class PayController : Controller
    {
        /// <summary>
        /// 病人医院挂号支付（现金+余额+充值卡）
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult AjaxPayForRegister()
        {
            // Filled by each m_lngCalPayMoneyReg call and then passed unchanged to the settlement
            // or order-save call of the same branch.
            decimal amountForPoints=decimal.Zero;
            // Holds the JSON payload; branches that do not return early assign it and fall through
            // to the single Json(obj) at the end, so it stays null if an exception occurs before
            // any assignment.
            object obj = null;

            wxcommon.m_mthWriteLog("进入AjaxPayForRegister","","");
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][URL]{0} ", Request.Url.ToString()),"","");            
            try
            {
                // Request.Cookies returns null for a missing cookie, so reading Value then throws;
                // the outer catch only logs, and the response becomes Json(null).
                String strAccountId = HttpContext.Request.Cookies["accountId"].Value;//用户的微信ID
                String strCouponList = Request.Form["couponlist"];
                // Only the exact value "1" turns points on; a missing field or any other value
                // means false.
                bool isusepoint = Request.Form["usepoints"] == "1" ? true : false;
                // Expected values are "card", "weixin" and "cp"; any other value, including null,
                // reaches the final else and gets code 0.
                String strFlag = Request.Form["flag"];
                String strCard = Request.Form["cardlist"];
                // The amount the page displayed; it is never used as the fee itself, only compared
                // against amounts the server computes.
                String strPayMoney = Request.Form["paymoney"];
                String strOrderNo = Request.Form["orderno"];
                String strHjalririaId = Request.Form["hsid"];
                String strDoctorId = Request.Form["drid"];
                String strDate = Request.Form["date"];
                String strPeriod = Request.Form["period"];
                String strVPId = Request.Form["vpid"];
                String strNo = Request.Form["no"];
                // Used as the key for WxConfigCustom, appended to the WeChat order name and passed
                // to the template message.
                string strCustomHjalririaConfig = Request.Form["pCustomHjalririaid"];//自定义医院配置信息
                // Compared with "1" when building the online viewing time, and forwarded to the
                // settlement and order-save calls.
                string isOnlineView = Request.Form["curPageMode"];//页面模式（预约，挂号）
                
                //如果页面传过来的自定义医院配置为空，则使用默认值，将操作正确进行下去
                if(string.IsNullOrEmpty(strCustomHjalririaConfig))
                {
                    // The default keeps later uses non-empty; for example, the WeChat order name
                    // then ends in "-0".
                    strCustomHjalririaConfig = "0";
                }
                // Optional; it is used only as an extra filter in m_lngGetDoctorPlan.
                String deptid = Request.Form["deptid"];

                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strAccountId]{0} ", strAccountId), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strCouponList]{0} ", strCouponList), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][isusepoint]{0} ", isusepoint?"True":"False"), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][flag]{0} ", strFlag), "", "");
                // A non-empty card list is masked with asterisks in the log; an empty or null one
                // is logged as is.
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][cardlist]{0} ", string.IsNullOrEmpty(strCard) ? strCard : "******"), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strpaymoney]{0} ", strPayMoney), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][order_no]{0} ", strOrderNo), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strHjalririaId]{0} ", strHjalririaId), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strDoctorId]{0} ", strDoctorId), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strDate]{0} ", strDate), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strPeriod]{0} ", strPeriod), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strVPId]{0} ", strVPId), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strNo]{0} ", strNo), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strCustomHjalririaConfig]{0} ", strCustomHjalririaConfig), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][curPageMode]{0} ", isOnlineView), "", "");

                //页面传值不正确
                if (string.IsNullOrEmpty(strVPId) || string.IsNullOrEmpty(strHjalririaId) ||
                    string.IsNullOrEmpty(strNo) || string.IsNullOrEmpty(strFlag) ||
                    string.IsNullOrEmpty(strPayMoney))
                {
                    // Only these five fields are required up front; doctor id, date, period and
                    // order number are not checked here and can fail later lookups or parsing.
                    wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][A][页面传参出错]", "", "");                    
                    obj = new { code = 0, msg = "页面传参出错！" };
                    return Json(obj);
                }

                // A non-numeric paymoney throws FormatException here, which lands in the outer
                // catch while obj is still null.
                decimal dPayMoney = decimal.Parse(strPayMoney);//传过来的支付金额                
                long lngRes = 0;

                //检查下：虚拟病人，与医院看过病没，不然无法查找到诊疗卡号
                string strPatientCardId = "";
                // The return value is not acted on; only an empty card number decides failure, and
                // lngRes is overwritten further down.
                lngRes = new WcfBiz.clsCtl_PatientManager(strAccountId).m_lngGetMyPatientCardId(strVPId, strHjalririaId, out strPatientCardId);
                if (string.IsNullOrEmpty(strPatientCardId))
                {                    
                    wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][查找诊疗卡号失败]", "", "");
                    obj = new { code = 4, msg = "查找诊疗卡号失败！" };
                    return Json(obj);
                }

                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strPatientCardId]{0} ", strPatientCardId), "", "");
                
                // The patient's pay type id on this record picks which charge items apply in
                // m_lngGetRegCharge.
                clsPatient_VO patInfo = new WcfBiz.clsCtl_Common(strHjalririaId).GetPatientInfoByCardID(strPatientCardId);
                if (patInfo == null)
                {                    
                    wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][找不到病人信息]", "", "");
                    obj = new { code = 0, msg = "找不到病人信息！" };
                    return Json(obj);
                }

                clsOPDoctorPlan_VO planInfo = null;
                // This instance serves the plan lookup and the charge-item query; settlement later
                // creates a fresh clsCtl_Registration for the same hospital.
                WcfBiz.clsCtl_Registration clsBiz = new WcfBiz.clsCtl_Registration(strHjalririaId);
                // planInfo is filled by ref, and any result below 1 is treated as failure.
                lngRes = clsBiz.m_lngGetDoctorPlan(strDate, strPeriod, strDoctorId, ref planInfo,deptid);
                if (lngRes < 1)
                {                    
                    wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][查找医生失败]", "", "");
                    obj = new { code = 0, msg = "查找医生失败！" };
                    return Json(obj);
                }

                // Charge items depend on both the patient's pay type and the plan's register type,
                // so two patients can be charged differently for the same slot.
                clsRegisterPay[] arrRegCharge = clsBiz.m_lngGetRegCharge(patInfo.m_strPAYTYPEID_CHR, planInfo.m_objRegisterType.m_strRegisterTypeID);
                decimal dRegMoney = 0;
                if (arrRegCharge != null && arrRegCharge.Length > 0)
                {
                    // Accumulated as a double because each item multiplies a payment amount by a
                    // discount factor, then rounded once after the loop.
                    double p1=0;
                    //计算挂号费
                    for (int i = 0; i < arrRegCharge.Length; i++)//计算挂号费
                    {
                        // The item named 工本费 is skipped entirely; every other item adds payment
                        // times discount.
                        if (arrRegCharge[i].m_strCHARGENAME_CHR == "工本费")
                        {
                            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][regMoney][{0}][微信端挂号不收取工本费] ", i), "", "");
                        }
                        else
                        {
                            // Example: items of 10.00 at discount 0.8 and 5.00 at discount 1 give
                            // p1 = 8 + 5 = 13.
                            p1 += arrRegCharge[i].m_dblPAYMENT_MNY * arrRegCharge[i].m_fltDISCOUNT_DEC;                              
                            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][regMoney][{0}]{1} ", i, dRegMoney), "", "");
                        }
                    }
                    // Rounds to cents, for example p1 = 13.3333 gives 1333.33, then 1333, then
                    // 13.33; Math.Round on a double uses banker's rounding at exact midpoints.
                    dRegMoney = Convert.ToDecimal(Math.Round(p1 * 100) / 100);
                }
                else
                {                    
                    // A null or empty charge list ends the request with code 0 before any payment
                    // route runs.
                    wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][缺少费用明细！可能原因：该病人身份已被停用]", "", "");
                    obj = new { code = 0, msg = "缺少费用明细！可能原因：该病人身份已被停用！" };
                    return Json(obj);
                }

                System.Boolean blnUsePoint = false;
                System.Boolean blnUseCoupon = false;
                WcfBiz.clsCtl_Pay PayBiz = new WcfBiz.clsCtl_Pay();
                // Hospital switches override the page: points off forces isusepoint to false, and
                // coupons off clears the coupon list, so the fee split sees neither.
                PayBiz.m_intCheckHjalririaPointAndCouponStatus(strHjalririaId, out blnUsePoint, out blnUseCoupon);
                if (blnUsePoint == false)
                {
                    isusepoint = false;//医院已经关闭积分功能，将使用积分功能置为false
                }
                if (blnUseCoupon == false)
                {                    
                    strCouponList = "";
                }

                // Each branch zeroes these before calling m_lngCalPayMoneyReg, which sets them
                // through out parameters.
                decimal dCashMoney, dPointMoney, dUsedPointExchg;
                int intPointCanUseStatus; 
                if (strFlag == "card")//充值卡支付
                {
                    #region 充值卡支付
                    // The card list is mandatory only on this route; WeChat treats it as optional.
                    if (string.IsNullOrEmpty(strCard))
                    {                        
                        wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][B][页面传参出错]", "", "");
                        obj = new { code = 0, msg = "页面传参出错！" };
                        return Json(obj);
                    }

                    // Removes every leading comma, so ",123" becomes "123"; commas further in are
                    // kept.
                    strCard = strCard.TrimStart(',');//传过来的充值卡ID

                    dCashMoney = 0M;
                    dPointMoney = 0M;
                    dUsedPointExchg = 0M;
                    intPointCanUseStatus = 0;
                    WcfBiz.clsCtl_VirtualPatient clsVPBiz = new WcfBiz.clsCtl_VirtualPatient(strAccountId);
                    //根据虚拟病人ID，医院ID，检查计算结果
                    lngRes = clsVPBiz.m_lngCalPayMoneyReg(strVPId, strHjalririaId, dRegMoney, strCouponList, isusepoint, out intPointCanUseStatus, out dPointMoney, out dUsedPointExchg, out dCashMoney, out amountForPoints);
                    // Results below 1 are failures; intErrOldData is reported as expired
                    // information and every other failure as a server error.
                    if (lngRes < 1)
                    {
                        if (lngRes == ((long)DruggedClass.EditErrors.intErrOldData))
                        {                            
                            wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][信息已过期]", "", "");
                            obj = new { code = 0, msg = "信息已过期！" };
                        }
                        else
                        {                            
                            wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][服务器出错了]", "", "");
                            obj = new { code = 0, msg = "服务器出错了！" };
                        }
                        return Json(obj);
                    }

                    // Exact decimal equality: if the server computes 13.33 and the page sent
                    // 13.30, the request is rejected and the page must refresh.
                    if (dCashMoney != dPayMoney)//虚拟病人ID，医院ID，计算结果，否则医护端病人页面刷新后查看
                    {                        
                        wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][信息过期，请刷新重试]", "", "");
                        obj = new { code = 0, msg = "信息过期，请刷新重试！" };
                        return Json(obj);
                    }
                    //end

                    #endregion
                    
                    {
                        //检查余额
                        Decimal dBalance = 0;
                        // Validates the card for this hospital and returns its balance; a false
                        // result gives code 3.
                        if (!clsVPBiz.m_blnCheckMoneyCardPwd(strHjalririaId, strCard, out dBalance))
                        {                            
                            wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][支付密码错误或充值卡不存在]", "", "");
                            obj = new { code = 3, msg = "支付密码错误或充值卡不存在！" };
                            return Json(obj);
                        }

                        // Since dCashMoney equals dPayMoney at this point, remainMoney is the
                        // shortfall: a cash amount of 20 against a balance of 12.5 returns 7.5.
                        if (dBalance < dPayMoney)
                        {                         
                            wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][充值卡余额不足]", "", "");
                            obj = new {code=4, msg = "充值卡余额不足！", remainMoney =dCashMoney-dBalance};
                            return Json(obj);
                        }

                        // Builds the deduction marker: "0" when points were used, then ",1"
                        // appended when a coupon was used. Both give "0,1", a coupon only gives
                        // ",1", and neither gives "".
                        String strCannotUse = "";//积分抵扣原因
                        if (dPointMoney > (decimal)0.00)
                        {
                            strCannotUse = "0";//积分抵扣原因
                        }

                        if (dUsedPointExchg > (decimal)0.00)
                        {
                            strCannotUse += ",1";//优惠券抵扣
                        }
         
                        // Filled by ref by the settlement call; this branch does not read it
                        // afterwards.
                        String strOrderNoAll = "";
                        //支付挂号费       
                        lngRes = new WcfBiz.clsCtl_Registration(strHjalririaId).m_lngRegCharge(strAccountId, strVPId, patInfo.m_strPATIENTID_CHR, planInfo.m_strOPDrPlanID, int.Parse(strNo), dRegMoney, dCashMoney, "4", strCannotUse, strCouponList, dUsedPointExchg, intPointCanUseStatus, dPointMoney, m_strRemovePwd(strCard), dCashMoney, strOrderNo, ref strOrderNoAll, amountForPoints,true, "", "", isOnlineView);
                        // Records the order id and settlement result whether or not the settlement
                        // succeeded.
                        Log.Error("",("订单id: ") + strOrderNo + "  挂号结算：" + lngRes);
                        // A positive result means the registration was charged; any other value
                        // yields code 0 with "挂号失败".
                        if (lngRes > 0)
                        {
                            // The result page address is built from the WEB_URL app setting plus
                            // the order number and hospital id as query values.
                            String url = WebConfigurationManager.AppSettings["WEB_URL"] + "/Appointment/RegisterResult?orderno=" + strOrderNo + "&hjalririaid=" + strHjalririaId;
                            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][url]{0} ", url), "", "");
                            // The response is set before the message block, so nothing that
                            // happens during messaging can change it; any exception in that block
                            // is caught and ignored.
                            obj = new { code = 1, url = url };
                            //发挂号消息模板
                            try
                            {
                                WcfBiz.clsCtl_Common comm = new WcfBiz.clsCtl_Common("");
                                DataTable dtHjalriria = null;
                                // The hospital name comes from the first row; a null or empty
                                // table throws into the inner catch, and no message is sent.
                                comm.m_lngGetHjalririaInfo(strHjalririaId, ref dtHjalriria);
                                string hospName = dtHjalriria.Rows[0]["hjalriria_name_chr"].ToString();

                                string openId = "";
                                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strCustomHjalririaConfig]{0} ", strCustomHjalririaConfig), "", "");

                                // The custom configuration supplies the app id under which the
                                // user's openid is looked up.
                                WxConfigCustom m_wxCustomConfig = new WxConfigCustom(strCustomHjalririaConfig);
                                string strCustomAppId = m_wxCustomConfig.devlopID;
                                wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][m_wxCustomConfig.devlopID]{0} ",(m_wxCustomConfig == null?"null":strCustomAppId)), "", "");

                                if (m_wxCustomConfig != null)
                                {
                                    DataTable dt = new DataTable();
                                    // The openid is taken from the first matching row; if none is
                                    // found it stays empty and the message call is still made with
                                    // "".
                                    comm.m_lngGetOpenId(strAccountId, strCustomAppId, ref dt); //strAccountId 用户的微信ID。
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        openId = dt.Rows[0]["openid_vchr"].ToString();
                                        wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strWXId]{0} ", openId), "", "");
                                    }
                                }

                                //在线看的显示具体时间
                                String viewTimeDetail = "";

                                //获取当前选择的具体时间
                                var DT2 = DateTime.Parse(planInfo.m_strPlanDate);
                                // Assumes m_strStartTime is in HH:mm form, since ":00" is appended
                                // to make a full time.
                                DT2 = DateTime.Parse(DT2.ToString("yyyy-MM-dd") + " " + planInfo.m_strStartTime + ":00");

                                // Slot time is start time plus (no - 1) times the interval in
                                // minutes; for a start of 08:00, an interval of 10 and no 4, this
                                // gives 08:30.
                                DT2 = DT2.AddMinutes(((int.Parse(strNo) - 1) * int.Parse(planInfo.m_strTimeInterval)));
                                String strCurSelectTime = DT2.ToString("HH:mm");
                                // The detailed time is set only in page mode "1" and when the
                                // plan's online-view text contains that slot as "HH:mm-";
                                // otherwise it stays empty.
                                if ((!String.IsNullOrEmpty(planInfo.m_strOnlineView)) && (planInfo.m_strOnlineView.Contains(strCurSelectTime + "-")) && (isOnlineView == "1"))
                                {
                                    DT2 = DateTime.Parse(planInfo.m_strPlanDate);
                                    viewTimeDetail = DT2.ToString("yyyy年MM月dd日 ") + strCurSelectTime;//“2016年11月30日 11:58”
                                }

                                //正常的发消息

                                TemplateMessage.s_mthWxGuaHaoSendInfoAndMiniProgram(openId, url, patInfo.m_strLASTNAME_VCHR, patInfo.m_strSEX_CHR, hospName, planInfo.m_objOPDept.strDeptName, planInfo.m_objOPDoctor.strLastName, strOrderNo, strCustomHjalririaConfig, viewTimeDetail, "#111E3F");
                                
                            }
                            catch (Exception ex2)
                            {
                            }
                            //end
                        }
                        else
                        {                            
                            // Falls through to the final Json(obj) rather than returning here.
                            obj = new { code = 0, msg = "挂号失败！" };
                        }
                    }                    
                    
                }
                else if (strFlag == "weixin")//微信支付
                {
                    wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][flag][weixin][微信支付时保存订单信息]", "", "");
                    // On this route the card is optional and may be null, so it is trimmed only
                    // when present.
                    if (strCard != null) strCard = strCard.TrimStart(',');
                    #region 微信支付
                    dCashMoney = 0M;
                    dPointMoney = 0M;
                    dUsedPointExchg = 0M;
                    intPointCanUseStatus = 0; 
                    WcfBiz.clsCtl_VirtualPatient clsVPBiz = new WcfBiz.clsCtl_VirtualPatient(strAccountId);
                    // Same fee split as the card route, and it gives the same failure responses.
                    lngRes = clsVPBiz.m_lngCalPayMoneyReg(strVPId, strHjalririaId, dRegMoney, strCouponList, isusepoint, out intPointCanUseStatus, out dPointMoney, out dUsedPointExchg, out dCashMoney, out amountForPoints);
                    if (lngRes < 1)
                    {
                        if (lngRes == ((long)DruggedClass.EditErrors.intErrOldData))
                        {                            
                            wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][flag][weixin][信息已过期]", "", "");
                            obj = new { code = 0, msg = "信息已过期！" };
                        }
                        else
                        {                            
                            wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][flag][weixin][服务器出错了]", "", "");
                            obj = new { code = 0, msg = "服务器出错了！" };
                        }
                        return Json(obj);
                    }


                    //检查余额
                    Decimal dBalance = 0;
                    // The card is validated only when one is supplied; without a card, dBalance
                    // stays 0 and the whole cash part goes to WeChat.
                    if (!string.IsNullOrEmpty(strCard) && !clsVPBiz.m_blnCheckMoneyCardPwd(strHjalririaId, strCard, out dBalance))
                    {                        
                        wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][flag][weixin][支付密码错误或充值卡不存在]", "", "");
                        obj = new { code = 3, msg = "支付密码错误或充值卡不存在！" };
                        return Json(obj);
                    }

                    //以防浮点数的问题，这里相差分也不行
                    if (dCashMoney - dBalance != dPayMoney)
                    {                        
                        // Reached when the page amount is not cash minus card balance; for
                        // example, cash 30 and balance 12 require paymoney 18 exactly.
                        wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][flag][weixin][信息过期，请刷新重试]{0}{1}", dCashMoney - dBalance, dPayMoney), "", "");
                        obj = new { code = 0, msg = "信息过期，请刷新重试！" };
                        return Json(obj);
                    }
                    //end

                    #endregion
                    #region 微信下单

                    String order_name = Request.Form["ordername"] + "-" + strCustomHjalririaConfig;//订单名称
                    // The openid sent by the page is used for the order itself, separate from the
                    // openid looked up for template messages on the other routes.
                    String openid = Request.Form["openid"];
                    // The WeChat order number joins the local order number and the hospital id
                    // with "-".
                    String order_no = strOrderNo + "-" + strHjalririaId;//订单号
                    wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strCustomHjalririaConfig]{0} ", strCustomHjalririaConfig), "", "");
                    wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][order_no_all]{0} ", order_no), "", "");

                    wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][flag][weixin][order_name]{0} ", order_name), "", "");
                    wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][flag][weixin][openid]{0} ", openid), "", "");
                    wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][flag][weixin][order_no_all]{0} ", order_no), "", "");

                    // Requires an openid and a positive amount; a fully covered fee cannot be paid
                    // through this route.
                    if ((string.IsNullOrEmpty(openid) || dPayMoney <= (decimal)0.00))
                    {                        
                        wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][flag][weixin][页面传参出错,请返回重试]openid{0},money{1}", openid, dPayMoney), "", "");
                        obj = new { code = 0, flag=false, msg = "页面传参出错,请返回重试" };
                        return Json(obj);
                      
                    }
 
      
                    // Rounds to cents before converting to the smallest currency unit; decimal
                    // Math.Round uses banker's rounding by default.
                    dPayMoney = Math.Round(dPayMoney, 2);

                    JsApiPay jsApiPay = new JsApiPay(strHjalririaId,HttpContext);//获取医院微信安全码
                    jsApiPay.openid = openid;//微信平台的用户标识
                    // Amount in cents: 18.50 becomes 1850; after rounding to two places, the
                    // product is a whole number.
                    jsApiPay.total_fee = Convert.ToInt32(dPayMoney * 100);//订单金额
                    jsApiPay.order_no = order_no;
                    jsApiPay.order_name = order_name;
                    string wxJsApiParam = "";//H5调起JS接口参数

                    try
                    {
                        //统一下单及获取编辑好H5所需要的信息,编辑好成员变量
                        jsApiPay.GetUnifiedOrderResult(strHjalririaId);
                        // GetUnifiedOrderResult must run first, because these parameters are built
                        // from the member values it sets.
                        wxJsApiParam = jsApiPay.GetJsApiParameters();//获取H5调起JS接口参数：返回JavaScript调用支付返回值

                        wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][flag][weixin][wxJsApiParam]{0} ", wxJsApiParam), "", "");
                        wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][flag][weixin][order_no]{0} ", strOrderNo), "", "");
                        wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][flag][weixin][strAccountId]{0} ", strAccountId), "", "");
                        wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][flag][weixin][strVPId]{0} ", strVPId), "", "");
                        wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][flag][weixin][paystatus]{0} ", "预支付"), "", "");

                        //基本信息入库
                        lngRes = clsVPBiz.m_lngSaveOrderInfo(strVPId, strOrderNo, order_name, dPayMoney, openid, dRegMoney, patInfo.m_strPATIENTID_CHR, planInfo.m_strOPDrPlanID, int.Parse(strNo), strCouponList, dUsedPointExchg,intPointCanUseStatus, dPointMoney, m_strRemovePwd(strCard), dBalance, amountForPoints,strHjalririaId, isOnlineView);
                        // The local order is saved only after the WeChat order has been placed; it
                        // records the card, as returned by m_strRemovePwd, along with the card
                        // balance and the point and coupon figures.
                        if (lngRes > 0)
                        {                            
                            wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][flag][weixin][下单成功]", "", "");
                            // Returns the JS API parameter string for the page to start payment;
                            // no registration is charged on this route.
                            obj = new { code = 1, flag=true, data = wxJsApiParam };
                        }
                        else
                        {                            
                            wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][flag][weixin][下单失败，请返回重试]", "", "");
                            obj = new { code = 0, flag=false, msg = "下单失败，请返回重试" };
                            return Json(obj);
                        }

                        if (lngRes < 0)
                        {
                            wxcommon.m_mthWriteLog("[Log][AjaxPayForRegister][flag][weixin][下单失败]", "", "");
                            throw new Exception("提交挂号时保存订单失败!");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while placing or saving the order is logged to the default
                        // log and the Error log, and reported as code 0 with flag false.
                        wxcommon.m_mthWriteLog(string.Format("[B][Exception][AjaxPayForRegister]{0}", ex.ToString()), "", "");
                        wxcommon.m_mthWriteLog(string.Format("[B][Exception][AjaxPayForRegister]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
                        obj = new { code = 0, flag=false, msg = "下单失败，请返回重试" };
                        return Json(obj);
                    }
                    #endregion
                }
                else if (strFlag == "cp")//优惠券支付
                {
                    #region 优惠券:0元支付

                    // Coupon route: succeeds only when points and coupons leave no cash to pay,
                    // and is settled with a zero amount.
                    dCashMoney = 0M;
                    WcfBiz.clsCtl_VirtualPatient virtualPatientBiz = new WcfBiz.clsCtl_VirtualPatient(strAccountId);
                    dPointMoney = 0M;
                    dUsedPointExchg = 0M;
                    intPointCanUseStatus = 0;
                    lngRes = virtualPatientBiz.m_lngCalPayMoneyReg(strVPId, strHjalririaId, dRegMoney, strCouponList, isusepoint, out intPointCanUseStatus, out dPointMoney, out dUsedPointExchg, out dCashMoney, out amountForPoints);
                    if (lngRes < 1)
                    {
                        if (lngRes == ((long)DruggedClass.EditErrors.intErrOldData))
                        {
                            obj = new { code = 0, msg = "信息已过期！" };
                        }
                        else
                        {
                            // The message here differs from the other routes' "服务器出错了", although
                            // the condition is the same.
                            obj = new { code = 0, msg = "网络异常！" };
                        }
                        return Json(obj);
                    }
                    // Rejects only when server cash is below paymoney; a higher server cash value
                    // passes here and is stopped by the next check.
                    if (dCashMoney < dPayMoney)//以防浮点数的问题，这里相差分也不行
                    {
                        obj = new { code = 0, msg = "信息过期，请刷新重试！" };
                        return Json(obj);
                    }

                    // Any cash left on a non-zero fee gives code 4; a zero fee or zero cash
                    // passes.
                    if (dCashMoney != (decimal)0.0 && dRegMoney != (decimal)0.0)
                    {
                        obj = new {code=4 ,msg = "积分或优惠券可抵扣金额不足！" };
                        return Json(obj);
                    }

                    // Same marker rule as the card route: "0" for points, ",1" appended for a
                    // coupon.
                    String strCannotUse = "";//积分抵扣原因
                    if (dPointMoney > (decimal)0.00)
                    {
                        strCannotUse = "0";//积分抵扣原因
                    }

                    if (dUsedPointExchg > (decimal)0.00)
                    {
                        strCannotUse += ",1";//优惠券抵扣
                    }
                    WcfBiz.clsCtl_Registration clsRegiBiz = new WcfBiz.clsCtl_Registration(strHjalririaId);
                    String strOrderNoAll = "";
                    lngRes = clsRegiBiz.m_lngRegCharge(strAccountId, strVPId, patInfo.m_strPATIENTID_CHR, planInfo.m_strOPDrPlanID, int.Parse(strNo), dRegMoney, dCashMoney, "3", strCannotUse, strCouponList, dUsedPointExchg,intPointCanUseStatus, dPointMoney, m_strRemovePwd(strCard), Decimal.Zero, strOrderNo, ref strOrderNoAll, amountForPoints,true, "", "", isOnlineView);
                    // Logs the order number and the by-ref settlement result to the "PayTest" log.
                    wxcommon.m_mthWriteLog("AjaxPayForRegister() Test [order_no]:" + strOrderNo + "Test [msg]:" + strOrderNoAll, "PayTest", "");
                    Log.Error("", ("订单id: ") + strOrderNo + "  挂号付费：" + lngRes + "->" + strCustomHjalririaConfig + "-" + strAccountId);

                    // Success sends the same template message as the card route, using this
                    // route's url and openid variables.
                    if (lngRes > 0)
                    {
                        string strurl = WebConfigurationManager.AppSettings["WEB_URL"] + "/Appointment/RegisterResult?orderno=" + strOrderNo + "&hjalririaid=" + strHjalririaId;
                        wxcommon.m_mthWriteLog("AjaxPayForRegister() Test [url]:" + strurl, "PayTest", "");
                        obj = new { code = 1, url = strurl };
                        //发挂号消息模板
                        try
                        {
                            WcfBiz.clsCtl_Common comm = new WcfBiz.clsCtl_Common("");
                            DataTable dtHjalriria = null;
                            comm.m_lngGetHjalririaInfo(strHjalririaId, ref dtHjalriria);
                            string hospName = dtHjalriria.Rows[0]["hjalriria_name_chr"].ToString();

                            string openIdByCp = "";
                            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strCustomHjalririaConfig]{0} ", strCustomHjalririaConfig), "", "");

                            // Same app-id and openid lookup as the card route; failures in this
                            // block are caught and ignored.
                            WxConfigCustom m_wxCustomConfig = new WxConfigCustom(strCustomHjalririaConfig);
                            string strCustomAppId = m_wxCustomConfig.devlopID;
                            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][m_wxCustomConfig.devlopID]{0} ", (m_wxCustomConfig == null ? "null" : strCustomAppId)), "", "");
                            if (m_wxCustomConfig != null)
                            {
                                DataTable dt = new DataTable();
                                comm.m_lngGetOpenId(strAccountId, strCustomAppId, ref dt); //strAccountId 用户的微信ID。
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    openIdByCp = dt.Rows[0]["openid_vchr"].ToString();
                                    wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForRegister][strWXId]{0} ", openIdByCp), "", "");
                                }
                            }
                            //在线看的显示具体时间
                            String viewTimeDetail = "";

                            //获取当前选择的具体时间
                            var DT2 = DateTime.Parse(planInfo.m_strPlanDate);
                            DT2 = DateTime.Parse(DT2.ToString("yyyy-MM-dd") + " " + planInfo.m_strStartTime + ":00");

                            // Same slot calculation as the card route: start time plus (no - 1)
                            // intervals.
                            DT2 = DT2.AddMinutes(((int.Parse(strNo) - 1) * int.Parse(planInfo.m_strTimeInterval)));
                            String strCurSelectTime = DT2.ToString("HH:mm");
                            if ((!String.IsNullOrEmpty(planInfo.m_strOnlineView)) && (planInfo.m_strOnlineView.Contains(strCurSelectTime + "-")) && (isOnlineView == "1"))
                            {
                                DT2 = DateTime.Parse(planInfo.m_strPlanDate);
                                viewTimeDetail = DT2.ToString("yyyy年MM月dd日 ") + strCurSelectTime;//“2016年11月30日 11:58”
                            }

                            //正常的发消息

                            TemplateMessage.s_mthWxGuaHaoSendInfoAndMiniProgram(openIdByCp, strurl, patInfo.m_strLASTNAME_VCHR, patInfo.m_strSEX_CHR, hospName, planInfo.m_objOPDept.strDeptName, planInfo.m_objOPDoctor.strLastName, strOrderNo, strCustomHjalririaConfig, viewTimeDetail, "#111E3F");
                        }
                        catch (Exception ex2)
                        {
                        }
                        //end
                    }
                    else
                    {
                        // Falls through to the final Json(obj).
                        obj = new { code = 0, msg = "挂号失败！" };
                    }
                    #endregion
                }
                else
                {
                    // An unrecognised flag gets code 0 with no fee split or charge attempted.
                    obj = new { code = 0, msg = "页面传参出错！" };
                }
            }
            catch (Exception ex)
            {
                // Only logs; obj keeps whatever value it had when the exception occurred, possibly
                // null.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxPayForRegister]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxPayForRegister]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                // Runs on every path, including the early returns, so each request logs its exit.
                wxcommon.m_mthWriteLog("离开AjaxPayForRegister","","");
            }
            // Reached by the branches that do not return early and after a caught exception.
            return Json(obj);
        }
  
    }
}
