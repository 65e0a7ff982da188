using System;
using System.Configuration;
using System.Data;
using System.Net;
using System.Text;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 工伤/商保医保中心接口: 请求对象转为 program 报文, POST 到设置 RENNERO_YBUrl 的地址
    /// (缺省 http://127.0.0.1:8029/yb, 医保中心不在本机), 应答 program 表的 return_code 为 "1" 才算成功.
    /// 连不上、无应答或应答不是报文时本次交易失败, 什么也不登记、不结算.
    /// </summary>
    public class clsYBInterface
    {
        /// <summary>
        /// 本次登录取得的会话号
        /// </summary>
        private static string s_strSessionId = string.Empty;

        /// <summary>
        /// 医保中心地址
        /// </summary>
        public static string m_strYBUrl
        {
            get
            {
                string strUrl = ConfigurationManager.AppSettings["RENNERO_YBUrl"];
                return string.IsNullOrEmpty(strUrl) ? "http://127.0.0.1:8029/yb" : strUrl;
            }
        }

        private string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        /// <summary>
        /// 医疗机构编码(系统参数 9908)
        /// </summary>
        public string GetOrganCode()
        {
            return clsGlobalParameterSettingTool.s_strGetSysParameterValue("9908", m_strHjalririaID);
        }

        /// <summary>
        /// 会话号: 本次登录所得, 否则系统设置 YBLOGIN/SESSIONID
        /// </summary>
        public string GetSessionId()
        {
            if (!string.IsNullOrEmpty(s_strSessionId)) return s_strSessionId;
            return clsGlobalParameterSettingTool.s_strGetSysConfigValue("YBLOGIN", "SESSIONID", m_strHjalririaID);
        }

        /// <summary>
        /// 登录医保中心(sys0001), 账号取医保登录配置(userid/password 列), 会话号存库并留在本进程.
        /// </summary>
        public OperateResult<string> YBWSloginInvoke()
        {
            OperateResult<string> result = new OperateResult<string>();
            clsDcl_Common objDcl = new clsDcl_Common();
            DataTable dtConfig;
            objDcl.m_lngGetYBConfig("YBLOGIN", out dtConfig);
            string strUser = string.Empty, strPwd = string.Empty;
            if (dtConfig != null && dtConfig.Rows.Count > 0)
            {
                if (dtConfig.Columns.Contains("userid")) strUser = dtConfig.Rows[0]["userid"].ToString();
                if (dtConfig.Columns.Contains("password")) strPwd = dtConfig.Rows[0]["password"].ToString();
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<program>");
            sb.Append("<function_id>sys0001</function_id>");
            sb.Append("<userid>" + System.Security.SecurityElement.Escape(strUser) + "</userid>");
            sb.Append("<password>" + System.Security.SecurityElement.Escape(strPwd) + "</password>");
            sb.Append("</program>");
            OperateResult<DataTable> ret = YB_DT_Invoke("sys0001", sb.ToString(), "program");
            if (!ret.IsSuccess)
            {
                result.ErrorCode = ret.ErrorCode;
                result.ErrorMessage = ret.ErrorMessage;
                return result;
            }
            string strSessionId = ret.Content.Columns.Contains("session_id") ? ret.Content.Rows[0]["session_id"].ToString() : string.Empty;
            s_strSessionId = strSessionId;
            objDcl.m_lngSaveYBSessionId(strSessionId);
            result.Content = strSessionId;
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// 发送请求对象, 成功时 Content 为应答报文原文
        /// </summary>
        public OperateResult<string> YB_Invoke(BIZH_Base p_objRequest)
        {
            OperateResult<string> result = new OperateResult<string>();
            if (string.IsNullOrEmpty(p_objRequest.session_id)) p_objRequest.session_id = GetSessionId();
            string strRes;
            DataSet ds;
            if (!m_blnInvoke(p_objRequest.function_id, p_objRequest.toXML(), result, out strRes, out ds))
            {
                result.Content = strRes;
                return result;
            }
            result.Content = strRes;
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// 发送请求对象, 取应答中 program 表
        /// </summary>
        public OperateResult<DataTable> YB_DT_Invoke(BIZH_Base p_objRequest)
        {
            return YB_DT_Invoke(p_objRequest, "program");
        }

        /// <summary>
        /// 发送请求对象, 取应答中名为 p_strTableName 的表(没有该表时为同名空表)
        /// </summary>
        public OperateResult<DataTable> YB_DT_Invoke(BIZH_Base p_objRequest, string p_strTableName)
        {
            if (string.IsNullOrEmpty(p_objRequest.session_id)) p_objRequest.session_id = GetSessionId();
            return YB_DT_Invoke(p_objRequest.function_id, p_objRequest.toXML(), p_strTableName);
        }

        /// <summary>
        /// 发送请求对象, 取应答中的两张表
        /// </summary>
        public OperateResult<DataTable, DataTable> YB_DT_Invoke(BIZH_Base p_objRequest, string p_strTableName1, string p_strTableName2)
        {
            OperateResult<DataTable, DataTable> result = new OperateResult<DataTable, DataTable>();
            if (string.IsNullOrEmpty(p_objRequest.session_id)) p_objRequest.session_id = GetSessionId();
            string strRes;
            DataSet ds;
            if (!m_blnInvoke(p_objRequest.function_id, p_objRequest.toXML(), result, out strRes, out ds))
                return result;
            result.Content1 = ds.Tables.Contains(p_strTableName1) ? ds.Tables[p_strTableName1] : new DataTable(p_strTableName1);
            result.Content2 = ds.Tables.Contains(p_strTableName2) ? ds.Tables[p_strTableName2] : new DataTable(p_strTableName2);
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// 按功能号和报文调用, 取应答中名为 p_strTableName 的表
        /// </summary>
        public OperateResult<DataTable> YB_DT_Invoke(string p_strFunctionId, string p_strXml, string p_strTableName)
        {
            OperateResult<DataTable> result = new OperateResult<DataTable>();
            string strRes;
            DataSet ds;
            if (!m_blnInvoke(p_strFunctionId, p_strXml, result, out strRes, out ds))
                return result;
            string strTable = string.IsNullOrEmpty(p_strTableName) ? "program" : p_strTableName;
            result.Content = ds.Tables.Contains(strTable) ? ds.Tables[strTable] : new DataTable(strTable);
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// 发送报文并检查应答: 失败时把原因写入 p_objResult 并返回 false
        /// </summary>
        private bool m_blnInvoke(string p_strFunctionId, string p_strXml, OperateResult p_objResult, out string p_strRes, out DataSet p_ds)
        {
            p_ds = null;
            p_strRes = m_strPost(p_strFunctionId, p_strXml, p_objResult);
            if (string.IsNullOrWhiteSpace(p_strRes))
            {
                if (string.IsNullOrEmpty(p_objResult.ErrorMessage))
                    p_objResult.ErrorMessage = "医保中心无应答(" + p_strFunctionId + ")";
                return false;
            }
            p_ds = XmlConverter.XmlToDataSet(p_strRes);
            if (p_ds == null || !p_ds.Tables.Contains("program") || p_ds.Tables["program"].Rows.Count == 0)
            {
                p_objResult.ErrorMessage = "医保中心应答无法解析(" + p_strFunctionId + ")";
                return false;
            }
            DataTable dtProgram = p_ds.Tables["program"];
            string strCode = dtProgram.Columns.Contains("return_code") ? dtProgram.Rows[0]["return_code"].ToString() : string.Empty;
            if (strCode != "1")
            {
                p_objResult.ErrorCode = strCode;
                p_objResult.ErrorMessage = dtProgram.Columns.Contains("return_code_message") ? dtProgram.Rows[0]["return_code_message"].ToString() : "医保中心交易失败(" + p_strFunctionId + ")";
                return false;
            }
            return true;
        }

        /// <summary>
        /// POST 报文, 返回应答原文; 失败返回空串并把原因写入 p_objResult
        /// </summary>
        private string m_strPost(string p_strFunctionId, string p_strXml, OperateResult p_objResult)
        {
            try
            {
                using (WebClient objClient = new WebClient())
                {
                    objClient.Encoding = Encoding.UTF8;
                    objClient.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    return objClient.UploadString(m_strYBUrl.TrimEnd('/') + "/" + p_strFunctionId, "POST", p_strXml) ?? string.Empty;
                }
            }
            catch (Exception ex)
            {
                p_objResult.ErrorMessage = "医保中心交易失败(" + p_strFunctionId + ")：" + ex.Message;
                new clsLogText().LogError(p_objResult.ErrorMessage);
                return string.Empty;
            }
        }
    }
}
