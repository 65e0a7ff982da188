/*
 * Converts between DataTable and XML or JSON text. The writers build the XML by hand in a
 * StringBuilder, with one element per row and one child per column, and escape each cell through
 * m_strReplaceMark; the file variants then replace any file already at the given path. The readers
 * load XML into an XmlDocument with external resolution turned off and let DataSet.ReadXml infer a
 * schema, then return the first inferred table. Failures in these are caught and reported as an
 * empty string, null or false; DataTalbeToJson has no such guard.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using jalmeDor;

namespace jalmeDor.Pub.Utility
{
    ///<summary>
    /// 转换封装类：DataTable
    ///</summary>
    public class clsXmlConverter
    {
        /// <summary>
        /// 把DataTable转换成Xml格式
        /// </summary>
        /// <param name="p_dtbSource">数据表</param>
        /// <returns>字符串</returns>
        public static string DataTableToXml(DataTable p_dtbSource)
        {
            string strResult = string.Empty;
            // A null or row-less table yields an empty string, the same value any exception below
            // produces.
            if (p_dtbSource == null || p_dtbSource.Rows.Count == 0)
            {
                return strResult;
            }
            try
            {
                System.Text.StringBuilder objSBuider = new System.Text.StringBuilder();
                objSBuider.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                objSBuider.AppendLine("<items>");
                int intRowCount = p_dtbSource.Rows.Count;
                for (int i = 0; i < intRowCount; i++)
                {
                    objSBuider.AppendLine("    <item>");

                    int intColCount = p_dtbSource.Columns.Count;
                    for (int j = 0; j < intColCount; j++)
                    {
                        // Element names are the lower-cased column names, so a column UserName
                        // becomes <username>, and reading the text back gives lower-case column
                        // names.
                        string strParentName = p_dtbSource.Columns[j].ColumnName.ToLower();
                        // Each value is converted with ToString, trimmed and entity-escaped;
                        // DBNull gives an empty element such as <note></note>.
                        string strParentValue = m_strReplaceMark(p_dtbSource.Rows[i][j].ToString().Trim());

                        // Each cell becomes one indented line; for example, a column Id holding 7
                        // gives <id>7</id>.
                        objSBuider.AppendLine("        <" + strParentName + ">" + strParentValue + "</" + strParentName + ">");
                    }
                    objSBuider.AppendLine("    </item>");
                }
                objSBuider.AppendLine("</items>");
                strResult = objSBuider.ToString();
            }
            catch
            {
                // An exception discards the partial text and returns an empty string.
                strResult = string.Empty;
            }
            return strResult;
        }
        /// <summary>
        /// 把Xml格式转换成DataTable
        /// </summary>
        /// <param name="p_strXml">Xml格式的字符串</param>
        /// <returns>DataTable</returns>
        public static DataTable XmlToDataTable(string p_strXml)
        {
            // Only the empty string is turned away here; other bad input fails in LoadXml and
            // reaches the catch, which returns null.
            if (p_strXml == string.Empty)
            {
                return null;
            }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Clearing XmlResolver stops LoadXml from fetching external DTDs or entities that
                // the text refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(p_strXml);

                DataSet objds = new DataSet();
                // ReadXml infers tables from the element structure; for the output of
                // DataTableToXml, the repeated item elements become rows of a table named item,
                // with each child element as a string column.
                objds.ReadXml(new XmlNodeReader(xmlDoc));

                if (objds.Tables.Count > 0)
                {
                    // Only the first inferred table is returned; nested repeating elements can
                    // make ReadXml infer further related tables, and those are dropped.
                    return objds.Tables[0];
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 把DataTable转换成Xml格式
        /// </summary>
        /// <param name="p_dtbSource">数据表</param>
        /// <param name="p_strXmlPath">xml文件路径(带文件名)</param>
        public static bool DataTableToXmlFile(DataTable p_dtbSource, string p_strXmlPath)
        {
            bool blnResult = false;
            // A null or empty table counts as success, and no file is written or deleted, so a
            // file already at the path stays as it was.
            if (p_dtbSource == null || p_dtbSource.Rows.Count == 0)
            {
                blnResult = true;
                return blnResult;
            }
            try
            {
                // The XML is built in full before the file is touched, so an error while
                // formatting leaves any existing file untouched.
                System.Text.StringBuilder objSBuider = new System.Text.StringBuilder();
                objSBuider.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                objSBuider.AppendLine("<items>");
                int intRowCount = p_dtbSource.Rows.Count;
                FileStream objFStream;
                StreamWriter objStreamWriter;
                for (int i = 0; i < intRowCount; i++)
                {
                    objSBuider.AppendLine("    <item>");

                    int intColCount = p_dtbSource.Columns.Count;
                    for (int j = 0; j < intColCount; j++)
                    {
                        string strParentName = p_dtbSource.Columns[j].ColumnName.ToLower();
                        string strParentValue = m_strReplaceMark(p_dtbSource.Rows[i][j].ToString().Trim());

                        objSBuider.AppendLine("        <" + strParentName + ">" + strParentValue + "</" + strParentName + ">");
                    }
                    objSBuider.AppendLine("    </item>");
                }
                objSBuider.AppendLine("</items>");

                // An existing file is deleted before a new one is created at the same path.
                if (File.Exists(p_strXmlPath))
                {
                    File.Delete(p_strXmlPath);
                }
                objFStream = File.Create(p_strXmlPath);
                // StreamWriter defaults to UTF-8 without a byte order mark, which matches the
                // declaration written above.
                objStreamWriter = new StreamWriter(objFStream);
                objStreamWriter.Write(objSBuider.ToString());
                // Closing the writer flushes the text and also closes the underlying stream, so
                // the FileStream close that follows finds it already closed.
                objStreamWriter.Close();
                objFStream.Close();
                objStreamWriter = null;
                objFStream = null;

                blnResult = true;
            }
            catch
            {
                // Any I/O or formatting error is reported only as false.
                blnResult = false;
            }
            return blnResult;
        }
        /// <summary>
        /// 把DataTable转换成Xml格式
        /// </summary>
        /// <param name="p_dtbSource">数据表</param>
        /// <param name="p_strXmlPath">xml文件路径(带文件名)</param>
        public static bool DataTableToXmlFile(DataTable p_dtbSource, string p_strXmlPath, string p_strItemName, string p_strMainItemName)
        {
            // Works like the two-argument overload, except that p_strMainItemName and
            // p_strItemName supply the root and row element names, and column names keep their
            // case.
            bool blnResult = false;
            if (p_dtbSource == null || p_dtbSource.Rows.Count == 0)
            {
                blnResult = true;
                return blnResult;
            }
            try
            {
                System.Text.StringBuilder objSBuider = new System.Text.StringBuilder();
                // This declaration names no encoding, so XML readers assume UTF-8, which is what
                // StreamWriter writes by default.
                objSBuider.AppendLine("<?xml version=\"1.0\"?>");
                // Root and row names are inserted as given, without escaping; for example, rows
                // and row give <rows><row>...</row></rows>.
                objSBuider.AppendLine("<" + p_strMainItemName + ">");
                int intRowCount = p_dtbSource.Rows.Count;
                FileStream objFStream;
                StreamWriter objStreamWriter;
                for (int i = 0; i < intRowCount; i++)
                {
                    objSBuider.AppendLine("    <" + p_strItemName + ">");

                    int intColCount = p_dtbSource.Columns.Count;
                    for (int j = 0; j < intColCount; j++)
                    {
                        // Column names are not lower-cased here, so a column UserName yields
                        // <UserName>.
                        string strParentName = p_dtbSource.Columns[j].ColumnName;
                        string strParentValue = m_strReplaceMark(p_dtbSource.Rows[i][j].ToString().Trim());

                        objSBuider.AppendLine("        <" + strParentName + ">" + strParentValue + "</" + strParentName + ">");
                    }
                    objSBuider.AppendLine("    </" + p_strItemName + ">");
                }
                objSBuider.AppendLine("</" + p_strMainItemName + ">");

                if (File.Exists(p_strXmlPath))
                {
                    File.Delete(p_strXmlPath);
                }
                objFStream = File.Create(p_strXmlPath);
                objStreamWriter = new StreamWriter(objFStream);
                objStreamWriter.Write(objSBuider.ToString());
                objStreamWriter.Close();
                objFStream.Close();
                objStreamWriter = null;
                objFStream = null;

                blnResult = true;
            }
            catch
            {
                blnResult = false;
            }
            return blnResult;
        }

        /// <summary>
        /// 从xml文件把数据读到DataTable中
        /// </summary>
        /// <param name="p_strXmlPath">xml文件路径(带文件名)</param>
        /// <returns>DataTable</returns>
        public static DataTable XmlFileToDataTable(string p_strXmlPath)
        {
            // Only the empty string is rejected up front; a missing or malformed file makes Load
            // throw, and the catch returns null.
            if (p_strXmlPath == string.Empty)
            {
                return null;
            }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, Load reads only the named file and fetches nothing it refers
                // to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(p_strXmlPath);

                DataSet objds = new DataSet();
                objds.ReadXml(new XmlNodeReader(xmlDoc));

                if (objds.Tables.Count > 0)
                {
                    return objds.Tables[0];
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 替换html标签
        /// </summary>
        /// <param name="p_strContent"></param>
        /// <returns></returns>
        public static string m_strReplaceMark(string p_strContent)
        {
            // Null and empty input both come back as an empty string, never null.
            if (string.IsNullOrEmpty(p_strContent))
            {
                return "";
            }
            // The ampersand must be replaced first. Otherwise the & in entities added later would
            // be escaped again, turning &lt; into &amp;lt;. Example: a<b&c becomes a&lt;b&amp;c.
            string strResult = p_strContent.Replace("&", "&amp;");
            // Once & is done, the remaining four replacements do not affect each other; for
            // example, say "hi" becomes say &quot;hi&quot;.
            strResult = strResult.Replace(">", "&gt;");
            strResult = strResult.Replace("<", "&lt;");
            strResult = strResult.Replace("'", "&apos;");
            strResult = strResult.Replace("\"", "&quot;");
            return strResult;
        }

        /// <summary>
        /// DataTable转成Json格式
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string DataTalbeToJson(DataTable dt)
        {
            // JavaScriptSerializer turns the list of dictionaries into a JSON array with one
            // object per row.
            System.Web.Script.Serialization.JavaScriptSerializer json = new System.Web.Script.Serialization.JavaScriptSerializer();
            // Raising MaxJsonLength from its default lets large tables serialize instead of
            // throwing on length.
            json.MaxJsonLength = int.MaxValue;
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            // dt must not be null; unlike the XML writers, this method has no null check or catch,
            // so exceptions reach the caller.
            foreach (DataRow dataRow in dt.Rows)
            {
                System.Collections.Generic.Dictionary<string, object> dictionary = new System.Collections.Generic.Dictionary<string, object>();  //实例化一个参数集合
                foreach (DataColumn dataColumn in dt.Columns)
                {
                    // Every value is sent as a string: DBNull becomes empty, and numbers take
                    // their current-culture text, so 3.5 may appear as "3.5" or "3,5".
                    string str = dataRow[dataColumn.ColumnName].ToString();
                    // Text that is exactly 0 is blanked, so a count of 0 and a null both serialize
                    // as ""; 0.00 and 00 are kept.
                    if (str == "0")
                    {
                        str = "";
                    }
                   
                    // Keys are the column names, so a row with Id 7 and Name a gives
                    // {"Id":"7","Name":"a"}.
                    dictionary.Add(dataColumn.ColumnName, str);
                }
                arrayList.Add(dictionary); //ArrayList集合中添加键值对
            }
            return json.Serialize(arrayList);  //返回一个json字符串
        }

    }
}
