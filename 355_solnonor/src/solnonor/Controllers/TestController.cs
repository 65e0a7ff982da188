/*
 * A test controller whose actions call the WeChat JS-SDK signing, OAuth openid lookup, payment,
 * refund, DES helper, SMS and insurance-payment code, mostly with fixed sample inputs, and hand
 * results to views through ViewBag. Index caches the jsapi ticket in application state, so later
 * requests on any session reuse it instead of fetching a token again. TestAction runs in two
 * passes: a request without code redirects to the OAuth authorize page with itself as callback,
 * and the callback request exchanges the code for an openid. XmlTest serializes the nested model
 * that mirrors the program XML sent by ViewTestYB, and the static helpers turn such XML into
 * DataSet tables, returning null instead of throwing.
 */
using jalmeDor.Pub.CryptographyLib;
using Newtonsoft.Json;
using solnonor.Services.CommonModule.OutPatient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using Common.WeChat;
using static Common.WeChat.wxcommon;

namespace solnonor.Controllers
{
    public class TestController : Controller
    {
        // GET: Test
        public ActionResult Index()
        {
            string ticket = string.Empty;
            string accessToke = string.Empty;
            // Application state is shared by every request and session, so once a ticket is stored
            // here it is reused; nothing in this controller replaces it.
            if (HttpContext.Application["jsapi_ticket"] != null)
            {
                ticket = HttpContext.Application["jsapi_ticket"].ToString();
            }
            else
            {
                // Only the cache-miss path fetches a token, so on a cache hit accessToke stays
                // empty and returnData.accessToken is empty too.
                accessToke = Common.WeChat.wxcommon.GetAccessToken();
                ticket = Common.WeChat.wxcommon.GetJsapiTicketByToken(accessToke);
                // If the ticket call returns null, null is stored and the next request takes this
                // branch again.
                HttpContext.Application["jsapi_ticket"] = ticket;
            }
            ticket = ticket == null ? "YOUR_JSAPI_TICKET" : ticket;
            ViewBag.appid = Common.WeChat.WxConfig.devlopID;
            ViewBag.nonce_str = Guid.NewGuid().ToString();

            // Unix time in seconds: the millisecond count is cast to long and integer-divided by
            // 1000, truncating; for example 1600000000123 ms gives "1600000000". Adding "" makes
            // it a string for the view and the signature text.
            ViewBag.timestamp = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds) / 1000 + "";

            // The signature base string has its keys in the order jsapi_ticket, noncestr,
            // timestamp, url, with unencoded values joined by &. The hash covers this exact text,
            // so the nonce, timestamp and URL must be the same values sent to the page.
            // Request.Url includes the query string.
            var string1 = "jsapi_ticket=" + ticket + "&noncestr=" + ViewBag.nonce_str + "&timestamp=" + ViewBag.timestamp + "&url=" + Request.Url.ToString();
            // HashPasswordForStoringInConfigFile returns SHA1 as uppercase hex; ToLower gives the
            // 40-character lowercase form.
            ViewBag.signature = FormsAuthentication.HashPasswordForStoringInConfigFile(string1, "SHA1").ToLower();

            // Bundles the signing inputs and the configured ID and password values into one object
            // for the view.
            ReturnData returnData = new ReturnData();
            returnData.jsapiTicket = ticket;
            returnData.nonceStr = ViewBag.nonce_str;
            returnData.signature = ViewBag.signature;
            returnData.timestamp = ViewBag.timestamp;
            returnData.url = Request.Url.ToString();
            returnData.accessToken = accessToke;
            returnData.devlopID = ViewBag.appid;
            returnData.devlogPsw = Common.WeChat.WxConfig.devlogPsw;
            returnData.configDevlogPsw = System.Web.Configuration.WebConfigurationManager.AppSettings["devlopPsw"];

            ReturnData returnDatas = returnData;
            ViewBag.returnData = returnDatas;

            return View();
        }

        /// <summary>
        /// Calls GetOrder and then ResultNotify for one fixed order number. If ResultNotify returns
        /// null, reading return_code throws.
        /// </summary>
        public ActionResult QLKTest()
        {
            QLK qLK = new QLK();
            string orderNo = "E20102818225750581";

            // 支付下单
            QLKGetOrderReturn re = qLK.GetOrder(orderNo);

            // 缴费通知
            QLKResultNotifyReturn qLKResultNotifyReturn = qLK.ResultNotify(orderNo);

            ViewBag.result = JsonConvert.SerializeObject(re);
            ViewBag.strResult = qLKResultNotifyReturn.return_code;

            return View();
        }

