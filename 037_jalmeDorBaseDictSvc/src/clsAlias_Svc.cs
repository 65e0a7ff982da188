/*
 * Maintains alias rows for drugs and for order items and a table of allergy medicines, all scoped
 * by a hjalriria id passed into each call, and turns Chinese text into short lookup codes. The
 * alias and allergy methods each build a SQL string with ? placeholders, fill an IDataParameter
 * array by position, run it through a new clsHRPTableService and dispose that service in finally.
 * Caught errors are logged through clsLogText and come back as a return value rather than an
 * exception, so callers must test the long result. Only the drug-alias add and update also abort
 * the COM+ transaction. The allergy add calls m_lngChecking first, so a medicine code is stored at
 * most once per hjalriria.
 */
using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Base.Dict.Svc
{
    /// <summary>
    /// Transaction Required makes each call join or start a COM+ transaction, and ObjectPooling
    /// lets instances be reused across calls; the class holds no fields, so all state lives in
    /// locals. Methods marked AutoComplete vote to commit when they return normally and to abort
    /// when they throw. The methods here catch their own exceptions, so they commit unless they
    /// call ContextUtil.SetAbort.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(true)]
    public class clsAlias_Svc : clsMiddleTierBase
    {
        public clsAlias_Svc() { }

        /// <summary>
        /// Adds a drug alias with the send flag set to true. The result is the inner overload's,
        /// and that overload already catches and logs database errors and returns -1 for them.
        /// </summary>
        [AutoComplete]
        public long m_lngAddAlias(clsBaseAlias_VO p_objVO, string p_strHjalririaID)
        {
            long m_lngRes = 0;
            try
            {
                m_lngRes = m_lngAddAlias(p_objVO, p_strHjalririaID, true);
            }
            catch
            {

                m_lngRes = -1;
                throw;
            }
            return m_lngRes;

        }

     
        /// <summary>
        /// Inserts one row into t_bse_itemalias_drug from the value object. When the print flag is
        /// 1 it then clears the print flag on the medicine's other live aliases in the same call
        /// and transaction. String fields 0 to 6 are trimmed, so a null in any of them raises
        /// NullReferenceException, which the catch turns into -1 and a transaction abort.
        /// </summary>
        [AutoComplete]
        public long m_lngAddAlias(clsBaseAlias_VO p_objVO, string p_strHjalririaID,
            bool p_blnSendMsg)
        {
            #region Sql
            string strSql;

            strSql = "insert into t_bse_itemalias_drug a" +
                 "                                          (a.itemid_chr," +
                 "                                           a.itemcode_vchr," +
                 "                                           a.itemname_vchr," +
                 "                                           a.pycode_vchr," +
                 "                                           a.wbcode_vchr," +
                 "                                           a.usercode_vchr," +
                 "                                           a.opcode_vchr," +
                 "                                           a.flag_int," +
                 "                                           a.status_int," +
                 "                                           a.aliasflag_int," +
                 "                                           a.productorid_chr," +
                 "                                           a.printname_vchr," +
                 "                                           a.printflag_int," +
                 "                                           hjalririaid_chr)" +
                 "                                        values" +
                 "                                          (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

            #endregion

            long m_lngRes = -1;
            long m_lngTransNum = 0;
            clsHRPTableService m_objHRPSvc = new clsHRPTableService();
            IDataParameter[] m_lstrPara = null;

            try
            {
                m_lstrPara = null;
                // The array length must equal the number of ? placeholders, fourteen here, because
                // values bind by position and not by name.
                m_objHRPSvc.CreateDatabaseParameter(14, out m_lstrPara);
                m_lstrPara[0].Value = p_objVO.m_strMedicineId.Trim();
                m_lstrPara[1].Value = p_objVO.m_strAliasCode.Trim();
                m_lstrPara[2].Value = p_objVO.m_strAliasName.Trim();
                m_lstrPara[3].Value = p_objVO.m_strPyCode.Trim();
                m_lstrPara[4].Value = p_objVO.m_strWbCode.Trim();
                m_lstrPara[5].Value = p_objVO.m_strUserCode.Trim();
                m_lstrPara[6].Value = p_objVO.m_strOpCode.Trim();
                // DbType is set before Value for flag, status and alias flag, so the provider
                // sends these three as 16-bit integers.
                m_lstrPara[7].DbType = DbType.Int16;
                m_lstrPara[7].Value = p_objVO.m_intFlag;
                m_lstrPara[8].DbType = DbType.Int16;
                m_lstrPara[8].Value = p_objVO.m_intStatus;
                m_lstrPara[9].DbType = DbType.Int16;
                m_lstrPara[9].Value = p_objVO.m_intAliasFlag;
                m_lstrPara[10].Value = p_objVO.m_strProductor;
                m_lstrPara[11].Value = p_objVO.m_strPrintName;
                m_lstrPara[12].Value = p_objVO.m_intPrintFlag;
                m_lstrPara[13].Value = p_strHjalririaID;
                // The insert's result goes into m_lngRes. When the print-flag branch runs, the
                // clear's result overwrites it, so both the returned value and the abort check in
                // finally reflect the last statement run.
                m_lngRes = m_objHRPSvc.lngExecuteParameterSQL(strSql, out m_lngTransNum, m_lstrPara);
                // A print flag of 1 clears the flag on every other live alias of the same medicine
                // in the hjalriria. This leaves the new row, matched by name and flag, as the one
                // printed alias. The clear must run after the insert; any row sharing both name
                // and flag keeps its flag.
                if (p_objVO.m_intPrintFlag == 1)
                {
                    // The name bound here is trimmed like the inserted name, so the new row is
                    // excluded by name and flag. Example: adding alias "B" with flag 2 and print
                    // flag 1 for medicine M zeros the flag on live M rows named "A" with any flag
                    // and on rows named "B" with flag 1. The new B/2 row keeps its flag.
                    strSql = "update t_bse_itemalias_drug a " +
                           "   set a.printflag_int = 0 " +
                           " where a.deleted_int=0 and a.itemid_chr = ? " +
                           "   and (a.itemname_vchr != ? " +
                           "   or a.flag_int != ? )" +
                           "   and a.hjalririaid_chr=?";
                    m_lstrPara = null;
                    m_objHRPSvc.CreateDatabaseParameter(4, out m_lstrPara);
                    m_lstrPara[0].Value = p_objVO.m_strMedicineId;
                    m_lstrPara[1].Value = p_objVO.m_strAliasName.Trim();
                    m_lstrPara[2].DbType = DbType.Int16;
                    m_lstrPara[2].Value = p_objVO.m_intFlag;
                    m_lstrPara[3].Value = p_strHjalririaID;
                    m_lngRes = m_objHRPSvc.lngExecuteParameterSQL(strSql, out m_lngTransNum, m_lstrPara);
                }
            }
            catch (Exception objEx)
            {
                // Any failure in the try, including a null string field, lands here with -1. The
                // exception is logged and not rethrown, so the caller sees only the code.
                m_lngRes = -1;
                string m_strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool m_blnRes = objLogText.LogError(objEx);
            }
            finally
            {

                // The catch swallows the exception, so AutoComplete alone would vote to commit.
                // SetAbort dooms the COM+ transaction, which rolls back both the insert and the
                // clear. A negative result from the last statement aborts the same way, even
                // without an exception.
                if (m_lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
                if (m_objHRPSvc != null)
                {
                    // Disposing in finally releases the service on every path, including a failure
                    // before any SQL runs.
                    m_objHRPSvc.Dispose();
                    m_objHRPSvc = null;
                }
            }

            return m_lngRes;
        }



        /// <summary>
        /// Soft-deletes drug alias rows by setting deleted_int to 1. The update is sent through the
        /// data-table call, whose result is returned; m_dtbTable only receives that call's output.
        /// The where clause does not test deleted_int, so a row already marked deleted matches
        /// again on a repeated call. A caught exception leaves -1, and this method does not abort
        /// the transaction.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteAlias(string p_strHjalririaID, clsBaseAlias_VO p_objVO)
        {
            #region SQL

            // Soft delete. An alias is identified by hjalriria, medicine id, alias name and flag,
            // the same key the update uses.
            string m_strSql = "update t_bse_itemalias_drug a set a.deleted_int=1 "
                            + " where a.hjalririaid_chr=?"
                            + "   and a.itemid_chr = ? "
                            + "   and a.itemname_vchr = ? "
                            + "   and a.flag_int = ? ";

            #endregion

            long m_lngRes = -1;
            DataTable m_dtbTable = new DataTable();
            clsHRPTableService m_objHRPSvc = new clsHRPTableService();

            try
            {
                #region 参数

                IDataParameter[] prmAlias = null;
                m_objHRPSvc.CreateDatabaseParameter(4, out prmAlias);
                prmAlias[0].Value = p_strHjalririaID;
                prmAlias[1].Value = p_objVO.m_strMedicineId;
                prmAlias[2].Value = p_objVO.m_strAliasName;
                prmAlias[3].DbType = DbType.Int16;
                prmAlias[3].Value = p_objVO.m_intFlag;
                #endregion
                m_lngRes = m_objHRPSvc.lngGetDataTableWithParameters(m_strSql, out m_dtbTable, prmAlias);

            }
            catch (Exception objEx)
            {
                string m_strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool m_blnRes = objLogText.LogError(objEx);

            }
            finally
            {
                if (m_objHRPSvc != null)
                {
                    m_objHRPSvc.Dispose();
                    m_objHRPSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// Updates a drug alias with the send flag set to true. The inner overload logs errors,
        /// aborts the transaction and returns -1 for them.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAlias(clsBaseAlias_VO p_objVO, string p_strId, string p_strName,
            int p_intFlag, string p_strHjalririaID)
        {
            long m_lngRes = 0;
            try
            {
                m_lngRes = this.m_lngUpdateAlias(p_objVO, p_strId, p_strName, p_intFlag, true, p_strHjalririaID);
            }
            catch
            {

                m_lngRes = -1;
                throw;
            }
            return m_lngRes;

        }

        /// <summary>
        /// Updates the live drug alias found by medicine id, old name p_strName, old flag p_intFlag
        /// and hjalriria, and writes all thirteen columns from the value object. The match uses the
        /// old name and flag while the set uses the VO's, so this is how an alias is renamed or
        /// re-flagged: p_strName "A" and p_intFlag 1 with VO name "B" and flag 2 turn row A/1 into
        /// B/2. The medicine id in the where clause comes from the VO, the same value that is
        /// written, so the medicine never changes through this call.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAlias(clsBaseAlias_VO p_objVO, string p_strId, string p_strName,
            int p_intFlag, bool p_blnSendMsg, string p_strHjalririaID)
        {
            long m_lngRes = -1;

            #region Sql
            string strSql = "update t_bse_itemalias_drug a" +
                            "   set a.itemid_chr      = ?," +
                            "       a.itemcode_vchr   = ?," +
                            "       a.itemname_vchr   = ?," +
                            "       a.pycode_vchr     = ?," +
                            "       a.wbcode_vchr     = ?," +
                            "       a.usercode_vchr   = ?," +
                            "       a.opcode_vchr     = ?," +
                            "       a.flag_int        = ?," +
                            "       a.status_int      = ?," +
                            "       a.aliasflag_int   = ?," +
                            "       a.productorid_chr = ?," +
                            "       a.printname_vchr  = ?," +
                            "       a.printflag_int   = ?" +
                            " where a.itemid_chr = ? and a.deleted_int=0" +
                            "   and a.itemname_vchr = ?" +
                            "   and a.flag_int = ?" +
                            "   and a.hjalririaid_chr = ?  ";
            #endregion

            long m_lngTransNum = -1;
            clsHRPTableService m_objHRPSvc = new clsHRPTableService();

            try
            {
                //参数
                IDataParameter[] prmAlias = null;
                // Seventeen values: indexes 0 to 12 fill the set list in column order, and 13 to
                // 16 fill the where clause with medicine id, old name, old flag and hjalriria.
                m_objHRPSvc.CreateDatabaseParameter(17, out prmAlias);
                prmAlias[0].Value = p_objVO.m_strMedicineId;
                prmAlias[1].Value = p_objVO.m_strAliasCode;
                prmAlias[2].Value = p_objVO.m_strAliasName;
                prmAlias[3].Value = p_objVO.m_strPyCode;
                prmAlias[4].Value = p_objVO.m_strWbCode;
                prmAlias[5].Value = p_objVO.m_strUserCode;
                prmAlias[6].Value = p_objVO.m_strOpCode;
                prmAlias[7].DbType = DbType.Int16;
                prmAlias[7].Value = p_objVO.m_intFlag;
                prmAlias[8].DbType = DbType.Int16;
                prmAlias[8].Value = p_objVO.m_intStatus;
                prmAlias[9].DbType = DbType.Int16;
                prmAlias[9].Value = p_objVO.m_intAliasFlag;
                prmAlias[10].Value = p_objVO.m_strProductor;
                prmAlias[11].Value = p_objVO.m_strPrintName;
                prmAlias[12].DbType = DbType.Int16;
                prmAlias[12].Value = p_objVO.m_intPrintFlag;
                prmAlias[13].Value = p_objVO.m_strMedicineId;
                prmAlias[14].Value = p_strName;
                prmAlias[15].DbType = DbType.Int16;
                prmAlias[15].Value = p_intFlag;
                prmAlias[16].Value = p_strHjalririaID;

                m_lngRes = m_objHRPSvc.lngExecuteParameterSQL(strSql, out m_lngTransNum, prmAlias);
                // This is the same single-printed-alias rule as on insert: the row just updated,
                // found by its new name and flag, keeps the mark.
                if (p_objVO.m_intPrintFlag == 1)
                {
                    // The name excluded here is the VO's new name as written by the update, so the
                    // row just changed keeps its mark and every other live alias of the medicine
                    // loses it.
                    strSql = "update t_bse_itemalias_drug a " +
                             "   set a.printflag_int = 0 " +
                             " where a.itemid_chr = ? and a.deleted_int=0" +
                             "   and (a.itemname_vchr != ? " +
                             "   or a.flag_int != ? )" +
                             "   and a.hjalririaid_chr=? ";

                    prmAlias = null;
                    m_objHRPSvc.CreateDatabaseParameter(4, out prmAlias);
                    prmAlias[0].Value = p_objVO.m_strMedicineId;
                    prmAlias[1].Value = p_objVO.m_strAliasName;
                    prmAlias[2].DbType = DbType.Int16;
                    prmAlias[2].Value = p_objVO.m_intFlag;
                    prmAlias[3].Value = p_strHjalririaID;

                    m_lngRes = m_objHRPSvc.lngExecuteParameterSQL(strSql, out m_lngTransNum, prmAlias);
                }
            }
            catch (Exception objEx)
            {
                // This method aborts inside the catch, unlike the insert, so only a thrown
                // exception aborts. A negative result returned without an exception goes back to
                // the caller with no abort.
                m_lngRes = -1;
                string m_strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool m_blnRes = objLogText.LogError(objEx);
                ContextUtil.SetAbort();
            }
            finally
            {
                if (m_objHRPSvc != null)
                {
                    m_objHRPSvc.Dispose();
                    m_objHRPSvc = null;
                }
            }

            return m_lngRes;

        }

        /// <summary>
        /// Order-item aliases have no flag column. A row is identified by order item id, name and
        /// hjalriria.
        /// </summary>
        [AutoComplete]
        public long m_lngAddOrderAlias(clsBaseAlias_VO p_objVO, string p_strHjalririaID)
        {
            #region Sql
            string strSql;
            strSql = "insert into t_bse_itemalias_order" +
                     "                                          (orderdicid_chr," +
                     "                                           name_chr," +
                     "                                           usercode_chr," +
                     "                                           pycode_chr," +
                     "                                           wbcode_chr," +
                     "                                           status_int," +
                     "                                           hjalririaid_chr)" +
                     "                                        values" +
                     "                                          (?, ?, ?, ?, ?, ?, ?) ";

            #endregion
            // Stays -1 if anything in the try throws. The catch logs the error and returns without
            // calling SetAbort.
            long m_lngRes = -1;
            long m_lngTransNum = 0;
            clsHRPTableService m_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] m_lstrPara = null;
                // Seven positional values. m_strMedicineId carries the order item id here, and
                // status is bound with no explicit DbType. The five strings are trimmed, so a null
                // one raises NullReferenceException and the method returns -1.
                m_objHRPSvc.CreateDatabaseParameter(7, out m_lstrPara);
                m_lstrPara[0].Value = p_objVO.m_strMedicineId.Trim();
                m_lstrPara[1].Value = p_objVO.m_strAliasName.Trim();
                m_lstrPara[2].Value = p_objVO.m_strUserCode.Trim();
                m_lstrPara[3].Value = p_objVO.m_strPyCode.Trim();
                m_lstrPara[4].Value = p_objVO.m_strWbCode.Trim();
                m_lstrPara[5].Value = p_objVO.m_intStatus;
                m_lstrPara[6].Value = p_strHjalririaID;
                m_lngRes = m_objHRPSvc.lngExecuteParameterSQL(strSql, out m_lngTransNum, m_lstrPara);
            }
            catch (Exception objEx)
            {
                string m_strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool m_blnRes = objLogText.LogError(objEx);

            }
            finally
            {
                if (m_objHRPSvc != null)
                {
                    m_objHRPSvc.Dispose();
                    m_objHRPSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// Performs the same insert as m_lngAddOrderAlias, with sourceflag_int fixed at 1.
        /// Parameter order and error handling are identical.
        /// </summary>
        [AutoComplete]
        public long m_lngAddOrderAlias2(clsBaseAlias_VO p_objVO, string p_strHjalririaID)
        {
            #region Sql
            string strSql;
            // sourceflag_int is a literal 1 between the sixth and seventh placeholders. There are
            // still seven parameters, and the hjalriria id stays at index 6.
            strSql = "insert into t_bse_itemalias_order" +
                      "                                          (orderdicid_chr," +
                      "                                           name_chr," +
                      "                                           usercode_chr," +
                      "                                           pycode_chr," +
                      "                                           wbcode_chr," +
                      "                                           status_int," +
                      "                                           sourceflag_int," +
                      "                                           hjalririaid_chr)" +
                      "                                        values" +
                      "                                          (?, ?, ?, ?, ?, ?, 1, ?) ";

            #endregion
            long m_lngRes = -1;
            long m_lngTransNum = 0;
            clsHRPTableService m_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] m_lstrPara = null;
                m_objHRPSvc.CreateDatabaseParameter(7, out m_lstrPara);
                m_lstrPara[0].Value = p_objVO.m_strMedicineId.Trim();
                m_lstrPara[1].Value = p_objVO.m_strAliasName.Trim();
                m_lstrPara[2].Value = p_objVO.m_strUserCode.Trim();
                m_lstrPara[3].Value = p_objVO.m_strPyCode.Trim();
                m_lstrPara[4].Value = p_objVO.m_strWbCode.Trim();
                m_lstrPara[5].Value = p_objVO.m_intStatus;
                m_lstrPara[6].Value = p_strHjalririaID;
                m_lngRes = m_objHRPSvc.lngExecuteParameterSQL(strSql, out m_lngTransNum, m_lstrPara);
            }
            catch (Exception objEx)
            {
                string m_strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool m_blnRes = objLogText.LogError(objEx);

            }
            finally
            {
                if (m_objHRPSvc != null)
                {
                    m_objHRPSvc.Dispose();
                    m_objHRPSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// Soft delete of the live order alias with this order item id and name in the hjalriria.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteOrderAlias(clsBaseAlias_VO p_objVO, string p_strHjalririaID)
        {
            #region SQL

            string m_strSql = "update t_bse_itemalias_order a set a.deleted_int=1"
                        + " where a.orderdicid_chr = ? and a.deleted_int=0"
                        + "   and a.name_chr = ?"
                        + "   and a.hjalririaid_chr=?";

            #endregion

            // The update runs through the data-table call and its result is returned; -1 remains
            // if the call throws. Only live rows match, so a second call on the same alias finds
            // nothing to change.
            long m_lngRes = -1;
            DataTable m_dtbTable = new DataTable();
            clsHRPTableService m_objHRPSvc = new clsHRPTableService();

            try
            {
                #region 参数

                IDataParameter[] prmAlias = null;
                m_objHRPSvc.CreateDatabaseParameter(3, out prmAlias);
                prmAlias[0].Value = p_objVO.m_strMedicineId;
                prmAlias[1].Value = p_objVO.m_strAliasName;
                prmAlias[2].Value = p_strHjalririaID;
                #endregion

                m_lngRes = m_objHRPSvc.lngGetDataTableWithParameters(m_strSql, out m_dtbTable, prmAlias);

            }
            catch (Exception objEx)
            {
                string m_strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool m_blnRes = objLogText.LogError(objEx);

            }
            finally
            {
                if (m_objHRPSvc != null)
                {
                    m_objHRPSvc.Dispose();
                    m_objHRPSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// Rewrites the name, codes and status of the live order alias found by order item id
        /// p_strId, old name p_strName and hjalriria. The order item id is never changed. Example:
        /// p_strId "X" and p_strName "A" with VO name "B" rename X's alias from A to B. Values are
        /// bound untrimmed, and a caught error is logged and returns -1 with no abort.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrderAlias(clsBaseAlias_VO p_objVO, string p_strId,
            string p_strName, string p_strHjalririaID)
        {
            long m_lngRes = -1;

            #region Sql
            string strSql = "update t_bse_itemalias_order a" +
                            "   set a.name_chr = ?," +
                            "       a.usercode_chr = ?," +
                            "       a.pycode_chr = ?," +
                            "       a.wbcode_chr = ?," +
                            "       a.status_int = ? " +
                            " where a.orderdicid_chr = ? and a.deleted_int=0" +
                            "   and a.name_chr = ?" +
                            "   and a.hjalririaid_chr=? ";
            #endregion
            long m_lngTransNum = -1;
            clsHRPTableService m_objHRPSvc = new clsHRPTableService();
            try
            {
                //参数
                IDataParameter[] prmAlias = null;
                // Indexes 0 to 4 fill the set list and 5 to 7 fill the where clause, in
                // placeholder order.
                m_objHRPSvc.CreateDatabaseParameter(8, out prmAlias);
                prmAlias[0].Value = p_objVO.m_strAliasName;
                prmAlias[1].Value = p_objVO.m_strUserCode;
                prmAlias[2].Value = p_objVO.m_strPyCode;
                prmAlias[3].Value = p_objVO.m_strWbCode;
                prmAlias[4].Value = p_objVO.m_intStatus;
                prmAlias[5].Value = p_strId;
                prmAlias[6].Value = p_strName;
                prmAlias[7].Value = p_strHjalririaID;

                m_lngRes = m_objHRPSvc.lngExecuteParameterSQL(strSql, out m_lngTransNum, prmAlias);
            }
            catch (Exception objEx)
            {
                string m_strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool m_blnRes = objLogText.LogError(objEx);
            }
            finally
            {
                if (m_objHRPSvc != null)
                {
                    m_objHRPSvc.Dispose();
                    m_objHRPSvc = null;
                }
            }

            return m_lngRes;

        }

        /// <summary>
        /// Builds a code string for strSource by mapping each character through T_AID_CCHAR and
        /// then cutting each character's code to a length taken from strFormat. intOption is a
        /// column index into the selected row, so with this SELECT 2 picks PYCODE_CHR, 3 WBCODE_CHR
        /// and 4 JXCODE_CHR. The whole table is read on every call and searched row by row for each
        /// character. There is no try block, so database, parsing and Substring exceptions reach
        /// the caller.
        /// </summary>
        [AutoComplete]
        public string strGetChinaCode(string strSource, int intOption, string strFormat)
        {
            string strReturn = "";

            #region SQL
            string strSql = "SELECT IDX_INT," +
                            "	    CCHAR_CHR," +
                            "	    PYCODE_CHR," +
                            "	    WBCODE_CHR," +
                            "	    JXCODE_CHR" +
                            "	FROM T_AID_CCHAR";
            #endregion

            long lngRes;

            DataTable dtb = new DataTable();

            clsHRPTableService clsHRP = new clsHRPTableService();

            lngRes = clsHRP.lngGetDataTableWithoutParameters(strSql, out dtb);

            // A failed read and an empty table both return the same fixed error text instead of a
            // code.
            if (lngRes <= 0 || dtb == null)
            {
                strReturn = "检索出错";

                return strReturn;
            }
            else
            {
                if (dtb.Rows.Count <= 0)
                {
                    strReturn = "检索出错";

                    return strReturn;
                }
            }

            // strFormat must not be null; it is trimmed before the '|' is located.
            strFormat = strFormat.Trim();

            // The format is one digit before '|' for the overall budget, then three digits for the
            // head, middle and tail lengths. Example: "6|010" gives budget 6, head 0, middle 1 and
            // tail 0. If there is no '|', or it is the first character, all four stay 0 and every
            // code is appended whole.
            int intPos = strFormat.IndexOf('|');

            int intPYCode = 0;
            int intPYFWLen = 0;
            int intPYTail = 0;
            int intPYHead = 0;

            if (intPos >= 1)
            {
                // Each value is a single character read with int.Parse, so a non-digit throws
                // FormatException. A format with fewer than three characters after '|' makes
                // Substring throw ArgumentOutOfRangeException.
                string str = strFormat.Substring(intPos - 1, 1);
                intPYCode = int.Parse(str);

                str = strFormat.Substring(intPos + 1, 1);
                intPYHead = int.Parse(str);

                str = strFormat.Substring(intPos + 2, 1);
                intPYFWLen = int.Parse(str);

                str = strFormat.Substring(intPos + 3, 1);
                intPYTail = int.Parse(str);
            }

            if (intPYCode < 0 && intPYFWLen < 0 && intPYTail < 0 && intPYHead < 0)
            {
                return "";
            }

            // With a zero budget, head, middle and tail must be all zero or all nonzero. "0|120"
            // returns "" because tail is 0 while the sum is positive.
            if (intPYCode == 0 && intPYFWLen + intPYTail + intPYHead > 0 && intPYFWLen * intPYTail * intPYHead == 0)
            {
                return "";
            }

            // A positive budget with all three part lengths set also returns "". A budget
            // therefore needs at least one part left at 0, as in "6|010".
            if ((intPYCode > 0 && intPYFWLen > 0 && intPYTail > 0) && intPYHead > 0)
            {
                return "";
            }

            // strSource must not be null. After trimming, each remaining character gets one slot
            // in code, including spaces inside the text.
            strSource = strSource.Trim();

            char[] Achar = strSource.ToCharArray();

            int i = strSource.Length;

            string[] code = new string[i];

            string str2;

            for (int j = 0; j < i; j++)
            {
                str2 = Achar[j].ToString();

                // The first row whose trimmed CCHAR_CHR equals the character wins. The code is the
                // raw text of the chosen column and is not trimmed here, so trailing spaces count
                // toward later cuts.
                for (int intRow = 0; intRow < dtb.Rows.Count; intRow++)
                {
                    if (str2 == dtb.Rows[intRow]["CCHAR_CHR"].ToString().Trim())
                    {
                        code[j] = dtb.Rows[intRow][intOption].ToString();
                        break;
                    }
                }

                // Characters not in the table fall back: an ASCII letter or digit becomes its
                // upper-case self as a one-character code, and anything else becomes an empty
                // code. Example: "a1?" yields "A", "1" and "".
                if (code[j] == null)
                {
                    if ((Achar[j] >= 'a' && Achar[j] <= 'z') || (Achar[j] >= 'A' && Achar[j] <= 'Z') ||
                        (Achar[j] >= '0' && Achar[j] <= '9'))
                    {
                        code[j] = str2.ToUpper();
                    }
                    else
                    {
                        code[j] = "";
                    }
                }
            }
            // Reached only for an empty or all-space source, which gives a zero-length array.
            if (code.Length < 1)
            {
                return "";
            }

            for (int j = 0; j < code.Length; j++)
            {
                // Empty codes add nothing but still hold their position. If the last character
                // maps to "", no code is cut by the tail rule, and the one before it is treated as
                // a middle code.
                if (code[j] == "")
                {
                    strReturn = strReturn ?? "";
                    continue;
                }

                // With a zero budget the first code is cut to head, the last to tail and the
                // middle ones to the middle length; a part length of 0 appends that code whole and
                // trimmed. Example: "0|111" on a three-character source takes the first character
                // of each code. Each cut requires the code to be at least that long, or Substring
                // throws.
                if (intPYCode == 0)
                {
                    if (j == 0)
                    {
                        if (intPYHead > 0)
                        {
                            strReturn = strReturn + code[j].Substring(0, intPYHead);
                        }
                        else
                        {
                            strReturn = strReturn + code[j].Trim();
                        }
                    }
                    else if (j == code.Length - 1)
                    {
                        if (intPYTail > 0)
                        {
                            strReturn = strReturn + code[j].Substring(0, intPYTail);
                        }
                        else
                        {
                            strReturn = strReturn + code[j].Trim();
                        }
                    }
                    else if (intPYFWLen > 0)
                    {
                        strReturn = strReturn + code[j].Substring(0, intPYFWLen);
                    }
                    else
                    {
                        strReturn = strReturn + code[j].Trim();
                    }
                }
                else
                {
                    // With a positive budget, a source of one or two characters splits the budget
                    // by integer division. Budget 4 over two characters takes 2 from each, and a
                    // single character takes all 4, because it is handled as the first code.
                    if (j == 0)
                    {
                        if (intPYHead > 0)
                        {
                            if (code.Length <= 2)
                            {
                                strReturn = strReturn + code[j].Substring(0, intPYCode / code.Length).Trim();
                            }
                            else
                            {
                                strReturn = strReturn + code[j].Substring(0, intPYHead);
                            }

                        }
                        else
                        {
                            if (code.Length <= 2)
                            {
                                strReturn = strReturn + code[j].Substring(0, intPYCode / code.Length).Trim();
                            }
                            else
                            {
                                // For longer sources with no head length, the first code takes
                                // what the budget leaves after the middle and tail parts, with a
                                // minimum of 1. Example: "6|010" on four characters gives 6 - 1*2
                                // - 0 = 4.
                                int k1 = intPYCode - intPYFWLen * (code.Length - 2) - intPYTail;
                                if (k1 < 1)
                                {
                                    k1 = 1;
                                }
                                strReturn = strReturn + code[j].Substring(0, k1);
                            }
                        }
                    }
                    else if (j == code.Length - 1)
                    {
                        if (intPYTail > 0)
                        {
                            if (code.Length <= 2)
                            {
                                strReturn = strReturn + code[j].Substring(0, intPYCode / code.Length).Trim();
                            }
                            else
                            {
                                strReturn = strReturn + code[j].Substring(0, intPYTail);
                            }
                        }
                        else
                        {
                            if (code.Length <= 2)
                            {
                                strReturn = strReturn + code[j].Substring(0, intPYCode / code.Length).Trim();
                            }
                            else
                            {
                                // The last code mirrors the first: the budget minus the middle
                                // parts minus the head, with a minimum of 1. With "6|010" and four
                                // characters that is also 4.
                                int k1 = intPYCode - intPYFWLen * (code.Length - 2) - intPYHead;
                                if (k1 < 1)
                                {
                                    k1 = 1;
                                }
                                strReturn = strReturn + code[j].Substring(0, k1);
                            }

                        }
                    }
                    else
                    {
                        // k1 is the first code's share, computed as above when no head length is
                        // set. A middle code adds the middle length only while budget - k1 -
                        // middle*(j-1) is positive. With "6|010" and four characters, k1 is 4, so
                        // j=1 gives 2 and j=2 gives 1, and each adds one character, for up to ten
                        // characters in all. A middle length of 0 adds nothing.
                        int k1 = intPYHead;
                        if (k1 == 0)
                        {
                            k1 = intPYCode - intPYFWLen * (code.Length - 2) - intPYTail;
                            if (k1 < 1)
                            {
                                k1 = 1;
                            }
                        }
                        if ((intPYCode - k1 - intPYFWLen * (j - 1)) > 0)
                        {
                            strReturn = strReturn + code[j].Substring(0, intPYFWLen);
                        }
                    }
                }
            }

            return strReturn;
        }

        #region 医嘱医生诊断过敏药
        /// <summary>
        /// The medicine code stored is p_objVO.m_strUserCode, and it is unique per hjalriria only
        /// through the check below.
        /// </summary>
        [AutoComplete]
        public long m_lngAddDtallergicMed(clsBaseAlias_VO p_objVO, string p_strHjalririaID)
        {
            #region 插入字段
            string strSql = "insert into t_aid_dtallergicmed (medcode_vchr, medname_vchr, pycode_vchr,hjalririaid_chr)" +
                        "                                        values (?, ?, ?, ?)";
            #endregion
            // Stays -1 if an exception is caught. The early return of 2 for a duplicate still runs
            // finally, so the service is disposed on that path too.
            long lngRes = -1;
            long lngTransNum = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                // Returns 2, not a row count, when the code already exists for this hjalriria. In
                // that case nothing is inserted.
                if (m_lngChecking(p_objVO.m_strUserCode.Trim(), p_strHjalririaID) > 0)
                { return 2; }

                IDataParameter[] lstrPara = null;
                objHRPSvc.CreateDatabaseParameter(4, out lstrPara);
                // The stored medicine code is the same trimmed value checked above, so the check
                // and the insert agree on the key.
                lstrPara[0].Value = p_objVO.m_strUserCode.Trim();
                lstrPara[1].Value = p_objVO.m_strAliasName.Trim();
                lstrPara[2].Value = p_objVO.m_strPyCode.Trim();
                lstrPara[3].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngTransNum, lstrPara);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(objEx);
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
        /// 检查在数据库中是否存在指定编码的药品
        /// </summary>
        /// <param name="p_strUserCode"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public int m_lngChecking(string p_strUserCode, string p_strHjalririaID)
        {
            #region 查询sql  
            string strSql = "select t.medcode_vchr from t_aid_dtallergicmed t where t.medcode_vchr = ? and t.hjalririaid_chr=? ";
            #endregion

            long lngRes = -1;
            int intRes = 0;
            DataTable dtbTable = new DataTable();
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] aprmPara = null;
                objHRPSvc.CreateDatabaseParameter(2, out aprmPara);
                // p_strUserCode must not be null. Trim on null throws, and the catch logs it and
                // reports 0.
                aprmPara[0].Value = p_strUserCode.Trim();
                aprmPara[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbTable, aprmPara);
                // Returns 1 only when the query succeeds and finds at least one row. A failed
                // query, an empty result and a caught exception all give 0, so on an error
                // m_lngAddDtallergicMed goes ahead with its insert.
                if (!(lngRes <= 0 || dtbTable.Rows.Count <= 0))
                { intRes = 1; }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return intRes;
        }

        /// <summary>
        /// Changes only the name and pinyin code, so a medicine's code is fixed once inserted. All
        /// three VO strings are trimmed, so a null one is caught, logged and returned as -1. No
        /// duplicate check runs here, and when no row matches the table is left unchanged.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDtallergicMed(clsBaseAlias_VO p_objVO, string p_strHjalririaID)
        {
            #region Sql
            // Rows are matched by medicine code (m_strUserCode) and hjalriria; only the name and
            // pinyin code change.
            string strSql = "update t_aid_dtallergicmed t" +
                            "   set t.medname_vchr = ?," +
                            "       t.pycode_vchr = ?" +
                            " where t.medcode_vchr = ?" +
                            "   and t.hjalririaid_chr=? ";
            #endregion

            long lngRes = -1;
            long lngTransNum = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                //参数
                IDataParameter[] aprmPara = null;
                objHRPSvc.CreateDatabaseParameter(4, out aprmPara);
                aprmPara[0].Value = p_objVO.m_strAliasName.Trim();
                aprmPara[1].Value = p_objVO.m_strPyCode.Trim();
                aprmPara[2].Value = p_objVO.m_strUserCode.Trim();
                aprmPara[3].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngTransNum, aprmPara);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(objEx);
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
        #endregion
    }
}
