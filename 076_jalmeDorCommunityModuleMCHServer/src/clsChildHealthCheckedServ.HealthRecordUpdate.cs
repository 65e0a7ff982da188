/*
 * Updates, soft-deletes and reads child health check records through the HRP table service. Each
 * public method first passes the caller's principal to m_lngCheckCallPrivilege and stops with that
 * result when it is zero or less. The two update methods build positional parameter arrays whose
 * order must match the ? markers in their SQL. The second update also copies the check into a
 * history table after a successful update, inside a COM+ context it votes to abort when it catches
 * an exception. Deletion only sets status_int to 0, the lab-check read keeps only active rows from
 * a separate lab table, and every method logs errors with clsLogText and returns a code instead of
 * rethrowing.
 */
using System;
using System.Security.Principal;
using jalmeDor;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsChildHealthCheckedServ : clsMiddleTierBase
    {
        /// <summary>
        /// Rewrites every listed column of one t_cs_childhealthchecked row from the value object,
        /// including seqid_int itself, which is set to the same id used in the where clause. It
        /// returns the table service's result, the privilege check's result when that is zero or
        /// less, and 0 for null input or any exception.
        /// </summary>
        [AutoComplete]
        public long m_lngUpateChildHealthRecord_gb(IPrincipal p_objPrivilege, clsChildHealthChecked_VO p_objRecord)
        {
            long lngRes = 0;
            // A null record returns 0 before the privilege check, so by return value alone a
            // caller cannot tell it apart from an update that threw.
            if (p_objRecord == null)
            {
                return lngRes;
            }
            try
            {
                // The class and method name strings identify this call to the privilege check; a
                // non-positive result is handed back unchanged, so callers can tell a refusal
                // apart from a database result.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngUpateChildHealthRecord_gb");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The markers are positional, so objArrPara[i] binds to the (i+1)th ?: 87 in the
                // set list and 1 in the where clause, 88 in all. modify_dat is stamped with the
                // database's sysdate and takes no parameter. Adding or removing a column means
                // shifting every later index and changing the count passed to
                // CreateDatabaseParameter.
                string strSql = @"update t_cs_childhealthchecked
                                       set seqid_int = ?,
                                           inhabitantcode_chr = ?,
                                           checkeddate_dat = ?,
                                           avoirdupois_int = ?,
                                           avoirdupoisgraded_vchr = ?,
                                           stature_int = ?,
                                           staturegraded_vchr = ?,
                                           headsize_int = ?,
                                           seathigh_int = ?,
                                           chestsize_int = ?,
                                           nutrition_vchr = ?,
                                           skin_vchr = ?,
                                           lymph_vchr = ?,
                                           healthximen_int = ?,
                                           lefteye_int = ?,
                                           righteye_int = ?,
                                           leftear_vchr = ?,
                                           rightear_vchr = ?,
                                           toothcount_int = ?,
                                           caries_int = ?,
                                           nose_vchr = ?,
                                           pharynx_vchr = ?,
                                           tonsil_vchr = ?,
                                           chest_vchr = ?,
                                           heart_vchr = ?,
                                           lung_vchr = ?,
                                           sinkfattiness_vchr = ?,
                                           liver_vchr = ?,
                                           spleen_vchr = ?,
                                           genitalia_vchr = ?,
                                           language_vchr = ?,
                                           action_vchr = ?,
                                           hematin_int = ?,
                                           alkal_int = ?,
                                           other_vchr = ?,
                                           feed_chr = ?,
                                           care_vchr = ?,
                                           nextcheckedate_dat = ?,
                                           checkdoctor_chr = ?,
                                           status_int = ?,
                                           contrastevaluate_int = ?,
                                           checkage_vchr = ?,
                                           complexion_int = ?,
                                           complexion_vchr = ?,
                                           skin_int = ?,
                                           bregma_h_int = ?,
                                           bregma_v_int = ?,
                                           eyes_int = ?,
                                           ears_int = ?,
                                           heartlung_int = ?,
                                           sinkfattiness_int = ?,
                                           limbs_int = ?,
                                           limbs_vchr = ?,
                                           walk_int = ?,
                                           walk_vchr = ?,
                                           rachitis_chr = ?,
                                           activity_int = ?,
                                           vitamind_int = ?,
                                           growthevaluate_int = ?,
                                           illness_int = ?,
                                           referrals_int = ?,
                                           referralsreason_vchr = ?,
                                           referralsorganiz_vchr = ?,
                                           guide_chr = ?,
                                           growthevaluate_social_int = ?,
                                           childillness_chr = ?,
                                           childill_pneumonia_vchr = ?,
                                           childill_laxness_vchr = ?,
                                           childill_trauma_vchr = ?,
                                           childill_other_vchr = ?,
                                           allergy_int = ?,
                                           allergy_vchr = ?,
                                           rachitisymptom_chr = ?,
                                           anusgenitalia_int = ?,
                                           anusgenitalia_vchr = ?,
                                           umbilicalregion_int = ?,
                                           umbilicalregion_vchr = ?,
                                           buildgrowthgraded_int = ?,
                                           eyes_vchr = ?,
                                           ears_vchr = ?,
                                           liverspleen_int = ?,
                                           entryperson_vchr = ?,
                                           headcircumference_int = ?,
                                           feedingpatternscode_chr = ?,
                                           isaddsolidfood_chr = ?,
                                           familiessignature_vchr = ?,modify_dat = sysdate,
                                           cnhealthmanagement_chr = ?
                                     where seqid_int = ?";
                // A new table service is created for each call; it is disposed once the statement
                // has run.
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objArrPara = null;
                // Exactly 88 parameters are allocated to match the 88 markers; a different count
                // would bind values to the wrong columns or leave markers without values.
                objHRPTableService.CreateDatabaseParameter(88, out objArrPara);
                objArrPara[0].Value = p_objRecord.m_lngSeqId;
                objArrPara[1].Value = p_objRecord.m_strInhabitantCode_chr;
                // DbType is set before Value so the date is sent as a date-time.
                // Convert.ToDateTime throws FormatException for an empty or unparsable string,
                // which lands in the catch and yields 0. There is no DBNull fallback here, unlike
                // in m_lngUpdateChildHealthRecord.
                objArrPara[2].DbType = DbType.DateTime;
                objArrPara[2].Value = Convert.ToDateTime(p_objRecord.m_strCheckedDate_dat);
                objArrPara[3].Value = p_objRecord.m_dblAvoirdupois_int;
                objArrPara[4].Value = p_objRecord.m_strAvoirdupoisGraded;
                objArrPara[5].Value = p_objRecord.m_intStature_int;
                objArrPara[6].Value = p_objRecord.m_strStatureGraded;
                objArrPara[7].Value = p_objRecord.m_intHeadSize_int;
                objArrPara[8].Value = p_objRecord.m_intSeatHigh_int;
                objArrPara[9].Value = p_objRecord.m_intChestSize_int;
                objArrPara[10].Value = p_objRecord.m_strNutrition_vchr;
                objArrPara[11].Value = p_objRecord.m_strSkin_vchr;
                objArrPara[12].Value = p_objRecord.m_strLYMPH_VCHR;
                objArrPara[13].Value = p_objRecord.m_intHealthXimen_int;
                objArrPara[14].Value = p_objRecord.m_dblLeftEye_int;
                objArrPara[15].Value = p_objRecord.m_dblRightEye_int;
                objArrPara[16].Value = p_objRecord.m_strLeftEar_vchr;
                objArrPara[17].Value = p_objRecord.m_strRightEar_vchr;
                objArrPara[18].Value = p_objRecord.m_intToothCount_int;
                objArrPara[19].Value = p_objRecord.m_intCaries_int;
                objArrPara[20].Value = p_objRecord.m_strNose_vchr;
                objArrPara[21].Value = p_objRecord.m_strPharynx_vchr;
                objArrPara[22].Value = p_objRecord.m_strTonsil_vchr;
                objArrPara[23].Value = p_objRecord.m_strChest_vchr;
                objArrPara[24].Value = p_objRecord.m_strHeart_vchr;
                objArrPara[25].Value = p_objRecord.m_strLung_vchr;
                objArrPara[26].Value = p_objRecord.m_strSinkFattiness_vchr;
                objArrPara[27].Value = p_objRecord.m_strLiver_vchr;
                objArrPara[28].Value = p_objRecord.m_strSpleen_vchr;
                objArrPara[29].Value = p_objRecord.m_strGenitalia_vchr;
                objArrPara[30].Value = p_objRecord.m_strLanguage_vchr;
                objArrPara[31].Value = p_objRecord.m_strAction_vchr;
                objArrPara[32].Value = p_objRecord.m_dblHematin_int;
                objArrPara[33].Value = p_objRecord.m_dblAlkal_int;
                objArrPara[34].Value = p_objRecord.m_strOther_vchr;
                objArrPara[35].Value = p_objRecord.m_strFeed_chr;
                objArrPara[36].Value = p_objRecord.m_strCare_vchr;
                // The next-check date goes through the same conversion, so a value
                // Convert.ToDateTime cannot handle also ends the whole update with a 0 result.
                objArrPara[37].DbType = DbType.DateTime;
                objArrPara[37].Value = Convert.ToDateTime(p_objRecord.m_dtmNextCheckeDate_dat);
                objArrPara[38].Value = p_objRecord.m_strCheckDoctorID;
                // status_int takes the record's own value here, whereas
                // m_lngUpdateChildHealthRecord always writes 1.
                objArrPara[39].Value = p_objRecord.m_intStatus_int;
                objArrPara[40].Value = p_objRecord.m_intWeightContrast_int;
                objArrPara[41].Value = p_objRecord.m_strCheckage_vchr;
                objArrPara[42].Value = p_objRecord.m_intComplexion_int;
                objArrPara[43].Value = p_objRecord.m_strComplexion_vchr;
                objArrPara[44].Value = p_objRecord.m_intSkin_int;
                objArrPara[45].Value = p_objRecord.m_intBregma_h_int;
                objArrPara[46].Value = p_objRecord.m_intBregma_v_int;
                objArrPara[47].Value = p_objRecord.m_intEyes_int;
                objArrPara[48].Value = p_objRecord.m_intEars_int;
                objArrPara[49].Value = p_objRecord.m_intHeartlung_int;
                objArrPara[50].Value = p_objRecord.m_intSinkfattiness_int;
                objArrPara[51].Value = p_objRecord.m_intLimbs_int;
                objArrPara[52].Value = p_objRecord.m_strLimbs_vchr;
                objArrPara[53].Value = p_objRecord.m_intWalk_int;
                objArrPara[54].Value = p_objRecord.m_strWalk_vchr;
                objArrPara[55].Value = p_objRecord.m_strRachitis_chr;
                objArrPara[56].Value = p_objRecord.m_intActivity_int;
                objArrPara[57].Value = p_objRecord.m_intVitamind_int;
                objArrPara[58].Value = p_objRecord.m_intGrowthevaluate_int;
                objArrPara[59].Value = p_objRecord.m_intIllness_int;
                objArrPara[60].Value = p_objRecord.m_intReferrals_int;
                objArrPara[61].Value = p_objRecord.m_strReferralsreason_vchr;
                objArrPara[62].Value = p_objRecord.m_strReferralsorganiz_vchr;
                objArrPara[63].Value = p_objRecord.m_strGuide_chr;
                objArrPara[64].Value = p_objRecord.m_intGrowthevaluate_social_int;
                objArrPara[65].Value = p_objRecord.m_strChildillness_chr;
                objArrPara[66].Value = p_objRecord.m_strChildill_pneumonia_vchr;
                objArrPara[67].Value = p_objRecord.m_strChildill_laxness_vchr;
                objArrPara[68].Value = p_objRecord.m_strChildill_trauma_vchr;
                objArrPara[69].Value = p_objRecord.m_strChildill_other_vchr;
                objArrPara[70].Value = p_objRecord.m_intAllergy_int;
                objArrPara[71].Value = p_objRecord.m_strAllergy_vchr;
                objArrPara[72].Value = p_objRecord.m_strRachitisymptom_chr;
                objArrPara[73].Value = p_objRecord.m_intAnusgenitalia_int;
                objArrPara[74].Value = p_objRecord.m_strAnusgenitalia_vchr;
                objArrPara[75].Value = p_objRecord.m_intUmbilicalregion_int;
                objArrPara[76].Value = p_objRecord.m_strUmbilicalregion_vchr;
                objArrPara[77].Value = p_objRecord.m_intBuildgrowthgraded_int;
                objArrPara[78].Value = p_objRecord.m_strEyes_vchr;
                objArrPara[79].Value = p_objRecord.m_strEARS_vchr;
                objArrPara[80].Value = p_objRecord.m_intLiverSpleen_int;
                objArrPara[81].Value = p_objRecord.m_strEntryPersonName_vchr;
                objArrPara[82].Value = p_objRecord.m_dblHEADCIRCUMFERENCE_INT;
                objArrPara[83].Value = p_objRecord.m_strFEEDINGPATTERNSCODE_CHR;
                objArrPara[84].Value = p_objRecord.m_strISADDSOLIDFOOD_CHR;
                objArrPara[85].Value = p_objRecord.m_strFAMILIESSIGNATURE_VCHR;
                objArrPara[86].Value = p_objRecord.m_strZYJK_chr;
                // The last parameter is the where-clause key. Because index 0 also writes
                // seqid_int and both come from m_lngSeqId, the row's key stays the same.
                objArrPara[87].Value = p_objRecord.m_lngSeqId;
                long lngRowAffected = 0;
                // The result of lngExecuteParameterSQL becomes the method's return value.
                // lngRowAffected is filled but not examined, so this code gives an id that matches
                // no row no separate result of its own.
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRowAffected, objArrPara);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                // Any failure in conversion or execution is logged and reported as 0. This catch
                // does not call ContextUtil.SetAbort, so with the exception swallowed, the
                // AutoComplete attribute sees a normal return.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = 0;
            }
            finally
            {
                // Setting the parameter to null only drops this method's local reference; the
                // caller's object is unaffected.
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Updates the main check columns of one row, forcing status_int to 1, and then inserts a
        /// snapshot of the same values plus the entry person's id into t_cs_childchecked_history.
        /// It returns the insert's result on full success, the update's result if that was zero or
        /// less, the privilege result if the call is refused, and 0 for null input or an exception.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateChildHealthRecord(IPrincipal p_objPrivilege, clsChildHealthChecked_VO p_objRecord)
        {
            long lngRes = 0;
            // As in the _gb variant, null input returns 0 without reaching the privilege check.
            if (p_objRecord == null)
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngUpdateChildHealthRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Here seqid_int appears only in the where clause, for 41 markers in all: 40 set
                // values and the key. contrastevaluate_int comes before status_int, so index 38
                // carries the weight contrast and index 39 the status.
                string strSql = @"update t_cs_childhealthchecked
   set inhabitantcode_chr = ?,
       checkeddate_dat    = ?,
       avoirdupois_int    = ?,
       avoirdupoisgraded_vchr  = ?,
       stature_int        = ?,
       staturegraded_vchr      = ?,
       headsize_int       = ?,
       seathigh_int       = ?,
       chestsize_int      = ?,
       nutrition_vchr     = ?,
       skin_vchr          = ?,
       lymph_vchr         = ?,
       healthximen_int    = ?,
       lefteye_int        = ?,
       righteye_int       = ?,
       leftear_vchr       = ?,
       rightear_vchr      = ?,
       toothcount_int     = ?,
       caries_int         = ?,
       nose_vchr          = ?,
       pharynx_vchr       = ?,
       tonsil_vchr        = ?,
       chest_vchr         = ?,
       heart_vchr         = ?,
       lung_vchr          = ?,
       sinkfattiness_vchr = ?,
       liver_vchr         = ?,
       spleen_vchr        = ?,
       genitalia_vchr     = ?,
       language_vchr      = ?,
       action_vchr        = ?,
       hematin_int        = ?,
       alkal_int          = ?,
       other_vchr         = ?,
       feed_chr           = ?,
       care_vchr          = ?,
       nextcheckedate_dat = ?,
       checkdoctor_chr    = ?,
       contrastevaluate_int =?,
       status_int         = ?,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objArrPara = null;
                // 41 parameters match the 41 markers of this update; the insert below also needs
                // 41 but in another order.
                objHRPTableService.CreateDatabaseParameter(41, out objArrPara);
                objArrPara[0].Value = p_objRecord.m_strInhabitantCode_chr;
                objArrPara[1].DbType = DbType.DateTime;
                // A null or empty date string is stored as NULL instead of being converted, so
                // only a non-empty string that fails to parse throws and turns the result into 0.
                if (string.IsNullOrEmpty(p_objRecord.m_strCheckedDate_dat))
                {
                    objArrPara[1].Value = DBNull.Value;
                }
                else
                {
                    objArrPara[1].Value = Convert.ToDateTime(p_objRecord.m_strCheckedDate_dat);
                }
                objArrPara[2].Value = p_objRecord.m_dblAvoirdupois_int;
                objArrPara[3].Value = p_objRecord.m_strAvoirdupoisGraded;
                objArrPara[4].Value = p_objRecord.m_intStature_int;
                objArrPara[5].Value = p_objRecord.m_strStatureGraded;
                objArrPara[6].Value = p_objRecord.m_intHeadSize_int;
                objArrPara[7].Value = p_objRecord.m_intSeatHigh_int;
                objArrPara[8].Value = p_objRecord.m_intChestSize_int;
                objArrPara[9].Value = p_objRecord.m_strNutrition_vchr;
                objArrPara[10].Value = p_objRecord.m_strSkin_vchr;
                objArrPara[11].Value = p_objRecord.m_strLYMPH_VCHR;
                objArrPara[12].Value = p_objRecord.m_strHead_vchr;
                objArrPara[13].Value = p_objRecord.m_dblLeftEye_int;
                objArrPara[14].Value = p_objRecord.m_dblRightEye_int;
                objArrPara[15].Value = p_objRecord.m_strLeftEar_vchr;
                objArrPara[16].Value = p_objRecord.m_strRightEar_vchr;
                objArrPara[17].Value = p_objRecord.m_intToothCount_int;
                objArrPara[18].Value = p_objRecord.m_intCaries_int;
                objArrPara[19].Value = p_objRecord.m_strNose_vchr;
                objArrPara[20].Value = p_objRecord.m_strPharynx_vchr;
                objArrPara[21].Value = p_objRecord.m_strTonsil_vchr;
                objArrPara[22].Value = p_objRecord.m_strChest_vchr;
                objArrPara[23].Value = p_objRecord.m_strHeart_vchr;
                objArrPara[24].Value = p_objRecord.m_strLung_vchr;
                objArrPara[25].Value = p_objRecord.m_strSinkFattiness_vchr;
                objArrPara[26].Value = p_objRecord.m_strLiver_vchr;
                objArrPara[27].Value = p_objRecord.m_strSpleen_vchr;
                objArrPara[28].Value = p_objRecord.m_strGenitalia_vchr;
                objArrPara[29].Value = p_objRecord.m_strLanguage_vchr;
                objArrPara[30].Value = p_objRecord.m_strAction_vchr;
                objArrPara[31].Value = p_objRecord.m_dblHematin_int;
                objArrPara[32].Value = p_objRecord.m_dblAlkal_int;
                objArrPara[33].Value = p_objRecord.m_strOther_vchr;
                objArrPara[34].Value = p_objRecord.m_strFeed_chr;
                objArrPara[35].Value = p_objRecord.m_strCare_vchr;
                objArrPara[36].DbType = DbType.DateTime;
                // The next-check date follows the same rule: empty becomes NULL, and a non-empty
                // string must parse as a date.
                if (string.IsNullOrEmpty(p_objRecord.m_strNextCheckeDate_dat))
                {
                    objArrPara[36].Value = DBNull.Value;
                }
                else
                {
                    objArrPara[36].Value = Convert.ToDateTime(p_objRecord.m_strNextCheckeDate_dat);
                }
                objArrPara[37].Value = p_objRecord.m_strCheckDoctorID;
                objArrPara[38].Value = p_objRecord.m_intWeightContrast_int;
                // status_int is always set to 1 here, whatever the record's m_intStatus_int holds.
                // An update on a row that m_lngDelChildHealthRecord marked 0 therefore sets it
                // back to 1.
                objArrPara[39].Value = 1;
                objArrPara[40].Value = p_objRecord.m_lngSeqId;
                long lngRowAffected = 0;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRowAffected, objArrPara);
                // A non-positive update result returns before the history insert, so a history row
                // is only attempted after the update reported success.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The history insert lists 41 columns for 41 markers, in a different order from
                // the update: contrastevaluate_int comes sixth. Its seqid_int is taken from the
                // same record, which ties the snapshot to the row just updated.
                strSql = @"insert into t_cs_childchecked_history
                            (seqid_int, inhabitantcode_chr, checkeddate_dat, avoirdupois_int, avoirdupoisgraded_vchr, 
                            contrastevaluate_int, stature_int, staturegraded_vchr, headsize_int, seathigh_int, chestsize_int, 
                            nutrition_vchr, skin_vchr, lymph_vchr, healthximen_vchr, lefteye_int, righteye_int, leftear_vchr, 
                            rightear_vchr, toothcount_int, caries_int, nose_vchr, pharynx_vchr, tonsil_vchr, chest_vchr, 
                            heart_vchr, lung_vchr, sinkfattiness_vchr, liver_vchr, spleen_vchr, genitalia_vchr, language_vchr, 
                            action_vchr, hematin_int, alkal_int, other_vchr, feed_chr, care_vchr, nextcheckedate_dat, 
                            checkdoctor_chr,modifyuserid_chr)
                           values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // A fresh array is built because the insert's column order differs from the
                // update's; reusing the old values would put them in the wrong columns.
                objArrPara = null;
                objHRPTableService.CreateDatabaseParameter(41, out objArrPara);
                objArrPara[0].Value = p_objRecord.m_lngSeqId;
                objArrPara[1].Value = p_objRecord.m_strInhabitantCode_chr;
                objArrPara[2].DbType = DbType.DateTime;
                if (string.IsNullOrEmpty(p_objRecord.m_strCheckedDate_dat))
                {
                    objArrPara[2].Value = DBNull.Value;
                }
                else
                {
                    objArrPara[2].Value = Convert.ToDateTime(p_objRecord.m_strCheckedDate_dat);
                }
                objArrPara[3].Value = p_objRecord.m_dblAvoirdupois_int;
                objArrPara[4].Value = p_objRecord.m_strAvoirdupoisGraded;
                // Index 5 is contrastevaluate_int in the insert's column order, so the weight
                // contrast sits right after the weight grade here rather than near the end as in
                // the update.
                objArrPara[5].Value = p_objRecord.m_intWeightContrast_int;
                objArrPara[6].Value = p_objRecord.m_intStature_int;
                objArrPara[7].Value = p_objRecord.m_strStatureGraded;
                objArrPara[8].Value = p_objRecord.m_intHeadSize_int;
                objArrPara[9].Value = p_objRecord.m_intSeatHigh_int;
                objArrPara[10].Value = p_objRecord.m_intChestSize_int;
                objArrPara[11].Value = p_objRecord.m_strNutrition_vchr;
                objArrPara[12].Value = p_objRecord.m_strSkin_vchr;
                objArrPara[13].Value = p_objRecord.m_strLYMPH_VCHR;
                objArrPara[14].Value = p_objRecord.m_strHead_vchr;
                objArrPara[15].Value = p_objRecord.m_dblLeftEye_int;
                objArrPara[16].Value = p_objRecord.m_dblRightEye_int;
                objArrPara[17].Value = p_objRecord.m_strLeftEar_vchr;
                objArrPara[18].Value = p_objRecord.m_strRightEar_vchr;
                objArrPara[19].Value = p_objRecord.m_intToothCount_int;
                objArrPara[20].Value = p_objRecord.m_intCaries_int;
                objArrPara[21].Value = p_objRecord.m_strNose_vchr;
                objArrPara[22].Value = p_objRecord.m_strPharynx_vchr;
                objArrPara[23].Value = p_objRecord.m_strTonsil_vchr;
                objArrPara[24].Value = p_objRecord.m_strChest_vchr;
                objArrPara[25].Value = p_objRecord.m_strHeart_vchr;
                objArrPara[26].Value = p_objRecord.m_strLung_vchr;
                objArrPara[27].Value = p_objRecord.m_strSinkFattiness_vchr;
                objArrPara[28].Value = p_objRecord.m_strLiver_vchr;
                objArrPara[29].Value = p_objRecord.m_strSpleen_vchr;
                objArrPara[30].Value = p_objRecord.m_strGenitalia_vchr;
                objArrPara[31].Value = p_objRecord.m_strLanguage_vchr;
                objArrPara[32].Value = p_objRecord.m_strAction_vchr;
                objArrPara[33].Value = p_objRecord.m_dblHematin_int;
                objArrPara[34].Value = p_objRecord.m_dblAlkal_int;
                objArrPara[35].Value = p_objRecord.m_strOther_vchr;
                objArrPara[36].Value = p_objRecord.m_strFeed_chr;
                objArrPara[37].Value = p_objRecord.m_strCare_vchr;
                objArrPara[38].DbType = DbType.DateTime;
                if (string.IsNullOrEmpty(p_objRecord.m_strNextCheckeDate_dat))
                {
                    objArrPara[38].Value = DBNull.Value;
                }
                else
                {
                    objArrPara[38].Value = Convert.ToDateTime(p_objRecord.m_strNextCheckeDate_dat);
                }
                objArrPara[39].Value = p_objRecord.m_strCheckDoctorID;
                // modifyuserid_chr receives the entry person's id, recording who made this change
                // alongside the snapshot of the values.
                objArrPara[40].Value = p_objRecord.m_strEntryPersonID_chr;
                // The insert's result overwrites the update's, so a positive return means both
                // statements reported success.
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRowAffected, objArrPara);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                // Because the exception is caught here, AutoComplete on its own would vote to
                // commit on return. SetAbort votes to abort the COM+ context instead, so when the
                // component runs in a transaction, an update already made is rolled back along
                // with the failed insert.
                ContextUtil.SetAbort();
                lngRes = 0;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Marks the row with the given id as removed by setting status_int to 0 instead of
        /// deleting it. An id of 0 returns 0 without the privilege check or any database call.
        /// </summary>
        [AutoComplete]
        public long m_lngDelChildHealthRecord(IPrincipal p_objPrivilege,long p_lngSeqId)
        {
            long lngRes = 0;
            if (p_lngSeqId == 0)
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngDelChildHealthRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Only the status flag and modify_dat change; every other column keeps its value,
                // so m_lngUpdateChildHealthRecord can set the row back to 1.
                string strSql = "update t_cs_childhealthchecked set status_int = ?,modify_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objArrPara = null;
                objHRPTableService.CreateDatabaseParameter(2, out objArrPara);
                // The first parameter is the status value written, 0 for removed; the second is
                // the key in the where clause.
                objArrPara[0].Value = 0;
                objArrPara[1].Value = p_lngSeqId;
                long lngRowAffected = 0;
                // The return value is the table service's result for this statement; the
                // affected-row count is not checked, so an id with no matching row gets no result
                // of its own here.
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngRowAffected, objArrPara);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                // lngRes is not reset in this catch, so after an exception the method returns
                // whatever value it held at that point. If execution itself threw, that is the
                // positive privilege result.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Loads every active lab-check row for one inhabitant code from t_cs_childhealthcheckedlab
        /// into an array of value objects. The array stays null when the code is empty, the
        /// privilege check refuses, the query fails or no rows match. A positive return with a null
        /// array therefore means the query ran but found nothing.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChildHealthLabCheck(IPrincipal p_objPrincipal, string p_strInhabitantId, out clsChildHealthLabCheck_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            // An empty or null inhabitant id returns 0 with a null array, before any privilege
            // check.
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngGetChildHealthLabCheck");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Only rows with status_int 1 are selected, which is why each object's status is
                // set to 1 below instead of being read from the row.
                string strSql = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.checkdate_dat,
       t.liver_vchr,
       t.hbsag_vchr,
       t.hbs_vchr,
       t.hbeag_vchr,
       t.hbe_vchr,
       t.hbc_vchr,
       t.hematin_int,
       t.alkal_int,
       t.plumbum_int,
       t.zinc_int,
       t.iron_int,
       t.copper_int,
       t.autunite_int,
       t.mang_int,
       t.sel_int,
       t.other_vchr,
       t.status_int
  from t_cs_childhealthcheckedlab t
 where t.inhabitantcode_chr = ?
   and t.status_int = 1";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objArrPara = null;
                objHRPTableService.CreateDatabaseParameter(1, out objArrPara);
                // The single marker binds to the inhabitant code, so the code is passed as a
                // parameter value rather than joined into the SQL text.
                objArrPara[0].Value = p_strInhabitantId;
                DataTable objTable = null;
                // lngGetDataTableWithParameters fills objTable. All three conditions must hold
                // before the array is allocated, so three matching rows give an array of length 3
                // and zero rows leave it null.
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out objTable, objArrPara);
                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    p_objRecordArr = new clsChildHealthLabCheck_VO[objTable.Rows.Count];
                    DataRow objRow = null;
                    clsChildHealthLabCheck_VO objRecord = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objRecord = new clsChildHealthLabCheck_VO();
                        objRow = objTable.Rows[i];
                        // seqid_int is converted without a DBNull check, unlike the measurement
                        // columns below.
                        objRecord.m_lngSeqId = Convert.ToInt64(objRow["seqid_int"]);
                        objRecord.m_strINHABITANTCODE_CHR = objRow["inhabitantcode_chr"].ToString();
                        // Dates are returned as yyyy-MM-dd text, which drops any time part; a NULL
                        // date becomes an empty string.
                        objRecord.m_strCHECKDATE_DAT = objRow["checkdate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["checkdate_dat"]).ToString("yyyy-MM-dd") : "";
                        objRecord.m_strLIVER_VCHR = objRow["liver_vchr"].ToString();
                        objRecord.m_strHBSAG_VCHR = objRow["hbsag_vchr"].ToString();
                        objRecord.m_strHBS_VCHR = objRow["hbs_vchr"].ToString();
                        objRecord.m_strHBEAG_VCHR = objRow["hbeag_vchr"].ToString();
                        objRecord.m_strHBE_VCHR = objRow["hbe_vchr"].ToString();
                        objRecord.m_strHBC_VCHR = objRow["hbc_vchr"].ToString();
                        // hematin_int is read as a single-precision value, while the other
                        // measurements are read as double. NULL in any of them becomes 0, so the
                        // caller sees a missing value and a measured 0 the same way.
                        objRecord.m_fltHEMATIN_INT = objRow["hematin_int"] != DBNull.Value ? Convert.ToSingle(objRow["hematin_int"]) : 0;
                        objRecord.m_dblALKAL_INT = objRow["alkal_int"] != DBNull.Value ? Convert.ToDouble(objRow["alkal_int"]) : 0;
                        objRecord.m_dblPLUMBUM_INT = objRow["plumbum_int"] != DBNull.Value ? Convert.ToDouble(objRow["plumbum_int"]) : 0;
                        objRecord.m_dblZINC_INT = objRow["zinc_int"] != DBNull.Value ? Convert.ToDouble(objRow["zinc_int"]) : 0;
                        objRecord.m_dblIRON_INT = objRow["iron_int"] != DBNull.Value ? Convert.ToDouble(objRow["iron_int"]) : 0;
                        objRecord.m_dblCOPPER_INT = objRow["copper_int"] != DBNull.Value ? Convert.ToDouble(objRow["copper_int"]) : 0;
                        objRecord.m_dblAUTUNITE_INT = objRow["autunite_int"] != DBNull.Value ? Convert.ToDouble(objRow["autunite_int"]) : 0;
                        objRecord.m_dblMANG_INT = objRow["mang_int"] != DBNull.Value ? Convert.ToDouble(objRow["mang_int"]) : 0;
                        objRecord.m_dblSEL_INT = objRow["sel_int"] != DBNull.Value ? Convert.ToDouble(objRow["sel_int"]) : 0;
                        objRecord.m_strOTHER_VCHR = objRow["other_vchr"].ToString();
                        // The status is set to 1 without reading the row, because the where clause
                        // already limits results to status_int 1.
                        objRecord.m_intSTATUS_INT = 1;
                        p_objRecordArr[i] = objRecord;
                    }
                }
            }
            catch (Exception objEx)
            {
                // If a conversion fails partway through, the error is logged and lngRes keeps the
                // query's result. The array keeps the objects already built, with null in the
                // slots not yet filled.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Setting the string parameter to null affects only this method's copy of the
                // reference.
                p_strInhabitantId = null;
            }
            return lngRes;
        }
    }
}
