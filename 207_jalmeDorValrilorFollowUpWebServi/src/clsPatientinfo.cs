/*
 * Builds patient responses for a follow-up web service. getPatientInfo reads the HjalririaID
 * setting from the web config, asks a middleware service proxy for a patient table, and wraps the
 * outcome in a JSON envelope with a success or error code. The XML helpers read OutTime, StartTime
 * and EndTime values from a request whose root element is HIS. m_StructInfo renders a DataTable, a
 * status code and a message as XML text. The four long-returning query methods first check the
 * request XML against the caller's signature using publicKey, returning -2 when that check fails
 * and -1 when it passes.
 */
using System;
using System.Text;
using System.Xml;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using Basic;

namespace jalmeDor.Valrilor.FollowUpWebService.Ctl
{
    public class clsPatientinfo
    {
        private string[] userInfo = { "userName", "password" };
        private string[] condition = { "beginTime", "endTime", "rowAmount" };

        /// <summary>
        /// An RSA public key in the .NET XML key format; each signed query method passes it to
        /// clsEncryption.m_blnVerifyData together with paramXml and the signature.
        /// </summary>
        public string publicKey = "<RSAKeyValue><Modulus>jVTVgjzpy/FERMPpHEB1Ky6UuSUctEBgJtzkEkcZLfCLfTHL+XXSiEcCSrK6H9YPIIo5UAVC0KGrFPL0fkRJQnH9ZpEi/bxZmU1rH5bypVY58ODhrF7ggPCpVStI+xUI2Yd6xUWPJM4Pi5DCn41tjZeR9FGgIvp8sBciH5aXNE8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public clsPatientinfo(string inputJson)
        {
            JsonConvert.JsonToObject(inputJson);
        }

        public clsPatientinfo()
        {
        }

        /// <summary>
        /// 查询出院病人基本信息
        /// </summary>
        /// <returns></returns>
        public string getPatientInfo()
        {
            string returnReusltJson = string.Empty;
            string strHjalririaID = string.Empty;
            DataTable dataArray = new DataTable();      // 返回数据结果
            // The HjalririaID setting is read before the call and sent as the proxy's last
            // argument.
            strHjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID", ConfigFileType.WebConfig);

            DataTable DtbPatientInfo = new DataTable();
            // Starts at -1 so that a proxy call that throws, which is only logged, falls into the
            // error branch below.
            long lngResult = -1;
            try
            {
                // The first argument is passed as null; the proxy fills DtbPatientInfo through the
                // out parameter and reports its outcome in the return value, where only a value
                // above zero counts as success.
                lngResult = clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>().getPatientInfo(null, out DtbPatientInfo, strHjalririaID);
            }
            catch (Exception Err)
            {
                // The exception is not rethrown; lngResult keeps its -1 and the method still
                // returns an E2 envelope.
                new clsLogText().LogError("连接中间件Inf_clsFollowUpWebService.getPatientInfo操作异常，" + Err.Message);
            }
            // Example: a result of 1 with three rows yields code S1.0101 carrying the table. A
            // result of 1 with zero rows, or a result of 0 or -1, yields E2 with no data, so an
            // empty table and a failed call produce the same envelope.
            if (lngResult > 0)
            {
                dataArray = DtbPatientInfo;
                if (dataArray.Rows.Count > 0)
                {
                    returnReusltJson = JsonConvert.ReturnJson("S1.0101", "操作成功！", dataArray);
                }
                else 
                {
                    returnReusltJson = JsonConvert.ReturnJson("E2", "数据库SQL执行出错", null);
                }
            }
            else 
            {
                returnReusltJson = JsonConvert.ReturnJson("E2", "数据库SQL执行出错", null);
            }
            return returnReusltJson;
        }

