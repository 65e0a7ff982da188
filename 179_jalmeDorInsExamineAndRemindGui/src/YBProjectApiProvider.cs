/*
 * Builds a client for the medical insurance HTTP API from configuration rows, logs in, and then
 * wraps each typed request in a common envelope, signs it and posts it as JSON. Build fills the
 * connection fields and calls LoginApi, whose sign_no becomes SessionId and is stamped onto later
 * envelopes by InitialInterfaceData. The Excute variants share one pipeline: envelope, input and
 * SM3 cainfo, then a signed post through YBPost or YBPostDownLoad, which log every exchange.
 * Errors in the post step come back as infcode -1 with err_msg rather than as exceptions.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using Newtonsoft.Json;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    public class YBProjectApiProvider
    {
        /// <summary>
        /// Connection settings that Build fills from configuration rows. They stay empty when no
        /// rows exist, and the same URL is used for every post.
        /// </summary>
        private string URL = string.Empty;
        private string UserId = string.Empty;
        private string PassWord = string.Empty;
        /// <summary>
        /// Holds the sign_no returned by LoginApi. It is empty while the login request itself is
        /// sent, and is copied into sign_no of every later envelope.
        /// </summary>
        private string SessionId = string.Empty;
        internal string OrganCode = string.Empty;
        internal string OrganName = string.Empty;
        internal string OrganType = string.Empty;
        internal string OrganLv = string.Empty;
        internal string OrganXZQHCode = string.Empty;
        internal string ApplicationCode = string.Empty;//应用编码
        /// <summary>
        /// Joined with the timestamp and nonce in YBPost to compute the x-tif-signature header.
        /// </summary>
        private string SecretKey = string.Empty;
        /// <summary>
        /// Treatment-area code from configuration. It is sent as both mdtrtarea_admvs and
        /// recer_sys_code.
        /// </summary>
        private string Mdtrtarea_admvs = string.Empty;
        /// <summary>
        /// Insured-area code for outgoing envelopes. When it is non-empty it wins over the IsYD
        /// fallback in InitialInterfaceData, and GetYBPatientInfo overwrites it with the queried
        /// patient's value.
        /// </summary>
        public string insuplc_admdvs = string.Empty;
        public YBClassEnum ybEnum { get; private set; } = YBClassEnum.ShiYiBao;
        /// <summary>
        /// Consulted only when insuplc_admdvs is empty, to pick one of the two fixed insured-area
        /// codes.
        /// </summary>
        public bool IsYD = false;
        /// <summary>
        /// Set by Build. It is true only when config rows were found and LoginApi returned true.
        /// </summary>
        public bool IsLogin = false;
        private YBProjectApiProvider()
        {
        }

        /// <summary>
        /// Info codes that get the shared or provincial application code in Build instead of the
        /// default one.
        /// </summary>
        private static readonly string[] arrInfoSharedAppCode = new string[] { "3163", "3164", "3165", "3166", "3167", "3168", "3169" };

        /// <summary>
        /// Copies every recognised code_vchr row into its field and then logs in. Unknown codes are
        /// ignored, and a repeated code keeps the last row's trimmed value. The APPLICATIONCODE
        /// row's value is not read: the code depends on whether info is in arrInfoSharedAppCode
        /// and, if so, on classEnum. With no rows, a warning names the missing key, no login is
        /// tried and IsLogin stays false. ybEnum is set in every case.
        /// </summary>
        internal static YBProjectApiProvider Build(YBClassEnum classEnum, string info)
        {
            var pro = new YBProjectApiProvider();
            DataTable dt = new DataTable();
            var cop = new clsDcl_Common();
           
            // The class picks which configuration group is read, so the two classes can point at
            // different URLs, keys and area codes.
            if (classEnum == YBClassEnum.ShengFenvelioYiBao)
            {
                cop.m_lngGetYBConfig("JNFDShengFenvelioYBAPI", out dt);
            }
            else
            {
                cop.m_lngGetYBConfig("JNFDYBAPI", out dt);
            }
            if (dt?.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Codes are compared after ToUpper, so "url" and "URL" both fill URL. Values
                    // are trimmed, but codes are not.
                    switch (dr["code_vchr"].ToString().ToUpper())
                    {
                        case "URL":
                            pro.URL = dr["value_vchr"].ToString().Trim();
                            break;
                        case "ORGANCODE":
                            pro.OrganCode = dr["value_vchr"].ToString().Trim();
                            break;
                        case "APPLICATIONCODE":
                            //特殊处理合并了下，1.2.3省版都一样
                            if (arrInfoSharedAppCode.Contains(info))
                            {
                                if (classEnum == YBClassEnum.ShengFenvelioYiBao)
                                    pro.ApplicationCode = "<PROVINCIAL_APPLICATION_CODE>";
                                else
                                    pro.ApplicationCode = "<SHARED_APPLICATION_CODE>";
                            }
                            else
                                pro.ApplicationCode = "<DEFAULT_APPLICATION_CODE>";
                            break;
                        case "SECRETKEY":
                            pro.SecretKey = dr["value_vchr"].ToString().Trim();
                            break;
                        case "MDTRTAREA_ADMVS":
                            pro.Mdtrtarea_admvs = dr["value_vchr"].ToString().Trim();
                            break;
                        case "ORGANNAME":
                            pro.OrganName = dr["value_vchr"].ToString().Trim();
                            break;
                        case "ORGANCTYPE":
                            pro.OrganType = dr["value_vchr"].ToString().Trim();
                            break;
                        case "ORGANCLV":
                            pro.OrganLv = dr["value_vchr"].ToString().Trim();
                            break;
                        case "ORGANXZQHCODE":
                            pro.OrganXZQHCode = dr["value_vchr"].ToString().Trim();
                            break;
                    }
                }
                // Login has to come after the loop, because its request needs URL,
                // ApplicationCode, SecretKey and Mdtrtarea_admvs. A failed login only shows a
                // warning, and the provider is still returned with IsLogin false.
                string strErrMsg = string.Empty;
                if (pro.LoginApi(out strErrMsg))
                    pro.IsLogin = true;
                else
                {
                    UtilHelper.ShowWarn("接口登录失败：" + strErrMsg, "医保智能监管系统提示");
                    pro.IsLogin = false;
                }
            }
            else
            {
                var configKey = classEnum == YBClassEnum.ShengFenvelioYiBao ? "JNFDShengFenvelioYBAPI" : "JNFDYBAPI";
                UtilHelper.ShowWarn("参数始化失败，请检查T_SYS_CONFIG表中的" + configKey + "项目是否维护好", "医保智能监管系统提示");
            }

            pro.ybEnum = classEnum;
            return pro;
        }

        public string GetOrganCode()
        {
            return OrganCode;
        }
        public string GetOrganName()
        {
            // Falls back to the hjalriria name when ORGANNAME is missing or blank.
            return string.IsNullOrWhiteSpace(OrganName) ? clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR : OrganName;
        }
        public string GetAdmvsArea()
        {
            return Mdtrtarea_admvs;
        }
        public string GetSessionId()
        {
            return SessionId;
        }
        private void initConfig(YBClassEnum classEnum)
        {
        }
        /// <summary>
        /// Sends request 9001 with the host IP, the MAC and the login employee ID minus its first
        /// character; for example "0123" becomes "123". On infcode 0 the returned sign_no is stored
        /// as SessionId. Otherwise errorMsg joins the request info code with err_msg, which also
        /// covers transport errors because Excute reports them as infcode -1.
        /// </summary>
        internal bool LoginApi(out string errorMsg)
        {
            errorMsg = string.Empty;
            var input = string.Empty;
            var time = DateTime.Now.ToString("yyyyMMddHHmmss");

            RequestApi9001_Vo req = new RequestApi9001_Vo();
            req.data = new RequestApi9001_data_Vo()
            {
                ip = UtilHelper.GetHostIp(),
                mac = UtilHelper.GetHostMac(),
                opter_no = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Substring(1, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Length - 1)
            };
            var response = Excute<RequestApi9001_Vo, ResponseApi9001_Vo>(req);
            if (response.infcode != 0)
            {
                errorMsg = req.info + "医保登录接口出错：" + response.err_msg;
                return false;
            }
            else
            {
                SessionId = response.output.result.sign_no;
                return true;
            }
        }

        /// <summary>
        /// The envelope is built first and cainfo is set afterwards, because InitialInterfaceData
        /// clears cainfo. cainfo is the SM3 hash of the serialised input alone, not of the whole
        /// envelope. Errors raised while posting or parsing are caught. A transport error, a body
        /// that deserialises to null, or a reply with neither respond_time nor refmsg_time all give
        /// infcode -1, with err_msg holding the error text or the raw body.
        /// </summary>
        public ResponseYBApiData<R> Excute<T, R>(T input)
            where T : IYBApiDataRequest, new()
            where R : IYBApiDataResponse, new()
        {
            var resp = new ResponseYBApiData<R>();
            var req = new RequestYBApiData<T>();
            req = InitialInterfaceData(req);
            req.input = input;
            req.info = input.info;
            req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));
            try
            {
                var res = YBPost(input.info, JsonHelper.SerializeObject(req), out string errMsg);
                // YBPost reports failure only through errMsg; on an exception it returns an empty
                // body, so the error check must come before parsing.
                if (!string.IsNullOrEmpty(errMsg))
                {
                    resp.infcode = -1;
                    resp.err_msg = errMsg;
                }
                else
                {
                    resp = JsonHelper.DeserializeObject<ResponseYBApiData<R>>(res);
                    if (resp == null)
                    {
                        resp = new ResponseYBApiData<R>();
                        resp.infcode = -1;
                        resp.err_msg = res;
                    }
                    else
                    {
                        // A reply with both time fields missing is treated as not being an API
                        // response. This covers an HTML error page that still deserialises, and
                        // its raw text is kept in err_msg.
                        if (resp.respond_time == null && resp.refmsg_time == null)
                        {
                            resp.infcode = -1;
                            resp.err_msg = res;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                resp.infcode = -1;
                resp.err_msg = ex.Message;
            }
            return resp;
        }

        /// <summary>
        /// Follows the same flow and failure rules as Excute. Here String is a generic type
        /// parameter, not System.String, so the output type is whatever the caller passes as the
        /// second type argument.
        /// </summary>
        public ResponseYBApiData<String> ExcuteString<T, String>(T input)
            where T : IYBApiDataRequest, new()
        {
            var resp = new ResponseYBApiData<String>();
            var req = new RequestYBApiData<T>();
            req = InitialInterfaceData(req);
            req.input = input;
            req.info = input.info;
            req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));
            try
            {
                var res = YBPost(input.info, JsonHelper.SerializeObject(req), out string errMsg);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    resp.infcode = -1;
                    resp.err_msg = errMsg;
                }
                else
                {
                    resp = JsonHelper.DeserializeObject<ResponseYBApiData<String>>(res);
                    if (resp == null)
                    {
                        resp = new ResponseYBApiData<String>();
                        resp.infcode = -1;
                        resp.err_msg = res;
                    }
                    else
                    {
                        if (resp.respond_time == null && resp.refmsg_time == null)
                        {
                            resp.infcode = -1;
                            resp.err_msg = res;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                resp.infcode = -1;
                resp.err_msg = ex.Message;
            }
            return resp;
        }
        /// <summary>
        /// Uses the same envelope and signing as Excute but parses into the list response type.
        /// Only a reply with infcode 0 is returned as is; any other infcode becomes -1 carrying the
        /// server's err_msg. No respond_time check is made here.
        /// </summary>
        public ResponseYBApiListData<R> ExcuteList<T, R>(T input)
            where T : IYBApiDataRequest, new()
            where R : IYBApiDataResponse, new()
        {
            var resp = new ResponseYBApiListData<R>();
            var req = new RequestYBApiData<T>();
            req = InitialInterfaceData(req);
            req.input = input;
            req.info = input.info;
            req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));
            try
            {
                var res = YBPost(input.info, JsonHelper.SerializeObject(req), out string errMsg);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    resp.infcode = -1;
                    resp.err_msg = errMsg;
                }
                else
                {
                    var dynamicResp = JsonHelper.DeserializeObject<ResponseYBApiListData<R>>(res);
                    if (dynamicResp.infcode == 0)
                    {
                        resp = dynamicResp;
                    }
                    else
                    {
                        resp.infcode = -1;
                        resp.err_msg = dynamicResp.err_msg;
                    }


                }
            }
            catch (Exception ex)
            {
                resp.infcode = -1;
                resp.err_msg = ex.Message;
            }
            return resp;
        }

        /// <summary>
        /// Posts through YBPostDownLoad, which asks for a byte result, and hands back the raw
        /// HttpResult. When YBPostDownLoad catches an exception it returns null, so callers get
        /// null rather than an infcode.
        /// </summary>
        public HttpResult ExcuteDownLoad<T>(T input)
            where T : IYBApiDataRequest, new()
        {

            var req = new RequestYBApiData<T>();
            req = InitialInterfaceData(req);
            req.input = input;
            req.info = input.info;
            req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));
            try
            {
                var re = YBPostDownLoad(input.info, JsonHelper.SerializeObject(req), out string errMsg);
                return re;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 初始化请求头的公共的部分属性
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        private RequestYBApiData<T> InitialInterfaceData<T>(RequestYBApiData<T> req)
        {
            var timestamp = DateTime.Now;
            // msgid is ApplicationCode left-padded with '0' to 12 characters, followed by a
            // 14-digit local timestamp and 4 random digits. A five-character code gets seven
            // leading zeros, giving 30 characters in all. PadLeft does not cut a code longer than
            // 12, so in that case the id grows.
            req.msgid = ApplicationCode.PadLeft(12, '0') + timestamp.ToString("yyyyMMddHHmmss") + RandomCharsHelper.OnlyNum(4);
            // Order of precedence: a value set by GetYBPatientInfo or a caller, then the fixed
            // code used when IsYD is set, then the default code.
            if (!string.IsNullOrEmpty(insuplc_admdvs))
                req.insuplc_admdvs = insuplc_admdvs;
            else if (IsYD)
                req.insuplc_admdvs = "37000000";
            else
                req.insuplc_admdvs = "00000000";
            // The configured treatment-area code also serves as the receiver system code.
            req.mdtrtarea_admvs = Mdtrtarea_admvs;
            req.recer_sys_code = Mdtrtarea_admvs;
            req.dev_no = "";
            req.dev_safe_info = "";
            req.signtype = "SM3"; //详见“CA签名编码规则”，若不填或者不填则表示不进行cainfo签名校验  SM3  SHA256
            // Cleared here; the Excute methods fill cainfo after this call returns.
            req.cainfo = "";
            req.infver = "V1.0";
            req.opter_type = "1";
            req.opter = UtilHelper.GetOpter();
            req.opter_name = UtilHelper.GetOpterName();
            // Uses the same DateTime as msgid, so the two always agree to the second.
            req.inf_time = timestamp.ToString("yyyy-MM-dd HH:mm:ss");
            req.fixmedins_code = ApplicationCode;
            req.fixmedins_name = GetOrganName();
            // Empty during the login call itself, and the LoginApi session after that.
            req.sign_no = SessionId;

            return req;
        }

        /// <summary>
        /// 请求医保接口的公共方法
        /// </summary>
        /// <param name="strInfno"></param>
        /// <param name="strInput"></param>
        /// <returns></returns>
        private string YBPost(string strInfno, string strInput, out string strErrormsg)
        {
            // Any exception from building or sending the request is caught into strErrormsg. In
            // that case the method returns an empty string, which the Excute methods treat as a
            // transport error.
            var http = new HttpHelper();
            HttpItem item = null;
            var strRevert = string.Empty;
            strErrormsg = string.Empty;
            try
            {
                
                item = new HttpItem()
                {
                    URL = URL,
                    PostEncoding = Encoding.UTF8,
                    Encoding = null,
                    ContentType = "application/json",
                    Method = "post",
                    Postdata = strInput,
                };

                // The signature is the SHA256 of timestamp + SecretKey + nonce + timestamp, with
                // the timestamp appearing twice. The same Timestamp and Nonce values are also sent
                // in their own headers.
                var Nonce = GetNonce();
                var Timestamp = GetTimeStamp();
                item.Header.Add("x-tif-paasid", ApplicationCode);
                item.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(Timestamp + SecretKey + Nonce + Timestamp));
                item.Header.Add("x-tif-timestamp", Timestamp);
                item.Header.Add("x-tif-nonce", Nonce);

                // Only the response text is kept. The status code and headers of the HttpResult
                // are dropped.
                strRevert = http.GetHtml(item).Html;
            }
            catch (Exception ex)
            {
                strErrormsg = ex.Message;
            }
            finally
            {
                // Runs on success and on failure. Every call writes the URL, each header as a
                // key:value line, the request JSON and the response text to the log through
                // LogError.
                string header = string.Empty;
                if (item != null && item.Header != null && item.Header.Count > 0)
                { 
                    foreach (string key in item.Header)
                    {
                        header += key + ":" + item.Header[key] + Environment.NewLine;
                    }
                }
                new clsLogText().LogError(Environment.NewLine + "---------ExamineAndRemind API调用日志----------" + Environment.NewLine + "URL：" + Environment.NewLine + item.URL +
                                        Environment.NewLine + "Header：" + Environment.NewLine + header+
                                        "入参：" + Environment.NewLine + strInput +
                                        Environment.NewLine + "返回：" + Environment.NewLine + strRevert + Environment.NewLine + "--------------------------");
            }
            return strRevert;
        }

        /// <summary>
        /// 请求医保接口的下载方法
        /// </summary>
        /// <param name="strInfno"></param>
        /// <param name="strInput"></param>
        /// <param name="strErrormsg"></param>
        /// <returns></returns>
        private HttpResult YBPostDownLoad(string strInfno, string strInput, out string strErrormsg)
        {
            // Uses the same signing and logging as YBPost, but requests ResultType.Byte and
            // returns the whole HttpResult. On an exception it returns null and sets strErrormsg.
            var http = new HttpHelper();
            HttpItem item = null;
            HttpResult strRevert = null;
            strErrormsg = string.Empty;
            try
            {
                
                item = new HttpItem()
                {
                    URL = URL,
                    PostEncoding = Encoding.UTF8,
                    Encoding = null,
                    ContentType = "application/json",
                    Method = "post",
                    Postdata = strInput,
                    ResultType = global::ResultType.Byte
                };

                string Nonce = GetNonce();
                string Timestamp = GetTimeStamp();

                item.Header.Add("x-tif-paasid", ApplicationCode);
                item.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(Timestamp + SecretKey + Nonce + Timestamp));

                item.Header.Add("x-tif-timestamp", Timestamp);
                item.Header.Add("x-tif-nonce", Nonce);

                strRevert = http.GetHtml(item);
            }
            catch (Exception ex)
            {
                strRevert = null;
                strErrormsg = ex.Message;
            }
            finally
            {
                string header = string.Empty;
                if (item != null && item.Header != null && item.Header.Count > 0)
                {
                    foreach (string key in item.Header)
                    {
                        header += key + ":" + item.Header[key] + Environment.NewLine;
                    }
                }
                new clsLogText().LogError(Environment.NewLine + "---------API调用日志----------" + Environment.NewLine + "URL：" + Environment.NewLine + item.URL +
                                        Environment.NewLine + "Header：" + Environment.NewLine + header +
                                        "入参：" + Environment.NewLine + strInput +
                                        Environment.NewLine + "返回：" + Environment.NewLine + strRevert + Environment.NewLine + "--------------------------");
            }
            return strRevert;
        }

        /// <summary>
        /// Makes the same signed post and writes the same log as YBPost, but to the URL passed in
        /// instead of the configured one. It returns the response text, or an empty string with
        /// strErrormsg set on an exception.
        /// </summary>
        internal string YBPostTest(string urtl, string strInput, out string strErrormsg)
        {
            var http = new HttpHelper();
            HttpItem item = null;
            var strRevert = string.Empty;
            strErrormsg = string.Empty;
            try
            {
                item = new HttpItem()
                {
                    URL = urtl,
                    PostEncoding = System.Text.Encoding.UTF8,
                    Encoding = null,
                    ContentType = "application/json",
                    Method = "post",
                    Postdata = strInput,
                };

                var Nonce = GetNonce();
                var Timestamp = GetTimeStamp();
                item.Header.Add("x-tif-paasid", ApplicationCode);
                item.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(Timestamp + SecretKey + Nonce + Timestamp));
                item.Header.Add("x-tif-timestamp", Timestamp);
                item.Header.Add("x-tif-nonce", Nonce);

                strRevert = http.GetHtml(item).Html;
            }
            catch (Exception ex)
            {
                strErrormsg = ex.Message;
            }
            finally
            {
                string header = string.Empty;
                if (item != null && item.Header != null && item.Header.Count > 0)
                {
                    foreach (string key in item.Header)
                    {
                        header += key + ":" + item.Header[key] + Environment.NewLine;
                    }
                }
                new clsLogText().LogError(Environment.NewLine + "---------ExamineAndRemind API调用日志----------" + Environment.NewLine + "URL：" + Environment.NewLine + item.URL +
                                        Environment.NewLine + "Header：" + Environment.NewLine + header +
                                        "入参：" + Environment.NewLine + strInput +
                                        Environment.NewLine + "返回：" + Environment.NewLine + strRevert + Environment.NewLine + "--------------------------");
            }
            return strRevert;
        }

        /// <summary>
        /// A 15-character value from RandomCharsHelper.NumChar, made fresh for each post and used
        /// in both the nonce header and the signature.
        /// </summary>
        private string GetNonce()
        {
            return RandomCharsHelper.NumChar(15, RandomCharsHelper.UppLowType.random);
        }

        /// <summary>
        /// Whole seconds since the Unix epoch in UTC, as a decimal string; for example, 90.7
        /// seconds past the epoch gives "90". The int cast limits the value to 2147483647 seconds.
        /// </summary>
        public string GetTimeStamp()
        {
            var tt = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
            return ((int)tt.TotalSeconds).ToString();
        }
        /// <summary>
        /// 获取医保信息
        /// </summary>
        /// <param name="p_strIndiID">可以为空</param>
        /// <returns></returns>
        public long GetYBPatientInfo(ref UserSettlementData UserData, string p_strIndiID = "",Action<ResponseApi1160_Vo> actionUpdateUI =null)
        {
            // Sends request 1160 with the certificate type and number, medical type and name taken
            // from UserData, leaving qury_date empty. A failed call, or a reply without output or
            // baseinfo, shows a warning and returns -1. Otherwise the person fields are copied
            // into UserData and the method returns 1.
            RequestApi1160_Vo req = new RequestApi1160_Vo();
            req.data = new RequestApi1160_Data_Vo();
            req.data.mdtrt_cert_type = UserData.mdtrt_cert_type;
            req.data.mdtrt_cert_no = UserData.mdtrt_cert_no;
            req.data.qury_date = "";
            req.data.med_type = UserData.med_type;
            req.data.psn_name = UserData.psn_name;
            var apiResp = Excute<RequestApi1160_Vo, ResponseApi1160_Vo>(req);
            if (apiResp.infcode != 0)
            {
                UtilHelper.ShowWarn(req.info + "接口出错：" + apiResp.err_msg, "医保智能监管系统提示");
                return -1;
            }
            else if (apiResp.output == null || (apiResp.output != null && apiResp.output.baseinfo == null))
            {
                UtilHelper.ShowWarn("医保返回的参保人员信息为空，请检查身份证号是否录入正确", "医保智能监管系统提示");
                return -1;
            }
            var yPSN_Inf_Vo = apiResp.output.baseinfo;
            if (yPSN_Inf_Vo == null)
            {
                UtilHelper.ShowWarn(req.info + "接口出参为空，没有返回人员信息，请检查相关日志", "医保智能监管系统提示");
                return -1;
            }
            // Values from baseinfo overwrite UserData; gend goes to sex and brdy to birthDate. The
            // patient's insuplc_admdvs also replaces the provider field below, so every later
            // request from this provider carries that code until it is changed again.
            UserData.opsp_dise_info = yPSN_Inf_Vo.opsp_dise_info;
            UserData.med_psn_type = yPSN_Inf_Vo.med_psn_type;
            UserData.psn_no = yPSN_Inf_Vo.psn_no;
            UserData.card_no = yPSN_Inf_Vo.card_no;
            UserData.insuplc_admdvs = yPSN_Inf_Vo.insuplc_admdvs;
            UserData.out_flag = yPSN_Inf_Vo.out_flag;
            UserData.pay_flag = yPSN_Inf_Vo.pay_flag;
            UserData.sex = yPSN_Inf_Vo.gend;
            UserData.birthDate = yPSN_Inf_Vo.brdy;

            //更新公共参保地
            insuplc_admdvs = yPSN_Inf_Vo.insuplc_admdvs;
            return 1;
        }
    }
}
