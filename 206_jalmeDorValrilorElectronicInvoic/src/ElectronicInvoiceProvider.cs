/*
 * Builds signed requests for an electronic-invoice REST service, sends them, and decodes the
 * replies into typed results. It then uses those calls to turn stored charge records into
 * invoices. Init copies the service settings from a configuration table into Params before either
 * RestFulProvider is created, and every later call relies on that. A request is serialized to
 * JSON, encoded with Params.CommonEncoding, Base64-wrapped, given app id, noise and version, and
 * signed. A reply is unwrapped the same way in reverse, in two Base64 layers. Logger records each
 * step in a size-capped text file, and InvoiceChargeCategory caches category lists read from the
 * database.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Valrilor.ElectronicInvoice.Viewer;
using jalmeDor.Opd.ValueObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Security;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    /// <summary>
    /// Holds the settings, the two HTTP clients and the lookup tables shared by every invoice call.
    /// The constructor fills all of them, so each new instance reads the configuration again.
    /// </summary>
    public class ElectronicInvoiceProvider
    {
        public RestFulProvider Provider { get; set; }
        public RestFulProvider PrintProvider { get; set; }
        public ElectronicInvoice.ValueObject.EleInvoiceParams Params { get; set; }
        public InvoiceChargeCategory InvoiceCategory { get; set; }
        public RegisterChargeType RegisterType { get; set; }
        public PayTypeCategory PayType { get; set; }
        public MedCareTypeCategory MedCareType { get; set; }

        /// <summary>
        /// Set in Init and used by CreateEFapiao both to read charge records and to store the
        /// created invoice. Assigning another instance after construction changes where both of
        /// those go.
        /// </summary>
        public clsDcl_Common Svc = null;

        public ElectronicInvoiceProvider()
        {
            Init();
        }

        /// <summary>
        /// Copies value_vchr from each row into the Params member named by code_vchr. Unknown codes
        /// are skipped. When the query returns no rows, Params keeps the values its constructor
        /// set.
        /// </summary>
        private void Init()
        {
            Params = new jalmeDor.Valrilor.ElectronicInvoice.ValueObject.EleInvoiceParams();
            Svc = new jalmeDor.Valrilor.ElectronicInvoice.Viewer.clsDcl_Common();
            DataTable paramDt;
            Svc.m_lngGetEleInvoiceConfig("DZPJ", out paramDt);
            if (paramDt != null && paramDt.Rows.Count > 0)
            {
                // If a code appears in more than one row, the last row wins, because each match
                // overwrites the field.
                foreach (DataRow dr in paramDt.Rows)
                {
                    switch (dr["code_vchr"].ToString())
                    {
                        case "AppID":
                            Params.AppID = dr["value_vchr"].ToString(); break;
                        case "Key":
                            Params.Key = dr["value_vchr"].ToString(); break;
                        case "PlaceCode":
                            Params.PlaceCode = dr["value_vchr"].ToString(); break;
                        case "URL":
                            Params.URL = dr["value_vchr"].ToString(); break;
                        case "MedCareAreaCode":
                            Params.MedCareAreaCode = dr["value_vchr"].ToString(); break;
                        case "MedicalInstitution":
                            Params.MedicalInstitution = dr["value_vchr"].ToString(); break;
                        case "BillChecker":
                            Params.BillChecker = dr["value_vchr"].ToString(); break;
                        default: break;
                    }
                }
            }

            // Created after the loop so that Provider takes the URL read from configuration.
            // Creating it before the loop would capture the value Params had beforehand.
            Provider = new RestFulProvider() { URL = Params.URL };
            PrintProvider = new RestFulProvider() { URL = Params.PrintURL };
            InvoiceCategory = new InvoiceChargeCategory();
            RegisterType = new RegisterChargeType();
            PayType = new PayTypeCategory();
            MedCareType = new MedCareTypeCategory();
        }

        /// <summary>
        /// 生成签名信息(sign)
        /// sign定义：使用MD5对 appid=${appid}&data=${data}&noise=${noise}&key=${key}&version=${version} 
        /// 进行计算后，将计算结果全部转换为大写。
        /// </summary> 
        private string Sign(RequestInfo req)
        {
            // The fields are joined in the fixed order of the sign definition above, with the key
            // from Params placed between noise and version. Changing any of these fields after
            // signing makes the sign no longer match them.
            string signstr = $"appid={req.appid}&data={req.data}&noise={req.noise}&key={Params.Key}&version={req.version}";
            // HashPasswordForStoringInConfigFile returns the hex digest, which is upper-cased as
            // the definition requires.
            string sign = FormsAuthentication.HashPasswordForStoringInConfigFile(signstr, "MD5").ToUpper();

            // The sign is written into req as well as returned, so a caller can ignore the return
            // value, as CombineRequestInfo does.
            req.sign = sign;

            return sign;
        }

        /// <summary>
        /// Serializes the entity to JSON, encodes it with Params.CommonEncoding, and stores the
        /// Base64 of those bytes in data. Only when isAutoComplement is true are appid, noise and
        /// version filled and the request signed. With false, the caller gets unsigned data and
        /// must fill those fields itself.
        /// </summary>
        private RequestInfo CombineRequestInfo<T>(T requestEntity, bool isAutoComplement) where T : IElectronicInvoiceRequest
        {
            RequestInfo inputData = new RequestInfo();
            string readableJson = Newtonsoft.Json.JsonConvert.SerializeObject(requestEntity);
            Logger.WriteLog("请求原始信息：" + readableJson);
            var bytes = Params.CommonEncoding.GetBytes(readableJson);
            inputData.data = Convert.ToBase64String(bytes);

            if (isAutoComplement)
            {
                inputData.appid = Params.AppID;
                inputData.noise = ParamsCheckHelper.GetRandomNoise();
                inputData.version = Params.UsingVersion;

                // Must run after appid, noise and version are set, because Sign reads all three
                // from inputData.
                Sign(inputData);
            }

            return inputData;
        }
        /// <summary>
        /// Overload used by both AutoExecute methods; it always fills the fields and signs.
        /// </summary>
        private RequestInfo CombineRequestInfo<T>(T requestEntity) where T : IElectronicInvoiceRequest
        {
            return CombineRequestInfo<T>(requestEntity, true);
        }

        /// <summary>
        /// Unwraps only the outer layer, where data holds Base64 JSON for a ResponseData. Its
        /// message field is Base64 as well and is decoded separately by DecodeResponseData or by
        /// the callers.
        /// </summary>
        public ResponseData DecodeResponseInfo(ResponseInfo resInfo)
        {
            return DecodeBase64ToJsonObject<ResponseData>(resInfo.data);
        }
        /// <summary>
        /// Same as the public overload, but also returns the decoded JSON text so callers can log
        /// it.
        /// </summary>
        private ResponseData DecodeResponseInfo(ResponseInfo resInfo, out string text)
        {
            return DecodeBase64ToJsonObject<ResponseData>(resInfo.data, out text);
        }

        public T DecodeResponseData<T>(ResponseData res) where T : IElectronicInvoiceResponse
        {
            return DecodeBase64ToJsonObject<T>(res.message);
        }

        public T DecodeBase64ToJsonObject<T>(string input)
        {
            string text;
            return DecodeBase64ToJsonObject<T>(input, out text);
        }
        /// <summary>
        /// Reverses the request encoding: Base64 to bytes, bytes to text with
        /// Params.CommonEncoding, then text to T. Convert.FromBase64String throws on null or
        /// malformed input; inside AutoExecute that exception is caught.
        /// </summary>
        public T DecodeBase64ToJsonObject<T>(string input, out string text)
        {
            var bytes = Convert.FromBase64String(input);
            text = Params.CommonEncoding.GetString(bytes);

            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(text);
        }


        #region 接口调用

        /// <summary>
        /// Runs one call whose reply needs no typed payload. The operation name comes from the
        /// request type. A missing name or a failed input check returns an unsuccessful result
        /// without sending anything. PrintElectBill requests go to the print service through
        /// PrintEFapiao, and all others go through Execute to Provider.
        /// </summary>
        public ResponseResult AutoExecute<T>(T requestEntity) where T : IElectronicInvoiceRequest
        {
            string methodName = ParamsCheckHelper.GetMethodName<T>();
            ResponseResult result = new ResponseResult();
            result.Successed = false;
            if (null == methodName)
            {
                result.ErrorMessage = "无法获取对应接口的方法名。";
                return result;
            }

            string msg;

            if (!ParamsCheckHelper.CheckInput(requestEntity, out msg))
            {
                result.ErrorMessage = msg;
                return result;
            }
            try
            {
                Logger.WriteLog("---------" + methodName + "---------");
                RequestInfo reqInfo = CombineRequestInfo(requestEntity);
                // Print requests are still signed by CombineRequestInfo first; PrintEFapiao then
                // wraps the signed envelope once more.
                if (typeof(T) == typeof(PrintElectBill))
                {
                    if (!PrintEFapiao(reqInfo, methodName, out msg))
                        result.ErrorMessage = msg;
                    else
                        result.Successed = true;

                }
                else
                {

                    ResponseInfo res = Execute(methodName, reqInfo, out msg);
                    if (null == res)
                    {
                        result.ErrorMessage = msg;
                        return result;
                    }
                    string text;
                    ResponseData resData = DecodeResponseInfo(res, out text);
                    Logger.WriteLog("响应信息内容：" + text);
                    result.resultCode = resData.result;
                    // Successed is set only for the result code S0000. The decoded message below
                    // is stored in ErrorMessage in both cases, so on success that field holds the
                    // service's reply text.
                    if (resData.result == "S0000")
                    {
                        result.Successed = true;
                    }
                    var bytes = Convert.FromBase64String(resData.message);
                    var text1 = Params.CommonEncoding.GetString(bytes);
                    result.ErrorMessage = text1;
                    Logger.WriteLog("响应内容详情：" + text1);
                    Logger.WriteLog("----------------------");
                }

            }
            catch (Exception ex)
            {
                // msg holds whatever CheckInput or Execute last wrote to it, so the stored message
                // joins that text with the exception text.
                result.ErrorMessage = msg + ";" + ex.Message;
            }
            return result;
        }
        /// <summary>
        /// Typed variant of AutoExecute. On S0000 the inner message is deserialized into U and
        /// stored in BusData. Otherwise the inner text goes to ErrorMessage and BusData keeps its
        /// default.
        /// </summary>
        public ResponseResult<U> AutoExecute<T, U>(T requestEntity) where T : IElectronicInvoiceRequest where U : IElectronicInvoiceResponse
        {
            string methodName = ParamsCheckHelper.GetMethodName<T>();
            ResponseResult<U> result = new ResponseResult<U>();
            result.Successed = false;
            if (null == methodName)
            {
                result.ErrorMessage = "无法获取对应接口的方法名。";
                return result;
            }
            // Runs before CheckInput so that validation sees the checker taken from
            // Params.BillChecker for outpatient and registration requests.
            if (methodName == "invoiceEBillOutpatient")
            {
                (requestEntity as InvoiceEBillOutpatient).checker = Params.BillChecker;
            }
            if (methodName == "invEBillRegistration")
            {
                (requestEntity as InvEBillRegistration).checker = Params.BillChecker;
            }

            string msg;

            if (!ParamsCheckHelper.CheckInput(requestEntity, out msg))
            {
                result.ErrorMessage = msg;
                return result;
            }

            try
            {
                Logger.WriteLog("---------" + methodName + "---------");
                Logger.WriteLog("URL：" + Params.URL);
                RequestInfo reqInfo = CombineRequestInfo(requestEntity);

                ResponseInfo res = Execute(methodName, reqInfo, out msg);
                if (null == res)
                {
                    result.ErrorMessage = msg;
                    return result;
                }
                string text;
                ResponseData resData = DecodeResponseInfo(res, out text);
                Logger.WriteLog("响应信息内容：" + text);
                result.resultCode = resData.result;
                if (resData.result == "S0000")
                {
                    result.Successed = true;
                    string outText;
                    result.BusData = DecodeBase64ToJsonObject<U>(resData.message, out outText);
                    Logger.WriteLog("响应内容详情：" + outText);
                }
                else
                {
                    var bytes = Convert.FromBase64String(resData.message);
                    var outText = Params.CommonEncoding.GetString(bytes);
                    result.ErrorMessage = outText;
                    Logger.WriteLog("响应内容详情：" + outText);
                }
                Logger.WriteLog("----------------------");
            }
            catch (Exception ex)
            {
                result.ErrorMessage = msg + ";" + ex.Message;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Posts the signed envelope as JSON to the operation named methodName on Provider. A blank
        /// reply returns null, leaving errorMessage as the transport set it, and both AutoExecute
        /// methods treat that as failure. Any other reply is parsed as a ResponseInfo.
        /// </summary>
        private ResponseInfo Execute(string methodName, RequestInfo req, out string errorMessage)
        {
            ResponseInfo res = null;
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(req);
            Logger.WriteLog("请求信息：" + json);
            string jsonres = Provider.DoRestFulRequest(methodName, json, EnumHttpVerb.POST, out errorMessage);
            Logger.WriteLog("响应信息：" + jsonres);
            if (!string.IsNullOrWhiteSpace(jsonres))
                res = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseInfo>(jsonres);
            return res;
        }

        /// <summary>
        /// Sends an already signed request to the extend endpoint of PrintProvider by GET. A blank
        /// reply fails with the transport error. A reply whose decoded result is not S0000 fails
        /// with the decoded message text. Anything else returns true.
        /// </summary>
        public bool PrintEFapiao(RequestInfo req, string methodName, out string errorMessage)
        {
            errorMessage = string.Empty;

            // For method m this gives {"method":"m","params":{...}}, with the serialized
            // RequestInfo as params.
            string reqJson = "{\"method\":\"" + methodName + "\",\"params\":" + Newtonsoft.Json.JsonConvert.SerializeObject(req) + "}";
            string payload = Convert.ToBase64String(Params.CommonEncoding.GetBytes(reqJson));
            // The payload is Base64 of that JSON in Params.CommonEncoding and is sent as the
            // payload value next to the fixed dllName and func values.
            string printInputJson = "dllName=NontaxIndustry&func=CallNontaxIndustry&payload=" + payload;

            Logger.WriteLog("打印请求：" + PrintProvider.URL + "/extend?" + printInputJson);
            string printError;
            string result = PrintProvider.Execute("extend", printInputJson, EnumHttpVerb.GET, out printError);
            Logger.WriteLog("打印结果：" + result);
            if (!string.IsNullOrWhiteSpace(result))
            {
                var resInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseInfo>(result);
                string text;
                ResponseData res = DecodeResponseInfo(resInfo, out text);
                Logger.WriteLog("响应信息内容：" + text);
                var text1 = Params.CommonEncoding.GetString(Convert.FromBase64String(res.message));
                Logger.WriteLog("响应内容详情：" + text1);
                if (res.result != "S0000")
                {
                    errorMessage = text1;
                    return false;
                }
            }
            else
            {
                errorMessage = printError;
                return false;
            }
            Logger.WriteLog("----------------------");
            return true;
        }

        #region 结算开票

        /// <summary>
        /// 创建电子票据
        /// </summary>
        /// <param name="fapiaoType">票据类型(0门诊挂号，1门诊收费，2住院结算,3住院预交)</param>
        /// <param name="inputText">发票号或者流水号</param>
        /// <param name="inputType">输入号的类型0发票号，1流水号</param>
        public clsInvoice_VO CreateEFapiao(int fapiaoType, string inputText, int inputType, out string errorMessage)
        {
            // Loads the charge records for the given invoice or serial number. It either returns
            // the invoice already recorded for them, or builds a new one with the helper that
            // matches fapiaoType, stores it, and writes its number back.
            clsInvoice_VO einvo = null;
            long cnt = -1;
            //费用单主体
            DataTable listMain = null;
            //费用单域
            DataTable listZone = null;
            //费用单信息
            DataTable listData = null;
            //费用单付款方式
            DataTable listPayType = null;
            errorMessage = null;

            // When the returned count is -2, the code reads the stored invoice by the first main
            // row's invoiceno. Any other value below 1 returns null, and 1 or more goes on to
            // build an invoice.
            cnt = Svc.GetInvoiceChargeDetail(fapiaoType, inputText, inputType, out listMain, out listZone, out listData, out listPayType, out errorMessage);
            if (cnt == -2)
            {
                DataTable list = new DataTable();
                list.Columns.Add("invoiceno");
                DataRow dr = list.NewRow();
                dr["invoiceno"] = listMain.Rows[0]["invoiceno"];
                list.Rows.Add(dr);
                DataTable billList;
                long cnt1 = Svc.GetInvoiceDetail(listMain.Rows[0]["invoiceno"].ToString(), out billList, out errorMessage);
                if (billList != null && billList.Rows.Count > 0)
                {
                    // InvoiceType is fixed to 1 and the url column goes into Backup, so Url and
                    // QrCode are left unset on this record.
                    einvo = new clsInvoice_VO()
                    {
                        InvoiceType = 1,
                        m_strINVOICENO_VCHR = billList.Rows[0]["invoiceNO"].ToString(),
                        BatchCode = billList.Rows[0]["invoicebatchcode_chr"].ToString(),
                        RandomCode = billList.Rows[0]["random_chr"].ToString(),
                        m_strINVDATE_DAT = Convert.ToDateTime(billList.Rows[0]["createtime_dat"]).ToString("yyyy-MM-dd HH:mm:ss"),
                        Backup = billList.Rows[0]["url"].ToString()
                    };
                }
                else
                {
                    // No stored detail row for that invoice number ends the call with null and
                    // this message.
                    errorMessage = "获取发票信息错误，请通知管理员。";
                    return einvo;
                }
            }

            // After the -2 branch cnt is still below 1, so the record rebuilt there is returned
            // here without issuing a new invoice.
            if (cnt < 1)
                return einvo;
            // Read before the builder runs, so the write-back below uses the invoiceno loaded from
            // the charge records.
            DataRow dtmain = listMain.Rows[0];
            // fapiaoType chooses the builder as the parameter doc lists. Any other value leaves
            // einvo null, which is returned with errorMessage as the detail query set it.
            if (fapiaoType == 0)
            {
                einvo = OpdRegEInvoice.CreateEFaPiao(this, listMain, listZone, listData, listPayType, out errorMessage);
            }
            else if (fapiaoType == 1)
            {
                einvo = OpdChargeEInvoice.CreateEFaPiao(this, listMain, listZone, listData, listPayType, out errorMessage);
            }
            else if (fapiaoType == 2)
            {
                einvo = IpdChargeEInvoice.CreateEFaPiao(this, listMain, listZone, listData, listPayType, out errorMessage);
            }
            else if (fapiaoType == 3)
            {
                einvo = IpdPreEInvoice.CreateEFaPiao(this, listMain, listZone, listData, listPayType, out errorMessage);
            }

            // Only a built invoice is recorded: its details are saved first, then the charge
            // record is updated with it.
            if (einvo != null)
            {
                // m_strINVDATE_DAT is parsed back with Convert.ToDateTime, so each builder has to
                // fill it in a parseable form.
                Svc.AddEInvoiceDetail(einvo.BatchCode, einvo.m_strINVOICENO_VCHR, einvo.RandomCode, Convert.ToDateTime(einvo.m_strINVDATE_DAT), 1, einvo.Url, einvo.Backup, einvo.QrCode);
                Svc.UpdateFapiaoNO(fapiaoType, dtmain["invoiceno"].ToString(), einvo);
            }

            return einvo;
        }

        #endregion

        #region 电子票据获取

        /// <summary>
        /// Downloads the page at url as UTF-8 text and scans it line by line for JavaScript
        /// assignments of agenIdCode, ciphertext, method and appId. When the last three are found,
        /// it fetches the image endpoint on the same host and loads the bytes as an Image. Any
        /// exception, including a reply that is not an image, makes it return null.
        /// </summary>
        private Image GetEFapiaoPic(string url)
        {
            Image img = null;
            try
            {
                using (WebClient client = new WebClient())
                {
                    byte[] htmlDoc = client.DownloadData(url);
                    var html = Encoding.UTF8.GetString(htmlDoc);
                    var lines = html.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    string agenIdCode = "";
                    string ciphertext = "";
                    string method = "";
                    string appId = "";
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (lines[i].Trim().StartsWith("var agenIdCode"))
                        {
                            agenIdCode = RegexMatch(lines[i]);
                        }
                        else if (lines[i].Trim().StartsWith("var ciphertext"))
                        {
                            ciphertext = RegexMatch(lines[i]);
                        }
                        else if (lines[i].Trim().StartsWith("var method"))
                        {
                            method = RegexMatch(lines[i]);
                        }
                        else if (lines[i].Trim().StartsWith("var appId"))
                        {
                            appId = RegexMatch(lines[i]);
                        }
                        else if (!string.IsNullOrEmpty(appId) && !string.IsNullOrEmpty(ciphertext) && !string.IsNullOrEmpty(method))
                        {
                            break;
                        }
                    }
                    if (!string.IsNullOrEmpty(appId) && !string.IsNullOrEmpty(ciphertext) && !string.IsNullOrEmpty(method))
                    {
                        Uri u = new Uri(url);
                        url = string.Format("http://{0}:{1}/medical-web/peripheral/queryBill/queryEbillImg.do?ciphertext={2}&appId={3}&method={4}", u.Host, u.Port, ciphertext, appId, method);
                        htmlDoc = client.DownloadData(url);
                        img = Image.FromStream(new MemoryStream(htmlDoc));
                    }
                }
            }
            catch (Exception)
            {

            }
            return img;
        }

        /// <summary>
        /// Returns the first double-quoted text in s without its quotes; for example, var appId =
        /// "abc"; gives abc. The match is non-greedy, so it ends at the next quote. A line without
        /// double quotes yields an empty string.
        /// </summary>
        private string RegexMatch(string s)
        {
            string content = "";
            Match m = Regex.Match(s, "\".*?\"");
            if (m.Success)
            {
                content = m.Value.Replace("\"", "");
            }
            return content;
        }
        #endregion


    }


    /// <summary>
    /// Appends timestamped lines to code\eFapiao.txt under the application startup folder, creating
    /// the folder and the file when they are missing. The timestamp comes from
    /// m_dtmDateTimeNowFromDB rather than the local clock.
    /// </summary>
    class Logger
    {
        private static String LogPath = System.Windows.Forms.Application.StartupPath;
        public static void WriteLog(String str_bui)
        {
            // Any exception, from the time lookup to the file write, is caught here, so logging
            // does not raise errors into the invoice calls.
            try
            {

                string fileName = System.IO.Path.Combine(LogPath, "code\\eFapiao.txt");
                clsGetCurrentTime svcTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                DateTime dt = svcTime.m_dtmDateTimeNowFromDB();
                System.IO.FileStream fs;
                if (!System.IO.Directory.Exists(System.IO.Path.Combine(LogPath, "code")))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.Combine(LogPath, "code"));
                }
                bool isExist = System.IO.File.Exists(fileName);
                if (!isExist)
                {
                    fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                    sw.WriteLine("[" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "] " + str_bui);
                    sw.Close();
                    sw.Dispose();
                }
                else
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
                    // Past 2,000,000 bytes the file is renamed to an eFapiaoyyyyMMddHHmmss.txt
                    // name, and a new empty file is created for this line.
                    if (fi.Length > 2000000)
                    {
                        fi.MoveTo(System.IO.Path.Combine(LogPath, "code\\eFapiao" + dt.ToString("yyyyMMddHHmmss") + ".txt"));
                        fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                    }
                    else
                        fs = new System.IO.FileStream(fileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                    sw.WriteLine("[" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "] " + str_bui);
                    sw.Close();
                    sw.Dispose();
                }
                fs.Close();
                fs.Dispose();
            }
            catch (System.Exception)
            {

            }
        }
    }

    /// <summary>
    /// Loads the outpatient and inpatient invoice category lists on first access and keeps them for
    /// the life of the instance. Each item has ebillcode_chr as Text, EBILLNAME_CHR as Tag, and a
    /// one-element Value list holding TYPEID_CHR.
    /// </summary>
    public class InvoiceChargeCategory
    {
        private List<ListItem<List<string>>> _InvoiceOpdChargeCategory;
        private List<ListItem<List<string>>> _InvoiceIpdChargeCategory;
        public List<ListItem<List<string>>> OpdItems
        {
            get
            {
                if (_InvoiceOpdChargeCategory == null)
                {
                    //发票类型
                    clsDcl_Common svcCommon = new clsDcl_Common();
                    // The list is created before the query, so a null table still leaves an empty
                    // list cached and the query is not run again.
                    _InvoiceOpdChargeCategory = new List<ListItem<List<string>>>();
                    DataTable dt;
                    // "2" selects the rows for the outpatient list; the inpatient getter passes
                    // "4".
                    svcCommon.GetInvoiceChargeCategory("2", out dt);
                    if (dt != null)
                    {
                        _InvoiceOpdChargeCategory.Clear();
                        foreach (DataRow dw in dt.Rows)
                        {
                            var item = new ListItem<List<string>>()
                            {
                                Text = dw["ebillcode_chr"].ToString(),
                                Tag = dw["EBILLNAME_CHR"],//对应表invoicetype_chr
                                Value = new List<string>()
                            };
                            item.Value.Add(dw["TYPEID_CHR"].ToString());
                            _InvoiceOpdChargeCategory.Add(item);
                        }
                    }
                }
                return _InvoiceOpdChargeCategory;
            }
        }

        public List<ListItem<List<string>>> IpdItems
        {
            get
            {
                if (_InvoiceIpdChargeCategory == null)
                {
                    //发票类型
                    clsDcl_Common svcCommon = new clsDcl_Common();
                    _InvoiceIpdChargeCategory = new List<ListItem<List<string>>>();
                    DataTable dt;
                    svcCommon.GetInvoiceChargeCategory("4", out dt);
                    if (dt != null)
                    {
                        _InvoiceIpdChargeCategory.Clear();
                        foreach (DataRow dw in dt.Rows)
                        {
                            var item = new ListItem<List<string>>()
                            {
                                Text = dw["ebillcode_chr"].ToString(),
                                Tag = dw["EBILLNAME_CHR"],//对应表invoicetype_chr
                                Value = new List<string>()
                            };
                            item.Value.Add(dw["TYPEID_CHR"].ToString());
                            _InvoiceIpdChargeCategory.Add(item);
                        }

                    }
                }
                return _InvoiceIpdChargeCategory;
            }
        }

        /// <summary>
        /// Returns the first item whose Value list contains invCateId. First throws
        /// InvalidOperationException when no item matches. Any enum value other than Opd or Ipd
        /// gets a new empty item.
        /// </summary>
        public ListItem<List<string>> this[InvoiceChargeCategoryEnum categoryEnum, string invCateId]
        {
            get
            {
                if (categoryEnum == InvoiceChargeCategoryEnum.Opd)
                {
                    return OpdItems.First(p => p.Value.Contains(invCateId));
                }
                else if (categoryEnum == InvoiceChargeCategoryEnum.Ipd)
                {
                    return IpdItems.First(p => p.Value.Contains(invCateId));
                }

                return new ListItem<List<string>>();
            }
        }
    }

    /// <summary>
    /// 信息提示框
    /// </summary>
    public class MessageUtil
    {
        /// <summary>
        /// Shows a modal box with OK and an information icon. Every helper here uses the same fixed
        /// caption, except the ShowYesOrNo overload that takes one.
        /// </summary>
        public static void ShowOk(string msg)
        {
            System.Windows.Forms.MessageBox.Show(msg, "云HIS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        public static void ShowWarn(string msg)
        {
            System.Windows.Forms.MessageBox.Show(msg, "云HIS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns the button the user pressed, so callers compare it with DialogResult.Yes.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowYesOrNo(string msg)
        {
            return System.Windows.Forms.MessageBox.Show(msg, "云HIS", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        public static System.Windows.Forms.DialogResult ShowYesOrNo(string msg, string caption)
        {
            return System.Windows.Forms.MessageBox.Show(msg, caption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
    }
}
