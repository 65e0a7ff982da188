/*
 * Reads test results from a database file through the Jet OLE DB provider, taking one unsent row
 * per call to m_lngWorkByAuto. Rows with a recognised item-and-unit pair are passed to
 * m_lngDataProcess as a single result object. A row counts as unsent while its issend flag is 0.
 * The flag is set to 1 after a recognised row is processed successfully, or straight away for an
 * unrecognised row, so the next call moves to the next ID. The sample number and the separate date
 * and time columns are normalised before the result is handed over.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.DataService;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.IDataService;


namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_SF8050 : clsLISDataAcquisitionBase_DB
    {
        /// <summary>
        /// The top 1 and order by ID mean each call fetches at most the lowest-ID row that has a
        /// result and is still unsent, so the loop below runs zero or one times.
        /// </summary>
        private string m_strAUTOQuerySQL = @"select top 1 a.ID,a.标本号,a.项目名称,a.单位,a.测试日期,a.测试时间,a.测试结果 from TB_TEST_RESULT a
where a.测试结果 is not null
and a.issend =0 order by a.ID";
        private string strUpdateSql = "update TB_TEST_RESULT set issend=1 where ID=?";
        private IDataService objDataSvc = new clsDataService_OleDb();
        /// <summary>
        /// Buffer that is filled with one result, turned into an array for m_lngDataProcess and
        /// cleared straight after, so it is empty between rows.
        /// </summary>
        private List<clsLIS_Device_Test_ResultVO> lstResult = new List<clsLIS_Device_Test_ResultVO>();



        public override long m_lngWorkByAuto()
        {
            string l_strCONNDSN;
            DataTable l_dtbRestul = null;
            DataRow l_drowValue;

            long l_lngRes = 0;

            // m_strDSN is used as the Data Source of the Jet connection, with an empty user and
            // password.
            l_strCONNDSN = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                     + m_strDSN + ";User Id=;Password=;";

            l_lngRes = objDataSvc.lngGetDataTable(m_strAUTOQuerySQL, l_strCONNDSN, true, ref l_dtbRestul);
            // A non-positive query status is returned as is; an empty table returns the query's
            // positive status rather than 1.
            if (l_lngRes <= 0)
            {
                return l_lngRes;
            }

            if (l_dtbRestul == null || l_dtbRestul.Rows.Count <= 0)
            {
                return l_lngRes;
            }


            string l_strBarCode = null;
            string l_checkDate = null;
            clsLIS_Device_Test_ResultVO l_objResult = null;
            string l_strID = null;
            for (int i = 0, j = l_dtbRestul.Rows.Count; i < j; ++i)
            {
                l_drowValue = l_dtbRestul.Rows[i];
                l_strID = l_drowValue["ID"].ToString().Trim();
                long l_lngID;
                // Rows whose ID isn't a whole number are skipped without being forwarded or
                // flagged. Reformatting the parsed value drops leading zeros before it goes into
                // the update.
                if (!long.TryParse(l_strID, out l_lngID))
                {
                    continue;
                }
                l_strID = l_lngID.ToString();

                l_objResult = new clsLIS_Device_Test_ResultVO();
                // Only these six item/unit pairs are forwarded. PT appears twice, once per unit,
                // and its INR form is renamed below.
                if ((l_drowValue["项目名称"].ToString().Trim() == "PT" && l_drowValue["单位"].ToString().Trim() == "INR")
                    || (l_drowValue["项目名称"].ToString().Trim() == "FIB" && l_drowValue["单位"].ToString().Trim() == "g/L")
                    || (l_drowValue["项目名称"].ToString().Trim() == "D-Dimer" && l_drowValue["单位"].ToString().Trim() == "ug/ml")
                    || (l_drowValue["项目名称"].ToString().Trim() == "PT" && l_drowValue["单位"].ToString().Trim() == "s")
                    || (l_drowValue["项目名称"].ToString().Trim() == "TT" && l_drowValue["单位"].ToString().Trim() == "s")
                    || (l_drowValue["项目名称"].ToString().Trim() == "APTT" && l_drowValue["单位"].ToString().Trim() == "s"))
                {
                    l_strBarCode = l_drowValue["标本号"].ToString().Trim();
                    // A leading 99 is stripped and numeric values under 1000 are padded to three
                    // digits. For example, 99012 becomes 012, then 12, then "012"; 991234 becomes
                    // 1234; and 5 becomes 005. Non-numeric values keep only the prefix removal.
                    if (l_strBarCode.StartsWith("99", StringComparison.Ordinal))
                    {
                        l_strBarCode = l_strBarCode.Substring(2);
                    }

                    int num = 0;
                    if (int.TryParse(l_strBarCode, out num))
                    {
                        if (num >= 1000)
                        {
                            l_strBarCode = num.ToString();
                        }
                        else
                        {
                            l_strBarCode = num.ToString("000");
                        }
                    }

                    // The date comes from the date column and the clock time from the time column,
                    // joined into one string. If reparsing that string fails, the current time to
                    // the minute is used instead.
                    DateTime dateTime = DateTime.Parse(l_drowValue["测试日期"].ToString());
                    l_checkDate = dateTime.ToString("yyyy-MM-dd") + " " + DateTime.Parse(l_drowValue["测试时间"].ToString()).ToString("HH:mm:ss");
                    try
                    {
                        DateTime reDateTime = System.Convert.ToDateTime(l_checkDate);
                        l_checkDate = reDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch
                    {
                        l_checkDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    }

                    l_objResult.strDevice_Sample_ID = l_strBarCode;
                    l_objResult.strCheck_Date = l_checkDate;
                    l_objResult.strDevice_Check_Item_Name = l_drowValue["项目名称"].ToString().Trim();
                    if ((l_drowValue["项目名称"].ToString().Trim() == "PT" && l_drowValue["单位"].ToString().Trim() == "INR"))
                    {
                        // PT in INR is sent as PT-INR so it stays distinct from PT in seconds,
                        // which keeps the name PT.
                        l_objResult.strDevice_Check_Item_Name = "PT-INR";
                    }
                    l_objResult.strResult = l_drowValue["测试结果"].ToString().Trim();

                    this.lstResult.Add(l_objResult);
                    l_lngRes = this.m_lngDataProcess(this.lstResult.ToArray());
                    this.lstResult.Clear();

                    // The row is flagged as sent only when processing reports success; otherwise
                    // it stays at issend 0.
                    if (l_lngRes > 0)
                    {
                        this.strUpdateSql = "update TB_TEST_RESULT set issend=1 where ID=" + l_strID;
                        long l_lngModify = 0;
                        l_lngRes = this.objDataSvc.lngExecuteSQL(strUpdateSql, l_strCONNDSN, ref l_lngModify);
                    }
                }
                else
                {
                    // Unrecognised pairs are flagged as sent without being forwarded, so they are
                    // not fetched again.
                    strUpdateSql = "update TB_TEST_RESULT set issend=1 where ID=" + l_strID;
                    long l_lngModify = 0;
                    l_lngRes = objDataSvc.lngExecuteSQL(strUpdateSql, l_strCONNDSN, ref l_lngModify);
                }

            }
            // 1 is returned whenever a row was fetched, whatever the processing or update status
            // was.
            return 1;
        }
    }
}
