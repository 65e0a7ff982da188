/*
 * Server-side data access for maternal care records: antenatal check rows, delivery records and
 * newborn records, each stored in its own table. Every method follows the same pattern: it builds
 * parameterised SQL with positional "?" placeholders, fills an IDataParameter array from a value
 * object in column order, and runs it through clsHRPTableService. Antenatal check inserts and
 * updates also append a row to t_cs_antepartumcheck_history, so the change log is written after
 * the main statement on the same service instance. Delivery updates and newborn methods first ask
 * the base class for call privilege and stop if it is not positive. Errors are caught and logged
 * through clsLogText, and the method then returns whatever result code it last held.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using System.Security.Principal;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    ///孕产期管理服务
    /// </summary>
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        /// <summary>
        /// 添加产前检查表
        /// </summary>
        /// <param name="p_intID"></param>
        /// <param name="objVO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long lngInsertAntepartumcheck(out int p_intID,
                                             clsAntepartumcheck_VO objVO)
        {
            // Result code returned to the caller; it stays 0 when the value object is null or when
            // the first statement throws before any result is assigned.
            long lngRes = 0;
            // The out parameter is cleared up front so callers see 0 on the null-input path and
            // whenever an exception fires before the id is copied.
            p_intID = 0;
            long lngRowAffected = 0;
            // A null value object is rejected before any database work, so no history row is
            // written either.
            if (objVO == null)
            {
                return lngRes;
            }

            // The column list and the 25 placeholders must stay in step with the parameter indexes
            // below, because "?" markers bind purely by position; adding a column means adding a
            // parameter at the matching index and raising the count passed to
            // CreateDatabaseParameter.
            string strSql = "insert into t_cs_antepartumcheck\r\n" +
                "  (seqid_int,\r\n" +
                "   inhabitantcode_chr,\r\n" +
                "   pregnancyno_int,\r\n" +
                "   checkdate_dat,\r\n" +
                "   pregnancycycle_int,\r\n" +
                "   bodyweight_int,\r\n" +
                "   contractionbaro_int,\r\n" +
                "   diastolebaro_int,\r\n" +
                "   uterushighhomo_int,\r\n" +
                "   measurement_int,\r\n" +
                "   fetalheart_int,\r\n" +
                "   fetusposition_vchr,\r\n" +
                "   engagement_vchr,\r\n" +
                "   dropsy_vchr,\r\n" +
                "   urineprotein_vchr,\r\n" +
                "   disposal_vchr,\r\n" +
                "   reservationdate_dat,\r\n" +
                "   checker_chr,\r\n" +
                "   status_int,lispacs_vchr,pregnancycycle2_int,bpssd_vchr,embryoinspect_vchr,dangerfactor_vchr,checkunit_vchr)\r\n" +
                "values\r\n" +
                "  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?,?,?,?)";
            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // Asks the service for exactly 25 parameters, one per placeholder in the insert; a
                // mismatch between this count and the placeholders makes the statement fail at
                // execution.
                objHRPService.CreateDatabaseParameter(25, out objParam);
                objParam[0].Value = objVO.m_intSEQID_INT;
                // The id handed back is the sequence value already present on the value object,
                // not one generated here, so the caller must fill m_intSEQID_INT before calling.
                p_intID = objVO.m_intSEQID_INT;
                objParam[1].Value = objVO.m_strINHABITANTCODE_CHR;
                objParam[2].Value = objVO.m_intPREGNANCYNO_INT;
                // The check date is bound with DbType.DateTime although the value comes from a
                // string field, so the string must be convertible to a date when the statement
                // runs.
                objParam[3].DbType = DbType.DateTime;
                objParam[3].Value = objVO.m_strCHECKDATE_DAT;
                objParam[4].Value = objVO.m_intPREGNANCYCYCLE_INT;
                // Body weight is bound as Single from a float field, keeping fractional weights
                // such as 58.5.
                objParam[5].DbType = DbType.Single;
                objParam[5].Value = objVO.m_fltBODYWEIGHT;
                objParam[6].DbType = DbType.Int32;
                objParam[6].Value = objVO.m_intCONTRACTIONBARO_INT;
                objParam[7].DbType = DbType.Int32;
                objParam[7].Value = objVO.m_intDIASTOLEBARO_INT;
                objParam[8].DbType = DbType.Int32;
                objParam[8].Value = objVO.m_intUTERUSHIGHHOMO_INT;
                objParam[9].DbType = DbType.Int32;
                objParam[9].Value = objVO.m_intMEASUREMENT_INT;
                objParam[10].DbType = DbType.Int32;
                objParam[10].Value = objVO.m_intFETALHEART_INT;
                objParam[11].Value = objVO.m_strFETUSPOSITION_CHR;
                objParam[12].Value = objVO.m_strENGAGEMENT_CHR;
                objParam[13].Value = objVO.m_strDROPSY_CHR;
                objParam[14].Value = objVO.m_strURINEPROTEIN_CHR;
                objParam[15].Value = objVO.m_strDISPOSAL_CHR;
                objParam[16].DbType = DbType.DateTime;
                objParam[16].Value = objVO.m_strRESERVATIONDATE;
                objParam[17].Value = objVO.m_strCHECKER;
                objParam[18].Value = objVO.m_intSTATUS;
                objParam[19].Value = objVO.m_strLISPACS;
                objParam[20].Value = objVO.m_intPREGNANCYCYCLE2_INT;
                objParam[21].Value = objVO.m_strBPSSD;
                objParam[22].Value = objVO.m_strEMBRYOINSPECT;
                objParam[23].Value = objVO.m_strDANGERFACTOR;
                objParam[24].Value = objVO.m_strCHECKUNIT;
               
                // Main row insert; its result is later overwritten by the history insert, so the
                // value finally returned reflects the second statement.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);

                // History insert has no status_int column but adds operatorid_chr at the end, so
                // it still takes 25 placeholders while the parameter layout after index 17 differs
                // from the main insert.
                strSql = "insert into t_cs_antepartumcheck_history\r\n" +
                "  (seqid_int,\r\n" +
                "   inhabitantcode_chr,\r\n" +
                "   pregnancyno_int,\r\n" +
                "   checkdate_dat,\r\n" +
                "   pregnancycycle_int,\r\n" +
                "   bodyweight_int,\r\n" +
                "   contractionbaro_int,\r\n" +
                "   diastolebaro_int,\r\n" +
                "   uterushighhomo_int,\r\n" +
                "   measurement_int,\r\n" +
                "   fetalheart_int,\r\n" +
                "   fetusposition_vchr,\r\n" +
                "   engagement_vchr,\r\n" +
                "   dropsy_vchr,\r\n" +
                "   urineprotein_vchr,\r\n" +
                "   disposal_vchr,\r\n" +
                "   reservationdate_dat,\r\n" +
                "   checker_chr,\r\n" +
                "   lispacs_vchr,pregnancycycle2_int,bpssd_vchr,embryoinspect_vchr,dangerfactor_vchr,checkunit_vchr,operatorid_chr)\r\n" +
                "values\r\n" +
                "  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?,?,?,?)";
                objParam = null;
                // A fresh 25-element parameter array is created because the history statement
                // binds different values at the same positions.
                objHRPService.CreateDatabaseParameter(25, out objParam);
                objParam[0].Value = objVO.m_intSEQID_INT;
                p_intID = objVO.m_intSEQID_INT;
                objParam[1].Value = objVO.m_strINHABITANTCODE_CHR;
                objParam[2].Value = objVO.m_intPREGNANCYNO_INT;
                objParam[3].DbType = DbType.DateTime;
                objParam[3].Value = objVO.m_strCHECKDATE_DAT;
                objParam[4].Value = objVO.m_intPREGNANCYCYCLE_INT;
                objParam[5].DbType = DbType.Single;
                objParam[5].Value = objVO.m_fltBODYWEIGHT;
                objParam[6].DbType = DbType.Int32;
                objParam[6].Value = objVO.m_intCONTRACTIONBARO_INT;
                objParam[7].DbType = DbType.Int32;
                objParam[7].Value = objVO.m_intDIASTOLEBARO_INT;
                objParam[8].DbType = DbType.Int32;
                objParam[8].Value = objVO.m_intUTERUSHIGHHOMO_INT;
                objParam[9].DbType = DbType.Int32;
                objParam[9].Value = objVO.m_intMEASUREMENT_INT;
                objParam[10].DbType = DbType.Int32;
                objParam[10].Value = objVO.m_intFETALHEART_INT;
                objParam[11].Value = objVO.m_strFETUSPOSITION_CHR;
                objParam[12].Value = objVO.m_strENGAGEMENT_CHR;
                objParam[13].Value = objVO.m_strDROPSY_CHR;
                objParam[14].Value = objVO.m_strURINEPROTEIN_CHR;
                objParam[15].Value = objVO.m_strDISPOSAL_CHR;
                objParam[16].DbType = DbType.DateTime;
                objParam[16].Value = objVO.m_strRESERVATIONDATE;
                objParam[17].Value = objVO.m_strCHECKER;
                // From here each value sits one index lower than in the main insert: status is
                // skipped, so lispacs moves from 19 to 18 and check unit from 24 to 23.
                objParam[18].Value = objVO.m_strLISPACS;
                objParam[19].Value = objVO.m_intPREGNANCYCYCLE2_INT;
                objParam[20].Value = objVO.m_strBPSSD;
                objParam[21].Value = objVO.m_strEMBRYOINSPECT;
                objParam[22].Value = objVO.m_strDANGERFACTOR;
                objParam[23].Value = objVO.m_strCHECKUNIT;
                // The last slot, freed by dropping status, carries the operator id, which only the
                // history table stores.
                objParam[24].Value = objVO.m_strOPERATORID;
                
                // Its return value becomes the method's result, replacing the main insert's code.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);
                // The service is disposed only on the success path; an exception jumps straight to
                // the catch block.
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                // Any exception from either statement is logged and swallowed, so the caller sees
                // only the result code and cannot tell which statement failed.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Clearing the parameter only drops the local reference; the caller's object is
                // not affected.
                objVO = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Updates one antenatal check row by seqid and then appends a history row with the new
        /// values. AutoComplete lets COM+ mark the work complete when the method returns normally
        /// and abort it if an exception leaves the method. Returns 0 for a null value object;
        /// otherwise it returns the history insert's result code.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAntepartumcheck(clsAntepartumcheck_VO p_objVO)
        {
            long lngRes = 0;
            long lngRowAffected = 0;
            // Null input returns 0 before any SQL runs, so neither the update nor the history row
            // happens.
            if (p_objVO == null)
            {
                return lngRes;
            }

            // modify_dat is set with the database's sysdate rather than a parameter, which is why
            // there are 24 assignment placeholders plus one for the where clause, 25 in all.
            string strSql = "update t_cs_antepartumcheck t\r\n   set t.inhabitantcode_chr  = ?,\r\n       t.pregnancyno_int     = ?,\r\n       t.checkdate_dat       = ?,\r\n       t.pregnancycycle_int  = ?,\r\n       t.bodyweight_int      = ?,\r\n       t.contractionbaro_int = ?,\r\n       t.diastolebaro_int    = ?,\r\n       t.uterushighhomo_int  = ?,\r\n       t.measurement_int     = ?,\r\n       t.fetalheart_int      = ?,\r\n       t.fetusposition_vchr  = ?,\r\n       t.engagement_vchr     = ?,\r\n       t.dropsy_vchr         = ?,\r\n       t.urineprotein_vchr   = ?,\r\n       t.disposal_vchr       = ?,\r\n       t.reservationdate_dat = ?,\r\n       t.checker_chr         = ?,\r\n       t.status_int          = ?,\r\n       t.lispacs_vchr        = ?,\r\n       t.pregnancycycle2_int = ?,\r\n       t.bpssd_vchr          = ?,\r\n       t.embryoinspect_vchr  = ?,\r\n       t.dangerfactor_vchr   = ?,\r\n       t.checkunit_vchr      = ?,modify_dat = sysdate\r\n where t.seqid_int = ?";
            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // Parameter order follows the SET list exactly, with seqid last because the where
                // clause's placeholder comes after all the assignments.
                objHRPService.CreateDatabaseParameter(25, out objParam);
                // Unlike the insert, the update's first parameter is the inhabitant code, so every
                // index is one lower than in the insert until the seqid at the end.
                objParam[0].Value = p_objVO.m_strINHABITANTCODE_CHR;
                objParam[1].DbType = DbType.Int32;
                objParam[1].Value = p_objVO.m_intPREGNANCYNO_INT;
                objParam[2].DbType = DbType.DateTime;
                objParam[2].Value = p_objVO.m_strCHECKDATE_DAT;
                objParam[3].Value = p_objVO.m_intPREGNANCYCYCLE_INT;
                objParam[4].DbType = DbType.Single;
                objParam[4].Value = p_objVO.m_fltBODYWEIGHT;
                objParam[5].DbType = DbType.Int32;
                objParam[5].Value = p_objVO.m_intCONTRACTIONBARO_INT;
                objParam[6].DbType = DbType.Int32;
                objParam[6].Value = p_objVO.m_intDIASTOLEBARO_INT;
                objParam[7].DbType = DbType.Int32;
                objParam[7].Value = p_objVO.m_intUTERUSHIGHHOMO_INT;
                objParam[8].DbType = DbType.Int32;
                objParam[8].Value = p_objVO.m_intMEASUREMENT_INT;
                objParam[9].DbType = DbType.Int32;
                objParam[9].Value = p_objVO.m_intFETALHEART_INT;
                objParam[10].Value = p_objVO.m_strFETUSPOSITION_CHR;
                objParam[11].Value = p_objVO.m_strENGAGEMENT_CHR;
                objParam[12].Value = p_objVO.m_strDROPSY_CHR;
                objParam[13].Value = p_objVO.m_strURINEPROTEIN_CHR;
                objParam[14].Value = p_objVO.m_strDISPOSAL_CHR;
                objParam[15].DbType = DbType.DateTime;
                objParam[15].Value = p_objVO.m_strRESERVATIONDATE;
                objParam[16].Value = p_objVO.m_strCHECKER;
                // Status is typed Int32 here, while the insert leaves its type to the provider
                // default.
                objParam[17].DbType = DbType.Int32;
                objParam[17].Value = p_objVO.m_intSTATUS;
                objParam[18].Value = p_objVO.m_strLISPACS;
                objParam[19].Value = p_objVO.m_intPREGNANCYCYCLE2_INT;
                objParam[20].Value = p_objVO.m_strBPSSD;
                objParam[21].Value = p_objVO.m_strEMBRYOINSPECT;
                objParam[22].Value = p_objVO.m_strDANGERFACTOR;
                objParam[23].Value = p_objVO.m_strCHECKUNIT;
                objParam[24].DbType = DbType.Int32;
                // Binds the where clause; if no row has this seqid the update changes nothing, but
                // the history insert below still runs.
                objParam[24].Value = p_objVO.m_intSEQID_INT;             
                
                // The update's result is replaced by the history insert's result two statements
                // later.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);
                
                // Same history statement as the insert path, so every save leaves a full snapshot
                // of the values that were written, including the operator id.
                strSql = "insert into t_cs_antepartumcheck_history\r\n" +
                "  (seqid_int,\r\n" +
                "   inhabitantcode_chr,\r\n" +
                "   pregnancyno_int,\r\n" +
                "   checkdate_dat,\r\n" +
                "   pregnancycycle_int,\r\n" +
                "   bodyweight_int,\r\n" +
                "   contractionbaro_int,\r\n" +
                "   diastolebaro_int,\r\n" +
                "   uterushighhomo_int,\r\n" +
                "   measurement_int,\r\n" +
                "   fetalheart_int,\r\n" +
                "   fetusposition_vchr,\r\n" +
                "   engagement_vchr,\r\n" +
                "   dropsy_vchr,\r\n" +
                "   urineprotein_vchr,\r\n" +
                "   disposal_vchr,\r\n" +
                "   reservationdate_dat,\r\n" +
                "   checker_chr,\r\n" +
                "   lispacs_vchr,pregnancycycle2_int,bpssd_vchr,embryoinspect_vchr,dangerfactor_vchr,checkunit_vchr,operatorid_chr)\r\n" +
                "values\r\n" +
                "  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?,?,?,?)";
                objParam = null;
                // New parameter array laid out as in the insert method's history block: seqid
                // first, status omitted, operator id last.
                objHRPService.CreateDatabaseParameter(25, out objParam);
                objParam[0].Value = p_objVO.m_intSEQID_INT;
                objParam[1].Value = p_objVO.m_strINHABITANTCODE_CHR;
                objParam[2].Value = p_objVO.m_intPREGNANCYNO_INT;
                objParam[3].DbType = DbType.DateTime;
                objParam[3].Value = p_objVO.m_strCHECKDATE_DAT;
                objParam[4].Value = p_objVO.m_intPREGNANCYCYCLE_INT;
                objParam[5].DbType = DbType.Single;
                objParam[5].Value = p_objVO.m_fltBODYWEIGHT;
                objParam[6].DbType = DbType.Int32;
                objParam[6].Value = p_objVO.m_intCONTRACTIONBARO_INT;
                objParam[7].DbType = DbType.Int32;
                objParam[7].Value = p_objVO.m_intDIASTOLEBARO_INT;
                objParam[8].DbType = DbType.Int32;
                objParam[8].Value = p_objVO.m_intUTERUSHIGHHOMO_INT;
                objParam[9].DbType = DbType.Int32;
                objParam[9].Value = p_objVO.m_intMEASUREMENT_INT;
                objParam[10].DbType = DbType.Int32;
                objParam[10].Value = p_objVO.m_intFETALHEART_INT;
                objParam[11].Value = p_objVO.m_strFETUSPOSITION_CHR;
                objParam[12].Value = p_objVO.m_strENGAGEMENT_CHR;
                objParam[13].Value = p_objVO.m_strDROPSY_CHR;
                objParam[14].Value = p_objVO.m_strURINEPROTEIN_CHR;
                objParam[15].Value = p_objVO.m_strDISPOSAL_CHR;
                objParam[16].DbType = DbType.DateTime;
                objParam[16].Value = p_objVO.m_strRESERVATIONDATE;
                objParam[17].Value = p_objVO.m_strCHECKER;
                objParam[18].Value = p_objVO.m_strLISPACS;
                objParam[19].Value = p_objVO.m_intPREGNANCYCYCLE2_INT;
                objParam[20].Value = p_objVO.m_strBPSSD;
                objParam[21].Value = p_objVO.m_strEMBRYOINSPECT;
                objParam[22].Value = p_objVO.m_strDANGERFACTOR;
                objParam[23].Value = p_objVO.m_strCHECKUNIT;
                // The operator id appears only in history rows; the main table's update does not
                // store it.
                objParam[24].Value = p_objVO.m_strOPERATORID;
                
                // Its return value is what the method reports to the caller.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                // Both statements share one try block, so a failure in either is logged here and
                // the last assigned result code is returned.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                // Only the local reference is cleared; the caller's value object is left intact.
                p_objVO = null;
            }
            return lngRes;
        }

        #region 分娩记录
        /// <summary>
        /// Inserts one delivery record with 31 columns in a single statement and echoes the
        /// record's own seqid through p_intID. There is no privilege check and no history row on
        /// this path. Exceptions are logged and 0 or the last result is returned.
        /// </summary>
        [AutoComplete]
        public long lngInsertParturitionrecord(out int p_intID,clsParturitionrecord_VO objVO)
        {
            // Stays 0 unless the insert runs and returns a code.
            long lngRes = 0;
            p_intID = 0;
            long lngRowAffected = 0;
            // Thirty-one columns and thirty-one placeholders; the parameter array below must keep
            // the same positional order.
            string strSql = "insert into t_cs_parturitionrecord\r\n" +
                "  (seqid_int,\r\n" +
                "   inhabitantcode_chr,\r\n" +
                "   pregnancyno_int,\r\n" +
                "   parturitiondate_dat,\r\n" +
                "   pregnancyweek_int,\r\n" +
                "   accoucheunit_int,\r\n" +
                "   midwife_chr,\r\n" +
                "   cloniccontractionstdate_dat,\r\n" +
                "   caulrupturedate_dat,\r\n" +
                "   caulrupture_chr,\r\n" +
                "   uterinescoopsplay_dat,\r\n" +
                "   fetusparturition_dat,\r\n" +
                "   placentaparturition_dat,\r\n" +
                "   totallabor_dat,\r\n" +
                "   parturitionmode_int,\r\n" +
                "   fetusposition_int,\r\n" +
                "   placentaintegrity_chr,\r\n" +
                "   perineumstate_int,\r\n" +
                "   puerperastate_int,\r\n" +
                "   parturitionmedication_vchr,\r\n" +
                "   intrapartumhemorrhage_int,\r\n" +
                "   postpartumhemorrhage_int,\r\n" +
                "   postpartumsystolicpr_int,\r\n" +
                "   postpartumdiastolicpr_int,\r\n" +
                "   parturitioncomplication_chr,\r\n" +
                "   neonatalnumber_int,\r\n" +
                "   changehostdate_dat,\r\n" +
                "   cause_vchr,\r\n" +
                "   status_int,\r\n" +
                "   parturitionmodesec_chr,\r\n" +
                "   pagcomplication_vchr)\r\n" +
                "values\r\n" +
                "  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // Thirty-one parameters, one per placeholder in the insert.
                objHRPService.CreateDatabaseParameter(31, out objParam);
                objParam[0].Value = objVO.m_intSEQID_INT;
                // The returned id is taken from the value object, so the seqid must already be
                // assigned by the caller.
                p_intID = objVO.m_intSEQID_INT;
                objParam[1].Value = objVO.m_strINHABITANTCODE_CHR;
                objParam[2].Value = objVO.m_intPREGNANCYNO_INT;
                objParam[3].DbType = DbType.DateTime;
                objParam[3].Value = objVO.m_strPARTURITIONDATE_DAT;
                // The pregnancy week column is filled from a string field with no explicit DbType,
                // so conversion happens when the statement is bound.
                objParam[4].Value = objVO.m_strPREGNANCYWEEK_VCHR;
                objParam[5].Value = objVO.m_intACCOUCHEUNIT_INT;
                objParam[6].Value = objVO.m_strMIDWIFE;
                objParam[7].DbType = DbType.DateTime;
                // Each timestamp of the labour stages is explicitly typed DateTime; the other
                // columns rely on the provider's default typing.
                objParam[7].Value = objVO.m_strCLONICCONTRACTIONSTDATE_DAT;
                objParam[8].DbType = DbType.DateTime;
                objParam[8].Value = objVO.m_strCAULRUPTUREDATE_DAT;
                objParam[9].Value = objVO.m_strCAULRUPTURE_CHR;
                objParam[10].DbType = DbType.DateTime;
                objParam[10].Value = objVO.m_strUTERINESCOOPSPLAY_DAT;
                objParam[11].DbType = DbType.DateTime;
                objParam[11].Value = objVO.m_strFETUSPARTURITION_DAT;
                objParam[12].DbType = DbType.DateTime;
                objParam[12].Value = objVO.m_strPLACENTAPARTURITION_DAT;
                objParam[13].DbType = DbType.DateTime;
                objParam[13].Value = objVO.m_strTOTALLABOR_DAT;
                objParam[14].Value = objVO.m_intPARTURITIONMODE_INT;
                objParam[15].Value = objVO.m_intFETUSPOSITION_INT;
                objParam[16].Value = objVO.m_strPLACENTAINTEGRITY;
                objParam[17].Value = objVO.m_intPERINEUMSTATE_INT;
                objParam[18].Value = objVO.m_intPUERPERASTATE_INT;
                objParam[19].Value = objVO.m_strPARTURITIONMEDICATION_CHR;
                objParam[20].Value = objVO.m_intINTRAPARTUMHEMORRHAGE;
                objParam[21].Value = objVO.m_intPOSTPARTUMHEMORRHAGE;
                objParam[22].Value = objVO.m_intPOSTPARTUMSYSTOLICPR_INT;
                objParam[23].Value = objVO.m_intPOSTPARTUMDIASTOLICPR_INT;
                objParam[24].Value = objVO.m_strPARTURITIONCOMPLICATION_CHR;
                objParam[25].Value = objVO.m_intNEONATALNUMBER_INT;
                objParam[26].DbType = DbType.DateTime;
                objParam[26].Value = objVO.m_strCHANGEHOSTDATE_DAT;
                objParam[27].Value = objVO.m_strCAUSE_CHR;
                // Status is supplied by the caller on insert, whereas the newborn insert
                // hard-codes it in SQL.
                objParam[28].Value = objVO.m_intSTATUS;
                objParam[29].Value = objVO.m_strPARTURITIONMODEsec_CHR;
                objParam[30].Value = objVO.m_strPagCOMPLICATION_VCHR;
                // The single insert's result code becomes the method's result.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                // A failed insert is logged and the method returns 0, because lngRes is only
                // assigned by the statement that threw.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Updates one delivery record by seqid after a privilege check; no history row is written
        /// for delivery records. Returns 0 for null input, the privilege result if it is not
        /// positive, and otherwise the update's result code.
        /// </summary>
        [AutoComplete]
        public long lngUpdateParturitionrecord(IPrincipal p_objPrincipal, clsParturitionrecord_VO objVO)
        {
            long lngRes = 0;
            if (objVO == null)
            {
                return lngRes;
            }
            try
            {
                // The base class decides whether this principal may call this method; the class
                // and method names passed here identify the operation being checked.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "lngUpdateParturitionrecord");
                // A zero or negative privilege result is returned as is, so callers receive the
                // same code whether access was refused or the check failed.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Thirty placeholders in the SET list plus the seqid in the where clause give 31
                // parameters, all bound by position.
                string strSql = "update t_cs_parturitionrecord\r\n   set inhabitantcode_chr          = ?,\r\n       pregnancyno_int             = ?,\r\n       parturitiondate_dat         = ?,\r\n       pregnancyweek_int           = ?,\r\n       accoucheunit_int            = ?,\r\n       midwife_chr                 = ?,\r\n       cloniccontractionstdate_dat = ?,\r\n       caulrupturedate_dat         = ?,\r\n       caulrupture_chr             = ?,\r\n       uterinescoopsplay_dat       = ?,\r\n       fetusparturition_dat        = ?,\r\n       placentaparturition_dat     = ?,\r\n       totallabor_dat              = ?,\r\n       parturitionmode_int         = ?,\r\n       fetusposition_int           = ?,\r\n       placentaintegrity_chr       = ?,\r\n       perineumstate_int           = ?,\r\n       puerperastate_int           = ?,\r\n       parturitionmedication_vchr  = ?,\r\n       intrapartumhemorrhage_int   = ?,\r\n       postpartumhemorrhage_int    = ?,\r\n       postpartumsystolicpr_int    = ?,\r\n       postpartumdiastolicpr_int   = ?,\r\n       parturitioncomplication_chr = ?,\r\n       neonatalnumber_int          = ?,\r\n       changehostdate_dat          = ?,\r\n       cause_vchr                  = ?,\r\n       status_int                  = ?,\r\n       parturitionmodesec_chr      = ?,\r\n       pagcomplication_vchr        = ?\r\n where seqid_int = ?";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // Layout matches the insert's order minus the leading seqid, which moves to index
                // 30 for the where clause.
                objHRPService.CreateDatabaseParameter(31, out objParam);
                objParam[0].Value = objVO.m_strINHABITANTCODE_CHR;
                objParam[1].Value = objVO.m_intPREGNANCYNO_INT;
                objParam[2].DbType = DbType.DateTime;
                objParam[2].Value = objVO.m_strPARTURITIONDATE_DAT;
                objParam[3].Value = objVO.m_strPREGNANCYWEEK_VCHR;
                objParam[4].Value = objVO.m_intACCOUCHEUNIT_INT;
                objParam[5].Value = objVO.m_strMIDWIFE;
                objParam[6].DbType = DbType.DateTime;
                objParam[6].Value = objVO.m_strCLONICCONTRACTIONSTDATE_DAT;
                objParam[7].DbType = DbType.DateTime;
                objParam[7].Value = objVO.m_strCAULRUPTUREDATE_DAT;
                objParam[8].Value = objVO.m_strCAULRUPTURE_CHR;
                objParam[9].DbType = DbType.DateTime;
                objParam[9].Value = objVO.m_strUTERINESCOOPSPLAY_DAT;
                objParam[10].DbType = DbType.DateTime;
                objParam[10].Value = objVO.m_strFETUSPARTURITION_DAT;
                objParam[11].DbType = DbType.DateTime;
                objParam[11].Value = objVO.m_strPLACENTAPARTURITION_DAT;
                objParam[12].DbType = DbType.DateTime;
                objParam[12].Value = objVO.m_strTOTALLABOR_DAT;
                objParam[13].Value = objVO.m_intPARTURITIONMODE_INT;
                objParam[14].Value = objVO.m_intFETUSPOSITION_INT;
                objParam[15].Value = objVO.m_strPLACENTAINTEGRITY;
                objParam[16].Value = objVO.m_intPERINEUMSTATE_INT;
                objParam[17].Value = objVO.m_intPUERPERASTATE_INT;
                objParam[18].Value = objVO.m_strPARTURITIONMEDICATION_CHR;
                objParam[19].Value = objVO.m_intINTRAPARTUMHEMORRHAGE;
                objParam[20].Value = objVO.m_intPOSTPARTUMHEMORRHAGE;
                objParam[21].Value = objVO.m_intPOSTPARTUMSYSTOLICPR_INT;
                objParam[22].Value = objVO.m_intPOSTPARTUMDIASTOLICPR_INT;
                objParam[23].Value = objVO.m_strPARTURITIONCOMPLICATION_CHR;
                objParam[24].Value = objVO.m_intNEONATALNUMBER_INT;
                objParam[25].DbType = DbType.DateTime;
                objParam[25].Value = objVO.m_strCHANGEHOSTDATE_DAT;
                objParam[26].Value = objVO.m_strCAUSE_CHR;
                objParam[27].Value = objVO.m_intSTATUS;
                objParam[28].Value = objVO.m_strPARTURITIONMODEsec_CHR;
                objParam[29].Value = objVO.m_strPagCOMPLICATION_VCHR;
                // Identifies the row to update; a seqid with no matching row updates nothing.
                objParam[30].Value = objVO.m_intSEQID_INT;

                long lngRowAffected = 0;
                // The row count is read into a local but not checked, so the result code alone is
                // returned.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();

                // Errors from the privilege check or the update are logged here and the last
                // result code is returned.
                objLogger.LogError(objEx);
            }
            finally
            {
                // Only the local reference is cleared.
                objVO = null;
            }
            return lngRes;
        }

        #endregion

        #region 新生儿
        /// <summary>
        /// 添加新生儿记录到数据库
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecordArr"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertBaby(IPrincipal p_objPrincipal, clsNeonatalstate_VO[] p_objRecordArr, out Int64[] p_lngSeqIdArr)
        {
            // Cleared first so callers get null ids on every early-return path.
            p_lngSeqIdArr = null;
            long lngRes = 0;
            // Only a null array is rejected here; an empty array still goes through the privilege
            // check and the sequence request.
            if (p_objRecordArr == null)
            {
                return lngRes;
            }
            // Privilege is checked before any id is reserved, so a refused call consumes no
            // sequence values.
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngInsertBaby");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                //新生儿信息插入数据库
                string strSql = "insert into t_cs_neonatalstate\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   pregnancyno_int,\r\n   neonatalsex_int,\r\n   bodyweight_int,\r\n   infantometer_int,\r\n   survivalstate_vchr,\r\n   status_int,\r\n   neonatalnumb_int)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, 1, ?)";
                // Reserves one new id per newborn from the shared seq_cs_public sequence; for
                // three records p_lngSeqIdArr holds three ids in the same order as the records. A
                // non-positive result returns early with no rows written.
                lngRes = clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objRecordArr.Length, out p_lngSeqIdArr);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService objHRPService = new clsHRPTableService();
                // One DbType per placeholder, in column order; there are eight, not nine, because
                // status_int is written as the literal 1 in the SQL.
                DbType[] dbParamType = new DbType[] { DbType.Int64,      DbType.String,   DbType.Int32,        DbType.Int32,       DbType.Int32,       DbType.Int32,        DbType.String,     DbType.Int32 };
                // The parameter table is column-major: objParamArr[column][row]. For two newborns
                // it is eight arrays of length two, and objParamArr[0] holds both reserved ids.
                object[][] objParamArr = new object[8][];
                for (int i = 0; i < objParamArr.Length; i++)
                {
                    objParamArr[i] = new object[p_objRecordArr.Length];
                }
                clsNeonatalstate_VO objRecord = null;

                // Row i of every column array is filled from record i, so the reserved id at index
                // i goes with the record at index i.
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objRecord = p_objRecordArr[i];
                    // The id comes from the reserved sequence, not from the record, and it is
                    // returned to the caller through the out array so their records can be matched
                    // to the new rows.
                    objParamArr[0][i] = p_lngSeqIdArr[i];
                    objParamArr[1][i] = objRecord.m_strINHABITANTCODE_CHR;
                    objParamArr[2][i] = objRecord.m_intPREGNANCYNO_INT;
                    objParamArr[3][i] = objRecord.m_intNEONATALSEX_INT;
                    // Weight and length come from float fields but are declared Int32 in
                    // dbParamType, so any fractional part is handled by the database layer when
                    // the values are bound.
                    objParamArr[4][i] = objRecord.m_fltBODYWEIGHT_INT;
                    objParamArr[5][i] = objRecord.m_fltINFANTOMETER_INT;
                    objParamArr[6][i] = objRecord.m_strSURVIVALSTATE_VCHR;
                    objParamArr[7][i] = objRecord.m_intNEONATALNUMB_INT;
                }
                // All rows are passed in one call to m_lngSaveArrayWithParameters, which receives
                // the SQL, the column arrays and the matching types.
                lngRes = objHRPService.m_lngSaveArrayWithParameters(strSql, objParamArr, dbParamType);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Only the local array reference is cleared; the caller's records and the out id
                // array are not affected.
                p_objRecordArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Updates a batch of newborn records by seqid, touching only rows whose status_int is 1.
        /// Rejects null or empty input with 0 before the privilege check. Returns the privilege
        /// result when it is not positive, and otherwise the batch save's result code.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBaby(IPrincipal p_objPrincipal, clsNeonatalstate_VO[] p_objRecordArr)
        {
            long lngRes = 0;
            // Unlike the insert, an empty array is also rejected here, so no privilege check or
            // SQL runs for zero records.
            if ((p_objRecordArr == null) || (p_objRecordArr.Length <= 0))
            {
                return lngRes;
            }
            // Same privilege gate as the other write methods; a non-positive result is returned
            // unchanged.
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdateBaby");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // The status_int = 1 condition limits updates to rows in the state the insert
                // creates, so a row whose status has been changed elsewhere is left untouched.
                string strSql = "update t_cs_neonatalstate\r\n   set inhabitantcode_chr = ?,\r\n       pregnancyno_int    = ?,\r\n       neonatalsex_int    = ?,\r\n       bodyweight_int     = ?,\r\n       infantometer_int   = ?,\r\n       survivalstate_vchr = ?,\r\n       neonatalnumb_int   = ?\r\n where seqid_int = ?\r\n   and status_int = 1";
                clsHRPTableService objHRPService = new clsHRPTableService();
                // Seven SET values plus the seqid, so eight types; the order must match the
                // placeholders, with seqid last for the where clause.
                DbType[] dbParamType = new DbType[] { DbType.String,  DbType.Int32,  DbType.Int32,  DbType.Int32,  DbType.Int32, DbType.String, DbType.Int32, DbType.Int32 };

                // Column-major table again: eight column arrays, each as long as the record array.
                object[][] objParamArr = new object[8][];
                for (int i = 0; i < objParamArr.Length; i++)
                {
                    objParamArr[i] = new object[p_objRecordArr.Length];
                }
                clsNeonatalstate_VO objRecord = null;

                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objRecord = p_objRecordArr[i];
                    objParamArr[0][i] = objRecord.m_strINHABITANTCODE_CHR;
                    objParamArr[1][i] = objRecord.m_intPREGNANCYNO_INT;
                    objParamArr[2][i] = objRecord.m_intNEONATALSEX_INT;
                    objParamArr[3][i] = objRecord.m_fltBODYWEIGHT_INT;
                    objParamArr[4][i] = objRecord.m_fltINFANTOMETER_INT;
                    objParamArr[5][i] = objRecord.m_strSURVIVALSTATE_VCHR;
                    objParamArr[6][i] = objRecord.m_intNEONATALNUMB_INT;
                    // The seqid comes from each record, so records must carry the ids assigned at
                    // insert time.
                    objParamArr[7][i] = objRecord.m_intSEQID_INT;
                }
                // One batch call saves every row and its result code is returned.
                lngRes = objHRPService.m_lngSaveArrayWithParameters(strSql, objParamArr, dbParamType);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // A failure anywhere in the batch is logged and the method returns 0, since lngRes
                // still holds the privilege result only if the save was never reached.
                objLog.LogError(objEx);

            }
            finally
            {
                // Only the local reference to the array is cleared.
                p_objRecordArr = null;
            }
            return lngRes;
        }
        #endregion
    }
}
