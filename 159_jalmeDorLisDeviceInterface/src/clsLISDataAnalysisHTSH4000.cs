/*
 * Polls a Jet/Access database for the current month's instrument results and hands them to the LIS
 * processing routine one sample at a time. It then marks each handled row so that later polls skip
 * it. m_lngWorkByAuto reads the unmarked rows and groups them by id. For each group it builds
 * result objects, plus a parallel list of id/item keys that the update statements use once
 * processing returns a positive code.
 */
using System;
using System.Data;
using System.Collections.Generic;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Base.DataService;
using jalmeDor.Base.IDataService;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsLISDataAnalysisHTSH4000 : jalmeDor.Lis.Opr.Device.Gui.clsLISDataAcquisitionBase_DB
    {
        /// <summary>
        /// {0} is filled with the monthly table name; rows whose remark is '1' were already handed
        /// over and are left out.
        /// </summary>
        private string strAutoSQL = @"select  t1.item,t1.id,t1.od,t1.result,t1.unit,t1.normal_low,t1.normal_high
from {0} t1
where t1.remark is null or t1.remark <> '1'";

        private IDataService objDataSvc = new clsDataService_OleDb();

        public clsLISDataAnalysisHTSH4000()
        {
        }

        #region "自动提取数据"
        public override long m_lngWorkByAuto()
        {
            DataTable dtbDataSearch = null;
            long lngRes = 0;
            // The "yyyyMM" suffix makes one table per month, so each poll reads only the table for
            // the month in which it runs.
            string tableName = "check_result" + System.DateTime.Now.ToString("yyyyMM");
            string strSQL = string.Format(strAutoSQL, tableName);
            string connStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_strDSN + ";User Id=;Password=;";
            lngRes = objDataSvc.lngGetDataTable(strSQL, connStr, true, ref dtbDataSearch);
            //先从数据库里抽取数据并解析到LIS的走LIS的处理函数
            if (lngRes <= 0)
                return lngRes;
            // Success with no pending rows ends the run and returns the read call's positive code.
            if (dtbDataSearch == null || dtbDataSearch.Rows.Count <= 0)
                return lngRes;
            List<clsLIS_Device_Test_ResultVO> lstResult = new List<clsLIS_Device_Test_ResultVO>();
            clsLIS_Device_Test_ResultVO lisDeviceTestResultVO = null;
            List<clsUpdateTransVO> lstUpdateResult = new List<clsUpdateTransVO>();
            clsUpdateTransVO updateLisDeviceTestResultVO = null;

            DataRow row = null;
            // Distinct id values; each one becomes a single batch passed to m_lngDataProcess.
            DataTable tbl = dtbDataSearch.DefaultView.ToTable(true, "id");
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                // Taken once per id, so all items of one sample share the same check date.
                string revTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string iD = tbl.Rows[i]["id"].ToString();
                // Single quotes are doubled for the DataTable filter expression; an id read from a
                // null value becomes an empty string, matches nothing, and is skipped.
                DataRow[] rows = dtbDataSearch.Select("id = '" + iD.Replace("'", "''") + "'");

                lstResult.Clear();
                lstUpdateResult.Clear();
                for (int j = 0; j < rows.Length; j++)
                {
                    row = rows[j];
                    updateLisDeviceTestResultVO = new clsUpdateTransVO();
                    lisDeviceTestResultVO = new clsLIS_Device_Test_ResultVO();
                    lisDeviceTestResultVO.strDevice_Sample_ID = row["id"].ToString().Trim();
                    updateLisDeviceTestResultVO.m_lngTestDataID = row["id"].ToString();
                    updateLisDeviceTestResultVO.m_strItem = row["item"].ToString();
                    lisDeviceTestResultVO.strCheck_Date = revTime;
                    lisDeviceTestResultVO.strDevice_Check_Item_Name = row["item"].ToString().Trim();
                    lisDeviceTestResultVO.strResult = row["result"].ToString().Trim();
                    lisDeviceTestResultVO.strUnit = row["unit"].ToString().Trim();
                    lisDeviceTestResultVO.strMinVal = row["normal_low"].ToString().Trim();
                    lisDeviceTestResultVO.strMaxVal = row["normal_high"].ToString().Trim();
                    lstResult.Add(lisDeviceTestResultVO);
                    lstUpdateResult.Add(updateLisDeviceTestResultVO);
                }
                if (lstResult.Count > 0)
                {
                    lngRes = m_lngDataProcess(lstResult.ToArray());
                }
                // Rows are marked only after a positive processing result. Otherwise they stay
                // unmarked and are read again on the next poll.
                if (lngRes > 0)
                {
                    for (int i2 = 0; i2 < lstUpdateResult.Count; i2++)
                    {
                        string updateSql = "update " + tableName + " t1 " + "\r\n" + "set t1.remark=1 " + "\r\n" + "where t1.id= '" + lstUpdateResult[i2].m_lngTestDataID.Replace("'", "''") + "' and t1.item = '" + lstUpdateResult[i2].m_strItem.Replace("'", "''") + "'";
                        long lngRecTime = 0;
                        // lngRes is overwritten by each update, so the method returns the code of
                        // the last step it ran, not a total.
                        lngRes = objDataSvc.lngExecuteSQL(updateSql, connStr, ref lngRecTime);
                    }
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Holds the id and item key of one row so its update statement can target exactly that
        /// row.
        /// </summary>
        public class clsUpdateTransVO
        {
            public string m_lngTestDataID;
            public string m_strItem;
        }
        #endregion
    }
}
