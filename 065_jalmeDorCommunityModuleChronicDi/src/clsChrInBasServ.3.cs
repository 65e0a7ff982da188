/*
 * Reads and writes chronic-disease follow-up data for residents: SOAP visit notes with a history
 * trail, special exam item results over a date range, and yearly treatment-effect appraisals.
 * Every public method follows the same path: it rejects missing input by returning 0, asks
 * m_lngCheckCallPrivilege for permission and returns any non-positive answer unchanged, then binds
 * values to a SQL statement with positional "?" markers through a clsHRPTableService, runs it,
 * disposes the service and returns the service's long status. Deletes are soft: they set
 * status_int to 0 and keep the row, while reads only return rows with status_int = 1 and updates
 * write status_int back to 1. Exceptions are caught and logged with clsLogText inside each method,
 * so callers learn of failure only through the returned number and through null out values.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

using System.Data.SqlClient;
using System.Data;
using jalmeDor;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    public partial class clsChrInBasServ : clsMiddleTierBase
    {
        #region chnoricesoap

        /// <summary>
        /// 更新慢病SOAP表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateChnoricesoap(IPrincipal p_objPrincipal, clsChnoriceSOAP_VO p_objRecord)
        {
            // Starts at 0 so that a null record returns 0 at once, without a privilege check or
            // any database work.
            long lngRes = 0;
            if (p_objRecord == null) { return lngRes; }
            // The class and method names passed here are the keys the privilege check uses; a
            // value of 0 or below from it is handed straight back to the caller.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateChnoricesoap");
            if (lngRes <= 0) { return lngRes; }
            try
            {
                // The markers are positional, so the parameters below must be filled in exactly
                // this order: nine SET values, then seqid_int as the key. modify_dat comes from
                // the database clock through sysdate and needs no parameter.
                string strSql = @"update t_cs_chnoricesoap
   set chronicemain_int     = ?,
       checkdate_dat        = ?,
       mainquestion_vchr    = ?,
       mainquestionicd_vchr = ?,
       subjective_vchr      = ?,
       objectivity_vchr     = ?,
       assess_vchr          = ?,
       propose_vchr         = ?,
       status_int           = ?,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                // Ten parameters, one for each "?" in the statement above.
                objHRPSvc.CreateDatabaseParameter(10, out objHRPParams);
                objHRPParams[0].Value = p_objRecord.m_lngChroniceMain_int;
                // A null or empty check date is stored as database null. Any other text goes
                // through Convert.ToDateTime, and text that cannot be parsed throws, which lands
                // in the catch and returns 0.
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKDATE_DAT))
                {
                    objHRPParams[1].Value = DBNull.Value;
                }
                else
                {
                    // The DateTime type is set only when a real date is bound; the null branch
                    // leaves the parameter's default type.
                    objHRPParams[1].DbType = DbType.DateTime;
                    objHRPParams[1].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                }
                objHRPParams[2].Value = p_objRecord.m_strMAINQUESTION_VCHR;
                objHRPParams[3].Value = p_objRecord.m_strMAINQUESTIONICD_VCHR;
                objHRPParams[4].Value = p_objRecord.m_strSUBJECTIVE_VCHR;
                objHRPParams[5].Value = p_objRecord.m_strOBJECTIVITY_VCHR;
                objHRPParams[6].Value = p_objRecord.m_strASSESS_VCHR;
                objHRPParams[7].Value = p_objRecord.m_strPROPOSE_VCHR;
                // Status is written as 1 whatever the record holds, so updating a row that
                // m_lngDelChnoricesoap had set to 0 makes it active again.
                objHRPParams[8].Value = 1;
                objHRPParams[9].Value = p_objRecord.m_lngSeqId;
                // Receives the number of rows the statement touched; it starts at -1 so an
                // untouched value is not mistaken for zero rows.
                Int64 intRes = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref intRes, objHRPParams);
                // Two failures stop here. A failed call returns its own code. A successful call
                // that matched no row returns 0. For example, an unknown seqid gives lngRes = 1
                // and intRes = 0, so the method returns 0 and no history row is written.
                if (lngRes <= 0 || intRes <= 0)
                {
                    // This early return skips the Dispose further down, so the service is released
                    // here.
                    objHRPSvc.Dispose();
                    return lngRes > 0 ? 0 : lngRes;
                }

                // The history row reuses the main row's seqid_int, so every saved version can be
                // traced back to its SOAP record. It has no status column, and it adds the
                // operator id.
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

                // A new set of ten parameters is created for the history insert. The order is
                // different from the update: seqid comes first here, not last.
                objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(10, out objHRPParams);
                objHRPParams[0].Value = p_objRecord.m_lngSeqId;
                objHRPParams[1].Value = p_objRecord.m_lngChroniceMain_int;
                // Same null rule for the check date as in the update, so the history row and the
                // main row store the same value.
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKDATE_DAT))
                {
                    objHRPParams[2].Value = DBNull.Value;
                }
                else
                {
                    objHRPParams[2].DbType = DbType.DateTime;
                    objHRPParams[2].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                }
                objHRPParams[3].Value = p_objRecord.m_strMAINQUESTION_VCHR;
                objHRPParams[4].Value = p_objRecord.m_strMAINQUESTIONICD_VCHR;
                objHRPParams[5].Value = p_objRecord.m_strSUBJECTIVE_VCHR;
                objHRPParams[6].Value = p_objRecord.m_strOBJECTIVITY_VCHR;
                objHRPParams[7].Value = p_objRecord.m_strASSESS_VCHR;
                objHRPParams[8].Value = p_objRecord.m_strPROPOSE_VCHR;
                // The operator id is only written to the history table; the main SOAP row does not
                // store it.
                objHRPParams[9].Value = p_objRecord.m_strOPERATORID_CHR;
                // The insert's status becomes the method's result, so a successful update followed
                // by a failed history insert is reported with the insert's code.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref intRes, objHRPParams);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEX)
            {
                // Any exception, including a date parse failure, is turned into a return value of
                // 0 and logged.
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
            }
            finally
            {
                // Clearing the parameter only drops this method's reference; the caller's object
                // is untouched.
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 删除慢病SOAP表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelChnoricesoap(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            // A seqid of 0 or below is treated as no record and returns 0 without touching the
            // database.
            if (p_lngSeqId <= 0) { return lngRes; }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelChnoricesoap");
            if (lngRes <= 0) { return lngRes; }
            try
            {
                // Soft delete: the row stays in the table with status 0, and a later
                // m_lngUpdateChnoricesoap on the same seqid sets it back to 1.
                string strSql = @"update t_cs_chnoricesoap set status_int = ?,modify_dat = sysdate where seqid_int = ?";

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = 0;
                objHRPParams[1].Value = p_lngSeqId;
                Int64 intRes = -1;
                // Only the call status is returned. The affected-row count is not checked, so an
                // unknown seqid still gives the call's success code.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref intRes, objHRPParams);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEX)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
            }
            return lngRes;
        }
        /// <summary>
        /// 通过主表删除慢病SOAP表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelChnoriceSoapByMain(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            // The parameter holds the main record's id, not a SOAP seqid; it is matched against
            // chronicemain_int.
            if (p_lngSeqId <= 0) { return lngRes; }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelChnoriceSoapByMain");
            if (lngRes <= 0) { return lngRes; }
            try
            {
                // Soft-deletes every SOAP row under one chronic-disease main record in a single
                // statement, so one call may affect zero, one or many rows.
                string strSql = @"update t_cs_chnoricesoap t set t.status_int = ?,modify_dat = sysdate where t.chronicemain_int = ?";

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = 0;
                objHRPParams[1].Value = p_lngSeqId;
                Int64 intRes = -1;
                // A main record with no SOAP rows is not an error here, because the row count in
                // intRes is never read.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref intRes, objHRPParams);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEX)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }
            return lngRes;
        }
        #endregion
        /// <summary>
        /// 取得特殊体检项目的结果
        /// </summary>
        /// <param name="p_objPrivilege"></param>
        /// <param name="p_strInhabitantId"></param>
        /// <param name="p_strCheckItemId"></param>
        /// <param name="p_strStartDat_dat"></param>
        /// <param name="p_strEndDate_dat"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetSpecialResult(IPrincipal p_objPrivilege, string p_strInhabitantId, string p_strCheckItemId,
                                                            string p_strStartDat_dat,
                                                            string p_strEndDate_dat, out DataTable p_dtResult)
        {
            // The out table stays null on every early return and whenever the query does not run.
            p_dtResult = null;

            long lngRes = 0;
            // All four strings are required; if any one is null or empty, 0 is returned and no
            // query is made.
            if (string.IsNullOrEmpty(p_strInhabitantId) || string.IsNullOrEmpty(p_strCheckItemId)|| string.IsNullOrEmpty(p_strStartDat_dat) ||string.IsNullOrEmpty(p_strEndDate_dat))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsChrInBasServ", "m_lngGetSpecialResult");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Exam rows are joined to their active result details by resident and check
                // scheme. Because the WHERE clause filters on a.itemid_int, exams with no matching
                // detail row drop out, so only exams that recorded this item are returned. BETWEEN
                // includes both ends of the date range.
                string strSql = @"select t.inhabitantid_vchr,
       t.checkdate_dat,
       a.itemid_int,
       a.checkedresult_vchr
  from t_cs_checkinhabitant t
  left outer join t_cs_checkresultdetial a on a.inhabitant_vchr =
                                              t.inhabitantid_vchr
                                          and a.checkschemeid_chr =
                                              t.checkschemeid_chr
                                          and a.status_int = 1
 where t.status_int = 1
   and t.inhabitantid_vchr = ?
   and a.itemid_int = ?
   and t.checkdate_dat between ? and ?
 order by a.itemid_int, t.checkdate_dat";

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(4, out objHRPParams);
                objHRPParams[0].Value = p_strInhabitantId;
                // The item id is parsed to an integer first; non-numeric text throws before the
                // query runs, and the out table stays null.
                objHRPParams[1].Value = Convert.ToInt32(p_strCheckItemId);
                objHRPParams[2].DbType = DbType.DateTime;
                // Both range ends are parsed with Convert.ToDateTime under the current culture. A
                // date with no time part means midnight, so a check later on the end day falls
                // outside the range.
                objHRPParams[2].Value = Convert.ToDateTime(p_strStartDat_dat);
                objHRPParams[3].DbType = DbType.DateTime;
                objHRPParams[3].Value = Convert.ToDateTime(p_strEndDate_dat);
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtResult, objHRPParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

            }
            catch (Exception ex)
            {

                clsLogText LogText = new clsLogText();
                LogText.LogError(ex);
                LogText = null;
            }
            finally
            {
                // These assignments only clear local copies of the arguments and have no effect on
                // the caller.
                p_strInhabitantId = null;
                p_strCheckItemId = null;
                p_strStartDat_dat = null;
                p_strEndDate_dat = null;
            }
            return lngRes;
        }

         /// <summary>
         /// Same query as the single-item overload, but for a list of item ids, and it uses the
         /// same privilege name. The SQL is built with one marker for each id, so any number of
         /// items can be fetched in one round trip.
         /// </summary>
         [AutoComplete]
        public long m_lngGetSpecialResult(IPrincipal p_objPrincipal, string p_strInhabitantId, string[] p_strCheckItemIdArr,
                                                            string p_strStartDat,
                                                            string p_strEndDat, out DataTable p_dtResult)
        {
            p_dtResult = null;

            long lngRes = 0;
            // An empty id array returns 0 in the same way as a missing resident id or date.
            if (string.IsNullOrEmpty(p_strInhabitantId) || p_strCheckItemIdArr.Length<=0|| string.IsNullOrEmpty(p_strStartDat) ||string.IsNullOrEmpty(p_strEndDat))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetSpecialResult");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
              // Adds one " or itemid_int = ?" for each id after the first, because the first
              // marker is already in the SQL text. For example, three ids add two clauses, giving
              // "(a.itemid_int = ? or itemid_int = ? or itemid_int = ?)".
              string strCheckItem=string.Empty;
              for (int i = 1; i < p_strCheckItemIdArr.Length; i++)
              {
                  strCheckItem = strCheckItem + " or itemid_int = ?";
              }

                // The marker order here is resident, start date, end date, then the item ids. This
                // differs from the single-item overload, where the item id is second, and the
                // binding below follows this order.
                string strSql = @"select t.inhabitantid_vchr,
       t.checkdate_dat,
       a.itemid_int,
       a.checkedresult_vchr
  from t_cs_checkinhabitant t
  left outer join t_cs_checkresultdetial a on a.inhabitant_vchr =
                                              t.inhabitantid_vchr
                                          and a.status_int = 1
                                          and a.checkschemeid_chr =
                                              t.checkschemeid_chr

 where t.status_int = 1
   and t.inhabitantid_vchr = ?
   and t.checkdate_dat between ? and ?
   and (a.itemid_int = ?" + strCheckItem + @")
 order by a.itemid_int, t.checkdate_dat";

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                // Three fixed parameters plus one for each item id; three ids give six parameters.
                objHRPSvc.CreateDatabaseParameter(p_strCheckItemIdArr.Length + 3, out objHRPParams);
                objHRPParams[0].Value = p_strInhabitantId;
                
                objHRPParams[1].DbType = DbType.DateTime;
                objHRPParams[1].Value = Convert.ToDateTime(p_strStartDat);
                objHRPParams[2].DbType = DbType.DateTime;
                objHRPParams[2].Value = Convert.ToDateTime(p_strEndDat);
                for (int i=0;i<p_strCheckItemIdArr.Length;i++)
                {
                    // Item ids are bound as the strings given, with no Convert.ToInt32 as in the
                    // single-item overload. The ids start at index 3, after the resident and the
                    // two dates.
                    objHRPParams[i + 3].Value = p_strCheckItemIdArr[i];
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtResult, objHRPParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

            }
            catch (Exception ex)
            {

                clsLogText LogText = new clsLogText();
                LogText.LogError(ex);
                LogText = null;
            }
            finally
            {
                p_strInhabitantId = null;
                p_strCheckItemIdArr = null;
                p_strStartDat = null;
                p_strEndDat = null;
            }
            return lngRes;
        }

        #region 治疗效果评估

        /// <summary>
        /// 取得病人的治疗效果评估
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngMainSeqId"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAppraiseEffect(IPrincipal p_objPrincipal, long p_lngMainSeqId, out clsEffectAppraise_VO[] p_objRecordArr)
        {
            // Left null unless at least one row is mapped, so callers must check for null, not for
            // an empty array.
            p_objRecordArr = null;
            long lngRes = 0;
            // A main id of 0 or below returns 0 without a query.
            if (p_lngMainSeqId <= 0)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetAppraiseEffect");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // The locals are declared before the try so the loop below can reuse them for every
            // row.
            string strSql = null;
            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objHRPParams = null;
            DataTable dtbRes = null;
            int intCount = 0;
            clsEffectAppraise_VO objEffectApprisevo = null;
            DataRow objCurRow = null;
            int i = 0;
            try
            {
                // Returns only active appraisals of one main record, newest record date first. The
                // output array keeps this order.
                strSql = @"select t.seqid_int,
       t.inhabitantid_chr,
       t.recorddate_dat,
       t.appraiseyear_int,
       t.happendate_dat,
       t.syndrome_vchr,
       t.medicament_vchr,
       t.appriseresult_vchr,
       t.mainseqid_int,
       t.status_int,
       t.checkedresult1_vchr,
       t.checkedresult2_vchr,
       t.startdate_dat,
       t.enddate_dat
  from t_cs_effectappraise t
 where t.mainseqid_int = ?
   and t.status_int = 1
 order by t.recorddate_dat desc";

                objHRPSvc = new clsHRPTableService();
                objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_lngMainSeqId;
                dtbRes = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbRes, objHRPParams);

                // The service is released before mapping, because the loop only reads the
                // DataTable already in memory.
                objHRPParams = null;
                objHRPSvc.Dispose();
                objHRPSvc = null;

                // A failed query, a null table or zero rows all leave the array null. On zero rows
                // the positive status from the query is still returned.
                if (lngRes > 0 && dtbRes != null && dtbRes.Rows.Count > 0)
                {
                    intCount = dtbRes.Rows.Count;
                    p_objRecordArr = new clsEffectAppraise_VO[intCount];
                    objEffectApprisevo = null;
                    objCurRow = null;
                    for (i = 0; i < intCount; i++)
                    {
                        objCurRow = dtbRes.Rows[i];
                        objEffectApprisevo = new clsEffectAppraise_VO();
                        // Convert.ToInt64 accepts whatever numeric type the provider gives for
                        // these columns.
                        objEffectApprisevo.m_lngSeqID = Convert.ToInt64(objCurRow["seqid_int"]);
                        objEffectApprisevo.m_lngMainSeqID = Convert.ToInt64(objCurRow["mainseqid_int"]);
                        // Set to 1 without reading the column, since the query only returns rows
                        // with status 1.
                        objEffectApprisevo.m_intSTATUS_INT = 1;
                        objEffectApprisevo.m_intAPPRAISEYEAR_INT = Convert.ToInt32(objCurRow["appraiseyear_int"]);
                        objEffectApprisevo.m_strINHABITANTID_CHR = objCurRow["inhabitantid_chr"].ToString();
                        // The record date is kept in the default ToString format for the current
                        // culture. The happen date below is formatted with an explicit
                        // year-month-day pattern.
                        objEffectApprisevo.m_strRECORDDATE_DAT = objCurRow["recorddate_dat"].ToString();
                        objEffectApprisevo.m_strHAPPENDATE_DAT = Convert.ToDateTime(objCurRow["happendate_dat"]).ToString("yyyy年MM月dd日");
                        objEffectApprisevo.m_strSYNDROME_VCHR = objCurRow["syndrome_vchr"].ToString();
                        objEffectApprisevo.m_strMEDICAMENT_VCHR = objCurRow["medicament_vchr"].ToString();
                        objEffectApprisevo.m_strAPPRISERESULT_VCHR = objCurRow["appriseresult_vchr"].ToString();
                        objEffectApprisevo.m_strCHECKEDRESULT1_VCHR = objCurRow["checkedresult1_vchr"].ToString();
                        objEffectApprisevo.m_strCHECKEDRESULT2_VCHR = objCurRow["checkedresult2_vchr"].ToString();
                        // A null start or end date becomes an empty string, and a real one is
                        // shown as year and month only, with no day.
                        objEffectApprisevo.m_strStartDate_dat = objCurRow["startdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(objCurRow["startdate_dat"]).ToString("yyyy年MM月");
                        objEffectApprisevo.m_strEndDat_dat = objCurRow["enddate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(objCurRow["enddate_dat"]).ToString("yyyy年MM月");
                        p_objRecordArr[i] = objEffectApprisevo;
                    }
                }
            }
            catch (Exception objEX)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 取得病人的治疗效果评估
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantId"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAppraiseEffect(IPrincipal p_objPrincipal,string p_strInhabitantId, out clsEffectAppraise_VO[] p_objRecordArr)
        {
            // Same mapping as the main-id overload, but keyed by resident, so it gathers active
            // appraisals from all of that resident's main records.
            p_objRecordArr = null;
            long lngRes = 0;
            // A null or empty resident id returns 0 and leaves the array null.
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetAppraiseEffect");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            string strSql = null;
            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objHRPParams = null;
            DataTable dtbRes = null;
            int intCount = 0;
            clsEffectAppraise_VO objEffectApprisevo = null;
            DataRow objCurRow = null;
            int i = 0;
            try
            {
                // Only the WHERE clause differs from the other overload: it filters on
                // inhabitantid_chr. The ordering is again newest record date first.
                strSql = @"select t.seqid_int,
       t.inhabitantid_chr,
       t.recorddate_dat,
       t.appraiseyear_int,
       t.happendate_dat,
       t.syndrome_vchr,
       t.medicament_vchr,
       t.appriseresult_vchr,
       t.mainseqid_int,
       t.status_int,
       t.checkedresult1_vchr,
       t.checkedresult2_vchr,
       t.startdate_dat,
       t.enddate_dat
  from t_cs_effectappraise t
 where t.inhabitantid_chr = ?
   and t.status_int = 1
 order by t.recorddate_dat desc";

                objHRPSvc = new clsHRPTableService();
                objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value =p_strInhabitantId;
                dtbRes = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbRes, objHRPParams);

                objHRPParams = null;
                objHRPSvc.Dispose();
                objHRPSvc = null;

                // As in the other overload, no rows means a null array together with a positive
                // status.
                if (lngRes > 0 && dtbRes != null && dtbRes.Rows.Count > 0)
                {
                    intCount = dtbRes.Rows.Count;
                    p_objRecordArr = new clsEffectAppraise_VO[intCount];
                    objEffectApprisevo = null;
                    objCurRow = null;
                    for (i = 0; i < intCount; i++)
                    {
                        objCurRow = dtbRes.Rows[i];
                        objEffectApprisevo = new clsEffectAppraise_VO();
                        objEffectApprisevo.m_lngSeqID = Convert.ToInt64(objCurRow["seqid_int"]);
                        objEffectApprisevo.m_lngMainSeqID = Convert.ToInt64(objCurRow["mainseqid_int"]);
                        objEffectApprisevo.m_intSTATUS_INT = 1;
                        objEffectApprisevo.m_intAPPRAISEYEAR_INT = Convert.ToInt32(objCurRow["appraiseyear_int"]);
                        objEffectApprisevo.m_strINHABITANTID_CHR = objCurRow["inhabitantid_chr"].ToString();
                        objEffectApprisevo.m_strRECORDDATE_DAT = objCurRow["recorddate_dat"].ToString();
                        objEffectApprisevo.m_strHAPPENDATE_DAT = Convert.ToDateTime(objCurRow["happendate_dat"]).ToString("yyyy年MM月dd日");
                        objEffectApprisevo.m_strSYNDROME_VCHR = objCurRow["syndrome_vchr"].ToString();
                        objEffectApprisevo.m_strMEDICAMENT_VCHR = objCurRow["medicament_vchr"].ToString();
                        objEffectApprisevo.m_strAPPRISERESULT_VCHR = objCurRow["appriseresult_vchr"].ToString();
                        objEffectApprisevo.m_strCHECKEDRESULT1_VCHR = objCurRow["checkedresult1_vchr"].ToString();
                        objEffectApprisevo.m_strCHECKEDRESULT2_VCHR = objCurRow["checkedresult2_vchr"].ToString();
                        // Empty string for a null date; otherwise year and month only.
                        objEffectApprisevo.m_strStartDate_dat = objCurRow["startdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(objCurRow["startdate_dat"]).ToString("yyyy年MM月");
                        objEffectApprisevo.m_strEndDat_dat = objCurRow["enddate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(objCurRow["enddate_dat"]).ToString("yyyy年MM月");
                        p_objRecordArr[i] = objEffectApprisevo;
                    }
                }
            }
            catch (Exception objEX)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 保存病人的治疗效果评估记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSaveAppraiseEffect(IPrincipal p_objPrincipal, clsEffectAppraise_VO p_objRecord, out long p_lngSeqId)
        {
            // Stays 0 on every early return, so a caller can tell that no row was created.
            p_lngSeqId = 0;
            long lngRes = 0;
            // A null record returns 0 before the privilege check.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngSaveAppraiseEffect");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Fourteen columns and fourteen markers, filled in column order below.
                string strSql = @"insert into t_cs_effectappraise
  (seqid_int,
   inhabitantid_chr,
   recorddate_dat,
   appraiseyear_int,
   happendate_dat,
   syndrome_vchr,
   medicament_vchr,
   appriseresult_vchr,
   mainseqid_int,
   status_int,
   checkedresult1_vchr,
   checkedresult2_vchr,
   startdate_dat,
   enddate_dat)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                // The new key is taken from the shared sequence before the insert. If that call
                // fails, its code is returned and the insert is not attempted.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, out p_lngSeqId);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(14, out objHRPParams);
                objHRPParams[0].Value = p_lngSeqId;
                objHRPParams[1].Value = p_objRecord.m_strINHABITANTID_CHR;
                objHRPParams[2].DbType = DbType.DateTime;
                // Record date and happen date are always parsed. An empty string throws and the
                // save fails with 0.
                objHRPParams[2].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);
                objHRPParams[3].Value = p_objRecord.m_intAPPRAISEYEAR_INT;
                objHRPParams[4].DbType = DbType.DateTime;
                objHRPParams[4].Value = Convert.ToDateTime(p_objRecord.m_strHAPPENDATE_DAT);
                objHRPParams[5].Value = p_objRecord.m_strSYNDROME_VCHR;
                objHRPParams[6].Value = p_objRecord.m_strMEDICAMENT_VCHR;
                objHRPParams[7].Value = p_objRecord.m_strAPPRISERESULT_VCHR;
                objHRPParams[8].Value = p_objRecord.m_lngMainSeqID;
                // New appraisals are always stored as active.
                objHRPParams[9].Value = 1;
                objHRPParams[10].Value = p_objRecord.m_strCHECKEDRESULT1_VCHR;
                objHRPParams[11].Value = p_objRecord.m_strCHECKEDRESULT2_VCHR;
                objHRPParams[12].DbType = DbType.DateTime;
                // Unlike the update, there is no empty check for start and end dates here: an
                // empty string throws and the save returns 0, while the update stores database
                // null.
                objHRPParams[12].Value = Convert.ToDateTime(p_objRecord.m_strStartDate_dat);
                objHRPParams[13].DbType = DbType.DateTime;
                objHRPParams[13].Value = Convert.ToDateTime(p_objRecord.m_strEndDat_dat);
                long lngRowsAffected = 0;
                // The affected-row count is not checked; the call status alone decides success.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRowsAffected, objHRPParams);

                objHRPParams = null;
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEX)
            {
                // Both outputs are reset, so after an exception the caller never receives the id
                // of a row that may not have been written.
                lngRes = 0;
                p_lngSeqId = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 更新病人的治疗效果评估记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateAppraiseEffect(IPrincipal p_objPrincipal, clsEffectAppraise_VO p_objRecord)
        {
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateAppraiseEffect");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Thirteen SET values followed by seqid_int as the key, bound in this order below.
                // modify_dat again comes from sysdate.
                string strSql = @"update t_cs_effectappraise
   set inhabitantid_chr    = ?,
       recorddate_dat      = ?,
       appraiseyear_int    = ?,
       happendate_dat      = ?,
       syndrome_vchr       = ?,
       medicament_vchr     = ?,
       appriseresult_vchr  = ?,
       mainseqid_int       = ?,
       status_int          = ?,
       checkedresult1_vchr = ?,
       checkedresult2_vchr = ?,
       startdate_dat       = ?,
       enddate_dat         = ?,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(14, out objHRPParams);
                objHRPParams[0].Value = p_objRecord.m_strINHABITANTID_CHR;
                objHRPParams[1].DbType = DbType.DateTime;
                objHRPParams[1].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);
                objHRPParams[2].Value = p_objRecord.m_intAPPRAISEYEAR_INT;
                objHRPParams[3].DbType = DbType.DateTime;
                objHRPParams[3].Value = Convert.ToDateTime(p_objRecord.m_strHAPPENDATE_DAT);
                objHRPParams[4].Value = p_objRecord.m_strSYNDROME_VCHR;
                objHRPParams[5].Value = p_objRecord.m_strMEDICAMENT_VCHR;
                objHRPParams[6].Value = p_objRecord.m_strAPPRISERESULT_VCHR;
                objHRPParams[7].Value = p_objRecord.m_lngMainSeqID;
                // Status is forced to 1, so updating a soft-deleted appraisal makes it active
                // again.
                objHRPParams[8].Value = 1;
                objHRPParams[9].Value = p_objRecord.m_strCHECKEDRESULT1_VCHR;
                objHRPParams[10].Value = p_objRecord.m_strCHECKEDRESULT2_VCHR;
                objHRPParams[11].DbType = DbType.DateTime;
                // An empty start date is stored as database null. The cast to object lets the two
                // branches of the conditional share one type.
                objHRPParams[11].Value = string.IsNullOrEmpty(p_objRecord.m_strStartDate_dat) ? (object)DBNull.Value : Convert.ToDateTime(p_objRecord.m_strStartDate_dat);
                objHRPParams[12].DbType = DbType.DateTime;
                objHRPParams[12].Value = string.IsNullOrEmpty(p_objRecord.m_strEndDat_dat) ? (object)DBNull.Value : Convert.ToDateTime(p_objRecord.m_strEndDat_dat);
                objHRPParams[13].Value = p_objRecord.m_lngSeqID;
                long lngRowsAffected = 0;
                // An unknown seqid matches no row but still returns the call's success code,
                // because the row count is not checked.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRowsAffected, objHRPParams);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEX)
            {
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 删除治疗效果评估
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelAppraiseEffect(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            // A seqid of 0 or below returns 0 without a query.
            if (p_lngSeqId <= 0)
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelAppraiseEffect");
            if (lngRes <= 0) { return lngRes; }

            try
            {
                // Soft delete: the row stays in the table with status 0, and both
                // m_lngGetAppraiseEffect overloads stop returning it.
                string strSql = @"update t_cs_effectappraise set status_int = ?,modify_dat = sysdate where seqid_int = ?";

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = 0;
                objHRPParams[1].Value = p_lngSeqId;
                Int64 intRes = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref intRes, objHRPParams);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEX)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 通过主表ID更新病人的治疗效果评估状态为删除
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelAppraiseEffectByMain(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            // Here the id is a main record id, matched against mainseqid_int.
            if (p_lngSeqId <= 0)
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelAppraiseEffectByMain");
            if (lngRes <= 0) { return lngRes; }

            try
            {
                // Sets every appraisal under one main record to status 0 in a single statement.
                // This is the counterpart of m_lngDelChnoriceSoapByMain for the appraisal table.
                string strSql = @"update t_cs_effectappraise set status_int = ?,modify_dat = sysdate where mainseqid_int = ?";

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = 0;
                objHRPParams[1].Value = p_lngSeqId;
                Int64 intRes = -1;
                // A main record with no appraisals still returns the call's status, since the
                // affected-row count is not read.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref intRes, objHRPParams);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEX)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }
            return lngRes;
        }



        #endregion
    }
    
}
