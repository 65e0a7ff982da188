/*
 * Serves as the data-access side of a middle-tier service for a resident's health record. It
 * lists, adds, edits and status-deletes habit rows (t_cs_habit) and drug-allergy rows
 * (t_cs_allergic), and reads and inserts a daily-habit profile (t_cs_dialyhabit). Each public
 * method follows one path: it returns 0 for empty input, runs m_lngCheckCallPrivilege, binds
 * positional "?" parameters through clsHRPTableService, runs its SQL, and then maps rows into
 * value objects or passes the execute code back. A result of 0 or below is treated as failure or
 * "nothing done", inserts take new keys from clsPublicRecordServ.m_lngGetSequence first, and
 * deletes set status_int to 0 while reads keep only status_int = 1. Exceptions are logged through
 * clsLogText and not rethrown.
 */
using System;
using System.Data;
using System.Reflection;
using System.Security.Principal;
using jalmeDor.CommunitySystemVO;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取所有慢病列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strMenberCode"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetMenHabit(IPrincipal p_objPrincipal,
            string p_strMenberCode, out clsHabitRecord_VO[] p_objRecordArr)
        {
            // Lists a resident's active habit rows, ordered by type and then name. It returns 0
            // with a null array when the code is empty, and the privilege code unchanged when that
            // check gives 0 or below; otherwise it returns the query's result code.
            long lngRes = 0;
            p_objRecordArr = null;
            if (string.IsNullOrEmpty(p_strMenberCode))
            {
                return lngRes;
            }
            try
            {
                // Only rows with status_int = 1 come back, so a row set to 0 by m_lngDelHabit
                // drops out of this list. Name and type are read from the habit row's own columns
                // under the aliases habitname and habittype, and the mapping loop reads them by
                // those alias names.
                string strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.habitid_int,
       t.quality_int,
       t.startdate_dat,
       t.enddate_dat,
       t.remark_vchr,
       t.status_int,
       t.habitname_vchr habitname,
       t.habittype_vchr habittype
  from t_cs_habit t
  left outer join t_cs_dict a on t.habitid_int = a.dictseqid_chr
  left outer join t_cs_dict b on a.dictkind_chr = b.dictseqid_chr
 where t.inhabitantcode_chr = ?
   and t.status_int = 1 order by t.habittype_vchr,t.habitname_vchr";
                IDataParameter[] objSqlParams;
                clsHRPTableService objHRPSvc;
                DataTable objRtnDT;
                clsHabitRecord_VO objHabitRecord;
                DataRow dr;
                try
                {
                    // The privilege key is this object's runtime class name plus the current
                    // method name found by reflection, so renaming the method changes which
                    // permission is checked. Any result of 0 or below is handed straight back to
                    // the caller.
                    lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                        this.GetType().Name,
                        MethodBase.GetCurrentMethod().Name.ToString());
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    objHRPSvc = new clsHRPTableService();

                    objSqlParams = null;
                    // Parameters bind by position, so the count passed here must equal the number
                    // of "?" marks in the SQL, and index 0 fills the first mark.
                    objHRPSvc.CreateDatabaseParameter(1, out objSqlParams);
                    objSqlParams[0].Value = p_strMenberCode;

                    objRtnDT = null;

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,
                        out objRtnDT, objSqlParams);
                    // The service is disposed once the query has run. The DataTable is already
                    // filled by then, so the mapping below does not need the service.
                    objHRPSvc.Dispose();
                    objHRPSvc = null;

                    // Mapping needs a positive code and at least one row. With no rows the out
                    // array stays null rather than empty, so callers must test for null.
                    if (lngRes > 0 && objRtnDT != null && objRtnDT.Rows.Count > 0)
                    {
                        p_objRecordArr = new clsHabitRecord_VO[objRtnDT.Rows.Count];
                        dr = null;
                        objHabitRecord = null;
                        for (int j = 0; j < objRtnDT.Rows.Count; j++)
                        {
                            dr = objRtnDT.Rows[j];
                            objHabitRecord = new clsHabitRecord_VO();
                            // Numeric columns map a database NULL to 0 instead of letting Convert
                            // throw on DBNull.
                            objHabitRecord.m_lngSeqId_int = dr["seqid_int"] != DBNull.Value ?
                                Convert.ToInt64(dr["seqid_int"]) : 0;
                            objHabitRecord.m_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                            objHabitRecord.m_intHabit_int = dr["habitid_int"] != DBNull.Value ?
                                Convert.ToInt32(dr["habitid_int"]) : 0;
                            objHabitRecord.m_intQuality_int = dr["quality_int"] != DBNull.Value ?
                                Convert.ToInt32(dr["quality_int"]) : 0;
                            // Dates are turned into "yyyy-MM-dd" text, and NULL becomes an empty
                            // string. The add and modify methods parse this text back with
                            // Convert.ToDateTime and write an empty string as NULL, so a missing
                            // date stays missing across a read and save.
                            objHabitRecord.m_strStartdate_dat = dr["startdate_dat"] != DBNull.Value && dr["startdate_dat"].ToString() != "0001-01-01" ?
                                Convert.ToDateTime(dr["startdate_dat"]).ToString("yyyy-MM-dd") : "";
                            objHabitRecord.m_strEnddate_dat = dr["enddate_dat"] != DBNull.Value && dr["enddate_dat"].ToString() != "0001-01-01" ?
                                Convert.ToDateTime(dr["enddate_dat"]).ToString("yyyy-MM-dd") : "";
                            objHabitRecord.m_strRemark_vchr = dr["remark_vchr"].ToString();
                            objHabitRecord.m_intStatus_int = dr["status_int"] != DBNull.Value ?
                                Convert.ToInt32(dr["status_int"]) : 0;

                            objHabitRecord.m_strHabitName = dr["habitname"].ToString();
                            objHabitRecord.m_strHabitTpye = dr["habittype"].ToString();

                            p_objRecordArr[j] = objHabitRecord;
                        }
                    }
                }
                catch (Exception objEx)
                {
                    // The error is logged and swallowed, and lngRes keeps whatever code it held
                    // when the exception was raised.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx);
                }
                finally { }
            }
            finally
            {
                // Setting a parameter to null only clears this method's copy of the reference; the
                // caller's variable is untouched.
                p_strMenberCode = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 增加慢病信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngAddHabit(IPrincipal p_objPrincipal,
            clsHabitRecord_VO p_objRecord,out int p_intSeqId)
        {
            // Inserts one habit row and hands its new key back through p_intSeqId, which stays 0
            // on every early return.
            p_intSeqId = 0;
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                string strSQL = @"insert into t_cs_habit
  (seqid_int,
   inhabitantcode_chr,
   habitid_int,
   quality_int,
   startdate_dat,
   enddate_dat,
   remark_vchr,
   status_int,habittype_vchr,habitname_vchr)
values
  (?, ?, ?, ?, ?, ?, ?, ?,?,?)";
                clsHRPTableService objHRPSvc;
                IDataParameter[] objSqlParams;

                try
                {
                    lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                        this.GetType().Name,
                        MethodBase.GetCurrentMethod().Name.ToString());
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    objHRPSvc = new clsHRPTableService();

                    objSqlParams = null;
                    // The key is drawn from the shared sequence "seq_cs_public" before the insert.
                    // If that call returns 0 or below, its code is returned and nothing is
                    // written.
                    lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal,
                       "seq_cs_public", out p_intSeqId);
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }
                    // There are ten parameters, one for each "?" in the values list, in the same
                    // column order as the insert.
                    objHRPSvc.CreateDatabaseParameter(10, out objSqlParams);
                    objSqlParams[0].Value = p_intSeqId;
                    objSqlParams[1].Value = p_objRecord.m_strInhabitantCode_chr;
                    objSqlParams[2].Value = p_objRecord.m_intHabit_int;
                    objSqlParams[3].Value = p_objRecord.m_intQuality_int;
                    // An empty date string is written as DBNull. Only a non-empty string gets
                    // DbType.DateTime and is parsed; text that Convert.ToDateTime cannot read
                    // throws, lands in the catch, and the method returns -1.
                    if (string.IsNullOrEmpty(p_objRecord.m_strStartdate_dat))
                    {
                        objSqlParams[4].Value = DBNull.Value;
                    }
                    else
                    {
                        objSqlParams[4].DbType = DbType.DateTime;
                        objSqlParams[4].Value = Convert.ToDateTime(p_objRecord.m_strStartdate_dat);
                    }
                    if (string.IsNullOrEmpty(p_objRecord.m_strEnddate_dat))
                    {
                        objSqlParams[5].Value = DBNull.Value;
                    }
                    else
                    {
                        objSqlParams[5].DbType = DbType.DateTime;
                        objSqlParams[5].Value = Convert.ToDateTime(p_objRecord.m_strEnddate_dat);
                    }
                    objSqlParams[6].Value = p_objRecord.m_strRemark_vchr;
                    // status_int is always written as 1, so the new row appears in
                    // m_lngGetMenHabit straight away.
                    objSqlParams[7].Value = 1;
                    objSqlParams[8].Value = p_objRecord.m_strHabitTpye;
                    objSqlParams[9].Value = p_objRecord.m_strHabitName;

                    long lngExecCount;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                        out lngExecCount, objSqlParams);

                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx);
                    // A failure here forces -1, so the caller can tell an exception apart from the
                    // privilege or sequence codes passed back earlier.
                    lngRes = -1;
                }
                finally { }
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改慢病信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngModifyHabit(IPrincipal p_objPrincipal, clsHabitRecord_VO p_objRecord)
        {
            // Edits one habit row chosen by m_lngSeqId_int. Only the two dates, remark, type and
            // name are rewritten, so habitid_int, quality_int, status_int and the inhabitant code
            // keep their stored values, and modify_dat takes the database clock.
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            try
            {
                string strSQL = @"update t_cs_habit
   set 
       startdate_dat      = ?,
       enddate_dat        = ?,
       remark_vchr        = ?,
       habittype_vchr     = ?,
       habitname_vchr     = ?,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService objHRPSvc;
                IDataParameter[] objSqlParams;

                try
                {
                    lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                        this.GetType().Name,
                        MethodBase.GetCurrentMethod().Name.ToString());
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    objHRPSvc = new clsHRPTableService();

                    objSqlParams = null;
                    // There are six parameters: the five set-clause values, then the key used by
                    // the where clause, in the order of the "?" marks.
                    objHRPSvc.CreateDatabaseParameter(6, out objSqlParams);

                    if (string.IsNullOrEmpty(p_objRecord.m_strStartdate_dat))
                    {
                        objSqlParams[0].Value = DBNull.Value;
                    }
                    else
                    {
                        objSqlParams[0].DbType = DbType.DateTime;
                        objSqlParams[0].Value = Convert.ToDateTime(p_objRecord.m_strStartdate_dat);
                    }
                    if (string.IsNullOrEmpty(p_objRecord.m_strEnddate_dat))
                    {
                        objSqlParams[1].Value = DBNull.Value;
                    }
                    else
                    {
                        objSqlParams[1].DbType = DbType.DateTime;
                        objSqlParams[1].Value = Convert.ToDateTime(p_objRecord.m_strEnddate_dat);
                    }
                    objSqlParams[2].Value = p_objRecord.m_strRemark_vchr;
                    objSqlParams[3].Value = p_objRecord.m_strHabitTpye;
                    objSqlParams[4].Value = p_objRecord.m_strHabitName;
                    // If m_lngSeqId_int is 0 or matches no row, the update changes nothing, and
                    // the method returns whatever code lngExecuteParameterSQL gives for that.
                    objSqlParams[5].Value = p_objRecord.m_lngSeqId_int;

                    long lngExecCount;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                        out lngExecCount, objSqlParams);

                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception objEx)
                {
                    // The exception is logged without resetting lngRes, so the code returned is
                    // the one held before the failure.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx);
                }
                finally { }
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 刪除慢病信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngDelHabit(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            // Status-deletes one habit row by key: status_int becomes 0 and modify_dat is stamped,
            // so the row leaves m_lngGetMenHabit's results but stays in the table. A key of 0
            // returns 0 before any privilege check.
            long lngRes = 0;
            if (p_lngSeqId == 0)
            {
                return lngRes;
            }
            string strSQL = @"update t_cs_habit set status_int = 0,modify_dat = sysdate where seqid_int = ?";
            clsHRPTableService objHRPSvc;
            IDataParameter[] objSqlParams;

            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name.ToString());
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                objHRPSvc = new clsHRPTableService();

                objSqlParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objSqlParams);
                objSqlParams[0].Value = p_lngSeqId;

                long lngExecCount;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                    out lngExecCount, objSqlParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally { }

            return lngRes;
        }

        /// <summary>
        /// 根据长者ID 查询药物过敏
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantId"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetAllergic(IPrincipal p_objPrincipal,
            string p_strInhabitantId, out clsAllergicRecord_VO[] p_objRecordArr)
        {
            // Lists a resident's active allergy rows in the order the database returns them, since
            // the query has no ORDER BY. An empty code returns 0 with a null array.
            long lngRes = 0;
            p_objRecordArr = null;
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }

            try
            {
                string strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.allergicremedy_vchr,
       t.allergicdate_dat,
       t.remark_vchr,
       t.status_int
  from t_cs_allergic t
 where t.inhabitantcode_chr = ?
   and t.status_int = 1";
                IDataParameter[] objSqlParams;
                clsHRPTableService objHRPSvc;
                DataTable objRtnDT;
                clsAllergicRecord_VO objRecord;
                DataRow dr;

                try
                {
                    lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                        this.GetType().Name,
                        MethodBase.GetCurrentMethod().Name.ToString());
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    objHRPSvc = new clsHRPTableService();

                    objSqlParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out objSqlParams);
                    objSqlParams[0].Value = p_strInhabitantId;

                    objRtnDT = null;

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,
                        out objRtnDT, objSqlParams);

                    // As with the habit list, no rows or a failing code leave the out array null
                    // rather than empty.
                    if (lngRes > 0 && objRtnDT != null && objRtnDT.Rows.Count > 0)
                    {
                        p_objRecordArr = new clsAllergicRecord_VO[objRtnDT.Rows.Count];
                        dr = null;
                        objRecord = null;
                        for (int j = 0; j < objRtnDT.Rows.Count; j++)
                        {
                            objRecord = new clsAllergicRecord_VO();
                            dr = objRtnDT.Rows[j];
                            // The key is converted through its string form, so a stored value of
                            // 123 becomes "123" and then 123L.
                            objRecord.m_lngSeqId_int = dr["seqid_int"] != DBNull.Value ? Convert.ToInt64(dr["seqid_int"].ToString()) : 0;
                            objRecord.m_strINHABITANTCODE_CHR = dr["inhabitantcode_chr"].ToString();
                            objRecord.m_strALLERGICREMEDY_VCHR = dr["allergicremedy_vchr"].ToString();
                            // Allergy dates use the "yyyy年MM月dd日" pattern, not the dash pattern of
                            // the habit list, and NULL becomes an empty string.
                            objRecord.m_strALLERGICDATE_DAT = dr["allergicdate_dat"] != DBNull.Value ?
                                Convert.ToDateTime(dr["allergicdate_dat"]).ToString("yyyy年MM月dd日") : "";
                            objRecord.m_strREMARK_VCHR = dr["remark_vchr"].ToString();
                            // Status is set to 1 without reading the column, because the query
                            // already keeps only rows with status_int = 1.
                            objRecord.m_intSTATUS_INT = 1;

                            p_objRecordArr[j] = objRecord;
                        }
                    }
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx);
                }
                finally { }
            }
            finally
            {
                p_strInhabitantId = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 增加药物过敏
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strInHabiCode"></param>
        /// <param name="lp_objRecord"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngAddAllergic(IPrincipal p_objPrincipal,
            string strInHabiCode, System.Collections.Generic.List<clsAllergicRecord_VO> lp_objRecord)
        {
            // Replaces a resident's whole allergy list: it removes every t_cs_allergic row for
            // strInHabiCode, then inserts each record of lp_objRecord under a fresh key. A null or
            // empty list returns 0 before anything is deleted, so this method cannot be used to
            // clear a resident's allergies.
            long lngRes = 0;
            int intSeqId = 0;
            if (lp_objRecord == null)
            {
                return lngRes;
            }
            if (lp_objRecord.Count == 0)
            {
                return lngRes;
            }
            try
            {
                clsHRPTableService objHRPSvc;
                IDataParameter[] objSqlParams;
                try
                {
                    lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                        this.GetType().Name,
                        MethodBase.GetCurrentMethod().Name.ToString());
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    objHRPSvc = new clsHRPTableService();
                    string strSql;
                    objSqlParams = null;
                    // This one-slot array serves only the delete; the loop builds a new six-slot
                    // array for each insert.
                    objHRPSvc.CreateDatabaseParameter(1, out objSqlParams);

                    // This is a physical delete of every row with the code, including rows with
                    // status_int 0. m_lngDelAllergic, by contrast, only sets the status flag.
                    strSql = " delete from t_cs_allergic where inhabitantcode_chr =? ";
                    objSqlParams[0].Value = strInHabiCode;
                    long lngExecCount;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql,
                         out lngExecCount, objSqlParams);
                    // A delete result of 0 or below ends the method before any insert is run.
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    // Each record gets its own key and its own insert, in list order. The
                    // inhabitant code written for each row comes from the record itself, not from
                    // strInHabiCode.
                    for (int i = 0; i < lp_objRecord.Count; i++)
                    {

                        strSql = @"insert into t_cs_allergic
  (seqid_int,
   inhabitantcode_chr,
   allergicremedy_vchr,
   allergicdate_dat,
   remark_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?)";
                        objSqlParams = null;

                        //查询当前最大序列
                        lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal,
                           "seq_cs_public", out intSeqId);
                        if (lngRes <= 0)
                        {
                            // SetAbort votes to abort the COM+ transaction this context belongs
                            // to, so the work done so far in this call is not voted for commit
                            // before returning the failing code.
                            ContextUtil.SetAbort();
                            return lngRes;
                        }

                        // The binding matches the single-record overload: key, inhabitant code,
                        // remedy, date or DBNull, remark, then status 1.
                        objHRPSvc.CreateDatabaseParameter(6, out objSqlParams);
                        objSqlParams[0].Value = intSeqId;
                        objSqlParams[1].Value = lp_objRecord[i].m_strINHABITANTCODE_CHR;
                        objSqlParams[2].Value = lp_objRecord[i].m_strALLERGICREMEDY_VCHR;
                        if (string.IsNullOrEmpty(lp_objRecord[i].m_strALLERGICDATE_DAT))
                        {
                            objSqlParams[3].Value = DBNull.Value;
                        }
                        else
                        {
                            objSqlParams[3].DbType = DbType.DateTime;
                            objSqlParams[3].Value = Convert.ToDateTime(lp_objRecord[i].m_strALLERGICDATE_DAT);
                        }
                        objSqlParams[4].Value = lp_objRecord[i].m_strREMARK_VCHR;
                        objSqlParams[5].Value = 1;

                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql,
                            out lngExecCount, objSqlParams);
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx);
                    objLogText = null;
                    // An exception returns -1 and also votes to abort, so one unreadable date
                    // string in any record fails the whole batch.
                    lngRes = -1;
                    ContextUtil.SetAbort();
                }
                finally { }
            }
            finally
            {
                lp_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 增加药物过敏
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngAddAllergic(IPrincipal p_objPrincipal,
            clsAllergicRecord_VO p_objRecord, out int p_intSeqId)
        {
            // Inserts a single allergy row and hands its new key back through p_intSeqId. Unlike
            // the list overload, it leaves existing rows alone and never calls SetAbort.
            p_intSeqId = 0;
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            try
            {
                string strSQL = @"insert into t_cs_allergic
  (seqid_int,
   inhabitantcode_chr,
   allergicremedy_vchr,
   allergicdate_dat,
   remark_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?)";
                clsHRPTableService objHRPSvc;
                IDataParameter[] objSqlParams;
                try
                {
                    lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                        this.GetType().Name,
                        MethodBase.GetCurrentMethod().Name.ToString());
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    objHRPSvc = new clsHRPTableService();
                    objSqlParams = null;

                    //查询当前最大序列
                    lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal,
                       "seq_cs_public", out p_intSeqId);
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    objHRPSvc.CreateDatabaseParameter(6, out objSqlParams);
                    objSqlParams[0].Value = p_intSeqId;
                    objSqlParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                    objSqlParams[2].Value = p_objRecord.m_strALLERGICREMEDY_VCHR;
                    // An empty date is written as DBNull; any other text is parsed with
                    // Convert.ToDateTime and typed as DbType.DateTime.
                    if (string.IsNullOrEmpty(p_objRecord.m_strALLERGICDATE_DAT))
                    {
                        objSqlParams[3].Value = DBNull.Value;
                    }
                    else
                    {
                        objSqlParams[3].DbType = DbType.DateTime;
                        objSqlParams[3].Value = Convert.ToDateTime(p_objRecord.m_strALLERGICDATE_DAT);
                    }
                    objSqlParams[4].Value = p_objRecord.m_strREMARK_VCHR;
                    objSqlParams[5].Value = 1;

                    long lngExecCount;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                            out lngExecCount, objSqlParams);

                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception objEx)
                {
                    // The exception is logged, and lngRes is not forced to -1 here.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx);
                    objLogText = null;
                }
                finally { }
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 修改药物过敏
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecrod"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngModifyAllergic(IPrincipal p_objPrincipal, clsAllergicRecord_VO p_objRecrod)
        {
            // Rewrites every editable column of one allergy row chosen by m_lngSeqId_int,
            // including the inhabitant code, and stamps modify_dat with the database clock.
            long lngRes = 0;
            if (p_objRecrod == null)
            {
                return lngRes;
            }
            try
            {
                string strSQL = @"update t_cs_allergic
   set inhabitantcode_chr  = ?,
       allergicremedy_vchr = ?,
       allergicdate_dat    = ?,
       remark_vchr         = ?,
       status_int          = ?,modify_dat = sysdate
 where seqid_int = ?";
                IDataParameter[] objSqlParams;
                clsHRPTableService objHRPSvc;
                try
                {
                    lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                        this.GetType().Name,
                        MethodBase.GetCurrentMethod().Name.ToString());
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    objHRPSvc = new clsHRPTableService();

                    objSqlParams = null;
                    objHRPSvc.CreateDatabaseParameter(6, out objSqlParams);

                    objSqlParams[0].Value = p_objRecrod.m_strINHABITANTCODE_CHR;
                    objSqlParams[1].Value = p_objRecrod.m_strALLERGICREMEDY_VCHR;
                    if (string.IsNullOrEmpty(p_objRecrod.m_strALLERGICDATE_DAT))
                    {
                        objSqlParams[2].Value = DBNull.Value;
                    }
                    else
                    {
                        objSqlParams[2].DbType = DbType.DateTime;
                        objSqlParams[2].Value = Convert.ToDateTime(p_objRecrod.m_strALLERGICDATE_DAT);
                    }
                    objSqlParams[3].Value = p_objRecrod.m_strREMARK_VCHR;
                    // status_int is always written as 1, so updating a row that m_lngDelAllergic
                    // had set to 0 makes it active and visible to m_lngGetAllergic again.
                    objSqlParams[4].Value = 1;
                    objSqlParams[5].Value = p_objRecrod.m_lngSeqId_int;

                    long lngExecCount;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                            out lngExecCount, objSqlParams);

                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx);
                    objLogText = null;
                }
                finally { }
            }
            finally
            {
                p_objRecrod = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 刪除药物过敏
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngDelAllergic(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            // Status-deletes one allergy row by key by setting status_int to 0. A key of 0 returns
            // 0 without a privilege check.
            long lngRes = 0;
            if (p_lngSeqId == 0)
            {
                return lngRes;
            }
            string strSQL = @"update t_cs_allergic set status_int = 0,modify_dat = sysdate where seqid_int = ?";
            clsHRPTableService objHRPSvc;
            IDataParameter[] objSqlParams;

            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name.ToString());
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                objHRPSvc = new clsHRPTableService();
                objSqlParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objSqlParams);
                objSqlParams[0].Value = p_lngSeqId;

                long lngExecCount;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                        out lngExecCount, objSqlParams);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally { }

            return lngRes;
        }

        /// <summary>
        /// 查询长者生活习惯
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetDialyHabit(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsDialyHabit p_objVO)
        {
            // Reads one resident's active daily-habit profile. Unlike the other methods, the
            // privilege check runs outside the try blocks, so an exception it throws is not caught
            // or logged here.
            long lngRes = 0;
            p_objVO = null;
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }
            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name,
            MethodBase.GetCurrentMethod().Name.ToString());
            p_objPrincipal = null;
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                try
                {
                    string strSql = @"select t.seqid_int,
       t.inhabitantcode_vchr,
       t.eatpreference_chr,
       t.eathabit_chr,
       t.eatcase_chr,
       t.smokecase_chr,
       t.stopsmokecase_chr,
       t.smokeage_int,
       t.smokeyear_int, 
       t.smokenumber_chr,
       t.stopsmoketime_int,
       t.potationcase_chr,
       t.stoppotationcase_chr,
       t.potationage_int,
       t.potationyear_int,
       t.stoppotationtime_int,
       t.potationtype_chr,
       t.drinkteacase_chr,
       t.exercisefrequency_chr,
       t.exercisemanner_chr,
       t.exercisetime_chr,
       t.dialyhabit_chr,
       t.status_int
  from t_cs_dialyhabit t
 where t.status_int = 1
   and t.inhabitantcode_vchr = ?";
                    jalmeDor.Base.HRPService.clsHRPTableService objTableSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                    System.Data.IDataParameter[] objParams = null;
                    objTableSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strInhabitantCode;
                    System.Data.DataTable objDt = new DataTable();
                    lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, out objDt, objParams);
                    objTableSvc = null;
                    objParams = null;
                    strSql = null;
                    // A failing code or an empty result returns with p_objVO still null. A
                    // positive code with a null object therefore means the resident has no active
                    // profile.
                    if (lngRes <= 0 || objDt == null || objDt.Rows.Count <= 0)
                    {
                        return lngRes;
                    }
                    // Only the first row is mapped. If several active rows share the code, the
                    // rest are ignored, and which row comes first is up to the database since
                    // there is no ORDER BY.
                    p_objVO = new clsDialyHabit();
                    System.Data.DataRow dr = objDt.Rows[0];
                    // Each integer column is read once into obj and maps NULL to 0. Text columns
                    // use ToString, which turns DBNull into an empty string.
                    object obj = dr["seqid_int"];
                    p_objVO.m_lngSeqid = obj == DBNull.Value ? 0 : Convert.ToInt64(obj);
                    p_objVO.m_strInhabitantCode = dr["inhabitantcode_vchr"].ToString();
                    p_objVO.m_strEatPreference = dr["eatpreference_chr"].ToString();
                    p_objVO.m_strEatHabit = dr["eathabit_chr"].ToString();
                    p_objVO.m_strEatCase = dr["eatcase_chr"].ToString();
                    p_objVO.m_strSmokeCase = dr["smokecase_chr"].ToString();
                    p_objVO.m_strStopSmokeCase = dr["stopsmokecase_chr"].ToString();
                    obj = dr["smokeage_int"];
                    p_objVO.m_intSmokeAge = obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
                    obj = dr["smokeyear_int"];
                    p_objVO.m_intSomkeYear = obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
                    p_objVO.m_strSomkeNumber = dr["smokenumber_chr"].ToString();
                    obj = dr["stopsmoketime_int"];
                    p_objVO.m_intStopSomkeTime = obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
                    p_objVO.m_strPotationCase = dr["potationcase_chr"].ToString();
                    p_objVO.m_strStopPotationCase = dr["stoppotationcase_chr"].ToString();
                    obj = dr["potationage_int"];
                    p_objVO.m_intPotationAge = obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
                    obj = dr["potationyear_int"];
                    p_objVO.m_intPotationYear = obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
                    obj = dr["stoppotationtime_int"];
                    p_objVO.m_intStopPotationTime = obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
                    p_objVO.m_strPotationType = dr["potationtype_chr"].ToString();
                    p_objVO.m_strDrinkTeaCase = dr["drinkteacase_chr"].ToString();
                    p_objVO.m_strExerciseFrequency = dr["exercisefrequency_chr"].ToString();
                    p_objVO.m_strExerciseManner = dr["exercisemanner_chr"].ToString();
                    p_objVO.m_strExerciseTime = dr["exercisetime_chr"].ToString();
                    p_objVO.m_strDialyHabit = dr["dialyhabit_chr"].ToString();
                    obj = dr["status_int"];
                    p_objVO.m_intStatus = obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
                    dr = null;
                    obj = null;
                    objDt = null;
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx);
                    objLogText = null;
                }
            }
            finally
            {
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 增加长者生活习惯
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objVO"></param>
        /// <param name="p_lngSeqid"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngInsertDialyHabit(IPrincipal p_objPrincipal, clsDialyHabit p_objVO, out long p_lngSeqid)
        {
            // Inserts a daily-habit profile with status 1. The new key comes from the
            // m_lngGetSequence overload that takes no sequence name, and it is returned through
            // p_lngSeqid and also written into p_objVO.m_lngSeqid, so the caller's object carries
            // the key afterward.
            long lngRes = 0;
            p_lngSeqid = 0;
            if (p_objVO == null)
            {
                return lngRes;
            }
            try
            {
                try
                {
                    //权限验证
                    lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name.ToString());
                    p_objPrincipal = null;
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }
                    string strSql = @"insert into t_cs_dialyhabit t
  (t.seqid_int,
   t.inhabitantcode_vchr,
   t.eatpreference_chr,
   t.eathabit_chr,
   t.eatcase_chr,
   t.smokecase_chr,
   t.stopsmokecase_chr,
   t.smokeage_int,
   t.smokeyear_int,
   t.smokenumber_chr,
   t.stopsmoketime_int,
   t.potationcase_chr,
   t.stoppotationcase_chr,
   t.potationage_int,
   t.potationyear_int,
   t.stoppotationtime_int,
   t.potationtype_chr,
   t.drinkteacase_chr,
   t.exercisefrequency_chr,
   t.exercisemanner_chr,
   t.exercisetime_chr,
   t.dialyhabit_chr,
   t.status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, out p_lngSeqid);
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }
                    p_objVO.m_lngSeqid = p_lngSeqid;
                    jalmeDor.Base.HRPService.clsHRPTableService objTableSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                    System.Data.IDataParameter[] objParams = null;
                    // There are 23 parameters in insert column order: the key, the inhabitant
                    // code, twenty habit fields, then status.
                    objTableSvc.CreateDatabaseParameter(23, out objParams);
                    objParams[0].Value = p_objVO.m_lngSeqid;
                    objParams[1].Value = p_objVO.m_strInhabitantCode;
                    objParams[2].Value = p_objVO.m_strEatPreference;
                    objParams[3].Value = p_objVO.m_strEatHabit;
                    objParams[4].Value = p_objVO.m_strEatCase;
                    objParams[5].Value = p_objVO.m_strSmokeCase;
                    objParams[6].Value = p_objVO.m_strStopSmokeCase;
                    // Integer fields are written exactly as held, so 0 is stored as 0 rather than
                    // NULL. Because the read maps NULL to 0, callers see both cases the same way.
                    objParams[7].Value = p_objVO.m_intSmokeAge;
                    objParams[8].Value = p_objVO.m_intSomkeYear;
                    objParams[9].Value = p_objVO.m_strSomkeNumber;
                    objParams[10].Value = p_objVO.m_intStopSomkeTime;
                    objParams[11].Value = p_objVO.m_strPotationCase;
                    objParams[12].Value = p_objVO.m_strStopPotationCase;
                    objParams[13].Value = p_objVO.m_intPotationAge;
                    objParams[14].Value = p_objVO.m_intPotationYear;
                    objParams[15].Value = p_objVO.m_intStopPotationTime;
                    objParams[16].Value = p_objVO.m_strPotationType;
                    objParams[17].Value = p_objVO.m_strDrinkTeaCase;
                    objParams[18].Value = p_objVO.m_strExerciseFrequency;
                    objParams[19].Value = p_objVO.m_strExerciseManner;
                    objParams[20].Value = p_objVO.m_strExerciseTime;
                    objParams[21].Value = p_objVO.m_strDialyHabit;
                    objParams[22].Value = 1;
                    long lngExecCount;
                    lngRes = objTableSvc.lngExecuteParameterSQL(strSql,
                            out lngExecCount, objParams);

                    objTableSvc = null;
                    strSql = null;
                    objParams = null;
                }
                catch (Exception objEx)
                {
                    // The exception is logged without resetting lngRes, so the returned code
                    // reflects the last step that finished before the failure.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx);
                    objLogText = null;
                }
            }
            finally
            {
                p_objVO = null;
            }
            return lngRes;
        }
    }
}
