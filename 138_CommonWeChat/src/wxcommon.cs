using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;
using System.Web.Security;
using Newtonsoft.Json;
using System.Data;
using WcfBiz;
using jalmeDor.Pub.CryptographyLib;
using WxPayAPI;

namespace Common.WeChat
{
    public class wxcommon
    {
        #region 公共属性

        public static string AccessToken = "";

        private static string m_strLogPath = null;//日志路径的全局变量

        #endregion

        #region 公共方法

        #region 获取公共日志路径
        /// <summary>
        /// 获取公共日志路径
        /// </summary>
        /// <returns></returns>
        private static string GetLogPath()
        {
            if (m_strLogPath == null)
                m_strLogPath = System.Web.HttpContext.Current.Server.MapPath("/");
            return m_strLogPath;
        }
        #endregion

        #region 获取已有的公共日志文件

        /// <summary>
        /// 1.方法功能描述：获取已有的公共日志文件;参数说明：text：写入内容，logname:日志名称;
        /// </summary>
        /// <param name="text"></param>
        /// <param name="logname"></param>
        public static void WriteLog(string text, string logname = "log")
        {
            lock (lockobjcet)
            {
                string path = string.Format("{0}\\wxlog", GetLogPath());
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                string fulllogpath = path + "\\" + logname + ".log";
                StreamWriter sw = File.AppendText(fulllogpath);
                string str = "[" + time + "] " + text;
                sw.WriteLine(str);
                sw.Close();
            }
        }


        #endregion

        #region Http,Web请求

        /// <summary>
        /// 1.方法功能描述：Post请求网址
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string webRequestPost(string url, string param)
        {
            byte[] sendData = UTF8Encoding.UTF8.GetBytes(param);
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(url);
            myReq.Method = "Post"; //设置请求方式为Post
            myReq.Timeout = 120000; //设置超时时间为2分钟
            myReq.ContentType = "application/x-www-form-urlencoded;"; //伪装为表单提交请求
            myReq.ContentLength = sendData.Length; //设置请求数据长度
            using (Stream stream = myReq.GetRequestStream()) //获取请求数据流
            {
                stream.Write(sendData, 0, sendData.Length); //写入请求数据
                stream.Flush(); //清空请求缓存
            }

            using (WebResponse response = myReq.GetResponse()) //发起请求，并获取响应数据
            {
                Stream responseStream = response.GetResponseStream(); //获取响应数据流
                StreamReader sr = new StreamReader(responseStream, Encoding.UTF8); //获取数据读取流
                string line;
                StringBuilder sb = new StringBuilder();
                while ((line = sr.ReadLine()) != null) //读取数据
                {
                    sb.Append(line + Environment.NewLine);
                }
                sr.Close();
                responseStream.Close();
                return sb.ToString(); //输出响应数据
            }
        }

        /// <summary>
        /// 1.方法功能描述：Get请求网址
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string webRequestGet(string url)
        {
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(url);
            myReq.Method = "Get"; //设置请求方式为Get
            myReq.Timeout = 120000; //设置超时时间为2分钟

            using (WebResponse response = myReq.GetResponse()) //发起请求，并获取响应数据
            {
                Stream responseStream = response.GetResponseStream(); //获取响应数据流
                StreamReader sr = new StreamReader(responseStream, Encoding.UTF8); //获取数据读取流
                string line;
                StringBuilder sb = new StringBuilder();
                while ((line = sr.ReadLine()) != null) //读取数据
                {
                    sb.Append(line + Environment.NewLine);
                }
                sr.Close();
                responseStream.Close();
                return sb.ToString(); //输出响应数据
            }
        }