        /// <summary>
        /// 创建转换后的DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable CreatResultDataTable()
        {
            // Returns an empty table named dataArray with five string columns, ready for rows to
            // be added.
            DataTable dataTablec = new DataTable("dataArray");
            dataTablec.Columns.Add( "patientId", typeof(string) );      // 病人ID
            dataTablec.Columns.Add("patientCard", typeof(string));      // 病人卡号
            dataTablec.Columns.Add("ykyhId", typeof(string));           // 就诊卡号
            dataTablec.Columns.Add("firstVisitDate", typeof(string));   // 病人初次就诊日期
            dataTablec.Columns.Add("resultFlag", typeof(string));       // 操作结果
            return dataTablec;
        }
        /// <summary>
        /// 转换成指定格式
        /// </summary>
        /// <param name="p_dtbInfo"></param>
        /// <returns></returns>
        public string m_StructInfo(ref DataTable p_dtbInfo, string resResultCode, string ErrorMessage)
        {
            string strXml = string.Empty;
            StringBuilder strBXml = new StringBuilder();
            // Builds the text line by line. It writes a NewDataSet element holding one Table
            // element per row, each with one child element per column named after that column,
            // then a separate Result element with Status and MSG. Cell values go through ToString
            // and Trim, so a DBNull becomes an empty element, and a patientId cell holding " 12 "
            // becomes <patientId>12</patientId>.
            strBXml.AppendLine("<NewDataSet>");
            if (p_dtbInfo != null && p_dtbInfo.Rows.Count > 0)
            {
                for (int i = 0; i < p_dtbInfo.Rows.Count; i++)
                {
                    strBXml.AppendLine("<Table>");
                    for (int j = 0; j < p_dtbInfo.Columns.Count; j++)
                    {
                        string TitleName = p_dtbInfo.Columns[j].ColumnName;
                        if (TitleName.Length > 1)
                        {
                            TitleName = TitleName[0].ToString() + TitleName.Substring(1, TitleName.Length - 1);
                        }

                        string TagValue = p_dtbInfo.Rows[i][j].ToString().Trim();
                        strBXml.AppendLine("<" + TitleName + ">" + TagValue + "</" + TitleName + ">");//行
                    }

                    strBXml.AppendLine("</Table> ");
                }
            }
            else 
            {
                // A null or row-less table puts this message as plain text inside NewDataSet in
                // place of any Table elements; the Result block is still appended afterwards.
                strBXml.AppendLine("获取数据失败！");
            }

            strBXml.AppendLine("</NewDataSet>");

            strBXml.AppendLine("<Result>");
            // resResultCode and ErrorMessage are inserted as given, so the caller sets the status
            // and message independently of whether rows were written.
            strBXml.AppendLine("<Status >" + resResultCode + "</Status >");
            strBXml.AppendLine("<MSG >" + ErrorMessage + "</MSG>");
            strBXml.AppendLine("</Result>");

            return strBXml.ToString();
        }

        /// <summary>
        /// 解析传入参数  返回字符串
        /// </summary>
        /// <param name="strXML"></param>
        /// <returns></returns>
        public string getXMLChildren(string strXML)
        {
            string CString = string.Empty;
            XmlDocument xmldoc = new XmlDocument();
            // With XmlResolver set to null, LoadXml does not fetch external entities or DTDs
            // referenced by the input.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(strXML);
            // The path is resolved from the document, so the root must be named HIS and have an
            // OutTime child. If either is missing, SelectSingleNode returns null and reading
            // InnerText throws a NullReferenceException.
            return xmldoc.SelectSingleNode("HIS/OutTime").InnerText;
        }

