/*
 * Reads and writes hypertension follow-up visit rows for one inhabitant code, and copies each
 * inserted or updated visit into a history table. Every public method first asks the base class to
 * check the caller's privilege under its own method name, and returns that code unchanged when it
 * is zero or negative. Each method then builds a SQL statement with positional ? placeholders,
 * fills an IDataParameter array from clsHRPTableService in column order, executes the statement
 * and disposes the service. Insert and update use the visit's seqid_int to link the main row to
 * its history row. Delete only changes status_int from 1 to 0, and update, delete and the date
 * list act only on rows whose status_int is 1. Exceptions are caught and logged rather than
 * thrown, so callers see only the long return code.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    /// <summary>
    /// This is a pooled COM+ component that requires a transaction, so each call runs inside one.
    /// The main-table write and the history row from the same call share that transaction. Each
    /// public method is marked AutoComplete, which completes the transaction on return and aborts
    /// it when an exception leaves the method or the method votes to abort. Callers learn of
    /// failure only from the returned code.
    /// </summary>
    public partial class clsChrInBasServ: jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region 高血压随访

        /// <summary>
        /// 插入高血压随访记录
        /// </summary>
        [AutoComplete()]
        public long m_lngInsertGXYVisitRecord(IPrincipal p_objPrincipal,
            CommunitySystemVO.clsGXYVisitRecordVO m_objTemp, out long p_lngMainSeqId)
        {
            // An out parameter must be assigned before any return, so it starts at 0; a refused
            // privilege check or a failed sequence call leaves the caller holding 0.
            p_lngMainSeqId = 0;

            // m_lngRes carries the result of the latest step, and each check below treats zero or
            // less as failure.
            long m_lngRes = 0;
            // The class and method names are passed as string literals, so renaming the method in
            // code does not change what is sent to the check.
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngInsertGXYVisitRecord");
            // This return comes before the try block, so neither the logging nor the finally block
            // runs on a refused call.
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }

            try
            {
                // Forty-four columns match forty-four placeholders, and the placeholders carry no
                // names, so the values below must follow this column order exactly. status_int
                // comes from the caller's object rather than being fixed here, so the update,
                // delete and date-list queries see the new row only when the caller passes 1.
                string strSql = @"insert into t_cs_hypertensionvisitrecord
                                  (seqid_int,
                                   inhabitantcode_chr,
                                   status_int,
                                   recorddate_dat,
                                   nextrecordate_dat,
                                   recorddocname_vchr,
                                   visittype_int,
                                   hypertensionsymptom_chr,
                                   hypertensionsymptom_vchr,
                                   complication_chr,
                                   sign_blutdruck_sbp_int,
                                   sign_blutdruck_dbp_int,
                                   sign_weight_int,
                                   sign_weight_bmi_vchr,
                                   sign_heartrate_int,
                                   sign_pulstar_int,
                                   sign_breathe_int,
                                   sign_other_vchr,
                                   smoking_vchr,
                                   drinking_vchr,
                                   sports_week_vchr,
                                   sports_minute_vchr,
                                   salt_vchr,
                                   mentaladjustment_chr,
                                   followdoc_chr,
                                   assistcheck_vhcr,
                                   takemedicine_int,
                                   takemedicine_reason_chr,
                                   takemedicine_reason_vchr,
                                   nondrugtherapy_chr,
                                   visitclassify_int,
                                   doctoradvice_chr,
                                   doctoradvice_check_chr,
                                   referrals_int,
                                   referralsreason_vchr,
                                   referralsorganiz_vchr,
                                   referralsaim_chr,
                                   referralsaim_vchr,
                                   acceptmanage_int,entryperson_vchr,adversedrugreactions_int,adversedrugreactionsinfo_vchr,
                                   followupidea_vchr,familiessignature_vchr)
                                values
                                  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                int intSeqNo = 0;
                // A new id is drawn from the database sequence named seq_cs_public, and that
                // number becomes seqid_int of both the visit row and its history row.
                m_lngRes = CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out intSeqNo);
                // A failed sequence call returns before any insert. Because this return is inside
                // the try, the finally block still runs.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // This is set before the inserts run, so the caller receives the id even when a
                // later statement reports failure without throwing.
                p_lngMainSeqId = intSeqNo;

                // One service instance builds the parameters and runs both inserts below.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Requests an array of 44 parameters, one per placeholder; objParams starts as
                // null and is filled through the ref argument.
                objHRPServ.CreateDatabaseParameter(44, ref objParams);
                // The int sequence value was widened to long when assigned to p_lngMainSeqId, so
                // index 0 carries the same number that is returned to the caller.
                objParams[0].Value = p_lngMainSeqId;
                objParams[1].Value = m_objTemp.m_strINHABITANTCODE_CHR;
                // Index 2 is status_int, which exists only in the main table. From this point on,
                // the history parameters below sit one position lower than here.
                objParams[2].Value = m_objTemp.m_intSTATUS_INT;
                // The two date parameters have their DbType set to DateTime; no other parameter in
                // this array has a DbType set here.
                objParams[3].DbType = System.Data.DbType.DateTime;
                objParams[3].Value = m_objTemp.m_dtmRECORDDATE_DAT;
                objParams[4].DbType = System.Data.DbType.DateTime;
                objParams[4].Value = m_objTemp.m_dtmNEXTRECORDATE_DAT;
                objParams[5].Value = m_objTemp.m_strRECORDDOCNAME_VCHR;
                objParams[6].Value = m_objTemp.m_intVISITTYPE_INT;
                objParams[7].Value = m_objTemp.m_strHYPERTENSIONSYMPTOM_CHR;
                objParams[8].Value = m_objTemp.m_strHYPERTENSIONSYMPTOM_VCHR;
                objParams[9].Value = m_objTemp.m_strCOMPLICATION_CHR;
                // The systolic and diastolic readings go to indexes 10 and 11 as the integers held
                // in the object, with no range check at this point.
                objParams[10].Value = m_objTemp.m_intSIGN_BLUTDRUCK_SBP_INT;
                objParams[11].Value = m_objTemp.m_intSIGN_BLUTDRUCK_DBP_INT;
                objParams[12].Value = m_objTemp.m_intSIGN_WEIGHT_INT;
                objParams[13].Value = m_objTemp.m_strSIGN_WEIGHT_BMI_VCHR;
                objParams[14].Value = m_objTemp.m_intSIGN_HEARTRATE_INT;
                objParams[15].Value = m_objTemp.m_intSIGN_PULSTAR_INT;
                objParams[16].Value = m_objTemp.m_intSIGN_BREATHE_INT;
                objParams[17].Value = m_objTemp.m_strSIGN_OTHER_VCHR;
                objParams[18].Value = m_objTemp.m_strSMOKING_VCHR;
                objParams[19].Value = m_objTemp.m_strDRINKING_VCHR;
                objParams[20].Value = m_objTemp.m_strSPORTS_WEEK_VCHR;
                objParams[21].Value = m_objTemp.m_strSPORTS_MINUTE_VCHR;
                objParams[22].Value = m_objTemp.m_strSALT_VCHR;
                objParams[23].Value = m_objTemp.m_strMENTALADJUSTMENT_CHR;
                objParams[24].Value = m_objTemp.m_strFOLLOWDOC_CHR;
                objParams[25].Value = m_objTemp.m_strASSISTCHECK_VHCR;
                objParams[26].Value = m_objTemp.m_intTAKEMEDICINE_INT;
                objParams[27].Value = m_objTemp.m_strTAKEMEDICINE_REASON_CHR;
                objParams[28].Value = m_objTemp.m_strTAKEMEDICINE_REASON_VCHR;
                objParams[29].Value = m_objTemp.m_strNONDRUGTHERAPY_CHR;
                objParams[30].Value = m_objTemp.m_intVISITCLASSIFY_INT;
                objParams[31].Value = m_objTemp.m_strDOCTORADVICE_CHR;
                objParams[32].Value = m_objTemp.m_strDOCTORADVICE_CHECK_CHR;
                objParams[33].Value = m_objTemp.m_intREFERRALS_INT;
                objParams[34].Value = m_objTemp.m_strREFERRALSREASON_VCHR;
                objParams[35].Value = m_objTemp.m_strREFERRALSORGANIZ_VCHR;
                objParams[36].Value = m_objTemp.m_strREFERRALSAIM_CHR;
                objParams[37].Value = m_objTemp.m_strREFERRALSAIM_VCHR;
                objParams[38].Value = m_objTemp.m_intACCEPTMANAGE_INT;
                // Indexes 39 to 43 follow the tail of the column list: entry person, adverse
                // reaction flag, adverse reaction text, follow-up idea and family signature.
                objParams[39].Value = m_objTemp.m_strEntryPersonName_vchr;
                objParams[40].Value = m_objTemp.m_intAdverseDrugReactions_int;
                objParams[41].Value = m_objTemp.m_strAdverseDrugReactionsInfo_vchr;
                objParams[42].Value = m_objTemp.m_strFOLLOWUPIDEA_VCHR;
                objParams[43].Value = m_objTemp.m_strFAMILIESSIGNATURE_VCHR;
                // lngRes is passed by ref to the execute call and is not read afterwards in this
                // method.
                long lngRes = 0;
                // This insert's code is stored in m_lngRes, but the history insert replaces it
                // before anything tests it, so the method returns the history insert's code.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRes, objParams);

                // The history table drops status_int and adds operatorid_chr before
                // followupidea_vchr, so it also has 44 columns and 44 placeholders.
                strSql = @"insert into t_cs_hypertension_history
                                  (seqid_int,
                                   inhabitantcode_chr,
                                   recorddate_dat,
                                   nextrecordate_dat,
                                   recorddocname_vchr,
                                   visittype_int,
                                   hypertensionsymptom_chr,
                                   hypertensionsymptom_vchr,
                                   complication_chr,
                                   sign_blutdruck_sbp_int,
                                   sign_blutdruck_dbp_int,
                                   sign_weight_int,
                                   sign_weight_bmi_vchr,
                                   sign_heartrate_int,
                                   sign_pulstar_int,
                                   sign_breathe_int,
                                   sign_other_vchr,
                                   smoking_vchr,
                                   drinking_vchr,
                                   sports_week_vchr,
                                   sports_minute_vchr,
                                   salt_vchr,
                                   mentaladjustment_chr,
                                   followdoc_chr,
                                   assistcheck_vhcr,
                                   takemedicine_int,
                                   takemedicine_reason_chr,
                                   takemedicine_reason_vchr,
                                   nondrugtherapy_chr,
                                   visitclassify_int,
                                   doctoradvice_chr,
                                   doctoradvice_check_chr,
                                   referrals_int,
                                   referralsreason_vchr,
                                   referralsorganiz_vchr,
                                   referralsaim_chr,
                                   referralsaim_vchr,
                                   acceptmanage_int,entryperson_vchr,adversedrugreactions_int,adversedrugreactionsinfo_vchr,operatorid_chr,
                                   followupidea_vchr,familiessignature_vchr)
                                values
                                  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // The array is rebuilt rather than reused because from index 2 onward the
                // positions differ from the main insert.
                objParams = null;
                objHRPServ.CreateDatabaseParameter(44, ref objParams);
                // The history row takes the same seqid as the main row, which ties it back to its
                // visit.
                objParams[0].Value = p_lngMainSeqId;
                objParams[1].Value = m_objTemp.m_strINHABITANTCODE_CHR;
                objParams[2].DbType = System.Data.DbType.DateTime;
                objParams[2].Value = m_objTemp.m_dtmRECORDDATE_DAT;
                objParams[3].DbType = System.Data.DbType.DateTime;
                objParams[3].Value = m_objTemp.m_dtmNEXTRECORDATE_DAT;
                objParams[4].Value = m_objTemp.m_strRECORDDOCNAME_VCHR;
                objParams[5].Value = m_objTemp.m_intVISITTYPE_INT;
                objParams[6].Value = m_objTemp.m_strHYPERTENSIONSYMPTOM_CHR;
                objParams[7].Value = m_objTemp.m_strHYPERTENSIONSYMPTOM_VCHR;
                objParams[8].Value = m_objTemp.m_strCOMPLICATION_CHR;
                objParams[9].Value = m_objTemp.m_intSIGN_BLUTDRUCK_SBP_INT;
                objParams[10].Value = m_objTemp.m_intSIGN_BLUTDRUCK_DBP_INT;
                objParams[11].Value = m_objTemp.m_intSIGN_WEIGHT_INT;
                objParams[12].Value = m_objTemp.m_strSIGN_WEIGHT_BMI_VCHR;
                objParams[13].Value = m_objTemp.m_intSIGN_HEARTRATE_INT;
                objParams[14].Value = m_objTemp.m_intSIGN_PULSTAR_INT;
                objParams[15].Value = m_objTemp.m_intSIGN_BREATHE_INT;
                objParams[16].Value = m_objTemp.m_strSIGN_OTHER_VCHR;
                objParams[17].Value = m_objTemp.m_strSMOKING_VCHR;
                objParams[18].Value = m_objTemp.m_strDRINKING_VCHR;
                objParams[19].Value = m_objTemp.m_strSPORTS_WEEK_VCHR;
                objParams[20].Value = m_objTemp.m_strSPORTS_MINUTE_VCHR;
                objParams[21].Value = m_objTemp.m_strSALT_VCHR;
                objParams[22].Value = m_objTemp.m_strMENTALADJUSTMENT_CHR;
                objParams[23].Value = m_objTemp.m_strFOLLOWDOC_CHR;
                objParams[24].Value = m_objTemp.m_strASSISTCHECK_VHCR;
                objParams[25].Value = m_objTemp.m_intTAKEMEDICINE_INT;
                objParams[26].Value = m_objTemp.m_strTAKEMEDICINE_REASON_CHR;
                objParams[27].Value = m_objTemp.m_strTAKEMEDICINE_REASON_VCHR;
                objParams[28].Value = m_objTemp.m_strNONDRUGTHERAPY_CHR;
                objParams[29].Value = m_objTemp.m_intVISITCLASSIFY_INT;
                objParams[30].Value = m_objTemp.m_strDOCTORADVICE_CHR;
                objParams[31].Value = m_objTemp.m_strDOCTORADVICE_CHECK_CHR;
                objParams[32].Value = m_objTemp.m_intREFERRALS_INT;
                objParams[33].Value = m_objTemp.m_strREFERRALSREASON_VCHR;
                objParams[34].Value = m_objTemp.m_strREFERRALSORGANIZ_VCHR;
                objParams[35].Value = m_objTemp.m_strREFERRALSAIM_CHR;
                objParams[36].Value = m_objTemp.m_strREFERRALSAIM_VCHR;
                objParams[37].Value = m_objTemp.m_intACCEPTMANAGE_INT;
                objParams[38].Value = m_objTemp.m_strEntryPersonName_vchr;
                objParams[39].Value = m_objTemp.m_intAdverseDrugReactions_int;
                objParams[40].Value = m_objTemp.m_strAdverseDrugReactionsInfo_vchr;
                // Index 41 holds the operator id, the one value written to history but not to the
                // main table. The last two indexes hold the same fields that sat at 42 and 43 in
                // the main insert.
                objParams[41].Value = m_objTemp.m_strOPERATORID_CHR;
                objParams[42].Value = m_objTemp.m_strFOLLOWUPIDEA_VCHR;
                objParams[43].Value = m_objTemp.m_strFAMILIESSIGNATURE_VCHR;
                // When no exception occurs, this code becomes the method's return value.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRes, objParams);

                objParams = null;
                // Dispose is reached only when both inserts finish without throwing.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown, so the transaction is voted to abort
                // and the caller receives a failure code with no id.
                clsLogText objLogger = new clsLogText();
                // The exception is written through clsLogText and then swallowed.
                objLogger.LogError(objEx);
                objLogger = null;
                m_lngRes = 0;
                p_lngMainSeqId = 0;
                // SetAbort marks the COM+ context so that any transaction this call takes part in
                // rolls back when the object deactivates, including an insert that had already
                // run.
                ContextUtil.SetAbort();
            }
            finally
            {
                // Clears only this method's copy of the reference; the caller's object is
                // unchanged. The block runs on every path that entered the try, including the
                // early return after the sequence call.
                m_objTemp = null;
            }
            // This line is reached after a successful run, returning the history insert's code, or
            // after an exception, returning 0; the earlier failures returned directly.
            return m_lngRes;
        }

        /// <summary>
        /// 修改高血压随访记录
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdateGXYVisitRecord(IPrincipal p_objPrincipal,
            CommunitySystemVO.clsGXYVisitRecordVO p_objUpdateGXYVO)
        {
            long m_lngRes = 0;
            // Same convention as the insert: the privilege code is returned as it stands when it
            // is zero or less.
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateGXYVisitRecord");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            try
            {
                // Every column is overwritten from the object, and the database sets modify_dat
                // from its own clock through sysdate. The where clause limits the update to rows
                // still at status 1, so a soft-deleted visit is not touched. seqid_int is also in
                // the set list and receives the same value as the where clause.
                string strSql = @"update t_cs_hypertensionvisitrecord t
                               set seqid_int = ?,
                                   inhabitantcode_chr = ?,
                                   status_int = ?,
                                   recorddate_dat = ?,
                                   nextrecordate_dat = ?,
                                   recorddocname_vchr = ?,
                                   visittype_int = ?,
                                   hypertensionsymptom_chr = ?,
                                   hypertensionsymptom_vchr = ?,
                                   complication_chr = ?,
                                   sign_blutdruck_sbp_int = ?,
                                   sign_blutdruck_dbp_int = ?,
                                   sign_weight_int = ?,
                                   sign_weight_bmi_vchr = ?,
                                   sign_heartrate_int = ?,
                                   sign_pulstar_int = ?,
                                   sign_breathe_int = ?,
                                   sign_other_vchr = ?,
                                   smoking_vchr = ?,
                                   drinking_vchr = ?,
                                   sports_week_vchr = ?,
                                   sports_minute_vchr = ?,
                                   salt_vchr = ?,
                                   mentaladjustment_chr = ?,
                                   followdoc_chr = ?,
                                   assistcheck_vhcr = ?,
                                   takemedicine_int = ?,
                                   takemedicine_reason_chr = ?,
                                   takemedicine_reason_vchr = ?,
                                   nondrugtherapy_chr = ?,
                                   visitclassify_int = ?,
                                   doctoradvice_chr = ?,
                                   doctoradvice_check_chr = ?,
                                   referrals_int = ?,
                                   referralsreason_vchr = ?,
                                   referralsorganiz_vchr = ?,
                                   referralsaim_chr = ?,
                                   referralsaim_vchr = ?,
                                   acceptmanage_int = ?,
                                   entryperson_vchr = ?,
                                   adversedrugreactions_int = ?,
                                   adversedrugreactionsinfo_vchr = ?,
                                   followupidea_vchr = ?,
                                   familiessignature_vchr = ?,modify_dat=sysdate
                             where t.seqid_int = ?
                             and t.status_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Asks for 45 parameters: 44 for the set list plus one for the seqid in the where
                // clause.
                objHRPServ.CreateDatabaseParameter(45, ref objParams);
                // Index 0 and index 44 both hold m_lngSEQID_INT. If they differed, the matched row
                // would be given a different key.
                objParams[0].Value = p_objUpdateGXYVO.m_lngSEQID_INT;
                objParams[1].Value = p_objUpdateGXYVO.m_strINHABITANTCODE_CHR;
                // status_int is written from the object, so an update can also move a record's
                // status away from 1.
                objParams[2].Value = p_objUpdateGXYVO.m_intSTATUS_INT;
                objParams[3].DbType = System.Data.DbType.DateTime;
                objParams[3].Value = p_objUpdateGXYVO.m_dtmRECORDDATE_DAT;
                objParams[4].DbType = System.Data.DbType.DateTime;
                objParams[4].Value = p_objUpdateGXYVO.m_dtmNEXTRECORDATE_DAT;
                objParams[5].Value = p_objUpdateGXYVO.m_strRECORDDOCNAME_VCHR;
                objParams[6].Value = p_objUpdateGXYVO.m_intVISITTYPE_INT;
                objParams[7].Value = p_objUpdateGXYVO.m_strHYPERTENSIONSYMPTOM_CHR;
                objParams[8].Value = p_objUpdateGXYVO.m_strHYPERTENSIONSYMPTOM_VCHR;
                objParams[9].Value = p_objUpdateGXYVO.m_strCOMPLICATION_CHR;
                objParams[10].Value = p_objUpdateGXYVO.m_intSIGN_BLUTDRUCK_SBP_INT;
                objParams[11].Value = p_objUpdateGXYVO.m_intSIGN_BLUTDRUCK_DBP_INT;
                objParams[12].Value = p_objUpdateGXYVO.m_intSIGN_WEIGHT_INT;
                objParams[13].Value = p_objUpdateGXYVO.m_strSIGN_WEIGHT_BMI_VCHR;
                objParams[14].Value = p_objUpdateGXYVO.m_intSIGN_HEARTRATE_INT;
                objParams[15].Value = p_objUpdateGXYVO.m_intSIGN_PULSTAR_INT;
                objParams[16].Value = p_objUpdateGXYVO.m_intSIGN_BREATHE_INT;
                objParams[17].Value = p_objUpdateGXYVO.m_strSIGN_OTHER_VCHR;
                objParams[18].Value = p_objUpdateGXYVO.m_strSMOKING_VCHR;
                objParams[19].Value = p_objUpdateGXYVO.m_strDRINKING_VCHR;
                objParams[20].Value = p_objUpdateGXYVO.m_strSPORTS_WEEK_VCHR;
                objParams[21].Value = p_objUpdateGXYVO.m_strSPORTS_MINUTE_VCHR;
                objParams[22].Value = p_objUpdateGXYVO.m_strSALT_VCHR;
                objParams[23].Value = p_objUpdateGXYVO.m_strMENTALADJUSTMENT_CHR;
                objParams[24].Value = p_objUpdateGXYVO.m_strFOLLOWDOC_CHR;
                objParams[25].Value = p_objUpdateGXYVO.m_strASSISTCHECK_VHCR;
                objParams[26].Value = p_objUpdateGXYVO.m_intTAKEMEDICINE_INT;
                objParams[27].Value = p_objUpdateGXYVO.m_strTAKEMEDICINE_REASON_CHR;
                objParams[28].Value = p_objUpdateGXYVO.m_strTAKEMEDICINE_REASON_VCHR;
                objParams[29].Value = p_objUpdateGXYVO.m_strNONDRUGTHERAPY_CHR;
                objParams[30].Value = p_objUpdateGXYVO.m_intVISITCLASSIFY_INT;
                objParams[31].Value = p_objUpdateGXYVO.m_strDOCTORADVICE_CHR;
                objParams[32].Value = p_objUpdateGXYVO.m_strDOCTORADVICE_CHECK_CHR;
                objParams[33].Value = p_objUpdateGXYVO.m_intREFERRALS_INT;
                objParams[34].Value = p_objUpdateGXYVO.m_strREFERRALSREASON_VCHR;
                objParams[35].Value = p_objUpdateGXYVO.m_strREFERRALSORGANIZ_VCHR;
                objParams[36].Value = p_objUpdateGXYVO.m_strREFERRALSAIM_CHR;
                objParams[37].Value = p_objUpdateGXYVO.m_strREFERRALSAIM_VCHR;
                objParams[38].Value = p_objUpdateGXYVO.m_intACCEPTMANAGE_INT;
                objParams[39].Value = p_objUpdateGXYVO.m_strEntryPersonName_vchr;
                objParams[40].Value = p_objUpdateGXYVO.m_intAdverseDrugReactions_int;
                objParams[41].Value = p_objUpdateGXYVO.m_strAdverseDrugReactionsInfo_vchr;
                objParams[42].Value = p_objUpdateGXYVO.m_strFOLLOWUPIDEA_VCHR;
                objParams[43].Value = p_objUpdateGXYVO.m_strFAMILIESSIGNATURE_VCHR;
                // This is the where-clause value, bound last because it is the final placeholder
                // in the statement.
                objParams[44].Value = p_objUpdateGXYVO.m_lngSEQID_INT;
                long lngRes = 0;
                // The history insert below runs without looking at this code or at lngRes, and its
                // own code replaces this one.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRes, objParams);

                // The statement is identical to the history insert used when a visit is created,
                // so an edit leaves a history row with the visit's seqid_int and the operator id
                // taken from the object.
                strSql = @"insert into t_cs_hypertension_history
                                  (seqid_int,
                                   inhabitantcode_chr,
                                   recorddate_dat,
                                   nextrecordate_dat,
                                   recorddocname_vchr,
                                   visittype_int,
                                   hypertensionsymptom_chr,
                                   hypertensionsymptom_vchr,
                                   complication_chr,
                                   sign_blutdruck_sbp_int,
                                   sign_blutdruck_dbp_int,
                                   sign_weight_int,
                                   sign_weight_bmi_vchr,
                                   sign_heartrate_int,
                                   sign_pulstar_int,
                                   sign_breathe_int,
                                   sign_other_vchr,
                                   smoking_vchr,
                                   drinking_vchr,
                                   sports_week_vchr,
                                   sports_minute_vchr,
                                   salt_vchr,
                                   mentaladjustment_chr,
                                   followdoc_chr,
                                   assistcheck_vhcr,
                                   takemedicine_int,
                                   takemedicine_reason_chr,
                                   takemedicine_reason_vchr,
                                   nondrugtherapy_chr,
                                   visitclassify_int,
                                   doctoradvice_chr,
                                   doctoradvice_check_chr,
                                   referrals_int,
                                   referralsreason_vchr,
                                   referralsorganiz_vchr,
                                   referralsaim_chr,
                                   referralsaim_vchr,
                                   acceptmanage_int,entryperson_vchr,adversedrugreactions_int,adversedrugreactionsinfo_vchr,operatorid_chr,
                                   followupidea_vchr,familiessignature_vchr)
                                values
                                  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                objParams = null;
                // A fresh 44-entry array for the history statement, laid out exactly as in the
                // insert method.
                objHRPServ.CreateDatabaseParameter(44, ref objParams);
                objParams[0].Value = p_objUpdateGXYVO.m_lngSEQID_INT;
                objParams[1].Value = p_objUpdateGXYVO.m_strINHABITANTCODE_CHR;
                objParams[2].DbType = System.Data.DbType.DateTime;
                objParams[2].Value = p_objUpdateGXYVO.m_dtmRECORDDATE_DAT;
                objParams[3].DbType = System.Data.DbType.DateTime;
                objParams[3].Value = p_objUpdateGXYVO.m_dtmNEXTRECORDATE_DAT;
                objParams[4].Value = p_objUpdateGXYVO.m_strRECORDDOCNAME_VCHR;
                objParams[5].Value = p_objUpdateGXYVO.m_intVISITTYPE_INT;
                objParams[6].Value = p_objUpdateGXYVO.m_strHYPERTENSIONSYMPTOM_CHR;
                objParams[7].Value = p_objUpdateGXYVO.m_strHYPERTENSIONSYMPTOM_VCHR;
                objParams[8].Value = p_objUpdateGXYVO.m_strCOMPLICATION_CHR;
                objParams[9].Value = p_objUpdateGXYVO.m_intSIGN_BLUTDRUCK_SBP_INT;
                objParams[10].Value = p_objUpdateGXYVO.m_intSIGN_BLUTDRUCK_DBP_INT;
                objParams[11].Value = p_objUpdateGXYVO.m_intSIGN_WEIGHT_INT;
                objParams[12].Value = p_objUpdateGXYVO.m_strSIGN_WEIGHT_BMI_VCHR;
                objParams[13].Value = p_objUpdateGXYVO.m_intSIGN_HEARTRATE_INT;
                objParams[14].Value = p_objUpdateGXYVO.m_intSIGN_PULSTAR_INT;
                objParams[15].Value = p_objUpdateGXYVO.m_intSIGN_BREATHE_INT;
                objParams[16].Value = p_objUpdateGXYVO.m_strSIGN_OTHER_VCHR;
                objParams[17].Value = p_objUpdateGXYVO.m_strSMOKING_VCHR;
                objParams[18].Value = p_objUpdateGXYVO.m_strDRINKING_VCHR;
                objParams[19].Value = p_objUpdateGXYVO.m_strSPORTS_WEEK_VCHR;
                objParams[20].Value = p_objUpdateGXYVO.m_strSPORTS_MINUTE_VCHR;
                objParams[21].Value = p_objUpdateGXYVO.m_strSALT_VCHR;
                objParams[22].Value = p_objUpdateGXYVO.m_strMENTALADJUSTMENT_CHR;
                objParams[23].Value = p_objUpdateGXYVO.m_strFOLLOWDOC_CHR;
                objParams[24].Value = p_objUpdateGXYVO.m_strASSISTCHECK_VHCR;
                objParams[25].Value = p_objUpdateGXYVO.m_intTAKEMEDICINE_INT;
                objParams[26].Value = p_objUpdateGXYVO.m_strTAKEMEDICINE_REASON_CHR;
                objParams[27].Value = p_objUpdateGXYVO.m_strTAKEMEDICINE_REASON_VCHR;
                objParams[28].Value = p_objUpdateGXYVO.m_strNONDRUGTHERAPY_CHR;
                objParams[29].Value = p_objUpdateGXYVO.m_intVISITCLASSIFY_INT;
                objParams[30].Value = p_objUpdateGXYVO.m_strDOCTORADVICE_CHR;
                objParams[31].Value = p_objUpdateGXYVO.m_strDOCTORADVICE_CHECK_CHR;
                objParams[32].Value = p_objUpdateGXYVO.m_intREFERRALS_INT;
                objParams[33].Value = p_objUpdateGXYVO.m_strREFERRALSREASON_VCHR;
                objParams[34].Value = p_objUpdateGXYVO.m_strREFERRALSORGANIZ_VCHR;
                objParams[35].Value = p_objUpdateGXYVO.m_strREFERRALSAIM_CHR;
                objParams[36].Value = p_objUpdateGXYVO.m_strREFERRALSAIM_VCHR;
                objParams[37].Value = p_objUpdateGXYVO.m_intACCEPTMANAGE_INT;
                objParams[38].Value = p_objUpdateGXYVO.m_strEntryPersonName_vchr;
                objParams[39].Value = p_objUpdateGXYVO.m_intAdverseDrugReactions_int;
                objParams[40].Value = p_objUpdateGXYVO.m_strAdverseDrugReactionsInfo_vchr;
                // The operator id from the object is written only to history and never to the main
                // row.
                objParams[41].Value = p_objUpdateGXYVO.m_strOPERATORID_CHR;
                objParams[42].Value = p_objUpdateGXYVO.m_strFOLLOWUPIDEA_VCHR;
                objParams[43].Value = p_objUpdateGXYVO.m_strFAMILIESSIGNATURE_VCHR;
                // This code is returned to the caller unless an exception occurs.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRes, objParams);

                objParams = null;
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                // There is no out value to reset here; failure shows only as the 0 return code and
                // the abort vote.
                m_lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Clears only the local parameter; the caller's object is unaffected.
                p_objUpdateGXYVO = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 删除高血压记录
        /// </summary>
        [AutoComplete()]
        public long m_lngDeleteGXYVisitRecord(IPrincipal p_objPrincipal,
            long p_strSeqID)
        {
            // p_strSeqID holds the seqid_int of the visit to remove.
            long m_lngRes = 0;
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDeleteGXYVisitRecord");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            try
            {
                // This is a soft delete: the row stays in the table with status_int 0 and a new
                // modify_dat, and the update and date-list queries no longer see it. A second call
                // for the same id matches no row because of the status_int = 1 condition, and no
                // history row is written for a delete.
                string strSql = @"update t_cs_hypertensionvisitrecord t
                                       set t.status_int = 0,modify_dat=sysdate
                                     where t.seqid_int = ?
                                       and t.status_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One parameter is enough for the single placeholder in the where clause.
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strSeqID;
                long lngRes = 0;
                // The method returns the code from this execute; lngRes is not examined.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRes, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                // Resets only the local copy of the id; it has no effect on the caller.
                p_strSeqID = 0;
            }
            return m_lngRes;
        }
        
       
        /// <summary>
        /// 获取高血压随访日期
        /// </summary>
        [AutoComplete()]
        public long m_lngGetGXYVisitDateList(IPrincipal p_objPrincipal,
            string p_strInhabitantID, out string[] p_strVisitDateArr)
        {
            // The result stays null for an empty inhabitant code, a refused call, a failed query
            // or a query that returns no rows.
            p_strVisitDateArr = null;
            long m_lngRes = 0;
            // A null or empty code returns 0 before the privilege check, so such a call is never
            // checked and never reaches the database.
            if (String.IsNullOrEmpty(p_strInhabitantID))
            {
                return m_lngRes;
            }
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetGXYVisitDateList");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            try
            {
                // Only rows with status_int 1 are listed, with the earliest record date first, so
                // the array order follows the visits in date order.
                string strSql = @"select recorddate_dat  from t_cs_hypertensionvisitrecord t
                                    where t.inhabitantcode_chr = ?
                                      and t.status_int = 1
                                order by t.recorddate_dat";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strInhabitantID;
                System.Data.DataTable objTable = null;
                // objTable is filled through the ref argument. The service is disposed right after
                // the query, and the table is read afterwards.
                m_lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref objTable, objParams);
                objParams = null;
                objHRPServ.Dispose();
                objHRPServ = null;
                // All three conditions must hold before the array is created; otherwise
                // p_strVisitDateArr stays null even when m_lngRes is positive, so callers should
                // test both the array and the code.
                if (m_lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    // The array has exactly one slot per returned row, in the same order as the
                    // rows.
                    p_strVisitDateArr = new string[objTable.Rows.Count];
                    System.Data.DataRow objRow = null;
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        objRow = objTable.Rows[i];
                        // Each value becomes text with a four-digit year, two-digit month and day,
                        // and hours and minutes on a 24-hour clock. Seconds are dropped, so two
                        // visits recorded within the same minute give identical strings.
                        p_strVisitDateArr[i] = Convert.ToDateTime(objRow[0]).ToString("yyyy-MM-dd HH:mm");
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown, and this read casts no abort vote.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                // Clears only the local string reference.
                p_strInhabitantID = null;
            }
            // A positive code with a null array means the query ran but found no active visits for
            // that inhabitant.
            return m_lngRes;
        }

        #endregion
    }
}
