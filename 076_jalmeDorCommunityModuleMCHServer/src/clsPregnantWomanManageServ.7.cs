/*
 * Saves postpartum 42-day follow-up records for mothers and newborns, sending each SQL statement
 * through clsHRPTableService with positional "?" parameters. The overloads that take an IPrincipal
 * first pass base.m_lngCheckCallPrivilege. They then write the main table and, only after that
 * write succeeds, append the same values plus the operator id to a history table
 * (t_cs_child42day_history or t_cs_woman42day_history). The clsPostpartuminterview42_VO overloads
 * skip the privilege check and work on t_cs_postpartum42day, and the update snapshots the current
 * row into t_cs_postpartum42day_ls first. Each method returns a long that the code treats as
 * success only above zero, and logs exceptions through clsLogText instead of rethrowing them.
 */
using System;
using System.EnterpriseServices;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.HRPService;
using System.Security.Principal;
using System.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantWomanManageServ : Base.MiddleTier.clsMiddleTierBase
    {
        # region 产后随访–新生儿记录

        /// <summary>
        /// Updates one newborn row in t_cs_postpartum42day_neonatal by seqid_int and, if a row
        /// actually changed, records the new values in t_cs_child42day_history. It returns 0 for a
        /// null VO, the privilege result when that is 0 or below, and 0 when the update matched no
        /// row. Otherwise it returns the result of the history insert.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdate42BabyView(IPrincipal p_objPrincipal, cls42BabyView p_objDeclareVO)
        {
            // Starts at 0 so the null-VO exit reports failure without touching the database.
            long lngRes = 0;
            if (p_objDeclareVO == null)
            {
                return lngRes;
            }

            try
            {
                // The check is made against the literal service and method names passed here. A
                // non-positive result is handed back unchanged. If the call throws, the catch
                // below logs it and the method returns 0.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngUpdate42BabyView");
                if (lngRes <= 0)
                    return lngRes;

                // Ten markers: nine SET values and then the seqid_int key in WHERE. modify_dat is
                // set from the database's sysdate, not from a parameter, so the server clock
                // decides it.
                string strSQL = "update t_cs_postpartum42day_neonatal\r\n   set inhabitantcode_chr = ?,\r\n       pregnancyno_int    = ?,\r\n       neonatalnumb_int   = ?,\r\n       bodyweight_int     = ?,\r\n       infantometer_int   = ?,\r\n       complexion_int     = ?,\r\n       spirit_vchr        = ?,\r\n       suckcapacity_vchr  = ?,\r\n       childname_vchr     = ?,modify_dat = sysdate\r\n where seqid_int = ?";

                // One service object is created per call and runs both statements below.
                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objParams = null;
                // CreateDatabaseParameter fills objParams with as many parameters as requested.
                // That count must equal the markers in strSQL, and the index assignments below
                // must follow marker order, because values are matched by position only.
                objHRPServ.CreateDatabaseParameter(10, ref objParams);
                objParams[0].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                objParams[1].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                objParams[2].Value = p_objDeclareVO.m_intNEONATALNUMB_INT;
                objParams[3].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                objParams[4].Value = p_objDeclareVO.m_intINFANTOMETER_INT;
                objParams[5].Value = p_objDeclareVO.m_intCOMPLEXION_INT;
                objParams[6].Value = p_objDeclareVO.m_strSPIRIT_VCHR;
                objParams[7].Value = p_objDeclareVO.m_strSUCKCAPACITY_VCHR;
                objParams[8].Value = p_objDeclareVO.m_strNewBabyName;
                // The key is the last parameter because WHERE comes after the SET list in the
                // statement.
                objParams[9].Value = p_objDeclareVO.m_intseqid_int;

                long lngEffectedNum = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngEffectedNum, objParams);
                // Both tests matter: lngRes says whether the statement ran, and lngEffectedNum
                // says whether any row had this seqid_int. Example: an unknown seqid_int gives
                // lngRes 1 and lngEffectedNum 0, so the method returns 0 and writes no history
                // row.
                if (lngRes <= 0 || lngEffectedNum <= 0)
                {
                    // Disposed here because this early return skips the Dispose call further down.
                    objHRPServ.Dispose();
                    // A failed statement keeps its own non-positive code, while a run that updated
                    // zero rows is mapped to 0.
                    return lngRes > 0 ? 0 : lngRes;
                }

                // Each successful update appends one row carrying the record's seqid_int together
                // with the submitted values and m_strOPERATORID_CHR.
                strSQL = "insert into t_cs_child42day_history\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   pregnancyno_int,\r\n   neonatalnumb_int,\r\n   bodyweight_int,\r\n   infantometer_int,\r\n   complexion_int,\r\n   spirit_vchr,\r\n   suckcapacity_vchr,\r\n   childname_vchr,operatorid_chr)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                // A new array is built because this statement has eleven markers, not ten. The
                // first ten follow the column list, and the operator id fills the last.
                objParams = null;
                objHRPServ.CreateDatabaseParameter(11, ref objParams);
                objParams[0].Value = p_objDeclareVO.m_intseqid_int;
                objParams[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                objParams[2].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                objParams[3].Value = p_objDeclareVO.m_intNEONATALNUMB_INT;
                objParams[4].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                objParams[5].Value = p_objDeclareVO.m_intINFANTOMETER_INT;
                objParams[6].Value = p_objDeclareVO.m_intCOMPLEXION_INT;
                objParams[7].Value = p_objDeclareVO.m_strSPIRIT_VCHR;
                objParams[8].Value = p_objDeclareVO.m_strSUCKCAPACITY_VCHR;
                objParams[9].Value = p_objDeclareVO.m_strNewBabyName;
                objParams[10].Value = p_objDeclareVO.m_strOPERATORID_CHR;
                // This result becomes the method's result, so a caller sees a non-positive value
                // when the newborn row was updated but its history row was not.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngEffectedNum, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLog = new clsLogText();

                objLog.LogError(objEx);
                // Any exception raised in the try block is logged and reported as 0, even if the
                // update had already been applied.
                lngRes = 0;
            }
            finally
            {
                p_objDeclareVO = null;
            }

            return lngRes;

        }
                             
        /// <summary>
        /// Inserts one row into t_cs_postpartum42day from a clsPostpartuminterview42_VO, with no
        /// privilege check and no null check. seqid_int and status_int both come from the VO, so
        /// the caller supplies the key. A null VO throws inside the try block and ends up logged
        /// with a 0 result.
        /// </summary>
        [AutoComplete]
        public long m_lngInsert42WomenView(clsPostpartuminterview42_VO p_objVO)
        {
            long lngRes = 0;
            // Receives the affected-row count, but this overload returns lngRes alone without
            // consulting it.
            long lngReturn = 0;


            // 1 insert data into t_cs_postpartum42day
            string strSql = "insert into t_cs_postpartum42day\r\n                                (seqid_int, inhabitantcode_chr, pregnancyno_int, status_int, interviewdate_dat, healthinfo_vchr, \r\n                                 mindstatus_vchr, msystolicpr_int, mdiastolicpr_int, breast_int, breastabnormityinfo_vchr, uterina_int, \r\n                                 uterinaabnormityinfo_vchr, uterus_int, uterusabnormityinfo_vchr, wound_int, woundabnormityinfo_vchr, other_vchr, \r\n                                 class_int, classabnormityinfo_vchr, guidance_vchar,guidanceotherinfo_vchar, dispose_int, turndiagnosereason_vchr, \r\n                                 turndiagnoseorgan_vchr, interviewer_chr,operatorid_chr,operatedate_dat)\r\n                             values\r\n                                (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?, sysdate)";

            // The statement lists 28 columns. Twenty-seven markers cover all of them except
            // operatedate_dat, which takes sysdate.
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The count of 27 matches the markers. Index i fills the i-th listed column; for
                // example, index 4 is interviewdate_dat.
                objHRPServ.CreateDatabaseParameter(27, ref objParams);


                objParams[0].Value = p_objVO.m_intSEQID_INT;
                objParams[1].Value = p_objVO.m_strINHABITANTCODE_CHR;
                objParams[2].Value = p_objVO.m_intPREGNANCYNO_INT;
                objParams[3].Value = p_objVO.m_intSTATUS_INT;
                // DbType is set before Value so the interview date is sent as a DateTime instead
                // of being inferred from the object.
                objParams[4].DbType = DbType.DateTime;
                objParams[4].Value = p_objVO.m_dtmINTERVIEWDATE_DAT;
                objParams[5].Value = p_objVO.m_strHEALTHINFO_VCHR;
                // Pairing is purely positional. Index 6 (m_strMINDINFO_VCHR) lands in
                // mindstatus_vchr and index 10 (m_strBREAST_VCHR) in breastabnormityinfo_vchr,
                // even though the names differ.
                objParams[6].Value = p_objVO.m_strMINDINFO_VCHR;
                objParams[7].Value = p_objVO.m_intMSYSTOLICPR_INT;
                objParams[8].Value = p_objVO.m_intMDIASTOLICPR_INT;
                objParams[9].Value = p_objVO.m_intBREAST_INT;
                objParams[10].Value = p_objVO.m_strBREAST_VCHR;
                objParams[11].Value = p_objVO.m_intUTERINA_INT;
                objParams[12].Value = p_objVO.m_strUTERINA_VCHR;
                objParams[13].Value = p_objVO.m_intUTERUS_INT;
                objParams[14].Value = p_objVO.m_strUTERUS_VCHR;
                objParams[15].Value = p_objVO.m_intWOUND_INT;
                objParams[16].Value = p_objVO.m_strWOUND_VCHR;
                objParams[17].Value = p_objVO.m_strOTHER_VCHR;
                objParams[18].Value = p_objVO.m_intCLASS_INT;
                objParams[19].Value = p_objVO.m_strCLASS_VCHR;
                objParams[20].Value = p_objVO.m_strGUIDANCE_VCHR;
                objParams[21].Value = p_objVO.m_strOTHERGUIDANCE_VCHR;
                objParams[22].Value = p_objVO.m_intDISPOSE_INT;
                objParams[23].Value = p_objVO.m_strTURNDIAGNOSEREASON_VCHR;
                objParams[24].Value = p_objVO.m_strTURNDIAGNOSEORGANDEPT_VCHR;
                objParams[25].Value = p_objVO.m_strINTERVIEWERID_CHR;
                // The last marker is operatorid_chr. The separate interviewer_chr column takes
                // m_strINTERVIEWERID_CHR at index 25.
                objParams[26].Value = p_objVO.m_strOPERATOR_VCHR;


                // This single statement's result is the method result, and no history row is
                // written for this table.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngReturn, objParams);


                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {

                clsLogText objLog = new clsLogText();

                // lngRes is not reset here. It stays 0 unless the exception came after the insert
                // had already returned.
                objLog.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// Creates a mother's visit record in t_cs_postpartum42day_lywm under a new id from the
        /// "seq_cs_public" sequence and hands that id back through p_intSeqid. It then appends the
        /// same values with the operator id to t_cs_woman42day_history. A null VO gives 0 with
        /// p_intSeqid 0; the normal path returns the history insert's result.
        /// </summary>
        [AutoComplete]
        /// <summary>
        ///    新增产妇健康访视信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_objDeclareVO">健康访视信息数据VO</param>
        public long m_lngInsert42WomenView(IPrincipal p_objPrincipal, out int p_intSeqid, cls42WomenView p_objDeclareVO)
        {
            long lngRes = 0;
            // Cleared first because C# requires an out parameter to be assigned on every exit,
            // including the null-VO return just below.
            p_intSeqid = 0;
            if (p_objDeclareVO == null)
            {
                return lngRes;
            }

            try
            {
                // Same privilege gate as the other IPrincipal overloads, keyed on the literal
                // names given. A result of 0 or below is returned as is.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInsert42WomenView");
                if (lngRes <= 0)
                    return lngRes;

                // Twenty-three markers cover 24 columns. status_int is fixed at 1 in the statement
                // text, so every row this method creates starts with status 1.
                string strSQL = "insert into t_cs_postpartum42day_lywm\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   pregnancyno_int,\r\n   interviewdate_dat,\r\n   checkdoc_chr,\r\n   sanitationunit_vchr,\r\n   msystolicpr_int,\r\n   mdiastolicpr_int,\r\n   bodyweight_int,\r\n   uterineretraction_vchr,\r\n   haemoglobin_int,\r\n   postpartunoday_int,\r\n   breast_vchr,\r\n   milksecretion_vchr,\r\n   abdominalincision_int,\r\n   perineum_vchr,\r\n   vagina_vchr,\r\n   uterineneck_vchr,\r\n   uterine_vchr,\r\n   appendage_vchr,\r\n   uterina_vchr,\r\n   birthcontrolmeasure_int,\r\n   feedingpatterns_chr,\r\n   status_int)\r\nvalues\r\n  (?, ?, ?, ?, ?,?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, 1)";

                // One service object runs both inserts and is disposed on the normal path and on
                // the failed-insert path.
                clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(23, ref objParams);

                // The id is fetched after the parameters are built but before any insert. If the
                // sequence call fails, its result is returned and nothing is written.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_intSeqid);
                if (lngRes <= 0)
                    return lngRes;
                // The same p_intSeqid keys the main row here and the history row below, which ties
                // the two together.
                objParams[0].Value = p_intSeqid;
                objParams[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                objParams[2].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                // Explicit DateTime type for the interview date, as in the other inserts.
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = p_objDeclareVO.m_datINTERVIEWDATE_DAT;
                objParams[4].Value = p_objDeclareVO.m_strCHECKDOC_CHR;
                objParams[5].Value = p_objDeclareVO.m_strSANITATIONUNIT_VCHR;
                objParams[6].Value = p_objDeclareVO.m_intMSYSTOLICPR_INT;
                objParams[7].Value = p_objDeclareVO.m_intMDIASTOLICPR_INT;
                objParams[8].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                objParams[9].Value = p_objDeclareVO.m_strUTERINERETRACTION_VCHR;
                objParams[10].Value = p_objDeclareVO.m_fltHAEMOGLOBIN_INT;
                objParams[11].Value = p_objDeclareVO.m_intPOSTPARTUNODAY_INT;
                objParams[12].Value = p_objDeclareVO.m_strBREAST_VCHR;
                objParams[13].Value = p_objDeclareVO.m_strMILKSECRETION_VCHR;
                objParams[14].Value = p_objDeclareVO.m_intAbdominalincision_int;
                objParams[15].Value = p_objDeclareVO.m_strPERINEUM_VCHR;
                objParams[16].Value = p_objDeclareVO.m_strVAGINA_VCHR;
                objParams[17].Value =p_objDeclareVO.m_strUTERINENECK_VCHR;
                objParams[18].Value = p_objDeclareVO.m_strUTERINE_VCHR;
                objParams[19].Value = p_objDeclareVO.m_strAPPENDAGE_VCHR;
                objParams[20].Value = p_objDeclareVO.m_strUTERINA_VCHR;
                objParams[21].Value = p_objDeclareVO.m_intbirthcontrolmeasure_int;
                objParams[22].Value = p_objDeclareVO.m_strFEEDINGPATTERNS_CHR;

                long lngEffectedNum = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngEffectedNum, objParams);
                // Only lngRes is tested, not lngEffectedNum, since an INSERT ... VALUES either
                // adds its one row or fails.
                if (lngRes <= 0)
                {
                    objHRPServ.Dispose();
                    // Cleared so the caller does not receive an id for a row that was never
                    // written.
                    p_intSeqid = 0;
                    return lngRes;
                }

                // Same columns as the main insert, except status_int is replaced by
                // operatorid_chr, which gives 24 markers.
                strSQL = "insert into t_cs_woman42day_history\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   pregnancyno_int,\r\n   interviewdate_dat,\r\n   checkdoc_chr,\r\n   sanitationunit_vchr,\r\n   msystolicpr_int,\r\n   mdiastolicpr_int,\r\n   bodyweight_int,\r\n   uterineretraction_vchr,\r\n   haemoglobin_int,\r\n   postpartunoday_int,\r\n   breast_vchr,\r\n   milksecretion_vchr,\r\n   abdominalincision_int,\r\n   perineum_vchr,\r\n   vagina_vchr,\r\n   uterineneck_vchr,\r\n   uterine_vchr,\r\n   appendage_vchr,\r\n   uterina_vchr,\r\n   birthcontrolmeasure_int,\r\n   feedingpatterns_chr,\r\n   operatorid_chr)\r\nvalues\r\n  (?, ?, ?, ?, ?,?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?)";

                objParams = null;
                // Twenty-four parameters; indices 0 to 22 repeat the main insert's values, and
                // index 23 carries the operator.
                objHRPServ.CreateDatabaseParameter(24, ref objParams);

                objParams[0].Value = p_intSeqid;
                objParams[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                objParams[2].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = p_objDeclareVO.m_datINTERVIEWDATE_DAT;
                objParams[4].Value = p_objDeclareVO.m_strCHECKDOC_CHR;
                objParams[5].Value = p_objDeclareVO.m_strSANITATIONUNIT_VCHR;
                objParams[6].Value = p_objDeclareVO.m_intMSYSTOLICPR_INT;
                objParams[7].Value = p_objDeclareVO.m_intMDIASTOLICPR_INT;
                objParams[8].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                objParams[9].Value = p_objDeclareVO.m_strUTERINERETRACTION_VCHR;
                objParams[10].Value = p_objDeclareVO.m_fltHAEMOGLOBIN_INT;
                objParams[11].Value = p_objDeclareVO.m_intPOSTPARTUNODAY_INT;
                objParams[12].Value = p_objDeclareVO.m_strBREAST_VCHR;
                objParams[13].Value = p_objDeclareVO.m_strMILKSECRETION_VCHR;
                objParams[14].Value = p_objDeclareVO.m_intAbdominalincision_int;
                objParams[15].Value = p_objDeclareVO.m_strPERINEUM_VCHR;
                objParams[16].Value = p_objDeclareVO.m_strVAGINA_VCHR;
                objParams[17].Value = p_objDeclareVO.m_strUTERINENECK_VCHR;
                objParams[18].Value = p_objDeclareVO.m_strUTERINE_VCHR;
                objParams[19].Value = p_objDeclareVO.m_strAPPENDAGE_VCHR;
                objParams[20].Value = p_objDeclareVO.m_strUTERINA_VCHR;
                objParams[21].Value = p_objDeclareVO.m_intbirthcontrolmeasure_int;
                objParams[22].Value = p_objDeclareVO.m_strFEEDINGPATTERNS_CHR;
                objParams[23].Value = p_objDeclareVO.m_strOPERATORID_CHR;

                // This result is returned. If only this insert fails, p_intSeqid still holds the
                // id of the row already written to t_cs_postpartum42day_lywm, so callers must
                // check the return value as well as the id.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngEffectedNum, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLog = new clsLogText();

                objLog.LogError(objEx);
                lngRes = 0;
                // Reset so an exception never leaves the caller holding an id, whether or not the
                // main insert had already run.
                p_intSeqid = 0;
            }
            finally
            {
                p_objDeclareVO = null;
            }

            return lngRes;

        } 
        #endregion




        /// <summary>
        /// Revises a t_cs_postpartum42day row in two steps. First it copies the row's current state
        /// into t_cs_postpartum42day_ls with status -1, then it updates the row, but only if that
        /// copy statement succeeded. Like the other clsPostpartuminterview42_VO overload, it has no
        /// privilege or null check.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdate42WomenView(clsPostpartuminterview42_VO p_objVO)
        {
            // lngReturn receives the affected-row counts of both statements, and neither count
            // affects the result.
            long lngRes = 0, lngReturn = 0;

            // Create Record History
            string strSql = "insert    into t_cs_postpartum42day_ls\r\n                              select    seqid_int, inhabitantcode_chr, pregnancyno_int, -1, interviewdate_dat, healthinfo_vchr, \r\n                                        mindstatus_vchr, msystolicpr_int, mdiastolicpr_int, breast_int, breastabnormityinfo_vchr, uterina_int, \r\n                                        uterinaabnormityinfo_vchr, uterus_int, uterusabnormityinfo_vchr, wound_int, woundabnormityinfo_vchr, other_vchr, \r\n                                        class_int, classabnormityinfo_vchr, guidance_vchar,guidanceotherinfo_vchar, dispose_int, turndiagnosereason_vchr, \r\n                                        turndiagnoseorgan_vchr, interviewer_chr,operatorid_chr,operatedate_dat\r\n                               from     t_cs_postpartum42day\r\n                               where    seqid_int = ?";

            // The snapshot INSERT names no target columns, so its 28 select items must follow the
            // column order of t_cs_postpartum42day_ls exactly. The fourth item replaces status_int
            // with -1, so copies carry -1 rather than the live row's status.
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objParams = null;

                // One marker: the seqid_int in the select's WHERE clause.
                objHRPServ.CreateDatabaseParameter(1, ref objParams);

                objParams[0].Value = p_objVO.m_intSEQID_INT;

                // Only lngRes gates the update. A copy that matched no row (lngReturn 0) does not
                // stop it.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngReturn, objParams);


                // Update t_cs_postpartum42day
                if (lngRes > 0)
                {
                    // Reset so that an exception during the update reports 0 instead of the copy's
                    // success value.
                    lngRes = 0;

                    // Twenty-three SET markers plus seqid_int, with operatedate_dat stamped by
                    // sysdate. The status_int = 1 filter leaves a row with any other status
                    // unchanged, even though its snapshot was already taken.
                    string strSQL = "update   t_cs_postpartum42day\r\n                                  set   interviewdate_dat = ?,healthinfo_vchr = ?,mindstatus_vchr = ?,msystolicpr_int = ?,mdiastolicpr_int = ?,\r\n                                        breast_int = ?,breastabnormityinfo_vchr = ?,uterina_int = ?,uterinaabnormityinfo_vchr = ?,uterus_int = ?,\r\n                                        uterusabnormityinfo_vchr = ?,wound_int = ?,woundabnormityinfo_vchr = ?,other_vchr = ?,class_int = ?,\r\n                                        classabnormityinfo_vchr = ?,guidance_vchar = ?,guidanceotherinfo_vchar = ?,dispose_int = ?,turndiagnosereason_vchr = ?,\r\n                                        turndiagnoseorgan_vchr = ?,interviewer_chr = ?,operatorid_chr = ?,operatedate_dat = sysdate\r\n                                where   seqid_int = ? and status_int = 1";

                    objParams = null;
                    // Twenty-four parameters: indices 0 to 22 follow the SET list and index 23 is
                    // the key.
                    objHRPServ.CreateDatabaseParameter(24, ref objParams);

                    // Index 0 is interviewdate_dat, given an explicit DateTime type before its
                    // value.
                    objParams[0].DbType = DbType.DateTime;
                    objParams[0].Value = p_objVO.m_dtmINTERVIEWDATE_DAT;
                    objParams[1].Value = p_objVO.m_strHEALTHINFO_VCHR;
                    objParams[2].Value = p_objVO.m_strMINDINFO_VCHR;
                    objParams[3].Value = p_objVO.m_intMSYSTOLICPR_INT;
                    objParams[4].Value = p_objVO.m_intMDIASTOLICPR_INT;
                    objParams[5].Value = p_objVO.m_intBREAST_INT;
                    objParams[6].Value = p_objVO.m_strBREAST_VCHR;
                    objParams[7].Value = p_objVO.m_intUTERINA_INT;
                    objParams[8].Value = p_objVO.m_strUTERINA_VCHR;
                    objParams[9].Value = p_objVO.m_intUTERUS_INT;
                    objParams[10].Value = p_objVO.m_strUTERUS_VCHR;
                    objParams[11].Value = p_objVO.m_intWOUND_INT;
                    objParams[12].Value = p_objVO.m_strWOUND_VCHR;
                    objParams[13].Value = p_objVO.m_strOTHER_VCHR;
                    objParams[14].Value = p_objVO.m_intCLASS_INT;
                    objParams[15].Value = p_objVO.m_strCLASS_VCHR;
                    objParams[16].Value = p_objVO.m_strGUIDANCE_VCHR;
                    objParams[17].Value = p_objVO.m_strOTHERGUIDANCE_VCHR;
                    objParams[18].Value = p_objVO.m_intDISPOSE_INT;
                    objParams[19].Value = p_objVO.m_strTURNDIAGNOSEREASON_VCHR;
                    objParams[20].Value = p_objVO.m_strTURNDIAGNOSEORGANDEPT_VCHR;
                    objParams[21].Value = p_objVO.m_strINTERVIEWERID_CHR;
                    objParams[22].Value = p_objVO.m_strOPERATOR_VCHR;
                    // The key goes last to match WHERE. The status value of 1 is in the SQL text,
                    // not in a parameter.
                    objParams[23].Value = p_objVO.m_intSEQID_INT;

                    // This result is the method result. lngReturn is not consulted, so the result
                    // does not show whether a row matched the seqid_int and status filter.
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngReturn, objParams);
                }

                objHRPServ = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLog = new clsLogText();

                // lngRes is not reset here, yet it is 0 on every path that can throw: it is still
                // the initial 0 before the copy returns, and the update branch zeroes it first.
                objLog.LogError(objEx);
            }

            return lngRes;

        }

        /// <summary>
        /// Rewrites an existing t_cs_postpartum42day_lywm row by seqid_int after the privilege
        /// check. It then appends the new values with the operator id to t_cs_woman42day_history,
        /// using the same column mapping as the insert overload. It returns 0 for a null VO or when
        /// no row matched, and otherwise the history insert's result.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// update the postpartuminterview42 total datas
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_objDeclareVO">健康访视信息数据VO</param>
        public long m_lngUpdate42WomenView(IPrincipal p_objPrincipal, cls42WomenView p_objDeclareVO)
        {
            long lngRes = 0;
            if (p_objDeclareVO == null)
            {
                return lngRes;
            }

            try
            {
                // Privilege gate keyed on the literal names given. A non-positive result is
                // returned before any SQL runs.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngUpdate42WomenView");
                if (lngRes <= 0)
                    return lngRes;

                // Twenty-two SET markers plus seqid_int. status_int is not in the SET list, so an
                // update keeps whatever status the row had; modify_dat is stamped with sysdate.
                string strSQL = "update t_cs_postpartum42day_lywm\r\n   set inhabitantcode_chr      = ?,\r\n       pregnancyno_int         = ?,\r\n       interviewdate_dat       = ?,\r\n       checkdoc_chr            = ?,\r\n       sanitationunit_vchr     = ?,\r\n       msystolicpr_int         = ?,\r\n       mdiastolicpr_int        = ?,\r\n       bodyweight_int          = ?,\r\n       uterineretraction_vchr  = ?,\r\n       haemoglobin_int         = ?,\r\n       postpartunoday_int      = ?,\r\n       breast_vchr             = ?,\r\n       milksecretion_vchr      = ?,\r\n       abdominalincision_int   = ?,\r\n       perineum_vchr           = ?,\r\n       vagina_vchr             = ?,\r\n       uterineneck_vchr        = ?,\r\n       uterine_vchr            = ?,\r\n       appendage_vchr          = ?,\r\n       uterina_vchr            = ?,\r\n       birthcontrolmeasure_int = ?,\r\n       feedingpatterns_chr     = ?,modify_dat = sysdate\r\n where seqid_int = ?";

                clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();

                IDataParameter[] objParams = null;
                // Twenty-three parameters, one per marker, filled in the order of the SET list.
                objHRPServ.CreateDatabaseParameter(23, ref objParams);

                objParams[0].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                objParams[1].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                // Index 2 is interviewdate_dat here, because inhabitantcode_chr and
                // pregnancyno_int come first in this SET list.
                objParams[2].DbType = DbType.DateTime;
                objParams[2].Value = p_objDeclareVO.m_datINTERVIEWDATE_DAT;
                objParams[3].Value = p_objDeclareVO.m_strCHECKDOC_CHR;
                objParams[4].Value = p_objDeclareVO.m_strSANITATIONUNIT_VCHR;
                objParams[5].Value = p_objDeclareVO.m_intMSYSTOLICPR_INT;
                objParams[6].Value = p_objDeclareVO.m_intMDIASTOLICPR_INT;
                objParams[7].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                objParams[8].Value = p_objDeclareVO.m_strUTERINERETRACTION_VCHR;
                objParams[9].Value = p_objDeclareVO.m_fltHAEMOGLOBIN_INT;
                objParams[10].Value = p_objDeclareVO.m_intPOSTPARTUNODAY_INT;
                objParams[11].Value = p_objDeclareVO.m_strBREAST_VCHR;
                objParams[12].Value = p_objDeclareVO.m_strMILKSECRETION_VCHR;
                objParams[13].Value = p_objDeclareVO.m_intAbdominalincision_int;
                objParams[14].Value = p_objDeclareVO.m_strPERINEUM_VCHR;
                objParams[15].Value = p_objDeclareVO.m_strVAGINA_VCHR;
                objParams[16].Value = p_objDeclareVO.m_strUTERINENECK_VCHR;
                objParams[17].Value = p_objDeclareVO.m_strUTERINE_VCHR;
                objParams[18].Value = p_objDeclareVO.m_strAPPENDAGE_VCHR;
                objParams[19].Value = p_objDeclareVO.m_strUTERINA_VCHR;
                objParams[20].Value = p_objDeclareVO.m_intbirthcontrolmeasure_int;
                objParams[21].Value = p_objDeclareVO.m_strFEEDINGPATTERNS_CHR;
                // The key goes last, matching WHERE.
                objParams[22].Value = p_objDeclareVO.m_intSEQID_INT;

                long lngEffectedNum = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngEffectedNum, objParams);
                // As in the newborn update: a seqid_int that matches no row gives lngRes above 0
                // and lngEffectedNum 0, so 0 is returned and no history row is added.
                if (lngRes <= 0 || lngEffectedNum <= 0)
                {
                    objHRPServ.Dispose();
                    return lngRes > 0 ? 0 : lngRes;
                }

                // Same statement text as the history insert in the creating overload, but keyed by
                // the VO's m_intSEQID_INT instead of a fresh sequence value.
                strSQL = "insert into t_cs_woman42day_history\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   pregnancyno_int,\r\n   interviewdate_dat,\r\n   checkdoc_chr,\r\n   sanitationunit_vchr,\r\n   msystolicpr_int,\r\n   mdiastolicpr_int,\r\n   bodyweight_int,\r\n   uterineretraction_vchr,\r\n   haemoglobin_int,\r\n   postpartunoday_int,\r\n   breast_vchr,\r\n   milksecretion_vchr,\r\n   abdominalincision_int,\r\n   perineum_vchr,\r\n   vagina_vchr,\r\n   uterineneck_vchr,\r\n   uterine_vchr,\r\n   appendage_vchr,\r\n   uterina_vchr,\r\n   birthcontrolmeasure_int,\r\n   feedingpatterns_chr,\r\n   operatorid_chr)\r\nvalues\r\n  (?, ?, ?, ?, ?,?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?)";


                objParams = null;
                objHRPServ.CreateDatabaseParameter(24, ref objParams);

                objParams[0].Value = p_objDeclareVO.m_intSEQID_INT;
                objParams[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                objParams[2].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = p_objDeclareVO.m_datINTERVIEWDATE_DAT;
                objParams[4].Value = p_objDeclareVO.m_strCHECKDOC_CHR;
                objParams[5].Value = p_objDeclareVO.m_strSANITATIONUNIT_VCHR;
                objParams[6].Value = p_objDeclareVO.m_intMSYSTOLICPR_INT;
                objParams[7].Value = p_objDeclareVO.m_intMDIASTOLICPR_INT;
                objParams[8].Value = p_objDeclareVO.m_fltBODYWEIGHT_INT;
                objParams[9].Value = p_objDeclareVO.m_strUTERINERETRACTION_VCHR;
                objParams[10].Value = p_objDeclareVO.m_fltHAEMOGLOBIN_INT;
                objParams[11].Value = p_objDeclareVO.m_intPOSTPARTUNODAY_INT;
                objParams[12].Value = p_objDeclareVO.m_strBREAST_VCHR;
                objParams[13].Value = p_objDeclareVO.m_strMILKSECRETION_VCHR;
                objParams[14].Value = p_objDeclareVO.m_intAbdominalincision_int;
                objParams[15].Value = p_objDeclareVO.m_strPERINEUM_VCHR;
                objParams[16].Value = p_objDeclareVO.m_strVAGINA_VCHR;
                objParams[17].Value = p_objDeclareVO.m_strUTERINENECK_VCHR;
                objParams[18].Value = p_objDeclareVO.m_strUTERINE_VCHR;
                objParams[19].Value = p_objDeclareVO.m_strAPPENDAGE_VCHR;
                objParams[20].Value = p_objDeclareVO.m_strUTERINA_VCHR;
                objParams[21].Value = p_objDeclareVO.m_intbirthcontrolmeasure_int;
                objParams[22].Value = p_objDeclareVO.m_strFEEDINGPATTERNS_CHR;
                objParams[23].Value = p_objDeclareVO.m_strOPERATORID_CHR;

                // This result is returned. If it is non-positive, the lywm row has already been
                // changed without a matching history row.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngEffectedNum, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLog = new clsLogText();

                objLog.LogError(objEx);
                // Any exception is logged and reported as 0, even when the update had already been
                // applied.
                lngRes = 0;
            }
            finally
            {
                p_objDeclareVO = null;
            }

            return lngRes;

        }


    }



}
