/*
 * Calls a remote health-code service, getting each request signed and its timestamp encrypted
 * through helper services reached over HTTP. The constructor reads all endpoints and credentials
 * once from system configuration. Excute stamps org fields onto the caller's input and wraps it in
 * an envelope. InitialInterfaceDataEncrypt then fills the envelope header by calling encrypt for
 * the timestamp, headerSign for the header and bodySign for the body. The finished envelope is
 * serialized, posted by YBPost to the main URL, and the reply is parsed into the caller's response
 * type. Each HTTP call writes a log entry in its finally block, and the helper calls mask the key
 * in what they log.
 */
using jalmeDor.Valrilor.ElecHealthCode.Gui;
using jalmeDor.Valrilor.ElecHealthCode.Gui.Models;
using System;
using System.Text;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    /// <summary>
    /// One instance holds one snapshot of configuration; a setting changed after construction takes
    /// effect only in a new instance.
    /// </summary>
    public class ElecHealthCodeProvider
    {
        /// <summary>
        /// URL receives the envelope in YBPost; signUrl serves both headerSign and bodySign, and
        /// encryptUrl serves encrypt.
        /// </summary>
        private string URL = string.Empty;
        private string orgCode = string.Empty;
        private string appRecordNo = string.Empty;


        private string appid = string.Empty;
        /// <summary>
        /// key is placed in plain text in every helper request body and is masked only in the log
        /// text.
        /// </summary>
        private string key = string.Empty;
        private string ver = string.Empty;
        private string signUrl = string.Empty;
        private string encryptUrl = string.Empty;
        private string deencryptUrl = string.Empty;

        public ElecHealthCodeProvider()
        {
            // All nine values come from section ZJ4Y.DZJKM for the current hjalriria ID. Nothing
            // here checks them; an unset value only shows up when a request is built or posted.
            URL = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool
                .s_strGetSysConfigValue("ZJ4Y.DZJKM", "URL", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            orgCode = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool
                .s_strGetSysConfigValue("ZJ4Y.DZJKM", "orgCode", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            appRecordNo = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool
                .s_strGetSysConfigValue("ZJ4Y.DZJKM", "appRecordNo", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            appid = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool
                .s_strGetSysConfigValue("ZJ4Y.DZJKM", "appid", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            key = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool
                .s_strGetSysConfigValue("ZJ4Y.DZJKM", "key", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            ver = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool
                .s_strGetSysConfigValue("ZJ4Y.DZJKM", "ver", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            signUrl = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool
                .s_strGetSysConfigValue("ZJ4Y.DZJKM", "signUrl", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            encryptUrl = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool
                .s_strGetSysConfigValue("ZJ4Y.DZJKM", "encryptUrl", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            deencryptUrl = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool
                .s_strGetSysConfigValue("ZJ4Y.DZJKM", "deencryptUrl", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }

        /// <summary>
        /// Failures in serializing, posting or parsing become a returnCode of -1 with a description
        /// instead of an exception. A reply that parses is returned exactly as the server sent it,
        /// so returnCode can also carry the service's own values.
        /// </summary>
        public HealthCodeResponseData<R> Excute<T, R>(T input) where T : IRequestData where R : IResponseData
        {
            HealthCodeResponseData<R> ret2client = new HealthCodeResponseData<R>();

            HealthCodeRequestData<T> restReq = new HealthCodeRequestData<T>();
            // The caller's input object is changed in place, and these fields must be set before
            // the envelope is signed because bodySign signs the body as it stands at that moment.
            input.orgCode = orgCode;
            input.appRecordNo = appRecordNo;
            restReq.method = input.method;
            restReq.body = input;

            // Signing runs outside the try, and its helpers report failure by returning empty
            // strings. A failed signature or timestamp encryption is therefore not detected here,
            // and the envelope is still posted.
            restReq = InitialInterfaceDataEncrypt<T>(restReq);

            try
            {
                string strPostJson = JsonHelper.SerializeObject(restReq);

                string strErrormsg = string.Empty;

                string strRetStr = YBPost(strPostJson, out strErrormsg);

                // YBPost sets the message only when its post throws; any text that comes back
                // without an exception goes on to deserialization.
                if (!string.IsNullOrEmpty(strErrormsg))
                {
                    ret2client.returnCode = -1;
                    ret2client.returnDesc = strErrormsg;
                }
                else
                {
                    //反序列化返回的
                    HealthCodeResponseData<R> _response = JsonHelper.DeserializeObject<HealthCodeResponseData<R>>(strRetStr);
                    if (_response == null)
                    {
                        ret2client.returnCode = -1;
                        // The raw reply is appended so the cause can be seen without opening the
                        // log.
                        ret2client.returnDesc = "返回数据解析为NULL，请检查相关日志" + Environment.NewLine + strRetStr;
                    }
                    else
                    {
                        ret2client = _response;
                    }
                }

            }
            catch (Exception ex)
            {
                // This catches failures from serialization, posting and deserialization, such as a
                // reply that is not valid JSON.
                ret2client.returnCode = -1;
                ret2client.returnDesc = ex.Message;
            }
            
            return ret2client;
        }
        #region 接口
        /// <summary>
        /// Plain variant: no encryption or signatures, every mode and sign field set to "none", and
        /// the timestamp left as UtilHelper produced it. Excute calls the encrypting variant below
        /// instead.
        /// </summary>
        private HealthCodeRequestData<T> InitialInterfaceData<T>(HealthCodeRequestData<T> req) where T : IRequestData
        {
            req.appId = appid;

            req.timestamp = UtilHelper.GetTimeStamp();

            // nonceStr comes from RandomCharsHelper.OnlyNum with 12 as its argument and is fresh
            // for each request.
            req.nonceStr = RandomCharsHelper.OnlyNum(12);
            req.version = ver;
            req.signMode = "none";

            req.encryptMode = "none";

            req.headSign = "none";
            req.bodySign = "none";

            return req;
        }
        /// <summary>
        /// 符合《中华人民共和国网络安全法》数据加密方式
        /// </summary>
        private HealthCodeRequestData<T> InitialInterfaceDataEncrypt<T>(HealthCodeRequestData<T> req) where T : IRequestData
        {
            req.appId = appid;

            // Order matters: the timestamp is encrypted first, and headerSign then signs the
            // encrypted text, so the header signature covers exactly what is sent. If encrypt
            // fails, the timestamp becomes empty and that empty value is what gets signed.
            req.timestamp = encrypt(UtilHelper.GetTimeStamp());

            req.nonceStr = RandomCharsHelper.OnlyNum(12);
            req.version = ver;
            req.signMode = "SM3";

            req.encryptMode = "SM4/ECB/ZeroBytePadding";

            req.headSign = headerSign(req.timestamp, req.nonceStr);
            // bodySign receives the body after Excute has set orgCode and appRecordNo, so both
            // fields fall under the body signature.
            req.bodySign = bodySign(req.body, req.timestamp, req.nonceStr);

            return req;
        }
        /// <summary>
        /// Returns the raw reply text, or an empty string with strErrormsg set if the post throws.
        /// The entry written in finally records URL, request and reply whether the call succeeded
        /// or failed.
        /// </summary>
        private string YBPost(string strInput, out string strErrormsg)
        {
            HttpHelper Http = null;
            HttpItem item = null;

            string result = string.Empty;
            strErrormsg = string.Empty;

            try
            {


                Http = new HttpHelper();
                item = new HttpItem()
                {
                    URL = URL,
                    PostEncoding = System.Text.Encoding.UTF8,
                    Encoding = null,
                    ContentType = "application/json",
                    Method = "post",
                    Postdata = strInput
                };

                result = Http.GetHtml(item).Html;
            }
            catch (Exception ex)
            {
                strErrormsg = ex.Message;
            }
            finally
            {
                Pub.Utility.clsLogText logger = new Pub.Utility.clsLogText();
                logger.LogError(Environment.NewLine + "---------调用日志----------" + Environment.NewLine +
                    "URL：" + Environment.NewLine + item.URL + Environment.NewLine +
                    "入参：" + Environment.NewLine + strInput + Environment.NewLine +
                    "返回：" + Environment.NewLine + result + Environment.NewLine +
                    "--------------------------"
                    );
            }

            return result;
        }

        private string HideKey(string text)
        {
            // String.Replace throws ArgumentException on an empty search value, so an empty key
            // leaves the text untouched instead; a null or empty text is returned as given.
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(this.key))
            {
                return text;
            }
            // Every occurrence of the key is replaced, including any that appears inside other
            // values.
            return text.Replace(this.key, "******");
        }

        /// <summary>
        /// Public, unlike the other helpers. It returns the service's result only when the reply
        /// has code 0; a non-zero code gives an empty string, and the reply's message goes to the
        /// log.
        /// </summary>
        public string encrypt(string param)
        {
            // An empty parameter returns an empty string without sending a request or writing a
            // log entry.
            if (string.IsNullOrEmpty(param))
            {
                return "";
            }
            HttpHelper Http = null;
            HttpItem item = null;

            string result = string.Empty;
            string strErrormsg = string.Empty;

            // The JSON is built by concatenation without escaping, so key and param are expected
            // to hold no quote or backslash characters.
            string strinput = "{\"key\": \"" + this.key + "\",\"mode\": \"SM4/ECB/ZeroBytePadding\",\"params\": \"" + param + "\"}";
            try
            {


                Http = new HttpHelper();
                item = new HttpItem()
                {
                    URL = encryptUrl,
                    PostEncoding = System.Text.Encoding.UTF8,
                    Encoding = null,
                    ContentType = "application/json",
                    Method = "post",
                    Postdata = strinput
                };

                result = Http.GetHtml(item).Html;

                // If the reply cannot be parsed, the exception lands in the catch below while
                // result still holds the raw reply text, and that text is what gets returned.
                SignResponse _rt = JsonHelper.DeserializeObject<SignResponse>(result);
                if (_rt.code == 0)
                {
                    result = _rt.result;
                }
                else
                {
                    result = "";
                    strErrormsg = _rt.message;
                }
            }
            catch (Exception ex)
            {
                strErrormsg = ex.Message;
            }
            finally
            {
                Pub.Utility.clsLogText logger = new Pub.Utility.clsLogText();
                // HideKey masks the key in the logged request; the reply and any error message are
                // logged as received.
                logger.LogError(Environment.NewLine + "---------加密----------" + Environment.NewLine +
                    "URL：" + Environment.NewLine + item.URL + Environment.NewLine +
                    "入参：" + Environment.NewLine + HideKey(strinput.ToString()) + Environment.NewLine +
                    "返回：" + Environment.NewLine + result + Environment.NewLine + strErrormsg +
                    "--------------------------"
                    );
            }

            return result;
        }

        /// <summary>
        /// The header fields go out in a fixed order (version, nonceStr, timestamp, appId) with
        /// mode SM3; the notice parameter carries the nonce.
        /// </summary>
        private string headerSign(string timestamp, string notice)
        {
            HttpHelper Http = null;
            HttpItem item = null;

            string result = string.Empty;
            string strerror = string.Empty;


            // Same concatenation rule as encrypt: values are inserted unescaped.
            string strinput = "{\"key\": \"" + this.key + "\",\"mode\": \"SM3\",\"body\": {\"version\": \"" + ver + "\",\"nonceStr\": \"" + notice + "\",\"timestamp\": \"" + timestamp + "\",\"appId\": \"" + this.appid + "\"}}";

            try
            {


                Http = new HttpHelper();
                item = new HttpItem()
                {
                    URL = signUrl,
                    PostEncoding = System.Text.Encoding.UTF8,
                    Encoding = null,
                    ContentType = "application/json",
                    Method = "post",
                    Postdata = strinput
                };

                result = Http.GetHtml(item).Html;

                SignResponse _rt = JsonHelper.DeserializeObject<SignResponse>(result);
                // Same outcome rules as encrypt: code 0 yields the signature, a non-zero code
                // yields an empty string, and an unparseable reply leaves the raw text as the
                // result.
                if (_rt.code == 0)
                {
                    result = _rt.result;
                }
                else
                {
                    result = "";
                    strerror = _rt.message;
                }
            }
            catch (Exception ex)
            {
                strerror = ex.Message;
            }
            finally
            {
                Pub.Utility.clsLogText logger = new Pub.Utility.clsLogText();
                logger.LogError(Environment.NewLine + "---------加密----------" + Environment.NewLine +
                    "URL：" + Environment.NewLine + item.URL + Environment.NewLine +
                    "入参：" + Environment.NewLine + HideKey(strinput.ToString()) + Environment.NewLine +
                    "返回：" + Environment.NewLine + result + Environment.NewLine + strerror +
                    "--------------------------"
                    );
            }
            return result;
        }
        /// <summary>
        /// Unlike headerSign, this builds its request by serializing a bodySignRequest, so key and
        /// body are JSON-escaped and mode comes from that class's default.
        /// </summary>
        private string bodySign<T>(T t, string timestamp, string notice)
        {
            HttpHelper Http = null;
            HttpItem item = null;

            string result = string.Empty;
            string strErrormsg = string.Empty;

            bodySignRequest<T> rt = new bodySignRequest<T>();
            rt.key = key;
            rt.body = t;
            // The signature depends on the body's serialized form at this moment, so every field
            // the body type exposes is included.
            string strinput = JsonHelper.SerializeObject(rt);
            try
            {
                Http = new HttpHelper();
                item = new HttpItem()
                {
                    URL = signUrl,
                    PostEncoding = System.Text.Encoding.UTF8,
                    Encoding = null,
                    ContentType = "application/json",
                    Method = "post",
                    Postdata = strinput
                };

                result = Http.GetHtml(item).Html;

                SignResponse _rt = JsonHelper.DeserializeObject<SignResponse>(result);
                if (_rt.code == 0)
                {
                    result = _rt.result;
                }
                else
                {
                    result = "";
                    strErrormsg = _rt.message;
                }
            }
            catch (Exception ex)
            {
                strErrormsg = ex.Message;
            }
            finally
            {
                Pub.Utility.clsLogText logger = new Pub.Utility.clsLogText();
                logger.LogError(Environment.NewLine + "---------加密----------" + Environment.NewLine +
                    "URL：" + Environment.NewLine + item.URL + Environment.NewLine +
                    "入参：" + Environment.NewLine + HideKey(strinput.ToString()) + Environment.NewLine +
                    "返回：" + Environment.NewLine + result + Environment.NewLine + strErrormsg +
                    "--------------------------"
                    );
            }
            return result;
        }
        #endregion
    }
    /// <summary>
    /// Request shape for bodySign; mode defaults to "SM3", so code that sets only key and body
    /// still asks for an SM3 signature.
    /// </summary>
    internal class bodySignRequest<T>
    {
        public string key { get; set; }

        public T body { get; set; }

        public string mode { get; set; } = "SM3";
    }
    /// <summary>
    /// Reply shape shared by encrypt, headerSign and bodySign: code 0 means success and result
    /// holds the output; any other code leaves the reason in message.
    /// </summary>
    internal class SignResponse
    {
        public int code { get; set; }

        public string message { get; set; }

        public string result { get; set; }

    }
}
