/*
 * Reads, creates, updates, soft-deletes and lists the dates of visit records kept in
 * t_cs_chdvisitrecord, each keyed by seqid_int and tied to a resident through inhabitantcode_chr.
 * Every method first passes the caller's principal to m_lngCheckCallPrivilege and returns that
 * result at once when it is zero or less; the two read methods return 0 even before that check
 * when the inhabitant ID is null or empty. Each call builds a SQL statement with positional ?
 * placeholders, fills an IDataParameter array from a clsGXBVisitRecordVO or an ID, and runs it
 * through a new clsHRPTableService that it disposes on the normal path. Only rows with status_int
 * = 1 are read, updated or deleted, and deleting sets status_int to 0 instead of removing the row.
 * Inserts and updates also add a copy of the record to t_cs_chdvisit_history, and every result is
 * a long code where a value above zero is treated as success.
 */
namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    using jalmeDor.Base.HRPService;
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.CommunitySystemService;
    using jalmeDor.CommunitySystemVO;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Data;
    using System.EnterpriseServices;
    using System.Security.Principal;

    public partial class clsChrInBasServ : clsMiddleTierBase
    {
        /// <summary>
        /// Returns the active visit records of one resident, newest recorddate_dat first, as one
        /// clsGXBVisitRecordVO per row. The array stays null when the ID is empty, the privilege
        /// check fails, the query fails or no rows match. The return value is then 0, the privilege
        /// result or the query's code respectively, so a positive code with a null array can mean
        /// no rows.
        /// </summary>
        [AutoComplete]
        public long m_lngGetGXBVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInhabitantID, out clsGXBVisitRecordVO[] p_objResultArr)
        {
            p_objResultArr = null;
            long num = 0L;
            // A null or empty ID returns 0 before any privilege check or database access, leaving
            // the array null.
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return num;
            }
            // The class and method names are passed as literal strings, so they do not follow a
            // rename of this method.
            num = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetGXBVisitRecord");
            if (num <= 0L)
            {
                return num;
            }
            try
            {
                // The single ? is bound by position to the inhabitant ID. The selected columns are
                // read back by name below, so renaming one here means changing its mapping line as
                // well.
                string strSqlString = "select seqid_int,\r\n       inhabitantcode_chr,\r\n       status_int,\r\n       recorddate_dat,\r\n       nextrecordate_dat,\r\n       recorddocname_vchr,\r\n       visittype_int,\r\n       chdsymptom_chr,\r\n       chdsymptom_vchr,\r\n       complication_chr,\r\n       sign_blutdruck_sbp_vchr,\r\n       sign_blutdruck_dbp_vchr,\r\n       sign_pulstar_vchr,\r\n       sign_breathe_vchr,\r\n       takemedicine_chr,\r\n       takemedicine_reason_chr,\r\n       takemedicine_reason_vchr,\r\n       nondrugtherapy_chr,\r\n       visitclassify_int,\r\n       doctoradvice_chr,\r\n       doctoradvice_check_chr,\r\n       referrals_int,\r\n       referralsreason_vchr,\r\n       referralsorganiz_vchr,\r\n       referralsaim_chr,\r\n       referralsaim_vchr,\r\n       acceptmanage_int,\r\n       entryperson_vchr \r\n  from t_cs_chdvisitrecord t\r\n  where t.inhabitantcode_chr = ?\r\n  and t.status_int = 1\r\n order by t.recorddate_dat desc";
                clsHRPTableService service = new clsHRPTableService();
                IDataParameter[] parameterArray = null;
                // One parameter is requested to match the one placeholder, and index 0 is bound
                // next.
                service.CreateDatabaseParameter(1, ref parameterArray);
                parameterArray[0].Value = p_strInhabitantID;
                DataTable p_dtbResult = null;
                num = service.lngGetDataTableWithParameters(strSqlString, ref p_dtbResult, parameterArray);
                parameterArray = null;
                // The service is released before the mapping starts, because the DataTable is
                // already filled and no more database work follows.
                service.Dispose();
                service = null;
                // Mapping runs only when the query succeeded and returned at least one row;
                // otherwise the out array stays null.
                if ((num > 0L) && ((p_dtbResult != null) && (p_dtbResult.Rows.Count > 0)))
                {
                    int count = p_dtbResult.Rows.Count;
                    p_objResultArr = new clsGXBVisitRecordVO[count];
                    for (int i = 0; i < count; i++)
                    {
                        p_objResultArr[i] = new clsGXBVisitRecordVO();
                        // Names are looked up in upper case although the query selects them in
                        // lower case. DataTable column lookup falls back to a case-insensitive
                        // match, so both forms resolve. Numeric fields go through ToString and
                        // Convert, so a null cell becomes an empty string and throws
                        // FormatException. The catch logs it, and the method returns the positive
                        // query code with the array filled only up to that row.
                        p_objResultArr[i].m_lngSEQID_INT = Convert.ToInt64(p_dtbResult.Rows[i]["seqid_int"].ToString().Trim());
                        p_objResultArr[i].m_strINHABITANTCODE_CHR = p_dtbResult.Rows[i]["INHABITANTCODE_CHR"].ToString().Trim();
                        p_objResultArr[i].m_intSTATUS_INT = Convert.ToInt32(p_dtbResult.Rows[i]["STATUS_INT"].ToString().Trim());
                        // Date columns are copied as whatever text the cell's ToString gives,
                        // neither trimmed nor reformatted. The insert and update methods turn such
                        // strings back into dates with DateTime.Parse.
                        p_objResultArr[i].m_strRECORDDATE_DAT = p_dtbResult.Rows[i]["RECORDDATE_DAT"].ToString();
                        p_objResultArr[i].m_strNEXTRECORDATE_DAT = p_dtbResult.Rows[i]["NEXTRECORDATE_DAT"].ToString();
                        p_objResultArr[i].m_strRECORDDOCNAME_VCHR = p_dtbResult.Rows[i]["RECORDDOCNAME_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_intVISITTYPE_INT = Convert.ToInt32(p_dtbResult.Rows[i]["VISITTYPE_INT"].ToString().Trim());
                        p_objResultArr[i].m_strCHDSYMPTOM_CHR = p_dtbResult.Rows[i]["CHDSYMPTOM_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strCHDSYMPTOM_VCHR = p_dtbResult.Rows[i]["CHDSYMPTOM_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strCOMPLICATION_CHR = p_dtbResult.Rows[i]["COMPLICATION_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_BLUTDRUCK_SBP_VCHR = p_dtbResult.Rows[i]["SIGN_BLUTDRUCK_SBP_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_BLUTDRUCK_DBP_VCHR = p_dtbResult.Rows[i]["SIGN_BLUTDRUCK_DBP_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_PULSTAR_VCHR = p_dtbResult.Rows[i]["SIGN_PULSTAR_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_BREATHE_VCHR = p_dtbResult.Rows[i]["SIGN_BREATHE_VCHR"].ToString().Trim();
                        // This column is held as text but is parsed to an int here, so a
                        // non-numeric value in it stops the mapping at this row.
                        p_objResultArr[i].m_intTAKEMEDICINE_CHR = Convert.ToInt32(p_dtbResult.Rows[i]["TAKEMEDICINE_CHR"].ToString().Trim());
                        p_objResultArr[i].m_strTAKEMEDICINE_REASON_CHR = p_dtbResult.Rows[i]["TAKEMEDICINE_REASON_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strTAKEMEDICINE_REASON_VCHR = p_dtbResult.Rows[i]["TAKEMEDICINE_REASON_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strNONDRUGTHERAPY_CHR = p_dtbResult.Rows[i]["NONDRUGTHERAPY_CHR"].ToString().Trim();
                        p_objResultArr[i].m_intVISITCLASSIFY_INT = Convert.ToInt32(p_dtbResult.Rows[i]["VISITCLASSIFY_INT"].ToString().Trim());
                        p_objResultArr[i].m_strDOCTORADVICE_CHR = p_dtbResult.Rows[i]["DOCTORADVICE_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strDOCTORADVICE_CHECK_CHR = p_dtbResult.Rows[i]["DOCTORADVICE_CHECK_CHR"].ToString().Trim();
                        p_objResultArr[i].m_intREFERRALS_INT = Convert.ToInt32(p_dtbResult.Rows[i]["REFERRALS_INT"].ToString().Trim());
                        p_objResultArr[i].m_strREFERRALSREASON_VCHR = p_dtbResult.Rows[i]["REFERRALSREASON_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strREFERRALSORGANIZ_VCHR = p_dtbResult.Rows[i]["REFERRALSORGANIZ_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strREFERRALSAIM_CHR = p_dtbResult.Rows[i]["REFERRALSAIM_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strREFERRALSAIM_VCHR = p_dtbResult.Rows[i]["REFERRALSAIM_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_intACCEPTMANAGE_INT = Convert.ToInt32(p_dtbResult.Rows[i]["ACCEPTMANAGE_INT"].ToString().Trim());
                        p_objResultArr[i].m_strEntryPersonName_vchr = p_dtbResult.Rows[i]["entryperson_vchr"].ToString().Trim();
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and not rethrown. num keeps its last value, which is the
                // query's code if the failure happened while mapping.
                new clsLogText().LogError(exception);
            }
            return num;
        }

        /// <summary>
        /// Writes a new visit record under a new key, then a matching history row, and hands the
        /// key back through p_lngMainSeqId. It returns the privilege or sequence code if either
        /// fails, the main insert's code if that insert fails, and -1 on any exception. Otherwise
        /// it returns the result of the history insert.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertGXBVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal, clsGXBVisitRecordVO p_objRecord, out long p_lngMainSeqId)
        {
            // p_lngMainSeqId stays 0 on every path that returns before the sequence value is read.
            p_lngMainSeqId = 0L;
            long returnValue = 0L;
            returnValue = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngInsertGXBVisitRecord");
            if (returnValue <= 0L)
            {
                return returnValue;
            }
            try
            {
                string p_strSQLCmd = "insert into t_cs_chdvisitrecord\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   status_int,\r\n   recorddate_dat,\r\n   nextrecordate_dat,\r\n   recorddocname_vchr,\r\n   visittype_int,\r\n   chdsymptom_chr,\r\n   chdsymptom_vchr,\r\n   complication_chr,\r\n   sign_blutdruck_sbp_vchr,\r\n   sign_blutdruck_dbp_vchr,\r\n   sign_pulstar_vchr,\r\n   sign_breathe_vchr,\r\n   takemedicine_chr,\r\n   takemedicine_reason_chr,\r\n   takemedicine_reason_vchr,\r\n   nondrugtherapy_chr,\r\n   visitclassify_int,\r\n   doctoradvice_chr,\r\n   doctoradvice_check_chr,\r\n   referrals_int,\r\n   referralsreason_vchr,\r\n   referralsorganiz_vchr,\r\n   referralsaim_chr,\r\n   referralsaim_vchr,\r\n   acceptmanage_int,entryperson_vchr)\r\nvalues\r\n  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                int p_lngMainSeqIdTem = 0;
                // The key comes from clsPublicRecordServ.m_lngGetSequence for seq_cs_public. It is
                // fetched before any row is written, so a failure here leaves both tables
                // untouched.
                returnValue = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngMainSeqIdTem);
                if (returnValue <= 0L)
                {
                    return returnValue;
                }
                // The key is handed out before the inserts run, so a caller that gets a failure
                // code may still hold a nonzero id for which no row may exist.
                p_lngMainSeqId = p_lngMainSeqIdTem;
                clsHRPTableService service = new clsHRPTableService();
                IDataParameter[] parameterValues = null;
                // 0x1c is 28 parameters, one for each column and each ? in the statement. Values
                // are bound purely by position, so the index order must follow the column list
                // exactly.
                service.CreateDatabaseParameter(0x1c, ref parameterValues);
                // The sequence value is bound as seqid_int, whatever m_lngSEQID_INT the record
                // already carries.
                parameterValues[0].Value = p_lngMainSeqId;
                parameterValues[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                parameterValues[2].Value = p_objRecord.m_intSTATUS_INT;
                // DateTime.Parse throws on a null or unreadable date string. That leads to the
                // catch, which returns -1 before anything has been written.
                parameterValues[3].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
                parameterValues[4].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
                parameterValues[5].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                parameterValues[6].Value = p_objRecord.m_intVISITTYPE_INT;
                parameterValues[7].Value = p_objRecord.m_strCHDSYMPTOM_CHR;
                parameterValues[8].Value = p_objRecord.m_strCHDSYMPTOM_VCHR;
                parameterValues[9].Value = p_objRecord.m_strCOMPLICATION_CHR;
                parameterValues[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                parameterValues[11].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                parameterValues[12].Value = p_objRecord.m_strSIGN_PULSTAR_VCHR;
                parameterValues[13].Value = p_objRecord.m_strSIGN_BREATHE_VCHR;
                parameterValues[14].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                parameterValues[15].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
                parameterValues[0x10].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                parameterValues[0x11].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                parameterValues[0x12].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                parameterValues[0x13].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                parameterValues[20].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                parameterValues[0x15].Value = p_objRecord.m_intREFERRALS_INT;
                parameterValues[0x16].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                parameterValues[0x17].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                parameterValues[0x18].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                parameterValues[0x19].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
                parameterValues[0x1a].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                parameterValues[0x1b].Value = p_objRecord.m_strEntryPersonName_vchr;
                long p_lngRecordNumber = -1L;
                // A failed result is returned at once. A successful one is overwritten by the
                // history insert below, so the caller then sees the result code of the second statement.
                returnValue = service.lngExecuteParameterSQL(p_strSQLCmd, ref p_lngRecordNumber, parameterValues);
                if (returnValue <= 0L)
                {
                    // The service is disposed here because this early return skips the clean-up
                    // further down.
                    service.Dispose();
                    return returnValue;
                }
                // The history table has no status_int column and adds operatorid_chr at the end,
                // so every index from 2 on is one lower than in the main insert. For example, the
                // record date moves from index 3 to index 2, and 0x1b now holds the operator ID
                // instead of the entry person.
                p_strSQLCmd = @"insert into t_cs_chdvisit_history
  (seqid_int,
   inhabitantcode_chr,
   recorddate_dat,
   nextrecordate_dat,
   recorddocname_vchr,
   visittype_int,
   chdsymptom_chr,
   chdsymptom_vchr,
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
   acceptmanage_int,entryperson_vchr,operatorid_chr)
values
  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // A fresh 28-entry array is built because the value layout differs from the first
                // statement, even though the count is the same.
                parameterValues = null;
                service.CreateDatabaseParameter(0x1c, ref parameterValues);
                // The history row reuses the main row's key, which links the two.
                parameterValues[0].Value = p_lngMainSeqId;
                parameterValues[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                parameterValues[2].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
                parameterValues[3].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
                parameterValues[4].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                parameterValues[5].Value = p_objRecord.m_intVISITTYPE_INT;
                parameterValues[6].Value = p_objRecord.m_strCHDSYMPTOM_CHR;
                parameterValues[7].Value = p_objRecord.m_strCHDSYMPTOM_VCHR;
                parameterValues[8].Value = p_objRecord.m_strCOMPLICATION_CHR;
                parameterValues[9].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                parameterValues[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                parameterValues[11].Value = p_objRecord.m_strSIGN_PULSTAR_VCHR;
                parameterValues[12].Value = p_objRecord.m_strSIGN_BREATHE_VCHR;
                parameterValues[13].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                parameterValues[14].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
                parameterValues[15].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                parameterValues[0x10].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                parameterValues[0x11].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                parameterValues[0x12].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                parameterValues[0x13].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                parameterValues[20].Value = p_objRecord.m_intREFERRALS_INT;
                parameterValues[0x15].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                parameterValues[0x16].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                parameterValues[0x17].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                parameterValues[0x18].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
                parameterValues[0x19].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                parameterValues[0x1a].Value = p_objRecord.m_strEntryPersonName_vchr;
                parameterValues[0x1b].Value = p_objRecord.m_strOPERATORID_CHR;
                // This code becomes the method's return value; p_lngRecordNumber is not checked
                // after this statement.
                returnValue = service.lngExecuteParameterSQL(p_strSQLCmd, ref p_lngRecordNumber, parameterValues);
                parameterValues = null;
                service.Dispose();
                service = null;
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
                // Any exception sets -1 and calls ContextUtil.SetAbort. With AutoComplete, this
                // makes the component vote against committing, so a main row already written is
                // rolled back when the component runs in a COM+ transaction.
                returnValue = -1L;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Clearing the parameter only drops the local reference; the caller's object is
                // unchanged.
                p_objRecord = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Overwrites an active visit record with every field of p_objRecord, matched by its
        /// seqid_int and inhabitant code, then adds the new values to the history table. It returns
        /// the privilege code on denial, and zero or a negative code when the update fails or
        /// matches no active row. Otherwise it returns the history insert's code.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateGXBVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal, clsGXBVisitRecordVO p_objRecord)
        {
            long returnValue = 0L;
            returnValue = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateGXBVisitRecord");
            if (returnValue <= 0L)
            {
                return returnValue;
            }
            try
            {
                // The statement takes 30 values: 28 SET values in column order, then the two WHERE
                // keys. Because status_int is one of the SET columns, a record whose
                // m_intSTATUS_INT is 0 turns the call into a soft delete. modify_dat comes from
                // the database's sysdate, not from the record.
                string p_strSQLCmd = "update t_cs_chdvisitrecord t\r\n   set seqid_int = ?,\r\n       inhabitantcode_chr = ?,\r\n       status_int = ?,\r\n       recorddate_dat = ?,\r\n       nextrecordate_dat = ?,\r\n       recorddocname_vchr = ?,\r\n       visittype_int = ?,\r\n       chdsymptom_chr = ?,\r\n       chdsymptom_vchr = ?,\r\n       complication_chr = ?,\r\n       sign_blutdruck_sbp_vchr = ?,\r\n       sign_blutdruck_dbp_vchr = ?,\r\n       sign_pulstar_vchr = ?,\r\n       sign_breathe_vchr = ?,\r\n       takemedicine_chr = ?,\r\n       takemedicine_reason_chr = ?,\r\n       takemedicine_reason_vchr = ?,\r\n       nondrugtherapy_chr = ?,\r\n       visitclassify_int = ?,\r\n       doctoradvice_chr = ?,\r\n       doctoradvice_check_chr = ?,\r\n       referrals_int = ?,\r\n       referralsreason_vchr = ?,\r\n       referralsorganiz_vchr = ?,\r\n       referralsaim_chr = ?,\r\n       referralsaim_vchr = ?,\r\n       acceptmanage_int = ?,\r\n       entryperson_vchr = ? ,modify_dat = sysdate\r\n where t.seqid_int = ?\r\n and t.inhabitantcode_chr = ?\r\n and t.status_int = 1";
                clsHRPTableService service = new clsHRPTableService();
                IDataParameter[] parameterValues = null;
                service.CreateDatabaseParameter(30, ref parameterValues);
                // Index 0 writes seqid_int back to the same value that index 0x1c matches on, so
                // this method never changes a record's key.
                parameterValues[0].Value = p_objRecord.m_lngSEQID_INT;
                parameterValues[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                parameterValues[2].Value = p_objRecord.m_intSTATUS_INT;
                parameterValues[3].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
                parameterValues[4].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
                parameterValues[5].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                parameterValues[6].Value = p_objRecord.m_intVISITTYPE_INT;
                parameterValues[7].Value = p_objRecord.m_strCHDSYMPTOM_CHR;
                parameterValues[8].Value = p_objRecord.m_strCHDSYMPTOM_VCHR;
                parameterValues[9].Value = p_objRecord.m_strCOMPLICATION_CHR;
                parameterValues[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                parameterValues[11].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                parameterValues[12].Value = p_objRecord.m_strSIGN_PULSTAR_VCHR;
                parameterValues[13].Value = p_objRecord.m_strSIGN_BREATHE_VCHR;
                parameterValues[14].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                parameterValues[15].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
                parameterValues[0x10].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                parameterValues[0x11].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                parameterValues[0x12].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                parameterValues[0x13].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                parameterValues[20].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                parameterValues[0x15].Value = p_objRecord.m_intREFERRALS_INT;
                parameterValues[0x16].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                parameterValues[0x17].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                parameterValues[0x18].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                parameterValues[0x19].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
                parameterValues[0x1a].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                parameterValues[0x1b].Value = p_objRecord.m_strEntryPersonName_vchr;
                // The two WHERE values reuse the record's key and inhabitant code. If either does
                // not match an active row, nothing is updated.
                parameterValues[0x1c].Value = p_objRecord.m_lngSEQID_INT;
                parameterValues[0x1d].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                long p_lngRecordNumber = -1L;
                returnValue = service.lngExecuteParameterSQL(p_strSQLCmd, ref p_lngRecordNumber, parameterValues);
                // p_lngRecordNumber holds the affected row count, so a statement that succeeded
                // but matched no active row is also treated as failure. Math.Min maps the cases: a
                // code of -1 returns -1, and a code of 1 with 0 rows returns 0. No history row is
                // written in either case.
                if (returnValue <= 0L || p_lngRecordNumber <= 0L)
                {
                    service.Dispose();
                    return Math.Min(returnValue, 0L);
                }
                // A history row is written for every update that matches an active row, so
                // history can hold several rows under the same seqid_int.
                p_strSQLCmd = @"insert into t_cs_chdvisit_history
  (seqid_int,
   inhabitantcode_chr,
   recorddate_dat,
   nextrecordate_dat,
   recorddocname_vchr,
   visittype_int,
   chdsymptom_chr,
   chdsymptom_vchr,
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
   acceptmanage_int,entryperson_vchr,operatorid_chr)
values
  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                parameterValues = null;
                service.CreateDatabaseParameter(0x1c, ref parameterValues);
                // Unlike the insert, the history key is taken from the record itself, because the
                // update leaves the main row's key unchanged.
                parameterValues[0].Value = p_objRecord.m_lngSEQID_INT;
                parameterValues[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                parameterValues[2].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
                parameterValues[3].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
                parameterValues[4].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
                parameterValues[5].Value = p_objRecord.m_intVISITTYPE_INT;
                parameterValues[6].Value = p_objRecord.m_strCHDSYMPTOM_CHR;
                parameterValues[7].Value = p_objRecord.m_strCHDSYMPTOM_VCHR;
                parameterValues[8].Value = p_objRecord.m_strCOMPLICATION_CHR;
                parameterValues[9].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
                parameterValues[10].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
                parameterValues[11].Value = p_objRecord.m_strSIGN_PULSTAR_VCHR;
                parameterValues[12].Value = p_objRecord.m_strSIGN_BREATHE_VCHR;
                parameterValues[13].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
                parameterValues[14].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
                parameterValues[15].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                parameterValues[0x10].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
                parameterValues[0x11].Value = p_objRecord.m_intVISITCLASSIFY_INT;
                parameterValues[0x12].Value = p_objRecord.m_strDOCTORADVICE_CHR;
                parameterValues[0x13].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
                parameterValues[20].Value = p_objRecord.m_intREFERRALS_INT;
                parameterValues[0x15].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
                parameterValues[0x16].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                parameterValues[0x17].Value = p_objRecord.m_strREFERRALSAIM_CHR;
                parameterValues[0x18].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
                parameterValues[0x19].Value = p_objRecord.m_intACCEPTMANAGE_INT;
                parameterValues[0x1a].Value = p_objRecord.m_strEntryPersonName_vchr;
                parameterValues[0x1b].Value = p_objRecord.m_strOPERATORID_CHR;
                returnValue = service.lngExecuteParameterSQL(p_strSQLCmd, ref p_lngRecordNumber, parameterValues);
                parameterValues = null;
                service.Dispose();
                service = null;
            }
            catch (Exception exception)
            {
                // Exceptions are logged and not rethrown; the method returns returnValue as it
                // stood when the exception was raised.
                new clsLogText().LogError(exception);
            }
            finally
            {
                p_objRecord = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Soft-deletes the active visit record with the given key by setting its status_int to 0.
        /// This hides it from both read methods and from later updates. Only the key selects the
        /// row, without the inhabitant code, and the return value is the statement's code whether
        /// or not a row matched.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteGXBVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal, long p_strSeqID)
        {
            long returnValue = 0L;
            returnValue = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDeleteGXBVisitRecord");
            if (returnValue <= 0L)
            {
                return returnValue;
            }
            try
            {
                // The status_int = 1 condition makes a second delete of the same key match
                // nothing, and no history row is written for a delete.
                string p_strSQLCmd = @"update t_cs_chdvisitrecord t
                                       set t.status_int = 0,modify_dat = sysdate
                                     where t.seqid_int = ?
                                       and t.status_int = 1";
                clsHRPTableService service = new clsHRPTableService();
                IDataParameter[] parameterValues = null;
                service.CreateDatabaseParameter(1, ref parameterValues);
                parameterValues[0].Value = p_strSeqID;
                long p_lngRecordNumber = 0L;
                returnValue = service.lngExecuteParameterSQL(p_strSQLCmd, ref p_lngRecordNumber, parameterValues);
                service.Dispose();
                service = null;
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
            }
            finally
            {
                // Resetting a by-value parameter has no effect outside this method.
                p_strSeqID = 0L;
            }
            return returnValue;
        }

        /// <summary>
        /// Lists the record dates of one resident's active visits, oldest first, as text in the
        /// pattern yyyy-MM-dd HH:mm. Seconds are dropped, so two visits in the same minute give
        /// equal strings. The return codes and null-array cases are those of the record query: 0
        /// for an empty ID, the privilege code on denial, otherwise the query's code.
        /// </summary>
        [AutoComplete]
        public long m_lngGetGXBVisitDateList(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strVisitDateArr)
        {
            p_strVisitDateArr = null;
            long returnValue = 0L;
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return returnValue;
            }
            returnValue = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetGXBVisitDateList");
            if (returnValue <= 0L)
            {
                return returnValue;
            }
            try
            {
                // This list is sorted ascending, the opposite of the full record query, so index 0
                // is the earliest visit.
                string p_strSQLCmd = @"select recorddate_dat  from t_cs_chdvisitrecord t
                                    where t.inhabitantcode_chr = ?
                                      and t.status_int = 1
                                order by t.recorddate_dat";
                clsHRPTableService service = new clsHRPTableService();
                IDataParameter[] parameterValues = null;
                service.CreateDatabaseParameter(1, ref parameterValues);
                parameterValues[0].Value = p_strInhabitantID;
                DataTable p_dtbResult = null;
                returnValue = service.lngGetDataTableWithParameters(p_strSQLCmd, ref p_dtbResult, parameterValues);
                parameterValues = null;
                service.Dispose();
                service = null;
                // The array is created only when the query succeeded with at least one row, and it
                // is sized to the row count.
                if ((returnValue > 0L) && ((p_dtbResult != null) && (p_dtbResult.Rows.Count > 0)))
                {
                    p_strVisitDateArr = new string[p_dtbResult.Rows.Count];
                    DataRow row = null;
                    for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                    {
                        row = p_dtbResult.Rows[i];
                        // row[0] is the one selected column. Convert.ToDateTime throws on a null
                        // cell, and the catch then logs it while the array stays filled only up to
                        // that row.
                        p_strVisitDateArr[i] = Convert.ToDateTime(row[0]).ToString("yyyy-MM-dd HH:mm");
                    }
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
            }
            finally
            {
                p_strInhabitantID = null;
            }
            return returnValue;
        }
    }
}
