/*
 * Middle-tier service over the check-scheme tables. It reads, adds, edits and retires check scheme
 * types; reads active check items and item classes; maintains the per-type default item list in
 * t_cs_customdefault; and fetches one inhabitant's check history. Each public method follows the
 * same path: check input, ask the base class m_lngCheckCallPrivilege whether the caller may run
 * it, build SQL with positional ? parameters, run it through a fresh clsHRPTableService and
 * dispose it, then map the rows to value objects or DataTables. Each method returns a long status
 * that is positive on success and passes its data back through out parameters. Removal sets
 * status_int to 0, and readers whose SQL filters on status_int = 1 skip such rows.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.CommunityModule_CheckSchemeServer
{
    /// <summary>
    /// Each method runs inside a COM+ transaction, created if the caller has none, and the COM+
    /// runtime pools the instances. The class keeps no fields between calls, and every method
    /// builds its own table service.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCheckSchemeServ : clsMiddleTierBase
    {
        /// <summary>
        /// Returns every row of t_cs_checkschemetype as value objects with trimmed strings,
        /// including rows whose status is 0. When the query fails or finds no rows, p_objResultArr
        /// stays null while the query's status is still returned, so callers must null-check the
        /// array.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckType(IPrincipal p_objPrincipal,
            out jalmeDor.CommunitySystemVO.clsCheckSchemeType_VO[] p_objResultArr)
        {
            // Set first so the out array is null on the early privilege return.
            p_objResultArr = null;
            long lngRes = 0;
            // Only a negative privilege result stops this method, and it then returns -1; a result
            // of 0 lets the query run.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngGetCheckType");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = "select checktype_chr, checktypename_vchr, remark_vchr, status_int\r\n" +
                            "  from t_cs_checkschemetype";
            try
            {
                DataTable dtblResult = null;
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                lngRes = objTableService.lngGetDataTableWithoutParameters(strSql,ref dtblResult);
                // The service is released as soon as the DataTable is filled, and the mapping
                // below works only on the in-memory table.
                objTableService.Dispose();
                objTableService = null;
                if (lngRes > 0 && dtblResult != null && dtblResult.Rows.Count>0)
                {
                    // The array is sized to the row count, so index i always matches row i.
                    p_objResultArr = new jalmeDor.CommunitySystemVO.clsCheckSchemeType_VO[dtblResult.Rows.Count];
                    DataRow dr = null;
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        dr = dtblResult.Rows[i];
                        jalmeDor.CommunitySystemVO.clsCheckSchemeType_VO objVO = new jalmeDor.CommunitySystemVO.clsCheckSchemeType_VO();
                        // DataTable column lookup by name is case-insensitive unless two columns
                        // differ only by case, so these upper-case names match the lower-case
                        // SELECT list.
                        objVO.m_strCheckType_chr = dr["CHECKTYPE_CHR"].ToString().Trim();
                        objVO.m_strCheckTypeName_vchr = dr["CHECKTYPENAME_VCHR"].ToString().Trim();
                        objVO.m_strRemark_vchr = dr["REMARK_VCHR"].ToString().Trim();
                        // DBNull.ToString() yields an empty string, so a NULL status_int makes
                        // Convert.ToInt32 throw FormatException. The catch logs it, and the array,
                        // already allocated, stays partly filled.
                        objVO.m_intStatus_int = Convert.ToInt32(dtblResult.Rows[i]["STATUS_INT"].ToString().Trim());
                        p_objResultArr[i] = objVO;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, and lngRes keeps the value the last call set
                // before the exception.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// Adds a check scheme type whose key is generated here and returned in p_strCheckTypeId.
        /// The key is the current maximum checktype_chr plus one, zero-padded to six digits. Name,
        /// remark and status come from p_objRecord, and its own checktype_chr is not used. A null
        /// record returns 0 without touching the database.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertCheckType(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCheckSchemeType_VO p_objRecord,
            out string p_strCheckTypeId)
        {
            p_strCheckTypeId = null;
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngInsertCheckType");
            // Here any non-positive privilege result, including 0, is returned unchanged.
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // max() on the char column compares text. When every key is six digits wide, text
                // order and numeric order agree, so "000041" beats "000009".
                string strSql = "select max(t.checktype_chr) from t_cs_checkschemetype t";
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                DataTable dt = null;

                lngRes = objTableService.lngGetDataTableWithoutParameters(strSql, ref dt);
                // An aggregate query returns one row even on an empty table, with NULL in it,
                // which the next check handles.
                if (lngRes > 0 && dt != null && dt.Rows.Count == 1)
                {
                    if (dt.Rows[0][0] != DBNull.Value)
                    {
                        // Example: a max of "000041" converts to 41, becomes 42, and the format
                        // "000000" turns it into "000042". A non-numeric max throws and ends in
                        // the catch with -1.
                        int intYear = Convert.ToInt32(dt.Rows[0][0]) + 1;
                        p_strCheckTypeId = intYear.ToString("000000");
                    }
                    else
                    {
                        // Empty table: the first key is "000001".
                        p_strCheckTypeId = "000001";
                    }
                }
                else if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The insert reuses the service object from the lookup, which is disposed only
                // after the insert.
                strSql = "insert into t_cs_checkschemetype\r\n" +
                    "  (checktype_chr, checktypename_vchr, remark_vchr, status_int)\r\n" +
                    "values\r\n" +
                    "  (?, ?, ?, ?)";

                IDataParameter[] objParams = null;
                // CreateDatabaseParameter fills objParams with four parameters bound by position
                // to the ? markers, so the assignments below must follow the column list.
                objTableService.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strCheckTypeId;
                objParams[1].Value = p_objRecord.m_strCheckTypeName_vchr;
                objParams[2].Value = p_objRecord.m_strRemark_vchr;
                objParams[3].Value = p_objRecord.m_intStatus_int;

                long lngRowsAffected = -1;
                lngRes = objTableService.lngExecuteParameterSQL(strSql, ref lngRowsAffected, objParams);
                objTableService.Dispose();
                objTableService = null;

            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
                objLog = null;
                // On any exception the status becomes -1 and the generated id is cleared, so an
                // exception never reports an id.
                lngRes = -1;
                p_strCheckTypeId = null;
            }
            finally
            {
                // Nulling a parameter clears only this method's copy of the reference; the
                // caller's object is not affected. The same holds for the other finally blocks
                // that null their parameters.
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Rewrites the name, remark and status of the type whose checktype_chr matches the record,
        /// and sets modify_dat to the database's sysdate. A null record returns 0. After an
        /// exception, lngRes keeps the privilege result it held before the try.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCheckType(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCheckSchemeType_VO p_objRecord)
        {
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngUpdateCheckType");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = "update t_cs_checkschemetype\r\n" +
                    "                       set checktypename_vchr = ?, remark_vchr = ?, status_int = ?,modify_dat = sysdate\r\n" +
                    "                     where checktype_chr = ?";
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParamArr = null;
                // Parameter order follows the ? markers: the three SET values first, then the key
                // for the WHERE clause.
                objTableService.CreateDatabaseParameter(4, ref objParamArr);
                objParamArr[0].Value = p_objRecord.m_strCheckTypeName_vchr;
                objParamArr[1].Value = p_objRecord.m_strRemark_vchr;
                objParamArr[2].Value = p_objRecord.m_intStatus_int;
                objParamArr[3].Value = p_objRecord.m_strCheckType_chr;

                long lngRowsAffected = -1;
                lngRes = objTableService.lngExecuteParameterSQL(strSql, ref lngRowsAffected, objParamArr);
                objTableService.Dispose();
                objTableService = null;

            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Retires a check scheme type by setting its status_int to 0 and stamping modify_dat. The
        /// row stays in the table, and m_lngGetCheckType still returns it with status 0. A null or
        /// empty id returns 0 before the privilege check.
        /// </summary>
        [AutoComplete]
        public long m_lngDelCheckType(IPrincipal p_objPrincipal, string p_strCheckTypeId)
        {
            long lngRes = 0;
            if (String.IsNullOrEmpty(p_strCheckTypeId))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngDelCheckType");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = "update t_cs_checkschemetype set status_int = ?,modify_dat = sysdate where checktype_chr = ?";
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objTableService.CreateDatabaseParameter(2, ref objParamArr);
                // 0 is the status written to mark the type as retired; the reader queries in this
                // class filter on status_int = 1.
                objParamArr[0].Value = 0;
                objParamArr[1].Value = p_strCheckTypeId;
                long lngRowsAffected = -1;
                lngRes = objTableService.lngExecuteParameterSQL(strSql, ref lngRowsAffected, objParamArr);
                objTableService.Dispose();
                objTableService = null;

            }

            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                p_strCheckTypeId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the active check items (status_int = 1) as a raw DataTable of id, name, unit,
        /// remark and class id. The overload below runs the same query but maps the rows to value
        /// objects.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckItem(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngGetCheckItem");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = "select seqid_int,itemname_vchr,itemunit_vchr,remark_vchr,classid_int from t_cs_checkitem where status_int = 1";
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                // p_dtResult is filled by reference; if an exception is thrown first, it stays
                // null.
                lngRes = objTableService.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
                objTableService.Dispose();
                objTableService = null;
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 查出检查项目类SQL语句执行方法
        /// </summary>
        /// <param name="p_objPrincipal">调用者身份</param>
        /// <param name="p_objRecordArr">返回结果数组</param>
        /// <returns>long 0 false 1 true</returns>
        public long m_lngGetCheckItem(IPrincipal p_objPrincipal, out jalmeDor.CommunitySystemVO.clsPECheckItem_VO[] p_objRecordArr)
        {
            // The array stays null when the query fails or finds no rows, and the status is
            // returned either way.
            p_objRecordArr = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngGetCheckItem");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = "select seqid_int,itemname_vchr,itemunit_vchr,remark_vchr,classid_int from t_cs_checkitem where status_int = 1";
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                DataTable dtRes = null;
                lngRes = objTableService.lngGetDataTableWithoutParameters(strSql, ref dtRes);
                objTableService.Dispose();
                objTableService = null;

                // Unlike m_lngGetCheckType, the privilege gate here rejects a result of 0 as well.
                if (lngRes > 0 && dtRes != null && dtRes.Rows.Count > 0)
                {
                    p_objRecordArr = new jalmeDor.CommunitySystemVO.clsPECheckItem_VO[dtRes.Rows.Count];
                    DataRow drRow = null;
                    jalmeDor.CommunitySystemVO.clsPECheckItem_VO objPECheckItem_VO = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        drRow = dtRes.Rows[i];
                        objPECheckItem_VO = new jalmeDor.CommunitySystemVO.clsPECheckItem_VO();
                        // The numeric columns seqid_int and classid_int are stored in their string
                        // form, and a NULL column becomes an empty string.
                        objPECheckItem_VO.m_strItemId_vchr = drRow["seqid_int"].ToString();
                        objPECheckItem_VO.m_strItemRemark_vchr = drRow["remark_vchr"].ToString();
                        objPECheckItem_VO.m_strItemName_vchr = drRow["itemname_vchr"].ToString();
                        objPECheckItem_VO.m_strItemClassID_vchr = drRow["classid_int"].ToString();
                        p_objRecordArr[i] = objPECheckItem_VO;
                    }
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Lists the active default items for every check type, joined to the type name and item
        /// name. The left outer joins keep a default row even when its type or item has no match,
        /// leaving those name columns NULL. Rows are sorted by type and then by print order, so
        /// each type's items come out together in print order.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCustomDefaultCheckItem(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngGetCustomDefaultCheckItem");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = "select t.seqid_int,\r\n" +
                                "       t.checktype_chr,\r\n" +
                                "       t.itemid_int,\r\n" +
                                "       t.printorder_int,\r\n" +
                                "       a.checktypename_vchr,\r\n" +
                                "       b.itemname_vchr\r\n" +
                                "  from t_cs_customdefault t\r\n" +
                                "  left outer join t_cs_checkschemetype a on a.checktype_chr =\r\n" +
                                "                                            t.checktype_chr\r\n" +
                                "  left outer join t_cs_checkitem b on b.seqid_int = t.itemid_int    \r\n" +
                                "  where t.status_int = 1\r\n" +
                                "  order by t.checktype_chr, t.printorder_int";
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                lngRes = objTableService.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
                objTableService.Dispose();
                objTableService = null;

            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
            }

            return lngRes;
        }

        /// <summary>
        /// Retires several default item rows in one statement by setting status_int to 0. A null or
        /// empty id array returns 0 before the privilege check.
        /// </summary>
        [AutoComplete]
        public long m_lngDelCustomDefaultCheckItem(IPrincipal p_objPrincipal, long[] p_lngSeqIdArr)
        {
            long lngRes = 0;
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length <= 0)
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngDelCustomDefaultCheckItem");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strOpr = "update t_cs_customdefault\r\n" +
                                "                               set status_int = ?,modify_dat = sysdate\r\n" +
                                "                             where seqid_int = ?";
                // Adds one OR term for each id after the first. Example: three ids give "where
                // seqid_int = ? or seqid_int = ? or seqid_int = ?", which makes four markers
                // counting the status.
                for (int i = 1; i < p_lngSeqIdArr.Length; i++)
                {
                    strOpr += " or seqid_int = ? ";
                }
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParamArr = null;
                // n + 1 parameters: index 0 holds the status value for SET, and indexes 1 to n
                // hold the ids in array order, matching the ? markers from left to right.
                objTableService.CreateDatabaseParameter(p_lngSeqIdArr.Length + 1, ref objParamArr);

                objParamArr[0].Value = 0;
                for (int i = 0; i < p_lngSeqIdArr.Length; i++)
                {
                    objParamArr[i + 1].Value = p_lngSeqIdArr[i];
                }
                long lngRowsAffected = -1;
                // Every listed row is updated in a single statement, so they are all retired or
                // none are.
                lngRes = objTableService.lngExecuteParameterSQL(strOpr, ref lngRowsAffected, objParamArr);
                objTableService.Dispose();
                objTableService = null;
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
                objLog = null;
            }
            finally
            {
                p_lngSeqIdArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Inserts a batch of default item rows, each marked active (status 1), with keys taken
        /// from the sequence seq_cs_public. On success p_lngSeqIdArr holds the new keys in the same
        /// order as p_objRecordArr, so callers can pair each record with its key.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertCustomDefItemByArr(IPrincipal p_objPrincipal, CommunitySystemVO.clsCustomDefaultCheckItem[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            p_lngSeqIdArr = null;
            long lngRes = 0;
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngInsertCustomDefItemByArr");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = "insert into t_cs_customdefault\r\n" +
                                "  (seqid_int, checktype_chr, itemid_int, status_int, printorder_int)\r\n" +
                                "values\r\n" +
                                "  (?, ?, ?, ?, ?)";
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                long[] p_lngSeqs = null;
                // One sequence value is requested per record; a failed request returns its status
                // before anything is written.
                lngRes = objTableService.m_lngGetSequences("seq_cs_public", p_objRecordArr.Length, ref p_lngSeqs);
                if (lngRes <= 0) return lngRes;
                // Column-major layout: objValueArrArr[c][r] is the value for ? marker c in record
                // r, and objDbTypeArr gives the type of each marker. Both must follow the insert's
                // column order.
                DbType[] objDbTypeArr = { DbType.Int64, DbType.String, DbType.Int32, DbType.Int32, DbType.Int32 };
                object[][] objValueArrArr = new object[5][];
                for (int i = 0; i < objValueArrArr.Length; i++)
                {
                    objValueArrArr[i] = new object[p_objRecordArr.Length];
                }
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objValueArrArr[0][i] = p_lngSeqs[i];
                    objValueArrArr[1][i] = p_objRecordArr[i].m_strCheckType_chr;
                    // m_strItemId_chr must parse as an integer; otherwise FormatException reaches
                    // the catch and the call returns -1 with no keys.
                    objValueArrArr[2][i] = Convert.ToInt32(p_objRecordArr[i].m_strItemId_chr);
                    // Every inserted row is active, whatever the record holds.
                    objValueArrArr[3][i] = 1;
                    objValueArrArr[4][i] = p_objRecordArr[i].m_intPrintOrder_int;
                }
                lngRes = objTableService.m_lngSaveArrayWithParameters(strSql, objValueArrArr, objDbTypeArr);
                // Keys are handed back only when the batch save reports success.
                if (lngRes > 0)
                {
                    p_lngSeqIdArr = p_lngSeqs;
                }

                objTableService.Dispose();
                objTableService = null;
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
                objLog = null;
                lngRes = -1;
                p_lngSeqIdArr = null;
            }
            finally
            {
                p_objRecordArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Updates a batch of default item rows matched by m_lngSeqId, writing type, item and print
        /// order and resetting each row to active status 1. It uses the same column-major batch
        /// save as the insert, with the key moved to the last marker because it belongs to the
        /// WHERE clause.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCustomDefItemByArr(IPrincipal p_objPrincipal, CommunitySystemVO.clsCustomDefaultCheckItem[] p_objRecordArr)
        {
            long lngRes = 0;
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngUpdateCustomDefItemByArr");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = "update t_cs_customdefault\r\n" +
                                "                                   set checktype_chr  = ?,\r\n" +
                                "                                       itemid_int     = ?,\r\n" +
                                "                                       status_int     = ?,\r\n" +
                                "                                       printorder_int = ?,\r\n" +
                                "                                       modify_dat    = sysdate\r\n" +
                                "                                 where seqid_int = ?";
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                // Types follow marker order: the type code as String, the item id, status and
                // print order as Int32, and the Int64 key last.
                System.Data.DbType[] objDbTypeArr = { DbType.String, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int64 };
                object[][] objValueArrArr = new object[5][];
                for (int i = 0; i < objValueArrArr.Length; i++)
                {
                    objValueArrArr[i] = new object[p_objRecordArr.Length];
                }
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objValueArrArr[0][i] = p_objRecordArr[i].m_strCheckType_chr;
                    // A non-numeric item id throws here before anything is saved, and the catch
                    // turns the call into -1.
                    objValueArrArr[1][i] = Convert.ToInt32(p_objRecordArr[i].m_strItemId_chr);
                    objValueArrArr[2][i] = 1;
                    objValueArrArr[3][i] = p_objRecordArr[i].m_intPrintOrder_int;
                    objValueArrArr[4][i] = p_objRecordArr[i].m_lngSeqId;
                }
                lngRes = objTableService.m_lngSaveArrayWithParameters(strSql, objValueArrArr, objDbTypeArr);

                objTableService.Dispose();
                objTableService = null;
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
                // Any exception, including a parse failure above, becomes -1.
                lngRes = -1;
            }
            finally
            {
                p_objRecordArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the active check item classes from t_cs_checkclass, sorted by seqid_int. As in
        /// m_lngGetCheckType, only a negative privilege result stops the call, with -1.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckItemType(IPrincipal p_objPrincipal, out CommunitySystemVO.clsCheckItemType_VO[] p_objCheckItemTypeArr)
        {
            p_objCheckItemTypeArr = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngGetCheckItemType");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = "select seqid_int,classname_vchr,remark_vchr from t_cs_checkclass where status_int = 1 order by seqid_int";
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                // The table is created before the call and passed by reference, so the service
                // fills an existing instance.
                DataTable dtblResult = new DataTable();
                lngRes = objTableService.lngGetDataTableWithoutParameters(strSql,ref dtblResult);
                objTableService.Dispose();
                objTableService = null;
                if (lngRes > 0 && dtblResult.Rows.Count > 0)
                {
                    p_objCheckItemTypeArr = new jalmeDor.CommunitySystemVO.clsCheckItemType_VO[dtblResult.Rows.Count];
                    DataRow dr;
                    for (int i = 0; i < dtblResult.Rows.Count; i++)
                    {
                        dr = dtblResult.Rows[i];
                        p_objCheckItemTypeArr[i] = new jalmeDor.CommunitySystemVO.clsCheckItemType_VO();
                        p_objCheckItemTypeArr[i].m_strCheckItemTypeID = dr["seqid_int"].ToString();
                        p_objCheckItemTypeArr[i].m_strCheckItemTypeName = dr["classname_vchr"].ToString();
                        p_objCheckItemTypeArr[i].m_strRemark = dr["remark_vchr"].ToString();
                        // Status is set to 1 without reading the column, because the query selects
                        // only rows with status_int = 1.
                        p_objCheckItemTypeArr[i].m_intStatus = 1;
                    }
                }

            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Loads an inhabitant's check history into two tables. p_dtCheckScheme has one row per
        /// active scheme record for the inhabitant, with type, community and doctor names, newest
        /// start date first. p_dtCheckResult has the inhabitant's active per-item results with item
        /// name, unit and remark. The two tables relate through checkschemeid_chr.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckSchemeListByInhabitantCode(IPrincipal p_objPrincipal,
            string p_strInhabitantCode,
            out DataTable p_dtCheckScheme,
            out DataTable p_dtCheckResult)
        {
            // Both out tables start empty rather than null, so callers get usable tables on every
            // return path.
            p_dtCheckScheme = new DataTable();
            p_dtCheckResult = new DataTable();
            long lngRes = 0;
            if (String.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeServ", "m_lngGetCheckSchemeListByInhabitantCode");
            if (lngRes < 0)
            {
                return -1;
            }
            // The inner joins drop a scheme whose type or community code has no match. The Oracle
            // (+) marker makes the employee join outer, so a record with no matching doctor still
            // appears with a NULL doctorname.
            string strSql = "select a.checkschemeid_chr,a.startdate_dat,a.enddate_dat,a.checkaddress_vchr,b.inhabitantid_vchr,b.diseasename_vchr,b.checkdate_dat,\r\n" +
                "                                b.checkresult_vchr,b.opinion_vchr,b.checkother_vchr,b.treatment_vchr,c.checktypename_vchr,d.communityname_vchr,e.lastname_vchr doctorname\r\n" +
                "                                from t_cs_checkscheme a,t_cs_checkinhabitant b,t_cs_checkschemetype c,t_cs_community d,t_bse_employee e\r\n" +
                "                                where a.checkschemeid_chr = b.checkschemeid_chr and a.status_int = 1 and b.status_int = 1 and\r\n" +
                "                                a.checkedtype_chr = c.checktype_chr and\r\n" +
                "                                a.addresscode_vchr = d.communitycode_chr and\r\n" +
                "                                b.checkdoctorid = e.empid_chr(+) and\r\n" +
                "                                b.inhabitantid_vchr = ? order by a.startdate_dat desc";
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objTableService.CreateDatabaseParameter(1, ref objParamArr);
                objParamArr[0].Value = p_strInhabitantCode;
                lngRes = objTableService.lngGetDataTableWithParameters(strSql,ref p_dtCheckScheme,objParamArr);
                // Results are read only if the scheme query succeeded, and the method then returns
                // the results query's status instead.
                if (lngRes > 0)
                {
                    // This query filters on the inhabitant code alone, not on a scheme, so it
                    // returns results from all of that inhabitant's schemes.
                    strSql = "select a.inhabitant_vchr,a.checkschemeid_chr,a.itemid_int,a.checkedresult_vchr,\r\n" +
                        "                                    b.itemname_vchr,b.itemunit_vchr,b.remark_vchr\r\n" +
                        "                                     from t_cs_checkresultdetial a,t_cs_checkitem b\r\n" +
                        "                                    where a.itemid_int = b.seqid_int and\r\n" +
                        "                                      a.status_int = 1 and b.status_int = 1 and\r\n" +
                        "                                     a.inhabitant_vchr = ?";
                    // Reset so CreateDatabaseParameter builds a new one-element array for the
                    // second command.
                    objParamArr = null;
                    objTableService.CreateDatabaseParameter(1, ref objParamArr);
                    objParamArr[0].Value = p_strInhabitantCode;
                    lngRes = objTableService.lngGetDataTableWithParameters(strSql,ref p_dtCheckResult,objParamArr);
                }
                objTableService.Dispose();
                objTableService = null;
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
    }
}
