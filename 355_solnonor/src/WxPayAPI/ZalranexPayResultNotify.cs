/*
 * Handles a payment-result callback. It reads the posted notification and takes a configuration
 * code from the order-number and attach fields. It then either hands the raw XML to QLK, or
 * confirms the payment by transaction id through ZalranexPay.QueryOrder. A confirmed order is
 * loaded from the database by its local order number and settled by its type_int value:
 * prescription charge, registration charge or stored-value card purchase. After a successful
 * settlement it looks up the payer's open id and sends a template message.
 * strCustomHjalririaConfig carries state across these steps, choosing the ZalranexPay instance,
 * the custom account lookup, the AppId and the template message settings.
 */
using Common.WeChat;
using System;
using System.Linq;
using System.Web;
using WcfBiz;
using System.Web.Configuration;
using System.Data;
using System.Threading;
using jalmeDor.Opd.ValueObject;
using solnonor;

namespace WxPayAPI
{
    /// <summary>
    /// 医保付款结果通知回调处理类
    /// 负责接收微信支付后台发送的支付结果并对订单有效性进行验证，将验证结果反馈给微信支付后台
    /// </summary>
    public class ZalranexPayResultNotify : ZalranexPayNotify
    {
        /// <summary>
        /// 医保付款结果通知回调处理类
        /// </summary>
        /// <param name="httpContextBase"></param>
        public ZalranexPayResultNotify(HttpContextBase httpContextBase) : base(httpContextBase)
        {
        }

