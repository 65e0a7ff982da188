/*
 * Handles a payment request for one or more merged prescriptions and answers with JSON whose
 * result code the page acts on: 0 for an error, 1 for success, 3 for a bad card password or
 * missing card, and 4 for too little balance or deduction. The posted flag picks one of three
 * routes: "card", "weixin" or "cp". Each route first recomputes the charge with
 * m_lngCalPayMoneyMergeRecipe and checks it against the amount the page posted. The card and cp
 * routes then settle at once through m_lngMergeRecipeCharge and send a WeChat template message.
 * The weixin route instead creates a WeChat JSAPI unified order and saves the pending order with
 * m_lngSaveOrderInfo.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Configuration;
using WxPayAPI;
using solnonor.Attributes;
using Common.WeChat;


namespace solnonor.Controllers
{
    public partial class PayController : Controller
    {

        /// <summary>
        /// 支付
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult AjaxPayForPayment()
        {
            // The account id comes from a cookie and not from the form. Every
            // WcfBiz.clsCtl_VirtualPatient below is built from it, and it is also used later to
            // look up the user's openid.
            string strAccountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPId = Request.Form["vpid"].Trim();
            string strHjalririaId = Request.Form["hjalririaid"].Trim();
            string strRecipeList = Request.Form["recipelist"];
            string strCouponList = Request.Form["couponlist"];
            bool blnUsePoints = Request.Form["usepoints"] == "1";
            string strFlag = Request.Form["flag"];
            string strPwd = Request.Form["cardlist"];
            string strPayMoney = Request.Form["paymoney"];
            string strOrderNo = Request.Form["orderno"];
            string strCustomHjalriria = Request.Form["pCustomHjalririaid"];
            // The custom hjalriria value is used further down to pick the WeChat config for the
            // template message and is appended to the WeChat order name.
            ViewBag.customhjalririaid = strCustomHjalriria;
            object objResult = null;

            // These PayTest log lines record the raw posted values before any check runs, so a
            // rejected request still leaves a trace.
            wxcommon.WriteLog("AjaxPayForPayment() Test" + "[strAccountId] Request" + strAccountId, "PayTest");
            wxcommon.WriteLog("AjaxPayForPayment() Test" + "[strVPId] Request" + strVPId, "PayTest");
            wxcommon.WriteLog("AjaxPayForPayment() Test" + "[strHjalririaId] Request" + strHjalririaId, "PayTest");
            wxcommon.WriteLog("AjaxPayForPayment() Test" + "[strRecipeList] Request" + strRecipeList, "PayTest");
            wxcommon.WriteLog("AjaxPayForPayment() Test" + "[flag] Request" + strFlag, "PayTest");
            wxcommon.WriteLog("AjaxPayForPayment() Test" + "[strpaymoney] Request" + strPayMoney, "PayTest");
            // The card list, coupon list, order number and openid are not required here, because
            // each route checks only what it needs.
            if (string.IsNullOrEmpty(strVPId) || string.IsNullOrEmpty(strHjalririaId) || string.IsNullOrEmpty(strRecipeList) ||
                string.IsNullOrEmpty(strFlag) || string.IsNullOrEmpty(strPayMoney))
            {
                objResult = new { result = 0, msg = "页面传参出错！" };
                return Json(objResult);
            }

            //查看医院是否开启积分和优惠券功能
            bool blnIsCanUseJf = false;
            bool blnIsCanUseCoupon = false;
            // The hjalriria's own switches override what the page asked for. If points are off,
            // usepoints is forced to false; if coupons are off, the coupon list is blanked. The
            // fee calculation below therefore never applies a disabled discount.
            new WcfBiz.clsCtl_Pay().m_intCheckHjalririaPointAndCouponStatus(strHjalririaId, out blnIsCanUseJf, out blnIsCanUseCoupon);
            if (!blnIsCanUseJf)
            {
                blnUsePoints = false;//不启用积分功能
            }
            if (!blnIsCanUseCoupon)
            {
                strCouponList = "";//不启用优惠券功能
            }
            //截止到目前 ，页面传过来的支付金额
            decimal decPayMoney = decimal.Parse(strPayMoney);
            if (strFlag == "card")
            {
                //传到页面的充值卡
                if (string.IsNullOrEmpty(strPwd))
                {
                    objResult = new { result = 0, msg = "页面传参出错！" };
                    return Json(objResult);
                }
                // Leading commas are stripped from the posted card list, so ",12,34" becomes
                // "12,34" before it is checked and charged.
                string strMoneyCardIds = strPwd.TrimStart(',');

                //收费计费结果
                long lngCalResult = 0;
                //收费总金额
                decimal decChargeMoney = 0;
                //总金额
                decimal decTotalPoint = 0;//0.00M;
                //优惠券金额
                decimal decTotalDiscountMoney = 0;//0.00M;
                //积分金额
                decimal decLeftMoney = 0;//0.00M;
                //优惠金额
                decimal decDiscountMoney = 0;
                // The fee call fills all of these out values. The later checks and the charge call
                // reuse them, so the amounts that get charged are the ones the server computed,
                // not the page's.
                decimal decCanGetByUse = 0;
                //使用积分数量
                int intRecordNum = 0;
                int intDiscountUseNum = 0;
                WcfBiz.clsCtl_VirtualPatient objPatient = new WcfBiz.clsCtl_VirtualPatient(strAccountId);
                // Recomputes the charge from the prescriptions, coupons and points setting. A
                // result below 1 is a failure, and -3 is singled out as expired information.
                lngCalResult = objPatient.m_lngCalPayMoneyMergeRecipe(strVPId, strHjalririaId, strRecipeList, strCouponList, blnUsePoints, out intRecordNum, out decLeftMoney, out decTotalDiscountMoney, out decChargeMoney, out decTotalPoint, out decDiscountMoney, out decCanGetByUse, out intDiscountUseNum);

                //-3信息过期
                if (lngCalResult < 1)
                {
                    if (lngCalResult == -3)
                    {
                        objResult = new { result = 0, msg = "信息已过期！" };
                    }
                    else
                    {
                        objResult = new { result = 0, msg = "服务器出错了！" };
                    }
                    return Json(objResult);
                }

                // The server-computed charge must match the posted amount exactly. If the
                // prescriptions or discounts changed since the page loaded, the user is asked to
                // refresh rather than pay a different sum.
                if (decChargeMoney != decimal.Parse(strPayMoney))
                {
                    objResult = new { result = 0, msg = "信息过期，请刷新重试！" };
                    return Json(objResult);
                }

                //判断充值卡中金额是否足够支付
                decimal decAbleMoney = 0;
                // Validates the card password and cards and returns their usable balance in
                // decAbleMoney. A failure maps to result 3.
                if (!objPatient.m_blnCheckMoneyCardPwd(strHjalririaId, strMoneyCardIds, out decAbleMoney))
                {
                    objResult = new { result = 3, msg = "支付密码错误或充值卡不存在！" };
                    return Json(objResult);
                }

                // By this point decPayMoney equals decChargeMoney. The diffmoney returned is the
                // shortfall: for example, a charge of 80 against a balance of 50 gives diffmoney
                // 30.
                if (decAbleMoney < decPayMoney)
                {
                    objResult = new { result = 4, msg = "充值卡余额不足！", diffmoney = (decChargeMoney - decAbleMoney) };
                    return Json(objResult);
                }

                //下订单
                string strBackMsg = "";
                // Settles the order with payment type "6", passing the card ids through
                // m_strRemovePwd and using the posted order number. A positive return means the
                // charge went through.
                lngCalResult = objPatient.m_lngMergeRecipeCharge(strVPId, strHjalririaId, strRecipeList, decTotalPoint.ToString(), "0", "0", "6", strCouponList, decTotalDiscountMoney, intRecordNum, decLeftMoney, m_strRemovePwd(strMoneyCardIds), decChargeMoney, decDiscountMoney, strOrderNo, out strBackMsg, decCanGetByUse, true, "", "");

                // The settlement result and back message are logged at error level whether the
                // charge succeeded or not.
                Log.Error("", "订单id: " + strOrderNo + "  结算：" + lngCalResult + "  提示：" + strBackMsg);

                if (lngCalResult > 0)
                {
                    // The result-page link is built from the WEB_URL app setting plus the order
                    // number and hjalriria id. It goes both to the page and into the template
                    // message.
                    string strUrl = ConfigurationManager.AppSettings["WEB_URL"] + "/Payment/PayResult?orderno=" + strOrderNo + "&hjalririaid=" + strHjalririaId;

                    objResult = new { result = 1, url = strUrl };



                    // The notification block runs after objResult is already set to success, and
                    // any exception inside it is caught. A failed message therefore never changes
                    // the payment answer.
                    try
                    {
                        var objCommon = new WcfBiz.clsCtl_Common("");
                        DataTable dt = null;
                        // Reads the charge details of the settled order. The fields below are all
                        // taken from the first row.
                        objCommon.m_lngGetOpdChargeInfo(strOrderNo, strHjalririaId, ref dt);

                        string strPatientName = dt.Rows[0]["name_vchr"].ToString();
                        string strDeptName = dt.Rows[0]["deptnamelist"].ToString();
                        // The stored pay time is re-parsed and formatted in a Chinese date layout
                        // for the message text.
                        string strPayTime = DateTime.Parse(dt.Rows[0]["paytime_dat"].ToString()).ToString("yyyy年MM月dd日HH:mm分");
                        string strHjalririaName = dt.Rows[0]["hjalriria_name_chr"].ToString();
                        string strCheckDoctor = dt.Rows[0]["doctornamelist"].ToString();

                        string strWXId = "";
                        wxcommon.m_mthWriteLog(String.Format("[Log][AjaxPayForPayment][strCustomHjalririaConfig]{0} ", strCustomHjalriria), "", "");
                        // Selects the WeChat config for the custom hjalriria. Its devlopID is the
                        // app id used to find this account's openid for that app.
                        WxConfigCustom m_wxCustomConfig = new WxConfigCustom(strCustomHjalriria);
                        string strappId = m_wxCustomConfig.devlopID;
                        wxcommon.m_mthWriteLog(String.Format("[Log][AjaxPayForPayment][m_wxCustomConfig.devlopID]{0} ", (m_wxCustomConfig==null)?"null":strappId), "", "");
                        var data = new DataTable();
                        objCommon.m_lngGetOpenId(strAccountId, strappId, ref data);
                        // strWXId stays empty when no openid row is found, and the message call
                        // still runs with it.
                        if (data != null && data.Rows.Count > 0)
                        {
                            strWXId = data.Rows[0]["openid_vchr"].ToString();
                            wxcommon.m_mthWriteLog(String.Format("[Log][AjaxPayForPayment][strWXId]{0} ", strWXId), "", "");
                        }
                        // The amount shown in the message is decDiscountMoney formatted with "F",
                        // giving two decimals, for example 12.50.
                        TemplateMessage.s_mthWxOpdChargeSendInfo(strWXId, strUrl, 
                                                                 strPatientName, strOrderNo, strHjalririaName, 
                                                                 decDiscountMoney.ToString("F"),  strCheckDoctor, 
                                                                 strDeptName, strPayTime, strCustomHjalriria, "#111E3F");
                    }
                    catch (Exception ex)
                    {

                    }
                }
                else
                {
                    objResult = new { result = 0, msg = "缴费失败！" };
                }
            }
            else if (strFlag == "weixin")
            {
                //传到页面的充值卡
                string strMoneyCardIds;
                // On the WeChat route a card list is optional, so a null card list stays null
                // instead of being trimmed.
                strMoneyCardIds = strPwd != null ? strPwd.TrimStart(',') : strPwd;
                //计费结果
                long lngCalResult = 0;
                //自费总金额
                decimal decChargeMoney = 0;
                //总金额
                decimal decTotalPoint = 0;//0.00M;
                //优惠券金额
                decimal decTotalDiscountMoney = 0;//0.00M;
                //积分金额
                decimal decLeftMoney = 0;//0.00M;
                //优惠金额
                decimal decDiscountMoney = 0;
                decimal decCanGetByUse = 0;
                //使用积分数量
                int intRecordNum = 0;
                int intDiscountUseNum = 0;
                WcfBiz.clsCtl_VirtualPatient objPatient = new WcfBiz.clsCtl_VirtualPatient(strAccountId);
                // Same fee calculation as the card route. Its out values are later saved with the
                // order, so the later settlement can rely on them.
                lngCalResult = objPatient.m_lngCalPayMoneyMergeRecipe(strVPId, strHjalririaId, strRecipeList, strCouponList, blnUsePoints, out intRecordNum, out decLeftMoney, out decTotalDiscountMoney, out decChargeMoney, out decTotalPoint, out decDiscountMoney, out decCanGetByUse, out intDiscountUseNum);

                //-3信息过期
                if (lngCalResult < 1)
                {
                    if (lngCalResult == -3)
                    {
                        objResult = new { result = 0, msg = "信息已过期！" };
                    }
                    else
                    {
                        objResult = new { result = 0, msg = "服务器出错了！" };
                    }
                    return Json(objResult);
                }
                decimal decAbleMoney = 0;
                // The card check runs only when cards were posted. Without cards decAbleMoney
                // stays 0, and the whole charge must then be paid through WeChat.
                if (!string.IsNullOrEmpty(strMoneyCardIds) && !objPatient.m_blnCheckMoneyCardPwd(strHjalririaId, strMoneyCardIds, out decAbleMoney))
                {
                    objResult = new { result = 3, msg = "支付密码错误或充值卡不存在！" };
                    return Json(objResult);
                }

                // The posted amount must equal the charge minus the card balance. For example, a
                // charge of 50 with a card balance of 20 requires paymoney 30. A mismatch is
                // logged with both values and rejected as stale.
                if ((decChargeMoney - decAbleMoney) != decimal.Parse(strPayMoney))
                {
                    wxcommon.m_mthWriteLog(String.Format("[Log][AjaxPayForPayment][(paymoney - ablemoney)]{0}[money]{1} ", (decChargeMoney - decAbleMoney), decimal.Parse(strPayMoney)), "", "");
                    objResult = new { result = 0, msg = "信息过期，请刷新重试！" };
                    return Json(objResult);
                }
                string strOrderName = Request.Form["ordername"];
                string strOpenId = Request.Form["openid"];

                // WeChat receives the order number with the hjalriria id appended, for example
                // "A100" and "7" give "A100-7". The local order record keeps the plain number.
                string strOrderNoEx = strOrderNo + "-" + strHjalririaId;
                Log.Error(this.GetType().ToString(), "订单id和医院id" + strOrderNoEx);

                // An openid is required for a JSAPI payment, and zero or negative amounts are
                // refused before any order is sent to WeChat.
                if (string.IsNullOrEmpty(strOpenId) || decPayMoney <= 0)
                {
                    Log.Error(this.GetType().ToString(), "页面传参出错");
                    objResult = new { result = 0, success = false, msg = "页面传参出错,请返回重试" };
                    return Json(objResult);
                }
                // The amount is rounded to two places and then converted to fen. For example,
                // 12.345 rounds (to even) to 12.34 and becomes total_fee 1234.
                decPayMoney = Math.Round(decPayMoney, 2);

                //传值正确，开始请求处方支付
                //1.统一下单
                JsApiPay jsApiPay = new JsApiPay(strHjalririaId, HttpContext);
                jsApiPay.openid = strOpenId;
                jsApiPay.total_fee = Convert.ToInt32(decPayMoney * 100);
                jsApiPay.order_no = strOrderNoEx;
                // The custom hjalriria value is appended to the order name sent to WeChat.
                jsApiPay.order_name = strOrderName+"-"+strCustomHjalriria;
             


                string wxJsApiParam = "";//wxJsApiParam，页面需要的参数
                try
                {

                    // The JSAPI parameters are read only after the unified order request returns.
                    // The order is saved locally only after both steps succeed, so an exception
                    // from WeChat leaves nothing saved.
                    jsApiPay.GetUnifiedOrderResult(strCustomHjalriria);
                    //wxJsApiParam，页面需要的参数
                    wxJsApiParam = jsApiPay.GetJsApiParameters();
                    Log.Debug(this.GetType().ToString(), "wxJsApiParam : " + wxJsApiParam);

                    //保存订单确认
                    lngCalResult = objPatient.m_lngSaveOrderInfo(strVPId, strOrderNo
                                                                         , strOrderName, decPayMoney, strOpenId, decTotalPoint
                                                                         , decDiscountMoney, strRecipeList, strCouponList, decTotalDiscountMoney
                                                                         , intRecordNum, decLeftMoney, m_strRemovePwd(strMoneyCardIds)
                                                                         , decAbleMoney, decCanGetByUse, strHjalririaId);
                    if (lngCalResult > 0)
                    {
                        // On success, msg carries the JSAPI parameter string that the page passes
                        // to WeChat to open the payment.
                        objResult = new { result = 1, success = true, msg = wxJsApiParam };
                    }
                    else
                    {
                        objResult = new { result = 0, success = false, msg = "下单失败，请返回重试" };
                        return Json(objResult);
                    }
                }
                catch (Exception ex)
                {
                    // The full exception is logged, while the page only gets a generic order
                    // failure.
                    Log.Error(this.GetType().ToString(), ex.ToString());
                   
                        objResult = new { result = 0, success = false, msg = "下单失败，请返回重试" };
                    
                    return Json(objResult);
                }
            }
            else if (strFlag == "cp")
            {
               

                //计费结果
                long lngCalResult = 0;
                //自费总金额
                decimal decChargeMoney = 0;
                //总金额
                decimal decTotalPoint = 0;//0.00M;
                //优惠券金额
                decimal decTotalDiscountMoney = 0;//0.00M;
                //积分金额
                decimal decLeftMoney = 0;//0.00M;
                //优惠金额
                decimal decDiscountMoney = 0;
                //使用积分数量
                int intRecordNum = 0;
                int intDiscountUseNum = 0;
                // This receives the same out value that the other routes call decCanGetByUse, and
                // it is passed on to the charge call.
                decimal ableMineyByUse=0.0M;
                WcfBiz.clsCtl_VirtualPatient objPatient = new WcfBiz.clsCtl_VirtualPatient(strAccountId);
                //如果积分可抵扣部分等于0，优惠券部分可完全抵扣，则不走第三方支付
                lngCalResult = objPatient.m_lngCalPayMoneyMergeRecipe(strVPId, strHjalririaId, strRecipeList, strCouponList, blnUsePoints, out intRecordNum, out decLeftMoney, out decTotalDiscountMoney, out decChargeMoney, out decTotalPoint, out decDiscountMoney, out ableMineyByUse, out intDiscountUseNum);
                
                //-3信息过期
                if (lngCalResult < 1)
                {
                    if (lngCalResult == -3)
                    {
                        objResult = new { result = 0, msg = "信息已过期！" };
                    }
                    else
                    {
                        // This route reports a network error for non-expiry failures, where the
                        // other routes report a server error.
                        objResult = new { result = 0, msg = "网络异常！" };
                    }
                    return Json(objResult);
                }

                //总金额和支付金额比较
                if (decChargeMoney < decPayMoney)
                {
                    objResult = new { result = 0, msg = "信息过期，请刷新重试！" };
                    return Json(objResult);
                }
                // Any nonzero charge together with a nonzero decTotalPoint is refused as not
                // enough deduction, with result 4. Passing requires at least one of the two to be
                // zero.
                if (decChargeMoney != 0 && decTotalPoint != 0)
                {
                    objResult = new { result = 4, msg = "积分或优惠券可抵扣金额不足！" };
                    return Json(objResult);
                }

                // This route takes a fresh order number from the server and discards the posted
                // one. An empty number stops the request before any charge.
                objPatient.m_lngGetOrderNo(out strOrderNo);
                if(string.IsNullOrEmpty(strOrderNo))
                {
                    objResult = new { result = 0, msg = "获取订单失败！" };
                    return Json(objResult);
                }
                // The computed amounts are logged before settlement, so a mismatch can be traced
                // afterwards.
                wxcommon.WriteLog("AjaxPayForPayment() Test"+"[paymoney] select"+decChargeMoney, "PayTest");
                wxcommon.WriteLog("AjaxPayForPayment() Test" + "[totalmoney] select" + decTotalPoint, "PayTest");
                wxcommon.WriteLog("AjaxPayForPayment() Test" + "[discountmoney] select" + decDiscountMoney, "PayTest");
                wxcommon.WriteLog("AjaxPayForPayment() Test" + "[pointmny] select" + decLeftMoney, "PayTest");
                wxcommon.WriteLog("AjaxPayForPayment() Test" + "[couponmny] select" + decTotalDiscountMoney, "PayTest");
                wxcommon.WriteLog("AjaxPayForPayment() Test" + "[usablepointnum] select" + intRecordNum, "PayTest");
                wxcommon.WriteLog("AjaxPayForPayment() Test" + "[decCangetByuse] select" + ableMineyByUse, "PayTest");

                //9是现金-优惠劵支付
                string strBackMsg = "";
                // Settles with payment type "9". It passes the posted card list without trimming,
                // decChargeMoney as a string argument, and 0 for the amount argument that the card
                // route fills with the charge.
                lngCalResult = objPatient.m_lngMergeRecipeCharge(strVPId, strHjalririaId, strRecipeList, decTotalPoint.ToString(), "0", decChargeMoney.ToString(), "9", strCouponList, decTotalDiscountMoney, intRecordNum, decLeftMoney,  m_strRemovePwd(strPwd), 0, decDiscountMoney, strOrderNo, out strBackMsg, ableMineyByUse, true, "", "");

                Log.Error("", "订单id: " + strOrderNo + "  结算：" + lngCalResult + "  提示：" + strBackMsg);
                wxcommon.WriteLog("AjaxPayForPayment() Test" + "[order_no] " + strOrderNo + ",Test [msg]" + strBackMsg, "PayTest");
                if (lngCalResult > 0)
                {
                    // The success path matches the card route: the same result link, with the
                    // message built and sent inside a catch-all block.
                    string strUrl = ConfigurationManager.AppSettings["WEB_URL"] + "/Payment/PayResult?orderno=" + strOrderNo + "&hjalririaid=" + strHjalririaId;

                    objResult = new { result = 1, url = strUrl };



                    try
                    {
                        var objCommon = new WcfBiz.clsCtl_Common("");
                        DataTable dt = null;
                        objCommon.m_lngGetOpdChargeInfo(strOrderNo, strHjalririaId, ref dt);

                        string strPatientName = dt.Rows[0]["name_vchr"].ToString();
                        string strDeptName = dt.Rows[0]["deptnamelist"].ToString();
                        string strPayTime = DateTime.Parse(dt.Rows[0]["paytime_dat"].ToString()).ToString("yyyy年MM月dd日HH:mm分");
                        string strHjalririaName = dt.Rows[0]["hjalriria_name_chr"].ToString();
                        string strCheckDoctor = dt.Rows[0]["doctornamelist"].ToString();

                        string strWXId = "";
                        // These log lines carry the ResultNotify tag, although they run inside
                        // this action.
                        wxcommon.m_mthWriteLog(String.Format("[Log][ResultNotify][strCustomHjalririaConfig]{0} ", strCustomHjalriria), "", "");
                        WxConfigCustom m_wxCustomConfig = new WxConfigCustom(strCustomHjalriria);
                        string strappId = m_wxCustomConfig.devlopID;
                        wxcommon.m_mthWriteLog(String.Format("[Log][ResultNotify][m_wxCustomConfig.devlopID]{0} ", (m_wxCustomConfig==null)?"null":strappId), "", "");
                        var data = new DataTable();
                        objCommon.m_lngGetOpenId(strAccountId, strappId, ref data);
                        if (data != null && data.Rows.Count > 0)
                        {
                            strWXId = data.Rows[0]["openid_vchr"].ToString();
                            wxcommon.m_mthWriteLog(String.Format("[Log][ResultNotify][strWXId]{0} ", strWXId), "", "");
                        }
                        TemplateMessage.s_mthWxOpdChargeSendInfo(strWXId, strUrl,
                                                                 strPatientName, strOrderNo, strHjalririaName,
                                                                 decDiscountMoney.ToString("F"), strCheckDoctor,
                                                                 strDeptName, strPayTime, strCustomHjalriria, "#111E3F");
                    }
                    catch (Exception ex)
                    {

                    }
                }
                else
                {
                    objResult = new { result = 0, msg = "缴费失败！" };
                }



            }
            else
            {
                // An unknown flag value is treated as a bad parameter.
                objResult = new { result = 0, msg = "页面传参出错！" };
            }
            // Card and cp settlements, whether they succeeded or failed, and a successful WeChat
            // order all reach this single return with the objResult set in their branch.
            return Json(objResult);
        }
    }
}
