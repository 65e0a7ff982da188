/*
 * Maintains alias rows for drugs in t_bse_itemalias_drug and for order items in
 * t_bse_itemalias_order, each scoped by a hjalriria id passed in by the caller. Each method
 * creates a clsHRPTableService, fills a positional IDataParameter array from a clsAlias_VO and the
 * other arguments, runs one SQL statement and disposes the service, so no state is kept between
 * calls. Deletes are soft: they set deleted_int to 1, and every update and delete matches only
 * rows with deleted_int 0. When a drug alias is added or updated with print flag 1, a second
 * statement clears the print flag on that drug's other aliases. Exceptions are logged through
 * clsLogText rather than thrown, and only the drug-alias add votes to abort the COM+ transaction.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Med.Base.Svc
{
    /// <summary>
    /// ===============================
    /// 系统名      ：COSMIC-1
    /// 模块名      ：Med
    /// 内容  ：药品及医嘱项目别名的维护
    /// ================================
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(true)]
    public class clsAlias_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// *********************:
        /// 功        能:把一个药品的别名内容保存入数据库.
        /// 参数说明:p_objVO 药品别名信息
        /// 返        回 <0 异常发生或没有增加任何数据量;>=0 正常结束且增加的数据量;
        /// 撰写日期:2005年6月9日
        /// **********************
        /// </summary>
        [AutoComplete]
        public long m_lngAddAlias(clsAlias_VO p_objVO,  string p_strHjalririaID)
        {
            long m_lngRes = 0;
            try
            {
                // Passes true for p_blnSendMsg and returns the overload's result as is; the
                // overload catches and logs its own exceptions, so a negative code arrives here as
                // a return value.
                m_lngRes = m_lngAddAlias(p_objVO, true, p_strHjalririaID);
            }
            catch
            {
                m_lngRes = (-1);
                throw;
            }
            return m_lngRes;
        }
        /// <param name="p_objVO"></param>
        /// <param name="p_blnSendMsg">是否发送消息</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngAddAlias(clsAlias_VO p_objVO, bool p_blnSendMsg,string p_strHjalririaID)
        {
            // The fourteen placeholders are filled in the listed column order, with
            // hjalririaid_chr last.
            string m_strSQL = @"insert into t_bse_itemalias_drug a" + @"
                                                              (a.itemid_chr,
                                                               a.itemcode_vchr,
                                                               a.itemname_vchr,
                                                               a.pycode_vchr,
                                                               a.wbcode_vchr,
                                                               a.usercode_vchr,
                                                               a.opcode_vchr,
                                                               a.flag_int,
                                                               a.status_int,a.aliasflag_int,a.productorid_chr,a.printname_vchr,
                                       a.printflag_int, hjalririaid_chr)
                                                            values
                                                              (?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?,?, ?)";
            // Starts at -1, so an exception before the insert runs leaves a negative result, and
            // the finally block then aborts.
            long m_lngRes = -1;

            // Receives the affected-row count from each statement; the method returns the
            // service's return code, not this count.
            long m_lngAffectedRows = 0;
            try
            {
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] parms = null;
                // Fourteen parameters, indexed 0 to 13 in placeholder order; adding a column means
                // changing the SQL, this count and the indexes below together.
                s.CreateDatabaseParameter(14, out parms);
                // The seven string fields are trimmed before storing, so a null field throws here;
                // the catch then logs the exception, sets -1 and the finally block aborts.
                parms[0].Value = p_objVO.m_strMedicineId.Trim();
                parms[1].Value = p_objVO.m_strAliasCode.Trim();
                parms[2].Value = p_objVO.m_strAliasName.Trim();
                parms[3].Value = p_objVO.m_strPyCode.Trim();
                parms[4].Value = p_objVO.m_strWbCode.Trim();
                parms[5].Value = p_objVO.m_strUserCode.Trim();
                parms[6].Value = p_objVO.m_strOpCode.Trim();
                // Flag and status values are bound as Int16.
                parms[7].DbType = System.Data.DbType.Int16;
                parms[7].Value = p_objVO.m_intFlag;
                parms[8].DbType = System.Data.DbType.Int16;
                parms[8].Value = p_objVO.m_intStatus;
                // 产地、打印名称、打印标识
                parms[9].DbType = System.Data.DbType.Int16;
                parms[9].Value = p_objVO.m_intAliasFlag;
                // Producer, print name and print flag are bound untrimmed, and parms[12] gets no
                // explicit DbType, unlike the other integer flags.
                parms[10].Value = p_objVO.m_strProductor;
                parms[11].Value = p_objVO.m_strPrintName;
                parms[12].Value = p_objVO.m_intPrintFlag;
                parms[13].Value = p_strHjalririaID;

                // Runs the insert. Its return code is kept in m_lngRes and is overwritten below if
                // the print-flag cleanup also runs.
                m_lngRes = s.lngExecuteParameterSQL(m_strSQL, out m_lngAffectedRows, parms);

                //1：将品名的打印标识更新为0
                if (p_objVO.m_intPrintFlag == 1)
                {
                    // Keeps exactly one printable name per drug and hjalriria. It clears
                    // printflag_int on every other live alias of the drug and spares only the row
                    // whose name and flag match the new one. For example, with B (flag 0,
                    // printflag 1) already stored, adding C (flag 0, printflag 1) sets B to 0 and
                    // leaves C at 1. A row with C's name but a different flag is also cleared.
                    m_strSQL = @"update t_bse_itemalias_drug a
                                 set a.printflag_int = 0
                               where a.itemid_chr = ? 
and  a.deleted_int=0 and  a.hjalririaid_chr = ?
                                 and (a.itemname_vchr != ?
                                 or a.flag_int != ?)";

                    parms = null;
                    // A new four-parameter array replaces the insert's array, in placeholder
                    // order: drug id, hjalriria, alias name, flag.
                    s.CreateDatabaseParameter(4, out parms);
                    parms[0].Value = p_objVO.m_strMedicineId;
                    parms[1].Value = p_strHjalririaID;
                    // The name is trimmed as it was for the insert, so the exclusion matches the
                    // row just stored and spares it.
                    parms[2].Value = p_objVO.m_strAliasName.Trim();
                    parms[3].DbType = System.Data.DbType.Int16;
                    parms[3].Value = p_objVO.m_intFlag;

                    // The method's result becomes this update's return code. With print flag 1,
                    // the caller sees the cleanup's result rather than the insert's.
                    m_lngRes = s.lngExecuteParameterSQL(m_strSQL, out m_lngAffectedRows, parms);
                }
                s.Dispose();
            }
            catch (Exception e)
            {
                // Any exception, including a null field reaching Trim, forces a negative result so
                // that the finally block aborts.
                m_lngRes = -1;
                string m_strTemp = e.Message;
                clsLogText objLog = new clsLogText();
                bool m_blnRes = objLog.LogError(e);
            }
            finally
            {
                // A negative value comes either from the catch or from a negative code returned by
                // one of the statements. In both cases ContextUtil.SetAbort votes to abort the
                // COM+ transaction that this Transaction(Required) component runs in.
                if (m_lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// *********************:
        /// 功        能:删除选定药品的别名内容.
        /// 参数说明:p_objVO 药品信息数据
        /// 返        回 <0 异常发生或没有增加任何数据量;>=0 正常结束且增加的数据量;
        /// 撰写日期:2005年6月9日
        /// **********************
        /// </summary>
        [AutoComplete()]
        public long m_lngDeleteAlias(clsAlias_VO p_objVO, string p_strHjalririaID)
        {
            // Soft delete: the row stays in the table with deleted_int set to 1. Only live rows
            // matching drug, hjalriria, name and flag are marked. A second call with the same keys
            // matches nothing.
            string m_strSQL = @"update t_bse_itemalias_drug a set  a.deleted_int=1
                               where  a.deleted_int=0 and  a.itemid_chr = ?
and a.hjalririaid_chr = ?
                                 and a.itemname_vchr = ?
                                 and a.flag_int = ? ";
            // Stays -1 if an exception is caught, because the catch does not change it.
            long m_lngRes = -1;
            System.Data.DataTable m_dtbResult = new System.Data.DataTable();
            try
            {
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] parms = null;
                // Four keys in placeholder order: drug id, hjalriria, alias name, flag. The name
                // is not trimmed here, so it must equal the stored name, which m_lngAddAlias
                // trimmed.
                s.CreateDatabaseParameter(4, out parms);
                parms[0].Value = p_objVO.m_strMedicineId;
                parms[1].Value = p_strHjalririaID;
                parms[2].Value = p_objVO.m_strAliasName;
                parms[3].DbType = System.Data.DbType.Int16;
                parms[3].Value = p_objVO.m_intFlag;

                // The update statement is sent through lngGetDataTableWithParameters, and that
                // call's return code is what the method returns. No SetAbort follows, so a failure
                // is only logged and shown in the return value.
                m_lngRes = s.lngGetDataTableWithParameters(m_strSQL, out m_dtbResult, parms);
                s.Dispose();
            }
            catch (Exception e)
            {
                string m_strTemp = e.Message;
                clsLogText objLog = new clsLogText();
                bool m_blnRes = objLog.LogError(e);
            }
            return m_lngRes;
        }


        /// <summary>
        /// *********************:
        /// 功        能:修改一个药品的别名内容.
        /// 参数说明:p_objVO 药品别名信息;p_strId 药品内码;p_strName 原来的药品别名;p_intFlag 原来的别名标志
        /// 返        回 <0 异常发生或没有增加任何数据量;>=0 正常结束且增加的数据量;
        /// 撰写日期:2005年6月9日
        /// **********************
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdateAlias(clsAlias_VO p_objVO, string p_strId, string p_strName, int p_intFlag, string p_strHjalririaID)
        {
            long m_lngRes = 0;
            try
            {
                // Forwards every argument with p_blnSendMsg set to true and returns the overload's
                // result unchanged.
                m_lngRes = m_lngUpdateAlias(p_objVO, p_strId, p_strName, p_intFlag, true, p_strHjalririaID);
            }
            catch
            {
                m_lngRes = (-1);
                throw;
            }
            return m_lngRes;
        }
        /// <param name="p_objVO"></param>
        /// <param name="p_strId"></param>
        /// <param name="p_strName"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_blnSendMsg">是否发送消息</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngUpdateAlias(clsAlias_VO p_objVO, string p_strId, string p_strName, int p_intFlag, bool p_blnSendMsg, string p_strHjalririaID)
        {
            // Stays -1 only if an exception occurs before the first statement returns. After that
            // it holds the last statement's return code, even if a later step throws.
            long m_lngRes = -1;
            // Example: a stored live row has name A and flag 0. A call with p_strName A, p_intFlag
            // 0 and a VO holding name B and flag 1 finds that row by the old pair and rewrites it
            // to B and 1.
            string m_strSQL = @"update t_bse_itemalias_drug a
                                 set a.itemid_chr = ?,
                                     a.itemcode_vchr = ?,
                                     a.itemname_vchr = ?,
                                     a.pycode_vchr = ?,
                                     a.wbcode_vchr = ?,
                                     a.usercode_vchr = ?,
                                     a.opcode_vchr = ?,
                                     a.flag_int = ?,
                                     a.status_int = ?,a.aliasflag_int=?,a.productorid_chr=?,a.printname_vchr = ?,
                                       a.printflag_int = ?
                               where  a.deleted_int=0 and  a.itemid_chr = ? 
and a.hjalririaid_chr = ?
                                 and a.itemname_vchr = ?
                                 and a.flag_int = ?";
            long m_lngAffectedRows = -1;
            try
            {
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] parms = null;
                // There are 17 positional parameters: 13 SET values in column order, then 4 WHERE
                // keys (drug id, hjalriria, old name, old flag).
                s.CreateDatabaseParameter(17, out parms);
                // parms[0] and parms[13] both take p_objVO.m_strMedicineId, so the drug id used to
                // find the row is also the value written back.
                parms[0].Value = p_objVO.m_strMedicineId;
                parms[1].Value = p_objVO.m_strAliasCode;
                parms[2].Value = p_objVO.m_strAliasName;
                parms[3].Value = p_objVO.m_strPyCode;
                parms[4].Value = p_objVO.m_strWbCode;
                parms[5].Value = p_objVO.m_strUserCode;
                parms[6].Value = p_objVO.m_strOpCode;
                parms[7].DbType = System.Data.DbType.Int16;
                parms[7].Value = p_objVO.m_intFlag;
                parms[8].DbType = System.Data.DbType.Int16;
                parms[8].Value = p_objVO.m_intStatus;
                parms[9].DbType = System.Data.DbType.Int16;
                parms[9].Value = p_objVO.m_intAliasFlag;
                parms[10].Value = p_objVO.m_strProductor;
                parms[11].Value = p_objVO.m_strPrintName;
                parms[12].DbType = System.Data.DbType.Int16;
                parms[12].Value = p_objVO.m_intPrintFlag;
                
                parms[13].Value = p_objVO.m_strMedicineId;
                parms[14].Value = p_strHjalririaID;
                // p_strName and p_intFlag are the alias's old name and flag; they must match the
                // stored values exactly for any row to change.
                parms[15].Value = p_strName;
                parms[16].DbType = System.Data.DbType.Int16;
                parms[16].Value = p_intFlag;

                // Runs the main update first. The cleanup below then compares against the new name
                // and flag, so the row just rewritten keeps its print flag.
                m_lngRes = s.lngExecuteParameterSQL(m_strSQL, out m_lngAffectedRows, parms);

                //1：将品名的打印标识更新为0
                if (p_objVO.m_intPrintFlag == 1)
                {
                     // Runs only after the row itself has been updated. It clears printflag_int on
                     // other live aliases of this drug in this hjalriria.
                     m_strSQL = @"update t_bse_itemalias_drug a
                                 set a.printflag_int = 0
                               where  a.deleted_int=0 and  a.itemid_chr = ? 
and a.hjalririaid_chr = ?
                                 and (a.itemname_vchr != ?
                                 or a.flag_int != ?)";

                     parms = null;
                    s.CreateDatabaseParameter(4, out parms);
                    parms[0].Value = p_objVO.m_strMedicineId;
                    parms[1].Value = p_strHjalririaID;
                    parms[2].Value = p_objVO.m_strAliasName;
                    parms[3].DbType = System.Data.DbType.Int16;
                    parms[3].Value = p_objVO.m_intFlag;

                    // Overwrites m_lngRes, so with print flag 1 the caller receives the cleanup's
                    // return code.
                    m_lngRes = s.lngExecuteParameterSQL(m_strSQL, out m_lngAffectedRows, parms);
                }
                s.Dispose();
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, and no SetAbort is called here, unlike
                // in m_lngAddAlias.
                string m_strTemp = e.Message;
                clsLogText objLog = new clsLogText();
                bool m_blnRes = objLog.LogError(e);
            }
            return m_lngRes;
        }


        /// <summary>
        /// *********************:
        /// 功        能:把一个医嘱项目的别名内容保存入数据库.
        /// 参数说明:p_objVO 医嘱项目别名信息
        /// 返        回 <0 异常发生或没有增加任何数据量;>=0 正常结束且增加的数据量;
        /// 撰写日期:2005年6月9日
        /// **********************
        /// </summary>
        [AutoComplete()]
        public long m_lngAddOrderAlias(clsAlias_VO p_objVO,string p_strHjalririaID)
        {
            // Seven placeholders for the order-alias table, which has no flag, print or producer
            // columns.
            string m_strSQL = @"insert into t_bse_itemalias_order 
                                                              (orderdicid_chr,
                                                               name_chr,
                                                               usercode_chr,
                                                               pycode_chr,
                                                               wbcode_chr,
                                                               status_int, hjalririaid_chr)
                                                            values
                                                              (?, ?, ?, ?, ?, ?, ?)";

            long m_lngRes = -1;
            long m_lngAffectedRows = 0;
            try
            {
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] parms = null;
                // Parameters follow the column order, so parms[0] takes the VO's m_strMedicineId
                // and binds it to orderdicid_chr.
                s.CreateDatabaseParameter(7, out parms);
                parms[0].Value = p_objVO.m_strMedicineId.Trim();
                parms[1].Value = p_objVO.m_strAliasName.Trim();
                parms[2].Value = p_objVO.m_strUserCode.Trim();
                parms[3].Value = p_objVO.m_strPyCode.Trim();
                parms[4].Value = p_objVO.m_strWbCode.Trim();
                // Status is bound without an explicit DbType.
                parms[5].Value = p_objVO.m_intStatus;
                parms[6].Value = p_strHjalririaID;

                // A null string field throws at Trim above; the catch logs the exception, and the
                // -1 set at the start is returned.
                m_lngRes = s.lngExecuteParameterSQL(m_strSQL, out m_lngAffectedRows, parms);
                s.Dispose();
            }
            catch (Exception e)
            {
                string m_strTemp = e.Message;
                clsLogText objLog = new clsLogText();
                bool m_blnRes = objLog.LogError(e);
            }
            
            return m_lngRes;
        }

        /// <summary>
        /// 保存医嘱的别名，插入sourceflag为1的记录,此姐过不能修改
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngAddOrderAlias2(clsAlias_VO p_objVO, string p_strHjalririaID)
        {
            // Same as m_lngAddOrderAlias except for sourceflag_int, which is written as the
            // literal 1 in the SQL rather than as a parameter.
            string m_strSQL = @"insert into t_bse_itemalias_order 
                                                              (orderdicid_chr,
                                                               name_chr,
                                                               usercode_chr,
                                                               pycode_chr,
                                                               wbcode_chr,
                                                               status_int, sourceflag_int, hjalririaid_chr)
                                                            values
                                                              (?, ?, ?, ?, ?, ?, 1, ?)";

            long m_lngRes = -1;
            long m_lngAffectedRows = 0;
            try
            {
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] parms = null;
                // Still seven parameters, in the same order as m_lngAddOrderAlias, because the
                // literal 1 takes no placeholder.
                s.CreateDatabaseParameter(7, out parms);
                parms[0].Value = p_objVO.m_strMedicineId.Trim();
                parms[1].Value = p_objVO.m_strAliasName.Trim();
                parms[2].Value = p_objVO.m_strUserCode.Trim();
                parms[3].Value = p_objVO.m_strPyCode.Trim();
                parms[4].Value = p_objVO.m_strWbCode.Trim();
                parms[5].Value = p_objVO.m_intStatus;
                parms[6].Value = p_strHjalririaID;

                m_lngRes = s.lngExecuteParameterSQL(m_strSQL, out m_lngAffectedRows, parms);
                s.Dispose();
            }
            catch (Exception e)
            {
                string m_strTemp = e.Message;
                clsLogText objLog = new clsLogText();
                bool m_blnRes = objLog.LogError(e);
            }

            return m_lngRes;
        }

        /// <summary>
        /// *********************:
        /// 功        能:删除选定医嘱项目的别名内容.
        /// 参数说明:p_objVO 医嘱项目信息数据
        /// 返        回 <0 异常发生或没有增加任何数据量;>=0 正常结束且增加的数据量;
        /// 撰写日期:2005年6月9日
        /// **********************
        /// </summary>
        [AutoComplete()]
        public long m_lngDeleteOrderAlias(clsAlias_VO p_objVO, string p_strHjalririaID)
        {
            // Order aliases have no flag column, so every live alias of this order item and
            // hjalriria with the given name is marked deleted.
            string m_strSQL = @"update t_bse_itemalias_order a set  a.deleted_int=1
                               where a.orderdicid_chr = ?
and  a.deleted_int=0 and  a.hjalririaid_chr = ?
                                 and a.name_chr = ?";

            long m_lngRes = -1;
            System.Data.DataTable m_dtbResult = new System.Data.DataTable();
            try
            {
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] parms = null;
                // Three keys in placeholder order: the order item id from m_strMedicineId, the
                // hjalriria, then the alias name, untrimmed.
                s.CreateDatabaseParameter(3, out parms);
                parms[0].Value = p_objVO.m_strMedicineId;
                parms[1].Value = p_strHjalririaID;
                parms[2].Value = p_objVO.m_strAliasName;

                // As in m_lngDeleteAlias, the update runs through the data-table call and its
                // return code is returned; an exception leaves -1.
                m_lngRes = s.lngGetDataTableWithParameters(m_strSQL, out m_dtbResult, parms);
                s.Dispose();
            }
            catch (Exception e)
            {
                string m_strTemp = e.Message;
                clsLogText objLog = new clsLogText();
                bool m_blnRes = objLog.LogError(e);
            }
            return m_lngRes;
        }


        /// <summary>
        /// *********************:
        /// 功        能:修改一个医嘱项目的别名内容.
        /// 参数说明:p_objVO 医嘱项目别名信息;p_strId 医嘱项目内码;p_strName 原来的医嘱项目别名
        /// 返        回 <0 异常发生或没有增加任何数据量;>=0 正常结束且增加的数据量;
        /// 撰写日期:2005年6月9日
        /// **********************
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdateOrderAlias(clsAlias_VO p_objVO, string p_strId, string p_strName,string p_strHjalririaID)
        {
            long m_lngRes = -1;
            // The order item id is only used to find the row and cannot be changed here. Rows are
            // matched by p_strId, hjalriria and the old name p_strName.
            string m_strSQL = @"update t_bse_itemalias_order a
                                 set a.name_chr = ?,
                                     a.usercode_chr = ?,
                                     a.pycode_chr = ?,
                                     a.wbcode_chr = ?,
                                     a.status_int = ? 
                               where  a.deleted_int=0 and  a.orderdicid_chr = ? 
and a.hjalririaid_chr = ?
                                 and a.name_chr = ? ";

            long m_lngAffectedRows = -1;
            try
            {
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] parms = null;
                // There are 8 parameters: 5 SET values, then order item id, hjalriria and old name,
                // in that order.
                s.CreateDatabaseParameter(8, out parms);
                parms[0].Value = p_objVO.m_strAliasName;
                parms[1].Value = p_objVO.m_strUserCode;
                parms[2].Value = p_objVO.m_strPyCode;
                parms[3].Value = p_objVO.m_strWbCode;
                parms[4].Value = p_objVO.m_intStatus;

                // p_strId is matched against orderdicid_chr and p_strName against the stored name;
                // p_objVO.m_strMedicineId is not bound in this statement.
                parms[5].Value = p_strId;
                parms[6].Value = p_strHjalririaID;
                parms[7].Value = p_strName;

                // The service's return code is returned. An exception before this call is only
                // logged, and the result stays -1.
                m_lngRes = s.lngExecuteParameterSQL(m_strSQL, out m_lngAffectedRows, parms);
                s.Dispose();
            }
            catch (Exception e)
            {
                string m_strTemp = e.Message;
                clsLogText objLog = new clsLogText();
                bool m_blnRes = objLog.LogError(e);
            }
            return m_lngRes;
        } 
    }
}
