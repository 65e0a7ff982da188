/*
 * Resets a register-number sequence for one day at one hjalriria. m_lngResetRegisterNo reads the
 * highest registerno_chr in t_opr_patientregister for that hjalriria and date. When none exists,
 * it drops SEQ_REGISTERNO and creates it again starting at 1; when one exists, the sequence is
 * left alone. A failed read is logged and returns 0, a failed drop is only logged, and a failed
 * create is logged and sets the result to 0.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// clsRegisterDDLSvc 
    /// </summary>
    public partial class clsRegisterDDLSvc: clsMiddleTierBase
    {
        /// <summary>
        /// 重置挂号单号
        /// </summary>
        /// <returns></returns>
        public long m_lngResetRegisterNo(string strdtDate, string p_strHjalririaID)
        {
            long lngRes = 0;
            // strdtDate must be in yyyy-MM-dd form to match the to_date mask, since the same
            // string is bound here and later parsed with Convert.ToDateTime.
            string strSQL = "select max (registerno_chr) as  registerno\r\n" +
                            "                     from t_opr_patientregister \r\n" +
                            "                     where hjalririaid_chr = ? and registerdate_dat = to_date(?,'yyyy-MM-dd')";

            string strRegisterNo = string.Empty;
            string reregisterno = string.Empty;
            DataTable dtRegisterNo = null;
            // The service is created outside the try so that the catch can dispose it before
            // returning 0.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strdtDate;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtRegisterNo, objParams);
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(ex);
                objHRPSvc.Dispose();
                return 0;
            }
                    
            // An aggregate max without group by yields one row even when no registration matches,
            // with a null value. So the usual no-registration case is the DBNull branch, and the
            // else branch below covers only a result with no rows.
            if (dtRegisterNo.Rows.Count > 0)
            {
                if (dtRegisterNo.Rows[0]["registerno"] != System.DBNull.Value)
                {
                    reregisterno = Convert.ToString(Convert.ToInt64(dtRegisterNo.Rows[0]["registerno"].ToString().Trim()) + 1);                 
                }
                else
                {
                    // No register number exists for this date, so SEQ_REGISTERNO is dropped and
                    // then created again.
                    reregisterno = Convert.ToDateTime(strdtDate).ToString("yyyyMMdd") + "00001";


                    // The drop has its own try, so if it throws, the error is logged and the
                    // create below still runs.
                    try
                    {
                        strSQL = "drop sequence SEQ_REGISTERNO";
                        lngRes = objHRPSvc.DoExcute(strSQL);
                    }
                    catch (Exception ex)
                    {
                        string strErr = ex.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRes = objLogText.LogError(ex);
                    }

                    try
                    {
                        // The new sequence starts at 1, steps by 1 and caches 20 values. If the
                        // create throws, the method's result becomes 0.
                        strSQL = "create sequence SEQ_REGISTERNO\r\n" +
                                "minvalue 1\r\n" +
                                "maxvalue 999999999999999999999999999\r\n" +
                                "start with 1\r\n" +
                                "increment by 1\r\n" +
                                "cache 20";
                        lngRes = objHRPSvc.DoExcute(strSQL);
                    }
                    catch (Exception ex)
                    {
                        string strErr = ex.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRes = objLogText.LogError(ex);
                        lngRes = 0;
                    }
                }
            }
            else
            {
                // Same drop-and-create steps as the DBNull branch, for a query that returned no
                // row at all.
                reregisterno = Convert.ToDateTime(strdtDate).ToString("yyyyMMdd") + "00001";
                try
                {
                    strSQL = "drop sequence SEQ_REGISTERNO";
                    lngRes = objHRPSvc.DoExcute(strSQL);
                }
                catch (Exception ex)
                {
                    string strErr = ex.Message;
                    clsLogText objLogText = new clsLogText();
                    bool blnRes = objLogText.LogError(ex);
                }
                try
                {
                    strSQL = "create sequence SEQ_REGISTERNO\r\n" +
                            "minvalue 1\r\n" +
                            "maxvalue 999999999999999999999999999\r\n" +
                            "start with 1\r\n" +
                            "increment by 1\r\n" +
                            "cache 20";
                    lngRes = objHRPSvc.DoExcute(strSQL);
                }
                catch (Exception ex)
                {
                    string strErr = ex.Message;
                    clsLogText objLogText = new clsLogText();
                    bool blnRes = objLogText.LogError(ex);
                    lngRes = 0;
                }
            }
            
            objHRPSvc.Dispose();
            objHRPSvc = null;
            // When a maximum was found, lngRes still holds the query's result. Otherwise it holds
            // the create call's result, or 0 if the create threw.
            return lngRes;
        }
    }
}
