/*
 * Reads and writes consultation records for an inhabitant, along with the organ rows attached to
 * each record and a history table that holds one snapshot per write. It runs as a pooled COM+
 * component that needs a transaction. After argument checks, every public method asks the base
 * class for call privilege, opens a clsHRPTableService, binds one positional parameter per "?" in
 * the SQL, and runs it. A long result carries success: values <= 0 mean refused or failed, and
 * later steps run only while it stays positive. Insert and update write the main row, then the
 * organ rows, then a history row stamped with sysdate as its modify date, and the history readers
 * later look that date up again. Deletion only sets status_int to 0, and the record readers return
 * only rows with status_int = 1.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Security.Permissions;
using System.Collections.Generic;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    /// 病人会诊记录
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsConsultationRecordServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取病人会诊记录
        /// </summary>
        /// <param name="p_objPrincipal">安全模型</param>
        /// <param name="p_strInhabitantID">个人编号</param>
        /// <param name="p_objRecordArr">会诊记录</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngGetConsultationRecords(IPrincipal p_objPrincipal,
                                               string p_strInhabitantID,
                                               out clsConsultationRecord_VO[] p_objRecordArr)
        {
            // The out array stays null when the id is missing, privilege is refused, the query
            // fails or returns no rows, or an exception occurs, so callers must test for null
            // rather than for an empty array.
            p_objRecordArr = null;
            long lngRes = 0;
            // A null or empty id returns 0 at once, without a privilege check or any query.
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return lngRes;
            }

            // The Oracle "(+)" outer join keeps records whose creating doctor has no employee row;
            // lastname_vchr is then DBNull, and ToString turns it into an empty name. Soft-deleted
            // rows (status_int 0) are filtered out, and the newest consultation comes first.
            string strSql = @"select seqid_int,inhabitantcode_chr,hzyy_vchr,hzyj_vchr,consultationdate_dat,createdate_dat,createdoctorid_chr,lastname_vchr
                                from t_cs_consultationrecord a,t_bse_employee b
                                where a.createdoctorid_chr = b.empid_chr(+)
                                      and a.inhabitantcode_chr = ?
                                      and a.status_int = 1
                                order by a.consultationdate_dat desc";
            try
            {
                // The method name passed here is the key the privilege check uses; a result <= 0
                // is handed back to the caller unchanged.
                lngRes = this.m_lngCheckCallPrivilege
                    (p_objPrincipal, "clsConsultationRecordServ", "m_lngGetConsultationRecords");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One parameter for the single "?" in the query.
                s_objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantID;
                DataTable dtbTemp = new DataTable();
                lngRes = s_objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtbTemp, objParams);
                s_objHRPTableService.Dispose(); s_objHRPTableService = null;
                // A positive result with zero rows still leaves the array null.
                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    p_objRecordArr = new clsConsultationRecord_VO[dtbTemp.Rows.Count];
                    DataRow drowTemp = null;
                    for (int i = 0; i < dtbTemp.Rows.Count; i++)
                    {
                        drowTemp = dtbTemp.Rows[i];
                        p_objRecordArr[i] = new clsConsultationRecord_VO();

                        // Each row becomes one VO in query order, so index 0 is the most recent
                        // consultation.
                        p_objRecordArr[i].m_intSEQID_INT = Convert.ToInt32(drowTemp["seqid_int"]);
                        p_objRecordArr[i].m_strINHABITANTCODE_CHR = drowTemp["inhabitantcode_chr"].ToString();
                        p_objRecordArr[i].m_strHZYY_VCHR = drowTemp["hzyy_vchr"].ToString();
                        p_objRecordArr[i].m_strHZYJ_VCHR = drowTemp["hzyj_vchr"].ToString();
                        p_objRecordArr[i].m_strCREATEDOCTORID_CHR = drowTemp["createdoctorid_chr"].ToString();
                        p_objRecordArr[i].m_strCREATEDOCTORNAME_VCHR = drowTemp["lastname_vchr"].ToString();
                        // Dates make a round trip through their string form before
                        // Convert.ToDateTime parses them back.
                        p_objRecordArr[i].m_dtmCONSULTATIONDATE_DAT = Convert.ToDateTime(drowTemp["consultationdate_dat"].ToString());
                        p_objRecordArr[i].m_dtmCREATEDATE_DAT = Convert.ToDateTime(drowTemp["createdate_dat"].ToString());
                    }
                }
            }
            catch (Exception exp)
            {
                // The exception is logged and not rethrown; the method returns whatever value
                // lngRes held when the failure happened.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
            }
            return lngRes;
        }

        /// <summary>
        /// 插入会诊记录
        /// </summary>
        /// <param name="p_objPrincipal">安全模型</param>
        /// <param name="p_objRecord">会诊记录</param>
        /// <param name="p_objOrganArr">机体部位List</param>
        /// <param name="p_intSeqID">h回传主键</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngInsertConsultationRecord(IPrincipal p_objPrincipal,
                                                  clsConsultationRecord_VO p_objRecord,
                                                  List<clsConsultationRecordOrgan_VO> p_objOrganArr,
                                                  out int p_intSeqID)
        {
            // The caller gets 0 here unless the sequence value was fetched.
            p_intSeqID = 0;
            long lngRes = 0;
            // A null record returns 0 before any privilege check.
            if (p_objRecord == null)
            {
                return lngRes;
            }
            // createdate_dat comes from the database clock (sysdate), not from the VO.
            string strSql = @"insert into t_cs_consultationrecord 
                    (seqid_int,inhabitantcode_chr,hzyy_vchr,hzyj_vchr,consultationdate_dat,createdate_dat,createdoctorid_chr) 
                    values (?,?,?,?,?,sysdate,?)";
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsConsultationRecordServ", "m_lngInsertConsultationRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The key is drawn from seq_cs_consultationrecord before the insert, so the same
                // id can be bound into the main row, every organ row and the history row, and
                // returned through p_intSeqID.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_consultationrecord", out p_intSeqID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Six parameters, bound in the same order as the six "?" in the insert.
                s_objHRPTableService.CreateDatabaseParameter(6, out objParams);
                objParams[0].Value = p_intSeqID;
                objParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParams[2].Value = p_objRecord.m_strHZYY_VCHR;
                objParams[3].Value = p_objRecord.m_strHZYJ_VCHR;
                // The DbType is set to DateTime so the provider binds a date value, not a string
                // or a number.
                objParams[4].DbType = DbType.DateTime;
                objParams[4].Value = p_objRecord.m_dtmCONSULTATIONDATE_DAT;
                objParams[5].Value = p_objRecord.m_strCREATEDOCTORID_CHR;

                // lngRowIndex is passed by ref to each execute call; this method never reads it
                // afterwards.
                long lngRowIndex = -1;
                lngRes = s_objHRPTableService.lngExecuteParameterSQL(strSql, ref lngRowIndex, objParams);

                // Organ rows are written only if the main insert succeeded; a null or empty list
                // skips this step and the history row is still written.
                if (lngRes > 0 && p_objOrganArr != null && p_objOrganArr.Count > 0)
                {
                    strSql = @"insert into t_cs_consultationrecord_organ(inhabitantcode_chr,mainseqid_int,organname_vchr,sign_vchr,order_int)
                                    values(?,?,?,?,?)";
                    // The loop stops at the first failed insert. For example, with three organs
                    // and the second failing, the third is never tried, lngRes stays <= 0, and the
                    // history insert below is skipped.
                    for (int i = 0; i < p_objOrganArr.Count && lngRes > 0; i++)
                    {
                        objParams = null;
                        // Each organ row gets a new parameter array.
                        s_objHRPTableService.CreateDatabaseParameter(5, out objParams);
                        objParams[0].Value = p_objOrganArr[i].m_strINHABITANTCODE_CHR;
                        // The organ row is linked to the new record through the sequence id, while
                        // its inhabitant code comes from each organ VO.
                        objParams[1].Value = p_intSeqID;
                        objParams[2].Value = p_objOrganArr[i].m_strORGAN_VCHR;
                        objParams[3].Value = p_objOrganArr[i].m_strSIGN_VCHR;
                        objParams[4].Value = p_objOrganArr[i].m_intORDER_INT;
                        lngRes = s_objHRPTableService.lngExecuteParameterSQL(strSql, ref lngRowIndex, objParams);
                    }
                }
                // The history row repeats the inserted values and adds the modifying user, with
                // both the create and modify dates set to sysdate.
                strSql = @"insert into t_cs_consultation_history 
                    (seqid_int,inhabitantcode_chr,hzyy_vchr,hzyj_vchr,consultationdate_dat,createdate_dat,createdoctorid_chr,modifyuserid_chr,modifydate_dat) 
                    values (?,?,?,?,?,sysdate,?,?,sysdate)";
                objParams = null;
                s_objHRPTableService.CreateDatabaseParameter(7, out objParams);
                objParams[0].Value = p_intSeqID;
                objParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParams[2].Value = p_objRecord.m_strHZYY_VCHR;
                objParams[3].Value = p_objRecord.m_strHZYJ_VCHR;
                objParams[4].DbType = DbType.DateTime;
                objParams[4].Value = p_objRecord.m_dtmCONSULTATIONDATE_DAT;
                objParams[5].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParams[6].Value = p_objRecord.m_strMODIFYUSERID_CHR;

                // The history row is written only when the main and organ inserts all kept lngRes
                // positive.
                if (lngRes > 0)
                {
                    lngRes = s_objHRPTableService.lngExecuteParameterSQL(strSql, ref lngRowIndex, objParams);
                }

                // The table service is disposed only on the path that does not throw.
                s_objHRPTableService.Dispose(); s_objHRPTableService = null;
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
                objLog = null;
                // On an exception the result is forced to 0, and SetAbort votes to roll back the
                // COM+ transaction, so the main, organ and history inserts are undone together.
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Setting the parameter to null affects only this method's copy of the reference,
                // not the caller's object.
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新会诊记录
        /// </summary>
        /// <param name="p_objPrincipal">安全模型</param>
        /// <param name="p_objRecord">会诊记录</param>
        /// <param name="p_objOrganArr">机体部位List</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngUpdateConsultationRecord(IPrincipal p_objPrincipal,
                                                  clsConsultationRecord_VO p_objRecord,
                                                  List<clsConsultationRecordOrgan_VO> p_objOrganArr)
        {
            // A null record returns 0 before any privilege check.
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            // Only the reason, opinion, consultation date and modifier change; the inhabitant
            // code, create date and creating doctor stay as first stored. The row is found by
            // seqid_int.
            string strSql = @"update t_cs_consultationrecord 
                                set  hzyy_vchr = ?,
                                     hzyj_vchr = ?,
                                     consultationdate_dat = ?,
                                     modifyuserid_chr = ?,
                                     modifydate_dat = sysdate
                                where seqid_int = ?";
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsConsultationRecordServ", "m_lngUpdateConsultationRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The parameter order follows the SQL, with seqid_int last for the where clause.
                s_objHRPTableService.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_objRecord.m_strHZYY_VCHR;
                objParams[1].Value = p_objRecord.m_strHZYJ_VCHR;
                objParams[2].DbType = DbType.DateTime;
                objParams[2].Value = p_objRecord.m_dtmCONSULTATIONDATE_DAT;
                objParams[3].Value = p_objRecord.m_strMODIFYUSERID_CHR;
                objParams[4].Value = p_objRecord.m_intSEQID_INT;

                long lngRowIndex = -1;
                lngRes = s_objHRPTableService.lngExecuteParameterSQL(strSql, ref lngRowIndex, objParams);

                // The organ rows are replaced as a whole: all rows for this record are deleted,
                // then the list is inserted again.
                if (lngRes > 0)
                {
                    strSql = @"delete from t_cs_consultationrecord_organ where mainseqid_int = ?";
                    objParams = null;
                    s_objHRPTableService.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_objRecord.m_intSEQID_INT;
                    lngRes = s_objHRPTableService.lngExecuteParameterSQL(strSql, ref lngRowIndex, objParams);

                    // If the list is null or empty, the delete above leaves the record with no
                    // organ rows at all.
                    if (lngRes > 0 && p_objOrganArr != null && p_objOrganArr.Count > 0)
                    {
                        strSql = @"insert into t_cs_consultationrecord_organ(inhabitantcode_chr,mainseqid_int,organname_vchr,sign_vchr,order_int)
                                    values(?,?,?,?,?)";
                        // As in insert, the first failed organ insert ends the loop and also
                        // prevents the history row.
                        for (int i = 0; i < p_objOrganArr.Count && lngRes > 0; i++)
                        {
                            objParams = null;
                            s_objHRPTableService.CreateDatabaseParameter(5, out objParams);
                            objParams[0].Value = p_objOrganArr[i].m_strINHABITANTCODE_CHR;
                            // The link back to the record uses the VO's seqid, not a value from
                            // the organ VO.
                            objParams[1].Value = p_objRecord.m_intSEQID_INT;
                            objParams[2].Value = p_objOrganArr[i].m_strORGAN_VCHR;
                            objParams[3].Value = p_objOrganArr[i].m_strSIGN_VCHR;
                            objParams[4].Value = p_objOrganArr[i].m_intORDER_INT;
                            lngRes = s_objHRPTableService.lngExecuteParameterSQL(strSql, ref lngRowIndex, objParams);
                        }
                    }
                }
                // Unlike insert, the create date here is bound from the VO, so m_dtmCREATEDATE_DAT
                // has to carry the original record's create date. The modify date is sysdate,
                // which gives each update its own history key.
                strSql = @"insert into t_cs_consultation_history 
                    (seqid_int,inhabitantcode_chr,hzyy_vchr,hzyj_vchr,consultationdate_dat,createdate_dat,createdoctorid_chr,modifyuserid_chr,modifydate_dat) 
                    values (?,?,?,?,?,?,?,?,sysdate)";
                objParams = null;
                // Eight parameters, in the order of the eight "?" in the history insert.
                s_objHRPTableService.CreateDatabaseParameter(8, out objParams);
                objParams[0].Value = p_objRecord.m_intSEQID_INT;
                objParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParams[2].Value = p_objRecord.m_strHZYY_VCHR;
                objParams[3].Value = p_objRecord.m_strHZYJ_VCHR;
                objParams[4].DbType = DbType.DateTime;
                objParams[4].Value = p_objRecord.m_dtmCONSULTATIONDATE_DAT;
                objParams[5].DbType = DbType.DateTime;
                objParams[5].Value = p_objRecord.m_dtmCREATEDATE_DAT;
                objParams[6].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParams[7].Value = p_objRecord.m_strMODIFYUSERID_CHR;
                // A history row is appended only if the update and the organ replacement all
                // succeeded.
                if (lngRes > 0)
                {
                    lngRes = s_objHRPTableService.lngExecuteParameterSQL(strSql, ref lngRowIndex, objParams);
                }


                s_objHRPTableService.Dispose(); s_objHRPTableService = null;
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
                objLog = null;
                // As in insert, the result is forced to 0 and the whole COM+ transaction is marked
                // to roll back.
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Soft-deletes one record by seqid: it sets status_int to 0 and stamps the deleting user
        /// and time, so the status-filtered readers stop returning the record. Its organ rows and
        /// history rows are not touched. The doctor id is not checked for null or empty. An
        /// exception is logged without SetAbort, and lngRes keeps its last value.
        /// </summary>
        [AutoComplete]
        public long m_lngDelConsultationRecord(IPrincipal p_objPrincipal,
                                              int p_intSeqID,
                                              string p_strDelDoctorID)
        {
            long lngRes = 0;

            // The parameters follow the SQL: the deleting user first, then seqid_int.
            string strSql = @"update t_cs_consultationrecord set status_int = 0,modifydate_dat = sysdate,deleteuserid_chr = ?,deletedate_dat = sysdate where seqid_int = ?";
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsConsultationRecordServ", "m_lngDelConsultationRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                s_objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strDelDoctorID;
                objParams[1].Value = p_intSeqID;
                long lngRowIndex = -1;
                lngRes = s_objHRPTableService.lngExecuteParameterSQL(strSql, ref lngRowIndex, objParams);
                s_objHRPTableService.Dispose(); s_objHRPTableService = null;
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
                objLog = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据mainseqid_int检索机体部位
        /// </summary>
        /// <param name="p_objPrincipal">安全模型</param>
        /// <param name="p_intMainSeqID">会诊记录主记录id</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngGetOrganByMainSeqID(IPrincipal p_objPrincipal,
                                               int p_intMainSeqID,
                                               out DataTable p_dtOrgan)
        {
            long lngRes = 0;
            // p_dtOrgan stays null if privilege is refused or an exception occurs before the query
            // runs.
            p_dtOrgan = null;
            // The results are sorted by order_int so the organs come back in the order given by
            // the VO field at write time. There is no status filter, so the organ rows of a
            // soft-deleted record are still returned.
            string strSql = @"select  mainseqid_int,organname_vchr,sign_vchr,order_int 
                                from t_cs_consultationrecord_organ 
                                where mainseqid_int = ?
                                order by order_int";

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsConsultationRecordServ", "m_lngGetOrganByMainSeqID");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                s_objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_intMainSeqID;
                // p_dtOrgan starts as null and is passed by ref, so the table service is the one
                // that supplies the DataTable.
                lngRes = s_objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtOrgan, objParams);
                s_objHRPTableService.Dispose(); s_objHRPTableService = null;
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
            }

            return lngRes;
        }

        /// <summary>
        /// 获取会诊记录日期
        /// </summary>
        /// <param name="p_objPrincipal">安全模型</param>
        /// <param name="p_strInhabitantID">个人编号</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngGetConsultationDateList(IPrincipal p_objPrincipal,
                                                 string p_strInhabitantID,
                                                 out string[] p_strDateListArr)
        {
            // The array stays null for a missing id, refused privilege, no rows or an exception.
            p_strDateListArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return lngRes;
            }

            // No order by clause is given, so the dates come back in whatever order the database
            // returns them.
            string strSql = @"select consultationdate_dat from t_cs_consultationrecord
                                where inhabitantcode_chr = ?
                                      and status_int = 1";

            try
            {
                lngRes = this.m_lngCheckCallPrivilege
                    (p_objPrincipal, "clsConsultationRecordServ", "m_lngGetConsultationDateList");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                s_objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantID;
                DataTable dtbTemp = new DataTable();
                lngRes = s_objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtbTemp, objParams);
                s_objHRPTableService.Dispose(); s_objHRPTableService = null;
                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    p_strDateListArr = new string[dtbTemp.Rows.Count];
                    DataRow drowTemp = null;
                    for (int i = 0; i < dtbTemp.Rows.Count; i++)
                    {
                        drowTemp = dtbTemp.Rows[i];
                        // Each date is cut to the minute. A stored time of 14:05:37 becomes
                        // "14:05" with the seconds dropped, so feeding this string to
                        // m_lngGetConsultationRecordByDate matches only records whose stored time
                        // has zero seconds.
                        p_strDateListArr[i] = Convert.ToDateTime(drowTemp[0].ToString()).ToString("yyyy-MM-dd HH:mm");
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
                // Setting the parameter to null affects only the local reference.
                p_strInhabitantID = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据日期，获取病人会诊记录
        /// </summary>
        /// <param name="p_objPrincipal">安全模型</param>
        /// <param name="p_strInhabitantID">个人编号</param>
        /// <param name="p_strConsultationDate">会诊日期</param>
        /// <param name="p_objRecord">会诊记录</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngGetConsultationRecordByDate(IPrincipal p_objPrincipal,
                                                     string p_strInhabitantID,
                                                     string p_strConsultationDate,
                                                     out clsConsultationRecord_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            // Both the inhabitant id and the date text are required, or the method returns 0.
            if (string.IsNullOrEmpty(p_strInhabitantID) || string.IsNullOrEmpty(p_strConsultationDate))
            {
                return lngRes;
            }

            // The record is matched by exact equality on consultationdate_dat. createdate_dat is
            // not selected, so m_dtmCREATEDATE_DAT keeps the VO's default value.
            string strSql = @"select seqid_int,inhabitantcode_chr,hzyy_vchr,hzyj_vchr,consultationdate_dat,createdoctorid_chr,lastname_vchr
                                from t_cs_consultationrecord a,t_bse_employee b
                                where a.createdoctorid_chr = b.empid_chr(+)
                                      and a.inhabitantcode_chr = ? and a.consultationdate_dat = ?
                                      and a.status_int = 1";
            try
            {
                lngRes = this.m_lngCheckCallPrivilege
                    (p_objPrincipal, "clsConsultationRecordServ", "m_lngGetConsultationRecordByDate");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                s_objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strInhabitantID;
                objParams[1].DbType = DbType.DateTime;
                // The text is parsed with the current culture. If it cannot be parsed, an
                // exception is thrown and caught, and p_objRecord stays null.
                objParams[1].Value = Convert.ToDateTime(p_strConsultationDate);
                DataTable dtbTemp = new DataTable();
                lngRes = s_objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtbTemp, objParams);
                s_objHRPTableService.Dispose(); s_objHRPTableService = null;
                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    p_objRecord = new clsConsultationRecord_VO();
                    DataRow drowTemp = null;
                    // Only the first row is used if several active records share the same
                    // inhabitant and timestamp.
                    drowTemp = dtbTemp.Rows[0];
                    p_objRecord.m_intSEQID_INT = Convert.ToInt32(drowTemp["seqid_int"]);
                    p_objRecord.m_strINHABITANTCODE_CHR = drowTemp["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strHZYY_VCHR = drowTemp["hzyy_vchr"].ToString();
                    p_objRecord.m_strHZYJ_VCHR = drowTemp["hzyj_vchr"].ToString();
                    p_objRecord.m_strCREATEDOCTORID_CHR = drowTemp["createdoctorid_chr"].ToString();
                    p_objRecord.m_strCREATEDOCTORNAME_VCHR = drowTemp["lastname_vchr"].ToString();
                    p_objRecord.m_dtmCONSULTATIONDATE_DAT = Convert.ToDateTime(drowTemp["consultationdate_dat"].ToString());
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
            }
            finally
            {
                p_strInhabitantID = null;
                p_strConsultationDate = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 会诊记录 查看历史数据
        /// </summary>
        /// <param name="p_objPrincipal">安全模型</param>
        /// <param name="p_strSeqID">会诊记录主键</param>
        /// <param name="m_dtModifyDate">修改时间</param>
        /// <param name="dtRecord">历史记录</param>
        /// <param name="dtRecordOrg">机体部位</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngGetConsultationRecordHistory(IPrincipal p_objPrincipal,
                                  string p_strSeqID, DateTime m_dtModifyDate,
                                    out DataTable dtRecord, out DataTable dtRecordOrg)
        {
            dtRecord = null;
            dtRecordOrg = null;
            long lngRes = 0;
            // A null or empty seqid returns 0 and leaves both tables null.
            if (string.IsNullOrEmpty(p_strSeqID))
            {
                return lngRes;
            }

            // The left join adds the name of the user who made that version. The row is picked by
            // seqid and the exact modify date, which has to come from the list that the
            // two-argument overload returns.
            string strSql = @"select seqid_int,inhabitantcode_chr,hzyy_vchr,hzyj_vchr,consultationdate_dat,createdate_dat,createdoctorid_chr,modifyuserid_chr,modifydate_dat,t_bse_employee.lastname_vchr
                                from t_cs_consultation_history left join t_bse_employee on t_bse_employee.empid_chr =t_cs_consultation_history.modifyuserid_chr where seqid_int =? and modifydate_dat =? ";

            try
            {
                lngRes = this.m_lngCheckCallPrivilege
                    (p_objPrincipal, "clsConsultationRecordServ", "m_lngGetConsultationRecordHistory");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                s_objHRPTableService.CreateDatabaseParameter(2, out objParams);
                // The seqid is bound as the caller's string, not converted to an int.
                objParams[0].Value = p_strSeqID;
                objParams[1].DbType = DbType.DateTime;
                objParams[1].Value = m_dtModifyDate;
                lngRes = s_objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtRecord, objParams);
                // If the history query fails, the organ query is not run and dtRecordOrg stays
                // null.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The organ rows are read from the live organ table, not from history, so they
                // show the current set whatever version date was chosen.
                strSql = @" select inhabitantcode_chr,mainseqid_int,organname_vchr,sign_vchr,order_int from t_cs_consultationrecord_organ 
                                 where mainseqid_int =? ";
                objParams = null;
                s_objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strSeqID;
                lngRes = s_objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtRecordOrg, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                s_objHRPTableService.Dispose(); s_objHRPTableService = null;
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
            }
            return lngRes;
        }


        /// <summary>
        /// 会诊记录 查看时刷新刷新列表修改时间
        /// </summary>
        /// <param name="p_objPrincipal">安全模型</param>
        /// <param name="p_strSeqID">会诊记录主键</param>
        /// <param name="dtRecord">修改时间列表</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngGetConsultationRecordHistory(IPrincipal p_objPrincipal, string p_strSeqID, out DataTable dtRecord)
        {
            dtRecord = null;
            long lngRes = 0;
            // A null or empty seqid returns 0 with dtRecord null.
            if (string.IsNullOrEmpty(p_strSeqID))
            {
                return lngRes;
            }

            // One row per history entry, that is, one per insert and one per successful update,
            // with no ordering. Its modifydate_dat values are the keys the other overload takes.
            string strSql = @" select seqid_int,modifydate_dat
                                from t_cs_consultation_history where seqid_int =?  ";

            try
            {
                // This uses the same privilege key as the other overload, so one grant covers
                // both.
                lngRes = this.m_lngCheckCallPrivilege
                    (p_objPrincipal, "clsConsultationRecordServ", "m_lngGetConsultationRecordHistory");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                s_objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strSeqID;
                lngRes = s_objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtRecord, objParams);
                s_objHRPTableService.Dispose(); s_objHRPTableService = null;
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
            }
            return lngRes;
        }

    }
}
