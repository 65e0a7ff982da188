/*
 * Handles a combined payment of several prescriptions in one request and answers with JSON. The
 * flag field picks one of three settlement paths: "card" pays from the card list, "weixin" opens a
 * WeChat JSAPI order, and "cp" settles without a card balance or WeChat order. Each path first
 * recalculates the fee breakdown on the server through clsCtl_VirtualPatient. It then checks the
 * page's paymoney against a server total before any charge or order is made. After a successful
 * card or cp charge, the code looks up the payer's openid and sends a WeChat template message.
 */
using Common.WeChat;
using solnonor.Attributes;
using System;
using System.Data;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using WcfBiz;

namespace solnonor.Controllers
{
    /// <summary>
    /// 缴费服务
    /// </summary>
    public partial class PayController : Controller
    {
        /// <summary>
        /// 发起合并支付
        /// 创建时间:2017-02-07
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult AjaxPayForPaymentMutili()
        {
            // The accountId cookie is held as phone. It builds the clsCtl_VirtualPatient instances
            // and is the key for the openid lookup after payment. Because of ValidateInput(false),
            // the form values below skip ASP.NET request validation.
            string phone = Request.Cookies["accountId"].Value;
            string strVPId = Request.Form["vpid"].Trim();
            string strHjalririaId = Request.Form["hjalririaid"].Trim();
            string strRecipeList = Request.Form["recipelist"];
            string strCouponList = Request.Form["couponlist"];
            // Points are requested only when usepoints is exactly "1". Any other value, including
            // a missing field, leaves this false.
            bool bolUsePoints = Request.Form["usepoints"] == "1" ? true : false;
            string strFlag = Request.Form["flag"];
            string strCardList = Request.Form["cardlist"];
            string strCardMulitiList = Request.Form["cardMulitiList"];
            string strPayMoney = Request.Form["paymoney"];
            string strOrderNo = Request.Form["orderno"];
            // pCustomHjalririaid selects the WxConfigCustom used for the openid lookup. It is also
            // appended to the WeChat order name and passed to the template message.
            string strCustomHjalririaid = Request.Form["pCustomHjalririaid"];
            // Holds the anonymous JSON reply. ret is 1 on success and 0 on a general failure. It
            // is 3 when the card password check fails and 4 for an insufficient balance or
            // deduction.
            object obj_res = null;
            // Raw request values go to PayTest.txt before validation, so these lines appear even
            // for rejected requests.
            wxcommon.m_mthWriteLog("AjaxPayForPaymentMutili() Test [strAccountId] Request" + phone, "PayTest.txt");
            wxcommon.m_mthWriteLog("AjaxPayForPaymentMutili() Test [strVPId] Request" + strVPId, "PayTest.txt");
            wxcommon.m_mthWriteLog("AjaxPayForPaymentMutili() Test [strHjalririaId] Request" + strHjalririaId, "PayTest.txt");
            wxcommon.m_mthWriteLog("AjaxPayForPaymentMutili() Test [strRecipeList] Request" + strRecipeList, "PayTest.txt");
            wxcommon.m_mthWriteLog("AjaxPayForPaymentMutili() Test [flag] Request" + strFlag, "PayTest.txt");
            wxcommon.m_mthWriteLog("AjaxPayForPaymentMutili() Test [strpaymoney] Request" + strPayMoney, "PayTest.txt");
            // Only these five fields are required for every flag. The card list, coupon list and
            // order number are checked, or replaced, inside the branch that needs them.
            if (string.IsNullOrEmpty(strVPId) || string.IsNullOrEmpty(strHjalririaId) ||
                string.IsNullOrEmpty(strRecipeList) || string.IsNullOrEmpty(strFlag) ||
                string.IsNullOrEmpty(strPayMoney)
                )
            {
                obj_res = new
                {
                    ret = 0,
                    msg = "页面传参出错！"
                };
                return Json(obj_res);
            }
            bool bolUseCouponAndPoint = false;
            bool bolUseCoupon = false;
            // The hospital-level switches are applied before any branch runs. If points are off,
            // points are dropped; if coupons are off, the coupon list is blanked. Every later fee
            // calculation and charge therefore sees the filtered values, whatever the page sent.
            new clsCtl_Pay().m_intCheckHjalririaPointAndCouponStatus(strHjalririaId, out bolUseCouponAndPoint, out bolUseCoupon);
            if (!bolUseCouponAndPoint)
            {
                bolUsePoints = false;
            }
            if (!bolUseCoupon)
            {
                strCouponList = "";
            }
            // payMoney is the amount the page displayed. Each branch compares it with a
            // server-side total so that a stale page cannot charge a different amount.
            decimal payMoney = decimal.Parse(strPayMoney);
            if (strFlag == "card")
            {
                if (string.IsNullOrEmpty(strCardMulitiList))
                {
                    obj_res = new
                    {
                        ret = 0,
                        msg = "页面传参出错！"
                    };
                    return Json(obj_res);
                }
                // Strips stray commas at both ends. For example, ",c1,c2," becomes "c1,c2" before
                // the list is checked and charged.
                strCardMulitiList = strCardMulitiList.TrimStart(','); //去掉首尾多余逗号
                strCardMulitiList = strCardMulitiList.TrimEnd(',');

                //缴费接口返回的变量
                long iResult = 0;
                decimal dTotalMoney = 0;    //总价
                decimal dPointMoney = 0;    //积分可抵扣金额
                decimal dCoupMoney = 0;     //优惠券可抵扣金额
                decimal dDiscountMoney = 0; //折扣金额
                decimal dCangetByuse = 0;   //本次收费使用积分可获币值
                int usablepointnum = 0;     //可用积分
                int checkHsptlPoint = 0;    //当前医院是否支持积分
                decimal manjian = 0;

                clsCtl_VirtualPatient clsVir = new clsCtl_VirtualPatient(phone);
                // Fills the whole fee breakdown through out parameters. A result below 1 stops the
                // request; -3 gets the expired message and any other failure gets the server-error
                // message.
                iResult = clsVir.m_lngCalPayMoneyMergeRecipe(strVPId, strHjalririaId, strRecipeList, strCouponList, bolUsePoints,
                    out usablepointnum, out dPointMoney, out dCoupMoney, out dTotalMoney, out dDiscountMoney, out dCangetByuse, out manjian, out checkHsptlPoint);
                if (iResult < 1)
                {
                    if (iResult == -3)
                    {
                        obj_res = new
                        {
                            ret = 0,
                            msg = "信息已过期！"
                        };
                    }
                    else
                    {
                        obj_res = new
                        {
                            ret = 0,
                            msg = "服务器出错了！"
                        };
                    }
                    return Json(obj_res);
                }
                // When GetTotalMoney returns non-blank text, it replaces the calculated total.
                // Otherwise the total from m_lngCalPayMoneyMergeRecipe stays. checkHsptlPoint from
                // the calculation is passed through.
                string total_money = new clsDcl_Register().GetTotalMoney(strHjalririaId, strRecipeList, checkHsptlPoint);
                if (!string.IsNullOrWhiteSpace(total_money))
                {
                    dTotalMoney = Convert.ToDecimal(total_money);
                }
                // The card path needs an exact match. A page amount of 50.00 against a server
                // total of 50.00 passes, while 49.90 against 50.00 asks the user to refresh.
                if (dTotalMoney != payMoney)
                {
                    obj_res = new
                    {
                        ret = 0,
                        msg = "信息过期，请刷新重试！"
                    };
                    return Json(obj_res);
                }
                //充值卡余额
                decimal payablemoney = 0;
                // Verifies the passwords in the card list and returns the usable card balance in
                // payablemoney. Failure ends the request with ret 3.
                if (!clsVir.m_blnCheckMoneyCardPwd(strHjalririaId, strCardMulitiList, out payablemoney))
                {
                    obj_res = new
                    {
                        ret = 3,
                        msg = "支付密码错误或充值卡不存在！"
                    };
                    return Json(obj_res);
                }
                // Since dTotalMoney equals payMoney at this point, value is the shortfall. For
                // example, a total of 120 and a balance of 80 return ret 4 with value 40.
                if (payablemoney < payMoney)
                {
                    obj_res = new
                    {
                        ret = 4,
                        msg = "充值卡余额不足！",
                        value = dTotalMoney - payablemoney
                    };
                    return Json(obj_res);
                }
                string strChargeTip = "";

                // Charges the prescriptions against the cards, using the order number sent by the
                // form. The card list is passed through m_strRemovePwd, and the discount is passed
                // as text. The output strChargeTip is logged below.
                iResult = clsVir.m_lngMergeRecipeCharge(strVPId, strHjalririaId, strRecipeList, dDiscountMoney.ToString(), "0",
                  "0", "6", strCouponList, dCoupMoney, usablepointnum, dPointMoney, m_strRemovePwd(strCardMulitiList), dTotalMoney, dCangetByuse, strOrderNo, out strChargeTip, manjian, true);

                // The settlement result is written at error level whether it succeeded or not, so
                // each attempt leaves a trace with its order id.
                WxPayAPI.Log.Error("", "订单id: " + strOrderNo + "  结算：" + iResult + "  提示：" + strChargeTip);

                if (iResult > 0)
                {
                    // The result page URL comes from the WEB_URL app setting plus the order and
                    // hospital ids. It is both the redirect target and the link in the WeChat
                    // message.
                    string url = WebConfigurationManager.AppSettings["WEB_URL"] + "/Payment/PayResult?orderno=" + strOrderNo + "&hjalririaid=" + strHjalririaId;
                    obj_res = new
                    {
                        ret = 1,
                        target = url
                    };

                    //微信消息提示
                    try
                    {
                        // Sends the payment notice. Any exception here is caught, so the charge's
                        // ret 1 reply is still returned.
                        clsCtl_Common cList = new clsCtl_Common(strHjalririaId);
                        DataTable dtInfo = null;
                        cList.m_lngGetOpdChargeInfo(strOrderNo, strHjalririaId, ref dtInfo);
                        // Every detail comes from the first row of the charge info looked up by
                        // order and hospital.
                        string strPatientName = dtInfo.Rows[0]["name_vchr"].ToString();
                        string strDeptName = dtInfo.Rows[0]["deptnamelist"].ToString();
                        // paytime_dat is re-parsed and formatted with Chinese year, month, day and
                        // minute markers for the message text.
                        string strPayTime = DateTime.Parse(dtInfo.Rows[0]["paytime_dat"].ToString()).ToString("yyyy年MM月dd日HH:mm分");
                        string strHjalririaName = dtInfo.Rows[0]["hjalriria_name_chr"].ToString();
                        string strDocName = dtInfo.Rows[0]["doctornamelist"].ToString();
                        //获取Openid
                        string strWXId = "";
                        wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForPaymentMutili][strCustomHjalririaConfig]{0} ", strCustomHjalririaid), "");
                        // The custom config's devlopID, together with phone, picks the openid row
                        // for this account.
                        WxConfigCustom m_wxCustomConfig = new WxConfigCustom(strCustomHjalririaid);
                        string strDevlopID = m_wxCustomConfig.devlopID;
                        wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForPaymentMutili][m_wxCustomConfig.devlopID]{0} ", m_wxCustomConfig == null ? "null" : strDevlopID), "");
                        DataTable dtInfo2 = new DataTable();
                        cList.m_lngGetOpenId(phone, strDevlopID, ref dtInfo2);
                        // When no openid row exists, strWXId stays empty and the template message
                        // is still attempted.
                        if (dtInfo2 != null && dtInfo2.Rows.Count > 0)
                        {
                            strWXId = dtInfo2.Rows[0]["openid_vchr"].ToString();
                            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForPaymentMutili][strWXId]{0} ", strWXId), "");
                        }
                        TemplateMessage.s_mthWxOpdChargeSendInfo(strWXId, url, strPatientName, strOrderNo, strHjalririaName, dCangetByuse.ToString("F"), strDocName, strDeptName
                            , strPayTime, strCustomHjalririaid);
                    }
                    catch (Exception ex)
                    {
                    }

                }
                else
                {
                    obj_res = new
                    {
                        ret = 0,
                        msg = "缴费失败！"
                    };
                }
                // Returns either the redirect target or the charge-failed message, depending on
                // the charge result.
                return Json(obj_res);
            }
            else if (strFlag == "weixin")
            {
                //订单数据
                strCardMulitiList = (strCardMulitiList ?? "").TrimStart(','); //去掉首尾多余逗号
                // In the WeChat path, cards are optional: a missing list becomes an empty string
                // after trimming.
                strCardMulitiList = strCardMulitiList.TrimEnd(',');

                //缴费接口返回的变量
                long iResult = 0;
                decimal dTotalMoney = 0;    //总价
                decimal dPointMoney = 0;    //积分可抵扣金额
                decimal dCoupMoney = 0;     //优惠券可抵扣金额
                decimal dDiscountMoney = 0; //折扣金额
                decimal dCangetByuse = 0;   //本次收费使用积分可获币值
                int usablepointnum = 0;     //可用积分
                int checkHsptlPoint = 0;    //当前医院是否支持积分
                decimal manjian = 0;

                clsCtl_VirtualPatient clsVir = new clsCtl_VirtualPatient(phone);
                // This is the same fee calculation and error mapping as the card path, except that
                // the expired case is still -3.
                iResult = clsVir.m_lngCalPayMoneyMergeRecipe(strVPId, strHjalririaId, strRecipeList, strCouponList, bolUsePoints,
                    out usablepointnum, out dPointMoney, out dCoupMoney, out dTotalMoney, out dDiscountMoney, out dCangetByuse, out manjian, out checkHsptlPoint);
                if (iResult < 1)
                {
                    if (iResult == -3)
                    {
                        obj_res = new
                        {
                            ret = 0,
                            msg = "信息已过期！"
                        };
                    }
                    else
                    {
                        obj_res = new
                        {
                            ret = 0,
                            msg = "服务器出错了！"
                        };
                    }
                    return Json(obj_res);
                }

                // ablemoney stays 0 when no cards are given. The comparison below then needs the
                // total to equal payMoney.
                decimal ablemoney = 0;
                //校验支付密码是否合法
                if (!string.IsNullOrEmpty(strCardMulitiList))
                {
                    // When cards are given, their balance is taken off the total, so WeChat only
                    // covers the remainder.
                    if (!clsVir.m_blnCheckMoneyCardPwd(strHjalririaId, strCardMulitiList, out ablemoney))
                    {
                        obj_res = new
                        {
                            ret = 3,
                            msg = "支付密码错误或充值卡不存在！"
                        };
                        return Json(obj_res);
                    }
                }
                string total_money = new clsDcl_Register().GetTotalMoney(strHjalririaId, strRecipeList, checkHsptlPoint);
                if (!string.IsNullOrWhiteSpace(total_money))
                {
                    dTotalMoney = Convert.ToDecimal(total_money);
                }
                // For example, a total of 100 with 30 on the cards must arrive with paymoney 70. A
                // mismatch is logged and the user is asked to refresh.
                if ((dTotalMoney - ablemoney) != payMoney)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Log][AjaxPayForPaymentMutili][(paymoney - ablemoney)]{0}[money]{1} ", dTotalMoney - ablemoney, payMoney), "");
                    obj_res = new
                    {
                        ret = 0,
                        msg = "信息过期，请刷新重试！"
                    };
                    return Json(obj_res);
                }

                string strChargeTip = "";
                // The prescriptions and order are checked before any WeChat order is created. On
                // failure, the tip text returned here is shown to the user.
                iResult = clsVir.m_lngCheckRecipeCharge(strVPId, strHjalririaId, strRecipeList, strOrderNo, out strChargeTip);
                if (iResult < 1)
                {
                    obj_res = new
                    {
                        ret = 0,
                        msg = strChargeTip
                    };
                    return Json(obj_res);
                }
                //传值
                string order_name = Request.Form["ordername"];
                string openid = Request.Form["openid"];
                //商户订单号
                string prepareOrderNo = strOrderNo + "-" + strHjalririaId;
                WxPayAPI.Log.Error(this.GetType().ToString(), "订单id和医院id" + prepareOrderNo);
                // A WeChat order needs an openid and a positive amount. A zero remainder, when the
                // cards cover everything, is therefore rejected here.
                if (string.IsNullOrEmpty(openid) || payMoney <= 0)
                {
                    WxPayAPI.Log.Error(this.GetType().ToString(), "页面传参出错");
                    obj_res = new
                    {
                        ret = 0,
                        success = false,
                        msg = "页面传参出错,请返回重试"
                    };
                    return Json(obj_res);
                }

                // Math.Round on a decimal rounds midpoints to even, so 12.345 becomes 12.34. The
                // amount is then sent in cents: 12.34 becomes a total_fee of 1234.
                payMoney = Math.Round(payMoney, 2);
                WxPayAPI.JsApiPay jsApiPay = new WxPayAPI.JsApiPay(strHjalririaId, HttpContext);
                jsApiPay.openid = openid;
                jsApiPay.total_fee = Convert.ToInt32(payMoney * 100);
                jsApiPay.order_no = prepareOrderNo;
                // The order name carries the custom hospital id as a suffix, for example "name-X".
                jsApiPay.order_name = order_name + "-" + strCustomHjalririaid;

                string wxJsApiParam = "";
                try
                {
                    // The unified order is requested first, and the JS API parameter string is
                    // produced afterwards. On success, that string is returned to the page as msg.
                    jsApiPay.GetUnifiedOrderResult(strCustomHjalririaid);
                    wxJsApiParam = jsApiPay.GetJsApiParameters();
                    WxPayAPI.Log.Debug(this.GetType().ToString(), "wxJsApiParam : " + wxJsApiParam);

                    //保存订单
                    iResult = clsVir.m_lngSaveOrderInfo(strVPId, strOrderNo, order_name, payMoney, openid, dDiscountMoney, dCangetByuse, strRecipeList, strCouponList, dCoupMoney,
                                        usablepointnum, dPointMoney, m_strRemovePwd(strCardMulitiList), ablemoney, manjian, strHjalririaId);

                    // The order, with its breakdown, card list and card amount, is saved only
                    // after the WeChat prepay call has succeeded. The save result decides the
                    // reply.
                    if (iResult > 0)
                    {
                        // The success reply is not returned inside the try. Control leaves the
                        // branch and reaches the final return at the end of the method.
                        obj_res = new
                        {
                            ret = 1,
                            success = true,
                            msg = wxJsApiParam
                        };
                    }
                    else
                    {
                        obj_res = new
                        {
                            ret = 0,
                            success = false,
                            msg = "下单失败，请返回重试"
                        };
                        return Json(obj_res);
                    }
                    if (iResult < 0)
                    {
                        WxPayAPI.Log.Error(this.GetType().ToString(), string.Format("保存订单失败：order_no:{0},phone:{1},recipelist:{2},strvpid:{3},paystatus:{4}", strOrderNo, phone, strRecipeList, strVPId, "预支付"));
                        throw new Exception("提交处方费时保存订单失败!");
                    }
                }
                catch (Exception ex)
                {
                    // A failure in the unified order, the parameter build or the save is logged in
                    // full and answered with the generic order-failed message.
                    WxPayAPI.Log.Error(this.GetType().ToString(), ex.ToString());
                    obj_res = new
                    {
                        ret = 0,
                        success = false,
                        msg = "下单失败，请返回重试"
                    };
                    return Json(obj_res);
                }
            }
            else if (strFlag == "cp")
            {
                //缴费接口返回的变量
                long iResult = 0;
                // The cp path uses neither the card balance nor WeChat. The charge below passes a
                // card amount of 0.
                decimal dTotalMoney = 0;    //总价
                decimal dPointMoney = 0;    //积分可抵扣金额
                decimal dCoupMoney = 0;     //优惠券可抵扣金额
                decimal dDiscountMoney = 0; //折扣金额
                decimal dCangetByuse = 0;   //本次收费使用积分可获币值
                int usablepointnum = 0;     //可用积分
                int checkHsptlPoint = 0;    //当前医院是否支持积分
                decimal manjian = 0;


                clsCtl_VirtualPatient clsVir = new clsCtl_VirtualPatient(phone);
                iResult = clsVir.m_lngCalPayMoneyMergeRecipe(strVPId, strHjalririaId, strRecipeList, strCouponList, bolUsePoints,
                    out usablepointnum, out dPointMoney, out dCoupMoney, out dTotalMoney, out dDiscountMoney, out dCangetByuse, out manjian, out checkHsptlPoint);
                // Writes the calculated breakdown to the PayTest log before the result is checked.
                Common.WeChat.wxcommon.WriteLog("AjaxPayForPaymentMutili() Test [paymoney] select" + dTotalMoney, "PayTest");
                Common.WeChat.wxcommon.WriteLog("AjaxPayForPaymentMutili() Test [totalmoney] select" + dDiscountMoney, "PayTest");
                Common.WeChat.wxcommon.WriteLog("AjaxPayForPaymentMutili() Test [discountmoney] select" + dCangetByuse, "PayTest");
                Common.WeChat.wxcommon.WriteLog("AjaxPayForPaymentMutili() Test [pointmny] select" + dPointMoney, "PayTest");
                Common.WeChat.wxcommon.WriteLog("AjaxPayForPaymentMutili() Test [couponmny] select" + dCoupMoney, "PayTest");
                Common.WeChat.wxcommon.WriteLog("AjaxPayForPaymentMutili() Test [usablepointnum] select" + usablepointnum, "PayTest");
                Common.WeChat.wxcommon.WriteLog("AjaxPayForPaymentMutili() Test [decCangetByuse] select" + manjian, "PayTest");

                if (iResult < 1)
                {
                    if (iResult == -3)
                    {
                        obj_res = new
                        {
                            ret = 0,
                            msg = "信息已过期！"
                        };
                    }
                    else
                    {
                        // Failures other than -3 get the network-error message on this path.
                        obj_res = new
                        {
                            ret = 0,
                            msg = "网络异常！"
                        };
                    }
                    return Json(obj_res);
                }
                string total_money = new clsDcl_Register().GetTotalMoney(strHjalririaId, strRecipeList, checkHsptlPoint);
                if (!string.IsNullOrWhiteSpace(total_money))
                {
                    dTotalMoney = Convert.ToDecimal(total_money);
                }
                // Unlike the other paths, only a server total below the page amount is rejected.
                // For example, a total of 30 with paymoney 40 fails, while equal or higher totals
                // pass.
                if (dTotalMoney < payMoney)
                {
                    obj_res = new
                    {
                        ret = 0,
                        msg = "信息过期，请刷新重试！"
                    };
                    return Json(obj_res);
                }
                //判断积分或优惠券能否抵扣所有金额
                if (dTotalMoney != 0 && dDiscountMoney != 0)
                {
                    obj_res = new
                    {
                        ret = 4,
                        msg = "积分或优惠券可抵扣金额不足！"
                    };
                    return Json(obj_res);
                }
                //获得订单号
                clsVir.m_lngGetOrderNo(out strOrderNo);
                if (string.IsNullOrEmpty(strOrderNo))
                {
                    obj_res = new
                    {
                        ret = 0,
                        msg = "获取订单失败！"
                    };
                    return Json(obj_res);
                }
                //使用积分/优惠券缴费
                string strChargeTip = "";

                // Compared with the card charge, this call passes "9" instead of "6", the total as
                // text in place of "0", and cardlist instead of cardMulitiList through
                // m_strRemovePwd, with a card amount of 0.
                iResult = clsVir.m_lngMergeRecipeCharge(strVPId, strHjalririaId, strRecipeList, dDiscountMoney.ToString(), "0",
                    dTotalMoney.ToString(), "9", strCouponList, dCoupMoney, usablepointnum, dPointMoney, m_strRemovePwd(strCardList), 0,
                    dCangetByuse, strOrderNo, out strChargeTip, manjian, true);

                WxPayAPI.Log.Error("", "订单id: " + strOrderNo + "  结算：" + iResult + "  提示：" + strChargeTip);
                Common.WeChat.wxcommon.WriteLog("AjaxPayForPaymentMutili() Test [order_no] " + strOrderNo + ",Test" + " [msg]" + strChargeTip, "PayTest");

                if (iResult > 0)
                {
                    // The result URL uses the newly issued order number, not the one the form
                    // sent.
                    string url = WebConfigurationManager.AppSettings["WEB_URL"] + "/Payment/PayResult?orderno=" + strOrderNo + "&hjalririaid=" + strHjalririaId;
                    obj_res = new
                    {
                        ret = 1,
                        target = url
                    };
                    //微信消息提示
                    try
                    {
                        // This is the same notification as the card path: its failures are caught
                        // and the reply stays ret 1.
                        clsCtl_Common cList = new clsCtl_Common(strHjalririaId);
                        DataTable dtInfo = null;
                        cList.m_lngGetOpdChargeInfo(strOrderNo, strHjalririaId, ref dtInfo);
                        string strPatientName = dtInfo.Rows[0]["name_vchr"].ToString();
                        string strDeptName = dtInfo.Rows[0]["deptnamelist"].ToString();
                        string strPayTime = DateTime.Parse(dtInfo.Rows[0]["paytime_dat"].ToString()).ToString("yyyy年MM月dd日HH:mm分");
                        string strHjalririaName = dtInfo.Rows[0]["hjalriria_name_chr"].ToString();
                        string strDocName = dtInfo.Rows[0]["doctornamelist"].ToString();
                        //获取Openid
                        string strWXId = "";
                        wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strCustomHjalririaConfig]{0} ", strCustomHjalririaid), "");
                        WxConfigCustom m_wxCustomConfig = new WxConfigCustom(strCustomHjalririaid);
                        string strDevlopID = m_wxCustomConfig.devlopID;
                        wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][m_wxCustomConfig.devlopID]{0} ", m_wxCustomConfig == null ? "null" : strDevlopID), "");
                        DataTable dtInfo2 = new DataTable();
                        cList.m_lngGetOpenId(phone, strDevlopID, ref dtInfo2);
                        if (dtInfo2 != null && dtInfo2.Rows.Count > 0)
                        {
                            strWXId = dtInfo2.Rows[0]["openid_vchr"].ToString();
                            wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strWXId]{0} ", strWXId), "");
                        }
                        // Adds a timestamped msglog entry with the custom hospital id just before
                        // the message is sent.
                        Common.WeChat.wxcommon.WriteLog("[" + DateTime.Now.ToString() + "]" + strCustomHjalririaid + "!", "msglog");
                        TemplateMessage.s_mthWxOpdChargeSendInfo(strWXId, url, strPatientName, strOrderNo, strHjalririaName, dCangetByuse.ToString("F"), strDocName, strDeptName
                            , strPayTime, strCustomHjalririaid);
                    }
                    catch (Exception ex)
                    {
                    }

                }
                else
                {
                    obj_res = new
                    {
                        ret = 0,
                        msg = "缴费失败！"
                    };
                }
                // Returns the redirect target or the charge-failed message for the cp path.
                return Json(obj_res);
            }
            else
            {
                // Any flag other than card, weixin or cp is treated as a bad parameter.
                obj_res = new
                {
                    ret = 0,
                    msg = "页面传参出错！"
                };
                return Json(obj_res);
            }
            // Only the WeChat path reaches this line, when the order was saved, and it returns the
            // success reply built inside the try.
            return Json(obj_res);
        }
    }
}
