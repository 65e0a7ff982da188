/*
 * Polls an OLE DB (Jet) database for analyte result rows in SP_Analyte that are not yet flagged as
 * sent. Each row becomes a device test result and is passed to the inherited m_lngDataProcess.
 * Rows are read ordered by DateTime, then SpecimenID. Item names and values are mapped through the
 * base class converters, and each row is flagged issend = 1 after its result is built. Errors
 * during a pass are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.DataService;
using jalmeDor.Base.IDataService;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Device.Interface
{
    /// <summary>
    /// Database-polling acquisition for this analyzer; the base class supplies m_strDSN, the item
    /// and value converters, and m_lngDataProcess.
    /// </summary>
    public class clsDataAnalysis_AIA_1800 : clsLISDataAcquisitionBase_DB
    {
        public clsDataAnalysis_AIA_1800()
        {
            this.strColNameArr = new string[] { "#PTH", "MYO", "MYO", "#PROG", "#PROG","#PTH","#B-HCG", "#E2", "#PROG", "MYO","#PROG","#PROG","#PROG","#PROG","#PROG","#PROG","#PROG","MYO","MYO","#CEA","#PTH","#CEA","#PROG","#PROG","#PROG","#PTH","#FSH","#PROG","#FSH","#PROG","#PTH","MYO"};
            this.m_frmSampleID = new frmDefaultHandle();
        }

        #region Fields

        /// <summary>
        /// Picks rows whose issend is 0 or null, so rows flagged 1 by the update below are skipped
        /// on the next poll.
        /// </summary>
        private string m_strAutoQuerySQL = "select * from SP_Analyte s where s.issend = 0 or s.issend is null order by s.DateTime,s.SpecimenID;";

        private IDataService objHRPSvc = new clsDataService_OleDb();
        private clsLogText m_objLogger = new clsLogText();
        private frmDefaultHandle m_frmSampleID = null;
        private string[] strColNameArr = null;
        #endregion

        /// <summary>
        /// Runs one polling pass. It returns the query result when that result is zero or less or
        /// there are no rows; otherwise it returns 1, even after a caught exception.
        /// </summary>
        public override long m_lngWorkByAuto()
        {
            DataTable dtbList = null;
            long lngRes = 0;
            try
            {
                string strConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_strDSN + ";User ID=;Data Source=" + m_strDSN + ";Extended Properties=416";
                lngRes = objHRPSvc.lngGetDataTable(m_strAutoQuerySQL, strConnection, true, ref dtbList);
                if (lngRes <= 0)
                {
                    m_objLogger.Log2FileWarn("AIA_1800查询返回-1");
                    return lngRes;
                }
                if ((dtbList == null) || (dtbList.Rows.Count <= 0))
                {
                    m_objLogger.Log2FileWarn("AIA_1800查询无数据");
                    return lngRes;
                }

                List<clsLIS_Device_Test_ResultVO> arrResValue = new List<clsLIS_Device_Test_ResultVO>();
                clsLIS_Device_Test_ResultVO objResValue = null;
                string strSampleNO = null;
                string strEditTime = null;
                string strDATE = string.Empty;
                string strSampleNo = string.Empty;

                //从数据库中获取DateTime、SpecimenId、Analyte、Result列信息
                for (int i = 0; i < dtbList.Rows.Count; i++)
                {
                    DataRow drList = null;
                    arrResValue = new List<clsLIS_Device_Test_ResultVO>();

                    drList = dtbList.Rows[i];

                    strSampleNo = drList["SpecimenID"].ToString().Trim();
                    // strSampleNO starts null and is cleared after each handled row, so it always
                    // takes the current row's ID here; every row therefore passes the equality
                    // check and is sent as its own one-item batch.
                    if (string.IsNullOrEmpty(strSampleNO))
                    {

                        strSampleNO = strSampleNo;
                    }

                    if (strSampleNO == strSampleNo)
                    {
                        try
                        {
                            // If DateTime cannot be converted, the check time falls back to the
                            // current clock.
                            strDATE = Convert.ToDateTime(drList["DateTime"]).ToString("yyyy-MM-dd");

                            strEditTime = Convert.ToDateTime(drList["DateTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        catch
                        {
                            strEditTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        objResValue = new clsLIS_Device_Test_ResultVO();
                        objResValue.strDevice_Sample_ID = strSampleNO;
                        objResValue.strCheck_Date = strEditTime;
                        objResValue.strDevice_Check_Item_Name = drList["Analyte"].ToString();
                        objResValue.strResult = drList["Result"].ToString();
                        // The value converter is given the already converted item name, so these
                        // two steps must stay in this order.
                        objResValue.strDevice_Check_Item_Name = m_strConvertItem(objResValue.strDevice_Check_Item_Name);
                        objResValue.strResult = m_strConvertValue(objResValue.strDevice_Check_Item_Name, objResValue.strResult);
                        arrResValue.Add(objResValue);

                        // Matches the row by specimen ID, with single quotes doubled, and by
                        // DateTime rendered as a decimal; a DateTime that won't parse as a decimal
                        // throws and ends the whole pass through the outer catch.
                        string strUpdatesql = "update SP_Analyte set issend = 1 where SpecimenID ='" + strSampleNO.Replace("'", "''") + "' and DateTime =" + Convert.ToDecimal(drList["DateTime"].ToString()).ToString();
                        // lngRes is overwritten by each update's result, so once an update returns
                        // zero or less, no later row in this pass is flagged.
                        if ( lngRes> 0)
                        {
                            long ERRORcode = -1;
                            lngRes = objHRPSvc.lngExecuteSQL(strUpdatesql, strConnection, ref ERRORcode);
                            m_objLogger.Log2FileWarn("AIA_1800执行更改：" + strUpdatesql + "响应=" + lngRes.ToString());
                        }
                        // The result is handed on after the flag update, whatever that update
                        // returned.
                        m_lngDataProcess(arrResValue.ToArray());
                        arrResValue = new List<clsLIS_Device_Test_ResultVO>();
                        strSampleNO = string.Empty;

                    }

                }

                if (arrResValue.Count > 0)
                {
                    lngRes = m_lngDataProcess(arrResValue.ToArray());
                }

            }
            catch (Exception ex)
            {
                // Only the message is logged; the method still returns 1.
                m_objLogger.Log2FileWarn("AIA_1800 报错：" + ex.Message);
            }
            return 1;
        }
    }
}
