using System;
using System.Configuration;
using System.Data;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ins.PRIRORIX.Gui.InsPublic
{
    /// <summary>
    /// 医保中心接口客户端: 交易以 JSON {"infno":交易号,"input":{...}} POST 到医保前置机,
    /// 地址取设置 PRIRORIX_YBUrl (缺省 http://127.0.0.1:8027/yb). 返回 {"infcode":0,"err_msg":"","output":{...}}.
    /// 连不上或返回非0时交易失败(不结算).
    /// </summary>
    public class clsPRIRORIXYBClient
    {
        public static string m_strUrl
        {
            get
            {
                string strUrl = ConfigurationManager.AppSettings["PRIRORIX_YBUrl"];
                return string.IsNullOrEmpty(strUrl) ? "http://127.0.0.1:8027/yb" : strUrl;
            }
        }

        /// <summary>
        /// 调用交易, 成功返回1, 失败返回-1并给出错误信息
        /// </summary>
        public long m_lngCall(string p_strInfNo, JObject p_objInput, out JToken p_objOutput, out string p_strErr)
        {
            p_objOutput = null;
            p_strErr = string.Empty;
            JObject objReq = new JObject();
            objReq["infno"] = p_strInfNo;
            objReq["msgid"] = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            objReq["opter"] = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
            objReq["input"] = p_objInput ?? new JObject();
            try
            {
                using (WebClient objClient = new WebClient())
                {
                    objClient.Encoding = Encoding.UTF8;
                    objClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    string strResp = objClient.UploadString(m_strUrl, "POST", objReq.ToString(Formatting.None));
                    JObject objResp = JObject.Parse(strResp);
                    if (objResp.Value<int?>("infcode") != 0)
                    {
                        p_strErr = objResp.Value<string>("err_msg") ?? "医保交易失败";
                        return -1;
                    }
                    p_objOutput = objResp["output"];
                    return 1;
                }
            }
            catch (Exception ex)
            {
                p_strErr = "医保接口调用失败: " + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 交易返回的数组转为DataTable
        /// </summary>
        public static DataTable m_dtToTable(JToken p_objArr)
        {
            DataTable dt = new DataTable();
            JArray arr = p_objArr as JArray;
            if (arr == null && p_objArr is JObject) arr = new JArray(p_objArr);
            if (arr == null) return dt;
            foreach (JObject row in arr)
            {
                foreach (JProperty p in row.Properties())
                    if (!dt.Columns.Contains(p.Name)) dt.Columns.Add(p.Name);
                DataRow dr = dt.NewRow();
                foreach (JProperty p in row.Properties())
                    dr[p.Name] = p.Value.Type == JTokenType.Null ? (object)DBNull.Value : p.Value.ToString();
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
