/*
 * Converts between XML text and ADO.NET data. The parse methods load a string into an XmlDocument
 * and let DataSet.ReadXml infer tables from it. They return one table or the whole set, and turn
 * empty input, no tables or any exception into null. The build methods go the other way: they
 * append one element per line to a StringBuilder, take tag names straight from the caller or from
 * column names, and escape only element text with SecurityElement.Escape. The reply builders write
 * a <res> element holding a result code, a description and the cells of row 0; two small helpers
 * log request/response pairs and coerce objects to decimal.
 */
using System;
using System.Data;
using System.Text;
using System.Xml;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// Turns interface XML into DataTable or DataSet objects and builds the reply XML by joining
    /// strings. Cell values and the given result code and message are escaped as XML text.
    /// </summary>
    public class XmlConverter
    {
        /// <summary>
        /// XML格式转换成DataTable  
        /// </summary>
        /// <param name="p_strXml">XML字符串</param>
        public static DataTable XmlToDataTable(string p_strXml, string tableName = null)
        {
            // Only the empty string returns early. A null string goes on into the try, where
            // loading fails and the catch returns null.
            if (p_strXml == string.Empty)
            {
                return null;
            }
            try
            {
                XmlDocument objXmlDocument = new XmlDocument();
                // With no resolver, external DTDs or entities that the XML refers to are not
                // fetched while loading.
                objXmlDocument.XmlResolver = null;
                objXmlDocument.LoadXml(p_strXml);
                DataSet objDataSet = new DataSet();
                System.Xml.XmlReader objXmlReader = new XmlNodeReader(objXmlDocument);
                // ReadXml infers the schema: repeated elements that have child elements become
                // rows of a table named after the element, so one XML string can yield several
                // tables.
                objDataSet.ReadXml(objXmlReader);
                if (objDataSet.Tables.Count > 0)
                {
                    // The name is used only when there is more than one table, and Tables[name]
                    // gives null for an unknown name. With a single table or no name, the first
                    // inferred table is returned and any given name is ignored.
                    if (objDataSet.Tables.Count > 1 && !string.IsNullOrEmpty(tableName))
                    {
                        return objDataSet.Tables[tableName];
                    }
                    else
                    {
                        return objDataSet.Tables[0];
                    }
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// XML格式转换成DataTable  
        /// </summary>
        /// <param name="p_strXml">XML字符串</param>
        public static DataTable XmlToDataTableByNode(string p_strXml, string tableName)
        {
            if (p_strXml == string.Empty)
            {
                return null;
            }
            try
            {
                XmlDocument objXmlDocument = new XmlDocument();
                objXmlDocument.XmlResolver = null;
                objXmlDocument.LoadXml(p_strXml);
                DataSet objDataSet = new DataSet();
                // The // XPath picks the first element with this name anywhere in the document,
                // and only that subtree is read, so tableName must be a valid XML name. If nothing
                // matches, node is null, the reader cannot be built and the catch returns null.
                XmlNode node = objXmlDocument.SelectSingleNode("//" + tableName);
           
                System.Xml.XmlReader objXmlReader = new XmlNodeReader(node);
                objDataSet.ReadXml(objXmlReader);
                if (objDataSet.Tables.Count > 0)
                {
                    return objDataSet.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same parse as XmlToDataTable, but it returns the whole inferred DataSet, or null when it
        /// has no tables or parsing fails.
        /// </summary>
        public static DataSet XmlToDataSet(string p_strXml)
        {
            if (p_strXml == string.Empty)
            {
                return null;
            }
            try
            {
                XmlDocument objXmlDocument = new XmlDocument();
                objXmlDocument.XmlResolver = null;
                objXmlDocument.LoadXml(p_strXml);
                DataSet objDataSet = new DataSet();
                System.Xml.XmlReader objXmlReader = new XmlNodeReader(objXmlDocument);
                objDataSet.ReadXml(objXmlReader);
                if (objDataSet.Tables.Count > 0)
                {
                    return objDataSet;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// DataTable格式转换成XML格式
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <param name="rootNodeName">DataSet的名称</param>
        /// <param name="childNodeName">该DataSet中数据table的名称</param>
        public static string DataTableToXml(DataTable dt, string rootNodeName, string childNodeName)
        {
            StringBuilder sbXml = new StringBuilder();
            // Example: rootNodeName "list", childNodeName "item" and one row with a=1 and b="x&y"
            // give <list>, <item>, <a>1</a>, <b>x&amp;y</b>, </item>, </list>, each on its own
            // line. Without a childNodeName the cells of all rows sit side by side under the root.
            // A null table gives just the root pair.
            sbXml.AppendLine("<" + rootNodeName + ">");
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(childNodeName))
                    {
                        sbXml.AppendLine("<" + childNodeName + ">");
                    }

                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Column names go into the tags unescaped, so they must already be valid
                        // XML names. DBNull cells convert to an empty string and give an empty
                        // element.
                        sbXml.AppendLine("<" + dt.Columns[j].ColumnName + ">" + System.Security.SecurityElement.Escape(Convert.ToString(dt.Rows[i][j])) + "</" + dt.Columns[j].ColumnName + ">");
                    }
                    if (!string.IsNullOrEmpty(childNodeName))
                    {
                        sbXml.AppendLine("</" + childNodeName + ">");
                    }
                }
            }
            sbXml.AppendLine("</" + rootNodeName + ">");
            return sbXml.ToString();
        }
        /// <summary>
        /// Requires a non-empty string, because Substring(0, 1) throws on an empty one. "userName"
        /// becomes "UserName" and the rest of the string is untouched.
        /// </summary>
        public static string ToPascal(string s)
        {
            return s.Substring(0, 1).ToUpper() + s.Substring(1);
        }
        /// <summary>
        /// Mirror of ToPascal with the same non-empty requirement: "UserName" becomes "userName".
        /// </summary>
        public static string ToCamel(string s)
        {
            return s.Substring(0, 1).ToLower() + s.Substring(1);
        }

        /// <summary>
        /// Writes only row 0 under a fixed &lt;program&gt; root, so the table needs at least one
        /// row or the Rows[0] access throws.
        /// </summary>
        public static string DataTableToXml(DataTable dt)
        {
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendLine("<program>");

            for (int j = 0; j < dt.Columns.Count; j++)
            {
                sbXml.AppendLine("<" + dt.Columns[j].ColumnName + ">" + System.Security.SecurityElement.Escape(Convert.ToString(dt.Rows[0][j])) + "</" + dt.Columns[j].ColumnName + ">");
            }

            sbXml.AppendLine("</program>");
            return sbXml.ToString();
        }
        /// <summary>
        /// 创建返回检索结果XML
        /// </summary>
        /// <param name="dt">结果</param>
        /// <param name="ResultCode">返回处理代码</param>
        /// <param name="ErrorMsg">错误信息</param>
        /// <returns>string</returns>
        public static string DataTableToXmlCharge(DataTable dt, string ResultCode, string ErrorMsg)
        {
            // Only row 0 goes into <payInfo>. An empty table gives an empty <payInfo>.
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendLine("<res>");
            // SecurityElement.Escape returns null for a null argument, so a null code or message
            // yields an empty element rather than an error.
            sbXml.AppendLine("<resultCode>" + System.Security.SecurityElement.Escape(ResultCode) + "</resultCode>");
            sbXml.AppendLine("<resultDesc>" + System.Security.SecurityElement.Escape(ErrorMsg) + "</resultDesc>");
            sbXml.AppendLine("<payInfo>");
            // The row-count test sits in the loop condition, and that is what keeps an empty table
            // from reaching Rows[0]. dt itself must not be null.
            for (int j = 0; dt.Rows.Count > 0 && j < dt.Columns.Count; j++)
            {
                sbXml.AppendLine("<" + dt.Columns[j].ColumnName + ">" + System.Security.SecurityElement.Escape(Convert.ToString(dt.Rows[0][j])) + "</" + dt.Columns[j].ColumnName + ">");
            }
            sbXml.AppendLine("</payInfo>");
            sbXml.AppendLine("</res>");
            return sbXml.ToString();
        }
        public static void m_mthRecordMessages(string p_strInterfaceName, string p_strRequest, string p_strResponse)
        {
            clsLogText objLogText = new clsLogText();
            // The text is framed by dashed lines and labels the request and the response before it
            // goes to both the error log and the console.
            string strMsg = System.Environment.NewLine + "-------------------------------------------------------" + System.Environment.NewLine +
                "请求报文：" + System.Environment.NewLine + p_strRequest + System.Environment.NewLine + "返回报文：" + System.Environment.NewLine +
                p_strResponse + System.Environment.NewLine + "-------------------------------------------------------";
            objLogText.LogError(strMsg);
            Console.WriteLine(strMsg);
        }

        public static decimal m_decConvertObjToDecimal(object p_objValue)
        {
            decimal result;
            result = 0;
            // Null gives 0 without a conversion attempt. Any value Convert.ToDecimal rejects, such
            // as DBNull or "abc", also gives 0, while "12.5" gives 12.5 under a culture that uses
            // '.' as its decimal separator.
            if (p_objValue != null)
            {
                try
                {
                    result = Convert.ToDecimal(p_objValue);
                }
                catch
                {
                    result = 0;
                }
            }
            return result;
        }

        #region 自有库外网创建餐卡返回xml
        /// <summary>
        /// 创建自有库餐卡XML
        /// </summary>
        /// <param name="p_dtbSource">结果集</param>
        /// <returns>string</returns>
        public static string DataTableToXmlCreateCard(DataTable p_dtbSource)
        {
            string sValue = string.Empty;
            StringBuilder sbXml = new StringBuilder();
            try
            {
                sbXml.AppendLine("<res>");
                int icount = 0;
                if (p_dtbSource != null && p_dtbSource.Rows.Count > 0)
                {
                    sbXml.AppendLine("<resultCode>0</resultCode>");
                    sbXml.AppendLine("<resultDesc></resultDesc>");
                    // icount is fixed at 1, so the loop below runs once and only row 0 is written
                    // even when the table has more rows.
                    icount = 1;

                    for (int i = 0; i < icount; i++)
                    {
                        int iColCount = p_dtbSource.Columns.Count;
                        for (int j = 0; j < iColCount; j++)
                        {
                            // Tags are the lowercased column names and values are trimmed before
                            // escaping. For example, column CardNo with value " 0012 " gives
                            // <cardno>0012</cardno>.
                            string strName = p_dtbSource.Columns[j].ColumnName.ToLower();
                            string strValue = System.Security.SecurityElement.Escape(p_dtbSource.Rows[0][j].ToString().Trim());
                            sbXml.AppendLine("<" + strName + ">" + strValue + "</" + strName + ">");
                        }
                    }
                }
                else
                {
                    // A null or row-less table is reported with code -1 and a fixed failure text.
                    sbXml.AppendLine("<resultCode>-1</resultCode>");
                    sbXml.AppendLine("<resultDesc>失败，请检查····</resultDesc>");
                }
                sbXml.AppendLine("</res>");

            }
            catch (Exception ex)
            {
                // Everything written before the exception is discarded: a fresh builder holds only
                // code 1 and the exception text, and finally turns whichever builder is current
                // into the return value.
                sbXml = new StringBuilder();
                sbXml.AppendLine("<res>");
                sbXml.AppendLine("<resultCode>1</resultCode>");
                sbXml.AppendLine("<resultDesc>" + ex.ToString() + "</resultDesc>");
                sbXml.AppendLine("</res>");
            }
            finally
            {
                sValue = sbXml.ToString();
            }

            return sValue;
        }
        
        #endregion

        #region SMF工银接口
        /// <summary>
        /// 创建返回检索结果XML
        /// </summary>
        /// <param name="p_dtbInfo">用户信息</param>
        /// <param name="ResultCode">ResultCode</param>
        /// <param name="ErrorMsg">ErrorMsg</param>
        /// <returns>string</returns>
        public static string DataTableToXmlReturnInfo(DataTable p_dtbInfo, string ResultCode, string ErrorMsg)
        {
            string sValue = string.Empty;
            StringBuilder sbXml = new StringBuilder();
            try
            {
                sbXml.AppendLine("<res>");
                sbXml.AppendLine("<resultCode>" + System.Security.SecurityElement.Escape(ResultCode) + "</resultCode>");
                sbXml.AppendLine("<resultDesc>" + System.Security.SecurityElement.Escape(ErrorMsg) + "</resultDesc>");
                // With a null or empty table the reply carries only the result code and
                // description.
                if (p_dtbInfo != null)
                {
                    if (p_dtbInfo.Rows.Count > 0)
                    {
                        for (int j = 0; j < p_dtbInfo.Columns.Count; j++)
                        {
                            string strName = p_dtbInfo.Columns[j].ColumnName;
                            // Only the first character is uppercased, and one-character names are
                            // left as they are. For example, column userName with value " abc "
                            // gives <UserName>abc</UserName>.
                            if (strName.Length > 1)
                            {
                                strName = strName[0].ToString().ToUpper() + strName.Substring(1, strName.Length - 1);
                            }
                            string strValue = System.Security.SecurityElement.Escape(p_dtbInfo.Rows[0][j].ToString().Trim());
                            sbXml.AppendLine("<" + strName + ">" + strValue + "</" + strName + ">");
                        }
                    }
                }
                
                sbXml.AppendLine("</res>");

            }
            catch (Exception ex)
            {
                // On an exception the partial output is replaced by a reply with code -1 and the
                // exception text, and finally returns that instead.
                sbXml = new StringBuilder();
                sbXml.AppendLine("<res>");
                sbXml.AppendLine("<resultCode>-1</resultCode>");
                sbXml.AppendLine("<resultDesc>" + ex.ToString() + "</resultDesc>");
                sbXml.AppendLine("</res>");
            }
            finally
            {
                sValue = sbXml.ToString();
            }

            return sValue;
        }
        #endregion
    }
}
