/*
 * Server-side storage for postpartum visit records and newborn visit records. Each public method
 * copies value-object fields into positional parameters, writes the main table row, and then adds
 * a matching row with the operator id to a history table. Both writes run one after another on a
 * single clsHRPTableService instance, and the second result overwrites lngRes, so the returned
 * code reflects the history insert whenever both statements run. The newborn methods first check
 * call privilege through m_lngCheckCallPrivilege and draw new keys from the seq_cs_public
 * sequence; the two postpartum methods take the key from the value object and do no privilege
 * check. Exceptions are caught and logged through clsLogText rather than thrown, so callers learn
 * of a failure only from the returned code.
 */
using System;
using System.Data;
using System.Security.Principal;

using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        /// <summary>
        /// 修改产后42天访视
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngUpdatePostpartuminterview(clsPostpartuminterview_VO p_objVO)
        {
            // lngRes holds the result of the most recent SQL call. It starts at 0, which is what
            // the caller receives if the first statement throws before any assignment.
            long lngRes = 0;
            long lngRowsAffected = 0;

            #region  //访视记录表
            // The placeholders are positional '?' markers, so the parameter array below must
            // follow the SET columns in order, with the key for the WHERE clause last. modify_dat
            // is filled from the database clock, not from a parameter.
            string strSQL = @"update t_cs_postpartuminterview t
   set t.inhabitantcode_chr     = ?,
       t.pregnancyno_int        = ?,
       t.interviewdate_dat      = ?,
       t.postpartuday_int       = ?,
       t.complaintsymptom_vchr  = ?,
       t.msystolicpr_int        = ?,
       t.mdiastolicpr_int       = ?,
       t.temperature_int        = ?,
       t.breast_vchr            = ?,
       t.milksecretion_vchr     = ?,
       t.uterineretraction_vchr = ?,
       t.perineum_vchr          = ?,
       t.abdominalwound_vchr    = ?,
       t.uterina_vchr           = ?,
       t.guidancetreatment_vchr = ?,
       t.interviewer_chr        = ?,modify_dat = sysdate
 where t.seqid_int = ?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] dpcCurrentCmd = null;

                // This creates exactly 17 parameters, one per '?' above. Adding or removing a
                // column means changing this count and every index after the change.
                objHRPSvc.CreateDatabaseParameter(17, out dpcCurrentCmd);
                dpcCurrentCmd[0].Value = p_objVO.m_strINHABITANTCODE_CHR;
                // Only some parameters get an explicit DbType; the rest keep the type that
                // CreateDatabaseParameter gave them.
                dpcCurrentCmd[1].DbType = DbType.Int32;
                dpcCurrentCmd[1].Value = p_objVO.m_intPREGNANCYNO_INT;
                dpcCurrentCmd[2].DbType = DbType.DateTime;
                // The interview date parameter is declared DateTime although the value object
                // supplies it from a string-named field, which leaves the conversion to the data
                // provider.
                dpcCurrentCmd[2].Value = p_objVO.m_strINTERVIEWDATE_DAT;
                dpcCurrentCmd[3].DbType = DbType.Int32;
                dpcCurrentCmd[3].Value = p_objVO.m_intPOSTPARTUDAY_INT;
                dpcCurrentCmd[4].Value = p_objVO.m_strCOMPLAINTSYMPTOM_VCHR;
                dpcCurrentCmd[5].DbType = DbType.Int32;
                dpcCurrentCmd[5].Value = p_objVO.m_intMSYSTOLICPR_INT;
                dpcCurrentCmd[6].DbType = DbType.Int32;
                dpcCurrentCmd[6].Value = p_objVO.m_intMDIASTOLICPR_INT;
                // Temperature is bound as Double, so fractional readings held in
                // m_fltTEMPERATURE_INT pass through unchanged.
                dpcCurrentCmd[7].DbType = DbType.Double;
                dpcCurrentCmd[7].Value = p_objVO.m_fltTEMPERATURE_INT;
                dpcCurrentCmd[8].Value = p_objVO.m_strBREAST_VCHR;
                dpcCurrentCmd[9].Value = p_objVO.m_strMILKSECRETION_VCHR;
                dpcCurrentCmd[10].Value = p_objVO.m_strUTERINERETRACTION_VCHR;
                dpcCurrentCmd[11].Value = p_objVO.m_strPERINEUM_VCHR;
                dpcCurrentCmd[12].Value = p_objVO.m_strABDOMINALWOUND_VCHR;
                dpcCurrentCmd[13].Value = p_objVO.m_strUTERINA_VCHR;
                dpcCurrentCmd[14].Value = p_objVO.m_strGUIDANCETREATMENT_VCHR;
                dpcCurrentCmd[15].Value = p_objVO.m_strINTERVIEWER_CHR;
                dpcCurrentCmd[16].DbType = DbType.Int32;
                // The record key goes last because the WHERE clause is the final placeholder. For
                // example, seqid 105 updates only the row with seqid_int = 105.
                dpcCurrentCmd[16].Value = p_objVO.m_intSEQID_INT;

                // The affected-row count is not examined, so the history insert below runs even
                // when no row matched the key.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, dpcCurrentCmd);

                // Adds a snapshot of the submitted values, plus the operator id, to the history
                // table. Its column list leads with seqid_int and ends with operatorid_chr, giving
                // 18 placeholders instead of 17.
                strSQL = @"insert into t_cs_postpartumview_history
  (seqid_int,
   inhabitantcode_chr,
   pregnancyno_int,
   interviewdate_dat,
   postpartuday_int,
   complaintsymptom_vchr,
   msystolicpr_int,
   mdiastolicpr_int,
   temperature_int,
   breast_vchr,
   milksecretion_vchr,
   uterineretraction_vchr,
   perineum_vchr,
   abdominalwound_vchr,
   uterina_vchr,
   guidancetreatment_vchr,
   interviewer_chr,
   operatorid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                // The array is rebuilt rather than reused because the history statement has a
                // different count and order of parameters.
                dpcCurrentCmd = null;

                objHRPSvc.CreateDatabaseParameter(18, out dpcCurrentCmd);
                // Indices here are shifted relative to the update: the key moves from index 16 to
                // 0, and each data field moves one position later.
                dpcCurrentCmd[0].Value = p_objVO.m_intSEQID_INT;
                dpcCurrentCmd[1].Value = p_objVO.m_strINHABITANTCODE_CHR;
                dpcCurrentCmd[2].Value = p_objVO.m_intPREGNANCYNO_INT;
                // In this statement only the date parameter gets an explicit DbType; the numeric
                // fields are bound without setting one.
                dpcCurrentCmd[3].DbType = DbType.DateTime;
                dpcCurrentCmd[3].Value = p_objVO.m_strINTERVIEWDATE_DAT;
                dpcCurrentCmd[4].Value = p_objVO.m_intPOSTPARTUDAY_INT;
                dpcCurrentCmd[5].Value = p_objVO.m_strCOMPLAINTSYMPTOM_VCHR;
                dpcCurrentCmd[6].Value = p_objVO.m_intMSYSTOLICPR_INT;
                dpcCurrentCmd[7].Value = p_objVO.m_intMDIASTOLICPR_INT;
                dpcCurrentCmd[8].Value = p_objVO.m_fltTEMPERATURE_INT;
                dpcCurrentCmd[9].Value = p_objVO.m_strBREAST_VCHR;
                dpcCurrentCmd[10].Value = p_objVO.m_strMILKSECRETION_VCHR;
                dpcCurrentCmd[11].Value = p_objVO.m_strUTERINERETRACTION_VCHR;
                dpcCurrentCmd[12].Value = p_objVO.m_strPERINEUM_VCHR;
                dpcCurrentCmd[13].Value = p_objVO.m_strABDOMINALWOUND_VCHR;
                dpcCurrentCmd[14].Value = p_objVO.m_strUTERINA_VCHR;
                dpcCurrentCmd[15].Value = p_objVO.m_strGUIDANCETREATMENT_VCHR;
                dpcCurrentCmd[16].Value = p_objVO.m_strINTERVIEWER_CHR;
                dpcCurrentCmd[17].Value = p_objVO.m_strOPERATORID_CHR;

                // This overwrites lngRes, so the method's return value reports the history insert,
                // not the update.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, dpcCurrentCmd);

                // Releases the table service once both statements have run.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                // Errors are logged and not rethrown. The method still returns lngRes, which holds
                // 0 or the result of whichever statement last completed.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            #endregion

            return lngRes;

        }
        /// <summary>
        /// 新增42天产后访视
        /// </summary>
        /// <param name="p_intID"></param>
        /// <param name="objVO"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long lngInsertPostpartuminterview(out int p_intID, clsPostpartuminterview_VO objVO)
        {
            // p_intID is set to 0 first so the out parameter has a value on every path, including
            // the exception path.
            long lngRes = 0;
            p_intID = 0;
            long lngRowsAffected = 0;

            // All 18 columns, including seqid_int and status_int, are bound from the value object.
            // No sequence is drawn here, so the key comes entirely from the caller.
            string strSQL = @"insert into t_cs_postpartuminterview
  (seqid_int,
   inhabitantcode_chr,
   pregnancyno_int,
   interviewdate_dat,
   postpartuday_int,
   complaintsymptom_vchr,
   msystolicpr_int,
   mdiastolicpr_int,
   temperature_int,
   breast_vchr,
   milksecretion_vchr,
   uterineretraction_vchr,
   perineum_vchr,
   abdominalwound_vchr,
   uterina_vchr,
   guidancetreatment_vchr,
   interviewer_chr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] dpcCurrentCmd = null;
                objHRPSvc.CreateDatabaseParameter(18, out dpcCurrentCmd);
                dpcCurrentCmd[0].Value = objVO.m_intSEQID_INT;
                // The returned id simply echoes the caller's seqid. It is set before the insert
                // runs, so it carries the caller's value even if the insert later fails.
                p_intID = objVO.m_intSEQID_INT;
                dpcCurrentCmd[1].Value = objVO.m_strINHABITANTCODE_CHR;
                dpcCurrentCmd[2].Value = objVO.m_intPREGNANCYNO_INT;
                // Unlike the update method, only the date parameter has an explicit DbType; the
                // integer and temperature values are bound without one.
                dpcCurrentCmd[3].DbType = DbType.DateTime;
                dpcCurrentCmd[3].Value = objVO.m_strINTERVIEWDATE_DAT;
                dpcCurrentCmd[4].Value = objVO.m_intPOSTPARTUDAY_INT;
                dpcCurrentCmd[5].Value = objVO.m_strCOMPLAINTSYMPTOM_VCHR;
                dpcCurrentCmd[6].Value = objVO.m_intMSYSTOLICPR_INT;
                dpcCurrentCmd[7].Value = objVO.m_intMDIASTOLICPR_INT;
                dpcCurrentCmd[8].Value = objVO.m_fltTEMPERATURE_INT;
                dpcCurrentCmd[9].Value = objVO.m_strBREAST_VCHR;
                dpcCurrentCmd[10].Value = objVO.m_strMILKSECRETION_VCHR;
                dpcCurrentCmd[11].Value = objVO.m_strUTERINERETRACTION_VCHR;
                dpcCurrentCmd[12].Value = objVO.m_strPERINEUM_VCHR;
                dpcCurrentCmd[13].Value = objVO.m_strABDOMINALWOUND_VCHR;
                dpcCurrentCmd[14].Value = objVO.m_strUTERINA_VCHR;
                dpcCurrentCmd[15].Value = objVO.m_strGUIDANCETREATMENT_VCHR;
                dpcCurrentCmd[16].Value = objVO.m_strINTERVIEWER_CHR;
                // status_int comes from the value object here, whereas the newborn inserts below
                // fix the status at 1 in the SQL text.
                dpcCurrentCmd[17].Value = objVO.m_intSTATUS_INT;
                // This first result is kept only until the history insert overwrites it.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, dpcCurrentCmd);

                // This is the same history statement and parameter layout as in
                // m_lngUpdatePostpartuminterview, so a change to the history table has to be made
                // in both places.
                strSQL = @"insert into t_cs_postpartumview_history
  (seqid_int,
   inhabitantcode_chr,
   pregnancyno_int,
   interviewdate_dat,
   postpartuday_int,
   complaintsymptom_vchr,
   msystolicpr_int,
   mdiastolicpr_int,
   temperature_int,
   breast_vchr,
   milksecretion_vchr,
   uterineretraction_vchr,
   perineum_vchr,
   abdominalwound_vchr,
   uterina_vchr,
   guidancetreatment_vchr,
   interviewer_chr,
   operatorid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                dpcCurrentCmd = null;

                // There are 18 parameters: the key at 0, the 16 visit fields at 1 to 16, and the
                // operator id at 17.
                objHRPSvc.CreateDatabaseParameter(18, out dpcCurrentCmd);
                dpcCurrentCmd[0].Value = objVO.m_intSEQID_INT;
                dpcCurrentCmd[1].Value = objVO.m_strINHABITANTCODE_CHR;
                dpcCurrentCmd[2].Value = objVO.m_intPREGNANCYNO_INT;
                dpcCurrentCmd[3].DbType = DbType.DateTime;
                dpcCurrentCmd[3].Value = objVO.m_strINTERVIEWDATE_DAT;
                dpcCurrentCmd[4].Value = objVO.m_intPOSTPARTUDAY_INT;
                dpcCurrentCmd[5].Value = objVO.m_strCOMPLAINTSYMPTOM_VCHR;
                dpcCurrentCmd[6].Value = objVO.m_intMSYSTOLICPR_INT;
                dpcCurrentCmd[7].Value = objVO.m_intMDIASTOLICPR_INT;
                dpcCurrentCmd[8].Value = objVO.m_fltTEMPERATURE_INT;
                dpcCurrentCmd[9].Value = objVO.m_strBREAST_VCHR;
                dpcCurrentCmd[10].Value = objVO.m_strMILKSECRETION_VCHR;
                dpcCurrentCmd[11].Value = objVO.m_strUTERINERETRACTION_VCHR;
                dpcCurrentCmd[12].Value = objVO.m_strPERINEUM_VCHR;
                dpcCurrentCmd[13].Value = objVO.m_strABDOMINALWOUND_VCHR;
                dpcCurrentCmd[14].Value = objVO.m_strUTERINA_VCHR;
                dpcCurrentCmd[15].Value = objVO.m_strGUIDANCETREATMENT_VCHR;
                dpcCurrentCmd[16].Value = objVO.m_strINTERVIEWER_CHR;
                dpcCurrentCmd[17].Value = objVO.m_strOPERATORID_CHR;

                // The returned value reports this history insert.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, dpcCurrentCmd);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown; p_intID keeps the caller's seqid if it
                // was assigned before the failure.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// 新建产后新生儿访视记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intSeqid"></param>
        /// <param name="p_objDeclareVO"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngInsertBabyView(IPrincipal p_objPrincipal, out int p_intSeqid, clsBabyViewVo p_objDeclareVO)
        {
            // Returns 0 without touching the database when no value object is passed; p_intSeqid
            // stays 0 in that case.
            long lngRes = 0;
            p_intSeqid = 0;
            if (p_objDeclareVO == null) return lngRes;

            try
            {
                // The privilege check runs before any SQL. A result of 0 or less is returned
                // as-is, so the caller sees the check's own code.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInsertBabyView");
                if (lngRes <= 0)
                    return lngRes;

                // status_int is fixed at 1 in the VALUES list, so the 22 columns take only 21
                // placeholders.
                string strSql = @"
                insert into t_cs_neonatalinterview
                  (seqid_int,
                   inhabitantcode_chr,
                   pregnancyno_int,
                   interviewdate_dat,
                   birthdays_int,
                   temperature_int,
                   bodyweight_int,
                   generalsituation_vchr,
                   cry_vchr,
                   sleep_vchr,
                   suckcapacity_vchr,
                   complexion_int,
                   skin_int,
                   umbilicalregion_int,
                   bowelsnumb_int,
                   bowelsquale_int,
                   urine_int,
                   feedingpatterns_chr,
                   feedingsituation_int,
                   guidancetreatment_vchr,
                   interviewer_chr,
                   status_int)
                values
                  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,1)";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] dpcCurrentCmd = null;
                // The parameter array is created before the key is fetched, and its size of 21
                // must match the placeholder count above.
                objHRPSvc.CreateDatabaseParameter(21, out dpcCurrentCmd);
                // A new key is drawn from the seq_cs_public sequence and written straight into the
                // out parameter, so the caller receives the id even if a later insert fails.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_intSeqid);

                // If no sequence value could be obtained, the method stops before inserting and
                // returns that step's code.
                if (lngRes <= 0)
                    return lngRes;

                // The drawn key, not any seqid on the value object, becomes the row key. Indices 0
                // to 20 follow the column list, skipping the literal status.
                dpcCurrentCmd[0].Value = p_intSeqid;
                dpcCurrentCmd[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dpcCurrentCmd[2].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                dpcCurrentCmd[3].DbType = DbType.DateTime;
                // The date comes from a DateTime field here, unlike the postpartum methods, which
                // bind a string-named field.
                dpcCurrentCmd[3].Value = p_objDeclareVO.m_datINTERVIEWDATE_DAT;
                dpcCurrentCmd[4].Value = p_objDeclareVO.m_intBIRTHDAYS_INT;
                // Temperature and body weight are float fields bound without an explicit DbType.
                dpcCurrentCmd[5].Value = p_objDeclareVO.m_fltTEMPERATURE_INT;
                dpcCurrentCmd[6].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                dpcCurrentCmd[7].Value = p_objDeclareVO.m_strGENERALSITUATION_VCHR;
                dpcCurrentCmd[8].Value = p_objDeclareVO.m_strCRY_VCHR;
                dpcCurrentCmd[9].Value = p_objDeclareVO.m_strSLEEP_VCHR;
                dpcCurrentCmd[10].Value = p_objDeclareVO.m_strSUCKCAPACITY_VCHR;
                dpcCurrentCmd[11].Value = p_objDeclareVO.m_intCOMPLEXION_INT;
                dpcCurrentCmd[12].Value = p_objDeclareVO.m_intSKIN_INT;
                dpcCurrentCmd[13].Value = p_objDeclareVO.m_intUMBILICALREGION_INT;
                dpcCurrentCmd[14].Value = p_objDeclareVO.m_intBOWELSNUMB_INT;
                dpcCurrentCmd[15].Value = p_objDeclareVO.m_intBOWELSQUALE_INT;
                dpcCurrentCmd[16].Value = p_objDeclareVO.m_intURINE_INT;
                dpcCurrentCmd[17].Value = p_objDeclareVO.m_strFEEDINGPATTERNS_CHR;
                dpcCurrentCmd[18].Value = p_objDeclareVO.m_intFEEDINGSITUATION_INT;
                dpcCurrentCmd[19].Value = p_objDeclareVO.m_strGUIDANCETREATMENT_VCHR;
                dpcCurrentCmd[20].Value = p_objDeclareVO.m_strINTERVIEWER_CHR;
                long lngRowsaffected = 0;
                // The row count is not checked before the history write.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsaffected, dpcCurrentCmd);

                #region 记录访视表历史
                //记录到访视表历史
                strSql = @"
                insert into t_cs_neonatalinterview_history
                  (seqid_int,
                   inhabitantcode_chr,
                   pregnancyno_int,
                   interviewdate_dat,
                   birthdays_int,
                   temperature_int,
                   bodyweight_int,
                   generalsituation_vchr,
                   cry_vchr,
                   sleep_vchr,
                   suckcapacity_vchr,
                   complexion_int,
                   skin_int,
                   umbilicalregion_int,
                   bowelsnumb_int,
                   bowelsquale_int,
                   urine_int,
                   feedingpatterns_chr,
                   feedingsituation_int,
                   guidancetreatment_vchr,
                   interviewer_chr,
                   operatorid_chr)
                values
                  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // The array is rebuilt with 22 parameters because the history table has an
                // operatorid_chr column bound by parameter where the main insert had the literal
                // status.
                dpcCurrentCmd = null;
                objHRPSvc.CreateDatabaseParameter(22, out dpcCurrentCmd);
                // The same sequence key links the history row to the main row.
                dpcCurrentCmd[0].Value = p_intSeqid;
                dpcCurrentCmd[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dpcCurrentCmd[2].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                dpcCurrentCmd[3].DbType = DbType.DateTime;
                dpcCurrentCmd[3].Value = p_objDeclareVO.m_datINTERVIEWDATE_DAT;
                dpcCurrentCmd[4].Value = p_objDeclareVO.m_intBIRTHDAYS_INT;
                dpcCurrentCmd[5].Value = p_objDeclareVO.m_fltTEMPERATURE_INT;
                dpcCurrentCmd[6].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                dpcCurrentCmd[7].Value = p_objDeclareVO.m_strGENERALSITUATION_VCHR;
                dpcCurrentCmd[8].Value = p_objDeclareVO.m_strCRY_VCHR;
                dpcCurrentCmd[9].Value = p_objDeclareVO.m_strSLEEP_VCHR;
                dpcCurrentCmd[10].Value = p_objDeclareVO.m_strSUCKCAPACITY_VCHR;
                dpcCurrentCmd[11].Value = p_objDeclareVO.m_intCOMPLEXION_INT;
                dpcCurrentCmd[12].Value = p_objDeclareVO.m_intSKIN_INT;
                dpcCurrentCmd[13].Value = p_objDeclareVO.m_intUMBILICALREGION_INT;
                dpcCurrentCmd[14].Value = p_objDeclareVO.m_intBOWELSNUMB_INT;
                dpcCurrentCmd[15].Value = p_objDeclareVO.m_intBOWELSQUALE_INT;
                dpcCurrentCmd[16].Value = p_objDeclareVO.m_intURINE_INT;
                dpcCurrentCmd[17].Value = p_objDeclareVO.m_strFEEDINGPATTERNS_CHR;
                dpcCurrentCmd[18].Value = p_objDeclareVO.m_intFEEDINGSITUATION_INT;
                dpcCurrentCmd[19].Value = p_objDeclareVO.m_strGUIDANCETREATMENT_VCHR;
                dpcCurrentCmd[20].Value = p_objDeclareVO.m_strINTERVIEWER_CHR;
                // The operator id is stored only in the history row; the main table insert above
                // does not carry it.
                dpcCurrentCmd[21].Value = p_objDeclareVO.m_strOPERATORID_CHR;

                // This overwrites the main insert's result, so the returned code is that of the
                // history insert.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsaffected, dpcCurrentCmd);
                #endregion

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                // Exceptions are logged. The return is whatever lngRes held when the failure
                // occurred, which may be a positive code from an earlier step such as the
                // privilege check or the sequence fetch.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // Assigning null here clears only this method's copy of the reference; the
                // caller's object is unaffected.
                p_objDeclareVO = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新产后新生儿访视记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objDeclareVO"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngUpdateBabyView(IPrincipal p_objPrincipal, clsBabyViewVo p_objDeclareVO)
        {
            // Rejects a missing value object or a key of 0 or less and returns 0, because the
            // UPDATE is keyed on seqid_int and the history row reuses that key.
            long lngRes = 0;
            if (p_objDeclareVO == null || p_objDeclareVO.m_intSEQID_INT <= 0) return lngRes;

            try
            {
                // The privilege check passes the method name m_lngInsertBabyView, so update access
                // is governed by the same privilege entry as insert.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInsertBabyView");
                if (lngRes <= 0)
                    return lngRes;

                // Twenty SET placeholders followed by the key give 21 parameters. modify_dat is
                // set from the database clock, and status_int is left unchanged.
                string strSql = @"
                update t_cs_neonatalinterview
   set 
       inhabitantcode_chr = ?,
       pregnancyno_int = ?,
       interviewdate_dat = ?,
       birthdays_int = ?,
       temperature_int = ?,
       bodyweight_int = ?,
       generalsituation_vchr = ?,
       cry_vchr = ?,
       sleep_vchr = ?,
       suckcapacity_vchr = ?,
       complexion_int = ?,
       skin_int = ?,
       umbilicalregion_int = ?,
       bowelsnumb_int = ?,
       bowelsquale_int = ?,
       urine_int = ?,
       feedingpatterns_chr = ?,
       feedingsituation_int = ?,
       guidancetreatment_vchr = ?,
       interviewer_chr = ?,modify_dat = sysdate
 where seqid_int = ?
                ";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] dpcCurrentCmd = null;
                // Indices 0 to 19 follow the SET list, and index 20 holds the key.
                objHRPSvc.CreateDatabaseParameter(21, out dpcCurrentCmd);

                dpcCurrentCmd[0].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dpcCurrentCmd[1].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                dpcCurrentCmd[2].DbType = DbType.DateTime;
                dpcCurrentCmd[2].Value = p_objDeclareVO.m_datINTERVIEWDATE_DAT;
                dpcCurrentCmd[3].Value = p_objDeclareVO.m_intBIRTHDAYS_INT;
                dpcCurrentCmd[4].Value = p_objDeclareVO.m_fltTEMPERATURE_INT;
                dpcCurrentCmd[5].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                dpcCurrentCmd[6].Value = p_objDeclareVO.m_strGENERALSITUATION_VCHR;
                dpcCurrentCmd[7].Value = p_objDeclareVO.m_strCRY_VCHR;
                dpcCurrentCmd[8].Value = p_objDeclareVO.m_strSLEEP_VCHR;
                dpcCurrentCmd[9].Value = p_objDeclareVO.m_strSUCKCAPACITY_VCHR;
                dpcCurrentCmd[10].Value = p_objDeclareVO.m_intCOMPLEXION_INT;
                dpcCurrentCmd[11].Value = p_objDeclareVO.m_intSKIN_INT;
                dpcCurrentCmd[12].Value = p_objDeclareVO.m_intUMBILICALREGION_INT;
                dpcCurrentCmd[13].Value = p_objDeclareVO.m_intBOWELSNUMB_INT;
                dpcCurrentCmd[14].Value = p_objDeclareVO.m_intBOWELSQUALE_INT;
                dpcCurrentCmd[15].Value = p_objDeclareVO.m_intURINE_INT;
                dpcCurrentCmd[16].Value = p_objDeclareVO.m_strFEEDINGPATTERNS_CHR;
                dpcCurrentCmd[17].Value = p_objDeclareVO.m_intFEEDINGSITUATION_INT;
                dpcCurrentCmd[18].Value = p_objDeclareVO.m_strGUIDANCETREATMENT_VCHR;
                dpcCurrentCmd[19].Value = p_objDeclareVO.m_strINTERVIEWER_CHR;
                // The key is bound last to match the WHERE clause. For example, m_intSEQID_INT =
                // 42 updates only the row with seqid_int 42.
                dpcCurrentCmd[20].Value = p_objDeclareVO.m_intSEQID_INT;
                long lngRowsaffected = 0;
                // Affected rows are not checked, so a history row is written even if no main row
                // matched.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsaffected, dpcCurrentCmd);


                #region 记录访视表历史
                //记录到访视表历史
                strSql = @"
                insert into t_cs_neonatalinterview_history
                  (seqid_int,
                   inhabitantcode_chr,
                   pregnancyno_int,
                   interviewdate_dat,
                   birthdays_int,
                   temperature_int,
                   bodyweight_int,
                   generalsituation_vchr,
                   cry_vchr,
                   sleep_vchr,
                   suckcapacity_vchr,
                   complexion_int,
                   skin_int,
                   umbilicalregion_int,
                   bowelsnumb_int,
                   bowelsquale_int,
                   urine_int,
                   feedingpatterns_chr,
                   feedingsituation_int,
                   guidancetreatment_vchr,
                   interviewer_chr,
                   operatorid_chr)
                values
                  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // Reuses the insert method's history layout: 22 parameters with the key at index 0
                // and the operator id at 21.
                dpcCurrentCmd = null;
                objHRPSvc.CreateDatabaseParameter(22, out dpcCurrentCmd);
                // Here the key comes from the value object rather than from the sequence.
                dpcCurrentCmd[0].Value = p_objDeclareVO.m_intSEQID_INT;
                dpcCurrentCmd[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dpcCurrentCmd[2].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                dpcCurrentCmd[3].DbType = DbType.DateTime;
                dpcCurrentCmd[3].Value = p_objDeclareVO.m_datINTERVIEWDATE_DAT;
                dpcCurrentCmd[4].Value = p_objDeclareVO.m_intBIRTHDAYS_INT;
                dpcCurrentCmd[5].Value = p_objDeclareVO.m_fltTEMPERATURE_INT;
                dpcCurrentCmd[6].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                dpcCurrentCmd[7].Value = p_objDeclareVO.m_strGENERALSITUATION_VCHR;
                dpcCurrentCmd[8].Value = p_objDeclareVO.m_strCRY_VCHR;
                dpcCurrentCmd[9].Value = p_objDeclareVO.m_strSLEEP_VCHR;
                dpcCurrentCmd[10].Value = p_objDeclareVO.m_strSUCKCAPACITY_VCHR;
                dpcCurrentCmd[11].Value = p_objDeclareVO.m_intCOMPLEXION_INT;
                dpcCurrentCmd[12].Value = p_objDeclareVO.m_intSKIN_INT;
                dpcCurrentCmd[13].Value = p_objDeclareVO.m_intUMBILICALREGION_INT;
                dpcCurrentCmd[14].Value = p_objDeclareVO.m_intBOWELSNUMB_INT;
                dpcCurrentCmd[15].Value = p_objDeclareVO.m_intBOWELSQUALE_INT;
                dpcCurrentCmd[16].Value = p_objDeclareVO.m_intURINE_INT;
                dpcCurrentCmd[17].Value = p_objDeclareVO.m_strFEEDINGPATTERNS_CHR;
                dpcCurrentCmd[18].Value = p_objDeclareVO.m_intFEEDINGSITUATION_INT;
                dpcCurrentCmd[19].Value = p_objDeclareVO.m_strGUIDANCETREATMENT_VCHR;
                dpcCurrentCmd[20].Value = p_objDeclareVO.m_strINTERVIEWER_CHR;
                dpcCurrentCmd[21].Value = p_objDeclareVO.m_strOPERATORID_CHR;
                
                // The return code reports this history insert.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsaffected, dpcCurrentCmd);

                objHRPSvc.Dispose();
                objHRPSvc = null;
                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; lngRes may still hold the positive
                // privilege-check code if the failure came later.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // Clears only the local reference, as in the insert method.
                p_objDeclareVO = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 新建产后42天新生儿
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intSeqid"></param>
        /// <param name="p_objDeclareVO"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngInsertcls42BabyView(IPrincipal p_objPrincipal, out int p_intSeqid, cls42BabyView p_objDeclareVO)
        {
            // Follows the same flow as m_lngInsertBabyView: null check, privilege check under its
            // own method name, a sequence key, the main insert, then the history insert.
            long lngRes = 0;
            p_intSeqid = 0;
            if (p_objDeclareVO == null) return lngRes;

            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInsertcls42BabyView");
                if (lngRes <= 0)
                    return lngRes;

                // status_int is the literal 1 between suckcapacity_vchr and childname_vchr, so the
                // 11 columns take 10 placeholders and the child name binds at index 9, not 10.
                string strSql = @"insert into t_cs_postpartum42day_neonatal
  (seqid_int,
   inhabitantcode_chr,
   pregnancyno_int,
   neonatalnumb_int,
   bodyweight_int,
   infantometer_int,
   complexion_int,
   spirit_vchr,
   suckcapacity_vchr,
   status_int,
   childname_vchr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?)";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] dpcCurrentCmd = null;
                // Ten parameters, matching the ten placeholders above.
                objHRPSvc.CreateDatabaseParameter(10, out dpcCurrentCmd);
                // Draws a fresh key from seq_cs_public; the history row below shares it.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_intSeqid);

                if (lngRes <= 0)
                    return lngRes;

                dpcCurrentCmd[0].Value = p_intSeqid;
                dpcCurrentCmd[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dpcCurrentCmd[2].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                dpcCurrentCmd[3].Value = p_objDeclareVO.m_intNEONATALNUMB_INT;
                dpcCurrentCmd[4].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                dpcCurrentCmd[5].Value = p_objDeclareVO.m_intINFANTOMETER_INT;
                dpcCurrentCmd[6].Value = p_objDeclareVO.m_intCOMPLEXION_INT;
                dpcCurrentCmd[7].Value = p_objDeclareVO.m_strSPIRIT_VCHR;
                dpcCurrentCmd[8].Value = p_objDeclareVO.m_strSUCKCAPACITY_VCHR;
                // Index 9 lands on childname_vchr because the status literal takes no placeholder.
                dpcCurrentCmd[9].Value = p_objDeclareVO.m_strNewBabyName;
                long lngRowsaffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsaffected, dpcCurrentCmd);

                
                // The history table has no status column. It stores the child name and then the
                // operator id at the end, giving 11 placeholders.
                strSql = @"insert into t_cs_child42day_history
  (seqid_int,
   inhabitantcode_chr,
   pregnancyno_int,
   neonatalnumb_int,
   bodyweight_int,
   infantometer_int,
   complexion_int,
   spirit_vchr,
   suckcapacity_vchr,
   childname_vchr,operatorid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                dpcCurrentCmd = null;
                // The array is rebuilt with 11 parameters: indices 0 to 9 match the main insert,
                // and index 10 carries the operator id.
                objHRPSvc.CreateDatabaseParameter(11, out dpcCurrentCmd);
                dpcCurrentCmd[0].Value = p_intSeqid;
                dpcCurrentCmd[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dpcCurrentCmd[2].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                dpcCurrentCmd[3].Value = p_objDeclareVO.m_intNEONATALNUMB_INT;
                dpcCurrentCmd[4].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                dpcCurrentCmd[5].Value = p_objDeclareVO.m_intINFANTOMETER_INT;
                dpcCurrentCmd[6].Value = p_objDeclareVO.m_intCOMPLEXION_INT;
                dpcCurrentCmd[7].Value = p_objDeclareVO.m_strSPIRIT_VCHR;
                dpcCurrentCmd[8].Value = p_objDeclareVO.m_strSUCKCAPACITY_VCHR;
                dpcCurrentCmd[9].Value = p_objDeclareVO.m_strNewBabyName;
                dpcCurrentCmd[10].Value = p_objDeclareVO.m_strOPERATORID_CHR;
                
                // This overwrites the main insert's result, so the return reports the history
                // insert.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsaffected, dpcCurrentCmd);
                
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; p_intSeqid keeps the drawn key if the
                // sequence step succeeded before the failure.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                p_objDeclareVO = null;
            }
            return lngRes;
        }
    }
}
