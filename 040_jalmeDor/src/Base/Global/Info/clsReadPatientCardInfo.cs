/*
 * Reads a patient's identity data from a social insurance card through native functions of a card
 * driver DLL, gets a title table for the current hjalriria ID through a global data service proxy,
 * and converts between XML text, DataSet/DataTable objects and XML files. The card method opens
 * the device and reads the card number first, then each personal item in a fixed order. It closes
 * the device and only then fills an ExtendCardInfo; at the first failing step it returns false
 * with a message instead. The XmlConverter methods build on each other: XmlToDataTable parses
 * through XmlToDataSet, m_mthSaveXml writes what DataTableToXml produces, and m_mthReadXmlValue
 * reads such a file back through XmlToDataTable. Every XmlConverter method logs exceptions through
 * clsLogText and returns null, an empty string or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using System.Xml;
using System.IO;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// clsReadPatientCardInfo
    /// 功能：读取读卡器信息
    /// </summary>
    public class clsReadPatientCardInfo
    {
        #region 卡读取相关声明

        /// <summary>
        /// 打开社会保障卡
        /// </summary>
        /// <param name="devtype">设备类型</param>
        /// <param name="devname">设备名</param>
        /// <param name="USlot_No">非接槽(0和1)</param>
        /// <param name="SamSlot_No">SAM卡(0与1)</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        [DllImport("Gwi_SocialInsurance_Driver.dll")]
        public static extern int SocialInsurance_Open(string devtype, string devname, int USlot_No, int SamSlot_No, StringBuilder ErrorMessage);

        /// <summary>
        /// 读取社保卡
        /// </summary>
        /// <param name="wItemFlag">读取条目标识</param>
        /// <param name="nSeqID">卡序号</param>
        /// <param name="buffer">缓存</param>
        /// <param name="outlen">读取信息长度</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        [DllImport("Gwi_SocialInsurance_Driver.dll")]
        public static extern int SocialInsurance_Read(int wItemFlag, int nSeqID, StringBuilder buffer, StringBuilder outlen, StringBuilder ErrorMessage);

        /// <summary>
        /// 读取社保卡银行信息
        /// </summary>
        /// <param name="wItemFlag">读取条目标识</param>
        /// <param name="buffer">缓存</param>
        /// <param name="outlen">读取信息长度</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        [DllImport("Gwi_SocialInsurance_Driver.dll")]
        public static extern int SocialInsurance_ReadPboc(int wItemFlag, StringBuilder buffer, StringBuilder outlen, StringBuilder ErrorMessage);

        /// <summary>
        /// 关闭社会保障卡
        /// </summary>
        /// <returns></returns>
        [DllImport("Gwi_SocialInsurance_Driver.dll")]
        public static extern int SocialInsurance_Close();

        /// <summary>
        /// 16进制字符转int
        /// </summary>
        /// <param name="hexChar">16进制字符</param>
        /// <returns>返回数值</returns>
        private static int HexChar2Value(String hexChar)
        {
            // Maps one hexadecimal digit in either case to its value from 0 to 15. Anything else
            // falls to the default and yields 0: a longer string, null, or a letter outside a–f.
            // For example the letter "O" returns 0 and "B" returns 11, so the item flags built
            // from these calls below come out as 10, 11 and 13.
            switch (hexChar)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    // Only reached for a single decimal digit, so Convert.ToInt32 cannot fail
                    // here.
                    return System.Convert.ToInt32(hexChar);

                case "a":
                case "A":
                    return 10;
                case "b":
                case "B":
                    return 11;
                case "c":
                case "C":
                    return 12;
                case "d":
                case "D":
                    return 13;
                case "e":
                case "E":
                    return 14;
                case "f":
                case "F":
                    return 15;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 根据卡号读取卡硬件中的信息-厚德社会保障卡读取
        /// </summary>
        /// <param name="p_intExtendCardType">卡类型</param>
        /// <param name="p_strExtendCardNo">卡号</param>
        /// <returns>返回卡信息</returns>
        public bool m_blnReadCard_CPYB(int p_intExtendCardType, string p_strExtendCardNo, out ExtendCardSupporter.ExtendCardInfo p_objExtendCardInfo, out string p_strErrorMessage)
        {
            // Both out parameters are set up front, so an early false return still hands back an
            // ExtendCardInfo object, with the message filled in by the step that failed.
            p_strErrorMessage = "";
            p_objExtendCardInfo = new ExtendCardSupporter.ExtendCardInfo();
            string patName = string.Empty;
            string patSex = string.Empty;
            string patBirthday = string.Empty;
            string patIdCard = string.Empty;
            string patCardNo = string.Empty;
            string patPatzlx = string.Empty;
            string patMZ = string.Empty;
            // One error buffer is handed to every native call, and each failure message below
            // appends whatever text it holds at that moment.
            StringBuilder ErrorMessage = new StringBuilder(256);
            //打开社会保障卡
            int int_SocialInsurance_Open = SocialInsurance_Open("HD100", "AUTO", 1, 18, ErrorMessage);
            string patPatientCard = "";//his病人号
            //判断返回值
            if (int_SocialInsurance_Open == 0)
            {
                //读取社会保障卡信息
                StringBuilder buffer = new StringBuilder(256);
                // The same buffer and outlen builders are reused for every read; each result is
                // copied out with ToString right after its call succeeds, before the next read
                // reuses them.
                StringBuilder outlen = new StringBuilder(256);
                // Zero is treated as success for every driver call in this method; any other
                // return value ends the read with the driver's error text.
                if (SocialInsurance_ReadPboc(87, buffer, outlen, ErrorMessage) == 0)
                {
                    // The card number passed in is replaced by what the reader returns, so a
                    // successful result never carries the caller's value. A value longer than 19
                    // characters keeps only its first 19; e.g. 25 characters keep positions 0 to
                    // 18.
                    p_strExtendCardNo = buffer.ToString();
                    if (p_strExtendCardNo.Length > 19)
                    {
                        p_strExtendCardNo = p_strExtendCardNo.Substring(0, 19);
                    }
                }
                else
                {
                    p_strErrorMessage = "读取社保卡号失败！" + ErrorMessage.ToString();
                    return false;
                }
                //再次调用以将SAM卡激活，原因:SAM卡在弹电后第一次操作是会出错，所以每次调用先调用一次op_PROC
                SocialInsurance_Open("HD100", "AUTO", 1, 18, ErrorMessage);
                // If a later read fails, the caller still receives an object carrying this card
                // number; on success the object is replaced after the device closes.
                p_objExtendCardInfo.CardNo = p_strExtendCardNo;

                #region 身份证号
                // Item flag 8 with sequence 0 fills the ID card value; the remaining items are
                // read one by one in this order, each with its own failure message.
                if (SocialInsurance_Read(8, 0, buffer, outlen, ErrorMessage) == 0)
                {
                    patIdCard = buffer.ToString();
                }
                else
                {
                    p_strErrorMessage = "读取社保卡身份证失败！" + ErrorMessage.ToString();
                    return false;
                }
                #endregion
                #region 读取姓名
                if (SocialInsurance_Read(9, 0, buffer, outlen, ErrorMessage) == 0)
                {
                    patName = buffer.ToString();
                }
                else
                {
                    p_strErrorMessage = "读取社保卡姓名失败！" + ErrorMessage.ToString();
                    return false;
                }
                #endregion

                #region 性别
                // The flag evaluates to HexChar2Value("O") + HexChar2Value("A") = 0 + 10 = 10. The
                // result is trimmed, and only "1" or "2" map to a named sex; every other value,
                // including an empty one, becomes 未知.
                if (SocialInsurance_Read(Convert.ToInt32(HexChar2Value("O") + HexChar2Value("A")), 0, buffer, outlen, ErrorMessage) == 0)
                {
                    patSex = buffer.ToString();
                    if (patSex.Trim().Equals("1"))
                    {
                        patSex = "男";
                    }
                    else if (patSex.Trim().Equals("2"))
                    {
                        patSex = "女";
                    }
                    else
                    {
                        patSex = "未知";
                    }
                }
                else
                {
                    p_strErrorMessage = "读取社保卡性别失败！" + ErrorMessage.ToString();
                    return false;
                }
                #endregion

                #region 民族
                // The flag is 0 + 11 = 11. Only the code "01" is turned into a name; every other
                // code is stored as 未知.
                if (SocialInsurance_Read(Convert.ToInt32(HexChar2Value("O") + HexChar2Value("B")), 0, buffer, outlen, ErrorMessage) == 0)
                {
                    patMZ = buffer.ToString();
                    if (patMZ.Trim().Equals("01"))
                    {
                        patMZ = "汉族";
                    }
                    else
                    {
                        patMZ = "未知";
                    }
                }
                else
                {
                    p_strErrorMessage = "读取社保卡民族失败！" + ErrorMessage.ToString();
                    return false;
                }
                #endregion

                #region 读取出生年月日
                // The flag is 0 + 13 = 13; the birthday text is stored exactly as returned, with
                // no parsing or trimming.
                if (SocialInsurance_Read(Convert.ToInt32(HexChar2Value("O") + HexChar2Value("D")), 0, buffer, outlen, ErrorMessage) == 0)
                {
                    patBirthday = buffer.ToString();
                }
                else
                {
                    p_strErrorMessage = "读取社保卡出生日期失败！" + ErrorMessage.ToString();
                    return false;
                }
                #endregion


            }
            else
            {
                // Reached when the first open returns non-zero; no item is read in that case.
                p_strErrorMessage = "社保卡连接失败！" + ErrorMessage.ToString();
                return false;
            }
            //关闭设备
            if (SocialInsurance_Close() != 0)
            {
                // SocialInsurance_Close takes no error buffer, so the text appended here is
                // whatever the earlier calls left in ErrorMessage. A close failure discards all
                // the data already read.
                p_strErrorMessage = "关闭设备失败！" + ErrorMessage.ToString();
                return false;
            }
            #region 数据加载
            // A fresh object replaces the one used while reading, so every field the caller sees
            // on success is set in this section.
            p_objExtendCardInfo = new ExtendCardSupporter.ExtendCardInfo();
            p_objExtendCardInfo.IsFromReadCard = true;
            p_objExtendCardInfo.CardType = p_intExtendCardType;
            p_objExtendCardInfo.CardNo = p_strExtendCardNo;
            p_objExtendCardInfo.PatientCard = "";

            // patPatientCard is still empty here, so PatientCard becomes the possibly truncated
            // card number read from the card.
            if (patPatientCard == "")
            {
                p_objExtendCardInfo.PatientCard = p_strExtendCardNo;
            }
            else
            {
                p_objExtendCardInfo.PatientCard = patPatientCard;
            }

            p_objExtendCardInfo.Name = patName;
            p_objExtendCardInfo.Sex = patSex;
            p_objExtendCardInfo.National = patMZ;
            p_objExtendCardInfo.Birthday = patBirthday;
            p_objExtendCardInfo.IdCard = patIdCard;
            p_objExtendCardInfo.YBType = patPatzlx;
            #endregion

            return true;
        }
        #endregion

    }//clsReadPatientCardInfo

    /// <summary>
    /// clsTitleTool
    /// </summary>
    public class clsTitleTool
    {
        /// <summary>通过医院ID获取题头，页脚等</summary>
        /// <param name="p_dtbResult">返回值</param>
        /// <returns>数据库操作语句影响行数</returns>
        public long m_lngGetTitleByHjalririaID(out DataTable p_dtbResult)
        {
            // Returns 0 with a null table when the service call throws; the error is only logged,
            // so callers must check the table for null. The hjalriria ID is taken from the global
            // hjalriria object at call time.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsGlobalDataSvc Inf_GlobalData_Svc = null;
            try
            {
                // A new proxy is obtained from clsServiceProxyFactory on every call rather than
                // kept between calls.
                Inf_GlobalData_Svc = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                lngRes = Inf_GlobalData_Svc.m_lngGetTitleByHjalririaID(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (Inf_GlobalData_Svc != null)
                    Inf_GlobalData_Svc = null;
            }
            return lngRes;
        }
    }

    /// <summary>
    /// XmlConverter
    /// </summary>
    public class XmlConverter
    {
        /// <summary>
        /// XmlToDataTable
        /// </summary>
        /// <param name="p_strSign">标识</param>
        /// <param name="p_strXml">XML格式字符串</param>
        /// <returns>DataTable</returns>
        public static DataTable XmlToDataTable(string p_strSign, string p_strXml)
        {
            // Returns the first table whose name equals p_strSign ignoring case; e.g. the sign
            // "datarow" matches a table named "DataRow". Null comes back for blank or unparseable
            // XML and when no table matches. It also comes back for a null sign, because ToUpper
            // on null throws inside the try and the exception is logged.
            DataSet dst = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strXml))
                {
                    dst = XmlToDataSet(p_strXml);
                    if (dst != null && dst.Tables.Count > 0)
                    {
                        foreach (DataTable dtb in dst.Tables)
                        {
                            if (dtb.TableName.ToUpper() == p_strSign.ToUpper())
                            {
                                return dtb;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp.ToString());
            }
            return null;
        }

        /// <summary>
        /// XmlToDataTable
        /// </summary>
        /// <param name="p_strXml">XML格式字符串</param>
        /// <returns>DataTable</returns>
        public static DataTable XmlToDataTable(string p_strXml)
        {
            // Same parsing path as the overload above, but it takes the first table in the set
            // without checking its name.
            DataSet dst = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strXml))
                {
                    dst = XmlToDataSet(p_strXml);
                    if (dst != null && dst.Tables.Count > 0)
                    {
                        return dst.Tables[0];
                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp.ToString());
            }
            return null;
        }

        /// <summary>
        /// XmlToDataSet
        /// </summary>
        /// <param name="p_strXml">XML格式字符串</param>
        /// <returns>DataSet</returns>
        public static DataSet XmlToDataSet(string p_strXml)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strXml))
                {
                    // Surrounding whitespace is trimmed because LoadXml rejects any content before
                    // an XML declaration.
                    string strHalfWidth = p_strXml.Trim();
                    using (MemoryStream objStream = new MemoryStream())
                    {
                        XmlDocument doc = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external DTDs or entities that
                        // the text refers to.
                        doc.XmlResolver = null;
                        doc.LoadXml(strHalfWidth);
                        DataSet ds = new DataSet();
                        // ReadXml infers the schema from the elements. For text made by
                        // DataTableToXml, the root DataTable element becomes the DataSet and each
                        // DataRow element a row of a table named DataRow. That table holds
                        // DataRowCount and every column, all read back as strings.
                        ds.ReadXml(new XmlNodeReader(doc));
                        // A document from which no table can be inferred returns null instead of
                        // an empty DataSet.
                        if (ds.Tables.Count > 0)
                        {
                            return ds;
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp.ToString());
            }
            return null;
        }

        /// <summary>
        /// DataTableToXml
        /// </summary>
        /// <param name="p_dtbResult">DataTable</param>
        /// <returns>Xml字符串</returns>
        public static string DataTableToXml(DataTable p_dtbResult)
        {
            string strXml = "";
            try
            {
                // Nothing is written for a null table or one with no columns or no rows. The empty
                // string returned then makes m_mthSaveXml skip saving.
                if (p_dtbResult != null && p_dtbResult.Columns.Count > 0 && p_dtbResult.Rows.Count > 0)
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Indent = true;
                        // UTF8Encoding(false) writes no byte-order mark, so the string decoded
                        // below starts directly with the XML declaration and can be passed back to
                        // LoadXml.
                        settings.Encoding = new UTF8Encoding(false);
                        settings.NewLineChars = Environment.NewLine;
                        using (XmlWriter writer = XmlWriter.Create(memStream, settings))
                        {
                            writer.WriteStartDocument();
                            writer.WriteStartElement("DataTable");
                            for (int intRow = 0; intRow < p_dtbResult.Rows.Count; intRow++)
                            {
                                // Each row becomes a DataRow element. Its first child,
                                // DataRowCount, holds the 1-based row number (the third row gets
                                // 3), followed by one element per column named after that column.
                                writer.WriteStartElement("DataRow");
                                // 添加DataRowCount
                                writer.WriteStartElement("DataRowCount");
                                writer.WriteValue(intRow + 1);
                                writer.WriteEndElement();
                                foreach (DataColumn column in p_dtbResult.Columns)
                                {
                                    // Column names become element names, so a name that isn't a
                                    // valid XML name makes the writer throw. The catch logs it and
                                    // the method returns an empty string.
                                    writer.WriteStartElement(column.ColumnName);
                                    // DBNull is written as empty text. Every other value goes
                                    // through ToString, so numbers and dates take their
                                    // current-culture text form.
                                    writer.WriteValue(p_dtbResult.Rows[intRow][column.ColumnName] == DBNull.Value ? "" : p_dtbResult.Rows[intRow][column.ColumnName].ToString());

                                    writer.WriteEndElement();
                                }
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                        }
                        // ToArray runs after the writer's using block has ended, because disposing
                        // the writer flushes its buffered output into memStream. Reading earlier
                        // could return incomplete XML.
                        strXml = Encoding.UTF8.GetString(memStream.ToArray());
                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp.ToString());
            }
            return strXml;
        }

        /// <summary>
        /// 保存XML文件
        /// </summary>
        /// <param name="p_strDirectory">目录</param>
        /// <param name="p_strFileName">文件名称</param>
        /// <param name="p_dtbResult">数据源</param>
        /// <returns></returns>
        public static bool m_mthSaveXml(string p_strDirectory, string p_strFileName, DataTable p_dtbResult)
        {
            try
            {
                // All five conditions must hold; otherwise nothing on disk is touched and false is
                // returned.
                if (!string.IsNullOrWhiteSpace(p_strDirectory) && !string.IsNullOrWhiteSpace(p_strFileName) && p_dtbResult != null && p_dtbResult.Columns.Count > 0 && p_dtbResult.Rows.Count > 0)
                {
                    // 检查目录是否存在，否则创建新目录
                    if (!Directory.Exists(p_strDirectory))
                    {
                        Directory.CreateDirectory(p_strDirectory);
                    }
                    string strFilePath = Path.Combine(p_strDirectory, p_strFileName);
                    // 存在文件则先删除，否则创建新文件
                    if (File.Exists(strFilePath))
                    {
                        // The old file is deleted before the XML is produced. If conversion then
                        // fails, e.g. on a column name that isn't a valid XML name, the old file
                        // is already gone and false is returned.
                        File.Delete(strFilePath);
                    }
                    string strXml = XmlConverter.DataTableToXml(p_dtbResult);
                    if (!string.IsNullOrWhiteSpace(strXml))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(strXml);
                        // true is returned only after Save has written the reparsed document to
                        // strFilePath without an exception.
                        doc.Save(strFilePath);
                        return true;
                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp.ToString());
            }
            return false;
        }

        /// <summary>
        /// 读取XML文件的指定数值
        /// </summary>
        /// <param name="p_strPath">XML文件路径</param>
        /// <param name="p_dicFilter">指定的内容，根据内容过滤取值</param>
        /// <param name="p_strSign">取值的标识</param>
        /// <returns>指定数值</returns>
        public static string m_mthReadXmlValue(string p_strPath, Dictionary<string, string> p_dicFilter, string p_strSign)
        {
            try
            {
                // A blank path or a missing file returns an empty string without logging anything.
                if (!string.IsNullOrWhiteSpace(p_strPath) && File.Exists(p_strPath))
                {
                    XmlDocument doc = new XmlDocument();
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.IgnoreComments = true;

                    using (XmlReader reader = XmlReader.Create(p_strPath, settings))
                    {
                        doc.Load(reader);
                        // The loaded document is turned back into text and run through
                        // XmlToDataTable, so only the first inferred table is searched. For a file
                        // from m_mthSaveXml, that is the DataRow table, whose columns are all
                        // strings.
                        DataTable dtb = XmlToDataTable(doc.InnerXml);
                        if (dtb != null && dtb.Rows.Count > 0)
                        {
                            DataView dV = dtb.DefaultView;
                            if (p_dicFilter != null)
                            {
                                StringBuilder sbwFilter = new StringBuilder();
                                int intStep = 0;
                                foreach (string strKey in p_dicFilter.Keys)
                                {
                                    if (intStep > 0)
                                    {
                                        sbwFilter.Append(" and ");
                                    }
                                    // Each entry becomes an equality test joined with "and", with
                                    // single quotes in the value doubled and a null value treated
                                    // as empty. For example, {Code: "A'1", Type: "2"} gives "Code
                                    // = 'A''1'  and Type = '2' ". Keys are inserted as written, so
                                    // each must be a column name usable in a RowFilter expression.
                                    sbwFilter.Append(string.Format("{0} = '{1}' ", strKey, (p_dicFilter[strKey] ?? "").Replace("'", "''")));
                                    intStep++;
                                }
                                // An empty dictionary leaves the view unfiltered, so the first row
                                // of the table is used.
                                if (sbwFilter.Length > 0)
                                {
                                    dV.RowFilter = sbwFilter.ToString();
                                }
                            }
                            // ToTable copies only the rows that pass the filter, in view order, so
                            // Rows[0] is the first match.
                            DataTable dtbNew = dV.ToTable();
                            if (dtbNew != null && dtbNew.Rows.Count > 0)
                            {
                                // If p_strSign names no column, the indexer throws, the catch logs
                                // it, and an empty string is returned. A DBNull or whitespace-only
                                // value also yields an empty string.
                                string strValue = dtbNew.Rows[0][p_strSign] == DBNull.Value ? "" : dtbNew.Rows[0][p_strSign].ToString();
                                if (!string.IsNullOrWhiteSpace(strValue))
                                {
                                    return strValue;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp.ToString());
            }
            return "";
        }
    }
}
