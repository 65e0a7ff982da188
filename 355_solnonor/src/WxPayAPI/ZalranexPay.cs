/*
 * Drives a hospital's WeChat-based medical-insurance payment flow and a separate XML-based cloud
 * settlement flow. An instance is bound to one hjalriria ID and one HTTP context. The ID picks the
 * WeChat configuration, the cache key for the insurance access token and the configuration of
 * every ZalranexPayData object it builds. The WeChat calls need state set first: the OAuth methods
 * fill openid and access_token, and the caller sets the fee, patient and order properties. The
 * order methods then copy those properties into a ZalranexPayData, attach the shared token and
 * store the reply in unifiedOrderResult. The Cloud_ methods read DataSet/DataTable rows into
 * nested model classes, serialize them with XmlSerializer, adjust the XML text and pass it to
 * ZalranexPayApi.Cloud_YBpayInfo under an operation name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Serialization;
using Common.WeChat;
using jalmeDor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZXing;
using ZXing.Common;

namespace WxPayAPI
{
    /// <summary>
    /// 医保支付
    /// </summary>
    public class ZalranexPay
    {
        #region 字段
        /// <summary>
        /// 扩展字段 医保返回国家医保局结算时间处理
        /// </summary>
        public const string extends = @"{""insurance_fee_type"":""insurance""}";
        /// <summary>
        /// Request context given to the constructor. It supplies the Application store behind
        /// global_access_token, the query string and URL read during OAuth, and the response used
        /// for the authorization redirect.
        /// </summary>
        private HttpContextBase httpContext { get; set; }
        /// <summary>
        /// 门诊挂号订单(Register) 
        /// </summary>
        public Order_Type order_type { get; set; }
        /// <summary>
        /// 用户标识
        /// </summary>
        public string openid { get; set; }
        /// <summary>
        /// 医院订单号（唯一）
        /// </summary>
        public string hosp_out_trade_no { get; set; }
        /// <summary>
        /// 医院名称
        /// </summary>
        public string hjalriria_name { get; set; }
        /// <summary>
        /// 微信授权
        /// </summary>
        public string access_token { get; set; }
        /// <summary>
        /// 医保授权
        /// </summary>
        public string global_access_token
        {
            // The token is cached in Application state, which all requests share. A non-blank
            // cached value is returned as is. A blank or missing one is fetched from the hjalriria
            // configuration and stored, even if the fetch returns blank, so the next read tries
            // again.
            get
            {
                // The key includes the hjalriria ID so that each hjalriria keeps its own token in
                // the shared Application store.
                string _global_access_token = string.Format("access_token{0}", m_strHjalririaID);
                // Starts empty and always receives either the cached value or the configuration
                // result before it is returned.
                string strAccessToken = string.Empty;
                //获取缓存
                if (httpContext.Application != null
                    && httpContext.Application[_global_access_token] != null
                    && !string.IsNullOrWhiteSpace(httpContext.Application[_global_access_token].ToString()))
                {
                    // Cached path: no configuration lookup happens, so a non-blank token is reused
                    // for every instance with the same hjalriria ID, and this getter never
                    // replaces it.
                    strAccessToken = httpContext.Application[_global_access_token].ToString();
                    // Only the first six characters reach the log; see MaskSecret.
                    wxcommon.m_mthWriteLog(string.Format("get Pay.global_access_token:{0}", MaskSecret(strAccessToken)));
                }
                else
                {
                    // Cache miss or blank entry: the token comes from the per-hjalriria
                    // configuration helper. Each read that finds a blank value repeats this
                    // lookup.
                    strAccessToken = wxcommon.GetZalranexPayAccessByHjalririaConfig(m_strHjalririaID);
                    httpContext.Application[_global_access_token] = strAccessToken;
                    wxcommon.m_mthWriteLog(string.Format("set Pay.global_access_token:{0}", MaskSecret(strAccessToken)));
                }
                return strAccessToken;
            }
        }
        /// <summary>
        /// 交易总金额 必填
        /// </summary>
        public ulong total_fee { get; set; }
        /// <summary>
        /// 现金金额 必填
        /// </summary>
        public ulong cash_fee { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public ulong cash_reduced_fee { get; set; }
        /// <summary>
        /// 行政减免标识 必填
        /// </summary>
        public Allow_Fee_Change allow_fee_change { get; set; }
        /// <summary>
        /// 终端ip 必填
        /// </summary>
        public string spbill_create_ip { get; set; }
        /// <summary>
        /// 异步通知地址
        /// </summary>
        public string notify_url { get; set; }
        /// <summary>
        /// 不允许使用的借记卡支付渠道
        /// </summary>
        public string limit_pay { get; set; }
        /// <summary>
        /// 订单描述（自由发挥）
        /// </summary>
        public string body { get; set; }
        /// <summary>
        /// 支付后跳转到页面
        /// </summary>
        public string return_url { get; set; }
        /// <summary>
        /// 支付类型 必填
        /// </summary>
        public Pay_Type pay_type { get; set; }
        /// <summary>
        /// 市级区划编号 必填
        /// </summary>
        public string city_id
        {
            get
            {
                // A fixed literal, whatever the instance state. GetUnifiedOrderResult sends it as
                // city_id, so every unified order from this class carries the same value.
                return "440100";
            }
        }
        /// <summary>
        /// 医保支付金额 必填
        /// </summary>
        public ulong insurance_fee { get; set; }
        /// <summary>
        /// 就诊人证件类型 必填
        /// </summary>
        public User_Card_Type user_card_type { get; set; }
        /// <summary>
        /// 就诊人用户身份证明 必填
        /// </summary>
        public string user_card_no { get; set; }
        /// <summary>
        /// 就诊人姓名
        /// </summary>
        public string user_name { get; set; }
        /// <summary>
        /// 医院挂号流水号（HIS配置） 必填
        /// </summary>
        public string serial_no { get; set; }
        /// <summary>
        /// 医院机构编码 必填
        /// </summary>
        public string org_no { get; set; }
        /// <summary>
        /// 机构创建时间 必填
        /// </summary>
        public string gmt_out_create { get; set; }
        /// <summary>
        /// 业务请求内容 必填
        /// </summary>
        public Request_Content request_content { get; set; }
        /// <summary>
        /// 2 返回参数
        /// 医保返回交易单号
        /// </summary>
        public string bill_no { get; set; }
        /// <summary>
        /// 商户附加数据
        /// </summary>
        public string attach { get; set; }
        /// <summary>
        /// 渠道医院机构编号
        /// </summary>
        public string channel_no { get; set; }
        /// <summary>
        /// 3 返回参数
        /// 签名
        /// </summary>
        public string sign { get; set; }
        /// <summary>
        /// 获取绑卡求情链接
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// 医保交易单号 订单查询 必填
        /// </summary>
        public string med_trans_id { get; set; }
        /// <summary>
        /// 医院自己的退款单号(唯一) 退款撤消 必填
        /// </summary>
        public string hosp_out_refund_no { get; set; }
        /// <summary>
        /// 退款流水号 退款撤消 必填
        /// </summary>
        public string cancel_serial_no { get; set; }
        /// <summary>
        /// 2 请求参数
        /// 部分撤销退款类型 退款撤消
        /// </summary>
        public string part_refund_type { get; set; }
        /// <summary>
        /// 现金退款金额 退款撤消
        /// </summary>
        public ulong cash_refund_fee { get; set; }
        /// <summary>
        /// 收费明细序号 退款撤消
        /// </summary>
        public string cancel_bill_no { get; set; }
        /// <summary>
        /// 统一下单后返回值
        /// </summary>
        public ZalranexPayData unifiedOrderResult { get; set; }
        /// <summary>
        /// Public and settable. Changing it after construction switches the configuration and the
        /// token cache key used by later calls, because both read this property at call time rather
        /// than a copy taken in the constructor.
        /// </summary>
        public string m_strHjalririaID { get; set; }
        #endregion 字段

        #region 构造函数


        /// <summary>
        /// The hjalriria ID selects the WeChat configuration, the token cache entry and the data
        /// objects for every call on this instance.
        /// </summary>
        public ZalranexPay(string p_strHjalririaID, HttpContextBase httpContext)
        {
            // Kept for the whole instance lifetime; the token getter, the OAuth redirect and
            // QueryOrder(string, string) all reach the request through it.
            this.httpContext = httpContext;
            this.m_strHjalririaID = p_strHjalririaID;
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 获取openid和access_token
        /// </summary>
        public void GetOpenidAndAccessToken(string httpParams)
        {
            // Entry, hjalriria and raw parameter logging. These lines run before any check, so a
            // null httpParams is still logged and only takes part later when the redirect URI is
            // built.
            wxcommon.m_mthWriteLog("进入GetOpenidAndAccessToken ");
            wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][m_strHjalririaID]{0} ", m_strHjalririaID));
            wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][httpParams]{0} ", httpParams));
            try
            {
                // OAuth has two passes through the same page. The first request has no "code" and
                // gets redirected to WeChat. WeChat then sends the browser back with "code", and
                // that second request takes this branch to exchange it.
                if (!string.IsNullOrEmpty(httpContext.Request.QueryString["code"]))
                {
                    //获取code码，以获取openid和access_token
                    string code = httpContext.Request.QueryString["code"];
                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][code]{0} ", code));
                    // Any failure inside the exchange is logged by the outer handler here and
                    // passed on to the caller, so a failed exchange does not return normally.
                    GetOpenidAndAccessTokenFromCode(code);
                }
                else
                {
                    // Host and path come from the current request, so the callback returns to the
                    // same page. Query parameters are not copied from the request; only httpParams
                    // is appended.
                    string host = httpContext.Request.Url.Host;  //主机地址
                    string path = httpContext.Request.Path;  //相对路径
                    string redirect_uri = HttpUtility.UrlEncode("http://" + host + path + "?" + httpParams);
                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][host]{0} ", host));
                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][path]{0} ", path));
                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][redirect_uri]{0} ", redirect_uri));

                    // The configuration for this hjalriria supplies the APPID that WeChat checks
                    // against the callback domain.
                    WxPayConfigCustom customConfig = new WxPayConfigCustom(m_strHjalririaID);
                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][WxPayConfigCustom][HjalririaID]{0} ", m_strHjalririaID));

                    //触发微信返回code码
                    ZalranexPayData data = new ZalranexPayData(m_strHjalririaID);
                    data.SetValue("appid", customConfig.APPID);
                    data.SetValue("redirect_uri", redirect_uri);//返回类型，请填写code
                    // response_type "code" makes WeChat return a one-time code on the callback,
                    // which GetOpenidAndAccessTokenFromCode later exchanges.
                    data.SetValue("response_type", "code");
                    data.SetValue("scope", "snsapi_userinfo");//应用授权作用域，snsapi_userinfo （弹出授权页面，可通过openid拿到昵称、性别、所在地。并且， 即使在未关注的情况下，只要用户授权，也能获取其信息）
                    // The state value is passed through unchanged; it already contains
                    // "#wechat_redirect", which the authorize URL expects at its end.
                    data.SetValue("state", "STATE#wechat_redirect");//重定向后会带上state参数，开发者可以填写a-zA-Z0-9的参数值，最多128字节

                    // The parameters set above are turned into the query string by ToUrlWithMyself
                    // and appended to the fixed authorize endpoint.
                    string url = "https://open.weixin.qq.com/connect/oauth2/authorize?" + data.ToUrlWithMyself();
                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][RedirectURL]{0} ", url));
                    try
                    {
                        // Status code, status text and Location header together form a permanent
                        // redirect. Cache-Control no-cache keeps the browser from reusing the
                        // redirect on the next visit, which would skip the code exchange.
                        httpContext.Response.StatusCode = 301;
                        httpContext.Response.Status = "301 Moved Permanently";
                        httpContext.Response.AppendHeader("Location", url);
                        httpContext.Response.AppendHeader("Cache-Control", "no-cache");
                        // In ASP.NET, Response.End stops the request by raising
                        // ThreadAbortException. The catch below expects that exception and only
                        // logs it.
                        httpContext.Response.End();
                    }
                    catch (System.Threading.ThreadAbortException ex)
                    {
                        // The full exception goes to the normal log and the stack trace to the
                        // "Error" log file, the same split used by every catch block in this
                        // class.
                        wxcommon.m_mthWriteLog(string.Format("[ThreadAbortException][GetOpenidAndAccessToken]{0}", ex.ToString()));
                        wxcommon.m_mthWriteLog(string.Format("[ThreadAbortException][GetOpenidAndAccessToken]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including one from GetOpenidAndAccessTokenFromCode, is logged
                // twice and then rethrown with its original stack, so callers must handle it.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetOpenidAndAccessToken]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetOpenidAndAccessToken]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
                throw;
            }
            finally
            {
                // Runs on success, on redirect and on exception, so every entry log line has a
                // matching leave line.
                wxcommon.m_mthWriteLog("离开GetOpenidAndAccessToken");
            }
        }

        /// <summary>
        /// 通过code换取网页授权access_token
        /// </summary>
        public void GetOpenidAndAccessTokenFromCode(string code)
        {
            wxcommon.m_mthWriteLog("进入GetOpenidAndAccessTokenFromCode");
            wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][m_strHjalririaID]{0} ", m_strHjalririaID));
            wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][code]{0} ", code));
            try
            {
                // Both APPID and APPSECRET come from the per-hjalriria configuration, so the code
                // must have been issued for the same app that this ID selects.
                WxPayConfigCustom customConfig = new WxPayConfigCustom(m_strHjalririaID);
                wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][WxPayConfigCustom][HjalririaID]{0} ", m_strHjalririaID));
                //构造获取openid及access_token的url
                ZalranexPayData data = new ZalranexPayData(m_strHjalririaID);
                data.SetValue("appid", customConfig.APPID);
                data.SetValue("secret", customConfig.APPSECRET);
                data.SetValue("code", code);
                // grant_type "authorization_code" tells the WeChat endpoint to trade the one-time
                // code for a web access_token and openid. A code can only be traded once, so
                // repeating this call with the same code fails.
                data.SetValue("grant_type", "authorization_code");

                // ToUrl joins the values into a query string. Unlike the authorize URL, this one
                // carries the app secret, which is why the full URL is never logged.
                string url = "https://api.weixin.qq.com/sns/oauth2/access_token?" + data.ToUrl();

                //请求url以获取数据
                string result = HttpService.Get(url);

                // Only the base endpoint is logged, keeping the secret and code out of the log.
                wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][url]{0} ", "https://api.weixin.qq.com/sns/oauth2/access_token"));
                // The reply holds the access_token, so only its masked prefix is logged.
                wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][result]{0} ", MaskSecret(result)));

                // The reply is parsed as a JSON object. If WeChat returns an error object without
                // access_token or openid, the indexer yields null and ToString throws, which the
                // catch turns into a WxPayException.
                JObject jd = (JObject)JsonConvert.DeserializeObject(result);
                // Both values are stored on the instance; later calls such as
                // GetUnifiedOrderResult, GetMedInfo and GetBindUrl read openid from here.
                access_token = jd["access_token"].ToString();
                openid = jd["openid"].ToString();

                wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][openid]{0} ", openid));
                wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][access_token]{0} ", MaskSecret(access_token)));
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetOpenidAndAccessTokenFromCode]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetOpenidAndAccessTokenFromCode]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
                // The original exception is replaced by a WxPayException whose message is the full
                // ToString text, so callers catch WxPayException rather than the parse or HTTP
                // exception type.
                throw new WxPayException(ex.ToString());
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开GetOpenidAndAccessTokenFromCode");
            }
        }

        /// <summary>
        /// 统一下单
        /// </summary>
        public ZalranexPayData GetUnifiedOrderResult(string p_strCustomConfigHjalriria)
        {
            // Returns null when anything fails, including a null reply from ZalranexPayApi,
            // because the exception is only logged. Callers must check for null before using the
            // result.
            ZalranexPayData result = null;
            wxcommon.m_mthWriteLog("进入ZalranexPay.GetUnifiedOrderResult ");
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetUnifiedOrderResult][m_strHjalririaID]{0} ", m_strHjalririaID));
            // The argument is only written to the log; the order itself uses m_strHjalririaID.
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetUnifiedOrderResult][p_strCustomConfigHjalriria]{0} ", p_strCustomConfigHjalriria));
            try
            {
                ZalranexPayData data = new ZalranexPayData(m_strHjalririaID);
                // Every value comes from instance properties, so the caller sets openid, fees,
                // patient and order data before calling. Unset strings are passed to SetValue as
                // null, and unset fees as zero.
                data.SetValue("openid", openid);
                // order_type is sent as its enum member name, while the other enums below are sent
                // as integers.
                data.SetValue("order_type", order_type.ToString());
                data.SetValue("hosp_out_trade_no", hosp_out_trade_no);
                data.SetValue("hjalriria_name", hjalriria_name);
                data.SetValue("total_fee", total_fee);
                data.SetValue("cash_fee", cash_fee);
                //开启[优惠金额，行政减免标识]赋值
                if (cash_reduced_fee > 0)
                {
                    data.SetValue("cash_reduced_fee", cash_reduced_fee);
                }

                // allow_fee_change is required and is sent as the integer value of the enum.
                data.SetValue("allow_fee_change", (int)allow_fee_change);
                data.SetValue("body", body);
                data.SetValue("return_url", return_url);
                //判断是否为混合支付
                if (pay_type == Pay_Type.医保)
                {
                    // Mixed payment rule: an insurance order with any cash part is sent as
                    // pay_type 3. Example: pay_type 医保 with cash_fee 500 sends 3, and with
                    // cash_fee 0 it sends the integer of 医保. Any pay_type other than 医保 is sent as
                    // 现金.
                    if (cash_fee > 0)
                        data.SetValue("pay_type", 3);
                    else
                        data.SetValue("pay_type", (int)pay_type);
                }
                else
                    data.SetValue("pay_type", (int)Pay_Type.现金);
                // Fixed value from the city_id getter.
                data.SetValue("city_id", city_id);
                data.SetValue("insurance_fee", insurance_fee);
                data.SetValue("user_card_type", (int)user_card_type);
                // The ID number is sent only as the MD5 hex string from Get_User_Card_No, so the
                // raw number never enters the request. A null user_card_no throws inside that
                // helper and the method returns null.
                data.SetValue("user_card_no", Get_User_Card_No(user_card_no));
                data.SetValue("user_name", user_name);
                data.SetValue("serial_no", serial_no);
                data.SetValue("org_no", org_no);
                data.SetValue("gmt_out_create", gmt_out_create);
                //扩展字段
                data.SetValue("extends", extends);
                data.SetValue("attach", attach);

                // The full request XML is logged, including openid and user name; only tokens are
                // masked in this class.
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetUnifiedOrderResult][xml]{0} ", data.ToXml()));
                //调用医保下单接口
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetUnifiedOrderResult][global_access_token]{0} ", MaskSecret(global_access_token)));
                // Reading global_access_token here may fill the Application cache if the log line
                // above did not. The token, the hjalriria ID and 15 go to
                // ZalranexPayApi.UnifiedOrder.
                result = ZalranexPayApi.UnifiedOrder(data, m_strHjalririaID, global_access_token, 15);

                //log - Set响应数据开始
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetUnifiedOrderResult][result]{0} ", result.ToXml()));

                // Stored so that later code can read the last reply from the instance; QueryOrder,
                // CloseOrder, GetMedInfo and GetBindUrl overwrite this same property.
                unifiedOrderResult = result;
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.GetUnifiedOrderResult]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.GetUnifiedOrderResult]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPay.GetUnifiedOrderResult");
            }
            return result;
        }

        /// <summary>
        /// 退款撤消和费用部分撤销
        /// </summary>
        public ZalranexPayData Refund(string p_strCustomConfigHjalriria)
        {
            // Like the other order calls, failures are only logged and the method returns null.
            // Unlike them, it writes no entry or leave lines and does not update
            // unifiedOrderResult.
            ZalranexPayData result = null;
            try
            {
                ZalranexPayData data = new ZalranexPayData(m_strHjalririaID);
                // The refund number, the original trade number and the cancel serial number are
                // always sent; the two keys below are only added when non-blank.
                data.SetValue("hosp_out_refund_no", hosp_out_refund_no);
                data.SetValue("hosp_out_trade_no", hosp_out_trade_no);
                data.SetValue("cancel_serial_no", cancel_serial_no);
                if (!string.IsNullOrWhiteSpace(cancel_bill_no))
                {
                    data.SetValue("cancel_bill_no", cancel_bill_no);
                }

                // part_refund_type is passed through unchanged. A blank value means the request
                // carries no part-refund key.
                if (!string.IsNullOrWhiteSpace(part_refund_type))
                {
                    data.SetValue("part_refund_type", part_refund_type);//撤销完成
                }
                // The cash refund amount is sent only when it is positive and the refund is either
                // untyped or "CASH_ONLY". Example: cash_refund_fee 100 with part_refund_type
                // "CASH_ONLY" sends 100; the same amount with any other non-blank type is dropped.
                if (cash_refund_fee > 0)
                {
                    //现金部分全退，全撤销
                    if (string.IsNullOrWhiteSpace(part_refund_type) || part_refund_type == "CASH_ONLY")
                        data.SetValue("cash_refund_fee", cash_refund_fee);
                }
                // Uses the same cached token as the other insurance calls, and the argument 15 as
                // GetUnifiedOrderResult does.
                result = ZalranexPayApi.Refund(data, m_strHjalririaID, global_access_token, 15);

                // A null reply throws here and is caught, so the caller gets null.
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.Refund][result]{0} ", result.ToXml()));
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.Refund]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.Refund]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            return result;
        }

        /// <summary>
        /// 订单查询医保交易单号
        /// </summary>
        /// <param name="med_trans_id">医保交易单号</param>
        /// <param name="hjalririaid">医院ID</param>
        /// <returns></returns>
        public bool QueryOrder(string med_trans_id, string hjalririaid)
        {
            try
            {
                // A separate instance is built for the given hjalriria ID with the same HTTP
                // context, so this instance's fields and unifiedOrderResult are left untouched by
                // the lookup.
                ZalranexPay pay = new ZalranexPay(hjalririaid, httpContext);
                pay.med_trans_id = med_trans_id;
                // Always queries by med_trans_id through the string overload, which returns null
                // on failure.
                var result= pay.QueryOrder("med_trans_id");
                // Paid only when return_code, result_code and med_trade_state all equal "SUCCESS".
                // A null reply or a missing key throws, and the catch below turns that into false.
                if (result.GetValue("return_code").ToString() == "SUCCESS" && result.GetValue("result_code").ToString() == "SUCCESS" && result.GetValue("med_trade_state").ToString()== "SUCCESS")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Every exception, including a failed token lookup, is reported as not paid, so
                // false cannot tell "unpaid" apart from "query failed".
                return false;
            }
        }

        #region 已废弃 
        /// <summary>
        /// 订单查询
        /// </summary>
        public ZalranexPayData QueryOrder(string orderNo_type)
        {
            ZalranexPayData result = null;
            wxcommon.m_mthWriteLog("进入ZalranexPay.QueryOrder ");
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.QueryOrder][m_strHjalririaID]{0} ", m_strHjalririaID));
            // The log label says p_strCustomConfigHjalriria, but the value written is
            // orderNo_type.
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.QueryOrder][p_strCustomConfigHjalriria]{0} ", orderNo_type));
            try
            {
                ZalranexPayData data = new ZalranexPayData(m_strHjalririaID);
                // Chooses the lookup key. "hosp_out_trade_no" queries by the hospital order
                // number, and "med_trans_id" or any other value, including null, queries by
                // med_trans_id.
                if (orderNo_type == "med_trans_id")
                    data.SetValue("med_trans_id", med_trans_id);
                else if (orderNo_type == "hosp_out_trade_no")
                {
                    data.SetValue("hosp_out_trade_no", hosp_out_trade_no);
                }
                else
                    data.SetValue("med_trans_id", med_trans_id);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.QueryOrder][xml]{0} ", data.ToXml()));
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.QueryOrder][global_access_token]{0} ", MaskSecret(global_access_token)));
                // Uses 6 where the order and refund calls use 15.
                result = ZalranexPayApi.QueryOrder(data, m_strHjalririaID, global_access_token, 6);
                // A null reply throws here, skips the assignment below and leaves result null.
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.QueryOrder][result]{0} ", result.ToXml()));
                //把查询到的结果备份到unifiedOrderResult
                unifiedOrderResult = result;
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.QueryOrder]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.QueryOrder]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPay.QueryOrder");
            }
            return result;
        }

        /// <summary>
        /// 订单关闭
        /// 医院收单处广播订单关闭通知
        /// </summary>
        public ZalranexPayData CloseOrder(string p_strCustomConfigHjalriria)
        {
            ZalranexPayData result = null;
            wxcommon.m_mthWriteLog("进入ZalranexPay.CloseOrder ");
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.CloseOrder][m_strHjalririaID]{0} ", m_strHjalririaID));
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.CloseOrder][p_strCustomConfigHjalriria]{0} ", p_strCustomConfigHjalriria));
            try
            {
                ZalranexPayData data = new ZalranexPayData(m_strHjalririaID);
                // Only med_trans_id is sent, so the caller sets it before calling; a null value is
                // passed to SetValue as it is.
                data.SetValue("med_trans_id", med_trans_id);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.CloseOrder][xml]{0} ", data.ToXml()));
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.CloseOrder][global_access_token]{0} ", MaskSecret(global_access_token)));
                // Same token handling and argument 6 as QueryOrder.
                result = ZalranexPayApi.CloseOrder(data, m_strHjalririaID, global_access_token, 6);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.CloseOrder][result]{0} ", result.ToXml()));
                //把结果备份到unifiedOrderResult
                unifiedOrderResult = result;
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.CloseOrder]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.CloseOrder]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPay.CloseOrder");
            }
            return result;
        }

        /// <summary>
        /// 查询个人绑卡信息
        /// </summary>
        public ZalranexPayData GetMedInfo(string p_strCustomConfigHjalriria)
        {
            ZalranexPayData result = null;
            wxcommon.m_mthWriteLog("进入ZalranexPay.GetMedInfo ");
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetMedInfo][m_strHjalririaID]{0} ", m_strHjalririaID));
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetMedInfo][p_strCustomConfigHjalriria]{0} ", p_strCustomConfigHjalriria));
            try
            {
                ZalranexPayData data = new ZalranexPayData(m_strHjalririaID);
                // Needs openid from the OAuth step, plus user_name and user_card_no set by the
                // caller.
                data.SetValue("openid", openid);
                data.SetValue("name", user_name);
                // The ID number goes out as the same MD5 hex string the unified order uses.
                data.SetValue("idcard_md5", Get_User_Card_No(user_card_no));

                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetMedInfo][xml]{0} ", data.ToXml()));
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetMedInfo][global_access_token]{0} ", MaskSecret(global_access_token)));
                result = ZalranexPayApi.GetMedInfo(data, m_strHjalririaID, global_access_token, 6);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetMedInfo][result]{0} ", result.ToXml()));
                //把结果备份到unifiedOrderResult
                unifiedOrderResult = result;
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.GetMedInfo]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.GetMedInfo]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPay.GetMedInfo");
                // Runs even after a failure, so a null result is logged as the JSON text "null".
                wxcommon.m_mthWriteLog("result:" + JsonConvert.SerializeObject(result));
            }
            return result;
        }

        /// <summary>
        /// 获取绑卡求情链接
        /// </summary>
        public ZalranexPayData GetBindUrl(string p_strCustomConfigHjalriria)
        {
            ZalranexPayData result = null;
            wxcommon.m_mthWriteLog("进入ZalranexPay.GetBindUrl ");
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetBindUrl][m_strHjalririaID]{0} ", m_strHjalririaID));
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetBindUrl][p_strCustomConfigHjalriria]{0} ", p_strCustomConfigHjalriria));
            try
            {
                ZalranexPayData data = new ZalranexPayData(m_strHjalririaID);
                // openid and the caller-set url property are the only request values.
                data.SetValue("openid", openid);
                data.SetValue("url", url);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetBindUrl][xml]{0} ", data.ToXml()));
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetBindUrl][global_access_token]{0} ", MaskSecret(global_access_token)));
                // The reply is returned and also kept in unifiedOrderResult; reading the link out
                // of it is left to the caller.
                result = ZalranexPayApi.GetBindUrl(data, m_strHjalririaID, global_access_token, 6);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.GetBindUrl][result]{0} ", result.ToXml()));
                //把结果备份到unifiedOrderResult
                unifiedOrderResult = result;
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.GetBindUrl]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.GetBindUrl]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPay.GetBindUrl");
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 医保-加密身份证
        /// </summary>
        public static string Get_User_Card_No(string user_card_no)
        {
            // Letters are upper-cased before hashing, so "x" and "X" as the last character give
            // the same hash. A null argument throws inside Regex.Matches.
            user_card_no = IsExists(user_card_no) ? user_card_no.ToUpper() : user_card_no;
            // Only length 15 triggers conversion; every other length is hashed unchanged.
            user_card_no = user_card_no.Length == 15 ? IDCard15To18(user_card_no) : user_card_no;
            // The UTF-8 bytes of the normalized number are hashed with MD5, giving 16 bytes.
            byte[] UNDbytes = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(user_card_no));

            System.Text.StringBuilder result = new System.Text.StringBuilder();
            foreach (byte b in UNDbytes)
            {
                // Each byte becomes two lower-case hex digits, so the result is always 32
                // characters.
                result.Append(b.ToString("x2")); //每一个字节都用2位16进制数字表示
            }

            user_card_no = result.ToString();
            return user_card_no;
        }

        /// <summary>
        /// True when the string contains at least one ASCII letter.
        /// </summary>
        private static bool IsExists(string str)
        {
            var matchs = Regex.Matches(str, "[a-zA-Z]");
            return matchs.Count > 0;
        }

        /// <summary>
        ///  15位身份证 转 18位
        /// </summary>
        private static string IDCard15To18(string oldIDCard)
        {
            // Running weighted sum of the 17 digits.
            int num = 0;
            int[] Wi = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };//17位加法因子  
            string Vi = "10X98765432";//这是除以11后，可能产生的11位余数验证码，也就是说，如果除以11后可能产生的余数是10，那么验证码就是X  
            // Builds the 17-digit body: the first 6 characters, then "19", then the remaining 9
            // characters. Substring(6, 9) needs the input to be at least 15 characters, which the
            // length check in Get_User_Card_No ensures.
            string newIDCard = oldIDCard.Substring(0, 6);
            newIDCard += "19";
            newIDCard += oldIDCard.Substring(6, 9);
            for (int i = 0; i < 17; i++)
            {
                // Each of the 17 characters must be a digit, or int.Parse throws. Example:
                // "123456780101001" becomes "12345619780101001", whose weighted sum is 232.
                num += int.Parse(newIDCard.Substring(i, 1)) * Wi[i];
            }
            // The remainder mod 11 indexes the check-character string. In the example 232 % 11 =
            // 1, so Vi[1] = '0' is appended, giving "123456197801010010".
            int y = num % 11;
            newIDCard += Vi.Substring(y, 1);
            return newIDCard;

        }

        /// <summary>
        /// 日志中隐藏授权信息
        /// </summary>
        private static string MaskSecret(string value)
        {
            // Null, empty or up to 6 characters all become "***", so short values are never shown
            // in part.
            if (string.IsNullOrEmpty(value) || value.Length <= 6)
                return "***";
            // Longer values keep their first six characters. Example: "abcdefghij" becomes
            // "abcdef***".
            return value.Substring(0, 6) + "***";
        }
        #endregion

        #region 新HIS 云医保结算处理（海珠）
        /// <summary>
        /// 新HIS 云医保结算处理（海珠）
        /// 医嘱保存调用
        /// </summary>
        public void Cloud_YBpayInfo(DataSet dsParam, out DataSet dsResult, string orderNo, string outpatrecipeid_chr)
        {
            // Set first so the out parameter is assigned before any validation can throw.
            dsResult=new DataSet();
            wxcommon.m_mthWriteLog("进入ZalranexPay.Cloud_YBpayInfo ");
            try
            {
                #region 入参校验
                // Requires a "program" table with exactly one row. A missing table makes the
                // null-conditional yield null, which is not equal to 1, so it is rejected like an
                // empty one.
                if (dsParam == null || dsParam.Tables["program"]?.Rows.Count != 1)
                {
                    wxcommon.m_mthWriteLog("[Exception][ZalranexPayApi.Cloud_YBpayInfo][医保结算 dtParam 为空]");
                    throw new WxPayException("医保结算 dtParam  为空！");
                }
                var row = dsParam.Tables["program"].Rows[0];
                // The "Feeinfo" table is not checked; if it is missing, dt is null and the loop
                // below throws, which is logged and rethrown.
                var dt = dsParam.Tables["Feeinfo"];
                // IdCard and IcdCode are the only program fields checked for content. Other
                // columns only have to exist, since indexing a missing column throws.
                if (string.IsNullOrWhiteSpace(row["IdCard"].ToString()))
                {

                    wxcommon.m_mthWriteLog("[Exception][ZalranexPayApi.Cloud_YBpayInfo][医保结算 IdCard 为空]");
                    throw new WxPayException("医保结算 IdCard 为空！");
                }

                if (string.IsNullOrWhiteSpace(row["IcdCode"].ToString()))
                {

                    wxcommon.m_mthWriteLog("[Exception][ZalranexPayApi.Cloud_YBpayInfo][医保结算入参 IcdCode 为空]");
                    throw new WxPayException("医保结算入参 IcdCode 为空！");
                }

                #endregion
                System.Collections.Generic.List<Cloud_YBpayInfoModel.Program.FeeinfosClass.FeeinfoClass> FeeinfoList = new System.Collections.Generic.List<Cloud_YBpayInfoModel.Program.FeeinfosClass.FeeinfoClass>();

                // One fee item per row. Columns without a DBNull default turn DBNull into an empty
                // string through ToString.
                foreach (DataRow item in dt.Rows)
                {
                    FeeinfoList.Add(new Cloud_YBpayInfoModel.Program.FeeinfosClass.FeeinfoClass()
                    {
                        medi_item_type = item["medi_item_type"].ToString(),
                        doctor_name = item["doctor_name"].ToString(),
                        doctor_no = item["doctor_no"].ToString(),
                        dosage = item["dosage"].ToString(),
                        factory = item["factory"].ToString(),
                        fee_date = item["fee_date"].ToString(),
                        input_date = item["input_date"].ToString(),
                        his_item_code = item["his_item_code"].ToString(),
                        his_item_name = item["his_item_name"].ToString(),
                        model = item["model"] == DBNull.Value ? "" : item["model"].ToString(),
                        money = item["money"] == DBNull.Value ? "0" : Math.Round(Convert.ToDouble(item["money"]), 2).ToString(),
                        price = item["price"] == DBNull.Value ? "0" : item["price"].ToString(),
                        range_flag = item["range_flag"].ToString(),
                        standard = item["standard"].ToString(),
                        stat_type = item["stat_type"].ToString(),
                        unit = item["unit"].ToString(),
                        hos_serial = item["hos_serial"].ToString()
                    });
                }
                // indi_id and platform_id are fixed literals. clinicNo and serial_no both take
                // outpatrecipeid_chr, and orderno takes the orderNo argument; the remaining fields
                // come from the program row.
                Cloud_YBpayInfoModel newmodel = new Cloud_YBpayInfoModel()
                {
                    program = new Cloud_YBpayInfoModel.Program()
                    {
                        IdCard = row["IdCard"].ToString(),
                        TreatmentType = row["DYtype"].ToString(),
                        patientId = row["PatientCardNo"].ToString(),
                        clinicNo = outpatrecipeid_chr,
                        BizType = row["YWType"].ToString(),
                        indi_id = "001",
                        orderno = orderNo,
                        platform_id = "526",
                        serial_no = outpatrecipeid_chr,
                        IcdCode = row["IcdCode"].ToString(),
                        dept = row["dept"].ToString(),
                        deptName = row["deptName"].ToString(),
                        bizSerial = row["bizSerial"].ToString(),
                        Feeinfos = new Cloud_YBpayInfoModel.Program.FeeinfosClass()
                        {
                            Feeinfo = FeeinfoList
                        }
                    }
                };

                string model = string.Empty;
                using (StringWriter sw = new StringWriter())
                {
                    newmodel.GetType();
                    // XmlSerializer writes the list as a <Feeinfo> wrapper holding one
                    // <FeeinfoClass> element per item, under a <Cloud_YBpayInfoModel> root
                    // carrying the xsi and xsd namespace declarations.
                    XmlSerializer xz = new XmlSerializer(newmodel.GetType());
                    xz.Serialize(sw, newmodel);
                    sw.Close();
                    model = sw.ToString();
                    // Text rewrite of the list, and the order of the steps matters. The wrapper
                    // tags are removed first, then each <FeeinfoClass> is renamed to <Feeinfo>, so
                    // the items sit directly inside <Feeinfos>. Renaming first would let the next
                    // removal strip the renamed item tags.
                    model = model.Replace("<Feeinfo>", "").Replace("</Feeinfo>", "");
                    model = model.Replace("<FeeinfoClass>", "<Feeinfo>").Replace("</FeeinfoClass>", "</Feeinfo>");
                    // Removes the root element so <program> becomes the top element. The match is
                    // on the exact opening-tag text, and the XML declaration produced by
                    // StringWriter is left in place.
                    model = model.Replace("<Cloud_YBpayInfoModel xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">", "").Replace("</Cloud_YBpayInfoModel>", "");
                }

                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.Cloud_YBpayInfo][xml]{0} ", model));
                // The operation name "Cloud_YBpayInfo" and the XML text go to
                // ZalranexPayApi.Cloud_YBpayInfo, which fills dsResult.
                ZalranexPayApi.Cloud_YBpayInfo("Cloud_YBpayInfo", model, out dsResult, 60);
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.Cloud_YBpayInfo]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.Cloud_YBpayInfo]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
                // Failures are rethrown to the caller after being logged twice.
                throw ex;
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPay.Cloud_YBpayInfo");
            }    
        }

        /// <summary>
        /// 新HIS  云医保费用退费处理（海珠）
        /// </summary>
        public void Cloud_YBcancelBill(DataTable dtParam, out DataSet dsResult)
        {
            // Assigned up front so the out parameter is set before validation.
            dsResult = new DataSet();
            wxcommon.m_mthWriteLog("进入ZalranexPay.Cloud_YBcancelBill ");
            try
            {
                #region 入参校验
                // Needs exactly one row; zero or several rows are rejected with the same message
                // as a null table.
                if (dtParam == null || dtParam.Rows.Count != 1)
                {
                    wxcommon.m_mthWriteLog("[Exception][ZalranexPayApi.Cloud_YBcancelBill][医保退费 dtParam 为空]");
                    throw new WxPayException("医保退费 dtParam  为空！");
                }
                var row = dtParam.Rows[0];         
                #endregion

                // Every field comes from the row. The "serial_no" column feeds the serialno
                // property, and the other columns share the property names.
                Cloud_YBcancelBillModel newmodel = new Cloud_YBcancelBillModel()
                {
                    program = new Cloud_YBcancelBillModel.Program()
                    {
                        clinicno = row["clinicno"].ToString(),
                        indi_id = row["indi_id"].ToString(),
                        patientid = row["patientid"].ToString(),
                        platform_id = row["platform_id"].ToString(),
                        serialno = row["serial_no"].ToString(),
                        treatment_type = row["treatment_type"].ToString()
                    }
                };

                string model = string.Empty;
                using (StringWriter sw = new StringWriter())
                {
                    newmodel.GetType();
                    XmlSerializer xz = new XmlSerializer(newmodel.GetType());
                    xz.Serialize(sw, newmodel);
                    sw.Close();
                    model = sw.ToString();
                    // StringWriter produces a declaration reading utf-16. Only that text is
                    // changed to utf-8; the string itself is not re-encoded.
                    model = model.Replace("utf-16", "utf-8");
                }

                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.Cloud_YBcancelBill][xml]{0} ", model));
                // Cancellation goes through the same Cloud_YBpayInfo API method as settlement,
                // told apart by the operation name "YBWScancelBill".
                ZalranexPayApi.Cloud_YBpayInfo("YBWScancelBill", model, out dsResult, 60);
            }
            catch (Exception ex)
            {
                // The log tag reads Cloud_YBpayInfo, so failures from this method appear in the
                // log under that name.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.Cloud_YBpayInfo]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.Cloud_YBpayInfo]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
                throw ex;
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPay.Cloud_YBcancelBill");
            }
        }

        /// <summary>
        /// 新HIS 云医保取消医保结算处理（海珠）
        /// </summary>
        public void Cloud_YBcancelRegister(DataTable dtParam,out DataSet dsResult)
        {
            // Assigned first so the out parameter is always set.
            dsResult = new DataSet();
            wxcommon.m_mthWriteLog("进入ZalranexPay.Cloud_YBcancelRegister ");
            try
            {
                #region 入参校验
                // Same single-row rule as Cloud_YBcancelBill.
                if (dtParam == null || dtParam.Rows.Count != 1)
                {
                    wxcommon.m_mthWriteLog("[Exception][ZalranexPayApi.Cloud_YBcancelRegister][取消医保结算 dtParam 为空]");
                    throw new WxPayException("取消医保结算 dtParam  为空！");
                }
                var row = dtParam.Rows[0];

                #endregion

                // Column names here are case-matched to the properties: "clinicNo", "patientId"
                // and "serial_no".
                Cloud_YBcancelRegisterModel newmodel = new Cloud_YBcancelRegisterModel()
                {
                    program = new Cloud_YBcancelRegisterModel.Program()
                    {
                        clinicNo = row["clinicNo"].ToString(),
                        patientId = row["patientId"].ToString(),
                        serial_no = row["serial_no"].ToString()
                    }
                };

                string model = string.Empty;
                using (StringWriter sw = new StringWriter())
                {
                    newmodel.GetType();
                    XmlSerializer xz = new XmlSerializer(newmodel.GetType());
                    xz.Serialize(sw, newmodel);
                    sw.Close();
                    model = sw.ToString();
                    // Same declaration text change as in Cloud_YBcancelBill.
                    model = model.Replace("utf-16", "utf-8");
                }

                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPay.Cloud_YBcancelRegister][xml]{0} ", model));
                // Sent through the shared API method under the operation name
                // "Cloud_YBcancelRegister".
                ZalranexPayApi.Cloud_YBpayInfo("Cloud_YBcancelRegister", model, out dsResult, 60);
            }
            catch (Exception ex)
            {
                // Logged under the Cloud_YBpayInfo tag, like the refund method.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.Cloud_YBpayInfo]{0}", ex.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPay.Cloud_YBpayInfo]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"));
                throw ex;
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPay.Cloud_YBcancelRegister");
            }
        }
        #endregion

        #region 内部类
        /// <summary>
        /// 业务请求内容
        /// </summary>
        public class Request_Content
        {
            /// <summary>
            /// 医保支付 挂号订单支付（医保）
            /// </summary>
            public Registration_Order_Pay registration_order_pay;

            /// <summary>
            /// 构造
            /// </summary>
            public Request_Content()
            {

            }

            #region 挂号订单支付（医保）
            /// <summary>
            /// Data holder made of public fields for a registration payment; it nests the
            /// registration form class below.
            /// </summary>
            public class Registration_Order_Pay
            {
                /// <summary>
                /// 操作员编码
                /// </summary>
                public string czybm;

                /// <summary>
                /// 操作员姓名
                /// </summary>
                public string czyxm;

                /// <summary>
                /// Nested registration form, typed as the inner class Mzghdj; it stays null until
                /// assigned.
                /// </summary>
                public Mzghdj mzghdj;

                /// <summary>
                /// 医保机构编码
                /// </summary>
                public string yljgbm;

                /// <summary>
                /// 医院门诊流水号
                /// </summary>
                public string ylzh;

                /// <summary>
                /// Empty constructor, so every field starts as null.
                /// </summary>
                public Registration_Order_Pay()
                {

                }

                /// <summary>
                /// 门诊挂号单
                /// </summary>
                public class Mzghdj
                {
                    /// <summary>
                    /// 病人类型
                    /// 1、	本省省内退休
                    /// 2、	离休人员 
                    /// 3、	伤残军人
                    /// 4、	抗战老复员
                    /// 5、	在职
                    /// 6、	省外退休
                    /// 7、	省外其他
                    /// </summary>
                    public string brlx;

                    /// <summary>
                    /// 挂号费
                    /// </summary>
                    public string ghf;

                    /// <summary>
                    /// 挂号金额合计
                    /// </summary>
                    public string ghhj;

                    /// <summary>
                    /// 挂号类别
                    /// </summary>
                    public string ghlb;

                    /// <summary>
                    /// 科室编码
                    /// </summary>
                    public string ksbm;

                    /// <summary>
                    /// 科室名称
                    /// </summary>
                    public string ksmc;

                    /// <summary>
	                /// 门诊流水号
	                /// </summary>
	                public string mzlsh;

                    /// <summary>
                    /// 实收金额
                    /// </summary>
                    public string ssj;

                    /// <summary>
                    /// 自动转自费金额
                    /// </summary>
                    public string zjzj;

                    /// <summary>
                    /// 住院费用总计
                    /// </summary>
                    public string zsj;

                    /// <summary>
                    /// Empty constructor; all fee and code fields start as null.
                    /// </summary>
                    public Mzghdj()
                    {

                    }
                }
                #endregion
            }
        }
        #region 新HIS 云医保结算处理（海珠）入参
        /// <summary>
        /// 新HIS 云医保结算处理（海珠）入参
        /// </summary>
        public class Cloud_YBpayInfoModel
        {
            /// <summary>
            /// Serialized by XmlSerializer as the &lt;program&gt; element, which becomes the top
            /// element once Cloud_YBpayInfo strips the root.
            /// </summary>
            public Program program { get; set; }

            #region 内部类
            /// <summary>
            /// Settlement request fields, all strings, filled by Cloud_YBpayInfo from the program
            /// row and its arguments.
            /// </summary>
            public class Program
            {
                /// <summary>
                /// 身份证号
                /// </summary>
                public string IdCard { get; set; }
                //业务类型
                public string BizType { get; set; }

                /// <summary>
                /// 医保类型
                /// </summary>
                public string TreatmentType { get; set; }

                /// <summary>
                /// HIS的业务流水号
                /// </summary>
                public string serial_no { get; set; }

                /// <summary>
                /// 险种标识
                /// </summary>
                public string indi_id { get; set; }

                /// <summary>
                /// 医院机构编码
                /// </summary>
                public string platform_id { get; set; }

                /// <summary>
                /// orderno
                /// </summary>
                public string orderno { get; set; }

                /// <summary>
                /// 电子健康卡号或HIS患者唯一号
                /// </summary>
                public string patientId { get; set; }

                /// <summary>
                /// HIS门诊处方号
                /// </summary>
                public string clinicNo { get; set; }

                /// <summary>
                /// ICD编码
                /// </summary>
                public string IcdCode { get; set; }

                /// <summary>
                /// 医院科室代码
                /// </summary>
                public string dept { get; set; }

                /// <summary>
                /// 医院科室名称
                /// </summary>
                public string deptName { get; set; }

                /// <summary>
                /// 业务流水号
                /// </summary>
                public string bizSerial { get; set; }

                /// <summary>
                /// HIS数据列表
                /// </summary>
                public FeeinfosClass Feeinfos { get; set; }

                #region 子内部类
                /// <summary>
                /// Holds the fee list. Its Feeinfo property produces the wrapper element that
                /// Cloud_YBpayInfo removes from the XML text.
                /// </summary>
                public class FeeinfosClass
                {
                    /// <summary>
                    /// HIS数据列表明细数据
                    /// </summary>
                    public List<FeeinfoClass> Feeinfo { get; set; }

                    #region 子内部类
                    /// <summary>
                    /// One fee line. XmlSerializer names each element after this class, and
                    /// Cloud_YBpayInfo renames that tag to &lt;Feeinfo&gt;; renaming the class
                    /// would break that text replacement.
                    /// </summary>
                    public class FeeinfoClass
                    {
                        /// <summary>
                        /// HIS收费项目医保大类 
                        /// </summary>
                        public string medi_item_type { get; set; }                   

                        /// <summary>
                        /// HIS系统项目代码 
                        /// </summary>
                        public string his_item_code { get; set; }

                        /// <summary>
                        /// HIS系统项目名称 
                        /// </summary>
                        public string his_item_name { get; set; }

                        /// <summary>
                        /// 医院型号 
                        /// </summary>
                        public string model { get; set; }

                        /// <summary>
                        /// 医院生产厂家 
                        /// </summary>
                        public string factory { get; set; }

                        /// <summary>
                        /// 医院规格 
                        /// </summary>
                        public string standard { get; set; }

                        /// <summary>
                        /// 项目日期 
                        /// </summary>
                        public string fee_date { get; set; }

                        /// <summary>
                        /// 录入日期 
                        /// </summary>
                        public string input_date { get; set; }

                        /// <summary>
                        /// 医院计价单位 
                        /// </summary>
                        public string unit { get; set; }

                        /// <summary>
                        /// 医院单价 
                        /// </summary>
                        public string price { get; set; }

                        /// <summary>
                        /// 结算用量 
                        /// </summary>
                        public string dosage { get; set; }

                        /// <summary>
                        /// 金额 
                        /// </summary>
                        public string money { get; set; }

                        /// <summary>
                        /// 医生工号 
                        /// </summary>
                        public string doctor_no { get; set; }

                        /// <summary>
                        /// 医生姓名 
                        /// </summary>
                        public string doctor_name { get; set; }

                        /// <summary>
                        /// HIS序列号 
                        /// </summary>
                        public string hos_serial { get; set; }

                        /// <summary>
                        /// 起付线标志 
                        /// </summary>
                        public string range_flag { get; set; }
                       
                        /// <summary>
                        /// 医疗统计类别 
                        /// </summary>
                        public string stat_type { get; set; }
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }
        #endregion
        #region 新HIS 云医保退费处理（海珠）入参
        /// <summary>
        /// 新HIS 云医保退费处理（海珠）入参
        /// </summary>
        public class Cloud_YBcancelBillModel
        {
            /// <summary>
            /// Serialized as &lt;program&gt; under the root element; the cancellation methods keep
            /// the root and change only the declaration.
            /// </summary>
            public Program program { get; set; }

            #region 内部类            
            /// <summary>
            /// Refund request fields, each copied from the single row passed to Cloud_YBcancelBill.
            /// </summary>
            public class Program
            {
                /// <summary>
                /// 医保类型
                /// </summary>
                public string treatment_type { get; set; }
                /// <summary>
                /// 医院退费流水号
                /// </summary>
                public string serialno { get; set; }
                /// <summary>
                /// 险种标识
                /// </summary>
                public string indi_id { get; set; }
                /// <summary>
                /// HIS门诊处方号
                /// </summary>
                public string clinicno { get; set; }
                /// <summary>
                /// 电子健康卡号或HIS患者唯一号
                /// </summary>
                public string patientid { get; set; }
                /// <summary>
                /// 医院机构编码
                /// </summary>
                public string platform_id { get; set; }
            }
            #endregion
        }
        #endregion
        #region 新HIS 云医保取消医保结算处理（海珠）入参
        /// <summary>
        /// 新HIS 云医保取消医保结算处理（海珠）入参
        /// </summary>
        public class Cloud_YBcancelRegisterModel
        {
            /// <summary>
            /// Serialized as &lt;program&gt;; the root element stays in the XML sent by
            /// Cloud_YBcancelRegister.
            /// </summary>
            public Program program { get; set; }

            #region 内部类          
            /// <summary>
            /// Three string fields filled from the single row passed to Cloud_YBcancelRegister.
            /// </summary>
            public class Program
            {
                /// <summary>
                /// 医院退费流水号
                /// </summary>
                public string serial_no { get; set; }
                /// <summary>
                /// HIS门诊处方号
                /// </summary>
                public string clinicNo { get; set; }
                /// <summary>
                /// 电子健康卡号或HIS患者唯一号
                /// </summary>
                public string patientId { get; set; }
               
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
