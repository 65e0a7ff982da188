using System;
using System.Data;
using Newtonsoft.Json.Linq;

namespace jalmeDor.Base.GeneralInterface.GeneralUtil
{
    /// <summary>
    /// 数据集转 json
    /// </summary>
    public static class cls_TableToJson
    {
        /// <summary>
        /// 数据表转 json: p_intType 为 0 时是全部行组成的数组, 否则是第一行的对象 (无行时为 {})。
        /// p_strDetailNames 中的列 (m_CompareTab 并入的从表) 写成行数组, 为空时写成 []。
        /// 表为 null 时返回 "[]" (p_intType 为 0) 或 "{}"。
        /// </summary>
        public static string DataTableToJsonList(DataTable p_dtbSource, int p_intType, params string[] p_strDetailNames)
        {
            JArray arr = m_arrTable(p_dtbSource, p_strDetailNames);
            if (p_intType == 0)
            {
                return arr.ToString(Newtonsoft.Json.Formatting.None);
            }
            return (arr.Count > 0 ? arr[0] : new JObject()).ToString(Newtonsoft.Json.Formatting.None);
        }

        private static JArray m_arrTable(DataTable p_dtbSource, string[] p_strDetailNames)
        {
            JArray arr = new JArray();
            if (p_dtbSource == null)
            {
                return arr;
            }
            foreach (DataRow dr in p_dtbSource.Rows)
            {
                JObject obj = new JObject();
                foreach (DataColumn col in p_dtbSource.Columns)
                {
                    object value = dr[col];
                    bool blnIsDetail = col.DataType == typeof(DataTable) || (p_strDetailNames != null && Array.IndexOf(p_strDetailNames, col.ColumnName) >= 0);
                    if (blnIsDetail)
                    {
                        obj[col.ColumnName] = m_arrTable(value as DataTable, p_strDetailNames);
                    }
                    else if (value == null || value == DBNull.Value)
                    {
                        obj[col.ColumnName] = "";
                    }
                    else if (value is DateTime)
                    {
                        obj[col.ColumnName] = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        obj[col.ColumnName] = JToken.FromObject(value);
                    }
                }
                arr.Add(obj);
            }
            return arr;
        }
    }
}
