// 沈阳医保中心接口客户端(SYDYB 交易 0211~1904): 医保中心不在本机重建. 交易以 XML 报文 POST 到设置 ZENVIVAN_YBUrl
// (默认 http://127.0.0.1:8030/yb, 指向本机) ; 无人应答时交易失败, 调用方按失败处理.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.ReadCard;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 医保交易入参基类: 交易编号 + 入参 XML
    /// </summary>
    public abstract class SYDBaseVo
    {
        /// <summary>
        /// 交易编号
        /// </summary>
        [XmlIgnore]
        public abstract string TransNo { get; set; }

        /// <summary>
        /// 入参 XML (Input 节点)
        /// </summary>
        public abstract string ToXml();
    }

    /// <summary>
    /// XML 序列化
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// 对象序列化为 XML 文本(无声明, 无命名空间)
        /// </summary>
        public static string XmlSerialize(object obj)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = Encoding.UTF8 };
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj, ns);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// 医保交易结果(单表)
    /// </summary>
    public class SYDYBResult<T> : OperateResult<T>
    {
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string Transid { get; set; } = string.Empty;
    }

    /// <summary>
    /// 医保交易结果(主表 + 明细)
    /// </summary>
    public class SYDYBResult<T1, T2> : OperateResult<T1, T2>
    {
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string Transid { get; set; } = string.Empty;
    }

    /// <summary>
    /// 医保中心交易调用: 报文 &lt;Request&gt;&lt;TransNo/&gt;&lt;Input .../&gt;&lt;/Request&gt;,
    /// 应答 &lt;Response&gt;&lt;retcode&gt;0&lt;/retcode&gt;&lt;errmsg/&gt;&lt;transid/&gt;&lt;output&gt;...&lt;/output&gt;&lt;/Response&gt;,
    /// retcode 为 0 成功; 表节点(output/detail)下的 row 各为一行, 无 row 时该节点本身为一行.
    /// </summary>
    public static class WebServiceHelper
    {
        /// <summary>
        /// 医保中心地址(设置 ZENVIVAN_YBUrl)
        /// </summary>
        public static string Url
        {
            get
            {
                string strUrl = ConfigurationManager.AppSettings["ZENVIVAN_YBUrl"];
                return string.IsNullOrEmpty(strUrl) ? "http://127.0.0.1:8030/yb" : strUrl;
            }
        }

        /// <summary>
        /// 调用交易, 返回 output 节点
        /// </summary>
        public static SYDYBResult<DataTable> Invoke(SYDBaseVo vo)
        {
            return Invoke(vo, "output");
        }

        /// <summary>
        /// 调用交易, 返回 p_strTable 节点
        /// </summary>
        public static SYDYBResult<DataTable> Invoke(SYDBaseVo vo, string p_strTable)
        {
            SYDYBResult<DataTable> result = new SYDYBResult<DataTable>();
            XElement response = m_objCall(vo, result);
            if (response != null)
            {
                result.Content = m_dtTable(response, p_strTable);
                result.IsSuccess = true;
            }
            return result;
        }

        /// <summary>
        /// 调用交易, 返回主表 p_strTable1 与明细 p_strTable2
        /// </summary>
        public static SYDYBResult<DataTable, DataTable> Invoke(SYDBaseVo vo, string p_strTable1, string p_strTable2)
        {
            SYDYBResult<DataTable, DataTable> result = new SYDYBResult<DataTable, DataTable>();
            SYDYBResult<DataTable> call = new SYDYBResult<DataTable>();
            XElement response = m_objCall(vo, call);
            result.ErrorCode = call.ErrorCode;
            result.ErrorMessage = call.ErrorMessage;
            result.Transid = call.Transid;
            if (response != null)
            {
                result.Content1 = m_dtTable(response, p_strTable1);
                result.Content2 = m_dtTable(response, p_strTable2);
                result.IsSuccess = true;
            }
            return result;
        }

        private static XElement m_objCall(SYDBaseVo vo, SYDYBResult<DataTable> result)
        {
            try
            {
                string strRequest = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Request><TransNo>" + vo.TransNo + "</TransNo>" + vo.ToXml() + "</Request>";
                string strResponse;
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    strResponse = client.UploadString(Url, strRequest);
                }
                XElement response = XElement.Parse(strResponse);
                result.ErrorCode = (string)response.Element("retcode") ?? string.Empty;
                result.ErrorMessage = (string)response.Element("errmsg") ?? string.Empty;
                result.Transid = (string)response.Element("transid") ?? string.Empty;
                if (result.ErrorCode != "0")
                {
                    result.ErrorMessage = "医保中心交易失败(" + vo.TransNo + "): " + result.ErrorMessage;
                    return null;
                }
                return response;
            }
            catch (Exception ex)
            {
                result.ErrorMessage = "医保中心交易失败(" + vo.TransNo + "): " + ex.Message;
                new jalmeDor.Pub.Utility.clsLogText().LogError(result.ErrorMessage);
                return null;
            }
        }

        private static DataTable m_dtTable(XElement response, string p_strTable)
        {
            DataTable dt = new DataTable(p_strTable);
            XElement node = response.Descendants(p_strTable).FirstOrDefault();
            if (node == null)
            {
                return dt;
            }
            var rows = node.Elements("row").Any() ? node.Elements("row").ToList() : new System.Collections.Generic.List<XElement> { node };
            foreach (XElement row in rows)
            {
                DataRow dr = dt.NewRow();
                foreach (XElement field in row.Elements().Where(e => !e.HasElements))
                {
                    if (!dt.Columns.Contains(field.Name.LocalName))
                    {
                        dt.Columns.Add(field.Name.LocalName);
                    }
                    dr[field.Name.LocalName] = field.Value;
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
