/*
 * Saves one diabetes follow-up visit, taken from a visit record object, as two rows: one in
 * t_cs_diabetesvisitrecord and one in t_cs_diabetesvisit_history, both keyed by the same new
 * sequence value. Control passes through a call-privilege check, a sequence fetch, positional
 * parameter binding and two parameterised inserts, in that order. Each step reports success as a
 * positive long, and a result of zero or less is passed straight back to the caller. Any exception
 * is logged, the result and the out id are reset to 0, and the COM+ transaction is voted to abort.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.Remoting;
using System.Data;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    public partial class clsChrInBasServ : clsMiddleTierBase
    {     
        /// <summary>
        /// Under AutoComplete, a method that returns normally votes to commit its COM+ transaction.
        /// For that reason the catch below, which swallows exceptions, must call SetAbort itself.
        /// </summary>
        [AutoComplete()] 
        public long m_lngInsertTNBVisitRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO p_objRecord, out long p_lngMainSeqId)
        {
            // The out id is set to 0 first, so that every early return before the sequence is
            // fetched leaves it at 0.
            p_lngMainSeqId = 0;
            long lngRes = 0;
            // The class and method names are passed as literal strings to the inherited privilege
            // check, so renaming this method without changing these strings would check the wrong
            // entry. A result of zero or less means the caller is not allowed to proceed, and that
            // code is returned unchanged.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngInsertTNBVisitRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {

                // The 56 "?" placeholders are bound by position, not by name, so objParam[i] must
                // follow the column list exactly. Adding, removing or reordering a column here
                // means renumbering every index below.
                String strInsertTNBVisitRecord = @"insert into t_cs_diabetesvisitrecord
  (seqid_int,
   inhabitantcode_chr,
   status_int,
   recorddate_dat,
   nextrecordate_dat,
   recorddocname_vchr,
   visittype_int,
   diabetessymptom_chr,
   diabetessymptom_vchr,
   complication_chr,
   sign_blutdruck_sbp_vchr,
   sign_blutdruck_dbp_vchr,
   sign_weight_vchr,
   sign_weight_bmi_vchr,
   sign_height_vchr,
   sign_waistline_vchr,
   sign_hipline_vchr,
   sign_fbg_vchr,
   sign_pbg_vchr,
   sign_hbaic_vchr,
   sign_chol_vhcr,
   sign_ldlc_vchr,
   sign_hdlc_vhcr,
   sign_tg_vchr,
   sign_mau_vchr,
   sign_footartery_int,
   sign_other_vchr,
   smoking_vchr,
   drinking_vchr,
   sports_week_vchr,
   sports_minute_vchr,
   food_vchr,
   mentaladjustment_chr,
   followdoc_chr,
   assistcheck_vhcr,
   takemedicine_chr,
   takemedicine_reason_chr,
   takemedicine_reason_vchr,
   insulin_vchr,
   nondrugtherapy_chr,
   hypoglycemicreaction_int,
   visitclassify_int,
   doctoradvice_chr,
   doctoradvice_check_chr,
   referrals_int,
   referralsreason_vchr,
   referralsorganiz_vchr,
   referralsaim_chr,
   referralsaim_vchr,
   acceptmanage_int,entryperson_vchr,adversedrugreactions_int,adversedrugreactionsinfo_vchr,checktime_dat,
   followupidea_vchr,familiessignature_vchr)
values
  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // The sequence service returns an Int32. It is widened to long when stored in
                // p_lngMainSeqId, and that same value is later bound as seqid_int in both inserts.
                Int32 intSeqid = 0;

                //获取序列
                lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out intSeqid);
                // If the sequence cannot be fetched, nothing has been inserted and the out id is
                // still 0.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The out value is set as soon as the sequence is obtained; the catch below sets it
                // back to 0 if an insert throws.
                p_lngMainSeqId = intSeqid;

                
                // One table service instance runs both inserts, so both statements go through the
                // same object. It is disposed only after the second insert.
                jalmeDor.Base.HRPService.clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objParam = null;

                // The requested count must equal the number of placeholders (56); indexes 0 to 55
                // are filled below.
                objHRPTableService.CreateDatabaseParameter(56, ref objParam);

                // Example: if the sequence returns 1234, seqid_int is 1234 in this row, in the
                // history row, and in the value the caller receives.
                objParam[0].Value = p_lngMainSeqId;
                objParam[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParam[2].Value = p_objRecord.m_intSTATUS_INT;
                // DateTime.Parse reads the string with the current culture. A null, empty or
                // unparseable date throws here, which lands in the catch, so the method returns 0
                // and aborts instead of returning a failure code.
                objParam[3].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
                objParam[4].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
                objParam[5].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                objParam[6].Value = p_objRecord.m_intVISITTYPE_INT;
                objParam[7].Value = p_objRecord.m_strDIABETESSYMPTOM_CHR;
                objParam[8].Value = p_objRecord.m_strDIABETESSYMPTOM_VCHR;
                objParam[9].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objParam[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                objParam[11].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                objParam[12].Value = p_objRecord.m_strSIGN_WEIGHT_VCHR;
                objParam[13].Value = p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR;
                objParam[14].Value = p_objRecord.m_strSIGN_HEIGHT_VCHR;
                objParam[15].Value = p_objRecord.m_strSIGN_WAISTLINE_VCHR;
                objParam[16].Value = p_objRecord.m_strSIGN_HIPLINE_VCHR;
                objParam[17].Value = p_objRecord.m_strSIGN_FBG_VCHR;
                objParam[18].Value = p_objRecord.m_strSIGN_PBG_VCHR;
                objParam[19].Value = p_objRecord.m_strSIGN_HBAIC_VCHR;
                objParam[20].Value = p_objRecord.m_strSIGN_CHOL_VCHR;
                objParam[21].Value = p_objRecord.m_strSIGN_LDLC_VCHR;
                objParam[22].Value = p_objRecord.m_strSIGN_HDLC_VCHR;
                objParam[23].Value = p_objRecord.m_strSIGN_TG_VCHR;
                objParam[24].Value = p_objRecord.m_strSIGN_MAU_VCHR;
                objParam[25].Value = p_objRecord.m_intSIGN_FOOTARTERY_INT;
                objParam[26].Value = p_objRecord.m_strSIGN_OTHER_VCHR;
                objParam[27].Value = p_objRecord.m_strSMOKING_VCHR;
                objParam[28].Value = p_objRecord.m_strDRINKING_VCHR;
                objParam[29].Value = p_objRecord.m_strSPORTS_WEEK_VCHR;
                objParam[30].Value = p_objRecord.m_strSPORTS_MINUTE_VCHR;
                objParam[31].Value = p_objRecord.m_strFOOD_VCHR;
                objParam[32].Value = p_objRecord.m_strMENTALADJUSTMENT_CHR;
                objParam[33].Value = p_objRecord.m_strFOLLOWDOC_CHR;
                objParam[34].Value = p_objRecord.m_strASSISTCHECK_VHCR;
                objParam[35].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                objParam[36].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
                objParam[37].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                objParam[38].Value = p_objRecord.m_strINSULIN_VCHR;
                objParam[39].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                objParam[40].Value = p_objRecord.m_intHYPOGLYCEMICREACTION_INT;
                objParam[41].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                objParam[42].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                objParam[43].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                objParam[44].Value = p_objRecord.m_intREFERRALS_INT;
                objParam[45].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                objParam[46].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                objParam[47].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                objParam[48].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
                objParam[49].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                objParam[50].Value = p_objRecord.m_strEntryPersonName_vchr;
                objParam[51].Value = p_objRecord.m_intAdverseDrugReactions_int;
                objParam[52].Value = p_objRecord.m_strAdverseDrugReactionsInfo_vchr;
                // checktime_dat is parsed the same way as the two earlier dates, so a bad check
                // time also ends in the catch before the first insert runs.
                objParam[53].Value = DateTime.Parse(p_objRecord.m_strCheckTime_dat);
                objParam[54].Value = p_objRecord.m_strFOLLOWUPIDEA_VCHR;
                objParam[55].Value = p_objRecord.m_strFAMILIESSIGNATURE_VCHR;

                // The affected-row count is passed by reference to both executions but is never
                // read afterwards. Only lngRes decides success.
                long lngAffectedRows = -1;

                // If the main insert fails, the method returns before the history insert. The
                // sequence value stays in the out parameter because only the catch resets it.
                lngRes = objHRPTableService.lngExecuteParameterSQL(strInsertTNBVisitRecord, ref lngAffectedRows, objParam);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The history insert also has 56 placeholders but a different column set.
                // status_int is left out, and operatorid_chr is placed after checktime_dat.
                // Because of this, every index from 2 onward is shifted compared with the first
                // statement.
                strInsertTNBVisitRecord = @"insert into t_cs_diabetesvisit_history
  (seqid_int,
   inhabitantcode_chr,
   recorddate_dat,
   nextrecordate_dat,
   recorddocname_vchr,
   visittype_int,
   diabetessymptom_chr,
   diabetessymptom_vchr,
   complication_chr,
   sign_blutdruck_sbp_vchr,
   sign_blutdruck_dbp_vchr,
   sign_weight_vchr,
   sign_weight_bmi_vchr,
   sign_height_vchr,
   sign_waistline_vchr,
   sign_hipline_vchr,
   sign_fbg_vchr,
   sign_pbg_vchr,
   sign_hbaic_vchr,
   sign_chol_vhcr,
   sign_ldlc_vchr,
   sign_hdlc_vhcr,
   sign_tg_vchr,
   sign_mau_vchr,
   sign_footartery_int,
   sign_other_vchr,
   smoking_vchr,
   drinking_vchr,
   sports_week_vchr,
   sports_minute_vchr,
   food_vchr,
   mentaladjustment_chr,
   followdoc_chr,
   assistcheck_vhcr,
   takemedicine_chr,
   takemedicine_reason_chr,
   takemedicine_reason_vchr,
   insulin_vchr,
   nondrugtherapy_chr,
   hypoglycemicreaction_int,
   visitclassify_int,
   doctoradvice_chr,
   doctoradvice_check_chr,
   referrals_int,
   referralsreason_vchr,
   referralsorganiz_vchr,
   referralsaim_chr,
   referralsaim_vchr,
   acceptmanage_int,entryperson_vchr,adversedrugreactions_int,adversedrugreactionsinfo_vchr,checktime_dat,operatorid_chr,
   followupidea_vchr,familiessignature_vchr)
values
  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // A new parameter array is built for the history statement rather than reusing the
                // first one, since almost every position now maps to a different column.
                objParam = null;

                objHRPTableService.CreateDatabaseParameter(56, ref objParam);

                // The history row reuses the main record's sequence value, which is what ties the
                // two rows together.
                objParam[0].Value = p_lngMainSeqId;
                objParam[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                // Index 2 holds recorddate_dat here, whereas in the main insert it held
                // status_int; the history table does not receive the status.
                objParam[2].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
                objParam[3].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
                objParam[4].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                objParam[5].Value = p_objRecord.m_intVISITTYPE_INT;
                objParam[6].Value = p_objRecord.m_strDIABETESSYMPTOM_CHR;
                objParam[7].Value = p_objRecord.m_strDIABETESSYMPTOM_VCHR;
                objParam[8].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objParam[9].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                objParam[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                
                objParam[11].Value = p_objRecord.m_strSIGN_WEIGHT_VCHR;
                objParam[12].Value = p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR;
                objParam[13].Value = p_objRecord.m_strSIGN_HEIGHT_VCHR;
                objParam[14].Value = p_objRecord.m_strSIGN_WAISTLINE_VCHR;
                
                
                objParam[15].Value = p_objRecord.m_strSIGN_HIPLINE_VCHR;
                objParam[16].Value = p_objRecord.m_strSIGN_FBG_VCHR;
                objParam[17].Value = p_objRecord.m_strSIGN_PBG_VCHR;
                objParam[18].Value = p_objRecord.m_strSIGN_HBAIC_VCHR;
                objParam[19].Value = p_objRecord.m_strSIGN_CHOL_VCHR;
                
                objParam[20].Value = p_objRecord.m_strSIGN_LDLC_VCHR;
                objParam[21].Value = p_objRecord.m_strSIGN_HDLC_VCHR;
                objParam[22].Value = p_objRecord.m_strSIGN_TG_VCHR;
                objParam[23].Value = p_objRecord.m_strSIGN_MAU_VCHR;
                
                
                objParam[24].Value = p_objRecord.m_intSIGN_FOOTARTERY_INT;
                objParam[25].Value = p_objRecord.m_strSIGN_OTHER_VCHR;
                objParam[26].Value = p_objRecord.m_strSMOKING_VCHR;
                objParam[27].Value = p_objRecord.m_strDRINKING_VCHR;

                objParam[28].Value = p_objRecord.m_strSPORTS_WEEK_VCHR;
                objParam[29].Value = p_objRecord.m_strSPORTS_MINUTE_VCHR;
                objParam[30].Value = p_objRecord.m_strFOOD_VCHR;
                objParam[31].Value = p_objRecord.m_strMENTALADJUSTMENT_CHR;

                objParam[32].Value = p_objRecord.m_strFOLLOWDOC_CHR;
                objParam[33].Value = p_objRecord.m_strASSISTCHECK_VHCR;
                objParam[34].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                objParam[35].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;

                objParam[36].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                objParam[37].Value = p_objRecord.m_strINSULIN_VCHR;
                objParam[38].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                objParam[39].Value = p_objRecord.m_intHYPOGLYCEMICREACTION_INT;

                objParam[40].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                objParam[41].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                objParam[42].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                objParam[43].Value = p_objRecord.m_intREFERRALS_INT;

                objParam[44].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                objParam[45].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                objParam[46].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                objParam[47].Value = p_objRecord.m_strREFERRALSAIM_VCHR;

                objParam[48].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                objParam[49].Value = p_objRecord.m_strEntryPersonName_vchr;
                objParam[50].Value = p_objRecord.m_intAdverseDrugReactions_int;
                objParam[51].Value = p_objRecord.m_strAdverseDrugReactionsInfo_vchr;

                // The check time and operator id sit at indexes 52 and 53. This matches
                // "checktime_dat,operatorid_chr" in the history column list.
                objParam[52].Value = DateTime.Parse(p_objRecord.m_strCheckTime_dat);
                // m_strOPERATORID_CHR is bound only in this statement; the main table has no
                // operator column.
                objParam[53].Value = p_objRecord.m_strOPERATORID_CHR;
                objParam[54].Value = p_objRecord.m_strFOLLOWUPIDEA_VCHR;
                objParam[55].Value = p_objRecord.m_strFAMILIESSIGNATURE_VCHR;

                // The history insert's result is not checked. It becomes the method's return value
                // as it is, so a failure here is reported to the caller after the main row has
                // already been written within the same transaction.
                lngRes = objHRPTableService.lngExecuteParameterSQL(strInsertTNBVisitRecord, ref lngAffectedRows, objParam);


                objParam = null;

                // The service is disposed only on this path, after both inserts have run.
                objHRPTableService.Dispose();

                objHRPTableService = null;
             
               
            }
            catch (Exception myErr)
            {
                // The exception is logged, 0 is returned with no id and the transaction is
                // aborted.
                clsLogText objLog = new clsLogText();
                // The log object is created only when an exception occurs and is released right
                // after writing the error.
                objLog.LogError(myErr);
                objLog = null;
                // The caller cannot tell a thrown error from a failed step by the id alone, but
                // the 0 result and the 0 id together mark the thrown case.
                p_lngMainSeqId = 0;
                lngRes = 0;
                // SetAbort votes against the COM+ transaction, so any insert already done in this
                // call is rolled back along with it.
                ContextUtil.SetAbort();
            }
            finally
            {
               // This clears only the method's own copy of the reference. The caller's record
               // object is unaffected.
               p_objRecord = null ;

            }

            // The value returned here is either the history insert's result or 0 after an
            // exception. Earlier failures have already returned their own codes.
            return lngRes;
        }
    }
}
