using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 外部临床路径系统(医生站经 359 clsClinicalPath 的 MCP 插件联动的那个系统): 它下发给病人的临床医嘱、二次审核与医嘱已导入的回写
    /// 在它那里. 地址取自 t_sys_config 的 LCLJ / URL 项(本机); 请求以 GET/POST 发到 地址/接口名?参数, 医嘱以 XML 行(DataSet 形式)返回.
    /// 没有配置、连不上或返回错误时记日志并返回 -1
    /// </summary>
    internal static class clsClinicalPathwaySystem
    {
        internal const string c_strConfigType = "LCLJ";

        /// <summary>
        /// 调用路径系统的一个接口; 成功时 p_strResponse 为返回的正文
        /// </summary>
        internal static long s_lngCall(string p_strInterface, string p_strMethod, string p_strQuery, out string p_strResponse, string p_strHjalririaID)
        {
            p_strResponse = "";
            DataTable dtbConfig;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select value_vchr from t_sys_config
 where type_vchr = ? and code_vchr = 'URL' and hjalririaid_chr = ? and nvl(status_int, 1) = 1", out dtbConfig, c_strConfigType, p_strHjalririaID);
            if (lngRes <= 0 || dtbConfig.Rows.Count == 0 || dtbConfig.Rows[0]["value_vchr"].ToString().Trim().Length == 0)
            {
                new clsLogText().LogError("临床路径系统: 未配置地址(t_sys_config " + c_strConfigType + " URL)");
                return -1;
            }
            string strUrl = dtbConfig.Rows[0]["value_vchr"].ToString().Trim().TrimEnd('/') + "/" + p_strInterface + "?" + p_strQuery;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
                request.Method = p_strMethod;
                request.Timeout = 10000;
                if (p_strMethod == "POST") request.ContentLength = 0;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    p_strResponse = reader.ReadToEnd();
                }
                return 1;
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("临床路径系统(" + strUrl + ")调用失败: " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 参数串: 名=值&amp;..., 值经 URL 编码
        /// </summary>
        internal static string s_strQuery(params string[] p_arrNameValue)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i + 1 < p_arrNameValue.Length; i += 2)
            {
                if (sb.Length > 0) sb.Append('&');
                sb.Append(p_arrNameValue[i]).Append('=').Append(Uri.EscapeDataString(p_arrNameValue[i + 1] ?? ""));
            }
            return sb.ToString();
        }
    }
}
