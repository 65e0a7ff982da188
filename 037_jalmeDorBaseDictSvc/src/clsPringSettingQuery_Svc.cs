/*
 * Reads and assigns print settings that are kept as rows of t_bse_loginfile, each row scoped by a
 * hjalririaid_chr value. m_lngGetPrintItems returns the child rows of print-enabled modules, with
 * the parent's print description attached and an optional name filter. It also returns the
 * print-enabled parent rows for a selection list. m_lngGetLoginFileSetting loads every row for one
 * hjalririaid_chr, and m_lngGetMaxModuleID proposes the next numeric module ID. Each method opens
 * its own clsHRPTableService, binds positional "?" parameters, logs any exception instead of
 * rethrowing it, and disposes the service in finally.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Dict.Svc
{
    /// <summary>
    /// Pooled COM+ component with TransactionOption.Supported, so it joins the caller's transaction
    /// when there is one and otherwise runs without one; its methods only read.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsPringSettingQuery_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// Returns the last query's result code, and on success fills arrLoginfile with child rows
        /// of print-enabled modules and dtItems with the print-enabled modules themselves; on error
        /// both may stay null or empty.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPrintItems(string p_strHjalririaID, string p_strIPadress, out clsLoginFile[] arrLoginfile,out DataTable dtItems)
        {
            long lngRes = -1;
            DataTable objDT = new DataTable();
            arrLoginfile = null;
            dtItems = new DataTable();

            // Alias c holds the print-enabled rows, and the EXISTS clause keeps only rows a whose
            // parentid_chr names a print-enabled module that is also c, so each child row comes
            // out paired with its parent's printdec_vchr as "dec". The three placeholders are
            // bound in text order: c, t, then a.
            string strSQL = "select a.* ,c.printdec_vchr dec\r\n                                  from t_bse_loginfile a,\r\n                                       (select *\r\n                                          from t_bse_loginfile b\r\n                                         where b.isprint_int = 1\r\n                                           and b.hjalririaid_chr = ?) c\r\n                                 where exists (select t.moduleid_chr\r\n                                          from t_bse_loginfile t\r\n                                         where t.isprint_int = 1\r\n                                           and a.parentid_chr = t.moduleid_chr\r\n                                           and t.hjalririaid_chr = ?\r\n                                           and a.parentid_chr = c.moduleid_chr)\r\n                                           and a.hjalririaid_chr = ?";
            // Print-enabled rows for the same hjalririaid_chr, used to fill dtItems.
            string strSQLItems = " select t.*\r\n                              from t_bse_loginfile t\r\n                             where t.isprint_int = 1\r\n                               and t.hjalririaid_chr = ?";

            clsHRPTableService objServices = null;
            //当有IP地址的查询条件时
            string strIP_Where = string.Empty;

            try
            {
                objServices = new clsHRPTableService();
                IDataParameter[] objParameter = null;
                int intParamCount = 3;
                // A non-empty address adds a LIKE filter on a.name_vchr and a fourth parameter;
                // null or "" leaves the query at three parameters.
                if (!string.IsNullOrEmpty(p_strIPadress))
                {
                    strIP_Where = " and a.name_vchr like ?";
                    intParamCount = 4;
                }
                // The parameter count must match the number of "?" in the final text, so it is
                // fixed before the array is created.
                objServices.CreateDatabaseParameter(intParamCount, out objParameter);
                objParameter[0].Value = p_strHjalririaID;
                objParameter[1].Value = p_strHjalririaID;
                objParameter[2].Value = p_strHjalririaID;
                if (intParamCount == 4)
                {
                    objParameter[3].Value = "%" + p_strIPadress + "%";
                }
                // Appended last so its placeholder lines up with parameter index 3.
                strSQL += strIP_Where;
                lngRes = objServices.lngGetDataTableWithParameters(strSQL, out objDT, objParameter);


                // With no matching rows, arrLoginfile stays null rather than an empty array.
                if (lngRes > 0&& objDT.Rows.Count > 0)
                {
                    arrLoginfile = new clsLoginFile[objDT.Rows.Count];
                    DataRow objDataRow = null;
                    for (int i = 0; i < objDT.Rows.Count; i++)
                    {
                        objDataRow = objDT.Rows[i];
                        arrLoginfile[i] = new clsLoginFile();
                        arrLoginfile[i].strModuleid = objDataRow["MODULEID_CHR"].ToString();
                        arrLoginfile[i].strName = objDataRow["NAME_VCHR"].ToString();
                        arrLoginfile[i].strValue = objDataRow["VALUE_VCHR"].ToString();
                        arrLoginfile[i].strPatientID = objDataRow["PARENTID_CHR"].ToString();
                        arrLoginfile[i].strPraentPath = objDataRow["PARENTPATH_VCHR"].ToString();
                        if (objDataRow["ISPRINT_INT"].ToString() == "1")
                        {
                            arrLoginfile[i].intIsPrint = 1;
                        }
                        else
                        {
                            arrLoginfile[i].intIsPrint = 0;
                        }

                        // "dec" is the alias from the query and holds the parent module's print
                        // description, not the row's own.
                        arrLoginfile[i].strPrintDec = objDataRow["dec"].ToString();
                    }
                }

                //获取查询所有项目下拉框集合 [2014-11-24]
                objParameter = null;
                // Runs whether or not the first query found rows, and its code replaces lngRes, so
                // the returned value reflects this second query.
                objServices.CreateDatabaseParameter(1, out objParameter);
                objParameter[0].Value = p_strHjalririaID;
                lngRes = objServices.lngGetDataTableWithParameters(strSQLItems, out dtItems, objParameter);


            }
            catch (Exception objEx)
            {
                // Failures are logged and swallowed; lngRes keeps whatever it held when the
                // exception occurred.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objServices != null)
                { objServices.Dispose(); objServices = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// 模块设置初始加载
        /// </summary>
        [AutoComplete]
        public long m_lngGetLoginFileSetting(string p_strHjalririaID,out clsLoginFile[] p_lstLoginFile)
        {
            // Loads all rows for one hjalririaid_chr ordered by moduleid_chr; p_lstLoginFile stays
            // null when nothing matches or an error occurs.
            long lngRes = -1;
            p_lstLoginFile = null;

            string strSQL = "select * from t_bse_loginfile t where t.hjalririaid_chr = ? order by t.moduleid_chr";

            clsHRPTableService objServices = null;
            DataTable objDT = new DataTable();
            string strIP_Where = string.Empty;

            try
            {
                objServices = new clsHRPTableService();
                IDataParameter[] objParameter = null;

                objServices.CreateDatabaseParameter(1, out objParameter);
                objParameter[0].Value = p_strHjalririaID;
                lngRes = objServices.lngGetDataTableWithParameters(strSQL, out objDT, objParameter);

                if (lngRes > 0 && objDT.Rows.Count > 0)
                {
                    p_lstLoginFile = new clsLoginFile[objDT.Rows.Count];
                    DataRow objDataRow = null;
                    for (int i = 0; i < objDT.Rows.Count; i++)
                    {
                        objDataRow = objDT.Rows[i];
                        p_lstLoginFile[i] = new clsLoginFile();
                        p_lstLoginFile[i].strModuleid = objDataRow["MODULEID_CHR"].ToString();
                        p_lstLoginFile[i].strName = objDataRow["NAME_VCHR"].ToString();
                        p_lstLoginFile[i].strValue = objDataRow["VALUE_VCHR"].ToString();
                        p_lstLoginFile[i].strPatientID = objDataRow["PARENTID_CHR"].ToString();
                        p_lstLoginFile[i].strPraentPath = objDataRow["PARENTPATH_VCHR"].ToString();
                        // Only print-enabled rows carry their own PRINTDEC_VCHR; every other row
                        // gets "" so callers never see a stale description.
                        if (objDataRow["ISPRINT_INT"].ToString() == "1")
                        {
                            p_lstLoginFile[i].intIsPrint = 1;
                            p_lstLoginFile[i].strPrintDec = objDataRow["PRINTDEC_VCHR"].ToString();
                        }
                        else
                        {
                            p_lstLoginFile[i].intIsPrint = 0;
                            p_lstLoginFile[i].strPrintDec = "";
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objServices != null)
                { objServices.Dispose(); objServices = null; }
            }
            return lngRes;
        }

    
        /// <summary>
        /// Proposes the next module ID as the largest numeric MODULEID_CHR plus one; p_strModuleId
        /// stays empty when there are no rows or on error.
        /// </summary>
        [AutoComplete]
        public long m_lngGetMaxModuleID(string p_strHjalririaId, out string p_strModuleId)
        {
            long lngRes = -1;
            p_strModuleId = string.Empty;
            string strSQL = "select * from t_bse_loginfile t where t.hjalririaid_chr = ? order by t.moduleid_chr desc";

            clsHRPTableService objServices = null;
            DataTable objDT = new DataTable();
            string strIP_Where = string.Empty;

            try
            {
                objServices = new clsHRPTableService();
                IDataParameter[] objParameter = null;

                objServices.CreateDatabaseParameter(1, out objParameter);
                objParameter[0].Value = p_strHjalririaId;

                lngRes = objServices.lngGetDataTableWithParameters(strSQL, out objDT, objParameter);

                if (lngRes > 0 && objDT.Rows.Count > 0)
                {
                    // Every row is compared after parsing, so the result is the numeric maximum
                    // whatever order the query returns the strings in.
                    int intMaxId = int.MinValue;
                    foreach (DataRow objRow in objDT.Rows)
                    {
                        // A non-numeric ID throws here, which is caught and logged and leaves
                        // p_strModuleId empty.
                        int intId = Convert.ToInt32(objRow["MODULEID_CHR"].ToString());
                        if (intId > intMaxId)
                        {
                            intMaxId = intId;
                        }
                    }
                    // E.g. IDs "9", "10" and "1002" give 1002, so the result is "1003".
                    p_strModuleId = (intMaxId + 1).ToString();
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged only; the caller sees lngRes and an empty ID.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objServices != null)
                { objServices.Dispose(); objServices = null; }
            }
            return lngRes;
        }
    }
}
