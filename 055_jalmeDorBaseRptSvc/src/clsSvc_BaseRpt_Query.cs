/*
 * Reads hjalriria records, report definitions, report groups, group-to-category links and charge
 * item categories, and returns them as DataTables or value-object arrays. Each method follows the
 * same path: it creates its own clsHRPTableService, binds positional ? parameters made by
 * CreateDatabaseParameter in placeholder order, runs one select, maps the rows, and disposes the
 * service in finally. No state is kept between calls, so the methods can be called in any order on
 * a pooled instance. Exceptions raised inside the try blocks are logged through clsLogText and not
 * rethrown, so callers see only the returned status and whatever out value had been set by then.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Rpt.Svc
{
    /// <summary>
    /// The class runs as a pooled COM+ serviced component. TransactionOption.Supported makes each
    /// call join the caller's transaction when there is one and run without one otherwise.
    /// AutoComplete on each method votes to complete when the method returns without throwing.
    /// </summary>
    [ObjectPooling(true), Transaction(TransactionOption.Supported)]
    public class clsSvc_BaseRpt_Query : clsMiddleTierBase
    {
        /// <summary>
        /// Returns the hjalriria rows whose ID matches p_strHjalririaID, ordered by
        /// isbranchcourts_int. lngRes starts at -1, so a failure before the query completes reports
        /// -1, and dtbTemp stays null if no table was produced.
        /// </summary>
        [AutoComplete]
        public long m_dtbGetHjalririaList(string p_strHjalririaID, out DataTable dtbTemp)
        {
            dtbTemp = null;
            long lngRes = -1;            
            clsHRPTableService objHRPTable = new clsHRPTableService();
            string strSQLWhere = string.Empty;
            try
            {
                // The filter is an exact match on one ID, bound to the single placeholder.
                strSQLWhere = @"select  t.hjalririaid_chr,
                                   t.hjalriria_name_chr
                              from t_bse_hjalririainfo t 
                             where t.hjalririaid_chr = ?
                             order by t.isbranchcourts_int";
                IDataParameter[] objParam = null;
                // The array length must equal the number of ? placeholders, because values are
                // matched by position rather than by name.
                objHRPTable.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strHjalririaID;
                 lngRes = objHRPTable.lngGetDataTableWithParameters(strSQLWhere, out dtbTemp, objParam);

                // When more than one row comes back, a row with an empty ID and the caption 全部 is
                // placed in front of the others. With one row or none, the table is returned as
                // read. The filter is an exact ID match, so several rows appear only when more
                // than one record holds that ID.
                if (dtbTemp != null && dtbTemp.Rows.Count > 1)
                {
                    DataRow objTempRow = dtbTemp.NewRow();
                    objTempRow["hjalririaid_chr"] = @"";
                    objTempRow["hjalriria_name_chr"] = @"全部";
                    objTempRow.EndEdit();
                    // Index 0 puts the extra row ahead of every queried row.
                    dtbTemp.Rows.InsertAt(objTempRow, 0);
                    // AcceptChanges marks every row as unchanged, the inserted one included, so
                    // the table carries no pending Added row back to the caller.
                    dtbTemp.AcceptChanges();
                }
            }
            catch (Exception objEx)
            {
                // The error is logged and not rethrown. dtbTemp keeps whatever the data call had
                // assigned before the failure.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                // The data service is released on both the success path and the failure path.
                objHRPTable.Dispose(); 
                objHRPTable = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 根据登录医院ID，查询该医院及其分院信息(同Base.BaseInfo.Svc.clsHjalririaManageSvc.m_lngGetHjalririaInfo)
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaInfo(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            // Returns the given hjalriria together with every row whose parent_hjalririaid_chr is
            // that ID. For example, for ID H1 with children H2 and H3, the rows H1, H2 and H3 come
            // back, sorted first by isbranchcourts_int and then by ID.
            string strSQL = @"select t.hjalriria_name_chr,
                                   t.address_vchr,
                                   t.longlatitude,
                                   t.latitude,
                                   t.logoimage,
                                   t.hjalririaimage,
                                   t.phone_number_chr,
                                   t.phone_number2_chr,
                                   t.zip_chr,
                                   t.memo_vchr,
                                   t.hjalriria_no_chr,
                                   t.hjalririaid_chr,
                                   t.hjalriria_realname_chr,
                                   t.isbranchcourts_int
                              from t_bse_hjalririainfo t
                             where t.hjalririaid_chr in
                             ( select hjalririaid_chr from t_bse_hjalririainfo b 
                              where b.parent_hjalririaid_chr=?
                             ) or t.hjalririaid_chr=?
                           order by t.isbranchcourts_int, t.hjalririaid_chr";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                // The same ID is bound twice because the query has two placeholders: the first is
                // for the parent match in the subquery and the second is for the record itself.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                // lngRes starts at 0 here, unlike in m_dtbGetHjalririaList, so a failure before
                // the query reports 0 and p_dtbResult may remain null.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Lists every report of one hjalriria. No rows or a non-positive status give an empty
        /// array. Only an exception leaves objResult null.
        /// </summary>
        [AutoComplete]
        public long m_mthGetReportInfo(out clsReportMain_VO[] objResult ,string p_strHjalririaID)
        {
            long lngRes = 0;
            objResult = null;
            string strSql = "select rptid_chr, rptname_chr, flag_int" +
                " from t_aid_rpt_def where hjalririaid_chr = ?";
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                // This empty table is only a starting value, since the out argument of the data
                // call replaces it.
                DataTable dataTemp = new DataTable();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strHjalririaID;
                lngRes=objHRPTableService.lngGetDataTableWithParameters(strSql, out dataTemp, objParam);
                objHRPTableService.Dispose();
                if (lngRes > 0 && dataTemp.Rows.Count > 0)
                {
                    int Rowsnum = dataTemp.Rows.Count;
                    objResult = new clsReportMain_VO[Rowsnum];
                    DataRow dReaderTemp = null;
                    // Each row becomes one clsReportMain_VO in row order. Text columns are
                    // trimmed, so a padded value such as "R01  " comes back as "R01".
                    for (int i = 0; i < objResult.Length; i++)
                    {
                        dReaderTemp = dataTemp.Rows[i];
                        objResult[i] = new clsReportMain_VO();
                        objResult[i].strReportID = dReaderTemp["rptid_chr"].ToString().Trim();
                        objResult[i].strReportName = dReaderTemp["rptname_chr"].ToString().Trim();
                        // TryParse leaves intFlagType at 0 when flag_int is null (DBNull turns
                        // into an empty string) or is not a whole number, so a bad flag never
                        // stops the loop.
                        int.TryParse(dReaderTemp["flag_int"].ToString(), out objResult[i].intFlagType);
                    }
                    // The temporary table is disposed only in this branch. The service itself was
                    // already disposed right after the query.
                    dataTemp.Dispose();
                    dataTemp = null;
                }
                else
                {
                    objResult = new clsReportMain_VO[0];
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose(); 
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// With a blank or whitespace reportId no where clause is added, so groups of every report
        /// in every hjalriria are returned and p_strHjalririaID is ignored. A null reportId throws
        /// from Trim outside the try, so that exception reaches the caller.
        /// </summary>
        [AutoComplete]
        public long m_mthGetGroupByID(string reportId, out clsReportDetail_VO[] objResult,string p_strHjalririaID)
        {
            long lngRes = 0;
            objResult = null;
            string strSql = "select rptid_chr, groupid_chr, groupname_chr, type_vchr" +
                " from t_aid_rpt_gop_def";
            List<string> lstWhere = new List<string>();
            if (reportId.Trim() != "")
            {
                // Both conditions are appended together, so a report filter always also narrows
                // the result to p_strHjalririaID. The values go into lstWhere in the same order as
                // the placeholders.
                strSql += " where rptid_chr = ?";
                strSql = strSql + " and hjalririaid_chr = ? ";
                lstWhere.Add(reportId);
                lstWhere.Add(p_strHjalririaID);
            }
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                DataTable dataTemp = new DataTable();
                // lstWhere is empty only when no filter was built, and then the call without
                // parameters reads the whole group table.
                if (lstWhere.Count > 0)
                {
                    IDataParameter[] objParam = null;
                    // Values are bound in placeholder order: report ID, then hjalriria.
                    objHRPTableService.CreateDatabaseParameter(lstWhere.Count, out objParam);
                    for (int j = 0; j < lstWhere.Count; j++)
                    {
                        objParam[j].Value = lstWhere[j];
                    }
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dataTemp, objParam);
                }
                else
                {
                    lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSql, out dataTemp);
                }
                objHRPTableService.Dispose();
                // As in m_mthGetReportInfo, a non-positive status or an empty result yields an
                // empty array rather than null.
                if (lngRes > 0 && dataTemp.Rows.Count > 0)
                {
                    int Rowsnum = dataTemp.Rows.Count;
                    objResult = new clsReportDetail_VO[Rowsnum];
                    DataRow dReaderTemp = null;
                    // All four columns are read as trimmed strings, so a null column becomes an
                    // empty string instead of throwing.
                    for (int i = 0; i < objResult.Length; i++)
                    {
                        dReaderTemp = dataTemp.Rows[i];
                        objResult[i] = new clsReportDetail_VO();
                        objResult[i].strReportID = dReaderTemp["rptid_chr"].ToString().Trim();
                        objResult[i].strGroupID = dReaderTemp["groupid_chr"].ToString().Trim();
                        objResult[i].strGroupName = dReaderTemp["groupname_chr"].ToString().Trim();
                        objResult[i].strType = dReaderTemp["type_vchr"].ToString().Trim();
                    }
                    dataTemp.Dispose();
                    dataTemp = null;
                }
                else
                {
                    objResult = new clsReportDetail_VO[0];
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose(); 
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Reads the group-to-category links of one report group in one hjalriria whose flag_int
        /// text begins with strflag, and maps each row to a clsGroupDetail_VO. No rows or a
        /// non-positive status give an empty array.
        /// </summary>
        [AutoComplete]
        public long m_mthGetGroupDetailByID(string strReportID,string strGroupID,string strflag ,out clsGroupDetail_VO[] objResult,string p_strHjalririaID)
        {
            long lngRes = 0;
            objResult = null;
            string strSql = @"select rptid_chr, groupid_chr, typeid_chr, flag_int from t_aid_rpt_gop_rla where rptid_chr = ? and groupid_chr = ? and flag_int like ? and hjalririaid_chr = ?";            
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                DataTable dataTemp = new DataTable();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(4, out objParam);
                objParam[0].Value = strReportID;
                objParam[1].Value = strGroupID;
                // Appending % turns the flag into a prefix match. For example, strflag "1" matches
                // flags whose text starts with 1, such as 1, 10 and 15. A null or empty strflag
                // becomes "%" and matches every row with a non-null flag.
                objParam[2].Value = strflag + "%";
                objParam[3].Value = p_strHjalririaID;
                lngRes=objHRPTableService.lngGetDataTableWithParameters(strSql, out dataTemp, objParam);
                objHRPTableService.Dispose();
                if (lngRes > 0 && dataTemp.Rows.Count > 0)
                {
                    int Rowsnum = dataTemp.Rows.Count;
                    objResult = new clsGroupDetail_VO[Rowsnum];
                    DataRow dReaderTemp = null;
                    for (int i = 0; i < objResult.Length; i++)
                    {
                        dReaderTemp = dataTemp.Rows[i];
                        objResult[i] = new clsGroupDetail_VO();
                        objResult[i].strReportID = dReaderTemp["rptid_chr"].ToString().Trim();
                        objResult[i].strGroupID = dReaderTemp["groupid_chr"].ToString().Trim();
                        objResult[i].strTypeID = dReaderTemp["typeid_chr"].ToString().Trim();
                        // int.Parse throws on an empty or non-numeric flag_int. The catch then
                        // logs the error and objResult stays as the array already allocated: the
                        // entry for the failing row is only partly filled and later entries are
                        // null.
                        objResult[i].intFlag = int.Parse(dReaderTemp["flag_int"].ToString().Trim());
                    }
                    dataTemp.Dispose();
                    dataTemp = null;
                }
                else
                {
                    objResult = new clsGroupDetail_VO[0];
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose(); 
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }
         /// <summary>
         /// A null or empty intFlag lists all charge categories of the hjalriria; otherwise only
         /// those with that flag are listed. Rows come back in sortcode_int order. objResult starts
         /// as an empty array and is only ever replaced by arrays, so it is never null on return.
         /// </summary>
         [AutoComplete]
        public long m_mthGetCat(string intFlag,out clsBaseChargeItemEXType_VO[] objResult,string p_strHjalririaID)
        {
            long lngRes = 0;
            objResult = new clsBaseChargeItemEXType_VO[0];
            string strWhere = string.Empty;
            System.Collections.Generic.List<string> lstWhere = new List<string>();
            // IsNullOrEmpty treats a whitespace-only flag as a real filter value, unlike the Trim
            // test in m_mthGetGroupByID.
            if (!string.IsNullOrEmpty(intFlag))
            {
                // With a flag, the flag value is bound first and the hjalriria second, matching
                // the order of the two placeholders. Without a flag, only the hjalriria is bound.
                strWhere = @" where flag_int= ? and hjalririaid_chr = ?";  
                 lstWhere.Add(intFlag);
                 lstWhere.Add(p_strHjalririaID);
            }
            else
            {
                strWhere = @" where hjalririaid_chr = ?";  
                 lstWhere.Add(p_strHjalririaID);
            }
            string strSql = @"select typeid_chr, typename_vchr, flag_int, usercode_chr,
                                       sortcode_int, govtopcharge_mny, emrcat_vchr
                                  from t_bse_chargeitemextype 
                                    {0} 
                                    order by sortcode_int";  
            // string.Format inserts only one of the two fixed where clauses into {0}, and the
            // caller's values are still passed as parameters.
            strSql = string.Format(strSql, strWhere);
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                DataTable dt = new DataTable();
                if (lstWhere.Count > 0)
                {
                    int p_lngParaCount =lstWhere.Count;
                    IDataParameter[] objParam = null;
                    objHRPTableService.CreateDatabaseParameter(p_lngParaCount, out objParam);
                    for (int j = 0; j < p_lngParaCount; j++)
                    {
                        objParam[j].Value = lstWhere[j];
                    }
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dt,objParam);
                }
                else
                {
                    lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSql, out dt);
                }
                objHRPTableService.Dispose();
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                 int Rowsnum = dt.Rows.Count;
                 objResult = new clsBaseChargeItemEXType_VO[Rowsnum];
                    DataRow dReaderTemp = null;
                    for (int i = 0; i < objResult.Length; i++)
                    {
                        dReaderTemp = dt.Rows[i];
                        objResult[i] = new clsBaseChargeItemEXType_VO();
                        objResult[i].m_strTypeID = dReaderTemp["typeid_chr"].ToString().Trim();
                        objResult[i].m_strTypeName = dReaderTemp["typename_vchr"].ToString().Trim();
                        // Each numeric column is checked for an empty string first, so a null
                        // flag, sort code or top charge leaves the value object's field at its
                        // default. A non-empty value that is not a number still throws, and the
                        // catch logs it.
                        if (dReaderTemp["flag_int"].ToString().Trim() != "")
                        {
                            objResult[i].m_intFlag = int.Parse(dReaderTemp["flag_int"].ToString().Trim());
                        }

                        // The upper-case column names still resolve, because DataRow lookup by
                        // name falls back to a case-insensitive match.
                        objResult[i].m_strUSERCODE_CHR = dReaderTemp["USERCODE_CHR"].ToString().Trim();
                        if (dReaderTemp["SORTCODE_INT"].ToString().Trim() != "")
                        {
                            objResult[i].m_intSORTCODE_INT = int.Parse(dReaderTemp["SORTCODE_INT"].ToString().Trim());
                        }
                        if (dReaderTemp["GOVTOPCHARGE_MNY"].ToString().Trim() != "")
                        {
                            // decimal.Parse reads the text using the current culture's number
                            // format.
                            objResult[i].m_decGOVTOPCHARGE_MNY = decimal.Parse(dReaderTemp["GOVTOPCHARGE_MNY"].ToString().Trim());
                        }
                    }
                }
                else
                {
                    objResult = new clsBaseChargeItemEXType_VO[0];
                }
            }
            catch (Exception objEx)
            {
                // After an exception, objResult is either the initial empty array or the array
                // allocated for the rows, partly filled.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose(); 
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }
    }
}
