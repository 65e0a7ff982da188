/*
 * Builds, signs and sends JSON requests to a configured HTTP API, then turns the responses into
 * typed results. A static Build loads the URL, codes and secret key from a config table and logs
 * in at once. The login stores a session id that every later request carries as sign_no. Excute,
 * ExcuteString and ExcuteDownLoad each wrap a caller's input in a common envelope from
 * InitialInterfaceData. They post it through YBPost or YBPostDownLoad, which add timestamp/nonce
 * signature headers and log every call. Failures are reported as infcode -1 with a message rather
 * than thrown, except in the download path, which returns null.
 */
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using IYBApiDataRequest = jalmeDor.Ins.ExamineAndRemind.ValueObject.IYBApiDataRequest;
using IYBApiDataResponse = jalmeDor.Ins.ExamineAndRemind.ValueObject.IYBApiDataResponse;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// Instances exist only through Build, since the constructor is private, so configuration and
    /// login always run before a caller gets a provider.
    /// </summary>
    public class YBProjectApiProvider
    {
        private YBClassEnum m_classEnum;

        private string URL = string.Empty;
        private string UserId = string.Empty;
        private string PassWord = string.Empty;
        /// <summary>
        /// Filled by LoginApi from the login response and sent as sign_no in every request; it
        /// stays empty if login fails.
        /// </summary>
        private string SessionId = string.Empty;
        /// <summary>
        /// Public so callers can read it or overwrite it after Build; InitialInterfaceData reads it
        /// through GetOrganCode on every request.
        /// </summary>
        public string OrganCode = string.Empty;
        private string OrganName = string.Empty;
        private string ApplicationCode = string.Empty;
        private string SecretKey = string.Empty;
        private string Mdtrtarea_admvs = string.Empty;
        /// <summary>
        /// When a caller sets this, InitialInterfaceData sends it as insuplc_admdvs ahead of the
        /// IsYD choice.
        /// </summary>
        public string insuplc_admdvs = string.Empty;
        /// <summary>
        /// Only consulted when insuplc_admdvs is empty; it picks which of two fixed insuplc_admdvs
        /// values the envelope gets.
        /// </summary>
        public bool IsYD = false;
        private YBProjectApiProvider(YBClassEnum classEnum)
        {
            this.m_classEnum = classEnum;
        }


        /// <summary>
        /// Returns a provider even when the config is missing or login fails. In those cases it
        /// only shows a warning, so the caller can get an instance with an empty URL or empty
        /// SessionId.
        /// </summary>
        internal static YBProjectApiProvider Build(YBClassEnum classEnum)
        {
            YBProjectApiProvider apiProvider = new YBProjectApiProvider(classEnum);

            DataTable dt = new DataTable();
            clsDcl_Common clsDcl = new clsDcl_Common();
            // The provincial kind reads its own config key; every other kind shares the same key.
            if (classEnum == YBClassEnum.ShengFenvelioYiBao)
            {
                clsDcl.m_lngGetYBConfig("JNFDShengFenvelioYBAPI", out dt);
            }
            else
            {
                clsDcl.m_lngGetYBConfig("JNFDYBAPI", out dt);
            }

            // The null-conditional makes a null table compare as false, so a null table and an
            // empty table both lead to the warning branch.
            if (dt?.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Codes are matched case-insensitively and values are trimmed. Unknown codes
                    // are ignored, and a code that appears twice keeps the value of its last row.
                    switch (row["code_vchr"].ToString().ToUpper())
                    {
                        case "URL":
                            apiProvider.URL = row["value_vchr"].ToString().Trim();
                            break;
                        case "ORGANCODE":
                            apiProvider.OrganCode = row["value_vchr"].ToString().Trim();
                            break;
                        case "APPLICATIONCODE":
                            apiProvider.ApplicationCode = row["value_vchr"].ToString().Trim();
                            break;
                        case "SECRETKEY":
                            apiProvider.SecretKey = row["value_vchr"].ToString().Trim();
                            break;
                        case "MDTRTAREA_ADMVS":
                            apiProvider.Mdtrtarea_admvs = row["value_vchr"].ToString().Trim();
                            break;
                        case "ORGANNAME":
                            apiProvider.OrganName = row["value_vchr"].ToString().Trim();
                            break;
                    }
                }

                string error = string.Empty;
                // Login must come after all config is loaded, because the login request is signed
                // with ApplicationCode and SecretKey and posted to URL.
                if (!apiProvider.LoginApi(out error))
                {
                    UtilHelper.ShowWarn("接口登录失败：" + error);
                }
            }
            else
            {
                UtilHelper.ShowWarn("URL、Userid等初始化失败，请检查T_SYS_CONFIG表中的GDSYBAPI项目是否维护好");
            }
            return apiProvider;
        }

        /// <summary>
        /// Same as the one-argument Build, except that for ShiYiBao the caller's organCode replaces
        /// the configured one.
        /// </summary>
        internal static YBProjectApiProvider Build(YBClassEnum classEnum, string organCode)
        {
            YBProjectApiProvider apiProvider = new YBProjectApiProvider(classEnum);

            DataTable dt = new DataTable();
            clsDcl_Common clsDcl = new clsDcl_Common();
            if (classEnum == YBClassEnum.ShengFenvelioYiBao)
            {
                clsDcl.m_lngGetYBConfig("JNFDShengFenvelioYBAPI", out dt);
            }
            else
            {
                clsDcl.m_lngGetYBConfig("JNFDYBAPI", out dt);
            }

            if (dt?.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    switch (row["code_vchr"].ToString().ToUpper())
                    {
                        case "URL":
                            apiProvider.URL = row["value_vchr"].ToString().Trim();
                            break;
                        case "ORGANCODE":
                            apiProvider.OrganCode = row["value_vchr"].ToString().Trim();
                            break;
                        case "APPLICATIONCODE":
                            apiProvider.ApplicationCode = row["value_vchr"].ToString().Trim();
                            break;
                        case "SECRETKEY":
                            apiProvider.SecretKey = row["value_vchr"].ToString().Trim();
                            break;
                        case "MDTRTAREA_ADMVS":
                            apiProvider.Mdtrtarea_admvs = row["value_vchr"].ToString().Trim();
                            break;
                        case "ORGANNAME":
                            apiProvider.OrganName = row["value_vchr"].ToString().Trim();
                            break;
                    }
                }

                if (classEnum == YBClassEnum.ShiYiBao)
                {
                    apiProvider.OrganCode = organCode;
                }

                string error = string.Empty;
                if (!apiProvider.LoginApi(out error))
                {
                    UtilHelper.ShowWarn("接口登录失败：" + error);
                }
            }
            else
            {
                UtilHelper.ShowWarn("URL、Userid等初始化失败，请检查T_SYS_CONFIG表中的GDSYBAPI项目是否维护好");
            }
            return apiProvider;
        }

        public string GetOrganCode()
        {
            return OrganCode;
        }

        public string GetOrganName()
        {
            // Falls back to the global hjalriria name when no name is configured or it is blank.
            return string.IsNullOrWhiteSpace(OrganName) ? clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR : OrganName;
        }

        public string GetApplicationCode()
        {
            return ApplicationCode;
        }

        public string GetAdmvsArea()
        {
            return Mdtrtarea_admvs;
        }
        public string GetSessionId()
        {
            return SessionId;
        }

        /// <summary>
        /// Repeats Build's loading and login on this instance, but always reads the shared key,
        /// whatever m_classEnum is.
        /// </summary>
        private void initConfig()
        {
            DataTable dt = new DataTable();
            clsDcl_Common clsDcl = new clsDcl_Common();
            clsDcl.m_lngGetYBConfig("JNFDYBAPI", out dt);

            if (dt?.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    switch (row["code_vchr"].ToString().ToUpper())
                    {
                        case "URL":
                            URL = row["value_vchr"].ToString().Trim();
                            break;
                        case "ORGANCODE":
                            OrganCode = row["value_vchr"].ToString().Trim();
                            break;
                        case "APPLICATIONCODE":
                            ApplicationCode = row["value_vchr"].ToString().Trim();
                            break;
                        case "SECRETKEY":
                            SecretKey = row["value_vchr"].ToString().Trim();
                            break;
                        case "MDTRTAREA_ADMVS":
                            Mdtrtarea_admvs = row["value_vchr"].ToString().Trim();
                            break;
                        case "ORGANNAME":
                            OrganName = row["value_vchr"].ToString().Trim();
                            break;
                    }
                }

                string error = string.Empty;
                if (!LoginApi(out error))
                {
                    UtilHelper.ShowWarn("接口登录失败：" + error);
                }
            }
            else
            {
                UtilHelper.ShowWarn("URL、Userid等初始化失败，请检查T_SYS_CONFIG表中的GDSYBAPI项目是否维护好");
            }
        }

        /// <summary>
        /// Calls the login transaction through Excute and, on infcode 0, stores the returned
        /// sign_no as SessionId for later requests. While this runs SessionId is still whatever it
        /// was before, so the login envelope carries that value as sign_no.
        /// </summary>
        internal bool LoginApi(out string errorMsg)
        {
            errorMsg = string.Empty;
            string strInput = string.Empty;

            DateTime d = DateTime.Now;
            string timestr = d.ToString("yyyyMMddHHmmss");


            RequestApi9001_Vo input = new RequestApi9001_Vo();
            // opter_no drops the first character of the employee id; for example "0001234" becomes
            // "001234".
            input.data = new RequestApi9001_data_Vo()
            {
                ip = UtilHelper.GetHostIp(),
                mac = UtilHelper.GetHostMac(),
                opter_no = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Substring(1, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Length - 1)
            };


            ResponseYBApiData<ResponseApi9001_Vo> output = Excute<RequestApi9001_Vo, ResponseApi9001_Vo>(input);
            // Any nonzero infcode counts as failure, including the -1 that Excute sets for
            // transport or parse errors.
            if (output.infcode != 0)
            {
                errorMsg = input.info + "医保登录接口出错：" + output.err_msg;
                return false;
            }
            else
            {
                SessionId = output.output.result.sign_no;
                return true;
            }
        }

        /// <summary>
        /// Builds the envelope, posts it, and deserializes the reply into
        /// ResponseYBApiData&lt;R&gt;. The result is never null: every failure path returns infcode
        /// -1 with a message.
        /// </summary>
        public ResponseYBApiData<R> Excute<T, R>(T input)
            where T : IYBApiDataRequest, new()
            where R : IYBApiDataResponse, new()
        {
            ResponseYBApiData<R> result = new ResponseYBApiData<R>();

            RequestYBApiData<T> request = new RequestYBApiData<T>();
            // The envelope must be initialised first, because InitialInterfaceData sets cainfo to
            // empty; the SM3 digest of the serialized input is assigned only after that.
            request = InitialInterfaceData<T>(request);
            request.input = input;
            request.info = input.info;
            request.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));

            clsLogText logText = new clsLogText();
            logText.LogError("当前医保种类:" + m_classEnum.ToString());

            if (m_classEnum == YBClassEnum.ShengFenvelioYiBao)
            {
                request.fixmedins_code = "990243";
            }


            try
            {
                string json = JsonHelper.SerializeObject(request);

                string error = string.Empty;
                string output = this.YBPost(input.info, json, out error);

                // YBPost reports transport failures through its out parameter and returns an empty
                // string, so the error text is what becomes err_msg.
                if (!string.IsNullOrEmpty(error))
                {
                    result.infcode = -1;
                    result.err_msg = error;
                }
                else
                {
                    result = JsonHelper.DeserializeObject<ResponseYBApiData<R>>(output);

                    // A null deserialization result is replaced with a failure result whose
                    // err_msg is the raw response text.
                    if (result == null)
                    {
                        result = new ResponseYBApiData<R>();
                        result.infcode = -1;
                        result.err_msg = output;
                    }

                    // A reply with neither respond_time nor refmsg_time is treated as not being a
                    // valid envelope. This happens even if it parsed, and its infcode is
                    // overwritten with -1 and the raw text.
                    if (result.respond_time == null && result.refmsg_time == null)
                    {
                        result.infcode = -1;
                        result.err_msg = output;
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from serialization or deserialization land here; result is then the
                // fresh object or the partly assigned one.
                result.infcode = -1;
                result.err_msg = ex.Message;
            }

            return result;

        }
        /// <summary>
        /// Same flow as Excute except that the reply type is the generic parameter named String.
        /// The log line and the fixed-code override for the provincial kind are not included.
        /// </summary>
        public ResponseYBApiData<String> ExcuteString<T, String>(T input)
           where T : IYBApiDataRequest, new()
        {
            ResponseYBApiData<String> result = new ResponseYBApiData<String>();

            RequestYBApiData<T> request = new RequestYBApiData<T>();
            request = InitialInterfaceData<T>(request);
            request.input = input;
            request.info = input.info;
            request.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));

            try
            {
                string json = JsonHelper.SerializeObject(request);

                string error = string.Empty;
                string output = this.YBPost(input.info, json, out error);

                if (!string.IsNullOrEmpty(error))
                {
                    result.infcode = -1;
                    result.err_msg = error;
                }
                else
                {
                    result = JsonHelper.DeserializeObject<ResponseYBApiData<String>>(output);

                    if (result == null)
                    {
                        result = new ResponseYBApiData<String>();
                        result.infcode = -1;
                        result.err_msg = output;
                    }

                    if (result.respond_time == null && result.refmsg_time == null)
                    {
                        result.infcode = -1;
                        result.err_msg = output;
                    }
                }

            }
            catch (Exception ex)
            {
                result.infcode = -1;
                result.err_msg = ex.Message;
            }

            return result;

        }
        /// <summary>
        /// Posts the same kind of envelope but returns the raw HttpResult, with the body requested
        /// as bytes. It returns null on an exception, and the out error from YBPostDownLoad is not
        /// passed on.
        /// </summary>
        public HttpResult ExcuteDownLoad<T>(T input)
            where T : IYBApiDataRequest, new()
        {
            RequestYBApiData<T> request = new RequestYBApiData<T>();
            request = InitialInterfaceData<T>(request);
            request.input = input;
            request.info = input.info;
            request.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));

            try
            {
                string json = JsonHelper.SerializeObject(request);
                string error = string.Empty;
                return this.YBPostDownLoad(input.info, json, out error);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Fills every envelope field except input, info and cainfo from configuration, operator
        /// helpers, the current time and SessionId. It mutates and returns the same object.
        /// </summary>
        private RequestYBApiData<T> InitialInterfaceData<T>(RequestYBApiData<T> req)
        {

            DateTime d = DateTime.Now;

            // msgid is ApplicationCode left-padded with zeros to 12 characters, then the 14-digit
            // local time and 4 random digits. For example, code "12345" gives "000000012345"
            // followed by the time and digits, 30 characters in all. A code longer than 12
            // characters is not cut.
            req.msgid = ApplicationCode.PadLeft(12, '0') + d.ToString("yyyyMMddHHmmss") + RandomCharsHelper.OnlyNum(4);


            // The precedence is an explicit insuplc_admdvs first, then the fixed code for IsYD,
            // then the other fixed code.
            if (!string.IsNullOrEmpty(insuplc_admdvs))
                req.insuplc_admdvs = insuplc_admdvs;
            else if (IsYD)
                req.insuplc_admdvs = "37000000";
            else
                req.insuplc_admdvs = "00000000";

            req.mdtrtarea_admvs = Mdtrtarea_admvs; //医疗机构所属统筹区

            // The receiving system code reuses the same area value as mdtrtarea_admvs.
            req.recer_sys_code = Mdtrtarea_admvs;
            req.dev_no = "";
            req.dev_safe_info = "";

            req.signtype = "SM3";
            // Left empty here; the Excute methods fill it with the SM3 digest after this call.
            req.cainfo = "";
            req.infver = "V1.0";
            req.opter_type = "1";
            req.opter = UtilHelper.GetOpter();
            req.opter_name = UtilHelper.GetOpterName();
            req.inf_time = d.ToString("yyyy-MM-dd HH:mm:ss");
            req.fixmedins_code = GetOrganCode();
            req.fixmedins_name = GetOrganName();


            // Before a successful login this is the empty string.
            req.sign_no = this.SessionId;
            return req;
        }

        /// <summary>
        /// Posts JSON to the configured URL with signature headers and returns the response body.
        /// On an exception it returns an empty string and puts the message in strErrormsg. strInfno
        /// is not used in the request.
        /// </summary>
        private string YBPost(string strInfno, string strInput, out string strErrormsg)
        {
            HttpHelper m_http = null;
            HttpItem m_item = null;
            string strResultData = string.Empty;
            strErrormsg = string.Empty;
            try
            {
                m_http = new HttpHelper();

                m_item = new HttpItem()
                {
                    URL = URL,
                    PostEncoding = Encoding.UTF8,                               //编码格式（utf-8,gb2312,gbk）
                    Encoding = null,                                            //字符编码(null)
                    ContentType = "application/json",                           //返回类型   
                    Method = "post",                                            //请求方式
                    Postdata = strInput,                                        //Post数据
                };

                // A fresh nonce and timestamp are made for each call, so two posts never share the
                // same signature inputs.
                string nonce = GetNonce();
                string timestamp = GetTimeStamp();

                m_item.Header.Add("x-tif-paasid", ApplicationCode);
                // The signature is the SHA-256 digest of timestamp + SecretKey + nonce +
                // timestamp. The same timestamp and nonce go out in their own headers so the
                // receiver can recompute it.
                m_item.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(timestamp + SecretKey + nonce + timestamp));
                m_item.Header.Add("x-tif-timestamp", timestamp);
                m_item.Header.Add("x-tif-nonce", nonce);


                // The body is read as text from the Html property of the HttpHelper result.
                strResultData = m_http.GetHtml(m_item).Html;
            }
            catch (Exception ex)
            {
                strErrormsg = ex.Message;
            }
            finally
            {
                // Runs on success and failure alike. It collects each header as "key:value" per
                // line for the log entry.
                string strHeader = string.Empty;
                if (m_item != null && m_item.Header != null && m_item.Header.Count > 0)
                {
                    foreach (string key in m_item.Header.AllKeys)
                    {
                        strHeader += key + ":" + m_item.Header[key] + Environment.NewLine;
                    }
                }

                // Every call is written through LogError with URL, headers, request body and
                // response text, whether or not it succeeded.
                var log = new clsLogText();
                log.LogError(Environment.NewLine + "---------API调用日志----------" +
                        Environment.NewLine + "URL：" + Environment.NewLine + m_item.URL +
                        Environment.NewLine + "Header：" + Environment.NewLine + strHeader +
                        "入参：" + Environment.NewLine + strInput +
                        Environment.NewLine + "返回：" + Environment.NewLine + strResultData +
                        Environment.NewLine + "--------------------------"
                    );
            }
            // This is the empty string whenever the post threw.
            return strResultData;
        }
        /// <summary>
        /// Same signing and logging as YBPost, but the request sets ResultType.Byte so the response
        /// body can be read as bytes. It returns the whole HttpResult, or null when an exception
        /// occurs.
        /// </summary>
        private HttpResult YBPostDownLoad(string strInfno, string strInput, out string strErrormsg)
        {
            HttpHelper m_http = null;
            HttpItem m_item = null;
            HttpResult m_result = null;

            strErrormsg = string.Empty;
            try
            {
                m_http = new HttpHelper();

                m_item = new HttpItem()
                {
                    URL = URL,
                    PostEncoding = Encoding.UTF8,                               //编码格式（utf-8,gb2312,gbk）
                    Encoding = null,                                            //字符编码(null)
                    ContentType = "application/json",                           //返回类型   
                    Method = "post",                                            //请求方式
                    Postdata = strInput,                                        //Post数据
                    ResultType = ResultType.Byte
                };

                string nonce = GetNonce();
                string timestamp = GetTimeStamp();

                m_item.Header.Add("x-tif-paasid", ApplicationCode);
                m_item.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(timestamp + SecretKey + nonce + timestamp));
                m_item.Header.Add("x-tif-timestamp", timestamp);
                m_item.Header.Add("x-tif-nonce", nonce);


                // Keeps the complete result object rather than only its text, so callers get at
                // the byte content.
                m_result = m_http.GetHtml(m_item);
            }
            catch (Exception ex)
            {
                m_result = null;
                strErrormsg = ex.Message;
            }
            finally
            {
                string strHeader = string.Empty;
                if (m_item != null && m_item.Header != null && m_item.Header.Count > 0)
                {
                    foreach (string key in m_item.Header.AllKeys)
                    {
                        strHeader += key + ":" + m_item.Header[key] + Environment.NewLine;
                    }
                }

                var log = new clsLogText();
                // The log shows the HttpResult's ToString output rather than the body, and an
                // empty value when the result is null.
                log.LogError(Environment.NewLine + "---------API调用日志----------" +
                        Environment.NewLine + "URL：" + Environment.NewLine + m_item.URL +
                        Environment.NewLine + "Header：" + Environment.NewLine + strHeader +
                        "入参：" + Environment.NewLine + strInput +
                        Environment.NewLine + "返回：" + Environment.NewLine + m_result?.ToString() +
                        Environment.NewLine + "--------------------------"
                    );
            }
            return m_result;
        }

        /// <summary>
        /// Same as YBPost but posts to the URL the caller supplies instead of the configured one.
        /// It still signs with the configured ApplicationCode and SecretKey.
        /// </summary>
        internal string YBPostTest(string urtl, string strInput, out string strErrormsg)
        {
            HttpHelper m_http = null;
            HttpItem m_item = null;
            string strResultData = string.Empty;
            strErrormsg = string.Empty;
            try
            {
                m_http = new HttpHelper();

                m_item = new HttpItem()
                {
                    URL = urtl,
                    PostEncoding = Encoding.UTF8,                               //编码格式（utf-8,gb2312,gbk）
                    Encoding = null,                                            //字符编码(null)
                    ContentType = "application/json",                           //返回类型   
                    Method = "post",                                            //请求方式
                    Postdata = strInput,                                        //Post数据
                };

                string nonce = GetNonce();
                string timestamp = GetTimeStamp();

                m_item.Header.Add("x-tif-paasid", ApplicationCode);
                m_item.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(timestamp + SecretKey + nonce + timestamp));
                m_item.Header.Add("x-tif-timestamp", timestamp);
                m_item.Header.Add("x-tif-nonce", nonce);


                strResultData = m_http.GetHtml(m_item).Html;
            }
            catch (Exception ex)
            {
                strErrormsg = ex.Message;
            }
            finally
            {
                string strHeader = string.Empty;
                if (m_item != null && m_item.Header != null && m_item.Header.Count > 0)
                {
                    foreach (string key in m_item.Header.AllKeys)
                    {
                        strHeader += key + ":" + m_item.Header[key] + Environment.NewLine;
                    }
                }

                var log = new clsLogText();
                log.LogError(Environment.NewLine + "---------API调用日志----------" +
                        Environment.NewLine + "URL：" + Environment.NewLine + m_item.URL +
                        Environment.NewLine + "Header：" + Environment.NewLine + strHeader +
                        "入参：" + Environment.NewLine + strInput +
                        Environment.NewLine + "返回：" + Environment.NewLine + strResultData +
                        Environment.NewLine + "--------------------------"
                    );
            }
            return strResultData;
        }

        /// <summary>
        /// Makes a 15-character random string from RandomCharsHelper, with letter case chosen by
        /// the random UppLowType.
        /// </summary>
        private string GetNonce()
        {
            return RandomCharsHelper.NumChar(15, RandomCharsHelper.UppLowType.random);
        }

        /// <summary>
        /// Whole seconds since the Unix epoch in UTC, truncated by the int cast and sent as text,
        /// both in the x-tif-timestamp header and inside the signature.
        /// </summary>
        public string GetTimeStamp()
        {
            return ((int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds).ToString();
        }
    }
}
