/*
 * Handles one payment result callback. ProcessNotify reads the callback fields and works out two
 * hjalriria IDs: the order's own ID from out_trade_no, and a configuration ID from attach unless
 * one was fixed at construction. It then has QueryOrder ask the payment service to confirm the
 * transaction, order number and amount. Next it loads the unpaid order from the database and
 * settles it by its type_int, which is 1, 0 or 2. It sends a template message to the patient and
 * writes a SUCCESS or FAIL XML reply. strCustomHjalririaConfig is instance state that a
 * notification's attach can overwrite, so later calls on the same instance no longer derive it.
 */
using Common.WeChat;
using jalmeDor.Opd.ValueObject;
using System;
using System.Data;
using System.Linq;
using System.Web;
using WcfBiz;
using WxPayAPI;

namespace WxPayAPI
{
    /// <summary>
    /// 支付结果通知回调处理类
    /// 负责接收微信支付后台发送的支付结果并对订单有效性进行验证，将验证结果响应给微信支付后台
    /// </summary>
    public class ResultNotify : Notify
    {
        /// <summary>
        /// "0" means no fixed hjalriria; ProcessNotify then takes the hjalriria from the second
        /// hyphen segment of attach.
        /// </summary>
        private string strCustomHjalririaConfig = "0";
        /// <summary>
        /// A null or empty hjalriria ID is stored as "0", so the hjalriria is resolved from each
        /// notification instead.
        /// </summary>
        public ResultNotify(HttpContextBase httpContextBase, string p_strHjalririaID)
            : base(httpContextBase)
        {
            // Only null or empty becomes "0" here. A whitespace-only ID is stored as given, but
            // ProcessNotify still treats it like "0" because it checks with IsNullOrWhiteSpace.
            if (string.IsNullOrEmpty(p_strHjalririaID)) { p_strHjalririaID = "0"; }
            strCustomHjalririaConfig = p_strHjalririaID;
        }
        /// <summary>
        /// Handles one payment callback in this order: resolve hjalriria IDs, confirm the order with
        /// the payment service, settle by order type, send the patient message, then reply SUCCESS
        /// or FAIL.
        /// </summary>
        public override void ProcessNotify()
        {
            wxcommon.m_mthWriteLog("进入ProcessNotify", "", "");

            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strCustomHjalririaConfig]{0} ", strCustomHjalririaConfig), "", "");
            try
            {
                // Everything below reads the callback fields from this object, which the base
                // Notify class builds from the incoming request. The XML is logged before any
                // check, so rejected notifications still appear in the log.
                WxPayData notifyData = GetNotifyData();
                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][XML]{0}", notifyData.ToXml()), "", "");

                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strCustomHjalririaConfig][0]{0} ", strCustomHjalririaConfig), "", "");
                // This stays empty unless out_trade_no yields a second segment. The first
                // QueryOrder call below then runs with an empty hjalriria ID.
                string orderHjalririaid = string.Empty;

