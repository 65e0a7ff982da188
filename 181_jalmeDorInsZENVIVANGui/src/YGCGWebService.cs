// 阳光采购/医师考核平台(YGCG)接口客户端: 平台不在本机重建. 业务 JSON 按业务编码 POST 到设置 ZENVIVAN_YGCGUrl
// (默认 http://127.0.0.1:8031/ygcg, 指向本机) ; 无人应答时返回 {"Code":"EMI_R_99","Msg":"..."}, 调用方按失败处理.
// 也由 027 Base.BaseInfo.Gui 按名称 (jalmeDor.Ins.ZENVIVAN.Gui.YGCGWebService) 以 dynamic 调用.
using System;
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 阳光采购平台接口
    /// </summary>
    public class YGCGWebService
    {
        /// <summary>
        /// 平台参数(系统参数原文, ';' 分隔: 用户;机构编码;...)
        /// </summary>
        private string[] m_strBaseInfo = new string[0];

        /// <summary>
        /// 医疗机构编码(参数第二段)
        /// </summary>
        public string hUserOrgCode { get; set; } = string.Empty;

        /// <summary>
        /// 平台用户(参数第一段)
        /// </summary>
        public string hUserName { get; set; } = string.Empty;

        /// <summary>
        /// 平台地址(设置 ZENVIVAN_YGCGUrl)
        /// </summary>
        public string Url
        {
            get
            {
                string strUrl = ConfigurationManager.AppSettings["ZENVIVAN_YGCGUrl"];
                return string.IsNullOrEmpty(strUrl) ? "http://127.0.0.1:8031/ygcg" : strUrl;
            }
        }

        /// <summary>
        /// 设置平台参数
        /// </summary>
        public void m_mthSetBaseInfo(string p_strBaseInfo)
        {
            m_strBaseInfo = (p_strBaseInfo ?? string.Empty).Split(';');
            hUserName = m_strBaseInfo.Length > 0 ? m_strBaseInfo[0] : string.Empty;
            hUserOrgCode = m_strBaseInfo.Length > 1 ? m_strBaseInfo[1] : string.Empty;
        }

        /// <summary>
        /// 调用业务
        /// </summary>
        public string YGCGComm_WEB(string p_strCode, StringBuilder p_sbJson)
        {
            return YGCGComm_WEB(p_strCode, p_sbJson, string.Empty, string.Empty);
        }

        /// <summary>
        /// 调用业务(带诊疗卡号/流水号)
        /// </summary>
        public string YGCGComm_WEB(string p_strCode, StringBuilder p_sbJson, string p_strZlkh, string p_strLsh)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    client.QueryString["code"] = p_strCode;
                    client.QueryString["org"] = hUserOrgCode;
                    client.QueryString["user"] = hUserName;
                    if (!string.IsNullOrEmpty(p_strZlkh)) client.QueryString["zlkh"] = p_strZlkh;
                    if (!string.IsNullOrEmpty(p_strLsh)) client.QueryString["lsh"] = p_strLsh;
                    return client.UploadString(Url, p_sbJson.ToString());
                }
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("阳光采购平台调用失败(" + p_strCode + "): " + ex.Message);
                return JsonConvert.SerializeObject(new { Code = "EMI_R_99", Msg = "阳光采购平台调用失败(" + p_strCode + "): " + ex.Message });
            }
        }

        /// <summary>
        /// 应答 JSON 转对象
        /// </summary>
        public T DeserializeObject<T>(string p_strJson)
        {
            return JsonConvert.DeserializeObject<T>(p_strJson);
        }
    }
}
