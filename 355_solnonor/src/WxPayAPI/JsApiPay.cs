/*
 * Drives a WeChat JSAPI payment from inside an ASP.NET request. The first call either redirects
 * the browser to WeChat's authorize page or, when a code has come back in the query string,
 * exchanges that code for an openid and access_token stored on the instance. The remaining calls
 * use that stored state. GetUnifiedOrderResult places an order for the openid and keeps the reply,
 * GetJsApiParameters turns the kept reply into signed JSON for the page script, and
 * GetEditAddressParameters signs the access_token with the current page URL. Every step reads its
 * app settings through WxPayConfigCustom and WxPayData keyed by m_strHjalririaID, so one instance
 * must stay with one hjalriria and one request.
 */
using System;
using System.Web;
using System.Web.Security;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;

using Common.WeChat;

using System.IO;

namespace WxPayAPI
{
    /**
    * JSAPI支付实现类
    * 该类实现了从微信公众平台获取code、通过code获取openid和access_token、
    * 生成jsapi支付js接口所需的参数、生成获取共享收货地址所需的参数
    * 
    * 该类是微信支付提供的样例程序，商户可根据自己的需求修改，或者使用lib中的api自行开发
    */
    public class JsApiPay
    {
        /**
         * 保存页面对象，因为要在类的方法中使用Page的Request对象
         */
        private HttpContextBase httpContext { get; set; }

        /**
         * openid用于调用统一下单接口
         */
        public string openid { get; set; }

        /**
         * access_token用于获取收货地址js函数入口参数
         */
        public string access_token { get; set; }

        /**
         * 商品金额，用于统一下单
         */
        public int total_fee { get; set; }

        /**
         * 统一下单订单号
         */
        public string order_no { get; set; }

        /**
         * 统一下单订单名称
         */
        public string order_name { get; set; }

        /**
         * 统一下单返回结果
         */
        public WxPayData unifiedOrderResult { get; set; }

        /// <summary>
        /// This selects the per-hjalriria settings. Every call builds its WxPayConfigCustom and
        /// WxPayData from it.
        /// </summary>
        public string m_strHjalririaID { get; set; }

        /**
        * 构造函数
        * @param HttpContextBase $httpContext 保存页面对象
        */
        public JsApiPay(string p_strHjalririaID, HttpContextBase httpContext)
        {
            // The context is kept so later calls can read the current URL and query string and can
            // write the redirect response; it is not replaced afterwards.
            this.httpContext = httpContext;
            this.m_strHjalririaID = p_strHjalririaID;
        }

        /// <summary>
        /// httpParams is the query text without the leading question mark that must survive the
        /// round trip through WeChat; it is appended to the return URL. After the redirect branch
        /// runs, openid is still unset, so callers must check openid before ordering.
        /// </summary>
        public void GetOpenidAndAccessToken(string httpParams)
        {
            wxcommon.m_mthWriteLog("进入GetOpenidAndAccessToken ", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][m_strHjalririaID]{0} ", m_strHjalririaID), "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][httpParams]{0} ", httpParams), "", "");

