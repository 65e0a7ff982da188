/*
 * Copies database rows into the pregnancy, check-up, delivery and postpartum value objects, and
 * copies two of those object kinds back into rows. Each reader is an overload of one name, chosen
 * by the type of the ref argument. A reader leaves the target untouched when the row is null,
 * creates the object when the target is null, and then overwrites its fields column by column.
 * Text cells are trimmed, numeric cells go through TryParse so blank or unreadable cells become
 * zero, and date cells become formatted strings or empty text. The two writers do the reverse for
 * confinement checks and postpartum visits, including the joined staff name column.
 */
using System;
using System.Data;
namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Holds only static conversion overloads and no fields, so each call works purely on the row
    /// and the object it is given.
    /// </summary>
    public class clsDateChange
    {
        #region 孕早期
        /// <summary>
        /// 把DataRow 改成 VO
        /// </summary>
        /// <param name="p_dr"></param>
        /// <param name="p_objRecord"></param>
        public static void m_mthChangeDRToVO(DataRow p_dr, ref clsPregnantMain_VO p_objRecord)
        {
            // A null row returns at once, so the caller's variable keeps whatever it held,
            // including null; callers that need an object afterwards must check it themselves.
            if (p_dr == null) return;
            // Because the parameter is passed by ref, an object created here is handed back to the
            // caller; an existing object is reused and its fields are overwritten, not merged.
            if (p_objRecord == null) p_objRecord = new clsPregnantMain_VO();

            // Unlike the other readers, the key goes through Convert.ToInt64, which throws if the
            // cell is DBNull or not numeric instead of falling back to zero, so this row must
            // carry a key.
            p_objRecord.m_lngSeqId_int = Convert.ToInt64(p_dr["seqid_int"]);
            p_objRecord.m_strINHABITANTID_VCHR = p_dr["inhabitantid_vchr"].ToString().Trim();
            // int.TryParse writes straight into the object's field through out, and a failed parse
            // sets it to 0. A DBNull cell, whose text is empty, gives 0, as does text such as
            // "2.5"; "2" gives 2.
            int.TryParse(p_dr["pregnantcount_int"].ToString(), out p_objRecord.m_intPREGNANTCOUNT_INT);
            int.TryParse(p_dr["BIRTHCOUNT_INT"].ToString(), out p_objRecord.m_intBIRTHCOUNT_INT);
            // A DBNull date becomes an empty string. Any other value is converted to DateTime and
            // rendered with Chinese year, month and day markers and a 24-hour time, so a value at
            // half past two in the afternoon ends in "14:30:00". Several readers below use a dash
            // pattern instead, so code that compares or parses these strings must know which
            // reader produced them.
            p_objRecord.m_strLASTYJDATE_DAT = p_dr["LASTYJDATE_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["LASTYJDATE_DAT"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";
            p_objRecord.m_strWillBIRTHDATE_DAT = p_dr["WILLBIRTHDATE_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["WILLBIRTHDATE_DAT"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";
            p_objRecord.m_strFIRTHCHECK_DAT = p_dr["FIRTHCHECK_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["FIRTHCHECK_DAT"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";
            p_objRecord.m_strFIRTHCHECKWEEK_VCHR = p_dr["FIRTHCHECKWEEK_VCHR"].ToString().Trim();
            p_objRecord.m_strPREGNANTCODE_VCHR = p_dr["PREGNANTCODE_VCHR"].ToString().Trim();
            p_objRecord.m_strHMRECORD_VCHR = p_dr["HMRECORD_VCHR"].ToString().Trim();
            p_objRecord.m_strIMRECORD_CHR = p_dr["IMRECORD_CHR"].ToString().Trim();
            p_objRecord.m_strOTHERIMRECORD_VCHR = p_dr["OTHERIMRECORD_VCHR"].ToString().Trim();
            p_objRecord.m_strISBURECORD_CHR = p_dr["ISBURECORD_CHR"].ToString().Trim();
            p_objRecord.m_strBURECORD_VCHR = p_dr["BURECORD_VCHR"].ToString().Trim();
            p_objRecord.m_strPREGSYNDROME_VCHR = p_dr["PREGSYNDROME_VCHR"].ToString().Trim();
            p_objRecord.m_strPREGCOMBIN_VCHR = p_dr["PREGCOMBIN_VCHR"].ToString().Trim();
            // The column name ends in _INT but the value is parsed as double, so a stored "160.5"
            // keeps its fraction; a failed parse sets 0.
            double.TryParse(p_dr["STATURE_INT"].ToString(), out p_objRecord.m_dblSTATURE_INT);
            // Free-text findings are trimmed, and DBNull yields empty text rather than null.
            p_objRecord.m_strHEART_VCHR = p_dr["HEART_VCHR"].ToString().Trim();
            p_objRecord.m_strLUNG_VCHR = p_dr["LUNG_VCHR"].ToString().Trim();
            // The three numbered date and result pairs are read independently, so a date can be
            // empty while its result parses to a number, or a result can be 0 beside a filled
            // date.
            p_objRecord.m_strHEMATIN1_DAT = p_dr["HEMATIN1_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["HEMATIN1_DAT"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";
            double.TryParse(p_dr["RHEMATIN1_INT"].ToString(), out p_objRecord.m_dblRHEMATIN1_INT);
            p_objRecord.m_strHEMATIN2_DAT = p_dr["HEMATIN2_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["HEMATIN2_DAT"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";
            double.TryParse(p_dr["RHEMATIN2_INT"].ToString(), out p_objRecord.m_dblRHEMATIN2_INT);
            p_objRecord.m_strHEMATIN3_DAT = p_dr["HEMATIN3_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["HEMATIN3_DAT"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";
            double.TryParse(p_dr["RHEMATIN3_INT"].ToString(), out p_objRecord.m_dblRHEMATIN3_INT);
            p_objRecord.m_strHIGHDANGERCODE_VCHR = p_dr["HIGHDANGERCODE_VCHR"].ToString().Trim();
            p_objRecord.m_strHIGHDANGERUNIT_VCHR = p_dr["HIGHDANGERUNIT_VCHR"].ToString().Trim();
            p_objRecord.m_strPREGTEACHCODE_VCHR = p_dr["PREGTEACHCODE_VCHR"].ToString().Trim();
            p_objRecord.m_strPREGTEACHUNIT_VCHR = p_dr["PREGTEACHUNIT_VCHR"].ToString().Trim();
            p_objRecord.m_strRECORDER_VCHR = p_dr["RECORDER_VCHR"].ToString().Trim();
            // This table's status column is named STATUS, while the later readers use STATUS_INT;
            // a blank or unreadable value leaves 0.
            int.TryParse(p_dr["STATUS"].ToString(), out p_objRecord.m_intSTATUS);

        }

        /// <summary>
        /// Reads the current-pregnancy row. The row's table must contain every column named below,
        /// since the DataRow indexer throws for an unknown column name.
        /// </summary>
        public static void m_mthChangeDRToVO(DataRow p_dr, ref clsCurPregInfo_VO p_objRecord)
        {
            // Same null handling as the reader above: a null row changes nothing, and a null
            // target is replaced by a new object.
            if (p_dr == null) return;
            if (p_objRecord == null) p_objRecord = new clsCurPregInfo_VO();


            // Both keys use long.TryParse, so a DBNull or non-numeric key becomes 0 instead of
            // throwing; a 0 key therefore means the cell held no usable number.
            long.TryParse(p_dr["SEQID_INT"].ToString(), out p_objRecord.m_lngSeqId_int);
            long.TryParse(p_dr["MAINSEQID_INT"].ToString(), out p_objRecord.m_lngMainSeqId_int);
            // Identity and name columns are copied as trimmed text, with no check of their format.
            p_objRecord.m_strWOMANIDCARD_VCHR = p_dr["WOMANIDCARD_VCHR"].ToString().Trim();
            p_objRecord.m_strHASIDCARD_VCHR = p_dr["HASIDCARD_VCHR"].ToString().Trim();
            p_objRecord.m_strHASNAME_VCHR = p_dr["HASNAME_VCHR"].ToString().Trim();
            // The three age columns fall back to 0 independently, so a row with only some ages
            // filled gives 0 for the rest.
            int.TryParse(p_dr["WOMAAGE_INT"].ToString(), out p_objRecord.m_intWOMAAGE_INT);
            int.TryParse(p_dr["HAMAAGE_INT"].ToString(), out p_objRecord.m_intHAMAAGE_INT);
            int.TryParse(p_dr["NOWAGE_INT"].ToString(), out p_objRecord.m_intNOWAGE_INT);
            p_objRecord.m_strHAWORKPLACE_VCHR = p_dr["HAWORKPLACE_VCHR"].ToString().Trim();
            p_objRecord.m_strHACAREER_VCHR = p_dr["HACAREER_VCHR"].ToString().Trim();
            p_objRecord.m_strPHONE_VCHR = p_dr["PHONE_VCHR"].ToString().Trim();
            p_objRecord.m_strISNEARMARRAGE_CHR = p_dr["ISNEARMARRAGE_CHR"].ToString().Trim();
            p_objRecord.m_strHEALTH_CHR = p_dr["HEALTH_CHR"].ToString().Trim();
            p_objRecord.m_strHABIT_CHR = p_dr["HABIT_CHR"].ToString().Trim();
            p_objRecord.m_strVIRUS_CHR = p_dr["VIRUS_CHR"].ToString().Trim();
            p_objRecord.m_strCONTACT_CHR = p_dr["CONTACT_CHR"].ToString().Trim();
            p_objRecord.m_strYDBLEED_VCHR = p_dr["YDBLEED_VCHR"].ToString().Trim();
            p_objRecord.m_strRSVOMIT_VCHR = p_dr["RSVOMIT_VCHR"].ToString().Trim();
            p_objRecord.m_strTDSTART_VCHR = p_dr["TDSTART_VCHR"].ToString().Trim();
            p_objRecord.m_strDOSE_VCHR = p_dr["DOSE_VCHR"].ToString().Trim();
            // These two date-like columns are text, so they pass through trimmed and unformatted
            // rather than through a date pattern.
            p_objRecord.m_strHCGDATE_VCHR = p_dr["HCGDATE_VCHR"].ToString().Trim();
            p_objRecord.m_strBDATE_VCHR = p_dr["BDATE_VCHR"].ToString().Trim();
            p_objRecord.m_strBRESULT_VCHR = p_dr["BRESULT_VCHR"].ToString().Trim();
            p_objRecord.m_strHMRECORD_CHR = p_dr["HMRECORD_CHR"].ToString().Trim();
            p_objRecord.m_strHMOTHER_VCHR = p_dr["HMOTHER_VCHR"].ToString().Trim();
            p_objRecord.m_strFMRECORD_CHR = p_dr["FMRECORD_CHR"].ToString().Trim();
            p_objRecord.m_strFMOTHER_VCHR = p_dr["FMOTHER_VCHR"].ToString().Trim();
            int.TryParse(p_dr["MENARCHEAGE_INT"].ToString(), out p_objRecord.m_intMENARCHEAGE_INT);
            int.TryParse(p_dr["ABIDANCEDAT_INT"].ToString(), out p_objRecord.m_intABIDANCEDAT_INT);
            int.TryParse(p_dr["INTERMISSIONDAT_INT"].ToString(), out p_objRecord.m_intINTERMISSIONDAT_INT);
            p_objRecord.m_strYJMUSH_CHR = p_dr["YJMUSH_CHR"].ToString().Trim();
            p_objRecord.m_strACHE_CHR = p_dr["ACHE_CHR"].ToString().Trim();
            // Status is not read from the row: every object filled here ends with status 1
            // whatever the table holds, and no status column needs to exist.
            p_objRecord.m_intSTATUS=1;
        }

        /// <summary>
        /// Reads one check row linked to a main record through mainseqid_int.
        /// </summary>
        public static void m_mthChangeDRToVO(DataRow p_dr, ref clsPregMainCheck_VO p_objRecord)
        {
            if (p_dr == null) return;
            if (p_objRecord == null) p_objRecord = new clsPregMainCheck_VO();

            // Lower-case column names reach the same columns as upper-case ones, because DataRow
            // name lookup falls back to a case-insensitive match when there is no exact match.
            long.TryParse(p_dr["seqid_int"].ToString(), out p_objRecord.m_lngSeqId_int);
            long.TryParse(p_dr["mainseqid_int"].ToString(), out p_objRecord.m_lngMainSeqId_int);
            // Check values such as blood pressure are kept as text, so a reading like "120/80"
            // passes through unchanged.
            p_objRecord.m_strPREGWEEK_VCHR = p_dr["PREGWEEK_VCHR"].ToString().Trim();
            p_objRecord.m_strBLOODPRESSURE_VCHR = p_dr["BLOODPRESSURE_VCHR"].ToString().Trim();
            p_objRecord.m_strAVOIRDUPOIS_VCHR = p_dr["AVOIRDUPOIS_VCHR"].ToString().Trim();
            p_objRecord.m_strVENTERBOTTOM_VCHR = p_dr["VENTERBOTTOM_VCHR"].ToString().Trim();
            p_objRecord.m_strABDOMENSIZE_VCHR = p_dr["ABDOMENSIZE_VCHR"].ToString().Trim();
            p_objRecord.m_strEMBRYOHEART_VCHR = p_dr["EMBRYOHEART_VCHR"].ToString().Trim();
            p_objRecord.m_strEMBRYOLOCA_VCHR = p_dr["EMBRYOLOCA_VCHR"].ToString().Trim();
            p_objRecord.m_strESPECIALCASE_VCHR = p_dr["ESPECIALCASE_VCHR"].ToString().Trim();
            p_objRecord.m_strCHECKEDER_CHR = p_dr["CHECKEDER_CHR"].ToString().Trim();
            p_objRecord.m_strCHECKUNIT_VCHR = p_dr["CHECKUNIT_VCHR"].ToString().Trim();
            int.TryParse(p_dr["STATUS_INT"].ToString(), out p_objRecord.m_intSTATUS_INT);
            // The date comes from the column checkeddate_dat, whose name does not match the field,
            // and uses the dash pattern ending in a 24-hour time such as "09:05:00"; an empty
            // string stands for DBNull.
            p_objRecord.m_strCHECKDATE_DAT = p_dr["checkeddate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(p_dr["checkeddate_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Reads one earlier-pregnancy history row belonging to a resident id.
        /// </summary>
        public static void m_mthChangeDRToVO(DataRow p_dr, ref clsPregHistory_VO p_objRecord)
        {
            if (p_dr == null) return;
            if (p_objRecord == null) p_objRecord = new clsPregHistory_VO();

            long.TryParse(p_dr["seqid_int"].ToString(), out p_objRecord.m_lngSeqId_int);
            p_objRecord.m_strINHABITANTID_VCHR = p_dr["INHABITANTID_VCHR"].ToString().Trim();
            int.TryParse(p_dr["PREGNANTCOUNT_INT"].ToString(), out p_objRecord.m_intPREGNANTCOUNT_INT);
            // Year and month are separate integer columns, so a missing month parses to 0 and no
            // date is built from them.
            int.TryParse(p_dr["YEAR_INT"].ToString(), out p_objRecord.m_intYEAR_INT);
            int.TryParse(p_dr["MONTH_INT"].ToString(), out p_objRecord.m_intMONTH_INT);
            // These flag columns are copied as trimmed text, with no check of their allowed
            // values.
            p_objRecord.m_strMISBIRTH_CHR = p_dr["MISBIRTH_CHR"].ToString().Trim();
            p_objRecord.m_strGRAPEFETAL_CHR = p_dr["GRAPEFETAL_CHR"].ToString().Trim();
            p_objRecord.m_strOUTUTERUS_CHR = p_dr["OUTUTERUS_CHR"].ToString().Trim();
            p_objRecord.m_strABORTIVE_CHR = p_dr["ABORTIVE_CHR"].ToString().Trim();
            p_objRecord.m_strPREGCASE_CHR = p_dr["PREGCASE_CHR"].ToString().Trim();
            p_objRecord.m_strCHILDSEX_VCHR = p_dr["CHILDSEX_VCHR"].ToString().Trim();
            // Parsed as double, so a value such as "3.25" keeps its fraction; a failed parse sets
            // 0.
            double.TryParse(p_dr["AVOIRDUPOIS_INT"].ToString(), out p_objRecord.m_dblAVOIRDUPOIS_INT);
            p_objRecord.m_strSURVIVAL_CHR = p_dr["SURVIVAL_CHR"].ToString().Trim();
            // The dash pattern is used here, and a DBNull cell gives an empty string.
            p_objRecord.m_strDEATHDATE_DAT = p_dr["DEATHDATE_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["DEATHDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
            p_objRecord.m_strDEATHREASON_VCHR = p_dr["DEATHREASON_VCHR"].ToString().Trim();
            p_objRecord.m_strMONSTROSITY_CHR = p_dr["MONSTROSITY_CHR"].ToString().Trim();
            p_objRecord.m_strSYNDROME_VCHR = p_dr["SYNDROME_VCHR"].ToString().Trim();
            int.TryParse(p_dr["STATUS_INT"].ToString(), out p_objRecord.m_intSTATUS_INT);

        }
        #endregion

        #region 孕检
        /// <summary>
        /// 把DataRow 改成 VO
        /// </summary>
        /// <param name="p_dr"></param>
        /// <param name="p_objRecord"></param>
        public static void m_mthChangeDRToVO(DataRow p_dr, ref clsPregBodyCheck_VO p_objRecord)
        {
            // A null row leaves the target as it was, and a null target is replaced by a new
            // object handed back through ref.
            if (p_dr == null) return;
            if (p_objRecord == null) p_objRecord = new clsPregBodyCheck_VO();
            long.TryParse(p_dr["seqid_int"].ToString(), out p_objRecord.m_lngSeqId_int);
            long.TryParse(p_dr["mainseqid_int"].ToString(), out p_objRecord.m_lngMainSeqId_int);
            // An empty string stands for a DBNull check date; otherwise the dash pattern with a
            // 24-hour time is used.
            p_objRecord.m_strCHECKDATE_DAT = p_dr["CHECKDATE_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["CHECKDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
            p_objRecord.m_strBLOODPRESSURE_VCHR = p_dr["BLOODPRESSURE_VCHR"].ToString().Trim();
            // Both measurements are parsed as doubles despite the _INT suffix, so fractional
            // readings survive; each failed parse gives 0 on its own.
            double.TryParse(p_dr["BODYHEIGHT_INT"].ToString(), out p_objRecord.m_dblBODYHEIGHT_INT);
            double.TryParse(p_dr["BODYWEIGHT_INT"].ToString(), out p_objRecord.m_dblBODYWEIGHT_INT);
            // The long run of finding and description columns below is copied as trimmed text;
            // DBNull gives an empty string, never null, so callers can compare these fields
            // without null checks.
            p_objRecord.m_strGROWTHSITUATION_CHR = p_dr["GROWTHSITUATION_CHR"].ToString().Trim();
            p_objRecord.m_strNUTRITIONSITUATION_CHR = p_dr["NUTRITIONSITUATION_CHR"].ToString().Trim();
            p_objRecord.m_strCONSCIOUSNESSSITUATION_CHR = p_dr["CONSCIOUSNESSSITUATION_CHR"].ToString().Trim();
            p_objRecord.m_strSKINSITUATION_CHR = p_dr["SKINSITUATION_CHR"].ToString().Trim();
            p_objRecord.m_strSKINOTHER_CHR = p_dr["SKINOTHER_CHR"].ToString().Trim();
            p_objRecord.m_strLYMPHADEN_CHR = p_dr["LYMPHADEN_CHR"].ToString().Trim();
            p_objRecord.m_strLYMPHADENDES_CHR = p_dr["LYMPHADENDES_CHR"].ToString().Trim();
            p_objRecord.m_strHEAD_CHR = p_dr["HEAD_CHR"].ToString().Trim();
            p_objRecord.m_strHEADDES_CHR = p_dr["HEADDES_CHR"].ToString().Trim();
            p_objRecord.m_strFACIALFEATURES_CHR = p_dr["FACIALFEATURES_CHR"].ToString().Trim();
            p_objRecord.m_strFACIALFEATURESDES_CHR = p_dr["FACIALFEATURESDES_CHR"].ToString().Trim();
            p_objRecord.m_strRESISTANCE_CHR = p_dr["RESISTANCE_CHR"].ToString().Trim();
            p_objRecord.m_strWINDPIPE_CHR = p_dr["WINDPIPE_CHR"].ToString().Trim();
            p_objRecord.m_strPYPOTHYROID_CHR = p_dr["PYPOTHYROID_CHR"].ToString().Trim();
            p_objRecord.m_strPYPOTHYROIDDES_CHR = p_dr["PYPOTHYROIDDES_CHR"].ToString().Trim();
            p_objRecord.m_strNECKOTHER_CHR = p_dr["NECKOTHER_CHR"].ToString().Trim();
            p_objRecord.m_strCHEST_CHR = p_dr["CHEST_CHR"].ToString().Trim();
            p_objRecord.m_strCHESTDES_CHR = p_dr["CHESTDES_CHR"].ToString().Trim();
            p_objRecord.m_strNIPPLE_CHR = p_dr["NIPPLE_CHR"].ToString().Trim();
            p_objRecord.m_strBREATHSOUND_CHR = p_dr["BREATHSOUND_CHR"].ToString().Trim();
            p_objRecord.m_strBREATHSOUNDDES_CHR = p_dr["BREATHSOUNDDES_CHR"].ToString().Trim();
            p_objRecord.m_strLUNGOTHER_CHR = p_dr["LUNGOTHER_CHR"].ToString().Trim();
            // Read as an integer, so text with a decimal part fails and becomes 0 rather than
            // being rounded.
            int.TryParse(p_dr["HEARTRATE_INT"].ToString(), out p_objRecord.m_intHEARTRATE_INT);
            p_objRecord.m_strHEARTRHYTHM_CHR = p_dr["HEARTRHYTHM_CHR"].ToString().Trim();
            p_objRecord.m_strSOUFFLE_CHR = p_dr["SOUFFLE_CHR"].ToString().Trim();
            p_objRecord.m_strSOUFFLEDES_CHR = p_dr["SOUFFLEDES_CHR"].ToString().Trim();
            p_objRecord.m_strHEARTOTHER_CHR = p_dr["HEARTOTHER_CHR"].ToString().Trim();
            p_objRecord.m_strTENDERNESS_CHR = p_dr["TENDERNESS_CHR"].ToString().Trim();
            p_objRecord.m_strSCAR_CHR = p_dr["SCAR_CHR"].ToString().Trim();
            p_objRecord.m_strLIVER_CHR = p_dr["LIVER_CHR"].ToString().Trim();
            p_objRecord.m_strLIVERDES_CHR = p_dr["LIVERDES_CHR"].ToString().Trim();
            p_objRecord.m_strSPLEEN_CHR = p_dr["SPLEEN_CHR"].ToString().Trim();
            p_objRecord.m_strSPLEENDES_CHR = p_dr["SPLEENDES_CHR"].ToString().Trim();
            p_objRecord.m_strEDEMA_CHR = p_dr["EDEMA_CHR"].ToString().Trim();
            p_objRecord.m_strCAMBER_CHR = p_dr["CAMBER_CHR"].ToString().Trim();
            p_objRecord.m_strCAMBERDES_CHR = p_dr["CAMBERDES_CHR"].ToString().Trim();
            p_objRecord.m_strSPINEOTHER_CHR = p_dr["SPINEOTHER_CHR"].ToString().Trim();
            p_objRecord.m_strFOURLIMBS_CHR = p_dr["FOURLIMBS_CHR"].ToString().Trim();
            p_objRecord.m_strFOURLIMBSDES_CHR = p_dr["FOURLIMBSDES_CHR"].ToString().Trim();
            p_objRecord.m_strSCRUTATOR_CHR = p_dr["SCRUTATOR_CHR"].ToString().Trim();
            int.TryParse(p_dr["STATUS_INT"].ToString(), out p_objRecord.m_intSTATUS_INT);
            p_objRecord.m_strPUDENDUMSTATUS_VCHR = p_dr["PUDENDUMSTATUS_VCHR"].ToString().Trim(); 
            p_objRecord.m_strCUNTFACADE_VCHR = p_dr["CUNTFACADE_VCHR"].ToString().Trim(); 
            p_objRecord.m_strCERVICESSTATUS_VCHR = p_dr["CERVICESSTATUS_VCHR"].ToString().Trim(); 
            p_objRecord.m_strUTERUSSTATION_VCHR = p_dr["UTERUSSTATION_VCHR"].ToString().Trim(); 
            p_objRecord.m_strACCESSORIES_VCHR = p_dr["ACCESSORIES_VCHR"].ToString().Trim(); 
            // The four measurement columns are doubles that fall back to 0 independently when
            // blank or unreadable.
            double.TryParse(p_dr["SPINOUSDIAMETER_INT"].ToString(), out p_objRecord.m_dblSPINOUSDIAMETER_INT);
            double.TryParse(p_dr["EXTERNALCONJUGATE_INT"].ToString(), out p_objRecord.m_dblEXTERNALCONJUGATE_INT);
            double.TryParse(p_dr["INTERCRISTALDIAMETER_INT"].ToString(), out p_objRecord.m_dblINTERCRISTALDIAMETER_INT);
            double.TryParse(p_dr["BIISCHIALDIAMETER_INT"].ToString(), out p_objRecord.m_dblBIISCHIALDIAMETER_INT);
            // The name comes from a lastname_vchr column, so the row must come from a query that
            // includes it. Unlike the other text fields it is not trimmed, so any surrounding
            // spaces are kept.
            p_objRecord.m_strScrutatorName = p_dr["lastname_vchr"].ToString();
        }



        /// <summary>
        /// 把DataRow 改成 VO
        /// </summary>
        /// <param name="p_dr"></param>
        /// <param name="p_objRecord"></param>
        public static void m_mthChangeDRToVO(DataRow p_dr, ref clsConfinementCheck_VO p_objRecord)
        {
            // Null handling matches the other readers; a new object is returned through ref only
            // when the target was null.
            if (p_dr == null) return;
            if (p_objRecord == null) p_objRecord = new clsConfinementCheck_VO();
            long.TryParse(p_dr["seqid_int"].ToString(), out p_objRecord.m_lngSeqId_int);
            long.TryParse(p_dr["mainseqid_int"].ToString(), out p_objRecord.m_lngMainSeqId_int);
            // DBNull becomes an empty string, otherwise the dash pattern is used; the matching
            // writer puts this string back into the same column unchanged.
            p_objRecord.m_strCHECKDATE_DAT = p_dr["CHECKDATE_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["CHECKDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
            p_objRecord.m_strCHECKWEEK_VCHR = p_dr["CHECKWEEK_VCHR"].ToString().Trim();
            p_objRecord.m_strBLOODPRESSURE_VCHR = p_dr["BLOODPRESSURE_VCHR"].ToString().Trim();
            // Weight and the two size columns are doubles; a failed parse on one leaves 0 there
            // without affecting the others.
            double.TryParse(p_dr["BODYWEIGHT_INT"].ToString(), out p_objRecord.m_dblBODYWEIGHT_INT);          
            double.TryParse(p_dr["VENTERHIGHT_INT"].ToString(), out p_objRecord.m_dblVENTERHIGHT_INT);
            double.TryParse(p_dr["ABDOMENSIZE_INT"].ToString(), out p_objRecord.m_dblABDOMENSIZE_INT);
            p_objRecord.m_strEMBRYO_VCHR = p_dr["EMBRYO_VCHR"].ToString().Trim();           
            p_objRecord.m_strENGAGEMENT_VCHR = p_dr["ENGAGEMENT_VCHR"].ToString().Trim();           
            // Integer parse: "140" gives 140, while a blank cell or "140.5" gives 0.
            int.TryParse(p_dr["FETALHEART_INT"].ToString(), out p_objRecord.m_intFETALHEART_INT);
            p_objRecord.m_strDROPSY_VCHR = p_dr["DROPSY_VCHR"].ToString().Trim();           
            p_objRecord.m_strEMBRYOMOVE_VCHR = p_dr["EMBRYOMOVE_VCHR"].ToString().Trim();           
            p_objRecord.m_strCHYMISTCHECK_VCHR = p_dr["CHYMISTCHECK_VCHR"].ToString().Trim();           
            p_objRecord.m_strBCHECKWEEK_VCHR = p_dr["BCHECKWEEK_VCHR"].ToString().Trim();           
            p_objRecord.m_strBPSSD_VCHR = p_dr["BPSSD_VCHR"].ToString().Trim();           
            p_objRecord.m_strEMBRYOWATCH_VCHR = p_dr["EMBRYOWATCH_VCHR"].ToString().Trim();           
            p_objRecord.m_strHIGHDANGERS_VCHR = p_dr["HIGHDANGERS_VCHR"].ToString().Trim();           
            p_objRecord.m_strDIAGNOSE_VCHR = p_dr["DIAGNOSE_VCHR"].ToString().Trim();           
            p_objRecord.m_strDOCTOR_CHR = p_dr["DOCTOR_CHR"].ToString().Trim();
            int.TryParse(p_dr["STATUS_INT"].ToString(), out p_objRecord.m_intSTATUS_INT);
            // lastname_vchr must be present in the row's table. Here it is trimmed, and the writer
            // for this type copies it back into the same column.
            p_objRecord.m_strDoctorName = p_dr["lastname_vchr"].ToString().Trim();
        }
        #endregion

        #region 产后
        /// <summary>
        ///临产登记表
        /// </summary>
        /// <param name="p_dr"></param>
        /// <param name="p_objRecord"></param>
        public static void m_mthChangeDRToVO(DataRow p_dr, ref clsParturitionCase_VO p_objRecord)
        {
            // Reads the delivery record. Two of its date columns use the Chinese-marked pattern
            // and a third keeps only hours and minutes.
            if (p_dr == null) return;
            if (p_objRecord == null) p_objRecord = new clsParturitionCase_VO();
            long.TryParse(p_dr["seqid_int"].ToString(), out p_objRecord.m_lngSeqId_int);
            long.TryParse(p_dr["mainseqid_int"].ToString(), out p_objRecord.m_lngMainSeqId_int);
            // Uses the same Chinese-marked pattern as the first reader, with an empty string for
            // DBNull.
            p_objRecord.m_strINHJALRIRIADATE_DAT = p_dr["INHJALRIRIADATE_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["INHJALRIRIADATE_DAT"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";
            p_objRecord.m_strINPATIENTID_CHR = p_dr["INPATIENTID_CHR"].ToString().Trim();
            p_objRecord.m_strACCOUCHEUNIT_VCHR = p_dr["ACCOUCHEUNIT_VCHR"].ToString().Trim();
            p_objRecord.m_strMIDWIFE_CHR = p_dr["MIDWIFE_CHR"].ToString().Trim();
            p_objRecord.m_strPARTURITIONDATE_DAT = p_dr["PARTURITIONDATE_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["PARTURITIONDATE_DAT"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";
            p_objRecord.m_strPREGNANCYWEEK_VCHR = p_dr["PREGNANCYWEEK_VCHR"].ToString().Trim();            
            // Only hour and minute survive, rendered with Chinese markers, so a value at 7:45
            // gives "07时45分"; any date part of the cell is dropped.
            p_objRecord.m_strTOTALLABOR_DAT = p_dr["TOTALLABOR_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["TOTALLABOR_DAT"]).ToString("HH时mm分") : "";            
            // Parsed as double, so "250.5" is kept exactly; a blank cell gives 0.
            double.TryParse(p_dr["POSTPARTUMHEMORRHAGE_INT"].ToString(), out p_objRecord.m_dblPOSTPARTUMHEMORRHAGE_INT);
            p_objRecord.m_strPERINEUMSTATE_CHR = p_dr["PERINEUMSTATE_CHR"].ToString().Trim();
            p_objRecord.m_strPARMODE_CHR = p_dr["PARMODE_CHR"].ToString().Trim();
            p_objRecord.m_strOTHERMODE_VCHR = p_dr["OTHERMODE_VCHR"].ToString().Trim();
            p_objRecord.m_strCOMPLICATION_CHR = p_dr["COMPLICATION_CHR"].ToString().Trim();
            p_objRecord.m_strOTHERCOMPLICATION_CHR = p_dr["OTHERCOMPLICATION_CHR"].ToString().Trim();
            p_objRecord.m_strNEWCHILDSEX_CHR = p_dr["NEWCHILDSEX_CHR"].ToString().Trim();
            double.TryParse(p_dr["NEWCHILDWEIGHT_INT"].ToString(), out p_objRecord.m_dblNEWCHILDWEIGHT_INT);
            double.TryParse(p_dr["NEWCHILDHIGHT_INT"].ToString(), out p_objRecord.m_dblNEWCHILDHIGHT_INT);
            p_objRecord.m_strAPGAR_VCHR = p_dr["APGAR_VCHR"].ToString().Trim();
            p_objRecord.m_strNEWCHILDCASE_VCHR = p_dr["NEWCHILDCASE_VCHR"].ToString().Trim();
            p_objRecord.m_strNEWCHILDCHOKE_CHR = p_dr["NEWCHILDCHOKE_CHR"].ToString().Trim();
            p_objRecord.m_strCHILDDEATHMODE_CHR = p_dr["CHILDDEATHMODE_CHR"].ToString().Trim();
            p_objRecord.m_strCHILDDEATHREASON_VCHR = p_dr["CHILDDEATHREASON_VCHR"].ToString().Trim();
            p_objRecord.m_strCHILDDEASENAME_VCHR = p_dr["CHILDDEASENAME_VCHR"].ToString().Trim();
            p_objRecord.m_strPREGDEATHREASON_VCHR = p_dr["PREGDEATHREASON_VCHR"].ToString().Trim();
            p_objRecord.m_strPREGDEASENAME_VCHR = p_dr["PREGDEASENAME_VCHR"].ToString().Trim();
            p_objRecord.m_strPREGHIGHDANGER_VCHR = p_dr["PREGHIGHDANGER_VCHR"].ToString().Trim();
            p_objRecord.m_strPREGHIGHDANCORRECT_CHR = p_dr["PREGHIGHDANCORRECT_CHR"].ToString().Trim();
            p_objRecord.m_strCHILDHIGHDAN_VCHR = p_dr["CHILDHIGHDAN_VCHR"].ToString().Trim();
            p_objRecord.m_strCHILDDISEASEFILTER_CHR = p_dr["CHILDDISEASEFILTER_CHR"].ToString().Trim();
            p_objRecord.m_strCHILDABNORMITY_VCHR = p_dr["CHILDABNORMITY_VCHR"].ToString().Trim(); 
            // Both columns are integers that default to 0 when blank, so a stored 0 cannot be told
            // apart from a missing value here.
            int.TryParse(p_dr["CHILDDEATHDATE_INT"].ToString(), out p_objRecord.m_intCHILDDEATHDATE_INT);
            int.TryParse(p_dr["CHILDDEATHHOUR_INT"].ToString(), out p_objRecord.m_intCHILDDEATHHOUR_INT);
            p_objRecord.m_strCHILDDEATH_VCHR = p_dr["CHILDDEATH_VCHR"].ToString().Trim();
            p_objRecord.m_strCHILDDEATHDISEASE_VCHR = p_dr["CHILDDEATHDISEASE_VCHR"].ToString().Trim();
            int.TryParse(p_dr["STATUS_INT"].ToString(), out p_objRecord.m_intSTATUS_INT);
            // lastname_vchr has to be present in the row's table, or the indexer throws.
            p_objRecord.m_strMIDWIFEName = p_dr["lastname_vchr"].ToString().Trim(); 
        }

        /// <summary>
        /// Reads one visit row; the writer for the same type below puts these fields back into a
        /// row.
        /// </summary>
        public static void m_mthChangeDRToVO(DataRow p_dr, ref clsPregPostprartum_VO p_objRecord)
        {
            if (p_dr == null) return;
            if (p_objRecord == null) p_objRecord = new clsPregPostprartum_VO();
            long.TryParse(p_dr["seqid_int"].ToString(), out p_objRecord.m_lngSeqId_int);
            long.TryParse(p_dr["mainseqid_int"].ToString(), out p_objRecord.m_lngMainSeqId_int);
            // Uses the dash pattern with an empty string for DBNull; the writer copies this text
            // back into VISITDATE_DAT as it stands.
            p_objRecord.m_strVISITDATE_DAT = p_dr["VISITDATE_DAT"] != DBNull.Value ? Convert.ToDateTime(p_dr["VISITDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
            // Integer parse, so a blank or fractional cell gives 0.
            int.TryParse(p_dr["POSTDAY_INT"].ToString(), out p_objRecord.m_intPOSTDAY_INT);
            p_objRecord.m_strSYMPTOM_VCHR = p_dr["SYMPTOM_VCHR"].ToString().Trim();
            p_objRecord.m_strBLOODPRESSURE_VCHR = p_dr["BLOODPRESSURE_VCHR"].ToString().Trim();
            // Parsed as double, so "12.5" keeps its decimal; an unreadable cell gives 0.
            double.TryParse(p_dr["ANIMALHEAT_INT"].ToString(), out p_objRecord.m_dblANIMALHEAT_INT);
            p_objRecord.m_strBREAST_CHR = p_dr["BREAST_CHR"].ToString().Trim();
            p_objRecord.m_strWHEY_CHR = p_dr["WHEY_CHR"].ToString().Trim();
            p_objRecord.m_strVENTER_CHR = p_dr["VENTER_CHR"].ToString().Trim();
            p_objRecord.m_strPERINEUM_CHR = p_dr["PERINEUM_CHR"].ToString().Trim();
            p_objRecord.m_strABDOMEN_CHR = p_dr["ABDOMEN_CHR"].ToString().Trim();
            p_objRecord.m_strFETOR_CHR = p_dr["FETOR_CHR"].ToString().Trim();
            p_objRecord.m_strINSTRUCT_VCHR = p_dr["INSTRUCT_VCHR"].ToString().Trim();
            p_objRecord.m_strVISISTOR_CHR = p_dr["VISISTOR_CHR"].ToString().Trim();
            // No name column is read here, so m_strVisistorName keeps its previous value on a
            // reused object, even though the writer below copies it into lastname_vchr.
            int.TryParse(p_dr["STATUS_INT"].ToString(), out p_objRecord.m_intSTATUS_INT);
        }

        /// <summary>
        /// Reads one child visit row, including the visitor's name from the joined lastname_vchr
        /// column.
        /// </summary>
        public static void m_mthChangeDRToVO(DataRow p_dr, ref clsChildPostPrartum_VO p_objRecord)
        {
            if (p_dr == null) return;
            if (p_objRecord == null) p_objRecord = new clsChildPostPrartum_VO();
            long.TryParse(p_dr["seqid_int"].ToString(), out p_objRecord.m_lngSeqId_int);
            long.TryParse(p_dr["mainseqid_int"].ToString(), out p_objRecord.m_lngMainSeqId_int);
            // The DBNull check names visitdate_dat and the read names VISITDATE_DAT; both reach
            // the same column through the case-insensitive fallback of the DataRow indexer.
            p_objRecord.m_strVISITDATE_DAT = p_dr["visitdate_dat"] != DBNull.Value ? Convert.ToDateTime(p_dr["VISITDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
            int.TryParse(p_dr["postday_int"].ToString(), out p_objRecord.m_intPOSTDAY_INT);
            // Each measurement falls back to 0 on its own when blank or unreadable.
            double.TryParse(p_dr["BODYWEIGHT_INT"].ToString(), out p_objRecord.m_dblBODYWEIGHT_INT);
            double.TryParse(p_dr["ANIMALHEAT_INT"].ToString(), out p_objRecord.m_dblANIMALHEAT_INT);
            p_objRecord.m_strGENERICCASE_VCHR = p_dr["GENERICCASE_VCHR"].ToString().Trim();
            p_objRecord.m_strWEEP_VCHR = p_dr["WEEP_VCHR"].ToString().Trim();
            p_objRecord.m_strSLEEP_VCHR = p_dr["SLEEP_VCHR"].ToString().Trim();
            p_objRecord.m_strSUCK_VCHR = p_dr["SUCK_VCHR"].ToString().Trim();
            p_objRecord.m_strCOMPLEXION_CHR = p_dr["COMPLEXION_CHR"].ToString().Trim();
            p_objRecord.m_strSKIN_CHR = p_dr["SKIN_CHR"].ToString().Trim();
            p_objRecord.m_strUMBILICAL_CHR = p_dr["UMBILICAL_CHR"].ToString().Trim();
            p_objRecord.m_strRELIEVENATURES_VCHR = p_dr["RELIEVENATURES_VCHR"].ToString().Trim();
            p_objRecord.m_strRELIEVENATURESTRUCT_VCHR = p_dr["RELIEVENATURESTRUCT_VCHR"].ToString().Trim();
            p_objRecord.m_strEMICTION_VCHR = p_dr["EMICTION_VCHR"].ToString().Trim();
            p_objRecord.m_strFEED_CHR = p_dr["FEED_CHR"].ToString().Trim();
            p_objRecord.m_strFEEDCASE_CHR = p_dr["FEEDCASE_CHR"].ToString().Trim();
            p_objRecord.m_strVISISTOR_CHR = p_dr["VISISTOR_CHR"].ToString().Trim();
            // The name is taken from lastname_vchr and trimmed, so that column must be in the
            // row's table.
            p_objRecord.m_strVisistorName = p_dr["lastname_vchr"].ToString().Trim(); 
            int.TryParse(p_dr["STATUS_INT"].ToString(), out p_objRecord.m_intSTATUS_INT);
        }

        /// <summary>
        /// Reads a short record of four values plus the two keys and a status.
        /// </summary>
        public static void m_mthChangeDRToVO(DataRow p_dr, ref clsPregPostPrartum42_VO p_objRecord)
        {
            if (p_dr == null) return;
            if (p_objRecord == null) p_objRecord = new clsPregPostPrartum42_VO();
            long.TryParse(p_dr["seqid_int"].ToString(), out p_objRecord.m_lngSeqId_int);
            long.TryParse(p_dr["mainseqid_int"].ToString(), out p_objRecord.m_lngMainSeqId_int);
            p_objRecord.m_strBLOODPRESSURE_VCHR = p_dr["BLOODPRESSURE_VCHR"].ToString().Trim();
            double.TryParse(p_dr["BODYWEIGHT_INT"].ToString(), out p_objRecord.m_dblBODYWEIGHT_INT);
            p_objRecord.m_strVENTER_VCHR = p_dr["VENTER_VCHR"].ToString().Trim();
            // Double parse; a blank cell gives 0.
            double.TryParse(p_dr["RHEMATIN_INT"].ToString(), out p_objRecord.m_dblRHEMATIN_INT);
            int.TryParse(p_dr["STATUS_INT"].ToString(), out p_objRecord.m_intSTATUS_INT);
        }

        /// <summary>
        /// Reads a short child record: a name, two measurements, feeding text and a status.
        /// </summary>
        public static void m_mthChangeDRToVO(DataRow p_dr, ref clsChildPostPrartum42_VO p_objRecord)
        {
            if (p_dr == null) return;
            if (p_objRecord == null) p_objRecord = new clsChildPostPrartum42_VO();
            long.TryParse(p_dr["seqid_int"].ToString(), out p_objRecord.m_lngSeqId_int);
            long.TryParse(p_dr["mainseqid_int"].ToString(), out p_objRecord.m_lngMainSeqId_int);
            // Copied as trimmed text; DBNull gives an empty string.
            p_objRecord.m_strCHILDNAME_VCHR = p_dr["CHILDNAME_VCHR"].ToString().Trim();
            double.TryParse(p_dr["BODYWEIGHT_INT"].ToString(), out p_objRecord.m_dblBODYWEIGHT_INT);
            double.TryParse(p_dr["BODYHEIGHT_INT"].ToString(), out p_objRecord.m_dblBODYHEIGHT_INT);
            p_objRecord.m_strFEED_CHR = p_dr["FEED_CHR"].ToString().Trim();
            int.TryParse(p_dr["STATUS_INT"].ToString(), out p_objRecord.m_intSTATUS_INT);
        }
        #endregion

  

        #region VO to DR

        /// <summary>
        /// 把VO 改成 DataRow 
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_dr"></param>
        public static void m_mthChangeVOToDR(clsConfinementCheck_VO p_objRecord, DataRow p_dr)
        {
            // If either argument is null the call does nothing. Unlike the readers, it creates no
            // row, so the caller must supply a row whose table has every column written below.
            if (p_objRecord == null || p_dr == null) return;
            // The keys are copied back so the row still identifies the same record and its parent.
            p_dr["seqid_int"] = p_objRecord.m_lngSeqId_int;
            p_dr["mainseqid_int"] = p_objRecord.m_lngMainSeqId_int;
            // The check date goes back as the text the VO holds, in whatever form the reader or
            // caller put there.
            p_dr["CHECKDATE_DAT"] = p_objRecord.m_strCHECKDATE_DAT;
            p_dr["CHECKWEEK_VCHR"] = p_objRecord.m_strCHECKWEEK_VCHR;
            p_dr["BLOODPRESSURE_VCHR"] = p_objRecord.m_strBLOODPRESSURE_VCHR;
            // Numbers are written as they are held, so a 0 that came from a failed parse is stored
            // as 0, not as DBNull.
            p_dr["BODYWEIGHT_INT"] = p_objRecord.m_dblBODYWEIGHT_INT;
            p_dr["VENTERHIGHT_INT"] = p_objRecord.m_dblVENTERHIGHT_INT;
            p_dr["ABDOMENSIZE_INT"] = p_objRecord.m_dblABDOMENSIZE_INT;
            p_dr["EMBRYO_VCHR"] = p_objRecord.m_strEMBRYO_VCHR;
            p_dr["ENGAGEMENT_VCHR"] = p_objRecord.m_strENGAGEMENT_VCHR;
            p_dr["FETALHEART_INT"] = p_objRecord.m_intFETALHEART_INT;
            p_dr["DROPSY_VCHR"] = p_objRecord.m_strDROPSY_VCHR;
            p_dr["EMBRYOMOVE_VCHR"] = p_objRecord.m_strEMBRYOMOVE_VCHR;
            p_dr["CHYMISTCHECK_VCHR"] = p_objRecord.m_strCHYMISTCHECK_VCHR;
            p_dr["BCHECKWEEK_VCHR"] = p_objRecord.m_strBCHECKWEEK_VCHR;
            p_dr["BPSSD_VCHR"] = p_objRecord.m_strBPSSD_VCHR;
            p_dr["EMBRYOWATCH_VCHR"] = p_objRecord.m_strEMBRYOWATCH_VCHR;
            p_dr["HIGHDANGERS_VCHR"] = p_objRecord.m_strHIGHDANGERS_VCHR;
            p_dr["DIAGNOSE_VCHR"] = p_objRecord.m_strDIAGNOSE_VCHR;
            p_dr["DOCTOR_CHR"] = p_objRecord.m_strDOCTOR_CHR;
        
            p_dr["STATUS_INT"] = p_objRecord.m_intSTATUS_INT;
            // The staff name is also written into lastname_vchr, so a row refreshed this way shows
            // the same name the reader took from it.
            p_dr["lastname_vchr"] = p_objRecord.m_strDoctorName;
        }

        /// <summary>
        /// 把VO 改成 DataRow  产后访视
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_dr"></param>
        public static void m_mthChangeVOToDR(clsPregPostprartum_VO p_objRecord, DataRow p_dr)
        {
            // Does nothing if either argument is null; the row must already exist and have every
            // column written below.
            if (p_objRecord == null || p_dr == null) return;
            p_dr["seqid_int"] = p_objRecord.m_lngSeqId_int;
            p_dr["mainseqid_int"] = p_objRecord.m_lngMainSeqId_int;
            // The visit date goes back as the VO's text, unchanged.
            p_dr["VISITDATE_DAT"] = p_objRecord.m_strVISITDATE_DAT;
            p_dr["POSTDAY_INT"] = p_objRecord.m_intPOSTDAY_INT;
            p_dr["SYMPTOM_VCHR"] = p_objRecord.m_strSYMPTOM_VCHR;
            p_dr["BLOODPRESSURE_VCHR"] = p_objRecord.m_strBLOODPRESSURE_VCHR;
            // The double is written as held, including a 0 produced by a failed parse on read.
            p_dr["ANIMALHEAT_INT"] = p_objRecord.m_dblANIMALHEAT_INT;
            p_dr["BREAST_CHR"] = p_objRecord.m_strBREAST_CHR;
            p_dr["WHEY_CHR"] = p_objRecord.m_strWHEY_CHR;
            p_dr["VENTER_CHR"] = p_objRecord.m_strVENTER_CHR;
            p_dr["PERINEUM_CHR"] = p_objRecord.m_strPERINEUM_CHR;
            p_dr["ABDOMEN_CHR"] = p_objRecord.m_strABDOMEN_CHR;
            p_dr["FETOR_CHR"] = p_objRecord.m_strFETOR_CHR;
            p_dr["INSTRUCT_VCHR"] = p_objRecord.m_strINSTRUCT_VCHR;
            p_dr["VISISTOR_CHR"] = p_objRecord.m_strVISISTOR_CHR;
            p_dr["STATUS_INT"] = p_objRecord.m_intSTATUS_INT;
            // m_strVisistorName is written here although the matching reader does not set it, so
            // this column receives whatever the object holds for that field.
            p_dr["lastname_vchr"] = p_objRecord.m_strVisistorName;

        }
        #endregion
    }
}
