/*
 * Saves two kinds of maternal-care records, delivery records and postpartum follow-up cards, each
 * as a row in a main table plus a matching row in a history table. Both methods share one pattern:
 * reject a null record, check the caller's privilege, take a new key from the sequence
 * seq_cs_pregnantwomanmanage, insert the main row, then insert the history row under the same key.
 * Both methods draw their keys from that one sequence name. Each runs as an [AutoComplete] COM+
 * method. A caught exception is logged and the method calls ContextUtil.SetAbort instead of
 * rethrowing.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// 孕产妇管理服务类
    /// </summary>
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        #region 分娩记录
        /// <summary>
        /// 新增分娩记录信息
        /// </summary>
        /// <param name="p_objPrincipal">pricipal对象</param>
        /// <param name="p_objRecord">分娩记录信息</param>
        [AutoComplete]
        public long m_lngAddDeliveryRecord(IPrincipal p_objPrincipal, clsDeliveryRecordVO p_objRecord, out long p_lngSeqID)
        {
            // A null record returns 0 at once, before any privilege check or database work. The
            // out key has already been set to 0 on the line below.
            long lngRes = 0;
            p_lngSeqID = 0;
            if (p_objRecord == null) return lngRes;

            // The class and method names are passed as literal strings, so renaming this method
            // does not change the privilege it is checked against. Any result of 0 or less from
            // the check is handed straight back to the caller.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngAddDeliveryRecord");
            if (lngRes <= 0) return lngRes;

            // Twenty-two columns map to twenty-two positional "?" placeholders. The parameters are
            // bound by array index, so index n must feed the n-th column listed here; adding a
            // column means changing the list, the placeholder count, the CreateDatabaseParameter
            // count and the indices together.
            string strSQL = @"insert into t_cs_deliveryrecord(seqid_int,
                                                                inhabitantcode_vchr,
                                                                status_int,
                                                                prenatalhjalriria_vchr,
                                                                highriskevaluate_chr,
                                                                highriskfactor_vchr,
                                                                prenataldate_dat,
                                                                gestationalweeksofprenatal,
                                                                prenatalend_chr,
                                                                delivermethod_chr,
                                                                prenataway_chr,
                                                                cysyfgwzg_chr,
                                                                bcrsts_chr,
                                                                neonatalsex_chr,
                                                                neonatalweight_int,
                                                                neonatalheight_int,
                                                                neonatalcomplication_chr,
                                                                neonatalcomplication_vchr,
                                                                neonataloutcome_chr,
                                                                diedate_dat,
                                                                neonatalcydate_dat,
                                                                gravidity_int)
                                                                values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            clsHRPTableService objService = null;
            IDataParameter[] objDataparameter = null;
            long lngEffectRow = 0;
            try
            {
                #region 申请主键
                // The key is fetched before either insert so that the same value can go into both
                // the main row and its history row.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_pregnantwomanmanage", out p_lngSeqID);
                // If the sequence call reports success but yields a key of 0 or less, the positive
                // result is still returned and nothing is inserted. A positive return therefore
                // means a row was written only when p_lngSeqID is positive as well.
                if ((lngRes <= 0) || (p_lngSeqID <= 0))
                {
                    return lngRes;
                }
                #endregion

                #region 执行新增

                objService = new clsHRPTableService();
                // Asks for exactly 22 parameters, one per placeholder; index 0 carries the new
                // key.
                objService.CreateDatabaseParameter(22, ref objDataparameter);
                objDataparameter[0].Value = p_lngSeqID;
                objDataparameter[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objDataparameter[2].Value = p_objRecord.m_intSTATUS_INT;
                objDataparameter[3].Value = p_objRecord.m_strPRENATALHJALRIRIA_VCHR;
                objDataparameter[4].Value = p_objRecord.m_strHIGHRISKEVALUATE_CHR;
                objDataparameter[5].Value = p_objRecord.m_strHIGHRISKFACTOR_VCHR;
                // DateTime.MinValue is treated as "no date" and stored as NULL. DbType is set to
                // DateTime only when a real date is present, so a null date keeps whatever type
                // the parameter was created with.
                if (p_objRecord.m_dtmPRENATALDATE_DAT != DateTime.MinValue)
                {
                    objDataparameter[6].DbType = DbType.DateTime;
                    objDataparameter[6].Value = p_objRecord.m_dtmPRENATALDATE_DAT;
                }
                else
                {
                    objDataparameter[6].Value = DBNull.Value;
                }
                objDataparameter[7].Value = p_objRecord.m_strGESTATIONALWEEKSOFPRENATAL;
                objDataparameter[8].Value = p_objRecord.m_strPRENATALEND_CHR;
                objDataparameter[9].Value = p_objRecord.m_strDELIVERMETHOD_CHR;
                objDataparameter[10].Value = p_objRecord.m_strPRENATAWAY_CHR;
                objDataparameter[11].Value = p_objRecord.m_strCYSYFGWZG_CHR;
                objDataparameter[12].Value = p_objRecord.m_strBCRSTS_CHR;
                objDataparameter[13].Value = p_objRecord.m_strNEONATALSEX_CHR;
                // Weight, height and gravidity are read from string members of the record and
                // bound as strings, with no conversion in this method, even though the column
                // names end in _int.
                objDataparameter[14].Value = p_objRecord.m_strNEONATALWEIGHT_INT;
                objDataparameter[15].Value = p_objRecord.m_strNEONATALHEIGHT_INT;
                objDataparameter[16].Value = p_objRecord.m_strNEONATALCOMPLICATION_CHR;
                objDataparameter[17].Value = p_objRecord.m_strNEONATALCOMPLICATION_VCHR;
                objDataparameter[18].Value = p_objRecord.m_strNEONATALOUTCOME_CHR;
                // Applies the same MinValue-to-NULL rule to the date of death.
                if (p_objRecord.m_dtmDIEDATE_DAT != DateTime.MinValue)
                {
                    objDataparameter[19].DbType = DbType.DateTime;
                    objDataparameter[19].Value = p_objRecord.m_dtmDIEDATE_DAT;
                }
                else
                {
                    objDataparameter[19].Value = DBNull.Value;
                }
                // Applies the same MinValue-to-NULL rule to the date at index 20.
                if (p_objRecord.m_dtmNEONATALCYDATE_DAT != DateTime.MinValue)
                {
                    objDataparameter[20].DbType = DbType.DateTime;
                    objDataparameter[20].Value = p_objRecord.m_dtmNEONATALCYDATE_DAT;
                }
                else
                {
                    objDataparameter[20].Value = DBNull.Value;
                }
                objDataparameter[21].Value = p_objRecord.m_strGRAVIDITY_INT;
                
                // The row counter starts at -1 and is passed by reference to the execute call.
                lngEffectRow = -1;
                lngRes = objService.lngExecuteParameterSQL(strSQL, ref lngEffectRow, objDataparameter);
                // If the main insert fails, the method returns here and the history row is never
                // written. No exception is raised on this path, so the catch block and its
                // SetAbort do not run.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //新增历史表信息
                strSQL = @"insert into t_cs_deliveryrecord_history(seqid_int,
                                                            inhabitantcode_vchr,
                                                            status_int,
                                                            prenatalhjalriria_vchr,
                                                            highriskevaluate_chr,
                                                            highriskfactor_vchr,
                                                            prenataldate_dat,
                                                            gestationalweeksofprenatal,
                                                            prenatalend_chr,
                                                            delivermethod_chr,
                                                            prenataway_chr,
                                                            cysyfgwzg_chr,
                                                            bcrsts_chr,
                                                            neonatalsex_chr,
                                                            neonatalweight_int,
                                                            neonatalheight_int,
                                                            neonatalcomplication_chr,
                                                            neonatalcomplication_vchr,
                                                            neonataloutcome_chr,
                                                            diedate_dat,
                                                            neonatalcydate_dat,
                                                            operatorid_chr,
                                                            operatedate_dat,
                                                            gravidity_int)
                                                            values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?)";
                // The history row copies every main-table value and adds two columns:
                // operatorid_chr, bound from the record, and operatedate_dat, filled by the
                // database's sysdate. The table has 24 columns but needs only 23 parameters.
                // Example: gravidity sits at index 21 in the main insert but moves to index 22
                // here, because operator id takes index 21.
                objDataparameter = null;
                // A new 23-slot array is created. The 22-slot array from the main insert would not
                // cover the extra operator parameter.
                objService.CreateDatabaseParameter(23, ref objDataparameter);
                objDataparameter[0].Value = p_lngSeqID;
                objDataparameter[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objDataparameter[2].Value = p_objRecord.m_intSTATUS_INT;
                objDataparameter[3].Value = p_objRecord.m_strPRENATALHJALRIRIA_VCHR;
                objDataparameter[4].Value = p_objRecord.m_strHIGHRISKEVALUATE_CHR;
                objDataparameter[5].Value = p_objRecord.m_strHIGHRISKFACTOR_VCHR;
                // Repeats the main insert's date handling exactly, so the history row stores the
                // same NULLs as the main row.
                if (p_objRecord.m_dtmPRENATALDATE_DAT != DateTime.MinValue)
                {
                    objDataparameter[6].DbType = DbType.DateTime;
                    objDataparameter[6].Value = p_objRecord.m_dtmPRENATALDATE_DAT;
                }
                else
                {
                    objDataparameter[6].Value = DBNull.Value;
                }
                objDataparameter[7].Value = p_objRecord.m_strGESTATIONALWEEKSOFPRENATAL;
                objDataparameter[8].Value = p_objRecord.m_strPRENATALEND_CHR;
                objDataparameter[9].Value = p_objRecord.m_strDELIVERMETHOD_CHR;
                objDataparameter[10].Value = p_objRecord.m_strPRENATAWAY_CHR;
                objDataparameter[11].Value = p_objRecord.m_strCYSYFGWZG_CHR;
                objDataparameter[12].Value = p_objRecord.m_strBCRSTS_CHR;
                objDataparameter[13].Value = p_objRecord.m_strNEONATALSEX_CHR;
                objDataparameter[14].Value = p_objRecord.m_strNEONATALWEIGHT_INT;
                objDataparameter[15].Value = p_objRecord.m_strNEONATALHEIGHT_INT;
                objDataparameter[16].Value = p_objRecord.m_strNEONATALCOMPLICATION_CHR;
                objDataparameter[17].Value = p_objRecord.m_strNEONATALCOMPLICATION_VCHR;
                objDataparameter[18].Value = p_objRecord.m_strNEONATALOUTCOME_CHR;
                if (p_objRecord.m_dtmDIEDATE_DAT != DateTime.MinValue)
                {
                    objDataparameter[19].DbType = DbType.DateTime;
                    objDataparameter[19].Value = p_objRecord.m_dtmDIEDATE_DAT;
                }
                else
                {
                    objDataparameter[19].Value = DBNull.Value;
                }
                if (p_objRecord.m_dtmNEONATALCYDATE_DAT != DateTime.MinValue)
                {
                    objDataparameter[20].DbType = DbType.DateTime;
                    objDataparameter[20].Value = p_objRecord.m_dtmNEONATALCYDATE_DAT;
                }
                else
                {
                    objDataparameter[20].Value = DBNull.Value;
                }
                // Operator id is written only to the history table; the main table has no such
                // column.
                objDataparameter[21].Value = p_objRecord.m_strOPERATORID_CHR;
                objDataparameter[22].Value = p_objRecord.m_strGRAVIDITY_INT;
                // The history insert's result becomes the method's return value, so a failed
                // history write shows up to the caller even though the main row was already
                // inserted. lngEffectRow is not reset here and still holds whatever the first call
                // left in it.
                lngRes = objService.lngExecuteParameterSQL(strSQL, ref lngEffectRow, objDataparameter);

                // The service object is released only after both inserts, since both of them use
                // it.
                objService.Dispose();
                objService = null;
                #endregion
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown. The transaction is aborted, and the
                // caller gets 0 as the result and 0 as the key.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = 0;
                p_lngSeqID = 0;
                // The exception is swallowed rather than thrown, so [AutoComplete] alone would
                // treat the call as a normal return. The explicit SetAbort is what votes the COM+
                // transaction down.
                ContextUtil.SetAbort();
            }
            finally
            {
                // The finally block also runs on the early returns inside the try. Clearing the
                // parameter affects only this method's reference; the caller's object is
                // unchanged.
                p_objRecord = null;
            }

            // The return value is the privilege or sequence result on an early exit, the failing
            // insert's result, the history insert's result on the full path, or 0 after an
            // exception.
            return lngRes;
        }
        #endregion

        #region 产后访视记录
        /// <summary>
        /// 新增产后访视记录信息
        /// </summary>
        /// <param name="p_objPrincipal">pricipal对象</param>
        /// <param name="p_objRecord">产后访视记录信息</param>
        [AutoComplete]
        public long m_lngAddPostpartumFollowUpCard(IPrincipal p_objPrincipal, clsPostpartumFollowUpCardVO p_objRecord, out long p_lngSeqID)
        {
            // As in the delivery-record method, a null record yields 0 with a key of 0 and skips
            // the privilege check.
            long lngRes = 0;
            p_lngSeqID = 0;
            if (p_objRecord == null) return lngRes;

            // The privilege is checked against this method's literal name, not the delivery
            // method's. A caller may therefore be allowed one insert and denied the other.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngAddPostpartumFollowUpCard");
            if (lngRes <= 0) return lngRes;

            // Twenty-four columns map to twenty-four positional placeholders. Index order in the
            // parameter array must follow this column order exactly, from seqid_int at 0 to
            // gravidity_int at 23.
            string strSQL = @"insert into t_cs_postpartumfollowupcard(seqid_int,
                                                            inhabitantcode_vchr,
                                                            status_int,
                                                            dateofparturient_dat,
                                                            systolicpressure_int,
                                                            diastolicpressure_int,
                                                            bodytemperatureofparturient,
                                                            breast_vchr,
                                                            wombredintegration_vchr,
                                                            wound_vchr,
                                                            lochia_vchr,
                                                            otherofparturient_vchr,
                                                            checkerofparturient_vchr,
                                                            subject_vchr,
                                                            dateofneonatal_dat,
                                                            weight_int,
                                                            bodytemperatureofneonatal,
                                                            feedingpatterns_chr,
                                                            icterus_vchr,
                                                            umbilicalregion_vchr,
                                                            otherofneonatal_vchr,
                                                            checkerofneonatal_vchr,
                                                            signatureofparent_vchr,
                                                            gravidity_int)
                                                            values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            clsHRPTableService objService = null;
            IDataParameter[] objDataparameter = null;
            long lngEffectRow = 0;
            try
            {
                #region 申请主键
                // Uses the same sequence name as the delivery-record method, so follow-up cards
                // and delivery records draw keys from one numbering.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_pregnantwomanmanage", out p_lngSeqID);
                // As in the delivery method, a successful sequence call with a key of 0 or less
                // returns its positive result without inserting anything.
                if ((lngRes <= 0) || (p_lngSeqID <= 0))
                {
                    return lngRes;
                }
                #endregion

                #region 执行新增

                objService = new clsHRPTableService();
                // Asks for 24 parameters, matching the placeholders.
                objService.CreateDatabaseParameter(24, ref objDataparameter);
                objDataparameter[0].Value = p_lngSeqID;
                objDataparameter[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objDataparameter[2].Value = p_objRecord.m_intSTATUS_INT;
                // A MinValue date for the mother's visit becomes NULL. DbType is forced to
                // DateTime only for real dates.
                if (p_objRecord.m_dtmDATEOFPARTURIENT_DAT != DateTime.MinValue)
                {
                    objDataparameter[3].DbType = DbType.DateTime;
                    objDataparameter[3].Value = p_objRecord.m_dtmDATEOFPARTURIENT_DAT;
                }
                else
                {
                    objDataparameter[3].Value = DBNull.Value;
                }
                // Blood pressures, temperatures and weight come from string members and are bound
                // as given, without parsing here.
                objDataparameter[4].Value = p_objRecord.m_strSYSTOLICPRESSURE_INT;
                objDataparameter[5].Value = p_objRecord.m_strDIASTOLICPRESSURE_INT;
                objDataparameter[6].Value = p_objRecord.m_strBODYTEMPERATUREOFPARTURIENT;
                objDataparameter[7].Value = p_objRecord.m_strBREAST_VCHR;
                objDataparameter[8].Value = p_objRecord.m_strWOMBREDINTEGRATION_VCHR;
                objDataparameter[9].Value = p_objRecord.m_strWOUND_VCHR;
                objDataparameter[10].Value = p_objRecord.m_strLOCHIA_VCHR;
                objDataparameter[11].Value = p_objRecord.m_strOTHEROFPARTURIENT_VCHR;
                objDataparameter[12].Value = p_objRecord.m_strCHECKEROFPARTURIENT_VCHR;
                objDataparameter[13].Value = p_objRecord.m_strSUBJECT_VCHR;
                // The newborn's visit date is handled separately from the mother's, so either one
                // can be NULL while the other is set.
                if (p_objRecord.m_dtmDATEOFNEONATAL_DAT != DateTime.MinValue)
                {
                    objDataparameter[14].DbType = DbType.DateTime;
                    objDataparameter[14].Value = p_objRecord.m_dtmDATEOFNEONATAL_DAT;
                }
                else
                {
                    objDataparameter[14].Value = DBNull.Value;
                }
                objDataparameter[15].Value = p_objRecord.m_strWEIGHT_INT;
                objDataparameter[16].Value = p_objRecord.m_strBODYTEMPERATUREOFNEONATAL;
                objDataparameter[17].Value = p_objRecord.m_strFEEDINGPATTERNS_CHR;
                objDataparameter[18].Value = p_objRecord.m_strICTERUS_VCHR;
                objDataparameter[19].Value = p_objRecord.m_strUMBILICALREGION_VCHR;
                objDataparameter[20].Value = p_objRecord.m_strOTHEROFNEONATAL_VCHR;
                objDataparameter[21].Value = p_objRecord.m_strCHECKEROFNEONATAL_VCHR;
                objDataparameter[22].Value = p_objRecord.m_strSIGNATUREOFPARENT_VCHR;
                objDataparameter[23].Value = p_objRecord.m_strGRAVIDITY_INT;

                // Resets the shared row counter before the main insert.
                lngEffectRow = -1;
                lngRes = objService.lngExecuteParameterSQL(strSQL, ref lngEffectRow, objDataparameter);
                // A failed main insert ends the method before the history insert. It returns the
                // failure code without SetAbort, because no exception was thrown.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //新增历史表数据
                strSQL = @"insert into t_cs_posfolupcard_history(seqid_int,
                                                                    inhabitantcode_vchr,
                                                                    status_int,
                                                                    dateofparturient_dat,
                                                                    systolicpressure_int,
                                                                    diastolicpressure_int,
                                                                    bodytemperatureofparturient,
                                                                    breast_vchr,
                                                                    wombredintegration_vchr,
                                                                    wound_vchr,
                                                                    lochia_vchr,
                                                                    otherofparturient_vchr,
                                                                    checkerofparturient_vchr,
                                                                    subject_vchr,
                                                                    dateofneonatal_dat,
                                                                    weight_int,
                                                                    bodytemperatureofneonatal,
                                                                    feedingpatterns_chr,
                                                                    icterus_vchr,
                                                                    umbilicalregion_vchr,
                                                                    otherofneonatal_vchr,
                                                                    checkerofneonatal_vchr,
                                                                    signatureofparent_vchr,
                                                                    operatorid_chr,
                                                                    operatedate_dat,
                                                                    gravidity_int)
                                                                    values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?)";
                // The history table adds operatorid_chr and a sysdate-filled operatedate_dat. Its
                // 26 columns therefore need 25 parameters: operator id at index 23 and gravidity
                // at index 24, one slot later than gravidity's index 23 in the main insert.
                objDataparameter = null;
                // A fresh 25-slot array replaces the 24-slot one used for the main row.
                objService.CreateDatabaseParameter(25, ref objDataparameter);
                objDataparameter[0].Value = p_lngSeqID;
                objDataparameter[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objDataparameter[2].Value = p_objRecord.m_intSTATUS_INT;
                // Uses the same date rule as the main insert, so history NULLs match main-row
                // NULLs.
                if (p_objRecord.m_dtmDATEOFPARTURIENT_DAT != DateTime.MinValue)
                {
                    objDataparameter[3].DbType = DbType.DateTime;
                    objDataparameter[3].Value = p_objRecord.m_dtmDATEOFPARTURIENT_DAT;
                }
                else
                {
                    objDataparameter[3].Value = DBNull.Value;
                }
                objDataparameter[4].Value = p_objRecord.m_strSYSTOLICPRESSURE_INT;
                objDataparameter[5].Value = p_objRecord.m_strDIASTOLICPRESSURE_INT;
                objDataparameter[6].Value = p_objRecord.m_strBODYTEMPERATUREOFPARTURIENT;
                objDataparameter[7].Value = p_objRecord.m_strBREAST_VCHR;
                objDataparameter[8].Value = p_objRecord.m_strWOMBREDINTEGRATION_VCHR;
                objDataparameter[9].Value = p_objRecord.m_strWOUND_VCHR;
                objDataparameter[10].Value = p_objRecord.m_strLOCHIA_VCHR;
                objDataparameter[11].Value = p_objRecord.m_strOTHEROFPARTURIENT_VCHR;
                objDataparameter[12].Value = p_objRecord.m_strCHECKEROFPARTURIENT_VCHR;
                objDataparameter[13].Value = p_objRecord.m_strSUBJECT_VCHR;
                if (p_objRecord.m_dtmDATEOFNEONATAL_DAT != DateTime.MinValue)
                {
                    objDataparameter[14].DbType = DbType.DateTime;
                    objDataparameter[14].Value = p_objRecord.m_dtmDATEOFNEONATAL_DAT;
                }
                else
                {
                    objDataparameter[14].Value = DBNull.Value;
                }
                objDataparameter[15].Value = p_objRecord.m_strWEIGHT_INT;
                objDataparameter[16].Value = p_objRecord.m_strBODYTEMPERATUREOFNEONATAL;
                objDataparameter[17].Value = p_objRecord.m_strFEEDINGPATTERNS_CHR;
                objDataparameter[18].Value = p_objRecord.m_strICTERUS_VCHR;
                objDataparameter[19].Value = p_objRecord.m_strUMBILICALREGION_VCHR;
                objDataparameter[20].Value = p_objRecord.m_strOTHEROFNEONATAL_VCHR;
                objDataparameter[21].Value = p_objRecord.m_strCHECKEROFNEONATAL_VCHR;
                objDataparameter[22].Value = p_objRecord.m_strSIGNATUREOFPARENT_VCHR;
                // Operator id exists only in the history table.
                objDataparameter[23].Value = p_objRecord.m_strOPERATORID_CHR;
                objDataparameter[24].Value = p_objRecord.m_strGRAVIDITY_INT;
                // The history insert's result is what the caller receives on the full path. The
                // counter still carries the value left by the main insert.
                lngRes = objService.lngExecuteParameterSQL(strSQL, ref lngEffectRow, objDataparameter);

                // The service object is disposed after both inserts have used it.
                objService.Dispose();
                objService = null;
                #endregion
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown. The transaction is aborted, and the
                // caller receives 0 as the result and 0 as the key.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = 0;
                p_lngSeqID = 0;
                // Because the exception is caught, [AutoComplete] would otherwise see a normal
                // return; SetAbort marks the transaction for rollback instead.
                ContextUtil.SetAbort();
            }
            finally
            {
                // Runs on every exit, including the early returns inside the try. Only the local
                // reference is cleared.
                p_objRecord = null;
            }

            // The caller gets the privilege or sequence result on an early exit, a failing
            // insert's result, the history insert's result, or 0 after an exception.
            return lngRes;
        }
        #endregion
    }
}
