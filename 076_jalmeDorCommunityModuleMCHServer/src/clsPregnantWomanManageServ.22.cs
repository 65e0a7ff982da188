/*
 * Two update operations on a transactional middle-tier component, each overwriting one active
 * record (status_int = 1) found by sequence id and inhabitant code and then appending a snapshot
 * of the same values, plus the operator id, to a matching history table. Each method first passes
 * its class and method name to the inherited privilege check and returns that value unchanged when
 * it is not positive. Both statements use positional ? placeholders, so the order of each
 * parameter array must follow the column order of its SQL text exactly. A DateTime.MinValue date
 * in the record means no date was entered. Errors are logged, 0 is returned and the transaction is
 * voted to abort; with [AutoComplete], a normal return votes it complete.
 */
using System;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Data;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        #region 计划生育证件办理情况登记

        /// <summary>
        /// 修改孕妇基本情况
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngUpdateBuiltCopiesRecord(System.Security.Principal.IPrincipal p_objPrincipal, clsBuiltCopiesRecordVO p_objRecord)
        {
            // lngRes starts at 0 and is the return value on every path: 0 for a null record or a
            // caught exception, the privilege check's own value when it is not positive, and
            // otherwise the result of the history insert, the last SQL call made.
            Int64 lngRes = 0;

            // A null record returns 0 before the privilege check and outside the try block, so
            // nothing is logged and SetAbort is not called for this case.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                // The class and method names are passed as literal strings, so renaming this
                // method without changing them makes the check look up a different entry.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdateBuiltCopiesRecord");
                // Only this method's copy of the reference is cleared; the caller's principal
                // object is not affected.
                p_objPrincipal = null;
                // Returning from inside the try block still runs the finally block, and no
                // exception is raised, so [AutoComplete] votes this call complete even though no
                // SQL ran.
                if (lngRes <= 0) {
                    return lngRes;
                }

                // The SET list writes seqid_int and inhabitantcode_vchr with the same values the
                // WHERE clause matches on, so the key itself does not change. The statement has 82
                // placeholders in SET and 2 in WHERE, 84 in total, while modify_dat comes from the
                // database's sysdate and needs no parameter. The status_int = 1 filter means a
                // record in any other status is not updated.
                string strSql = "update t_cs_builtcopiesrecord \r\n" +
                                      "set seqid_int = ?,\r\n" +
                                          "inhabitantcode_vchr = ?,\r\n" +
                                          "status_int = ?,\r\n" +
                                          "residefromdate_dat = ?,\r\n" +
                                          "nameofhusband_vchr = ?,\r\n" +
                                          "menstrualhistory_int = ?,\r\n" +
                                          "menstrualperiod_int = ?,\r\n" +
                                          "menstrualcycle_int = ?,\r\n" +
                                          "lastmenstrualdate_dat = ?,\r\n" +
                                          "expecteddateofconfinement = ?,\r\n" +
                                          "gravidity_int = ?,\r\n" +
                                          "parity_int = ?,\r\n" +
                                          "survival_int = ?,\r\n" +
                                          "spontaneousabortion_int = ?,\r\n" +
                                          "inducedabortion_int = ?,\r\n" +
                                          "isabnormalreproductie = ?,\r\n" +
                                          "abnormalreproductiehistory = ?,\r\n" +
                                          "familydiseasehistory_chr = ?,\r\n" +
                                          "familydiseasehistoryother = ?,\r\n" +
                                          "pregnancyabnormality = ?,\r\n" +
                                          "pregnancyabnormalityother = ?,\r\n" +
                                          "diseasehistory_chr = ?,\r\n" +
                                          "diseasehistoryother_vchr = ?,\r\n" +
                                          "diastolicpressure_int = ?,\r\n" +
                                          "systolicpressure_int = ?,\r\n" +
                                          "height_int = ?,\r\n" +
                                          "weight_int = ?,\r\n" +
                                          "heart_vchr = ?,\r\n" +
                                          "lung_vchr = ?,\r\n" +
                                          "liver_vchr = ?,\r\n" +
                                          "kidney_vchr = ?,\r\n" +
                                          "vulvasexamination_vchr = ?,\r\n" +
                                          "vagianlexamination_vchr = ?,\r\n" +
                                          "cervisexamination_vchr = ?,\r\n" +
                                          "corpusexamination_vchr = ?,\r\n" +
                                          "annexexamination_vchr = ?,\r\n" +
                                          "maternalhemachrome = ?,\r\n" +
                                          "maternalbloodtype_chr = ?,\r\n" +
                                          "maternalmcv_int = ?,\r\n" +
                                          "maternalmch_int = ?,\r\n" +
                                          "husbandbloodtype_chr = ?,\r\n" +
                                          "husbandmcv_int = ?,\r\n" +
                                          "husbandmch_int = ?,\r\n" +
                                          "hivscreening_chr = ?,\r\n" +
                                          "urineprotein_vchr = ?,\r\n" +
                                          "leucorrheanormal_vchr = ?,\r\n" +
                                          "pregnancy_int = ?,\r\n" +
                                          "guideidea_chr = ?,\r\n" +
                                          "guideideaother_vchr = ?,\r\n" +
                                          "cshighrisk_chr = ?,\r\n" +
                                          "cshighriskyb_vchr = ?,\r\n" +
                                          "cshighriskyz_vchr = ?,\r\n" +
                                          "zyjcyz_int = ?,\r\n" +
                                          "jcyz_vchr = ?,\r\n" +
                                          "dateofbuildingabook_dat = ?,\r\n" +
                                          "unitofbuildingabook_vchr = ?,\r\n" +
                                          "personofbuildingabook = ?,\r\n" +
                                          "jcyzhiv_vchr = ?,\r\n" +
                                          "jcyzrpr_vchr = ?,\r\n" +
                                          "jcyzhbv_vchr = ?,\r\n" +
                                          "jcyztssc_vchr = ?,\r\n" +
                                          "jcyzcqsc_vchr = ?,\r\n" +
                                          "jcyzcqzd_vchr = ?,\r\n" +
                                          "jcjghiv_vchr = ?,\r\n" +
                                          "jcjgrpr_vchr = ?,\r\n" +
                                          "jcjghbv_vchr = ?,\r\n" +
                                          "jcjgtssc_vchr = ?,\r\n" +
                                          "jcjgcqsc_vchr = ?,\r\n" +
                                          "jcjgcqzd_vchr = ?,\r\n" +
                                          "restplaceprovince_vchr = ?,\r\n" +
                                          "restplacecity_vchr = ?,\r\n" +
                                          "restplacecounty_vchr = ?,\r\n" +
                                          "restplacetown_vchr = ?,\r\n" +
                                          "restplacevillage_vchr = ?,\r\n" +
                                          "restplacehausnummer_vchr = ?,\r\n" +
                                          "restplaceroom_vchr = ?,\r\n" +
                                          "zfhkprovince_vchr = ?,\r\n" +
                                          "zfhkcity_vchr = ?,\r\n" +
                                          "zfhkcounty_vchr = ?,\r\n" +
                                          "zfhktown_vchr = ?,\r\n" +
                                          "zfhkvillage_vchr = ?,\r\n" +
                                          "zfhkhausnummer_vchr = ?,\r\n" +
                                          "modify_dat = sysdate\r\n" +
                                    "where status_int = 1\r\n" +
                                          "and seqid_int = ?\r\n" +
                                          "and inhabitantcode_vchr = ?";
                clsHRPTableService objHRPTable = null;
                IDataParameter[] objAllPar = null;

                objHRPTable = new clsHRPTableService();
                // The count passed here must equal the number of ? marks in strSql. Adding a
                // column to the SET list means raising this count and moving every later index by
                // one, including the two WHERE key parameters at the end.
                objHRPTable.CreateDatabaseParameter(84, out objAllPar);
                // Indexes 0 and 1 are the SET values for the key columns. The same two values are
                // bound again at 82 and 83 for the WHERE clause.
                objAllPar[0].Value = p_objRecord.m_lngSEQID_INT;
                objAllPar[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objAllPar[2].Value = p_objRecord.m_intSTATUS_INT;
                // DateTime.MinValue means the date is absent. In that case the parameter gets
                // DBNull.Value, so the column is written as NULL. Otherwise the parameter is typed
                // as DateTime before the value is assigned.
                if (p_objRecord.m_dtmRESIDEFROMDATE_DAT != DateTime.MinValue)
                {
                    objAllPar[3].DbType = DbType.DateTime;
                    objAllPar[3].Value = p_objRecord.m_dtmRESIDEFROMDATE_DAT;
                }
                else
                {
                    objAllPar[3].Value = DBNull.Value;
                }

                objAllPar[4].Value = p_objRecord.m_strNAMEOFHUSBAND_VCHR;
                objAllPar[5].Value = p_objRecord.m_strMENSTRUALHISTORY_INT;
                objAllPar[6].Value = p_objRecord.m_strMENSTRUALPERIOD_INT;
                objAllPar[7].Value = p_objRecord.m_strMENSTRUALCYCLE_INT;
                // Unlike index 3, this date and the expected confinement date below get no else
                // branch and no DbType. When a date holds DateTime.MinValue, its parameter is not
                // assigned here and keeps whatever state CreateDatabaseParameter gave it.
                if (p_objRecord.m_dtmLASTMENSTRUALDATE_DAT != DateTime.MinValue)
                {
                    objAllPar[8].Value = p_objRecord.m_dtmLASTMENSTRUALDATE_DAT;
                }
                if (p_objRecord.m_dtmEXPECTEDDATEOFCONFINEMENT != DateTime.MinValue)
                {
                    objAllPar[9].Value = p_objRecord.m_dtmEXPECTEDDATEOFCONFINEMENT;
                }

                // From here to index 53, the record's values are bound as they are, one per SET
                // column, in the order of the SQL text. No conversion, trimming or validation
                // takes place in this method.
                objAllPar[10].Value = p_objRecord.m_strGRAVIDITY_INT;
                objAllPar[11].Value = p_objRecord.m_strPARITY_INT;
                objAllPar[12].Value = p_objRecord.m_strSURVIVAL_INT;
                objAllPar[13].Value = p_objRecord.m_strSPONTANEOUSABORTION_INT;
                objAllPar[14].Value = p_objRecord.m_strINDUCEDABORTION_INT;
                objAllPar[15].Value = p_objRecord.m_strISABNORMALREPRODUCTIE;
                objAllPar[16].Value = p_objRecord.m_strABNORMALREPRODUCTIEHISTORY;
                objAllPar[17].Value = p_objRecord.m_strFAMILYDISEASEHISTORY_CHR;
                objAllPar[18].Value = p_objRecord.m_strFAMILYDISEASEHISTORYOTHER;
                objAllPar[19].Value = p_objRecord.m_strPREGNANCYABNORMALITY;
                objAllPar[20].Value = p_objRecord.m_strPREGNANCYABNORMALITYOTHER;
                objAllPar[21].Value = p_objRecord.m_strDISEASEHISTORY_CHR;
                objAllPar[22].Value = p_objRecord.m_strDISEASEHISTORYOTHER_VCHR;
                objAllPar[23].Value = p_objRecord.m_strDIASTOLICPRESSURE_INT;
                objAllPar[24].Value = p_objRecord.m_strSYSTOLICPRESSURE_INT;
                objAllPar[25].Value = p_objRecord.m_strHEIGHT_INT;
                objAllPar[26].Value = p_objRecord.m_strWEIGHT_INT;
                objAllPar[27].Value = p_objRecord.m_strHEART_VCHR;
                objAllPar[28].Value = p_objRecord.m_strLUNG_VCHR;
                objAllPar[29].Value = p_objRecord.m_strLIVER_VCHR;
                objAllPar[30].Value = p_objRecord.m_strKIDNEY_VCHR;
                objAllPar[31].Value = p_objRecord.m_strVULVASEXAMINATION_VCHR;
                objAllPar[32].Value = p_objRecord.m_strVAGIANLEXAMINATION_VCHR;
                objAllPar[33].Value = p_objRecord.m_strCERVISEXAMINATION_VCHR;
                objAllPar[34].Value = p_objRecord.m_strCORPUSEXAMINATION_VCHR;
                objAllPar[35].Value = p_objRecord.m_strANNEXEXAMINATION_VCHR;
                objAllPar[36].Value = p_objRecord.m_strMATERNALHEMACHROME;
                objAllPar[37].Value = p_objRecord.m_strMATERNALBLOODTYPE_CHR;
                objAllPar[38].Value = p_objRecord.m_strMATERNALMCV_INT;
                objAllPar[39].Value = p_objRecord.m_strMATERNALMCH_INT;
                objAllPar[40].Value = p_objRecord.m_strHUSBANDBLOODTYPE_CHR;
                objAllPar[41].Value = p_objRecord.m_strHUSBANDMCV_INT;
                objAllPar[42].Value = p_objRecord.m_strHUSBANDMCH_INT;
                objAllPar[43].Value = p_objRecord.m_strHIVSCREENING_CHR;
                objAllPar[44].Value = p_objRecord.m_strURINEPROTEIN_VCHR;
                objAllPar[45].Value = p_objRecord.m_strLEUCORRHEANORMAL_VCHR;
                objAllPar[46].Value = p_objRecord.m_strPREGNANCY_INT;
                objAllPar[47].Value = p_objRecord.m_strGUIDEIDEA_CHR;
                objAllPar[48].Value = p_objRecord.m_strGUIDEIDEAOTHER_VCHR;
                objAllPar[49].Value = p_objRecord.m_strCSHIGHRISK_CHR;
                objAllPar[50].Value = p_objRecord.m_strCSHIGHRISKYB_VCHR;
                objAllPar[51].Value = p_objRecord.m_strCSHIGHRISKYZ_VCHR;
                objAllPar[52].Value = p_objRecord.m_strZYJCYZ_INT;
                objAllPar[53].Value = p_objRecord.m_strJCYZ_VCHR;
                // The book-building date follows the same pattern as indexes 8 and 9: it is
                // assigned only when it is not DateTime.MinValue, with no else branch here. The
                // history insert below does add a DBNull branch for this index.
                if (p_objRecord.m_dtmDATEOFBUILDINGABOOK_DAT != DateTime.MinValue)
                {
                    objAllPar[54].Value = p_objRecord.m_dtmDATEOFBUILDINGABOOK_DAT;
                }
                
                objAllPar[55].Value = p_objRecord.m_strUNITOFBUILDINGABOOK_VCHR;
                objAllPar[56].Value = p_objRecord.m_strPERSONOFBUILDINGABOOK;
                objAllPar[57].Value = p_objRecord.m_strJCYZHIV_VCHR;
                objAllPar[58].Value = p_objRecord.m_strJCYZRPR_VCHR;
                objAllPar[59].Value = p_objRecord.m_strJCYZHBV_VCHR;
                objAllPar[60].Value = p_objRecord.m_strJCYZTSSC_VCHR;
                objAllPar[61].Value = p_objRecord.m_strJCYZCQSC_VCHR;
                objAllPar[62].Value = p_objRecord.m_strJCYZCQZD_VCHR;
                objAllPar[63].Value = p_objRecord.m_strJCJGHIV_VCHR;
                objAllPar[64].Value = p_objRecord.m_strJCJGRPR_VCHR;
                objAllPar[65].Value = p_objRecord.m_strJCJGHBV_VCHR;
                objAllPar[66].Value = p_objRecord.m_strJCJGTSSC_VCHR;
                objAllPar[67].Value = p_objRecord.m_strJCJGCQSC_VCHR;
                objAllPar[68].Value = p_objRecord.m_strJCJGCQZD_VCHR;
                objAllPar[69].Value = p_objRecord.m_strRESTPLACEPROVINCE_VCHR;
                objAllPar[70].Value = p_objRecord.m_strRESTPLACECITY_VCHR;
                objAllPar[71].Value = p_objRecord.m_strRESTPLACECOUNTY_VCHR;
                objAllPar[72].Value = p_objRecord.m_strRESTPLACETOWN_VCHR;
                objAllPar[73].Value = p_objRecord.m_strRESTPLACEVILLAGE_VCHR;
                objAllPar[74].Value = p_objRecord.m_strRESTPLACEHAUSNUMMER_VCHR;
                objAllPar[75].Value = p_objRecord.m_strRESTPLACEROOM_VCHR;
                objAllPar[76].Value = p_objRecord.m_strZFHKPROVINCE_VCHR;
                objAllPar[77].Value = p_objRecord.m_strZFHKCITY_VCHR;
                objAllPar[78].Value = p_objRecord.m_strZFHKCOUNTY_VCHR;
                objAllPar[79].Value = p_objRecord.m_strZFHKTOWN_VCHR;
                objAllPar[80].Value = p_objRecord.m_strZFHKVILLAGE_VCHR;
                objAllPar[81].Value = p_objRecord.m_strZFHKHAUSNUMMER_VCHR;
                // These last two parameters feed the WHERE clause and must stay at the end of the
                // array, because the WHERE placeholders come after every SET placeholder in
                // strSql.
                objAllPar[82].Value = p_objRecord.m_lngSEQID_INT;
                objAllPar[83].Value = p_objRecord.m_strINHABITANTCODE_VCHR;

                // lngRowAffected receives the number of updated rows but is not read afterwards.
                // If no active row matched, the history insert below still runs, and lngRes is
                // then replaced by that insert's result.
                long lngRowAffected = 0;
                lngRes = objHRPTable.lngExecuteParameterSQL(strSql, out lngRowAffected, objAllPar);

                // The history table takes every updated column plus operatorid_chr and
                // operatedate_dat, inserted between jcjgcqzd_vchr and restplaceprovince_vchr.
                // operatedate_dat gets sysdate inside the VALUES list, so there are 70
                // placeholders before it and 13 after, 83 in total. The history row has no
                // modify_dat, and no key or status check is made against the main table.
                strSql = "insert into t_cs_builtcopiesrecord_history(seqid_int,\r\n" +
                                "inhabitantcode_vchr,\r\n" +
                                "status_int,\r\n" +
                                "residefromdate_dat,\r\n" +
                                "nameofhusband_vchr,\r\n" +
                                "menstrualhistory_int,\r\n" +
                                "menstrualperiod_int,\r\n" +
                                "menstrualcycle_int,\r\n" +
                                "lastmenstrualdate_dat,\r\n" +
                                "expecteddateofconfinement,\r\n" +
                                "gravidity_int,\r\n" +
                                "parity_int,\r\n" +
                                "survival_int,\r\n" +
                                "spontaneousabortion_int,\r\n" +
                                "inducedabortion_int,\r\n" +
                                "isabnormalreproductie,\r\n" +
                                "abnormalreproductiehistory,\r\n" +
                                "familydiseasehistory_chr,\r\n" +
                                "familydiseasehistoryother,\r\n" +
                                "pregnancyabnormality,\r\n" +
                                "pregnancyabnormalityother,\r\n" +
                                "diseasehistory_chr,\r\n" +
                                "diseasehistoryother_vchr,\r\n" +
                                "diastolicpressure_int,\r\n" +
                                "systolicpressure_int,\r\n" +
                                "height_int,\r\n" +
                                "weight_int,\r\n" +
                                "heart_vchr,\r\n" +
                                "lung_vchr,\r\n" +
                                "liver_vchr,\r\n" +
                                "kidney_vchr,\r\n" +
                                "vulvasexamination_vchr,\r\n" +
                                "vagianlexamination_vchr,\r\n" +
                                "cervisexamination_vchr,\r\n" +
                                "corpusexamination_vchr,\r\n" +
                                "annexexamination_vchr,\r\n" +
                                "maternalhemachrome,\r\n" +
                                "maternalbloodtype_chr,\r\n" +
                                "maternalmcv_int,\r\n" +
                                "maternalmch_int,\r\n" +
                                "husbandbloodtype_chr,\r\n" +
                                "husbandmcv_int,\r\n" +
                                "husbandmch_int,\r\n" +
                                "hivscreening_chr,\r\n" +
                                "urineprotein_vchr,\r\n" +
                                "leucorrheanormal_vchr,\r\n" +
                                "pregnancy_int,\r\n" +
                                "guideidea_chr,\r\n" +
                                "guideideaother_vchr,\r\n" +
                                "cshighrisk_chr,\r\n" +
                                "cshighriskyb_vchr,\r\n" +
                                "cshighriskyz_vchr,\r\n" +
                                "zyjcyz_int,\r\n" +
                                "jcyz_vchr,\r\n" +
                                "dateofbuildingabook_dat,\r\n" +
                                "unitofbuildingabook_vchr,\r\n" +
                                "personofbuildingabook,\r\n" +
                                "jcyzhiv_vchr,\r\n" +
                                "jcyzrpr_vchr,\r\n" +
                                "jcyzhbv_vchr,\r\n" +
                                "jcyztssc_vchr,\r\n" +
                                "jcyzcqsc_vchr,\r\n" +
                                "jcyzcqzd_vchr,\r\n" +
                                "jcjghiv_vchr,\r\n" +
                                "jcjgrpr_vchr,\r\n" +
                                "jcjghbv_vchr,\r\n" +
                                "jcjgtssc_vchr,\r\n" +
                                "jcjgcqsc_vchr,\r\n" +
                                "jcjgcqzd_vchr,\r\n" +
                                "operatorid_chr,\r\n" +
                                "operatedate_dat,\r\n" +
                                "restplaceprovince_vchr,\r\n" +
                                "restplacecity_vchr,\r\n" +
                                "restplacecounty_vchr,\r\n" +
                                "restplacetown_vchr,\r\n" +
                                "restplacevillage_vchr,\r\n" +
                                "restplacehausnummer_vchr,\r\n" +
                                "restplaceroom_vchr,\r\n" +
                                "zfhkprovince_vchr,\r\n" +
                                "zfhkcity_vchr,\r\n" +
                                "zfhkcounty_vchr,\r\n" +
                                "zfhktown_vchr,\r\n" +
                                "zfhkvillage_vchr,\r\n" +
                                "zfhkhausnummer_vchr)\r\n" +
                                "values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,\r\n" +
                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // A new 83-element array replaces the update's 84-element one. The update array's
                // count and its trailing WHERE keys would not fit this statement's placeholders.
                objAllPar = null;
                // Indexes 0 to 68 bind the same fields as in the update. Index 69 is the operator
                // id, and every later field sits one index higher than in the update. For example,
                // the residence province is index 69 in the update but 70 here.
                objHRPTable.CreateDatabaseParameter(83, out objAllPar);
                objAllPar[0].Value = p_objRecord.m_lngSEQID_INT;
                objAllPar[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objAllPar[2].Value = p_objRecord.m_intSTATUS_INT;
                // For index 3 this insert sets neither DbType nor DBNull.Value. When the residence
                // date is DateTime.MinValue, the parameter is left as CreateDatabaseParameter
                // created it.
                if (p_objRecord.m_dtmRESIDEFROMDATE_DAT != DateTime.MinValue)
                {
                    objAllPar[3].Value = p_objRecord.m_dtmRESIDEFROMDATE_DAT;
                }
                objAllPar[4].Value = p_objRecord.m_strNAMEOFHUSBAND_VCHR;
                objAllPar[5].Value = p_objRecord.m_strMENSTRUALHISTORY_INT;
                objAllPar[6].Value = p_objRecord.m_strMENSTRUALPERIOD_INT;
                objAllPar[7].Value = p_objRecord.m_strMENSTRUALCYCLE_INT;
                // The last menstrual date and expected confinement date are assigned only when
                // set, as in the update.
                if (p_objRecord.m_dtmLASTMENSTRUALDATE_DAT != DateTime.MinValue)
                {
                    objAllPar[8].Value = p_objRecord.m_dtmLASTMENSTRUALDATE_DAT;
                }
                if (p_objRecord.m_dtmEXPECTEDDATEOFCONFINEMENT != DateTime.MinValue)
                {
                    objAllPar[9].Value = p_objRecord.m_dtmEXPECTEDDATEOFCONFINEMENT;
                }
                objAllPar[10].Value = p_objRecord.m_strGRAVIDITY_INT;
                objAllPar[11].Value = p_objRecord.m_strPARITY_INT;
                objAllPar[12].Value = p_objRecord.m_strSURVIVAL_INT;
                objAllPar[13].Value = p_objRecord.m_strSPONTANEOUSABORTION_INT;
                objAllPar[14].Value = p_objRecord.m_strINDUCEDABORTION_INT;
                objAllPar[15].Value = p_objRecord.m_strISABNORMALREPRODUCTIE;
                objAllPar[16].Value = p_objRecord.m_strABNORMALREPRODUCTIEHISTORY;
                objAllPar[17].Value = p_objRecord.m_strFAMILYDISEASEHISTORY_CHR;
                objAllPar[18].Value = p_objRecord.m_strFAMILYDISEASEHISTORYOTHER;
                objAllPar[19].Value = p_objRecord.m_strPREGNANCYABNORMALITY;
                objAllPar[20].Value = p_objRecord.m_strPREGNANCYABNORMALITYOTHER;
                objAllPar[21].Value = p_objRecord.m_strDISEASEHISTORY_CHR;
                objAllPar[22].Value = p_objRecord.m_strDISEASEHISTORYOTHER_VCHR;
                objAllPar[23].Value = p_objRecord.m_strDIASTOLICPRESSURE_INT;
                objAllPar[24].Value = p_objRecord.m_strSYSTOLICPRESSURE_INT;
                objAllPar[25].Value = p_objRecord.m_strHEIGHT_INT;
                objAllPar[26].Value = p_objRecord.m_strWEIGHT_INT;
                objAllPar[27].Value = p_objRecord.m_strHEART_VCHR;
                objAllPar[28].Value = p_objRecord.m_strLUNG_VCHR;
                objAllPar[29].Value = p_objRecord.m_strLIVER_VCHR;
                objAllPar[30].Value = p_objRecord.m_strKIDNEY_VCHR;
                objAllPar[31].Value = p_objRecord.m_strVULVASEXAMINATION_VCHR;
                objAllPar[32].Value = p_objRecord.m_strVAGIANLEXAMINATION_VCHR;
                objAllPar[33].Value = p_objRecord.m_strCERVISEXAMINATION_VCHR;
                objAllPar[34].Value = p_objRecord.m_strCORPUSEXAMINATION_VCHR;
                objAllPar[35].Value = p_objRecord.m_strANNEXEXAMINATION_VCHR;
                objAllPar[36].Value = p_objRecord.m_strMATERNALHEMACHROME;
                objAllPar[37].Value = p_objRecord.m_strMATERNALBLOODTYPE_CHR;
                objAllPar[38].Value = p_objRecord.m_strMATERNALMCV_INT;
                objAllPar[39].Value = p_objRecord.m_strMATERNALMCH_INT;
                objAllPar[40].Value = p_objRecord.m_strHUSBANDBLOODTYPE_CHR;
                objAllPar[41].Value = p_objRecord.m_strHUSBANDMCV_INT;
                objAllPar[42].Value = p_objRecord.m_strHUSBANDMCH_INT;
                objAllPar[43].Value = p_objRecord.m_strHIVSCREENING_CHR;
                objAllPar[44].Value = p_objRecord.m_strURINEPROTEIN_VCHR;
                objAllPar[45].Value = p_objRecord.m_strLEUCORRHEANORMAL_VCHR;
                objAllPar[46].Value = p_objRecord.m_strPREGNANCY_INT;
                objAllPar[47].Value = p_objRecord.m_strGUIDEIDEA_CHR;
                objAllPar[48].Value = p_objRecord.m_strGUIDEIDEAOTHER_VCHR;
                objAllPar[49].Value = p_objRecord.m_strCSHIGHRISK_CHR;
                objAllPar[50].Value = p_objRecord.m_strCSHIGHRISKYB_VCHR;
                objAllPar[51].Value = p_objRecord.m_strCSHIGHRISKYZ_VCHR;
                objAllPar[52].Value = p_objRecord.m_strZYJCYZ_INT;
                objAllPar[53].Value = p_objRecord.m_strJCYZ_VCHR;
                // Here the book-building date gets DBNull.Value when it is DateTime.MinValue, so
                // the history column is written as NULL in that case.
                if (p_objRecord.m_dtmDATEOFBUILDINGABOOK_DAT != DateTime.MinValue)
                {
                    objAllPar[54].Value = p_objRecord.m_dtmDATEOFBUILDINGABOOK_DAT;
                }
                else
                {
                    objAllPar[54].Value = DBNull.Value;
                }
                objAllPar[55].Value = p_objRecord.m_strUNITOFBUILDINGABOOK_VCHR;
                objAllPar[56].Value = p_objRecord.m_strPERSONOFBUILDINGABOOK;
                objAllPar[57].Value = p_objRecord.m_strJCYZHIV_VCHR;
                objAllPar[58].Value = p_objRecord.m_strJCYZRPR_VCHR;
                objAllPar[59].Value = p_objRecord.m_strJCYZHBV_VCHR;
                objAllPar[60].Value = p_objRecord.m_strJCYZTSSC_VCHR;
                objAllPar[61].Value = p_objRecord.m_strJCYZCQSC_VCHR;
                objAllPar[62].Value = p_objRecord.m_strJCYZCQZD_VCHR;
                objAllPar[63].Value = p_objRecord.m_strJCJGHIV_VCHR;
                objAllPar[64].Value = p_objRecord.m_strJCJGRPR_VCHR;
                objAllPar[65].Value = p_objRecord.m_strJCJGHBV_VCHR;
                objAllPar[66].Value = p_objRecord.m_strJCJGTSSC_VCHR;
                objAllPar[67].Value = p_objRecord.m_strJCJGCQSC_VCHR;
                objAllPar[68].Value = p_objRecord.m_strJCJGCQZD_VCHR;
                // The operator id is taken from the record itself and fills operatorid_chr. The
                // operation time needs no parameter because the SQL supplies sysdate.
                objAllPar[69].Value = p_objRecord.m_strOPERATORID_CHR;
                // From this point every address parameter is one index higher than its counterpart
                // in the update, because the operator id was placed before it.
                objAllPar[70].Value = p_objRecord.m_strRESTPLACEPROVINCE_VCHR;
                objAllPar[71].Value = p_objRecord.m_strRESTPLACECITY_VCHR;
                objAllPar[72].Value = p_objRecord.m_strRESTPLACECOUNTY_VCHR;
                objAllPar[73].Value = p_objRecord.m_strRESTPLACETOWN_VCHR;
                objAllPar[74].Value = p_objRecord.m_strRESTPLACEVILLAGE_VCHR;
                objAllPar[75].Value = p_objRecord.m_strRESTPLACEHAUSNUMMER_VCHR;
                objAllPar[76].Value = p_objRecord.m_strRESTPLACEROOM_VCHR;
                objAllPar[77].Value = p_objRecord.m_strZFHKPROVINCE_VCHR;
                objAllPar[78].Value = p_objRecord.m_strZFHKCITY_VCHR;
                objAllPar[79].Value = p_objRecord.m_strZFHKCOUNTY_VCHR;
                objAllPar[80].Value = p_objRecord.m_strZFHKTOWN_VCHR;
                objAllPar[81].Value = p_objRecord.m_strZFHKVILLAGE_VCHR;
                objAllPar[82].Value = p_objRecord.m_strZFHKHAUSNUMMER_VCHR;

                // lngRes is overwritten with the insert's result, which becomes the method's
                // return value on the success path.
                lngRes = objHRPTable.lngExecuteParameterSQL(strSql, out lngRowAffected, objAllPar);

                // The table service is disposed only after both statements have run without an
                // exception.
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown; 0 is returned so the caller sees the
                // failure, and the COM+ transaction is voted to abort.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                // This runs on every exit from the try block, including the early return after a
                // failed privilege check. It clears only the local reference, not the caller's
                // record.
                p_objRecord = null;
            }
            // A caller can tell a null record or exception (0) and a refused privilege check (its
            // non-positive value) from a completed update and history insert.
            return lngRes;
        }

        /// <summary>
        /// 修改孕产妇产前保健
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngUpdatePrenatalHealth(System.Security.Principal.IPrincipal p_objPrincipal, clsPrenatalHealthVO p_objRecord)
        {
            // This follows the same sequence as the previous method for prenatal health records:
            // null check, privilege check, an 18-parameter update of the active record, then a
            // 17-parameter history insert. The return value follows the same rules.
            Int64 lngRes = 0;

            // A null record returns 0 before the try block, so nothing is logged and no abort vote
            // is cast.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                // The literal method name must match this method's entry for the privilege lookup.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdatePrenatalHealth");
                p_objPrincipal = null;
                // A return here still runs the finally block, and no SQL is executed.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The statement has 16 SET placeholders and 2 WHERE placeholders, 18 in total, and
                // modify_dat takes the database's sysdate. As in the update above, the key columns
                // are rewritten with their own values, and only a row with status_int = 1 can
                // match.
                string strSql = "update t_cs_prenatalhealth\r\n" +
                                        "set seqid_int = ?,\r\n" +
                                        "inhabitantcode_vchr = ?,\r\n" +
                                        "status_int = ?,\r\n" +
                                        "gravidity_int = ?,\r\n" +
                                        "qqsjjj_int = ?,\r\n" +
                                        "qjjj_int = ?,\r\n" +
                                        "dcwj_int = ?,\r\n" +
                                        "zgjjjj_int = ?,\r\n" +
                                        "date_dat = ?,\r\n" +
                                        "gestationalweeks_int = ?,\r\n" +
                                        "antscrcon_chr = ?,\r\n" +
                                        "highriskcondition_vchr = ?,\r\n" +
                                        "remarks_vchr = ?,\r\n" +
                                        "checkinstitution_vchr = ?,\r\n" +
                                        "checkersign_vchr = ?,\r\n" +
                                        "hivscreening_chr = ?,\r\n" +
                                        "modify_dat = sysdate\r\n" +
                                    "where status_int = 1\r\n" +
                                      "and  seqid_int = ?\r\n" +
                                      "and inhabitantcode_vchr = ?";
                clsHRPTableService objHRPTable = null;
                IDataParameter[] objAllPar = null;

                objHRPTable = new clsHRPTableService();
                // 18 must equal the number of ? marks in strSql, and the two WHERE keys stay at
                // the last two indexes, 16 and 17.
                objHRPTable.CreateDatabaseParameter(18, out objAllPar);
                objAllPar[0].Value = p_objRecord.m_lngSEQID_INT;
                objAllPar[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objAllPar[2].Value = p_objRecord.m_intSTATUS_INT;
                objAllPar[3].Value = p_objRecord.m_strGRAVIDITY_INT;
                objAllPar[4].Value = p_objRecord.m_strQQSJJJ_INT;
                objAllPar[5].Value = p_objRecord.m_strQJJJ_INT;
                objAllPar[6].Value = p_objRecord.m_strDCWJ_INT;
                objAllPar[7].Value = p_objRecord.m_strZGJJJJ_INT;
                // DateTime.MinValue means no visit date. Such a record writes NULL, while a real
                // date is sent with DbType set to DateTime.
                if (p_objRecord.m_dtmDATE_DAT != DateTime.MinValue)
                {
                    objAllPar[8].DbType = DbType.DateTime;
                    objAllPar[8].Value = p_objRecord.m_dtmDATE_DAT;
                }
                else
                {
                    objAllPar[8].Value = DBNull.Value;
                }

                // The remaining SET values are bound in SQL order with no conversion or
                // validation.
                objAllPar[9].Value = p_objRecord.m_strGESTATIONALWEEKS_INT;
                objAllPar[10].Value = p_objRecord.m_strANTSCRCON_CHR;
                objAllPar[11].Value = p_objRecord.m_strHIGHRISKCONDITION_VCHR;
                objAllPar[12].Value = p_objRecord.m_strREMARKS_VCHR;
                objAllPar[13].Value = p_objRecord.m_strCHECKINSTITUTION_VCHR;
                objAllPar[14].Value = p_objRecord.m_strCHECKERSIGN_VCHR;
                objAllPar[15].Value = p_objRecord.m_strHIVSCREENING_CHR;
                // These WHERE key parameters repeat indexes 0 and 1 and must stay after all SET
                // parameters.
                objAllPar[16].Value = p_objRecord.m_lngSEQID_INT;
                objAllPar[17].Value = p_objRecord.m_strINHABITANTCODE_VCHR;

                long lngRowAffected = 0;
                // The affected row count is not read. The history insert runs whether or not an
                // active row matched, and its result replaces lngRes.
                lngRes = objHRPTable.lngExecuteParameterSQL(strSql, out lngRowAffected, objAllPar);

                // The history row holds the 15 columns up to checkersign_vchr, then
                // operatorid_chr, then operatedate_dat as sysdate, and finally hivscreening_chr.
                // That gives 16 placeholders before sysdate and 1 after it, 17 in total. So
                // hivscreening_chr moves from index 15 in the update to index 16 here.
                strSql = "insert into t_cs_prenatalhealth_history(seqid_int,\r\n" +
                                        "inhabitantcode_vchr,\r\n" +
                                        "status_int,\r\n" +
                                        "gravidity_int,\r\n" +
                                        "qqsjjj_int,\r\n" +
                                        "qjjj_int,\r\n" +
                                        "dcwj_int,\r\n" +
                                        "zgjjjj_int,\r\n" +
                                        "date_dat,\r\n" +
                                        "gestationalweeks_int,\r\n" +
                                        "antscrcon_chr,\r\n" +
                                        "highriskcondition_vchr,\r\n" +
                                        "remarks_vchr,\r\n" +
                                        "checkinstitution_vchr,\r\n" +
                                        "checkersign_vchr,\r\n" +
                                        "operatorid_chr,\r\n" +
                                        "operatedate_dat,\r\n" +
                                        "hivscreening_chr)\r\n" +
                                        "values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?)";

                objAllPar = null;
                // A fresh 17-element array is needed because the update's array has one more
                // element and ends with the WHERE keys.
                objHRPTable.CreateDatabaseParameter(17, out objAllPar);
                objAllPar[0].Value = p_objRecord.m_lngSEQID_INT;
                objAllPar[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objAllPar[2].Value = p_objRecord.m_intSTATUS_INT;
                objAllPar[3].Value = p_objRecord.m_strGRAVIDITY_INT;
                objAllPar[4].Value = p_objRecord.m_strQQSJJJ_INT;
                objAllPar[5].Value = p_objRecord.m_strQJJJ_INT;
                objAllPar[6].Value = p_objRecord.m_strDCWJ_INT;
                objAllPar[7].Value = p_objRecord.m_strZGJJJJ_INT;

                // The date is handled exactly as in the update, so the history row and the main
                // row agree on NULL for a missing date.
                if (p_objRecord.m_dtmDATE_DAT != DateTime.MinValue)
                {
                    objAllPar[8].DbType = DbType.DateTime;
                    objAllPar[8].Value = p_objRecord.m_dtmDATE_DAT;
                }
                else
                {
                    objAllPar[8].Value = DBNull.Value;
                }

                objAllPar[9].Value = p_objRecord.m_strGESTATIONALWEEKS_INT;
                objAllPar[10].Value = p_objRecord.m_strANTSCRCON_CHR;
                objAllPar[11].Value = p_objRecord.m_strHIGHRISKCONDITION_VCHR;
                objAllPar[12].Value = p_objRecord.m_strREMARKS_VCHR;
                objAllPar[13].Value = p_objRecord.m_strCHECKINSTITUTION_VCHR;
                objAllPar[14].Value = p_objRecord.m_strCHECKERSIGN_VCHR;
                // The operator id sits at index 15 to match operatorid_chr, which comes just
                // before the sysdate value in the column list.
                objAllPar[15].Value = p_objRecord.m_strOPERATORID_CHR;
                // HIV screening is last here, one index later than in the update, because the
                // operator id comes before it.
                objAllPar[16].Value = p_objRecord.m_strHIVSCREENING_CHR;

                // This insert's result becomes the return value on the success path.
                lngRes = objHRPTable.lngExecuteParameterSQL(strSql, out lngRowAffected, objAllPar);

                // Disposal happens only after both statements have finished without an exception.
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            catch (Exception objEx)
            {
                // Any failure during the privilege check, the update or the insert is logged, 0 is
                // returned and the transaction is voted to abort, so the caller does not receive a
                // success value.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Runs on every exit from the try block, including the early privilege-check
                // return, and clears only the local reference to the record.
                p_objRecord = null;
            }
            // Returns 0 on a null record or caught exception, the privilege check's non-positive
            // value when access is refused, and otherwise the history insert's result.
            return lngRes;
        }
        #endregion
    }
}
