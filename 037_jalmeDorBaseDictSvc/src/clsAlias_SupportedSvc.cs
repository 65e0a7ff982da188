/*
 * Reads drug aliases, order aliases and related dictionaries for one hjalriria. Each method builds
 * a parameterized SQL statement, binds values in the same order as its ? placeholders, and runs it
 * through a new clsHRPTableService that is disposed in finally. Table methods fill the caller's
 * DataTable and return the query call's result code. VO methods copy each row into a
 * clsBaseAlias_VO array, and the two existence checks return true only when their lookup yields at
 * least one row. No state is kept between calls, and each method logs any exception through
 * clsLogText and does not rethrow it.
 */
using System;
using System.EnterpriseServices;

using System.Data;
using System.Data.SqlClient;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Base.Dict.Svc
{
    /// <summary>
    /// Runs as a pooled COM+ component. It joins the caller's transaction when there is one and
    /// needs none otherwise. Every method in this class only runs SELECT statements.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAlias_SupportedSvc : clsMiddleTierBase
    {

        /// <summary>
        /// [AutoComplete] makes COM+ vote to commit when the method returns and to abort when it
        /// throws. Exceptions caught below never reach COM+, so a failed query still counts as a
        /// normal return.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 取得药品列表
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtMedicineList">药品列表</param>
        /// <returns>long</returns>
        public long m_lngGetTableMedicineList(string p_strHjalririaID, ref DataTable p_dtMedicineList)
        {
            // Stays -1 when the query call never returns, for example when it throws. The caller
            // can therefore tell an exception apart from a result the service reported.
            long lngRes = -1;

            // Created before the try so that finally can always dispose it. One instance serves
            // the single query of this call.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                string strSql = string.Empty;

                // Charge items are joined to medicines through itemsrcid_vchr = medicineid_chr.
                // Only undeleted rows on both sides and charge items with ifstop_int = 0 are
                // returned. The hjalriria ID is bound once for each table it filters.
                strSql = @"select a.itemid_chr,
                                     a.itemcode_vchr,
                                     a.itempycode_chr,
                                     a.itemwbcode_chr,
                                     a.itemname_vchr,
                                     a.itemcommname_vchr,
                                     a.itemengname_vchr
                                from t_bse_chargeitem a, t_bse_medicine b
                               where a.itemsrcid_vchr = b.medicineid_chr
                                 and a.deleted_int=0 and b.deleted_int=0
                                 and a.ifstop_int = 0
                                 and a.hjalririaid_chr=?
                                 and b.hjalririaid_chr=? ";

                IDataParameter[] objParams = null;
                // The parameter count and order must match the ? placeholders. Both are the
                // hjalriria ID, for a and b in that order.
                objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                // The table is passed by ref, so the service may replace the caller's instance.
                // Callers should read p_dtMedicineList after the call instead of keeping an
                // earlier reference.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtMedicineList, objParams);// 取最新数据

                int temp = p_dtMedicineList.Rows.Count;

            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. The caller sees the failure only through
                // the return code and an empty or unchanged table.
                string strDescription = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                // Dispose runs on success and on failure alike. Setting the field to null
                // afterwards keeps a second dispose from happening within this call.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        [AutoComplete]
        /// <summary>
        /// 取得药品列表(别名维护用)
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtMedicineList">药品列表</param>
        /// <returns>long</returns>
        public long m_lngGetTableMedicineListForAlias(string p_strHjalririaID, ref DataTable p_dtMedicineList)
        {
            // Keeps -1 when an exception is raised before the query returns, as in the plain
            // medicine list.
            long lngRes = -1;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                string strSql = string.Empty;

                // 以数据库维护的药品别名作为药品列表
                strSql = @"select c.itemid_chr,
			                         c.itemcode_vchr,
			                         c.pycode_vchr as itempycode_chr,
			                         c.wbcode_vchr as itemwbcode_chr,
			                         c.itemname_vchr,
			                         c.itemname_vchr as itemcommname_vchr,
			                         c.itemname_vchr as itemengname_vchr
	                        from t_bse_chargeitem a, t_bse_medicine b, t_bse_itemalias_drug c
                         where a.itemsrcid_vchr = b.medicineid_chr
                             and a.deleted_int=0 and b.deleted_int=0 and c.deleted_int=0
	                         and a.itemid_chr = c.itemid_chr
                             and a.hjalririaid_chr=?
                             and b.hjalririaid_chr=?
                             and c.hjalririaid_chr=?";

                IDataParameter[] objParams = null;
                // There are three placeholders, one hjalriria filter each for a, b and c.
                objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                // One row is returned per undeleted alias, so a charge item with two aliases
                // appears twice, each time under its own alias name and codes.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtMedicineList, objParams);// 取最新数据

                int temp = p_dtMedicineList.Rows.Count;

            }
            catch (Exception objEx)
            {
                string strDescription = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Lists drug aliases for a key. When p_intBy is 1, itemcode_vchr is matched with LIKE;
        /// when it is 2, itemname_vchr is matched with LIKE; any other value matches itemid_chr
        /// exactly. Matching alias rows are joined to their charge item and medicine, and the rows
        /// are sorted by aliasflag_int in descending order.
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableAliasList(string p_strKey, int p_intBy, string p_strHjalririaID, ref DataTable p_dtAliasList)
        {
            long lngRes = -1;

            string strSql = string.Empty;

            strSql = @"select   a.itemid_chr,
                                       a.itemcode_vchr,
                                       a.itemname_vchr,
                                       a.pycode_vchr,
                                       a.wbcode_vchr,
                                       a.usercode_vchr,
                                       a.opcode_vchr,
                                       a.flag_int,
                                       a.status_int,
                                       a.aliasflag_int,
                                       b.productorid_chr,
                                       b.medspec_vchr,
                                       c.ifstop_int,
                                       a.printname_vchr,
                                       a.printflag_int
                                  from t_bse_itemalias_drug a, t_bse_medicine b, t_bse_chargeitem c";

            // The three branches differ only in their last predicate. Each one has four
            // placeholders in the same order, so the single parameter array built below fits all
            // of them.
            if (p_intBy == 1) //按点名
            {
                strSql += " where   a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and a.itemcode_vchr like ? ";
            }
            else if (p_intBy == 2) //按模糊查询
            {
                strSql += " where   a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and a.itemname_vchr like ? ";
            }
            else
            {
                strSql += " where   a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and a.itemid_chr = ? ";
            }
            // The join and deleted filters are appended after the branch, so they apply in every
            // mode. The leading space keeps them apart from the branch text.
            strSql += " and a.itemid_chr = c.itemid_chr and b.medicineid_chr = c.itemsrcid_vchr and  a.deleted_int=0 and b.deleted_int=0 and c.deleted_int=0" +
                      "  ";

            // The previous append ends with spaces, which keeps ORDER BY apart from the last
            // predicate. Without them the two would run together into invalid SQL.
            strSql += "order by a.aliasflag_int desc";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // There are four parameters: the hjalriria ID for a, b and c, then the key, in
                // placeholder order.
                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;

                // Only p_intBy 0 binds the key as it is. For every other value it is wrapped, so a
                // key of "ab" becomes "%ab%" and matches any code or name that contains ab.
                if (p_intBy == 0)
                {
                    objParams[3].Value = p_strKey;
                }
                else
                {
                    objParams[3].Value = "%" + p_strKey + "%";
                }

                // The result includes ifstop_int from the charge item and medspec_vchr from the
                // medicine, which the VO variant below does not select.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtAliasList, objParams);// 取最新数据
            }
            catch (Exception objEx)
            {
                string strDescription = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Runs the same filtered alias lookup as m_lngGetTableAliasList, but without medspec_vchr,
        /// ifstop_int or ORDER BY. It then copies each row into a clsBaseAlias_VO.
        /// </summary>
        [AutoComplete]
        public long m_lngGetVOAliasList(string p_strKey, int p_intBy, string p_strHjalririaID, out clsBaseAlias_VO[] p_objAliasVO)
        {
            long lngRes = -1;

            // Set before the try so the out parameter is assigned even when the query throws. A
            // caller then gets null, whereas a query that succeeds with no rows yields an array of
            // length zero.
            p_objAliasVO = null;

            string strSql = string.Empty;

            strSql = @"select a.itemid_chr,
                                     a.itemcode_vchr,
                                     a.itemname_vchr,
                                     a.pycode_vchr,
                                     a.wbcode_vchr,
                                     a.usercode_vchr,
                                     a.opcode_vchr,
                                     a.flag_int,
                                     a.status_int,a.aliasflag_int,b.productorid_chr,
                                     a.printname_vchr,
                                     a.printflag_int
                                from t_bse_itemalias_drug a , t_bse_medicine b, t_bse_chargeitem c";

            if (p_intBy == 1) //按点名
            {
                strSql += " where   a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and a.itemcode_vchr like ? ";
            }
            else if (p_intBy == 2) //按模糊查询
            {
                strSql += " where   a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and a.itemname_vchr like ? ";
            }
            else
            {
                strSql += " where   a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and a.itemid_chr = ? ";
            }
            strSql += " and a.itemid_chr = c.itemid_chr and b.medicineid_chr = c.itemsrcid_vchr and  a.deleted_int=0 and b.deleted_int=0 and c.deleted_int=0";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                if (p_intBy == 0)
                {
                    objParams[3].Value = p_strKey;
                }
                else
                {
                    objParams[3].Value = "%" + p_strKey + "%";
                }

                // A local table is used because only the VO array is handed back to the caller.
                DataTable dtAliasList = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtAliasList, objParams);// 取最新数据


                // The array is sized from the row count, so slot i is always filled from row i in
                // the loop below.
                p_objAliasVO = new clsBaseAlias_VO[dtAliasList.Rows.Count];
                DataRow dr = null;
                for (int i = 0; dtAliasList != null && i < dtAliasList.Rows.Count; i++)
                {
                    dr = dtAliasList.Rows[i];

                    p_objAliasVO[i] = new clsBaseAlias_VO();
                    p_objAliasVO[i].m_strMedicineId = dr["itemid_chr"].ToString();          // 药品ID
                    p_objAliasVO[i].m_strAliasCode = dr["itemcode_vchr"].ToString();          // 别名编码
                    p_objAliasVO[i].m_strAliasName = dr["itemname_vchr"].ToString();          // 别名
                    p_objAliasVO[i].m_strPyCode = dr["pycode_vchr"].ToString();               // 拼音码
                    p_objAliasVO[i].m_strWbCode = dr["wbcode_vchr"].ToString();               // 五笔码
                    p_objAliasVO[i].m_strUserCode = dr["usercode_vchr"].ToString();           // 自定义码
                    p_objAliasVO[i].m_strOpCode = dr["opcode_vchr"].ToString();               // 操作码
                    // Convert.ToInt16 throws on DBNull. A null flag, status, alias flag or print
                    // flag would end the loop at that row and leave the remaining slots null. The
                    // catch then logs the error, and the partly filled array stays in
                    // p_objAliasVO.
                    p_objAliasVO[i].m_intFlag = Convert.ToInt16(dr["flag_int"]);              // 别名类型
                    p_objAliasVO[i].m_intStatus = Convert.ToInt16(dr["status_int"]);          // 有效标志
                    p_objAliasVO[i].m_intAliasFlag = Convert.ToInt16(dr["aliasflag_int"]);          //对应药品字典的止用标志
                    p_objAliasVO[i].m_strPrintName = dr["printname_vchr"].ToString();               // 处方打印名称
                    p_objAliasVO[i].m_intPrintFlag = Convert.ToInt16(dr["printflag_int"]);          //处方打印标志
                }
            }
            catch (Exception objEx)
            {
                string strDescription = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }

            }

            return lngRes;
        }

        /// <summary>
        /// 判断别名是否已经存在
        /// </summary>
        /// <param name="p_strAId">别名ID</param>
        /// <param name="p_strAName">别名</param>
        /// <param name="p_intAFlag">别名类型</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>别名是否已经存在</returns>
        public bool m_blnQueryByIndex(string p_strAId, string p_strAName, int p_intAFlag, string p_strHjalririaID)
        {
            // An alias counts as existing when an undeleted alias row matches ID, name and flag,
            // and its charge item and medicine are undeleted for the same hjalriria. The row
            // contents are never read; only the row count matters. Any exception leaves the result
            // false, so a failed check reads as "not found".
            bool blnResult = false;

            string strSql = string.Empty;

            strSql = @"select  a.itemid_chr,
                                       a.itemcode_vchr,
                                       a.itemname_vchr,
                                       a.pycode_vchr,
                                       a.wbcode_vchr,
                                       a.usercode_vchr,
                                       a.opcode_vchr,
                                       a.flag_int,
                                       a.status_int,
                                       a.aliasflag_int,
                                       b.productorid_chr,
                                       b.medspec_vchr,
                                       a.printname_vchr,
                                       a.printflag_int
                                  from t_bse_itemalias_drug a, t_bse_medicine b, t_bse_chargeitem c
                                 where a.itemid_chr = c.itemid_chr 
                                   and b.medicineid_chr = c.itemsrcid_vchr and  a.deleted_int=0 and b.deleted_int=0 and c.deleted_int=0
                                   and a.itemid_chr = ?
                                   and a.itemname_vchr = ?
                                   and a.flag_int = ?
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and c.hjalririaid_chr = ? ";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Six parameters, bound in placeholder order.
                objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                objParams[0].Value = p_strAId;
                objParams[1].Value = p_strAName;
                // The flag is bound as Int16. The order must follow the placeholders: ID, name,
                // flag, then the hjalriria ID for a, b and c.
                objParams[2].DbType = DbType.Int16;
                objParams[2].Value = p_intAFlag;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;

                DataTable dtAliasList = new DataTable();
                long lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtAliasList, objParams);// 取最新数据

                // A null table and an empty table both mean "not found".
                if (!(dtAliasList == null || dtAliasList.Rows.Count <= 0))
                {
                    blnResult = true;
                }
            }
            catch (Exception objEx)
            {
                string strDescription = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return blnResult;
        }

        /// <summary>
        /// Order alias lookup on a single table with no join. It takes two parameters: the hjalriria
        /// ID, then the key. p_intBy 1 does a LIKE on usercode_chr, 2 does a LIKE on name_chr, and
        /// 0 matches orderdicid_chr exactly.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 取得医嘱列表(用RIS报告维护)
        /// </summary>
        /// <param name="p_strKey">关键字</param>
        /// <param name="p_intBy">查询方式</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtAliasList">本地检查项目字典数据集</param>
        /// <returns>long</returns>
        public long m_lngGetTableOrderAliasList(string p_strKey, int p_intBy, string p_strHjalririaID, ref DataTable p_dtAliasList)
        {
            // Stays -1 when the query throws before returning, as in the drug methods.
            long lngRes = -1;

            // The select list is the same as in m_lngGetVOOrderAliasList, which maps these columns
            // into VOs.
            string strSql = @"select  t.orderdicid_chr, t.name_chr, t.usercode_chr, t.pycode_chr,
                                       t.wbcode_chr, t.status_int,t.sourceflag_int
                                  from t_bse_itemalias_order t";

            if (p_intBy == 1)
            {
                strSql += " where t.deleted_int=0 and t.hjalririaid_chr=? and  t.usercode_chr like ? ";
            }
            else if (p_intBy == 2)
            {
                strSql += " where  t.deleted_int=0 and t.hjalririaid_chr=? and  t.name_chr like ? ";
            }
            else
            {
                strSql += " where  t.deleted_int=0 and t.hjalririaid_chr=? and t.orderdicid_chr = ? ";
            }

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                // As in the drug lookup, only p_intBy 0 binds the key as it is. Modes 1 and 2
                // search for "%key%".
                if (p_intBy == 0)
                {
                    objParams[1].Value = p_strKey;
                }
                else
                {
                    objParams[1].Value = "%" + p_strKey + "%";
                }
                // The table is passed by ref and may be replaced by the service. Read
                // p_dtAliasList after the call.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtAliasList, objParams);// 取最新数据


            }
            catch (Exception objEx)
            {
                string strDescription = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 取得医嘱别名列表（医嘱维护用）
        /// </summary>
        /// <param name="p_strKey">关键字</param>
        /// <param name="p_intBy">查询方式</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objAliasVO">医嘱别名VO对象</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngGetVOOrderAliasList(string p_strKey, int p_intBy, string p_strHjalririaID, out clsBaseAlias_VO[] p_objAliasVO)
        {
            // Returns -1 when an exception occurs before the query returns. In that case
            // p_objAliasVO stays null.
            long lngRes = -1;

            p_objAliasVO = null;

            string strSql = string.Empty;

            // Queries only the order alias table, with no join. There is one hjalriria placeholder
            // followed by the key placeholder, so two parameters are created below.
            strSql = @"select   t.orderdicid_chr, t.name_chr, t.usercode_chr, t.pycode_chr,
                                       t.wbcode_chr, t.status_int,t.sourceflag_int
                                  from t_bse_itemalias_order t ";

            if (p_intBy == 1)
            {
                strSql += " where t.deleted_int=0 and t.hjalririaid_chr=? and  t.usercode_chr like ? ";
            }
            else if (p_intBy == 2) 
            {
                strSql += " where t.deleted_int=0 and t.hjalririaid_chr=? and  t.name_chr like ? ";
            }
            else
            {
                strSql += " where t.deleted_int=0 and t.hjalririaid_chr=? and  t.orderdicid_chr = ? ";
            }

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                if (p_intBy == 0)
                {
                    objParams[1].Value = p_strKey;
                }
                else
                {
                    objParams[1].Value = "%" + p_strKey + "%";
                }
                DataTable dtAliasList = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtAliasList, objParams);// 取最新数据

                // Sized from the row count, so a query that returns nothing still gives a non-null
                // array of length zero.
                p_objAliasVO = new clsBaseAlias_VO[dtAliasList.Rows.Count];
                DataRow dr = null;

                for (int i = 0; dtAliasList != null && i < dtAliasList.Rows.Count; i++)
                { 
                    dr = dtAliasList.Rows[i];

                    p_objAliasVO[i] = new clsBaseAlias_VO();
                    // Order aliases reuse the drug VO. The order dictionary ID goes into
                    // m_strMedicineId, and usercode_chr fills both the alias code and the user
                    // code. m_strOpCode, m_intFlag, m_intAliasFlag and the print fields are not
                    // set here.
                    p_objAliasVO[i].m_strMedicineId = dr["orderdicid_chr"].ToString();          // 医嘱ID
                    p_objAliasVO[i].m_strAliasCode = dr["usercode_chr"].ToString();          // 别名编码
                    p_objAliasVO[i].m_strAliasName = dr["name_chr"].ToString();          // 别名
                    p_objAliasVO[i].m_strPyCode = dr["pycode_chr"].ToString();               // 拼音码
                    p_objAliasVO[i].m_strWbCode = dr["wbcode_chr"].ToString();               // 五笔码
                    p_objAliasVO[i].m_strUserCode = dr["usercode_chr"].ToString();           // 自定义码

                    // Convert.ToInt16 throws on DBNull. A null status or source flag stops the
                    // mapping at that row, and the catch logs the error.
                    p_objAliasVO[i].m_intStatus = Convert.ToInt16(dr["status_int"]);          // 有效标志
                    // In this class, only this order mapping sets m_intSourceFlag. The drug
                    // mapping never does.
                    p_objAliasVO[i].m_intSourceFlag = Convert.ToInt16(dr["sourceflag_int"]);
                }

            }
            catch (Exception objEx)
            {
                string strDescription = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 判断医嘱别名是否已经存在
        /// </summary>
        /// <param name="p_strAId">别名ID</param>
        /// <param name="p_strAName">别名</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>别名是否已经存在</returns>
        [AutoComplete]
        public bool m_blnQueryOrderByIndex(string p_strAId, string p_strAName, string p_strHjalririaID)
        {
            // Unlike the drug check, this one takes no flag and joins no other table. A match
            // needs only an undeleted order alias with the given ID and name for the hjalriria. An
            // exception leaves the result false.
            bool blnResult = false;

            string strSql = string.Empty;

            strSql = @"select t.orderdicid_chr,
                                      t.name_chr,
                                      t.usercode_chr,
                                      t.pycode_chr,
                                      t.wbcode_chr,
                                      t.status_int ,t.sourceflag_int
                                 from t_bse_itemalias_order t 
                                where t.deleted_int=0 and t.hjalririaid_chr=? 
                                  and t.orderdicid_chr = ? 
                                  and t.name_chr = ? ";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                // The hjalriria ID comes first here because its placeholder comes first in this
                // WHERE clause. The drug version binds it last.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strAId;
                objParams[2].Value = p_strAName;


                DataTable dtAliasList = new DataTable();
                long lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtAliasList, objParams);// 取最新数据

                // A null table and an empty table both mean "not found".
                if (!(dtAliasList == null || dtAliasList.Rows.Count <= 0))
                {
                    blnResult = true;
                }
            }
            catch (Exception objEx)
            {
                string strDescription = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return blnResult;
        }
        /// <summary>
        /// This reads the order dictionary itself, not the alias table. Only rows with deleted_int
        /// = 0 for the hjalriria are returned.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 取得医嘱列表
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtOrderList">医嘱列表</param>
        /// <returns>long</returns>
        public long m_lngGetTableOrderList(string p_strHjalririaID, ref DataTable p_dtOrderList)
        {
            // Stays -1 when the query throws before returning.
            long lngRes = -1;

            // This select adds commname_vchr, which the order alias queries do not return.
            string strSql = @"select t.orderdicid_chr,
                                        t.name_chr,
                                        t.usercode_chr,
                                        t.pycode_chr,
                                        t.wbcode_chr,
                                        t.commname_vchr
                                   from t_bse_bih_orderdic t
                                   where t.deleted_int=0 and  t.hjalririaid_chr=?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                // The table is passed by ref, so p_dtOrderList may refer to a new instance after
                // the call.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtOrderList, objParams);// 取最新数据


            }
            catch (Exception objEx)
            {
                string strDescription = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Returns the undeleted allergy drugs of the hjalriria, sorted by medcode_vchr.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 取得过敏药品列表
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtMedList">过敏药品列表</param>
        /// <returns>long</returns>
        public long m_lngGetTableDtallergicMedList(string p_strHjalririaID, ref DataTable p_dtMedList)
        {
            // Stays -1 when the query throws before returning.
            long lngRes = -1;

            string strSql = @"select t.medcode_vchr, t.medname_vchr, t.pycode_vchr
                                      from t_aid_dtallergicmed t
                                     where t.deleted_int=0 and t.hjalririaid_chr = ?
                                     order by t.medcode_vchr ";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                // Rows come back in medcode_vchr order, so the caller can show them without
                // sorting again.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtMedList, objParams);// 取最新数据

            }
            catch (Exception objEx)
            {
                string strDescription = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }
    }
}
