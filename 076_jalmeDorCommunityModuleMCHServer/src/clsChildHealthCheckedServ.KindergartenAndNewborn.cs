/*
 * Keeps child health records in the database through parameterized SQL sent to clsHRPTableService.
 * It updates a kindergarten checkup and writes its history row, marks a checkup by its key, and
 * reads the child appraisal table. It also loads newborn home visit records into view objects and
 * lists checkup dates for one inhabitant. Each method creates its own service object, so the
 * methods share no state and can be called in any order. Most methods first call
 * base.m_lngCheckCallPrivilege and return a result of zero or less straight away. Exceptions are
 * logged through clsLogText, and each method handles its return code in its own way.
 */
using System;
using jalmeDor;
using System.Data;
using System.Security.Principal;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsChildHealthCheckedServ : Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 更新幼儿体检信息
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngUpdateKinderChecked(IPrincipal p_objPrincipal, CommunitySystemVO.clsChildKinderCheck_VO p_objRecord)
        {
            // Overwrites the kindergarten checkup row named by m_lngSeqId, then appends a copy to
            // t_cs_kindergartencheck_history with the operator and sysdate. The two statements are
            // issued one after the other. Every exception is caught here, where the transaction
            // vote is set to abort and -1 is returned.
            long lngRes = 0;
            if (p_objRecord == null) { return lngRes; }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngUpdateKinderChecked");
            // A negative privilege result returns -1 and zero returns 0, so neither reaches the
            // update. The null-record check above returns 0 before any privilege check.
            if (lngRes <= 0) { return lngRes < 0 ? -1 : lngRes; }
            // The service is constructed outside the try block. An exception from this constructor
            // reaches the caller without being logged and without SetAbort.
            Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
            // The placeholders are positional. There are 46 in the SET list and one more for the
            // WHERE key, 47 in all. modify_dat comes from the database clock through sysdate and
            // takes no parameter.
            string strSQL = @"update t_cs_kindergartencheck
   set inhabitantcode_chr    = ?,
       checkeddate_dat       = ?,
       avoirdupois_int       = ?,
       avoirdupoisgraded     = ?,
       stature_int           = ?,
       staturegraded         = ?,
       skin_vchr             = ?,
       tonsil_vchr           = ?,
       lefteye_int           = ?,
       righteye_int          = ?,
       leftear_vchr          = ?,
       rightear_vchr         = ?,
       heart_vchr            = ?,
       lung_vchr             = ?,
       toothcount_int        = ?,
       cariestopleft_int     = ?,
       cariestopright_int    = ?,
       cariesbottomleft_int  = ?,
       cariesbottomright_int = ?,
       liver_vchr            = ?,
       spleen_vchr           = ?,
       genitalia_vchr        = ?,
       bodyother_vchr        = ?,
       sweat_chr             = ?,
       nightcry_chr          = ?,
       fantod_chr            = ?,
       healthximen_int       = ?,
       skull_vchr            = ?,
       kinskull_vchr         = ?,
       boll_vchr             = ?,
       kinrib_vchr           = ?,
       kinbreast             = ?,
       spine                 = ?,
       kinlimb               = ?,
       bangle                = ?,
       kinother              = ?,
       hematin_int           = ?,
       hbsag_vchr            = ?,
       liveraction_vchr      = ?,
       kinother2_vchr        = ?,
       doctoropinion_vchr    = ?,
       docid_chr             = ?,
       status_int            = ?,
       alkal_int             = ?,
       entryperson_chr       = ?,
       gbzam_int             = ?,modify_dat = sysdate
 where seqid_int = ?";
            try
            {
                IDataParameter[] objHRPParams = null;
                // The count must match the number of placeholders in strSQL. Values are bound by
                // array index, so each index has to follow the column order of the SET list
                // exactly.
                objHRPServ.CreateDatabaseParameter(47, out objHRPParams);
                objHRPParams[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                // Only the checkup date gets an explicit DbType. Every other parameter is given
                // just a Value.
                objHRPParams[1].DbType = DbType.DateTime;
                // DateTime.Parse uses the server culture. A null or unparseable date throws before
                // either statement runs, and the method then returns -1.
                objHRPParams[1].Value = DateTime.Parse(p_objRecord.m_strCHECKEDDATE_DAT);
                objHRPParams[2].Value = p_objRecord.m_dblAVOIRDUPOIS_INT;
                objHRPParams[3].Value = p_objRecord.m_strAVOIRDUPOISGRADED;
                objHRPParams[4].Value = p_objRecord.m_intSTATURE_INT;
                objHRPParams[5].Value = p_objRecord.m_strSTATUREGRADED;
                objHRPParams[6].Value = p_objRecord.m_strSKIN_VCHR;
                objHRPParams[7].Value = p_objRecord.m_strTONSIL_VCHR;
                objHRPParams[8].Value = p_objRecord.m_fltLEFTEYE_INT;
                objHRPParams[9].Value = p_objRecord.m_fltRIGHTEYE_INT;
                objHRPParams[10].Value = p_objRecord.m_strLEFTEAR_VCHR;
                objHRPParams[11].Value = p_objRecord.m_strRIGHTEAR_VCHR;
                objHRPParams[12].Value = p_objRecord.m_strHEART_VCHR;
                objHRPParams[13].Value = p_objRecord.m_strLUNG_VCHR;
                objHRPParams[14].Value = p_objRecord.m_intTOOTHCOUNT_INT;
                objHRPParams[15].Value = p_objRecord.m_intCARIESTOPLEFT_INT;
                objHRPParams[16].Value = p_objRecord.m_intCARIESTOPRIGHT_INT;
                objHRPParams[17].Value = p_objRecord.m_intCARIESBOTTOMLEFT_INT;
                objHRPParams[18].Value = p_objRecord.m_intCARIESBOTTOMRIGHT_INT;
                objHRPParams[19].Value = p_objRecord.m_strLIVER_VCHR;
                objHRPParams[20].Value = p_objRecord.m_strSPLEEN_VCHR;
                objHRPParams[21].Value = p_objRecord.m_strGENITALIA_VCHR;
                objHRPParams[22].Value = p_objRecord.m_strBODYOTHER_VCHR;
                objHRPParams[23].Value = p_objRecord.m_strSWEAT_CHR;
                objHRPParams[24].Value = p_objRecord.m_strNIGHTCRY_CHR;
                objHRPParams[25].Value = p_objRecord.m_strFANTOD_CHR;
                objHRPParams[26].Value = p_objRecord.m_intHEALTHXIMEN_INT;
                objHRPParams[27].Value = p_objRecord.m_strSKULL_VCHR;
                objHRPParams[28].Value = p_objRecord.m_strKINSKULL_VCHR;
                objHRPParams[29].Value = p_objRecord.m_strBOLL_VCHR;
                objHRPParams[30].Value = p_objRecord.m_strKINRIB_VCHR;
                objHRPParams[31].Value = p_objRecord.m_strKINBREAST;
                objHRPParams[32].Value = p_objRecord.m_strSPINE;
                objHRPParams[33].Value = p_objRecord.m_strKINLIMB;
                objHRPParams[34].Value = p_objRecord.m_strBANGLE;
                objHRPParams[35].Value = p_objRecord.m_strKINOTHER;
                objHRPParams[36].Value = p_objRecord.m_fltHEMATIN_INT;
                objHRPParams[37].Value = p_objRecord.m_strHBSAG_VCHR;
                objHRPParams[38].Value = p_objRecord.m_strLIVERACTION_VCHR;
                objHRPParams[39].Value = p_objRecord.m_strKINOTHER2_VCHR;
                objHRPParams[40].Value = p_objRecord.m_strDOCTOROPINION_VCHR;
                objHRPParams[41].Value = p_objRecord.m_strDOCID_CHR;
                // Index 42 is status_int. It is set to the constant 1 whatever the record holds.
                objHRPParams[42].Value = 1;
                objHRPParams[43].Value = p_objRecord.m_intALKAL_INT;
                objHRPParams[44].Value = p_objRecord.m_strEntryPersonID_chr;
                objHRPParams[45].Value = p_objRecord.m_intGBZAM_INT;
                // The row key goes last because the WHERE placeholder is the last one in the
                // statement.
                objHRPParams[46].Value = p_objRecord.m_lngSeqId;

                long lngRowsAffected = -1;
                // lngRowsAffected is not read here. This lngRes is overwritten by the history
                // insert, so the update's own result code never reaches the caller.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objHRPParams);

                // The history insert also has 47 placeholders: the 40 in the four full rows plus
                // seven more. status_int is not in its column list. operatedate_dat is filled by
                // sysdate, so it needs no parameter.
                strSQL = @"insert into t_cs_kindergartencheck_history
  (seqid_int,
   inhabitantcode_chr,
   checkeddate_dat,
   avoirdupois_int,
   avoirdupoisgraded,
   stature_int,
   staturegraded,
   skin_vchr,
   tonsil_vchr,
   lefteye_int,
   righteye_int,
   leftear_vchr,
   rightear_vchr,
   heart_vchr,
   lung_vchr,
   toothcount_int,
   cariestopleft_int,
   cariestopright_int,
   cariesbottomleft_int,
   cariesbottomright_int,
   liver_vchr,
   spleen_vchr,
   genitalia_vchr,
   bodyother_vchr,
   sweat_chr,
   nightcry_chr,
   fantod_chr,
   healthximen_int,
   skull_vchr,
   kinskull_vchr,
   boll_vchr,
   kinrib_vchr,
   kinbreast,
   spine,
   kinlimb,
   bangle,
   kinother,
   hematin_int,
   hbsag_vchr,
   liveraction_vchr,
   kinother2_vchr,
   doctoropinion_vchr,
   docid_chr,
   alkal_int,entryperson_chr,operatorid_chr,operatedate_dat,gbzam_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?,?,?,sysdate,?)";

                // A new array is needed because the positions shift. seqid moves to index 0 and
                // status_int is dropped, so the inhabitant code goes from index 0 to 1 and the
                // doctor id from 41 to 42. alkal stays at 43, and gbzam moves from 45 to 46 once
                // the operator id takes 45.
                objHRPParams = null;
                objHRPServ.CreateDatabaseParameter(47, out objHRPParams);
                objHRPParams[0].Value =  p_objRecord.m_lngSeqId;
                objHRPParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objHRPParams[2].DbType = DbType.DateTime;
                // The same string is parsed again. If the parse for the update succeeded, this one
                // gets the same value, so the current row and the history row carry the same
                // checkup date.
                objHRPParams[2].Value = DateTime.Parse(p_objRecord.m_strCHECKEDDATE_DAT);
                objHRPParams[3].Value = p_objRecord.m_dblAVOIRDUPOIS_INT;
                objHRPParams[4].Value = p_objRecord.m_strAVOIRDUPOISGRADED;
                objHRPParams[5].Value = p_objRecord.m_intSTATURE_INT;
                objHRPParams[6].Value = p_objRecord.m_strSTATUREGRADED;
                objHRPParams[7].Value = p_objRecord.m_strSKIN_VCHR;
                objHRPParams[8].Value = p_objRecord.m_strTONSIL_VCHR;
                objHRPParams[9].Value = p_objRecord.m_fltLEFTEYE_INT;
                objHRPParams[10].Value = p_objRecord.m_fltRIGHTEYE_INT;
                objHRPParams[11].Value = p_objRecord.m_strLEFTEAR_VCHR;
                objHRPParams[12].Value = p_objRecord.m_strRIGHTEAR_VCHR;
                objHRPParams[13].Value = p_objRecord.m_strHEART_VCHR;
                objHRPParams[14].Value = p_objRecord.m_strLUNG_VCHR;
                objHRPParams[15].Value = p_objRecord.m_intTOOTHCOUNT_INT;
                objHRPParams[16].Value = p_objRecord.m_intCARIESTOPLEFT_INT;
                objHRPParams[17].Value = p_objRecord.m_intCARIESTOPRIGHT_INT;
                objHRPParams[18].Value = p_objRecord.m_intCARIESBOTTOMLEFT_INT;
                objHRPParams[19].Value = p_objRecord.m_intCARIESBOTTOMRIGHT_INT;
                objHRPParams[20].Value = p_objRecord.m_strLIVER_VCHR;
                objHRPParams[21].Value = p_objRecord.m_strSPLEEN_VCHR;
                objHRPParams[22].Value = p_objRecord.m_strGENITALIA_VCHR;
                objHRPParams[23].Value = p_objRecord.m_strBODYOTHER_VCHR;
                objHRPParams[24].Value = p_objRecord.m_strSWEAT_CHR;
                objHRPParams[25].Value = p_objRecord.m_strNIGHTCRY_CHR;
                objHRPParams[26].Value = p_objRecord.m_strFANTOD_CHR;
                objHRPParams[27].Value = p_objRecord.m_intHEALTHXIMEN_INT;
                objHRPParams[28].Value = p_objRecord.m_strSKULL_VCHR;
                objHRPParams[29].Value = p_objRecord.m_strKINSKULL_VCHR;
                objHRPParams[30].Value = p_objRecord.m_strBOLL_VCHR;
                objHRPParams[31].Value = p_objRecord.m_strKINRIB_VCHR;
                objHRPParams[32].Value = p_objRecord.m_strKINBREAST;
                objHRPParams[33].Value = p_objRecord.m_strSPINE;
                objHRPParams[34].Value = p_objRecord.m_strKINLIMB;
                objHRPParams[35].Value = p_objRecord.m_strBANGLE;
                objHRPParams[36].Value = p_objRecord.m_strKINOTHER;
                objHRPParams[37].Value = p_objRecord.m_fltHEMATIN_INT;
                objHRPParams[38].Value = p_objRecord.m_strHBSAG_VCHR;
                objHRPParams[39].Value = p_objRecord.m_strLIVERACTION_VCHR;
                objHRPParams[40].Value = p_objRecord.m_strKINOTHER2_VCHR;
                objHRPParams[41].Value = p_objRecord.m_strDOCTOROPINION_VCHR;
                objHRPParams[42].Value = p_objRecord.m_strDOCID_CHR;
                objHRPParams[43].Value = p_objRecord.m_intALKAL_INT;
                objHRPParams[44].Value = p_objRecord.m_strEntryPersonID_chr;
                // The operator id comes from the record the caller sent, not from p_objPrincipal.
                // The principal is used only for the privilege check.
                objHRPParams[45].Value = p_objRecord.m_strOPERATORID_CHR;
                objHRPParams[46].Value = p_objRecord.m_intGBZAM_INT;
                // This result becomes the method's return value.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objHRPParams);

                // The service is disposed only on this path, after both statements have run.
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            catch (Exception objEx)
            {

                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(objEx);
                lngRes = -1;
                // AutoComplete treats a method that returns normally as finished successfully.
                // Because the exception is caught here and the method returns normally, the abort
                // vote has to be cast explicitly.
                System.EnterpriseServices.ContextUtil.SetAbort();
            }
            finally
            {
                // Only the local copy of the reference is cleared. The caller's record object is
                // left as it was.
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除幼儿体检信息
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngDelKinderChecked(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            // A key of zero or less returns 0 without a privilege check or any database call.
            if (p_lngSeqId <= 0) { return lngRes; }

            try
            {
                // Here the privilege check runs inside the try, so an exception from it is logged.
                // A denial value is returned unchanged, so a negative result passes through as is
                // rather than being mapped to -1.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngDelKinderChecked");
                if (lngRes <= 0) { return lngRes; }

                // The row is not removed. The statement only writes status_int and stamps
                // modify_dat for the given key.
                string strSQL = @"update t_cs_kindergartencheck set status_int = ?,modify_dat = sysdate where seqid_int = ?";

                Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objHRPParams);
                // The value written is 1, the same constant the full update stores at index 42.
                objHRPParams[0].Value = 1;
                objHRPParams[1].Value = p_lngSeqId;
                long lngRowsAffected = -1;
                // The service's result code is returned. lngRowsAffected is not inspected, so a
                // key that matches no row is not reported separately from one that does.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objHRPParams);
            }
            catch (Exception objEx)
            {
                // The catch only logs. There is no SetAbort and lngRes is not reset, so an
                // exception after a positive privilege result still returns that positive value.
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取幼儿的成长评价信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtChildAppraise"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetChildAppraise(IPrincipal p_objPrincipal, out DataTable p_dtChildAppraise)
        {
            // lngRes starts at -1. If the service call throws before assigning it, the method
            // returns -1 and the out table stays null.
            p_dtChildAppraise = null; long lngRes = -1;
            // The query reads the whole table with no WHERE or ORDER BY. This method makes no
            // privilege check, so any caller gets every row.
            string strSQL = @" select t.id,
                                      t.monthage,
                                      t.fsd3,
                                      t.fsd2,
                                      t.fsd1,
                                      t.sd,
                                      t.zsd1,
                                      t.zsd2,
                                      t.zsd3,
                                      t.sex,
                                      t.type
                                 from t_cs_childappraise t";

            Base.HRPService.clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                // The query has no placeholders, so the parameterless fetch is used and no
                // parameter array is built.
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out p_dtChildAppraise);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // Only the reference is cleared. The service is not disposed on any path in this
                // method.
                objHRPServ = null;
            }
            return lngRes;
        }
        #region 新生儿家庭访视相关
        /// <summary>
        /// 新生儿家庭访视记录
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_mthGetNewbornHomeVisitRecord(IPrincipal p_objPrivilege, string p_strInhabitantID, ref CommunitySystemVO.clsNewbornHomeVisitRecord_VO[] p_objResultArr)
        {
            p_objResultArr = null;long lngRes = 0;
            // A null or empty inhabitant id returns 0 and leaves the result array null, before any
            // privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID)) { return lngRes; }
            try
            {
                // A denial or error from the privilege check returns that value as is, and the
                // array stays null.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_mthGetNewbornHomeVisitRecord");
                if (lngRes <= 0) { return lngRes; }

                // Only rows with status_int = 1 for this inhabitant are returned, in ascending
                // recorddate_dat order, so index 0 holds the earliest visit.
                string strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.status_int,
       t.fathername_vchr,
       t.fatherbirth_dat,
       t.fatherjobcode_vchr,
       t.fatherofficepc_vchr,
       t.fatherphone_vchr,
       t.mothername_vchr,
       t.motherbirth_dat,
       t.motherjobcode_vchr,
       t.motherofficepc_vchr,
       t.motherphone_vchr,
       t.bornweeks_vchr,
       t.gestationillness_chr,
       t.gestationillness_other_vchr,
       t.helpatlambingname_vchr,
       t.bornstate_int,
       t.bornstate_other_vchr,
       t.newbornchoke_int,
       t.newbornchoked_int,
       t.abnormality_int,
       t.abnormality_vchr,
       t.newbornhearcheck_int,
       t.newbornweight_vchr,
       t.newbornheight_vchr,
       t.feedmode_int,
       t.temperature_int,
       t.breathingrate_int,
       t.pulserate_int,
       t.complexion_int,
       t.complexion_other_vchr,
       t.bregma_h_int,
       t.bregma_v_int,
       t.bregmadevelopment_int,
       t.bregmadevelopmentqt_vchr,
       t.eyescheck_int,
       t.eyescheck_vchr,
       t.limbsactivty_int,
       t.limbsactivty_vchr,
       t.earscheck_int,
       t.earscheck_yc_vchr,
       t.neckmasses_int,
       t.neckmasses_vchr,
       t.nosecheck_int,
       t.nosecheck_yc_vchr,
       t.skincheck_int,
       t.skincheck_qt_vchr,
       t.mouth_int,
       t.mouth_vchr,
       t.anus_int,
       t.anus_vchr,
       t.heartlung_int,
       t.heartlung_vchr,
       t.genitalia_int,
       t.genitalia_vchr,
       t.sinkfattiness_int,
       t.sinkfattiness_vchr,
       t.vertebralcolumn_int,
       t.vertebralcolumn_vchr,
       t.umbilicalcord_int,
       t.umbilicalcord_vchr,
       t.referrals_int,
       t.referralsreason_vchr,
       t.referralsorganiz_vchr,
       t.guide_chr,
       t.recorddate_dat,
       t.nextaddr_vchr,
       t.nextdate_dat,
       t.recorddocname_vchr
  from t_cs_newbornhomevisitrecord t
 where t.inhabitantcode_chr = ?
   and t.status_int = 1
 order by t.recorddate_dat";
                Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null; objHRPServ.CreateDatabaseParameter(1, out objParams);
                // The id is trimmed before binding, so an id with spaces around it still matches
                // the stored code.
                objParams[0].Value = p_strInhabitantID.Trim();
                System.Data.DataTable dataResultTable = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dataResultTable,objParams);
                // Disposing here is fine for the mapping below because the DataTable has already
                // been filled.
                objHRPServ.Dispose();
                objHRPServ = null;
                // When the query succeeds but finds no rows, lngRes is positive and the array
                // stays null. Callers must check for null as well as for the return code.
                if (lngRes > 0 && dataResultTable != null)
                {
                    int intCount = dataResultTable.Rows.Count;
                    if (intCount > 0)
                    {
                        // There is one view object per row, in the same order as the query
                        // returned them.
                        p_objResultArr = new CommunitySystemVO.clsNewbornHomeVisitRecord_VO[intCount];
                        for (int i = 0; i < p_objResultArr.Length; i++)
                        {
                            p_objResultArr[i] = new CommunitySystemVO.clsNewbornHomeVisitRecord_VO();
                            // Only seqid_int is guarded against DBNull. A null in any numeric or
                            // date column below throws, and the exception is logged. The method
                            // then returns -1 with p_objResultArr set back to null.
                            p_objResultArr[i].m_lngSEQID = dataResultTable.Rows[i]["seqid_int"] != DBNull.Value ? Convert.ToInt64(dataResultTable.Rows[i]["seqid_int"]) : 0;
                            // DataRow lookup by column name ignores case, so the upper-case names
                            // here match the lower-case aliases in the SELECT.
                            p_objResultArr[i].m_strInhabitantCode_chr = dataResultTable.Rows[i]["INHABITANTCODE_CHR"].ToString().Trim();
                            p_objResultArr[i].m_intSTATUS_INT = Convert.ToInt32(dataResultTable.Rows[i]["STATUS_INT"].ToString().Trim());
                            p_objResultArr[i].m_strFATHERNAME_VCHR = dataResultTable.Rows[i]["FATHERNAME_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strFATHERBIRTH_DAT = Convert.ToDateTime(dataResultTable.Rows[i]["FATHERBIRTH_DAT"]);
                            p_objResultArr[i].m_strFATHERJOBCODE_VCHR = dataResultTable.Rows[i]["FATHERJOBCODE_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strFATHEROFFICEPC_VCHR = dataResultTable.Rows[i]["FATHEROFFICEPC_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strFATHERPHONE_VCHR = dataResultTable.Rows[i]["FATHERPHONE_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strMOTHERNAME_VCHR = dataResultTable.Rows[i]["MOTHERNAME_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strMOTHERBIRTH_DAT = Convert.ToDateTime(dataResultTable.Rows[i]["MOTHERBIRTH_DAT"]);
                            p_objResultArr[i].m_strMOTHERJOBCODE_VCHR = dataResultTable.Rows[i]["MOTHERJOBCODE_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strMOTHEROFFICEPC_VCHR = dataResultTable.Rows[i]["MOTHEROFFICEPC_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strMOTHERPHONE_VCHR = dataResultTable.Rows[i]["MOTHERPHONE_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strBORNWEEKS_VCHR = dataResultTable.Rows[i]["BORNWEEKS_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strGESTATIONILLNESS_CHR = dataResultTable.Rows[i]["GESTATIONILLNESS_CHR"].ToString().Trim();
                            p_objResultArr[i].m_strGESTATIONILLNESS_OTHER_VCHR = dataResultTable.Rows[i]["GESTATIONILLNESS_OTHER_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strHELPATLAMBINGNAME_VCHR = dataResultTable.Rows[i]["HELPATLAMBINGNAME_VCHR"].ToString().Trim();
                            // Unlike its neighbours this value is not trimmed. Convert.ToInt32 on
                            // a string already accepts spaces before and after the digits, so the
                            // result is the same.
                            p_objResultArr[i].m_intBORNSTATE_INT = Convert.ToInt32(dataResultTable.Rows[i]["BORNSTATE_INT"].ToString());
                            p_objResultArr[i].m_strBORNSTATE_OTHER_VCHR = dataResultTable.Rows[i]["BORNSTATE_OTHER_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intNEWBORNCHOKE_INT = Convert.ToInt32(dataResultTable.Rows[i]["NEWBORNCHOKE_INT"].ToString().Trim());
                            p_objResultArr[i].m_intNEWBORNCHOKED_INT = Convert.ToInt32(dataResultTable.Rows[i]["NEWBORNCHOKED_INT"].ToString().Trim());
                            p_objResultArr[i].m_intABNORMALITY_INT = Convert.ToInt32(dataResultTable.Rows[i]["ABNORMALITY_INT"].ToString().Trim());
                            p_objResultArr[i].m_strABNORMALITY_VCHR = dataResultTable.Rows[i]["ABNORMALITY_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intNEWBORNHEARCHECK_INT = Convert.ToInt32(dataResultTable.Rows[i]["NEWBORNHEARCHECK_INT"].ToString().Trim());
                            p_objResultArr[i].m_strNEWBORNWEIGHT_VCHR = dataResultTable.Rows[i]["NEWBORNWEIGHT_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strNEWBORNHEIGHT_VCHR = dataResultTable.Rows[i]["NEWBORNHEIGHT_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intFEEDMODE_INT = Convert.ToInt32(dataResultTable.Rows[i]["FEEDMODE_INT"].ToString().Trim());
                            // The temperature is converted from its string form under the server's
                            // current culture. A culture whose decimal separator is not the one in
                            // that text will fail to parse the value or read it wrongly.
                            p_objResultArr[i].m_fltTEMPERATURE_INT = Convert.ToSingle(dataResultTable.Rows[i]["TEMPERATURE_INT"].ToString().Trim());
                            p_objResultArr[i].m_intBREATHINGRATE_INT = Convert.ToInt32(dataResultTable.Rows[i]["BREATHINGRATE_INT"].ToString().Trim());
                            p_objResultArr[i].m_intPULSERATE_INT = Convert.ToInt32(dataResultTable.Rows[i]["PULSERATE_INT"].ToString().Trim());
                            p_objResultArr[i].m_intCOMPLEXION_INT = Convert.ToInt32(dataResultTable.Rows[i]["COMPLEXION_INT"].ToString().Trim());
                            p_objResultArr[i].m_strCOMPLEXION_OTHER_VCHR = dataResultTable.Rows[i]["COMPLEXION_OTHER_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intBREGMA_H_INT = Convert.ToInt32(dataResultTable.Rows[i]["BREGMA_H_INT"].ToString().Trim());
                            p_objResultArr[i].m_intBREGMA_V_INT = Convert.ToInt32(dataResultTable.Rows[i]["BREGMA_V_INT"].ToString().Trim());
                            p_objResultArr[i].m_intBREGMADEVELOPMENT_INT = Convert.ToInt32(dataResultTable.Rows[i]["BREGMADEVELOPMENT_INT"].ToString().Trim());
                            p_objResultArr[i].m_strBREGMADEVELOPMENTQT_VCHR = dataResultTable.Rows[i]["BREGMADEVELOPMENTQT_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intEYESCHECK_INT = Convert.ToInt32(dataResultTable.Rows[i]["EYESCHECK_INT"].ToString().Trim());
                            p_objResultArr[i].m_strEYESCHECK_VCHR = dataResultTable.Rows[i]["EYESCHECK_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intLIMBSACTIVTY_INT = Convert.ToInt32(dataResultTable.Rows[i]["LIMBSACTIVTY_INT"].ToString().Trim());
                            p_objResultArr[i].m_strLIMBSACTIVTY_VCHR = dataResultTable.Rows[i]["LIMBSACTIVTY_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intEARSCHECK_INT = Convert.ToInt32(dataResultTable.Rows[i]["EARSCHECK_INT"].ToString().Trim());
                            p_objResultArr[i].m_strEARSCHECK_YC_VCHR = dataResultTable.Rows[i]["EARSCHECK_YC_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intNECKMASSES_INT = Convert.ToInt32(dataResultTable.Rows[i]["NECKMASSES_INT"].ToString().Trim());
                            p_objResultArr[i].m_strNECKMASSES_VCHR = dataResultTable.Rows[i]["NECKMASSES_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intNOSECHECK_INT = Convert.ToInt32(dataResultTable.Rows[i]["NOSECHECK_INT"].ToString().Trim());
                            p_objResultArr[i].m_strNOSECHECK_YC_VCHR = dataResultTable.Rows[i]["NOSECHECK_YC_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intSKINCHECK_INT = Convert.ToInt32(dataResultTable.Rows[i]["SKINCHECK_INT"].ToString().Trim());
                            p_objResultArr[i].m_strSKINCHECK_QT_VCHR = dataResultTable.Rows[i]["SKINCHECK_QT_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intMOUTH_INT = Convert.ToInt32(dataResultTable.Rows[i]["MOUTH_INT"].ToString().Trim());
                            p_objResultArr[i].m_strMOUTH_VCHR = dataResultTable.Rows[i]["MOUTH_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intANUS_INT = Convert.ToInt32(dataResultTable.Rows[i]["ANUS_INT"].ToString().Trim());
                            p_objResultArr[i].m_strANUS_VCHR = dataResultTable.Rows[i]["ANUS_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intHEARTLUNG_INT = Convert.ToInt32(dataResultTable.Rows[i]["HEARTLUNG_INT"].ToString().Trim());
                            p_objResultArr[i].m_strHEARTLUNG_VCHR = dataResultTable.Rows[i]["HEARTLUNG_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intGENITALIA_INT = Convert.ToInt32(dataResultTable.Rows[i]["GENITALIA_INT"].ToString().Trim());
                            p_objResultArr[i].m_strGENITALIA_VCHR = dataResultTable.Rows[i]["GENITALIA_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intSINKFATTINESS_INT = Convert.ToInt32(dataResultTable.Rows[i]["SINKFATTINESS_INT"].ToString().Trim());
                            p_objResultArr[i].m_strSINKFATTINESS_VCHR = dataResultTable.Rows[i]["SINKFATTINESS_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intVERTEBRALCOLUMN_INT = Convert.ToInt32(dataResultTable.Rows[i]["VERTEBRALCOLUMN_INT"].ToString().Trim());
                            p_objResultArr[i].m_strVERTEBRALCOLUMN_VCHR = dataResultTable.Rows[i]["VERTEBRALCOLUMN_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intUMBILICALCORD_INT = Convert.ToInt32(dataResultTable.Rows[i]["UMBILICALCORD_INT"].ToString().Trim());
                            p_objResultArr[i].m_strUMBILICALCORD_VCHR = dataResultTable.Rows[i]["UMBILICALCORD_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_intREFERRALS_INT = Convert.ToInt32(dataResultTable.Rows[i]["REFERRALS_INT"].ToString().Trim());
                            p_objResultArr[i].m_strREFERRALSREASON_VCHR = dataResultTable.Rows[i]["REFERRALSREASON_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strREFERRALSORGANIZ_VCHR = dataResultTable.Rows[i]["REFERRALSORGANIZ_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strGUIDE_CHR = dataResultTable.Rows[i]["guide_chr"].ToString().Trim();
                            // The record and next-visit dates are converted from the column value
                            // directly, without going through a string.
                            p_objResultArr[i].m_dtmRECORDDATE_DAT = Convert.ToDateTime(dataResultTable.Rows[i]["RECORDDATE_DAT"]);
                            p_objResultArr[i].m_strNEXTADDR_VCHR = dataResultTable.Rows[i]["NEXTADDR_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_dtmNEXTDATE_DAT = Convert.ToDateTime(dataResultTable.Rows[i]["NEXTDATE_DAT"]);
                            p_objResultArr[i].m_strRECORDDOCNAME_VCHR = dataResultTable.Rows[i]["recorddocname_vchr"].ToString().Trim();

                        }
                    }
                }
            }
            catch (Exception objEx)
            {

                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(objEx);
                // The array is cleared so that a caller never receives a half-mapped result
                // together with -1.
                p_objResultArr = null;
                lngRes = -1;
            }
            finally
            {
                // Only the local parameter is cleared. The caller's string is not affected.
                p_strInhabitantID = null;
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 取幼儿体检日期列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetChildHealCheckDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strDateListArr)
        {
            p_strDateListArr = null;
            long lngRes = 0;
            // A null or empty id returns 0 with a null list, before the privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID)) { return lngRes; }
            // This reads t_cs_childhealthchecked, not the kindergarten table written above. There
            // is no ORDER BY, so the dates come back in whatever order the database returns them.
            string strSQL = @"select t.checkeddate_dat from t_cs_childhealthchecked t
                                     where t.inhabitantcode_chr = ?
                                       and t.status_int = 1";
            try
            {
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngGetChildHealCheckDateList");
                if (lngRes <= 0) { return lngRes; }

                Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null; objHRPServ.CreateDatabaseParameter(1, out objParams);
                // Unlike the newborn query, the id is bound without trimming, so an id with
                // surrounding spaces will not match the stored code.
                objParams[0].Value = p_strInhabitantID;
                DataTable dataResultTable = new DataTable();
                // The empty DataTable created above is replaced by the one this out parameter
                // returns.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dataResultTable, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
                // As in the newborn method, a successful query with no rows returns a positive
                // code with a null list.
                if (lngRes > 0 && dataResultTable.Rows.Count > 0)
                {
                    p_strDateListArr = new string[dataResultTable.Rows.Count];
                    DataRow dataRow = null;
                    for (int i = 0; i < dataResultTable.Rows.Count; i++)
                    {
                        dataRow = dataResultTable.Rows[i];
                        // The value goes to a string and back to a DateTime under the current
                        // culture, then is formatted as yyyy-MM-dd, which drops any time part. Two
                        // checkups on the same day give two identical entries, and a DBNull value
                        // gives an empty string that fails to convert.
                        p_strDateListArr[i] = Convert.ToDateTime(dataRow[0].ToString()).ToString("yyyy-MM-dd");
                    }
                }
            }
            catch (Exception objEx)
            {
                // The catch only logs and lngRes is not reset. If a row fails to convert partway
                // through, the list has already been allocated, so the caller gets a positive code
                // and a list whose entries after the failing row are null.
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // Clearing the parameter affects only this method's local copy.
                p_strInhabitantID = null;
            }
            return lngRes;
        }
    }
}
