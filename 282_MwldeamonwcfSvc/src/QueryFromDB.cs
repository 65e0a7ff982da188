/*
 * Reads and updates rows of the workitem table and its workitem_detail lines, and also reads
 * patient birth dates and the polyphone table, all through clsHRPTableService. Each public method
 * creates its own service object, runs one parameterized SQL statement either once or once per row
 * of an input DataTable, logs any exception through clsLogText and disposes the service in
 * finally, so no database state is kept between calls. The per-row methods expect an input table
 * with a SCHEPROSTEPID column, and m_lngFetchData1 also reads its status column. Every method
 * returns the service's code, and the workitem methods return -1 after an exception.
 */
using System;
using System.Linq;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace Mwldeamon_wcf.Svc
{
    /// <summary>
    /// COM+ serviced component with pooled objects; Supported means it joins a caller's transaction
    /// when one exists but never starts its own, and because every method catches its own
    /// exceptions, [AutoComplete] always sees a normal return.
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public class QueryFromDB : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 取数据
        /// </summary>
        /// <returns>0:成功,>0:失败</returns>
        [AutoComplete]
        public long m_lngFetchData(ref DataTable dt, string p_strHjalririaID)
        {
            #region Define Local Constant

            #endregion

            #region Define Local Variable
            // Cleared first so that the caller gets null when the query throws before filling the
            // table.
            dt = null;
            long lngReturnCode = 0;
            #endregion

            #region Function Body

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            objHRPSvc.m_bytSetOtherDSN = 1;//ADO.NET

            // Selects every workitem whose status is not 1 and whose scheduled start is at or
            // after the single positional ? parameter.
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
                                    where status != 1  
                                          and scheprostepstartdate >=?";
            try
            {
                IDataParameter[] objCommandParameters;

                objCommandParameters = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objCommandParameters);
                // Date drops the time of day, so a call at 14:30 passes 00:00 of the same day and
                // steps scheduled earlier today still match.
                objCommandParameters[0].Value = System.DateTime.Now.Date;
                objCommandParameters[0].DbType = DbType.DateTime;
                // The service result is cast to int and then widened back to long; that value is
                // returned unchanged unless an exception occurs.
                lngReturnCode = (int)(objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objCommandParameters));
            }
            catch (Exception Err)
            {
                string strErrMsg;
                strErrMsg = Err.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
                // -1 marks an exception, as distinct from whatever code the service call itself
                // returned.
                lngReturnCode = -1;
            }
            finally
            {
                // Runs in finally so that the service object is released on both the success path
                // and the error path.
                objHRPSvc.Dispose();
            }

            return lngReturnCode;

            #endregion
        }

        /// <summary>
        /// 取数据
        /// </summary>
        /// <returns>0:成功,>0:失败</returns>
        [AutoComplete]
        public long m_lngFetchData1(DataTable dt, string p_strHjalririaID)
        {
            #region Define Local Constant

            #endregion

            #region Define Local Variable
            long lngReturnCode =0;
            #endregion

            #region Function Body

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            objHRPSvc.m_bytSetOtherDSN = 1;//ADO.NET

            string strSql = @"delete workitem a where a.scheprostepid = ?";

            try
            {
                // A null dt throws here inside the try, so the call is logged and returns -1; an
                // empty dt deletes nothing and returns 0.
                for (int i = 0; i < dt.Rows.Count; i++ )
                {
                   
                    // The value is compared as a string, so a numeric or text status of 2 both
                    // match, while a DBNull value becomes an empty string and is skipped.
                    if (dt.Rows[i]["status"].ToString() == "2")
                    {
                        IDataParameter[] objCommandParameters;

                        objCommandParameters = null;
                        objHRPSvc.CreateDatabaseParameter(1, ref objCommandParameters);
                        objCommandParameters[0].Value = dt.Rows[i]["SCHEPROSTEPID"].ToString();
                        DataTable dt2 = new DataTable();
                        // The delete runs through the data-table call, and each row gets a fresh
                        // dt2 whose content is discarded; lngReturnCode is overwritten on each
                        // delete, so only the last delete's code is returned.
                        lngReturnCode = (int)(objHRPSvc.lngGetDataTableWithParameters(strSql,  ref dt2, objCommandParameters));
                    }
                }
            }
            catch (Exception Err)
            {
                string strErrMsg;
                strErrMsg = Err.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
                lngReturnCode = -1;
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngReturnCode;

            #endregion
        }

        /// <summary>
        /// 取数据
        /// </summary>
        /// <returns>0:成功,>0:失败</returns>
        [AutoComplete]
        public long m_lngFetchData2(DataTable dt,ref DataTable dt1, string p_strHjalririaID)
        {
            #region Define Local Constant

            #endregion

            #region Define Local Variable
            // Stays null when dt has no rows, because the loop never runs.
            dt1 = null;
            long lngReturnCode = 0;
            #endregion

            #region Function Body

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            objHRPSvc.m_bytSetOtherDSN = 1;//ADO.NET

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
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    IDataParameter[] objCommandParameters;
                    objCommandParameters = null;
                    objHRPSvc.CreateDatabaseParameter(1, ref objCommandParameters);
                    objCommandParameters[0].Value = dt.Rows[i]["SCHEPROSTEPID"].ToString();
                    // dt1 is passed by ref on every row, so the caller receives whatever the
                    // service leaves in it after the last row's detail query.
                    lngReturnCode = (int)(objHRPSvc.lngGetDataTableWithParameters(strSql1, ref dt1, objCommandParameters));

                    if (dt1 != null)
                    {

                    }
                    else
                    { 

                        // When the service leaves dt1 null, the input table itself is handed back
                        // in dt1.
                        dt1 = dt;
                    }  
                }
            }
            catch (Exception Err)
            {
                string strErrMsg;
                strErrMsg = Err.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
                lngReturnCode = -1;
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngReturnCode;

            #endregion
        }

        /// <summary>
        /// 取数据
        /// </summary>
        /// <returns>0:成功,>0:失败</returns>
        [AutoComplete]
        public long m_lngFetchData3(DataTable dt, ref DataTable dt1, string worklist_file_name,string SCstr, string p_strHjalririaID)
        {
            #region Define Local Constant

            #endregion

            #region Define Local Variable
            dt1 = null;
            long lngReturnCode = 0;
            #endregion

            #region Function Body

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            objHRPSvc.m_bytSetOtherDSN = 1;//ADO.NET

            // First parameter is the new WLPATH and the second is the step id to match.
            string strSql1 = @"update workitem set WLPATH = ? where SCHEPROSTEPID = ?";

            try
            {
                // The parameters come from the method arguments, not from the current row, so the
                // same update is repeated dt.Rows.Count times; with an empty dt nothing is updated
                // and 0 is returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    IDataParameter[] objCommandParameters;
                    objCommandParameters = null;
                    objHRPSvc.CreateDatabaseParameter(2, ref objCommandParameters);
                    objCommandParameters[0].Value = worklist_file_name;
                    objCommandParameters[1].Value = SCstr;
                    lngReturnCode = (int)(objHRPSvc.lngGetDataTableWithParameters(strSql1, ref dt1, objCommandParameters));
                    if (dt1 != null)
                    {
                        
                        
                    }
                    else
                    {

                    }
                    
                }
            }
            catch (Exception Err)
            {
                string strErrMsg;
                strErrMsg = Err.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
                lngReturnCode = -1;
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngReturnCode;

            #endregion
        }

        /// <summary>
        /// 取数据
        /// </summary>
        /// <returns>0:成功,>0:失败</returns>
        [AutoComplete]
        public long m_lngFetchData4(DataTable dt, ref DataTable dt1, string p_strHjalririaID)
        {
            #region Define Local Constant

            #endregion

            #region Define Local Variable
            dt1 = null;
            long lngReturnCode = 0;
            #endregion

            #region Function Body

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            objHRPSvc.m_bytSetOtherDSN = 1;//ADO.NET

            // Reads the WLPATH of every workitem with text status '2', and takes no parameters.
            string strSql1 = @"select t.WLPATH from workitem t where t.STATUS = '2'";

            try
            {
                // The same query is repeated once per row of dt, and dt1 keeps the result of the
                // last run; with an empty dt, dt1 stays null.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    IDataParameter[] objCommandParameters;
                    objCommandParameters = null;
                    // Zero parameters are requested because the SQL has no placeholder.
                    objHRPSvc.CreateDatabaseParameter(0, ref objCommandParameters);
                    lngReturnCode = (int)(objHRPSvc.lngGetDataTableWithParameters(strSql1, ref dt1, objCommandParameters));
                    if (dt1 != null)
                    {


                    }
                    else
                    {

                    }

                }
            }
            catch (Exception Err)
            {
                string strErrMsg;
                strErrMsg = Err.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
                lngReturnCode = -1;
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngReturnCode;

            #endregion
        }

        /// <summary>
        /// 取数据
        /// </summary>
        /// <returns>0:成功,>0:失败</returns>
        [AutoComplete]
        public long m_lngFetchData5(DataTable dt, ref DataTable dt1, string scstr, string p_strHjalririaID)
        {
            #region Define Local Constant

            #endregion

            #region Define Local Variable
            dt1 = null;
            long lngReturnCode = 0;
            #endregion

            #region Function Body

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            objHRPSvc.m_bytSetOtherDSN = 1;//ADO.NET

            // Moves rows from status '2' to '3' only for the given WLPATH; status is written and
            // compared as text literals.
            string strSql1 = @"update workitem set STATUS = '3' where STATUS = '2' and WLPATH = ?";

            try
            {
                // scstr is the same on every pass, so after the first run no status '2' rows with
                // that path are left for the later runs to change.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    IDataParameter[] objCommandParameters;
                    objCommandParameters = null;
                    objHRPSvc.CreateDatabaseParameter(1, ref objCommandParameters);
                    objCommandParameters[0].Value = scstr;
                    lngReturnCode = (int)(objHRPSvc.lngGetDataTableWithParameters(strSql1, ref dt1, objCommandParameters));
                    if (dt1 != null)
                    {


                    }
                    else
                    {

                    }

                }
            }
            catch (Exception Err)
            {
                string strErrMsg;
                strErrMsg = Err.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
                lngReturnCode = -1;
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngReturnCode;

            #endregion
        }

        /// <summary>
        /// 取病人信息(出生日期)
        /// </summary>
        /// <returns>1:成功,其他:失败</returns>
        [AutoComplete]
        public long m_lngGetPatientInfo(string p_strPatientID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            p_dtbResult = null;
            long lngReturnCode = 0;
            // m_bytSetOtherDSN is not set here, unlike in the workitem methods, so the service
            // keeps its default for that setting.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Matches on both the patient id and p_strHjalririaID, so the same patient id under
            // another p_strHjalririaID is not returned.
            string strSql = @"select a.patientid_chr, a.birth_dat
                                from t_bse_patient a
                               where a.patientid_chr = ?
                                 and a.hjalririaid_chr = ?";
            try
            {
                IDataParameter[] objCommandParameters = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objCommandParameters);
                objCommandParameters[0].Value = p_strPatientID;
                objCommandParameters[1].Value = p_strHjalririaID;
                // The service result is returned as a long without the int cast used in the
                // workitem methods.
                lngReturnCode = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objCommandParameters);
            }
            catch (Exception Err)
            {
                // No -1 is set here, so when the service call throws, the method returns the
                // initial 0 and p_dtbResult stays null.
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngReturnCode;
        }

        /// <summary>
        /// 取多音字及其同音字(拼音转换时以同音字代替多音字)
        /// </summary>
        /// <returns>1:成功,其他:失败</returns>
        [AutoComplete]
        public long m_lngGetDuoyinzi(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngReturnCode = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Reads every row of t_bse_duoyinzi, since the query has no filter.
            string strSql = @"select t.duoyinzi, t.tongyinzi from t_bse_duoyinzi t";
            try
            {
                // Uses the overload without a parameter array because the SQL has no placeholders.
                lngReturnCode = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult);
            }
            catch (Exception Err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngReturnCode;
        }
    }
}
