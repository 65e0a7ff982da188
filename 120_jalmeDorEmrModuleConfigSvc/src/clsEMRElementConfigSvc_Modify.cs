/*
 * Maintains two sets of configuration rows through parameterized SQL, and every statement is
 * filtered or stamped with the caller's hjalriria ID. The first set is element-to-database
 * relations: one main row in t_emr_element_db_relation plus sub rows in
 * t_emr_element_db_relation_sub, linked by seq_main. The second set is form-to-case relations in
 * t_aid_emr_formcaserelation. The save and modify methods call the add and delete methods of the
 * same instance: a save deletes the old main and sub rows by seq and then re-inserts them, and a
 * modify marks a form's case rows inactive before inserting the new set. Each method catches and
 * logs its own exceptions and reports failure through a long result of zero or less, so under
 * AutoComplete a failed call still returns normally rather than throwing.
 */
using System;

using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.ModuleConfig.Svc
{
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Base.HRPService;
    using System.EnterpriseServices;
    using System.Data;
    using jalmeDor.Pub.Utility;

    /// <summary>
    /// 对象名称：clsEMRElementConfigSvc_Modify
    /// 功能说明：元
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsEMRElementConfigSvc_Modify : clsMiddleTierBase
    {
        /// <summary>
        /// 添加围剂关联关系
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objValue">所有关联表VO</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAddNewElementDBRelationData(string p_strHjalririaID, clsElementDBRelationVO p_objValue)
        {
            // A null VO is rejected before any service is created, so nothing is written and -1 is
            // returned.
            if (p_objValue == null)
            {
                return -1;
            }
            long lngRes = 0;
            clsHRPTableService clsHRPTable_Obj = new clsHRPTableService();
            try 
            {
                string strSQL;
                //获取最大的序号
                long lgnMaxSEQ = 0;
                // One sequence value serves as the main row's seq and as seq_main on every sub
                // row, which ties the two tables together; the delete methods find rows by this
                // value.
                clsHRPTable_Obj.m_lngGetSequences("seq_emr_dbrelation", out lgnMaxSEQ);
                //插入主表
                strSQL = @"insert into t_emr_element_db_relation
  (tablename_main,
   validsign_maintable,
   tablename_sub,
   validsign_subtable,
   recordname,
   recordtime,
   seq,
   opraclassname_vchr,
   maintablevalidcolumn,
   subtablevalidcolumn,
   imrsplit,hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";

                IDataParameter[] dbParams = null;
                // Twelve positional parameters, filled in the same order as the column list and
                // the ? placeholders of the insert.
                clsHRPTable_Obj.CreateDatabaseParameter(12, out dbParams);

                dbParams[0].Value = p_objValue.m_strTABLENAME_MAIN;
                dbParams[1].Value = p_objValue.m_intVALIDSIGN_MAINTABLE;
                dbParams[2].Value = p_objValue.m_strTABLENAME_SUB;
                // An empty nullable is written as DBNull.Value so that the column is stored as
                // NULL.
                if (!p_objValue.m_intVALIDSIGN_SUBTABLE.HasValue)
                {
                    dbParams[3].Value = DBNull.Value;
                }
                else
                {
                    dbParams[3].Value = p_objValue.m_intVALIDSIGN_SUBTABLE;
                }
                dbParams[4].Value = p_objValue.m_strRECORDNAME;
                dbParams[5].Value = p_objValue.m_strRECORDTIME;
                dbParams[6].Value = lgnMaxSEQ;
                dbParams[7].Value = p_objValue.m_strOPRACLASSNAME_VCHR;
                dbParams[8].Value = p_objValue.m_strMAINTABLEVALIDCOLUMN;
                dbParams[9].Value = p_objValue.m_strSUBTABLEVALIDCOLUMN;
                dbParams[10].Value = p_objValue.m_strIMRSPLIT;
                dbParams[11].Value = p_strHjalririaID;
                long lngEffectRowCount = -1;
                lngRes = clsHRPTable_Obj.lngExecuteParameterSQL(strSQL, out lngEffectRowCount, dbParams);
                // If the main insert fails, the method returns -1 at once and writes no sub rows;
                // the finally block still disposes the service.
                if (lngRes <= 0)
                {
                    return -1;
                }

                //保存成功后，保存所有子关系的数据至数据库
                if (p_objValue.m_objSubArr != null && p_objValue.m_objSubArr.Length > 0)
                {
                    strSQL = @"insert into t_emr_element_db_relation_sub
  (elementname, elementcolumn, essential, belongtable, seq_main,hjalririaid_chr)
values
  (?, ?, ?, ?, ?,?)";

                    // Parameters are positional, so the type list, the column arrays and the ?
                    // placeholders must keep the same order: name, column, essential, table, main
                    // seq, hjalriria.
                    DbType[] dbTypeArr = new DbType[] { DbType.String, DbType.String, DbType.Int32, DbType.String, DbType.Int64, DbType.String };
                    // Values are laid out column-major for the batch call, as
                    // dbObjArr[column][row]. With three sub VOs, each of the six columns gets a
                    // three-element array, and columns 4 and 5 repeat the same seq and hjalriria
                    // on every row.
                    object[][] dbObjArr = new object[6][];
                    for (int h = 0; h < dbObjArr.Length; h++)
                    {
                        dbObjArr[h] = new object[p_objValue.m_objSubArr.Length];
                    }
                    for (int i = 0; i < p_objValue.m_objSubArr.Length; i++)
                    {
                        dbObjArr[0][i] = p_objValue.m_objSubArr[i].m_strELEMENTNAME;
                        dbObjArr[1][i] = p_objValue.m_objSubArr[i].m_strELEMENTCOLUMN;
                        dbObjArr[2][i] = p_objValue.m_objSubArr[i].m_intESSENTIAL;
                        dbObjArr[3][i] = p_objValue.m_objSubArr[i].m_strBELONGTABLE;
                        dbObjArr[4][i] = lgnMaxSEQ;
                        dbObjArr[5][i] = p_strHjalririaID;
                    }
                    lngRes = clsHRPTable_Obj.m_lngSaveArrayWithParametersWithAffected(strSQL, dbObjArr, ref lngEffectRowCount, dbTypeArr);
                    // Success needs both a positive result and one affected row per sub VO. With
                    // three sub VOs, an affected count of 2 counts as failure.
                    if (lngRes <= 0 || lngEffectRowCount != p_objValue.m_objSubArr.Length)
                    {
                        // This exception is caught below, so it only gets the failure logged. The
                        // method still returns normally, with lngRes set to -1.
                        lngRes = -1;
                        throw new Exception("保存失败");
                    }
                }
                
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
            }
            finally
            {
                // Clearing p_objValue affects only this method's copy of the reference; the
                // caller's VO is unchanged.
                p_objValue = null;
                clsHRPTable_Obj.Dispose();
            }
            return lngRes;
        }
        /// <summary>
        /// 批量删除明细
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objVOArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeleteElementDBRelationDetail(string p_strHjalririaID, clsElementDBRelationVO_Sub[] p_objVOArr)
        {
            // Null or empty input returns -1 without touching the database.
            if (p_objVOArr == null || p_objVOArr.Length == 0)
            {
                return -1;
            }
            long lngRes = 0;
            clsHRPTableService clsHRPTable_Obj = new clsHRPTableService();
            try
            {
                string strSQL;
                // A sub row is deleted only when all five stored values and the hjalriria match, so
                // each VO must carry the exact values that were saved, including m_lngSEQ_MAIN.
                strSQL = @"delete from t_emr_element_db_relation_sub
 where elementname = ?
   and elementcolumn = ?
   and essential = ?
   and belongtable = ?
   and seq_main = ? and hjalririaid_chr=?";

                DbType[] dbTypeArr = new DbType[] { DbType.String, DbType.String, DbType.Int32, DbType.String, DbType.Int64, DbType.String };
                object[][] dbObjArr = new object[6][];
                for (int h = 0; h < dbObjArr.Length; h++)
                {
                    dbObjArr[h] = new object[p_objVOArr.Length];
                }
                // Each VO becomes one delete in the batch, using the same column-major layout and
                // column order as the sub insert in m_lngAddNewElementDBRelationData.
                for (int i = 0; i < p_objVOArr.Length; i++)
                {
                    dbObjArr[0][i] = p_objVOArr[i].m_strELEMENTNAME;
                    dbObjArr[1][i] = p_objVOArr[i].m_strELEMENTCOLUMN;
                    dbObjArr[2][i] = p_objVOArr[i].m_intESSENTIAL;
                    dbObjArr[3][i] = p_objVOArr[i].m_strBELONGTABLE;
                    dbObjArr[4][i] = p_objVOArr[i].m_lngSEQ_MAIN;
                    dbObjArr[5][i] = p_strHjalririaID;
                }
                long lngEffectRowCount = -1;
                // The affected count is filled but not compared, so a VO that matches no row does
                // not change the outcome; only the batch call's own result is returned.
                lngRes = clsHRPTable_Obj.m_lngSaveArrayWithParametersWithAffected(strSQL, dbObjArr, ref lngEffectRowCount, dbTypeArr);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
            }
            finally
            {
                p_objVOArr = null;
                clsHRPTable_Obj.Dispose();
            }
            return lngRes;
        }
        

        /// <summary>
        /// 根据seq删除主条目，成功后再删除其子关系数据
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_lngSEQ"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeleteElementDBRelationData(string p_strHjalririaID, long p_lngSEQ)
        {
            // Starts at -1, so an exception thrown before the first statement runs is reported as
            // failure.
            long lngRes = -1;
            clsHRPTableService clsHRPTable_Obj = new clsHRPTableService();
            try
            {
                string strSQL;
                //执行主表删除
                strSQL = "delete from t_emr_element_db_relation where seq = ? and hjalririaid_chr=?";

                IDataParameter[] dbParams = null;
                clsHRPTable_Obj.CreateDatabaseParameter(2, out dbParams);
                dbParams[0].Value = p_lngSEQ;
                dbParams[1].Value = p_strHjalririaID;
                long lngEffectRowCount = -1;
                lngRes = clsHRPTable_Obj.lngExecuteParameterSQL(strSQL, out lngEffectRowCount, dbParams);

                //当主表删除成功时 再执行 围剂关系明细表删除
                if (lngRes > 0)
                {
                    // Sub rows are found by seq_main, the same sequence value the add method wrote
                    // into both tables.
                    strSQL = @"delete from t_emr_element_db_relation_sub where seq_main = ? and hjalririaid_chr=?";

                    clsHRPTable_Obj.CreateDatabaseParameter(2, out dbParams);
                    dbParams[0].Value = p_lngSEQ;
                    dbParams[1].Value = p_strHjalririaID;
                    lngEffectRowCount = -1;
                    lngRes = clsHRPTable_Obj.lngExecuteParameterSQL(strSQL, out lngEffectRowCount, dbParams);

                    if (lngRes <= 0)
                    {
                        // This exception is caught below and only logged. The method then returns
                        // the sub delete's result, which is zero or less.
                        throw new Exception("删除失败");
                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();

                objLogText.LogError(exp);
            }
            finally
            {
                clsHRPTable_Obj.Dispose();
            }

            return lngRes;
        }
        /// <summary>
        /// 保存数据库所属关系方法 只限于同中间层调用
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objValue"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSaveElementDBRelationData_SameMT(string p_strHjalririaID, clsElementDBRelationVO p_objValue)
        {
            if (p_objValue == null)
            {
                return -1;
            }
            long lngRes = 0;
            // Saving an existing entry is a delete followed by a fresh insert. A failed delete's
            // result is returned. The new rows get a new sequence value, so afterwards the stored seq
            // differs from p_objValue.m_lngSEQ.
            if (p_objValue.m_lngSEQ > 0)
            {
                // For example, a VO with m_lngSEQ 15 first removes main row 15 and every sub row
                // with seq_main 15. The add then draws a new seq and re-inserts the sub rows with
                // that seq as seq_main.
                lngRes = this.m_lngDeleteElementDBRelationData(p_strHjalririaID,p_objValue.m_lngSEQ);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            // A m_lngSEQ of zero or less skips the delete, so the VO is saved as a new entry.
            lngRes = this.m_lngAddNewElementDBRelationData(p_strHjalririaID, p_objValue);
            return lngRes;
        }

        #region 表单案例管理

        /// <summary>
        /// 把表单类对应的案例信息保存起来
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objCaseArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAddNewEmrFormCaseRelation(string p_strHjalririaID, clsEmrFormCaseRelationVO[] p_objCaseArr)
        {
            // Only null is rejected; an empty array reaches the batch insert with zero-length
            // column arrays.
            if (p_objCaseArr == null)
            {
                return -1;
            }
            long lngRes = 0;
            clsHRPTableService clsHRPTable_Obj = new clsHRPTableService();
            try
            {
                string strSQL;
                //插入主表 
                strSQL = @"insert into t_aid_emr_formcaserelation
  (formfullname_vchr,
   controlname_vchr,
   casetypename_vchr,
   caseitemname_vchr,
   status_int,hjalririaid_chr)
values
  (?, ?, ?, ?, 1,?)";

                IDataParameter[] dbParams = null;
                clsHRPTable_Obj.CreateDatabaseParameter(5, out dbParams);

                // Column order is form name, control, case type, case item, hjalriria, matching the
                // ? placeholders.
                DbType[] dbTypeArr = new DbType[] { DbType.String, DbType.String, DbType.String, DbType.String, DbType.String };
                // status_int is fixed to 1 in the SQL, so every inserted row is active. The five
                // bound columns are laid out column-major, one array per column and one slot per
                // case entry.
                object[][] dbObjArr = new object[5][];
                for (int g = 0; g < dbObjArr.Length; g++)
                {
                    dbObjArr[g] = new object[p_objCaseArr.Length];
                }
                for (int h = 0; h < p_objCaseArr.Length; h++)
                {
                    dbObjArr[0][h] = p_objCaseArr[h].m_strFORMFULLNAME_VCHR;
                    dbObjArr[1][h] = p_objCaseArr[h].m_strCONTROLNAME_VCHR;
                    dbObjArr[2][h] = p_objCaseArr[h].m_strCASETYPENAME_VCHR;
                    dbObjArr[3][h] = p_objCaseArr[h].m_strCASEITEMNAME_VCHR;
                    dbObjArr[4][h] = p_strHjalririaID;
                }
                // No affected-row count is checked here; the batch call's result is returned as
                // is.
                lngRes = clsHRPTable_Obj.m_lngSaveArrayWithParameters(strSQL, dbObjArr, dbTypeArr);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();

                objLogText.LogError(exp);
            }
            finally
            {
                clsHRPTable_Obj.Dispose();
            }
            return lngRes;
        }
        /// <summary>
        /// 根据表单类对应的案例信息管理
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objCaseArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngModifyEmrFormCaseRelation(string p_strHjalririaID, clsEmrFormCaseRelationVO[] p_objCaseArr)
        {
            // An empty array is rejected as well as null, because the first element supplies the
            // form name for the status update.
            if (p_objCaseArr == null || p_objCaseArr.Length == 0)
            {
                return -1;
            }
            long lngRes = 0;
            clsHRPTableService clsHRPTable_Obj = new clsHRPTableService();
            try
            {
                string strSQL;
                //更新状态吧
                strSQL = @"update t_aid_emr_formcaserelation
   set status_int = 0
 where formfullname_vchr = ? and hjalririaid_chr=?";

                IDataParameter[] dbParams = null;
                clsHRPTable_Obj.CreateDatabaseParameter(2, out dbParams);
                // Only the first element's form name is used: every existing row of that form and
                // hjalriria is set to status 0, whatever the other elements hold. Old rows are
                // kept, not deleted. For example, with three stored rows and two new entries, the
                // form ends with three rows at status 0 and two at status 1.
                dbParams[0].Value = p_objCaseArr[0].m_strFORMFULLNAME_VCHR;
                dbParams[1].Value =p_strHjalririaID;
                long lngEffectRowCount = -1;
                lngRes = clsHRPTable_Obj.lngExecuteParameterSQL(strSQL, out lngEffectRowCount, dbParams);

                if (lngRes > 0)
                {
                    // Inserts run only when the status update reports success. Their result is
                    // returned.
                    lngRes = this.m_lngAddNewEmrFormCaseRelation(p_strHjalririaID, p_objCaseArr);
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();

                objLogText.LogError(exp);
            }
            finally
            {
                clsHRPTable_Obj.Dispose();
            }
            return lngRes;
        }
        #endregion 表单案例管理
    }
}
