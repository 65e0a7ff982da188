/*
 * Reads, adds, edits and soft-deletes repeat interview records in t_cs_againinterviewrecord, each
 * keyed by seqid_int and tied to an inhabitant code and a yc_int count. Each public method first
 * checks its arguments, then asks m_lngCheckCallPrivilege whether the caller may run it, and goes
 * on only on a positive result. It then opens a clsHRPTableService, binds positional ? parameters
 * in the exact order of the SQL text, runs the statement and disposes the service. Insert and
 * update, after their main statement changes a row, also copy the saved fields into
 * t_cs_againinterview_history through the same service. Delete sets status_int to 0, and every
 * read here filters on status_int = 1, so deleted rows stop appearing. A caller can list active
 * interview dates with m_lngGetAgainInterviewCheckDateList and pass one of those strings back to
 * m_lngGetAgainInterviewRecordByCheckDate.
 */
using System;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Data;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        /// <summary>
        /// 取再次访谈记录
        /// </summary>
        /// <param name="p_objPirvinci"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_intPregCount"></param>
        /// <param name="p_objVOArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAgainInterviewRecord(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsAgainInterviewRecord_VO[] p_objVOArr)
        {
            // The out array stays null unless at least one row is read, and the result starts at
            // 0, which means nothing was done.
            p_objVOArr = null;
            long m_lngRes = 0;

            // An empty inhabitant code or a count of 0 or below returns 0 at once, before any
            // privilege check or database access.
            if (string.IsNullOrEmpty(p_strInhabitantID) || p_intPregCount <= 0)
            {
                return m_lngRes;
            }

            // The privilege result is returned unchanged when it is 0 or negative. This call sits
            // outside the try, so an exception it throws is not logged here.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetAgainInterviewRecord");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }

            try
            {

                // The (+) is Oracle outer-join syntax, so a record whose interview doctor has no
                // employee row is still returned, with a null name. status_int = 1 hides
                // soft-deleted rows, and rows come newest interview first.
                string m_strSQL = @"select a.seqid_int,a.inhabitantcode_vchr,a.yc_int,a.yz_vchr,a.zs_vchr,a.gdgd_vchr,a.fw_vchr,a.txl_vchr,a.tz_vchr,a.xy_vchr,
                                            a.xhdbz_vchr,a.ndb_vchr,a.qtjc_vchr,a.fl_int,a.flyc_vchr,a.zd_vchr,a.zz_int,a.zzyy_vchr,a.zzjg_vchr,a.xcsfrq_dat,
                                            a.interviewdoctorid_chr,a.interviewdate_dat,a.createdoctorid_chr,a.createdate_dat,a.lastmodifydoctorid_chr,
                                            a.lastmodifydate_dat,c.lastname_vchr interviewdoctorname
                                    from   t_cs_againinterviewrecord a,t_bse_employee c
                                   where   a.interviewdoctorid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_vchr = ?
                                     and   a.yc_int = ?
                                     and   a.status_int = 1 order by a.interviewdate_dat desc";


                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objParameters = null;
                // The parameter count must equal the number of ? marks in the SQL. Values bind by
                // position: [0] is the inhabitant code and [1] is the yc_int count.
                m_objHRPTableService.CreateDatabaseParameter(2, out m_objParameters);
                m_objParameters[0].Value = p_strInhabitantID;
                m_objParameters[1].Value = p_intPregCount;
                DataTable m_objDataTable = new DataTable();
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(m_strSQL, out m_objDataTable, m_objParameters);
                m_objParameters = null;
                // The service is disposed before the rows are mapped, because the DataTable is
                // already filled and the mapping below needs no connection.
                m_objHRPTableService.Dispose(); m_objHRPTableService = null;
                // A query that succeeds but matches no row returns a positive result with the
                // array still null, so callers must test the array as well as the result.
                if (m_lngRes > 0 && m_objDataTable.Rows.Count > 0)
                {
                    // The array has one element per row, in the query's newest-first order.
                    p_objVOArr = new clsAgainInterviewRecord_VO[m_objDataTable.Rows.Count];
                    for (int i = 0; i < m_objDataTable.Rows.Count; i++)
                    {
                        DataRow m_objRow = m_objDataTable.Rows[i];
                        p_objVOArr[i] = new clsAgainInterviewRecord_VO();
                        // The DataRow indexer falls back to a case-insensitive column match, so
                        // these upper-case names and the lower-case alias below both find the
                        // columns Oracle returns.
                        p_objVOArr[i].m_strINHABITANTCODE_VCHR = m_objRow["INHABITANTCODE_VCHR"].ToString();
                        p_objVOArr[i].m_lngSEQID_INT = Convert.ToInt64(m_objRow["SEQID_INT"]);
                        p_objVOArr[i].m_intYC_INT = Convert.ToInt32(m_objRow["YC_INT"]);
                        // Only some text fields are trimmed. The others keep any padding exactly
                        // as stored.
                        p_objVOArr[i].m_strYZ_VCHR = m_objRow["YZ_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_strZS_VCHR = m_objRow["ZS_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_strGDGD_VCHR = m_objRow["GDGD_VCHR"].ToString();
                        p_objVOArr[i].m_strFW_VCHR = m_objRow["FW_VCHR"].ToString();
                        p_objVOArr[i].m_strTXL_VCHR = m_objRow["TXL_VCHR"].ToString();
                        p_objVOArr[i].m_strTZ_VCHR = m_objRow["TZ_VCHR"].ToString();
                        p_objVOArr[i].m_strXY_VCHR = m_objRow["XY_VCHR"].ToString();
                        p_objVOArr[i].m_strXHDBZ_VCHR = m_objRow["XHDBZ_VCHR"].ToString();
                        p_objVOArr[i].m_strNDB_VCHR = m_objRow["NDB_VCHR"].ToString();
                        p_objVOArr[i].m_strQTJC_VCHR = m_objRow["QTJC_VCHR"].ToString().Trim();
                        // Convert.ToInt32 and Convert.ToDateTime throw on DBNull. A null in
                        // FL_INT, ZZ_INT or a date column therefore leaves the loop through the
                        // catch, with the elements already filled kept, later elements null and
                        // the positive query result returned.
                        p_objVOArr[i].m_intFL_INT = Convert.ToInt32(m_objRow["FL_INT"]);
                        p_objVOArr[i].m_strFLYC_VCHR = m_objRow["FLYC_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_strZD_VCHR = m_objRow["ZD_VCHR"].ToString();
                        p_objVOArr[i].m_intZZ_INT = Convert.ToInt32(m_objRow["ZZ_INT"]);
                        p_objVOArr[i].m_strZZYY_VCHR = m_objRow["ZZYY_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_strZZJG_VCHR = m_objRow["ZZJG_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_dtmXCSFRQ_DAT = Convert.ToDateTime(m_objRow["XCSFRQ_DAT"]);
                        p_objVOArr[i].m_strINTERVIEWDOCTORID_CHR = m_objRow["INTERVIEWDOCTORID_CHR"].ToString();
                        // When the outer join found no employee, the name column is DBNull, whose
                        // ToString gives an empty string.
                        p_objVOArr[i].m_strINTERVIEWDOCTORNAME_VCHR = m_objRow["interviewdoctorname"].ToString();
                        p_objVOArr[i].m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(m_objRow["INTERVIEWDATE_DAT"]);
                        p_objVOArr[i].m_strCREATEDOCTORID_CHR = m_objRow["CREATEDOCTORID_CHR"].ToString().Trim();
                        p_objVOArr[i].m_dtmCREATEDATE_DAT = Convert.ToDateTime(m_objRow["CREATEDATE_DAT"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch only logs the error. m_lngRes keeps the last value assigned, which is
                // the query result or the privilege result.
                clsLogText m_objLog = new clsLogText();
                m_objLog.LogError(ex);
                m_objLog = null;
            }
            finally
            {
                // Setting the parameter to null only changes the method's local copy. The caller's
                // string is not touched.
                p_strInhabitantID = null;
            }

            return m_lngRes;
        }

        /// <summary>
        /// 插入一条再次访谈记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertAgainInterviewRecord(IPrincipal p_objPrincipal, clsAgainInterviewRecord_VO p_objRecord, out long p_lngSeqID)
        {
            long m_lngRes = 0;
            // A sequence id of -1 means no record was written, and it stays -1 on each early
            // return before the sequence call.
            p_lngSeqID = -1;

            // A null record returns 0 without a privilege check.
            if (p_objRecord == null)
            {
                return m_lngRes;
            }

            try
            {
                // Unlike the read methods, the privilege check sits inside the try here, so an
                // exception from it is logged and turns into -1.
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngInsertAgainInterviewRecord");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                // The key is taken from seq_cs_againinterviewrecord before the insert, so the same
                // id can go into both the record row and the history row and back to the caller.
                m_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_againinterviewrecord", out p_lngSeqID);
                // If the sequence call fails or yields an id of 0 or below, the method returns the
                // sequence call's own result with whatever id it produced, and no SQL runs.
                if (m_lngRes <= 0 || p_lngSeqID <= 0)
                {
                    return m_lngRes;
                }

                // status_int is fixed at 1 and createdate_dat at sysdate in the SQL itself. That
                // leaves 25 columns with 23 ? marks, matching the parameter count below.
                string m_strSQL = @"insert into t_cs_againinterviewrecord 
                                    (seqid_int, inhabitantcode_vchr, status_int, yc_int, yz_vchr, zs_vchr, gdgd_vchr, fw_vchr, txl_vchr, tz_vchr, xy_vchr, 
                                     xhdbz_vchr, ndb_vchr, qtjc_vchr, fl_int, flyc_vchr, zd_vchr, zz_int, zzyy_vchr, zzjg_vchr, xcsfrq_dat, interviewdoctorid_chr, 
                                     interviewdate_dat, createdoctorid_chr, createdate_dat) 
                                values (?,?,1,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objParameters = null;
                m_objHRPTableService.CreateDatabaseParameter(23, out m_objParameters);
                // Each i++ steps one ? in column order: 0 is seqid, 1 the inhabitant code, 2
                // yc_int, and so on up to 22 for the create doctor, leaving i at 23. Adding a
                // column needs a new ?, a new line in the same position and a larger count.
                int i = 0;
                m_objParameters[i++].Value = p_lngSeqID;
                m_objParameters[i++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_intYC_INT;
                m_objParameters[i++].Value = p_objRecord.m_strYZ_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strZS_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strGDGD_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strFW_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strTXL_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strTZ_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strXY_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strXHDBZ_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strNDB_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strQTJC_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_intFL_INT;
                m_objParameters[i++].Value = p_objRecord.m_strFLYC_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strZD_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_intZZ_INT;
                m_objParameters[i++].Value = p_objRecord.m_strZZYY_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strZZJG_VCHR;
                // The two date parameters, at index 19 and index 21, get DbType.DateTime before
                // their values so the provider binds them as date/time and not as text.
                m_objParameters[i].DbType = DbType.DateTime;
                m_objParameters[i++].Value = p_objRecord.m_dtmXCSFRQ_DAT;
                m_objParameters[i++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
                m_objParameters[i].DbType = DbType.DateTime;
                m_objParameters[i++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                m_objParameters[i++].Value = p_objRecord.m_strCREATEDOCTORID_CHR;

                // The execute call fills this with the number of rows the statement changed. It is
                // checked together with the result code.
                long m_lngRecordsAffected = 0;
                // If the record insert fails or writes no row, no history row is written.
                // Otherwise this result is overwritten by the history insert below.
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, out m_lngRecordsAffected, m_objParameters);
                // When the result is positive but no row changed, 0 is returned, and a failing
                // negative result is passed through. For example, a result of 1 with 0 rows
                // returns 0, and a result of -1 returns -1.
                if (m_lngRes <= 0 || m_lngRecordsAffected <= 0)
                {
                    m_objHRPTableService.Dispose();
                    // The id is reset so the caller is not handed the key of a row that was never
                    // written.
                    p_lngSeqID = -1;
                    return m_lngRes > 0 ? 0 : m_lngRes;
                }

                //插入历史
                m_strSQL = @"insert into t_cs_againinterview_history
                                    (seqid_int, inhabitantcode_vchr, yc_int, yz_vchr, zs_vchr, gdgd_vchr, fw_vchr, txl_vchr, tz_vchr, xy_vchr, 
                                     xhdbz_vchr, ndb_vchr, qtjc_vchr, fl_int, flyc_vchr, zd_vchr, zz_int, zzyy_vchr, zzjg_vchr, xcsfrq_dat, interviewdoctorid_chr, 
                                     interviewdate_dat, operatorid_chr) 
                                values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                m_objParameters = null;
                // A fresh 23-element parameter array is built for the history statement, again one
                // per ? mark and in column order.
                m_objHRPTableService.CreateDatabaseParameter(23, out m_objParameters);
                i = 0;
                m_objParameters[i++].Value = p_lngSeqID;
                m_objParameters[i++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_intYC_INT;
                m_objParameters[i++].Value = p_objRecord.m_strYZ_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strZS_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strGDGD_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strFW_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strTXL_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strTZ_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strXY_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strXHDBZ_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strNDB_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strQTJC_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_intFL_INT;
                m_objParameters[i++].Value = p_objRecord.m_strFLYC_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strZD_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_intZZ_INT;
                m_objParameters[i++].Value = p_objRecord.m_strZZYY_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strZZJG_VCHR;
                m_objParameters[i].DbType = DbType.DateTime;
                m_objParameters[i++].Value = p_objRecord.m_dtmXCSFRQ_DAT;
                m_objParameters[i++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
                m_objParameters[i].DbType = DbType.DateTime;
                m_objParameters[i++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                // The operator id for the history row is taken from the record's last-modify
                // doctor field, not from its create doctor field.
                m_objParameters[i++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                // The history insert's result becomes the method's result. Its changed-row count
                // is not examined.
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, out m_lngRecordsAffected, m_objParameters);

                m_objHRPTableService.Dispose(); 
                m_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                clsLogText m_objLog = new clsLogText();
                m_objLog.LogError(ex);
                m_objLog = null;
                // Any exception yields -1. If the sequence call had already succeeded, p_lngSeqID
                // keeps that value.
                m_lngRes = -1;
            }
            finally
            {
                p_objRecord = null;
            }

            return m_lngRes;
        }

        /// <summary>
        /// 更新 再次访谈记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateAgainInterviewRecord(IPrincipal p_objPrincipal, clsAgainInterviewRecord_VO p_objRecord)
        {
            long m_lngRes = 0;

            // A null record returns 0 before the privilege check.
            if (p_objRecord == null)
            {
                return m_lngRes;
            }

            try
            {
                // The privilege check is inside the try, so an exception here is logged and
                // becomes -1.
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdateAgainInterviewRecord");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                // inhabitantcode_vchr and yc_int are not in the SET list, so an update cannot move
                // a record to another inhabitant or count. The row is found only by seqid_int, and
                // the last-modify date comes from sysdate.
                string m_strSQL = @"update t_cs_againinterviewrecord
   set yz_vchr = ?,
       zs_vchr = ?,
       gdgd_vchr = ?,
       fw_vchr = ?,
       txl_vchr = ?,
       tz_vchr = ?,
       xy_vchr = ?,
       xhdbz_vchr = ?,
       ndb_vchr = ?,
       qtjc_vchr = ?,
       fl_int = ?,
       flyc_vchr = ?,
       zd_vchr = ?,
       zz_int = ?,
       zzyy_vchr = ?,
       zzjg_vchr = ?,
       xcsfrq_dat = ?,
       interviewdoctorid_chr = ?,
       interviewdate_dat = ?,
       lastmodifydoctorid_chr = ?,
       lastmodifydate_dat = sysdate
 where seqid_int = ?";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objParameters = null;
                // There are 21 ? marks. Indexes 0 to 15 are the editable text and number fields,
                // 16 is the next-visit date, 17 the interview doctor, 18 the interview date, 19
                // the modifying doctor and 20 the WHERE key.
                m_objHRPTableService.CreateDatabaseParameter(21, out m_objParameters);
                m_objParameters[0].Value = p_objRecord.m_strYZ_VCHR;
                m_objParameters[1].Value = p_objRecord.m_strZS_VCHR;
                m_objParameters[2].Value = p_objRecord.m_strGDGD_VCHR;
                m_objParameters[3].Value = p_objRecord.m_strFW_VCHR;
                m_objParameters[4].Value = p_objRecord.m_strTXL_VCHR;
                m_objParameters[5].Value = p_objRecord.m_strTZ_VCHR;
                m_objParameters[6].Value = p_objRecord.m_strXY_VCHR;
                m_objParameters[7].Value = p_objRecord.m_strXHDBZ_VCHR;
                m_objParameters[8].Value = p_objRecord.m_strNDB_VCHR;
                m_objParameters[9].Value = p_objRecord.m_strQTJC_VCHR;
                m_objParameters[10].Value = p_objRecord.m_intFL_INT;
                m_objParameters[11].Value = p_objRecord.m_strFLYC_VCHR;
                m_objParameters[12].Value = p_objRecord.m_strZD_VCHR;
                m_objParameters[13].Value = p_objRecord.m_intZZ_INT;
                m_objParameters[14].Value = p_objRecord.m_strZZYY_VCHR;
                m_objParameters[15].Value = p_objRecord.m_strZZJG_VCHR;
                m_objParameters[16].DbType = DbType.DateTime;
                m_objParameters[16].Value = p_objRecord.m_dtmXCSFRQ_DAT;
                m_objParameters[17].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
                m_objParameters[18].DbType = DbType.DateTime;
                m_objParameters[18].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                m_objParameters[19].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                // The key comes from the record itself, so the record should carry the seqid_int
                // returned by a read or an insert.
                m_objParameters[20].Value = p_objRecord.m_lngSEQID_INT;

                long m_lngRecordsAffected = 0;
                // The history row below is written only when the update succeeds and changes a
                // row.
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, out m_lngRecordsAffected, m_objParameters);
                if (m_lngRes <= 0 || m_lngRecordsAffected <= 0)
                {
                    m_objHRPTableService.Dispose();
                    return m_lngRes > 0 ? 0 : m_lngRes;
                }

                //插入历史
                m_strSQL = @"insert into t_cs_againinterview_history
                                    (seqid_int, inhabitantcode_vchr, yc_int, yz_vchr, zs_vchr, gdgd_vchr, fw_vchr, txl_vchr, tz_vchr, xy_vchr, 
                                     xhdbz_vchr, ndb_vchr, qtjc_vchr, fl_int, flyc_vchr, zd_vchr, zz_int, zzyy_vchr, zzjg_vchr, xcsfrq_dat, interviewdoctorid_chr, 
                                     interviewdate_dat, operatorid_chr) 
                                values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                m_objParameters = null;
                m_objHRPTableService.CreateDatabaseParameter(23, out m_objParameters);
                int i = 0;
                // The history row is built from the caller's record, including its inhabitant code
                // and yc_int, and not re-read from the table after the update.
                m_objParameters[i++].Value = p_objRecord.m_lngSEQID_INT;
                m_objParameters[i++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_intYC_INT;
                m_objParameters[i++].Value = p_objRecord.m_strYZ_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strZS_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strGDGD_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strFW_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strTXL_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strTZ_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strXY_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strXHDBZ_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strNDB_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strQTJC_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_intFL_INT;
                m_objParameters[i++].Value = p_objRecord.m_strFLYC_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strZD_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_intZZ_INT;
                m_objParameters[i++].Value = p_objRecord.m_strZZYY_VCHR;
                m_objParameters[i++].Value = p_objRecord.m_strZZJG_VCHR;
                m_objParameters[i].DbType = DbType.DateTime;
                m_objParameters[i++].Value = p_objRecord.m_dtmXCSFRQ_DAT;
                m_objParameters[i++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
                m_objParameters[i].DbType = DbType.DateTime;
                m_objParameters[i++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                m_objParameters[i++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                // The result of this history insert is what the method returns when the update
                // itself changed a row.
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, out m_lngRecordsAffected, m_objParameters);

                m_objHRPTableService.Dispose(); 
                m_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                clsLogText m_objLog = new clsLogText();
                m_objLog.LogError(ex);
                // Any exception during the check, the update or the history insert yields -1.
                m_lngRes = -1;
            }
            finally
            {
                p_objRecord = null; 
            }

            return m_lngRes;
        }

        /// <summary>
        /// 删除一条再次访谈记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqID"></param>
        /// <param name="p_strDeleteDoctorID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeleteAgainInterviewRecord(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteDoctorID)
        {
            long m_lngRes = 0;

            // Only a negative id is rejected, with 0. An id of 0 or above goes on to the privilege
            // check.
            if (p_lngSeqID < 0)
            {
                return m_lngRes;
            }

            // This privilege check is outside the try, so an exception from it is not logged here.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDeleteAgainInterviewRecord");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }

            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objParameters = null;
                long m_lngRecordsAffected = 0;

                // This is a soft delete. The row stays with status_int set to 0, the deleting
                // doctor and sysdate stamps, and the read methods here stop returning it. No
                // history row is written for a delete.
                string m_strSQL = @"update t_cs_againinterviewrecord set status_int = 0,lastmodifydate_dat = sysdate,deletedoctorid_chr = ?,deletedate_dat = sysdate where seqid_int = ?";

                m_objHRPTableService.CreateDatabaseParameter(2, out m_objParameters);
                m_objParameters[0].Value = p_strDeleteDoctorID;
                m_objParameters[1].Value = p_lngSeqID;
                // The execute result is returned as is. The changed-row count is not used, so an
                // id that matches no row still returns whatever the statement result was.
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, out m_lngRecordsAffected, m_objParameters);

                m_objParameters = null;
                m_objHRPTableService.Dispose(); 
                m_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                // The catch logs the error, and m_lngRes keeps the positive privilege result or
                // the execute result.
                clsLogText m_objLog = new clsLogText();
                m_objLog.LogError(ex);
                m_objLog = null;
            }
            finally
            {
                p_strDeleteDoctorID = null;
            }

            return m_lngRes;
        }

        /// <summary>
        /// 取再次访谈检查日期列表
        /// </summary>
        /// <param name="p_objPirvinci"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_strCheckDateArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAgainInterviewCheckDateList(IPrincipal p_objPirvinci, string p_strInhabitantID, out string[] p_strCheckDateArr)
        {
            p_strCheckDateArr = null;
            long m_lngRes = 0;

            // An empty inhabitant code returns 0 with a null list and no privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return m_lngRes;
            }

            m_lngRes = this.m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetAgainInterviewCheckDateList");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }

            try
            {

                // Dates come oldest first, unlike m_lngGetAgainInterviewRecord, which lists
                // records newest first. Only active rows are included.
                string m_strSQL = @"select a.interviewdate_dat
                                    from   t_cs_againinterviewrecord a
                                   where   a.inhabitantcode_vchr = ?
                                     and   a.status_int = 1 order by a.interviewdate_dat";


                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objParameters = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objParameters);
                m_objParameters[0].Value = p_strInhabitantID;
                DataTable m_objDataTable = new DataTable();
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(m_strSQL, out m_objDataTable, m_objParameters);
                m_objParameters = null;
                m_objHRPTableService.Dispose(); 
                m_objHRPTableService = null;
                // When no active row exists, the list stays null and the result is positive.
                if (m_lngRes > 0 && m_objDataTable.Rows.Count > 0)
                {
                    p_strCheckDateArr = new string[m_objDataTable.Rows.Count];
                    for (int i = 0; i < m_objDataTable.Rows.Count; i++)
                    {
                        // The time of day is dropped by the yyyy-MM-dd format, so two interviews
                        // on the same day give two equal strings. A null interview date makes
                        // Convert.ToDateTime throw, which ends the loop through the catch.
                        p_strCheckDateArr[i] = Convert.ToDateTime(m_objDataTable.Rows[i][0]).ToString("yyyy-MM-dd");
                    }
                }
            }
            catch (Exception ex)
            {
                // After a logged exception, the result stays at the query's positive value, and
                // the array may hold nulls for entries not yet formatted.
                clsLogText m_objLog = new clsLogText();
                m_objLog.LogError(ex);
                m_objLog = null;
            }
            finally
            {
                p_strInhabitantID = null;
            }

            return m_lngRes;
        }

        /// <summary>
        /// 按检查日期取再次访谈记录
        /// </summary>
        /// <param name="p_objPirvinci"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_strCheckDate"></param>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAgainInterviewRecordByCheckDate(IPrincipal p_objPirvinci, string p_strInhabitantID, string p_strCheckDate, out clsAgainInterviewRecord_VO p_objVO)
        {
            p_objVO = null;
            long m_lngRes = 0;

            // An empty inhabitant code or check date returns 0 with a null record and no privilege
            // check.
            if (string.IsNullOrEmpty(p_strInhabitantID) || string.IsNullOrEmpty(p_strCheckDate))
            {
                return m_lngRes;
            }

            m_lngRes = this.m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetAgainInterviewRecordByCheckDate");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }

            try
            {

                // trunc removes the time from interviewdate_dat before comparing it with the bound
                // date. There is no ORDER BY, so when several active records share that day, the
                // query does not fix which one comes first.
                string m_strSQL = @"select a.seqid_int,a.inhabitantcode_vchr,a.yc_int,a.yz_vchr,a.zs_vchr,a.gdgd_vchr,a.fw_vchr,a.txl_vchr,a.tz_vchr,a.xy_vchr,
                                            a.xhdbz_vchr,a.ndb_vchr,a.qtjc_vchr,a.fl_int,a.flyc_vchr,a.zd_vchr,a.zz_int,a.zzyy_vchr,a.zzjg_vchr,a.xcsfrq_dat,
                                            a.interviewdoctorid_chr,a.interviewdate_dat,a.createdoctorid_chr,a.createdate_dat,a.lastmodifydoctorid_chr,
                                            a.lastmodifydate_dat,c.lastname_vchr interviewdoctorname
                                    from   t_cs_againinterviewrecord a,t_bse_employee c
                                   where   a.interviewdoctorid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_vchr = ?
                                     and   trunc(a.interviewdate_dat) = ?
                                     and   a.status_int = 1";


                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objParameters = null;
                m_objHRPTableService.CreateDatabaseParameter(2, out m_objParameters);
                m_objParameters[0].Value = p_strInhabitantID;
                // The date parameter is typed as DateTime so the comparison with trunc(...) is
                // made date to date.
                m_objParameters[1].DbType = DbType.DateTime;
                // The string is parsed by Convert.ToDateTime with the server's current culture.
                // Text that is not a date throws, and the catch then returns the positive
                // privilege result with p_objVO null. Only the date of interviewdate_dat is
                // compared, so a record kept with a time of day is found by its listed date.
                m_objParameters[1].Value = Convert.ToDateTime(p_strCheckDate).Date;
                DataTable m_objDataTable = new DataTable();
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(m_strSQL, out m_objDataTable, m_objParameters);
                m_objParameters = null;
                m_objHRPTableService.Dispose(); 
                m_objHRPTableService = null;
                // Only the first row is mapped into the single output record. Any further rows for
                // the same day are ignored, and with no row p_objVO stays null while the result is
                // positive.
                if (m_lngRes > 0 && m_objDataTable.Rows.Count > 0)
                {
                    p_objVO = new clsAgainInterviewRecord_VO();
                    DataRow m_objRow = m_objDataTable.Rows[0];
                    p_objVO.m_strINHABITANTCODE_VCHR = m_objRow["INHABITANTCODE_VCHR"].ToString();
                    p_objVO.m_lngSEQID_INT = Convert.ToInt64(m_objRow["SEQID_INT"]);
                    p_objVO.m_intYC_INT = Convert.ToInt32(m_objRow["YC_INT"]);
                    p_objVO.m_strYZ_VCHR = m_objRow["YZ_VCHR"].ToString().Trim();
                    p_objVO.m_strZS_VCHR = m_objRow["ZS_VCHR"].ToString().Trim();
                    p_objVO.m_strGDGD_VCHR = m_objRow["GDGD_VCHR"].ToString();
                    p_objVO.m_strFW_VCHR = m_objRow["FW_VCHR"].ToString();
                    p_objVO.m_strTXL_VCHR = m_objRow["TXL_VCHR"].ToString();
                    p_objVO.m_strTZ_VCHR = m_objRow["TZ_VCHR"].ToString();
                    p_objVO.m_strXY_VCHR = m_objRow["XY_VCHR"].ToString();
                    p_objVO.m_strXHDBZ_VCHR = m_objRow["XHDBZ_VCHR"].ToString();
                    p_objVO.m_strNDB_VCHR = m_objRow["NDB_VCHR"].ToString();
                    p_objVO.m_strQTJC_VCHR = m_objRow["QTJC_VCHR"].ToString().Trim();
                    p_objVO.m_intFL_INT = Convert.ToInt32(m_objRow["FL_INT"]);
                    p_objVO.m_strFLYC_VCHR = m_objRow["FLYC_VCHR"].ToString().Trim();
                    p_objVO.m_strZD_VCHR = m_objRow["ZD_VCHR"].ToString();
                    p_objVO.m_intZZ_INT = Convert.ToInt32(m_objRow["ZZ_INT"]);
                    p_objVO.m_strZZYY_VCHR = m_objRow["ZZYY_VCHR"].ToString().Trim();
                    p_objVO.m_strZZJG_VCHR = m_objRow["ZZJG_VCHR"].ToString().Trim();
                    p_objVO.m_dtmXCSFRQ_DAT = Convert.ToDateTime(m_objRow["XCSFRQ_DAT"]);
                    p_objVO.m_strINTERVIEWDOCTORID_CHR = m_objRow["INTERVIEWDOCTORID_CHR"].ToString();
                    // A missing employee row gives an empty doctor name here, as in the list
                    // method.
                    p_objVO.m_strINTERVIEWDOCTORNAME_VCHR = m_objRow["interviewdoctorname"].ToString();
                    p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(m_objRow["INTERVIEWDATE_DAT"]);
                    p_objVO.m_strCREATEDOCTORID_CHR = m_objRow["CREATEDOCTORID_CHR"].ToString().Trim();
                    p_objVO.m_dtmCREATEDATE_DAT = Convert.ToDateTime(m_objRow["CREATEDATE_DAT"]);
                }
            }
            catch (Exception ex)
            {
                clsLogText m_objLog = new clsLogText();
                m_objLog.LogError(ex);
                m_objLog = null;
            }
            finally
            {
                // Clearing both parameters only affects the method's local copies.
                p_strInhabitantID = null; p_strCheckDate = null;
            }

            return m_lngRes;
        }

    }
}
