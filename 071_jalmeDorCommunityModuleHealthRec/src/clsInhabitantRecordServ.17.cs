/*
 * Reads, adds, edits and soft-deletes rows in per-resident history tables: checkup records,
 * hjalriria stays, home sickbed stays, main medicines and unlayout vaccinate records. Each method
 * first runs m_lngCheckCallPrivilege. It then builds a SQL statement whose ? marks are filled by
 * position from an IDataParameter array made by clsHRPTableService, runs it and disposes the
 * service. Inserts first take a new id from a named sequence through clsPublicRecordServ. Deletes
 * only set status_int to 0, and the list queries read only status_int = 1, so those two must agree
 * on that flag. Results come back as a long code, with row data and new ids in out parameters.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
using jalmeDor.Pub.Utility;


namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {
        #region 成员函数


        #region 类曾接口 对健康检查记录 删除操作 [IN_L_1]---m_lngDelCheckUpRecord
        /// <summary>
        /// Soft-deletes one t_cs_checkuprecord row by seqid_int. It returns 0 for id 0 without
        /// touching the database, and it returns the privilege code unchanged when that code is 0
        /// or less. Otherwise it returns whatever lngExecuteParameterSQL reports. The AutoComplete
        /// attribute lets COM+ complete or abort the surrounding transaction depending on whether
        /// the method returns or throws.
        /// </summary>
        [AutoComplete]
        public long m_lngDelCheckUpRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strDeleteUserID)
        {
            long lngResultValue = 0;
            // Only exactly 0 is refused here; a negative id passes on to the privilege check and
            // the update.
            if (p_lngSeqId == 0)
            {
                return lngResultValue;
            }

            try
            {
                // The class and method names are passed as literal strings, so they must be kept
                // in step with the real names by hand; nothing derives them.
                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDelCheckUpRecord");
                // A privilege result of 0 or less stops the call before any SQL is built, and the
                // caller gets that same code back.
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }
                
                // status_int = 0 marks the row deleted. Both modifydate_dat and deletedate_dat
                // take sysdate, the database server's clock, not the caller's. This table uses
                // modifydate_dat and deleteuserid_chr, while the other three delete methods write
                // lastmodifydate_dat and deletedoctorid_chr.
                string m_strDelSql = "update t_cs_checkuprecord set status_int = 0,modifydate_dat = sysdate,deleteuserid_chr = ?,deletedate_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                // The parameter count must equal the number of ? marks in the statement, here 2.
                // Values are bound by position: the deleting user first, then seqid_int.
                objHRPTableService.CreateDatabaseParameter(2, out objSaveParam);

                objSaveParam[0].Value = p_strDeleteUserID;

                objSaveParam[1].Value = p_lngSeqId;

              

                long lngRecAffected = 0;
                // lngRecAffected receives the affected row count but is never read, so an id that
                // matches no row still returns whatever lngExecuteParameterSQL reports.
                lngResultValue = objHRPTableService.lngExecuteParameterSQL(m_strDelSql, out lngRecAffected, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                // Any exception from parameter setup or execution is logged through clsLogText and
                // not rethrown. The method then returns lngResultValue as it was last assigned
                // before the throw.
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
                objLogTextErr = null;
            }

            return lngResultValue;
        }
        #endregion


        #region 类曾接口 获取病史记录 [IN_L_2]---m_lngGetInhjalririaHistoryRecords
        /// <summary>
        /// Returns the hjalriria stays with status_int = 1 under one main record. p_objRecordArr
        /// stays null when the id is not positive, the privilege check fails, or no rows come back.
        /// An empty result is null, never a zero-length array.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInhjalririaHistoryRecords(IPrincipal p_objPrincipal, long p_longMainSeqID, out clsInhjalririaHistory_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngResultValue = 0;
            // The delete methods refuse only 0, but this guard refuses every id of 0 or less.
            if (p_longMainSeqID <= 0)
            {
                return lngResultValue;
            }
            

            try
            {
                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhjalririaHistoryRecords");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }

                // Rows come with the newest checkupdate_dat first. Rows that share a checkup date
                // are sorted by inhjalririadate_dat ascending, because desc applies only to the
                // first key. The \r\n and the indentation inside the literal are plain whitespace
                // to the SQL parser.
                string strSql = "select seqid_int,inhabitantcode_chr,checkupdate_dat,inhjalririadate_dat,outhjalririadate_dat,reason_vchr,hjalririaname_vchr,inpatientid_vchr\r\n                               from t_cs_inhjalririahistory\r\n                              where mainseqid_int = ? and\r\n                                    status_int = 1\r\n                                order by checkupdate_dat desc,inhjalririadate_dat";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objSaveParam);

                // The single ? filters on mainseqid_int, so every returned row belongs to the one
                // parent record named by the caller.
                objSaveParam[0].Value = p_longMainSeqID;


                DataTable dtblRecord = null;
                // The array is built only when this code is positive and the table has at least
                // one row. A query that finds zero rows therefore returns a positive code with
                // p_objRecordArr still null.
                lngResultValue = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtblRecord, objSaveParam);

                objHRPTableService.Dispose();

                if (lngResultValue > 0 && dtblRecord != null && dtblRecord.Rows.Count > 0)
                {
                    // The array is sized from Rows.Count, and the loop runs over that same length.
                    // Element i is row i, in the order set by the order by clause.
                    p_objRecordArr = new clsInhjalririaHistory_VO[dtblRecord.Rows.Count];

                    DataRow objDr = null;
                    clsInhjalririaHistory_VO objEntity = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objDr = dtblRecord.Rows[i];
                        objEntity = new clsInhjalririaHistory_VO();

                        // Convert.ToInt64 and Convert.ToDateTime throw on DBNull, so a null
                        // seqid_int or any null date column, including outhjalririadate_dat, ends
                        // in the catch block. ToString on a DBNull text column gives an empty
                        // string instead.
                        objEntity.m_lngSEQID_INT = Convert.ToInt64(objDr["seqid_int"]);
                        objEntity.m_strINHABITANTCODE_CHR = objDr["inhabitantcode_chr"].ToString();
                        objEntity.m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(objDr["checkupdate_dat"]);
                        objEntity.m_dtmINHJALRIRIADATE_DAT = Convert.ToDateTime(objDr["inhjalririadate_dat"]);
                        objEntity.m_dtmOUTHJALRIRIADATE_DAT = Convert.ToDateTime(objDr["outhjalririadate_dat"]);
                        objEntity.m_strREASON_VCHR = objDr["reason_vchr"].ToString();
                        objEntity.m_strHJALRIRIANAME_VCHR = objDr["hjalririaname_vchr"].ToString();
                        objEntity.m_strINPATIENTID_VCHR = objDr["inpatientid_vchr"].ToString();

                        p_objRecordArr[i] = objEntity;
                    }
                }

            }
            catch (Exception objEx)
            {
                // If a row fails to convert, the elements before it are already filled and the
                // later ones stay null. That array is still what the caller receives through the
                // out parameter.
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
            }

            return lngResultValue;
        }
        #endregion

        #region 类接口 新增病史记录 [IN_L_3]---m_lngInsertInhjalririaHistoryRecord
        /// <summary>
        /// Adds one hjalriria stay under a new id and returns that id in p_lngSeqId. The row is
        /// written with status_int = 1, which is what the list query filters on.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertInhjalririaHistoryRecord(IPrincipal p_objPrincipal, clsInhjalririaHistory_VO p_objRecord, out long p_lngSeqId)
        {
            // p_lngSeqId is 0 on every early return that comes before the sequence call, so a 0
            // there means no id was reserved.
            p_lngSeqId = 0;

            long lngResultValue = 0;

            // Only a null record is refused up front. Field values such as m_lngMAINSEQID_INT or
            // the strings are passed through unchecked.
            if (p_objRecord == null)
            {
                return lngResultValue;
            }

            try
            {

                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngInsertInhjalririaHistoryRecord");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }

                // The new id comes from the sequence seq_inhjalririacure before the insert runs.
                // From here on p_lngSeqId keeps that id even if the insert later fails or throws,
                // so success has to be read from the return value, not from a non-zero id.
                lngResultValue = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_inhjalririacure", out p_lngSeqId);

                // Either a non-positive code or a non-positive id stops the insert. If the
                // sequence call returns a positive code but id 0, that positive code is returned
                // with nothing written.
                if (lngResultValue <= 0 || p_lngSeqId <= 0)
                {
                    return lngResultValue;
                }


                // The ten ? marks bind in this order: seqid_int, mainseqid_int,
                // inhabitantcode_chr, checkupdate_dat, then inhjalririadate_dat,
                // outhjalririadate_dat, reason_vchr, hjalririaname_vchr, inpatientid_vchr and
                // createordoctorid_chr. status_int is the literal 1 and createdate_dat is sysdate.
                // Adding a column means adding both a ? and a parameter at the matching index.
                string strSql = "insert into t_cs_inhjalririahistory\r\n                                    (seqid_int,mainseqid_int,inhabitantcode_chr,checkupdate_dat,status_int,inhjalririadate_dat,outhjalririadate_dat,reason_vchr,hjalririaname_vchr,\r\n                                     inpatientid_vchr,createordoctorid_chr,createdate_dat) values(?,?,?,?,1,?,?,?,?,?,?,sysdate)";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(10, out objSaveParam);

                objSaveParam[0].Value = p_lngSeqId;
                objSaveParam[1].Value = p_objRecord.m_lngMAINSEQID_INT;
                objSaveParam[2].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                // Only the three date parameters are typed DbType.DateTime explicitly. The id and
                // string parameters keep whatever type CreateDatabaseParameter gave them.
                objSaveParam[3].DbType = DbType.DateTime;
                objSaveParam[3].Value = p_objRecord.m_dtmCHECKUPDATE_DAT;
                objSaveParam[4].DbType = DbType.DateTime;
                objSaveParam[4].Value = p_objRecord.m_dtmINHJALRIRIADATE_DAT;
                objSaveParam[5].DbType = DbType.DateTime;
                objSaveParam[5].Value = p_objRecord.m_dtmOUTHJALRIRIADATE_DAT;
                objSaveParam[6].Value = p_objRecord.m_strREASON_VCHR;
                objSaveParam[7].Value = p_objRecord.m_strHJALRIRIANAME_VCHR;
                objSaveParam[8].Value = p_objRecord.m_strINPATIENTID_VCHR;
                // The creator id is read from m_strCREATEDOTROID_CHR and written to
                // createordoctorid_chr.
                objSaveParam[9].Value = p_objRecord.m_strCREATEDOTROID_CHR;

                long lngRecAffected = 0;
                lngResultValue = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecAffected, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
            }
            finally
            {
                // Setting the parameter to null clears only this method's copy of the reference.
                // The caller's object is unaffected, because the reference itself is passed by
                // value.
                p_objRecord = null;
            }
            return lngResultValue;
        }
        #endregion

        #region 类接口 对病史记录 修改操作 [IN_L_4]---m_lngUpdateInhjalririaHistoryRecord
        /// <summary>
        /// Updates the editable fields of one hjalriria stay by seqid_int. mainseqid_int,
        /// inhabitantcode_chr, checkupdate_dat and the creator columns are not in the set list, so
        /// they keep their inserted values.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateInhjalririaHistoryRecord(IPrincipal p_objPrincipal, clsInhjalririaHistory_VO p_objRecord)
        {
            long lngResultValue = 0;

            if (p_objRecord == null)
            {
                return lngResultValue;
            }

            try
            {
                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateInhjalririaHistoryRecord");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }
                
                // There are seven ? marks: six set values, then seqid_int last in the where
                // clause, which is why m_lngSEQID_INT sits at index 6. No guard checks
                // m_lngSEQID_INT, so a record carrying an unknown id runs the update and changes
                // no row.
                string strSql = "update t_cs_InhjalririaHistory\r\n                                        set inhjalririadate_dat = ?,\r\n                                           outhjalririadate_dat = ?,\r\n                                           reason_vchr = ?,\r\n                                           hjalririaname_vchr = ?,\r\n                                           inpatientid_vchr = ?,\r\n                                           lastmodifydotorid_chr = ?,\r\n                                           lastmodifydate_dat = sysdate\r\n                                         where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(7, out objSaveParam);

                objSaveParam[0].DbType = DbType.DateTime;
                objSaveParam[0].Value = p_objRecord.m_dtmINHJALRIRIADATE_DAT;
                objSaveParam[1].DbType = DbType.DateTime;
                objSaveParam[1].Value = p_objRecord.m_dtmOUTHJALRIRIADATE_DAT;
                objSaveParam[2].Value = p_objRecord.m_strREASON_VCHR;
                objSaveParam[3].Value = p_objRecord.m_strHJALRIRIANAME_VCHR;
                objSaveParam[4].Value = p_objRecord.m_strINPATIENTID_VCHR;
                // The modifier id comes from m_strMODIFYDOTROID_CHR and lands in
                // lastmodifydotorid_chr. The mixed-case table name in this statement is an
                // unquoted identifier, so it names the same table as the lower-case one in the
                // insert.
                objSaveParam[5].Value = p_objRecord.m_strMODIFYDOTROID_CHR;
                objSaveParam[6].Value = p_objRecord.m_lngSEQID_INT;

                long lngRecAffected = 0;
                lngResultValue = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecAffected, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
            }
            finally
            {
                p_objRecord = null;
            }

            return lngResultValue;
        }
        #endregion

        #region 类接口 对病史记录 删除操作 [IN_L_5]---m_lngDelInhjalririaHistoryRecord
        /// <summary>
        /// Marks one hjalriria stay as deleted. It has the same guard, return values and positional
        /// order (deleting user, then id) as m_lngDelCheckUpRecord.
        /// </summary>
        [AutoComplete]
        public long m_lngDelInhjalririaHistoryRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strDeleteUserID)
        {
            long lngResultValue = 0;
            if (p_lngSeqId == 0)
            {
                return lngResultValue;
            }
            

            try
            {
                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDelInhjalririaHistoryRecord");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }


                // status_int = 0 is what hides the row from m_lngGetInhjalririaHistoryRecords,
                // which reads only status_int = 1.
                string m_strDelSql = "update t_cs_InhjalririaHistory set status_int = 0,lastmodifydate_dat = sysdate,deletedoctorid_chr = ?,deletedate_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objSaveParam);

                // p_strDeleteUserID goes into deletedoctorid_chr here, whereas the checkup delete
                // writes the same argument into deleteuserid_chr.
                objSaveParam[0].Value = p_strDeleteUserID;
                objSaveParam[1].Value = p_lngSeqId;


                long lngRecAffected = 0;
                lngResultValue = objHRPTableService.lngExecuteParameterSQL(m_strDelSql, out lngRecAffected, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
            }

            return lngResultValue;
        }
        #endregion

        #region 类曾接口 获取病床史记录 [IN_L_6]---m_lngGetFamilyBedHistoryRecords
        /// <summary>
        /// Lists home sickbed stays with status_int = 1 for one main record. The null-on-empty
        /// contract is the same as m_lngGetInhjalririaHistoryRecords, but there is no order by here.
        /// </summary>
        [AutoComplete]
        public long m_lngGetFamilyBedHistoryRecords(IPrincipal p_objPrincipal, long p_longMainSeqID, out clsFamilyBedHistory_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngResultValue = 0;
            if (p_longMainSeqID <= 0)
            {
                return lngResultValue;
            }



            try
            {
                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetFamilyBedHistoryRecords");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }


                // With no order by, row order is whatever the database returns and is not
                // guaranteed to stay the same between calls.
                string strSql = "select seqid_int,inhabitantcode_chr,checkupdate_dat,createbeddate_dat,deletebeddate_dat,reason_vchr,hjalririaname_vchr,inpatientid_vchr\r\n                                   from t_cs_familybedhistory\r\n                                  where mainseqid_int = ? and\r\n                                        status_int = 1";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objSaveParam);

                objSaveParam[0].Value = p_longMainSeqID;


                DataTable dtblRecord = null;
                lngResultValue = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtblRecord, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;

                // As in the hjalriria reader, a positive code with zero rows leaves the out array
                // null.
                if (lngResultValue > 0 && dtblRecord != null && dtblRecord.Rows.Count > 0)
                {
                    p_objRecordArr = new clsFamilyBedHistory_VO[dtblRecord.Rows.Count];

                    DataRow objDr = null;
                    clsFamilyBedHistory_VO objEntity = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objDr = dtblRecord.Rows[i];
                        objEntity = new clsFamilyBedHistory_VO();

                        objEntity.m_lngSEQID_INT = Convert.ToInt64(objDr["seqid_int"]);
                        objEntity.m_strINHABITANTCODE_CHR = objDr["inhabitantcode_chr"].ToString();
                        // checkupdate_dat has no DBNull check either, so a null there also throws
                        // into the catch.
                        objEntity.m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(objDr["checkupdate_dat"]);
                        // A null creation date throws and is handled in the catch block. A null
                        // removal date, for a bed still open, becomes DateTime.MinValue.
                        objEntity.m_dtmCREATEBEDDATE_DAT = Convert.ToDateTime(objDr["createbeddate_dat"]);
                        objEntity.m_dtmDELETEBEDDATE_DAT = objDr["deletebeddate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objDr["deletebeddate_dat"]);
                        objEntity.m_strREASON_VCHR = objDr["reason_vchr"].ToString();
                        objEntity.m_strHJALRIRIANAME_VCHR = objDr["hjalririaname_vchr"].ToString();
                        objEntity.m_strINPATIENTID_VCHR = objDr["inpatientid_vchr"].ToString();

                        p_objRecordArr[i] = objEntity;
                    }
                }

            }
            catch (Exception objEx)
            {
                // A conversion failure partway through leaves the array filled up to the failing
                // row and null after it, and that array is still returned.
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
                objLogTextErr = null;
            }

            return lngResultValue;
        }
        #endregion

        #region 类接口 新增病床史记录 [IN_L_7]---m_lngInsertFamilyBedHistoryRecord
        /// <summary>
        /// Adds one home sickbed stay. It refuses a null record, checks privilege, takes an id from
        /// seq_familybedhistory and then inserts the row with status_int = 1 and sysdate as
        /// createdate_dat. p_lngSeqId holds the new id from the sequence call onward, whether or
        /// not the insert succeeds.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertFamilyBedHistoryRecord(IPrincipal p_objPrincipal, clsFamilyBedHistory_VO p_objRecord, out long p_lngSeqId)
        {
            p_lngSeqId = 0;

            long lngResultValue = 0;

            if (p_objRecord == null)
            {
                return lngResultValue;
            }

            try
            {

                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngInsertFamilyBedHistoryRecord");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }

                lngResultValue = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_familybedhistory", out p_lngSeqId);

                if (lngResultValue <= 0 || p_lngSeqId <= 0)
                {
                    return lngResultValue;
                }


                // The layout is the same ten positions as the hjalriria insert, with
                // createbeddate_dat and deletebeddate_dat at indexes 4 and 5.
                string strSql = "insert into t_cs_familybedhistory\r\n                                    (seqid_int,mainseqid_int,inhabitantcode_chr,checkupdate_dat,status_int,createbeddate_dat,deletebeddate_dat,reason_vchr,hjalririaname_vchr,\r\n                                     inpatientid_vchr,createordoctorid_chr,createdate_dat) values(?,?,?,?,1,?,?,?,?,?,?,sysdate)";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(10, out objSaveParam);

                objSaveParam[0].Value = p_lngSeqId;
                objSaveParam[1].Value = p_objRecord.m_lngMAINSEQID_INT;
                objSaveParam[2].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objSaveParam[3].DbType = DbType.DateTime;
                objSaveParam[3].Value = p_objRecord.m_dtmCHECKUPDATE_DAT;
                objSaveParam[4].DbType = DbType.DateTime;
                objSaveParam[4].Value = p_objRecord.m_dtmCREATEBEDDATE_DAT;
                objSaveParam[5].DbType = DbType.DateTime;
                // m_dtmDELETEBEDDATE_DAT is bound as a date as it stands. A DateTime.MinValue
                // coming back from the reader for an open bed is therefore written as that date,
                // not as a database null.
                objSaveParam[5].Value = p_objRecord.m_dtmDELETEBEDDATE_DAT;
                objSaveParam[6].Value = p_objRecord.m_strREASON_VCHR;
                objSaveParam[7].Value = p_objRecord.m_strHJALRIRIANAME_VCHR;
                objSaveParam[8].Value = p_objRecord.m_strINPATIENTID_VCHR;
                objSaveParam[9].Value = p_objRecord.m_strCREATEDOTROID_CHR;

                long lngRecAffected = 0;
                lngResultValue = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecAffected, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
            }
            finally
            {
                p_objRecord = null;
            }
            return lngResultValue;
        }
        #endregion

        #region 类接口 对病床史记录 修改操作 [IN_L_8]---m_lngUpdateFamilyBedHistoryRecord
        /// <summary>
        /// Rewrites the bed dates, reason, hjalririaname, inpatient id and modifier of one home
        /// sickbed stay by seqid_int, and stamps lastmodifydate_dat with sysdate. mainseqid_int,
        /// inhabitantcode_chr, checkupdate_dat and status_int are not in the set list and keep
        /// their values.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateFamilyBedHistoryRecord(IPrincipal p_objPrincipal, clsFamilyBedHistory_VO p_objRecord)
        {
            long lngResultValue = 0;

            if (p_objRecord == null)
            {
                return lngResultValue;
            }

            try
            {
                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateFamilyBedHistoryRecord");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }


                // seqid_int is the seventh ? and so is bound at index 6, after the six set values.
                string strSql = "update t_cs_familybedhistory\r\n                                        set createbeddate_dat = ?,\r\n                                           deletebeddate_dat = ?,\r\n                                           reason_vchr = ?,\r\n                                           hjalririaname_vchr = ?,\r\n                                           inpatientid_vchr = ?,\r\n                                           lastmodifydotorid_chr = ?,\r\n                                           lastmodifydate_dat = sysdate\r\n                                         where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(7, out objSaveParam);

                // Both bed dates are typed DbType.DateTime. As in the insert, a MinValue removal
                // date is written as a date, not as null.
                objSaveParam[0].DbType = DbType.DateTime;
                objSaveParam[0].Value = p_objRecord.m_dtmCREATEBEDDATE_DAT;
                objSaveParam[1].DbType = DbType.DateTime;
                objSaveParam[1].Value = p_objRecord.m_dtmDELETEBEDDATE_DAT;
                objSaveParam[2].Value = p_objRecord.m_strREASON_VCHR;
                objSaveParam[3].Value = p_objRecord.m_strHJALRIRIANAME_VCHR;
                objSaveParam[4].Value = p_objRecord.m_strINPATIENTID_VCHR;
                objSaveParam[5].Value = p_objRecord.m_strMODIFYDOTROID_CHR;
                objSaveParam[6].Value = p_objRecord.m_lngSEQID_INT;

                long lngRecAffected = 0;
                lngResultValue = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecAffected, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
            }
            finally
            {
                p_objRecord = null;
            }

            return lngResultValue;
        }
        #endregion

        #region 类接口 对病床史记录 删除操作 [IN_L_9]---m_lngDelFamilyBedHistoryRecord
        /// <summary>
        /// Soft-deletes one home sickbed stay by setting status_int = 0, which drops it from
        /// m_lngGetFamilyBedHistoryRecords. The deleting user goes into deletedoctorid_chr, and
        /// both lastmodifydate_dat and deletedate_dat take sysdate. Id 0 returns 0 without a query,
        /// but negative ids are not refused.
        /// </summary>
        [AutoComplete]
        public long m_lngDelFamilyBedHistoryRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strDeleteUserID)
        {
            long lngResultValue = 0;
            if (p_lngSeqId == 0)
            {
                return lngResultValue;
            }


            try
            {
                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDelFamilyBedHistoryRecord");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }


                string m_strDelSql = "update t_cs_familybedhistory set status_int = 0,lastmodifydate_dat = sysdate,deletedoctorid_chr = ?,deletedate_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objSaveParam);

                objSaveParam[0].Value = p_strDeleteUserID;
                objSaveParam[1].Value = p_lngSeqId;


                long lngRecAffected = 0;
                lngResultValue = objHRPTableService.lngExecuteParameterSQL(m_strDelSql, out lngRecAffected, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
            }

            return lngResultValue;
        }
        #endregion

        #region 类曾接口 获取主要使用药物记录 [IN_L_10]---m_lngGetMainUseMedicineRecords
        /// <summary>
        /// Lists main medicine rows with status_int = 1 under one main record as
        /// clsMainUseMedicine_VO objects, with no order by. p_objRecordArr stays null for an id of
        /// 0 or less, a failed privilege check, a non-positive query code or zero rows.
        /// </summary>
        [AutoComplete]
        public long m_lngGetMainUseMedicineRecords(IPrincipal p_objPrincipal, long p_longMainSeqID, out clsMainUseMedicine_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngResultValue = 0;
            if (p_longMainSeqID <= 0)
            {
                return lngResultValue;
            }



            try
            {
                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetMainUseMedicineRecords");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }


                string strSql = "select seqid_int,inhabitantcode_chr,checkupdate_dat,medication_vchr,usage_vchr,dosage_vchr,time_vchr,compliance_vchr\r\n                                   from t_cs_mainusemedicine\r\n                                  where mainseqid_int = ? and\r\n                                        status_int = 1";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objSaveParam);

                objSaveParam[0].Value = p_longMainSeqID;


                DataTable dtblRecord = null;
                lngResultValue = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtblRecord, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;

                // The same three conditions as the other readers decide whether the array is
                // built; a positive code with no rows returns null data.
                if (lngResultValue > 0 && dtblRecord != null && dtblRecord.Rows.Count > 0)
                {
                    p_objRecordArr = new clsMainUseMedicine_VO[dtblRecord.Rows.Count];

                    DataRow objDr = null;
                    clsMainUseMedicine_VO objEntity = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objDr = dtblRecord.Rows[i];
                        objEntity = new clsMainUseMedicine_VO();

                        objEntity.m_lngSEQID_INT = Convert.ToInt64(objDr["seqid_int"]);
                        objEntity.m_strINHABITANTCODE_CHR = objDr["inhabitantcode_chr"].ToString();
                        // Only seqid_int and checkupdate_dat go through Convert and throw on
                        // DBNull. The text columns become empty strings when null.
                        objEntity.m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(objDr["checkupdate_dat"]);
                        objEntity.m_strMEDICATION_VCHR = objDr["medication_vchr"].ToString();
                        objEntity.m_strUSAGE_VCHR = objDr["usage_vchr"].ToString();
                        objEntity.m_strDOSAGE_VCHR = objDr["dosage_vchr"].ToString();
                        objEntity.m_strTIME_VCHR = objDr["time_vchr"].ToString();
                        objEntity.m_strCOMPLIANCE_VCHR = objDr["compliance_vchr"].ToString();

                        p_objRecordArr[i] = objEntity;
                    }
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
                objLogTextErr = null;
            }

            return lngResultValue;
        }
        #endregion

        #region 类接口 新增主要药物史记录 [IN_L_11]---m_lngInsertMainUseMedicineRecord
        /// <summary>
        /// Adds one main medicine row under an id from seq_mainusemedicine. It has the same null
        /// guard, privilege check and out-id behaviour as the other two inserts, and writes
        /// status_int = 1 and sysdate as createdate_dat.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertMainUseMedicineRecord(IPrincipal p_objPrincipal, clsMainUseMedicine_VO p_objRecord, out long p_lngSeqId)
        {
            p_lngSeqId = 0;

            long lngResultValue = 0;

            if (p_objRecord == null)
            {
                return lngResultValue;
            }

            try
            {

                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngInsertMainUseMedicineRecord");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }

                lngResultValue = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_mainusemedicine", out p_lngSeqId);

                if (lngResultValue <= 0 || p_lngSeqId <= 0)
                {
                    return lngResultValue;
                }


                // The only date here is checkupdate_dat, so index 3 is the only parameter typed
                // DbType.DateTime. Indexes 4 to 8 carry the five text fields, and index 9 carries
                // the creator.
                string strSql = "insert into t_cs_mainusemedicine\r\n                                    (seqid_int,mainseqid_int,inhabitantcode_chr,checkupdate_dat,status_int,medication_vchr,usage_vchr,dosage_vchr,time_vchr,compliance_vchr,\r\n                                     createordoctorid_chr,createdate_dat) values(?,?,?,?,1,?,?,?,?,?,?,sysdate)";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(10, out objSaveParam);

                objSaveParam[0].Value = p_lngSeqId;
                objSaveParam[1].Value = p_objRecord.m_lngMAINSEQID_INT;
                objSaveParam[2].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objSaveParam[3].DbType = DbType.DateTime;
                objSaveParam[3].Value = p_objRecord.m_dtmCHECKUPDATE_DAT;
                objSaveParam[4].Value = p_objRecord.m_strMEDICATION_VCHR;
                objSaveParam[5].Value = p_objRecord.m_strUSAGE_VCHR;
                objSaveParam[6].Value = p_objRecord.m_strDOSAGE_VCHR;
                objSaveParam[7].Value = p_objRecord.m_strTIME_VCHR;
                objSaveParam[8].Value = p_objRecord.m_strCOMPLIANCE_VCHR;
                objSaveParam[9].Value = p_objRecord.m_strCREATEDOTROID_CHR;

                long lngRecAffected = 0;
                lngResultValue = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecAffected, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
            }
            finally
            {
                p_objRecord = null;
            }
            return lngResultValue;
        }
        #endregion

        #region 类接口 对主要药物史记录 修改操作 [IN_L_12]---m_lngUpdateMainUseMedicineRecord
        /// <summary>
        /// Rewrites the five text fields and the modifier of one main medicine row by seqid_int,
        /// and sets lastmodifydate_dat to sysdate. checkupdate_dat, mainseqid_int,
        /// inhabitantcode_chr and status_int are not in the set list.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateMainUseMedicineRecord(IPrincipal p_objPrincipal, clsMainUseMedicine_VO p_objRecord)
        {
            long lngResultValue = 0;

            if (p_objRecord == null)
            {
                return lngResultValue;
            }

            try
            {
                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateMainUseMedicineRecord");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }


                // The extra spaces after medication_vchr = ? inside the literal are whitespace to
                // SQL and change nothing. Binding is still by position, with seqid_int at index 6.
                string strSql = "update t_cs_mainusemedicine\r\n                                        set medication_vchr = ?,            \r\n                                            usage_vchr = ?,\r\n                                           dosage_vchr = ?,\r\n                                           time_vchr = ?,\r\n                                           compliance_vchr = ?,\r\n                                           lastmodifydotorid_chr = ?,\r\n                                           lastmodifydate_dat = sysdate\r\n                                         where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(7, out objSaveParam);

                objSaveParam[0].Value = p_objRecord.m_strMEDICATION_VCHR;
                objSaveParam[1].Value = p_objRecord.m_strUSAGE_VCHR;
                objSaveParam[2].Value = p_objRecord.m_strDOSAGE_VCHR;
                objSaveParam[3].Value = p_objRecord.m_strTIME_VCHR;
                objSaveParam[4].Value = p_objRecord.m_strCOMPLIANCE_VCHR;
                objSaveParam[5].Value = p_objRecord.m_strMODIFYDOTROID_CHR;
                objSaveParam[6].Value = p_objRecord.m_lngSEQID_INT;

                long lngRecAffected = 0;
                lngResultValue = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRecAffected, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
            }
            finally
            {
                p_objRecord = null;
            }

            return lngResultValue;
        }
        #endregion

        #region 类接口 对主要药物史记录 删除操作 [IN_L_13]---m_lngDelMainUseMedicineRecord
        /// <summary>
        /// Soft-deletes one main medicine row by setting status_int = 0, which hides it from
        /// m_lngGetMainUseMedicineRecords. The deleting user goes into deletedoctorid_chr, and both
        /// date columns take sysdate. Only id 0 is refused before the privilege check.
        /// </summary>
        [AutoComplete]
        public long m_lngDelMainUseMedicineRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strDeleteUserID)
        {
            long lngResultValue = 0;
            if (p_lngSeqId == 0)
            {
                return lngResultValue;
            }


            try
            {
                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDelMainUseMedicineRecord");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }


                string m_strDelSql = "update t_cs_mainusemedicine set status_int = 0,lastmodifydate_dat = sysdate,deletedoctorid_chr = ?,deletedate_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objSaveParam);

                objSaveParam[0].Value = p_strDeleteUserID;
                objSaveParam[1].Value = p_lngSeqId;


                long lngRecAffected = 0;
                lngResultValue = objHRPTableService.lngExecuteParameterSQL(m_strDelSql, out lngRecAffected, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
            }

            return lngResultValue;
        }
        #endregion

        #region 类曾接口 获取未按计划预防接种异常记录 [IN_L_18]---m_lngGetUnLayOutVaccinateRecords
        /// <summary>
        /// Lists t_cs_unlayoutvaccinate rows with status_int = 1 for one main record as
        /// clsUnLayOutVaccinate_VO objects, with no order by. It has the same null-array contract
        /// as the other readers: null for a non-positive id, a failed privilege check or zero rows,
        /// and a positive code with null data when nothing matches.
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnLayOutVaccinateRecords(IPrincipal p_objPrincipal, long p_longMainSeqID, out clsUnLayOutVaccinate_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngResultValue = 0;
            if (p_longMainSeqID <= 0)
            {
                return lngResultValue;
            }



            try
            {
                lngResultValue = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetUnLayOutVaccinateRecords");
                if (lngResultValue <= 0)
                {
                    return lngResultValue;
                }


                string strSql = "select seqid_int,inhabitantcode_chr,checkupdate_dat,name_vchr,date_dat,hjalririaname_vchr\r\n                                   from t_cs_unlayoutvaccinate\r\n                                  where mainseqid_int = ? and\r\n                                        status_int = 1";
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objSaveParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objSaveParam);

                objSaveParam[0].Value = p_longMainSeqID;


                DataTable dtblRecord = null;
                lngResultValue = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtblRecord, objSaveParam);

                objHRPTableService.Dispose();
                objHRPTableService = null;

                // For example, a parent id with two live rows yields a two-element array, while an
                // id with only status_int = 0 rows yields null.
                if (lngResultValue > 0 && dtblRecord != null && dtblRecord.Rows.Count > 0)
                {
                    p_objRecordArr = new clsUnLayOutVaccinate_VO[dtblRecord.Rows.Count];

                    DataRow objDr = null;
                    clsUnLayOutVaccinate_VO objEntity = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objDr = dtblRecord.Rows[i];
                        objEntity = new clsUnLayOutVaccinate_VO();

                        objEntity.m_lngSEQID_INT = Convert.ToInt64(objDr["seqid_int"]);
                        objEntity.m_strINHABITANTCODE_CHR = objDr["inhabitantcode_chr"].ToString();
                        objEntity.m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(objDr["checkupdate_dat"]);
                        objEntity.m_strNAME_VCHR = objDr["name_vchr"].ToString();
                        // date_dat is converted with no DBNull check, like checkupdate_dat, so a
                        // null in either one throws into the catch. name_vchr and
                        // hjalririaname_vchr become empty strings when null.
                        objEntity.m_dtmDATE_DAT = Convert.ToDateTime(objDr["date_dat"]);
                        objEntity.m_strHJALRIRIANAME_VCHR = objDr["hjalririaname_vchr"].ToString();

                        p_objRecordArr[i] = objEntity;
                    }
                }

            }
            catch (Exception objEx)
            {
                // After such an exception the returned array may hold the rows converted before
                // the failure, with nulls after it.
                clsLogText objLogTextErr = new clsLogText();
                objLogTextErr.LogError(objEx);
                objLogTextErr = null;
            }

            return lngResultValue;
        }
        #endregion

        #endregion
    }
}