        /// <summary>
        /// 解析参数获取时间
        /// </summary>
        /// <param name="strParamXML">xml参数</param>
        /// <param name="strStartDate">开始时间</param>
        /// <param name="strEndDate">结束时间</param>
        public void m_getParamInfo(string strParamXML, out string strStartDate, out string strEndDate)
        {
            // Both outputs start empty, so the caller gets empty strings when the input is empty
            // or a tag is absent.
            strStartDate = string.Empty;
            strEndDate = string.Empty;
            // Only an exactly empty string skips parsing. Malformed XML makes LoadXml throw, and a
            // root not named HIS makes SelectSingleNode return null before ChildNodes is read.
            if (strParamXML != string.Empty)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(strParamXML);
                // Only direct children of HIS are examined, and names match case-sensitively. If
                // StartTime appears twice, the later value wins.
                foreach (XmlNode nodes in xmlDoc.SelectSingleNode("HIS").ChildNodes)
                {
                    if ("StartTime".Equals(nodes.Name))
                    {
                        strStartDate = nodes.InnerText;
                    }
                    else if ("EndTime".Equals(nodes.Name))
                    {
                        strEndDate = nodes.InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// 查询出院病人基本信息
        /// </summary>
        /// <returns></returns>
        public long getOutPatientInfo(string strHjalririaID, string paramXml, string strOutTime, out DataTable dtb_outPatientInfo, string p_strSign)
        {
            long lngRes = -1;

            // The || short-circuits, so a null or empty signature returns -2 without calling the
            // verifier; the signature is checked against paramXml with publicKey.
            if (string.IsNullOrEmpty(p_strSign) || !clsEncryption.m_blnVerifyData(this.publicKey, paramXml, p_strSign))//验证签名失败
            {
                lngRes = -2;
                dtb_outPatientInfo = null;
                return lngRes;
            }
            // After a passing check, the caller receives an empty table with no columns and the
            // result -1.
            dtb_outPatientInfo = new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 病人病史概要
        /// </summary>
        /// <param name="strHjalririaID"></param>
        /// <param name="paramXml"></param>
        /// <param name="strStartDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="dtb_outPatientInfo"></param>
        /// <param name="p_strSign"></param>
        /// <returns></returns>
        public long m_getPatientDA(string strHjalririaID, string paramXml, string strStartDate, string strEndDate, out DataTable dtb_outPatientInfo, string p_strSign)
        {
            long lngRes = -1;
            if (string.IsNullOrEmpty(p_strSign) || !clsEncryption.m_blnVerifyData(this.publicKey, paramXml, p_strSign))//验证签名失败
            {
                lngRes = -2;
                dtb_outPatientInfo = null;
                return lngRes;
            }
            // This has the same outcome as getOutPatientInfo: a passing check gives an empty,
            // column-less table and -1, while a failing one gives null and -2.
            dtb_outPatientInfo = new DataTable();

            return lngRes;
        }

        /// <summary>
        /// 查询病人费用清单
        /// </summary>
        /// <param name="strHjalririaID"></param>
        /// <param name="paramXml"></param>
        /// <param name="strStartDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="dtb_outPatientInfo"></param>
        /// <param name="p_strSign"></param>
        /// <returns></returns>
        public long GetPatientBill(string strHjalririaID, string paramXml, string strStartDate, string strEndDate, out DataTable dtb_outPatientInfo, string p_strSign)
        {
            long lngRes = -1;
            // Uses the same signature gate as the other query methods, keyed on paramXml and
            // verified with publicKey.
            if (string.IsNullOrEmpty(p_strSign) || !clsEncryption.m_blnVerifyData(this.publicKey, paramXml, p_strSign))//验证签名失败
            {
                lngRes = -2;
                dtb_outPatientInfo = null;
                return lngRes;
            }
            dtb_outPatientInfo = new DataTable();

            return lngRes;
        }

        /// <summary>
        /// 查询病人用药信息
        /// </summary>
        /// <param name="strHjalririaID"></param>
        /// <param name="paramXml"></param>
        /// <param name="strStartDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="dtb_outPatientInfo"></param>
        /// <param name="p_strSign"></param>
        /// <returns></returns>
        public long GetPatientMedicinal(string strHjalririaID, string paramXml, string strStartDate, string strEndDate, out DataTable dtb_outPatientInfo, string p_strSign)
        {
            long lngRes = -1;
            if (string.IsNullOrEmpty(p_strSign) || !clsEncryption.m_blnVerifyData(this.publicKey, paramXml, p_strSign))//验证签名失败
            {
                lngRes = -2;
                dtb_outPatientInfo = null;
                return lngRes;
            }
            // The out table is assigned on both paths, null on failure and empty on success, so
            // callers need to check the result before using the table.
            dtb_outPatientInfo = new DataTable();

            return lngRes;
        }

    }
}