        /// <summary>
        /// 1.方法功能描述：Stream转换Byte[]数组
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static byte[] StreamToBytes(Stream stream)
        {
            List<byte> bytes = new List<byte>();

            int temp = stream.ReadByte();
            while (temp != -1)
            {
                bytes.Add((byte)temp);
                temp = stream.ReadByte();
            }

            return bytes.ToArray();
        }
        /// <summary>
        /// 取得 Json格式接口返回字符
        /// </summary>
        /// <param name="strJsonParams">Json格式的请求字符串</param>
        /// <param name="url">接口地址</param>
        /// <param name="timeout">超时时间</param>
        /// <returns>Json格式的返回字符</returns>
        public static string s_strPostJson(string strJsonParams, string url, int timeout = 6)
        {
            GC.Collect();

            string strResult = "";

            HttpWebRequest req = null;

            HttpWebResponse rsp = null;

            Stream reqStream = null;

            try
            {
                System.Net.ServicePointManager.DefaultConnectionLimit = 200;  //这条语句需要放在HttpWebRequest.Create之前并必须执行！！！
                //设置参数
                req = (HttpWebRequest)WebRequest.Create(url);

                req.Method = "POST";

                req.Timeout = timeout * 1000;

                req.ContentType = "application/json";

                byte[] data = System.Text.Encoding.UTF8.GetBytes(strJsonParams);

                req.ContentLength = data.Length;
                reqStream = req.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();

                //发送请求并获取相应回应数据
                rsp = (HttpWebResponse)req.GetResponse();
                //直到request.GetResponse()程序才开始向目标网页发送Post请求
                if (rsp.ContentType.Contains("image"))
                {
                    Stream responseStream = rsp.GetResponseStream();
                    strResult = Convert.ToBase64String(StreamToBytes(responseStream));
                }
                else
                {
                    StreamReader sr = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8);
                    strResult = sr.ReadToEnd().Trim();
                    sr.Close();
                }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                strResult = "";
            }
            catch (System.Net.WebException we)
            {
                strResult = "";
            }
            catch (Exception ex)//捕获异常信息
            {
                strResult = "";
            }
            finally
            {
                //关闭连接和流
                if (rsp != null)
                {
                    rsp.Close();
                }
                if (req != null)
                {
                    req.Abort();
                }
            }
            return strResult;
        }
        #endregion

        #region 获取微信验证token

        /// <summary>
        /// 1.方法功能描述：根据医院获取微信公众平台服用户登录与验证的token
        /// </summary>
        /// <param name="p_strHjalriria"></param>
        /// <returns></returns>
        public static string GetAccessByHjalririaConfig(string p_strHjalriria)
        {
            WxConfigCustom objWxConfigCustom = new WxConfigCustom(p_strHjalriria);
            string url_token = "https://api.weixin.qq.com/cgi-bin/token?grant_type=client_credential&appid=" + objWxConfigCustom.devlopID + "&secret=" + objWxConfigCustom.devlogPsw;//获取token的url
            string result_token = webRequestGet(url_token); //返回token等信息
            accessToken dataToken = (accessToken)JsonConvert.DeserializeObject(result_token, typeof(accessToken));//解析返回json字符串到实体类
            string token_A = dataToken.access_Token;//返回token号码
            return token_A;
        }
        /// <summary>
        /// 1.方法功能描述：医保移动支付获取token
        /// </summary>
        /// <param name="p_strHjalriria"></param>
        /// <returns></returns>
        public static string GetZalranexPayAccessByHjalririaConfig(string p_strHjalriria)
        {
            string strAccess = string.Empty;
            try
            {
                ZalranexPayConfigCustom objZalranexPayCustom = new ZalranexPayConfigCustom(p_strHjalriria);
                string strAgentAppId = objZalranexPayCustom.AgentAppId;
                if (string.IsNullOrWhiteSpace(strAgentAppId))
                {
                    m_mthWriteLog(string.Format("GetZalranexPayAccessByHjalririaConfig.agentappid 为空,p_strHjalriria={0}  ", p_strHjalriria), "", "");
                    return "";
                }
                string url_token = string.Format("https://api.weixin.qq.com/payinsurance/gettoken?grant_type=client_credential&agentappid={0}&agentsecret={1}&appid={2}", objZalranexPayCustom.AgentAppId, objZalranexPayCustom.Agentsecret, objZalranexPayCustom.AppId);
                m_mthWriteLog(string.Format("GetZalranexPayAccessByHjalririaConfig.agentappid:{0} appid:{1} ", objZalranexPayCustom.AgentAppId, objZalranexPayCustom.AppId), "", "");

                string result_token = webRequestGet(url_token); //返回token等信息
                m_mthWriteLog(string.Format("GetZalranexPayAccessByHjalririaConfig.result:{0} ", result_token), "", "");

                DataTable dt = XmlToDataTable(result_token);

                if (dt != null && dt.Rows.Count > 0)
                {
                    strAccess = dt.Rows[0]["access_token"].ToString();
                }
                
            }
            catch (Exception ex)
            {
                m_mthWriteLog(string.Format("GetZalranexPayAccessByHjalririaConfig.ex.Message:{0} ", ex.Message), "", "");
            }
            return strAccess;
        }

