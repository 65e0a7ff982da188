/*
 * Polls an Access database through the Jet OLE DB provider for result rows not yet marked sent.
 * Each such row becomes twelve test-result records keyed by the row's MainID, which are handed to
 * the inherited m_lngDataProcess. Once a row is stored and its MainID parses as a whole number,
 * the row is flagged issend=1 so later polls skip it. The query string and data service fields are
 * shared by every call of m_lngWorkByAuto, which does all of the work.
 */
using System;
using System.Data;
using System.Collections.Generic;

using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.IDataService;
using jalmeDor.Base.DataService;
using System.Data.OleDb;

namespace jalmeDor.Lis.Device.Interface
{
    /// <summary>
    /// Database-polling acquisition for the BPR_2014A device; only the automatic work step is
    /// overridden here, and the database path comes from the inherited m_strDSN.
    /// </summary>
    public class clsDataAnalysis_BPR_2014A : clsLISDataAcquisitionBase_DB
    {
        /// <summary>
        /// Rows whose issend is null count as unsent; the update further down sets it to 1, so a
        /// processed row drops out of this query.
        /// </summary>
        private string m_strAUTOQuerySQL = "select a.* from Result a where a.issend is null";
        /// <summary>
        /// One OleDb data service instance serves both the select and each per-row update.
        /// </summary>
        private IDataService objHRPSvc = new clsDataService_OleDb();

        /// <summary>
        /// 全自动仪器处理
        /// </summary>
        /// <returns>成功后返回1 其他值为失败</returns>
        public override long m_lngWorkByAuto()
        {
            DataTable tblResult = null;
            long lngRes = 0;
            // m_strDSN is used as the Jet data source file path, and the same connection string is
            // reused for the query and every update.
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_strDSN + ";User Id=admin;jet OleDB:Database Password=<DB_PASSWORD>";
            #region 查询数据
            lngRes = objHRPSvc.lngGetDataTable(m_strAUTOQuerySQL, strConn, true, ref tblResult);
            // A failed query passes back its own non-positive code before any row is touched.
            if (lngRes <= 0) return lngRes;
            if (tblResult != null && tblResult.Rows.Count > 0)
            {
                //遍历结果，解析数据并入库
                DataRow row = null;
                #region 定义关键变量
                string strBL_ID = null;//标本条码号
                string strSamplingTime = null;//采样时间
                string strCheck_Date = null;//检测时间
                List<clsLIS_Device_Test_ResultVO> listItems = new List<clsLIS_Device_Test_ResultVO>();//检验结果项目集合
                clsLIS_Device_Test_ResultVO item = null;//检验结果项目
                #endregion

                int count = tblResult.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    row = tblResult.Rows[i];
                    // Rows marked untested are skipped without being flagged, so they are read
                    // again on every later poll.
                    if (row["PH_T"].ToString().Trim() == "未检测")
                    {
                        continue;
                    }
                    #region 重置关键参数
                    // MainID is both the sample ID sent with each item and the key used to flag
                    // the row as sent.
                    strBL_ID = row["MainID"].ToString().Trim();
                    #endregion

                    #region 解则关键数据
                    try
                    {
                        // Slashes become dashes and midnight is appended, so a value shaped
                        // "yyyy/M/d" becomes "yyyy-M-d 00:00:00". The catch runs only if reading
                        // the column throws; a DBNull value reads as an empty string and yields
                        // just " 00:00:00".
                        strSamplingTime = row["PickData"].ToString().Trim();
                        string strTemp = strSamplingTime.Replace("/", "-");
                        strCheck_Date = strTemp + " 00:00:00";
                    }
                    catch
                    {
                        // The fallback uses the current time with minutes but no seconds.
                        strCheck_Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    }

                    // Each row yields twelve items sharing the same sample ID and date, one per
                    // result column; the item name given here is what the downstream storage
                    // receives.
                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "PH值";
                    item.strResult =row["PH_T"].ToString().Trim();
                    listItems.Add(item);

                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "乙酰氨基葡萄糖苷酶";
                    item.strResult = row["YX_T"].ToString().Trim();
                    listItems.Add(item);

                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "β葡萄糖醛酸酶";
                    item.strResult = row["BATA_T"].ToString().Trim();
                    listItems.Add(item);

                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "唾液酸酐酶";
                    item.strResult = row["TY_T"].ToString().Trim();
                    listItems.Add(item);

                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "白细胞酯酶";
                    item.strResult = row["BXB_T"].ToString().Trim();
                    listItems.Add(item);

                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "过氧化氢";
                    item.strResult = row["H2O2_T"].ToString().Trim();
                    listItems.Add(item);

                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "阴道微生态菌群";
                    item.strResult = row["DiagnosisResult1"].ToString().Trim();
                    listItems.Add(item);

                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "炎症";
                    item.strResult = row["DiagnosisResult2"].ToString().Trim();
                    listItems.Add(item);

                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "细菌性阴道病（BV）";
                    item.strResult = row["DiagnosisResult3"].ToString().Trim();
                    listItems.Add(item);

                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "需氧性阴道病（AV）";
                    item.strResult = row["DiagnosisResult4"].ToString().Trim();
                    listItems.Add(item);

                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "念珠菌";
                    item.strResult = row["DiagnosisResult5"].ToString().Trim();
                    listItems.Add(item);

                    item = new clsLIS_Device_Test_ResultVO();
                    item.strDevice_Sample_ID = strBL_ID;
                    item.strCheck_Date = strCheck_Date;
                    item.strDevice_Check_Item_Name = "滴虫";
                    item.strResult = row["DiagnosisResult6"].ToString().Trim();
                    listItems.Add(item);
                    #endregion

                    if (listItems.Count > 0)
                    {
                        #region 数据调用公共存储方法进行操作，完毕后更新导入记录表，发送状态设置为1
                        lngRes = 0;
                        // Stores this row's items through the base class; only a positive result
                        // allows the row to be flagged as sent.
                        lngRes = m_lngDataProcess(listItems.ToArray());
                        long lngMainID;
                        // A MainID that is not a whole number leaves the row unflagged, so its
                        // items are stored again on the next poll.
                        if (lngRes > 0 && long.TryParse(strBL_ID, out lngMainID))
                        {
                            string strExeSQL = "update Result set issend=1 where MainID=" + lngMainID.ToString();
                            long lngRetVal = -1;
                            // lngRes now holds the update's result rather than the store result.
                            lngRes = objHRPSvc.lngExecuteSQL(strExeSQL, strConn, ref lngRetVal);
                        }
                        #endregion
                    }
                    // The list is reused across rows, so clearing it keeps each batch to exactly
                    // one row's twelve items.
                    listItems.Clear();
                }
                // Returns 1 once the loop finishes, whatever the individual store or update
                // results were.
                return 1;
            }
            #endregion
            // Reached when the query succeeded but returned no rows; the query's positive code is
            // passed back unchanged.
            return lngRes;
        }
    }
}