        /// <summary>
        /// 逻辑处理
        /// </summary>
        public override void ProcessNotify()
        {
            // Entry is logged here and exit in the finally block, so each callback leaves a
            // matching pair of log lines even when an exception escapes.
            wxcommon.m_mthWriteLog("进入 ZalranexPayResultNotify.ProcessNotify", "");
            try
            {
                // GetNotifyData is inherited from ZalranexPayNotify. The result is turned back
                // into XML once, so the same text can be logged here and passed on unchanged on
                // the qlk path.
                ZalranexPayData notifyData = GetNotifyData();
                string strXml = notifyData.ToXml();
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][XML]{0}", strXml), "");
                // Stays string.Empty unless hosp_out_trade_no or attach yields a non-blank second
                // segment. Every later lookup that takes this code receives whatever value the
                // header block leaves.
                string strCustomHjalririaConfig = string.Empty;

                #region   报文头

                // The whole header block runs only when hosp_out_trade_no is present. Without it,
                // attach is never read here and the qlk hand-off and the short-attach FAIL reply
                // cannot happen.
                if (notifyData.IsSet("hosp_out_trade_no"))
                {
                    #region 原始商户订单号格式   医院单号-医院编码    （得到医院编码）
                    string hosporderno = notifyData.GetValue("hosp_out_trade_no").ToString();
                    if (!string.IsNullOrWhiteSpace(hosporderno))
                    {
                        if (hosporderno.Contains("-"))
                        {
                            // RemoveEmptyEntries drops empty pieces, so "A1001--H01" still splits
                            // into ["A1001","H01"], and index 1 is the second non-empty segment,
                            // "H01".
                            string[] strArrorderno = hosporderno.Split(new[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                            if (strArrorderno != null)
                            {
                                if (strArrorderno.Length > 1)
                                {
                                    if (!string.IsNullOrWhiteSpace(strArrorderno[1]))
                                    {
                                        // This value is only provisional: a usable second segment
                                        // from attach, read just below, replaces it.
                                        strCustomHjalririaConfig = strArrorderno[1];
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strCustomHjalririaConfig][orderHjalririaid][0]{0} ", strCustomHjalririaConfig), "");
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region 回参附加参数 医院编码-医院自定义公众号编码 （得到医院编码）
                    // attach is read only inside the hosp_out_trade_no block. Its second segment
                    // takes priority over the one from the order number, because it is assigned
                    // later.
                    string strAttach = notifyData.GetValue("attach").ToString();
                    if (!string.IsNullOrWhiteSpace(strAttach))
                    {
                        if (strAttach.Contains("-"))
                        {
                            // For example "H01-CFG-qlk" splits into ["H01","CFG","qlk"]. Index 1,
                            // "CFG", becomes the configuration code and index 2 selects the notify
                            // type.
                            string[] strArrAttach = strAttach.Split(new[] { "-" }, StringSplitOptions.RemoveEmptyEntries);

                            if (strArrAttach != null)
                            {
                                if (strArrAttach.Length > 1)
                                {
                                    if (!string.IsNullOrWhiteSpace(strArrAttach[1]))
                                    {
                                        strCustomHjalririaConfig = strArrAttach[1];
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][attach]{0} ", strAttach), "");
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strCustomHjalririaConfig][orderHjalririaid][1]{0} ", strCustomHjalririaConfig), "");
                                    }
                                }

                                // Only three or more segments with "qlk" at index 2 divert the
                                // callback. Exactly two segments, or a different third segment,
                                // fall through to the med_trans_id check below.
                                if (strArrAttach.Length > 2)
                                {
                                    string strNotifyType = strArrAttach[2];
                                    if (strNotifyType == "qlk")
                                    {
                                        QLK m_qlk = new QLK();
                                        // QLK receives the notification XML as plain text. Only
                                        // the return_code of its result decides whether a SUCCESS
                                        // body is written.
                                        var returnQLK = m_qlk.ResultNotify(strXml);
                                        if (returnQLK.return_code == "SUCCESS")
                                        {
                                            // The reply copies the incoming sign instead of
                                            // computing a new one. nonce_str is the local time to
                                            // the millisecond, 17 digits in yyyyMMddHHmmssfff
                                            // form. Every reply in this method is built the same
                                            // way, differing only in the code and message values.
                                            var res = new ZalranexPayData("");
                                            res.SetValue("return_code", "SUCCESS");
                                            res.SetValue("return_msg", "OK");
                                            res.SetValue("result_code", "SUCCESS");
                                            res.SetValue("nonce_str", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                            res.SetValue("sign", notifyData.GetValue("sign").ToString());
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][qlk.returnXml]{0} ", strXml), "");
                                            // The body is written before Response.End, so the
                                            // payment platform receives this XML as the full
                                            // answer to its callback.
                                            httpContextBase.Response.Write(res.ToXml());
                                            httpContextBase.Response.End();
                                        }
                                        else
                                        {
                                            // When QLK does not report SUCCESS, the response ends
                                            // with no body written at all.
                                            httpContextBase.Response.End();
                                        }
                                    }
                                }
                                else if (strArrAttach.Length < 2)
                                {
                                    // Reached when attach contains "-" but leaves fewer than two
                                    // non-empty parts, such as "H01-" or "-". The callback is
                                    // answered FAIL before med_trans_id is looked at.
                                    var res = new ZalranexPayData("");
                                    res.SetValue("return_code", "FAIL");
                                    res.SetValue("return_msg", "FAIL");
                                    res.SetValue("result_code", "FAIL");
                                    res.SetValue("nonce_str", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                    res.SetValue("sign", notifyData.GetValue("sign").ToString());
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strArr.length<2]"), "");
                                    httpContextBase.Response.Write(res.ToXml());
                                    httpContextBase.Response.End();
                                }
                            }
                        }
                    }
                    #endregion
                }
                  
                #endregion

                wxcommon.m_mthWriteLog("[Log][ZalranexPayResultNotify.ProcessNotify][检查支付结果中med_trans_id是否存在]", "");
                // Everything after this block reads med_trans_id with GetValue, so the request is
                // meant to end inside this block when the field is absent.
                if (!notifyData.IsSet("med_trans_id"))
                {
                    //若med_trans_id不存在,立即返回结果给微信支付后台
                    var res = new ZalranexPayData("");
                    res.SetValue("return_code", "FAIL");
                    res.SetValue("return_msg", "订单不存在");
                    res.SetValue("result_code", "FAIL");
                    res.SetValue("nonce_str", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                    res.SetValue("sign", notifyData.GetValue("sign").ToString());
                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][订单不存在]"), "");
                    httpContextBase.Response.Write(res.ToXml());
                    httpContextBase.Response.End();
                }
                // transactionId is both the key for QueryOrder and a value stored by each
                // settlement call below.
                string transactionId = notifyData.GetValue("med_trans_id").ToString();
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][med_trans_id]{0}", transactionId), "");
                wxcommon.m_mthWriteLog("[Log][ZalranexPayResultNotify.ProcessNotify][查询订单，判断订单真实性]", "");
                // Both the ZalranexPay instance and the query take the configuration code from the
                // header block. The order query therefore runs under whatever code was left there,
                // empty if none was found.
                ZalranexPay ZalranexPayOrder = new ZalranexPay(strCustomHjalririaConfig, httpContextBase);
                // A false result answers the callback FAIL without reading or changing the local
                // order records.
                if (!ZalranexPayOrder.QueryOrder(transactionId, strCustomHjalririaConfig))
                {
                    //若订单查询失败，则立即返回结果给微信支付后台
                    var resFail = new ZalranexPayData("");
                    resFail.SetValue("return_code", "FAIL");
                    resFail.SetValue("return_msg", "订单查询失败");
                    resFail.SetValue("result_code", "FAIL");
                    resFail.SetValue("nonce_str", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                    resFail.SetValue("sign", notifyData.GetValue("sign").ToString());
                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][订单查询失败]"), "");
                    httpContextBase.Response.Write(resFail.ToXml());
                    httpContextBase.Response.End();
                }
                else
                {
                    wxcommon.m_mthWriteLog("[Log][ZalranexPayResultNotify.ProcessNotify][查询订单成功]", "");
                    //查询订单成功
                    bool blnReuslut = false;
                    try
                    {
                        // total_fee is kept as the raw string. Only the card-purchase branch
                        // converts it, dividing it by 100.
                        string price = notifyData.GetValue("total_fee").ToString();
                        string out_trade_no = notifyData.GetValue("hosp_out_trade_no").ToString();

                        // This split keeps empty entries, so "A1001-H01" gives order number
                        // "A1001" and hospital code "H01". A value without "-" makes index 1 throw
                        // IndexOutOfRangeException, which the catch below turns into a FAIL reply.
                        // strHjalriria can differ from the configuration code when attach supplied
                        // it.
                        string[] orderno_item = out_trade_no.Split('-');
                        string strOrderno = orderno_item[0];
                        string strHjalriria = orderno_item[1];

                        wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][total_get]{0} ", price), "");
                        wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][orderno_hos]{0} ", out_trade_no), "");
                        wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][orderno]{0} ", strOrderno), "");
                        wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strHjalriria]{0} ", strHjalriria), "");
                        // The controller and the order query both use the hospital code from the
                        // order number, not the configuration code.
                        clsCtl_Common m_ctlCommon = new clsCtl_Common(strHjalriria);
                        DataTable dtOrderInfo = null;
                        // Processing continues only on a positive return with at least one row,
                        // and only the first row is used.
                        long ret = m_ctlCommon.m_lngGetOrderInfo(strOrderno, strHjalriria, ref dtOrderInfo);
                        if (ret > 0)
                        {
                            if (dtOrderInfo != null && dtOrderInfo.Rows.Count>0)
                            {
                                DataRow dr = dtOrderInfo.Rows[0];
                                // type_int selects the branch: "1" prescription, "0" registration,
                                // "2" card purchase. Any other value settles nothing and ends in
                                // the FAIL reply.
                                string strType = dr["type_int"].ToString();
                                string strAccountId = dr["phone_vchr"].ToString();
                                string strCustomAccountID = "";
                                //根据手机号码获取医院自定义账户
                                m_ctlCommon.m_lngGetAccountIDByPhone(dr["phone_vchr"].ToString(), strCustomHjalririaConfig, ref strCustomAccountID);
                                if (string.IsNullOrEmpty(strCustomAccountID))
                                {
                                    //如果没有获取到医院自定义账户就用手机号码代替结算
                                    strCustomAccountID = strAccountId;
                                }
                                // The virtual personal id from the order row is passed to every
                                // settlement call.
                                string strVPId = dr["virtualpersonalid_vchr"].ToString();
                                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][type]{0} ", strType), "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strAccountId]{0} ", strAccountId), "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strCustomAccountID]{0} ", strCustomAccountID), "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][phone_vchr]{0} ", dr["phone_vchr"].ToString()), "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strVPId]{0} ", strVPId), "");
                                if (strType == "1")
                                {
                                    //处方交费
                                    //处方单列表，多个单子以“,”相连
                                    string strRecipeList = dr["outpatientrecipelist_vchr"].ToString();
                                    string decTotalMny = dr["totalmoney_dec"].ToString();
                                    // decimal.Parse and int.Parse throw on an empty or non-numeric
                                    // column value. That ends in the inner catch and a FAIL reply.
                                    // Total and pay amounts stay strings in this branch.
                                    decimal decPointMny = decimal.Parse(dr["pointmoney_dec"].ToString());
                                    decimal decCouponMny = decimal.Parse(dr["couponmoney_dec"].ToString());
                                    string decPayMny = dr["paymoney_dec"].ToString();
                                    string strCouponList = dr["couponlist_vchr"].ToString();
                                    int intUsablepointNum = int.Parse(dr["pointsum_int"].ToString());
                                    string strCardUserMoneyList = dr["usermoneylist_vchr"].ToString();
                                    decimal decCardMny = decimal.Parse(dr["usermoneymny_dec"].ToString());
                                    decimal decDiscountmoney = decimal.Parse(dr["discountmoney_dec"].ToString());
                                    decimal decChargePoint = decimal.Parse(dr["chargepoint_dec"].ToString());
                                    //得到virtualperson信息
                                    clsCtl_VirtualPatient m_ctlVP = new clsCtl_VirtualPatient(strAccountId);
                                    string strMsg = "";
                                    // Pay type "3" is fixed for prescription settlement; the
                                    // registration branch passes "5" instead.
                                    string strPayType = "3";
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strRecipeList]{0} ", strRecipeList), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][totalmoney]{0} ", decTotalMny), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][pointmny]{0} ", decPointMny), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][couponmny]{0} ", decCouponMny), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][paymoney]{0} ", decPayMny), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strCouponList]{0} ", strCouponList), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][usablepointnum]{0} ", intUsablepointNum), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][cardlist]{0} ", strCardUserMoneyList), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][cardmny]{0} ", decCardMny), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][discountmoney]{0} ", decDiscountmoney), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][decCangetByuse]{0} ", decChargePoint), "");
                                    // Settlement takes both transactionId and the full
                                    // hosp_out_trade_no, tying the charge record to the payment.
                                    // Its return overwrites ret, and strMsg is read only in the
                                    // failure log below.
                                    ret = m_ctlVP.m_lngMergeRecipeCharge(strVPId, strHjalriria, strRecipeList, decTotalMny
                                            , "0", decPayMny, strPayType, strCouponList, decCouponMny, intUsablepointNum, decPointMny, strCardUserMoneyList, decCardMny, decDiscountmoney, strOrderno, ref strMsg, decChargePoint, false, transactionId, out_trade_no);
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][type]{0} ", strType), "");
                                    if (ret > 0)
                                    {
                                        blnReuslut = true;
                                        // With the WEB_URL setting as prefix, order "A1001" at
                                        // hospital "H01" gives WEB_URL +
                                        // "/Payment/PayResult?orderno=A1001&hjalririaid=H01", the
                                        // link carried by the template message.
                                        string strOPDChargeUrl = WebConfigurationManager.AppSettings["WEB_URL"] + "/Payment/PayResult?orderno=" + strOrderno + "&hjalririaid=" + strHjalriria;
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][url]{0} ", strOPDChargeUrl), "");
                                        // The notification runs in its own try with an empty
                                        // catch. A failure loading details, finding the open id or
                                        // sending the message leaves blnReuslut true, and the
                                        // callback is still answered SUCCESS.
                                        try
                                        {
                                            wxcommon.m_mthWriteLog("[Log][ProcessNotify][向微信端发送信息]", "");
                                            // The request thread pauses a fixed 500 ms before the
                                            // charge details are read back, which adds to the time
                                            // the callback takes to answer.
                                            Thread.Sleep(500);
                                            clsCtl_Common common = new clsCtl_Common("");
                                            DataTable dt = null;
                                            common.m_lngGetOpdChargeInfo(strOrderno, strHjalriria, ref dt);
                                            // Rows[0] assumes the read-back found a row; otherwise
                                            // the exception ends this try and no message is sent.
                                            // paytime_dat must parse with DateTime.Parse before it
                                            // is reformatted for display.
                                            string strPatientName = dt.Rows[0]["name_vchr"].ToString();
                                            string strDeptName = dt.Rows[0]["deptnamelist"].ToString();
                                            string strPayTime = DateTime.Parse(dt.Rows[0]["paytime_dat"].ToString()).ToString("yyyy年MM月dd日HH:mm分");
                                            string hsname = dt.Rows[0]["hjalriria_name_chr"].ToString();
                                            string strDRName = dt.Rows[0]["doctornamelist"].ToString();
                                            string strWXId = "";
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strCustomHjalririaConfig]{0} ", strCustomHjalririaConfig), "");
                                            // The open id is found from the custom account id (or
                                            // the phone fallback) together with the AppId from the
                                            // configuration code. strWXId stays empty when no row
                                            // matches, and the message call still runs with it.
                                            ZalranexPayConfigCustom m_wxCustomConfig = new ZalranexPayConfigCustom(strCustomHjalririaConfig);
                                            string devlopID = m_wxCustomConfig.AppId;
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][m_wxCustomConfig.devlopID]{0} ", m_wxCustomConfig == null ? "null" : devlopID), "");
                                            DataTable dt_wxinfo = new DataTable();
                                            common.m_lngGetOpenId(strCustomAccountID, devlopID, ref dt_wxinfo);
                                            if (dt_wxinfo != null)
                                            {
                                                if (dt_wxinfo.Rows.Count > 0)
                                                {
                                                    strWXId = dt_wxinfo.Rows[0]["openid_vchr"].ToString();
                                                    wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strWXId]{0} ", strWXId), "");
                                                }
                                            }
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strPatientName]{0} ", strPatientName), "", "");
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strDeptName]{0} ", strDeptName), ""); 
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strPayTime]{0} ", strPayTime), "");
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][hsname]{0} ", hsname), "");
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strDRName]{0} ", strDRName), "");
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strWXId]{0} ", strWXId), "");
                                            //微信模板消息发送
                                            TemplateMessage.s_mthWxOpdChargeSendInfo(strWXId, strOPDChargeUrl,
                                                                strPatientName, strOrderno, hsname, decDiscountmoney.ToString("F")
                                                                , strDRName, strDeptName,
                                                                strPayTime, strCustomHjalririaConfig, "#111E3F");
                                        }
                                        catch (Exception ex)
                                        {
                                        }

                                    }
                                    else
                                    {
                                        wxcommon.m_mthWriteLog(string.Format("[A][Log][ZalranexPayResultNotify.ProcessNotify][订单id][orderno]{0} ", strOrderno), "");
                                        wxcommon.m_mthWriteLog(string.Format("[A][Log][ZalranexPayResultNotify.ProcessNotify][结算][lngRes]{0} ", ret), "");
                                        wxcommon.m_mthWriteLog(string.Format("[A][Log][ZalranexPayResultNotify.ProcessNotify][提示][msg]{0} ", strMsg), "");
                                    }
                                }
                                else if (strType == "0")
                                {
                                    //门诊挂号缴费
                                    decimal decTotalMny = decimal.Parse(dr["totalmoney_dec"].ToString());
                                    // Unlike the prescription branch, all amounts here are parsed
                                    // to decimal, so a blank total or pay column also ends in the
                                    // FAIL reply.
                                    decimal decPointMny = decimal.Parse(dr["pointmoney_dec"].ToString());
                                    decimal decCouponMny = decimal.Parse(dr["couponmoney_dec"].ToString());
                                    decimal decPayMny = decimal.Parse(dr["paymoney_dec"].ToString());
                                    string strCouponList = dr["couponlist_vchr"].ToString();
                                    int intUsablepointNum = int.Parse(dr["pointsum_int"].ToString());
                                    string strCardUserMoneyList = dr["usermoneylist_vchr"].ToString();
                                    decimal decCardMny = decimal.Parse(dr["usermoneymny_dec"].ToString());
                                    string strPatientId = dr["userid_vchr"].ToString();
                                    string strOPDrPlanId = dr["doctorscheduleid_vchr"].ToString();
                                    string strNo = dr["doctorschedulespantimeno_int"].ToString();
                                    decimal decChargePoint = decimal.Parse(dr["chargepoint_dec"].ToString());
                                    string strAppointmentType = "0";
                                    // appointmenttype is optional. When the column is missing or
                                    // holds DBNull, "0" is passed to settlement and the slot-time
                                    // text below stays empty.
                                    if (dtOrderInfo.Columns.Contains("appointmenttype") && dr["appointmenttype"] != System.DBNull.Value)
                                    {
                                        strAppointmentType = Convert.ToString(dr["appointmenttype"]);
                                    }
                                    //使用积分记为0，使用优惠券追加1
                                    string strBenefitType = "";
                                    // Traced: points only gives "0", coupons only gives ",1", both
                                    // give "0,1", and neither gives "".
                                    if (decPointMny > 0)
                                    {
                                        strBenefitType = "0";
                                    }
                                    if (decCouponMny > 0)
                                    {
                                        strBenefitType += ",1";
                                    }
                                    string strMsg = "";
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][totalmoney]{0} ", decTotalMny), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][pointmny]{0} ", decPointMny), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][couponmny]{0} ", decCouponMny), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][paymoney]{0} ", decPayMny), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strCouponList]{0} ", strCouponList), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][usablepointnum]{0} ", intUsablepointNum), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][cardlist]{0} ", strCardUserMoneyList), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][cardmny]{0} ", decCardMny), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strPatientId]{0} ", strPatientId), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strOPDrPlanId]{0} ", strOPDrPlanId), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strNo]{0} ", strNo), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][decCangetByuse]{0} ", decChargePoint), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strBenefittype]{0} ", strBenefitType), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][type]{0} ", strType), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][appointmenttype]{0} ", strAppointmentType), "");
                                    // int.Parse(strNo) runs inside the argument list, so a
                                    // non-numeric slot number throws before settlement and leads
                                    // to FAIL. Pay type "5" is fixed for registration.
                                    clsCtl_Registration m_ctlReg = new clsCtl_Registration(strHjalriria);
                                    ret = m_ctlReg.m_lngRegCharge(strAccountId, strVPId
                                                                , strPatientId, strOPDrPlanId
                                                                , int.Parse(strNo), decTotalMny, decPayMny
                                                                , "5", strBenefitType
                                                                , strCouponList, decCouponMny, intUsablepointNum
                                                                , decPointMny, strCardUserMoneyList, decCardMny
                                                                , strOrderno, ref strMsg, decChargePoint, false, transactionId, out_trade_no, strAppointmentType);
                                    if (ret > 0)
                                    {
                                        blnReuslut = true;
                                        // Same pattern as the prescription link, but pointing at
                                        // /Appointment/RegisterResult with the order number and
                                        // hospital code.
                                        string strRecipeUrl = WebConfigurationManager.AppSettings["WEB_URL"] + "/Appointment/RegisterResult?orderno=" + strOrderno + "&hjalririaid=" + strHjalriria;
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][url]{0} ", strRecipeUrl), "");
                                        // As in the prescription branch, an empty catch keeps
                                        // notification failures from changing the SUCCESS reply.
                                        try
                                        {
                                            wxcommon.m_mthWriteLog("[Log][ProcessNotify][向微信端发送信息]", "");
                                            clsCtl_Common common = new clsCtl_Common("");
                                            string hsname = "", strWXId = "";
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strCustomHjalririaConfig]{0} ", strCustomHjalririaConfig), "");
                                            ZalranexPayConfigCustom m_wxCustomConfig = new ZalranexPayConfigCustom(strCustomHjalririaConfig);
                                            string devlopID = m_wxCustomConfig.AppId;
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][m_wxCustomConfig.devlopID]{0} ", m_wxCustomConfig == null ? "null" : devlopID), "");
                                            DataTable dt_wxinfo = new DataTable();
                                            common.m_lngGetOpenId(strCustomAccountID, devlopID, ref dt_wxinfo);
                                            if (dt_wxinfo != null)
                                            {
                                                if (dt_wxinfo.Rows.Count > 0)
                                                {
                                                    strWXId = dt_wxinfo.Rows[0]["openid_vchr"].ToString();
                                                    wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strWXId]{0} ", strWXId), "");
                                                }
                                            }
                                            string strPatientName = "", strPatientSex = "", strDeptName = "", strDoctorName = "";
                                            string strShiDuan = "";
                                            clsCtl_Registration m_ctlregistration = new clsCtl_Registration(strHjalriria);
                                            clsOPDoctorPlan_VO planvo = null;
                                            // ret is reused here. The settlement result is already
                                            // held in blnReuslut, so this lookup's return does not
                                            // affect the reply; only a null planvo is checked.
                                            ret = m_ctlregistration.m_lngGetDoctorPlanByPlanId(strOPDrPlanId, ref planvo);
                                            if (planvo != null)
                                            {
                                                wxcommon.m_mthWriteLog("[Log][MIANBAO]" + planvo.m_strOnlineView + "->" + strOPDrPlanId + "->" + planvo.m_strStartTime, "");
                                                if (!string.IsNullOrEmpty(planvo.m_strOnlineView))
                                                {
                                                    DateTime dtx = DateTime.Parse(planvo.m_strPlanDate);
                                                    // m_strStartTime is expected as "HH:mm", since ":00"
                                                    // is appended before parsing.
                                                    DateTime dtstart = DateTime.Parse(dtx.ToString("yyyy-MM-dd") + " " + planvo.m_strStartTime + ":00");
                                                    // Slot start is plan start + (slot number − 1) ×
                                                    // interval minutes. For a start of "08:00", interval
                                                    // "10" and strNo "3", this gives 08:20.
                                                    dtstart = dtstart.AddMinutes((int.Parse(strNo) - 1) * int.Parse(planvo.m_strTimeInterval));
                                                    string s = dtstart.ToString("HH:mm");
                                                    // strShiDuan is set only when the online view
                                                    // contains the computed time followed by "-" and the
                                                    // appointment type is "1". Otherwise an empty string
                                                    // goes to the message.
                                                    if (planvo.m_strOnlineView.Contains(s + "-") && strAppointmentType == "1")
                                                    {
                                                        strShiDuan = dtx.ToString("yyyy年MM月dd日") + " " + s;
                                                    }
                                                }
                                            }
                                            // Patient, department, doctor and hospital names are
                                            // filled through ref parameters. The return value is
                                            // ignored, so any name it does not set stays empty.
                                            common.m_lngGetRegisterInfo(strPatientId, strOPDrPlanId, strHjalriria, ref strPatientName, ref strPatientSex, ref strDeptName, ref strDoctorName, ref hsname);
                                            //微信模板消息发送
                                            TemplateMessage.s_mthWxGuaHaoSendInfoAndMiniProgram(strWXId, strRecipeUrl,
                                                                strPatientName, strPatientSex,
                                                                hsname, strDeptName
                                                                , strDoctorName
                                                                , strOrderno, strCustomHjalririaConfig, strShiDuan, "#111E3F");
                                            // These logs run after the send, so they are skipped
                                            // whenever the send throws.
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][hsname]{0} ", hsname), "");
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strWXId]{0} ", strWXId), "");
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strPatientName]{0} ", strPatientName), "");
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strPatientSex]{0} ", strPatientSex), "");
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strDeptName]{0} ", strDeptName), "");
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strDoctorName]{0} ", strDoctorName), "");
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                    else
                                    {
                                        wxcommon.m_mthWriteLog(string.Format("[B][Log][ZalranexPayResultNotify.ProcessNotify][订单id][orderno]{0} ", strOrderno), "");
                                        wxcommon.m_mthWriteLog(string.Format("[B][Log][ZalranexPayResultNotify.ProcessNotify][结算][lngRes]{0} ", ret), "");
                                    }
                                }
                                else if (strType == "2")
                                {
                                    //充值卡购买
                                    string strMoneyId = dr["moneyid_vchr"].ToString();
                                    // This branch takes the open id straight from the notification
                                    // for the order update. The template message below still looks
                                    // it up through the custom account.
                                    string strOpenId = notifyData.GetValue("openid").ToString();
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strMoneyId]{0} ", strMoneyId), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][strOpenId]{0} ", strOpenId), "");
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][type]{0} ", strType), "");
                                    // Amount traced: total_fee "1050" gives 1050 / 100 = 10.5,
                                    // formatted "10.50". The type argument int.Parse("2") is
                                    // simply 2.
                                    clsCtl_Recharge m_ctlMoneyCard = new clsCtl_Recharge(strAccountId);
                                    //修改订单操作
                                    ret = m_ctlMoneyCard.m_lngUpdateMoneyCardOrder(strOrderno, strVPId, strHjalriria, strMoneyId, int.Parse("2"),
                                        transactionId, out_trade_no,
                                        (float.Parse(price) / 100f).ToString("F"), strOpenId);
                                    // A return below 1 is logged through Log.Error with the order
                                    // number, raw total_fee and hospital code for manual checking.
                                    // blnReuslut stays false, so the callback is answered FAIL.
                                    if (ret < 1)
                                    {
                                        Log.Error("WxPayResult", string.Format("订单号：{0}已经完成支付！支付金额：{1},所属医院：{2},请核对！", strOrderno, price, strHjalriria));
                                    }
                                    else
                                    {
                                        blnReuslut = true;
                                        // Only a successful order update reaches the notification,
                                        // again inside a try whose failures are discarded.
                                        try
                                        {
                                            clsCtl_Common common = new clsCtl_Common("");
                                            string strWXId = "";
                                            DataTable dtOutWxinfo = null;
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strCustomHjalririaConfig]{0} ", strCustomHjalririaConfig), "");
                                            ZalranexPayConfigCustom m_wxCustomConfig = new ZalranexPayConfigCustom(strCustomHjalririaConfig);
                                            string devlopID = m_wxCustomConfig.AppId;
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][m_wxCustomConfig.devlopID]{0} ", m_wxCustomConfig == null ? "null" : devlopID), "");
                                            DataTable dt_wxinfo = new DataTable();
                                            common.m_lngGetOpenId(strCustomAccountID, devlopID, ref dt_wxinfo);
                                            if (dt_wxinfo != null)
                                            {
                                                if (dt_wxinfo.Rows.Count > 0)
                                                {
                                                    strWXId = dt_wxinfo.Rows[0]["openid_vchr"].ToString();
                                                    wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strWXId]{0} ", strWXId), "");
                                                }
                                            }
                                            // The message is sent only when the card-purchase
                                            // details return at least one row. Otherwise the
                                            // branch still ends with SUCCESS and no message.
                                            common.m_lngGetBuyCardInfo(strOrderno, strHjalriria, ref dtOutWxinfo);
                                            if (dtOutWxinfo != null && dtOutWxinfo.Rows.Count > 0)
                                            {
                                                string hsname = dtOutWxinfo.Rows[0]["hjalriria_name_chr"].ToString();
                                                string strUrl = WebConfigurationManager.AppSettings["WEB_URL"] + "/Recharge/WxPayResult?order_no=" + strOrderno + "&hjalririaid=" + strHjalriria;
                                                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][hsname]{0} ", hsname), "");
                                                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][url]{0} ", strUrl), "");

                                                // Card holder, card id, denomination, balance and
                                                // buy time are passed as raw column strings, without
                                                // formatting.
                                                TemplateMessage.s_mthWxBuyCardSendInfo(strWXId, strUrl, dtOutWxinfo.Rows[0]["name_vchr"].ToString(), dtOutWxinfo.Rows[0]["usermoneyid_vchr"].ToString()
                                                    , hsname, dtOutWxinfo.Rows[0]["denomination_dec"].ToString(), dtOutWxinfo.Rows[0]["totalaccount_dec"].ToString(),
                                                        dtOutWxinfo.Rows[0]["buytime_dat"].ToString(), strCustomHjalririaConfig, "#111E3F");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The query succeeded but returned no rows. This is only logged,
                                // and blnReuslut stays false.
                                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][查询数据库订单不存在][orderno]{0}dtOrderInfo.rows.count=0 ", strOrderno), "");
                            }
                        }
                        else
                        {
                            // A non-positive return from m_lngGetOrderInfo is treated like a
                            // missing order: logged only, then answered FAIL.
                            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][查询数据库订单不存在][orderno]{0} ", strOrderno), "");
                        }
                    }
                    catch (Exception ex)
                    {
                        // The full exception goes to the default log and the stack trace to the
                        // "Error" log file. blnReuslut is reset to false in case the exception
                        // came after a settlement already succeeded.
                        wxcommon.m_mthWriteLog(string.Format("[B][Exception][ProcessRequest]{0}", ex.ToString()), "");
                        wxcommon.m_mthWriteLog(string.Format("[B][Exception][ProcessRequest]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
                        blnReuslut = false;
                    }
                    // Exactly one of these two replies is written for every callback that passed
                    // QueryOrder, whatever happened in the settlement try.
                    if (blnReuslut)
                    {
                        // SUCCESS tells the payment platform that the local settlement is done; it
                        // reuses the log label of the query-failure path.
                        var resFail = new ZalranexPayData("");
                        resFail.SetValue("return_code", "SUCCESS");
                        resFail.SetValue("return_msg", "后台处理支付成功");
                        resFail.SetValue("result_code", "SUCCESS");
                        resFail.SetValue("nonce_str", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        resFail.SetValue("sign", notifyData.GetValue("sign").ToString());
                        wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][订单查询失败]"), "");
                        httpContextBase.Response.Write(resFail.ToXml());
                        httpContextBase.Response.End();
                    }
                    else
                    {
                        // FAIL covers every settlement-side problem without saying which one; the
                        // logs written above record the details.
                        var resFail = new ZalranexPayData("");
                        resFail.SetValue("return_code", "FAIL");
                        resFail.SetValue("return_msg", "后台处理支付失败");
                        resFail.SetValue("result_code", "FAIL");
                        resFail.SetValue("nonce_str", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        resFail.SetValue("sign", notifyData.GetValue("sign").ToString());
                        wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayResultNotify.ProcessNotify][订单查询失败]"), "");
                        httpContextBase.Response.Write(resFail.ToXml());
                        httpContextBase.Response.End();
                    }
                    httpContextBase.Response.End();
                }
            }
            catch (Exception ex)
            {
                // Exceptions outside the inner try, such as during header parsing, QueryOrder or
                // reply writing, are logged here. No reply body is written by this handler.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPayResultNotify.ProcessNotify]{0}", ex.ToString()), "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPayResultNotify.ProcessNotify]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                // Runs on every exit, including after Response.End and after an exception, closing
                // the log pair opened on entry.
                wxcommon.m_mthWriteLog("离开ZalranexPayResultNotify.ProcessNotify", "");
            }
        }
    }
}
