/*
 * Polls an Access database through OleDb for test result rows not yet flagged as sent, and takes
 * the first specimen number found. It gathers that specimen's rows, keeping only one test-date
 * group. It then flags those rows' IDs as sent and passes the results to the inherited
 * m_lngDataProcess. The single objHRPSvc instance serves both the query and the update, and the
 * database path comes from the inherited m_strDSN.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using jalmeDor.Base.IDataService;
using System.Linq;

using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Base.DataService;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;


namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_SF8100 : jalmeDor.Lis.Opr.Device.Gui.clsLISDataAcquisitionBase_DB
    {

        /// <summary>
        /// Shared OleDb data service used for the select and the later update within one polling
        /// call.
        /// </summary>
        private IDataService objHRPSvc = new clsDataService_OleDb();
        public clsDataAnalysis_SF8100() : base()
        {
        }
        // 自动获取数据
        public override long m_lngWorkByAuto()
        {
            // Only rows whose issend is null are read; the update below sets issend=1, so
            // processed rows are not fetched on the next poll.
            string strSql = "select ID, 测试结果, 标本号, 测试日期, 项目名称 from TB_TEST_RESULT where issend is null ";
            DataTable dtbTemp = null;
            Int64 lngRes = 0;
            clsLogText objLogTxt = new clsLogText();

            // The Jet 4.0 provider opens the database file named by m_strDSN.
            string strDSN = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                          + m_strDSN + ";User Id=admin;jet OleDB:Database Password=<DB_PASSWORD>";

            try
            {
                // The DSN is logged through LogError on every poll, not only on failures.
                objLogTxt.LogError("DSN:" + m_strDSN);
                lngRes = objHRPSvc.lngGetDataTable(strSql, strDSN, true, ref dtbTemp);

                if (lngRes > 0 && dtbTemp != null && dtbTemp.Rows.Count > 0)
                {
                    List<DataRow> drLstRow = new List<DataRow>();
                    Dictionary<int, string> dicRow = new Dictionary<int, string>();
                    foreach (DataRow drRow in dtbTemp.Rows)
                    {
                        // Specimen numbers are keyed as integers, so a non-numeric value throws
                        // and ends the call with -1 through the catch block. Duplicates are
                        // skipped, and the first text form seen is stored as the value.
                        if (dicRow.ContainsKey(Convert.ToInt32(drRow["标本号"].ToString())))
                        {
                            continue;
                        }
                        dicRow.Add(Convert.ToInt32(drRow["标本号"].ToString()), drRow["标本号"].ToString());
                    }
                    //取第一个标本号
                    var var_SID = dicRow.First().Value;
                                                    

                    string strDevice_Sample_ID = null;
                    string strResult = null;
                    string strCheck_Date = null;
                    string strDevice_Name = string.Empty;
                    string strDevice_ID = string.Empty;
                    List< string> lstS = new List<string>();
                    List<clsLIS_Device_Test_ResultVO> lstTestR = new List<clsLIS_Device_Test_ResultVO>();
                    //获取该标本号对应的结果
                    foreach (DataRow drRow in dtbTemp.Rows)
                    {
                        // Matching compares the row's text against the stored text, not the
                        // integer key.
                        if (drRow["标本号"].ToString()!= var_SID)
                        {  continue;
                        }

                        strResult = drRow["测试结果"].ToString();
                        strDevice_Sample_ID = drRow["标本号"].ToString();
                        strCheck_Date = drRow["测试日期"].ToString();
                        strDevice_Name = drRow["项目名称"].ToString();
                        strDevice_ID = drRow["ID"].ToString().Trim();

                        lstS.Add(strDevice_ID);

                        clsLIS_Device_Test_ResultVO rst = new clsLIS_Device_Test_ResultVO()
                        { strResult = strResult, strDevice_Sample_ID = strDevice_Sample_ID, strCheck_Date = strCheck_Date,
                            strDevice_Check_Item_Name = strDevice_Name,strDevice_ID=strDevice_ID };
                        lstTestR.Add(rst);
                        //按测试日期分组
                        var maxDate = lstTestR.GroupBy(g => g.strCheck_Date);
                        //如果存在多个测试日期，只保留第一组
                        int time = maxDate.Count();
                        // Worked example: rows dated A, A, B. After the third row there are two
                        // groups; only A's two results and IDs are kept, and B's row is dropped.
                        // Any later row with a new date is added and then dropped again the same
                        // way.
                        if (time > 1)
                        {
                            lstS = new List<string>() { };
                            List<clsLIS_Device_Test_ResultVO> lsTests = new List<clsLIS_Device_Test_ResultVO>() { };
                            foreach (IGrouping<string, clsLIS_Device_Test_ResultVO> date in maxDate)
                            {
                                foreach (  clsLIS_Device_Test_ResultVO test in date)
                                {
                                    lstS.Add(test.strDevice_ID);
                                    lsTests.Add(test);


                                }
                                lstTestR = lsTests;
                                break;
                            }
                        }
                         
                        
                    }
                    if (lstTestR.Count>0)
                    {
                        //更新状态
                        List<string> lstIds = lstS.Where(id => { long lngId; return long.TryParse(id, out lngId); }).ToList();
                        string strUpdate = string.Format("update TB_TEST_RESULT set issend=1 where ID in ({0})", string.Join(",", lstIds));
                        long newDocNo = -1;
                        long resupt = objHRPSvc.lngExecuteSQL(strUpdate, strDSN, ref newDocNo);
                        // The update runs before the results are handed to processing.
                        lngRes = m_lngDataProcess(lstTestR.ToArray());

                    }
                    
                    

                }
                else
                {
                    // The query failed or returned no rows; the log records the row count (0 when
                    // the table is null), and the query's own return value is passed back.
                    objLogTxt.LogError(string.Format("获取数据库数据异常！{0}", dtbTemp == null ? 0 : dtbTemp.Rows.Count));
                    return lngRes;
                }

                // The success path returns 1 whatever m_lngDataProcess returned.
                return 1L;
            }
                catch (Exception exc)
                {
                    // Any exception, including a failed specimen-number conversion, is logged and
                    // returns -1.
                    objLogTxt.LogError("SF8100接口异常：" + exc);
                    return -1L;
                }
            
            }
        
    }
}
