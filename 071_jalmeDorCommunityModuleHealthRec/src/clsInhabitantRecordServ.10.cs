/*
 * Stores and reads two kinds of community health data, a voluntary blood donation history and a
 * main health record per inhabitant, and searches patients for registration. Each public method
 * follows the same path: reject empty input, run m_lngCheckCallPrivilege, build SQL with
 * positional ? markers, fill the array from clsHRPTableService.CreateDatabaseParameter by index,
 * then execute through the same service. Exceptions are logged through clsLogText. Both inserts
 * fetch a new id from clsPublicRecordServ.m_lngGetSequence before binding and hand it back through
 * an out parameter. Deletes set status_int to 0 and keep the row, and the health record read
 * returns only rows with status_int = 1.
 */
using System;
using System.Security.Principal;
using System.EnterpriseServices;

using System.Data;

using jalmeDor;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : Base.MiddleTier.clsMiddleTierBase
    {
        #region 无偿献血记录
        /// <summary>
        /// 保存无偿献血记录
        /// </summary>
        [AutoComplete()]
        public long m_lngInsertBloodHistory(IPrincipal p_objPrincipal, CommunitySystemVO.clsBloodHistory_VO p_objRecord, out long p_lngSeqId)
        {
            long lngRes = 0;
            p_lngSeqId = 0;
            // A null record returns 0 before the privilege check is made, and p_lngSeqId stays 0.
            if (p_objRecord == null) return 0;

            string strSql;
            Base.HRPService.clsHRPTableService objTableService;
            IDataParameter[] objParameterArr;
            long lngRowCount;
            try
            {
                // The privilege check runs before any database work. A result of zero or below is
                // returned unchanged and nothing is written.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngInsertBloodHistory");
                if (lngRes <= 0) return lngRes;
                // The six ? markers bind by position to objParameterArr[0] through [5]. status_int
                // is fixed at 1 in the SQL text, so every new row starts active, the opposite of
                // the 0 that m_lngDelBloodHistory writes.
                strSql = @"insert into t_cs_bloodhistory
                                                  (seqid_int,
                                                   inhabitantcode_chr,
                                                   bloodreason_vchr,
                                                   blooddate_dat,
                                                   remark_vchr,
                                                   status_int,
                                                   bloodaddress_vchr)
                                                values(?,?,?,?,?,1,?)";
                objTableService = new Base.HRPService.clsHRPTableService();
                objParameterArr = null;
                // The sequence is fetched before binding because it is parameter 0 and is also the
                // id handed back to the caller. If this step returns zero or below, that value is
                // returned and no insert runs.
                lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, out p_lngSeqId);
                if (lngRes <= 0) return lngRes;
                // The parameter count must match the six ? markers, and the array is filled in
                // column order: id, inhabitant code, reason, date, remark, address.
                objTableService.CreateDatabaseParameter(6, ref objParameterArr);
                objParameterArr[0].Value = p_lngSeqId;
                objParameterArr[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objParameterArr[2].Value = p_objRecord.m_strBLOODREASON_VCHR;
                // The DbType is set to DateTime so the string from the VO is bound as a date.
                // Convert.ToDateTime parses it with the current culture, and text it cannot parse
                // throws, which ends in the catch below.
                objParameterArr[3].DbType = DbType.DateTime;
                objParameterArr[3].Value = Convert.ToDateTime(p_objRecord.m_strBLOODDATE_DAT);
                objParameterArr[4].Value = p_objRecord.m_strREMARK_VCHR;
                objParameterArr[5].Value = p_objRecord.m_strBLOODADDRESS_VCHR;
                lngRowCount = 0;
                // lngRowCount is passed by reference and is not read afterwards. The method's
                // result is the service's return value.
                lngRes = objTableService.lngExecuteParameterSQL(strSql, ref lngRowCount, objParameterArr);
                objTableService.Dispose();
                return lngRes;

            }
            catch (Exception ex)
            {
                // After any exception the method reports 0 once the error is logged.
                lngRes = 0;
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                // Setting the parameter to null clears only this method's copy of the reference.
                // The caller's object is left as it was.
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 修改无偿献血记录
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdateBloodHistory(IPrincipal p_objPrincipal, CommunitySystemVO.clsBloodHistory_VO p_objRecord)
        {
            long lngRes = 0;
            // A null record returns 0 before the privilege check.
            if (p_objRecord == null) return 0;

            string strSql;
            Base.HRPService.clsHRPTableService objTableService;
            IDataParameter[] objParameterArr;
            long lngRowCount;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateBloodHistory");
                if (lngRes <= 0) return lngRes;
                // The record id is the last marker because it feeds the where clause, so it is
                // bound at index 4. modify_dat comes from the database's sysdate, not from a
                // parameter. The inhabitant code and status_int are not in the set list, so an
                // update cannot move a record to another inhabitant or change whether it is
                // active.
                strSql = @"update t_cs_bloodhistory
                                       set bloodreason_vchr = ?,
                                           blooddate_dat = ?,
                                           remark_vchr = ?,
                                           bloodaddress_vchr = ?,modify_dat = sysdate
                                     where seqid_int = ?";
                objTableService = new Base.HRPService.clsHRPTableService();
                objParameterArr = null;
                // Five parameters are filled in SQL order: reason, date, remark, address, then the
                // id.
                objTableService.CreateDatabaseParameter(5, ref objParameterArr);
                objParameterArr[0].Value = p_objRecord.m_strBLOODREASON_VCHR;
                objParameterArr[1].DbType = DbType.DateTime;
                // As in the insert, the string date is parsed here, and an unparseable value
                // throws into the catch, which returns 0.
                objParameterArr[1].Value = Convert.ToDateTime(p_objRecord.m_strBLOODDATE_DAT);
                objParameterArr[2].Value = p_objRecord.m_strREMARK_VCHR;
                objParameterArr[3].Value = p_objRecord.m_strBLOODADDRESS_VCHR;
                objParameterArr[4].Value = p_objRecord.m_lngSEQID_INT;
                lngRowCount = 0;
                lngRes = objTableService.lngExecuteParameterSQL(strSql, ref lngRowCount, objParameterArr);
                objTableService.Dispose();
                return lngRes;

            }
            catch (Exception ex)
            {
                lngRes = 0;
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 删除无偿献血记录
        /// </summary>
        [AutoComplete()]
        public long m_lngDelBloodHistory(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            // Only an id of exactly 0 is turned away before the privilege check. Negative ids go
            // on to the update.
            if (p_lngSeqId == 0) return lngRes;

            string strSql;
            Base.HRPService.clsHRPTableService objTableService;
            IDataParameter[] objParameterArr;
            long lngRowCount;

            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDelBloodHistory");
                if (lngRes <= 0) return lngRes;

                // The delete is logical: status_int becomes 0 and modify_dat is stamped, while the
                // row stays in the table with its data.
                strSql = "update t_cs_bloodhistory set status_int = 0,modify_dat = sysdate where seqid_int = ?";
                objTableService = new Base.HRPService.clsHRPTableService();
                objParameterArr = null;
                objTableService.CreateDatabaseParameter(1, ref objParameterArr);
                objParameterArr[0].Value = p_lngSeqId;
                lngRowCount = 0;
                lngRes = objTableService.lngExecuteParameterSQL(strSql, ref lngRowCount, objParameterArr);
                objTableService.Dispose();


            }
            catch (Exception ex)
            {
                // Exceptions are logged and the method then returns lngRes as it stood when the
                // exception was thrown.
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(ex);
            }
            return lngRes;
        }
        #endregion

        #region 健康主档
        /// <summary>
        /// Returns the active main health records for one inhabitant. An empty id returns 0 with a
        /// null array, and the privilege check runs outside the try, so it is not logged here. When
        /// the query succeeds, each row becomes a clsInMainHealthRecord_VO at the same index as its
        /// row. If no rows match, p_objRecordArr stays null even when the result is positive, so
        /// callers must check the array as well as the return value.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetInMainHealthRecord(IPrincipal p_objPrincipal, string p_strInhabitantId, out CommunitySystemVO.clsInMainHealthRecord_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId)) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInMainHealthRecord");
            if (lngRes <= 0) return lngRes;

            try
            {
                string strSql;
                Base.HRPService.clsHRPTableService objTableService;
                IDataParameter[] objParameterArr;
                DataTable dtbTable = null;
                DataRow dtrRow;
                CommunitySystemVO.clsInMainHealthRecord_VO objRecord;
                int i;

                // Only rows with status_int = 1 for the given inhabitant are returned. There is no
                // order by, so array order is whatever order the database gives.
                strSql = @"select t.seqid_int,
       t.inhabitantid,
       t.checkdate_dat,
       t.mainquestion_vchr,
       t.checkschemeid,
       t.istrack_chr,
       t.subjective_vchr,
       t.objectivity_vchr,
       t.assess_vchr,
       t.propose_vchr,
       t.diagnoses_vchr,
       t.status_int
  from t_cs_inmainhealthrecord t
 where t.inhabitantid = ?
   and t.status_int = 1";
                objTableService = new Base.HRPService.clsHRPTableService();
                objParameterArr = null;
                objTableService.CreateDatabaseParameter(1, ref objParameterArr);
                objParameterArr[0].Value = p_strInhabitantId;

                // The table is passed by reference and filled by the service. The array is built
                // only when the call reports success and at least one row came back.
                lngRes = objTableService.lngGetDataTableWithParameters(strSql, ref dtbTable, objParameterArr);
                if (lngRes > 0)
                {
                    if (dtbTable != null && dtbTable.Rows.Count > 0)
                    {
                        p_objRecordArr = new CommunitySystemVO.clsInMainHealthRecord_VO[dtbTable.Rows.Count];
                        dtrRow = null;
                        objRecord = null;
                        for (i = 0; i < p_objRecordArr.Length; i++)
                        {

                            dtrRow = dtbTable.Rows[i];
                            objRecord = new CommunitySystemVO.clsInMainHealthRecord_VO();

                            // Convert.ToInt64 needs a non-null seqid_int, while the text columns
                            // below go through ToString, which turns DBNull into an empty string.
                            objRecord.m_lngSeqId = Convert.ToInt64(dtrRow["seqid_int"]);
                            objRecord.m_strINHABITANTID = dtrRow["inhabitantid"].ToString();
                            // The check date becomes text with a four-digit year and two-digit
                            // month and day, followed by 年, 月 and 日 in turn. A null date gives an
                            // empty string.
                            objRecord.m_strCHECKDATE_DAT = dtrRow["checkdate_dat"] != DBNull.Value ? Convert.ToDateTime(dtrRow["checkdate_dat"]).ToString("yyyy年MM月dd日") : "";
                            objRecord.m_strMAINQUESTION_VCHR = dtrRow["mainquestion_vchr"].ToString();
                            objRecord.m_strCHECKSCHEMEID = dtrRow["checkschemeid"].ToString();
                            objRecord.m_strISTRACK_CHR = dtrRow["istrack_chr"].ToString();
                            objRecord.m_strSUBJECTIVE_VCHR = dtrRow["subjective_vchr"].ToString();
                            objRecord.m_strOBJECTIVITY_VCHR = dtrRow["objectivity_vchr"].ToString();
                            objRecord.m_strASSESS_VCHR = dtrRow["assess_vchr"].ToString();
                            objRecord.m_strPROPOSE_VCHR = dtrRow["propose_vchr"].ToString();
                            objRecord.m_strDIAGNOSES_VCHR = dtrRow["diagnoses_vchr"].ToString();
                            // The status is set to the constant 1 because the query returns only
                            // rows with that status.
                            objRecord.m_intSTATUS_INT = 1;

                            p_objRecordArr[i] = objRecord;

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                // Clearing the parameter affects only this method's local copy.
                p_strInhabitantId = null;
            }
            return lngRes;

        }
        /// <summary>
        /// Inserts one main health record under a new sequence id and returns that id through
        /// p_lngSeqId. A null record returns 0 before the privilege check. The id is fetched first,
        /// and a result of zero or below from that step is returned without inserting. The record
        /// is always written with status_int 1, and the check date string is parsed with
        /// Convert.ToDateTime, so text it cannot parse throws into the logging catch.
        /// </summary>
        [AutoComplete()]
        public long m_lngSaveInMainHealthRecord(IPrincipal p_objPrincipal, CommunitySystemVO.clsInMainHealthRecord_VO p_objRecord, out long p_lngSeqId)
        {
            p_lngSeqId = 0;
            long lngRes = 0;
            if (p_objRecord == null) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngSaveInMainHealthRecord");
            if (lngRes <= 0) return lngRes;
            try
            {
                string strSql;
                Base.HRPService.clsHRPTableService objTableService;
                IDataParameter[] objParameterArr;
                long lngRowCount;
                strSql = @"insert into t_cs_inmainhealthrecord
  (seqid_int,
   inhabitantid,
   checkdate_dat,
   mainquestion_vchr,
   checkschemeid,
   istrack_chr,
   subjective_vchr,
   objectivity_vchr,
   assess_vchr,
   propose_vchr,
   diagnoses_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, out p_lngSeqId);
                if (lngRes <= 0) return lngRes;
                objTableService = new Base.HRPService.clsHRPTableService();
                objParameterArr = null;
                // Twelve parameters are filled in the same order as the insert's column list, from
                // seqid_int at index 0 to status_int at index 11.
                objTableService.CreateDatabaseParameter(12, ref objParameterArr);
                objParameterArr[0].Value = p_lngSeqId;
                objParameterArr[1].Value = p_objRecord.m_strINHABITANTID;
                objParameterArr[2].DbType = DbType.DateTime;
                objParameterArr[2].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                objParameterArr[3].Value = p_objRecord.m_strMAINQUESTION_VCHR;
                objParameterArr[4].Value = p_objRecord.m_strCHECKSCHEMEID;
                objParameterArr[5].Value = p_objRecord.m_strISTRACK_CHR;
                objParameterArr[6].Value = p_objRecord.m_strSUBJECTIVE_VCHR;
                objParameterArr[7].Value = p_objRecord.m_strOBJECTIVITY_VCHR;
                objParameterArr[8].Value = p_objRecord.m_strASSESS_VCHR;
                objParameterArr[9].Value = p_objRecord.m_strPROPOSE_VCHR;
                objParameterArr[10].Value = p_objRecord.m_strDIAGNOSES_VCHR;
                // Unlike the blood history insert, the active status is bound as a parameter
                // rather than written into the SQL.
                objParameterArr[11].Value = 1;
                // The row count starts at -1 here and is only passed by reference, so its starting
                // value does not affect the result.
                lngRowCount = -1;
                lngRes = objTableService.lngExecuteParameterSQL(strSql, ref lngRowCount, objParameterArr);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;

        }
        /// <summary>
        /// Rewrites every column of one main health record, found by m_lngSeqId. The inhabitant id
        /// is also overwritten, and status_int is always bound to 1, so updating a row that
        /// m_lngDelInMainHealthRecord set to 0 makes it active again. A null record returns 0
        /// before the privilege check.
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdaateInMainHealthRecord(IPrincipal p_objPrincipal, CommunitySystemVO.clsInMainHealthRecord_VO p_objRecord)
        {
            long lngRes = 0;
            if (p_objRecord == null) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdaateInMainHealthRecord");
            if (lngRes <= 0) return lngRes;
            try
            {
                string strSql = @"update t_cs_inmainhealthrecord
   set inhabitantid      = ?,
       checkdate_dat     = ?,
       mainquestion_vchr = ?,
       checkschemeid     = ?,
       istrack_chr       = ?,
       subjective_vchr   = ?,
       objectivity_vchr  = ?,
       assess_vchr       = ?,
       propose_vchr      = ?,
       diagnoses_vchr    = ?,
       status_int        = ?
 where seqid_int = ?";
                Base.HRPService.clsHRPTableService objTableService = new Base.HRPService.clsHRPTableService();
                IDataParameter[] objParameterArr = null;
                // Twelve parameters follow the set list in order, and the id at index 11 feeds the
                // where clause.
                objTableService.CreateDatabaseParameter(12, ref objParameterArr);
                objParameterArr[0].Value = p_objRecord.m_strINHABITANTID;
                objParameterArr[1].DbType = DbType.DateTime;
                // The check date string is parsed here, and an unparseable value throws into the
                // catch below.
                objParameterArr[1].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                objParameterArr[2].Value = p_objRecord.m_strMAINQUESTION_VCHR;
                objParameterArr[3].Value = p_objRecord.m_strCHECKSCHEMEID;
                objParameterArr[4].Value = p_objRecord.m_strISTRACK_CHR;
                objParameterArr[5].Value = p_objRecord.m_strSUBJECTIVE_VCHR;
                objParameterArr[6].Value = p_objRecord.m_strOBJECTIVITY_VCHR;
                objParameterArr[7].Value = p_objRecord.m_strASSESS_VCHR;
                objParameterArr[8].Value = p_objRecord.m_strPROPOSE_VCHR;
                objParameterArr[9].Value = p_objRecord.m_strDIAGNOSES_VCHR;
                objParameterArr[10].Value = 1;
                objParameterArr[11].Value = p_objRecord.m_lngSeqId;
                long lngRowCount = -1;
                lngRes = objTableService.lngExecuteParameterSQL(strSql, ref lngRowCount, objParameterArr);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;

        }
        /// <summary>
        /// Marks one main health record inactive by setting status_int to 0, which hides it from
        /// m_lngGetInMainHealthRecord. Ids of zero or below return 0 before the privilege check, a
        /// stricter guard than the blood history delete's test for exactly 0.
        /// </summary>
        [AutoComplete()]
        public long m_lngDelInMainHealthRecord(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            if (p_lngSeqId <= 0) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDelInMainHealthRecord");
            if (lngRes <= 0) return lngRes;
            try
            {
                // The new status is bound as parameter 0 and the id as parameter 1, matching the
                // order of the two markers.
                string strSql = "update t_cs_inmainhealthrecord set status_int = ? where seqid_int = ?";
                Base.HRPService.clsHRPTableService objTableService = new Base.HRPService.clsHRPTableService();
                IDataParameter[] objParameterArr = null;
                objTableService.CreateDatabaseParameter(2, ref objParameterArr);
                objParameterArr[0].Value = 0;
                objParameterArr[1].Value = p_lngSeqId;
                long lngRowCount = 0;
                lngRes = objTableService.lngExecuteParameterSQL(strSql, ref lngRowCount, objParameterArr);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(ex);
            }
            return lngRes;

        }
        #endregion
        #region 封装方法
        /// <summary>
        /// Runs a fixed patient and card select with caller-supplied filter text appended, and
        /// returns the raw DataTable. p_objParamArr and p_dtParamType are paired by index, so each
        /// ? in p_strCondition takes its value and DbType from the same position in both arrays.
        /// </summary>
        [AutoComplete()]
        public long m_lngQueryPatient(IPrincipal p_objPrincipal, string p_strCondition, object[] p_objParamArr, DbType[] p_dtParamType, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCondition) && p_objParamArr.Length <= 0 && p_objParamArr.Length != p_dtParamType.Length) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngQueryPatient");
            if (lngRes <= 0) return lngRes;
            string strSql;
            Base.HRPService.clsHRPTableService objTableService;
            IDataParameter[] objParameterArr;
            try
            {

                // Patients are joined to their cards with the Oracle (+) syntax, and only cards
                // whose status_int is 1 or 3 pass the last predicate.
                strSql = @"select t.patientid_chr,
                                           t.lastname_vchr,
                                           t.idcard_chr,
                                           t.sex_chr,
                                           t.birth_dat,
                                           t.race_vchr,
                                           t.homeaddress_vchr,
                                           t.homephone_vchr,
                                           t.status_int,
                                           t.bloodtype_chr,
                                           b.patientcardid_chr
                                      from t_bse_patient t,t_bse_patientcard b
                                      where t.patientid_chr = b.patientid_chr(+)
                                      and (b.status_int=1 or b.status_int=3)";
                // The condition text is appended right after the last predicate with no separator,
                // so it has to begin with its own leading space and keyword, for example " and
                // t.idcard_chr = ?".
                strSql += p_strCondition;
                objTableService = new Base.HRPService.clsHRPTableService();
                objParameterArr = null;
                // One parameter is created per value, and the DbType for each comes from the same
                // index in p_dtParamType, so that array must be at least as long as the value
                // array.
                objTableService.CreateDatabaseParameter(p_objParamArr.Length, ref objParameterArr);
                for (int i = 0; i < p_objParamArr.Length; i++)
                {
                    objParameterArr[i].DbType = p_dtParamType[i];
                    objParameterArr[i].Value = p_objParamArr[i];
                }
                lngRes = objTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParameterArr);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                p_strCondition = null;
                p_objParamArr = null;
                p_dtParamType = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Searches patients and maps each row to a clsInhabitantRecord_VO. p_intSelectType picks
        /// one of five SQL shapes: 0 is a general search with inhabitant and pay type data; 1 and 2
        /// find unregistered patients who share a name or an ID card number; 3 and 4 find shared
        /// names or ID cards among all active card holders. Filter text and paired parameters are
        /// inserted into the chosen SQL. p_objVOArr stays null when no rows come back.
        /// </summary>
        [AutoComplete()]
        public long m_lngQueryPatient(IPrincipal p_objPrincipal, string p_strCondition, object[] p_objParamArr, DbType[] p_dtParamType, out CommunitySystemVO.clsInhabitantRecord_VO[] p_objVOArr, int p_intSelectType)
        {
            p_objVOArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCondition) && p_objParamArr.Length <= 0 && p_objParamArr.Length != p_dtParamType.Length) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngQueryPatient");
            if (lngRes <= 0) return lngRes;
            try
            {
                string strSQLQuery = "";
                if (p_intSelectType == 0)
                {
                    // Left joins keep every patient, even one with no card, pay type or active
                    // inhabitant record, and those missing columns come back null. The SQL has no
                    // where clause, so the text that takes the place of [REPLACE] must supply its
                    // own where keyword to filter.
                    strSQLQuery = @"select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,p.nativeplace_vchr,
                                            p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,p.homepc_chr,p.email_vchr,
                                            p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,c.patientcardid_chr,t.paytypename_vchr,i.seqid_int,i.inhabitantcode_chr,
                                            i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,i.doorplatenum_vchr
                                    from    t_bse_patient p
                                 left join t_bse_patientcard c
                                         on p.patientid_chr = c.patientid_chr and (p.status_int = 1 or p.status_int = -1) and (c.status_int = 1 or c.status_int = 3)
                                  left join t_bse_patientpaytype t
                                         on p.paytypeid_chr = t.paytypeid_chr
                                  left join t_cs_inhabitantrecord_new i
                                         on p.patientid_chr = i.patientid_chr and i.status_int = 1
                                   [REPLACE]";


                    strSQLQuery = strSQLQuery.Replace("[REPLACE]", p_strCondition);
                    // In Oracle a descending sort puts nulls first by default, so patients without
                    // an inhabitant record come before those with one, and ties are broken by
                    // name.
                    strSQLQuery = strSQLQuery + " order by seqid_int desc,lastname_vchr";
                }
                else if (p_intSelectType == 1)
                {
                    // Type 1 keeps active patients with an active card and no active inhabitant
                    // record whose last name is shared by more than one such unregistered card
                    // holder. For example, two unregistered patients with the same name both
                    // appear, sorted by name. "order by" follows the condition with no space, so
                    // the condition text should end in a space or bracket.
                    strSQLQuery = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,p.nativeplace_vchr,
                          p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,p.homepc_chr,p.email_vchr,
                          p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,c1.patientcardid_chr
                          from t_bse_patient p,t_bse_patientcard c1
                        where  p.lastname_vchr in
                          (select a.lastname_vchr
                           from t_bse_patient a,t_bse_patientcard b
                          where a.patientid_chr = b.patientid_chr and 
                          a.patientid_chr not in
                              (select a2.patientid_chr from t_bse_patient a2,t_bse_patientcard b2, t_cs_inhabitantrecord_new i
                              where a2.patientid_chr = b2.patientid_chr
                              and a2.patientid_chr = i.patientid_chr
                              and a2.status_int = 1 and (b2.status_int = 1 or b2.status_int = 3)
                              and i.status_int = 1)
                            group by a.lastname_vchr
                            having count(a.lastname_vchr)>1)
                        and p.patientid_chr = c1.patientid_chr
                        and p.status_int = 1 and (c1.status_int = 1 or c1.status_int = 3)
                        and p.patientid_chr not in
                        (select i1.patientid_chr from t_cs_inhabitantrecord_new i1 
                          where p.patientid_chr = i1.patientid_chr and i1.status_int = 1)" + p_strCondition + "order by p.lastname_vchr asc";
                }
                else if (p_intSelectType == 2)
                {
                    // Type 2 applies the same duplicate search as type 1 but groups on idcard_chr,
                    // so it lists unregistered patients who share an ID card number, sorted by
                    // that number.
                    strSQLQuery = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,p.nativeplace_vchr,
                          p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,p.homepc_chr,p.email_vchr,
                          p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,c1.patientcardid_chr
                      from t_bse_patient p,t_bse_patientcard c1
                    where  p.idcard_chr in
                      (select a.idcard_chr
                       from t_bse_patient a,t_bse_patientcard b
                      where a.patientid_chr = b.patientid_chr and 
                      a.patientid_chr not in
                          (select a2.patientid_chr from t_bse_patient a2,t_bse_patientcard b2, t_cs_inhabitantrecord_new i
                          where a2.patientid_chr = b2.patientid_chr
                          and a2.patientid_chr = i.patientid_chr
                          and a2.status_int = 1 and (b2.status_int = 1 or b2.status_int = 3)
                          and i.status_int = 1)
                        group by a.idcard_chr
                        having count(a.idcard_chr)>1)
                    and p.patientid_chr = c1.patientid_chr
                    and p.status_int = 1 and (c1.status_int = 1 or c1.status_int = 3)
                    and p.patientid_chr not in
                    (select i1.patientid_chr from t_cs_inhabitantrecord_new i1 
                      where p.patientid_chr = i1.patientid_chr and i1.status_int = 1)" + p_strCondition + @"
                      order by p.idcard_chr asc";
                }
                else if (p_intSelectType == 3)
                {
                    // Type 3 looks for shared last names among all active patients with an active
                    // card, registered or not, and the outer join adds the address columns from an
                    // active inhabitant record when one exists. The test that i.status_int is null
                    // or 1 keeps patients with no record and drops those whose only record is
                    // inactive.
                    strSQLQuery = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,p.nativeplace_vchr,
                          p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,p.homepc_chr,p.email_vchr,
                          p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,c1.patientcardid_chr,i.seqid_int,i.inhabitantcode_chr,
                           i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,
                           i.addressdoorplate_vchr,i.doorplatenum_vchr
                    from t_bse_patient p
                    inner join t_bse_patientcard c1 on p.patientid_chr = c1.patientid_chr
                          and p.status_int = 1 and (c1.status_int = 1 or c1.status_int = 3)
                    left outer join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr 
                    where  p.lastname_vchr in
                        (select a.lastname_vchr
                         from t_bse_patient a
                         inner join t_bse_patientcard b on a.patientid_chr = b.patientid_chr  
                              and a.status_int = 1 and (b.status_int = 1 or b.status_int = 3)
                         left outer join t_cs_inhabitantrecord_new i1 on a.patientid_chr = i1.patientid_chr 
                         where (i1.status_int is null or i1.status_int = 1)
                          group by a.lastname_vchr
                          having count(a.lastname_vchr)>1)
                       and (i.status_int is null or i.status_int = 1)" + p_strCondition + @"
                     order by p.lastname_vchr";
                }
                else if (p_intSelectType == 4)
                {
                    // Type 4 is type 3 grouped and sorted on idcard_chr instead of last name.
                    strSQLQuery = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,p.nativeplace_vchr,
                          p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,p.homepc_chr,p.email_vchr,
                          p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,c1.patientcardid_chr,i.seqid_int,i.inhabitantcode_chr,
                           i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,
                           i.addressdoorplate_vchr,i.doorplatenum_vchr
                    from t_bse_patient p
                    inner join t_bse_patientcard c1 on p.patientid_chr = c1.patientid_chr
                          and p.status_int = 1 and (c1.status_int = 1 or c1.status_int = 3)
                    left outer join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr  
                    where  p.idcard_chr in
                        (select a.idcard_chr
                         from t_bse_patient a
                         inner join t_bse_patientcard b on a.patientid_chr = b.patientid_chr  
                              and a.status_int = 1 and (b.status_int = 1 or b.status_int = 3)
                         left outer join t_cs_inhabitantrecord_new i1 on a.patientid_chr = i1.patientid_chr 
                         where (i1.status_int is null or i1.status_int = 1)
                          group by a.idcard_chr
                          having count(a.idcard_chr)>1)
                      and (i.status_int is null or i.status_int = 1)" + p_strCondition + @"
                     order by p.idcard_chr";
                }
                Base.HRPService.clsHRPTableService objTableService = new Base.HRPService.clsHRPTableService();
                IDataParameter[] objParameterArr = null;
                // Values and DbTypes are bound by index just as in the first overload, one per ?
                // in the final SQL.
                objTableService.CreateDatabaseParameter(p_objParamArr.Length, ref objParameterArr);
                int i;
                for (i = 0; i < p_objParamArr.Length; i++)
                {
                    objParameterArr[i].DbType = p_dtParamType[i];
                    objParameterArr[i].Value = p_objParamArr[i];
                }
                DataTable objTable = new DataTable();
                // The table is created before the call and passed by reference, and the VO array
                // is built only when the call succeeds with at least one row.
                lngRes = objTableService.lngGetDataTableWithParameters(strSQLQuery, ref objTable, objParameterArr);
                objTableService.Dispose();
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    p_objVOArr = new CommunitySystemVO.clsInhabitantRecord_VO[objTable.Rows.Count];
                    for (int i1 = 0; i1 < objTable.Rows.Count; i1++)
                    {
                        p_objVOArr[i1] = new CommunitySystemVO.clsInhabitantRecord_VO();
                        DataRow objRow = objTable.Rows[i1];
                        // Column names are read in mixed case. This works because DataRow lookup
                        // by column name falls back to a case-insensitive match. Text fields are
                        // trimmed, and null columns become empty strings through ToString.
                        p_objVOArr[i1].m_strINHABITANTNAME_VCHR = objRow["LASTNAME_VCHR"].ToString().Trim();
                        p_objVOArr[i1].m_strSEX_VCHR = objRow["SEX_CHR"].ToString().Trim();
                        // A null birth date is stored as DateTime.MinValue, so callers should
                        // treat that value as "no date".
                        p_objVOArr[i1].m_dtmBIRTHDATE_DAT = objRow["BIRTH_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["BIRTH_DAT"]);
                        p_objVOArr[i1].m_strIDCARD_VCHR = objRow["IDCARD_CHR"].ToString().Trim();
                        p_objVOArr[i1].m_strWORKPLACE_VCHR = objRow["EMPLOYER_VCHR"].ToString().Trim();
                        p_objVOArr[i1].m_strPHONENUMBER_VCHR = objRow["HOMEPHONE_VCHR"].ToString().Trim();
                        p_objVOArr[i1].m_strLINKMANNAME_VCHR = objRow["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                        p_objVOArr[i1].m_strLINKMANPHONENUMBER_VCHR = objRow["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                        p_objVOArr[i1].m_strNATIONALITY_VCHR = objRow["NATIONALITY_VCHR"].ToString().Trim();
                        p_objVOArr[i1].m_strNATION_VCHR = objRow["RACE_VCHR"].ToString().Trim();
                        p_objVOArr[i1].m_strNATIVE_VCHR = objRow["nativeplace_vchr"].ToString().Trim();
                        p_objVOArr[i1].m_strBLOODTYPE_VCHR = objRow["BLOODTYPE_CHR"].ToString().Trim();
                        p_objVOArr[i1].m_strCAREER_VCHR = objRow["OCCUPATION_VCHR"].ToString().Trim();
                        p_objVOArr[i1].m_strMARRIAGE_VCHR = objRow["MARRIED_CHR"].ToString().Trim();

                        if (p_intSelectType == 0)
                        {
                            // Only the type 0 select joins the pay type table, so reading
                            // PAYTYPENAME_VCHR for any other type would throw.
                            p_objVOArr[i1].m_strFEETYPE_VCHR = objRow["PAYTYPENAME_VCHR"].ToString().Trim();
                        }
                        // The type 1 and type 2 selects return no inhabitant or address columns,
                        // and reading them by name would throw, so these fields are filled only
                        // for types 0, 3 and 4.
                        if (p_intSelectType != 1 && p_intSelectType != 2)
                        {
                            // When the outer join finds no inhabitant record, SEQID_INT is null
                            // and its text is empty, so the id is set to 0.
                            p_objVOArr[i1].m_intSEQID_INT = objRow["SEQID_INT"].ToString() == string.Empty ? 0 : Convert.ToInt32(objRow["SEQID_INT"].ToString());
                            p_objVOArr[i1].m_strINHABITANTCODE_CHR = objRow["inhabitantcode_chr"].ToString().Trim();
                            p_objVOArr[i1].m_strADDRESSPROVINCE_VCHR = objRow["ADDRESSPROVINCE_VCHR"].ToString().Trim();
                            p_objVOArr[i1].m_strADDRESSCITY_VCHR = objRow["ADDRESSCITY_VCHR"].ToString().Trim();
                            p_objVOArr[i1].m_strADDRESSCOUNTY_VCHR = objRow["ADDRESSCOUNTY_VCHR"].ToString().Trim();
                            p_objVOArr[i1].m_strADDRESSVILLAGE_VCHR = objRow["ADDRESSVILLAGE_VCHR"].ToString().Trim();
                            p_objVOArr[i1].m_strADDRESSHAMLET_VCHR = objRow["ADDRESSHAMLET_VCHR"].ToString().Trim();
                            p_objVOArr[i1].m_strADDRESSDOORPLATE_VCHR = objRow["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
                            p_objVOArr[i1].m_strDoorPlateNum_vchr = objRow["DOORPLATENUM_VCHR"].ToString().Trim();
                        }
                        // These columns are in all five selects, so they are read for every type.
                        p_objVOArr[i1].m_strHOMEADDRESS_VCHR = objRow["HOMEADDRESS_VCHR"].ToString().Trim();
                        p_objVOArr[i1].m_strPOSTALCODE_VCHR = objRow["HOMEPC_CHR"].ToString().Trim();
                        p_objVOArr[i1].m_strEMAILADDRESS_VCHR = objRow["EMAIL_VCHR"].ToString().Trim();
                        p_objVOArr[i1].m_strPATIENTID_CHR = objRow["PATIENTID_CHR"].ToString().Trim();
                        p_objVOArr[i1].m_strPATIENTCARDID_CHR = objRow["PATIENTCARDID_CHR"].ToString().Trim();
                    }
                }
            }

            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                // Clearing the parameters affects only this method's local copies, not the
                // caller's arrays.
                p_strCondition = null;
                p_objParamArr = null;
                p_dtParamType = null;
            }
            return lngRes;
        }
        #endregion
    }
}
