/*
 * Each of the two methods writes one maternal-care record as a pair of rows: a row in a current
 * table and a matching row in a history table, which also stores an operator ID and the database's
 * sysdate. Both methods follow the same steps. They return 0 for a null record, check call rights
 * by class and method name, and draw a new ID from the sequence seq_cs_pregnantwomanmanage. They
 * then bind the value object's fields to positional ? placeholders and run the current-table
 * insert before the history insert under that ID. A result above zero means success, and any step
 * that yields zero or less is returned at once; a caught exception is logged, becomes 0 and votes
 * the COM+ transaction to abort.
 */
namespace jalmeDor.CommunityModule_MCHServer
{
    using jalmeDor.Base.HRPService;
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.CommunitySystemService;
    using jalmeDor.CommunitySystemVO;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Data;
    using System.EnterpriseServices;
    using System.Security.Principal;

    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        /// <summary>
        /// AutoComplete makes COM+ vote to commit when the method returns normally. Because the
        /// catch block swallows exceptions, its ContextUtil.SetAbort call is what turns a failure
        /// into an abort vote. On success, p_lngSeqID holds the new ID, which is shared by the
        /// booklet row and its history row, and the return value is the history insert's result.
        /// </summary>
        [AutoComplete]
        public long m_lngAddBuiltCopiesRecord(IPrincipal p_objPrincipal, clsBuiltCopiesRecordVO p_objRecord, out long p_lngSeqID)
        {
            // p_lngSeqID must be assigned on every path because it is an out parameter. 0 is what
            // callers receive when the method stops before a sequence value is drawn, and 0 is
            // also the result for a null record.
            long lngRes = 0L;
            p_lngSeqID = 0L;

            // A null record ends the call with 0 before any privilege check or database work, so
            // it looks the same to callers as a failed step.
            if (p_objRecord == null) return lngRes;

            // The privilege check is keyed by these two string literals, so renaming the class or
            // method without updating them would check a different entry. Any result of zero or
            // less is passed back unchanged as the method's result.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngAddBuiltCopiesRecord");
            if (lngRes <= 0L) return lngRes;

            // Columns and placeholders are matched by position only: the Nth ? binds objPars[N].
            // There are 82 of each, indices 0 to 81, and the column order, the placeholder count
            // and the parameter indices below must all move together. Adding a column means adding
            // a placeholder and shifting every later index by one.
            string strSQL = "insert into t_cs_builtcopiesrecord(seqid_int,\r\n                                        inhabitantcode_vchr,\r\n                                        status_int,\r\n                                        residefromdate_dat,\r\n                                        nameofhusband_vchr,\r\n                                        menstrualhistory_int,\r\n                                        menstrualperiod_int,\r\n                                        menstrualcycle_int,\r\n                                        lastmenstrualdate_dat,\r\n                                        expecteddateofconfinement,\r\n                                        gravidity_int,\r\n                                        parity_int,\r\n                                        survival_int,\r\n                                        spontaneousabortion_int,\r\n                                        inducedabortion_int,\r\n                                        isabnormalreproductie,\r\n                                        abnormalreproductiehistory,\r\n                                        familydiseasehistory_chr,\r\n                                        familydiseasehistoryother,\r\n                                        pregnancyabnormality,\r\n                                        pregnancyabnormalityother,\r\n                                        diseasehistory_chr,\r\n                                        diseasehistoryother_vchr,\r\n                                        diastolicpressure_int,\r\n                                        systolicpressure_int,\r\n                                        height_int,\r\n                                        weight_int,\r\n                                        heart_vchr,\r\n                                        lung_vchr,\r\n                                        liver_vchr,\r\n                                        kidney_vchr,\r\n                                        vulvasexamination_vchr,\r\n                                        vagianlexamination_vchr,\r\n                                        cervisexamination_vchr,\r\n                                        corpusexamination_vchr,\r\n                                        annexexamination_vchr,\r\n                                        maternalhemachrome,\r\n                                        maternalbloodtype_chr,\r\n                                        maternalmcv_int,\r\n                                        maternalmch_int,\r\n                                        husbandbloodtype_chr,\r\n                                        husbandmcv_int,\r\n                                        husbandmch_int,\r\n                                        hivscreening_chr,\r\n                                        urineprotein_vchr,\r\n                                        leucorrheanormal_vchr,\r\n                                        pregnancy_int,\r\n                                        guideidea_chr,\r\n                                        guideideaother_vchr,\r\n                                        cshighrisk_chr,\r\n                                        cshighriskyb_vchr,\r\n                                        cshighriskyz_vchr,\r\n                                        zyjcyz_int,\r\n                                        jcyz_vchr,\r\n                                        dateofbuildingabook_dat,\r\n                                        unitofbuildingabook_vchr,\r\n                                        personofbuildingabook,\r\n                                        jcyzhiv_vchr,\r\n                                        jcyzrpr_vchr,\r\n                                        jcyzhbv_vchr,\r\n                                        jcyztssc_vchr,\r\n                                        jcyzcqsc_vchr,\r\n                                        jcyzcqzd_vchr,\r\n                                        jcjghiv_vchr,\r\n                                        jcjgrpr_vchr,\r\n                                        jcjghbv_vchr,\r\n                                        jcjgtssc_vchr,\r\n                                        jcjgcqsc_vchr,\r\n                                        jcjgcqzd_vchr,\r\n                                        restplaceprovince_vchr,\r\n                                        restplacecity_vchr,\r\n                                        restplacecounty_vchr,\r\n                                        restplacetown_vchr,\r\n                                        restplacevillage_vchr,\r\n                                        restplacehausnummer_vchr,\r\n                                        restplaceroom_vchr,\r\n                                        zfhkprovince_vchr,\r\n                                        zfhkcity_vchr,\r\n                                        zfhkcounty_vchr,\r\n                                        zfhktown_vchr,\r\n                                        zfhkvillage_vchr,\r\n                                        zfhkhausnummer_vchr)\r\n                                        values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n                                        ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            clsHRPTableService objService = null;
            IDataParameter[] objPars = null;
            // The affected-row count is captured by the execute calls but never examined; success
            // is judged from lngRes alone.
            long lngRowAffected = -1L;
            try
            {
                //取得序号
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_pregnantwomanmanage", out p_lngSeqID);
                // No row is written when the sequence step reports zero or less; that result is
                // returned as the method's result.
                if (lngRes <= 0L) return lngRes;

                // One table service instance is created per call and reused for both the booklet
                // insert and the history insert.
                objService = new clsHRPTableService();
                objPars = null;
                // Exactly 82 parameters are requested to match the 82 placeholders. Writing an
                // index above 81 would throw IndexOutOfRangeException, which the catch block
                // converts into 0 and an abort vote.
                objService.CreateDatabaseParameter(82, out objPars);
                // The sequence value is bound as seqid_int and bound again as the first parameter
                // of the history insert, which is what links the two rows.
                objPars[0].Value = p_lngSeqID;
                objPars[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objPars[2].Value = p_objRecord.m_intSTATUS_INT;
                // DateTime.MinValue is the marker for "no date entered". For this column the
                // parameter is typed as DateTime when a real date is present; otherwise it is set
                // to DBNull, so the column is stored as NULL.
                if (p_objRecord.m_dtmRESIDEFROMDATE_DAT != DateTime.MinValue)
                {
                    objPars[3].DbType = DbType.DateTime;
                    objPars[3].Value = p_objRecord.m_dtmRESIDEFROMDATE_DAT;
                }
                else
                {
                    objPars[3].Value = System.DBNull.Value;
                }
                objPars[4].Value = p_objRecord.m_strNAMEOFHUSBAND_VCHR;
                objPars[5].Value = p_objRecord.m_strMENSTRUALHISTORY_INT;
                objPars[6].Value = p_objRecord.m_strMENSTRUALPERIOD_INT;
                objPars[7].Value = p_objRecord.m_strMENSTRUALCYCLE_INT;
                // The last-menstrual and expected-confinement dates are assigned only when they
                // differ from MinValue. With no else branch, an unset date leaves the parameter as
                // CreateDatabaseParameter produced it.
                if (p_objRecord.m_dtmLASTMENSTRUALDATE_DAT != DateTime.MinValue)
                {
                    objPars[8].Value = p_objRecord.m_dtmLASTMENSTRUALDATE_DAT;
                }
                if (p_objRecord.m_dtmEXPECTEDDATEOFCONFINEMENT != DateTime.MinValue)
                {
                    objPars[9].Value = p_objRecord.m_dtmEXPECTEDDATEOFCONFINEMENT;
                }
                objPars[10].Value = p_objRecord.m_strGRAVIDITY_INT;
                objPars[11].Value = p_objRecord.m_strPARITY_INT;
                objPars[12].Value = p_objRecord.m_strSURVIVAL_INT;
                objPars[13].Value = p_objRecord.m_strSPONTANEOUSABORTION_INT;
                objPars[14].Value = p_objRecord.m_strINDUCEDABORTION_INT;
                objPars[15].Value = p_objRecord.m_strISABNORMALREPRODUCTIE;
                // From here the indices mix hex and decimal literals (0x10 is 16, 20 is 0x14, 0x1a
                // is 26, 30 is 0x1e), but they still rise by one in column order. For example,
                // 0x13 binds pregnancyabnormality and 20 binds pregnancyabnormalityother, the next
                // column.
                objPars[0x10].Value = p_objRecord.m_strABNORMALREPRODUCTIEHISTORY;
                objPars[0x11].Value = p_objRecord.m_strFAMILYDISEASEHISTORY_CHR;
                objPars[0x12].Value = p_objRecord.m_strFAMILYDISEASEHISTORYOTHER;
                objPars[0x13].Value = p_objRecord.m_strPREGNANCYABNORMALITY;
                objPars[20].Value = p_objRecord.m_strPREGNANCYABNORMALITYOTHER;
                objPars[0x15].Value = p_objRecord.m_strDISEASEHISTORY_CHR;
                objPars[0x16].Value = p_objRecord.m_strDISEASEHISTORYOTHER_VCHR;
                objPars[0x17].Value = p_objRecord.m_strDIASTOLICPRESSURE_INT;
                objPars[0x18].Value = p_objRecord.m_strSYSTOLICPRESSURE_INT;
                objPars[0x19].Value = p_objRecord.m_strHEIGHT_INT;
                objPars[0x1a].Value = p_objRecord.m_strWEIGHT_INT;
                objPars[0x1b].Value = p_objRecord.m_strHEART_VCHR;
                objPars[0x1c].Value = p_objRecord.m_strLUNG_VCHR;
                objPars[0x1d].Value = p_objRecord.m_strLIVER_VCHR;
                objPars[30].Value = p_objRecord.m_strKIDNEY_VCHR;
                objPars[0x1f].Value = p_objRecord.m_strVULVASEXAMINATION_VCHR;
                objPars[0x20].Value = p_objRecord.m_strVAGIANLEXAMINATION_VCHR;
                objPars[0x21].Value = p_objRecord.m_strCERVISEXAMINATION_VCHR;
                objPars[0x22].Value = p_objRecord.m_strCORPUSEXAMINATION_VCHR;
                objPars[0x23].Value = p_objRecord.m_strANNEXEXAMINATION_VCHR;
                objPars[0x24].Value = p_objRecord.m_strMATERNALHEMACHROME;
                objPars[0x25].Value = p_objRecord.m_strMATERNALBLOODTYPE_CHR;
                objPars[0x26].Value = p_objRecord.m_strMATERNALMCV_INT;
                objPars[0x27].Value = p_objRecord.m_strMATERNALMCH_INT;
                objPars[40].Value = p_objRecord.m_strHUSBANDBLOODTYPE_CHR;
                objPars[0x29].Value = p_objRecord.m_strHUSBANDMCV_INT;
                objPars[0x2a].Value = p_objRecord.m_strHUSBANDMCH_INT;
                objPars[0x2b].Value = p_objRecord.m_strHIVSCREENING_CHR;
                objPars[0x2c].Value = p_objRecord.m_strURINEPROTEIN_VCHR;
                objPars[0x2d].Value = p_objRecord.m_strLEUCORRHEANORMAL_VCHR;
                objPars[0x2e].Value = p_objRecord.m_strPREGNANCY_INT;
                objPars[0x2f].Value = p_objRecord.m_strGUIDEIDEA_CHR;
                objPars[0x30].Value = p_objRecord.m_strGUIDEIDEAOTHER_VCHR;
                objPars[0x31].Value = p_objRecord.m_strCSHIGHRISK_CHR;
                objPars[50].Value = p_objRecord.m_strCSHIGHRISKYB_VCHR;
                objPars[0x33].Value = p_objRecord.m_strCSHIGHRISKYZ_VCHR;
                objPars[0x34].Value = p_objRecord.m_strZYJCYZ_INT;
                objPars[0x35].Value = p_objRecord.m_strJCYZ_VCHR;
                // The booklet-building date follows the same rule as the menstrual dates: it is
                // bound only when it is not MinValue and is otherwise left as created.
                if (p_objRecord.m_dtmDATEOFBUILDINGABOOK_DAT != DateTime.MinValue)
                {
                    objPars[0x36].Value = p_objRecord.m_dtmDATEOFBUILDINGABOOK_DAT;
                }
                objPars[0x37].Value = p_objRecord.m_strUNITOFBUILDINGABOOK_VCHR;
                objPars[0x38].Value = p_objRecord.m_strPERSONOFBUILDINGABOOK;
                objPars[0x39].Value = p_objRecord.m_strJCYZHIV_VCHR;
                objPars[0x3a].Value = p_objRecord.m_strJCYZRPR_VCHR;
                objPars[0x3b].Value = p_objRecord.m_strJCYZHBV_VCHR;
                objPars[60].Value = p_objRecord.m_strJCYZTSSC_VCHR;
                objPars[0x3d].Value = p_objRecord.m_strJCYZCQSC_VCHR;
                objPars[0x3e].Value = p_objRecord.m_strJCYZCQZD_VCHR;
                objPars[0x3f].Value = p_objRecord.m_strJCJGHIV_VCHR;
                objPars[0x40].Value = p_objRecord.m_strJCJGRPR_VCHR;
                objPars[0x41].Value = p_objRecord.m_strJCJGHBV_VCHR;
                objPars[0x42].Value = p_objRecord.m_strJCJGTSSC_VCHR;
                objPars[0x43].Value = p_objRecord.m_strJCJGCQSC_VCHR;
                objPars[0x44].Value = p_objRecord.m_strJCJGCQZD_VCHR;
                // The residence address occupies indices 0x45 to 0x4b (69 to 75) and the
                // household-registration address occupies 0x4c to 0x51 (76 to 81). 0x51 is the
                // last slot of the 82-parameter array.
                objPars[0x45].Value = p_objRecord.m_strRESTPLACEPROVINCE_VCHR;
                objPars[70].Value = p_objRecord.m_strRESTPLACECITY_VCHR;
                objPars[0x47].Value = p_objRecord.m_strRESTPLACECOUNTY_VCHR;
                objPars[0x48].Value = p_objRecord.m_strRESTPLACETOWN_VCHR;
                objPars[0x49].Value = p_objRecord.m_strRESTPLACEVILLAGE_VCHR;
                objPars[0x4a].Value = p_objRecord.m_strRESTPLACEHAUSNUMMER_VCHR;
                objPars[0x4b].Value = p_objRecord.m_strRESTPLACEROOM_VCHR;
                objPars[0x4c].Value = p_objRecord.m_strZFHKPROVINCE_VCHR;
                objPars[0x4d].Value = p_objRecord.m_strZFHKCITY_VCHR;
                objPars[0x4e].Value = p_objRecord.m_strZFHKCOUNTY_VCHR;
                objPars[0x4f].Value = p_objRecord.m_strZFHKTOWN_VCHR;
                objPars[80].Value = p_objRecord.m_strZFHKVILLAGE_VCHR;
                objPars[0x51].Value = p_objRecord.m_strZFHKHAUSNUMMER_VCHR;

                lngRowAffected = -1;
                // This runs the booklet insert. A result of zero or less returns at once, so the
                // history insert below runs only after the main insert has reported success.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowAffected, objPars);
                if (lngRes <= 0L)
                {
                    return lngRes;
                }

                //添加建卡历史记录
                strSQL = "insert into t_cs_builtcopiesrecord_history(seqid_int,\r\n                                inhabitantcode_vchr,\r\n                                status_int,\r\n                                residefromdate_dat,\r\n                                nameofhusband_vchr,\r\n                                menstrualhistory_int,\r\n                                menstrualperiod_int,\r\n                                menstrualcycle_int,\r\n                                lastmenstrualdate_dat,\r\n                                expecteddateofconfinement,\r\n                                gravidity_int,\r\n                                parity_int,\r\n                                survival_int,\r\n                                spontaneousabortion_int,\r\n                                inducedabortion_int,\r\n                                isabnormalreproductie,\r\n                                abnormalreproductiehistory,\r\n                                familydiseasehistory_chr,\r\n                                familydiseasehistoryother,\r\n                                pregnancyabnormality,\r\n                                pregnancyabnormalityother,\r\n                                diseasehistory_chr,\r\n                                diseasehistoryother_vchr,\r\n                                diastolicpressure_int,\r\n                                systolicpressure_int,\r\n                                height_int,\r\n                                weight_int,\r\n                                heart_vchr,\r\n                                lung_vchr,\r\n                                liver_vchr,\r\n                                kidney_vchr,\r\n                                vulvasexamination_vchr,\r\n                                vagianlexamination_vchr,\r\n                                cervisexamination_vchr,\r\n                                corpusexamination_vchr,\r\n                                annexexamination_vchr,\r\n                                maternalhemachrome,\r\n                                maternalbloodtype_chr,\r\n                                maternalmcv_int,\r\n                                maternalmch_int,\r\n                                husbandbloodtype_chr,\r\n                                husbandmcv_int,\r\n                                husbandmch_int,\r\n                                hivscreening_chr,\r\n                                urineprotein_vchr,\r\n                                leucorrheanormal_vchr,\r\n                                pregnancy_int,\r\n                                guideidea_chr,\r\n                                guideideaother_vchr,\r\n                                cshighrisk_chr,\r\n                                cshighriskyb_vchr,\r\n                                cshighriskyz_vchr,\r\n                                zyjcyz_int,\r\n                                jcyz_vchr,\r\n                                dateofbuildingabook_dat,\r\n                                unitofbuildingabook_vchr,\r\n                                personofbuildingabook,\r\n                                jcyzhiv_vchr,\r\n                                jcyzrpr_vchr,\r\n                                jcyzhbv_vchr,\r\n                                jcyztssc_vchr,\r\n                                jcyzcqsc_vchr,\r\n                                jcyzcqzd_vchr,\r\n                                jcjghiv_vchr,\r\n                                jcjgrpr_vchr,\r\n                                jcjghbv_vchr,\r\n                                jcjgtssc_vchr,\r\n                                jcjgcqsc_vchr,\r\n                                jcjgcqzd_vchr,\r\n                                operatorid_chr,\r\n                                operatedate_dat,\r\n                                restplaceprovince_vchr,\r\n                                restplacecity_vchr,\r\n                                restplacecounty_vchr,\r\n                                restplacetown_vchr,\r\n                                restplacevillage_vchr,\r\n                                restplacehausnummer_vchr,\r\n                                restplaceroom_vchr,\r\n                                zfhkprovince_vchr,\r\n                                zfhkcity_vchr,\r\n                                zfhkcounty_vchr,\r\n                                zfhktown_vchr,\r\n                                zfhkvillage_vchr,\r\n                                zfhkhausnummer_vchr)\r\n                                values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,\r\n                                ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // The history statement binds 83 parameters. It has the same columns as the
                // booklet insert plus operatorid_chr at index 0x45 (69), while operatedate_dat is
                // filled by sysdate written into the SQL, with no parameter. Every address column
                // therefore sits one index higher than in the main insert: restplaceprovince moves
                // from 69 to 70, and zfhkhausnummer moves from 0x51 to 0x52.
                objPars = null;
                // 83 matches the 83 placeholders that remain after sysdate takes the
                // operatedate_dat position. The indices must again follow the column list exactly.
                objService.CreateDatabaseParameter(83, out objPars);
                objPars[0].Value = p_lngSeqID;
                objPars[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objPars[2].Value = p_objRecord.m_intSTATUS_INT;
                // Here the reside-from date is bound only when it is not MinValue and has no
                // DbType or DBNull assignment. An unset date leaves the parameter as
                // CreateDatabaseParameter produced it, unlike index 3 in the booklet insert.
                if (p_objRecord.m_dtmRESIDEFROMDATE_DAT != DateTime.MinValue)
                    objPars[3].Value = p_objRecord.m_dtmRESIDEFROMDATE_DAT;
                objPars[4].Value = p_objRecord.m_strNAMEOFHUSBAND_VCHR;
                objPars[5].Value = p_objRecord.m_strMENSTRUALHISTORY_INT;
                objPars[6].Value = p_objRecord.m_strMENSTRUALPERIOD_INT;
                objPars[7].Value = p_objRecord.m_strMENSTRUALCYCLE_INT;
                if (p_objRecord.m_dtmLASTMENSTRUALDATE_DAT != DateTime.MinValue)
                {
                    objPars[8].Value = p_objRecord.m_dtmLASTMENSTRUALDATE_DAT;
                }
                if (p_objRecord.m_dtmEXPECTEDDATEOFCONFINEMENT != DateTime.MinValue)
                {
                    objPars[9].Value = p_objRecord.m_dtmEXPECTEDDATEOFCONFINEMENT;
                }
                objPars[10].Value = p_objRecord.m_strGRAVIDITY_INT;
                objPars[11].Value = p_objRecord.m_strPARITY_INT;
                objPars[12].Value = p_objRecord.m_strSURVIVAL_INT;
                objPars[13].Value = p_objRecord.m_strSPONTANEOUSABORTION_INT;
                objPars[14].Value = p_objRecord.m_strINDUCEDABORTION_INT;
                objPars[15].Value = p_objRecord.m_strISABNORMALREPRODUCTIE;
                objPars[0x10].Value = p_objRecord.m_strABNORMALREPRODUCTIEHISTORY;
                objPars[0x11].Value = p_objRecord.m_strFAMILYDISEASEHISTORY_CHR;
                objPars[0x12].Value = p_objRecord.m_strFAMILYDISEASEHISTORYOTHER;
                objPars[0x13].Value = p_objRecord.m_strPREGNANCYABNORMALITY;
                objPars[20].Value = p_objRecord.m_strPREGNANCYABNORMALITYOTHER;
                objPars[0x15].Value = p_objRecord.m_strDISEASEHISTORY_CHR;
                objPars[0x16].Value = p_objRecord.m_strDISEASEHISTORYOTHER_VCHR;
                objPars[0x17].Value = p_objRecord.m_strDIASTOLICPRESSURE_INT;
                objPars[0x18].Value = p_objRecord.m_strSYSTOLICPRESSURE_INT;
                objPars[0x19].Value = p_objRecord.m_strHEIGHT_INT;
                objPars[0x1a].Value = p_objRecord.m_strWEIGHT_INT;
                objPars[0x1b].Value = p_objRecord.m_strHEART_VCHR;
                objPars[0x1c].Value = p_objRecord.m_strLUNG_VCHR;
                objPars[0x1d].Value = p_objRecord.m_strLIVER_VCHR;
                objPars[30].Value = p_objRecord.m_strKIDNEY_VCHR;
                objPars[0x1f].Value = p_objRecord.m_strVULVASEXAMINATION_VCHR;
                objPars[0x20].Value = p_objRecord.m_strVAGIANLEXAMINATION_VCHR;
                objPars[0x21].Value = p_objRecord.m_strCERVISEXAMINATION_VCHR;
                objPars[0x22].Value = p_objRecord.m_strCORPUSEXAMINATION_VCHR;
                objPars[0x23].Value = p_objRecord.m_strANNEXEXAMINATION_VCHR;
                objPars[0x24].Value = p_objRecord.m_strMATERNALHEMACHROME;
                objPars[0x25].Value = p_objRecord.m_strMATERNALBLOODTYPE_CHR;
                objPars[0x26].Value = p_objRecord.m_strMATERNALMCV_INT;
                objPars[0x27].Value = p_objRecord.m_strMATERNALMCH_INT;
                objPars[40].Value = p_objRecord.m_strHUSBANDBLOODTYPE_CHR;
                objPars[0x29].Value = p_objRecord.m_strHUSBANDMCV_INT;
                objPars[0x2a].Value = p_objRecord.m_strHUSBANDMCH_INT;
                objPars[0x2b].Value = p_objRecord.m_strHIVSCREENING_CHR;
                objPars[0x2c].Value = p_objRecord.m_strURINEPROTEIN_VCHR;
                objPars[0x2d].Value = p_objRecord.m_strLEUCORRHEANORMAL_VCHR;
                objPars[0x2e].Value = p_objRecord.m_strPREGNANCY_INT;
                objPars[0x2f].Value = p_objRecord.m_strGUIDEIDEA_CHR;
                objPars[0x30].Value = p_objRecord.m_strGUIDEIDEAOTHER_VCHR;
                objPars[0x31].Value = p_objRecord.m_strCSHIGHRISK_CHR;
                objPars[50].Value = p_objRecord.m_strCSHIGHRISKYB_VCHR;
                objPars[0x33].Value = p_objRecord.m_strCSHIGHRISKYZ_VCHR;
                objPars[0x34].Value = p_objRecord.m_strZYJCYZ_INT;
                objPars[0x35].Value = p_objRecord.m_strJCYZ_VCHR;
                if (p_objRecord.m_dtmDATEOFBUILDINGABOOK_DAT != DateTime.MinValue)
                {
                    objPars[0x36].Value = p_objRecord.m_dtmDATEOFBUILDINGABOOK_DAT;
                }
                objPars[0x37].Value = p_objRecord.m_strUNITOFBUILDINGABOOK_VCHR;
                objPars[0x38].Value = p_objRecord.m_strPERSONOFBUILDINGABOOK;
                objPars[0x39].Value = p_objRecord.m_strJCYZHIV_VCHR;
                objPars[0x3a].Value = p_objRecord.m_strJCYZRPR_VCHR;
                objPars[0x3b].Value = p_objRecord.m_strJCYZHBV_VCHR;
                objPars[60].Value = p_objRecord.m_strJCYZTSSC_VCHR;
                objPars[0x3d].Value = p_objRecord.m_strJCYZCQSC_VCHR;
                objPars[0x3e].Value = p_objRecord.m_strJCYZCQZD_VCHR;
                objPars[0x3f].Value = p_objRecord.m_strJCJGHIV_VCHR;
                objPars[0x40].Value = p_objRecord.m_strJCJGRPR_VCHR;
                objPars[0x41].Value = p_objRecord.m_strJCJGHBV_VCHR;
                objPars[0x42].Value = p_objRecord.m_strJCJGTSSC_VCHR;
                objPars[0x43].Value = p_objRecord.m_strJCJGCQSC_VCHR;
                objPars[0x44].Value = p_objRecord.m_strJCJGCQZD_VCHR;
                // The operator ID is taken from the record's own field, not from p_objPrincipal.
                // It fills the slot that shifts the address columns by one position.
                objPars[0x45].Value = p_objRecord.m_strOPERATORID_CHR;
                objPars[70].Value = p_objRecord.m_strRESTPLACEPROVINCE_VCHR;
                objPars[0x47].Value = p_objRecord.m_strRESTPLACECITY_VCHR;
                objPars[0x48].Value = p_objRecord.m_strRESTPLACECOUNTY_VCHR;
                objPars[0x49].Value = p_objRecord.m_strRESTPLACETOWN_VCHR;
                objPars[0x4a].Value = p_objRecord.m_strRESTPLACEVILLAGE_VCHR;
                objPars[0x4b].Value = p_objRecord.m_strRESTPLACEHAUSNUMMER_VCHR;
                objPars[0x4c].Value = p_objRecord.m_strRESTPLACEROOM_VCHR;
                objPars[0x4d].Value = p_objRecord.m_strZFHKPROVINCE_VCHR;
                objPars[0x4e].Value = p_objRecord.m_strZFHKCITY_VCHR;
                objPars[0x4f].Value = p_objRecord.m_strZFHKCOUNTY_VCHR;
                objPars[80].Value = p_objRecord.m_strZFHKTOWN_VCHR;
                objPars[0x51].Value = p_objRecord.m_strZFHKVILLAGE_VCHR;
                objPars[0x52].Value = p_objRecord.m_strZFHKHAUSNUMMER_VCHR;
                // This result becomes the method's return value. A non-positive value here is
                // reported after the booklet insert has already run.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowAffected, objPars);

                // Dispose is reached only after both statements have executed without throwing.
                objService.Dispose();
                objService = null;
            }
            catch (Exception exc)
            {
                // The exception is logged and not rethrown; 0 is returned and the transaction is
                // voted to abort.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
                objLogTest = null;
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Clearing p_objRecord affects only this method's local reference; the caller's
                // value object remains intact and reachable through the caller's own variable.
                p_objRecord = null;
            }
            // The method returns one of four results: the history insert result after a full run,
            // 0 for a null record or a caught exception, or the first non-positive result from the
            // privilege check, the sequence draw or the booklet insert.
            return lngRes;
        }

        /// <summary>
        /// 添加孕产期保健信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord">孕产期保健信息记录</param>
        /// <param name="p_lngSeqID">孕产期保健序列号</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngAddPrenatalHealth(IPrincipal p_objPrincipal, clsPrenatalHealthVO p_objRecord, out long p_lngSeqID)
        {
            // The steps match the booklet insert: null check, privilege check, sequence draw,
            // prenatal insert, then history insert under the same ID. Both methods draw from
            // seq_cs_pregnantwomanmanage, so booklet and prenatal IDs come from one shared number
            // series.
            long lngRes = 0L;
            p_lngSeqID = 0L;

            if (p_objRecord == null)
                return lngRes;

            // As with the booklet method, the check is keyed by these literals. A result of zero
            // or less is returned before any SQL is built or run.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngAddPrenatalHealth");
            if (lngRes <= 0L)
                return lngRes;

            // There are 16 columns and 16 placeholders, bound by position to indices 0 to 15 in
            // the order listed.
            string strSQL = "insert into t_cs_prenatalhealth(seqid_int,\r\n                                                        inhabitantcode_vchr,\r\n                                                        status_int,\r\n                                                        gravidity_int,\r\n                                                        qqsjjj_int,\r\n                                                        qjjj_int,\r\n                                                        dcwj_int,\r\n                                                        zgjjjj_int,\r\n                                                        date_dat,\r\n                                                        gestationalweeks_int,\r\n                                                        antscrcon_chr,\r\n                                                        highriskcondition_vchr,\r\n                                                        remarks_vchr,\r\n                                                        checkinstitution_vchr,\r\n                                                        checkersign_vchr,\r\n                                                        hivscreening_chr)\r\n                                                        values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            clsHRPTableService objService = null;
            IDataParameter[] objPars = null;
            long lngRowAffected = -1L;
            
            try
            {
                //取得序号
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_pregnantwomanmanage", out p_lngSeqID);
                // This method also stops when the sequence step reports success but yields an ID
                // of zero or less. In that case lngRes is returned as it stands and no row is
                // written.
                if (lngRes <= 0L || p_lngSeqID <= 0L)
                    return lngRes;

                
                objService = new clsHRPTableService();
                objPars = null;
                // 16 parameters match the 16 placeholders. Index 15 is the last slot and holds the
                // screening field.
                objService.CreateDatabaseParameter(16, out objPars);
                objPars[0].Value = p_lngSeqID;
                objPars[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objPars[2].Value = p_objRecord.m_intSTATUS_INT;
                objPars[3].Value = p_objRecord.m_strGRAVIDITY_INT;
                objPars[4].Value = p_objRecord.m_strQQSJJJ_INT;
                objPars[5].Value = p_objRecord.m_strQJJJ_INT;
                objPars[6].Value = p_objRecord.m_strDCWJ_INT;
                objPars[7].Value = p_objRecord.m_strZGJJJJ_INT;
                // The check date uses the MinValue marker: a real date is bound as
                // DbType.DateTime, and an unset date becomes DBNull, so the column stores NULL.
                if (p_objRecord.m_dtmDATE_DAT != DateTime.MinValue)
                {
                    objPars[8].DbType = DbType.DateTime;
                    objPars[8].Value = p_objRecord.m_dtmDATE_DAT;
                }
                else
                {
                    objPars[8].Value = System.DBNull.Value;
                }
                // Indices 9 to 15 are copied straight from the record in column order. Gestational
                // weeks, screening result, high-risk condition, remarks, institution, checker and
                // HIV screening fill 9 through 15.
                objPars[9].Value = p_objRecord.m_strGESTATIONALWEEKS_INT;
                objPars[10].Value = p_objRecord.m_strANTSCRCON_CHR;
                objPars[11].Value = p_objRecord.m_strHIGHRISKCONDITION_VCHR;
                objPars[12].Value = p_objRecord.m_strREMARKS_VCHR;
                objPars[13].Value = p_objRecord.m_strCHECKINSTITUTION_VCHR;
                objPars[14].Value = p_objRecord.m_strCHECKERSIGN_VCHR;
                objPars[15].Value = p_objRecord.m_strHIVSCREENING_CHR;              //hiv快速筛查

                lngRowAffected = -1;
                // This runs the prenatal insert. A non-positive result returns at once, so the
                // history row is written only after the main row's insert reports success.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowAffected, objPars);
                if (lngRes <= 0L)
                    return lngRes;
                

                //添加妇幼保健历史记录
                strSQL = "insert into t_cs_prenatalhealth_history(seqid_int,\r\n                                        inhabitantcode_vchr,\r\n                                        status_int,\r\n                                        gravidity_int,\r\n                                        qqsjjj_int,\r\n                                        qjjj_int,\r\n                                        dcwj_int,\r\n                                        zgjjjj_int,\r\n                                        date_dat,\r\n                                        gestationalweeks_int,\r\n                                        antscrcon_chr,\r\n                                        highriskcondition_vchr,\r\n                                        remarks_vchr,\r\n                                        checkinstitution_vchr,\r\n                                        checkersign_vchr,\r\n                                        operatorid_chr,\r\n                                        operatedate_dat,\r\n                                        hivscreening_chr)\r\n                                        values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?)";

                // The history statement adds operatorid_chr as a bound parameter at index 15 and
                // fills operatedate_dat with sysdate in the SQL. That gives 17 bound parameters,
                // with hivscreening moving from index 15 to 16.
                objPars = null;
                objService.CreateDatabaseParameter(17, out objPars);
                objPars[0].Value = p_lngSeqID;
                objPars[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objPars[2].Value = p_objRecord.m_intSTATUS_INT;
                objPars[3].Value = p_objRecord.m_strGRAVIDITY_INT;
                objPars[4].Value = p_objRecord.m_strQQSJJJ_INT;
                objPars[5].Value = p_objRecord.m_strQJJJ_INT;
                objPars[6].Value = p_objRecord.m_strDCWJ_INT;
                objPars[7].Value = p_objRecord.m_strZGJJJJ_INT;
                // Unlike the booklet history insert, this history insert repeats the
                // DateTime/DBNull handling, so an unset check date is stored as NULL in both rows.
                if (p_objRecord.m_dtmDATE_DAT != DateTime.MinValue)
                {
                    objPars[8].DbType = DbType.DateTime;
                    objPars[8].Value = p_objRecord.m_dtmDATE_DAT;
                }
                else
                {
                    objPars[8].Value = System.DBNull.Value;
                }
                objPars[9].Value = p_objRecord.m_strGESTATIONALWEEKS_INT;
                objPars[10].Value = p_objRecord.m_strANTSCRCON_CHR;
                objPars[11].Value = p_objRecord.m_strHIGHRISKCONDITION_VCHR;
                objPars[12].Value = p_objRecord.m_strREMARKS_VCHR;
                objPars[13].Value = p_objRecord.m_strCHECKINSTITUTION_VCHR;
                objPars[14].Value = p_objRecord.m_strCHECKERSIGN_VCHR;
                // The operator ID comes from the record itself, not from p_objPrincipal.
                objPars[15].Value = p_objRecord.m_strOPERATORID_CHR;
                objPars[16].Value = p_objRecord.m_strHIVSCREENING_CHR;
                // This result becomes the method's return value, reported after the prenatal row's
                // insert has already run.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowAffected, objPars);
                
                // The table service is disposed here only when both inserts finish without
                // throwing.
                objService.Dispose();
                objService = null;
            }
            catch (Exception exc)
            {
                // As in the booklet insert, the exception is logged, 0 is returned and the
                // transaction is voted to abort.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
                objLogTest = null;
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Nulling the parameter clears only the local reference; the caller's record
                // object is unaffected.
                p_objRecord = null;
            }

            // The method returns one of four results: the history insert result on a full run, 0
            // for a null record or a caught exception, or the first non-positive result of the
            // privilege check, sequence draw or prenatal insert.
            return lngRes;
        }

    }
}
