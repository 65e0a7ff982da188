using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    /// <summary>
    /// 传染病报告平台接口调用结果 (平台返回的 JSON: result/errorCode/errorName/desc/data)
    /// </summary>
    public class ResponseInfectionApiData
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool result { get; set; }
        /// <summary>
        /// 错误代码
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 错误名称
        /// </summary>
        public string errorName { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string desc { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public object data { get; set; }
    }

    /// <summary>
    /// 传染病报告平台接口: 地址与机构信息取自 T_SYS_CONFIG 的 GZINFAPI 项 (URL, ORGANCODE, ORGANNAME);
    /// Excute 把一条数据(JSON)以 POST/DELETE 发到 URL/接口名, 连不上或平台返回失败时 result=false 并带上原因.
    /// </summary>
    public class InfectionApiProvider
    {
        /// <summary>
        /// 配置项类别
        /// </summary>
        public const string c_strConfigType = "GZINFAPI";

        public string URL { get; private set; } = string.Empty;
        public string OrganCode { get; private set; } = string.Empty;
        public string OrganName { get; private set; } = string.Empty;

        private string m_strHjalririaID;

        public InfectionApiProvider(string p_strHjalririaID)
        {
            this.m_strHjalririaID = p_strHjalririaID;
            this.initConfig();
        }

        private void initConfig()
        {
            DataTable dtbConfig = null;
            new clsDcl_InfectionAutoUpload().m_lngGetYBConfig(c_strConfigType, this.m_strHjalririaID, out dtbConfig);
            if (dtbConfig == null)
            {
                return;
            }
            foreach (DataRow row in dtbConfig.Rows)
            {
                switch (row["code_vchr"].ToString().Trim().ToUpper())
                {
                    case "URL":
                        this.URL = row["value_vchr"].ToString().Trim(); break;
                    case "ORGANCODE":
                        this.OrganCode = row["value_vchr"].ToString().Trim(); break;
                    case "ORGANNAME":
                        this.OrganName = row["value_vchr"].ToString().Trim(); break;
                }
            }
            // 未配置机构名称时用本院名称
            if (string.IsNullOrEmpty(this.OrganName) && clsGlobalValueTool.m_OblGlobalHjalriria != null)
            {
                this.OrganName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            }
        }

        /// <summary>
        /// 调用平台接口
        /// </summary>
        /// <param name="p_strInfName">接口名</param>
        /// <param name="p_strJson">请求数据</param>
        /// <param name="p_strType">POST 上传 / DELETE 平台删除</param>
        public ResponseInfectionApiData Excute(string p_strInfName, string p_strJson, string p_strType)
        {
            ResponseInfectionApiData objResp = new ResponseInfectionApiData();
            if (string.IsNullOrEmpty(this.URL))
            {
                objResp.result = false;
                objResp.errorCode = "-1";
                objResp.errorName = "未配置接口地址";
                objResp.desc = "请在T_SYS_CONFIG表维护" + c_strConfigType + "项目的URL";
                return objResp;
            }
            string strResp = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.URL.TrimEnd('/') + "/" + p_strInfName);
                request.Method = string.IsNullOrEmpty(p_strType) ? "POST" : p_strType.ToUpper();
                request.ContentType = "application/json;charset=utf-8";
                request.Timeout = 30000;
                byte[] buffer = Encoding.UTF8.GetBytes(p_strJson ?? string.Empty);
                request.ContentLength = buffer.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(buffer, 0, buffer.Length);
                }
                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException ex)
                {
                    response = ex.Response as HttpWebResponse;
                    if (response == null)
                    {
                        throw;
                    }
                }
                using (response)
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    strResp = reader.ReadToEnd();
                }
                ResponseInfectionApiData objRet = JsonHelper.DeserializeObject<ResponseInfectionApiData>(strResp);
                if (objRet == null)
                {
                    objResp.result = false;
                    objResp.errorCode = "-1";
                    objResp.errorName = "平台返回无法解析";
                    objResp.desc = strResp;
                    return objResp;
                }
                return objRet;
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
                objResp.result = false;
                objResp.errorCode = "-1";
                objResp.errorName = "连接平台失败";
                objResp.desc = ex.Message;
                return objResp;
            }
        }
    }
}
