using System;
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.MutualAndRecognition.Common.Common
{
    /// <summary>
    /// 互认平台接口调用: 入参序列化为 JSON POST 到 平台地址/接口名;
    /// 平台地址取设置 MutualAndRecognition_Url (缺省 http://127.0.0.1:8025/hr).
    /// 连不上或返回非 JSON 时, 返回 CODE = -1 与错误信息(交易失败).
    /// </summary>
    public class YBProjectApiProvider
    {
        private string m_strMethodName;

        /// <summary>
        /// 平台地址
        /// </summary>
        public static string m_strBaseUrl
        {
            get
            {
                string strUrl = ConfigurationManager.AppSettings["MutualAndRecognition_Url"];
                return string.IsNullOrEmpty(strUrl) ? "http://127.0.0.1:8025/hr" : strUrl;
            }
        }

        private YBProjectApiProvider(string p_strMethodName)
        {
            m_strMethodName = p_strMethodName;
        }

        /// <summary>
        /// 按接口名建立调用
        /// </summary>
        public static YBProjectApiProvider Build(string methodName)
        {
            if (string.IsNullOrWhiteSpace(methodName))
                return null;
            return new YBProjectApiProvider(methodName);
        }

        /// <summary>
        /// 医疗机构编码
        /// </summary>
        public string GetOrganCode()
        {
            return clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NO_CHR;
        }

        /// <summary>
        /// 医疗机构名称
        /// </summary>
        public string GetOrganName()
        {
            return clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// 调用接口
        /// </summary>
        public ResponseYBApiData<TResponse> Excute<TRequest, TResponse>(TRequest p_objRequest)
        {
            try
            {
                using (WebClient objClient = new WebClient())
                {
                    objClient.Encoding = Encoding.UTF8;
                    objClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    string strResp = objClient.UploadString(m_strBaseUrl.TrimEnd('/') + "/" + m_strMethodName, "POST", JsonConvert.SerializeObject(p_objRequest));
                    ResponseYBApiData<TResponse> objResp = JsonConvert.DeserializeObject<ResponseYBApiData<TResponse>>(strResp);
                    if (objResp == null)
                        return new ResponseYBApiData<TResponse> { CODE = -1, MESSAGE = "互认平台返回为空" };
                    return objResp;
                }
            }
            catch (Exception ex)
            {
                return new ResponseYBApiData<TResponse> { CODE = -1, MESSAGE = "互认平台接口调用失败: " + ex.Message };
            }
        }

        /// <summary>
        /// 下载文件接口: 入参 JSON POST 到 平台地址/接口名, 返回内容(文件字节)放在 DATA; 失败时 CODE = -1
        /// </summary>
        public ResponseYBApiData<byte[]> ExcuteDownLoad<TRequest>(TRequest p_objRequest)
        {
            try
            {
                using (WebClient objClient = new WebClient())
                {
                    objClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    byte[] bytData = objClient.UploadData(m_strBaseUrl.TrimEnd('/') + "/" + m_strMethodName, "POST", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(p_objRequest)));
                    return new ResponseYBApiData<byte[]> { CODE = 1, DATA = bytData };
                }
            }
            catch (Exception ex)
            {
                return new ResponseYBApiData<byte[]> { CODE = -1, MESSAGE = "互认平台接口调用失败: " + ex.Message };
            }
        }
    }

    /// <summary>
    /// 互认平台接口返回: CODE 为 1 成功
    /// </summary>
    public class ResponseYBApiData<T>
    {
        public int CODE { get; set; }
        public string MESSAGE { get; set; }
        public T DATA { get; set; }
    }
}
