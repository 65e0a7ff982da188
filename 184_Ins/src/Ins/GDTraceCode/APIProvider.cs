/*
 * Reads the insurance API settings for one platform type from a config table, signs in to get a
 * session number, and then sends JSON requests by HTTP POST. Excute, ExcuteList and ExcuteDownLoad
 * all work the same way: they wrap the caller's input in a common envelope from
 * InitialInterfaceData, add an SM3 digest of the input, serialize it, and pass it to YBPost or
 * YBPostDownLoad. Those two add signed x-tif headers and write the URL, headers, input and result
 * to the log. The constructor runs configuration and sign-in, so SessionId is set before any later
 * envelope copies it. Sign-in itself goes through Excute while SessionId is still empty.
 */
using System;
using System.Web.Security;
using jalmeDor.Ins.GDTraceCode.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Valrilor.ElecHealthCode.Gui;
using Newtonsoft.Json;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using System.Data;

namespace Ins.GDTraceCode
{
    #region API调用

    public class APIProvider
    {
        /// <summary>
        /// Base address. The transaction number is appended straight onto it with no separator, so
        /// the configured value has to end where that number begins.
        /// </summary>
        private string URL = string.Empty;
        private string UserId = string.Empty;
        private string PassWord = string.Empty;
        /// <summary>
        /// Empty until LoginApi succeeds. InitialInterfaceData copies it into every envelope as
        /// sign_no.
        /// </summary>
        private string SessionId = string.Empty;
        private string OrganCode = string.Empty;
        private string OrganName = string.Empty;
        private string ApplicationCode = string.Empty;
        /// <summary>
        /// Used only inside the x-tif-signature hash. It is never sent as a value of its own.
        /// </summary>
        private string SecretKey = string.Empty;
        private string Sm4Key = string.Empty;
        public string insuplc_admdvs = string.Empty;//参保地区划分代码
        /// <summary>
        /// Stays 440100 unless the config has a MDTRTAREA_ADMVS row. It also feeds msgid,
        /// recer_admdvs, recer_sys_code and the insuplc_admdvs fallback.
        /// </summary>
        public string mdtrtarea_admvs = "440100";//就医地区划分代码 默认值
        public bool ProxyEnable = false;//是否启用代理
        /// <summary>
        /// Picks the branch everywhere the two platforms differ: config classify, sign-in payload
        /// shape, msgid prefix and length, infver, log label and URL rewriting.
        /// </summary>
        private enumYBType m_enumYBType;
        private clsDcl_Common objSvc;
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="p_ybtype"></param>
        public APIProvider(enumYBType p_ybtype)
        {
            m_enumYBType = p_ybtype;
            objSvc = new clsDcl_Common();
            initConfig();
        }

