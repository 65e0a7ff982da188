/*
 * Reads, inserts, updates and voids prenatal body-check records in t_cs_pregbodycheck, and reads
 * and inserts rows in t_cs_confinementcheck, as one part of the partial class
 * clsPregnantManageNewServ. Each public method first calls m_lngCheckCallPrivilege with its own
 * class and method name, and stops when that returns zero or less. The database work then goes
 * through a new clsHRPTableService with positional '?' parameters. No row is physically deleted:
 * the void methods set status_int to 0 and both reads return only rows with status_int = 1, so
 * that column is the state the methods share. Inserts first draw a key from the sequence
 * seq_cs_public through clsPublicRecordServ.m_lngGetSequence, then bind that key and the
 * value-object fields in column order; exceptions are logged through clsLogText and not rethrown.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;


namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// clsPregnantManageNewServ 对健康体检、孕期访视、高危管理、再次评估、产褥期访视 的操作
    /// </summary>
    public partial class clsPregnantManageNewServ : clsMiddleTierBase
    {
        #region 孕检体格检查
        /// <summary>
        /// Loads the first active body-check row for a main record into a clsPregBodyCheck_VO. It
        /// returns 0 without querying for a non-positive id, -1 when the privilege check fails, and
        /// otherwise whatever lngGetDataTableWithParameters returned. p_objRecord stays null unless
        /// that result is positive and at least one row came back. AutoComplete is the
        /// System.EnterpriseServices attribute that lets COM+ complete the transaction vote when
        /// the method returns without throwing.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 查询孕检体格检查记录
        /// </summary>
        /// <returns>失败返回 小于0的数，成功时返回查询到的记录数 如果成功记录不存在返回0</returns>
        public long m_lngGetPregBodyCheckRecord(IPrincipal p_objPrincipal, long p_lngMainSeqId, out clsPregBodyCheck_VO p_objRecord)
        {
            // The out record is cleared first, so the early returns and the no-row case all leave
            // it null.
            p_objRecord = null;
            long lngRes = 0;
            // A main sequence id of zero or less counts as nothing to look up and returns 0, the
            // same value the summary gives for a search that finds no record.
            if (p_lngMainSeqId <= 0) return lngRes;
            // The class and method names are passed as literal strings, so renaming this method
            // does not change which privilege is checked.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngGetPregBodyCheckRecord");
            // A failed check is mapped to -1 here, while the write methods below return the
            // check's own value unchanged.
            if (lngRes <= 0) return -1;
            try
            {
                // Only rows with status_int = 1 are selected, so rows voided by
                // m_lngDelPregBodyCheckById or m_lngDelPregBodyCheck, which set status 0, drop out
                // of this read. The left outer join adds the examiner's lastname_vchr by matching
                // scrutator_chr to empid_chr, and keeps the check row with a null name when no
                // employee matches.
                string strSQL = "select t.seqid_int,"
                    + " t.checkdate_dat,"
                    + " t.bloodpressure_vchr,"
                    + " t.bodyheight_int,"
                    + " t.bodyweight_int,"
                    + " t.growthsituation_chr,"
                    + " t.nutritionsituation_chr,"
                    + " t.consciousnesssituation_chr,"
                    + " t.skinsituation_chr,"
                    + " t.skinother_chr,"
                    + " t.lymphaden_chr,"
                    + " t.lymphadendes_chr,"
                    + " t.head_chr,"
                    + " t.headdes_chr,"
                    + " t.facialfeatures_chr,"
                    + " t.facialfeaturesdes_chr,"
                    + " t.resistance_chr,"
                    + " t.windpipe_chr,"
                    + " t.pypothyroid_chr,"
                    + " t.pypothyroiddes_chr,"
                    + " t.neckother_chr,"
                    + " t.chest_chr,"
                    + " t.chestdes_chr,"
                    + " t.nipple_chr,"
                    + " t.breathsound_chr,"
                    + " t.breathsounddes_chr,"
                    + " t.lungother_chr,"
                    + " t.heartrate_int,"
                    + " t.heartrhythm_chr,"
                    + " t.souffle_chr,"
                    + " t.souffledes_chr,"
                    + " t.heartother_chr,"
                    + " t.tenderness_chr,"
                    + " t.scar_chr,"
                    + " t.liver_chr,"
                    + " t.liverdes_chr,"
                    + " t.spleen_chr,"
                    + " t.spleendes_chr,"
                    + " t.edema_chr,"
                    + " t.camber_chr,"
                    + " t.camberdes_chr,"
                    + " t.spineother_chr,"
                    + " t.fourlimbs_chr,"
                    + " t.fourlimbsdes_chr,"
                    + " t.scrutator_chr,"
                    + " t.status_int,"
                    + " t.mainseqid_int,"
                    + " t.pudendumstatus_vchr,"
                    + " t.cuntfacade_vchr,"
                    + " t.cervicesstatus_vchr,"
                    + " t.uterusstation_vchr,"
                    + " t.accessories_vchr,"
                    + " t.spinousdiameter_int,"
                    + " t.externalconjugate_int,"
                    + " t.intercristaldiameter_int,"
                    + " t.biischialdiameter_int,"
                    + " a.lastname_vchr" 
                    + " from t_cs_pregbodycheck t" 
                    + " left outer join t_bse_employee a" 
                    + " on t.scrutator_chr = a.empid_chr" 
                    + " where t.status_int = 1 and t.mainseqid_int = ?";

                // Each call builds its own clsHRPTableService and parameter array; the methods in
                // this file share no connection or parameter objects.
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objIDPPatams = null;
                // One parameter is created for the single '?' in the WHERE clause; binding is by
                // position, so the count must equal the number of placeholders.
                objHRPSvr.CreateDatabaseParameter(1, out objIDPPatams);
                objIDPPatams[0].Value = p_lngMainSeqId;
                DataTable dtbResult;
                // lngRes is overwritten here, so from this point the return value reflects the
                // query, not the privilege check.
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, out dtbResult, objIDPPatams);
                objIDPPatams = null;
                objHRPSvr = null;
                // Only Rows[0] is mapped. The SQL has no ORDER BY, so when several active rows
                // share one main id, the row taken is whichever the database returns first.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecord = new clsPregBodyCheck_VO();
                    // The new VO is passed by ref, so the reference left in p_objRecord after this
                    // call is whatever m_mthChangeDRToVO leaves there.
                    clsDateChange.m_mthChangeDRToVO(dtbResult.Rows[0], ref p_objRecord);
                }
            }
            catch (Exception ex)
            {
                // After logging, lngRes keeps the last value assigned to it, either the privilege
                // result or the query result. If the exception came from the mapping step,
                // p_objRecord may already hold the new VO.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 增加孕检体格检查记录
        /// </summary>
        [AutoComplete]
        public long m_lngInsertPregBodyCheckRecord(IPrincipal p_objPrincipal, clsPregBodyCheck_VO p_objRecord, out long p_lngSeqId)
        {
            // Adds one body-check row under a newly drawn key. p_lngSeqId starts at 0 and is
            // filled by the sequence call before the insert runs, so it can hold a key even when
            // the insert itself then fails; check the return value before using the key.
            p_lngSeqId = 0;
            long lngRes = 0;
            // A null record returns 0 before any privilege check or database work.
            if (p_objRecord == null) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngInsertPregBodyCheckRecord");
            // Unlike the read above, a failed privilege check comes back as the check's own value,
            // not -1.
            if (lngRes <= 0) return lngRes;
            try
            {
                // Columns and placeholders must line up one to one: 56 columns and 56 '?' marks
                // (five groups of ten and one of six), bound by index 0 to 55 below. Adding a
                // column means adding its name here, adding a '?', raising the count passed to
                // CreateDatabaseParameter and binding it at the matching index.
                string strSQL =
                    "insert into t_cs_pregbodycheck" +
                    "  (seqid_int," +
                    "   checkdate_dat," +
                    "   bloodpressure_vchr," +
                    "   bodyheight_int," +
                    "   bodyweight_int," +
                    "   growthsituation_chr," +
                    "   nutritionsituation_chr," +
                    "   consciousnesssituation_chr," +
                    "   skinsituation_chr," +
                    "   skinother_chr," +
                    "   lymphaden_chr," +
                    "   lymphadendes_chr," +
                    "   head_chr," +
                    "   headdes_chr," +
                    "   facialfeatures_chr," +
                    "   facialfeaturesdes_chr," +
                    "   resistance_chr," +
                    "   windpipe_chr," +
                    "   pypothyroid_chr," +
                    "   pypothyroiddes_chr," +
                    "   neckother_chr," +
                    "   chest_chr," +
                    "   chestdes_chr," +
                    "   nipple_chr," +
                    "   breathsound_chr," +
                    "   breathsounddes_chr," +
                    "   lungother_chr," +
                    "   heartrate_int," +
                    "   heartrhythm_chr," +
                    "   souffle_chr," +
                    "   souffledes_chr," +
                    "   heartother_chr," +
                    "   tenderness_chr," +
                    "   scar_chr," +
                    "   liver_chr," +
                    "   liverdes_chr," +
                    "   spleen_chr," +
                    "   spleendes_chr," +
                    "   edema_chr," +
                    "   camber_chr," +
                    "   camberdes_chr," +
                    "   spineother_chr," +
                    "   fourlimbs_chr," +
                    "   fourlimbsdes_chr," +
                    "   scrutator_chr," +
                    "   status_int," +
                    "   mainseqid_int,"+

                    "   pudendumstatus_vchr,"+
                    "   cuntfacade_vchr,"+
                    "   cervicesstatus_vchr,"+
                    "   uterusstation_vchr,"+
                    "   accessories_vchr,"+
                    "   spinousdiameter_int,"+
                    "   externalconjugate_int,"+
                    "   intercristaldiameter_int,"+
                    "   biischialdiameter_int)"+


                    "values" +
                    "  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
                    "   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
                    "   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
                    "   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
                    "   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
                    "   ?, ?, ?, ?, ?, ?)";
                // The key is drawn from seq_cs_public, the same sequence name that
                // m_lngInsertConfinementCheck uses. A result of zero or less returns at once,
                // before any parameter is built or the table is touched.
                lngRes = CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngSeqId);
                if (lngRes <= 0) return lngRes;
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objIDPPatams = null;
                // Index 0 takes the new key, and indexes 1 to 55 follow the column list in order.
                objHRPSvr.CreateDatabaseParameter(56, out objIDPPatams);
                objIDPPatams[0].Value = p_lngSeqId;
                // A null or empty date string is stored as a null value. Otherwise the parameter
                // is typed DateTime and the string is parsed with DateTime.Parse, which follows
                // the server's current culture, so the same day-month text can read differently
                // under different settings. A string that cannot be parsed throws, and the catch
                // block returns -1.
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKDATE_DAT))
                {
                    objIDPPatams[1].Value = null;
                }
                else
                {
                    objIDPPatams[1].DbType = DbType.DateTime;
                    objIDPPatams[1].Value = System.DateTime.Parse(p_objRecord.m_strCHECKDATE_DAT);
                }
                objIDPPatams[2].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                objIDPPatams[3].Value = p_objRecord.m_dblBODYHEIGHT_INT;
                objIDPPatams[4].Value = p_objRecord.m_dblBODYWEIGHT_INT;
                objIDPPatams[5].Value = p_objRecord.m_strGROWTHSITUATION_CHR;
                objIDPPatams[6].Value = p_objRecord.m_strNUTRITIONSITUATION_CHR;
                objIDPPatams[7].Value = p_objRecord.m_strCONSCIOUSNESSSITUATION_CHR;
                objIDPPatams[8].Value = p_objRecord.m_strSKINSITUATION_CHR;
                objIDPPatams[9].Value = p_objRecord.m_strSKINOTHER_CHR;
                objIDPPatams[10].Value = p_objRecord.m_strLYMPHADEN_CHR;
                objIDPPatams[11].Value = p_objRecord.m_strLYMPHADENDES_CHR;
                objIDPPatams[12].Value = p_objRecord.m_strHEAD_CHR;
                objIDPPatams[13].Value = p_objRecord.m_strHEADDES_CHR;
                objIDPPatams[14].Value = p_objRecord.m_strFACIALFEATURES_CHR;
                objIDPPatams[15].Value = p_objRecord.m_strFACIALFEATURESDES_CHR;
                objIDPPatams[16].Value = p_objRecord.m_strRESISTANCE_CHR;
                objIDPPatams[17].Value = p_objRecord.m_strWINDPIPE_CHR;
                objIDPPatams[18].Value = p_objRecord.m_strPYPOTHYROID_CHR;
                objIDPPatams[19].Value = p_objRecord.m_strPYPOTHYROIDDES_CHR;
                objIDPPatams[20].Value = p_objRecord.m_strNECKOTHER_CHR;
                objIDPPatams[21].Value = p_objRecord.m_strCHEST_CHR;
                objIDPPatams[22].Value = p_objRecord.m_strCHESTDES_CHR;
                objIDPPatams[23].Value = p_objRecord.m_strNIPPLE_CHR;
                objIDPPatams[24].Value = p_objRecord.m_strBREATHSOUND_CHR;
                objIDPPatams[25].Value = p_objRecord.m_strBREATHSOUNDDES_CHR;
                objIDPPatams[26].Value = p_objRecord.m_strLUNGOTHER_CHR;
                objIDPPatams[27].Value = p_objRecord.m_intHEARTRATE_INT;
                objIDPPatams[28].Value = p_objRecord.m_strHEARTRHYTHM_CHR;
                objIDPPatams[29].Value = p_objRecord.m_strSOUFFLE_CHR;
                objIDPPatams[30].Value = p_objRecord.m_strSOUFFLEDES_CHR;
                objIDPPatams[31].Value = p_objRecord.m_strHEARTOTHER_CHR;
                objIDPPatams[32].Value = p_objRecord.m_strTENDERNESS_CHR;
                objIDPPatams[33].Value = p_objRecord.m_strSCAR_CHR;
                objIDPPatams[34].Value = p_objRecord.m_strLIVER_CHR;
                objIDPPatams[35].Value = p_objRecord.m_strLIVERDES_CHR;
                objIDPPatams[36].Value = p_objRecord.m_strSPLEEN_CHR;
                objIDPPatams[37].Value = p_objRecord.m_strSPLEENDES_CHR;
                objIDPPatams[38].Value = p_objRecord.m_strEDEMA_CHR;
                objIDPPatams[39].Value = p_objRecord.m_strCAMBER_CHR;
                objIDPPatams[40].Value = p_objRecord.m_strCAMBERDES_CHR;
                objIDPPatams[41].Value = p_objRecord.m_strSPINEOTHER_CHR;
                objIDPPatams[42].Value = p_objRecord.m_strFOURLIMBS_CHR;
                objIDPPatams[43].Value = p_objRecord.m_strFOURLIMBSDES_CHR;
                objIDPPatams[44].Value = p_objRecord.m_strSCRUTATOR_CHR;
                // Status is written as the record carries it. m_lngGetPregBodyCheckRecord returns
                // only rows whose status_int is 1, so a row inserted with any other status is not
                // read back by it.
                objIDPPatams[45].Value = p_objRecord.m_intSTATUS_INT;
                // mainseqid_int links the row to its main record; m_lngGetPregBodyCheckRecord and
                // m_lngDelPregBodyCheck both filter on this value.
                objIDPPatams[46].Value = p_objRecord.m_lngMainSeqId_int;

                // Indexes 47 to 55 bind the trailing block, pudendumstatus_vchr through
                // biischialdiameter_int, in the same order as the column list.
                objIDPPatams[47].Value = p_objRecord.m_strPUDENDUMSTATUS_VCHR;
                objIDPPatams[48].Value = p_objRecord.m_strCUNTFACADE_VCHR;
                objIDPPatams[49].Value = p_objRecord.m_strCERVICESSTATUS_VCHR;
                objIDPPatams[50].Value = p_objRecord.m_strUTERUSSTATION_VCHR;
                objIDPPatams[51].Value = p_objRecord.m_strACCESSORIES_VCHR;
                objIDPPatams[52].Value = p_objRecord.m_dblSPINOUSDIAMETER_INT;
                objIDPPatams[53].Value = p_objRecord.m_dblEXTERNALCONJUGATE_INT;
                objIDPPatams[54].Value = p_objRecord.m_dblINTERCRISTALDIAMETER_INT;
                objIDPPatams[55].Value = p_objRecord.m_dblBIISCHIALDIAMETER_INT;

                long lngRecordCount = -1;
                // The insert's result becomes the method's return value as it is.
                lngRes = objHRPSvr.lngExecuteParameterSQL(strSQL, out lngRecordCount, objIDPPatams);
                objHRPSvr = null;
                objIDPPatams = null;
            }
            catch (Exception ex)
            {
                // Any exception, including a FormatException from the date parse, is logged and
                // reported as -1.
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                // This clears only the method's own copy of the reference. The parameter is not
                // ref, so the caller's object is unaffected.
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新孕检体格检查记录
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePregBodyCheckRecord(IPrincipal p_objPrincipal, clsPregBodyCheck_VO p_objRecord)
        {
            // Rewrites every column of one body-check row, located by m_lngSeqId_int, from the
            // record. A null record returns 0 without a privilege check, and a failed check
            // returns the check's own value.
            long lngRes = 0;
            if (p_objRecord == null) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngUpdatePregBodyCheckRecord");
            if (lngRes <= 0) return lngRes;
            try
            {
                // There are 55 SET assignments plus the key in the WHERE clause, 56 placeholders
                // in all. seqid_int is the last placeholder here, so each field binds one index
                // lower than in the insert: bloodpressure is index 2 there and index 1 here. The
                // WHERE clause does not test status_int, so a voided row can also be rewritten.
                string strSQL =
                    "update t_cs_pregbodycheck" +
                    "   set checkdate_dat              = ?," +
                    "       bloodpressure_vchr         = ?," +
                    "       bodyheight_int             = ?," +
                    "       bodyweight_int             = ?," +
                    "       growthsituation_chr        = ?," +
                    "       nutritionsituation_chr     = ?," +
                    "       consciousnesssituation_chr = ?," +
                    "       skinsituation_chr          = ?," +
                    "       skinother_chr              = ?," +
                    "       lymphaden_chr              = ?," +
                    "       lymphadendes_chr           = ?," +
                    "       head_chr                   = ?," +
                    "       headdes_chr                = ?," +
                    "       facialfeatures_chr         = ?," +
                    "       facialfeaturesdes_chr      = ?," +
                    "       resistance_chr             = ?," +
                    "       windpipe_chr               = ?," +
                    "       pypothyroid_chr            = ?," +
                    "       pypothyroiddes_chr         = ?," +
                    "       neckother_chr              = ?," +
                    "       chest_chr                  = ?," +
                    "       chestdes_chr               = ?," +
                    "       nipple_chr                 = ?," +
                    "       breathsound_chr            = ?," +
                    "       breathsounddes_chr         = ?," +
                    "       lungother_chr              = ?," +
                    "       heartrate_int              = ?," +
                    "       heartrhythm_chr            = ?," +
                    "       souffle_chr                = ?," +
                    "       souffledes_chr             = ?," +
                    "       heartother_chr             = ?," +
                    "       tenderness_chr             = ?," +
                    "       scar_chr                   = ?," +
                    "       liver_chr                  = ?," +
                    "       liverdes_chr               = ?," +
                    "       spleen_chr                 = ?," +
                    "       spleendes_chr              = ?," +
                    "       edema_chr                  = ?," +
                    "       camber_chr                 = ?," +
                    "       camberdes_chr              = ?," +
                    "       spineother_chr             = ?," +
                    "       fourlimbs_chr              = ?," +
                    "       fourlimbsdes_chr           = ?," +
                    "       scrutator_chr              = ?," +
                    "       status_int                 = ?," +
                    "       mainseqid_int              = ?," +

                    "       pudendumstatus_vchr        = ?,"+
                    "       cuntfacade_vchr            = ?,"+
                    "       cervicesstatus_vchr        = ?,"+
                    "       uterusstation_vchr         = ?,"+
                    "       accessories_vchr           = ?,"+
                    "       spinousdiameter_int        = ?,"+
                    "       externalconjugate_int      = ?,"+
                    "       intercristaldiameter_int   = ?,"+
                    "       biischialdiameter_int      = ?"+

                    " where seqid_int = ?";

                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objIDPPatams = null;
                // As in the insert, 56 parameters, but here index 55, not 0, carries the row key.
                objHRPSvr.CreateDatabaseParameter(56, out objIDPPatams);
                // Same date rule as the insert: an empty string becomes null, and any other string
                // is parsed with DateTime.Parse and typed DateTime.
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKDATE_DAT))
                {
                    objIDPPatams[0].Value = null;
                }
                else
                {
                    objIDPPatams[0].DbType = DbType.DateTime;
                    objIDPPatams[0].Value = System.DateTime.Parse(p_objRecord.m_strCHECKDATE_DAT);
                }
                objIDPPatams[1].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                objIDPPatams[2].Value = p_objRecord.m_dblBODYHEIGHT_INT;
                objIDPPatams[3].Value = p_objRecord.m_dblBODYWEIGHT_INT;
                objIDPPatams[4].Value = p_objRecord.m_strGROWTHSITUATION_CHR;
                objIDPPatams[5].Value = p_objRecord.m_strNUTRITIONSITUATION_CHR;
                objIDPPatams[6].Value = p_objRecord.m_strCONSCIOUSNESSSITUATION_CHR;
                objIDPPatams[7].Value = p_objRecord.m_strSKINSITUATION_CHR;
                objIDPPatams[8].Value = p_objRecord.m_strSKINOTHER_CHR;
                objIDPPatams[9].Value = p_objRecord.m_strLYMPHADEN_CHR;
                objIDPPatams[10].Value = p_objRecord.m_strLYMPHADENDES_CHR;
                objIDPPatams[11].Value = p_objRecord.m_strHEAD_CHR;
                objIDPPatams[12].Value = p_objRecord.m_strHEADDES_CHR;
                objIDPPatams[13].Value = p_objRecord.m_strFACIALFEATURES_CHR;
                objIDPPatams[14].Value = p_objRecord.m_strFACIALFEATURESDES_CHR;
                objIDPPatams[15].Value = p_objRecord.m_strRESISTANCE_CHR;
                objIDPPatams[16].Value = p_objRecord.m_strWINDPIPE_CHR;
                objIDPPatams[17].Value = p_objRecord.m_strPYPOTHYROID_CHR;
                objIDPPatams[18].Value = p_objRecord.m_strPYPOTHYROIDDES_CHR;
                objIDPPatams[19].Value = p_objRecord.m_strNECKOTHER_CHR;
                objIDPPatams[20].Value = p_objRecord.m_strCHEST_CHR;
                objIDPPatams[21].Value = p_objRecord.m_strCHESTDES_CHR;
                objIDPPatams[22].Value = p_objRecord.m_strNIPPLE_CHR;
                objIDPPatams[23].Value = p_objRecord.m_strBREATHSOUND_CHR;
                objIDPPatams[24].Value = p_objRecord.m_strBREATHSOUNDDES_CHR;
                objIDPPatams[25].Value = p_objRecord.m_strLUNGOTHER_CHR;
                objIDPPatams[26].Value = p_objRecord.m_intHEARTRATE_INT;
                objIDPPatams[27].Value = p_objRecord.m_strHEARTRHYTHM_CHR;
                objIDPPatams[28].Value = p_objRecord.m_strSOUFFLE_CHR;
                objIDPPatams[29].Value = p_objRecord.m_strSOUFFLEDES_CHR;
                objIDPPatams[30].Value = p_objRecord.m_strHEARTOTHER_CHR;
                objIDPPatams[31].Value = p_objRecord.m_strTENDERNESS_CHR;
                objIDPPatams[32].Value = p_objRecord.m_strSCAR_CHR;
                objIDPPatams[33].Value = p_objRecord.m_strLIVER_CHR;
                objIDPPatams[34].Value = p_objRecord.m_strLIVERDES_CHR;
                objIDPPatams[35].Value = p_objRecord.m_strSPLEEN_CHR;
                objIDPPatams[36].Value = p_objRecord.m_strSPLEENDES_CHR;
                objIDPPatams[37].Value = p_objRecord.m_strEDEMA_CHR;
                objIDPPatams[38].Value = p_objRecord.m_strCAMBER_CHR;
                objIDPPatams[39].Value = p_objRecord.m_strCAMBERDES_CHR;
                objIDPPatams[40].Value = p_objRecord.m_strSPINEOTHER_CHR;
                objIDPPatams[41].Value = p_objRecord.m_strFOURLIMBS_CHR;
                objIDPPatams[42].Value = p_objRecord.m_strFOURLIMBSDES_CHR;
                objIDPPatams[43].Value = p_objRecord.m_strSCRUTATOR_CHR;
                // status_int and mainseqid_int are overwritten as well, so an update can move a
                // row to another main record or change whether the reads see it.
                objIDPPatams[44].Value = p_objRecord.m_intSTATUS_INT;
                objIDPPatams[45].Value = p_objRecord.m_lngMainSeqId_int;

                objIDPPatams[46].Value = p_objRecord.m_strPUDENDUMSTATUS_VCHR;
                objIDPPatams[47].Value = p_objRecord.m_strCUNTFACADE_VCHR;
                objIDPPatams[48].Value = p_objRecord.m_strCERVICESSTATUS_VCHR;
                objIDPPatams[49].Value = p_objRecord.m_strUTERUSSTATION_VCHR;
                objIDPPatams[50].Value = p_objRecord.m_strACCESSORIES_VCHR;
                objIDPPatams[51].Value = p_objRecord.m_dblSPINOUSDIAMETER_INT;
                objIDPPatams[52].Value = p_objRecord.m_dblEXTERNALCONJUGATE_INT;
                objIDPPatams[53].Value = p_objRecord.m_dblINTERCRISTALDIAMETER_INT;
                objIDPPatams[54].Value = p_objRecord.m_dblBIISCHIALDIAMETER_INT;
                // The key binds last, matching the final '?'. A key that matches no row updates
                // nothing; the SQL statement itself does not fail.
                objIDPPatams[55].Value = p_objRecord.m_lngSeqId_int;

                long lngRecordCount = -1;
                lngRes = objHRPSvr.lngExecuteParameterSQL(strSQL, out lngRecordCount, objIDPPatams);
                objHRPSvr = null;
                objIDPPatams = null;
            }
            catch (Exception ex)
            {
                // Exceptions, including a date string that cannot be parsed, are logged and
                // reported as -1.
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                // Only the local reference is cleared, as in the insert.
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 作废孕检体格检查记录
        /// </summary>
        [AutoComplete]
        public long m_lngDelPregBodyCheckById(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            // Voids one body-check row by its key, setting status_int to 0 instead of deleting it.
            // The row stays in the table but no longer appears in m_lngGetPregBodyCheckRecord. A
            // key of zero or less returns 0 with no privilege check or database call.
            long lngRes = 0;
            if (p_lngSeqId <= 0) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelPregBodyCheckById");
            if (lngRes <= 0) return lngRes;
            try
            {
                string strSQL = "update t_cs_pregbodycheck set status_int = ? where seqid_int = ?";
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objIDPPatams = null;
                objHRPSvr.CreateDatabaseParameter(2, out objIDPPatams);
                // 0 is the voided status. The insert and update methods write status_int from the
                // record, so either can set a row back to 1.
                objIDPPatams[0].Value = 0;
                objIDPPatams[1].Value = p_lngSeqId;
                long lngRecordCount = -1;
                lngRes = objHRPSvr.lngExecuteParameterSQL(strSQL, out lngRecordCount, objIDPPatams);
                objHRPSvr = null;
                objIDPPatams = null;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as -1; the row's status is then whatever
                // the database holds.
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 作废孕检体格检查记录
        /// </summary>
        [AutoComplete]
        public long m_lngDelPregBodyCheck(IPrincipal p_objPrincipal, long p_lngMainSeqId)
        {
            // Voids every body-check row of one main record in a single statement; it is the bulk
            // counterpart of m_lngDelPregBodyCheckById. Running it twice does no harm, because
            // rows already at 0 are simply set to 0 again. A main id of zero or less returns 0
            // without any work.
            long lngRes = 0;
            if (p_lngMainSeqId <= 0) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelPregBodyCheck");
            if (lngRes <= 0) return lngRes;
            try
            {
                string strSQL = "update t_cs_pregbodycheck set status_int = ? where mainseqid_int = ?";
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objIDPPatams = null;
                objHRPSvr.CreateDatabaseParameter(2, out objIDPPatams);
                objIDPPatams[0].Value = 0;
                // The filter is mainseqid_int, not seqid_int, so every row under the main record
                // is set to 0, whether it was active or already voided.
                objIDPPatams[1].Value = p_lngMainSeqId;
                long lngRecordCount = -1;
                lngRes = objHRPSvr.lngExecuteParameterSQL(strSQL, out lngRecordCount, objIDPPatams);
                objHRPSvr = null;
                objIDPPatams = null;
            }
            catch (Exception ex)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            return lngRes;
        }
        #endregion

        #region 产褥期访视
        [AutoComplete]
        /// <summary>
        /// 查询产妇检记录
        /// </summary>
        /// <returns>失败返回 小于0的数，成功时返回查询到的记录数 如果成功记录不存在返回0</returns>
        public long m_lngGetConfinementCheck(IPrincipal p_objPrincipal, long p_lngMainSeqId, out DataTable p_dtResult)
        {
            // Reads the active confinement-check rows of a main record and hands back the
            // DataTable itself, not a value object, so the caller gets every active row, not only
            // the first. It returns 0 with a null table for a non-positive id, -1 when the
            // privilege check fails, and otherwise the result of lngGetDataTableWithParameters.
            p_dtResult = null;
            long lngRes = 0;
            if (p_lngMainSeqId <= 0) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngGetConfinementCheck");
            if (lngRes <= 0) return -1;
            try
            {
                // The left outer join on doctor_chr adds the doctor's lastname_vchr, and keeps
                // rows with no matching employee, with a null name. Only status_int = 1 rows are
                // read; m_lngInsertConfinementCheck always writes 1.
                string strSQL = "select t.seqid_int,"
                                + " t.mainseqid_int,"
                                + " t.checkdate_dat,"
                                + " t.checkweek_vchr,"
                                + " t.bloodpressure_vchr,"
                                + " t.bodyweight_int,"
                                + " t.venterhight_int,"
                                + " t.abdomensize_int,"
                                + " t.embryo_vchr,"
                                + " t.engagement_vchr,"
                                + " t.fetalheart_int,"
                                + " t.dropsy_vchr,"
                                + " t.embryomove_vchr,"
                                + " t.chymistcheck_vchr,"
                                + " t.bcheckweek_vchr,"
                                + " t.bpssd_vchr,"
                                + " t.embryowatch_vchr,"
                                + " t.highdangers_vchr,"
                                + " t.diagnose_vchr,"
                                + " t.doctor_chr,"
                                + " t.status_int,"
                                + " a.lastname_vchr"
                                + " from t_cs_confinementcheck t"
                                + " left outer join t_bse_employee a"
                                + " on a.empid_chr = t.doctor_chr"
                                + " where t.status_int = 1"
                                + " and t.mainseqid_int = ?";

                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objIDPPatams = null;
                objHRPSvr.CreateDatabaseParameter(1, out objIDPPatams);
                objIDPPatams[0].Value = p_lngMainSeqId;
                // The out table is filled directly by the data call. If an exception is thrown,
                // the catch block logs it and lngRes keeps its earlier value, as in
                // m_lngGetPregBodyCheckRecord.
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, out p_dtResult, objIDPPatams);
                objIDPPatams = null;
                objHRPSvr = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 增加产妇检记录
        /// </summary>
        [AutoComplete]
        public long m_lngInsertConfinementCheck(IPrincipal p_objPrincipal, clsConfinementCheck_VO p_objRecord, out long p_lngSeqId)
        {
            // Adds one confinement-check row under a key drawn from seq_cs_public. The early
            // returns match the body-check insert: a null record gives 0, a failed privilege check
            // gives its own value, and a failed sequence call gives its value with no insert.
            // p_lngSeqId can hold a key even when the insert later fails.
            p_lngSeqId = 0;
            long lngRes = 0;
            if (p_objRecord == null) return lngRes;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngInsertConfinementCheck");
            if (lngRes <= 0) return lngRes;
            try
            {
                // There are 21 columns and 21 placeholders (two groups of ten and one single),
                // bound by index 0 to 20 in column order. Unlike the body-check table,
                // mainseqid_int is the second column here, so it binds at index 1 and the check
                // date at index 2.
                string strSQL =

                                "insert into t_cs_confinementcheck" +
                                "  (seqid_int," +
                                "   mainseqid_int," +
                                "   checkdate_dat," +
                                "   checkweek_vchr," +
                                "   bloodpressure_vchr," +
                                "   bodyweight_int," +
                                "   venterhight_int," +
                                "   abdomensize_int," +
                                "   embryo_vchr," +
                                "   engagement_vchr," +
                                "   fetalheart_int," +
                                "   dropsy_vchr," +
                                "   embryomove_vchr," +
                                "   chymistcheck_vchr," +
                                "   bcheckweek_vchr," +
                                "   bpssd_vchr," +
                                "   embryowatch_vchr," +
                                "   highdangers_vchr," +
                                "   diagnose_vchr," +
                                "   doctor_chr," +
                                "   status_int)" +
                                "values" +
                                "  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
                                "   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," +
                                "   ?)";

                // This is the same sequence name the body-check insert uses. A non-positive result
                // returns before the table is touched.
                lngRes = CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngSeqId);
                if (lngRes <= 0) return lngRes;
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objIDPPatams = null;
                objHRPSvr.CreateDatabaseParameter(21, out objIDPPatams);
                objIDPPatams[0].Value = p_lngSeqId;
                objIDPPatams[1].Value = p_objRecord.m_lngMainSeqId_int;
                // Same date rule as the other writes: an empty string becomes null, and any other
                // string is parsed with DateTime.Parse, which throws on text it cannot read.
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKDATE_DAT))
                {
                    objIDPPatams[2].Value = null;
                }
                else
                {
                    objIDPPatams[2].DbType = DbType.DateTime;
                    objIDPPatams[2].Value = System.DateTime.Parse(p_objRecord.m_strCHECKDATE_DAT);
                }
                objIDPPatams[3].Value = p_objRecord.m_strCHECKWEEK_VCHR;
                objIDPPatams[4].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                objIDPPatams[5].Value = p_objRecord.m_dblBODYWEIGHT_INT;
                objIDPPatams[6].Value = p_objRecord.m_dblVENTERHIGHT_INT;
                objIDPPatams[7].Value = p_objRecord.m_dblABDOMENSIZE_INT;
                objIDPPatams[8].Value = p_objRecord.m_strEMBRYO_VCHR;
                objIDPPatams[9].Value = p_objRecord.m_strENGAGEMENT_VCHR;
                objIDPPatams[10].Value = p_objRecord.m_intFETALHEART_INT;
                objIDPPatams[11].Value = p_objRecord.m_strDROPSY_VCHR;
                objIDPPatams[12].Value = p_objRecord.m_strEMBRYOMOVE_VCHR;
                objIDPPatams[13].Value = p_objRecord.m_strCHYMISTCHECK_VCHR;
                objIDPPatams[14].Value = p_objRecord.m_strBCHECKWEEK_VCHR;
                objIDPPatams[15].Value = p_objRecord.m_strBPSSD_VCHR;
                objIDPPatams[16].Value = p_objRecord.m_strEMBRYOWATCH_VCHR;
                objIDPPatams[17].Value = p_objRecord.m_strHIGHDANGERS_VCHR;
                objIDPPatams[18].Value = p_objRecord.m_strDIAGNOSE_VCHR;
                objIDPPatams[19].Value = p_objRecord.m_strDOCTOR_CHR;
                // status_int is fixed at 1 and not read from the record, so each inserted row is
                // at once visible to m_lngGetConfinementCheck.
                objIDPPatams[20].Value = 1;

                long lngRecordCount = -1;
                lngRes = objHRPSvr.lngExecuteParameterSQL(strSQL, out lngRecordCount, objIDPPatams);
                objHRPSvr = null;
                objIDPPatams = null;
            }
            catch (Exception ex)
            {
                // A date string that cannot be parsed or a database exception is logged and
                // returned as -1.
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                // Only the method's local reference is cleared; the caller still holds its record
                // object.
                p_objRecord = null;
            }
            return lngRes;
        }
        #endregion
    }
}
