using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;


namespace jalmeDor.Ins.GDTraceCode.Svc
{
    /// <summary>
    /// 追溯码中间件公共: 参数化查询/执行在电子健康卡中间件的基类, 这里加 in 列表与按列取值
    /// </summary>
    public class clsSvc_GDTraceCodeBase : jalmeDor.Valrilor.ElecHealthCode.Svc.clsSvc_ElecHealthCodeBase
    {
        /// <summary>
        /// in 列表的参数占位符 "?, ?, ?"，值追加到 p_lstParam
        /// </summary>
        protected static string m_strInList(List<string> p_lstValue, List<object> p_lstParam)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string strValue in p_lstValue)
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.Append("?");
                p_lstParam.Add(strValue);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 空结果表(列表参数为空时返回)
        /// </summary>
        protected static DataTable m_dtEmpty(params string[] p_strColumns)
        {
            DataTable dt = new DataTable();
            foreach (string strCol in p_strColumns)
                dt.Columns.Add(strCol, typeof(string));
            return dt;
        }

        protected static object m_objValue(DataRow p_dr, string p_strColumn)
        {
            if (p_dr.Table.Columns.Contains(p_strColumn) && !(p_dr[p_strColumn] is DBNull) && p_dr[p_strColumn].ToString().Length > 0)
            {
                return p_dr[p_strColumn];
            }
            return null;
        }

        protected static object m_objDecimal(DataRow p_dr, string p_strColumn)
        {
            object obj = m_objValue(p_dr, p_strColumn);
            decimal dec;
            if (obj != null && decimal.TryParse(obj.ToString(), out dec))
                return dec;
            return null;
        }

        /// <summary>
        /// "yyyy-MM-dd HH:mm:ss" 转日期参数
        /// </summary>
        protected static DateTime m_dtmParse(string p_strTime, DateTime p_dtmDefault)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strTime, out dtm) ? dtm : p_dtmDefault;
        }

        /// <summary>
        /// VO 的公共字符串字段(p_blnWithDecimal 时连同 decimal 字段): 列名(小写) 与 值
        /// </summary>
        protected static void m_mthVOColumns(object p_objVO, List<string> p_lstColumn, List<object> p_lstValue, bool p_blnWithDecimal = false)
        {
            if (p_objVO == null)
            {
                return;
            }
            foreach (FieldInfo objField in p_objVO.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (objField.FieldType == typeof(string) || (p_blnWithDecimal && objField.FieldType == typeof(decimal)))
                {
                    p_lstColumn.Add(objField.Name.ToLower());
                    p_lstValue.Add(objField.GetValue(p_objVO));
                }
            }
        }

        /// <summary>
        /// insert into 表 (列...) values (?...)
        /// </summary>
        protected long m_lngInsert(string p_strTable, List<string> p_lstColumn, List<object> p_lstValue)
        {
            StringBuilder sbMarks = new StringBuilder();
            for (int i = 0; i < p_lstColumn.Count; i++)
            {
                sbMarks.Append(i == 0 ? "?" : ", ?");
            }
            string strSQL = "insert into " + p_strTable + " (" + string.Join(", ", p_lstColumn.ToArray()) + ") values (" + sbMarks.ToString() + ")";
            return m_lngExecute(strSQL, p_lstValue.ToArray());
        }

        /// <summary>
        /// 应答表首行(连同列定义)写成 XML, 存入 content 列
        /// </summary>
        public static string s_strRowXml(DataTable p_dt)
        {
            if (p_dt == null || p_dt.Rows.Count == 0)
                return null;
            DataTable dtRow = p_dt.Clone();
            dtRow.TableName = "row";
            dtRow.ImportRow(p_dt.Rows[0]);
            using (System.IO.StringWriter sw = new System.IO.StringWriter())
            {
                dtRow.WriteXml(sw, XmlWriteMode.WriteSchema);
                return sw.ToString();
            }
        }

        /// <summary>
        /// 每行的 content_txt(应答 XML)还原成列并入该行; 已有值的同名列不覆盖
        /// </summary>
        public static void s_mthMergeContent(DataTable p_dt)
        {
            if (!p_dt.Columns.Contains("content_txt"))
                return;
            foreach (DataRow dr in p_dt.Rows)
            {
                if (dr["content_txt"] is DBNull || dr["content_txt"].ToString().Length == 0)
                    continue;
                DataTable dtContent = new DataTable();
                using (System.IO.StringReader sr = new System.IO.StringReader(dr["content_txt"].ToString()))
                    dtContent.ReadXml(sr);
                if (dtContent.Rows.Count == 0)
                    continue;
                foreach (DataColumn dc in dtContent.Columns)
                {
                    if (!p_dt.Columns.Contains(dc.ColumnName))
                        p_dt.Columns.Add(dc.ColumnName, typeof(string));
                    if (dr[dc.ColumnName] is DBNull)
                        dr[dc.ColumnName] = dtContent.Rows[0][dc].ToString();
                }
            }
        }
    }
}
