using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.ReadCard;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保业务接口：请求对象转为报文，经 clsInsZHYBPublic 发往医保中心，应答转为表。
    /// 应答 program 表的 return_code 为 "1" 才算成功；医保中心不在时每次交易都返回失败。
    /// </summary>
    public class clsYBInterface
    {
        /// <summary>
        /// 医疗机构编码（系统参数 9908）
        /// </summary>
        public string GetOrganCode()
        {
            return clsGlobalParameterSettingTool.s_strGetSysParameterValue("9908", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 医保登录会话（系统设置 YBLOGIN/SESSIONID）
        /// </summary>
        public string GetSessionId()
        {
            return clsGlobalParameterSettingTool.s_strGetSysConfigValue("YBLOGIN", "SESSIONID", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 按请求对象调用，取应答中名为 p_strTableName 的表（缺省 program）
        /// </summary>
        public OperateResult<DataTable> YB_DT_Invoke(BIZH_Base p_objRequest, string p_strTableName = null)
        {
            if (string.IsNullOrEmpty(p_objRequest.session_id))
            {
                p_objRequest.session_id = GetSessionId();
            }
            return YB_DT_Invoke(p_objRequest.function_id, p_objRequest.toXML(), p_strTableName);
        }

        /// <summary>
        /// 按功能号和报文调用，取应答中名为 p_strTableName 的表（缺省 program）
        /// </summary>
        public OperateResult<DataTable> YB_DT_Invoke(string p_strFunctionId, string p_strXml, string p_strTableName)
        {
            OperateResult<DataTable> result = new OperateResult<DataTable>();
            string strRes = clsInsZHYBPublic.PostWebservice(p_strFunctionId, p_strXml, false);
            if (string.IsNullOrWhiteSpace(strRes))
            {
                result.ErrorMessage = string.IsNullOrEmpty(clsInsZHYBPublic.m_strLastError) ? "医保中心无应答(" + p_strFunctionId + ")" : clsInsZHYBPublic.m_strLastError;
                return result;
            }
            DataTableCollection dtc = clsInsZHYBPublic.XmlToDataTable(strRes);
            if (dtc == null || !dtc.Contains("program") || dtc["program"].Rows.Count == 0)
            {
                result.ErrorMessage = "医保中心应答无法解析(" + p_strFunctionId + ")";
                return result;
            }
            DataRow drProgram = dtc["program"].Rows[0];
            string strCode = dtc["program"].Columns.Contains("return_code") ? drProgram["return_code"].ToString() : string.Empty;
            if (strCode != "1")
            {
                result.ErrorCode = strCode;
                result.ErrorMessage = dtc["program"].Columns.Contains("return_code_message") ? drProgram["return_code_message"].ToString() : "医保中心交易失败(" + p_strFunctionId + ")";
                return result;
            }
            string strTable = string.IsNullOrEmpty(p_strTableName) ? "program" : p_strTableName;
            result.Content = dtc.Contains(strTable) ? dtc[strTable] : new DataTable(strTable);
            result.IsSuccess = true;
            return result;
        }
    }
}
