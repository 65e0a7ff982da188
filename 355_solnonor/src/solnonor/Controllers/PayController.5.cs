/*
 * Handles an operator's WeChat Pay refund request. The code checks the posted fields, verifies the
 * operator's number, password, hospital and authority through clsCtl_Common, and confirms that the
 * local order is paid. It then asks WeChat about the trade. If WeChat already shows the trade as
 * refunded, the amount is only reconciled and recorded locally through clsCtl_Pay; otherwise a
 * refund is submitted and, on success, recorded and followed by a template push message. The
 * hospital ID selects the merchant configuration for every WeChat call, and amounts move between
 * yuan in the form and fen in WeChat requests and replies.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;


using Common;
using Common.WeChat;
using solnonor.Attributes;
using WcfBiz;

using WxPayAPI;

namespace solnonor.Controllers
{
    public partial class PayController : Controller
    {
        #region 微信退款
        /// <summary>
        /// Serves the default view to users who pass the Authentication filter with the admin role;
        /// it does no refund work itself.
        /// </summary>
        [Authentication]
        [RoleVerify(new string[] { "admin" })]
        public ActionResult WxRefundTest()
        {
            
            return View();
        }

        /// <summary>
        /// Returns JSON with code 1 for success, including an earlier WeChat refund whose local
        /// record failed, code 3 when the local order is already refunded, and code 0 for every
        /// other rejection; it returns null only after an exception is caught and logged.
        /// </summary>
        [HttpPost]
        public ActionResult WxRefund()
        {
            // Entry and URL are logged before the try, and the finally block writes the matching
            // exit line, so every call leaves a bracketed trace.
            wxcommon.m_mthWriteLog("进入WxRefund", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][WxRefund][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {
                // Amounts arrive as yuan strings; transaction_id and out_trade_no are
                // alternatives, and transaction_id is used whenever both are sent.
                string sTransaction_ID = Request.Form["transaction_id"];
                string sOrderCode = Request.Form["orderno"];//his订单号
                string sOutTradeNo = Request.Form["out_trade_no"]; //商户订单号
                string sTotalFee = Request.Form["total_fee"];
                string sRefundFee = Request.Form["refund_fee"];
                string sRefundReason = Request.Form["refund_info"];//退款原因
                string sOprNo = Request.Form["oprno"];//操作员工号
                string sHjalririaID = Request.Form["hsid"];//医院ID

                // The password is not checked here; it is passed with oprno to
                // m_lngGetEmployeeInfo below.
                string sOprPwd = Request.Form["oprpwd"];
                //从cookie中取
                string sSourceType = HttpContext.Response.Cookies["customhjalririaid"] == null ? "" : HttpContext.Response.Cookies["customhjalririaid"].Value;

                #region validataion
                // Checks run in order and stop at the first failure, so a non-positive or
                // unparsable amount, such as total_fee "0" or "abc", is rejected before any
                // database or WeChat call.
                if (string.IsNullOrEmpty(sOrderCode))
                {
                    return Json(new { code = 0, message = "退款申请接口中，orderno参数不能为空！" }); //JSON格式转换                 
                }
                //必须有医院ID
                if (string.IsNullOrEmpty(sHjalririaID))
                {
                    return Json(new { code = 0, message = "退款申请接口中，hsid参数不能为空！" }); //JSON格式转换                 
                }

                if (string.IsNullOrEmpty(sTransaction_ID) && string.IsNullOrEmpty(sOutTradeNo))
                {
                    return Json(new { code = 0, message = "退款申请接口中，out_trade_no、transaction_id至少填一个！" }); //JSON格式转换                           
                }
                //判断输入的金额
                decimal dTotalFee = 0;
                if (!decimal.TryParse(sTotalFee, out dTotalFee) || dTotalFee <= 0)
                {
                    return Json(new { code = 0, message = "退款申请接口中，total_fee参数错误！" }); //JSON格式转换                           
                }
                decimal dRefundFee = 0;
                if (!decimal.TryParse(sRefundFee, out dRefundFee) || dRefundFee <= 0)
                {
                    return Json(new { code = 0, message = "退款申请接口中，refund_fee参数错误！" }); //JSON格式转换                           
                }

                if (string.IsNullOrEmpty(sOprNo))
                {
                    return Json(new { code = 0, message = "退款申请接口中，oprno参数不能为空！" }); //JSON格式转换                 
                }

                #endregion


                string sEmpID = "";//员工ID
                string sHjalririaID_Emp = "";//医院ID
                // Built with an empty hospital ID for the operator checks; a return value below 1
                // from these methods is a service error, distinct from a lookup that finds
                // nothing.
                clsCtl_Common obj = new clsCtl_Common("");
                //验证操作员
                if ((obj).m_lngGetEmployeeInfo(sOprNo, sOprPwd, ref sHjalririaID_Emp, ref sEmpID) < 1)
                {
                    return Json(new { code = 0, message = "退款申请接口服务出错，请重试！" }); //JSON格式转换  
                }
                else
                {
                    // A successful lookup that leaves sEmpID empty means no match for the number
                    // and password; the employee's hospital must then equal hsid exactly.
                    if (string.IsNullOrEmpty(sEmpID))
                    {
                        return Json(new { code = 0, message = "操作员不存在或密码错误！" }); //JSON格式转换  
                    }
                    //验证医院ID
                    if (sHjalririaID_Emp != sHjalririaID)
                    {
                        return Json(new { code = 0, message = "医院Id不配对！" }); //JSON格式转换 
                    }
                    //验证员工是否有权限
                    bool blnHaveAuthority = false;
                    // Authority is checked for this employee in the posted hospital, and a false
                    // result rejects the request even though the lookup itself succeeded.
                    if ((obj).m_lngVerifyEmpAuth(sEmpID, sHjalririaID, ref blnHaveAuthority) < 1)
                    {
                        return Json(new { code = 0, message = "退款申请接口服务出错，请重试！" }); //JSON格式转换  
                    }
                    if (!blnHaveAuthority)
                    {
                        return Json(new { code = 0, message = "此员工没有操作权限！" }); //JSON格式转换                          
                    }
                }

                //验证退款订单
                clsCtl_Common orderObj = new clsCtl_Common(sHjalririaID);
                DataTable dtb = null;
                // Only the first row's paystatus_int decides: "-1" means already refunded (code
                // 3), "2" lets the refund proceed, and any other value is treated as unpaid.
                if (orderObj.m_lngGetOrderInfo(sOrderCode, sHjalririaID, ref dtb) < 1)
                {
                    return Json(new { code = 0, message = "验证订单时出错！" }); //JSON格式转换   
                }
                else
                {
                    if (dtb == null || dtb.Rows.Count < 1)
                    {
                        return Json(new { code = 0, message = "订单不存在！" }); //JSON格式转换   
                    }
                    else
                    {
                        string sPayStatus = dtb.Rows[0]["paystatus_int"].ToString();
                        if (sPayStatus == "-1")
                        {
                            return Json(new { code = 3, message = "订单已经退款！" }); //JSON格式转换  
                        }
                        if (sPayStatus != "2")
                        {
                            return Json(new { code = 0, message = "此订单还没有付款！" }); //JSON格式转换                             
                        }
                    }
                }

                //查询微信订单状态
                WxPayData data = new WxPayData(sHjalririaID);

                // The same key choice is repeated for the refund request, so the query and the
                // refund name the same trade.
                if (!string.IsNullOrEmpty(sTransaction_ID))
                {
                    data.SetValue("transaction_id", sTransaction_ID);
                }
                else
                {
                    data.SetValue("out_trade_no", sOutTradeNo);
                }
                WxPayData resultOrderQuery = WxPayApi.OrderQuery(sHjalririaID, data, 6);
                // trade_state is read only when both return_code and result_code are SUCCESS;
                // otherwise the order is reported as not found.
                if (resultOrderQuery.GetValue("return_code").ToString() == "SUCCESS" && resultOrderQuery.GetValue("result_code").ToString() == "SUCCESS")
                {
                    decimal dTotlaFeeValue = 0;
                    // A trade already in REFUND state is reconciled rather than refunded again:
                    // RefundQuery uses the same keys, and its total_fee in fen is divided by 100,
                    // e.g. 1250 becomes 12.50; if that differs from a posted refund_fee of 10.00,
                    // 12.50 is recorded and returned instead.
                    if (resultOrderQuery.GetValue("trade_state").ToString() == "REFUND")
                    {
                        resultOrderQuery = WxPayApi.RefundQuery(sHjalririaID, data, 6);
                        if (resultOrderQuery.GetValue("return_code").ToString() == "SUCCESS" && resultOrderQuery.GetValue("result_code").ToString() == "SUCCESS")
                        {
                            // The refund ID at index 0 of the query result is stored as the
                            // third-party order ID.
                            string sThirdPartOrderID = resultOrderQuery.GetValue("refund_id_0").ToString(); //第三方订单号
                            decimal.TryParse(resultOrderQuery.GetValue("total_fee").ToString(), out dTotlaFeeValue);
                            dTotlaFeeValue = dTotlaFeeValue / 100;
                            string sMsg = "微信已退款成功";
                            if (dTotlaFeeValue != dRefundFee)
                            {
                                dRefundFee = dTotlaFeeValue;
                                sMsg = "微信已退款成功,实现退款金额不等于已经退金额";
                            }
                            // Success and failure of the local record both return code 1, because
                            // WeChat has already refunded; only the message and the error log
                            // differ.
                            if (new clsCtl_Pay().m_lngWxRefund(sOrderCode, sHjalririaID, dRefundFee, sRefundReason, sEmpID, sThirdPartOrderID) > 0)
                            {
                                return Json(new { code = 1, message = sMsg, refundFee = dRefundFee }); //JSON格式转换   
                            }
                            else
                            {
                                Log.Error("/pay/WxRefund", resultOrderQuery.ToXml());
                                return Json(new
                                {
                                    code = 1,
                                    message = string.Format("{0}，但记录数据库时失败！请联系管理员！", sMsg),
                                    refundFee = dRefundFee
                                }); //JSON格式转换  
                            }
                        }
                        else
                        {
                            return Json(new
                            {
                                code = 0,
                                message = "已退款成功，但验证退款金额时失败,请重试！",
                                refundFee = dRefundFee
                            }); //JSON格式转换   
                        }

                    }
                    else if (resultOrderQuery.GetValue("trade_state").ToString() != "SUCCESS")
                    {
                        // Any trade_state other than REFUND or SUCCESS stops here without a refund
                        // request.
                        return Json(new { code = 0, message = "订单还没有付款或已经关闭！" }); //JSON格式转换                           
                    }
                    else
                    {
                        // WeChat's total_fee in fen must equal the posted total_fee times 100,
                        // e.g. 12.50 yuan needs 1250; refund_fee itself is not compared with the
                        // total.
                        bool blnValiF = decimal.TryParse(resultOrderQuery.GetValue("total_fee").ToString(), out dTotlaFeeValue);
                        if (!blnValiF || dTotlaFeeValue != (dTotalFee * 100))
                        {
                            return Json(new { code = 0, message = "订单总金额验证失败！" }); //JSON格式转换                           
                        }
                    }
                }
                else
                {
                    return Json(new { code = 0, message = "没找到订单，请重试！" }); //JSON格式转换                    
                }


                // Reaching this point means the trade is paid and its total matched.
                Log.Error("", "退款开始");

                //申请退款
                WxPayData refunddata = new WxPayData(sHjalririaID);
                if (!string.IsNullOrEmpty(sTransaction_ID))
                {
                    refunddata.SetValue("transaction_id", sTransaction_ID);
                }
                else
                {
                    refunddata.SetValue("out_trade_no", sOutTradeNo);
                }
                // Supplies the hospital's merchant ID, sent as op_user_id.
                WxPayConfigCustom cus = new WxPayConfigCustom(sHjalririaID);
                wxcommon.m_mthWriteLog(string.Format("[Log][WxRefund][WxPayConfigCustom][HjalririaID]{0} ", sHjalririaID), "", "");
                // Convert.ToInt32 rounds to the nearest whole fen with ties to even, e.g. 3.505
                // yuan gives 350.5 and becomes 350, so amounts are expected to have at most two
                // decimal places.
                refunddata.SetValue("total_fee", Convert.ToInt32(dTotalFee * 100));//订单总金额
                refunddata.SetValue("refund_fee", Convert.ToInt32(dRefundFee * 100));//退款总金额
                // out_refund_no reuses out_trade_no, or transaction_id when that is empty, so a
                // repeated request for the same order sends the same refund number.
                refunddata.SetValue("out_refund_no", string.IsNullOrEmpty(sOutTradeNo) ? sTransaction_ID : sOutTradeNo);//退款单号  
                refunddata.SetValue("op_user_id", cus.MCHID);//退款操作员，默认为商户号
                WxPayData result = WxPayApi.Refund(sHjalririaID, refunddata, 6);//提交退款申请给API，接收返回数据
                WxPayAPI.Log.Info("Pay/WxRefund", "Refund process complete, result : " + result.ToXml());
                // The refund_id from WeChat's reply is stored with the local refund record.
                if (result.GetValue("return_code").ToString() == "SUCCESS" && result.GetValue("result_code").ToString() == "SUCCESS")
                {
                    string sThirdPartOrderID = result.GetValue("refund_id").ToString(); //第三方订单号
                    if (new clsCtl_Pay().m_lngWxRefund(sOrderCode, sHjalririaID, dRefundFee, sRefundReason, sEmpID, sThirdPartOrderID) > 0)
                    {

                        // Loading the refund details and sending the push message are wrapped so
                        // that any exception there is ignored and the response still reports
                        // success.
                        try
                        {
                            DataTable dtbRefund = null;
                            obj.m_lngGetWxRefundInfo(sOrderCode, sHjalririaID, ref dtbRefund);

                            string sHjalririaName = dtbRefund.Rows[0]["hjalriria_name_chr"].ToString();
                            string sOpenID = dtbRefund.Rows[0]["weixinopenid_vchr"].ToString();
                            // The refund time is reformatted into a Chinese date string for the
                            // template message.
                            string sRefundDate = DateTime.Parse(dtbRefund.Rows[0]["wxrefundtime_dat"].ToString()).ToString("yyyy年MM月dd日HH:mm分");

                            //发送微信推送信息
                            TemplateMessage.s_mthWxOpdRefundSendInfo(sOpenID,
                                "#", sOrderCode, sHjalririaName, dRefundFee.ToString("F"), sRefundDate, sSourceType, "#111E3F");
                        }
                        catch (Exception) { }

                        return Json(new { code = 1, message = "退款成功", refundFee = dRefundFee }); //JSON格式转换                  

                    }
                    else
                    {
                        // WeChat refunded but the local record failed, so the raw reply is logged
                        // and code 0 is returned with the refund amount.
                        Log.Error("/pay/WxRefund", result.ToXml());
                        return Json(new { code = 0, message = "微信退款成功，但记录数据库时失败！请重试或联系管理员！", refundFee = dRefundFee }); //JSON格式转换  
                    }

                }
                else
                {
                    // WeChat's err_code_des text is placed inside the failure message.
                    return Json(new { code = 0, message = string.Format("微信退款失败[{0}]！", result.GetValue("err_code_des").ToString()) }); //JSON格式转换
                }

            }
            catch (Exception ex)
            {
                // The full exception goes to the default log and the stack trace to the Error log
                // file; no JSON is built here, so execution falls through to return null.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][WxRefund]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][WxRefund]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开WxRefund", "", "");
            }
            return null;
        }
        #endregion
    }
}