        public ActionResult Index2()
        {
            clsSymmetricAlgorithm clsSymmetricAlgorithm = new clsSymmetricAlgorithm();

            // DES加密密钥
            string MCHIDKEY = clsSymmetricAlgorithm.m_strEncrypt("YOUR_MCH_KEY", clsSymmetricAlgorithm.enmSymmetricAlgorithmType.DES);

            ViewBag._MCHIDKEY = MCHIDKEY;

            return View();
        }

        /// <summary>
        /// 测试发起（H5、JSAPI、微信内支付宝）方法入口
        /// </summary>
        /// <returns></returns>
        public ActionResult TestAction()
        {
            // The first pass has no code and redirects to authorization. The OAuth server then
            // calls this same URL with code added, which runs the second pass below.
            string code = Request.QueryString["code"];
            if (string.IsNullOrWhiteSpace(code))
            {
                string customHjalririaId = Request.QueryString["customhjalririaid"];

                //获取code码，以回调某个固定地址
                string orderNo = string.Empty;
                var wxConfigCustom = new Common.WeChat.WxConfigCustom(customHjalririaId);

                // orderNo is empty at this point, so the callback is the current request URL,
                // including customhjalririaid, which the second pass reads again.
                string redirect_uri = !string.IsNullOrWhiteSpace(orderNo) ? orderNo : Request.Url.ToString();

                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AppointmentIndex][redirect_uri]{redirect_uri} ", "", "");

                string appId = wxConfigCustom.devlopID;
                Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AppointmentIndex][devlopID]{appId} ", "", "");

                // appId is reassigned here, so the redirect uses this value and not the devlopID
                // logged just above.
                appId = "YOUR_APP_ID";

                // redirect_uri is URL-encoded because it is itself a query value. snsapi_base asks
                // only for the openid. Response.End ends the response by throwing
                // ThreadAbortException, so the return below is not normally reached.
                Response.Redirect("https://open.weixin.qq.com/connect/oauth2/authorize?appid=" + appId + "&redirect_uri=" + HttpUtility.UrlEncode(redirect_uri) + "&response_type=code&scope=snsapi_base&state=STATE#wechat_redirect");
                Response.End();

