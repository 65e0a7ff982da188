/*
 * Wraps the medical insurance platform's HTTP interface for the GUI: it reads connection settings
 * from the configuration table, logs in once to get a session number, and sends every later
 * request through one of the Excute methods. Each Excute method builds a common envelope with
 * InitialInterfaceData, hashes the serialized input into cainfo, and posts either directly
 * (YBPost, YBPostDownLoad) or through a relay (the _Proxy variants), depending on ProxyEnable. The
 * post helpers sign each request with header values derived from ApplicationCode, SecretKey, a
 * nonce and a timestamp, write a text log, and YBPost and YBPost_Proxy also save the exchange to
 * the database on a background task. GetYBPatientInfo sits on top of this and fills a
 * UserSettlementData through the 1101 and 1160 calls, asking the user to choose a row when several
 * come back. The object holds mutable state, SessionId and insuplc_admdvs above all, and later
 * requests read it.
 */
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using jalmeDor.Base.Global.Info;
using System.Drawing.Printing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalmeDor.Ins.GZYBProjectApi.Gui

{
    /// <summary>
    /// One instance holds the configuration, the session number and the current insured-place code,
    /// and every request built through it carries them, so requests sent from the same instance
    /// share that state.
    /// </summary>
    public class YBProjectApiProvider
    {
        /// <summary>
        /// 新URL的接口
        /// </summary>
        private List<string> NewUrl_Infnos = new List<string>();
        /// <summary>
        /// Infnos in this list have their URL replaced in YBPost by a fixed host after the normal
        /// base-URL choice is made; the override runs only in YBPost, not in the proxy or download
        /// helpers.
        /// </summary>
        private List<string> NewUrl_Infnos_420X = new List<string>() { "4201A", "4202", "4203", "4204", "4205", "4206", "4207", "4208", "4209" };
        /// <summary>
        /// Same override as the list above but to a second fixed host; YBPost checks it last, so an
        /// infno listed here ends on this host.
        /// </summary>
        private List<string> NewUrl_Infnos_SQSZ = new List<string>() { "3101", "3102", "3103" };
        /// <summary>
        /// 基地址URL
        /// </summary>
        private string URL = string.Empty;
        /// <summary>
        /// 用户名
        /// </summary>
        private string UserId = string.Empty;
        /// <summary>
        /// 密码
        /// </summary>
        private string PassWord = string.Empty;
        /// <summary>
        /// 登录信息
        /// </summary>
        private string SessionId = string.Empty;

        /// <summary>
        /// 当前请求的 机构代码
        /// </summary>
        private string OrganCode = string.Empty;

        /// <summary>
        /// 当前请求的机构名称
        /// </summary>
        private string OrganName = string.Empty;

        /// <summary>
        /// appId key值
        /// </summary>
        private string ApplicationCode = string.Empty;

        /// <summary>
        /// 秘钥
        /// </summary>
        private string SecretKey = string.Empty;

        /// <summary>
        /// 参保地编码
        /// </summary>
        public string insuplc_admdvs = string.Empty;
        /// <summary>
        /// 就诊地医保区划
        /// </summary>
        public string mdtrtarea_admvs = "440100";

        /// <summary>
        /// Data access object used to read the configuration, save HTTP logs and update patient
        /// records; it must exist before initConfig runs because initConfig reads the configuration
        /// through it.
        /// </summary>
        private clsDcl_Common objSvc;

        /// <summary>
        /// 代理是否启用
        /// </summary>
        public bool ProxyEnable = false;

        /// <summary>
        /// 基金清单保存标题
        /// </summary>
        public string JiJinQingDanTitle = string.Empty;

        /// <summary>
        /// Order matters: objSvc is created first, then initConfig reads the settings and logs in,
        /// so a new instance already holds a SessionId when login succeeds, and an empty one
        /// otherwise.
        /// </summary>
        public YBProjectApiProvider()
        {
            objSvc = new clsDcl_Common();
            NewUrl_Infnos = new List<string>();
            initConfig();
        }

        public string GetOrganCode()
        {
            return OrganCode;
        }

        public string GetOrganName()
        {
            // An empty configured name falls back to the hjalriria name held in the global
            // settings.
            return string.IsNullOrWhiteSpace(OrganName) ? clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR : OrganName;
        }

        /// <summary>
        /// Stays empty until LoginApi succeeds, and InitialInterfaceData sends it as sign_no, so
        /// requests made after a failed login carry an empty sign_no.
        /// </summary>
        public string GetSessionId()
        {
            return SessionId;
        }

        /// <summary>
        /// Loads the key/value rows for the GZYBAPI project and copies the known codes into the
        /// fields, then logs in; with no rows it only warns and makes no login attempt.
        /// </summary>
        private void initConfig()
        {
            DataTable dtbConfig = new DataTable("Inf_Table");
            // The returned status value is not checked; only the row count decides whether
            // configuration succeeded.
            long lngRes = objSvc.m_lngGetYBConfig("GZYBAPI", out dtbConfig);
            if (dtbConfig.Rows.Count > 0)
            {
                foreach (DataRow row in dtbConfig.Rows)
                {
                    // Codes are upper-cased before matching, so "url" and "URL" both set the base
                    // URL; codes not listed here are ignored, and if a code appears twice the
                    // later row wins.
                    switch (row["code_vchr"].ToString().ToUpper())
                    {
                        case "URL":
                            this.URL = row["value_vchr"].ToString().Trim(); break;
                        case "USERID":
                            this.UserId = row["value_vchr"].ToString().Trim(); break;
                        case "PASSWORD":
                            this.PassWord = row["value_vchr"].ToString().Trim(); break;
                        case "ORGANCODE":
                            this.OrganCode = row["value_vchr"].ToString().Trim(); break;
                        case "ORGANNAME":
                            this.OrganName = row["value_vchr"].ToString().Trim(); break;
                        case "APPLICATIONCODE":
                            this.ApplicationCode = row["value_vchr"].ToString().Trim(); break;
                        case "SECRETKEY":
                            this.SecretKey = row["value_vchr"].ToString().Trim(); break;
                        case "JIJINQINGDANTITLE":
                            this.JiJinQingDanTitle = row["value_vchr"].ToString().Trim(); break;
                        // One setting fills both the treatment-area and the insured-place codes,
                        // so until GetYBPatientInfo changes insuplc_admdvs both carry the same
                        // value.
                        case "MDTRTAREA_ADMVS":
                            this.mdtrtarea_admvs = row["value_vchr"].ToString().Trim();
                            this.insuplc_admdvs = row["value_vchr"].ToString().Trim();
                            break;
                    }
                }
                //都从这里登录统一登录，获取SessionID
                string errormsg = string.Empty;
                // Login runs only after every row has been read, so LoginApi sees the final UserId
                // and PassWord; a failure is shown to the user but the instance is still usable,
                // with an empty SessionId.
                if (!LoginApi(out errormsg))
                {
                    UtilHelper.ShowWarn("接口登录失败：" + errormsg);
                }
            }
            else
            {
                // Reached only when the configuration query returns no rows; every field then
                // keeps its default and no login is attempted.
                UtilHelper.ShowWarn("URL、Userid等初始化失败，请检查T_SYS_CONFIG表中的GZYBAPI项目是否维护好");
            }
        }

        /// <summary>
        /// Sends interface 9001 through Excute and, when infcode is 0, stores the returned sign_no
        /// as SessionId; any other infcode leaves SessionId unchanged and returns false with a
        /// message.
        /// </summary>
        internal bool LoginApi(out string errorMsg)
        {
            errorMsg = string.Empty;
            // The same time string is sent as currenttime and folded into the password hash, so
            // the server can recompute the hash from the two fields it receives.
            string strCurTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            RequestApi9001_Vo req = new RequestApi9001_Vo();
            // opter_no drops the first character of the logged-in employee ID, so "A123" becomes
            // "123"; an empty ID makes Substring throw because the length argument would be -1.
            // The password is the MD5 of currenttime followed by the configured password.
            req.data = new RequestApi9001_data_Vo()
            {
                ip = UtilHelper.GetHostIp(),
                mac = UtilHelper.GetHostMac(),
                userid = this.UserId,
                opter_no = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Substring(1, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Length - 1),
                password = UtilHelper.GetMD5(strCurTime + this.PassWord),
                currenttime = strCurTime
            };
            // Goes through the normal Excute path, so the login request itself is built by
            // InitialInterfaceData with whatever SessionId is current, empty on the first login.
            var response = Excute<RequestApi9001_Vo, ResponseApi9001_Vo>(req);
            if (response.infcode != 0)
            {
                errorMsg = req.infno + "医保登录接口出错：" + response.err_msg;
                return false;
            }
            else
            {
                // output.result is read without a null check, so a reply with infcode 0 and no
                // output makes this line throw.
                this.SessionId = response.output.result.sign_no;
                return true;
            }
        }

        /// <summary>
        /// Builds the envelope, posts it and turns every failure into a response with infcode -1: a
        /// transport error message, an exception message, or the raw JSON when deserialization
        /// returns null. Unlike the list and string variants, it does not reject replies that lack
        /// both response times.
        /// </summary>
        public ResponseYBApiData<R> Excute<T, R>(T input) where T : IYBApiDataRequest, new()
            where R : IYBApiDataResponse, new()
        {
            ResponseYBApiData<R> returnData = new ResponseYBApiData<R>();
            var req = new RequestYBApiData<T>();
            // InitialInterfaceData sets cainfo to an empty string, so the hash must be assigned
            // after it, as the code below does; reversing the order would send an empty cainfo.
            req = InitialInterfaceData<T>(req);
            req.input = input;
            string infno = input.infno;
            req.infno = infno;
            // cainfo is the SM3 hash of the serialized input alone, not of the whole envelope, and
            // it is computed before the envelope is serialized so that it is included.
            req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));
            try
            {
                string _jsonReql = JsonHelper.SerializeObject(req);
                string errormsg = string.Empty;
                string json = string.Empty;
                // ProxyEnable picks the route for this one call; both helpers take the same infno,
                // body and msgid and report transport errors through the out message.
                if (this.ProxyEnable)
                {
                    json = YBPost_Proxy(input.infno, _jsonReql, req.msgid, out errormsg);
                }
                else
                {
                    json = YBPost(input.infno, _jsonReql, req.msgid, out errormsg);
                }
                // A non-empty error message from the post helper means the HTTP call failed, and
                // the reply body is then not parsed at all.
                if (!(string.IsNullOrEmpty(errormsg)))
                {
                    returnData.infcode = -1;
                    returnData.err_msg = errormsg;
                }
                else
                {
                    //特殊返回格式
                    if (req.infno == "3103")
                    {
                        // Interface 3103 replies in a shape that ResponseYBApiData cannot parse,
                        // so it is read as response3103 and only the envelope fields are copied;
                        // output keeps its default.
                        response3103 res = JsonHelper.DeserializeObject<response3103>(json);
                        returnData.infcode = res.infcode;
                        returnData.err_msg = res.err_msg;
                        returnData.signtype = res.signtype;
                        returnData.cainfo = res.cainfo;
                        returnData.inf_refmsgid = res.inf_refmsgid;
                        returnData.refmsg_time = res.refmsg_time;
                        returnData.respond_time = res.respond_time;
                        returnData.warn_msg = res.warn_msg;
                    }
                    else
                    {
                        returnData = JsonHelper.DeserializeObject<ResponseYBApiData<R>>(json);
                    }
                    // Deserialization can return null, for example on an empty body; the raw JSON
                    // is then logged with the expected type and returned as err_msg so the caller
                    // can see what came back.
                    if (returnData == null)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError(string.Format("反序列化失败=>{0}\r\n{1}", typeof(ResponseYBApiData<R>), json));
                        returnData = new ResponseYBApiData<R>();
                        returnData.infcode = -1;
                        returnData.err_msg = json;
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions thrown while serializing, posting or parsing end up here, so callers
                // never see an exception from this method, only infcode -1 and the message.
                returnData.infcode = -1;
                returnData.err_msg = ex.Message;
            }
            return returnData;
        }

        /// <summary>
        /// Uploads a file payload under the fixed infno 9101; String here is a type parameter, so
        /// input is serialized as whatever type the caller passes.
        /// </summary>
        public ResponseYBApiData<R> ExcuteUploadFile<String, R>(String input) where R : IYBApiDataResponse, new()
        {
            ResponseYBApiData<R> returnData = new ResponseYBApiData<R>();
            var req = new RequestYBApiData<String>();
            req = InitialInterfaceData<String>(req);
            req.input = input;
            // The infno is fixed here instead of read from input because String has no constraint
            // that would provide an infno property.
            req.infno = "9101";
            req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));
            try
            {
                string _jsonReql = JsonHelper.SerializeObject(req);
                string errormsg = string.Empty;
                string json = string.Empty;
                if (this.ProxyEnable)
                {
                    json = YBPost_Proxy("9101", _jsonReql, req.msgid, out errormsg);
                }
                else
                {
                    json = YBPost("9101", _jsonReql, req.msgid, out errormsg);
                }
                if (!(string.IsNullOrEmpty(errormsg)))
                {
                    returnData.infcode = -1;
                    returnData.err_msg = errormsg;
                }
                else
                {
                    returnData = JsonHelper.DeserializeObject<ResponseYBApiData<R>>(json);
                    if (returnData == null)
                    {
                        returnData = new ResponseYBApiData<R>();
                        returnData.infcode = -1;
                        returnData.err_msg = json;
                    }
                    // A reply that parses but has neither respond_time nor refmsg_time is treated
                    // as not coming from the platform, and the raw JSON is returned as the error.
                    if (returnData.respond_time == null && returnData.refmsg_time == null)
                    {
                        returnData.infcode = -1;
                        returnData.err_msg = json;
                    }
                }

            }
            catch (Exception ex)
            {
                returnData.infcode = -1;
                returnData.err_msg = ex.Message;
            }
            return returnData;
        }

        /// <summary>
        /// Same flow as Excute, but the reply's output is parsed as the type argument named String,
        /// and it uses the same response-time check as the upload method.
        /// </summary>
        public ResponseYBApiData<String> ExcuteString<T, String>(T input)
            where T : IYBApiDataRequest, new()
        {
            ResponseYBApiData<String> returnData = new ResponseYBApiData<String>();
            var req = new RequestYBApiData<T>();
            req = InitialInterfaceData<T>(req);
            req.input = input;
            req.infno = input.infno;
            req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));
            try
            {
                string _jsonReql = JsonHelper.SerializeObject(req);
                string errormsg = string.Empty;
                string json = string.Empty;
                if (this.ProxyEnable)
                {
                    json = YBPost_Proxy(input.infno, _jsonReql, req.msgid, out errormsg);
                }
                else
                {
                    json = YBPost(input.infno, _jsonReql, req.msgid, out errormsg);
                }
                if (!(string.IsNullOrEmpty(errormsg)))
                {
                    returnData.infcode = -1;
                    returnData.err_msg = errormsg;
                }
                else
                {
                    returnData = JsonHelper.DeserializeObject<ResponseYBApiData<String>>(json);
                    if (returnData == null)
                    {
                        returnData = new ResponseYBApiData<String>();
                        returnData.infcode = -1;
                        returnData.err_msg = json;
                    }
                    // Same rule as in the upload method: without either response time the parsed
                    // reply is rejected and the raw JSON becomes err_msg.
                    if (returnData.respond_time == null && returnData.refmsg_time == null)
                    {
                        returnData.infcode = -1;
                        returnData.err_msg = json;
                    }
                }

            }
            catch (Exception ex)
            {
                returnData.infcode = -1;
                returnData.err_msg = ex.Message;
            }
            return returnData;
        }

        /// <summary>
        /// Variant for replies whose output is a list; p_strCBD, when not blank, overrides the
        /// insured-place code for this one request only, leaving the field unchanged.
        /// </summary>
        public ResponseYBApiListData<R> ExcuteList<T, R>(T input, string p_strCBD = "") where T : IYBApiDataRequest, new()
            where R : IYBApiDataResponse, new()
        {
            ResponseYBApiListData<R> returnData = new ResponseYBApiListData<R>();
            var req = new RequestYBApiData<T>();
            req = InitialInterfaceData<T>(req);
            // The override is applied after InitialInterfaceData so it replaces the default
            // insured-place value instead of being overwritten by it.
            if (!string.IsNullOrWhiteSpace(p_strCBD)) req.insuplc_admdvs = p_strCBD;
            req.input = input;
            req.infno = input.infno;
            req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));
            try
            {
                string _jsonReql = JsonHelper.SerializeObject(req);
                string errormsg = string.Empty;
                string json = string.Empty;
                if (this.ProxyEnable)
                {
                    json = YBPost_Proxy(input.infno, _jsonReql, req.msgid, out errormsg);
                }
                else
                {
                    json = YBPost(input.infno, _jsonReql, req.msgid, out errormsg);
                }
                if (!(string.IsNullOrEmpty(errormsg)))
                {
                    returnData.infcode = -1;
                    returnData.err_msg = errormsg;
                }
                else
                {
                    returnData = JsonHelper.DeserializeObject<ResponseYBApiListData<R>>(json);
                    if (returnData == null)
                    {
                        returnData = new ResponseYBApiListData<R>();
                        returnData.infcode = -1;
                        returnData.err_msg = json;
                    }
                    if (returnData.respond_time == null && returnData.refmsg_time == null)
                    {
                        returnData.infcode = -1;
                        returnData.err_msg = json;
                    }
                }
                // Side effect for successful 1101 queries: the platform's insured-place code is
                // written back to the patient record, and this happens inside the try so a failing
                // update also ends as infcode -1.
                if (input.infno == "1101" && returnData.infcode == 0)
                {
                    var r1101 = input as RequestApi1101_Vo;
                    // Only certificate type "02" queries trigger the update, and the certificate
                    // number is used as the ID card key; for other types nothing is written.
                    if (r1101.data.mdtrt_cert_type == "02")
                    {
                        var response1101 = returnData as ResponseYBApiListData<ResponseApi1101_Vo>;
                        if (response1101.output != null && response1101.output.Count > 0 && response1101.output[0].insuinfo.Count > 0)
                        {
                            // Only the first output entry's first insurance row is used; the
                            // result of the update is written to the log together with the ID and
                            // code.
                            var res = new clsDcl_Common().m_lngUpdatePatientInsuplcAdmdvsByIdcard(r1101.data.mdtrt_cert_no, response1101.output[0].insuinfo[0].insuplc_admdvs);
                            new clsLogText().LogError(string.Format("更新参保地医保区划，身份证:{0} 参保地:{1},lngRes={2}", r1101.data.mdtrt_cert_no, response1101.output[0].insuinfo[0].insuplc_admdvs, res));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                returnData.infcode = -1;
                returnData.err_msg = ex.Message;
            }
            return returnData;
        }

        /// <summary>
        /// 接口下载文件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <returns></returns>
        public HttpResult ExcuteDownLoad<T>(T input) where T : IYBApiDataRequest, new()
        {
            // Builds the envelope the same way as Excute but returns the raw HttpResult, so the
            // caller must read the bytes itself and check for null.
            var req = new RequestYBApiData<T>();
            req = InitialInterfaceData<T>(req);
            req.input = input;
            req.infno = input.infno;
            req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));
            try
            {
                string _jsonReql = JsonHelper.SerializeObject(req);
                string errormsg = string.Empty;
                // The out error message from the download helpers is not returned; on a transport
                // error the caller gets only the null HttpResult those helpers return.
                if (this.ProxyEnable)
                {
                    return YBPostDownLoad_Proxy(input.infno, _jsonReql, out errormsg);
                }
                else
                {
                    return YBPostDownLoad(input.infno, _jsonReql, out errormsg);
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised while building or serializing the request are logged and
                // turned into a null result.
                new clsLogText().LogError(ex);
                return null;
            }
        }

        #region 专门用于下载数据的方法
        /// <summary>
        /// Posts straight to base URL plus infno and asks for the body as bytes, so the result's
        /// ResultByte holds the file; any exception yields null and sets the out message.
        /// </summary>
        private HttpResult YBPostDownLoad(string strInfno, string strInput, out string strErrormsg)
        {
            string url = this.URL + strInfno;
            HttpHelper objHttpHelper;
            HttpItem objHttpItem = null;
            HttpResult ret = null;
            strErrormsg = string.Empty;
            try
            {
                //创建Httphelper对象
                objHttpHelper = new HttpHelper();
                // Encoding is left null, which leaves the response encoding to HttpHelper, which
                // does not matter here because the body is taken as bytes rather than text.
                objHttpItem = new HttpItem()
                {
                    URL = url,//URL     必需项                
                    PostEncoding = Encoding.UTF8,//编码格式
                    Encoding = null,//响应编码

                    ContentType = "application/json",
                    Method = "post",//URL     可选项 默认为Get
                    Postdata = strInput,
                    ResultType = ResultType.Byte
                };
                string _nonce = this.GetNonce();
                string _timestamp = this.GetTimeStamp();
                //构造Header
                objHttpItem.Header.Add("x-tif-paasid", this.ApplicationCode);
                // Signature is the SHA-256 of timestamp, secret key, nonce and timestamp again;
                // with timestamp T and nonce N the hashed text is T + key + N + T, and the same T
                // and N are sent in the next headers.
                objHttpItem.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(_timestamp + this.SecretKey + _nonce + _timestamp));
                objHttpItem.Header.Add("x-tif-timestamp", _timestamp);
                objHttpItem.Header.Add("x-tif-nonce", _nonce);
                // The call runs inside try so the log in finally still runs when the request
                // throws.
                ret = objHttpHelper.GetHtml(objHttpItem);
            }
            catch (Exception ex)
            {
                ret = null;
                strErrormsg = ex.Message;
            }
            finally
            {
                string _header = string.Empty;
                // Header lines are joined as "key:value" per line for the log; when the item was
                // never built the section stays empty.
                if (objHttpItem != null && objHttpItem.Header != null && objHttpItem.Header.Count > 0)
                {
                    foreach (string key in objHttpItem.Header.AllKeys)
                    {
                        _header = _header + key + ":" + objHttpItem.Header[key] + Environment.NewLine;
                    }
                }
                clsLogText objLogText = new clsLogText();
                // Only the byte length is logged, not the file contents, and "(空)" is logged when
                // there was no result or no bytes.
                objLogText.LogError(Environment.NewLine +
                       "---------API调用日志----------" +
                       Environment.NewLine + "URL：" +
                       Environment.NewLine + objHttpItem.URL +
                       Environment.NewLine + "Header：" +
                       Environment.NewLine + _header +
                       "入参：" +
                       Environment.NewLine + strInput +
                       Environment.NewLine + "返回：" +
                       Environment.NewLine + ((ret == null || ret.ResultByte == null) ? "(空)" : string.Format("字节长度:{0}", ret.ResultByte.Length)) +
                       Environment.NewLine + "--------------------------");
            }
            return ret;
        }
        /// <summary>
        /// Relay variant of the download: the real target URL and request JSON are wrapped into one
        /// body and posted to a fixed relay endpoint, with the same signed headers.
        /// </summary>
        private HttpResult YBPostDownLoad_Proxy(string strInfno, string strInput, out string strErrormsg)
        {
            HttpHelper objHttpHelper;
            HttpItem objHttpItem = null;
            HttpResult ret = null;
            strErrormsg = string.Empty;
            string _url = string.Empty;
            try
            {
                //创建Httphelper对象
                objHttpHelper = new HttpHelper();
                // For infnos in NewUrl_Infnos the target URL is set on objHttpItem, which is still
                // null at this point, so that branch throws and the method returns null; other
                // infnos go to base URL plus infno.
                if (this.NewUrl_Infnos.Contains(strInfno))
                {
                    objHttpItem.URL = this.URL + "gzzq/" + strInfno;
                }
                else
                {
                    _url = this.URL + strInfno;
                }

                // The relay body uses single quotes and inserts the request JSON as it is, so the
                // relay receives it as one string field next to the target URL.
                objHttpItem = new HttpItem()
                {
                    URL = "http://203.0.113.10:8423/api/YbApi/CallService",//URL     必需项                
                    PostEncoding = Encoding.UTF8,//编码格式
                    Encoding = null,//响应编码
                    ContentType = "application/json",
                    Method = "post",//URL     可选项 默认为Get
                    Postdata = "{'url':'" + _url + "','json':'" + strInput + "'}",
                    ResultType = ResultType.Byte
                };
                string _nonce = this.GetNonce();
                string _timestamp = this.GetTimeStamp();
                //构造Header
                objHttpItem.Header.Add("x-tif-paasid", this.ApplicationCode);
                objHttpItem.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(_timestamp + this.SecretKey + _nonce + _timestamp));
                objHttpItem.Header.Add("x-tif-timestamp", _timestamp);
                objHttpItem.Header.Add("x-tif-nonce", _nonce);
                ret = objHttpHelper.GetHtml(objHttpItem);
            }
            catch (Exception ex)
            {
                ret = null;
                strErrormsg = ex.Message;
            }
            finally
            {
                string _header = string.Empty;
                if (objHttpItem != null && objHttpItem.Header != null && objHttpItem.Header.Count > 0)
                {
                    foreach (string key in objHttpItem.Header.AllKeys)
                    {
                        _header = _header + key + ":" + objHttpItem.Header[key] + Environment.NewLine;
                    }
                }
                clsLogText objLogText = new clsLogText();
                // The logged URL is the target URL, not the relay address, and ret is logged as
                // the HttpResult object itself.
                objLogText.LogError(Environment.NewLine +
                       "---------API调用日志----------" +
                       Environment.NewLine + "URL：" +
                       Environment.NewLine + _url +
                       Environment.NewLine + "Header：" +
                       Environment.NewLine + _header +
                       "入参：" +
                       Environment.NewLine + strInput +
                       Environment.NewLine + "返回：" +
                       Environment.NewLine + ret +
                       Environment.NewLine + "--------------------------");
            }
            return ret;
        }
        #endregion
        /// <summary>
        /// 接口入参初始化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        private RequestYBApiData<T> InitialInterfaceData<T>(RequestYBApiData<T> req)
        {
            // Fills the shared envelope fields from the current instance state; it must run before
            // input, infno and cainfo are set because it clears cainfo.
            DateTime dtmCur = DateTime.Now;
            // msgid is the treatment-area code, a 14-digit time and 8 random digits; with the
            // default six-character code it is 6 + 14 + 8 = 28 characters, and the same time is
            // used for inf_time.
            req.msgid = mdtrtarea_admvs + dtmCur.ToString("yyyyMMddHHmmss") + RandomCharsHelper.OnlyNum(8);
            // A blank insured-place code falls back to the treatment-area code; GetYBPatientInfo
            // changes this field, so later requests carry the place found for the last patient.
            req.insuplc_admdvs = string.IsNullOrWhiteSpace(this.insuplc_admdvs) ? this.mdtrtarea_admvs : this.insuplc_admdvs;
            req.mdtrtarea_admvs = this.mdtrtarea_admvs;
            req.recer_admdvs = this.mdtrtarea_admvs;
            req.recer_sys_code = this.mdtrtarea_admvs;
            req.dev_no = "";
            req.dev_safe_info = "";
            req.signtype = "SM3";
            req.cainfo = "";
            req.infver = "1.0.0";
            req.opter_type = "1"; //操作员属性:1 ：经办人,2：业务主管 3：坐席员 4：定点医药机构管理员5：开发商 6： 普通管理员 9：其他
            req.opter = UtilHelper.GetOpter();
            req.opter_name = UtilHelper.GetOpterName();
            req.inf_time = dtmCur.ToString("yyyy-MM-dd HH:mm:ss");
            req.fixmedins_code = GetOrganCode();
            req.fixmedins_name = GetOrganName();
            // SessionId comes from LoginApi, and the login request itself is sent with whatever
            // value the field holds at that moment.
            req.sign_no = SessionId;
            return req;
        }

        /// <summary>
        /// Direct post that returns the response text; transport errors set the out message and
        /// leave the return value empty, and every call is logged to file and to the database.
        /// </summary>
        private string YBPost(string strInfno, string strInput, string strMsgId, out string strErrormsg)
        {
            string url = this.URL + strInfno;
            HttpHelper objHttpHelper;
            HttpItem objHttpItem = null;
            string ret = string.Empty;
            strErrormsg = string.Empty;
            try
            {
                //创建Httphelper对象
                objHttpHelper = new HttpHelper();
                objHttpItem = new HttpItem()
                {
                    URL = url,//URL     必需项                
                    PostEncoding = Encoding.UTF8,//编码格式
                    Encoding = null,//响应编码

                    ContentType = "application/json",
                    Method = "post",//URL     可选项 默认为Get
                    Postdata = strInput
                };
                // URL choice runs in three steps: gzzq/ path or plain base path first, then the
                // two fixed-host lists, each of which overwrites the earlier result when its infno
                // matches.
                if (NewUrl_Infnos.Contains(strInfno))
                {
                    objHttpItem.URL = this.URL + "gzzq/" + strInfno;
                }
                else
                {
                    objHttpItem.URL = this.URL + strInfno;
                }
                // An infno in this list ends on the first fixed host unless it is also in the
                // second list, which is checked after it.
                if (NewUrl_Infnos_420X.Contains(strInfno))
                {
                    objHttpItem.URL = "http://10.97.240.206:80/ebus/gdyb_api/prd/hsa/hgs/" + strInfno;
                }
                // Checked last, so for infnos in this list it decides the final URL.
                if (NewUrl_Infnos_SQSZ.Contains(strInfno))
                {
                    objHttpItem.URL = "http://hosp-gz.gd.hsip.gov.cn/ebus/gdyb_api/prd/hsa/hgs/" + strInfno;
                }
                string _nonce = this.GetNonce();
                string _timestamp = this.GetTimeStamp();
                //构造Header
                objHttpItem.Header.Add("x-tif-paasid", this.ApplicationCode);
                // Same signing scheme as the download helpers: SHA-256 over timestamp, secret key,
                // nonce and timestamp, with the timestamp and nonce also sent as their own
                // headers.
                objHttpItem.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(_timestamp + this.SecretKey + _nonce + _timestamp));
                objHttpItem.Header.Add("x-tif-timestamp", _timestamp);
                objHttpItem.Header.Add("x-tif-nonce", _nonce);
                // Only the Html text is kept; if GetHtml throws, ret stays empty and the message
                // goes to the out parameter.
                ret = objHttpHelper.GetHtml(objHttpItem).Html;
            }
            catch (Exception ex)
            {
                strErrormsg = ex.Message;
            }
            finally
            {
                string _header = string.Empty;
                if (objHttpItem != null && objHttpItem.Header != null && objHttpItem.Header.Count > 0)
                {
                    foreach (string key in objHttpItem.Header.AllKeys)
                    {
                        _header = _header + key + ":" + objHttpItem.Header[key] + Environment.NewLine;
                    }
                }
                clsLogText objLogText = new clsLogText();
                // The file log runs in finally, so it records the URL, headers, request and
                // response whether or not the call succeeded.
                objLogText.LogError(Environment.NewLine +
                       "---------API调用日志----------" +
                       Environment.NewLine + "URL：" +
                       Environment.NewLine + objHttpItem.URL +
                       Environment.NewLine + "Header：" +
                       Environment.NewLine + _header +
                       "入参：" +
                       Environment.NewLine + strInput +
                       Environment.NewLine + "返回：" +
                       Environment.NewLine + ret +
                       Environment.NewLine + "--------------------------");
                //保存API日志到His数据库
                var _task = Task.Factory.StartNew(() =>
                {
                    // The database log runs on a background task that nothing waits for, so the
                    // method returns before the save finishes; the request and reply are wrapped
                    // in CDATA inside a small XML document. The logged URL is the plain base URL
                    // plus infno, even when a different host was used.
                    var _label = "<root><HIS><![CDATA[" + strInput + "]]></HIS><YBRet><![CDATA[" + ret + "]]></YBRet></root>";
                    objSvc.m_mthSaveHttpLog(strInfno, url, strMsgId, _label, UtilHelper.GetHostName(), UtilHelper.GetHostMac(), UtilHelper.GetHostIp());
                });
            }
            return ret;
        }


        /// <summary>
        /// Posts a request to a caller-supplied URL with the normal signed headers and logs it to
        /// file only; no database log is saved and the URL is not rewritten.
        /// </summary>
        internal string YBPostTest(string urtl,string strInput, out string strErrormsg)
        {
            HttpHelper objHttpHelper;
            HttpItem objHttpItem = null;
            string ret = string.Empty;
            strErrormsg = string.Empty;
            try
            {
                //创建Httphelper对象
                objHttpHelper = new HttpHelper();
                objHttpItem = new HttpItem()
                {
                    URL = urtl,//URL     必需项                
                    PostEncoding = Encoding.UTF8,//编码格式
                    Encoding = null,//响应编码

                    ContentType = "application/json",
                    Method = "post",//URL     可选项 默认为Get
                    Postdata = strInput
                };
                string _nonce = this.GetNonce();
                string _timestamp = this.GetTimeStamp();
                //构造Header
                objHttpItem.Header.Add("x-tif-paasid", this.ApplicationCode);
                objHttpItem.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(_timestamp + this.SecretKey + _nonce + _timestamp));
                objHttpItem.Header.Add("x-tif-timestamp", _timestamp);
                objHttpItem.Header.Add("x-tif-nonce", _nonce);
                ret = objHttpHelper.GetHtml(objHttpItem).Html;
            }
            catch (Exception ex)
            {
                strErrormsg = ex.Message;
            }
            finally
            {
                string _header = string.Empty;
                if (objHttpItem != null && objHttpItem.Header != null && objHttpItem.Header.Count > 0)
                {
                    foreach (string key in objHttpItem.Header.AllKeys)
                    {
                        _header = _header + key + ":" + objHttpItem.Header[key] + Environment.NewLine;
                    }
                }
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(Environment.NewLine +
                       "---------API调用日志----------" +
                       Environment.NewLine + "URL：" +
                       Environment.NewLine + objHttpItem.URL +
                       Environment.NewLine + "Header：" +
                       Environment.NewLine + _header +
                       "入参：" +
                       Environment.NewLine + strInput +
                       Environment.NewLine + "返回：" +
                       Environment.NewLine + ret +
                       Environment.NewLine + "--------------------------");
            }
            return ret;
        }

        /// <summary>
        /// Relay variant of YBPost: the target URL is chosen from NewUrl_Infnos only, then it and
        /// the request JSON are wrapped into one body and posted to the fixed relay endpoint with
        /// the signed headers.
        /// </summary>
        private string YBPost_Proxy(string strInfno, string strInput, string strMsgId, out string strErrormsg)
        {
            HttpHelper objHttpHelper;
            HttpItem objHttpItem = null;
            string ret = string.Empty;
            strErrormsg = string.Empty;
            string _url = string.Empty;
            try
            {
                //创建Httphelper对象
                objHttpHelper = new HttpHelper();
                // Unlike YBPost, the two fixed-host lists are not checked here, so those infnos
                // are relayed to base URL plus infno or its gzzq/ form.
                if (NewUrl_Infnos.Contains(strInfno))
                {
                    _url = this.URL + "gzzq/" + strInfno;
                }
                else
                {
                    _url = this.URL + strInfno;
                }
                // The target URL and the request JSON go into one single-quoted body with the JSON
                // inserted as it is, so the relay receives both as string fields.
                objHttpItem = new HttpItem()
                {
                    URL = "http://203.0.113.10:8423/api/YbApi/CallService",//URL     必需项                
                    PostEncoding = Encoding.UTF8,//编码格式
                    Encoding = null,//响应编码

                    ContentType = "application/json",
                    Method = "post",//URL     可选项 默认为Get
                    Postdata = "{'url':'" + _url + "','json':'" + strInput + "'}"
                };
                string _nonce = this.GetNonce();
                string _timestamp = this.GetTimeStamp();
                //构造Header
                objHttpItem.Header.Add("x-tif-paasid", this.ApplicationCode);
                objHttpItem.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(_timestamp + this.SecretKey + _nonce + _timestamp));
                objHttpItem.Header.Add("x-tif-timestamp", _timestamp);
                objHttpItem.Header.Add("x-tif-nonce", _nonce);
                ret = objHttpHelper.GetHtml(objHttpItem).Html;
            }
            catch (Exception ex)
            {
                strErrormsg = ex.Message;
            }
            finally
            {
                string _header = string.Empty;
                if (objHttpItem != null && objHttpItem.Header != null && objHttpItem.Header.Count > 0)
                {
                    foreach (string key in objHttpItem.Header.AllKeys)
                    {
                        _header = _header + key + ":" + objHttpItem.Header[key] + Environment.NewLine;
                    }
                }
                clsLogText objLogText = new clsLogText();
                // The file log shows the target URL rather than the relay address, so it matches
                // what YBPost would have logged for the same infno outside the gzzq/ case.
                objLogText.LogError(Environment.NewLine +
                       "---------API调用日志----------" +
                       Environment.NewLine + "URL：" +
                       Environment.NewLine + _url +
                       Environment.NewLine + "Header：" +
                       Environment.NewLine + _header +
                       "入参：" +
                       Environment.NewLine + strInput +
                       Environment.NewLine + "返回：" +
                       Environment.NewLine + ret +
                       Environment.NewLine + "--------------------------");
                //保存API日志到His数据库
                var _task = Task.Factory.StartNew(() =>
                {
                    var _label = "<root><HIS><![CDATA[" + strInput + "]]></HIS><YBRet><![CDATA[" + ret + "]]></YBRet></root>";
                    // Saved on a background task that is not awaited, with base URL plus infno as
                    // the URL even when the gzzq/ path was used.
                    objSvc.m_mthSaveHttpLog(strInfno, URL + strInfno, strMsgId, _label, UtilHelper.GetHostName(), UtilHelper.GetHostMac(), UtilHelper.GetHostIp());
                });
            }
            return ret;
        }

        /// <summary>
        /// 产生Nonce,调用方法前先看清方法规则
        /// </summary>
        /// <returns></returns>
        private string GetNonce()
        {
            // 规则：15个字符：26个小写字母，26个大写字母，10个数字（0到9），5个特殊字符！@#$%^
            return RandomCharsHelper.NumChar(15, RandomCharsHelper.UppLowType.random);
        }

        //Unix时间戳(UnixTimestamp),单位[秒]
        public string GetTimeStamp()
        {
            // Seconds since the Unix epoch in UTC, truncated to an int and sent as text; a
            // fractional second such as 100.9 becomes "100".
            return ((int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds).ToString();
        }

        /// <summary>
        /// 读取社保卡1104
        /// </summary>
        /// <returns></returns>
        internal CardInfo GetCardInfo()
        {
            // Reads the card through YB_ReadCard and returns its output only when infcode is 0;
            // any other code gives null without showing a message.
            var response = YB_ReadCard();
            if (response.infcode == 0)
            {
                return response.output;
            }
            return null;
        }

        /// <summary>
        /// 获取卡号信息，和GetCardInfo的方法只有一个IF差别，做法纯粹因填补BUG层级的问题，没考虑后面其他影响
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public CardInfo GetCardInfo(CardInfo info)
        {
            // A card already read is returned unchanged, so the reader is used only when the
            // caller passes null.
            if (info == null)
            {
                var response = YB_ReadCard();
                if (response.infcode == 0)
                {
                    return response.output;
                }

                return null;
            }
            return info;
        }

        /// <summary>
        /// 设置连接的URL和UserID 医保读卡器
        /// </summary>
        public ResponseYBApiData<CardInfo> YB_ReadCard()
        {
            // Reading the card goes through YBReadCardDrive with the configured base URL and user
            // ID instead of the Excute methods.
            return YBReadCardDrive.s_ReadCard(this.URL, this.UserId);
        }

        /// <summary>
        /// 设置连接的URL和UserID 医保读取二维码信息 返回二维码的信息
        /// </summary>
        public ResponseYBApiData<CardInfo> YB_GetTwoBarCodes()
        {
            // Unlike the card read, only the user ID is passed here.
            return YBReadCardDrive.s_GetTwoBarCodes(this.UserId);
        }

        /// <summary>
        /// 获取医保结算登记信息
        /// </summary>
        /// <param name="UserData"></param>
        /// <returns></returns>
        public long GetYBPatientInfo(ref UserSettlementData UserData, string p_strIndiID = "",
            Action<ResponseApi1101_Vo, ResponseApi1160_Spinfo_Vo> actionUpdateUI = null, bool selectInsuinfo = true)
        {
            //通过国家二维码获取医保信息
            if (UserData.mdtrt_cert_type == "01")
            {
                //启用国家码
                if (UtilHelper.IsNationalEleQrCodeScan())
                {
                   // Used only for certificate type "01" when national code scanning is on; a
                   // non-zero code warns and stops with -1 before any platform query.
                   var res= YBReadEleQrcode.SacnEleQrCode(UserData.businessType);
                    if (res.code!=0)
                    {
                        UtilHelper.ShowWarn("扫码错误，"+res.message);
                        return -1;
                    }
                    // The scanned token becomes both the certificate number and the QR code, and
                    // the scanned name and ID fields replace what the caller passed.
                    UserData.mdtrt_cert_no = res.data.ecToken;
                    UserData.QRCode=res.data.ecToken;
                    UserData.psn_name = res.data.userName;
                    UserData.psn_cert_type = res.data.idType;
                    UserData.certno = res.data.idNo;
                }
            }
            //开始查询
            //获取参保人员信息
            var req = new RequestApi1101_Vo();
            req.data = new RequestApi1101_Data_Vo();
            req.data.mdtrt_cert_type = UserData.mdtrt_cert_type;
            req.data.mdtrt_cert_no = UserData.mdtrt_cert_no;
            // When no certificate number is known, the certificate number field falls back to the
            // medical certificate number.
            req.data.certno = string.IsNullOrWhiteSpace(UserData.certno) ? UserData.mdtrt_cert_no : UserData.certno;
            req.data.psn_cert_type = UserData.psn_cert_type;
            req.data.psn_name = UserData.psn_name;
            req.data.card_sn = UserData.card_sn;
            // The patient's insured-place code, when set, overrides the one on this request only;
            // a successful 1101 reply can also update the patient record inside ExcuteList.
            var response = ExcuteList<RequestApi1101_Vo, ResponseApi1101_Vo>(req, UserData.insuplc_admdvs);
            if (response.infcode != 0)
            {
                UtilHelper.ShowWarn(req.infno + "接口出错：" + response.err_msg);
                return -1;
            }
            else
            {
                // Each empty level of the reply (no output, no base info, no insurance list, an
                // empty list) ends the method with a warning and -1, so the code below can index
                // [0] on these lists.
                if (response.output == null)
                {
                    UtilHelper.ShowWarn("医保返回的参保人员信息为空，请检查身份证号是否录入正确");
                    return -1;
                }
                ResponseApi1101_baseinfo_Vo r1101;
                ResponseApi1101_insuinfo_Vo insuinfo;
                // Only the first output entry is used; its base info supplies name, number, gender
                // and birth date.
                ResponseApi1101_baseinfo_Vo _Data_Vo = response.output?[0].baseinfo;
                if (_Data_Vo == null)
                {
                    UtilHelper.ShowWarn(req.infno + "医保返回，参保信息为空，请检查");
                    return -1;
                }
                r1101 = _Data_Vo;
                //选择险种
                if (response.output[0].insuinfo == null)
                {
                    UtilHelper.ShowWarn(req.infno + "接口出参，人员参保信息为空！");
                    return -1;
                }
                if (response.output[0].insuinfo.Count == 0)
                {
                    UtilHelper.ShowWarn(req.infno + "接口出参，人员参保信息为空！");
                    return -1;
                }
                var res = new ResponseApi1160_Spinfo_Vo();
                // With selectInsuinfo false the first insurance row is taken and no
                // special-treatment query is made, so the disease fields stay at the defaults of
                // an empty record.
                if (selectInsuinfo)
                {
                    // Several insurance rows open a selection dialog, and cancelling it stops with
                    // -1; a single row is used as it is.
                    if (response.output[0].insuinfo.Count > 1)
                    {
                        insuinfo = m_mthSelectRecord_insuinfo(response.output[0].insuinfo);
                        if (insuinfo == null)
                        {
                            UtilHelper.ShowWarn("请选择险种！");
                            return -1;
                        }
                    }
                    else
                    {
                        insuinfo = response.output[0].insuinfo[0];
                    }
                    //获取特殊待遇类型,不选的话，自动读取
                    if (UserData.med_type == "14" && (insuplc_admdvs == "440100" || string.IsNullOrEmpty(insuplc_admdvs)))
                    {
                        // The 1160 query runs only when med_type is "14" and the insured-place
                        // field is "440100" or empty; that field still holds the value from
                        // configuration or from the previous patient, because this method updates
                        // it only at the end.
                        var req2 = new RequestApi1160_Vo();
                        req2.data = new RequestApi1160_Data_Vo() { psn_no = r1101.psn_no, begntime = UserData.begntime, med_type = UserData.med_type, hcard_basinfo = "", hcard_chkinfo = "" };
                        var response2 = this.Excute<RequestApi1160_Vo, ResponseApi1160_Vo>(req2);
                        if (response2.infcode != 0)
                        {
                            UtilHelper.ShowWarn(req2.infno + "接口出错：" + response2.err_msg);
                            return -1;
                        }
                        else
                        {
                            if (response2.output?.spinfo != null)
                            {
                                // One special-treatment row is used as it is; several open a
                                // dialog, and cancelling it gives null, which makes the dise_no
                                // read below throw.
                                if (response2.output?.spinfo.Count == 1)
                                    res = response2.output?.spinfo[0];
                                else if (response2.output?.spinfo.Count > 1)
                                    res = this.m_mthSelectRecord_Spinfo(response2.output.spinfo);
                            }
                        }
                    }
                }
                else
                {
                    insuinfo = response.output[0].insuinfo[0];
                }

                // res is an empty record when 1160 was not called or returned no rows, so the
                // disease fields then get that record's defaults.
                UserData.dise_codg = res.dise_no;
                UserData.dise_name = res.dise_name;
                UserData.psn_name = r1101.psn_name;
                UserData.psn_no = r1101.psn_no;
                UserData.insutype = insuinfo.insutype;
                UserData.insuplc_admdvs = insuinfo.insuplc_admdvs;
                UserData.sex = r1101.gend;
                UserData.birthDate = r1101.brdy;
                // Updating the instance field means every later request from this provider carries
                // this patient's insured-place code in its envelope.
                insuplc_admdvs = insuinfo.insuplc_admdvs;
                if (actionUpdateUI != null)
                {
                    // The callback receives the first 1101 output entry and the special-treatment
                    // record, which may be the empty default, after UserData has been filled.
                    actionUpdateUI(response.output[0], res);
                }
            }
            return 1;
        }

        /// <summary>
        /// 查询个人基本信息，选中返回ResponseApi1101_baseinfo_Vo 否则返回null
        /// </summary>
        /// <param name="_Data_Vos"></param>
        /// <returns></returns>
        private ResponseApi1101_baseinfo_Vo m_mthSelectRecord_1101(List<ResponseApi1101_baseinfo_Vo> _Data_Vos)
        {
            // Shows the base-info rows in the selection dialog and returns the item whose psn_no
            // matches the chosen row, or null when the dialog is not confirmed.
            ResponseApi1101_baseinfo_Vo result = null;
            DataTable dtbRecord = new DataTable();
            dtbRecord.Columns.Add("人员编号", typeof(string));
            dtbRecord.Columns.Add("证件号码", typeof(string));
            dtbRecord.Columns.Add("人员姓名", typeof(string));
            dtbRecord.Columns.Add("性别", typeof(string));
            dtbRecord.Columns.Add("民族", typeof(string));
            dtbRecord.Columns.Add("出生日期", typeof(string));
            dtbRecord.Columns.Add("年龄", typeof(string));
            foreach (var item in _Data_Vos)
            {
                var dtmRow = dtbRecord.NewRow();
                dtmRow["人员编号"] = item.psn_no;
                dtmRow["证件号码"] = item.certno;
                dtmRow["人员姓名"] = item.psn_name;
                dtmRow["性别"] = item.gend;
                dtmRow["民族"] = item.naty;
                dtmRow["出生日期"] = item.brdy;
                dtmRow["年龄"] = item.age;
                dtbRecord.Rows.Add(dtmRow);
            }
            // The dialog is modal, so the method waits for the user before reading the result.
            frmYBMultiRecChoose frmMultiRecChoose = new frmYBMultiRecChoose();
            frmMultiRecChoose.m_mthSetInfo("基本信息", dtbRecord, null);
            frmMultiRecChoose.ShowDialog();
            if (frmMultiRecChoose.m_eumResultType == frmYBMultiRecChoose.eumFormResultType.OK)
            {
                // The match uses psn_no only, so if several items share a psn_no the first one is
                // returned.
                var a = _Data_Vos.Where(p => p.psn_no == frmMultiRecChoose.m_drwSelectRow["人员编号"].ToString()).ToList();
                result = a[0];
            }
            return result;
        }

        /// <summary>
        /// 特殊选择
        /// </summary>
        /// <param name="spinfo"></param>
        /// <returns></returns>
        private ResponseApi1160_Spinfo_Vo m_mthSelectRecord_Spinfo(List<ResponseApi1160_Spinfo_Vo> spinfo)
        {
            // Same dialog flow for special-treatment records, matched by psn_trt_no, which is
            // shown as the first column.
            ResponseApi1160_Spinfo_Vo result = null;
            DataTable dtbRecord = new DataTable();
            dtbRecord.Columns.Add("个人待遇申请号", typeof(string));
            dtbRecord.Columns.Add("个人待遇申请号类型", typeof(string));
            dtbRecord.Columns.Add("个人待遇申请号类型名称", typeof(string));
            dtbRecord.Columns.Add("病种编码", typeof(string));
            dtbRecord.Columns.Add("病种名称", typeof(string));
            dtbRecord.Columns.Add("开始时间", typeof(string));
            dtbRecord.Columns.Add("结束时间", typeof(string));
            foreach (var item in spinfo)
            {
                var dtmRow = dtbRecord.NewRow();
                dtmRow["个人待遇申请号"] = item.psn_trt_no;
                dtmRow["个人待遇申请号类型"] = item.psn_med_trt_type;
                dtmRow["个人待遇申请号类型名称"] = item.psn_med_trt_type_name;
                dtmRow["病种编码"] = item.dise_no;
                dtmRow["病种名称"] = item.dise_name;
                dtmRow["开始时间"] = item.begntime;
                dtmRow["结束时间"] = item.endtime;
                dtbRecord.Rows.Add(dtmRow);
            }
            frmYBMultiRecChoose frmMultiRecChoose = new frmYBMultiRecChoose();
            frmMultiRecChoose.m_mthSetInfo("特殊待遇类型选择", dtbRecord, null);
            frmMultiRecChoose.ShowDialog();
            if (frmMultiRecChoose.m_eumResultType == frmYBMultiRecChoose.eumFormResultType.OK)
            {
                // Only the first record with the selected application number is returned, and null
                // when the dialog is cancelled.
                var a = spinfo.Where(p => p.psn_trt_no == frmMultiRecChoose.m_drwSelectRow["个人待遇申请号"].ToString()).ToList();
                result = a[0];
            }

            return result;
        }

        /// <summary>
        /// 查询个人参保信息
        /// </summary>
        /// <returns></returns>
        private ResponseApi1101_insuinfo_Vo m_mthSelectRecord_insuinfo(List<ResponseApi1101_insuinfo_Vo> _Data_Vos)
        {
            // Lists the insurance rows with codes turned into display names, then returns the row
            // matching the chosen insurance type and insured place, or null if cancelled.
            ResponseApi1101_insuinfo_Vo result = null;
            DataTable dtbRecord = new DataTable();
            dtbRecord.Columns.Add("余额");
            dtbRecord.Columns.Add("险种代码");
            dtbRecord.Columns.Add("险种名称");
            dtbRecord.Columns.Add("人员类别");
            dtbRecord.Columns.Add("人员参保状态");
            dtbRecord.Columns.Add("个人参保日期");
            dtbRecord.Columns.Add("暂停参保日期");
            dtbRecord.Columns.Add("公务员标志");
            dtbRecord.Columns.Add("参保地医保区划");
            dtbRecord.Columns.Add("单位名称");

            foreach (var item in _Data_Vos)
            {
                var dtmRow = dtbRecord.NewRow();
                dtmRow["余额"] = item.balc;
                dtmRow["险种代码"] = item.insutype;
                // Display names come from the dictionary lookup by category and code; the raw
                // insurance type is still kept in its own column because it is used for matching
                // below.
                dtmRow["险种名称"] = YBDictManage.GetInstance["insutype", item.insutype].Name;
                dtmRow["人员类别"] = YBDictManage.GetInstance["psn_type", item.psn_type].Name;
                dtmRow["人员参保状态"] = YBDictManage.GetInstance["psn_insu_stas", item.psn_insu_stas].Name;
                dtmRow["个人参保日期"] = item.psn_insu_date;
                dtmRow["暂停参保日期"] = item.paus_insu_date;
                dtmRow["公务员标志"] = YBDictManage.GetInstance["cvlserv_flag", item.cvlserv_flag].Name;
                dtmRow["参保地医保区划"] = item.insuplc_admdvs;
                dtmRow["单位名称"] = item.emp_name;
                dtbRecord.Rows.Add(dtmRow);
            }
            frmYBMultiRecChoose frmMultiRecChoose = new frmYBMultiRecChoose();
            frmMultiRecChoose.m_mthSetInfo("人员参保信息", dtbRecord, null);
            frmMultiRecChoose.ShowDialog();
            if (frmMultiRecChoose.m_eumResultType == frmYBMultiRecChoose.eumFormResultType.OK)
            {
                // Insurance type and insured place are matched together because the same insurance
                // type can appear under more than one insured place.
                var a = _Data_Vos.Where(p => p.insutype == frmMultiRecChoose.m_drwSelectRow["险种代码"].ToString() &&
                p.insuplc_admdvs == frmMultiRecChoose.m_drwSelectRow["参保地医保区划"].ToString()).ToList();
                result = a[0];
            }
            return result;
        }
    }
}
