/*
 * Converts between XML text and ADO.NET DataSet or DataTable objects, and also logs
 * request/response pairs and reads one value from LoginFile.xml. The parsing methods load the text
 * into an XmlDocument, let DataSet.ReadXml infer tables from it, and return null on empty input,
 * when no table is inferred, or on any failure. The writing methods emit one element per row, with
 * lowercased column names as tags and CDATA values. One writer produces a bare row sequence and
 * the other wraps the rows in a data root. All members are static and share no state.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;
using System.IO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Valrilor.FollowUpWebService.Ctl
{
    public class XmlConverter
    {
        /// <summary>
        /// 把Xml字符串格式化成DataTable
        /// </summary>
        /// <param name="p_strXml"></param>
        /// <returns></returns>
        public static DataTable XmlToDataTable(string p_strXml)
        {
            // Only the exact empty string is caught here; a null reaches LoadXml, whose exception
            // the catch below also turns into null.
            if (p_strXml == string.Empty)
            {
                return null;
            }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the incoming text.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(p_strXml);
                DataSet DataSetXml = new DataSet();
                // ReadXml infers the schema from the node tree: for
                // <root><ROW><a>1</a></ROW><ROW><a>2</a></ROW></root> it builds one table named
                // ROW with column a and two rows.
                DataSetXml.ReadXml(new XmlNodeReader(xmlDoc));
                if (DataSetXml.Tables.Count > 0)
                {
                    // When deeper nesting yields several tables, only the first inferred one is
                    // returned.
                    return DataSetXml.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                // Malformed XML and inference errors both end here, so callers cannot tell a parse
                // failure from input that produced no table.
                return null;
            }
        }

        /// <summary>
        /// 将XML字符串转换为DataSet.
        /// </summary>
        /// <param name="p_strXml">XML字符串.</param>
        /// <returns></returns>
        public static DataSet XmlToDataSet(string p_strXml)
        {
            if (p_strXml == string.Empty)
            {
                return null;
            }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(p_strXml);
                DataSet DataSetXml = new DataSet();
                DataSetXml.ReadXml(new XmlNodeReader(xmlDoc));
                if (DataSetXml.Tables.Count > 0)
                {
                    return DataSetXml;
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
        /// 根据传入节点获取dataTable
        /// </summary>
        /// <param name="p_strXml"></param>
        /// <returns></returns>
        public static DataTable XmlToDataTableByNode(string p_strXml, string tableName)
        {
            if (p_strXml == string.Empty)
            {
                return null;
            }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(p_strXml);
                DataSet DataSetXml = new DataSet();
                // The XPath //tableName takes the first element with that name anywhere in the
                // document and reads only its subtree. For
                // <r><a/><list><ROW><x>1</x></ROW></list></r> with tableName list, the result is
                // the ROW table. A name that is not a valid XPath step throws and returns null.
                DataSetXml.ReadXml(new XmlNodeReader(xmlDoc.SelectSingleNode("//" + tableName)));
                if (DataSetXml.Tables.Count > 0)
                {
                    return DataSetXml.Tables[0];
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
        /// 将DataTable格式化成Xml串
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        public static string DataTableToXml(DataTable p_dtbSource)
        {
            string strXml = string.Empty;
            StringBuilder strBXml = new StringBuilder();
            try
            {
                int rows = 0;
                // A null table counts as zero rows, so the result is an empty string.
                if (p_dtbSource != null)
                {
                    rows = p_dtbSource.Rows.Count;
                }

                for (int i = 0; i < rows; i++)
                {
                    // The output has no enclosing root element, only a sequence of ROW blocks, so
                    // callers must wrap it before parsing it as a document.
                    strBXml.AppendLine("<ROW>");
                    for (int j = 0, col = p_dtbSource.Columns.Count; j < col; j++)
                    {
                        // Tags use the lowercased column name, and values are trimmed and wrapped
                        // in CDATA. Column PatientId holding " 12 " becomes
                        // <patientid><![CDATA[12]]></patientid>, and a DBNull cell gives empty
                        // CDATA.
                        string TitleName = p_dtbSource.Columns[j].ColumnName.ToLower();
                        string TagValue = p_dtbSource.Rows[i][j].ToString().Trim();
                        strBXml.AppendLine("<" + TitleName + "><![CDATA[" + TagValue + "]]></" + TitleName + ">");
                    }

                    strBXml.AppendLine("</ROW>");
                }
            }
            catch
            {
                strBXml = new StringBuilder();
                strXml = strBXml.ToString();
            }
            finally
            {
                // The finally runs after the catch, so on failure the fresh empty builder is
                // returned, never a partial row list.
                strXml = strBXml.ToString();
            }

            return strXml;
        }

        public static string StationScreenDataTableToXml(DataTable p_dtbSource)
        {
            string strXml = string.Empty;
            StringBuilder strBXml = new StringBuilder();
            try
            {
                strBXml.AppendLine("<data>");
                int rows = 0;
                if (p_dtbSource != null)
                {
                    rows = p_dtbSource.Rows.Count;
                }

                for (int i = 0; i < rows; i++)
                {
                    strBXml.AppendLine("<row>");
                    for (int j = 0, col = p_dtbSource.Columns.Count; j < col; j++)
                    {
                        string TitleName = p_dtbSource.Columns[j].ColumnName.ToLower();
                        string TagValue = p_dtbSource.Rows[i][j].ToString().Trim();
                        strBXml.AppendLine("<" + TitleName + "><![CDATA[" + TagValue + "]]></" + TitleName + ">");
                    }

                    strBXml.AppendLine("</row>");
                }
                strBXml.AppendLine("</data>");
            }
            catch
            {
                // Any exception discards the partly built rows and leaves an empty data element,
                // the same shape as an empty or null table.
                strBXml = new StringBuilder();
                strBXml.AppendLine("<data>");
                strBXml.AppendLine("</data>");
            }
            finally
            {
                strXml = strBXml.ToString();
            }
            return strXml;
        }

        /// <summary>
        /// 记录请求及回传配置信息
        /// </summary>
        /// <param name="p_strInterfaceName">接口方法</param>
        /// <param name="p_strRequest">请求参数</param>
        /// <param name="p_strResponse">回传参数</param>
        public static void m_mthRecordMessages(string p_strInterfaceName, string p_strRequest, string p_strResponse)
        {
            // Request and response are written as two separate log entries, each skipped when null
            // or empty; only the request entry carries the interface name.
            clsLogText LogText = new clsLogText();
            if (!string.IsNullOrEmpty(p_strRequest))
            {
                LogText.Log2File("", p_strInterfaceName + " 请求报文：" + p_strRequest);
            }

            if (!string.IsNullOrEmpty(p_strResponse))
            {
                LogText.Log2File("", "返回报文：" + p_strResponse);
            }
        }

        /// <summary>
        /// 读取LoginFile.xml中register节点下子节点的值
        /// </summary>
        /// <param name="tagname">子节点Key值</param>
        /// <returns>子节点value值</returns>
        public static string m_strReadXMLGetWX(string tagname)
        {
            string Activation = string.Empty;
            try
            {
                // The file is looked up in the bin folder under the application base; when it does
                // not exist, the method returns an empty string without reading anything.
                string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "bin\\LoginFile.xml";                
                if (File.Exists(path))//检查文件是否存在
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(path);//加载XML文档
                    // A register element must exist, or indexing yields no node and the call
                    // throws into the catch. The tag lookup then takes the first tagname element
                    // whose key attribute equals AnyOne.
                    XmlNode node = xmldoc.DocumentElement.SelectNodes("//register")[0].SelectSingleNode("//" + tagname + "[@key='AnyOne']");
                    if (node != null)
                    {
                        // The matched element must carry a value attribute; without one, the
                        // access throws and the catch returns an empty string.
                        Activation = node.Attributes["value"].Value.ToString().Trim();
                    }
                    else 
                    {
                        Activation = "";
                    }
                }
            }
            catch
            {
                Activation = "";
            }
            return Activation;
        }
    }
}