            // Both branches sit under one handler that only logs, so a failure in the redirect
            // branch never reaches the caller. A failed code exchange is also logged here, after
            // GetOpenidAndAccessTokenFromCode has already logged it once.
            try
            {
                //通过code获得openid
                if (!string.IsNullOrEmpty(httpContext.Request.QueryString["code"]))
                {
                    //获取code码，以获取openid
                    string code = httpContext.Request.QueryString["code"];

                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][code]{0} ", code), "", "");

                    // Fills openid and access_token on this instance. This is the call WeChat's
                    // return trip lands on, because the redirect below sends the browser back to
                    // this same page with a code added.
                    this.GetOpenidAndAccessTokenFromCode(code);
                }
                else
                {
                    string host = httpContext.Request.Url.Host;
                    string path = httpContext.Request.Path;
                    string redirect_uri = HttpUtility.UrlEncode("http://" + host + path + "?" + httpParams);

                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][host]{0} ", host), "", "");
                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][path]{0} ", path), "", "");
                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][redirect_uri]{0} ", redirect_uri), "", "");

                    //构造网页授权获取code的URL
                    WxPayConfigCustom m_objWxPayConfigCustom = new WxPayConfigCustom(m_strHjalririaID);
                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][WxPayConfigCustom][HjalririaID]{0} ", m_strHjalririaID), "", "");

                    // snsapi_base only asks for the openid without a consent screen; the state
                    // value is passed through unchanged.
                    WxPayData data = new WxPayData(m_strHjalririaID);
                    data.SetValue("appid", m_objWxPayConfigCustom.APPID);
                    data.SetValue("redirect_uri", redirect_uri);
                    data.SetValue("response_type", "code");
                    data.SetValue("scope", "snsapi_base");
                    data.SetValue("state", "STATE#wechat_redirect");
                    string url = "https://open.weixin.qq.com/connect/oauth2/authorize?" + data.ToUrlWithMyself();
                    wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessToken][RedirectURL]{0} ", url), "", "");

                    //触发微信返回code码         
                    try
                    {
                        // Response.End in ASP.NET stops the request by raising
                        // ThreadAbortException, so nothing after it in this method runs on this
                        // path.
                        httpContext.Response.StatusCode = 301;
                        httpContext.Response.Status = "301 Moved Permanently";
                        httpContext.Response.AppendHeader("Location", url);
                        httpContext.Response.AppendHeader("Cache-Control", "no-cache");
                        httpContext.Response.End();
                    }
                    catch (ThreadAbortException ex)
                    {
                        // The runtime raises a ThreadAbortException again at the end of each catch
                        // block, so the outer handler logs it a second time and the finally block
                        // still writes the leave entry.
                        wxcommon.m_mthWriteLog(string.Format("[ThreadAbortException][GetOpenidAndAccessToken]{0}", ex.ToString()), "", "");
                        wxcommon.m_mthWriteLog(string.Format("[ThreadAbortException][GetOpenidAndAccessToken]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");

                    }
                }
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetOpenidAndAccessToken]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetOpenidAndAccessToken]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");

            }
            finally
            {
                wxcommon.m_mthWriteLog("离开GetOpenidAndAccessToken", "", "");
            }
        }

        /**
         * 通过code换取网页授权openid和access_token
         * @param string code 微信跳转回来带上的code
         */
        public void GetOpenidAndAccessTokenFromCode(string code)
        {
            // Unlike the caller, this method throws on failure, so a bad code stops the caller's
            // flow before openid is used.
            wxcommon.m_mthWriteLog("进入GetOpenidAndAccessTokenFromCode", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][m_strHjalririaID]{0} ", m_strHjalririaID), "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][code]{0} ", code), "", "");

            try
            {
                //构造获取openid及access_token的url
                WxPayConfigCustom m_objWxPayConfigCustom = new WxPayConfigCustom(m_strHjalririaID);
                wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][WxPayConfigCustom][HjalririaID]{0} ", m_strHjalririaID), "", "");

                // The secret and the one-time code go into the query string of a server-side GET;
                // the code only comes from WeChat's redirect.
                WxPayData data = new WxPayData(m_strHjalririaID);
                data.SetValue("appid", m_objWxPayConfigCustom.APPID);
                data.SetValue("secret", m_objWxPayConfigCustom.APPSECRET);
                data.SetValue("code", code);
                data.SetValue("grant_type", "authorization_code");
                string url = "https://api.weixin.qq.com/sns/oauth2/access_token?" + data.ToUrl();

                //请求url以获取数据
                string result = HttpService.Get(url);
                // Only the endpoint without its query is logged, so the secret stays out of the
                // log; the body logged next contains the raw reply.
                wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][url]{0} ", "https://api.weixin.qq.com/sns/oauth2/access_token"), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][result]{0} ", result), "", "");

                //保存access_token，用于收货地址获取
                JObject jd = (JObject)JsonConvert.DeserializeObject(result);
                // When WeChat answers with an error object, the access_token key is absent, the
                // JObject indexer returns null and ToString throws, which lands in the catch
                // below.
                access_token = jd["access_token"].ToString();

                //获取用户openid
                openid = jd["openid"].ToString();
                wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][openid]{0} ", openid), "", "");
                // Only whether a token exists is written to the log, as six asterisks or an empty
                // string, never the token itself.
                wxcommon.m_mthWriteLog(string.Format("[Log][GetOpenidAndAccessTokenFromCode][access_token]{0} ", string.IsNullOrEmpty(access_token) ? "" : "******"), "", "");
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetOpenidAndAccessTokenFromCode]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetOpenidAndAccessTokenFromCode]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
                // Wraps any failure, including the missing-key case above, in WxPayException
                // carrying the full exception text.
                throw new WxPayException(ex.ToString());
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开GetOpenidAndAccessTokenFromCode", "", "");
            }
        }

        /**
         * 调用统一下单，获得下单结果
         * @return 统一下单结果，失败时为null
         */
        public WxPayData GetUnifiedOrderResult(
            string p_strCustomConfigHjalriria)
        {
            // This local shadows the property of the same name; the property only changes at the
            // success assignment further down.
            WxPayData unifiedOrderResult = null;

            wxcommon.m_mthWriteLog("进入GetUnifiedOrderResult ", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][GetUnifiedOrderResult][m_strHjalririaID]{0} ", m_strHjalririaID), "", "");
            // p_strCustomConfigHjalriria is only written to the log; the order itself is built and
            // sent with m_strHjalririaID.
            wxcommon.m_mthWriteLog(string.Format("[Log][GetUnifiedOrderResult][p_strCustomConfigHjalriria]{0} ", p_strCustomConfigHjalriria), "", "");

            try
            {
                //统一下单
                WxPayData data = new WxPayData(m_strHjalririaID);
                // order_name fills body, attach and goods_tag alike, and total_fee is passed as
                // the stored integer without conversion.
                data.SetValue("body", order_name);
                data.SetValue("attach", order_name);
                data.SetValue("out_trade_no", order_no);
                data.SetValue("total_fee", total_fee);
                data.SetValue("time_start", DateTime.Now.ToString("yyyyMMddHHmmss"));
                // The order is valid for ten minutes from the local clock. A start time ending in
                // 120000 gives an expiry ending in 121000, and the AddMinutes call also carries
                // over the hour or the day.
                data.SetValue("time_expire", DateTime.Now.AddMinutes(10).ToString("yyyyMMddHHmmss"));
                data.SetValue("goods_tag", order_name);
                data.SetValue("trade_type", "JSAPI");
                // openid must already be filled by the code exchange; otherwise the order is sent
                // for an empty user.
                data.SetValue("openid", openid);

                wxcommon.m_mthWriteLog(string.Format("[Log][GetUnifiedOrderResult][xml]{0} ", data.ToXml()), "", "");

                unifiedOrderResult = WxPayApi.UnifiedOrder(data
                    , m_strHjalririaID
                    , 6);
                // A reply counts as usable only when it has appid and a non-empty prepay_id, the
                // two values GetJsApiParameters reads later.
                if (!unifiedOrderResult.IsSet("appid") || !unifiedOrderResult.IsSet("prepay_id") || unifiedOrderResult.GetValue("prepay_id").ToString() == "")
                {
                    wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetUnifiedOrderResult]{0}", "UnifiedOrder response error"), "", "");
                    Log.Error(GetType().ToString(), "UnifiedOrder response error!");
                    throw new WxPayException("UnifiedOrder response error!");
                }
                wxcommon.m_mthWriteLog(string.Format("[Log][GetUnifiedOrderResult][result]{0} ", unifiedOrderResult.ToXml()), "", "");
                // Kept on the instance because GetJsApiParameters takes no arguments and reads the
                // order from here.
                this.unifiedOrderResult = unifiedOrderResult;
            }
            catch (Exception ex)
            {
                // Every failure, including the check above, is swallowed here. The caller sees
                // null, and the property keeps whatever it held before.
                unifiedOrderResult = null;
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetUnifiedOrderResult]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetUnifiedOrderResult]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开GetUnifiedOrderResult", "", "");
            }

            // Null means failure. Call GetJsApiParameters only after a non-null result, because it
            // dereferences the stored reply.
            return unifiedOrderResult;
        }

        /**
         *  获取jsapi支付的参数
         * @throws WxPayException
         * 
         * @return string json数据，可直接填入js函数作为参数
         */
        public string GetJsApiParameters()
        {
            // This method has no try block, so a missing order reply or a signing error propagates
            // straight to the caller.
            Log.Debug(this.GetType().ToString(), "JsApiPay::GetJsApiParam is processing...");

            WxPayData jsApiParam = new WxPayData(m_strHjalririaID);
            // Key case differs from the order reply (appId versus appid) because these names are
            // the ones the page-side pay call reads.
            jsApiParam.SetValue("appId", unifiedOrderResult.GetValue("appid"));
            jsApiParam.SetValue("timeStamp", WxPayApi.GenerateTimeStamp());
            jsApiParam.SetValue("nonceStr", WxPayApi.GenerateNonceStr());
            jsApiParam.SetValue("package", "prepay_id=" + unifiedOrderResult.GetValue("prepay_id"));
            jsApiParam.SetValue("signType", "MD5");
            // The sign is made only after the other five fields are set, so it covers them all.
            // Changing any of them afterwards would leave paySign stale.
            jsApiParam.SetValue("paySign", jsApiParam.MakeSign());

            // The JSON can be embedded directly as the argument of the page's pay call.
            string parameters = jsApiParam.ToJson();

            Log.Debug(this.GetType().ToString(), "Get jsApiParam : " + parameters);
            return parameters;
        }

        /**
        *  获取地址js参数
        * @return string 获取共享收货地址js函数需要的参数，json格式可以直接做参数使用
        */
        public string GetEditAddressParameters()
        {
            string parameter = "";
            wxcommon.m_mthWriteLog("进入GetEditAddressParameters ", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][GetEditAddressParameters][m_strHjalririaID]{0} ", m_strHjalririaID), "", "");
            try
            {
                // The signed URL must be the exact address the browser shows. It is rebuilt from
                // the current request, and Url.Query already includes its leading question mark.
                string host = httpContext.Request.Url.Host;
                string path = httpContext.Request.Path;
                string queryString = httpContext.Request.Url.Query;

                string url = "http://" + host + path + queryString;

                wxcommon.m_mthWriteLog(string.Format("[Log][GetEditAddressParameters][host]{0} ", host), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][GetEditAddressParameters][path]{0} ", path), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][GetEditAddressParameters][queryString]{0} ", queryString), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][GetEditAddressParameters][url]{0} ", url), "", "");

                //构造需要用SHA1算法加密的数据
                WxPayConfigCustom m_objWxPayConfigCustom = new WxPayConfigCustom(m_strHjalririaID);
                wxcommon.m_mthWriteLog(string.Format("[Log][GetEditAddressParameters][WxPayConfigCustom][HjalririaID]{0} ", m_strHjalririaID), "", "");

                // The signature covers appid, url, a new timestamp and nonce, and the access_token
                // from the code exchange, which must have run on this instance first.
                WxPayData signData = new WxPayData(m_strHjalririaID);
                signData.SetValue("appid", m_objWxPayConfigCustom.APPID);
                signData.SetValue("url", url);
                signData.SetValue("timestamp", WxPayApi.GenerateTimeStamp());
                signData.SetValue("noncestr", WxPayApi.GenerateNonceStr());
                // If access_token is still null because no code exchange happened, the signature
                // is built without a valid token.
                signData.SetValue("accesstoken", access_token);
                // These key=value pairs are the exact text that is hashed, so their order and
                // encoding decide the signature.
                string param = signData.ToUrl();
                Log.Debug(this.GetType().ToString(), "SHA1 encrypt param : " + param);
                wxcommon.m_mthWriteLog(string.Format("[Log][GetEditAddressParameters][param]{0} ", param), "", "");

                //SHA1加密
                string addrSign = FormsAuthentication.HashPasswordForStoringInConfigFile(param, "SHA1");
                // FormsAuthentication returns the SHA1 digest as a hexadecimal string.
                wxcommon.m_mthWriteLog(string.Format("[Log][GetEditAddressParameters][addrSign]{0} ", addrSign), "", "");
                Log.Debug(this.GetType().ToString(), "SHA1 encrypt result : " + addrSign);

                //获取收货地址js函数入口参数
                WxPayData afterData = new WxPayData(m_strHjalririaID);
                // The page script receives the timestamp and nonce but not the URL or token, and
                // has to reproduce the same signed input on its side.
                afterData.SetValue("appId", m_objWxPayConfigCustom.APPID);
                afterData.SetValue("scope", "jsapi_address");
                afterData.SetValue("signType", "sha1");
                afterData.SetValue("addrSign", addrSign);
                // Timestamp and nonce are copied from signData rather than generated again; new
                // values would no longer match addrSign.
                afterData.SetValue("timeStamp", signData.GetValue("timestamp"));
                afterData.SetValue("nonceStr", signData.GetValue("noncestr"));

                //转为json格式
                parameter = afterData.ToJson();
                // The JSON is ready to pass as the argument of the page's shared-address call.
                wxcommon.m_mthWriteLog(string.Format("[Log][GetEditAddressParameters][parameter]{0} ", parameter), "", "");
                Log.Debug(this.GetType().ToString(), "Get EditAddressParam : " + parameter);
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetEditAddressParameters]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][GetEditAddressParameters]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
                Log.Error(this.GetType().ToString(), ex.ToString());
                // Unlike GetUnifiedOrderResult, failures here are rethrown as WxPayException after
                // logging, so callers must catch them.
                throw new WxPayException(ex.ToString());
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开GetEditAddressParameters", "", "");
            }

            // Only reached after the JSON has been built, so a normal return always carries a
            // filled parameter string.
            return parameter;
        }

    }
}
