using System;
using System.Data;
using Newtonsoft.Json.Linq;

namespace Basic
{
    /// <summary>
    /// WebService入参JSON的解析与出参JSON的生成
    /// 入参：{"userInfo":{"userName":..,"password":..},"condition":{"beginTime":..,"endTime":..,"rowAmount":..}}
    /// 出参：{"status":{"resultCode":..,"message":..},"dataArray":..}（与clsRecipeInfoVO同形）
    /// </summary>
    public static class JsonConvert
    {
        /// <summary>
        /// 当前请求解析后的入参（每个请求线程一份）
        /// </summary>
        [ThreadStatic]
        private static JObject m_objInput;

        /// <summary>
        /// 解析入参JSON，供GetDataTable读取
        /// </summary>
        public static void JsonToObject(string p_strJson)
        {
            m_objInput = null;
            if (!string.IsNullOrEmpty(p_strJson))
            {
                m_objInput = JObject.Parse(p_strJson);
            }
        }

        /// <summary>
        /// 取入参中名为p_strNode的节点（对象或对象数组），按p_strColumns建表，每个对象一行
        /// 节点不存在时返回null
        /// </summary>
        public static DataTable GetDataTable(string p_strNode, string[] p_strColumns)
        {
            if (m_objInput == null)
            {
                return null;
            }
            JToken objNode = m_objInput[p_strNode];
            if (objNode == null)
            {
                return null;
            }
            DataTable dtbResult = new DataTable(p_strNode);
            foreach (string strColumn in p_strColumns)
            {
                dtbResult.Columns.Add(strColumn, typeof(string));
            }
            JArray arrRows = objNode as JArray;
            if (arrRows == null)
            {
                arrRows = new JArray(objNode);
            }
            foreach (JToken objRow in arrRows)
            {
                JObject objFields = objRow as JObject;
                if (objFields == null)
                {
                    continue;
                }
                DataRow drNew = dtbResult.NewRow();
                foreach (string strColumn in p_strColumns)
                {
                    JToken objValue = objFields[strColumn];
                    drNew[strColumn] = objValue == null ? string.Empty : objValue.ToString();
                }
                dtbResult.Rows.Add(drNew);
            }
            return dtbResult;
        }

        /// <summary>
        /// 生成出参JSON：返回码、消息、数据（DataTable为行对象数组，null为空数组）
        /// </summary>
        public static string ReturnJson(string p_strResultCode, string p_strMessage, object p_objData)
        {
            JObject objResult = new JObject();
            JObject objStatus = new JObject();
            objStatus["resultCode"] = p_strResultCode;
            objStatus["message"] = p_strMessage;
            objResult["status"] = objStatus;
            objResult["dataArray"] = p_objData == null ? new JArray() : JToken.FromObject(p_objData);
            return objResult.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// 对象（含status与dataArray）直接序列化为出参JSON
        /// </summary>
        public static string ReturnListObject(object p_objResult)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(p_objResult);
        }
    }
}
