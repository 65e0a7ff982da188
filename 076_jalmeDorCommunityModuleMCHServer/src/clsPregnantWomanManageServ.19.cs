/*
 * Records maternal follow-up visits in the database: one method inserts a new antenatal
 * re-interview record, one updates an existing one, and one inserts a postpartum interview record.
 * Each method first checks the caller's privilege, then runs a parameterised write against the
 * main table. Only if that write succeeds does it insert a matching row into a history table under
 * the same sequence id, so the history keeps a snapshot of each write. Results follow a shared
 * convention in which a value greater than 0 means success and 0 or less means failure or refusal.
 * The methods run as COM+ serviced components: AutoComplete votes on the transaction when a method
 * returns, and a caught exception calls ContextUtil.SetAbort explicitly because it never leaves
 * the method.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.HRPService;

using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantWomanManageServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Inserts a new re-interview record and its first history row, handing the new sequence id
        /// back through p_lngSeqID. With AutoComplete, any normal return votes the COM+ transaction
        /// complete, including the early returns after a failed step; only the catch block votes to
        /// abort.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertAgainInterviewRecordSB(IPrincipal p_objPrincipal, clsAgainInterviewRecord_VO p_objRecord, out long p_lngSeqID)
        {
            // 0 is the result when the record is null or an exception occurs; otherwise it is
            // overwritten by each step's return code in turn.
            long lngRes = 0;
            
            // Assigned before the null check so the out parameter has a value on every path, as C#
            // requires; -1 means no id was issued.
            p_lngSeqID = -1;

            // A null record returns 0 before the privilege check, so no sequence value is drawn
            // and nothing is written.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                // The check is given this class and method name; a result of 0 or less is passed
                // straight back as the method's failure code.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngInsertAgainInterviewRecordSB");
                if (lngRes <= 0)
                {
                    return lngRes;
                }


                // Draws the next value of the re-interview sequence. The same id becomes seqid_int
                // in both the record row and the history row, which links them. A failed call or a
                // non-positive id stops the method before any insert.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_againinterviewrecord", out p_lngSeqID);
                if (lngRes <= 0 || p_lngSeqID <= 0)
                {
                    return lngRes;
                }

                
                // Of the 35 columns, status_int is fixed at 1 and createdate_dat takes the
                // database's sysdate, leaving 33 positional ? placeholders. Parameters bind by
                // position, so any column added or reordered here must be matched in the
                // assignments below.
                string strSQL = @"insert into t_cs_againinterviewrecord 
                                    (seqid_int, inhabitantcode_vchr, status_int, yc_int, yz_vchr, zs_vchr, gdgd_vchr, fw_vchr, txl_vchr, tz_vchr, xy_vchr, 
                                     xhdbz_vchr, ndb_vchr, qtjc_vchr, fl_int, flyc_vchr, zd_vchr, zz_int, zzyy_vchr, zzjg_vchr, xcsfrq_dat, interviewdoctorid_chr, 
                                     interviewdate_dat, createdoctorid_chr, createdate_dat,followupmethod_vchr,timesofantepartumscreening_int,placeoflastantepartumscreening,
                                     dateoflastantepartumscreening,hivscreening_chr,syphilisscreening_chr,hbsagscreening_chr,antenatalscreening_chr,followuppeople_vchr,followuptime_int) 
                                values (?,?,1,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,?,?,?,?,?,?,?,?,?)";

                clsHRPTableService objHRPServ = new clsHRPTableService();                

                IDataParameter[] objParams = null;
                // Asks for 33 parameters, one per placeholder. The assignments use indices 0 to
                // 32: the sequence id at 0, the next-visit date at 19, the interview date at 21
                // and the last antepartum screening date at 26.
                objHRPServ.CreateDatabaseParameter(33, ref objParams);

                int intPos = 0;
                // The sequence id goes first and the inhabitant code second, matching the first
                // two columns of the list.
                objParams[intPos++].Value = p_lngSeqID;
                objParams[intPos++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intYC_INT;
                objParams[intPos++].Value = p_objRecord.m_strYZ_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZS_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strGDGD_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strFW_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strTXL_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strTZ_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strXY_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strXHDBZ_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strNDB_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strQTJC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intFL_INT;
                objParams[intPos++].Value = p_objRecord.m_strFLYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZD_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intZZ_INT;
                objParams[intPos++].Value = p_objRecord.m_strZZYY_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZZJG_VCHR;
                // For each date column the DbType is set to DateTime before the value. intPos is
                // advanced only on the Value line, so both settings land on the same parameter.
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmXCSFRQ_DAT;
                objParams[intPos++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                objParams[intPos++].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParams[intPos++].Value = p_objRecord.m_strFOLLOWUPMETHOD_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intTIMESOFANTEPARTUMSCREENING_INT;
                objParams[intPos++].Value = p_objRecord.m_strPLACEOFLASTANTEPARTUMSCREENING;
                objParams[intPos].DbType = DbType.DateTime ;
                objParams[intPos++].Value = p_objRecord.m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT;
                objParams[intPos++].Value = p_objRecord.m_strHIVSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strSYPHILISSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strHBSAGSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strANTENATALSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intFollowUpTime_int;

                long lngRowsAffected = 0;
                // lngRowsAffected receives the row count, but this insert checks only the returned
                // code.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, objParams);
                // When the record insert fails, the history insert is skipped, the table service
                // is disposed and its failure code is returned.
                if (lngRes <= 0)
                {
                    objHRPServ.Dispose();
                    return lngRes;
                }
                
                // The history table mirrors the record's columns but has no status_int or
                // createdate_dat and adds operatorid_chr. That leaves all 33 values as
                // placeholders.
                strSQL = @"insert into t_cs_againinterview_history
                                    (seqid_int, inhabitantcode_vchr, yc_int, yz_vchr, zs_vchr, gdgd_vchr, fw_vchr, txl_vchr, tz_vchr, xy_vchr, 
                                     xhdbz_vchr, ndb_vchr, qtjc_vchr, fl_int, flyc_vchr, zd_vchr, zz_int, zzyy_vchr, zzjg_vchr, xcsfrq_dat, interviewdoctorid_chr, 
                                     interviewdate_dat, operatorid_chr,followupmethod_vchr,timesofantepartumscreening_int,placeoflastantepartumscreening,
                                     dateoflastantepartumscreening,hivscreening_chr,syphilisscreening_chr,hbsagscreening_chr,antenatalscreening_chr,followuppeople_vchr,followuptime_int) 
                                values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // A new parameter set is requested for the history statement. The DateTime types
                // are therefore set again at the same positions as in the first statement.
                objParams = null;
                objHRPServ.CreateDatabaseParameter(33, ref objParams);

                intPos = 0;
                objParams[intPos++].Value = p_lngSeqID;
                objParams[intPos++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intYC_INT;
                objParams[intPos++].Value = p_objRecord.m_strYZ_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZS_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strGDGD_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strFW_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strTXL_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strTZ_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strXY_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strXHDBZ_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strNDB_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strQTJC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intFL_INT;
                objParams[intPos++].Value = p_objRecord.m_strFLYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZD_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intZZ_INT;
                objParams[intPos++].Value = p_objRecord.m_strZZYY_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZZJG_VCHR;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmXCSFRQ_DAT;
                objParams[intPos++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                // operatorid_chr is filled from the record's last-modify doctor id; in this
                // position the main row took the create doctor id.
                objParams[intPos++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                objParams[intPos++].Value = p_objRecord.m_strFOLLOWUPMETHOD_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intTIMESOFANTEPARTUMSCREENING_INT;
                objParams[intPos++].Value = p_objRecord.m_strPLACEOFLASTANTEPARTUMSCREENING;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT;
                objParams[intPos++].Value = p_objRecord.m_strHIVSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strSYPHILISSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strHBSAGSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strANTENATALSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intFollowUpTime_int;

                // The history insert's code becomes the method's result. If it fails, that code is
                // returned, but this method does not remove the record row already inserted.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, objParams);

                // The service is disposed after the history write on the success path; the
                // exception path never reaches this line.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {

                // The exception is logged and not rethrown. 0 is returned, p_lngSeqID is set back
                // to -1 and the transaction is voted to abort.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                lngRes = 0;
                p_lngSeqID = -1;
                ContextUtil.SetAbort();
            }
            finally
            {

                // Setting the parameter to null drops only this method's local reference; the
                // caller's object is unaffected.
                p_objRecord = null;

            }
            // Positive on full success; otherwise the code of the step that failed, or 0 after an
            // exception.
            return lngRes;
        }


        /// <summary>
        /// Updates an existing re-interview record identified by its m_lngSEQID_INT, then appends a
        /// history snapshot under that same id. Unlike the insert, it reports failure when the
        /// update matches no row.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAgainInterviewRecordSB(IPrincipal p_objPrincipal, clsAgainInterviewRecord_VO p_objRecord)
        {
            long lngRes = 0;

            // A null record returns 0 without checking privilege or touching the database.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdateAgainInterviewRecordSB");
                if (lngRes <= 0)
                {
                    return lngRes;
                }


                // inhabitantcode_vchr, yc_int and status_int are not updated, and
                // lastmodifydate_dat is set from sysdate by the database. The 30 placeholders in
                // the SET list come first and the WHERE key is the last one.
                string strSQL = @"update t_cs_againinterviewrecord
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
       lastmodifydate_dat = sysdate,
       followupmethod_vchr = ?,
       timesofantepartumscreening_int = ?,
       placeoflastantepartumscreening = ?,
       dateoflastantepartumscreening = ?,
       hivscreening_chr = ?,
       syphilisscreening_chr = ?,
       hbsagscreening_chr = ?,
       antenatalscreening_chr = ?,
       followuppeople_vchr = ?,
       followuptime_int = ?
 where seqid_int = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objParams = null;
                // 31 parameters: indices 0 to 29 follow the SET order and index 30 holds the
                // sequence id for the WHERE clause. Adding a SET column therefore shifts the key's
                // index.
                objHRPServ.CreateDatabaseParameter(31, ref objParams);
                                
                objParams[0].Value = p_objRecord.m_strYZ_VCHR;
                objParams[1].Value = p_objRecord.m_strZS_VCHR;
                objParams[2].Value = p_objRecord.m_strGDGD_VCHR;
                objParams[3].Value = p_objRecord.m_strFW_VCHR;
                objParams[4].Value = p_objRecord.m_strTXL_VCHR;
                objParams[5].Value = p_objRecord.m_strTZ_VCHR;
                objParams[6].Value = p_objRecord.m_strXY_VCHR;
                objParams[7].Value = p_objRecord.m_strXHDBZ_VCHR;
                objParams[8].Value = p_objRecord.m_strNDB_VCHR;
                objParams[9].Value = p_objRecord.m_strQTJC_VCHR;
                objParams[10].Value = p_objRecord.m_intFL_INT;
                objParams[11].Value = p_objRecord.m_strFLYC_VCHR;
                objParams[12].Value = p_objRecord.m_strZD_VCHR;
                objParams[13].Value = p_objRecord.m_intZZ_INT;
                objParams[14].Value = p_objRecord.m_strZZYY_VCHR;
                objParams[15].Value = p_objRecord.m_strZZJG_VCHR;
                // The dates at indices 16, 18 and 23 are typed DateTime before their values are
                // assigned.
                objParams[16].DbType = DbType.DateTime;
                objParams[16].Value = p_objRecord.m_dtmXCSFRQ_DAT;
                objParams[17].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
                objParams[18].DbType = DbType.DateTime;
                objParams[18].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                objParams[19].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                objParams[20].Value = p_objRecord.m_strFOLLOWUPMETHOD_VCHR;
                objParams[21].Value = p_objRecord.m_intTIMESOFANTEPARTUMSCREENING_INT;
                objParams[22].Value = p_objRecord.m_strPLACEOFLASTANTEPARTUMSCREENING;
                objParams[23].DbType = DbType.DateTime;
                objParams[23].Value = p_objRecord.m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT;
                objParams[24].Value = p_objRecord.m_strHIVSCREENING_CHR;
                objParams[25].Value = p_objRecord.m_strSYPHILISSCREENING_CHR;
                objParams[26].Value = p_objRecord.m_strHBSAGSCREENING_CHR;
                objParams[27].Value = p_objRecord.m_strANTENATALSCREENING_CHR;
                objParams[28].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;
                objParams[29].Value = p_objRecord.m_intFollowUpTime_int;
                // The record must carry the id of an existing row; otherwise the update matches
                // nothing.
                objParams[30].Value = p_objRecord.m_lngSEQID_INT;

                long lngRowsAffected = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, objParams);
                // A successful call that matched no row is turned into 0. For example, lngRes = 1
                // with lngRowsAffected = 0 returns 0, while lngRes = -1 returns -1 unchanged.
                // Either way no history row is written.
                if (lngRes <= 0 || lngRowsAffected <= 0)
                {
                    objHRPServ.Dispose();
                    return lngRes > 0 ? 0 : lngRes;
                }

                // Uses the same history layout as the insert method, so each successful update
                // adds one more row under the record's seqid.
                strSQL = @"insert into t_cs_againinterview_history
                                    (seqid_int, inhabitantcode_vchr, yc_int, yz_vchr, zs_vchr, gdgd_vchr, fw_vchr, txl_vchr, tz_vchr, xy_vchr, 
                                     xhdbz_vchr, ndb_vchr, qtjc_vchr, fl_int, flyc_vchr, zd_vchr, zz_int, zzyy_vchr, zzjg_vchr, xcsfrq_dat, interviewdoctorid_chr, 
                                     interviewdate_dat, operatorid_chr,followupmethod_vchr,timesofantepartumscreening_int,placeoflastantepartumscreening,
                                     dateoflastantepartumscreening,hivscreening_chr,syphilisscreening_chr,hbsagscreening_chr,antenatalscreening_chr,followuppeople_vchr,followuptime_int) 
                                values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                objParams = null;
                objHRPServ.CreateDatabaseParameter(33, ref objParams);

                int intPos = 0;
                // The history row takes the caller-supplied record id rather than a new sequence
                // value.
                objParams[intPos++].Value = p_objRecord.m_lngSEQID_INT;
                objParams[intPos++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intYC_INT;
                objParams[intPos++].Value = p_objRecord.m_strYZ_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZS_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strGDGD_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strFW_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strTXL_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strTZ_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strXY_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strXHDBZ_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strNDB_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strQTJC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intFL_INT;
                objParams[intPos++].Value = p_objRecord.m_strFLYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZD_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intZZ_INT;
                objParams[intPos++].Value = p_objRecord.m_strZZYY_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZZJG_VCHR;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmXCSFRQ_DAT;
                objParams[intPos++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                // operatorid_chr again comes from the last-modify doctor id, the same value
                // written to lastmodifydoctorid_chr in the update.
                objParams[intPos++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                objParams[intPos++].Value = p_objRecord.m_strFOLLOWUPMETHOD_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intTIMESOFANTEPARTUMSCREENING_INT;
                objParams[intPos++].Value = p_objRecord.m_strPLACEOFLASTANTEPARTUMSCREENING;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT;
                objParams[intPos++].Value = p_objRecord.m_strHIVSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strSYPHILISSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strHBSAGSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strANTENATALSCREENING_CHR;
                objParams[intPos++].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intFollowUpTime_int;

                // lngRowsAffected is reused and overwritten; only the returned code decides the
                // result.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                lngRes = 0;
                // SetAbort is needed because the exception never leaves the method, so
                // AutoComplete alone would vote to commit work already done in the transaction.
                ContextUtil.SetAbort();
            }
            finally
            {

                p_objRecord = null;

            }
            return lngRes;
        }

        /// <summary>
        /// Inserts a postpartum interview record and its history row in the same steps as the
        /// re-interview insert: null check, privilege check, sequence id, record insert, then
        /// history insert. The new id is returned through p_lngSeqID.
        /// </summary>
        [AutoComplete]
        public long lngInsertPostpartuminterviewSB(IPrincipal p_objPrincipal, clsPostpartuminterviewGB_VO p_objRecord, out long p_lngSeqID)
        {            
            long lngRes = 0;
            // Assigned before the null check so the out parameter has a value on every return
            // path.
            p_lngSeqID = -1;

            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "lngInsertPostpartuminterviewSB");
                if (lngRes <= 0)
                {
                    return lngRes;
                }


                // Uses its own sequence, so postpartum ids are counted separately from
                // re-interview ids.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_postpartuminterview", out p_lngSeqID);
                if (lngRes <= 0 || p_lngSeqID <= 0)
                {
                    return lngRes;
                }

                
                // status_int is fixed at 1 and createdate_dat is sysdate, so the 35 columns take
                // 33 placeholders. Because status_int is the fourth column and takes no parameter,
                // the interview date is parameter 3, not 4.
                string strSQL = @"insert into t_cs_postpartuminterviewgb 
                                (seqid_int, inhabitantcode_vchr, yc_int, status_int, interviewdate_dat, tw_vchr, ybjkqk_vchr, ybxlzk_vchr, xy_vchr, rf_int, 
                                 rfyc_vchr, el_int, elyc_vchr, zg_int, zgyc_vchr, sk_int, skyc_vchr, qt_vchr, fl_int, flyc_vchr, zd_vchr, zdqt_vchr, zz_int, zzyy_vchr, zzjg_vchr, 
                                 nextinterviewdate_dat, interviewerid_chr, createdoctorid_chr, createdate_dat,followuppeople_vchr,pp42dayfollowupdate_dat,pp42dayfollowuppeople_vchr,
                                 is42daytest_chr,testhjalriria_vchr,is42daytestguidance_vchr)
                             values
                                (?,?,?,1,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,?,?,?,?,?)";

                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objParams = null;
                // Positions: the sequence id at 0, the interview date at 3, the next interview
                // date at 24, the create doctor at 26, the 42-day follow-up date at 28 and the
                // last 42-day field at 32.
                objHRPServ.CreateDatabaseParameter(33, ref objParams);

                int intPos = 0;
                objParams[intPos++].Value = p_lngSeqID;
                objParams[intPos++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intYC_INT;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                objParams[intPos++].Value = p_objRecord.m_strTW_VCHR;
                // Bound by position to ybjkqk_vchr, the sixth column in the list.
                objParams[intPos++].Value = p_objRecord.m_strYBJKZK_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strYBXLZK_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strXY_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intRF_INT;
                objParams[intPos++].Value = p_objRecord.m_strRFYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intEL_INT;
                objParams[intPos++].Value = p_objRecord.m_strELYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intZG_INT;
                objParams[intPos++].Value = p_objRecord.m_strZGYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intSK_INT;
                objParams[intPos++].Value = p_objRecord.m_strSKYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strQT_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intFL_INT;
                objParams[intPos++].Value = p_objRecord.m_strFLYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZD_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZDQT_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intZZ_INT;
                objParams[intPos++].Value = p_objRecord.m_strZZYY_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZZJG_VCHR;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmNEXTINTERVIEWDATE_DAT;
                objParams[intPos++].Value = p_objRecord.m_strINTERVIEWERID_CHR;
                objParams[intPos++].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                // From here on, the order follows the columns after createdate_dat, which takes no
                // parameter.
                objParams[intPos++].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmPP42DAYFOLLOWUPDATE_DAT;
                objParams[intPos++].Value = p_objRecord.m_strPP42DAYFOLLOWUPPEOPLE_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strIS42DAYTEST_CHR;
                objParams[intPos++].Value = p_objRecord.m_strTESTHJALRIRIA_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strIS42DAYTESTGUIDANCE_VCHR;

                long lngRowsAffected = 0;
                // As in the re-interview insert, a failed record insert disposes the service and
                // returns before the history write.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, objParams);
                if (lngRes <= 0)
                {
                    objHRPServ.Dispose();
                    return lngRes;
                }
                
                // The postpartum history table omits status_int and createdate_dat and adds
                // operatorid_chr. That gives 33 placeholders in the same order as the parameters
                // below.
                strSQL = @"insert into t_cs_postpartumgb_history 
                                (seqid_int, inhabitantcode_vchr, yc_int, interviewdate_dat, tw_vchr, ybjkqk_vchr, ybxlzk_vchr, xy_vchr, rf_int, 
                                 rfyc_vchr, el_int, elyc_vchr, zg_int, zgyc_vchr, sk_int, skyc_vchr, qt_vchr, fl_int, flyc_vchr, zd_vchr, zdqt_vchr, zz_int, zzyy_vchr, zzjg_vchr, 
                                 nextinterviewdate_dat, interviewerid_chr, operatorid_chr,followuppeople_vchr,pp42dayfollowupdate_dat,pp42dayfollowuppeople_vchr,
                                 is42daytest_chr,testhjalriria_vchr,is42daytestguidance_vchr)
                             values
                                (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                objParams = null;
                objHRPServ.CreateDatabaseParameter(33, ref objParams);

                intPos = 0;
                objParams[intPos++].Value = p_lngSeqID;
                objParams[intPos++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intYC_INT;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                objParams[intPos++].Value = p_objRecord.m_strTW_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strYBJKZK_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strYBXLZK_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strXY_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intRF_INT;
                objParams[intPos++].Value = p_objRecord.m_strRFYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intEL_INT;
                objParams[intPos++].Value = p_objRecord.m_strELYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intZG_INT;
                objParams[intPos++].Value = p_objRecord.m_strZGYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intSK_INT;
                objParams[intPos++].Value = p_objRecord.m_strSKYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strQT_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intFL_INT;
                objParams[intPos++].Value = p_objRecord.m_strFLYC_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZD_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZDQT_VCHR;
                objParams[intPos++].Value = p_objRecord.m_intZZ_INT;
                objParams[intPos++].Value = p_objRecord.m_strZZYY_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strZZJG_VCHR;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmNEXTINTERVIEWDATE_DAT;
                objParams[intPos++].Value = p_objRecord.m_strINTERVIEWERID_CHR;
                // operatorid_chr takes the last-modify doctor id here, not the create doctor id
                // written to the record.
                objParams[intPos++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                objParams[intPos++].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;
                objParams[intPos].DbType = DbType.DateTime;
                objParams[intPos++].Value = p_objRecord.m_dtmPP42DAYFOLLOWUPDATE_DAT;
                objParams[intPos++].Value = p_objRecord.m_strPP42DAYFOLLOWUPPEOPLE_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strIS42DAYTEST_CHR;
                objParams[intPos++].Value = p_objRecord.m_strTESTHJALRIRIA_VCHR;
                objParams[intPos++].Value = p_objRecord.m_strIS42DAYTESTGUIDANCE_VCHR;

                // This code becomes the result. The catch below runs only when an exception is
                // thrown, not when a negative code is returned.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // Matches the re-interview insert: the exception is logged, 0 is returned, the id
                // is reset to -1 and the transaction is voted to abort.
                lngRes = 0;
                p_lngSeqID = -1;
                ContextUtil.SetAbort();
            }
            finally
            {

                // Only the local reference is cleared; the caller still holds the record.
                p_objRecord = null;

            }
            // Positive when both inserts succeed; otherwise the failing step's code, or 0 after an
            // exception.
            return lngRes;
        }
    }
}
