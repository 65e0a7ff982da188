using System;
using System.Configuration;
using System.Data;
using System.Net;
using System.Text;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保中心报文收发。
    /// 医保中心不在本机：报文 POST 到设置 GALLAREL_YBUrl 的地址（缺省 http://127.0.0.1:8028/yb），
    /// 连不上、无应答或应答不是报文时，本次交易失败（返回空串），什么也不登记、不结算。
    /// </summary>
    public class clsInsZHYBPublic
    {
        /// <summary>
        /// 医保中心地址
        /// </summary>
        public static string m_strYBUrl
        {
            get
            {
                string strUrl = ConfigurationManager.AppSettings["GALLAREL_YBUrl"];
                return string.IsNullOrEmpty(strUrl) ? "http://127.0.0.1:8028/yb" : strUrl;
            }
        }

        /// <summary>
        /// 发送报文，返回中心应答；失败返回空串，最近一次失败原因见 m_strLastError
        /// </summary>
        public static string PostWebservice(string p_strFunctionId, string p_strXml, bool p_blnLog)
        {
            m_strLastError = string.Empty;
            try
            {
                using (WebClient objClient = new WebClient())
                {
                    objClient.Encoding = Encoding.UTF8;
                    objClient.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    string strRes = objClient.UploadString(m_strYBUrl.TrimEnd('/') + "/" + p_strFunctionId, "POST", p_strXml);
                    if (p_blnLog)
                    {
                        new clsLogText().LogError("医保交易" + p_strFunctionId + "：\r\n" + p_strXml + "\r\n应答：\r\n" + strRes);
                    }
                    return strRes ?? string.Empty;
                }
            }
            catch (Exception ex)
            {
                m_strLastError = "医保中心交易失败(" + p_strFunctionId + ")：" + ex.Message;
                new clsLogText().LogError(m_strLastError);
                return string.Empty;
            }
        }

        /// <summary>
        /// 最近一次交易的失败原因
        /// </summary>
        [ThreadStatic]
        public static string m_strLastError;

        /// <summary>
        /// 应答报文转为表集合；不是报文时返回 null
        /// </summary>
        public static DataTableCollection XmlToDataTable(string p_strXml)
        {
            DataSet ds = XmlConverter.XmlToDataSet(p_strXml);
            return ds == null ? null : ds.Tables;
        }
    }
}
