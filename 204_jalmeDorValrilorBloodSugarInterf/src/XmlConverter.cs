/*
 * Converts between XML text and ADO.NET tables, writes request and response messages to the log,
 * and reads one setting from a local XML file. The parsing methods load the string into an
 * XmlDocument and let DataSet.ReadXml infer tables from it. They return null on empty input, on a
 * parse failure or when no table is produced, so callers must check for null. The two writers
 * build XML by hand, one element per column with the value in CDATA. On any exception they fall
 * back to a fixed result instead of throwing.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Xml;
using jalmeDor.Pub.Utility;
using System.Resources;

using jalmeDor.Base.Global.Info;
using System.Xml;

namespace jalmeDor.Valrilor.BloodSugarInterface.Ctl
{
    public class XmlConverter
    {
        /// <summary>
        /// Xml转DataTable
        /// </summary>
        /// <param name="p_strXml"></param>
        /// <returns></returns>
        public static DataTable XmlToDataTable(string p_strXml)
        {
            // Only the empty string is short-circuited here. A null string passes this check,
            // LoadXml then throws, and the catch returns null. Callers therefore see null for
            // empty, malformed or tableless input alike.
            if (p_strXml == string.Empty)
            {
                return null;
            }
            else
            {
                try
                {
                    XmlDocument objXD = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external DTDs or entities that the
                    // input names.
                    objXD.XmlResolver = null;
                    objXD.LoadXml(p_strXml);
                    DataSet objDs = new DataSet();
                    // ReadXml infers the schema from element structure. For example,
                    // <root><ROW><a>1</a></ROW><ROW><a>2</a></ROW></root> gives a table ROW with
                    // column a and two rows.
                    objDs.ReadXml(new XmlNodeReader(objXD));
                    if (objDs.Tables.Count > 0)
                    {
                        // Only the first inferred table is returned. Any further tables stay in
                        // the DataSet and are not seen by the caller.
                        return objDs.Tables[0];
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
        }

        /// <summary>
        /// Xml转DataSet
        /// </summary>
        /// <param name="p_strXml"></param>
        /// <returns></returns>
        public static DataSet XmlToDataSet(string p_strXml)
        {
            // Same parse as XmlToDataTable, but it hands back the whole DataSet so that every
            // inferred table is reachable. Empty, null or malformed input yields null.
            if (p_strXml == string.Empty)
            {
                return null;
            }
            else
            {
                try
                {
                    XmlDocument objXD = new XmlDocument();
                    objXD.XmlResolver = null;
                    objXD.LoadXml(p_strXml);
                    DataSet objDs = new DataSet();
                    objDs.ReadXml(new XmlNodeReader(objXD));
                    // A DataSet with zero tables is reported as null, not returned empty.
                    if (objDs.Tables.Count > 0)
                    {
                        return objDs;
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
        }

        /// <summary>
        /// Xml转DataTable,tableName为节点名
        /// </summary>
        /// <param name="p_strXml"></param>
        /// <returns></returns>
        public static DataTable XmlToDataTableByNode(string p_strXml, string tableName)
        {
            if (p_strXml == string.Empty)
            {
                return null;
            }
            else
            {
                try
                {
                    XmlDocument objXD = new XmlDocument();
                    objXD.XmlResolver = null;
                    objXD.LoadXml(p_strXml);
                    DataSet objDs = new DataSet();
                    // The XPath "//" + tableName matches the first element of that name anywhere
                    // in the document, and only that subtree is read. For example, tableName "ROW"
                    // gives "//ROW". If nothing matches, the XmlNodeReader receives null and the
                    // catch returns null.
                    objDs.ReadXml(new XmlNodeReader(objXD.SelectSingleNode("//" + tableName)));
                    if (objDs.Tables.Count > 0)
                    {
                        return objDs.Tables[0];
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
        }

        /// <summary>
        /// DataTable转XML
        /// </summary>
        /// <param name="p_dtbSource">DataTable</param>
        /// <returns>XML</returns>
        public static string DataTableToXml(DataTable p_dtbSource)
        {
            string strReturn = string.Empty;
            System.Text.StringBuilder objRetSb = new System.Text.StringBuilder();
            try
            {
                int intRowNum = 0;
                // A null table leaves intRowNum at 0, so the result is an empty string. The output
                // has no root element, only one <ROW> block per row.
                if (p_dtbSource != null) intRowNum = p_dtbSource.Rows.Count;
                for (int i = 0; i < intRowNum; i++)
                {
                    objRetSb.AppendLine("<ROW>");
                    int intColNum = p_dtbSource.Columns.Count;
                    for (int j = 0; j < intColNum; j++)
                    {
                        string strName = p_dtbSource.Columns[j].ColumnName.ToLower();
                        string strValue = p_dtbSource.Rows[i][j].ToString().Trim();
                        // Column names are lowercased and values trimmed. For example, column
                        // "DeptCode" holding " 01 " becomes <deptcode><![CDATA[01]]></deptcode>.
                        objRetSb.AppendLine("<" + strName + ">" + "<![CDATA[" + strValue + "]]>" + "</" + strName + ">");
                    }
                    objRetSb.AppendLine("</ROW>");
                }
            }
            catch
            {
                // Any partial output is discarded. The finally block then reads this new, empty
                // builder, so a failure always returns an empty string.
                objRetSb = new System.Text.StringBuilder();
                strReturn = objRetSb.ToString();
            }
            finally
            {
                strReturn = objRetSb.ToString();
            }
            return strReturn;
        }

        /// <summary>
        /// DataTable转XML
        /// </summary>
        /// <param name="p_dtbSource">DataTable</param>
        /// <returns>XML</returns>
        public static string StationScreenDataTableToXml(DataTable p_dtbSource)
        {
            string strReturn = string.Empty;
            System.Text.StringBuilder objRetSb = new System.Text.StringBuilder();
            try
            {
                // Same row layout as DataTableToXml, but rows are <row> and everything is wrapped
                // in one <data> element. A null or empty table still returns an empty
                // <data></data> pair.
                objRetSb.AppendLine("<data>");
                int intRowNum = 0;
                if (p_dtbSource != null) intRowNum = p_dtbSource.Rows.Count;
                for (int i = 0; i < intRowNum; i++)
                {
                    objRetSb.AppendLine("<row>");
                    int intColNum = p_dtbSource.Columns.Count;
                    for (int j = 0; j < intColNum; j++)
                    {
                        string strName = p_dtbSource.Columns[j].ColumnName.ToLower();
                        string strValue = p_dtbSource.Rows[i][j].ToString().Trim();
                        objRetSb.AppendLine("<" + strName + ">" + "<![CDATA[" + strValue + "]]>" + "</" + strName + ">");
                    }
                    objRetSb.AppendLine("</row>");
                }
                objRetSb.AppendLine("</data>");
            }
            catch
            {
                // On error the caller gets an empty <data> element, not partial rows, so the
                // result always has its root element.
                objRetSb = new System.Text.StringBuilder();
                objRetSb.AppendLine("<data>");
                objRetSb.AppendLine("</data>");
            }
            finally
            {
                strReturn = objRetSb.ToString();
            }
            return strReturn;
        }





        /// <summary>
        /// 记录并输出请求报文和返回报文
        /// </summary>
        /// <param name="p_strInterfaceName">接口名称</param>
        /// <param name="p_strRequest">请求报文</param>
        /// <param name="p_strResponse">返回报文</param>
        public static void m_mthRecordMessages(string p_strInterfaceName, string p_strRequest, string p_strResponse)
        {
            clsLogText objLogText = new clsLogText();
            // Request and response are written as two separate log entries, and an empty or null
            // one is skipped. Only the request entry carries the interface name.
            if (!String.IsNullOrEmpty(p_strRequest))
            {
                objLogText.Log2File("", p_strInterfaceName + " 请求报文：" + p_strRequest);
            }
            if (!String.IsNullOrEmpty(p_strResponse))
            {
                objLogText.Log2File("", "返回报文：" + p_strResponse);
            }
        }


        public static string m_strReadXMLGetWX(string tagname)
        {
            string s = "";
            try
            {
                // The setting file is ApplicationBase followed by bin\LoginFile.xml. If it is
                // absent, nothing is read and the method returns an empty string.
                string strCfgPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "bin\\LoginFile.xml";

                if (File.Exists(strCfgPath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(strCfgPath);
                    // Takes the first register element. If there is none, root is null, the next
                    // line throws, and the catch returns an empty string.
                    XmlNode root = doc.DocumentElement.SelectNodes("//register")[0];
                    // Because the XPath starts with "//", it searches the whole document, not only
                    // under root. For example, tagname "abc" gives "//abc[@key='AnyOne']".
                    XmlNode signxn = root.SelectSingleNode("//" + tagname + "[@key='AnyOne']");
                    if (signxn != null)
                    {
                        // The value attribute is read and trimmed. A matching element without that
                        // attribute throws, and the method returns an empty string.
                        s = signxn.Attributes["value"].Value.ToString().Trim();
                    }
                    else
                    {
                        s = "";
                    }
                }

            }
            catch
            {
                s = "";
            }
            return s;
        }
    }
}
