/*
 * Updates, soft-deletes and queries chronic disease main records, their syndrome rows and their
 * follow-up (SOAP) rows for a COM+ middle tier. Every method runs m_lngCheckCallPrivilege after
 * any argument guards and returns its non-positive result unchanged. It then builds SQL with
 * positional `?` placeholders, binds values in the same order through a clsHRPTableService, and
 * disposes that service on the success path. Each write runs its main statement first and adds a
 * row to the matching _history table only if that statement succeeded. Deleting a main record sets
 * status_int to 0 and then cascades into four per-main helpers, while the query methods add status
 * and id columns so that rows from different sources share one shape.
 */
using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;

using System.Data.OleDb;

using jalmeDor;
using Microsoft.Win32;
using System.Data.SqlClient;
using jalmeDor.CommunityModule_ChronicDiseasesServer;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    /// <summary>
    /// 服务端类 方法具体实现功能
    /// </summary>
    public partial class clsChrInBasServ : clsMiddleTierBase
    {/// <summary>
        /// 更新慢病
        /// </summary>
        /// <param name="p_objPrincipal">当前用户的身份</param>
        /// <param name="p_objRecord">慢病记录</param>
        /// <returns>执行结果</returns>
        [AutoComplete()]
        public long m_lngUpdateChroniceMain(IPrincipal p_objPrincipal, clsChroniceMain_VO p_objRecord)
        {
            // A null record returns 0 before the privilege check, so no database work and no
            // transaction abort happen.
            if (p_objRecord == null)
            {
                return 0;
            }

            long lngRes = 0;
            // The privilege check is keyed by class name and method name; any result of 0 or less
            // is passed straight back to the caller.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateChroniceMain");
            if (lngRes <= 0) return lngRes;

            try
            {
                // The eleven placeholders are bound purely by position, so objPars[0] through
                // objPars[10] must stay in the same order as the columns here. modify_dat is set
                // by the database's sysdate, not by a parameter.
                string strSql = @"update t_cs_chronicemain
   set inhabitantid_chr    = ?,
       chroniceid_int      = ?,
       chronicemintype_int = ?,
       startdate_dat       = ?,
       currentstate_int    = ?,
       relatedisease_vchr  = ?,
       medicineid_chr      = ?,
       syndrome_int        = ?,
       syndate_dat         = ?,
       status_int          = ?,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;
                // The parameter count must equal the number of `?` marks in strSql, which is
                // eleven here.
                objHRPServ.CreateDatabaseParameter(11, out objPars);

                objPars[0].Value = p_objRecord.m_strINHABITANTID_CHR;
                objPars[1].Value = p_objRecord.m_lngChroniceId_int;
                objPars[2].Value = p_objRecord.m_strChroniceminType_CHR;
                // A non-empty date string is parsed with Convert.ToDateTime, which uses the
                // current culture. An unparseable string throws, and the catch below turns that
                // into a 0 result and an aborted transaction. An empty string binds null instead.
                if (!string.IsNullOrEmpty(p_objRecord.m_strSTARTDATE_DAT))
                {
                    objPars[3].DbType = DbType.DateTime;
                    objPars[3].Value = System.Convert.ToDateTime(p_objRecord.m_strSTARTDATE_DAT);
                }
                else
                {
                    objPars[3].Value = null;
                }
                objPars[4].Value = p_objRecord.m_lngCurrentState_int;
                objPars[5].Value = p_objRecord.m_strRelateDIsease_vchr;
                objPars[6].Value = p_objRecord.m_strMEDICINEName_CHR;
                objPars[7].Value = p_objRecord.m_lngSyndrome_int;
                if (!string.IsNullOrEmpty(p_objRecord.m_strSYNDATE_DAT))
                {
                    objPars[8].DbType = DbType.DateTime;
                    objPars[8].Value = System.Convert.ToDateTime(p_objRecord.m_strSYNDATE_DAT);
                }
                else
                {
                    objPars[8].Value = null;
                }
                // status_int is always written as 1, so updating a record that
                // m_lngDelChroniceMain set to 0 makes it active again.
                objPars[9].Value = 1;
                objPars[10].Value = p_objRecord.m_lngSeqId;
                long lngSeqId = 0;
                // lngRes is the call's result, and lngSeqId is the out value that the service
                // reports for the statement.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngSeqId, objPars);
                // A positive result paired with a non-positive out value is downgraded to 0, so
                // the history insert below is skipped.
                if (lngRes > 0 && lngSeqId <= 0) lngRes = 0;
                if (lngRes <= 0) return lngRes;


				// The history row records the identifying and date columns plus the operator, but
				// not the state, syndrome or status values written above.
				strSql = @"insert into t_cs_chronicemain_history
  (seqid_int,
   inhabitantid_chr,
   chroniceid_int,
   chronicemintype_int,
   startdate_dat,
   relatedisease_vchr,
   medicineid_chr,
   operatorid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?)";

                // A fresh set of eight parameters is created for the history insert, so no types
                // or values carry over from the update.
                objPars = null;
				objHRPServ.CreateDatabaseParameter(8, out objPars);
                objPars[0].Value = p_objRecord.m_lngSeqId;
                objPars[1].Value = p_objRecord.m_strINHABITANTID_CHR;
                objPars[2].Value = p_objRecord.m_lngChroniceId_int;
                objPars[3].Value = p_objRecord.m_strChroniceminType_CHR;
                if (!string.IsNullOrEmpty(p_objRecord.m_strSTARTDATE_DAT))
                {
                    objPars[4].DbType = DbType.DateTime;
                    objPars[4].Value = System.Convert.ToDateTime(p_objRecord.m_strSTARTDATE_DAT);
                }
                else
                {
                    objPars[4].Value = null;
                }
                objPars[5].Value = p_objRecord.m_strRelateDIsease_vchr;
                objPars[6].Value = p_objRecord.m_strMEDICINEName_CHR;
                objPars[7].Value = p_objRecord.m_strOperatorID_chr;
                // The history insert's result becomes the method's return value, so a failed
                // history write reports failure even though the update already ran.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngSeqId, objPars);

				// Dispose is reached only on this success path; the early return above leaves it
				// uncalled.
				objHRPServ.Dispose();
				objHRPServ = null;
            }
            catch (System.Exception objEx)
            {
                // Exceptions are logged and not rethrown; the method returns 0 and the
                // transaction is aborted.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Only the local parameter is cleared here; the caller's object is unaffected.
                p_objRecord = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 更新慢病综合征
        /// </summary>
        /// <param name="p_objPrincipal">当前用户的身份</param>
        /// <param name="p_objChroniceSyndromeArr">慢病综合征记录</param>
        /// <returns>执行结果</returns>
        [AutoComplete()]
        public long m_lngUpdateChroniceSyndrome(IPrincipal p_objPrincipal, clsChroniceSyndromeVO[] p_objChroniceSyndromeArr)
        {
            // A null array is not guarded. Reading its Length inside the try throws, which is
            // logged and returned as 0 with the transaction aborted.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateChroniceSyndrome");
            if (lngRes <= 0) return lngRes;

            try
            {
                string strSql = @"update t_cs_chronicesyndrome t
   set t.syndrome_int = ?, t.syndate_dat = ?,modify_dat = sysdate
 where t.seqid_int = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                // There is one DbType per placeholder, in SQL order: syndrome, date, then seqid.
                DbType[] objParsTypes = new DbType[3] { DbType.Int32, DbType.DateTime, DbType.Int32 };


                // The data is column-major. o_objData[p][i] holds the value of placeholder p for
                // the i-th record. For example, two VOs give three inner arrays of length two, and
                // the batch runs the update once per record.
                object[][] o_objData = new object[3][];
                for (int i = 0; i < o_objData.Length; i++)
                {
                    o_objData[i] = new object[p_objChroniceSyndromeArr.Length];
                }

                clsChroniceSyndromeVO p_objChroniceSyndromeVO = null;
                for (int i = 0; i < p_objChroniceSyndromeArr.Length; i++)
                {
                    p_objChroniceSyndromeVO = p_objChroniceSyndromeArr[i];
                    // Convert.ToInt32 throws OverflowException if the long value is outside the
                    // Int32 range, and the catch handles it like any other failure.
                    o_objData[0][i] = System.Convert.ToInt32(p_objChroniceSyndromeVO.m_lngSYNDROME_INT);
                    if (string.IsNullOrEmpty(p_objChroniceSyndromeVO.m_strSYNDATE_DAT))
                    {
                        o_objData[1][i] = null;
                    }
                    else
                    {
                        o_objData[1][i] = System.Convert.ToDateTime(p_objChroniceSyndromeVO.m_strSYNDATE_DAT);
                    }
                    o_objData[2][i] = System.Convert.ToInt32(p_objChroniceSyndromeVO.m_lngSEQID_INT);
                }
                // If the batch update fails, the method returns before any history rows are
                // written.
                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, o_objData, objParsTypes);
                if (lngRes <= 0) return lngRes;
                // This history insert has six placeholders, matched in order by the six DbTypes
                // and the six data arrays built below.
                strSql = "insert into t_cs_chronicesyndrome_history\r\n  " +
"(seqid_int,\r\n   inhabitantid_vchr,\r\n   chroniceid_int,\r\n   " +
"syndrome_int,\r\n   syndate_dat,\r\n   operatorid_chr)\r\nvalues\r\n  " +
"(?, ?, ?, ?, ?, ?)";


                objParsTypes = new DbType[6] { DbType.Int32, DbType.String, 
                DbType.Int32, DbType.Int32, DbType.DateTime, DbType.String };


                // The array is rebuilt with six parameter columns, each holding one slot per
                // syndrome record, again in column-major order.
                o_objData = new object[6][];
                for (int i = 0; i < o_objData.Length; i++)
                {
                    o_objData[i] = new object[p_objChroniceSyndromeArr.Length];
                }

                p_objChroniceSyndromeVO = null;
                for (int i = 0; i < p_objChroniceSyndromeArr.Length; i++)
                {
                    p_objChroniceSyndromeVO = p_objChroniceSyndromeArr[i];
					o_objData[0][i] = p_objChroniceSyndromeVO.m_lngSEQID_INT;
					o_objData[1][i] = p_objChroniceSyndromeVO.m_strINHABITANTID_VCHR;
                    o_objData[2][i] = System.Convert.ToInt64(p_objChroniceSyndromeVO.m_lngCHRONICEID_INT);
                    o_objData[3][i] = System.Convert.ToInt64(p_objChroniceSyndromeVO.m_lngSYNDROME_INT);
                    if (string.IsNullOrEmpty(p_objChroniceSyndromeVO.m_strSYNDATE_DAT))
                    {
                        o_objData[4][i] = null;
                    }
                    else
                    {
                        o_objData[4][i] = System.Convert.ToDateTime(p_objChroniceSyndromeVO.m_strSYNDATE_DAT);
                    }
					o_objData[5][i] = p_objChroniceSyndromeVO.m_strOPERATORID_CHR;
                }
                // The history batch result is what the method returns.
                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, o_objData, objParsTypes);
				objHRPServ.Dispose();
				objHRPServ = null;
                o_objData = null;
            }
            catch (System.Exception objEx)
            {
                // Any exception is logged, the result is forced to 0, and SetAbort rolls back both
                // batches.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objPrincipal = null;
                p_objChroniceSyndromeArr = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Soft-deletes one main record and then its dependent rows. It stops at the first step
        /// that returns 0 or less and returns that value.
        /// </summary>
        [AutoComplete()]
        public long m_lngDelChroniceMain(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            // A non-positive id returns 0 before the privilege check.
            if (p_lngSeqId <= 0)
            {
                return 0;
            }

            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelChroniceMain");
            if (lngRes <= 0) return lngRes;

            try
            {
                // This is a soft delete: the row stays in place with status_int set to 0 and
                // modify_dat refreshed.
                string strSql = "update t_cs_chronicemain set status_int = ?,modify_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objPars = null;
                objHRPServ.CreateDatabaseParameter(2, out objPars);
                objPars[0].Value = 0;
                objPars[1].Value = p_lngSeqId;

                // Unlike the update path, the out value is not checked here; only lngRes decides
                // whether to continue.
                long lngSeqId = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngSeqId, objPars);

                objHRPServ.Dispose();
                objHRPServ = null;
                if (lngRes <= 0) return lngRes;

                    // Each cascade helper runs its own privilege check with this principal. A
                    // non-positive result returns immediately without calling SetAbort, because
                    // SetAbort is only called from the catch below.
                    lngRes = m_lngDelChroniceSyndromeByMain(p_objPrincipal, p_lngSeqId);
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    // This runs only after the syndrome step returned a positive value. The same
                    // main seqid is passed to each helper.
                    lngRes = m_lngDelChnoriceSoapByMain(p_objPrincipal, p_lngSeqId);
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    lngRes = m_lngDelAppraiseEffectByMain(p_objPrincipal, p_lngSeqId);
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    // This is the last cascade step, so its result is the method's return value
                    // when every step succeeds.
                    lngRes = m_lngDelCRBRSRecordByMain(p_objPrincipal, p_lngSeqId);
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }
            }
            catch (System.Exception objEx)
            {
                // An exception from the update or from any cascade helper is logged here, returned
                // as 0, and aborts the transaction.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            return lngRes;
        }

        /// <summary>
        /// Soft-deletes syndrome rows one by one, using each row's own seqid.
        /// </summary>
        [AutoComplete()]
        public long m_lngDelChroniceSyndrome(IPrincipal p_objPrincipal, long[] p_lngSeqIDArr)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelChroniceSyndrome");
            if (lngRes <= 0) return lngRes;


            try
            {
                // The 0 status is written directly in the SQL, so each row needs only one
                // placeholder, the seqid.
                string strSql = "update t_cs_chronicesyndrome t set t.status_int = 0,modify_dat = sysdate where t.seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                DbType[] objParsTypes = new DbType[1] { DbType.Int32 };

                // There is a single parameter column with one slot per id, so an array of n ids
                // runs the update n times in one batch.
                object[][] o_objData = new object[1][];
                for (int i = 0; i < o_objData.Length; i++)
                {
                    o_objData[i] = new object[p_lngSeqIDArr.Length];
                }
                for (int i = 0; i < p_lngSeqIDArr.Length; i++)
                {
                    o_objData[0][i] = p_lngSeqIDArr[i];
                }

                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, o_objData, objParsTypes);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (System.Exception objEx)
            {
                // The exception is logged only. lngRes keeps the value it last held, and SetAbort
                // is not called here.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                p_objPrincipal = null;
                p_lngSeqIDArr = null;
            }

            return lngRes;
        }


        /// <summary>
        /// Soft-deletes every syndrome row that belongs to one main record. m_lngDelChroniceMain
        /// calls it first in its cascade.
        /// </summary>
        [AutoComplete()]
        public long m_lngDelChroniceSyndromeByMain(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            // A non-positive id returns 0 without checking privilege or touching the database.
            if (p_lngSeqId <= 0)
            {
                return 0;
            }

            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelChroniceSyndromeByMain");
            if (lngRes <= 0) return lngRes;

            try
            {
                // Rows are matched on chroniceid_int rather than seqid_int, so every syndrome row
                // whose chroniceid_int equals the given main seqid is updated at once.
                string strSql = "update t_cs_chronicesyndrome set status_int = ?,modify_dat = sysdate where chroniceid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objPars = null;
                objHRPServ.CreateDatabaseParameter(2, out objPars);
                objPars[0].Value = 0;
                objPars[1].Value = p_lngSeqId;

                long lngSeqId = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngSeqId, objPars);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (System.Exception objEx)
            {
                // The exception is logged only, with no SetAbort; the caller's transaction
                // handling decides the outcome.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

/// <summary>
        /// 查询慢性病的报告日期
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngChronicId"></param>
        /// <param name="p_strRecordDat"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetChroniceReportDate(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngChronicId, out string[] p_strRecordDat)
        {
            // The out array starts as null, so every early return and any query that finds no rows
            // leave it null rather than empty.
            p_strRecordDat = null;
            long lngRes = 0;
            // A missing patient id, or a null or empty id list, returns 0 without a privilege
            // check.
            if (string.IsNullOrEmpty(p_strPatientId) || (p_lngChronicId == null) || (p_lngChronicId.Length <= 0))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetChroniceReportDate");
            if (lngRes <= 0) return lngRes;

            try
            {
                // The parenthesis opened here is closed after the loop below, which adds one more
                // entity_vchr test for each extra id.
                string strSql = @"select distinct t.diagnosisdate_dat
  from t_cs_chronicdiseasereport t
 where t.status_int = 1
   and t.patientid_chr = ?
   and (t.entity_vchr = ?
";

                // For example, ids {5, 9} produce "(t.entity_vchr = ? or t.entity_vchr = ? )",
                // which is two id placeholders after the patient placeholder.
                if (p_lngChronicId.Length > 1)
                {
                    for (int i = 1; i < p_lngChronicId.Length; i++)
                    {

                        strSql += " or t.entity_vchr = ? ";
                    }
                }
                strSql += ")";

                clsHRPTableService objHRPService = new clsHRPTableService();


                IDataParameter[] objPars = null;
                // One parameter is created for the patient plus one for each id. Index 0 is the
                // patient, and indexes 1 to n are the ids in array order.
                objHRPService.CreateDatabaseParameter(p_lngChronicId.Length + 1, out objPars);


                objPars[0].Value = p_strPatientId;
                for (int i = 0; i < p_lngChronicId.Length; i++)
                {
                    
                    objPars[i + 1].Value = p_lngChronicId[i];
                }


                DataTable objDataTable = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out objDataTable, objPars);


                objHRPService.Dispose();
                objHRPService = null;
                // A result array is allocated only when the query succeeded and returned at least
                // one row.
                if ((lngRes > 0) && (objDataTable != null) && (objDataTable.Rows.Count > 0))
                {
                    int lngCount = objDataTable.Rows.Count;
                    DataRow objRow = null;
                    p_strRecordDat = new string[lngCount];
                    for (int i = 0; i < lngCount; i++)
                    {
                        objRow = objDataTable.Rows[i];
                        // DISTINCT works on the full datetime, so two diagnosis times on the same
                        // day both survive the query but format to identical strings. A DBNull
                        // date becomes an empty string.
                        p_strRecordDat[i] = objRow["diagnosisdate_dat"] != System.DBNull.Value ? System.Convert.ToDateTime(objRow["diagnosisdate_dat"]).ToString("yyyy年MM月dd日") : "";
                    }
                }


            }
            catch (System.Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            return lngRes;
        }

        /// <summary>
        ///查询单次慢病临床走访数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strRecordDat"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetClinicalSoap(IPrincipal p_objPrincipal, string p_strPatientID, string p_strRecordDat, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            // Both the patient id and the record date are required; if either is missing, the
            // method returns 0 and the table stays null.
            if (string.IsNullOrEmpty(p_strPatientID) || string.IsNullOrEmpty(p_strRecordDat))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetClinicalSoap");
            if (lngRes <= 0) return lngRes;

            try
            {
                // Combines outpatient case-history rows (status 3) with the latest first-illness
                // note per inpatient admission (status 2). Each row is joined to active chronic
                // disease reports diagnosed on the given day, and the s/o/a/p aliases match the
                // columns of the stored SOAP queries.
                string strSql = @"select t.recorddate_dat checkdate,
       '' mainquestion,
       '' icd,
       t.diagmain_vchr s,
       t.bodycheck_vchr || '；' || t.aidcheck_vchr o,
       t.diag_vchr a,
       '门诊诊断' p,
       3 status,
       b.entity_vchr chroniceid
  from t_opr_outpatientcasehis t
  left outer join t_opr_outpatientrecipe a on a.casehisid_chr =
                                              t.casehisid_chr
                                          and a.pstauts_int = 0
  left outer join t_cs_chronicdiseasereport b on t.patientid_chr =
                                                 b.patientid_chr
                                             and b.status_int = 1
                                             and b.diagnosisdate_dat between ? and ?
 where t.status_int = 1
   and t.patientid_chr = ?
   and t.recorddate_dat between ? and ?
union all
select t.modifydate checkdate,
       '' mainquestion,
       '' icd,
       t.mostlycontent_right s,
       t.originaldiagnose_right o,
       t.diagnosediffe_right a,
       t.cureplan_right p,
       2 status,
       d.entity_vchr chroniceid
  from firstillnessnoterecordcontent t
 inner join t_bse_hisemr_relation a on a.emrinpatientid = t.inpatientid
 inner join t_opr_bih_register b on b.registerid_chr = a.registerid_chr
                                and b.patientid_chr = ?
  left outer join t_opr_bih_leave c on a.registerid_chr = c.registerid_chr
  left outer join t_cs_chronicdiseasereport d on d.patientid_chr =
                                                 b.patientid_chr
                                             and d.status_int = 1
                                             and d.diagnosisdate_dat between ? and ?
 where a.emrinpatientdate < ?
   and t.modifydate =
       (select max(t1.modifydate)
          from firstillnessnoterecordcontent t1
         where t1.inpatientdate = a.emrinpatientdate)";
                clsHRPTableService objHRPServ = new clsHRPTableService();


                IDataParameter[] objPars = null;
                // The nine parameters follow the placeholder order: report window, patient, record
                // window for the outpatient part; then patient, report window, admission cutoff
                // for the inpatient part.
                objHRPServ.CreateDatabaseParameter(9, out objPars);
                // The window covers the whole parsed day. A date with no time part gives 00:00:00
                // through 23:59:59 of that day, because one day is added and one second is taken
                // away.
                DateTime dteCurtDate = System.Convert.ToDateTime(p_strRecordDat);
                DateTime dteEnd = dteCurtDate.AddDays(1).AddSeconds(-1);

                objPars[0].DbType = DbType.DateTime;
                objPars[0].Value = dteCurtDate;
                objPars[1].DbType = DbType.DateTime;
                objPars[1].Value = dteEnd;

                objPars[2].Value = p_strPatientID;

                objPars[3].DbType = DbType.DateTime;
                objPars[3].Value = dteCurtDate;
                objPars[4].DbType = DbType.DateTime;
                objPars[4].Value = dteEnd;

                objPars[5].Value = p_strPatientID;

                objPars[6].DbType = DbType.DateTime;
                objPars[6].Value = dteCurtDate;
                objPars[7].DbType = DbType.DateTime;
                objPars[7].Value = dteEnd;
                objPars[8].DbType = DbType.DateTime;
                // The inpatient part keeps only admissions whose date is before the end of the
                // chosen day.
                objPars[8].Value = dteEnd;


                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtResult, objPars);


                objHRPServ.Dispose();
                objHRPServ = null;

                // The post-processing runs only when rows came back. An empty table is returned
                // without the extra columns.
                if ((lngRes > 0) && (p_dtResult != null) && (p_dtResult.Rows.Count > 0))
                {
                    // The filter keeps only inpatient rows dated at or before the start of the day
                    // and builds the date from dteCurtDate.ToString(), so the comparison depends
                    // on the current culture's date format.
                    DataView dvTemp1 = new DataView(p_dtResult, "status = 2 and checkdate is not null and checkdate <= '" + dteCurtDate.ToString() + "'", null, DataViewRowState.CurrentRows);

                    if ((dvTemp1 != null) && (dvTemp1.Count > 0))
                    {
                        // Deleting through the view removes rows from it, so the loop runs
                        // backward to keep the remaining indexes valid.
                        for (int i = dvTemp1.Count - 1; i >= 0; i--)
                        {
                            dvTemp1[i].Delete();
                        }
                    }
                    // AcceptChanges permanently removes the rows that were marked Deleted, so
                    // callers never see them.
                    p_dtResult.AcceptChanges();
                    // seqid and chronicemainid are added and set to -1 on every row. This gives
                    // these rows the same columns as m_lngGetChnoriceSoap while marking them as
                    // not stored SOAP records.
                    DataColumn[] objColumn = new DataColumn[] { new DataColumn("seqid", typeof(long)), new DataColumn("chronicemainid", typeof(long)) };
                    p_dtResult.Columns.AddRange(objColumn);
                    for (int i = 0; i < p_dtResult.Rows.Count; i++)
                    {
                        p_dtResult.Rows[i]["seqid"] = -1;
                        p_dtResult.Rows[i]["chronicemainid"] = -1;
                    }
                    p_dtResult.AcceptChanges();
                }
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                p_strPatientID = null;
                p_strRecordDat = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询慢性病的随访记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitant"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetChnoriceSoap(IPrincipal p_objPrincipal, string p_strInhabitant, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitant))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetChnoriceSoap");
            if (lngRes <= 0) return lngRes;

            try
            {
                // The join to t_cs_chronicemain is used only to filter by inhabitant and to supply
                // chroniceid. Only the SOAP row's own status_int is checked, not the main record's
                // status.
                string strSql = @"select t.seqid_int            seqid,
       t.chronicemain_int     chronicemainid,
       t.checkdate_dat        checkdate,
       t.mainquestion_vchr    mainquestion,
       t.mainquestionicd_vchr icd,
       t.subjective_vchr      s,
       t.objectivity_vchr     o,
       t.assess_vchr          a,
       t.propose_vchr         p,
       a.chroniceid_int       chroniceid
  from t_cs_chnoricesoap t
 inner join t_cs_chronicemain a on a.seqid_int = t.chronicemain_int
 where t.status_int = 1
   and a.inhabitantid_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objPars = null;
                objHRPServ.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_strInhabitant;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtResult, objPars);

                objHRPServ.Dispose();
                objHRPServ = null;

                if ((lngRes > 0) && (p_dtResult != null))
                {
                    // A status column set to 1 marks stored SOAP rows, as opposed to 2 and 3 from
                    // m_lngGetClinicalSoap. It is added even when the query returns no rows.
                    p_dtResult.Columns.Add(new DataColumn("status", typeof(decimal)));
                    for (int i = 0; i < p_dtResult.Rows.Count; i++)
                    {
                        p_dtResult.Rows[i]["status"] = 1;
                    }
                    p_dtResult.AcceptChanges();
                }
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询慢性病的随访记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngChroniceId"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetchnoricesoap(IPrincipal p_objPrincipal, long p_lngChroniceId, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (p_lngChroniceId <= 0)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetchnoricesoap");
            if (lngRes <= 0) return lngRes;

            try
            {
                // Columns are returned under their database names, with no aliases, for a single
                // main record.
                string strSql = @"select t.seqid_int,
       t.chronicemain_int,
       t.checkdate_dat,
       t.mainquestion_vchr,
       t.mainquestionicd_vchr,
       t.subjective_vchr,
       t.objectivity_vchr,
       t.assess_vchr,
       t.propose_vchr
  from t_cs_chnoricesoap t
 where t.status_int = 1
   and t.chronicemain_int = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objPars = null;
                objHRPServ.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_lngChroniceId;


                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtResult, objPars);

                objHRPServ.Dispose();
                objHRPServ = null;

                if ((lngRes > 0) && (p_dtResult != null))
                {
                    // Every row gets the same status value of 1 used by m_lngGetChnoriceSoap, and
                    // AcceptChanges leaves the rows unmodified for the caller.
                    p_dtResult.Columns.Add(new DataColumn("status", typeof(decimal)));
                    for (int i = 0; i < p_dtResult.Rows.Count; i++)
                    {
                        p_dtResult.Rows[i]["status"] = 1;
                    }
                    p_dtResult.AcceptChanges();
                }
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }


        /// <summary>
        /// 新增慢病随访记录
        /// </summary>
        /// <param name="p_objPrincipal">当前用户的身份</param>
        /// <param name="p_objRecord">新增慢病</param>
        /// <returns>执行结果</returns>
        [AutoComplete()]
        public long m_lngSaveChnoricesoap(IPrincipal p_objPrincipal, clsChnoriceSOAP_VO p_objRecord, out long p_lngSeqId)
        {
            // The out id is 0 on every early exit, including the null-record and privilege paths.
            p_lngSeqId = 0;
            if (p_objRecord == null)
            {
                return 0;
            }

            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngSaveChnoricesoap");
            if (lngRes <= 0) return lngRes;

            try
            {
                string strSql = @"insert into t_cs_chnoricesoap
  (seqid_int,
   chronicemain_int,
   checkdate_dat,
   mainquestion_vchr,
   mainquestionicd_vchr,
   subjective_vchr,
   objectivity_vchr,
   assess_vchr,
   propose_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                // The new row's id comes from clsPublicRecordServ before any insert. The caller
                // receives it in p_lngSeqId even if a later insert fails.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, out p_lngSeqId);

                if (lngRes <= 0) return lngRes;


                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objPars = null;
                objHRPServ.CreateDatabaseParameter(10, out objPars);

                objPars[0].Value = p_lngSeqId;
                objPars[1].Value = p_objRecord.m_lngChroniceMain_int;
                // An empty check date binds DBNull.Value, and a non-empty one is parsed with the
                // current culture; a bad string throws into the catch.
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKDATE_DAT))
                {
                    objPars[2].Value = System.DBNull.Value;
                }
                else
                {
                    objPars[2].DbType = DbType.DateTime;
                    objPars[2].Value = System.Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                }

                objPars[3].Value = p_objRecord.m_strMAINQUESTION_VCHR;
                objPars[4].Value = p_objRecord.m_strMAINQUESTIONICD_VCHR;
                objPars[5].Value = p_objRecord.m_strSUBJECTIVE_VCHR;
                objPars[6].Value = p_objRecord.m_strOBJECTIVITY_VCHR;
                objPars[7].Value = p_objRecord.m_strASSESS_VCHR;
                objPars[8].Value = p_objRecord.m_strPROPOSE_VCHR;
                // The status is written as 1 so that m_lngGetChnoriceSoap and m_lngGetchnoricesoap
                // return the new row.
                objPars[9].Value = 1;

                long lngSeqId = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngSeqId, objPars);
                // If the main insert fails, the history insert is skipped and its result is
                // returned.
                if (lngRes <= 0) return lngRes;

                strSql = @"insert into t_cs_chnoricesoap_history
  (seqid_int,
   chronicemain_int,
   checkdate_dat,
   mainquestion_vchr,
   mainquestionicd_vchr,
   subjective_vchr,
   objectivity_vchr,
   assess_vchr,
   propose_vchr,
   operatorid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                objPars = null;
				objHRPServ.CreateDatabaseParameter(10, out objPars);
                // The history row reuses the same sequence id and values as the main row, plus the
                // operator id from the record.
                objPars[0].Value = p_lngSeqId;
                objPars[1].Value = p_objRecord.m_lngChroniceMain_int;
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKDATE_DAT))
                {
                    objPars[2].Value = System.DBNull.Value;
                }
                else
                {
                    objPars[2].DbType = DbType.DateTime;
                    objPars[2].Value = System.Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                }

                objPars[3].Value = p_objRecord.m_strMAINQUESTION_VCHR;
                objPars[4].Value = p_objRecord.m_strMAINQUESTIONICD_VCHR;
                objPars[5].Value = p_objRecord.m_strSUBJECTIVE_VCHR;
                objPars[6].Value = p_objRecord.m_strOBJECTIVITY_VCHR;
                objPars[7].Value = p_objRecord.m_strASSESS_VCHR;
                objPars[8].Value = p_objRecord.m_strPROPOSE_VCHR;
                objPars[9].Value = p_objRecord.m_strOPERATORID_CHR;
                // The history insert's result is the method's final return value.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngSeqId, objPars);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (System.Exception objEx)
            {
                // Exceptions are logged and not rethrown; the method returns 0 and the
                // transaction is aborted.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }
    }
}
