/*
 * Cancels an outpatient registration made through WeChat and, when the request names a WeChat
 * transaction, refunds its payment first. The single action decrypts a five-pair parameter string,
 * looks up the order row for the register number, and applies the same refusal checks in either
 * branch: already cancelled, prescription issued or fee paid. In the refund branch, the WeChat
 * order is queried to choose between two paths: recording a refund that is already under way, or
 * creating a local refund record, calling the refund API and then cancelling the registration.
 * Every outcome is an anonymous `{ret, msg}` object, optionally with `refund_fee`, returned as
 * JSON. Branches that only set that object fall through to the final return.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;  //为了调用IQueryable(类似js中的object对象)扩展方法Paging(自定义的扩展方法)返回JSON格式数据
using System.Web;
using System.Web.Mvc;
using WxPayAPI;
using WcfBiz;
using Newtonsoft.Json;
using System.Web.Security;
using System.Net.Http;
using System.Net.Http.Headers;
using solnonor.Attributes;

namespace solnonor.Controllers
{
    public partial class PayController : Controller
    {
        /// <summary>
        /// 取消挂号并退款
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        [Authentication]
        public ActionResult AjaxCancelRegisterAndRefund()
        {
            #region
            // Set only by m_lngCheckRegister. When true, the registration can no longer be
            // cancelled, and strmsg then tells which reason applies.
            bool blnCancelFlag = false;
            // Response payload. Paths that assign it without returning (the inner catch, the
            // missing-parameter else, and a missing row in the cancel-only branch) reach the
            // single `return Json(oJsonObject)` at the end, after the finally block has logged the
            // exit.
            object oJsonObject = null;

            Common.WeChat.wxcommon.m_mthWriteLog("进入CancelRegisterAndRefund", "", "");
            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][URL]{0} ", Request.Url.ToString()), "", "");

            try
            {
                // Reading `.Value` throws NullReferenceException when the accountId cookie is
                // absent. The outer catch then answers with the generic "微信取消挂号退费失败" message.
                string cookisValue = HttpContext.Request.Cookies["accountId"].Value;

                // The whole parameter set arrives as one DES-encrypted form field. An empty or
                // whitespace field is rejected before decryption is attempted.
                string strCollect = Request.Form["params"];
                if (string.IsNullOrWhiteSpace(strCollect))
                {
                    oJsonObject = new { ret = 0, msg = "传参丢失！" };
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]传参丢失", "", "");
                    return Json(oJsonObject);
                }

                Dictionary<string, string> dicParams = new Dictionary<string, string>();

                try
                {
                    // After decryption, the text is a query-style string such as
                    // "hsid=H&orderno=O&transaction_id=T&total_fee=10&refund_fee=10", split on '&'
                    // into pairs.
                    string[] strParams = Common.DES.DESDecrypt(strCollect).Split('&');
                    // Exactly the first five pairs are read, and any further pairs are ignored.
                    // Fewer than five pairs, a pair without '=', or a repeated key (Dictionary.Add
                    // throws) all land in the catch below. For a pair such as "a=b=c", only "b" is
                    // kept.
                    for (var i = 0; i < 5; i++)
                    {
                        var split = strParams[i].Split('=');
                        dicParams.Add(split[0], split[1]);
                    }
                }
                catch (Exception)
                {
                    oJsonObject = new { ret = 0, msg = "参数解析失败！" };
                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]参数解析失败", "", "");
                    return Json(oJsonObject);
                }

                // The indexer throws KeyNotFoundException if any of these five names was absent
                // from the five parsed pairs. That exception is handled by the outer catch, not
                // the parse-failure branch above.
                string strHjalririaID = dicParams["hsid"];
                string strRegisterNO = dicParams["orderno"];
                string strTransactionID = dicParams["transaction_id"];
                string strTotalFee = dicParams["total_fee"];
                string strRefundFee = dicParams["refund_fee"];

                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strHjalririaID]{0} ", strHjalririaID), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strRegisterNO]{0} ", strRegisterNO), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTransactionID]{0} ", strTransactionID), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTotalFee]{0} ", strTotalFee), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strRefundFee]{0} ", strRefundFee), "", "");

                string strOpID = "";
                // The registration helper is bound to the hospital id from the request, so every
                // later lookup and cancellation goes through that hospital's context.
                clsCtl_Registration obj = new clsCtl_Registration(strHjalririaID);
                // Fills strOpID with the employee id configured for this role. The returned code
                // is overwritten at the next assignment to lngRes; only an empty strOpID is
                // treated as an error, and that check comes later in each branch.
                long lngRes = obj.m_lngGetEmpIDByRole("微信挂号员", ref strOpID);

                // Three-way dispatch on the request. With orderno, hsid and transaction_id
                // present, the code refunds and then cancels. With only orderno and hsid, it
                // cancels without a refund. Otherwise, it reports which of the first two is empty.
                if (!string.IsNullOrWhiteSpace(strRegisterNO) && !string.IsNullOrWhiteSpace(strHjalririaID) && !string.IsNullOrWhiteSpace(strTransactionID))
                {
                    decimal total_fee_mny;
                    // Amounts arrive in yuan as decimal text and must parse as a positive number.
                    // For example, "0" or "abc" is rejected here before any database or WeChat
                    // call.
                    if (!Decimal.TryParse(strTotalFee, out total_fee_mny) || total_fee_mny <= 0)
                    {
                        oJsonObject = new { ret = 0, msg = "退款申请接口中，total_fee参数错误！" };
                        Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]退款申请接口中，total_fee参数错误", "", "");
                        return Json(oJsonObject);
                    }

                    decimal refund_fee_mny;
                    if (!Decimal.TryParse(strRefundFee, out refund_fee_mny) || refund_fee_mny <= 0)
                    {
                        oJsonObject = new { ret = 0, msg = "退款申请接口中，refund_fee参数错误！" };
                        Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]退款申请接口中，refund_fee参数错误", "", "");
                        return Json(oJsonObject);
                    }

                    // Reset so that a failure from the role lookup cannot be mistaken for a result
                    // of the steps below.
                    lngRes = -1;
                    DataTable dtRegisterOrderInfo = null;
                    try
                    {
                        // The operator id is required both for the refund record and for the
                        // cancellation, so the check runs before any lookup is made.
                        if (string.IsNullOrWhiteSpace(strOpID))
                        {
                            oJsonObject = new { ret = 0, msg = "退款申请接口中，微信挂号员配置为空，请配置员工ID！" };
                            Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]退款申请接口中，微信挂号员配置为空，请配置员工ID", "", "");
                            return Json(oJsonObject);
                        }

                        // Loads the order and registration row by the request's orderno. A null
                        // table or an empty table both lead to "订单不存在".
                        lngRes = obj.m_lngGetRegisterOrderInfoByHjalririaID(strRegisterNO, ref dtRegisterOrderInfo);

                        if (dtRegisterOrderInfo != null && dtRegisterOrderInfo.Rows.Count > 0)
                        {
                            // Only the first row is used, even if the query returns more than one.
                            DataRow dr = dtRegisterOrderInfo.Rows[0];

                            // Each column is read with DBNull mapped to an empty string. The
                            // emptiness checks further down therefore treat a NULL column and an
                            // empty column the same way.
                            string strTemp_TransactionID = dr["wxtransactionid_vchr"] == DBNull.Value ? "" : dr["wxtransactionid_vchr"].ToString();
                            string strTemp_OutTradeNO = dr["wxouttradeno_vchr"] == DBNull.Value ? "" : dr["wxouttradeno_vchr"].ToString();
                            string strTemp_OrderNO = dr["orderno_vchr"] == DBNull.Value ? "" : dr["orderno_vchr"].ToString();
                            string strTemp_PayStatus = dr["paystatus_int"] == DBNull.Value ? "" : dr["paystatus_int"].ToString();
                            string strTemp_PatientID = dr["patientid_chr"] == DBNull.Value ? "" : dr["patientid_chr"].ToString();
                            string strTemp_PatientCardID = dr["patientcardid_chr"] == DBNull.Value ? "" : dr["patientcardid_chr"].ToString();
                            string strTemp_WechatOpenID = dr["weixinopenid_vchr"] == DBNull.Value ? "" : dr["weixinopenid_vchr"].ToString();
                            string strTempRegisterNO = dr["registerno_chr"] == DBNull.Value ? "" : dr["registerno_chr"].ToString();
                            string strTemp_PatientName = dr["patientname"] == DBNull.Value ? "" : dr["patientname"].ToString();
                            string strTemp_DeptName = dr["deptname_vchr"] == DBNull.Value ? "" : dr["deptname_vchr"].ToString();
                            string strTemp_DoctorName = dr["doctorname"] == DBNull.Value ? "" : dr["doctorname"].ToString();
                            string strTemp_RegDate = dr["registerdate_dat"] == DBNull.Value ? "" : dr["registerdate_dat"].ToString();
                            string strTemp_RegOp = dr["registerop_vchr"] == DBNull.Value ? "" : dr["registerop_vchr"].ToString();
                            string strTemp_Msg = "";

                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_TransactionID]{0} ", strTemp_TransactionID), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_OutTradeNO]{0} ", strTemp_OutTradeNO), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_OrderNO]{0} ", strTemp_OrderNO), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_PayStatus]{0} ", strTemp_PayStatus), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_PatientID]{0} ", strTemp_PatientID), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_PatientCardID]{0} ", strTemp_PatientCardID), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_WechatOpenID]{0} ", strTemp_WechatOpenID), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTempRegisterNO]{0} ", strTempRegisterNO), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_PatientName]{0} ", strTemp_PatientName), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_DeptName]{0} ", strTemp_DeptName), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_DoctorName]{0} ", strTemp_DoctorName), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_RegDate]{0} ", strTemp_RegDate), "", "");
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_RegOp]{0} ", strTemp_RegOp), "", "");

                            // A row without register number, patient id or card id is refused as
                            // inconsistent before any WeChat call is made.
                            if (!string.IsNullOrWhiteSpace(strTempRegisterNO) && !string.IsNullOrWhiteSpace(strTemp_PatientID) && !string.IsNullOrWhiteSpace(strTemp_PatientCardID))
                            {
                                int iTotalCall = 0;
                                int iRetLoseCall = 0;
                                // Fills two counters for the registration. If the first is
                                // positive and larger than the second, the registration counts as
                                // already cancelled. For example, 2 and 1 are refused, while 0 and
                                // 0 or 1 and 1 continue.
                                obj.m_mthGetTimesByRegitsterNO(strTempRegisterNO, strTemp_PatientCardID, ref iTotalCall, ref iRetLoseCall);
                                if (iTotalCall > 0 && iTotalCall > iRetLoseCall)
                                {
                                    oJsonObject = new { ret = 0, msg = "该挂号已经退号！" };
                                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]该挂号已经退号", "", "");
                                    return Json(oJsonObject);
                                }

                                string strmsg = "";
                                // A return value of 0 is only logged and does not stop the flow.
                                // The decision rests entirely on blnCancelFlag, which stays false
                                // unless the call sets it.
                                if (obj.m_lngCheckRegister(strTempRegisterNO, ref blnCancelFlag, ref strmsg) == 0)
                                {
                                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]系统检测不到该挂号是否被收过费", "", "");
                                }

                                // With the flag set, strmsg "0" selects the prescription message,
                                // and any other value selects the fee-paid message. Both cases
                                // refuse the cancellation.
                                if (blnCancelFlag)
                                {
                                    if (strmsg == "0") //已开处方
                                    {
                                        oJsonObject = new { ret = 0, msg = "该挂号已经开过处方，不能再退号！" };
                                        Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]该挂号已经开过处方，不能再退号", "", "");
                                        return Json(oJsonObject);
                                    }
                                    else
                                    {
                                        oJsonObject = new { ret = 0, msg = "该挂号已经交过费，不能再退号！" };
                                        Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]该挂号已经交过费，不能再退号", "", "");
                                        return Json(oJsonObject);
                                    }
                                }
                            }
                            else
                            {
                                oJsonObject = new { ret = 0, msg = "该挂号存在信息异常，请确认！" };
                                Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]该挂号存在信息异常，请确认", "", "");
                                return Json(oJsonObject);
                            }


                            // The transaction id sent by the client must equal the one stored for
                            // the order. Without this check, the refund could target a payment
                            // that does not belong to this registration.
                            if (strTransactionID == strTemp_TransactionID)
                            {
                                if (!string.IsNullOrWhiteSpace(strTemp_PayStatus))
                                {
                                    // Pay status values as handled here: "-1" is refused as
                                    // already refunded, "2" proceeds, and any other non-empty
                                    // value is refused as unpaid. An empty status is handled by
                                    // the outer else.
                                    if (strTemp_PayStatus == "-1")
                                    {
                                        oJsonObject = new { ret = 0, msg = "订单已经退款！" };
                                        Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]订单已经退款", "", "");
                                        return Json(oJsonObject);
                                    }
                                    else if (strTemp_PayStatus != "2")
                                    {
                                        oJsonObject = new { ret = 0, msg = "此订单还没有付款！" };
                                        Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]此订单还没有付款", "", "");
                                        return Json(oJsonObject);
                                    }

                                    // The query identifies the order by the WeChat transaction id
                                    // when the row has one, and otherwise by the merchant order
                                    // number.
                                    WxPayData queryData = new WxPayData(strHjalririaID);
                                    if (!string.IsNullOrWhiteSpace(strTemp_TransactionID))
                                    {
                                        queryData.SetValue("transaction_id", strTemp_TransactionID);//填入微信订单号
                                    }
                                    else
                                    {
                                        queryData.SetValue("out_trade_no", strTemp_OutTradeNO);//填入商户订单号
                                    }

                                    // A null result is treated as a failed call and returned as a
                                    // retryable error. A non-null result is logged as XML before
                                    // its fields are inspected.
                                    WxPayData resultVerify = WxPayApi.OrderQuery(strHjalririaID, queryData, 6);

                                    if (resultVerify != null)
                                    {
                                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][A][resultVerify]{0} ", resultVerify.ToXml()), "", "");
                                    }
                                    else
                                    {
                                        oJsonObject = new { ret = 0, msg = "微信API查询订单失败，请重试！" };
                                        Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund][A]微信API查询订单失败，请重试", "", "");
                                        return Json(oJsonObject);
                                    }

                                    // Both return_code and result_code must be "SUCCESS" before
                                    // trade_state is read. If a field is missing, GetValue yields
                                    // null and `.ToString()` throws, which the inner catch reports
                                    // as "微信退款并取消挂号时出错".
                                    if (resultVerify.GetValue("return_code").ToString() == "SUCCESS" && resultVerify.GetValue("result_code").ToString() == "SUCCESS")
                                    {
                                        string strRefundID = "";
                                        decimal ql_mny = 0;
                                        //支付成功，可以退款
                                        //退款中（已经发起过退款）

                                        clsCtl_Pay obj_Pay = new clsCtl_Pay();
                                        // trade_state decides the path. "REFUND" means a refund
                                        // already exists, so it is only recorded here. "SUCCESS"
                                        // means the order is paid and a new refund is requested.
                                        // Any other state is refused.
                                        if (resultVerify.GetValue("trade_state").ToString() == "REFUND")   //退款中（已经发起过退款）
                                        {
                                            // Reuses the same query data to ask for the refund
                                            // details of the order. The result replaces
                                            // resultVerify, so the checks that follow apply to the
                                            // refund query.
                                            resultVerify = WxPayApi.RefundQuery(strHjalririaID, queryData, 6);

                                            if (resultVerify != null)
                                            {
                                                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][B][resultVerify]{0} ", resultVerify.ToXml()), "", "");
                                            }
                                            else
                                            {
                                                oJsonObject = new { ret = 0, msg = "微信API查询订单失败，请重试！" };
                                                Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund][B]微信API查询订单失败，请重试", "", "");
                                                return Json(oJsonObject);
                                            }

                                            if (resultVerify.GetValue("return_code").ToString() == "SUCCESS" && resultVerify.GetValue("result_code").ToString() == "SUCCESS")
                                            {
                                                // Only the first refund entry of the query is used,
                                                // both for its id and for the amount recorded.
                                                strRefundID = resultVerify.GetValue("refund_id_0").ToString();
                                                // WeChat amounts are integers in fen. For example,
                                                // "1500" parses to 1500 and becomes 15.00 yuan after
                                                // division by 100. If parsing fails, ql_mny stays 0,
                                                // the amount then differs from the requested refund,
                                                // and 0 is recorded.
                                                Decimal.TryParse(resultVerify.GetValue("total_fee").ToString(), out ql_mny);
                                                ql_mny = ql_mny / 100;
                                                strTemp_Msg = string.Format("微信订单{0}已退款成功", strTemp_TransactionID);
                                                // When the amount reported by WeChat differs from
                                                // the requested refund, the WeChat figure replaces
                                                // refund_fee_mny. The message also records the
                                                // mismatch, and both flow into the database record
                                                // and the response.
                                                if (ql_mny != refund_fee_mny)
                                                {
                                                    refund_fee_mny = ql_mny;
                                                    strTemp_Msg = string.Format("微信订单{0}已退款成功,但应退款金额不等于已经退金额", strTemp_TransactionID);
                                                }
                                                // Records the refund against the local order. This
                                                // path returns without calling m_lngCancelReg, so
                                                // the registration itself is not cancelled here.
                                                lngRes = obj_Pay.m_lngWxRefund(strTemp_OrderNO, strHjalririaID, refund_fee_mny, strTemp_Msg, strOpID, strRefundID);

                                                if (lngRes > 0)
                                                {
                                                    // A positive result from the refund-recording call
                                                    // counts as success. The response carries the amount
                                                    // actually recorded, which may differ from the
                                                    // amount the client sent.
                                                    oJsonObject = new { ret = 1, msg = strTemp_Msg, refund_fee = refund_fee_mny };

                                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][A][CancelRegisterAndRefund][strTemp_Msg]", strTemp_Msg), "", "");
                                                    return Json(oJsonObject);
                                                }
                                                else
                                                {
                                                    // ret stays 1 even though recording failed. The
                                                    // failure is shown only in the message text that the
                                                    // client displays.
                                                    strTemp_Msg = string.Format("{0}，记录数据库时失败！请联系管理员", strTemp_Msg);
                                                    oJsonObject = new { ret = 1, msg = strTemp_Msg, refund_fee = refund_fee_mny };

                                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][B][CancelRegisterAndRefund][strTemp_Msg]", strTemp_Msg), "", "");
                                                    return Json(oJsonObject);
                                                }
                                            }
                                            else
                                            {
                                                // The refund query did not return SUCCESS. The
                                                // response still has ret 1 with the requested
                                                // amount, and nothing is written to the database on
                                                // this path.
                                                strTemp_Msg = string.Format("微信订单{0}已退款成功，但验证退款金额时失败,请重试", strTemp_TransactionID);
                                                oJsonObject = new { ret = 1, msg = strTemp_Msg, refund_fee = refund_fee_mny };

                                                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][C][CancelRegisterAndRefund][strTemp_Msg]", strTemp_Msg), "", "");
                                                return Json(oJsonObject);
                                            }
                                        }
                                        else if (resultVerify.GetValue("trade_state").ToString() == "SUCCESS")  //支付成功，可以退款
                                        {
                                            // Verifies the order total against WeChat in fen. For
                                            // example, total_fee 12.50 yuan becomes 1250 after
                                            // scaling and must equal the returned "1250" exactly.
                                            // A total with more than two decimals can never match
                                            // this check.
                                            if (!Decimal.TryParse(resultVerify.GetValue("total_fee").ToString(), out ql_mny) || ql_mny != total_fee_mny * 100)
                                            {
                                                oJsonObject = new { ret = 0, msg = "订单总金额验证失败！" };
                                                Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]订单总金额验证失败", "", "");
                                                return Json(oJsonObject);
                                            }

                                            //发起微信退款
                                            Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]微信退款开始", "", "");

                                            // The per-hospital configuration supplies the merchant
                                            // id. That id is used both as the refund operator and
                                            // in the local refund record.
                                            WxPayConfigCustom WxPayConfigCustomTemp = new WxPayConfigCustom(strHjalririaID);
                                            WxPayData refData = new WxPayData(strHjalririaID);

                                            if (!string.IsNullOrWhiteSpace(strTemp_TransactionID))
                                            {
                                                refData.SetValue("transaction_id", strTemp_TransactionID);//填入微信订单号
                                            }
                                            else
                                            {
                                                refData.SetValue("out_trade_no", strTemp_OutTradeNO);//填入商户订单号
                                            }

                                            // Convert.ToInt32 on a decimal rounds to the nearest
                                            // integer, with ties going to the even number. For
                                            // example, a refund of 3.345 becomes 334.5 after
                                            // scaling and is sent as 334 fen. The total already
                                            // matched exactly above.
                                            refData.SetValue("total_fee", System.Convert.ToInt32(total_fee_mny * 100));
                                            refData.SetValue("refund_fee", System.Convert.ToInt32(refund_fee_mny * 100));

                                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][total_fee_mny * 100]{0} ", System.Convert.ToInt32(total_fee_mny * 100)), "", "");
                                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][refund_fee_mny * 100]{0} ", System.Convert.ToInt32(refund_fee_mny * 100)), "", "");

                                            // Reusing the merchant order number as the refund
                                            // number gives each order a single refund number, so
                                            // repeated requests for the same order carry the same
                                            // out_refund_no.
                                            refData.SetValue("out_refund_no", strTemp_OutTradeNO);//退款单号使用商户订单号
                                            refData.SetValue("op_user_id", WxPayConfigCustomTemp.MCHID);   //操作员默认为商户号

                                            //生成退款记录
                                            string strRefundNO = "";
                                            // The local refund record is created before WeChat is
                                            // called. If creation fails, or no refund number comes
                                            // back, the request stops before any money moves. The
                                            // record is later updated with status 1 for success or
                                            // 2 for failure.
                                            lngRes = obj_Pay.m_lngCreateWechatRefundRecordByHjalririaID(strTemp_OrderNO, strOpID, WxPayConfigCustomTemp.MCHID, out strRefundNO, strHjalririaID);
                                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][lngRes]{0} ", lngRes), "", "");
                                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strRefundNO]{0} ", strRefundNO), "", "");
                                            if (lngRes <= 0 || string.IsNullOrWhiteSpace(strRefundNO))
                                            {
                                                oJsonObject = new { ret = 0, msg = "创建微信订单退款记录失败" };
                                                Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]创建微信订单退款记录失败", "", "");
                                                return Json(oJsonObject);
                                            }

                                            // If the call returns null, the response reports
                                            // failure and the refund record created above is left
                                            // without a status update.
                                            WxPayData result = WxPayApi.Refund(strHjalririaID, refData, 6);

                                            if (result != null)
                                            {
                                                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][A][result]{0} ", result.ToXml()), "", "");
                                            }
                                            else
                                            {
                                                oJsonObject = new { ret = 0, msg = "微信API提交退款申请失败，请重试！" };
                                                Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]微信API提交退款申请失败，请重试", "", "");
                                                return Json(oJsonObject);
                                            }

                                            // Only when both codes are "SUCCESS" is the refund
                                            // treated as accepted. The code then marks the record
                                            // with status 1 and cancels the registration.
                                            if (result.GetValue("return_code").ToString() == "SUCCESS" && result.GetValue("result_code").ToString() == "SUCCESS")
                                            {
                                                string strCancelMsg = "";
                                                string strDate = "";

                                                // refund_id is WeChat's id for the refund. It is
                                                // stored in the refund record and quoted in the
                                                // message shown to the user.
                                                strRefundID = result.GetValue("refund_id").ToString();
                                                strTemp_Msg = string.Format("微信订单{0}退款成功[{1}]", strTemp_TransactionID, strRefundID);
                                                // The result of this update is not checked. A
                                                // failure here does not change the response.
                                                obj_Pay.m_lngUpdateWechatRefundRecordByHjalririaID(strRefundNO, 1, refund_fee_mny, strTemp_Msg, strRefundID, strHjalririaID);

                                                //取消挂号
                                                DateTime dt = System.DateTime.Now;
                                                // The cancel date is the server's current date in
                                                // its culture's short date format. The orderno from
                                                // the request is passed as the register number.
                                                strDate = dt.ToShortDateString();
                                                lngRes = obj.m_lngCancelReg(strRegisterNO, strOpID, strDate, ref strCancelMsg);
                                                // A positive result means the registration was
                                                // cancelled. The notification below is a best-effort
                                                // step that cannot turn success into failure.
                                                if (lngRes > 0)
                                                {
                                                    //发送取消挂号模板消息
                                                    try
                                                    {
                                                        string strHjalririaName = "";
                                                        // The result link is built from the WEB_URL app
                                                        // setting plus the order number and hospital id. A
                                                        // missing setting leaves only the relative path.
                                                        string strTempUrl = ConfigurationManager.AppSettings["WEB_URL"] + "/Appointment/RegisterResult?orderno=" + strTemp_OrderNO + "&hjalririaid=" + strHjalririaID;
                                                        clsCtl_HjalririaConfig obj_hjalriria = new clsCtl_HjalririaConfig();
                                                        obj_hjalriria.m_lngGetHjalririaNameByHjalririaID(out strHjalririaName, strHjalririaID);
                                                        // A notification is sent only when the row has a
                                                        // WeChat open id and the hospital name resolved to a
                                                        // non-empty value. Otherwise the step is skipped
                                                        // silently.
                                                        if (!string.IsNullOrWhiteSpace(strTemp_WechatOpenID) && !string.IsNullOrWhiteSpace(strHjalririaName))
                                                        {
                                                            Common.WeChat.TemplateMessage.s_mthWxOpdCancelRegisterSendInfo(
                                                                                strTemp_WechatOpenID,
                                                                                strTempUrl,
                                                                                strTemp_PatientName,
                                                                                strHjalririaName,
        																		strTemp_DeptName,
                                                                                strTemp_DoctorName,
                                                                                strTemp_RegDate + " " + strTemp_RegOp,
                                                                                strHjalririaID,
        																		"#111E3F");
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Notification errors are logged in two places: the
                                                        // full exception goes to the default log, and the
                                                        // stack trace goes to the "Error" log file.
                                                        // Execution then continues to the success response.
                                                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[C][Exception][CancelRegisterAndRefund]{0}", ex.ToString()), "", "");
                                                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[C][Exception][CancelRegisterAndRefund]{0}", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
                                                    }
                                                    oJsonObject = new { ret = 1, msg = strTemp_Msg, refund_fee = refund_fee_mny };
                                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][D][CancelRegisterAndRefund][strTemp_Msg]", strTemp_Msg), "", "");
                                                    return Json(oJsonObject);
                                                }
                                                else
                                                {
                                                    // The money has already been refunded at this point,
                                                    // so ret stays 1. The failure to cancel the
                                                    // registration appears only in the message.
                                                    strTemp_Msg = string.Format("{0}，记录数据库时失败！请联系管理员", strTemp_Msg);
                                                    oJsonObject = new { ret = 1, msg = strTemp_Msg, refund_fee = refund_fee_mny };

                                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][E][CancelRegisterAndRefund][strTemp_Msg]", strTemp_Msg), "", "");
                                                    return Json(oJsonObject);
                                                }
                                            }
                                            else
                                            {
                                                // The reason is taken from err_code_des when
                                                // present, falling back to return_msg, and then to
                                                // an empty string.
                                                string strResult = result.GetValue("err_code_des") == null ? (result.GetValue("return_msg") == null ? "" : result.GetValue("return_msg").ToString()) : result.GetValue("err_code_des").ToString();
                                                strTemp_Msg = string.Format("微信订单{0}退款失败[{1}]", strTemp_TransactionID, strResult);
                                                oJsonObject = new { ret = 0, msg = strTemp_Msg };
                                                Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]" + strTemp_Msg, "", "");
                                                //更新退款记录为失败
                                                lngRes = obj_Pay.m_lngUpdateWechatRefundRecordByHjalririaID(strRefundNO, 2, refund_fee_mny, strTemp_Msg, "", strHjalririaID);
                                                return Json(oJsonObject);
                                            }
                                        }
                                        else
                                        {
                                            // Reached when the query succeeded but trade_state was
                                            // neither "REFUND" nor "SUCCESS".
                                            oJsonObject = new { ret = 0, msg = "订单还没有付款或已经关闭！" };
                                            Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]订单还没有付款或已经关闭", "", "");
                                            return Json(oJsonObject);
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the order query returned without both
                                        // return_code and result_code set to "SUCCESS".
                                        oJsonObject = new { ret = 0, msg = "微信API没有找到订单，请重试！" };
                                        Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]微信API没有找到订单，请重试", "", "");
                                        return Json(oJsonObject);
                                    }
                                }
                                else
                                {
                                    // The row's pay status column was NULL or empty, so no refund
                                    // decision can be made.
                                    oJsonObject = new { ret = 0, msg = "系统订单支付状态出现异常！" };
                                    Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]系统订单支付状态出现异常", "", "");
                                    return Json(oJsonObject);
                                }

                            }
                            else
                            {
                                // The stored transaction id differs from the one in the request,
                                // so nothing is refunded or cancelled.
                                oJsonObject = new { ret = 0, msg = "参数错误！微信订单ID和数据库记录不匹配" };
                                Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]微信订单ID和数据库记录不匹配", "", "");
                                return Json(oJsonObject);
                            }
                        }
                        else   //记录不存在
                        {
                            oJsonObject = new { ret = 0, msg = "订单不存在！" };
                            Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]订单不存在", "", "");
                            return Json(oJsonObject);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Does not return here. The response falls through the finally block to
                        // the final `Json(oJsonObject)`, and the earlier refund record or refund
                        // may already have been made.
                        oJsonObject = new { ret = 0, msg = "微信退款并取消挂号时出错！" };
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[B][Exception][CancelRegisterAndRefund]{0}", ex.ToString()), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[B][Exception][CancelRegisterAndRefund]{0}", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
                    }
                }
                else if (!string.IsNullOrWhiteSpace(strRegisterNO) && !string.IsNullOrWhiteSpace(strHjalririaID))
                {
                    #region 取消挂号

                    // Cancel-only branch, used when no transaction id was sent. No amounts are
                    // validated, and no WeChat call is made on this path.
                    DataTable dtRegisterOrderInfo2 = new DataTable();
                    lngRes = obj.m_lngGetRegisterOrderInfoByHjalririaID(strRegisterNO, ref dtRegisterOrderInfo2);

                    // If no row is found, this branch assigns nothing to oJsonObject. The final
                    // return then hands a JsonResult with null data back to the client.
                    if (dtRegisterOrderInfo2 != null && dtRegisterOrderInfo2.Rows.Count > 0)
                    {
                        DataRow dr = dtRegisterOrderInfo2.Rows[0];

                        string strTemp_TransactionID = dr["wxtransactionid_vchr"] == DBNull.Value ? "" : dr["wxtransactionid_vchr"].ToString();
                        string strTemp_OutTradeNO = dr["wxouttradeno_vchr"] == DBNull.Value ? "" : dr["wxouttradeno_vchr"].ToString();
                        string strTemp_OrderNO = dr["orderno_vchr"] == DBNull.Value ? "" : dr["orderno_vchr"].ToString();
                        string strTemp_PayStatus = dr["paystatus_int"] == DBNull.Value ? "" : dr["paystatus_int"].ToString();
                        string strTemp_PatientID = dr["patientid_chr"] == DBNull.Value ? "" : dr["patientid_chr"].ToString();
                        string strTemp_PatientCardID = dr["patientcardid_chr"] == DBNull.Value ? "" : dr["patientcardid_chr"].ToString();
                        string strTemp_WechatOpenID = dr["weixinopenid_vchr"] == DBNull.Value ? "" : dr["weixinopenid_vchr"].ToString();
                        string strTempRegisterNO = dr["registerno_chr"] == DBNull.Value ? "" : dr["registerno_chr"].ToString();
                        string strTemp_PatientName = dr["patientname"] == DBNull.Value ? "" : dr["patientname"].ToString();
                        string strTemp_DeptName = dr["deptname_vchr"] == DBNull.Value ? "" : dr["deptname_vchr"].ToString();
                        string strTemp_DoctorName = dr["doctorname"] == DBNull.Value ? "" : dr["doctorname"].ToString();
                        string strTemp_RegDate = dr["registerdate_dat"] == DBNull.Value ? "" : dr["registerdate_dat"].ToString();
                        string strTemp_RegOp = dr["registerop_vchr"] == DBNull.Value ? "" : dr["registerop_vchr"].ToString();
                        string strTemp_Msg = "";

                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_TransactionID]{0} ", strTemp_TransactionID), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_OutTradeNO]{0} ", strTemp_OutTradeNO), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_OrderNO]{0} ", strTemp_OrderNO), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_PayStatus]{0} ", strTemp_PayStatus), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_PatientID]{0} ", strTemp_PatientID), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_PatientCardID]{0} ", strTemp_PatientCardID), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_WechatOpenID]{0} ", strTemp_WechatOpenID), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTempRegisterNO]{0} ", strTempRegisterNO), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_PatientName]{0} ", strTemp_PatientName), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_DeptName]{0} ", strTemp_DeptName), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_DoctorName]{0} ", strTemp_DoctorName), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_RegDate]{0} ", strTemp_RegDate), "", "");
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][CancelRegisterAndRefund][strTemp_RegOp]{0} ", strTemp_RegOp), "", "");

                        // The operator check happens after the lookup here, whereas the refund
                        // branch checks it before.
                        if (string.IsNullOrWhiteSpace(strOpID))
                        {
                            oJsonObject = new { ret = 0, msg = "微信挂号员配置为空，请配置员工ID！" };
                            Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]微信挂号员配置为空，请配置员工ID", "", "");
                            return Json(oJsonObject);
                        }
                        // A paid order that has a WeChat transaction id must go through the refund
                        // branch instead. A paid status without a stored transaction id is not
                        // stopped by this check.
                        if (strTemp_PayStatus == "2" && !string.IsNullOrWhiteSpace(strTemp_TransactionID))
                        {
                            oJsonObject = new { ret = 0, msg = "此订单已经付款，请通过退款取消挂号！" };
                            Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]此订单已经付款，请通过退款取消挂号", "", "");
                            return Json(oJsonObject);
                        }
                        int iTotalCall = 0;
                        int iRetLoseCall = 0;
                        // Same cancelled-already test as in the refund branch. For example,
                        // counters 3 and 2 are refused.
                        obj.m_mthGetTimesByRegitsterNO(strTempRegisterNO, strTemp_PatientCardID, ref iTotalCall, ref iRetLoseCall);
                        if (iTotalCall > 0 && iTotalCall > iRetLoseCall)
                        {
                            oJsonObject = new { ret = 0, msg = "该挂号已经退号！" };
                            Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]该挂号已经退号", "", "");
                            return Json(oJsonObject);
                        }
                        string strmsg = "";
                        // Unlike the refund branch, the return code is ignored without logging,
                        // and only blnCancelFlag is used.
                        obj.m_lngCheckRegister(strTempRegisterNO, ref blnCancelFlag, ref strmsg);
                        if (blnCancelFlag)
                        {
                            oJsonObject = new { ret = 0, msg = strmsg == "0" ? "该挂号已经开过处方，不能再退号！" : "该挂号已经交过费，不能再退号！" };
                            Common.WeChat.wxcommon.m_mthWriteLog("[Log][CancelRegisterAndRefund]该挂号已经开过处方或交过费，不能再退号", "", "");
                            return Json(oJsonObject);
                        }

                        string strCancelMsg = "";
                        string strDate = "";

                        DateTime dt = System.DateTime.Now;
                        strDate = dt.ToShortDateString();
                        // Cancels with today's short date and the configured operator, exactly as
                        // the refund branch does after a successful refund.
                        lngRes = obj.m_lngCancelReg(strRegisterNO, strOpID, strDate, ref strCancelMsg);
                        if (lngRes > 0)
                        {
                            //发送取消挂号模板消息
                            try
                            {
                                string strHjalririaName = "";
                                string strTempUrl = ConfigurationManager.AppSettings["WEB_URL"] + "/Appointment/RegisterResult?orderno=" + strTemp_OrderNO + "&hjalririaid=" + strHjalririaID;
                                clsCtl_HjalririaConfig obj_hjalriria = new clsCtl_HjalririaConfig();
                                obj_hjalriria.m_lngGetHjalririaNameByHjalririaID(out strHjalririaName, strHjalririaID);
                                if (!string.IsNullOrWhiteSpace(strTemp_WechatOpenID) && !string.IsNullOrWhiteSpace(strHjalririaName))
                                {
                                    Common.WeChat.TemplateMessage.s_mthWxOpdCancelRegisterSendInfo(
                                                        strTemp_WechatOpenID,
                                                        strTempUrl,
                                                        strTemp_PatientName,
                                                        strHjalririaName,
        												strTemp_DeptName,
                                                        strTemp_DoctorName,
                                                        strTemp_RegDate + " " + strTemp_RegOp,
                                                        strHjalririaID,
        												"#111E3F");
                                }
                            }
                            catch (Exception ex)
                            {
                                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[C][Exception][CancelRegisterAndRefund]{0}", ex.ToString()), "", "");
                                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[C][Exception][CancelRegisterAndRefund]{0}", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
                            }
                            // strTemp_Msg is still empty at this point, so success is returned
                            // with ret 1 and an empty message.
                            oJsonObject = new { ret = 1, msg = strTemp_Msg };
                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][D][CancelRegisterAndRefund][strTemp_Msg]", strTemp_Msg), "", "");
                            return Json(oJsonObject);
                        }
                        else
                        {
                            // strTemp_Msg is empty here, so the message begins directly with the
                            // database-failure text.
                            strTemp_Msg = string.Format("{0}，记录数据库时失败！请联系管理员", strTemp_Msg);
                            oJsonObject = new { ret = 0, msg = strTemp_Msg };

                            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Log][E][CancelRegisterAndRefund][strTemp_Msg]", strTemp_Msg), "", "");
                            return Json(oJsonObject);
                        }
                    }

                    #endregion
                }
                else
                {
                    // Reached only when orderno or hsid is blank. The message names the first
                    // blank one, orderno first. Nothing is logged, and the response leaves through
                    // the final return.
                    oJsonObject = new { ret = 0, msg = string.Format("微信取消挂号退费失败:参数{0}为空！", string.IsNullOrWhiteSpace(strRegisterNO) ? "strRegisterNO" : (string.IsNullOrWhiteSpace(strHjalririaID) ? "strHjalririaID" : "")) };
                }
            }
            catch (Exception ex)
            {
                // Catches anything the nested handlers do not, including a missing cookie or a
                // missing dictionary key. Its generic message then replaces whatever response had
                // been built.
                oJsonObject = new { ret = 0, msg = "微信取消挂号退费失败！" };
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][CancelRegisterAndRefund]{0}", ex.ToString()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[A][Exception][CancelRegisterAndRefund]{0}", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                // Runs on every exit, including the early returns inside the try, so each request
                // logs both an entry line and an exit line.
                Common.WeChat.wxcommon.m_mthWriteLog("离开CancelRegisterAndRefund", "", "");
            }

            // Shared exit for the paths that only assigned oJsonObject: the inner and outer
            // catches, the missing-parameter else, and a row not found in the cancel-only branch.
            return Json(oJsonObject);
            #endregion
        }
    }
}
