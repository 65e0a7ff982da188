/*
 * Reads test results from a Jet database over OLE DB, groups them by sample number, and passes
 * each sample's results to the base class's m_lngDataProcess. When that call succeeds, the
 * sample's 病人 row gets a 备注 value. The query only selects rows whose 备注 is null, so marked samples
 * are not read again. The shared lstResult buffer holds one sample at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.IDataService;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Base.DataService;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_DNM_960 : clsLISDataAcquisitionBase_DB
    {
        /// <summary>
        /// Joins 病人, ybjcxx and xmcs on bsh, rq and xmbh, and keeps only rows whose 备注 is still
        /// null.
        /// </summary>
        private string m_strAUTOQuerySQL = "select p.样本编号, p.rq, p.bsh, xm.xmmc1, jg.jg,jg.sj\r\n   from 病人 p, ybjcxx jg, xmcs xm\r\n  where p.rq > #2019 / 11 / 1#\r\n    and p.bsh = jg.bsh\r\n    and p.rq = jg.rq\r\n    and xm.xmbh = jg.xmbh\r\n    and p.备注 is null";
        private string strUpdateSql = "update 病人 set 备注='结果已发送到his' where 样本编号=?";
        /// <summary>
        /// The same service runs both the read and each per-sample update.
        /// </summary>
        private IDataService objDataSvc = new clsDataService_OleDb();
        private List<clsLIS_Device_Test_ResultVO> lstResult = new List<clsLIS_Device_Test_ResultVO>();

        public override long m_lngWorkByAuto()
        {
            long m_lngRes = 0;
            DataTable dtResults = null;
            // m_strDSN, from the base class, is used as the Jet data source.
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_strDSN + ";User Id=;Password=;";
            m_lngRes = this.objDataSvc.lngGetDataTable(this.m_strAUTOQuerySQL, strConn, true, ref dtResults);
            // A non-positive status from the data service is returned unchanged, as is an empty
            // result.
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            if (dtResults == null || dtResults.Rows.Count <= 0)
            {
                return m_lngRes;
            }
            // Collects distinct sample numbers in first-seen order, so each sample is processed
            // once.
            List<string> sid = new List<string>();
            for (int i = 0; i < dtResults.Rows.Count; i++)
            {
                string d = dtResults.Rows[i]["样本编号"].ToString();
                if (!sid.Contains(d))
                    sid.Add(d);
            }
            DataRow dr = null;
            string strSampleNo = null;
            string strCheckTime = null;
            foreach (string sd in sid)
            {
                // Rescans every row for each sample and keeps the rows whose sample number
                // matches.
                for (int j = 0; j < dtResults.Rows.Count; j++)
                {
                    dr = dtResults.Rows[j];

                    if (dr["样本编号"].ToString() != sd)
                    {
                        continue;
                    }
                    clsLIS_Device_Test_ResultVO objResult = new clsLIS_Device_Test_ResultVO();
                    strSampleNo = dr["样本编号"].ToString().Trim();
                    try
                    {
                        var time = dr["rq"].ToString();
                        var tm = dr["sj"].ToString();
                         System.Globalization.DateTimeFormatInfo datefomt = new System.Globalization.DateTimeFormatInfo();
        datefomt.ShortDatePattern = "yyyy/MM/dd";

                        // For example, rq "2020/1/5 0:00:00" and sj "1899/12/30 10:15:00" give
                        // "2020-01-05 10:15:00".
                        var dt = Convert.ToDateTime(time.Split(' ')[0], datefomt);
                        strCheckTime = dt.ToString("yyyy-MM-dd") + " "+tm.Split(' ')[1] ;

                    }
                    catch
                    {
                        // Any parse failure, or an sj value with no space, falls back to the
                        // current time.
                        strCheckTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    }
                    objResult.strDevice_Sample_ID = strSampleNo;
                    objResult.strCheck_Date = strCheckTime;
                    objResult.strDevice_Check_Item_Name = dr["xmmc1"].ToString().Trim();
                    objResult.strResult = dr["jg"].ToString().Trim();
                    lstResult.Add(objResult);
                    
                }

                m_lngRes = this.m_lngDataProcess(lstResult.ToArray());
                 lstResult.Clear(); 
                // If processing fails, 备注 stays null, so the sample is read again on the next run.
                if (m_lngRes > 0)
                {
                    strUpdateSql = "update 病人 set 备注='结果已发送到his' where 样本编号='" + sd.Replace("'", "''") + "'";
                    long lngAffectRows = 0;
                    m_lngRes = this.objDataSvc.lngExecuteSQL(strUpdateSql,strConn, ref lngAffectRows);
                }
            }

            // Returns 1 once rows were processed, whatever each sample's outcome was.
            return 1;
        }
    }
}
