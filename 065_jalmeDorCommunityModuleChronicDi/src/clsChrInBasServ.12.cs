/*
 * Reads and writes stroke follow-up visit records for residents, plus one lookup of hypertension
 * drug rows, through parameterized SQL run by clsHRPTableService. Every public method first calls
 * m_lngCheckCallPrivilege and returns its code unchanged when that code is zero or less, before
 * any database work. The insert and update methods write t_cs_strokevisitrecord and then append a
 * copy of the same values to t_cs_strokevisit_history under the same seqid_int. Deletion is a soft
 * delete that sets status_int from 1 to 0, and every read and update here filters on status_int =
 * 1, so a deleted record no longer appears. Records are exchanged as clsNCZVisitRecordVO objects
 * whose dates travel as strings: they are parsed on the way in and formatted on the way out.
 */
using System;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    public partial class clsChrInBasServ : clsMiddleTierBase
    {
        #region 添加--根据上一次的报表记录,添加一个新的对象
        /// <summary>
        /// 添加--根据上一次的报表记录,添加一个新的对象
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngMainSeqId"></param>
        /// <returns>1:success,其他或异常为错误</returns>
        [AutoComplete]
        public long m_lngInsertNCZVisitRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO p_objRecord, out long p_lngMainSeqId)
        {
            // The id output starts at 0, so a failed privilege check or a failed sequence fetch
            // returns with no id. If the first insert reports failure without throwing, the method
            // returns at that step and the id assigned above stays set, so callers must judge
            // success by the return value.
            p_lngMainSeqId = 0;
            long lngRes = 0;

            // The class and method names passed as strings identify this call to the privilege
            // check. A result of zero or less ends the method here, with nothing written.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngInsertNCZVisitRecord");
            if (lngRes <= 0) return lngRes;

            // The statement has 28 columns and 28 positional ? markers. Values bind by array
            // index, not by name, so objPar[i] must follow the column order in the SQL text
            // exactly.
            try
            {
                //定义SQL
                string strSQLRole = "insert into t_cs_strokevisitrecord\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   status_int,\r\n   recorddate_dat,\r\n   nextrecordate_dat,\r\n   recorddocname_vchr,\r\n   visittype_int,\r\n   strokesymptom_chr,\r\n   strokesymptom_vchr,\r\n   complication_chr,\r\n   sign_blutdruck_sbp_vchr,\r\n   sign_blutdruck_dbp_vchr,\r\n   sign_pulstar_vchr,\r\n   sign_breathe_vchr,\r\n   takemedicine_chr,\r\n   takemedicine_reason_chr,\r\n   takemedicine_reason_vchr,\r\n   nondrugtherapy_chr,\r\n   visitclassify_int,\r\n   doctoradvice_chr,\r\n   doctoradvice_check_chr,\r\n   referrals_int,\r\n   referralsreason_vchr,\r\n   referralsorganiz_vchr,\r\n   referralsaim_chr,\r\n   referralsaim_vchr,\r\n   acceptmanage_int"+
",entryperson_vchr)\r\nvalues\r\n  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                int intseqId = 0;

                // Takes the next value of the shared sequence seq_cs_public. That same number
                // becomes seqid_int in both the main row and the history row, which is what ties
                // the two rows together.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out intseqId);
                if (lngRes <= 0) return lngRes;

                // The new id goes to the caller before either insert runs; the catch below sets
                // p_lngMainSeqId back to 0 when a later step throws.
                p_lngMainSeqId = intseqId;

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPar = null;
                // Allocates a parameter array sized to the 28 placeholders, indexed 0 to 27.
                // Adding a column means changing this count, the SQL text and the bindings
                // together.
                objHRPServ.CreateDatabaseParameter(28, out objPar);
                objPar[0].Value = p_lngMainSeqId;
                objPar[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objPar[2].Value = p_objRecord.m_intSTATUS_INT;
                // DateTime.Parse uses the current culture and throws on a null or unparseable
                // string. The exception lands in the catch, which resets the id to 0, aborts the
                // transaction and returns 0.
                objPar[3].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);//RECORDDATE_DAT
                objPar[4].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);//NEXTRECORDATE_DAT
                objPar[5].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                objPar[6].Value = p_objRecord.m_intVISITTYPE_INT;
                objPar[7].Value = p_objRecord.m_strSTROKESYMPTOM_CHR;
                objPar[8].Value = p_objRecord.m_strSTROKESYMPTOM_VCHR;
                objPar[9].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objPar[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                objPar[11].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                objPar[12].Value = p_objRecord.m_strSIGN_PULSTAR_VCHR;
                objPar[13].Value = p_objRecord.m_strSIGN_BREATHE_VCHR;
                // The VO carries this field as an int although the column name ends in _chr. The
                // database column receives the integer value.
                objPar[14].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                objPar[15].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
                objPar[16].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                objPar[17].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                objPar[18].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                objPar[19].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                objPar[20].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                objPar[21].Value = p_objRecord.m_intREFERRALS_INT;
                objPar[22].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                objPar[23].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                objPar[24].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                objPar[25].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
                objPar[26].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                // The main table gets the entry person as its last value. Only the history insert
                // below also records an operator id.
                objPar[27].Value = p_objRecord.m_strEntryPersonName_vchr;

                long lngEffectRows = -1;
                // The affected-row count is read but not checked for this insert. Only the
                // execution code decides whether the method continues to the history insert.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQLRole, out lngEffectRows, objPar);
                if (lngRes <= 0) return lngRes;

                #region 添加一个新的 记录到新的一个历史表中
                //定义SQL
                string strSQLRoleHis = "insert into t_cs_strokevisit_history\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   recorddate_dat,\r\n   nextrecordate_dat,\r\n   recorddocname_vchr,\r\n   visittype_int,\r\n   strokesymptom_chr,\r\n   strokesymptom_vchr,\r\n   complication_chr,\r\n   sign_blutdruck_sbp_vchr,\r\n   sign_blutdruck_dbp_vchr,\r\n   sign_pulstar_vchr,\r\n   sign_breathe_vchr,\r\n   takemedicine_chr,\r\n   takemedicine_reason_chr,\r\n   takemedicine_reason_vchr,\r\n   nondrugtherapy_chr,\r\n   visitclassify_int,\r\n   doctoradvice_chr,\r\n   doctoradvice_check_chr,\r\n   referrals_int,\r\n   referralsreason_vchr,\r\n   referralsorganiz_vchr,\r\n   referralsaim_chr,\r\n   referralsaim_vchr,\r\n   acceptmanage_int"+
",entryperson_vchr,operatorid_chr)\r\nvalues\r\n  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // The history table has no status_int column, so from here every binding shifts
                // down by one index compared with the main insert. For example, the record date is
                // index 3 above but index 2 here, and index 27 now carries m_strOPERATORID_CHR.
                // Code copied between the two blocks must take this shift into account.
                objPar = null;
                objHRPServ.CreateDatabaseParameter(28, out objPar);
                objPar[0].Value = p_lngMainSeqId;
                objPar[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objPar[2].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
                objPar[3].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
                objPar[4].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                objPar[5].Value = p_objRecord.m_intVISITTYPE_INT;
                objPar[6].Value = p_objRecord.m_strSTROKESYMPTOM_CHR;
                objPar[7].Value = p_objRecord.m_strSTROKESYMPTOM_VCHR;
                objPar[8].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objPar[9].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                objPar[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                objPar[11].Value = p_objRecord.m_strSIGN_PULSTAR_VCHR;
                objPar[12].Value = p_objRecord.m_strSIGN_BREATHE_VCHR;
                objPar[13].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                objPar[14].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
                objPar[15].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                objPar[16].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                objPar[17].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                objPar[18].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                objPar[19].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                objPar[20].Value = p_objRecord.m_intREFERRALS_INT;
                objPar[21].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                objPar[22].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                objPar[23].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                objPar[24].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
                objPar[25].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                objPar[26].Value = p_objRecord.m_strEntryPersonName_vchr;
                objPar[27].Value = p_objRecord.m_strOPERATORID_CHR;

                // This result becomes the method's return value. Only the exception path calls
                // SetAbort, so a failure code returned without an exception is passed straight
                // back to the caller.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQLRoleHis, out lngEffectRows, objPar);
                #endregion

                objPar = null;
                // Releases the table service once both statements have run on the normal path.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception exp)
            {
                clsLogText objLogger = new clsLogText();
                //记录异常
                objLogger.LogError(exp);
                objLogger = null;
                p_lngMainSeqId = 0;
                lngRes = 0;
                // Votes to abort the surrounding COM+ transaction, so a main row written before an
                // exception in the history step is not committed through this call.
                ContextUtil.SetAbort();
            }
            finally
            {
                // Nulling the parameter only clears this method's local reference; the caller's VO
                // object is untouched.
                p_objRecord = null;
            }
            return lngRes;
        }
        #endregion

        #region 添加--保存更新记录
        /// <summary>
        /// 添加--保存更新记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns>1:success,其他或异常为错误</returns>
        [AutoComplete]
        public long m_lngUpdateNCZVisitRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO p_objRecord)
        {
            long lngRes = 0;

            // The privilege check runs before any SQL is built. A non-positive code is returned as
            // is.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateNCZVisitRecord");
            if (lngRes <= 0) return lngRes;

            // The update sets 28 columns from the VO and then matches on two more values, 30
            // placeholders in total. It also stamps modify_dat with the database clock (sysdate),
            // and it touches only a row with status_int = 1, so a soft-deleted record cannot be
            // edited here.
            try
            {
                //定义SQL
                string strSQLRole = "update t_cs_strokevisitrecord t\r\n   set seqid_int                = ?,\r\n       inhabitantcode_chr       = ?,\r\n       status_int               = ?,\r\n       recorddate_dat           = ?,\r\n       nextrecordate_dat        = ?,\r\n       recorddocname_vchr       = ?,\r\n       visittype_int            = ?,\r\n       strokesymptom_chr        = ?,\r\n       strokesymptom_vchr       = ?,\r\n       complication_chr         = ?,\r\n       sign_blutdruck_sbp_vchr  = ?,\r\n       sign_blutdruck_dbp_vchr  = ?,\r\n       sign_pulstar_vchr        = ?,\r\n       sign_breathe_vchr        = ?,\r\n       takemedicine_chr         = ?,\r\n       takemedicine_reason_chr  = ?,\r\n       takemedicine_reason_vchr = ?,\r\n       nondrugtherapy_chr       = ?,\r\n       visitclassify_int        = ?,\r\n       doctoradvice_chr         = ?,\r\n       doctoradvice_check_chr   = ?,\r\n       referrals_int            = ?,\r\n       referralsreason_vchr     = ?,\r\n       referralsorganiz_vchr    = ?,\r\n       referralsaim_chr         = ?,\r\n       referralsaim_vchr        = ?,\r\n       acceptmanage_int         = ?,\r\n       entryperson_vchr         = ? ,modify_dat = sysdate\r\n where t.seqid_int = ?\r\n and t.inhabitantcode_chr = ?\r\n and t.status_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPar = null;
                objHRPServ.CreateDatabaseParameter(30, out objPar);
                // Index 0 and index 28 both take m_lngSEQID_INT, and index 29 repeats the
                // inhabitant code. For seq 42 and code X, the statement sets seqid_int to 42 and
                // updates only where seqid_int = 42 and the code is X, so the key is rewritten
                // with its own value.
                objPar[0].Value = p_objRecord.m_lngSEQID_INT;
                objPar[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                // Status is written from the VO. A VO carrying 0 here would hide the row from
                // every reader in this class, just as the delete does.
                objPar[2].Value = p_objRecord.m_intSTATUS_INT;
                // Same culture-dependent parse as in the insert; an invalid date string goes to
                // the catch and the method returns 0.
                objPar[3].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);//RECORDDATE_DAT
                objPar[4].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);//NEXTRECORDATE_DAT
                objPar[5].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                objPar[6].Value = p_objRecord.m_intVISITTYPE_INT;
                objPar[7].Value = p_objRecord.m_strSTROKESYMPTOM_CHR;
                objPar[8].Value = p_objRecord.m_strSTROKESYMPTOM_VCHR;
                objPar[9].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objPar[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                objPar[11].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                objPar[12].Value = p_objRecord.m_strSIGN_PULSTAR_VCHR;
                objPar[13].Value = p_objRecord.m_strSIGN_BREATHE_VCHR;
                objPar[14].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                objPar[15].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
                objPar[16].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                objPar[17].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                objPar[18].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                objPar[19].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                objPar[20].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                objPar[21].Value = p_objRecord.m_intREFERRALS_INT;
                objPar[22].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                objPar[23].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                objPar[24].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                objPar[25].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
                objPar[26].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                objPar[27].Value = p_objRecord.m_strEntryPersonName_vchr;
                objPar[28].Value = p_objRecord.m_lngSEQID_INT;
                objPar[29].Value = p_objRecord.m_strINHABITANTCODE_CHR;

                long lngEffectRows = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQLRole, out lngEffectRows, objPar);
                // A successful execution that matched no row is turned into failure. A wrong
                // inhabitant code or an already deleted record gives lngRes 0, and the method
                // returns before the history insert runs.
                if (lngRes > 0 && lngEffectRows <= 0) lngRes = 0;
                if (lngRes <= 0) return lngRes;

                #region 在历史表中添加一条新的相同的历史记录
                //定义SQL
                string strSQLRoleHis = "insert into t_cs_strokevisit_history\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   recorddate_dat,\r\n   nextrecordate_dat,\r\n   recorddocname_vchr,\r\n   visittype_int,\r\n   strokesymptom_chr,\r\n   strokesymptom_vchr,\r\n   complication_chr,\r\n   sign_blutdruck_sbp_vchr,\r\n   sign_blutdruck_dbp_vchr,\r\n   sign_pulstar_vchr,\r\n   sign_breathe_vchr,\r\n   takemedicine_chr,\r\n   takemedicine_reason_chr,\r\n   takemedicine_reason_vchr,\r\n   nondrugtherapy_chr,\r\n   visitclassify_int,\r\n   doctoradvice_chr,\r\n   doctoradvice_check_chr,\r\n   referrals_int,\r\n   referralsreason_vchr,\r\n   referralsorganiz_vchr,\r\n   referralsaim_chr,\r\n   referralsaim_vchr,\r\n   acceptmanage_int"+
",entryperson_vchr,operatorid_chr)\r\nvalues\r\n  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // Same shifted 28-value layout as the history insert in the add method. Each
                // successful save appends one more history row for the same seqid_int, so the
                // history table holds one row per save.
                objPar = null;
                objHRPServ.CreateDatabaseParameter(28, out objPar);
                objPar[0].Value = p_objRecord.m_lngSEQID_INT;
                objPar[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objPar[2].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
                objPar[3].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
                objPar[4].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                objPar[5].Value = p_objRecord.m_intVISITTYPE_INT;
                objPar[6].Value = p_objRecord.m_strSTROKESYMPTOM_CHR;
                objPar[7].Value = p_objRecord.m_strSTROKESYMPTOM_VCHR;
                objPar[8].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objPar[9].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                objPar[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                objPar[11].Value = p_objRecord.m_strSIGN_PULSTAR_VCHR;
                objPar[12].Value = p_objRecord.m_strSIGN_BREATHE_VCHR;
                objPar[13].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                objPar[14].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
                objPar[15].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                objPar[16].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                objPar[17].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                objPar[18].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                objPar[19].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                objPar[20].Value = p_objRecord.m_intREFERRALS_INT;
                objPar[21].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                objPar[22].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                objPar[23].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                objPar[24].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
                objPar[25].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                objPar[26].Value = p_objRecord.m_strEntryPersonName_vchr;
                objPar[27].Value = p_objRecord.m_strOPERATORID_CHR;

                // The history insert's code is the final result. An exception here reaches the
                // catch, which aborts the transaction so the preceding update is not committed.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQLRoleHis, out lngEffectRows, objPar);
                #endregion

                objPar = null;
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception exp)
            {
                clsLogText objLogger = new clsLogText();
                //记录异常
                objLogger.LogError(exp);
                objLogger = null;
                // Any exception gives 0, whichever step failed.
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Clears only the local reference to the caller's VO.
                p_objRecord = null;
            }
            return lngRes;
        }
        #endregion

        #region 删除--说明一下(status_int字段用到了)
        /// <summary>
        /// 删除--说明一下(status_int字段用到了)
        /// </summary> 
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strSeqID">p_strSeqID</param>
        /// <returns>1:success,其他或异常为错误</returns>
        [AutoComplete]
        public long m_lngDeleteNCZVisitRecord(IPrincipal p_objPrincipal, long p_strSeqID)
        {
            long lngRes = 0;

            // Privilege failure is returned before the statement runs.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDeleteNCZVisitRecord");
            if (lngRes <= 0) return lngRes;

            // A soft delete: status_int goes from 1 to 0 and modify_dat is set to sysdate. The
            // match is on seqid_int alone, with no inhabitant code. Because of the status_int = 1
            // condition, a second call for the same id matches no row. No history row is written.
            try
            {
                //定义SQL
                string strSQLRole = @"update t_cs_strokevisitrecord t
                                       set t.status_int = 0,modify_dat = sysdate
                                     where t.seqid_int = ?
                                       and t.status_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPar = null;
                objHRPServ.CreateDatabaseParameter(1, out objPar);
                objPar[0].Value = p_strSeqID;
                long lngEffectRows = 0;
                // The affected-row count is not examined, so the return value is just the
                // execution code and does not show whether a row actually changed.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQLRole, out lngEffectRows, objPar);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception exp)
            {
                // The catch only logs. It neither resets lngRes nor calls SetAbort, so lngRes
                // keeps whatever value it held when the exception was thrown.
                clsLogText objLogger = new clsLogText();
                //记录异常
                objLogger.LogError(exp);
                objLogger = null;
            }
            finally
            {
                // Resets the local copy of the id only; it has no effect on the caller.
                p_strSeqID = 0;
            }
            return lngRes;
        }
        #endregion

        #region 查找医生填写的随访日期集合
        /// <summary>
        /// 查找医生填写的随访日期集合
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_strVisitDateArr"></param>
        /// <returns>1:success,0:fail,其他或异常为错误</returns>
        [AutoComplete]
        public long m_lngGetNCZVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strVisitDateArr)
        {
            // The output array starts null and stays null unless rows are found.
            p_strVisitDateArr = null;
            long lngRes = 0;
            // An empty or null inhabitant id returns 0 at once, before the privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID)) return lngRes;


            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetNCZVisitDateList");
            if (lngRes <= 0) return lngRes;

            try
            {
                // Only active visits are listed, ordered by record date from earliest to latest.
                string strSQL = @"select recorddate_dat  from t_cs_strokevisitrecord t
                                    where t.inhabitantcode_chr = ?
                                      and t.status_int = 1
                                order by t.recorddate_dat";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParameterArr = null;

                objHRPServ.CreateDatabaseParameter(1, out objParameterArr);

                objParameterArr[0].Value = p_strInhabitantID;

                DataTable dtbRes = null;

                // The table service is disposed right after the query, before the rows are read,
                // since the rows are already held in dtbRes.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbRes, objParameterArr);

                objParameterArr = null;
                objHRPServ.Dispose();
                objHRPServ = null;

                //保证返回结果
                if (lngRes > 0 && dtbRes != null && dtbRes.Rows.Count > 0)
                {
                    p_strVisitDateArr = new string[dtbRes.Rows.Count];
                    DataRow dr = null;
                    for (int i = 0; i < dtbRes.Rows.Count; i++)
                    {
                        dr = dtbRes.Rows[i];
                        // Each date is formatted to the minute, so a stored time of 10:05:30 is
                        // returned as 10:05. A DBNull in this column makes Convert.ToDateTime
                        // throw, and the method then ends in the catch with a partly filled array.
                        p_strVisitDateArr[i] = Convert.ToDateTime(dr[0]).ToString("yyyy-MM-dd HH:mm");
                    }
                }
            }
            catch (Exception exp)
            {
                // The catch logs and keeps lngRes. Any array already built stays in the output.
                clsLogText objLogger = new clsLogText();
                //记录异常
                objLogger.LogError(exp);
                objLogger = null;
            }
            finally
            {
                p_strInhabitantID = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据医生填写的随访日期查找随访记录信息
        /// <summary>
        /// 根据医生填写的随访日期查找随访记录信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_strVisitDate"></param>
        /// <param name="p_objRecord"></param>
        /// <returns>1:success,0:fail,其他或异常为错误</returns>
        [AutoComplete]
        public long m_lngGetNCZVisitRecordByVisitDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strVisitDate, out jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO p_objRecord)
        {
            // The record output is null unless exactly this path fills it.
            p_objRecord = null;

            long lngRes = 0;
            // Both the inhabitant id and the visit date must be non-empty. Otherwise the method
            // returns 0 before the privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID) || string.IsNullOrEmpty(p_strVisitDate)) return lngRes;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetNCZVisitRecordByVisitDate");
            if (lngRes <= 0) return lngRes;

            // The query matches recorddate_dat by exact equality among active records, so the date
            // text must convert to the stored value down to the second.
            try
            {
                //定义SQL
                string strSQL = @"select seqid_int,
       inhabitantcode_chr,
       status_int,
       recorddate_dat,
       nextrecordate_dat,
       recorddocname_vchr,
       visittype_int,
       strokesymptom_chr,
       strokesymptom_vchr,
       complication_chr,
       sign_blutdruck_sbp_vchr,
       sign_blutdruck_dbp_vchr,
       sign_pulstar_vchr,
       sign_breathe_vchr,
       takemedicine_chr,
       takemedicine_reason_chr,
       takemedicine_reason_vchr,
       nondrugtherapy_chr,
       visitclassify_int,
       doctoradvice_chr,
       doctoradvice_check_chr,
       referrals_int,
       referralsreason_vchr,
       referralsorganiz_vchr,
       referralsaim_chr,
       referralsaim_vchr,
       acceptmanage_int,
       entryperson_vchr 
  from t_cs_strokevisitrecord t
  where t.inhabitantcode_chr = ? and t.recorddate_dat = ?
  and t.status_int =1";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParameterArr = null;

                objHRPServ.CreateDatabaseParameter(2, out objParameterArr);

                objParameterArr[0].Value = p_strInhabitantID;
                // The type is set to DateTime explicitly so the converted value goes to the
                // database as a date, not as text.
                objParameterArr[1].DbType = DbType.DateTime;
                // Convert.ToDateTime parses using the current culture. Text it cannot parse
                // throws, and the catch then returns 0 with a null record.
                objParameterArr[1].Value = Convert.ToDateTime(p_strVisitDate);

                DataTable dtbRes = null;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbRes, objParameterArr);

                objParameterArr = null;
                objHRPServ.Dispose();
                objHRPServ = null;

                //保证返回结果
                if (lngRes > 0 && dtbRes != null && dtbRes.Rows.Count > 0)
                {
                    DataRow dr = dtbRes.Rows[0];
                    p_objRecord = new jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO();

                    // Column lookup in a DataTable is case-insensitive, so "seqid_int".ToUpper()
                    // (SEQID_INT) and the lowercase "entryperson_vchr" further down both find
                    // their columns.
                    p_objRecord.m_lngSEQID_INT = Convert.ToInt64(dr["seqid_int".ToUpper()].ToString().Trim());
                    p_objRecord.m_strINHABITANTCODE_CHR = dr["INHABITANTCODE_CHR"].ToString().Trim();
                    // Integer columns are read by trimming the text and converting it. A DBNull
                    // becomes an empty string, which Convert.ToInt32 rejects, so any null integer
                    // column sends the read to the catch, and the method returns 0 with no record.
                    p_objRecord.m_intSTATUS_INT = Convert.ToInt32(dr["STATUS_INT"].ToString().Trim());
                    // Dates come back to the second, in yyyy-MM-dd HH:mm:ss, a format that
                    // DateTime.Parse in the insert and update methods accepts again.
                    p_objRecord.m_strRECORDDATE_DAT = Convert.ToDateTime(dr["RECORDDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    p_objRecord.m_strNEXTRECORDATE_DAT = Convert.ToDateTime(dr["NEXTRECORDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    p_objRecord.m_strRECORDDOCNAME_VCHR = dr["RECORDDOCNAME_VCHR"].ToString().Trim();
                    p_objRecord.m_intVISITTYPE_INT = Convert.ToInt32(dr["VISITTYPE_INT"].ToString().Trim());
                    p_objRecord.m_strSTROKESYMPTOM_CHR = dr["STROKESYMPTOM_CHR"].ToString().Trim();
                    p_objRecord.m_strSTROKESYMPTOM_VCHR = dr["STROKESYMPTOM_VCHR"].ToString().Trim();
                    p_objRecord.m_strCOMPLICATION_CHR = dr["COMPLICATION_CHR"].ToString().Trim();
                    p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = dr["SIGN_BLUTDRUCK_SBP_VCHR"].ToString().Trim();
                    p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = dr["SIGN_BLUTDRUCK_DBP_VCHR"].ToString().Trim();
                    p_objRecord.m_strSIGN_PULSTAR_VCHR = dr["SIGN_PULSTAR_VCHR"].ToString().Trim();
                    p_objRecord.m_strSIGN_BREATHE_VCHR = dr["SIGN_BREATHE_VCHR"].ToString().Trim();
                    // The VO holds this medication flag as an int, so a non-numeric stored value
                    // fails the same way as the other integer columns.
                    p_objRecord.m_intTAKEMEDICINE_CHR = Convert.ToInt32(dr["TAKEMEDICINE_CHR"].ToString().Trim());
                    p_objRecord.m_strTAKEMEDICINE_REASON_CHR = dr["TAKEMEDICINE_REASON_CHR"].ToString().Trim();
                    p_objRecord.m_strTAKEMEDICINE_REASON_VCHR = dr["TAKEMEDICINE_REASON_VCHR"].ToString().Trim();
                    p_objRecord.m_strNONDRUGTHERAPY_CHR = dr["NONDRUGTHERAPY_CHR"].ToString().Trim();
                    p_objRecord.m_intVISITCLASSIFY_INT = Convert.ToInt32(dr["VISITCLASSIFY_INT"].ToString().Trim());
                    p_objRecord.m_strDOCTORADVICE_CHR = dr["DOCTORADVICE_CHR"].ToString().Trim();
                    p_objRecord.m_strDOCTORADVICE_CHECK_CHR = dr["DOCTORADVICE_CHECK_CHR"].ToString().Trim();
                    p_objRecord.m_intREFERRALS_INT = Convert.ToInt32(dr["REFERRALS_INT"].ToString().Trim());
                    p_objRecord.m_strREFERRALSREASON_VCHR = dr["REFERRALSREASON_VCHR"].ToString().Trim();
                    p_objRecord.m_strREFERRALSORGANIZ_VCHR = dr["REFERRALSORGANIZ_VCHR"].ToString().Trim();
                    p_objRecord.m_strREFERRALSAIM_CHR = dr["REFERRALSAIM_CHR"].ToString().Trim();
                    p_objRecord.m_strREFERRALSAIM_VCHR = dr["REFERRALSAIM_VCHR"].ToString().Trim();
                    p_objRecord.m_intACCEPTMANAGE_INT = Convert.ToInt32(dr["ACCEPTMANAGE_INT"].ToString().Trim());
                    // Text columns are trimmed; a DBNull in one of them yields an empty string
                    // rather than an error.
                    p_objRecord.m_strEntryPersonName_vchr = dr["entryperson_vchr"].ToString().Trim();
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogger = new clsLogText();
                //记录异常
                objLogger.LogError(exp);
                objLogger = null;
                // On any exception the partly built record is discarded and 0 is returned.
                p_objRecord = null;
                lngRes = 0;
            }
            finally
            {
                // Clears only the local parameter copies.
                p_strVisitDate = null;
                p_strInhabitantID = null;
            }
            return lngRes;
        }
        #endregion





        
                #region 高血压主表服药情况药表

        #region 根据老人编号,查询高血压主表服药情况药表记录
        /// <summary>
        /// 根据老人编号,查询高血压主表服药情况药表记录
        /// </summary> 
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_strDrugSeqID"></param>
        /// <param name="p_objVisitRecordEidtDrugArr">主表服药情况药表接口</param>
        /// <returns>1:success,其他或异常为错误</returns>
        [AutoComplete]
        public long m_lngGetGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, ref jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr)
        {
            // Unlike the visit readers, this method does no empty-input check; the privilege check
            // comes first.
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetGXYVisitRecordEidtDrug");
            if (lngRes <= 0) return lngRes;

            // Rows are matched on seqid_int, not seqdrugid_int, even though the parameter is named
            // as a drug sequence id. Only active drug rows (status_int = 1) are returned.
            string strSQL = @"select seqid_int,
                                       seqdrugid_int,
                                       inhabitantcode_chr,
                                       status_int,
                                       drugname_vchr,
                                       drupfrequency_vchr,
                                       drupdoseunit_vchr,
                                       drugdoseones_vchr,
                                       drugdosetotal_vhcr,
                                       druguseage_vchr,
                                       drugreactions_int,
                                       drugreactions_vchr,drugdate_vchr
                                  from t_cs_hypertensionrecord_drug t
                                  where t.inhabitantcode_chr = ?
                                  and t.seqid_int = ?
                                  and t.status_int = 1 ";
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParameterArr = null;

                objHRPServ.CreateDatabaseParameter(2, out objParameterArr);

                // Trim on a null inhabitant code throws. The catch only logs, so the method then
                // returns the privilege check's positive code and leaves the array as it was
                // passed in.
                objParameterArr[0].Value = p_strInhabitantCode.Trim();
                // The value stays a string. DbType tells the provider to bind it as a 64-bit
                // integer, so non-numeric text fails when the query runs.
                objParameterArr[1].DbType = DbType.Int64;
                objParameterArr[1].Value = p_strDrugSeqID;

                //定义表
                System.Data.DataTable dtbRes = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbRes, objParameterArr);

                objHRPServ.Dispose();
                objHRPServ = null;

                // The array is passed by ref. It is replaced when rows are found and set to null
                // when the query succeeds with none. It keeps the caller's contents when the query
                // fails or throws.
                if (lngRes > 0)
                {
                    int intRowsCount = dtbRes.Rows.Count;
                    if (intRowsCount > 0)
                    {
                        //给数组分配空间
                        p_objVisitRecordEidtDrugArr = new jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO[intRowsCount];
                        System.Data.DataRow dr = null;
                        jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO objVisitRecordDrug = null;
                        for (int i = 0; i < intRowsCount; i++)
                        {
                            dr = dtbRes.Rows[i];
                            objVisitRecordDrug = new jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO();
                            // Numeric columns map DBNull to 0. Convert.ToInt32 limits even the lng
                            // fields to the int range, so a larger stored number throws and the
                            // method ends in the catch with only part of the array filled.
                            objVisitRecordDrug.m_lngseqid_int = (dr["seqid_int".ToUpper()]) == DBNull.Value ? 0 : Convert.ToInt32(dr["seqid_int".ToUpper()]);
                            // Text columns use ToString, so a DBNull becomes an empty string
                            // rather than null.
                            objVisitRecordDrug.m_strInhabitantCode_chr = (dr["inhabitantcode_chr"]).ToString();
                            objVisitRecordDrug.m_intstatus_int = (dr["status_int"]) == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                            objVisitRecordDrug.m_lngseqdrugid_int = (dr["seqdrugid_int"]) == DBNull.Value ? 0 : Convert.ToInt32(dr["seqdrugid_int"]);
                            objVisitRecordDrug.m_strdrugname_vchr = (dr["drugname_vchr"]).ToString();
                            objVisitRecordDrug.m_strdrupfrequency_vchr = (dr["drupfrequency_vchr"]).ToString();
                            objVisitRecordDrug.m_strdrupdoseunit_vchr = (dr["drupdoseunit_vchr"]).ToString();
                            objVisitRecordDrug.m_strdrugdoseones_vchr = (dr["drugdoseones_vchr"]).ToString();
                            objVisitRecordDrug.m_strdrugdosetotal_vhcr = (dr["drugdosetotal_vhcr"]).ToString();
                            objVisitRecordDrug.m_strdruguseage_vchr = (dr["druguseage_vchr"]).ToString();
                            objVisitRecordDrug.m_intdrugreactions_int = (dr["drugreactions_int"]) == DBNull.Value ? 0 : Convert.ToInt32(dr["drugreactions_int"]);
                            objVisitRecordDrug.m_strdrugreactions_vchr = (dr["drugreactions_vchr"]).ToString();
                            // The drugdate_vchr column fills the VO field m_strdate_vchr.
                            objVisitRecordDrug.m_strdate_vchr = (dr["drugdate_vchr"]).ToString();
                            p_objVisitRecordEidtDrugArr[i] = objVisitRecordDrug;
                        }
                    }
                    else
                    {
                        p_objVisitRecordEidtDrugArr = null;
                    }
                }
            }
            catch (Exception exp)
            {
                // The catch logs only. lngRes keeps the last value it was given, and the array may
                // be partly filled.
                clsLogText objLogger = new clsLogText();
                //记录异常
                objLogger.LogError(exp);
                objLogger = null;
            }
            finally
            {
                // Nulling these parameters affects only this method's copies; the caller's
                // principal and code are unchanged.
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }
        #endregion

       
               #endregion

    }
}
