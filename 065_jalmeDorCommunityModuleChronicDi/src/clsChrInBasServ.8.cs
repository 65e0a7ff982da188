/*
 * Keeps diabetes follow-up visit records in t_cs_diabetesvisitrecord for a resident. It can save a
 * live record and add a copy of it to t_cs_diabetesvisit_history, soft-delete a record by setting
 * status_int to 0, list a resident's visit times, and load one record by resident and visit time.
 * Each public method first calls m_lngCheckCallPrivilege with its own name and returns that value
 * when it is zero or negative. Each method then creates its own clsHRPTableService, binds
 * positional '?' parameters by index and disposes the service. All four statements treat only rows
 * with status_int = 1 as live. The list method returns times as "yyyy-MM-dd HH:mm" strings, and
 * the lookup method can take such a string back and parse it with Convert.ToDateTime.
 */
using System;
using System.Linq;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using jalmeDor.CommunitySystemVO;
using System.Data;
using jalmeDor.Base.HRPService;
using System.Security.Principal;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    public partial class clsChrInBasServ:clsMiddleTierBase
    {
        #region 糖尿病
         /// <summary>
        /// 保存 糖尿病观察记录 记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord">糖尿病观察记录VO</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateTNBVisitRecord(IPrincipal p_objPrincipal,clsTNBVisitRecordVO p_objRecord)
        {
            // lngRes first holds the privilege result and then the database result; a positive
            // value means success, and zero or a negative value is passed back to the caller
            // unchanged.
            long lngRes = 0; 
            // The privilege check is keyed by class name and method name. A result of zero or less
            // means the call is refused, and that value is returned before any database work.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateTNBVisitRecord");

            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // The SET list writes every column, including the key columns seqid_int and
                // inhabitantcode_chr and status_int from the record. It also sets modify_dat from
                // the database clock. The WHERE clause needs the same seqid and resident code on a
                // live row, so a record that is already soft-deleted is left unchanged. The SET
                // list has 56 placeholders and the WHERE clause has 2, which gives 58 in all.
                string strSql = "update t_cs_diabetesvisitrecord t\r\n" + 
                                "   set seqid_int = ?,\r\n" + 
                                "       inhabitantcode_chr = ?,\r\n" + 
                                "       status_int = ?,\r\n" + 
                                "       recorddate_dat = ?,\r\n" + 
                                "       nextrecordate_dat = ?,\r\n" + 
                                "       recorddocname_vchr = ?,\r\n" + 
                                "       visittype_int = ?,\r\n" + 
                                "       diabetessymptom_chr = ?,\r\n" + 
                                "       diabetessymptom_vchr = ?,\r\n" + 
                                "       complication_chr = ?,\r\n" + 
                                "       sign_blutdruck_sbp_vchr = ?,\r\n" + 
                                "       sign_blutdruck_dbp_vchr = ?,\r\n" + 
                                "       sign_weight_vchr = ?,\r\n" + 
                                "       sign_weight_bmi_vchr= ?,\r\n" + 
                                "       sign_height_vchr= ?,\r\n" + 
                                "       sign_waistline_vchr= ?,\r\n" + 
                                "       sign_hipline_vchr= ?,\r\n" + 
                                "       sign_fbg_vchr= ?,\r\n" + 
                                "       sign_pbg_vchr= ?,\r\n" + 
                                "       sign_hbaic_vchr= ?,\r\n" + 
                                "       sign_chol_vhcr= ?,\r\n" + 
                                "       sign_ldlc_vchr= ?,\r\n" + 
                                "       sign_hdlc_vhcr= ?,\r\n" + 
                                "       sign_tg_vchr= ?,\r\n" + 
                                "       sign_mau_vchr= ?,\r\n" + 
                                "       sign_footartery_int = ?,\r\n" + 
                                "       sign_other_vchr = ?,\r\n" + 
                                "       smoking_vchr = ?,\r\n" + 
                                "       drinking_vchr = ?,\r\n" + 
                                "       sports_week_vchr = ?,\r\n" + 
                                "       sports_minute_vchr = ?,\r\n" + 
                                "       food_vchr = ?,\r\n" + 
                                "       mentaladjustment_chr = ?,\r\n" + 
                                "       followdoc_chr = ?,\r\n" + 
                                "       assistcheck_vhcr = ?,\r\n" + 
                                "       takemedicine_chr = ?,\r\n" + 
                                "       takemedicine_reason_chr = ?,\r\n" + 
                                "       takemedicine_reason_vchr = ?,\r\n" + 
                                "       insulin_vchr = ?,\r\n" + 
                                "       nondrugtherapy_chr = ?,\r\n" + 
                                "       hypoglycemicreaction_int = ?,\r\n" + 
                                "       visitclassify_int = ?,\r\n" + 
                                "       doctoradvice_chr = ?,\r\n" + 
                                "       doctoradvice_check_chr = ?,\r\n" + 
                                "       referrals_int = ?,\r\n" + 
                                "       referralsreason_vchr = ?,\r\n" + 
                                "       referralsorganiz_vchr = ?,\r\n" + 
                                "       referralsaim_chr = ?,\r\n" + 
                                "       referralsaim_vchr = ?,\r\n" + 
                                "       acceptmanage_int = ?,\r\n" + 
                                "       entryperson_vchr = ?,\r\n" +
                                "       adversedrugreactions_int = ?,\r\n" + 
                                "       adversedrugreactionsinfo_vchr = ?,\r\n" + 
                                "       checktime_dat = ?,\r\n" + 
                                "       followupidea_vchr = ?,\r\n" +
                                "       familiessignature_vchr = ?   ," +
                                "modify_dat = sysdate\r\n" +
                                " where t.seqid_int = ?\r\n" + 
                                " and t.inhabitantcode_chr = ?\r\n" + 
                                " and t.status_int =1";
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Exactly 58 parameters are built, one for each '?' in order. Binding is by
                // position only, so indexes 0 to 55 must follow the SET column order and 56 to 57
                // the WHERE clause. Adding a column means adding its placeholder, shifting every
                // later index and raising this count.
                objHRPSvr.CreateDatabaseParameter(58, ref objParams);
                //for update
                
                objParams[0].Value = p_objRecord.m_lngSEQID_INT;
                objParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                // status_int is written from the record, so the value the caller supplies here
                // decides whether the row is still live after the save.
                objParams[2].Value = p_objRecord.m_intSTATUS_INT;
                // DateTime.Parse throws for null or unparsable text. The exception goes to the
                // catch block and the method returns 0 without writing anything. The same holds
                // for the next-visit date and the check time below.
                objParams[3].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
                objParams[4].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
                objParams[5].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                objParams[6].Value = p_objRecord.m_intVISITTYPE_INT;
                objParams[7].Value = p_objRecord.m_strDIABETESSYMPTOM_CHR;
                objParams[8].Value = p_objRecord.m_strDIABETESSYMPTOM_VCHR;
                objParams[9].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objParams[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                objParams[11].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                objParams[12].Value = p_objRecord.m_strSIGN_WEIGHT_VCHR;
                objParams[13].Value = p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR;
                objParams[14].Value = p_objRecord.m_strSIGN_HEIGHT_VCHR;
                objParams[15].Value = p_objRecord.m_strSIGN_WAISTLINE_VCHR;
                objParams[16].Value = p_objRecord.m_strSIGN_HIPLINE_VCHR;
                objParams[17].Value = p_objRecord.m_strSIGN_FBG_VCHR;
                objParams[18].Value = p_objRecord.m_strSIGN_PBG_VCHR;
                objParams[19].Value = p_objRecord.m_strSIGN_HBAIC_VCHR;
                objParams[20].Value = p_objRecord.m_strSIGN_CHOL_VCHR;
                objParams[21].Value = p_objRecord.m_strSIGN_LDLC_VCHR;
                objParams[22].Value = p_objRecord.m_strSIGN_HDLC_VCHR;
                objParams[23].Value = p_objRecord.m_strSIGN_TG_VCHR;
                objParams[24].Value = p_objRecord.m_strSIGN_MAU_VCHR;
                objParams[25].Value = p_objRecord.m_intSIGN_FOOTARTERY_INT;
                objParams[26].Value = p_objRecord.m_strSIGN_OTHER_VCHR;
                objParams[27].Value = p_objRecord.m_strSMOKING_VCHR;
                objParams[28].Value = p_objRecord.m_strDRINKING_VCHR;
                objParams[29].Value = p_objRecord.m_strSPORTS_WEEK_VCHR;
                objParams[30].Value = p_objRecord.m_strSPORTS_MINUTE_VCHR;
                objParams[31].Value = p_objRecord.m_strFOOD_VCHR;
                objParams[32].Value = p_objRecord.m_strMENTALADJUSTMENT_CHR;
                objParams[33].Value = p_objRecord.m_strFOLLOWDOC_CHR;
                objParams[34].Value = p_objRecord.m_strASSISTCHECK_VHCR;
                // This integer property is bound to the takemedicine_chr column. The lookup method
                // reads that column back with Convert.ToInt32.
                objParams[35].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                objParams[36].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
                objParams[37].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                objParams[38].Value = p_objRecord.m_strINSULIN_VCHR;
                objParams[39].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                objParams[40].Value = p_objRecord.m_intHYPOGLYCEMICREACTION_INT;
                objParams[41].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                objParams[42].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                objParams[43].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                objParams[44].Value = p_objRecord.m_intREFERRALS_INT;
                objParams[45].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                objParams[46].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                objParams[47].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                objParams[48].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
                objParams[49].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                objParams[50].Value = p_objRecord.m_strEntryPersonName_vchr;
                objParams[51].Value = p_objRecord.m_intAdverseDrugReactions_int;
                objParams[52].Value = p_objRecord.m_strAdverseDrugReactionsInfo_vchr;
                // The check time is parsed in the same way as the visit dates, so its string must
                // also be a parsable date and time.
                objParams[53].Value = DateTime.Parse(p_objRecord.m_strCheckTime_dat);
                objParams[54].Value = p_objRecord.m_strFOLLOWUPIDEA_VCHR;
                objParams[55].Value = p_objRecord.m_strFAMILIESSIGNATURE_VCHR;
                // The WHERE parameters repeat seqid and resident code. The SET clause writes the
                // same two values, so a normal save keeps the row's key as it was.
                objParams[56].Value = p_objRecord.m_lngSEQID_INT;
                objParams[57].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                // The count starts at -1, so a call that never sets it still counts as no row
                // updated.
                long lngRecordAffect = -1;
                lngRes = objHRPSvr.lngExecuteParameterSQL(strSql,ref lngRecordAffect, objParams);
                // When the update fails or matches no live row, no history row is written. A
                // failure code is returned as it is, and a successful statement that changed zero
                // rows returns 0. For example, lngRes = 1 with 0 rows affected returns 0, while
                // lngRes = -1 returns -1.
                if (lngRes <= 0 || lngRecordAffect <= 0)
                {
                    // The service is disposed here because this path returns before the normal
                    // disposal at the end of the try block.
                    objHRPSvr.Dispose();
                    return lngRes > 0 ? 0 : lngRes;
                }

                //插入糖尿病随访历史
                strSql = @"insert into t_cs_diabetesvisit_history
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

                // The history INSERT has 56 columns. It drops status_int and adds operatorid_chr
                // after checktime_dat, so from index 2 onward its layout is one lower than the
                // update's, and index 53 holds the operator id instead of follow-up advice.
                objParams = null;
                // A new array of 56 parameters is requested for the insert, because the update's
                // layout of 58 does not match these columns.
                objHRPSvr.CreateDatabaseParameter(56, ref objParams);

                objParams[0].Value = p_objRecord.m_lngSEQID_INT;
                objParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                // The dates are parsed again from the same strings. A value that parsed for the
                // update parses the same way here, so this step adds no new failure.
                objParams[2].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
                objParams[3].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
                objParams[4].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                objParams[5].Value = p_objRecord.m_intVISITTYPE_INT;
                objParams[6].Value = p_objRecord.m_strDIABETESSYMPTOM_CHR;
                objParams[7].Value = p_objRecord.m_strDIABETESSYMPTOM_VCHR;
                objParams[8].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objParams[9].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                objParams[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                objParams[11].Value = p_objRecord.m_strSIGN_WEIGHT_VCHR;
                objParams[12].Value = p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR;
                objParams[13].Value = p_objRecord.m_strSIGN_HEIGHT_VCHR;
                objParams[14].Value = p_objRecord.m_strSIGN_WAISTLINE_VCHR;
                objParams[15].Value = p_objRecord.m_strSIGN_HIPLINE_VCHR;
                objParams[16].Value = p_objRecord.m_strSIGN_FBG_VCHR;
                objParams[17].Value = p_objRecord.m_strSIGN_PBG_VCHR;
                objParams[18].Value = p_objRecord.m_strSIGN_HBAIC_VCHR;
                objParams[19].Value = p_objRecord.m_strSIGN_CHOL_VCHR;
                objParams[20].Value = p_objRecord.m_strSIGN_LDLC_VCHR;
                objParams[21].Value = p_objRecord.m_strSIGN_HDLC_VCHR;
                objParams[22].Value = p_objRecord.m_strSIGN_TG_VCHR;
                objParams[23].Value = p_objRecord.m_strSIGN_MAU_VCHR;
                objParams[24].Value = p_objRecord.m_intSIGN_FOOTARTERY_INT;
                objParams[25].Value = p_objRecord.m_strSIGN_OTHER_VCHR;
                objParams[26].Value = p_objRecord.m_strSMOKING_VCHR;
                objParams[27].Value = p_objRecord.m_strDRINKING_VCHR;
                objParams[28].Value = p_objRecord.m_strSPORTS_WEEK_VCHR;
                objParams[29].Value = p_objRecord.m_strSPORTS_MINUTE_VCHR;
                objParams[30].Value = p_objRecord.m_strFOOD_VCHR;
                objParams[31].Value = p_objRecord.m_strMENTALADJUSTMENT_CHR;
                objParams[32].Value = p_objRecord.m_strFOLLOWDOC_CHR;
                objParams[33].Value = p_objRecord.m_strASSISTCHECK_VHCR;
                objParams[34].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                objParams[35].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
                objParams[36].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                objParams[37].Value = p_objRecord.m_strINSULIN_VCHR;
                objParams[38].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                objParams[39].Value = p_objRecord.m_intHYPOGLYCEMICREACTION_INT;
                objParams[40].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                objParams[41].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                objParams[42].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                objParams[43].Value = p_objRecord.m_intREFERRALS_INT;
                objParams[44].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                objParams[45].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                objParams[46].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                objParams[47].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
                objParams[48].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                objParams[49].Value = p_objRecord.m_strEntryPersonName_vchr;
                objParams[50].Value = p_objRecord.m_intAdverseDrugReactions_int;
                objParams[51].Value = p_objRecord.m_strAdverseDrugReactionsInfo_vchr;
                objParams[52].Value = DateTime.Parse(p_objRecord.m_strCheckTime_dat);
                // The operator id is stored only in the history row; the update of the live table
                // does not write it.
                objParams[53].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[54].Value = p_objRecord.m_strFOLLOWUPIDEA_VCHR;
                objParams[55].Value = p_objRecord.m_strFAMILIESSIGNATURE_VCHR;
                // lngRes is overwritten here. The value returned reflects the history insert, which
                // runs only after the update has matched a row.
                lngRes = objHRPSvr.lngExecuteParameterSQL(strSql, ref lngRecordAffect, objParams);
                objParams = null;
                // The service is disposed after the insert; reference fields are then cleared.
                objHRPSvr.Dispose();
                objHRPSvr = null;               
            }
            catch(Exception objEx)
            {
                // The exception is logged and not rethrown. The method returns normally with
                // lngRes set to 0.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                lngRes = 0;
            }
            finally
            {
                // Setting the parameter to null drops only the local reference; the caller's
                // record object is not changed.
                p_objRecord = null;
            }

            // A positive value here means the update matched a live row and the history insert
            // also succeeded.
            return lngRes;
        }


        /// <summary>
        /// 删除 糖尿病观察记录 记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strSeqID">联合主键seqid（表 t_cs_diabetesvisitrecord）</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeleteTNBVisitRecord(IPrincipal p_objPrincipal, long p_strSeqID)
        {
            long lngRes = 0;
            // The privilege check runs before the soft delete. A refused call returns its zero or
            // negative code and changes no data.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDeleteTNBVisitRecord");
            
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // This is a soft delete. It sets status_int to 0 and stamps modify_dat, matching
                // only on seqid, so the resident code is not part of the filter. Rows that are
                // already 0 are not matched, so deleting twice changes nothing the second time. No
                // history row is written for a delete.
                string strSql = @"update t_cs_diabetesvisitrecord t
                                       set t.status_int = 0,modify_dat = sysdate
                                     where t.seqid_int = ?
                                       and t.status_int = 1";
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One parameter is built, for the single seqid placeholder.
                objHRPSvr.CreateDatabaseParameter(1, ref objParams);
                //for update
                objParams[0].Value = p_strSeqID;
                // The row count is returned by reference but is not part of the result. The value
                // returned is the statement's status code, so it does not show whether a live row
                // matched.
                long lngRecordAffect = 0;
                lngRes = objHRPSvr.lngExecuteParameterSQL(strSql, ref lngRecordAffect, objParams);

                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown, so the caller gets a return code and
                // never an exception.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                // p_strSeqID is passed by value, so setting it to 0 has no effect outside the
                // method.
                p_strSeqID = 0;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取 指定居民ID 的 糖尿病观察记录 时间
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantID">居民ID</param>
        /// <param name="p_strVisitDateArr">观察记录 时间 String Array</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetTNBVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strVisitDateArr)
        {
            // The out array is set to null first, so every early return leaves it null. It also
            // stays null when the query finds no rows.
            p_strVisitDateArr = null;
            long lngRes = 0;

            // A null or empty resident id returns 0 straight away, before the privilege check or
            // any query.
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetTNBVisitDateList");
            
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Only live rows are selected, ordered by recorddate_dat, so the array comes back
                // oldest first.
                string strSql = @"select recorddate_dat  from t_cs_diabetesvisitrecord t
                                    where t.inhabitantcode_chr = ?
                                      and t.status_int = 1
                                order by t.recorddate_dat";
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvr.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strInhabitantID;
                DataTable objDataTable = null;
                // The data table is filled by reference; lngRes carries the status code of the
                // query.
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, ref objDataTable, objParams);
                objParams = null;
                objHRPSvr.Dispose();
                objHRPSvr = null;

                #region 置入 出参

                // The array is created only when the query succeeded and returned at least one
                // row. A positive lngRes with an empty result still leaves the array null.
                if (lngRes > 0 && objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    p_strVisitDateArr = new string[objDataTable.Rows.Count];
                    DataRow objDataRow = null;
                    for (int i = 0; i < objDataTable.Rows.Count; i++)
                    {
                        objDataRow = objDataTable.Rows[i];
                        // Each time is cut to the minute with a fixed pattern that does not depend
                        // on culture. For example, a stored time of 14:05:37 becomes "14:05" after
                        // the date part, and the seconds are dropped.
                        p_strVisitDateArr[i] = Convert.ToDateTime( objDataRow[0]).ToString("yyyy-MM-dd HH:mm");
                    }
                }
                #endregion
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown; lngRes keeps the value it had when the
                // error happened.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                // Clearing the resident id only drops the local reference.
                p_strInhabitantID = null;
            }

            return lngRes;

        }

        /// <summary>
        /// 获取 指定居民ID与 随访观察时间 的 糖尿病观察记录 
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantID">居民ID</param>
        /// <param name="p_strVisitDate"> 随访观察时间</param>
        /// <param name="p_objRecord">糖尿病观察记录VO</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetTNBVisitRecordByVisitDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strVisitDate, out clsTNBVisitRecordVO p_objRecord)
        {
            // The out record is set to null first, so early returns and queries that find nothing
            // give a null record.
            p_objRecord = null;
            long lngRes = 0;

            // If either the resident id or the visit time is null or empty, the method returns 0
            // before the privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID) || string.IsNullOrEmpty(p_strVisitDate))
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetTNBVisitRecordByVisitDate");
            
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Every column of the live record is selected for this resident whose
                // recorddate_dat equals the given time exactly. operatorid_chr is not selected,
                // because only the history table has it.
                string strSql = @"select seqid_int,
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
       acceptmanage_int,
       entryperson_vchr,adversedrugreactions_int,adversedrugreactionsinfo_vchr,checktime_dat,
       followupidea_vchr,familiessignature_vchr  
  from t_cs_diabetesvisitrecord t
  where t.inhabitantcode_chr = ? and recorddate_dat = ?
  and t.status_int = 1";
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Two parameters are built, in the order of the WHERE placeholders: resident code
                // first, then visit time.
                objHRPSvr.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strInhabitantID;
                // The second parameter is typed as DateTime so the comparison with recorddate_dat
                // is a date comparison and not a text comparison.
                objParams[1].DbType = DbType.DateTime;
                // Convert.ToDateTime throws for unparsable text, and the catch block then returns
                // 0 with a null record. A string such as "yyyy-MM-dd HH:mm" from the list method
                // parses to a time with zero seconds.
                objParams[1].Value = Convert.ToDateTime(p_strVisitDate);

                DataTable objDataTable = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, ref objDataTable, objParams);
                objParams = null;
                objHRPSvr.Dispose();
                objHRPSvr = null;

                #region 置入 出参

                // Only the first row is read, even if more than one live row matches.
                if (lngRes > 0 && objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    DataRow objDataRow = objDataTable.Rows[0];
                    p_objRecord = new clsTNBVisitRecordVO();

                    // Each numeric column is converted from its trimmed text. A DBNull value
                    // becomes an empty string, and Convert.ToInt64 or Convert.ToInt32 throws on
                    // it, so a null in any integer column ends in the catch block with 0 and a
                    // null record.
                    p_objRecord.m_lngSEQID_INT = Convert.ToInt64(objDataRow["seqid_int"].ToString().Trim());
                    p_objRecord.m_strINHABITANTCODE_CHR = objDataRow["inhabitantcode_chr"].ToString().Trim();
                    p_objRecord.m_intSTATUS_INT = Convert.ToInt32(objDataRow["status_int"].ToString().Trim());
                    // Date columns are kept as the DataRow's ToString text, which follows the
                    // server's current culture and keeps the seconds. This differs from the fixed
                    // minute format of the list method. The update method later reads these
                    // strings back with DateTime.Parse.
                    p_objRecord.m_strRECORDDATE_DAT = objDataRow["recorddate_dat"].ToString().Trim();
                    p_objRecord.m_strNEXTRECORDATE_DAT = objDataRow["nextrecordate_dat"].ToString().Trim();
                    p_objRecord.m_strRECORDDOCNAME_VCHR = objDataRow["recorddocname_vchr"].ToString().Trim();
                    p_objRecord.m_intVISITTYPE_INT = Convert.ToInt32(objDataRow["visittype_int"].ToString().Trim());
                    p_objRecord.m_strDIABETESSYMPTOM_CHR = objDataRow["diabetessymptom_chr"].ToString().Trim();
                    p_objRecord.m_strDIABETESSYMPTOM_VCHR = objDataRow["diabetessymptom_vchr"].ToString().Trim();
                    p_objRecord.m_strCOMPLICATION_CHR = objDataRow["complication_chr"].ToString().Trim();
                    p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = objDataRow["sign_blutdruck_sbp_vchr"].ToString().Trim();
                    p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = objDataRow["sign_blutdruck_dbp_vchr"].ToString().Trim();
                    p_objRecord.m_strSIGN_WEIGHT_VCHR = objDataRow["sign_weight_vchr"].ToString().Trim();
                    p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR = objDataRow["sign_weight_bmi_vchr"].ToString().Trim();
                    p_objRecord.m_strSIGN_HEIGHT_VCHR = objDataRow["sign_height_vchr"].ToString().Trim();
                    p_objRecord.m_strSIGN_WAISTLINE_VCHR = objDataRow["sign_waistline_vchr"].ToString().Trim();
                    p_objRecord.m_strSIGN_HIPLINE_VCHR = objDataRow["sign_hipline_vchr"].ToString().Trim();
                    p_objRecord.m_strSIGN_FBG_VCHR = objDataRow["sign_fbg_vchr"].ToString().Trim();
                    p_objRecord.m_strSIGN_PBG_VCHR = objDataRow["sign_pbg_vchr"].ToString().Trim();
                    p_objRecord.m_strSIGN_HBAIC_VCHR = objDataRow["sign_hbaic_vchr"].ToString().Trim();
                    // The lookup by column name must match the SELECT list exactly, including the
                    // vhcr spellings of sign_chol_vhcr, sign_hdlc_vhcr and assistcheck_vhcr. An
                    // unknown name throws an exception.
                    p_objRecord.m_strSIGN_CHOL_VCHR = objDataRow["sign_chol_vhcr"].ToString().Trim();
                    p_objRecord.m_strSIGN_LDLC_VCHR = objDataRow["sign_ldlc_vchr"].ToString().Trim();
                    p_objRecord.m_strSIGN_HDLC_VCHR = objDataRow["sign_hdlc_vhcr"].ToString().Trim();
                    p_objRecord.m_strSIGN_TG_VCHR = objDataRow["sign_tg_vchr"].ToString().Trim();
                    p_objRecord.m_strSIGN_MAU_VCHR = objDataRow["sign_mau_vchr"].ToString().Trim();
                    p_objRecord.m_intSIGN_FOOTARTERY_INT = Convert.ToInt32(objDataRow["sign_footartery_int"].ToString().Trim());
                    p_objRecord.m_strSIGN_OTHER_VCHR = objDataRow["sign_other_vchr"].ToString().Trim();
                    p_objRecord.m_strSMOKING_VCHR = objDataRow["smoking_vchr"].ToString().Trim();
                    p_objRecord.m_strDRINKING_VCHR = objDataRow["drinking_vchr"].ToString().Trim();
                    p_objRecord.m_strSPORTS_WEEK_VCHR = objDataRow["sports_week_vchr"].ToString().Trim();
                    p_objRecord.m_strSPORTS_MINUTE_VCHR = objDataRow["sports_minute_vchr"].ToString().Trim();
                    p_objRecord.m_strFOOD_VCHR = objDataRow["food_vchr"].ToString().Trim();
                    p_objRecord.m_strMENTALADJUSTMENT_CHR = objDataRow["mentaladjustment_chr"].ToString().Trim();
                    p_objRecord.m_strFOLLOWDOC_CHR = objDataRow["followdoc_chr"].ToString().Trim();
                    p_objRecord.m_strASSISTCHECK_VHCR = objDataRow["assistcheck_vhcr"].ToString().Trim();
                    // takemedicine_chr is read back as an integer, to match how the update method
                    // binds it.
                    p_objRecord.m_intTAKEMEDICINE_CHR = Convert.ToInt32(objDataRow["takemedicine_chr"].ToString().Trim());
                    p_objRecord.m_strTAKEMEDICINE_REASON_CHR = objDataRow["takemedicine_reason_chr"].ToString().Trim();
                    p_objRecord.m_strTAKEMEDICINE_REASON_VCHR = objDataRow["takemedicine_reason_vchr"].ToString().Trim();
                    p_objRecord.m_strINSULIN_VCHR = objDataRow["insulin_vchr"].ToString().Trim();
                    p_objRecord.m_strNONDRUGTHERAPY_CHR = objDataRow["nondrugtherapy_chr"].ToString().Trim();
                    p_objRecord.m_intHYPOGLYCEMICREACTION_INT = Convert.ToInt32(objDataRow["hypoglycemicreaction_int"].ToString().Trim());
                    p_objRecord.m_intVISITCLASSIFY_INT = Convert.ToInt32(objDataRow["visitclassify_int"].ToString().Trim());
                    p_objRecord.m_strDOCTORADVICE_CHR = objDataRow["doctoradvice_chr"].ToString().Trim();
                    p_objRecord.m_strDOCTORADVICE_CHECK_CHR = objDataRow["doctoradvice_check_chr"].ToString().Trim();
                    p_objRecord.m_intREFERRALS_INT = Convert.ToInt32(objDataRow["referrals_int"].ToString().Trim());
                    p_objRecord.m_strREFERRALSREASON_VCHR = objDataRow["referralsreason_vchr"].ToString().Trim();
                    p_objRecord.m_strREFERRALSORGANIZ_VCHR = objDataRow["referralsorganiz_vchr"].ToString().Trim();
                    p_objRecord.m_strREFERRALSAIM_CHR = objDataRow["referralsaim_chr"].ToString().Trim();
                    p_objRecord.m_strREFERRALSAIM_VCHR = objDataRow["referralsaim_vchr"].ToString().Trim();
                    p_objRecord.m_intACCEPTMANAGE_INT = Convert.ToInt32(objDataRow["acceptmanage_int"].ToString().Trim());
                    p_objRecord.m_strEntryPersonName_vchr = objDataRow["entryperson_vchr"].ToString().Trim();
                    p_objRecord.m_intAdverseDrugReactions_int = Convert.ToInt32(objDataRow["adversedrugreactions_int"].ToString().Trim());
                    p_objRecord.m_strAdverseDrugReactionsInfo_vchr = objDataRow["adversedrugreactionsinfo_vchr"].ToString().Trim();
                    // The check time is kept as text in the same way as the visit dates, ready for
                    // DateTime.Parse when the record is saved again.
                    p_objRecord.m_strCheckTime_dat = objDataRow["checktime_dat"].ToString().Trim();
                    p_objRecord.m_strFOLLOWUPIDEA_VCHR = objDataRow["followupidea_vchr"].ToString().Trim();
                    p_objRecord.m_strFAMILIESSIGNATURE_VCHR = objDataRow["familiessignature_vchr"].ToString().Trim();
                }

                #endregion
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // Both outputs are reset so that after any error the caller sees 0 and a null
                // record, never a partly filled one.
                lngRes = 0;
                p_objRecord = null;
            }
            finally
            {
                // Clearing the string parameters affects only the local references and not the
                // caller's variables.
                p_strVisitDate = null;
                p_strInhabitantID = null;
            }

            // A positive result can still come with a null record when no live row has that exact
            // time, so callers must check the record as well as the code.
            return lngRes;

        }

        #endregion



    }
}
