using System;
using System.Data;
using System.EnterpriseServices;
using System.Collections.Generic;
using System.Text;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 查询本地配置信息
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_LocalSetting_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 查询指定IP客户端的本地配置信息
        /// </summary>
        /// <param name="p_strIP">客户端IP</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtRecord">返回本地配置结果集</param>
        [AutoComplete]
        public long m_lngGetLocalSetting(
            string p_strIP,string p_strHjalririaID, out DataTable p_dtRecord)
        {
            long lngRes = 0;
            string p_strSQL = @"select a.ipaddress_vchr, a.key_vchr, a.value_vchr, a.desc_vchr
                          from t_bse_localsetting a
                         where a.ipaddress_vchr = ?
                           and a.hjalririaid_chr = ?
                        union all
                        select a.ipaddress_vchr, a.key_vchr, a.value_vchr, a.desc_vchr
                          from t_bse_localsetting a
                         where a.ipaddress_vchr = '0.0.0.0'
                           and a.hjalririaid_chr = ?
                           and not exists (select 1
                                  from t_bse_localsetting b
                                 where a.key_vchr = b.key_vchr
                                   and b.ipaddress_vchr = ?
                                   and b.hjalririaid_chr = ?)";
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            // Starts as an empty table so callers get a non-null result when an exception occurs
            // before the query assigns it.
            p_dtRecord = new DataTable();

            try
            {
                #region "执行语句"

                IDataParameter[] objParams = null;

                // The parameters are positional and must follow the order of the ? marks in the
                // SQL: IP, hjalriria, hjalriria (defaults), then IP and hjalriria inside the
                // not-exists subquery.
                objHRPSvc.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_strIP;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strIP;
                objParams[4].Value = p_strHjalririaID;

                // The returned table replaces the empty one created above.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(p_strSQL, out p_dtRecord, objParams);
                #endregion
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;

                clsLogText objLogError = new clsLogText();
                objLogError.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // This is the status of the query, or 0 after a logged exception.
            return lngRes;
        }
        /// <summary>
        /// 查询指定Key的本地配置。
        /// </summary>
        [AutoComplete]
        public long m_lngGetLocalSetting(
            string p_strIP, string p_strKey, string p_strHjalririaID, ref string p_strVal)
        {
            long lngRes = 0;
            // Lookup by one key. The key is upper-cased here, as it is on insert, so the caller's
            // casing does not matter; IP and hjalriria must match exactly.
            string p_strSQL = "select ipaddress_vchr, key_vchr, value_vchr, desc_vchr from t_bse_localsetting where ipaddress_vchr = ? and key_vchr = ? and hjalririaid_chr = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                #region "执行语句"

                IDataParameter[] objParams = null;

                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strIP;
                objParams[1].Value = p_strKey.ToUpper();
                objParams[2].Value = p_strHjalririaID;

                System.Data.DataTable objDataTable = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(p_strSQL, out objDataTable, objParams);
                // The default lookup is tried only when the first query reports a positive status
                // and found no row; a failed first query leaves p_strVal unchanged.
                if (lngRes > 0)
                {
                    if (objDataTable.Rows.Count > 0)
                    {
                        // Only the first row is used, with surrounding spaces trimmed.
                        p_strVal = objDataTable.Rows[0]["value_vchr"].ToString().Trim();
                    }
                    else
                    {
                        p_strSQL = @"select ipaddress_vchr, key_vchr, value_vchr, desc_vchr from t_bse_localsetting where ipaddress_vchr = '0.0.0.0' and key_vchr = ? and hjalririaid_chr = ?";

                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = p_strKey.ToUpper();
                        objParams[1].Value = p_strHjalririaID;

                        // This query's status is not kept, so the method returns the first query's
                        // status; if no default exists either, p_strVal keeps the value the caller
                        // passed in.
                        objHRPSvc.lngGetDataTableWithParameters(p_strSQL, out objDataTable, objParams);
                        if (objDataTable.Rows.Count > 0)
                        {
                            p_strVal = objDataTable.Rows[0]["value_vchr"].ToString().Trim();
                        }
                    }
                }
                #endregion
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;

                clsLogText objLogError = new clsLogText();
                objLogError.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns setstatus_int of one system setting for the hjalriria, or -999 when the query
        /// fails, the row count is not exactly one, or the stored value is not an integer.
        /// </summary>
        [AutoComplete]
        public int m_intGetSysSetting(string p_strSetId, string p_strHjalririaID)
        {
            // -999 stays the result unless exactly one row converts cleanly.
            int intStatus = -999;
            string strSql = "select setstatus_int from t_sys_setting where setid_chr = ? and hjalririaid_chr = ?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strSetId;
                objParams[1].Value = p_strHjalririaID;
                DataTable dtTemp = null;
                long lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtTemp, objParams);
                // Exactly one row is required, so a duplicated setting id for the hjalriria also
                // gives -999.
                if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count == 1)
                {
                    try
                    {
                        // The value goes through ToString, so a DBNull becomes an empty string;
                        // Convert.ToInt32 then throws and the inner catch gives -999.
                        intStatus = Convert.ToInt32(dtTemp.Rows[0]["setstatus_int"].ToString());
                    }
                    catch
                    {
                        intStatus = -999;
                    }
                }
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                clsLogText objLogError = new clsLogText();
                objLogError.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return intStatus;
        }

        /// <summary>
        /// Looks up several setting ids in one query and returns a map from setid_chr to
        /// setstatus_int as text; ids with no row are simply absent from the map.
        /// </summary>
        [AutoComplete]
        public Dictionary<string, string> m_dictGetSysSetting(List<string> p_lstSetIds, string p_strHjalririaID)
        {
            Dictionary<string, string> dictRet = new Dictionary<string, string>();
            string strPid = "";
            StringBuilder sbWhere = new StringBuilder(128);
            List<string> lstSetIds = new List<string>();
            // Each id adds one "?," to the IN list, and its trimmed value is kept in the same
            // order for binding. A null list throws here, before the try block.
            foreach (string key in p_lstSetIds)
            {
                sbWhere.Append("?,");
                lstSetIds.Add(key.Trim());
            }
            string strWhere = sbWhere.ToString().Trim();

            // Removes the trailing comma, so three ids give "?,?,?," and then "?,?,?".
            strPid = strWhere.TrimEnd(',');
            string strSql = @"select setid_chr, setstatus_int 
                                 from t_sys_setting 
                                where setid_chr in (" + strPid + ") and hjalririaid_chr = ? ";
            #region "执行语句"

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                DataTable dtTemp = null;

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(lstSetIds.Count + 1, out objParams);
                for (int i = 0; i < lstSetIds.Count; i++)
                {
                    objParams[i].Value = lstSetIds[i];
                }
                // The hjalriria id is bound last because its placeholder comes after the IN list.
                // For 3 ids that is index 3 of 4 parameters.
                objParams[lstSetIds.Count].Value = p_strHjalririaID;
                long lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtTemp, objParams);
                if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtTemp.Rows)
                    {
                        // If the query returns the same setid_chr twice, the first row's status is
                        // kept.
                        if (!dictRet.ContainsKey(dr["setid_chr"].ToString()))
                        {
                            dictRet.Add(dr["setid_chr"].ToString(), dr["setstatus_int"].ToString());
                        }
                    }
                }                    
            }
            catch (Exception objEx)
            {
                // After an error the dictionary is returned holding whatever was added before it;
                // it is never null.
                string strErrMsg = objEx.Message;
                clsLogText objLogError = new clsLogText();
                objLogError.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            #endregion
            return dictRet;
        }
    }
}