                // Hjalriria IDs are only taken from the notification when none was fixed at
                // construction; otherwise orderHjalririaid stays empty.
                if (string.IsNullOrWhiteSpace(strCustomHjalririaConfig) || strCustomHjalririaConfig == "0")
                {
                    // attach is only read inside this block. A notification with no out_trade_no
                    // therefore leaves strCustomHjalririaConfig at "0" for the queries, the
                    // replies and the messages.
                    if (notifyData.IsSet("out_trade_no"))
                    {
                        string out_trade_no = notifyData.GetValue("out_trade_no").ToString();
                        if (!string.IsNullOrWhiteSpace(out_trade_no) && out_trade_no.Contains("-"))
                        {
                            // Empty segments are dropped, so "A100-7" and "A100--7" both give
                            // orderHjalririaid "7".
                            string[] orderdata = out_trade_no.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                            // A value with a hyphen but only one non-empty segment, such as
                            // "A100-", gives a one-element array. That fails the Length check and
                            // leaves orderHjalririaid empty.
                            if (orderdata != null && orderdata.Length > 1 && !string.IsNullOrWhiteSpace(orderdata[1]))
                            {
                                orderHjalririaid = orderdata[1];
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strCustomHjalririaConfig][orderHjalririaid][0]{0},strCustomHjalririaConfig{1} ", orderHjalririaid, strCustomHjalririaConfig), "", "");
                            }
                        }
                        // attach decides strCustomHjalririaConfig, which later picks the
                        // configuration for the second order query and for template messages. It
                        // may differ from the hjalriria in out_trade_no.
                        string attachvalue = notifyData.GetValue("attach").ToString();
                        // An attach without a hyphen leaves strCustomHjalririaConfig at "0". For
                        // example, "pay-12" sets it to "12" and "pay" changes nothing.
                        if (!string.IsNullOrWhiteSpace(attachvalue) && attachvalue.Contains("-"))
                        {
                            string[] attachdata = attachvalue.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                            if (attachdata != null && attachdata.Length > 1 && !string.IsNullOrWhiteSpace(attachdata[1]))
                            {
                                strCustomHjalririaConfig = attachdata[1];
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][attach]{0} ", attachvalue), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strCustomHjalririaConfig][orderHjalririaid][1]{0},strCustomHjalririaConfig{1} ", orderHjalririaid, strCustomHjalririaConfig), "", "");
                            }
                        }
                    }
                }

                //检查支付结果中transaction_id是否存在
                wxcommon.m_mthWriteLog("[Log][ProcessNotify][检查支付结果中transaction_id是否存在]", "", "");
                // A missing transaction_id can't be checked against the payment service, so the
                // request is answered with FAIL at once.
                if (!notifyData.IsSet("transaction_id"))
                {
                    wxcommon.m_mthWriteLog("[Log][ProcessNotify][transaction_id不存在，则立即返回结果给微信支付后台]", "", "");
                    //若transaction_id不存在，则立即返回结果给微信支付后台
                    WxPayData res = new WxPayData("");
                    res.SetValue("return_code", "FAIL");
                    res.SetValue("return_msg", "支付结果中微信订单号不存在");
                    Log.Error(GetType().ToString(), "The Pay result is error : " + res.ToXml());
                    wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][The Pay result is error]{0}", res.ToXml()), "", "");
                    // The XML reply has to be written before Response.End, which ends the response
                    // to the payment service.
                    httpContextBase.Response.Write(res.ToXml());

                    Log.Error(GetType().ToString(), "支付结果: " + res.ToXml());
                    wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][支付结果]{0}", res.ToXml()), "", "");
                    httpContextBase.Response.End();
                }

                // transaction_id is used for the order query below and is also passed into each
                // settlement call, along with the full out_trade_no.
                string transaction_id = notifyData.GetValue("transaction_id").ToString();
                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][transaction_id]{0}", transaction_id), "", "");

                //查询订单，判断订单真实性
                wxcommon.m_mthWriteLog("[Log][ProcessNotify][查询订单，判断订单真实性]", "", "");
                // Convert.ToString turns a missing value into an empty string. QueryOrder rejects
                // an empty order number or fee, so a notification without them fails verification.
                string notify_out_trade_no = Convert.ToString(notifyData.GetValue("out_trade_no"));
                // total_fee is the amount in fen as sent by WeChat Pay, for example "1050" for
                // 10.50. QueryOrder compares it as text, so "1050" and "1050.00" would not match.
                string notify_total_fee = Convert.ToString(notifyData.GetValue("total_fee"));
                // The order counts as real if the query under either hjalriria ID confirms it. The
                // second query runs only when the first fails. orderHjalririaid is empty when the
                // hjalriria was fixed at construction.
                if (!this.QueryOrder(transaction_id, orderHjalririaid, notify_out_trade_no, notify_total_fee) && !this.QueryOrder(transaction_id, strCustomHjalririaConfig, notify_out_trade_no, notify_total_fee))
                {
                    // This branch runs when neither hjalriria ID gets a confirmed, matching order
                    // from the service. No database lookup or settlement happens.
                    wxcommon.m_mthWriteLog("[Log][ProcessNotify][订单查询失败，则立即返回结果给微信支付后台]", "", "");

                    //若订单查询失败，则立即返回结果给微信支付后台
                    WxPayData res = new WxPayData("");
                    res.SetValue("return_code", "FAIL");
                    res.SetValue("return_msg", "订单查询失败");
                    Log.Error(GetType().ToString(), "Order query failure : " + res.ToXml());
                    wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][Order query failure]{0}", res.ToXml()), "", "");
                    httpContextBase.Response.Write(res.ToXml());
                    Log.Error(GetType().ToString(), "支付结果: " + res.ToXml());
                    wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][支付结果]{0}", res.ToXml()), "", "");
                    httpContextBase.Response.End();
                }
                else
                {
                    wxcommon.m_mthWriteLog("[Log][ProcessNotify][查询订单成功]", "", "");

                    // bolSucced turns true only when a settlement call reports success. A missing
                    // order, a type other than "0", "1" or "2", a failed settlement or any
                    // exception in the block below all lead to the FAIL reply.
                    bool bolSucced = false;
                    try
                    {
                        // total_get is the fee straight from the notification. Only the
                        // card-recharge branch uses it, to work out the amount in yuan.
                        string total_get = notifyData.GetValue("total_fee").ToString();
                        string orderno_hos = notifyData.GetValue("out_trade_no").ToString();
                        // This split keeps empty segments, unlike the one above. For "A100-7",
                        // orderno is "A100" and strHjalriria is "7". Without a hyphen, t[1] throws
                        // and the inner catch turns it into a FAIL reply.
                        string[] t = orderno_hos.Split('-');
                        // orderno is the part before the first hyphen. It is the key for every
                        // database lookup and settlement call below and for the result-page URLs.
                        string orderno = t[0];
                        Log.Error(GetType().ToString(), "订单id: " + orderno);
                        // strHjalriria from out_trade_no drives the database lookups and
                        // settlement; strCustomHjalririaConfig drives the messaging configuration.
                        string strHjalriria = t[1];
                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][total_get]{0} ", total_get), "", "");
                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][orderno_hos]{0} ", orderno_hos), "", "");
                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][orderno]{0} ", orderno), "", "");
                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strHjalriria]{0} ", strHjalriria), "", "");
                        // This controller is bound to the order's own hjalriria, and the same ID
                        // is also passed explicitly to its lookups.
                        clsCtl_Common cls_Hjalriria = new clsCtl_Common(strHjalriria);
                        DataTable Dt_Order = null;

                        // Only the first returned row is used. If the call reports failure or
                        // returns no rows, nothing is settled and bolSucced stays false.
                        long lngRes = cls_Hjalriria.m_lngGetNotPayOrderInfo(orderno, strHjalriria, ref Dt_Order);
                        if (lngRes > 0 && Dt_Order.Rows.Count > 0)
                        {
                            DataRow orderInfo = Dt_Order.Rows[0];
                            string strType = orderInfo["type_int"].ToString();
                            // The phone column serves as the account ID for the settlement
                            // controllers and as the fallback account for the openid lookup.
                            string strAccountId = orderInfo["phone_vchr"].ToString();

                            string strCustomAccountID = "";
                            // This looks up an account linked to the phone under the messaging
                            // configuration. If none is found, the phone value stands in, so the
                            // openid lookups below always receive a non-empty account when the
                            // phone is set.
                            cls_Hjalriria.m_lngGetAccountIDByPhone(orderInfo["phone_vchr"].ToString(), this.strCustomHjalririaConfig, ref strCustomAccountID);
                            if (string.IsNullOrEmpty(strCustomAccountID))
                            {
                                strCustomAccountID = strAccountId;
                            }

                            string strVPId = orderInfo["virtualpersonalid_vchr"].ToString();
                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][type]{0} ", strType), "", "");
                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strAccountId]{0} ", strAccountId), "", "");
                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strCustomAccountID]{0} ", strCustomAccountID), "", "");
                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][phone_vchr]{0} ", orderInfo["phone_vchr"].ToString()), "", "");
                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strVPId]{0} ", strVPId), "", "");

                            // type_int picks the settlement path: "1" is an outpatient charge, "0"
                            // is a registration and "2" is a card recharge.
                            if (strType == "1")///门诊收费
                            {
                                string strRecipeList = orderInfo["outpatientrecipelist_vchr"].ToString();
                                string totalmoney = orderInfo["totalmoney_dec"].ToString();
                                // A DBNull column turns into an empty string through ToString,
                                // which decimal.Parse rejects. The exception goes to the inner
                                // catch and the reply becomes FAIL.
                                decimal pointmny = decimal.Parse(orderInfo["pointmoney_dec"].ToString());
                                decimal couponmny = decimal.Parse(orderInfo["couponmoney_dec"].ToString());
                                string paymoney = orderInfo["paymoney_dec"].ToString();
                                string strCouponList = orderInfo["couponlist_vchr"].ToString();
                                int usablepointnum = int.Parse(orderInfo["pointsum_int"].ToString());
                                string cardlist = orderInfo["usermoneylist_vchr"].ToString();
                                decimal cardmny = decimal.Parse(orderInfo["usermoneymny_dec"].ToString());
                                decimal discountmoney = decimal.Parse(orderInfo["discountmoney_dec"].ToString());
                                decimal decCangetByuse = decimal.Parse(orderInfo["chargepoint_dec"].ToString());
                                clsCtl_VirtualPatient vp_ctrl = new clsCtl_VirtualPatient(strAccountId);
                                string strWXId = "";
                                // Card money above zero adds "6" to the benefit types. For
                                // example, cardmny 20.00 gives "4,6", while 0 gives "4".
                                string benefittype = cardmny > decimal.Zero ? "4,6" : "4";

                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strRecipeList]{0} ", strRecipeList), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][totalmoney]{0} ", totalmoney), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][pointmny]{0} ", pointmny), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][couponmny]{0} ", couponmny), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][paymoney]{0} ", paymoney), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strCouponList]{0} ", strCouponList), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][usablepointnum]{0} ", usablepointnum), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][cardlist]{0} ", cardlist), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][cardmny]{0} ", cardmny), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][discountmoney]{0} ", discountmoney), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][decCangetByuse]{0} ", decCangetByuse), "", "");

                                // A result above zero counts as settled. On failure, strWXId,
                                // filled through out, is what the failure log below records as the
                                // message.
                                lngRes = vp_ctrl.m_lngMergeRecipeCharge(strVPId, strHjalriria, strRecipeList, totalmoney, "0", paymoney,
                                    benefittype, strCouponList, couponmny, usablepointnum, pointmny,
                                    cardlist, cardmny, discountmoney, orderno, out strWXId, decCangetByuse, false, transaction_id, orderno_hos);

                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][type]{0} ", strType), "", "");

                                if (lngRes > 0)
                                {
                                    bolSucced = true;
                                    // The result-page URL starts from the WEB_URL app setting. If
                                    // that setting is missing, string concatenation treats it as
                                    // empty and the link becomes a bare path.
                                    string url = System.Web.Configuration.WebConfigurationManager.AppSettings["WEB_URL"]
                                                    + "/Payment/PayResult?orderno=" + orderno + "&hjalririaid=" + strHjalriria;
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][url]{0} ", url), "", "");
                                    try
                                    {
                                        wxcommon.m_mthWriteLog("[Log][ProcessNotify][向微信端发送信息]", "", "");
                                        // The thread pauses for half a second before the charge
                                        // details are read back.
                                        System.Threading.Thread.Sleep(500);
                                        // This controller gets an empty ID because the hjalriria
                                        // is passed to each lookup call instead.
                                        clsCtl_Common cls_op = new clsCtl_Common("");
                                        DataTable dtPayListInfo = null;
                                        cls_op.m_lngGetOpdChargeInfo(orderno, strHjalriria, ref dtPayListInfo);
                                        // This reads row 0 without checking the row count. An
                                        // empty result throws into the catch below, which skips
                                        // the message only, because bolSucced is already true.
                                        string strPatientName = dtPayListInfo.Rows[0]["name_vchr"].ToString();
                                        string strDeptName = dtPayListInfo.Rows[0]["deptnamelist"].ToString();
                                        // The pay time is reparsed and formatted in Chinese date
                                        // style, for example "2024年03月05日09:30分".
                                        string strPayTime = DateTime.Parse(dtPayListInfo.Rows[0]["paytime_dat"].ToString()).ToString("yyyy年MM月dd日HH:mm分");
                                        string hsname = dtPayListInfo.Rows[0]["hjalriria_name_chr"].ToString();
                                        string strDRName = dtPayListInfo.Rows[0]["doctornamelist"].ToString();
                                        string strWXId2 = "";
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strCustomHjalririaConfig]{0} ", strCustomHjalririaConfig), "", "");
                                        // The configuration comes from strCustomHjalririaConfig,
                                        // not strHjalriria, so the openid is looked up under that
                                        // configuration's devlopID.
                                        WxConfigCustom m_wxCustomConfig = new WxConfigCustom(strCustomHjalririaConfig);
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][m_wxCustomConfig.devlopID]{0} ", m_wxCustomConfig == null ? "null" : m_wxCustomConfig.devlopID), "", "");
                                        DataTable dt = new DataTable();
                                        // When no openid row is found, strWXId2 stays empty and
                                        // the message call is still made with it.
                                        cls_op.m_lngGetOpenId(strCustomAccountID, m_wxCustomConfig.devlopID, ref dt);
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            strWXId2 = dt.Rows[0]["openid_vchr"].ToString();
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strWXId]{0} ", strWXId2), "", "");
                                        }
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strPatientName]{0} ", strPatientName), "", "");
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strDeptName]{0} ", strDeptName), "", "");
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strPayTime]{0} ", strPayTime), "", "");
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][hsname]{0} ", hsname), "", "");
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strDRName]{0} ", strDRName), "", "");
                                        // The amount shown in the message is discountmoney with
                                        // two decimals, so 12.5 appears as "12.50".
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strWXId]{0} ", strWXId2), "", ""); TemplateMessage.s_mthWxOpdChargeSendInfo(strWXId2, url, strPatientName, orderno, hsname, discountmoney.ToString("F"), strDRName,
                                            strDeptName, strPayTime, strCustomHjalririaConfig, "#111E3F");
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                }
                                else
                                {
                                    wxcommon.m_mthWriteLog(string.Format("[A][Log][ProcessNotify][订单id][orderno]{0} ", orderno), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[A][Log][ProcessNotify][结算][lngRes]{0} ", lngRes), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[A][Log][ProcessNotify][提示][msg]{0} ", strWXId), "", "");
                                }
                            }
                            else if (strType == "0")//挂号
                            {
                                // The same parse rules apply as in the charge branch: a null money
                                // column throws and the whole notification is answered with FAIL.
                                decimal decTotalSum = decimal.Parse(orderInfo["totalmoney_dec"].ToString()); ;            //总金额
                                decimal decPointSum = decimal.Parse(orderInfo["pointmoney_dec"].ToString());      //积分总金额
                                decimal decCouponSum = decimal.Parse(orderInfo["couponmoney_dec"].ToString());     //优惠券总金额
                                decimal decPaySum = decimal.Parse(orderInfo["paymoney_dec"].ToString());          //公费总金额

                                string strCouponId = orderInfo["couponlist_vchr"].ToString();            //优惠券ID
                                int intPointNo = int.Parse(orderInfo["pointsum_int"].ToString());        //可用积分
                                string strBankId = orderInfo["usermoneylist_vchr"].ToString();       //银行卡ID
                                decimal decBankMoney = decimal.Parse(orderInfo["usermoneymny_dec"].ToString());   //银行卡金额
                                string strPatientId = orderInfo["userid_vchr"].ToString();              //就诊者ID
                                string strOPDrPlanId = orderInfo["doctorscheduleid_vchr"].ToString();       //看诊计划ID
                                string strNo = orderInfo["doctorschedulespantimeno_int"].ToString();           //看诊序号
                                decimal decCangetByuse = decimal.Parse(orderInfo["chargepoint_dec"].ToString());  //应返积分
                                string appointmenttype = "0";
                                // appointmenttype defaults to "0" when the query returns no such
                                // column or the value is DBNull. The online-view time below
                                // depends on it being "1".
                                if (Dt_Order.Columns.Contains("appointmenttype") && orderInfo["appointmenttype"] != DBNull.Value)
                                {
                                    appointmenttype = Convert.ToString(orderInfo["appointmenttype"]);
                                }
                                string strBenefittype = "";
                                // strBenefittype is built from the amounts. Points only give "0",
                                // a coupon only gives ",1" with a leading comma, both give "0,1",
                                // and neither gives an empty string.
                                if (decPointSum > decimal.Zero)
                                {
                                    strBenefittype = "0";//积分
                                }
                                if (decCouponSum > decimal.Zero)
                                {
                                    strBenefittype += ",1";//优惠券
                                }
                                string strWXId = "";

                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][totalmoney]{0} ", decTotalSum), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][pointmny]{0} ", decPointSum), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][couponmny]{0} ", decCouponSum), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][paymoney]{0} ", decPaySum), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strCouponList]{0} ", strCouponId), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][usablepointnum]{0} ", intPointNo), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][cardlist]{0} ", strBankId), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][cardmny]{0} ", decBankMoney), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strPatientId]{0} ", strPatientId), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strOPDrPlanId]{0} ", strOPDrPlanId), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strNo]{0} ", strNo), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][decCangetByuse]{0} ", decCangetByuse), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strBenefittype]{0} ", strBenefittype), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][type]{0} ", strType), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][appointmenttype]{0} ", appointmenttype), "", "");
                                clsCtl_Registration reg_ctrl = new clsCtl_Registration(strHjalriria);

                                // int.Parse(strNo) throws on a non-numeric slot number, which
                                // leads to a FAIL reply. Only a result above zero marks the
                                // registration as settled.
                                lngRes = reg_ctrl.m_lngRegCharge(strAccountId, strVPId, strPatientId, strOPDrPlanId, int.Parse(strNo), decTotalSum, decPaySum, "5", strBenefittype, strCouponId,
                                decCouponSum, intPointNo, decPointSum, strBankId, decBankMoney, orderno, ref strWXId, decCangetByuse, false,
                                transaction_id, orderno_hos, appointmenttype);


                                if (lngRes > 0)
                                {
                                    // bolSucced is set before the message step, so a failure while
                                    // building or sending the message does not change the SUCCESS
                                    // reply.
                                    bolSucced = true;
                                    string url = System.Web.Configuration.WebConfigurationManager.AppSettings["WEB_URL"]
                                                    + "/Appointment/RegisterResult?orderno=" + orderno + "&hjalririaid=" + strHjalriria;
                                    wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][url]{0} ", url), "", "");
                                    try
                                    {
                                        wxcommon.m_mthWriteLog("[Log][ProcessNotify][向微信端发送信息]", "", "");
                                        clsCtl_Common cls_op = new clsCtl_Common("");
                                        string hsname = "";
                                        string strPatientName = "";
                                        string strPatientSex = "";
                                        string strDeptName = "";
                                        string strDoctorName = "";
                                        string strWXId2 = "";
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strCustomHjalririaConfig]{0} ", strCustomHjalririaConfig), "", "");
                                        WxConfigCustom m_wxCustomConfig = new WxConfigCustom(strCustomHjalririaConfig);
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][m_wxCustomConfig.devlopID]{0} ", m_wxCustomConfig == null ? "null" : m_wxCustomConfig.devlopID), "", "");
                                        DataTable dt = new DataTable();
                                        // The openid is looked up under the account ID and the
                                        // devlopID of the messaging configuration, not under the
                                        // order's hjalriria.
                                        cls_op.m_lngGetOpenId(strCustomAccountID, m_wxCustomConfig.devlopID, ref dt);
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            strWXId2 = dt.Rows[0]["openid_vchr"].ToString();
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strWXId]{0} ", strWXId2), "", "");
                                        }

                                        string strOnlineViewStartTime = "";
                                        clsCtl_Registration reg_pr_ctrl = new clsCtl_Registration(strHjalriria);
                                        clsOPDoctorPlan_VO objOP_DPlan_VO = null;
                                        // lngRes is reused for the plan lookup. Its value no
                                        // longer affects the reply, since bolSucced is already
                                        // decided.
                                        lngRes = reg_pr_ctrl.m_lngGetDoctorPlanByPlanId(strOPDrPlanId, ref objOP_DPlan_VO);
                                        if (objOP_DPlan_VO != null)
                                        {
                                            wxcommon.m_mthWriteLog("[Log][MIANBAO]" + objOP_DPlan_VO.m_strOnlineView + "->" + strOPDrPlanId + "->" + objOP_DPlan_VO.m_strStartTime, "", "");
                                            if (!string.IsNullOrEmpty(objOP_DPlan_VO.m_strOnlineView))
                                            {
                                                // The slot start is the plan date plus the start
                                                // time, moved by (slot number minus one) times the
                                                // interval in minutes. For example, start "08:00",
                                                // interval "10" and slot "3" give 08:20.
                                                var planTime = DateTime.Parse(objOP_DPlan_VO.m_strPlanDate);
                                                planTime = DateTime.Parse(planTime.ToString("yyyy-MM-dd") + " " + objOP_DPlan_VO.m_strStartTime + ":00");
                                                planTime = planTime.AddMinutes((int.Parse(strNo) - 1) * int.Parse(objOP_DPlan_VO.m_strTimeInterval));
                                                string realStartTime = planTime.ToString("HH:mm");
                                                // The time is only shown when the online-view text
                                                // contains the slot start followed by a hyphen, such
                                                // as "08:20-", and the appointment type is "1".
                                                // Otherwise strOnlineViewStartTime stays empty.
                                                if (objOP_DPlan_VO.m_strOnlineView.Contains(realStartTime + "-") && appointmenttype == "1")
                                                {
                                                    planTime = DateTime.Parse(objOP_DPlan_VO.m_strPlanDate);
                                                    // The date is taken again from m_strPlanDate, so the
                                                    // result reads like "2024年03月05日 08:20".
                                                    strOnlineViewStartTime = planTime.ToString("yyyy年MM月dd日 ") + realStartTime;
                                                }
                                            }
                                        }

                                        // The patient, department, doctor and hjalriria names are
                                        // filled through ref from the registration record for this
                                        // patient and plan.
                                        cls_op.m_lngGetRegisterInfo(strPatientId, strOPDrPlanId, strHjalriria, ref strPatientName, ref strPatientSex, ref strDeptName, ref strDoctorName, ref hsname);

                                        // The message is sent even when the openid or the
                                        // online-view time is empty.
                                        TemplateMessage.s_mthWxGuaHaoSendInfoAndMiniProgram(strWXId2, url, strPatientName, strPatientSex, hsname, strDeptName, strDoctorName,
                                            orderno, strCustomHjalririaConfig, strOnlineViewStartTime, "#111E3F");
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][hsname]{0} ", hsname), "", "");
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strWXId]{0} ", strWXId2), "", "");
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strPatientName]{0} ", strPatientName), "", "");
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strPatientSex]{0} ", strPatientSex), "", "");
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strDeptName]{0} ", strDeptName), "", "");
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strDoctorName]{0} ", strDoctorName), "", "");
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                else
                                {
                                    wxcommon.m_mthWriteLog(string.Format("[B][Log][ProcessNotify][订单id][orderno]{0} ", orderno), "", "");
                                    wxcommon.m_mthWriteLog(string.Format("[B][Log][ProcessNotify][结算][lngRes]{0} ", lngRes), "", "");
                                }
                            }
                            else if (strType == "2")//卡充值
                            {
                                string moneyid = orderInfo["moneyid_vchr"].ToString();
                                // This branch uses the openid from the notification itself, not
                                // the one looked up for template messages.
                                string openid = notifyData.GetValue("openid").ToString();
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strMoneyId]{0} ", moneyid), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][strOpenId]{0} ", openid), "", "");
                                wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][type]{0} ", strType), "", "");
                                clsCtl_Recharge recharge_ctrl = new clsCtl_Recharge(strAccountId);
                                // The amount passed in is total_get divided by 100 with two
                                // decimals, so "1050" becomes "10.50".
                                lngRes = recharge_ctrl.m_lngUpdateMoneyCardOrder(orderno, strVPId, strHjalriria, moneyid, 2, transaction_id, orderno_hos,
                                    (float.Parse(total_get) / 100).ToString("F"), openid);
                                // A result below 1 is logged as an order that already finished
                                // payment, and bolSucced stays false, so the reply is FAIL.
                                if (lngRes < 1)
                                {
                                    Log.Error("WxPayResult", string.Format("订单号：{0}已经完成支付！支付金额：{1},所属医院：{2},请核对！", orderno, total_get, strHjalriria));
                                }
                                else
                                {
                                    bolSucced = true;
                                    try
                                    {
                                        clsCtl_Common cls_op = new clsCtl_Common("");
                                        string strWXId2 = "";
                                        DataTable dtBill = null;
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strCustomHjalririaConfig]{0} ", strCustomHjalririaConfig), "", "");
                                        WxConfigCustom m_wxCustomConfig = new WxConfigCustom(strCustomHjalririaConfig);
                                        wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][m_wxCustomConfig.devlopID]{0} ", m_wxCustomConfig == null ? "null" : m_wxCustomConfig.devlopID), "", "");
                                        DataTable dt = new DataTable();
                                        // The openid used for the message comes from the account
                                        // lookup under the messaging configuration.
                                        cls_op.m_lngGetOpenId(strCustomAccountID, m_wxCustomConfig.devlopID, ref dt);
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            strWXId2 = dt.Rows[0]["openid_vchr"].ToString();
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ResultNotify][strWXId]{0} ", strWXId2), "", "");
                                        }
                                        cls_op.m_lngGetBuyCardInfo(orderno, strHjalriria, ref dtBill);
                                        // The recharge message is only sent when the purchase
                                        // record is found. Otherwise this step does nothing and
                                        // the reply is still SUCCESS.
                                        if (dtBill != null && dtBill.Rows.Count > 0)
                                        {
                                            string hsname = dtBill.Rows[0]["hjalriria_name_chr"].ToString();
                                            string url = System.Web.Configuration.WebConfigurationManager.AppSettings["WEB_URL"]
                                                    + "/Recharge/WxPayResult?order_no=" + orderno + "&hjalririaid=" + strHjalriria;
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][hsname]{0} ", hsname), "", "");
                                            wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][url]{0} ", url), "", "");
                                            TemplateMessage.s_mthWxBuyCardSendInfo(strWXId2, url, dtBill.Rows[0]["name_vchr"].ToString()
                                                , dtBill.Rows[0]["usermoneyid_vchr"].ToString(), hsname, dtBill.Rows[0]["denomination_dec"].ToString(), dtBill.Rows[0]["totalaccount_dec"].ToString(),
                                                dtBill.Rows[0]["buytime_dat"].ToString(), strCustomHjalririaConfig, "#111E3F");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from parsing, lookup or settlement is logged twice, the
                        // second time into the error log file, and forces the FAIL reply.
                        wxcommon.m_mthWriteLog(string.Format("[B][Exception][ProcessRequest]{0}", ex.ToString()), "", "");
                        wxcommon.m_mthWriteLog(string.Format("[B][Exception][ProcessRequest]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
                        bolSucced = false;
                    }

                    if (bolSucced)
                    {
                        // Both settlement replies build their data with strCustomHjalririaConfig,
                        // while the earlier FAIL replies use an empty ID.
                        WxPayData res = new WxPayData(strCustomHjalririaConfig);
                        res.SetValue("return_code", "SUCCESS");
                        res.SetValue("return_msg", "OK");
                        Log.Info(GetType().ToString(), "order query success : " + res.ToXml());
                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][order query success]{0} ", res.ToXml()), "", "");
                        httpContextBase.Response.Write(res.ToXml());
                        Log.Error(GetType().ToString(), "支付结果: " + res.ToXml());
                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][支付结果]{0} ", res.ToXml()), "", "");
                    }
                    else
                    {
                        //若订单结算失败，则立即返回结果给微信支付后台
                        WxPayData res = new WxPayData(strCustomHjalririaConfig);
                        res.SetValue("return_code", "FAIL");
                        res.SetValue("return_msg", "订单结算失败");
                        Log.Error(GetType().ToString(), "Order query failure : " + res.ToXml());
                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][order query failure]{0} ", res.ToXml()), "", "");
                        httpContextBase.Response.Write(res.ToXml());
                        Log.Error(GetType().ToString(), "支付结果: " + res.ToXml());
                        wxcommon.m_mthWriteLog(string.Format("[Log][ProcessNotify][支付结果]{0} ", res.ToXml()), "", "");
                    }
                    // The response is ended after either settlement reply, so both branches finish
                    // the same way.
                    httpContextBase.Response.End();
                }
                return;
            }
            catch (Exception ex)
            {
                // Exceptions that reach this point are only logged. This method writes no reply
                // for them.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ProcessNotify]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ProcessNotify]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                // The exit line is logged on every path, including early Response.End paths and
                // exceptions.
                wxcommon.m_mthWriteLog("离开ProcessNotify", "", "");
            }
        }

        //查询订单
        private bool QueryOrder(string transaction_id, string hjalririaid)
        {
            // Any exception from building the request or from the query becomes false. The caller
            // cannot tell it apart from an order that is not paid.
            try
            {
                WxPayData req = new WxPayData(hjalririaid);
                req.SetValue("transaction_id", transaction_id);
                WxPayData res = WxPayApi.OrderQuery(hjalririaid, req,6);
                // All three codes must equal "SUCCESS". The reply must succeed, the business
                // result must succeed and the trade must be paid.
                if (res.GetValue("return_code").ToString() == "SUCCESS" && res.GetValue("result_code").ToString() == "SUCCESS" && res.GetValue("trade_state").ToString() == "SUCCESS")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //查询订单，并核对商户订单号与金额
        private bool QueryOrder(string transaction_id, string hjalririaid, string out_trade_no, string total_fee)
        {
            // This works like the two-argument overload, but it also requires the queried order
            // number and fee to equal the ones in the notification.
            try
            {
                WxPayData req = new WxPayData(hjalririaid);
                req.SetValue("transaction_id", transaction_id);
                // hjalririaid selects the configuration for both the request data and the query.
                // An empty ID is passed through as given.
                WxPayData res = WxPayApi.OrderQuery(hjalririaid, req, 6);
                // The fields are compared as exact strings. An empty expected order number or fee
                // gives false, even when the service reports the trade as paid.
                return Convert.ToString(res.GetValue("return_code")) == "SUCCESS"
                    && Convert.ToString(res.GetValue("result_code")) == "SUCCESS"
                    && Convert.ToString(res.GetValue("trade_state")) == "SUCCESS"
                    && !string.IsNullOrEmpty(out_trade_no)
                    && Convert.ToString(res.GetValue("out_trade_no")) == out_trade_no
                    && !string.IsNullOrEmpty(total_fee)
                    && Convert.ToString(res.GetValue("total_fee")) == total_fee;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