        /// <summary>
        /// 初始配置
        /// </summary>
        private void initConfig()
        {
            DataTable dt = new DataTable();
            string classify = "GZYBAPI";
            // GDS reads the GDSYBAPI rows; every other type reads the GZYBAPI rows.
            if (m_enumYBType == enumYBType.GDS)
                classify = "GDSYBAPI";
            objSvc.m_lngGetYBConfig(classify, out dt);
            // With no config rows, it only warns and skips sign-in, so every field keeps its
            // default and SessionId stays empty.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Codes are upper-cased, so their case in the table does not matter. Unknown
                    // codes are ignored, and if a code appears twice the later row wins.
                    switch (dr["code_vchr"].ToString().ToUpper())
                    {
                        case "URL":
                            URL = dr["value_vchr"].ToString().Trim();
                            break;

                        case "USERID":
                            UserId = dr["value_vchr"].ToString().Trim();
                            break;

                        case "PASSWORD":
                            PassWord = dr["value_vchr"].ToString().Trim();
                            break;

                        case "ORGANCODE":
                            OrganCode = dr["value_vchr"].ToString().Trim();
                            break;

                        case "ORGANNAME":
                            OrganName = dr["value_vchr"].ToString().Trim();
                            break;

                        case "APPLICATIONCODE":
                            ApplicationCode = dr["value_vchr"].ToString().Trim();
                            break;

                        case "SECRETKEY":
                            SecretKey = dr["value_vchr"].ToString().Trim();
                            break;
                        case "MDTRTAREA_ADMVS":
                            mdtrtarea_admvs = dr["value_vchr"].ToString().Trim();//就医地区划分代码
                            break;

                        case "INSUPLC_ADMDVS":
                            insuplc_admdvs = dr["value_vchr"].ToString().Trim();//参保地区划分代码
                            break;

                        case "SM4":
                            Sm4Key = dr["value_vchr"].ToString().Trim();
                            break;
                    }
                }
                string loginError = string.Empty;
                // A failed sign-in only shows a warning. The object is still built, with an empty
                // SessionId.
                if (!LoginApi(out loginError))
                {
                    UtilHelper.ShowWarn("接口登录失败：" + loginError);
                }
            }
            else
            {
                UtilHelper.ShowWarn("URL、Userid等初始化失败，请检查T_SYS_CONFIG表中的GZYBAPI项目是否维护好");
            }
        }

        public string GetOrganCode()
        {
            return this.OrganCode;
        }
        public string GetOrganName()
        {
            // Falls back to the hjalriria's own name when OrganName is blank.
            return string.IsNullOrWhiteSpace(this.OrganName) ? clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR : this.OrganName;
        }
        public string GetSessionId()
        {
            return this.SessionId;
        }

        /// <summary>
        /// 登录接口
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        internal bool LoginApi(out string errorMsg)
        {
            errorMsg = string.Empty;
            // One 14-digit yyyyMMddHHmmss value is used twice: it is sent as currenttime and it
            // salts the MD5 of the password, so the password itself is not sent.
            string currenttime = DateTime.Now.ToString("yyyyMMddHHmmss");
            RequestApi9001_Vo req = new RequestApi9001_Vo();
            if (m_enumYBType == enumYBType.GDS)
            {
                // The GDS payload goes under signIn and carries only ip, mac and operator. The
                // other platform's payload goes under data and adds userid, the hashed password
                // and the time.
                req.signIn = new RequestApi9001_data_Vo
                {
                    ip = UtilHelper.GetHostIp(),
                    mac = UtilHelper.GetHostMac(),
                    opter_no = UtilHelper.GetOpter()
                };
            }
            else
            {
                // opter_no drops the first character of the employee ID, so an ID of "E1234" is
                // sent as "1234".
                req.data = new RequestApi9001_data_Vo
                {
                    ip = UtilHelper.GetHostIp(),
                    mac = UtilHelper.GetHostMac(),
                    userid = UserId,
                    opter_no = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Substring(1, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Length - 1),
                    password = UtilHelper.GetMD5(currenttime + PassWord),
                    currenttime = currenttime
                };
            }
            // Sent through Excute before SessionId exists, so the envelope's sign_no is blank for
            // this call.
            var resData = this.Excute<RequestApi9001_Vo, ResponseApi9001_Vo>(req);
            // infcode 0 means success. Excute sets -1 for transport, parse and exception failures,
            // and err_msg then holds the reason.
            if (resData.infcode != 0)
            {
                errorMsg = req.infno + "医保登录接口出错：" + resData.err_msg;
                return false;
            }
            else
            {
                // The two platforms return sign_no under different output nodes: signinoutb for
                // GDS, result for the other.
                if (m_enumYBType == enumYBType.GDS)
                    SessionId = resData.output.signinoutb.sign_no;
                else
                    SessionId = resData.output.result.sign_no;
                return true;
            }
        }

        /// <summary>
        /// 统一调用接口
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="R"></typeparam>
        /// <param name="input"></param>
        /// <returns></returns>
        public ResponseYBApiData<R> Excute<T, R>(T input)
            where T : IYBApiDataRequest, new()
            where R : IYBApiDataResponse, new()
        {
            string strInfno = string.Empty;
            string strMsgId = string.Empty;
            RequestYBApiData<T> req = new RequestYBApiData<T>();
            // The shared envelope is filled first. The lines after it then override the
            // input-specific fields.
            req = this.InitialInterfaceData(req);
            req.input = input;
            req.infno = input.infno;
            // A non-blank insuplc_admdvs on the input wins. Otherwise the value set by
            // InitialInterfaceData is kept.
            req.insuplc_admdvs = string.IsNullOrWhiteSpace(input.insuplc_admdvs) ? req.insuplc_admdvs : input.insuplc_admdvs;//参保地区行政区划代码
            // Replaces the empty cainfo from InitialInterfaceData with the SM3 digest of the
            // serialized input alone, not of the whole envelope.
            req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));

            strMsgId = req.msgid;

            strInfno = JsonHelper.SerializeObject(req);

            var resData = new ResponseYBApiData<R>();
            try
            {
                string result = YBPost(input.infno, strInfno, strMsgId, out string errormsg);
                // YBPost fills errormsg only when it caught an exception, so a non-empty value
                // means no usable response came back.
                if (!string.IsNullOrEmpty(errormsg))
                {
                    resData.infcode = -1;
                    resData.err_msg = errormsg;
                }
                else
                {
                    // If the body does not deserialize, the raw response text becomes err_msg. The
                    // caller always gets an object, never null.
                    resData = JsonHelper.DeserializeObject<ResponseYBApiData<R>>(result);
                    if (resData == null)
                    {
                        resData = new ResponseYBApiData<R>();
                        resData.infcode = -1;
                        resData.err_msg = result;
                    }
                }
            }
            catch (Exception ex)
            {
                resData.infcode = -1;
                resData.err_msg = ex.Message;
            }
            return resData;
        }

        #region 初始化接口参数

        private RequestYBApiData<T> InitialInterfaceData<T>(RequestYBApiData<T> req)
        {
            DateTime dt = DateTime.Now;
            // msgid is a prefix, then the 14-digit time, then random digits. With the default
            // 440100 on the non-GDS branch that is 6 + 14 + 8 = 28 characters. GDS uses OrganCode
            // plus 4 random digits instead.
            req.msgid = (m_enumYBType == enumYBType.GDS ? OrganCode : mdtrtarea_admvs) + dt.ToString("yyyyMMddHHmmss") + RandomCharsHelper.OnlyNum(m_enumYBType == enumYBType.GDS ? 4 : 8);
            // When no insured-area code is configured, the treatment-area code stands in for it.
            req.insuplc_admdvs = string.IsNullOrWhiteSpace(insuplc_admdvs) ? mdtrtarea_admvs : insuplc_admdvs;  //INSUPLC_ADMDVS
            req.mdtrtarea_admvs = mdtrtarea_admvs;  //就医地区划分代码
            req.recer_admdvs = mdtrtarea_admvs;//区域代码
            req.recer_sys_code = mdtrtarea_admvs;  //接收方系统代码
            req.dev_no = "";  //配置项目，暂时不传值
            req.dev_safe_info = ""; //配置信息，暂时不传值
            req.signtype = "SM3";
            req.cainfo = "";  //验签信息(先传输空值，在传入Input时，需要真正的验签信息)
            // Each platform expects its own version string.
            req.infver = m_enumYBType == enumYBType.GDS ? "V1.0" : "1.0.0";
            req.opter_type = "1";  //操作员类型：1.经办人2.审核人3.系统处理
            req.opter = UtilHelper.GetOpter();  //操作员编号
            req.opter_name = UtilHelper.GetOpterName();  //操作员姓名
            // inf_time uses the same instant as msgid, so the two always match.
            req.inf_time = dt.ToString("yyyy-MM-dd HH:mm:ss");  //交易时间
            req.fixmedins_code = GetOrganCode();  //定点医疗机构编号
            req.fixmedins_name = GetOrganName();  //定点医疗机构名称
            req.sign_no = this.SessionId;  //签到编号
            return req;
        }

        #endregion

        /// <summary>
        /// 调用API
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        private string YBPost(string strInfno, string strInput, string strMsgId, out string strErrormsg)
        {
            HttpHelper httpHelper;
            HttpItem item = null;
            string result = string.Empty;
            strErrormsg = string.Empty;
            try
            {
                httpHelper = new HttpHelper();
                // The transaction number is appended to the base URL, e.g. URL + "9001" for
                // sign-in.
                item = new HttpItem()
                {
                    URL = URL + strInfno,//URL     必需项    
                    PostEncoding = Encoding.UTF8, //编码格式（utf-8,gb2312,gbk）     可选项 默认类会自动识别
                    Encoding = null, //数据提交编码，可选项 设置为null 根据PostEncoding来自动识别
                    ContentType = "application/json",
                    Method = "post",//URL     可选项 默认为Get   
                    Postdata = strInput//Post数据 
                };
                //省平台不支持GZPRD地址
                if (m_enumYBType == enumYBType.GZS)
                {
                    // For GZS, every transaction except sign-in 9001 has "/gzprd/" in its URL
                    // swapped for "/prd/". Sign-in keeps the configured path.
                    if (strInfno != "9001")
                        item.URL = item.URL.Replace("/gzprd/", "/prd/");
                }

                // A 15-character random nonce. Together with the timestamp it gives each request a
                // different signature.
                string nonce = GetNonce();
                string timestamp = GetTimeStamp();

                item.Header.Add("x-tif-paasid", ApplicationCode);
                // The signature is the SHA-256 of timestamp + SecretKey + nonce + timestamp, with
                // the timestamp used at both ends. The server can check it against the timestamp
                // and nonce headers sent alongside.
                item.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(timestamp + SecretKey + nonce + timestamp));
                item.Header.Add("x-tif-timestamp", timestamp);
                item.Header.Add("x-tif-nonce", nonce);

                // Only the response body text is kept. The HTTP status is not looked at here.
                result = httpHelper.GetHtml(item).Html;
            }
            catch (Exception ex)
            {
                // On an exception the result stays empty and the message goes back through
                // strErrormsg.
                strErrormsg = ex.Message;
            }
            finally
            {
                // The finally block writes the log whether the post succeeded or threw.
                string strHeader = string.Empty;
                if (item != null && item.Header != null && item.Header.Count > 0)
                {
                    foreach (var keys in item.Header.AllKeys)
                    {
                        strHeader += keys + ":" + item.Header[keys] + Environment.NewLine;
                    }
                }
                // The label reads 省 for GDS and 市 otherwise. The body of sign-in 9001 is hidden
                // because it carries the user ID and password hash.
                new jalmeDor.Pub.Utility.clsLogText().LogError(Environment.NewLine + "---------【追溯码-" + (m_enumYBType == enumYBType.GDS ? "省" : "市") + "】API调用日志----------" + Environment.NewLine +
                                                    "URL：" + Environment.NewLine + item.URL + Environment.NewLine +
                                                    "Header：" + Environment.NewLine + strHeader +
                                                    "入参：" + Environment.NewLine + (strInfno == "9001" ? "(已隐藏)" : strInput) + Environment.NewLine +
                                                    "返回：" + Environment.NewLine + result + Environment.NewLine +
                                                    "--------------------------");
            }

            return result;
        }

        /// <summary>
        /// 获取報文的隨機字符串
        /// </summary>
        /// <returns></returns>
        private string GetNonce()
        {
            return RandomCharsHelper.NumChar(15, RandomCharsHelper.UppLowType.random);
        }

        /// <summary>
        /// 获取時間戳
        /// </summary>
        /// <returns></returns>
        public string GetTimeStamp()
        {
            // Whole seconds since the Unix epoch in UTC. The int cast drops the fraction.
            return ((int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds).ToString();
        }

        /// <summary>
        /// Builds the same envelope as Excute, but has no insuplc_admdvs override and returns the
        /// raw byte result. Any exception, or a failed post, gives null, and the error message is
        /// thrown away.
        /// </summary>
        public HttpResult ExcuteDownLoad<T>(T input) where T : IYBApiDataRequest, new()
        {
            RequestYBApiData<T> req = new RequestYBApiData<T>();
            req = this.InitialInterfaceData(req);
            req.input = input;
            req.infno = input.infno;
            req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));
            try
            {
                string strInfno = JsonHelper.SerializeObject(req);
                string strErrormsg = string.Empty;
                return YBPostDownLoad(req.infno, strInfno, out strErrormsg);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 下载文件调用API
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        private HttpResult YBPostDownLoad(string strInfno, string strInput, out string strErrormsg)
        {
            HttpHelper httpHelper;
            HttpItem item = null;
            HttpResult result = null;
            strErrormsg = string.Empty;
            try
            {
                httpHelper = new HttpHelper();
                // ResultType.Byte makes the body come back in ResultByte rather than as text.
                item = new HttpItem()
                {
                    URL = URL + strInfno,//URL     必需项    
                    PostEncoding = Encoding.UTF8, //编码格式（utf-8,gb2312,gbk）     可选项 默认类会自动识别
                    Encoding = null, //数据提交编码，可选项 设置为null 根据PostEncoding来自动识别
                    ContentType = "application/json",
                    Method = "post",//URL     可选项 默认为Get   
                    Postdata = strInput,//Post数据 
                    ResultType = ResultType.Byte
                };
                //省平台不支持GZPRD地址
                if (strInfno.StartsWith("ZSM_"))
                {
                    // A "ZSM_" prefix switches to the "/prd/" path and is stripped only from the
                    // URL. For example, "ZSM_3513" posts to the rewritten URL + "3513", while the
                    // body still carries infno "ZSM_3513".
                    item.URL = URL.Replace("/gzprd/", "/prd/") + strInfno.Substring(4);
                }

                string nonce = GetNonce();
                string timestamp = GetTimeStamp();

                item.Header.Add("x-tif-paasid", ApplicationCode);
                item.Header.Add("x-tif-signature", UtilHelper.SHA256EncryptString(timestamp + SecretKey + nonce + timestamp));
                item.Header.Add("x-tif-timestamp", timestamp);
                item.Header.Add("x-tif-nonce", nonce);

                result = httpHelper.GetHtml(item);
            }
            catch (Exception ex)
            {
                // Sets result to null so the caller can tell a failure apart from an empty
                // download.
                result = null;
                strErrormsg = ex.Message;
            }
            finally
            {
                string strHeader = string.Empty;
                if (item != null && item.Header != null && item.Header.Count > 0)
                {
                    foreach (var keys in item.Header.AllKeys)
                    {
                        strHeader += keys + ":" + item.Header[keys] + Environment.NewLine;
                    }
                }
                // Logs only the byte length of the response, not its content. The label carries no
                // 省/市 marker.
                new jalmeDor.Pub.Utility.clsLogText().LogError(Environment.NewLine + "---------API调用日志----------" + Environment.NewLine +
                                                    "URL：" + Environment.NewLine + item.URL + Environment.NewLine +
                                                    "Header：" + Environment.NewLine + strHeader +
                                                    "入参：" + Environment.NewLine + strInput + Environment.NewLine +
                                                    "返回：" + Environment.NewLine + (result == null || result.ResultByte == null ? "(空)" : string.Format("字节长度:{0}", result.ResultByte.Length)) + Environment.NewLine +
                                                    "--------------------------");
            }

            return result;
        }

        /// <summary>
        /// Works like Excute with a list response, but the input's insuplc_admdvs does not override
        /// the envelope default.
        /// </summary>
        public ResponseYBApiListData<R> ExcuteList<T, R>(T input)
           where T : IYBApiDataRequest, new()
           where R : IYBApiDataResponse, new()
        {
            ResponseYBApiListData<R> resData = new ResponseYBApiListData<R>();
            try
            {
                RequestYBApiData<T> req = new RequestYBApiData<T>();
                req = this.InitialInterfaceData(req);
                req.input = input;
                req.infno = input.infno;
                req.cainfo = UtilHelper.SM3EncryptString(JsonHelper.SerializeObject(input));
                string strInfno = JsonHelper.SerializeObject(req);
                string strErrormsg = string.Empty;
                string result = YBPost(req.infno, strInfno, req.msgid, out strErrormsg);
                if (!string.IsNullOrEmpty(strErrormsg))
                {
                    resData.infcode = -1;
                    resData.err_msg = strErrormsg;
                }
                else
                {
                    ResponseYBApiListData<R> resObj = JsonHelper.DeserializeObject<ResponseYBApiListData<R>>(result);
                    // Only a response with infcode 0 is returned as it came. Any other code is
                    // turned into -1, keeping the server's err_msg.
                    if (resObj?.infcode == 0)
                    {
                        resData = resObj;
                    }
                    else
                    {
                        //获取报错 返回错误信息
                        resData.infcode = -1;
                        resData.err_msg = resObj.err_msg;
                    }
                }
            }
            catch (Exception ex)
            {
                resData.infcode = -1;
                resData.err_msg = ex.Message;
            }
            return resData;
        }
    }

    #endregion
}