                return View();
            }

            //通过code获取access_token,open_id
            string customHjalririaId2 = Request.QueryString["customhjalririaid"];
            // If customhjalririaid is blank, the id is read from strCustomhjalririaid instead.
            customHjalririaId2 = string.IsNullOrWhiteSpace(customHjalririaId2) ? Request.QueryString["strCustomhjalririaid"] : Request.QueryString["customhjalririaid"];

            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AppointmentIndex][strCustomHjalririaid]{customHjalririaId2} ", "", "");

            var wxConfigCustom2 = new Common.WeChat.WxConfigCustom(customHjalririaId2);

            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AppointmentIndex][m_wxCustomConfig.devlopID]{(wxConfigCustom2 == null ? "null" : wxConfigCustom2.devlopID)} ", "", "");

            // Exchanges the callback code for a token and openid, using the per-id devlopID and
            // devlogPsw instead of the value used in the redirect.
            var url = "https://api.weixin.qq.com/sns/oauth2/access_token?appid=" + wxConfigCustom2.devlopID + "&secret=" + wxConfigCustom2.devlogPsw + "&code=" + code + "&grant_type=authorization_code";

            var result = Common.WeChat.wxcommon.webRequestGet(url);

            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AppointmentIndex][result]{result} ", "", "");

            // The non-generic DeserializeObject returns object, hence the cast. An error reply
            // without openid yields null, and a null or non-JSON result throws.
            var openId = ((OAuthwxuser)(object)JsonConvert.DeserializeObject(result, typeof(OAuthwxuser))).openid;

            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AppointmentIndex][openid]{openId} ", "", "");



            return View();
        }

        public ActionResult TestRefund()
        {
            // Posts a fully prebuilt refund body: nonce, sign, transaction and amounts are fixed
            // text, and nothing here computes the sign.
            string url = "https://api.mch.weixin.qq.com/secapi/pay/refund";


            string refundNumber = "20200716222751369933-0000914";

            string postDataStr = "<xml><appid><![CDATA[YOUR_APP_ID]]></appid>"
+ "<mch_id><![CDATA[YOUR_MCH_ID]]></mch_id>"
+ "<nonce_str><![CDATA[ce1a697169844a8887b5b00d74d4ac8f]]></nonce_str>"
+ "<op_user_id><![CDATA[YOUR_MCH_ID]]></op_user_id>"
+ "<out_refund_no><![CDATA[" + refundNumber + "]]></out_refund_no>"
+ "<refund_fee>1</refund_fee>"
+ "<sign><![CDATA[12ECD1E2893499861F23DA83A56A764C]]></sign><total_fee>1</total_fee>"
+ "<transaction_id><![CDATA[4200000705202007168710521329]]></transaction_id>"
+ "</xml>";

            var dstrTime = DateTime.Now;
            int timeout = 6;

            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][Refund][xml]{postDataStr} ", "", "");


            // The true argument selects the certificate-based post used by this secapi endpoint,
            // and the 6 is the timeout passed through.
            var responseData = WxPayAPI.HttpService.Post(postDataStr, url, true, timeout, "0000914", "text/xml");


            return View();
        }

        public ActionResult EncryptOrDecode()
        {
            string decryptvalue = Request.QueryString["appsecret"];
            string tstrValue = "YOUR_ENCRYPTED_APP_SECRET";

            ViewBag._devlogPsw_Encrypt = tstrValue;

            clsSymmetricAlgorithm clsSymmetricAlgorithm = new clsSymmetricAlgorithm();

            // Decrypts the fixed ciphertext with the same DES helper used by Index2 and Test; the
            // view gets both the ciphertext and the plaintext.
            string value = clsSymmetricAlgorithm.m_strDecrypt(tstrValue, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.DES);


            ViewBag._devlogPsw_Decrypt = value;

            return View();
        }

        /// <summary>
        /// 加解密
        /// </summary>
        /// <returns></returns>
        public string jiajiemi()
        {
            var encryptValue = Request.QueryString["encryptValue"];
            var decryptValue = Request.QueryString["decryptValue"];
            var btnType = Request.QueryString["btnType"];
            var result = new
            {
                status = true,
                errorMessage = "",
                value = ""
            };
            // Returns {"status":true,"errorMessage":"","value":""} whatever the three query values
            // are.
            return JsonConvert.SerializeObject(result);
        }

        public ActionResult pay_unifiedorder()
        {
            try
            {
                //初始化值对象
                string appId = "0001069";
                // WxPayData is built from an id string, and the same id is passed to UnifiedOrder,
                // so both use one configuration.
                WxPayAPI.WxPayData inputObj = new WxPayAPI.WxPayData(appId);
                inputObj.SetValue("body", "order_name");//商品描述
                inputObj.SetValue("attach", "order_name");//附加数据，在查询API和支付通知中原样返回，该字段主要用于商户携带订单的自定义数据
                inputObj.SetValue("out_trade_no", "202008212022");//商户订单号
                // total_fee is an integer in the smallest currency unit, not a decimal amount.
                inputObj.SetValue("total_fee", 8500);//总金额
                inputObj.SetValue("time_start", DateTime.Now.ToString("yyyyMMddHHmmss"));//交易起始时间
                // Times use local server time in yyyyMMddHHmmss; for example, a start of
                // 20200821103000 gives an expiry of 20200821104000, a 10-minute window.
                inputObj.SetValue("time_expire", DateTime.Now.AddMinutes(10).ToString("yyyyMMddHHmmss"));//交易结束时间
                inputObj.SetValue("goods_tag", "order_name");//商品标记，代金卷或立减优惠功能的参数
                inputObj.SetValue("trade_type", @"JSAPI");//交易类型
                inputObj.SetValue("openid", "TEST_OPENID");//用户标识，trade_type=JSAPI，此参数必传，用户在商户appid下的唯一标识，openid如何获取可参考【获取openid】。企业号请使用【企业号OAuth2.0接口】获取企业号内成员userid，再调用【企业号userid转openid接口】进行转换
                // Logs the request XML before sending, so the log holds the fields even when the
                // call fails.
                wxcommon.m_mthWriteLog($"[Log][GetUnifiedOrderResult][xml]{inputObj.ToXml()} ", "", "");



                // 发统一下单
                WxPayAPI.WxPayApi.UnifiedOrder(inputObj, appId, 6);


            }
            catch (Exception ex)
            {

            }

            return View();
        }

        public ActionResult Test()
        {
            clsSymmetricAlgorithm clsSymmetricAlgorithm = new clsSymmetricAlgorithm();
            var encrypted = clsSymmetricAlgorithm.m_strEncrypt("YOUR_PASSWORD", clsSymmetricAlgorithm.enmSymmetricAlgorithmType.DES);


            return View();
        }

        public ActionResult XmlTest()
        {
            Cloud_YBpayInfoModel cloud_YBpayInfoModel = new Cloud_YBpayInfoModel();

            cloud_YBpayInfoModel.program = new Cloud_YBpayInfoModel.Program()
            {
                IdCard = "测试",
                PatientCardNo = "分为粉",
                Feeinfos = new Cloud_YBpayInfoModel.Program.FeeinfosClass()
                {
                    Feeinfo = new Cloud_YBpayInfoModel.Program.FeeinfosClass.FeeinfoClass()
                    {
                        medi_item_type = "访问给我改"
                    }
                }
            };

            string xml = string.Empty;
            using (System.IO.StringWriter textWriter = new System.IO.StringWriter())
            {
                Type type = cloud_YBpayInfoModel.GetType();

                // XmlSerializer uses the class and property names as element names, so the root is
                // Cloud_YBpayInfoModel with a program child.
                System.Xml.Serialization.XmlSerializer stream = new System.Xml.Serialization.XmlSerializer(type);
                //序列化对象
                stream.Serialize(textWriter, cloud_YBpayInfoModel);
                // StringWriter keeps its buffer after Close, so ToString still returns the
                // serialized text.
                textWriter.Close();

                xml = textWriter.ToString();
                // StringWriter reports UTF-16, so the declaration says utf-16; Replace rewrites
                // every occurrence of that text, including any inside element values.
                xml = xml.Replace("utf-16", "utf-8");
            }

            ViewBag.xml = xml;

            // DataSet inference turns each element that has child elements into its own table and
            // links nested ones with generated relation columns.
            var dataSet = XmlToDataSet(xml);

            return View();

        }

        public string Send()
        {
            string phone = Request.Form["phone"];
            // The form value takes priority, and the query string is used only when the form field
            // is blank.
            phone = string.IsNullOrWhiteSpace(phone) ? Request.QueryString["phone"] : phone;
            string content = "您的验证码是：" + "000001" + " 。如需帮助请联系客服。";

            string code = "100";
            string uid = "YOUR_SMS_ACCOUNT";
            string pwd = "YOUR_PASSWORD";
            // The initial "100" is overwritten by the provider's reply code.
            code = Common.SMSdxton.SendCodeByAccount(phone, uid, pwd, content, "http://sms.106jiekou.com/utf8/sms.aspx");
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("100", "发送成功");
            dic.Add("101", "验证失败");
            dic.Add("102", "手机号码格式不正确");
            dic.Add("103", "会员级别不够");
            dic.Add("104", "内容未审核");
            dic.Add("105", "内容过多");
            dic.Add("106", "账户余额不足");
            dic.Add("107", "Ip受限");
            dic.Add("108", "手机号码发送太频繁，请换号或隔天再发");
            dic.Add("109", "帐号被锁定");
            dic.Add("110", "手机号发送频率持续过高，黑名单屏蔽数日");
            dic.Add("120", "系统升级");

            // Known codes gain their message, for example "102" becomes "102 - 手机号码格式不正确"; unknown
            // codes pass through unchanged in the JSON {"code":...}.
            if (dic.ContainsKey(code))
            {
                code = code + " - " + dic[code];
            }
            var functionReturn = new { code };
            return JsonConvert.SerializeObject(functionReturn);
        }

        public ActionResult SendWxMsg()
        {
            string strCustomHjalririaId = "0001132";

            wxcommon.GetAccessByHjalririaConfig(strCustomHjalririaId);

            return View();
        }

        /// <summary>
        /// 医保测试
        /// </summary>
        /// <returns></returns>
        public ActionResult ViewTestYB()
        {
            string transactionType = "Cloud_YBpayInfo";

            // The root is program, matching the element name Cloud_YBpayInfoModel.program
            // produces. Feeinfos holds a single Feeinfo.
            var xmlString = @" <program>
    <IdCard>110101190001010000</IdCard>
    <BizType>13</BizType>
    <TreatmentType>132</TreatmentType>
    <serial_no>3208263</serial_no>
    <indi_id>001</indi_id>
    <platform_id>526</platform_id>
    <orderno>E20122614113094462</orderno>
    <patientId>TEST_OPENID</patientId>
    <clinicNo>3208263</clinicNo>
    <IcdCode>I10.x04</IcdCode>
    <dept>000001</dept>
    <deptName>测试科室</deptName>
    <bizSerial>202012261411323202</bizSerial>
    <Feeinfos>
      
        <Feeinfo>
          <medi_item_type>1</medi_item_type>
          <his_item_code>1010059</his_item_code>
          <his_item_name>知柏地黄丸</his_item_name>
          <model>30</model>
          <factory>湖北瑞华制药有限责任公司</factory>
          <standard>200丸</standard>
          <fee_date>2020-12-26</fee_date>
          <input_date>2020-12-26</input_date>
          <unit>粒</unit>
          <price>5.56</price>
          <dosage>1</dosage>
          <money>5.56</money>
          <doctor_no>386966</doctor_no>
          <doctor_name>测试医生</doctor_name>
          <hos_serial />
          <range_flag />
          <stat_type>4</stat_type>
        </Feeinfo>

    </Feeinfos>
  </program>";

            DataSet resultDs = new DataSet();
            // resultDs is an out argument, so the DataSet created above is replaced by whatever
            // the call assigns.
            WxPayAPI.ZalranexPayApi.Cloud_YBpayInfo(transactionType, xmlString, out resultDs, 60);

            ViewBag.result = JsonConvert.SerializeObject(resultDs);

            return View();

        }

        /// <summary>
        /// XML 添加为DataTable 
        /// </summary>
        /// <param name="p_strXml"></param>
        /// <param name="tableName">多个表匹配名称</param>
        /// <returns></returns>
        public static DataTable XmlToDataTable(string p_strXml, string tableName = null)
        {
            if (p_strXml == string.Empty)
            {
                return null;
            }
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                // A null XmlResolver stops the document from loading external DTDs or entities
                // while parsing.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(p_strXml);
                var xmlReader = new System.Xml.XmlNodeReader(xmlDoc);
                var dataSet = new DataSet();
                dataSet.ReadXml(xmlReader);
                if (dataSet.Tables.Count > 0)
                {
                    // The name is used only when inference produced several tables, for example
                    // "Feeinfo" from XmlTest's XML. An unknown name returns null, and with a
                    // single table the name is ignored.
                    if (dataSet.Tables.Count > 1 && !string.IsNullOrEmpty(tableName))
                    {
                        return dataSet.Tables[tableName];
                    }
                    else
                    {
                        return dataSet.Tables[0];
                    }
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Same parsing as XmlToDataTable but returns every inferred table; XML that yields no
        /// tables, or fails to parse, returns null.
        /// </summary>
        public static DataSet XmlToDataSet(string p_strXml)
        {
            if (p_strXml == string.Empty)
            {
                return null;
            }
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(p_strXml);
                var xmlReader = new System.Xml.XmlNodeReader(xmlDoc);
                var dataSet = new DataSet();
                dataSet.ReadXml(xmlReader);
                if (dataSet.Tables.Count > 0)
                {
                    return dataSet;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// View model filled by Index; expires_In is never assigned in this controller.
        /// </summary>
        public class ReturnData
        {
            public string jsapiTicket { get; set; }

            public string timestamp { get; set; }

            public string nonceStr { get; set; }

            public string signature { get; set; }

            public string url { get; set; }

            public string accessToken { get; set; }

            /// <summary>
            /// 开发ID
            /// </summary>
            public string devlopID { get; set; }

            /// <summary>
            /// 开发密码
            /// </summary>
            public string devlogPsw { get; set; }

            /// <summary>
            /// 开发密码 config
            /// </summary>
            public string configDevlogPsw { get; set; }

            public string expires_In
            {
                get; set;
            }
        }

        /// <summary>
        /// The nesting mirrors program, Feeinfos and Feeinfo, and XmlSerializer takes element names
        /// from the property names, so renaming a property changes the XML. Feeinfo is a single
        /// property, so only one fee item can be serialized.
        /// </summary>
        public class Cloud_YBpayInfoModel
        {

            public Program program { get; set; }

            public class Program
            {
                /// <summary>
                ///门诊号
                /// </summary>

                public string PatientCardNo
                {
                    get; set;
                }

                /// <summary>
                ///身份证号
                /// </summary>

                public string IdCard
                {
                    get; set;
                }

                public FeeinfosClass Feeinfos { get; set; }

                public class FeeinfosClass
                {
                    public FeeinfoClass Feeinfo { get; set; }

                    public class FeeinfoClass
                    {

                        /// <summary>
                        ///医保项目类型
                        /// </summary>

                        public string medi_item_type
                        { get; set; }
                    }
                }

            }


        }
    }
}
