/*
 * Fetches, in one call, the DX workitems whose status is not 1 and which are scheduled from today
 * onward, together with all of their workitem_detail rows. The header query fills dt, then each
 * row's SCHEPROSTEPID drives a detail query, and the results are merged into dt1, so that dt1
 * holds the details of every returned step that has any. Exceptions are logged and turned into -1,
 * and the service is disposed in finally.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor;

namespace Mwldeamon_wcf.Svc
{
    /// <summary>
    /// Pooled COM+ component that joins a caller's transaction when one exists; the method catches
    /// its own exceptions, so [AutoComplete] sees a normal return.
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public class clsMwldeamon_Svc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 取数据
        /// </summary>
        /// <returns>0:成功,>0:失败</returns>
        [AutoComplete]
        public long m_lngFetchData(out DataTable dt,out DataTable dt1, string p_strHjalririaID)
        {
            #region Define Local Constant

            #endregion

            #region Define Local Variable
            dt = null;
            dt1 = null;
            long lngReturnCode = 0;
            #endregion

            #region Function Body

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            objHRPSvc.m_bytSetOtherDSN = 1;//ADO.NET

            // Same header selection as QueryFromDB.m_lngFetchData, except that it also requires
            // modality = 'DX'.
            string strSql = @"select scheproaetitle,
                                           scheprostepstartdate,
                                           modality,
                                           scheprostepid,
                                           actioncode,
                                           actioncodemeaning,
                                           actiocodenschedesignator,
                                           reqprodescription,
                                           reqproid,
                                           studyinstance,
                                           refsopcuid,
                                           refsopinstanceuid,
                                           accessnum,
                                           refphysicianname,
                                           patientid,
                                           patientname,
                                           patientbirthdate,
                                           patientsex,
                                           scheprostepdescription,
                                           status,
                                           WLPATH
                                      from workitem
                                    where status != 1 and modality = 'DX' 
                                            and scheprostepstartdate >= ?";
            string strSql1 = @"select scheprostepid,
                                       code_value,
                                       code_meaning,
                                       coding_sch_designator,
                                       code_no,
                                       description
                                  from workitem_detail
                                 where scheprostepid = ?";
            try
            {
                IDataParameter[] objCommandParameters;
                
                objCommandParameters = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objCommandParameters);
                // The date is truncated to midnight, so steps scheduled earlier today are still
                // included.
                objCommandParameters[0].Value = System.DateTime.Now.Date;
                objCommandParameters[0].DbType = DbType.DateTime;
                lngReturnCode = (int)(objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objCommandParameters));
                // A null dt throws here and is caught, so the call returns -1 with dt1 still null.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    objCommandParameters = null;
                    objHRPSvc.CreateDatabaseParameter(1, ref objCommandParameters);
                    objCommandParameters[0].Value = dt.Rows[i]["SCHEPROSTEPID"].ToString();
                    // A fresh table for each step keeps the service from overwriting the detail
                    // rows already collected in dt1.
                    DataTable dtItem = null;
                    // lngReturnCode is overwritten on each step, so the final code is that of the
                    // last detail query, or that of the header query when dt has no rows.
                    lngReturnCode = (int)(objHRPSvc.lngGetDataTableWithParameters(strSql1, ref dtItem, objCommandParameters));
                    // The first non-null result becomes dt1, and later results are merged into it;
                    // for example, 3 steps with 2, 0 and 1 detail rows give dt1 with 3 rows when
                    // the table has no primary key, because Merge then appends the rows.
                    if (dt1 == null)
                    {
                        dt1 = dtItem;
                    }
                    else if (dtItem != null)
                    {
                        dt1.Merge(dtItem);
                    }
                }
            }
            catch (Exception Err)
            {
                string strErrMsg;
                strErrMsg = Err.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
                // dt, and any dt1 rows already collected, are still returned as filled up to the
                // point of failure.
                lngReturnCode = -1;
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngReturnCode;

            #endregion
        }
    }
}