        /// <summary>
        /// 1.方法功能描述： xml to dataTable
        /// </summary>
        /// <param name="p_strXml"></param>
        /// <returns></returns>
        public static DataTable XmlToDataTable(string p_strXml)
        {
            if (p_strXml == string.Empty)
            {
                return null;
            }
            else
            {
                try
                {
                    XmlDocument xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.LoadXml(p_strXml);
                    DataSet ds = new DataSet();
                    ds.ReadXml(new XmlNodeReader(xml));
                    if (ds.Tables.Count > 0)
                    {
                        return ds.Tables[0];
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
        }

        //小程序正式二维码
        public static string GetMiniProgramQrCodeWithParams(string p_strParams)
        {
            string strAccess = GetAccessTokenByApp(WxConfig.MiniProgramAppID, WxConfig.MiniProgramSecret);
            string url = "";
            url = string.Format(@"https://api.weixin.qq.com/wxa/getwxacodeunlimit?access_token={0}", strAccess);
            String json_Ps = s_strPostJson(JsonConvert.SerializeObject(new
            {
                scene = p_strParams,
                page = @"pages/index/index",
                width = 300,
                auto_color = false,
                line_color = new
                {
                    r = "223",
                    g = "0",
                    b = "0"
                }
            }), url);

            return json_Ps;
        }

        /// <summary>
        /// 1.方法功能描述：获取微信公众平台服用户登录与验证的token
        /// </summary>
        /// <returns></returns>
        public static string GetAccessToken()
        {
            string url_token = "https://api.weixin.qq.com/cgi-bin/token?grant_type=client_credential&appid=" + WxConfig.devlopID + "&secret=" + WxConfig.devlogPsw;//获取token的url
            string result_token = webRequestGet(url_token); //返回token等信息
            accessToken dataToken = (accessToken)JsonConvert.DeserializeObject(result_token, typeof(accessToken));//解析返回json字符串到实体类
            AccessToken = dataToken.access_Token;//返回token号码
            return AccessToken;
        }

        public static string GetAccessTokenByApp(string strAppid, string strSecret)
        {
            string url_token = "https://api.weixin.qq.com/cgi-bin/token?grant_type=client_credential&appid=" + strAppid + "&secret=" + strSecret;//获取token的url
            string result_token = webRequestGet(url_token); //返回token等信息
            accessToken dataToken = (accessToken)JsonConvert.DeserializeObject(result_token, typeof(accessToken));//解析返回json字符串到实体类
            AccessToken = dataToken.access_Token;//返回token号码
            return AccessToken;
        }

        public static string GetJsapiTicketByToken(string strToken)
        {
            string ticket_url = webRequestGet("https://api.weixin.qq.com/cgi-bin/ticket/getticket?type=jsapi&access_token=" + strToken);
            Ticket tkjson = (Ticket)JsonConvert.DeserializeObject(ticket_url, typeof(Ticket));
            return tkjson.ticket;
        }

        public static string GetJsapiTicket()
        {
            string ticket_url = webRequestGet("https://api.weixin.qq.com/cgi-bin/ticket/getticket?type=jsapi&access_token=" + AccessToken);
            Ticket tkjson = (Ticket)JsonConvert.DeserializeObject(ticket_url, typeof(Ticket));
            return tkjson.ticket;
        }

        #endregion


        #region 记录流水日志
        /// <summary>
        /// 1.方法功能描述：写日志;
        /// </summary>
        /// <param name="p_objMessage">日志内容</param>
        /// <param name="p_strFileName">保存文件名</param>
        /// <param name="p_strDirectory">保存目录</param>
        public static void m_mthWriteLog(object p_objMessage, string p_strFileName = "", string p_strDirectory = "")
        {
            try
            {
                if (string.IsNullOrWhiteSpace(p_strDirectory))
                {
                    p_strDirectory = string.Format("{0}\\code", GetLogPath());
                }

                if (!Directory.Exists(p_strDirectory))
                {
                    Directory.CreateDirectory(p_strDirectory);
                }

                if (string.IsNullOrWhiteSpace(p_strFileName))
                {
                    p_strFileName = string.Format("wxLog_{0}.txt", DateTime.Now.ToString("yyyyMMdd"));
                }

                string strPath = Path.Combine(p_strDirectory, p_strFileName);
                using (FileStream fs = new FileStream(strPath, FileMode.Append, FileAccess.Write, FileShare.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    {
                        sw.WriteLine(string.Format("[{0}] {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffffff"), p_objMessage));
                        sw.WriteLine("");
                    }
                }
            }
            catch (Exception ex)
            {
                wxcommon.WriteLog(ex.ToString(), "Exception");
            }
        }

        public static string m_strLogFileName(string p_strSign)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strSign))
                {
                    return string.Format("{0}_{1}.txt", p_strSign, DateTime.Now.ToString("yyyyMMdd"));
                }
            }
            catch (Exception ex)
            {
                wxcommon.WriteLog(ex.ToString(), "Exception");
            }
            return string.Format("wxLog_{0}.txt", DateTime.Now.ToString("yyyyMMdd"));
        }
        #endregion


        #region xml转换为string字符串
        /// <summary>
        /// 1.方法功能描述：xml转换为string字符串            
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public static string ConvertXmlToString(XmlDocument xmlDoc)
        {
            string strXml = "";//xml字符串
            try
            {
                if (xmlDoc != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlTextWriter writer = new XmlTextWriter(stream, null);
                        writer.Formatting = System.Xml.Formatting.Indented;
                        xmlDoc.Save(writer);
                        using (StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8))
                        {
                            stream.Position = 0;
                            strXml = sr.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_mthWriteLog(string.Format("[Exception][ConvertXmlToString]{0}", ex.ToString()), "", ""); ;
            }
            return strXml;
        }
        #endregion

        #endregion

        #region 私有变量

        private static object lockobjcet = new object();

        #endregion

    }

    public class accessToken
    {
        private string access_token;
        private int expires_in;

        public string access_Token
        {
            get { return access_token; }
            set { access_token = value; }
        }
        public int expires_In
        {
            get { return expires_in; }
            set { expires_in = value; }

        }
    }

    public class Ticket
    {
        public int errcode { get; set; }
        public string errmsg { get; set; }
        public string ticket { get; set; }
        public string expires_in { get; set; }
    }

    public class OAuthwxuser
    {
        /// <summary>
        /// 1.	access_token     网页授权接口调用凭证,注意：此access_token与基础支持的access_token不同
        /// </summary>
        public string access_token { get; set; }

        /// <summary>
        /// 2.	expires_in     access_token接口调用凭证超时时间，单位（秒）
        /// </summary>
        public int expires_in { get; set; }

        /// <summary>
        /// 3.	refresh_token     用户刷新access_token
        /// </summary>
        public string refresh_token { get; set; }

        /// <summary>
        /// 4.	openid    用户唯一标识，请注意，在未关注公众号时，用户访问公众号的网页，也会产生一个用户和公众号唯一的OpenID
        /// </summary>
        public string openid { get; set; }

        /// <summary>
        /// 5.	scope	用户授权的作用域，使用逗号（,）分隔
        /// </summary>
        public string scope { get; set; }

        /// <summary>
        /// 6.	errcode	错误码
        /// 下面错误码均为5位数，第1位为类型码，后4位为序列号。如：48002 为第4类错误（48**2）
        /// 类型码的含义如下：
        /// 1：公用类错误，错误码为10000-1999
        /// 2：关于用户及OpenID相关的错误，错误码为20000-29999
        /// 3：关于消息发送的错误，错误码为30000-39999
        /// 4：关于素材的错误，错误码为40000-49999
        /// 5：关于菜单的错误，错误码为50000-59999
        /// 6：关于卡券的错误，错误码为60000-69999
        ///		自定义菜单-错误码	
        ///		错误码	错误描述
        ///		48001	api功能未授权，请确认公众号已获得该接口，可以在公众平台官网-开发者中心页中查看接口权限。
        ///		40029	错误的Code
        /// </summary>
        public string errcode { get; set; }
        /// <summary>
        /// 7.	errmsg	错误信息
        /// </summary>
        public string errmsg { get; set; }
    }

    public class OAuthwxuserinfo
    {
        public string openid { get; set; }

        public string nickname { get; set; }

        public string sex { get; set; }

        public string province { get; set; }

        public string city { get; set; }

        public string country { get; set; }

        public string headimgurl { get; set; }

        public string unionid { get; set; }

        public string errcode { get; set; }

        public string errmsg { get; set; }
    }
}
