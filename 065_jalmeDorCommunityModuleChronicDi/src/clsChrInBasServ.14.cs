/*
 * Reads and writes the drug rows attached to follow-up visit records in three tables:
 * t_cs_chdvisitrecord_drug, t_cs_tumourvisitrecord_drug and t_cs_strokevisitrecord_drug. Every
 * method first runs the base privilege check and returns its result unchanged when it is not
 * positive. It then binds positional parameters on a per-call clsHRPTableService, runs one SQL
 * statement (two for the tumour insert), and logs any exception through clsLogText. Rows are never
 * physically removed: delete sets status_int to 0, and read, update and delete only touch rows
 * with status_int = 1. Add takes seqdrugid_int from a database sequence and hands it back, and
 * that value is the key that update and delete match on.
 */
using System;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Data;

using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    public partial class clsChrInBasServ : clsMiddleTierBase
    {
        #region 高血压随访记录用药

        /// <summary>
        /// 获取信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <returns>结果集</returns>
        [AutoComplete]
        public long m_lngGetGXBVisitRecordEidtDrug(
            IPrincipal p_objPrincipal, string p_strInhabitantCode,string p_strDrugSeqID, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr)
        {
            // Reads the active drug rows in t_cs_chdvisitrecord_drug for one inhabitant and one
            // seqid_int value, and converts each row into a clsVisitRecordDrugVO. The return code
            // follows the data service: positive means the query ran. The array is filled, set to
            // null when there are no rows, or left as passed in when the query does not succeed.
            long lngRes = 0;
            // The class and method names passed here are the keys for the privilege check. The
            // check's result is returned before any SQL runs when it is 0 or negative.
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetGXBVisitRecordEidtDrug");
            if (lngRes <= 0) return lngRes;


            // The second placeholder is compared with seqid_int, not seqdrugid_int. So
            // p_strDrugSeqID selects every active drug row filed under one seqid_int value for
            // that inhabitant, which can be several rows. Rows with status_int = 0, the ones
            // cleared by the delete method, are never returned.
            string strSql = @"select seqid_int,
                                       seqdrugid_int,
                                       inhabitantcode_chr,
                                       status_int,
                                       drugname_vchr,
                                       drupfrequency_vchr,
                                       drupdoseunit_vchr,
                                       drugdoseones_vchr,
                                       drugdosetotal_vhcr,
                                       druguseage_vchr,
                                       drugreactions_int,
                                       drugreactions_vchr,drugdate_vchr
                                  from t_cs_chdvisitrecord_drug t
                                  where t.inhabitantcode_chr = ?
                                  and t.seqid_int = ?
                                  and t.status_int = 1 ";
            try
            {
                // A new service object is made for each call and disposed as soon as the query
                // returns, before the rows are read.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                // Placeholders are positional, so the parameter order must follow the order of the
                // ? marks in the SQL. A null inhabitant code throws here; the exception is logged
                // below and the method returns 0.
                objParams[0].Value = p_strInhabitantCode.Trim();
                // The parameter is typed Int64 while its value is the caller's string, so the text
                // has to be a whole number for it to match seqid_int.
                objParams[1].DbType = DbType.Int64;
                objParams[1].Value = p_strDrugSeqID;
                DataTable dtbResult = null;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
                // When the query result is 0 or negative, the ref array is not touched, so the
                // caller still holds whatever it passed in.
                if (lngRes > 0)
                {
                    int intCount = dtbResult.Rows.Count;

                    if (intCount > 0)
                    {
                        // The array is sized to the row count and filled in the table's row order.
                        // The SQL has no ORDER BY, so that order is not guaranteed.
                        p_objVisitRecordEidtDrugArr = new clsVisitRecordDrugVO[intCount];
                        DataRow row = null;
                        clsVisitRecordDrugVO objTemp = null;
                        for (int i = 0; i < intCount; i++)
                        {
                            row = dtbResult.Rows[i];

                            objTemp = new clsVisitRecordDrugVO();
                            // Numeric columns that are NULL become 0. String columns that are NULL
                            // become an empty string, because DBNull.ToString returns
                            // String.Empty. For example, a row with NULL drugreactions_int and
                            // NULL drugname_vchr yields 0 and "".
                            objTemp.m_lngseqid_int = row["seqid_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["seqid_int"]);
                            objTemp.m_strInhabitantCode_chr = row["inhabitantcode_chr"].ToString();
                            objTemp.m_intstatus_int = row["status_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["status_int"]);
                            objTemp.m_lngseqdrugid_int = row["seqdrugid_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["seqdrugid_int"]);
                            objTemp.m_strdrugname_vchr = row["drugname_vchr"].ToString();
                            objTemp.m_strdrupfrequency_vchr = row["drupfrequency_vchr"].ToString();
                            objTemp.m_strdrupdoseunit_vchr = row["drupdoseunit_vchr"].ToString();
                            objTemp.m_strdrugdoseones_vchr = row["drugdoseones_vchr"].ToString();
                            objTemp.m_strdrugdosetotal_vhcr = row["drugdosetotal_vhcr"].ToString();
                            objTemp.m_strdruguseage_vchr = row["druguseage_vchr"].ToString();
                            objTemp.m_intdrugreactions_int = row["drugreactions_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["drugreactions_int"]);
                            objTemp.m_strdrugreactions_vchr = row["drugreactions_vchr"].ToString();
                            // The column drugdate_vchr is stored in the field m_strdate_vchr. The
                            // insert and update methods map the same field back to drugdate_vchr.
                            objTemp.m_strdate_vchr = row["drugdate_vchr"].ToString();
                          
                            p_objVisitRecordEidtDrugArr[i] = objTemp;
                        }
                    }
                    else
                    {
                        // A successful query with zero rows gives null, not an empty array, so
                        // callers must test for null before reading Length.
                        p_objVisitRecordEidtDrugArr = null;
                    }
                }
            }
            catch (Exception Exp)
            {
                // Any exception, including the one from Trim on a null inhabitant code, makes this
                // method return 0 after logging.
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(Exp);
            }
            finally
            {
                // These parameters are passed by value, so clearing them only affects the local
                // copies. The caller's objects and the ref array are unchanged.
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 新增记录
        /// </summary>
        /// <param name="p_objPrincipal">当前操作员</param>
        /// <param name="p_objAddEditDrug">记录</param>
        [AutoComplete]
        public long m_lngAddGXBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, out long p_lngSeqid)
        {
            // Adds one drug row to t_cs_chdvisitrecord_drug. It first draws a new seqdrugid_int
            // from the sequence seq_cs_gxbeditdrug, then inserts the row and returns the new id
            // through p_lngSeqid.
            long lngRes = 0;
            // The out id is set to 0 before the privilege check, so every path that does not reach
            // a successful insert leaves it at 0.
            p_lngSeqid = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngAddGXBVisitRecordEidtDrug");
            if (lngRes <= 0) return lngRes;
            long lngValue = 0;
            string strSQL = @"insert into t_cs_chdvisitrecord_drug
                                              (seqid_int,
                                               seqdrugid_int,
                                               inhabitantcode_chr,
                                               status_int,
                                               drugname_vchr,
                                               drupfrequency_vchr,
                                               drupdoseunit_vchr,
                                               drugdoseones_vchr,
                                               drugdosetotal_vhcr,
                                               druguseage_vchr,
                                               drugreactions_int,
                                               drugreactions_vchr,drugdate_vchr)
                                            values
                                              (?,?,?,?,?,?,?,?,?,?,?,?,?)";
            try
            {
                //得到seqid
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_gxbeditdrug", out lngValue);
                // When the sequence cannot be read, its result is returned without inserting
                // anything. The finally block still runs on this early return.
                if (lngRes <= 0) return lngRes;

                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(13, ref objParams);
                // Parameter 0 takes the caller's seqid_int, which is the value the read method
                // filters on. Parameter 1 takes the new sequence value as seqdrugid_int. For
                // example, a sequence value of 42 is stored as seqdrugid_int 42 and returned as
                // p_lngSeqid 42. The update and delete methods later match on that value.
                objParams[0].Value = p_objAddEditDrug.m_lngseqid_int;
                objParams[1].Value = lngValue;
                objParams[2].Value = p_objAddEditDrug.m_strInhabitantCode_chr;
                // Status is taken from the VO as given and not forced to 1. A row inserted with
                // any other status is invisible to the read, update and delete methods.
                objParams[3].Value = p_objAddEditDrug.m_intstatus_int;
                objParams[4].Value = p_objAddEditDrug.m_strdrugname_vchr;
                objParams[5].Value = p_objAddEditDrug.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objAddEditDrug.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objAddEditDrug.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objAddEditDrug.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objAddEditDrug.m_strdruguseage_vchr;
                objParams[10].Value = p_objAddEditDrug.m_intdrugreactions_int;
                objParams[11].Value = p_objAddEditDrug.m_strdrugreactions_vchr;
                objParams[12].Value = p_objAddEditDrug.m_strdate_vchr;
                // The affected-row count is filled by the service but is not inspected; only the
                // returned result decides success.
                long lngRowAffected = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowAffected, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;

                // The new id is handed back only when the insert result is positive.
                if (lngRes > 0)
                {
                    p_lngSeqid = lngValue;
                }
            }
            catch (Exception Exp)
            {
                // A failure anywhere in the try block, such as a null p_objAddEditDrug, returns 0
                // and leaves p_lngSeqid at 0.
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(Exp);
            }
            finally
            {
                p_objAddEditDrug = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="p_objPrincipal">当前操作员</param>
        /// <param name="p_objUpdateRecord">记录</param>
        /// <returns>结果集</returns>
        [AutoComplete]
        public long m_lngUpdateGXBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord)
        {
            // Rewrites every column of one active row in t_cs_chdvisitrecord_drug from the VO and
            // stamps modify_dat with the database time.
            long lngRes = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateGXBVisitRecordEidtDrug");
            if (lngRes <= 0) return lngRes;

            // The row is found by inhabitant code, seqid_int and seqdrugid_int together, and only
            // while status_int is 1. A row already set to 0 by the delete method is not changed.
            string strSQL = @"update t_cs_chdvisitrecord_drug t
                                   set t.seqid_int = ?,
                                       t.seqdrugid_int = ?,
                                       t.inhabitantcode_chr = ?,
                                       t.status_int = ?,
                                       t.drugname_vchr = ?,
                                       t.drupfrequency_vchr = ?,
                                       t.drupdoseunit_vchr = ?,
                                       t.drugdoseones_vchr = ?,
                                       t.drugdosetotal_vhcr = ?,
                                       t.druguseage_vchr = ?,
                                       t.drugreactions_int = ?,
                                       t.drugreactions_vchr = ?,t.drugdate_vchr = ?,modify_dat = sysdate
                                 where t.inhabitantcode_chr = ?
                                   and t.seqid_int = ?
                                   and t.status_int = 1
                                   and t.seqdrugid_int = ?";
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(16, ref objParams);
                // Indexes 0 to 12 fill the SET list and indexes 13 to 15 fill the WHERE clause.
                // Both take their keys from the same VO fields, so the key columns are written
                // back with the values they were matched on and cannot be changed through this
                // method.
                objParams[0].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[1].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                objParams[2].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                // Status comes from the VO. A VO carrying 0 here turns the row inactive, just as
                // the delete method does.
                objParams[3].Value = p_objUpdateRecord.m_intstatus_int;
                objParams[4].Value = p_objUpdateRecord.m_strdrugname_vchr;
                objParams[5].Value = p_objUpdateRecord.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objUpdateRecord.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objUpdateRecord.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objUpdateRecord.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objUpdateRecord.m_strdruguseage_vchr;
                objParams[10].Value = p_objUpdateRecord.m_intdrugreactions_int;
                objParams[11].Value = p_objUpdateRecord.m_strdrugreactions_vchr;
                objParams[12].Value = p_objUpdateRecord.m_strdate_vchr;
                objParams[13].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                objParams[14].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[15].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                long lngRowAffected = -1;
                // The affected-row count is not checked, so a VO whose keys match no active row
                // still returns the service's result.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowAffected, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception Exp)
            {
                // Exceptions are logged and the method returns 0.
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(Exp);
            }
            finally
            {
                p_objUpdateRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="p_objPrincipal">当前操作员</param>
        /// <param name="p_lngSeqID">记录序号</param>
        /// <returns>结果集</returns>
        [AutoComplete]
        public long m_lngDelGXBVisitRecordEidtDrug(IPrincipal p_objPrincipal,long p_lngSeqID)
        {
            // Marks drug rows in t_cs_chdvisitrecord_drug as inactive by setting status_int to 0
            // and stamping modify_dat. The row stays in the table.
            long lngRes = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelGXBVisitRecordEidtDrug");
            if (lngRes <= 0) return lngRes;

            // Only seqdrugid_int and status_int = 1 are matched; inhabitant code and seqid_int
            // play no part. A second call with the same id matches nothing, because the row is
            // already 0.
            string strSQL = @"update t_cs_chdvisitrecord_drug a
set a.status_int = 0,modify_dat = sysdate
 where seqdrugid_int = ?
   and status_int = 1";
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                // p_lngSeqID is expected to be the seqdrugid_int value returned by the add method.
                objParams[0].Value = p_lngSeqID;
                long lngRowAffected = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowAffected, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception Exp)
            {
                // The exception is logged. lngRes is not reset here, so the method returns
                // whatever value lngRes held when the exception occurred.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(Exp);
            }
            finally
            {
                // p_lngSeqID is a value parameter, so zeroing it has no effect outside this
                // method.
                p_lngSeqID = 0;
            }

            return lngRes;
        }
        #endregion

        #region 肿瘤随访记录用药

        /// <summary>
        /// 获取信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <returns>结果集</returns>
        [AutoComplete]
        public long m_lngGetZLVisitRecordEidtDrug(
            IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr)
        {
            // Works like the read method for t_cs_chdvisitrecord_drug, but on
            // t_cs_tumourvisitrecord_drug: active rows for one inhabitant and one seqid_int,
            // converted to clsVisitRecordDrugVO.
            long lngRes = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetZLVisitRecordEidtDrug");
            if (lngRes <= 0) return lngRes;


            // As in the other read queries, the second placeholder is matched against seqid_int,
            // and only rows with status_int = 1 are returned.
            string strSql = @"select seqid_int,
                                       seqdrugid_int,
                                       inhabitantcode_chr,
                                       status_int,
                                       drugname_vchr,
                                       drupfrequency_vchr,
                                       drupdoseunit_vchr,
                                       drugdoseones_vchr,
                                       drugdosetotal_vhcr,
                                       druguseage_vchr,
                                       drugreactions_int,
                                       drugreactions_vchr,drugdate_vchr
                                  from t_cs_tumourvisitrecord_drug t
                                  where t.inhabitantcode_chr = ?
                                  and t.seqid_int = ?
                                  and t.status_int = 1 ";
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                // A null p_strInhabitantCode throws on Trim, and the catch below logs it. The
                // inhabitant code is trimmed before binding, so surrounding spaces in the caller's
                // value do not prevent a match.
                objParams[0].Value = p_strInhabitantCode.Trim();
                objParams[1].DbType = DbType.Int64;
                objParams[1].Value = p_strDrugSeqID;
                DataTable dtbResult = null;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
                // When the query result is not positive, the ref array keeps the caller's value.
                if (lngRes > 0)
                {
                    int intCount = dtbResult.Rows.Count;

                    if (intCount > 0)
                    {
                        p_objVisitRecordEidtDrugArr = new clsVisitRecordDrugVO[intCount];
                        DataRow row = null;
                        clsVisitRecordDrugVO objTemp = null;
                        for (int i = 0; i < intCount; i++)
                        {
                            row = dtbResult.Rows[i];

                            objTemp = new clsVisitRecordDrugVO();
                            // Numeric columns that are NULL become 0, and string columns that are
                            // NULL become "".
                            objTemp.m_lngseqid_int = row["seqid_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["seqid_int"]);
                            objTemp.m_strInhabitantCode_chr = row["inhabitantcode_chr"].ToString();
                            objTemp.m_intstatus_int = row["status_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["status_int"]);
                            objTemp.m_lngseqdrugid_int = row["seqdrugid_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["seqdrugid_int"]);
                            objTemp.m_strdrugname_vchr = row["drugname_vchr"].ToString();
                            objTemp.m_strdrupfrequency_vchr = row["drupfrequency_vchr"].ToString();
                            objTemp.m_strdrupdoseunit_vchr = row["drupdoseunit_vchr"].ToString();
                            objTemp.m_strdrugdoseones_vchr = row["drugdoseones_vchr"].ToString();
                            objTemp.m_strdrugdosetotal_vhcr = row["drugdosetotal_vhcr"].ToString();
                            objTemp.m_strdruguseage_vchr = row["druguseage_vchr"].ToString();
                            objTemp.m_intdrugreactions_int = row["drugreactions_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["drugreactions_int"]);
                            objTemp.m_strdrugreactions_vchr = row["drugreactions_vchr"].ToString();
                            objTemp.m_strdate_vchr = row["drugdate_vchr"].ToString();

                            p_objVisitRecordEidtDrugArr[i] = objTemp;
                        }
                    }
                    else
                    {
                        // No rows gives a null array, not an empty one.
                        p_objVisitRecordEidtDrugArr = null;
                    }
                }
            }
            catch (Exception Exp)
            {
                // The exception is only logged; lngRes keeps the value it held when the exception
                // occurred.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(Exp);
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 新增记录
        /// </summary>
        /// <param name="p_objPrincipal">当前操作员</param>
        /// <param name="p_objAddEditDrug">记录</param>
        [AutoComplete]
        public long m_lngAddZLVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, out long p_lngSeqid)
        {
            // Adds a drug row to t_cs_tumourvisitrecord_drug with a new seqdrugid_int from
            // seq_cs_zleditdrug. When that insert succeeds, it also writes a matching row, with
            // the operator id, to t_cs_tumourvisit_drug_history.
            long lngRes = 0;
            // The out id is set to 0 first, so failures in the privilege check or the sequence
            // lookup leave it at 0.
            p_lngSeqid = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngAddZLVisitRecordEidtDrug");
            if (lngRes <= 0) return lngRes;
            long lngValue = 0;
            string strSQL = @"insert into t_cs_tumourvisitrecord_drug
                                              (seqid_int,
                                               seqdrugid_int,
                                               inhabitantcode_chr,
                                               status_int,
                                               drugname_vchr,
                                               drupfrequency_vchr,
                                               drupdoseunit_vchr,
                                               drugdoseones_vchr,
                                               drugdosetotal_vhcr,
                                               druguseage_vchr,
                                               drugreactions_int,
                                               drugreactions_vchr,drugdate_vchr)
                                            values
                                              (?,?,?,?,?,?,?,?,?,?,?,?,?)";
            try
            {
                //得到seqid
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_zleditdrug", out lngValue);
                // A failed sequence lookup returns before either insert runs.
                if (lngRes <= 0) return lngRes;

                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(13, ref objParams);
                // Parameter 0 links the row to the caller's seqid_int, and parameter 1 stores the
                // new sequence value as seqdrugid_int. Status is taken from the VO as given.
                objParams[0].Value = p_objAddEditDrug.m_lngseqid_int;
                objParams[1].Value = lngValue;
                objParams[2].Value = p_objAddEditDrug.m_strInhabitantCode_chr;
                objParams[3].Value = p_objAddEditDrug.m_intstatus_int;
                objParams[4].Value = p_objAddEditDrug.m_strdrugname_vchr;
                objParams[5].Value = p_objAddEditDrug.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objAddEditDrug.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objAddEditDrug.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objAddEditDrug.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objAddEditDrug.m_strdruguseage_vchr;
                objParams[10].Value = p_objAddEditDrug.m_intdrugreactions_int;
                objParams[11].Value = p_objAddEditDrug.m_strdrugreactions_vchr;
                objParams[12].Value = p_objAddEditDrug.m_strdate_vchr;
                long lngRowAffected = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowAffected, objParams);

                // The out id is set as soon as the main insert succeeds, before the history
                // insert. A caller can therefore receive a real id together with a failing return
                // code when only the history insert fails.
                if (lngRes > 0)
                {
                    p_lngSeqid = lngValue;
                }
                else
                {
                    // On failure, the service is disposed here because the early return skips the
                    // dispose below. The finally block still clears the local VO reference.
                    objHRPServ.Dispose();
                    return lngRes;
                }

                // The history insert runs only when the first insert succeeded, and its
                // result overwrites lngRes, so the return code is that of the history insert. If
                // the first insert throws, no history row is written. The history table has no
                // status_int column but adds operatorid_chr, so parameter positions differ from
                // the entry insert from index 3 onward.
                strSQL = @"insert into t_cs_tumourvisit_drug_history
                                              (seqid_int,
                                               seqdrugid_int,
                                               inhabitantcode_chr,
                                               drugname_vchr,
                                               drupfrequency_vchr,
                                               drupdoseunit_vchr,
                                               drugdoseones_vchr,
                                               drugdosetotal_vhcr,
                                               druguseage_vchr,
                                               drugreactions_int,
                                               drugreactions_vchr,drugdate_vchr,operatorid_chr)
                                            values
                                              (?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // A fresh set of 13 parameters is built for the history statement, whose column
                // order differs from the entry insert.
                objParams = null;
                objHRPServ.CreateDatabaseParameter(13, ref objParams);
                objParams[0].Value = p_objAddEditDrug.m_lngseqid_int;
                // The history row carries the same seqdrugid_int as the entry row, which ties the
                // two rows together.
                objParams[1].Value = lngValue;
                objParams[2].Value = p_objAddEditDrug.m_strInhabitantCode_chr;
                objParams[3].Value = p_objAddEditDrug.m_strdrugname_vchr;
                objParams[4].Value = p_objAddEditDrug.m_strdrupfrequency_vchr;
                objParams[5].Value = p_objAddEditDrug.m_strdrupdoseunit_vchr;
                objParams[6].Value = p_objAddEditDrug.m_strdrugdoseones_vchr;
                objParams[7].Value = p_objAddEditDrug.m_strdrugdosetotal_vhcr;
                objParams[8].Value = p_objAddEditDrug.m_strdruguseage_vchr;
                objParams[9].Value = p_objAddEditDrug.m_intdrugreactions_int;
                objParams[10].Value = p_objAddEditDrug.m_strdrugreactions_vchr;
                objParams[11].Value = p_objAddEditDrug.m_strdate_vchr;
                // Only the history table records the operator id; the entry table has no such
                // column.
                objParams[12].Value = p_objAddEditDrug.m_strOPERATORID_CHR;
                // The affected-row variable from the first insert is reused. Neither count is
                // inspected.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowAffected, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception Exp)
            {
                // Logged only. If the history insert throws, the entry row is already written and
                // p_lngSeqid already holds its id.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(Exp);
            }
            finally
            {
                p_objAddEditDrug = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="p_objPrincipal">当前操作员</param>
        /// <param name="p_objUpdateRecord">记录</param>
        /// <returns>结果集</returns>
        [AutoComplete]
        public long m_lngUpdateZLVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord)
        {
            // Rewrites one active row in t_cs_tumourvisitrecord_drug from the VO and stamps
            // modify_dat. Unlike the add method, it writes no history row.
            long lngRes = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateZLVisitRecordEidtDrug");
            if (lngRes <= 0) return lngRes;

            // The match uses inhabitant code, seqid_int, seqdrugid_int and status_int = 1, so only
            // an active row with all three keys equal is changed.
            string strSQL = @"update t_cs_tumourvisitrecord_drug t
                                   set t.seqid_int = ?,
                                       t.seqdrugid_int = ?,
                                       t.inhabitantcode_chr = ?,
                                       t.status_int = ?,
                                       t.drugname_vchr = ?,
                                       t.drupfrequency_vchr = ?,
                                       t.drupdoseunit_vchr = ?,
                                       t.drugdoseones_vchr = ?,
                                       t.drugdosetotal_vhcr = ?,
                                       t.druguseage_vchr = ?,
                                       t.drugreactions_int = ?,
                                       t.drugreactions_vchr = ?,t.drugdate_vchr = ?,modify_dat = sysdate
                                 where t.inhabitantcode_chr = ?
                                   and t.seqid_int = ?
                                   and t.status_int = 1
                                   and t.seqdrugid_int = ?";
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(16, ref objParams);
                // SET values use indexes 0 to 12 and WHERE values use 13 to 15, all taken from the
                // same VO. The keys are therefore rewritten unchanged.
                objParams[0].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[1].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                objParams[2].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                objParams[3].Value = p_objUpdateRecord.m_intstatus_int;
                objParams[4].Value = p_objUpdateRecord.m_strdrugname_vchr;
                objParams[5].Value = p_objUpdateRecord.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objUpdateRecord.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objUpdateRecord.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objUpdateRecord.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objUpdateRecord.m_strdruguseage_vchr;
                objParams[10].Value = p_objUpdateRecord.m_intdrugreactions_int;
                objParams[11].Value = p_objUpdateRecord.m_strdrugreactions_vchr;
                objParams[12].Value = p_objUpdateRecord.m_strdate_vchr;
                objParams[13].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                objParams[14].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[15].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                long lngRowAffected = -1;
                // A VO whose keys match no active row is not detected, because the affected-row
                // count is ignored.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowAffected, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception Exp)
            {
                // The exception is logged, and lngRes keeps the value it held when the exception
                // occurred.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(Exp);
            }
            finally
            {
                p_objUpdateRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="p_objPrincipal">当前操作员</param>
        /// <param name="p_lngSeqID">记录序号</param>
        /// <returns>结果集</returns>
        [AutoComplete]
        public long m_lngDelZLVisitRecordEidtDrug(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            // Marks tumour drug rows inactive by seqdrugid_int alone, setting status_int to 0 and
            // stamping modify_dat. No history row is written.
            long lngRes = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelZLVisitRecordEidtDrug");
            if (lngRes <= 0) return lngRes;

            // Rows already at status_int 0 are not matched, so repeating the call for the same id
            // changes nothing.
            string strSQL = @"update t_cs_tumourvisitrecord_drug a
set a.status_int = 0,modify_dat = sysdate
 where seqdrugid_int = ?
   and status_int = 1";
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                // The id is the seqdrugid_int value handed back by the add method.
                objParams[0].Value = p_lngSeqID;
                long lngRowAffected = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowAffected, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception Exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(Exp);
            }
            finally
            {
                // Zeroing the value parameter has no effect for the caller.
                p_lngSeqID = 0;
            }

            return lngRes;
        }
        #endregion

        #region 脑卒中随访记录用药

        /// <summary>
        /// 获取信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <returns>结果集</returns>
        [AutoComplete]
        public long m_lngGetNCZVisitRecordEidtDrug(
            IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr)
        {
            // Reads active drug rows in t_cs_strokevisitrecord_drug in the same way as the other
            // read methods. No add, update or delete method for this table is defined here.
            long lngRes = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetNCZVisitRecordEidtDrug");
            if (lngRes <= 0) return lngRes;


            // The second placeholder is compared with seqid_int, and rows with status_int other
            // than 1 are skipped.
            string strSql = @"select seqid_int,
                                       seqdrugid_int,
                                       inhabitantcode_chr,
                                       status_int,
                                       drugname_vchr,
                                       drupfrequency_vchr,
                                       drupdoseunit_vchr,
                                       drugdoseones_vchr,
                                       drugdosetotal_vhcr,
                                       druguseage_vchr,
                                       drugreactions_int,
                                       drugreactions_vchr,drugdate_vchr
                                  from t_cs_strokevisitrecord_drug t
                                  where t.inhabitantcode_chr = ?
                                  and t.seqid_int = ?
                                  and t.status_int = 1 ";
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                // The inhabitant code is trimmed before binding. A null code throws here, and the
                // exception is logged below.
                objParams[0].Value = p_strInhabitantCode.Trim();
                objParams[1].DbType = DbType.Int64;
                objParams[1].Value = p_strDrugSeqID;
                DataTable dtbResult = null;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
                // A non-positive query result leaves the ref array as the caller passed it.
                if (lngRes > 0)
                {
                    int intCount = dtbResult.Rows.Count;

                    if (intCount > 0)
                    {
                        p_objVisitRecordEidtDrugArr = new clsVisitRecordDrugVO[intCount];
                        DataRow row = null;
                        clsVisitRecordDrugVO objTemp = null;
                        for (int i = 0; i < intCount; i++)
                        {
                            row = dtbResult.Rows[i];

                            objTemp = new clsVisitRecordDrugVO();
                            // NULL numeric columns become 0 and NULL strings become "", the same
                            // as in the other read methods.
                            objTemp.m_lngseqid_int = row["seqid_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["seqid_int"]);
                            objTemp.m_strInhabitantCode_chr = row["inhabitantcode_chr"].ToString();
                            objTemp.m_intstatus_int = row["status_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["status_int"]);
                            objTemp.m_lngseqdrugid_int = row["seqdrugid_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["seqdrugid_int"]);
                            objTemp.m_strdrugname_vchr = row["drugname_vchr"].ToString();
                            objTemp.m_strdrupfrequency_vchr = row["drupfrequency_vchr"].ToString();
                            objTemp.m_strdrupdoseunit_vchr = row["drupdoseunit_vchr"].ToString();
                            objTemp.m_strdrugdoseones_vchr = row["drugdoseones_vchr"].ToString();
                            objTemp.m_strdrugdosetotal_vhcr = row["drugdosetotal_vhcr"].ToString();
                            objTemp.m_strdruguseage_vchr = row["druguseage_vchr"].ToString();
                            objTemp.m_intdrugreactions_int = row["drugreactions_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["drugreactions_int"]);
                            objTemp.m_strdrugreactions_vchr = row["drugreactions_vchr"].ToString();
                            objTemp.m_strdate_vchr = row["drugdate_vchr"].ToString();

                            p_objVisitRecordEidtDrugArr[i] = objTemp;
                        }
                    }
                    else
                    {
                        // Zero matching rows gives a null array.
                        p_objVisitRecordEidtDrugArr = null;
                    }
                }
            }
            catch (Exception Exp)
            {
                // The exception is logged; lngRes keeps the value it held when the exception
                // occurred.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(Exp);
            }
            finally
            {
                // Clearing these value parameters affects only local copies.
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }

            return lngRes;
        }

        #endregion
    }
}
