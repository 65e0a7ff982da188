/*
 * Saves, updates and reads rows of t_cs_doubthivesreport, one row per clsDoubtMeaslesResearch_VO,
 * always scoped to a hjalriria ID passed by the caller. The save draws a new ID from the
 * seq_cs_public sequence and inserts every VO field. The update rewrites the row whose seqid_int
 * and hjalririaid_chr match the VO's m_lngSeqId and the given ID. The read finds rows by record
 * date, patient ID and status and fills a new VO from the one with the highest ID, which gives the
 * caller the ID, employee IDs and modify-date string that the update later writes back. Each
 * method builds its own clsHRPTableService, binds values to positional ? placeholders in the exact
 * order of the SQL column list, and catches and logs exceptions instead of rethrowing them.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_InfMenagementServer
{
    /// <summary>
    /// The class holds no fields, so pooled instances carry nothing from one call to the next, and
    /// every method creates its own clsHRPTableService. With TransactionOption.Required, each call
    /// joins the caller's COM+ transaction or starts one. [AutoComplete] votes to commit when a
    /// method returns normally and to abort only when it throws. Every method here catches its
    /// exceptions, so a failed insert, update or read still returns normally and votes to commit
    /// the rest of the transaction.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(Enabled = true)]
    public class clsDoubtMeaslesResearchServ: clsMiddleTierBase
    {
        /// <summary>
        /// 保存麻疹信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objDoubt"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngSaveDoubtRecords(IPrincipal p_objPrincipal, clsDoubtMeaslesResearch_VO p_objDoubt, out long p_lngSeqID, string p_strHjalririaid)
        {
            // Returns lngExecuteParameterSQL's result when the insert runs, the non-positive
            // sequence result when no ID can be drawn, and 0 for a null VO or any exception. The
            // new row's ID goes out through p_lngSeqID. The caller needs it for
            // m_lngUpdateDoubtRecords, which finds the row by seqid_int.
            long lngRes = 0;
            // An out parameter must be set on every path, including the early returns below, so it
            // starts at 0 and changes only once a sequence value is drawn.
            p_lngSeqID = 0;
            string strSQL = null;

            // A null VO ends the call before any database work, so no sequence value is drawn and
            // the result is 0.
            if (p_objDoubt == null)
            {
                return lngRes;
            }

            try
            {
                // The ? placeholders are bound by position, not by name, so column n of this list
                // takes objParams[n - 1]. To add a column, add it here, add one more ?, set its
                // value at the matching index and raise the 84 passed to CreateDatabaseParameter,
                // all in step. The list and the placeholders both count 84 now.
                strSQL = "insert into t_cs_doubthivesreport" +
                            "  (seqid_int," +
                            "   patientid_chr," +
                            "   hivescode_int," +
                            "   recordorgan_vchr," +
							"   recodecode_int," +
                            "   province_vchr," +
                            "   city_vchr," +
                            "   county_vchr," +
                            "   town_vchr," +
                            "   village_vchr," +
                            "   addresscode_vchr," +
                            "   reportdate_dat," +
                            "   recorddate_dat," +
                            "   patientname_vchr," +
                            "   patientsex_int," +
                            "   addressin_vchr," +
                            "   isfloating_int," +
                            "   fromprovice_vchr," +
                            "   birthday_dat," +
                            "   eruptiondate_dat," +
                            "   feverdate_dat," +
                            "   iscough_int," +
                            "   iskata_int," +
                            "   isconjuctivitis_int," +
                            "   isdead_int," +
                            "   status_int," +
                            "   isinoculability_int," +
                            "   immunityfrom_int," +
                            "   inoculatecount_int," +
                            "   lastinculatedate_dat," +
                            "   isburst_int," +
                            "   iscollect_int," +
                            "   iscollectblood_int," +
                            "   lablevel_int," +
                            "   collectblooddate_dat," +
                            "   receiveblooddate_dat," +
                            "   samplestatu_int," +
                            "   resulthives_int," +
                            "   resultmeasles_int," +
                            "   hivesendreporddate_dat," +
                            "   measlesendreportdate_dat," +
                            "   issendhigh_int," +
                            "   whichlablevel_int," +
                            "   highresulthives_int," +
                            "   highresultmeasles_int," +
                            "   iscollectsecbolld_int," +
                            "   lablevelsec_int," +
                            "   collectdatesec_dat," +
                            "   receiveblooddatesec_dat," +
                            "   samplestatusec_int," +
                            "   resulthivessec_dat," +
                            "   resultmeaslessec_dat," +
                            "   issendhighsec_int," +
                            "   whichlableversec_int," +
                            "   highresulthivessec_int," +
                            "   highresultmeaslessec_int," +
                            "   iscollectvirus_int," +
                            "   lablevelvirus_int," +
                            "   sampletype_int," +
                            "   collectdatevirus_dat," +
                            "   receiveblooddatevirus_dat," +
                            "   samplestatuvirus_int," +
                            "   virussepararetype_int," +
                            "   cellfusechange_int," +
                            "   labreportresultdate_dat," +
                            "   issendhighvirus_int," +
                            "   whichlablevervirus_int," +
                            "   hivesviruscheck_int," +
                            "   genecheckresult_int," +
                            "   casesortresult_int," +
                            "   whyisdiagnosecase_int," +
                            "   whyisdebarcase_int," +
                            "   reporter_chr," +
                            "   samplecollector_chr," +
                            "   labresultreporter_chr," +
                            "   recorddate1_dat," +
                            "   resulthivessec_int," +
                            "   resultmeaslessec_int," +
                            "   relationname_vchr," +
                            "   realage_int," +
                            "   realageunit_int," +
                            "   modifyid_chr," +
			                "   modifydate_dat,hjalririaid_chr" +
                            "  )" +
                            "values" +
                            "  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
                            "   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
							"   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
							"   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
							"   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
							"   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
							"   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
							"   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
							"   ?, ?, ?,?)";


                //将VO类的值赋给数据层参数数组
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                
                // The count must equal the number of placeholders in the insert, 84: one for
                // seqid_int, 82 VO fields and hjalririaid_chr.
                objHRPServ.CreateDatabaseParameter(84, out objParams);
                // The ID is drawn before any value is bound and before the insert runs. If the
                // insert later fails, p_lngSeqID keeps the drawn value while the method returns 0,
                // so callers must check the result before using the ID.
                lngRes = objHRPServ.m_lngGetSequences("seq_cs_public", out p_lngSeqID);
                // A sequence result of 0 or less is passed straight back and no insert is tried.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The drawn ID becomes seqid_int. The read method loads this same value into
                // m_lngSeqId, and the update matches on it in its where clause.
                objParams[0].Value = p_lngSeqID;
                // Each index is one less than its column's place in the list: objParams[1] is
                // patientid_chr, the 2nd column, and objParams[11] is reportdate_dat, the 12th.
                objParams[1].Value = p_objDoubt.m_strPATIENTID_CHR;
                objParams[2].Value = p_objDoubt.m_intHIVESCODE_INT;
                objParams[3].Value = p_objDoubt.m_strRECORDORGAN_VCHR;
                objParams[4].Value = p_objDoubt.m_intRECODECODE_INT;
                objParams[5].Value = p_objDoubt.m_strPROVINCE_VCHR;
				objParams[6].Value = p_objDoubt.m_strCITY_VCHR;
				objParams[7].Value = p_objDoubt.m_strCOUNTY_VCHR;
				objParams[8].Value = p_objDoubt.m_strTOWN_VCHR;
				objParams[9].Value = p_objDoubt.m_strVILLAGE_VCHR;
				objParams[10].Value = p_objDoubt.m_strADDRESSCODE_VCHR;
				// Each date column gets DbType.DateTime before its value is set. The read method
				// fills these same VO fields with Convert.ToDateTime results, so a VO that is read
				// and then saved binds the same DateTime values again.
				objParams[11].DbType = DbType.DateTime;
				objParams[11].Value = p_objDoubt.m_strREPORTDATE_DAT;
				objParams[12].DbType = DbType.DateTime;
				objParams[12].Value = p_objDoubt.m_strRECORDDATE_DAT;
				objParams[13].Value = p_objDoubt.m_strPATIENTNAME_VCHR;
				// patientsex_int is stored as the raw code. The read method gets the code back
				// only through the t_cs_dict join, as patientsexid, and never selects this column
				// itself.
				objParams[14].Value = p_objDoubt.m_intPATIENTSEX_INT;
				objParams[15].Value = p_objDoubt.m_strADDRESSIN_VCHR;
				objParams[16].Value = p_objDoubt.m_intISFLOATING_INT;
				objParams[17].Value = p_objDoubt.m_strFROMPROVICE_VCHR;
				objParams[18].DbType = DbType.DateTime;
				objParams[18].Value = p_objDoubt.m_strBIRTHDAY_DAT;
				objParams[19].DbType = DbType.DateTime;
				objParams[19].Value = p_objDoubt.m_strERUPTIONDATE_DAT;
				objParams[20].DbType = DbType.DateTime;
				objParams[20].Value = p_objDoubt.m_strFEVERDATE_DAT;
				objParams[21].Value = p_objDoubt.m_intISCOUGH_INT;
				objParams[22].Value = p_objDoubt.m_intISKATA_INT;
				objParams[23].Value = p_objDoubt.m_intISCONJUCTIVITIS_INT;
				objParams[24].Value = p_objDoubt.m_intISDEAD_INT;
				objParams[25].Value = p_objDoubt.m_intSTATUS_INT;
				objParams[26].Value = p_objDoubt.m_intISINOCULABILITY_INT;
				// immunityfrom_int is also read back only through a dictionary join, as
				// immunityfromid. A code with no dictionary row in the same hjalriria is stored
				// here, but the read leaves that VO field at its constructed value.
				objParams[27].Value = p_objDoubt.m_intIMMUNITYFROM_INT;
				objParams[28].Value = p_objDoubt.m_intINOCULATECOUNT_INT;
				objParams[29].DbType = DbType.DateTime;
				objParams[29].Value = p_objDoubt.m_strLASTINCULATEDATE_DAT;
				objParams[30].Value = p_objDoubt.m_intISBURST_INT;
				objParams[31].Value = p_objDoubt.m_intISCOLLECT_INT;
				objParams[32].Value = p_objDoubt.m_intISCOLLECTBLOOD_INT;
				objParams[33].Value = p_objDoubt.m_intLABLEVEL_INT;
				objParams[34].DbType = DbType.DateTime;
				objParams[34].Value = p_objDoubt.m_strCOLLECTBLOODDATE_DAT;
				objParams[35].DbType = DbType.DateTime;
				objParams[35].Value = p_objDoubt.m_strRECEIVEBLOODDATE_DAT;
				objParams[36].Value = p_objDoubt.m_intSAMPLESTATU_INT;
				objParams[37].Value = p_objDoubt.m_intRESULTHIVES_INT;
				objParams[38].Value = p_objDoubt.m_intRESULTMEASLES_INT;
				objParams[39].DbType = DbType.DateTime;
				objParams[39].Value = p_objDoubt.m_strHIVESENDREPORDDATE_DAT;
				objParams[40].DbType = DbType.DateTime;
				objParams[40].Value = p_objDoubt.m_strMEASLESENDREPORTDATE_DAT;
				objParams[41].Value = p_objDoubt.m_intISSENDHIGH_INT;
				objParams[42].Value = p_objDoubt.m_intWHICHLABLEVEL_INT;
				objParams[43].Value = p_objDoubt.m_intHIGHRESULTHIVES_INT;
				objParams[44].Value = p_objDoubt.m_intHIGHRESULTMEASLES_INT;
				objParams[45].Value = p_objDoubt.m_intISCOLLECTSECBOLLD_INT;
				objParams[46].Value = p_objDoubt.m_intLABLEVELSEC_INT;
				objParams[47].DbType = DbType.DateTime;
				objParams[47].Value = p_objDoubt.m_strCOLLECTDATESEC_DAT;
				objParams[48].DbType = DbType.DateTime;
				objParams[48].Value = p_objDoubt.m_strRECEIVEBLOODDATESEC_DAT;
				objParams[49].Value = p_objDoubt.m_intSAMPLESTATUSEC_int;
				objParams[50].DbType = DbType.DateTime;
				// The table has both resulthivessec_dat/resultmeaslessec_dat and
				// resulthivessec_int/resultmeaslessec_int. These two indexes take the DateTime
				// fields, and objParams[76] and objParams[77] take the int fields near the end of
				// the list.
				objParams[50].Value = p_objDoubt.m_datRESULTHIVESSEC_dat;
				objParams[51].DbType = DbType.DateTime;
				objParams[51].Value = p_objDoubt.m_datRESULTMEASLESSEC_dat;
				objParams[52].Value = p_objDoubt.m_intISSENDHIGHSEC_INT;
				objParams[53].Value = p_objDoubt.m_intWHICHLABLEVERSEC_INT;
				objParams[54].Value = p_objDoubt.m_intHIGHRESULTHIVESSEC_INT;
				objParams[55].Value = p_objDoubt.m_intHIGHRESULTMEASLESSEC_INT;
				objParams[56].Value = p_objDoubt.m_intISCOLLECTVIRUS_INT;
				objParams[57].Value = p_objDoubt.m_intLABLEVELVIRUS_INT;
				objParams[58].Value = p_objDoubt.m_intSAMPLETYPE_INT;
				objParams[59].DbType = DbType.DateTime;
				objParams[59].Value = p_objDoubt.m_strCOLLECTDATEVIRUS_DAT;
				objParams[60].DbType = DbType.DateTime;
				objParams[60].Value = p_objDoubt.m_strRECEIVEBLOODDATEVIRUS_DAT;
				objParams[61].Value = p_objDoubt.m_intSAMPLESTATUVIRUS_INT;
				objParams[62].Value = p_objDoubt.m_intVIRUSSEPARARETYPE_INT;
				objParams[63].Value = p_objDoubt.m_intCELLFUSECHANGE_INT;
				objParams[64].DbType = DbType.DateTime;
                objParams[64].Value = p_objDoubt.m_strLABREPORTRESULTDATE_DAT;
				objParams[65].Value = p_objDoubt.m_intISSENDHIGHVIRUS_INT;
				objParams[66].Value = p_objDoubt.m_intWHICHLABLEVERVIRUS_INT;
				objParams[67].Value = p_objDoubt.m_intHIVESVIRUSCHECK_INT;
				objParams[68].Value = p_objDoubt.m_intGENECHECKRESULT_INT;
				objParams[69].Value = p_objDoubt.m_intCASESORTRESULT_INT;
				objParams[70].Value = p_objDoubt.m_intWHYISDIAGNOSECASE_INT;
				objParams[71].Value = p_objDoubt.m_intWHYISDEBARCASE_INT;
				// reporter_chr and the two columns after it take the employee-ID fields. The read
				// method fills these fields with t_bse_employee.empid_chr values converted with
				// ToString(), so they hold employee IDs as strings.
				objParams[72].Value = p_objDoubt.m_intREPORTER_INT;
                objParams[73].Value = p_objDoubt.m_intSAMPLECOLLECTOR_INT;
                objParams[74].Value = p_objDoubt.m_intLABRESULTREPORTER_INT;
				objParams[75].DbType = DbType.DateTime;
				objParams[75].Value = p_objDoubt.m_datRECORDDATE1_DAT;
				// These two are set to DbType.Int32, just as the date parameters are set to
				// DateTime, before their values are assigned.
				objParams[76].DbType = DbType.Int32;
				objParams[76].Value = p_objDoubt.m_intRESULTHIVESSEC_INT;
				objParams[77].DbType = DbType.Int32;
				objParams[77].Value = p_objDoubt.m_intRESULTMEASLESSEC_INT;
				objParams[78].Value = p_objDoubt.m_strRELATIONNAME_VCHR;
				objParams[79].Value = p_objDoubt.m_intREALAGE_INT;
				objParams[80].Value = p_objDoubt.m_intREALAGEUNIT_INT;
				// A null or empty modify ID is given a null value rather than the empty string.
				// This happens on a VO that has never been modified, such as one the read method
				// filled from a row with no modifyid_chr.
				if (string.IsNullOrEmpty(p_objDoubt.m_strModifyID))
				{
				   objParams[81].Value = null;
				}
				else
				{
				   objParams[81].Value = p_objDoubt.m_strModifyID;
				}
				// m_strModifyDat is a string, parsed here with Convert.ToDateTime under the
				// current culture. The read method builds it with DateTime.ToString() under the
				// current culture, so a read-then-save round trip parses when both run under the
				// same culture. A string that does not parse throws, and the catch turns that into
				// a 0 result with nothing inserted.
				if (string.IsNullOrEmpty(p_objDoubt.m_strModifyDat))
				{
				   objParams[82].Value = null;
				}
				else
				{
				    // DbType is set to DateTime only in this branch. The null branch above leaves
				    // the parameter with its default type.
				    objParams[82].DbType = System.Data.DbType.DateTime;
				    objParams[82].Value = Convert.ToDateTime(p_objDoubt.m_strModifyDat);
				}
				// hjalririaid_chr is the last column and comes from p_strHjalririaid, not from the
				// VO, so the same VO can be saved under the hjalriria the caller names.
				objParams[83].Value = p_strHjalririaid;
                long lngEffectRow = 0;
                // The insert runs only after all 84 values are bound. Its result becomes the
                // method's return value, and the affected-row count goes into lngEffectRow.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRow, objParams);
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown, and the method returns 0 so that no
                // insert is reported for a save that failed.
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            finally
            {
                p_objDoubt = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 更新疑似病例信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objDoubt"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngUpdateDoubtRecords(IPrincipal p_objPrincipal, clsDoubtMeaslesResearch_VO p_objDoubt, string p_strHjalririaid)
        {
            // Returns 0 for a null VO or when an exception is thrown before the statement runs,
            // and otherwise the result of lngExecuteParameterSQL. The row to change is chosen by
            // p_objDoubt.m_lngSeqId together with p_strHjalririaid, so the VO must carry an ID
            // produced by the save or filled in by the read.
            long lngRes = 0;


            // A null VO returns 0 before any statement or parameter is built.
            if (p_objDoubt == null)
            {
                return lngRes;
            }

            try
            {
                // Every column except seqid_int and hjalririaid_chr is rewritten, so any field left
                // at its default in the VO overwrites the stored value.
                string strSQL = "update t_cs_doubthivesreport" +
                            "   set patientid_chr             = ?," +
                            "       hivescode_int             = ?," +
                            "       recordorgan_vchr          = ?," +
							"       recodecode_int            = ?," +
                            "       province_vchr             = ?," +
                            "       city_vchr                 = ?," +
                            "       county_vchr               = ?," +
                            "       town_vchr                 = ?," +
                            "       village_vchr              = ?," +
                            "       addresscode_vchr          = ?," +
                            "       reportdate_dat            = ?," +
                            "       recorddate_dat            = ?," +
                            "       patientname_vchr          = ?," +
                            "       patientsex_int            = ?," +
                            "       addressin_vchr            = ?," +
                            "       isfloating_int            = ?," +
                            "       fromprovice_vchr          = ?," +
                            "       birthday_dat              = ?," +
                            "       eruptiondate_dat          = ?," +
                            "       feverdate_dat             = ?," +
                            "       iscough_int               = ?," +
                            "       iskata_int                = ?," +
                            "       isconjuctivitis_int       = ?," +
                            "       isdead_int                = ?," +
                            "       status_int                = ?," +
                            "       isinoculability_int       = ?," +
                            "       immunityfrom_int          = ?," +
                            "       inoculatecount_int        = ?," +
                            "       lastinculatedate_dat      = ?," +
                            "       isburst_int               = ?," +
                            "       iscollect_int             = ?," +
                            "       iscollectblood_int        = ?," +
                            "       lablevel_int              = ?," +
                            "       collectblooddate_dat      = ?," +
                            "       receiveblooddate_dat      = ?," +
                            "       samplestatu_int           = ?," +
                            "       resulthives_int           = ?," +
                            "       resultmeasles_int         = ?," +
                            "       hivesendreporddate_dat    = ?," +
                            "       measlesendreportdate_dat  = ?," +
                            "       issendhigh_int            = ?," +
                            "       whichlablevel_int         = ?," +
                            "       highresulthives_int       = ?," +
                            "       highresultmeasles_int     = ?," +
                            "       iscollectsecbolld_int     = ?," +
                            "       lablevelsec_int           = ?," +
                            "       collectdatesec_dat        = ?," +
                            "       receiveblooddatesec_dat   = ?," +
                            "       samplestatusec_int        = ?," +
                            "       resulthivessec_dat        = ?," +
                            "       resultmeaslessec_dat      = ?," +
                            "       issendhighsec_int         = ?," +
                            "       whichlableversec_int      = ?," +
                            "       highresulthivessec_int    = ?," +
                            "       highresultmeaslessec_int  = ?," +
                            "       iscollectvirus_int        = ?," +
                            "       lablevelvirus_int         = ?," +
                            "       sampletype_int            = ?," +
                            "       collectdatevirus_dat      = ?," +
                            "       receiveblooddatevirus_dat = ?," +
                            "       samplestatuvirus_int      = ?," +
                            "       virussepararetype_int     = ?," +
                            "       cellfusechange_int        = ?," +
                            "       labreportresultdate_dat   = ?," +
                            "       issendhighvirus_int       = ?," +
                            "       whichlablevervirus_int    = ?," +
                            "       hivesviruscheck_int       = ?," +
                            "       genecheckresult_int       = ?," +
                            "       casesortresult_int        = ?," +
                            "       whyisdiagnosecase_int     = ?," +
                            "       whyisdebarcase_int        = ?," +
                            "       reporter_chr              = ?," +
                            "       samplecollector_chr       = ?," +
                            "       labresultreporter_chr     = ?," +
                            "       recorddate1_dat           = ?," +
                            "       resulthivessec_int        = ?," +
                            "       resultmeaslessec_int      = ?," +
                            "       relationname_vchr         = ?," +
                            "       realage_int               = ?," +
                            "       realageunit_int           = ?," +
                            "       modifyid_chr              = ?," +
                            "       modifydate_dat            = ?" +
                            " where seqid_int = ?\r\nand hjalririaid_chr = ?";
                // A new service per call, as in the other methods, so nothing is shared between
                // pooled uses of this object.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                
                // The 84 parameters cover the 82 columns in the set list plus the two where-clause
                // values. The count must change whenever the set list does.
                objHRPServ.CreateDatabaseParameter(84, out objParams);
                // Every index here is one lower than the same field's index in the insert, because
                // seqid_int is not in the set list: patientid_chr is objParams[0] here and
                // objParams[1] in the insert.
                objParams[0].Value = p_objDoubt.m_strPATIENTID_CHR;
				objParams[1].Value = p_objDoubt.m_intHIVESCODE_INT;
				objParams[2].Value = p_objDoubt.m_strRECORDORGAN_VCHR;
				objParams[3].Value = p_objDoubt.m_intRECODECODE_INT;
				objParams[4].Value = p_objDoubt.m_strPROVINCE_VCHR;
				objParams[5].Value = p_objDoubt.m_strCITY_VCHR;
				objParams[6].Value = p_objDoubt.m_strCOUNTY_VCHR;
				objParams[7].Value = p_objDoubt.m_strTOWN_VCHR;
				objParams[8].Value = p_objDoubt.m_strVILLAGE_VCHR;
				objParams[9].Value = p_objDoubt.m_strADDRESSCODE_VCHR;
				objParams[10].DbType = DbType.DateTime;
				// Date fields are set to DbType.DateTime here as in the insert, so a VO filled by
				// the read binds the same way it did when it was saved.
				objParams[10].Value = p_objDoubt.m_strREPORTDATE_DAT;
                objParams[11].DbType = DbType.DateTime;
				objParams[11].Value = p_objDoubt.m_strRECORDDATE_DAT;
				objParams[12].Value = p_objDoubt.m_strPATIENTNAME_VCHR;
				objParams[13].Value = p_objDoubt.m_intPATIENTSEX_INT;
				objParams[14].Value = p_objDoubt.m_strADDRESSIN_VCHR;
				objParams[15].Value = p_objDoubt.m_intISFLOATING_INT;
				objParams[16].Value = p_objDoubt.m_strFROMPROVICE_VCHR;
				objParams[17].DbType = DbType.DateTime;
				objParams[17].Value = p_objDoubt.m_strBIRTHDAY_DAT;
				objParams[18].DbType = DbType.DateTime;
				objParams[18].Value = p_objDoubt.m_strERUPTIONDATE_DAT;
				objParams[19].DbType = DbType.DateTime;
				objParams[19].Value = p_objDoubt.m_strFEVERDATE_DAT;
				objParams[20].Value = p_objDoubt.m_intISCOUGH_INT;
				objParams[21].Value = p_objDoubt.m_intISKATA_INT;
				objParams[22].Value = p_objDoubt.m_intISCONJUCTIVITIS_INT;
				objParams[23].Value = p_objDoubt.m_intISDEAD_INT;
				objParams[24].Value = p_objDoubt.m_intSTATUS_INT;
				objParams[25].Value = p_objDoubt.m_intISINOCULABILITY_INT;
				objParams[26].Value = p_objDoubt.m_intIMMUNITYFROM_INT;
				objParams[27].Value = p_objDoubt.m_intINOCULATECOUNT_INT;
				objParams[28].DbType = DbType.DateTime;
				objParams[28].Value = p_objDoubt.m_strLASTINCULATEDATE_DAT;
				objParams[29].Value = p_objDoubt.m_intISBURST_INT;
				objParams[30].Value = p_objDoubt.m_intISCOLLECT_INT;
				objParams[31].Value = p_objDoubt.m_intISCOLLECTBLOOD_INT;
				objParams[32].Value = p_objDoubt.m_intLABLEVEL_INT;
				objParams[33].DbType = DbType.DateTime;
				objParams[33].Value = p_objDoubt.m_strCOLLECTBLOODDATE_DAT;
				objParams[34].DbType = DbType.DateTime;
				objParams[34].Value = p_objDoubt.m_strRECEIVEBLOODDATE_DAT;
				objParams[35].Value = p_objDoubt.m_intSAMPLESTATU_INT;
				objParams[36].Value = p_objDoubt.m_intRESULTHIVES_INT;
				objParams[37].Value = p_objDoubt.m_intRESULTMEASLES_INT;
				objParams[38].DbType = DbType.DateTime;
				objParams[38].Value = p_objDoubt.m_strHIVESENDREPORDDATE_DAT;
				objParams[39].DbType = DbType.DateTime;
				objParams[39].Value = p_objDoubt.m_strMEASLESENDREPORTDATE_DAT;
				objParams[40].Value = p_objDoubt.m_intISSENDHIGH_INT;
				objParams[41].Value = p_objDoubt.m_intWHICHLABLEVEL_INT;
				objParams[42].Value = p_objDoubt.m_intHIGHRESULTHIVES_INT;
				objParams[43].Value = p_objDoubt.m_intHIGHRESULTMEASLES_INT;
				objParams[44].Value = p_objDoubt.m_intISCOLLECTSECBOLLD_INT;
				objParams[45].Value = p_objDoubt.m_intLABLEVELSEC_INT;
				objParams[46].DbType = DbType.DateTime;
				objParams[46].Value = p_objDoubt.m_strCOLLECTDATESEC_DAT;
				objParams[47].DbType = DbType.DateTime;
				objParams[47].Value = p_objDoubt.m_strRECEIVEBLOODDATESEC_DAT;
				objParams[48].Value = p_objDoubt.m_intSAMPLESTATUSEC_int;
				objParams[49].DbType = DbType.DateTime;
				objParams[49].Value = p_objDoubt.m_datRESULTHIVESSEC_dat;
				objParams[50].DbType = DbType.DateTime;
				objParams[50].Value = p_objDoubt.m_datRESULTMEASLESSEC_dat;
				objParams[51].Value = p_objDoubt.m_intISSENDHIGHSEC_INT;
				objParams[52].Value = p_objDoubt.m_intWHICHLABLEVERSEC_INT;
				objParams[53].Value = p_objDoubt.m_intHIGHRESULTHIVESSEC_INT;
				objParams[54].Value = p_objDoubt.m_intHIGHRESULTMEASLESSEC_INT;
				objParams[55].Value = p_objDoubt.m_intISCOLLECTVIRUS_INT;
				objParams[56].Value = p_objDoubt.m_intLABLEVELVIRUS_INT;
				objParams[57].Value = p_objDoubt.m_intSAMPLETYPE_INT;
				objParams[58].DbType = DbType.DateTime;
				objParams[58].Value = p_objDoubt.m_strCOLLECTDATEVIRUS_DAT;
				objParams[59].DbType = DbType.DateTime;
				objParams[59].Value = p_objDoubt.m_strRECEIVEBLOODDATEVIRUS_DAT;
				objParams[60].Value = p_objDoubt.m_intSAMPLESTATUVIRUS_INT;
				objParams[61].Value = p_objDoubt.m_intVIRUSSEPARARETYPE_INT;
				objParams[62].Value = p_objDoubt.m_intCELLFUSECHANGE_INT;
				objParams[63].DbType = DbType.DateTime;
                objParams[63].Value = p_objDoubt.m_strLABREPORTRESULTDATE_DAT;
				objParams[64].Value = p_objDoubt.m_intISSENDHIGHVIRUS_INT;
				objParams[65].Value = p_objDoubt.m_intWHICHLABLEVERVIRUS_INT;
				objParams[66].Value = p_objDoubt.m_intHIVESVIRUSCHECK_INT;
				objParams[67].Value = p_objDoubt.m_intGENECHECKRESULT_INT;
				objParams[68].Value = p_objDoubt.m_intCASESORTRESULT_INT;
				objParams[69].Value = p_objDoubt.m_intWHYISDIAGNOSECASE_INT;
				objParams[70].Value = p_objDoubt.m_intWHYISDEBARCASE_INT;
				// The employee-ID fields are the ones the read fills from its employee joins. An
				// ID with no employee row in the hjalriria reads back as an empty string, and
				// updating with that VO then writes the empty string in place of the stored ID.
				objParams[71].Value = p_objDoubt.m_intREPORTER_INT;
				objParams[72].Value = p_objDoubt.m_intSAMPLECOLLECTOR_INT;
                objParams[73].Value = p_objDoubt.m_intLABRESULTREPORTER_INT;
				objParams[74].DbType = DbType.DateTime;
				objParams[74].Value = p_objDoubt.m_datRECORDDATE1_DAT;
				objParams[75].DbType = DbType.Int32;
				objParams[75].Value = p_objDoubt.m_intRESULTHIVESSEC_INT;
				objParams[76].DbType = DbType.Int32;
				objParams[76].Value = p_objDoubt.m_intRESULTMEASLESSEC_INT;
				objParams[77].Value = p_objDoubt.m_strRELATIONNAME_VCHR;
				objParams[78].Value = p_objDoubt.m_intREALAGE_INT;
				objParams[79].Value = p_objDoubt.m_intREALAGEUNIT_INT;
                // Unlike the insert, the modify ID is bound as it stands, so an empty string is
                // sent as an empty string and not replaced with null.
                objParams[80].Value = p_objDoubt.m_strModifyID;
                // This is the same parse as in the insert. An empty string gives a null value. Any
                // other string must parse with Convert.ToDateTime, or the exception is thrown
                // before the update runs and is then logged.
                if (string.IsNullOrEmpty(p_objDoubt.m_strModifyDat))
                {
                    objParams[81].Value = null;
                }
                else
                {
                    objParams[81].DbType = System.Data.DbType.DateTime;
                    objParams[81].Value = Convert.ToDateTime(p_objDoubt.m_strModifyDat);
                }
				//注入记录编码
				objParams[82].Value = p_objDoubt.m_lngSeqId;
				
				// Params 82 and 83 fill the where clause, so only the row with this sequence ID in
				// this hjalriria is changed. A row with the same ID under another hjalriria is left
				// untouched.
				objParams[83].Value = p_strHjalririaid;
                long lngEffectRow = 0;
                // lngRes is set only here, so it holds either the executor's result or, if
                // anything above threw, the initial 0.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRow, objParams);
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. A failed parse or binding leaves lngRes
                // at 0, and under [AutoComplete] the method still returns normally.
                new clsLogText().LogError(objEx);
            }
            finally
            {
                p_objDoubt = null;
            }

            return lngRes;
        }
        /// <summary>
        ///疑似病例读取
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngSelectDoubtRecordByIdAndDate(IPrincipal p_objPrincipal, int p_intStatus, string p_strPatientID, DateTime p_datRecordDate, out clsDoubtMeaslesResearch_VO p_objDoubtVo, string p_strHjalririaid)
        {
            // Returns the result of lngGetDataTableWithParameters, or 0 when the guard below ends
            // the call. That result can be positive even when no row matched, so callers must tell
            // a found record from an empty one by whether the VO was filled, not by the result
            // alone.
            long lngRes = 0;
            // The out VO is created before the guard, so the caller always receives a non-null
            // object. When nothing is found it keeps the values its constructor gave it.
            p_objDoubtVo = new clsDoubtMeaslesResearch_VO();

            System.Data.DataTable dtbResult = null;

            // Only the empty string and DateTime.MinValue stop the call here. A null patient ID is
            // not equal to string.Empty, so it passes this check and goes on to the query.
            if ((p_strPatientID == string.Empty) || (p_datRecordDate == DateTime.MinValue))
            {
                return lngRes;
            }

            // Rows must match recorddate1_dat, patient ID, status and hjalriria ID exactly. The
            // date is compared by equality, so a record saved with a time of day is found only
            // when p_datRecordDate carries that same time. Each (x.hjalririaid_chr = ? or
            // x.hjalririaid_chr is null) filter keeps the report row when that left join found no
            // match, because all of that alias's columns are then null. Rows come back with the
            // highest seqid_int first.
            try
            {
				// The dictionary and employee joins resolve codes and employee IDs to names. Each
				// join also matches on hjalririaid_chr, so names come from the same hjalriria's data
				// as the report.
				string strSQL = "select t.seqid_int,\r\n" + 
				"	   t.patientid_chr,\r\n" + 
				"	   t.hivescode_int,\r\n" + 
				"	   t.recordorgan_vchr,\r\n" + 
				"	   t.recodecode_int,\r\n" + 
				"	   t.province_vchr,\r\n" + 
				"	   t.city_vchr,\r\n" + 
				"	   t.county_vchr,\r\n" + 
				"	   t.town_vchr,\r\n" + 
				"	   t.village_vchr,\r\n" + 
				"	   t.addresscode_vchr,\r\n" + 
				"	   t.reportdate_dat,\r\n" + 
				"	   t.recorddate_dat,\r\n" + 
				"	   t.patientname_vchr,\r\n" + 
				"	   t.addressin_vchr,\r\n" + 
				"	   t.isfloating_int,\r\n" + 
				"	   t.fromprovice_vchr,\r\n" + 
				"	   t.birthday_dat,\r\n" + 
				"	   t.eruptiondate_dat,\r\n" + 
				"	   t.feverdate_dat,\r\n" + 
				"	   t.iscough_int,\r\n" + 
				"	   t.iskata_int,\r\n" + 
				"	   t.isconjuctivitis_int,\r\n" + 
				"	   t.isdead_int,\r\n" + 
				"	   t.status_int,\r\n" + 
				"	   t.isinoculability_int,\r\n" + 
				"	   t.inoculatecount_int,\r\n" + 
				"	   t.lastinculatedate_dat,\r\n" + 
				"	   t.isburst_int,\r\n" + 
				"	   t.iscollect_int,\r\n" + 
				"	   t.iscollectblood_int,\r\n" + 
				"	   t.lablevel_int,\r\n" + 
				"	   t.collectblooddate_dat,\r\n" + 
				"	   t.receiveblooddate_dat,\r\n" + 
				"	   t.samplestatu_int,\r\n" + 
				"	   t.resulthives_int,\r\n" + 
				"	   t.resultmeasles_int,\r\n" + 
				"	   t.hivesendreporddate_dat,\r\n" + 
				"	   t.measlesendreportdate_dat,\r\n" + 
				"	   t.issendhigh_int,\r\n" + 
				"	   t.whichlablevel_int,\r\n" + 
				"	   t.highresulthives_int,\r\n" + 
				"	   t.highresultmeasles_int,\r\n" + 
				"	   t.iscollectsecbolld_int,\r\n" + 
				"	   t.lablevelsec_int,\r\n" + 
				"	   t.collectdatesec_dat,\r\n" + 
				"	   t.receiveblooddatesec_dat,\r\n" + 
				"	   t.samplestatusec_int,\r\n" + 
				"	   t.resulthivessec_dat,\r\n" + 
				"	   t.resultmeaslessec_dat,\r\n" + 
				"	   t.issendhighsec_int,\r\n" + 
				"	   t.whichlableversec_int,\r\n" + 
				"	   t.highresulthivessec_int,\r\n" + 
				"	   t.highresultmeaslessec_int,\r\n" + 
				"	   t.iscollectvirus_int,\r\n" + 
				"	   t.lablevelvirus_int,\r\n" + 
				"	   t.sampletype_int,\r\n" + 
				"	   t.collectdatevirus_dat,\r\n" + 
				"	   t.receiveblooddatevirus_dat,\r\n" + 
				"	   t.samplestatuvirus_int,\r\n" + 
				"	   t.virussepararetype_int,\r\n" + 
				"	   t.cellfusechange_int,\r\n" + 
				"	   t.labreportresultdate_dat,\r\n" + 
				"	   t.issendhighvirus_int,\r\n" + 
				"	   t.whichlablevervirus_int,\r\n" + 
				"	   t.hivesviruscheck_int,\r\n" + 
				"	   t.genecheckresult_int,\r\n" + 
				"	   t.casesortresult_int,\r\n" + 
				"	   t.whyisdiagnosecase_int,\r\n" + 
				"	   t.whyisdebarcase_int,\r\n" + 
				"	   t.recorddate1_dat,\r\n" + 
				"	   t.resulthivessec_int,\r\n" + 
				"	   t.resultmeaslessec_int,\r\n" + 
				"	   t.relationname_vchr,\r\n" + 
				"	   t.realage_int,\r\n" + 
				"	   t.realageunit_int,\r\n" + 
				"	   t.modifyid_chr,\r\n" + 
				"	   t.modifydate_dat,\r\n" + 
				"	   a.dictseqid_chr immunityfromid,\r\n" + 
				"	   a.dictname_vchr immunityfromname,\r\n" + 
				"	   b.dictseqid_chr patientsexid,\r\n" + 
				"	   b.dictname_vchr patientsexname,\r\n" + 
				"	   c.empid_chr reporterid,\r\n" + 
				"	   c.lastname_vchr reportername,\r\n" + 
				"	   d.empid_chr samplecollectorid,\r\n" + 
				"	   d.lastname_vchr samplecollectorname,\r\n" + 
				"	   e.empid_chr labresultreporterid,\r\n" + 
				"	   e.lastname_vchr labresultreportername,\r\n" + 
				"	   f.lastname_vchr modifyname\r\n" + 
				"  from t_cs_doubthivesreport t\r\n" + 
				"  left outer join t_cs_dict a on t.immunityfrom_int = a.dictseqid_chr and t.hjalririaid_chr = a.hjalririaid_chr\r\n" + 
				"  left outer join t_cs_dict b on t.patientsex_int = b.dictseqid_chr and t.hjalririaid_chr = b.hjalririaid_chr\r\n" + 
				"  left outer join t_bse_employee c on t.reporter_chr = c.empid_chr and t.hjalririaid_chr = c.hjalririaid_chr\r\n" + 
				"  left outer join t_bse_employee d on t.samplecollector_chr = d.empid_chr and t.hjalririaid_chr = d.hjalririaid_chr\r\n" + 
				"  left outer join t_bse_employee e on t.labresultreporter_chr = e.empid_chr and t.hjalririaid_chr = e.hjalririaid_chr\r\n" + 
				"  left outer join t_bse_employee f on t.modifyid_chr = f.empid_chr and t.hjalririaid_chr = f.hjalririaid_chr\r\n" + 
				" where t.recorddate1_dat = ?\r\n" + 
				"   and t.patientid_chr = ?\r\n" + 
				"   and t.status_int = ?\r\n" + 
				"   and t.hjalririaid_chr = ?\r\nand (a.hjalririaid_chr = ? or a.hjalririaid_chr is null)\r\nand (b.hjalririaid_chr = ? or b.hjalririaid_chr is null)\r\nand (c.hjalririaid_chr = ? or c.hjalririaid_chr is null)\r\nand (d.hjalririaid_chr = ? or d.hjalririaid_chr is null)\r\nand (e.hjalririaid_chr = ? or e.hjalririaid_chr is null)\r\nand (f.hjalririaid_chr = ? or f.hjalririaid_chr is null)\r\n order by t.seqid_int desc";

                // A new service per call, so this pooled object keeps no data access state between
                // reads.
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Ten parameters for ten placeholders, in order: record date, patient ID, status,
                // then the hjalriria ID seven times, once for each hjalriria filter in the where
                // clause.
                objHRPService.CreateDatabaseParameter(10, out objParams);
                // The date is compared with recorddate1_dat, which the save fills from
                // m_datRECORDDATE1_DAT, and not with recorddate_dat. To find a saved row, pass
                // that field's value here.
                objParams[0].Value = p_datRecordDate;
                objParams[1].Value = p_strPatientID;
                // p_intStatus only filters status_int on the stored row. It does not set the VO's
                // status, which is fixed further down.
                objParams[2].Value = p_intStatus;
                // All seven hjalriria placeholders get the same value, so the report row and every
                // joined dictionary or employee row must belong to that one hjalriria.
                objParams[3].Value = p_strHjalririaid;
				objParams[4].Value = p_strHjalririaid;
				objParams[5].Value = p_strHjalririaid;
				objParams[6].Value = p_strHjalririaid;
				objParams[7].Value = p_strHjalririaid;
				objParams[8].Value = p_strHjalririaid;
				objParams[9].Value = p_strHjalririaid;
                // lngRes comes from the data call and is returned unchanged whether or not any row
                // matched.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);

                // Only the first row is mapped, and the order by makes it the one with the highest
                // ID. If the same patient, record date and status were saved as IDs 105 and 112,
                // the VO gets 112 and the row with ID 105 is not returned.
                if ((lngRes > 0) && (dtbResult != null) && (dtbResult.Rows.Count > 0))
                {
                    // The row's seqid_int goes into m_lngSeqId, the key m_lngUpdateDoubtRecords
                    // needs to write this VO back to the same row.
                    System.Data.DataRow dtrDoubtMeas = dtbResult.Rows[0];
                    //a.seqid_int,
                    p_objDoubtVo.m_lngSeqId = Convert.ToInt64(dtrDoubtMeas["seqid_int"]);
                    //a.patientid_chr,
                    p_objDoubtVo.m_strPATIENTID_CHR = dtrDoubtMeas["patientid_chr"].ToString();
					//t.hivescode_int,
					if (dtrDoubtMeas["hivescode_int"] != System.DBNull.Value)
                    	p_objDoubtVo.m_intHIVESCODE_INT = Convert.ToInt32(dtrDoubtMeas["hivescode_int"]);
                    //t.recordorgan_vchr,
					p_objDoubtVo.m_strRECORDORGAN_VCHR = dtrDoubtMeas["recordorgan_vchr"].ToString();
                    //"   recodecode_int,"
					if (dtrDoubtMeas["recodecode_int"] != System.DBNull.Value)
                    	p_objDoubtVo.m_intRECODECODE_INT = Convert.ToInt32(dtrDoubtMeas["recodecode_int"]);
                    //t.province_vchr,
					p_objDoubtVo.m_strPROVINCE_VCHR = dtrDoubtMeas["province_vchr"].ToString();
                    //t.city_vchr,
					p_objDoubtVo.m_strCITY_VCHR = dtrDoubtMeas["city_vchr"].ToString();
                    //t.county_vchr,
					p_objDoubtVo.m_strCOUNTY_VCHR = dtrDoubtMeas["county_vchr"].ToString();
                    //t.town_vchr,
					p_objDoubtVo.m_strTOWN_VCHR = dtrDoubtMeas["town_vchr"].ToString();
                    //t.village_vchr,
					p_objDoubtVo.m_strVILLAGE_VCHR = dtrDoubtMeas["village_vchr"].ToString();
                    //t.addresscode_vchr,
					p_objDoubtVo.m_strADDRESSCODE_VCHR = dtrDoubtMeas["addresscode_vchr"].ToString();
					// t.reportdate_dat,
					if (dtrDoubtMeas["reportdate_dat"] != System.DBNull.Value)
                    	p_objDoubtVo.m_strREPORTDATE_DAT =  Convert.ToDateTime(dtrDoubtMeas["reportdate_dat"]);
					//t.recorddate_dat,
					if (dtrDoubtMeas["recorddate_dat"] != System.DBNull.Value)
                    	p_objDoubtVo.m_strRECORDDATE_DAT =  Convert.ToDateTime(dtrDoubtMeas["recorddate_dat"]);
                    //t.patientname_vchr,
					p_objDoubtVo.m_strPATIENTNAME_VCHR = dtrDoubtMeas["patientname_vchr"].ToString();
                    //t.addressin_vchr,
					if (dtrDoubtMeas["patientsexid"] != System.DBNull.Value)
						p_objDoubtVo.m_intPATIENTSEX_INT = Convert.ToInt32(dtrDoubtMeas["patientsexid"]);
					// The name comes from the same dictionary row as the sex code above.
					// t.patientsex_int itself is not selected, so with no dictionary match the
					// code keeps its constructed value, and the name, being DBNull, becomes an
					// empty string through ToString().
					p_objDoubtVo.m_strPATIENTSEX = dtrDoubtMeas["patientsexname"].ToString();
					// String columns are read with ToString() and no DBNull check, so a null
					// column comes back as the empty string rather than null.
					p_objDoubtVo.m_strADDRESSIN_VCHR = dtrDoubtMeas["addressin_vchr"].ToString();
					//"   isfloating_int," +
					if (dtrDoubtMeas["isfloating_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intISFLOATING_INT = Convert.ToInt32(dtrDoubtMeas["isfloating_int"]);
					//t.fromprovice_vchr,
					p_objDoubtVo.m_strFROMPROVICE_VCHR = dtrDoubtMeas["fromprovice_vchr"].ToString();
					//t.birthday_dat,
					if (dtrDoubtMeas["birthday_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_strBIRTHDAY_DAT =  Convert.ToDateTime(dtrDoubtMeas["birthday_dat"]);
					//t.eruptiondate_dat,
					if (dtrDoubtMeas["eruptiondate_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_strERUPTIONDATE_DAT =  Convert.ToDateTime(dtrDoubtMeas["eruptiondate_dat"]);
                    //t.feverdate_dat,
					if (dtrDoubtMeas["feverdate_dat"] != System.DBNull.Value)
                    	p_objDoubtVo.m_strFEVERDATE_DAT = Convert.ToDateTime(dtrDoubtMeas["feverdate_dat"]);

					// Nullable number and date columns are copied only when they are not DBNull,
					// and otherwise the VO field keeps its constructed value. The columns after
					// recorddate1_dat, such as realage_int, use a conditional that sets 0 on null
					// instead.
					if (dtrDoubtMeas["iscough_int"] != System.DBNull.Value)
                    	p_objDoubtVo.m_intISCOUGH_INT = Convert.ToInt32(dtrDoubtMeas["iscough_int"]);
					if (dtrDoubtMeas["iskata_int"] != System.DBNull.Value)
                    	p_objDoubtVo.m_intISKATA_INT = Convert.ToInt32(dtrDoubtMeas["iskata_int"]);
					if (dtrDoubtMeas["isconjuctivitis_int"] != System.DBNull.Value)
                    	p_objDoubtVo.m_intISCONJUCTIVITIS_INT = Convert.ToInt32(dtrDoubtMeas["isconjuctivitis_int"]);
					if (dtrDoubtMeas["isdead_int"] != System.DBNull.Value)
                    	p_objDoubtVo.m_intISDEAD_INT = Convert.ToInt32(dtrDoubtMeas["isdead_int"]);
					// m_intSTATUS_INT is set to 1 for every row read, not taken from status_int. A
					// row found with p_intStatus 2 comes back with status 1, and saving that VO
					// through the update writes 1 into status_int.
					p_objDoubtVo.m_intSTATUS_INT = 1;
					if (dtrDoubtMeas["isinoculability_int"] != System.DBNull.Value)
                    	p_objDoubtVo.m_intISINOCULABILITY_INT = Convert.ToInt32(dtrDoubtMeas["isinoculability_int"]);
					
					// The immunity code also comes from the dictionary join, as immunityfromid,
					// because t.immunityfrom_int is not in the select list. A code with no
					// dictionary row in the hjalriria leaves the field at its constructed value.
					if (dtrDoubtMeas["immunityfromid"] != System.DBNull.Value)
						p_objDoubtVo.m_intIMMUNITYFROM_INT = Convert.ToInt32(dtrDoubtMeas["immunityfromid"]);
					// This is the dictionary name for that code, and it is empty when the join
					// found nothing.
					p_objDoubtVo.m_strIMMUNITYFROM_VCHR = dtrDoubtMeas["immunityfromname"].ToString();
					//"   inoculatecount_int," +
					if (dtrDoubtMeas["inoculatecount_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intINOCULATECOUNT_INT = Convert.ToInt32(dtrDoubtMeas["inoculatecount_int"]);
					//"   lastinculatedate_dat," +
					if (dtrDoubtMeas["lastinculatedate_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_strLASTINCULATEDATE_DAT =  Convert.ToDateTime(dtrDoubtMeas["lastinculatedate_dat"]);
					//"   isburst_int," +
					if (dtrDoubtMeas["isburst_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intISBURST_INT = Convert.ToInt32(dtrDoubtMeas["isburst_int"]);
					//"   iscollect_int," +
					if (dtrDoubtMeas["iscollect_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intISCOLLECT_INT = Convert.ToInt32(dtrDoubtMeas["iscollect_int"]);
					//"   iscollectblood_int," +
					if (dtrDoubtMeas["iscollectblood_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intISCOLLECTBLOOD_INT = Convert.ToInt32(dtrDoubtMeas["iscollectblood_int"]);
					//"   lablevel_int," +
					if (dtrDoubtMeas["lablevel_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intLABLEVEL_INT = Convert.ToInt32(dtrDoubtMeas["lablevel_int"]);
					//"   collectblooddate_dat," +
					if (dtrDoubtMeas["collectblooddate_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_strCOLLECTBLOODDATE_DAT =  Convert.ToDateTime(dtrDoubtMeas["collectblooddate_dat"]);
					//"   receiveblooddate_dat," +
					if (dtrDoubtMeas["receiveblooddate_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_strRECEIVEBLOODDATE_DAT =  Convert.ToDateTime(dtrDoubtMeas["receiveblooddate_dat"]);
					//"   samplestatu_int," +
					if (dtrDoubtMeas["samplestatu_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intSAMPLESTATU_INT = Convert.ToInt32(dtrDoubtMeas["samplestatu_int"]);
					//"   resulthives_int," +
					if (dtrDoubtMeas["resulthives_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intRESULTHIVES_INT = Convert.ToInt32(dtrDoubtMeas["resulthives_int"]);
					//"   resultmeasles_int," +
					if (dtrDoubtMeas["resultmeasles_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intRESULTMEASLES_INT = Convert.ToInt32(dtrDoubtMeas["resultmeasles_int"]);
					//"   hivesendreporddate_dat," +
					if (dtrDoubtMeas["hivesendreporddate_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_strHIVESENDREPORDDATE_DAT =  Convert.ToDateTime(dtrDoubtMeas["hivesendreporddate_dat"]);
					//"   measlesendreportdate_dat," +
					if (dtrDoubtMeas["measlesendreportdate_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_strMEASLESENDREPORTDATE_DAT =  Convert.ToDateTime(dtrDoubtMeas["measlesendreportdate_dat"]);
					//"   issendhigh_int," +
					if (dtrDoubtMeas["issendhigh_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intISSENDHIGH_INT = Convert.ToInt32(dtrDoubtMeas["issendhigh_int"]);
					//"   whichlablevel_int," +
					if (dtrDoubtMeas["whichlablevel_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intWHICHLABLEVEL_INT = Convert.ToInt32(dtrDoubtMeas["whichlablevel_int"]);
					//"   highresulthives_int," +
					if (dtrDoubtMeas["highresulthives_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intHIGHRESULTHIVES_INT = Convert.ToInt32(dtrDoubtMeas["highresulthives_int"]);
					//"   highresultmeasles_int," +
					if (dtrDoubtMeas["highresultmeasles_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intHIGHRESULTMEASLES_INT = Convert.ToInt32(dtrDoubtMeas["highresultmeasles_int"]);
					//"   iscollectsecbolld_int," +
					if (dtrDoubtMeas["iscollectsecbolld_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intISCOLLECTSECBOLLD_INT = Convert.ToInt32(dtrDoubtMeas["iscollectsecbolld_int"]);
					//"   lablevelsec_int," +
					if (dtrDoubtMeas["lablevelsec_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intLABLEVELSEC_INT = Convert.ToInt32(dtrDoubtMeas["lablevelsec_int"]);
					//"   collectdatesec_dat," +
					if (dtrDoubtMeas["collectdatesec_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_strCOLLECTDATESEC_DAT =  Convert.ToDateTime(dtrDoubtMeas["collectdatesec_dat"]);
					//"   receiveblooddatesec_dat," +
					if (dtrDoubtMeas["receiveblooddatesec_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_strRECEIVEBLOODDATESEC_DAT =  Convert.ToDateTime(dtrDoubtMeas["receiveblooddatesec_dat"]);
					//"   samplestatusec_int," +
					if (dtrDoubtMeas["samplestatusec_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intSAMPLESTATUSEC_int = Convert.ToInt32(dtrDoubtMeas["samplestatusec_int"]);
					//"   resulthivessec_dat," +
					if (dtrDoubtMeas["resulthivessec_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_datRESULTHIVESSEC_dat =  Convert.ToDateTime(dtrDoubtMeas["resulthivessec_dat"]);
					//"   resultmeaslessec_dat," +
					if (dtrDoubtMeas["resultmeaslessec_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_datRESULTMEASLESSEC_dat =  Convert.ToDateTime(dtrDoubtMeas["resultmeaslessec_dat"]);
					//"   issendhighsec_int," +
					if (dtrDoubtMeas["issendhighsec_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intISSENDHIGHSEC_INT = Convert.ToInt32(dtrDoubtMeas["issendhighsec_int"]);
					//"   whichlableversec_int," +
					if (dtrDoubtMeas["whichlableversec_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intWHICHLABLEVERSEC_INT = Convert.ToInt32(dtrDoubtMeas["whichlableversec_int"]);
					//"   highresulthivessec_int," +
					if (dtrDoubtMeas["highresulthivessec_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intHIGHRESULTHIVESSEC_INT = Convert.ToInt32(dtrDoubtMeas["highresulthivessec_int"]);
					//"   highresultmeaslessec_int," +
					if (dtrDoubtMeas["highresultmeaslessec_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intHIGHRESULTMEASLESSEC_INT = Convert.ToInt32(dtrDoubtMeas["highresultmeaslessec_int"]);
					//"   iscollectvirus_int," +
					if (dtrDoubtMeas["iscollectvirus_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intISCOLLECTVIRUS_INT = Convert.ToInt32(dtrDoubtMeas["iscollectvirus_int"]);
					//"   lablevelvirus_int," +
					if (dtrDoubtMeas["lablevelvirus_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intLABLEVELVIRUS_INT = Convert.ToInt32(dtrDoubtMeas["lablevelvirus_int"]);
					//"   sampletype_int," +
					if (dtrDoubtMeas["sampletype_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intSAMPLETYPE_INT = Convert.ToInt32(dtrDoubtMeas["sampletype_int"]);
					//"   collectdatevirus_dat," +
					if (dtrDoubtMeas["collectdatevirus_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_strCOLLECTDATEVIRUS_DAT =  Convert.ToDateTime(dtrDoubtMeas["collectdatevirus_dat"]);
					//"   receiveblooddatevirus_dat," +
					if (dtrDoubtMeas["receiveblooddatevirus_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_strRECEIVEBLOODDATEVIRUS_DAT =  Convert.ToDateTime(dtrDoubtMeas["receiveblooddatevirus_dat"]);
					//"   samplestatuvirus_int," +
					if (dtrDoubtMeas["samplestatuvirus_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intSAMPLESTATUVIRUS_INT = Convert.ToInt32(dtrDoubtMeas["samplestatuvirus_int"]);
					//"   virussepararetype_int," +
					if (dtrDoubtMeas["virussepararetype_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intVIRUSSEPARARETYPE_INT = Convert.ToInt32(dtrDoubtMeas["virussepararetype_int"]);
					//"   cellfusechange_int," +
					if (dtrDoubtMeas["cellfusechange_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intCELLFUSECHANGE_INT = Convert.ToInt32(dtrDoubtMeas["cellfusechange_int"]);
					//"   labreportresultdate_dat," +
					if (dtrDoubtMeas["labreportresultdate_dat"] != System.DBNull.Value)
                        p_objDoubtVo.m_strLABREPORTRESULTDATE_DAT = Convert.ToDateTime(dtrDoubtMeas["labreportresultdate_dat"]);
					//"   issendhighvirus_int," +
					if (dtrDoubtMeas["issendhighvirus_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intISSENDHIGHVIRUS_INT = Convert.ToInt32(dtrDoubtMeas["issendhighvirus_int"]);
					//"   whichlablevervirus_int," +
					if (dtrDoubtMeas["whichlablevervirus_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intWHICHLABLEVERVIRUS_INT = Convert.ToInt32(dtrDoubtMeas["whichlablevervirus_int"]);
					//"   hivesviruscheck_int," +
					if (dtrDoubtMeas["hivesviruscheck_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intHIVESVIRUSCHECK_INT = Convert.ToInt32(dtrDoubtMeas["hivesviruscheck_int"]);
					//"   genecheckresult_int," +
					if (dtrDoubtMeas["genecheckresult_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intGENECHECKRESULT_INT = Convert.ToInt32(dtrDoubtMeas["genecheckresult_int"]);
					//"   casesortresult_int," +
					if (dtrDoubtMeas["casesortresult_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intCASESORTRESULT_INT = Convert.ToInt32(dtrDoubtMeas["casesortresult_int"]);
					//"   whyisdiagnosecase_int," +
					if (dtrDoubtMeas["whyisdiagnosecase_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intWHYISDIAGNOSECASE_INT = Convert.ToInt32(dtrDoubtMeas["whyisdiagnosecase_int"]);
					//"   whyisdebarcase_int," +
					if (dtrDoubtMeas["whyisdebarcase_int"] != System.DBNull.Value)
						p_objDoubtVo.m_intWHYISDEBARCASE_INT = Convert.ToInt32(dtrDoubtMeas["whyisdebarcase_int"]);
					//"   reporter_chr," +
					
					p_objDoubtVo.m_intREPORTER_INT = dtrDoubtMeas["reporterid"].ToString();
					// reporterid is c.empid_chr from the employee join, not t.reporter_chr, which
					// is not selected. The ID is filled only when an employee with that ID exists
					// in the same hjalriria; otherwise both the ID and the name become empty
					// strings.
					p_objDoubtVo.m_strREPORTER_CHR = dtrDoubtMeas["reportername"].ToString();

					//"   samplecollector_chr," +
					p_objDoubtVo.m_intSAMPLECOLLECTOR_INT = dtrDoubtMeas["samplecollectorid"].ToString();
					// The sample collector follows the same pattern: its ID and name both come
					// from alias d and are empty when no employee matched.
					p_objDoubtVo.m_strSAMPLECOLLECTOR_CHR = dtrDoubtMeas["samplecollectorname"].ToString();
                    //"   labresultreporter_chr," +
					p_objDoubtVo.m_intLABRESULTREPORTER_INT = dtrDoubtMeas["labresultreporterid"].ToString();
					// The lab result reporter also follows it, through alias e. All three ID
					// fields are written back unchanged by the update.
					p_objDoubtVo.m_strLABRESULTREPORTER_CHR = dtrDoubtMeas["labresultreportername"].ToString();
					//"   recorddate1_dat," +
					if (dtrDoubtMeas["recorddate1_dat"] != System.DBNull.Value)
						p_objDoubtVo.m_datRECORDDATE1_DAT =  Convert.ToDateTime(dtrDoubtMeas["recorddate1_dat"]);
					//"   resulthivessec_int," +
					p_objDoubtVo.m_intRESULTHIVESSEC_INT = dtrDoubtMeas["resulthivessec_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(dtrDoubtMeas["resulthivessec_int"]);
					//"   resultmeaslessec_int," +
					p_objDoubtVo.m_intRESULTMEASLESSEC_INT = dtrDoubtMeas["resultmeaslessec_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(dtrDoubtMeas["resultmeaslessec_int"]);
					//"   relationname_vchr," +
					p_objDoubtVo.m_strRELATIONNAME_VCHR = dtrDoubtMeas["relationname_vchr"].ToString();
					//"   realage_int," +
                    p_objDoubtVo.m_intREALAGE_INT = dtrDoubtMeas["realage_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(dtrDoubtMeas["realage_int"]);
					//"   realageunit_int," +
                    p_objDoubtVo.m_intREALAGEUNIT_INT = dtrDoubtMeas["realageunit_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(dtrDoubtMeas["realageunit_int"]);
					//"   modifyid_chr," +
					p_objDoubtVo.m_strModifyID = dtrDoubtMeas["modifyid_chr"].ToString();
					// Name of the employee in modifyid_chr, resolved within the same hjalriria.
					p_objDoubtVo.m_strModifyName = dtrDoubtMeas["modifyname"].ToString();
					//"   modifydate_dat)"
					p_objDoubtVo.m_strModifyDat = dtrDoubtMeas["modifydate_dat"] != System.DBNull.Value ? Convert.ToDateTime(dtrDoubtMeas["modifydate_dat"]).ToString() : "";
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown. If a conversion fails while the row is
                // being mapped, for example Convert.ToInt32 on a dictseqid_chr value that is not
                // numeric, lngRes is already positive. The caller then gets a positive result with
                // a VO filled only up to the failing field.
                new clsLogText().LogError(objEx);
            }
            finally
            {
                p_strPatientID = null;
            }

            // The result is 0 after the guard or an exception thrown before the query, and
            // otherwise the data call's result.
            return lngRes;
        }
    }
}
