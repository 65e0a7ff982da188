/*
 * Serves community statistics records for a health-record system as pooled, transactional
 * Enterprise Services calls. It reads, inserts, updates and soft-deletes rows of
 * t_cs_communitydetail, and counts households, inhabitants and patients over a community and every
 * community below it in t_cs_community. Every public method follows the same steps: run the
 * inherited m_lngCheckCallPrivilege with the class name and a method name, and return that result
 * at once when it is zero or less. Otherwise it builds positional '?' SQL, binds parameters
 * created by clsHRPTableService in placeholder order, and returns the service's long result.
 * Exceptions are caught, written through clsLogText and not rethrown, so callers learn of failure
 * only through the returned value and the out arguments.
 */
using System;
using System.Data;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;

using System.Security.Principal;
using System.EnterpriseServices;
using System.Runtime.Remoting;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
	/// <summary>
	/// Transaction Required runs each call inside a COM+ transaction, joining the caller's
	/// transaction when there is one. ObjectPooling lets instances be reused between calls. The
	/// class declares no fields, so each method builds its own service and parameter objects and
	/// nothing carries over from one call to the next.
	/// </summary>
	[System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
	[System.EnterpriseServices.ObjectPooling(Enabled=true)]
    public class clsCommunityDetailServ : clsMiddleTierBase
    {
        /// <summary>
        /// Returns every live (status_int = 1) detail row with the 28 listed columns, in whatever
        /// order the database yields, since the query has no ORDER BY. AutoComplete votes to
        /// complete the transaction when the method returns normally. That includes the path where
        /// an exception was logged, because the exception is swallowed and never leaves the method.
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableCommunityDetail(IPrincipal p_objPrincipal, out DataTable p_dtCommunityDetail)
        {
            long lngRes = 0;
            // An out argument must be assigned before any return, so the table is nulled first; a
            // caller whose privilege check fails receives null.
            p_dtCommunityDetail = null;
            // The class and method name strings identify this operation to the inherited privilege
            // check, and its numeric result becomes the starting value of lngRes.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "clsCommunityDetailServ", "m_lngGetTableCommunityDetail");
            // Zero or a negative value ends the call with that same value, before any SQL is built
            // or any service object is created.
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // Only status_int = 1 rows are read, so rows soft-deleted by
            // m_lngDeleteCommunityDetail (status_int = 0) drop out. actualpopulation_int appears
            // here between the sixty-people and inhabitant columns, a different position from the
            // update and insert lists. Only the bind lists in those two methods have to follow
            // their own SQL order.
            string strSql = @"select   t.seqid_int,
                                       t.communitycode_chr,
                                       t.year_int,
                                       t.communityfullname_vchr,
                                       t.communityarea_float,
                                       t.familycount_int,
                                       t.countryfamilycount_int,
                                       t.totalpeople_int,
                                       t.constantpeople_int,
                                       t.countrypeople_int,
                                       t.constantman_int,
                                       t.constantwoman_int,
                                       t.constantenfant_int,
                                       t.constantenfantyear_int,
                                       t.constantrearwoman_int,
                                       t.constantsixtypeople_int,
                                       t.actualpopulation_int,
                                       t.constantenfantinhabit_int,
                                       t.constantenfantyearinhabit_int,
                                       t.constantthirtyfiveinhabit_int,
                                       t.constantthirtyfivepeople_int,
                                       t.constantsixtyfiveinhabit_int,
                                       t.constantwomaninhabit_int,
                                       t.constantwomanpermit_int,
                                       t.constanthypertensionpeople_int,
                                       t.constantmalignancypeople_int,
                                       t.constantglycureispeople_int,
                                       t.constantmentalillness_int
                                  from t_cs_communitydetail t
                                 where t.status_int = 1";
            // The fetch and its service object live inside the try, so a database or connection
            // error is logged rather than propagated to the caller.
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // The query has no placeholders, so the parameterless fetch is used; it fills
                // p_dtCommunityDetail through ref and its result replaces the privilege value in
                // lngRes.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, ref p_dtCommunityDetail);
                objHRPSvc = null;
            }
            catch(Exception objEx)
            {
                // The result is not reset on this path. If the fetch threw before assigning,
                // lngRes still holds the positive privilege result and that is what the caller
                // receives.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
	        // The returned value is either the privilege result (refused or exception) or the
	        // fetch result.
	        return lngRes;
        }

        /// <summary>
        /// Overwrites the editable columns of one live detail row, chosen by
        /// p_objVO.m_lngSEQID_INT, and stamps modify_dat. A row whose status_int is not 1 is not
        /// matched, so updating a soft-deleted row changes nothing. The rows-affected count goes
        /// into a local that is never returned, so only lngRes tells the caller how the statement
        /// went.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCommunityDetail(IPrincipal p_objPrincipal, clsCommunityDetail_VO p_objVO)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "clsCommunityDetailServ", "m_lngUpdateCommunityDetail");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // The 28 placeholders bind by position: indexes 0 to 26 follow the SET list from top
            // to bottom, and index 27 is the WHERE key. Adding or reordering a SET column means
            // moving the matching parameter index and raising the count given to
            // CreateDatabaseParameter. sysdate is the database server's clock, not the middle
            // tier's.
            string strSql = @"update   t_cs_communitydetail t   
                                   set t.communitycode_chr = ?,
                                       t.year_int = ?,
                                       t.communityfullname_vchr = ?,
                                       t.communityarea_float = ?,
                                       t.familycount_int = ?,
                                       t.countryfamilycount_int = ?,
                                       t.totalpeople_int = ?,
                                       t.constantpeople_int = ?,
                                       t.countrypeople_int = ?,
                                       t.constantman_int = ?,
                                       t.constantwoman_int = ?,
                                       t.constantenfant_int = ?,
                                       t.constantenfantyear_int = ?,
                                       t.constantrearwoman_int = ?,
                                       t.constantsixtypeople_int = ?,
                                       t.constantenfantinhabit_int = ?,
                                       t.constantenfantyearinhabit_int = ?,
                                       t.constantthirtyfiveinhabit_int = ?,
                                       t.constantthirtyfivepeople_int = ?,
                                       t.constantsixtyfiveinhabit_int = ?,
                                       t.constantwomaninhabit_int = ?,
                                       t.constantwomanpermit_int = ?,
                                       t.constanthypertensionpeople_int = ?,
                                       t.constantmalignancypeople_int = ?,
                                       t.constantglycureispeople_int = ?,
                                       t.constantmentalillness_int = ?,
                                       t.actualpopulation_int = ?,
                                       t.modify_dat = sysdate
                                 where t.seqid_int = ?
                                   and t.status_int = 1 ";
            // The array is created through the ref argument of CreateDatabaseParameter. It must
            // then hold at least 28 entries, because indexes up to 27 are written below.
            IDataParameter[] objDataParameters = null;
            // Building parameters and executing share one try, so a bad VO value that makes the
            // provider or database throw is logged and turned into a 0 result.
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // 28 equals the placeholder count in strSql; for example, adding a twenty-eighth
                // SET column would need 29 here and the key moved to index 28.
                objHRPSvc.CreateDatabaseParameter(28 , ref objDataParameters);
                // Indexes 0, 2 and 3 (code, full name, area) get a Value but no explicit DbType,
                // so their type comes from the provider's handling of the .NET value. The year is
                // bound as Int32, and every count and the key as Int64, following the int and lng
                // prefixes of the VO fields.
                objDataParameters[0].Value = p_objVO.m_strCOMMUNITYCODE_CHR;
                objDataParameters[1].DbType = DbType.Int32;
                objDataParameters[1].Value = p_objVO.m_intYEAR_INT;
                objDataParameters[2].Value = p_objVO.m_strCOMMUNITYFULLNAME_VCHR;
                objDataParameters[3].Value = p_objVO.m_dblCOMMUNITYAREA_FLOAT;
                objDataParameters[4].DbType = DbType.Int64;
                objDataParameters[4].Value = p_objVO.m_lngFAMILYCOUNT_INT;
                objDataParameters[5].DbType = DbType.Int64;
                objDataParameters[5].Value = p_objVO.m_lngCOUNTRYFAMILYCOUNT_INT;
                objDataParameters[6].DbType = DbType.Int64;
                objDataParameters[6].Value = p_objVO.m_lngTOTALPEOPLE_INT;
                objDataParameters[7].DbType = DbType.Int64;
                objDataParameters[7].Value = p_objVO.m_lngCONSTANTPEOPLE_INT;
                objDataParameters[8].DbType = DbType.Int64;
                objDataParameters[8].Value = p_objVO.m_lngCOUNTRYPEOPLE_INT;
                objDataParameters[9].DbType = DbType.Int64;
                objDataParameters[9].Value = p_objVO.m_lngCONSTANTMAN_INT;
                objDataParameters[10].DbType = DbType.Int64;
                objDataParameters[10].Value = p_objVO.m_lngCONSTANTWOMAN_INT;
                objDataParameters[11].DbType = DbType.Int64;
                objDataParameters[11].Value = p_objVO.m_lngCONSTANTENFANT_INT;
                objDataParameters[12].DbType = DbType.Int64;
                objDataParameters[12].Value = p_objVO.m_lngCONSTANTENFANTYEAR_INT;
                objDataParameters[13].DbType = DbType.Int64;
                objDataParameters[13].Value = p_objVO.m_lngCONSTANTREARWOMAN_INT;
                objDataParameters[14].DbType = DbType.Int64;
                objDataParameters[14].Value = p_objVO.m_lngCONSTANTSIXTYPEOPLE_INT;
                objDataParameters[15].DbType = DbType.Int64;
                objDataParameters[15].Value = p_objVO.m_lngCONSTANTENFANTINHABIT_INT;
                objDataParameters[16].DbType = DbType.Int64;
                objDataParameters[16].Value = p_objVO.m_lngCONSTANTENFANTYEARINHABIT_INT;
                objDataParameters[17].DbType = DbType.Int64;
                objDataParameters[17].Value = p_objVO.m_lngCONSTANTTHIRTYFIVEINHABIT_INT;
                objDataParameters[18].DbType = DbType.Int64;
                objDataParameters[18].Value = p_objVO.m_lngCONSTANTTHIRTYFIVEPEOPLE_INT;
                objDataParameters[19].DbType = DbType.Int64;
                objDataParameters[19].Value = p_objVO.m_lngCONSTANTSIXTYFIVEINHABIT_INT;
                objDataParameters[20].DbType = DbType.Int64;
                objDataParameters[20].Value = p_objVO.m_lngCONSTANTWOMANINHABIT_INT;
                objDataParameters[21].DbType = DbType.Int64;
                objDataParameters[21].Value = p_objVO.m_lngCONSTANTWOMANPERMIT_INT;
                objDataParameters[22].DbType = DbType.Int64;
                objDataParameters[22].Value = p_objVO.m_lngCONSTANTHYPERTENSIONPEOPLE_INT;
                objDataParameters[23].DbType = DbType.Int64;
                objDataParameters[23].Value = p_objVO.m_lngCONSTANTMALIGNANCYPEOPLE_INT;
                objDataParameters[24].DbType = DbType.Int64;
                objDataParameters[24].Value = p_objVO.m_lngCONSTANTGLYCUREISPEOPLE_INT;
                objDataParameters[25].DbType = DbType.Int64;
                objDataParameters[25].Value = p_objVO.m_lngCONSTANTMENTALILLNESS_INT;
                objDataParameters[26].DbType = DbType.Int64;
                // Actual population is at index 26 because it is the last SET column, after the
                // mental-illness count, although the select and insert lists place it elsewhere.
                objDataParameters[26].Value = p_objVO.m_lngActualPopulation_int;
                objDataParameters[27].DbType = DbType.Int64;
                // The key goes last to match the single WHERE placeholder; status_int = 1 is a
                // literal in the SQL text, not a bound value.
                objDataParameters[27].Value = p_objVO.m_lngSEQID_INT;
                // The service writes the affected-row count here through ref, and nothing reads it
                // afterwards.
                long lngRowsEffected = 0;
                // The execute result replaces the privilege value in lngRes and becomes the
                // method's return value.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRowsEffected,objDataParameters);
                // Dispose is reached only when the execute returns; an exception jumps to the
                // catch and leaves the service object undisposed.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                // Any exception while binding or executing forces the result to 0, so a thrown
                // error returns 0 instead of the positive privilege result.
                lngRes = 0;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
	        return lngRes;
        }
        #region 插入新记录
        /// <summary>
        /// Inserts a new live detail row unless a live row already exists for the same community
        /// code and year, and reports the new key through p_lngSeqid. The key is the current
        /// maximum seqid_int plus one. Three statements run in order on one service object: the
        /// duplicate check, the max lookup, then the insert, and each later step runs only if the
        /// earlier ones did not return or throw.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertCommunityDetail(IPrincipal p_objPrincipal, clsCommunityDetail_VO p_objVO,out long p_lngSeqid)
        {
            // Starts at 1, so an empty table, or one whose maximum is NULL, yields key 1. This is
            // also the value callers receive when the privilege check fails or a duplicate is
            // found, because it is set before both exits.
            p_lngSeqid = 1;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "clsCommunityDetailServ", "m_lngInsertCommunityDetail");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // Uniqueness rule: at most one live row per (communitycode_chr, year_int).
            // Soft-deleted rows are ignored, so a code and year can be inserted again after their
            // row was deleted.
            string strSqlCheck = @"select t.seqid_int 
                                     from t_cs_communitydetail t 
                                    where t.communitycode_chr = ?
                                      and t.year_int = ?
                                      and t.status_int = 1 ";
            // The maximum is taken over all rows, including soft-deleted ones, so a deleted row's
            // key is not handed out again by this method. Example: keys 1, 2 and a deleted 5 give
            // a maximum of 5 and a new key of 6.
            string strSql = @"select max(t.seqid_int) from t_cs_communitydetail t";
            // 29 columns match 29 placeholders. status_int is bound as a parameter (set to 1
            // below), and actualpopulation_int comes last and is written without the t. prefix.
            string strInsert = @"insert into  t_cs_communitydetail t   
                                          (t.seqid_int,
                                           t.communitycode_chr,
                                           t.year_int ,
                                           t.communityfullname_vchr,
                                           t.communityarea_float,
                                           t.familycount_int ,
                                           t.countryfamilycount_int,
                                           t.totalpeople_int,
                                           t.constantpeople_int,
                                           t.countrypeople_int,
                                           t.constantman_int,
                                           t.constantwoman_int,
                                           t.constantenfant_int,
                                           t.constantenfantyear_int,
                                           t.constantrearwoman_int,
                                           t.constantsixtypeople_int,
                                           t.constantenfantinhabit_int,
                                           t.constantenfantyearinhabit_int,
                                           t.constantthirtyfiveinhabit_int,
                                           t.constantthirtyfivepeople_int,
                                           t.constantsixtyfiveinhabit_int,
                                           t.constantwomaninhabit_int,
                                           t.constantwomanpermit_int,
                                           t.constanthypertensionpeople_int,
                                           t.constantmalignancypeople_int,
                                           t.constantglycureispeople_int,
                                           t.constantmentalillness_int,
                                           t.status_int,
                                             actualpopulation_int)
                                    values(?, ?, ?, ?, ?,
                                           ?, ?, ?, ?, ?,
                                           ?, ?, ?, ?, ?,
                                           ?, ?, ?, ?, ?,
                                           ?, ?, ?, ?, ?,
                                           ?, ?, ?, ?)";
            // One array variable serves two statements: it first holds the two check parameters
            // and is then replaced by the 29 insert parameters.
            IDataParameter[] objDataParameters = null;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Two parameters for the check query, in WHERE order: the code at 0 and the year,
                // as Int32, at 1.
                objHRPSvc.CreateDatabaseParameter(2 , ref objDataParameters);
                objDataParameters[0].Value = p_objVO.m_strCOMMUNITYCODE_CHR;
                objDataParameters[1].DbType = DbType.Int32;
                objDataParameters[1].Value = p_objVO.m_intYEAR_INT;
                // A single local table is reused for the check and then for the max lookup, and is
                // nulled between them.
                DataTable dtbCheck = null;
                // The check's result is kept in lngRes, so on a duplicate this is the value the
                // method returns.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlCheck, ref dtbCheck, objDataParameters);
                // Any returned row means a live record already exists for this code and year.
                if (dtbCheck != null && dtbCheck.Rows.Count > 0)
                {
                    // On this path nothing is inserted, p_lngSeqid stays 1, and the service object
                    // is not disposed.
                    dtbCheck = null;
                    return lngRes;
                }
                dtbCheck = null;

                // The max query needs no parameters; its result overwrites the check result in
                // lngRes.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, ref dtbCheck);
                // All four guards are needed. A failed fetch, a null table, no rows, or a NULL
                // aggregate each leave p_lngSeqid at 1; MAX over an empty table returns one row
                // holding NULL, and Convert.ToInt64 throws on DBNull.
                if (lngRes > 0 && dtbCheck != null && dtbCheck.Rows.Count > 0
                    && dtbCheck.Rows[0][0] != System.DBNull.Value)
                {
                    // Example: a stored maximum of 41 converts to 41 and gives a new key of 42.
                    p_lngSeqid = Convert.ToInt64(dtbCheck.Rows[0][0]) + 1;
                }
                dtbCheck = null;

                // The two-entry check array is dropped, and a fresh 29-entry array is requested
                // for the insert.
                objDataParameters = null;
                objHRPSvc.CreateDatabaseParameter(29 , ref objDataParameters);
                // Index 0 is the computed key. From here on each field sits one index higher than
                // in the update, because the key comes first here instead of last.
                objDataParameters[0].DbType = DbType.Int64;
                objDataParameters[0].Value = p_lngSeqid;
                objDataParameters[1].Value = p_objVO.m_strCOMMUNITYCODE_CHR;
                objDataParameters[2].DbType = DbType.Int32;
                objDataParameters[2].Value = p_objVO.m_intYEAR_INT;
                objDataParameters[3].Value = p_objVO.m_strCOMMUNITYFULLNAME_VCHR;
                objDataParameters[4].Value = p_objVO.m_dblCOMMUNITYAREA_FLOAT;
                objDataParameters[5].DbType = DbType.Int64;
                objDataParameters[5].Value = p_objVO.m_lngFAMILYCOUNT_INT;
                objDataParameters[6].DbType = DbType.Int64;
                objDataParameters[6].Value = p_objVO.m_lngCOUNTRYFAMILYCOUNT_INT;
                objDataParameters[7].DbType = DbType.Int64;
                objDataParameters[7].Value = p_objVO.m_lngTOTALPEOPLE_INT;
                objDataParameters[8].DbType = DbType.Int64;
                objDataParameters[8].Value = p_objVO.m_lngCONSTANTPEOPLE_INT;
                objDataParameters[9].DbType = DbType.Int64;
                objDataParameters[9].Value = p_objVO.m_lngCOUNTRYPEOPLE_INT;
                objDataParameters[10].DbType = DbType.Int64;
                objDataParameters[10].Value = p_objVO.m_lngCONSTANTMAN_INT;
                objDataParameters[11].DbType = DbType.Int64;
                objDataParameters[11].Value = p_objVO.m_lngCONSTANTWOMAN_INT;
                objDataParameters[12].DbType = DbType.Int64;
                objDataParameters[12].Value = p_objVO.m_lngCONSTANTENFANT_INT;
                objDataParameters[13].DbType = DbType.Int64;
                objDataParameters[13].Value = p_objVO.m_lngCONSTANTENFANTYEAR_INT;
                objDataParameters[14].DbType = DbType.Int64;
                objDataParameters[14].Value = p_objVO.m_lngCONSTANTREARWOMAN_INT;
                objDataParameters[15].DbType = DbType.Int64;
                objDataParameters[15].Value = p_objVO.m_lngCONSTANTSIXTYPEOPLE_INT;
                objDataParameters[16].DbType = DbType.Int64;
                objDataParameters[16].Value = p_objVO.m_lngCONSTANTENFANTINHABIT_INT;
                objDataParameters[17].DbType = DbType.Int64;
                objDataParameters[17].Value = p_objVO.m_lngCONSTANTENFANTYEARINHABIT_INT;
                objDataParameters[18].DbType = DbType.Int64;
                objDataParameters[18].Value = p_objVO.m_lngCONSTANTTHIRTYFIVEINHABIT_INT;
                objDataParameters[19].DbType = DbType.Int64;
                objDataParameters[19].Value = p_objVO.m_lngCONSTANTTHIRTYFIVEPEOPLE_INT;
                objDataParameters[20].DbType = DbType.Int64;
                objDataParameters[20].Value = p_objVO.m_lngCONSTANTSIXTYFIVEINHABIT_INT;
                objDataParameters[21].DbType = DbType.Int64;
                objDataParameters[21].Value = p_objVO.m_lngCONSTANTWOMANINHABIT_INT;
                objDataParameters[22].DbType = DbType.Int64;
                objDataParameters[22].Value = p_objVO.m_lngCONSTANTWOMANPERMIT_INT;
                objDataParameters[23].DbType = DbType.Int64;
                objDataParameters[23].Value = p_objVO.m_lngCONSTANTHYPERTENSIONPEOPLE_INT;
                objDataParameters[24].DbType = DbType.Int64;
                objDataParameters[24].Value = p_objVO.m_lngCONSTANTMALIGNANCYPEOPLE_INT;
                objDataParameters[25].DbType = DbType.Int64;
                objDataParameters[25].Value = p_objVO.m_lngCONSTANTGLYCUREISPEOPLE_INT;
                objDataParameters[26].DbType = DbType.Int64;
                objDataParameters[26].Value = p_objVO.m_lngCONSTANTMENTALILLNESS_INT;
                // status_int is written as Int16 value 1. That marks the row live, so the reads,
                // the update's WHERE and the duplicate check all see it.
                objDataParameters[27].DbType = DbType.Int16;
                objDataParameters[27].Value = 1;
                // Actual population goes last to match its trailing position in the column list.
                objDataParameters[28].DbType = DbType.Int64;
                objDataParameters[28].Value = p_objVO.m_lngActualPopulation_int;
                long lngRowsEffected = 0;
                // The affected-row count is not inspected; the execute result is what the method
                // returns.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strInsert, ref lngRowsEffected,objDataParameters);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                // Any exception in the three steps sets the result to 0. p_lngSeqid keeps whatever
                // it held at that point, which can already be the computed key even though no row
                // was inserted.
                lngRes = 0;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
	        return lngRes;
        }
        #endregion

        #region 删除
        /// <summary>
        /// Soft-deletes one detail row by key: status_int becomes 0 and modify_dat is stamped. The
        /// row stays in the table but disappears from the read, the update's WHERE and the insert's
        /// duplicate check, while still counting toward the insert's max key. The statement has no
        /// status filter, so deleting an already deleted row restamps modify_dat. An unknown key
        /// updates zero rows, and that count is not checked.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteCommunityDetail(IPrincipal p_objPrincipal, long p_lngSeqid)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "clsCommunityDetailServ", "m_lngDeleteCommunityDetail");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            string strSql = @"update t_cs_communitydetail t
                                 set t.status_int = 0,
                                     t.modify_dat = sysdate
                               where t.seqid_int = ?";
            // A single-entry array holding the key, created by the service through ref.
            IDataParameter[] objDataParameters = null;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1 , ref objDataParameters);
                // The key is bound as Int64, the same type used for seqid in the update and
                // insert.
                objDataParameters[0].DbType = DbType.Int64;
                objDataParameters[0].Value = p_lngSeqid;
                long lngRowsEffected = 0;
                // The execute result replaces the privilege value and is returned; the
                // affected-row count is ignored.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRowsEffected,objDataParameters);
                // Dispose runs only when the execute returns; an exception skips straight to the
                // catch.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch(Exception objEx)
            {
                // The result is not reset here, so after an exception lngRes holds the privilege
                // result, or the execute result if that had already been assigned.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
	        return lngRes;
        }
        #endregion

        #region 计算表格中需要求和的数据 用村编码
        /// <summary>
        /// Sums eleven household and population columns of t_cs_community (the community table, not
        /// the detail table). The sums cover the community whose code is p_strCSCode and every
        /// community below it, returned as one row in p_dataTable. The out table is created before
        /// the privilege check, so this overload never hands back null.
        /// </summary>
        [AutoComplete]
        public long m_lngCalculateCommunityDetail(IPrincipal p_objPrincipal, out DataTable p_dataTable,string p_strCSCode)
        {
            p_dataTable = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "clsCommunityDetailServ", "m_lngCalculateCommunityDetail");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // Oracle applies a WHERE clause on a hierarchical query after building the tree. A
            // node whose status_int is not 1 is therefore left out of the sums, but its live
            // descendants are still reached through it and summed. NOCYCLE stops at a loop in
            // parent links instead of raising an error. With no qualifying row, each SUM is NULL,
            // so an unknown code yields one row of NULLs rather than zeros.
            string strSql = @"select   sum(t.familycount_int) as familycount_int,
                                       sum(t.countryfamilycount_int) as countryfamilycount_int,
                                       sum(t.totalpeople_int) as totalpeople_int,
                                       sum(t.constantpeople_int) as constantpeople_int,
                                       sum(t.countrypeople_int) as countrypeople_int,
                                       sum(t.constantman_int) as constantman_int,
                                       sum(t.constantwoman_int) as constantwoman_int,
                                       sum(t.constantenfant_int) as constantenfant_int,
                                       sum(t.constantenfantyear_int) as constantenfantyear_int,
                                       sum(t.constantrearwoman_int) as constantrearwoman_int,
                                       sum(t.constantsixtypeople_int) as constantsixtypeople_int
                                        
                                  from t_cs_community t
                                 where t.status_int = 1
                          
                      connect by nocycle prior t.communitycode_chr = t.parentcommunity_chr  
                            start with t.communitycode_chr = ? ";
            // Holds the one start-code parameter for the START WITH placeholder.
            IDataParameter[] objDataParameters = null;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // One parameter; START WITH communitycode_chr = ? includes the given community
                // itself as the root of the walk.
                objHRPSvc.CreateDatabaseParameter(1 , ref objDataParameters);
                objDataParameters[0].Value = p_strCSCode;
                // p_dataTable is passed by ref, so the service can replace the empty table created
                // at the top.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dataTable,objDataParameters);
                objHRPSvc = null;
            }
            catch(Exception objEx)
            {
                // The result is not reset, so an exception after a passed privilege check returns
                // that positive privilege value.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
	        return lngRes;
        }
        #endregion

        #region 计算村表格中需要求和的数据 用村编码
        /// <summary>
        /// Computes the same eleven sums as the overload above, but the walk begins at the direct
        /// children of p_strCSCode (START WITH parentcommunity_chr = ?). The given community's own
        /// row is therefore left out and only its descendants are summed. Example: for a tree where
        /// A has children B and C and D sits under B, passing A sums B, C and D but not A. There is
        /// no NOCYCLE, so a loop in parent links makes Oracle raise an error, which is caught and
        /// logged.
        /// </summary>
        [AutoComplete]
        public long m_lngCalculateCommunityDetailSub(IPrincipal p_objPrincipal, out DataTable p_dataTable,string p_strCSCode)
        {
            // Created before the privilege check, so a refused call returns an empty table rather
            // than null.
            p_dataTable = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "clsCommunityDetailServ", "m_lngCalculateCommunityDetailSub");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // The status filter again applies after the tree is built: an inactive child is left
            // out of the sums, but its live descendants still count.
            string strSql = @"select   sum(t.familycount_int) as familycount_int,
                                       sum(t.countryfamilycount_int) as countryfamilycount_int,
                                       sum(t.totalpeople_int) as totalpeople_int,
                                       sum(t.constantpeople_int) as constantpeople_int,
                                       sum(t.countrypeople_int) as countrypeople_int,
                                       sum(t.constantman_int) as constantman_int,
                                       sum(t.constantwoman_int) as constantwoman_int,
                                       sum(t.constantenfant_int) as constantenfant_int,
                                       sum(t.constantenfantyear_int) as constantenfantyear_int,
                                       sum(t.constantrearwoman_int) as constantrearwoman_int,
                                       sum(t.constantsixtypeople_int) as constantsixtypeople_int
                                  from t_cs_community t
                                 where t.status_int = 1
                          
                      connect by prior t.communitycode_chr = t.parentcommunity_chr  
                            start with t.parentcommunity_chr = ? ";
            IDataParameter[] objDataParameters = null;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1 , ref objDataParameters);
                objDataParameters[0].Value = p_strCSCode;
                // The code binds to the single START WITH placeholder; the rows returned are sums,
                // never the individual communities.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dataTable,objDataParameters);
                objHRPSvc = null;
            }
            catch(Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
	        return lngRes;
        }
        #endregion

        #region 计算家庭、农村家庭、常驻人口、农村常驻人口、男性常驻、女性常驻、育龄妇女、0-6岁居住证人数、12个月以下儿童居住证人数、65岁以上居住证人数，35岁以下居住证人数、住房面积、5-12岁儿童、65岁以上常住人数
        
        /// <summary>
        /// Counts 22 categories of households, inhabitants and patients for the community
        /// p_strCSCode and all its descendants. It runs 22 separate queries and stores each query's
        /// returned row count in p_intCountArr at the same index. No year filter is applied, and
        /// ages come from months_between(sysdate, birth_dat), so the counts change as time passes.
        /// The array is allocated with 22 zeros before the privilege check, so a refused call
        /// returns all zeros.
        /// </summary>
        [AutoComplete]
        public long m_lngCalculateCommunityDetail(IPrincipal p_objPrincipal, out int[] p_intCountArr, string p_strCSCode)
        {
            p_intCountArr = new int[22];
            long lngRes = 0;
            // Passes the same method name string as the other two overloads, so the privilege
            // check receives identical names for all three.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"clsCommunityDetailServ", "m_lngCalculateCommunityDetail");
            if (lngRes <= 0)
            {
                return lngRes;
            }    
            // This size must equal p_intCountArr's size. The loop runs strSql.Length times and
            // writes p_intCountArr[i], so growing one array without the other either throws
            // IndexOutOfRangeException, which is caught and logged, or leaves trailing zeros.
            string[] strSql = new string[22];
            // Index 0: live family records in any community reached from p_strCSCode. Every query
            // below scopes its rows with the same EXISTS over a CONNECT BY NOCYCLE walk that
            // starts at the given code and includes it, so each query takes exactly one bound
            // parameter.
            strSql[0] = @"select a.familycord_chr from t_cs_familyrecord a
                            where a.status_int = 1 and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) b
                            where b.communitycode_chr = a.communitycode_chr
                            )";
            // Index 1: live family records whose inhabitant, joined on inhabitantcode_chr, is live
            // and carries the fixed census-type literal.
            strSql[1] = @"select a.familycord_chr from t_cs_familyrecord a,t_cs_inhabitantrecord_new b
                            where a.inhabitantcode_chr = b.inhabitantcode_chr and
                            a.status_int = 1 and
                            b.status_int = 1 and
                            b.censustype_vchr = '农业户口' and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 2: every live inhabitant record in the subtree, with no member-type, sex or
            // age filter.
            strSql[2] = @"select  a.inhabitantcode_chr from t_cs_inhabitantrecord_new a 
                            where a.status_int = 1 and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 3: live inhabitants whose membertype_vchr equals the fixed member-type literal
            // that the resident-only queries below also use.
            strSql[3] = @"select  a.inhabitantcode_chr from t_cs_inhabitantrecord_new a 
                            where a.status_int = 1 and
                            a.membertype_vchr = '常住' and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 4: live inhabitants with the same census-type literal as index 1, counted per
            // inhabitant rather than per family.
            strSql[4] = @"select  a.inhabitantcode_chr from t_cs_inhabitantrecord_new a 
                            where a.status_int = 1 and
                            a.censustype_vchr = '农业户口' and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 5: inhabitants of that member type whose patient record, joined on
            // patientid_chr, has the male sex literal. Inhabitants without a patient row drop out
            // of the join.
            strSql[5] = @"select  a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            a.membertype_vchr = '常住' and
                            b.sex_chr = '男' and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 6: the same query as index 5 with the female sex literal. Indexes 5 and 6 need
            // not add up to index 3 when sex_chr holds other values or the patient row is missing.
            strSql[6] = @"select  a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            a.membertype_vchr = '常住' and
                            b.sex_chr = '女' and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 7: live inhabitants joined to female patients with status_int 1 or -1, aged
            // 180 to 540 months inclusive (15 to 45 years) at query time. This and the similar
            // queries check the patient's status; the other patient joins do not.
            strSql[7] = @"select m.inhabitantcode_chr from 
                            (select patientid_chr,communitycode_chr,a.inhabitantcode_chr from t_cs_inhabitantrecord_new a where status_int = 1
                                    and exists(
                                    select 1 from (select communitycode_chr from t_cs_community
                                    connect by nocycle prior communitycode_chr = parentcommunity_chr  
                                    start with communitycode_chr = ?) b
                                    where a.communitycode_chr = b.communitycode_chr
                                    )
                            ) m
                            inner join
                            (select patientid_chr from t_bse_patient where (status_int = 1 or status_int = -1) 
                                    and months_between(sysdate,birth_dat) >= 180 and months_between(sysdate,birth_dat) <= 540
                                    and sex_chr = '女') n
                            on m.patientid_chr = n.patientid_chr";
            // Index 8: live inhabitants aged 72 months or less (up to 6 years), of any member
            // type.
            strSql[8] = @"select  a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <= 72 and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 9: live inhabitants aged 12 months or less.
            strSql[9] = @"select  a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <= 12 and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 10: live inhabitants aged 720 months or more (60 years and up). The threshold
            // is fixed here, whereas the yearly statistics overload takes it from
            // p_lngOldPeopleSet.
            strSql[10] = @"select  a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) >= 720 and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 11: the same query text as index 7, so both slots receive the same count.
            strSql[11] = @"select m.inhabitantcode_chr from 
                            (select patientid_chr,communitycode_chr,a.inhabitantcode_chr from t_cs_inhabitantrecord_new a where                             status_int = 1 and exists( select 1 from (select communitycode_chr from t_cs_community
                                    connect by nocycle prior communitycode_chr = parentcommunity_chr  
                                    start with communitycode_chr = ?) b
                                    where a.communitycode_chr = b.communitycode_chr
                                    )
                            ) m
                            inner join
                            (select patientid_chr from t_bse_patient where (status_int = 1 or status_int = -1) 
                                    and months_between(sysdate,birth_dat) >= 180 and months_between(sysdate,birth_dat) <= 540
                                    and sex_chr = '女') n
                            on m.patientid_chr = n.patientid_chr";
            // Index 12: live inhabitants aged 420 months or less (up to 35 years), of any member
            // type.
            strSql[12] = @"select  a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <=420  and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 13: inhabitants of the resident member type who are female and also fall in
            // the 180-to-540-month patient window. LIKE without a wildcard matches the literal
            // exactly, just as = would.
            strSql[13] = @"select  a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            a.membertype_vchr like '常住' and
                            b.sex_chr = '女' and                           
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )and 
                            exists(select 1 from (select patientid_chr from t_bse_patient where (status_int = 1 or status_int = -1)and months_between(sysdate,birth_dat) >= 180 and months_between(sysdate,birth_dat) <= 540 and sex_chr = '女') p where p.patientid_chr = a.patientid_chr)";
            // Index 14: the resident member type, limited to ages up to 72 months.
            strSql[14] = @"select a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <= 72 and a.membertype_vchr like '常住' and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 15: the resident member type, limited to ages up to 12 months.
            strSql[15] = @"select a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <= 12 and a.membertype_vchr like '常住' and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 16: the resident member type, limited to ages up to 420 months.
            strSql[16] = @"select a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <= 420 and a.membertype_vchr like '常住' and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 17: t_cs_mentalillnessinfo rows for live inhabitants in the subtree. Joined
            // rows are counted, so an inhabitant with two illness rows adds 2. The alias c names
            // both the illness table and the subquery; inside the EXISTS, the inner c is the one
            // in scope.
            strSql[17] = @"select  c.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b,t_cs_mentalillnessinfo c
                            where a.patientid_chr = b.patientid_chr and a.inhabitantcode_chr = c.inhabitantcode_chr and
                            a.status_int = 1 and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr 
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 18: live inhabitants with a t_cs_chronicemain row whose chronicemintype_int
            // contains the hypertension text anywhere, since % sits on both sides. Each matching
            // chronic row for the same inhabitant adds 1.
            strSql[18] = @"select a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b,t_cs_chronicemain t
                            where a.patientid_chr = b.patientid_chr and t.inhabitantid_chr = a.inhabitantcode_chr and
                            a.status_int = 1 and                           
                            t.chronicemintype_int like '%高血压%'
                            and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 19: the same shape as index 18, matched against the diabetes text.
            strSql[19] = @"select a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b,t_cs_chronicemain t
                            where a.patientid_chr = b.patientid_chr and t.inhabitantid_chr = a.inhabitantcode_chr and
                            a.status_int = 1 and t.chronicemintype_int like '%糖尿病%'
                            and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 20: live inhabitants with a t_cs_membermedical row whose diseasename_vchr
            // contains the malignant-tumour text; each matching row adds 1.
            strSql[20] = @"select a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b,t_cs_membermedical t
                            where a.patientid_chr = b.patientid_chr and t.inhabitantcode_chr = a.inhabitantcode_chr and
                            a.status_int = 1 and t.diseasename_vchr like '%恶性肿瘤%'
                            and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            // Index 21: the resident member type aged 780 months or more (65 years and up).
            strSql[21] = @"select a.inhabitantcode_chr from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) >= 780 and a.membertype_vchr like '常住' and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )";
            try
            {
                // One service object runs all 22 queries and is disposed only when the loop
                // finishes without an exception.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objDataParameters;
                // A single DataTable is handed to every query by ref, so each pass reads its count
                // from whatever table the service leaves in that reference.
                DataTable dtbCount = new DataTable();
                // The index i ties query i to slot i of the output, so the order of the strSql
                // entries is the caller-visible meaning of each slot.
                for (int i = 0; i < strSql.Length; i ++)
                {
                    // The parameter array is rebuilt on each pass, with one entry holding the
                    // start code.
                    objDataParameters = null;
                    objHRPSvc.CreateDatabaseParameter(1 , ref objDataParameters);
                    objDataParameters[0].Value = p_strCSCode;
                    // lngRes is overwritten on each pass, so the method returns the last query's
                    // result; a failed earlier query does not show in the return value.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql[i], ref dtbCount,objDataParameters);
                    // The count is the number of returned rows, not a COUNT(*) value, so every
                    // matching row is transferred to the middle tier just to be counted. If a
                    // query throws, the loop stops: later slots stay 0 and earlier slots keep
                    // their counts.
                    p_intCountArr[i] = dtbCount.Rows.Count;		
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch(Exception objEx)
            {
                // The partly filled array is still returned through the out argument, together
                // with the last assigned lngRes.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
	        return lngRes;
        }
        #endregion

        #region 实时统计某一地区的统计表
        /// <summary>
        /// Builds one statistics row for a community subtree and a year. A single SELECT
        /// cross-joins 22 one-row COUNT subqueries (aa to vv), so p_dtbStatistics holds one row of
        /// 22 counts named by the aliases. Most subqueries keep only records created in that year,
        /// by comparing to_char(createdate_dat, 'yyyy') with p_strYear, while ages are still
        /// measured against sysdate. COUNT never yields NULL, so an empty category reads 0.
        /// </summary>
        [AutoComplete]
        public long m_lngCalculateCommunityDetail
            (IPrincipal p_objPrincipal, string p_strYear, string p_strCSCode
            ,out DataTable p_dtbStatistics, long p_lngOldPeopleSet)
        {
            long lngRes = 0;
            // Stays null when the privilege check refuses the call.
            p_dtbStatistics = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "clsCommunityDetailServ", "m_lngCalculateCommunityDetail");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // Each subquery has two placeholders, year then community code, so the bind list below
            // is 44 entries in SQL text order. Adding, removing or reordering a subquery shifts
            // every later index. p_lngOldPeopleSet*12 is written into the text as a number rather
            // than bound, so 65 gives months_between(...) >= 780 and adds no placeholder. rr
            // filters on recordedate_dat, ss and tt on startdate_dat, and uu on the medical
            // table's modify_dat, so those four go by event year rather than record creation year.
            string strSql = @"--居民户数
                        select aa.familycord_chr,bb.countryfamilycord_chr,cc.totalpopulation,dd.czrk,ee.ncjmrk, ff.manczrk,gg.womanczrk,hh.maternal,ii.children1,jj.children2,kk.sixtypeople,ll.maternal_JZZ,mm.JZZ_35s,nn.womanczrs,oo.children_06CZRK,pp.children_12mCZRK,qq.children_35CZRK,rr.mentalillness,ss.chronicemain_GXY,tt.chronicemain_TNB,uu.EXZL,vv.OLD_65CZRK
                        from (select count(a.familycord_chr) as familycord_chr from t_cs_familyrecord a
                            where a.status_int = 1 and
                            to_char(a.createdate_dat,'yyyy')= ? and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) b
                            where b.communitycode_chr = a.communitycode_chr
                            )) aa,
                            --农村居民户数
                            (select count(a.familycord_chr) as countryfamilycord_chr from t_cs_familyrecord a,t_cs_inhabitantrecord_new b
                            where a.inhabitantcode_chr = b.inhabitantcode_chr and
                            a.status_int = 1 and
                            b.status_int = 1 and
                            b.censustype_vchr = '农业户口' and
                            to_char(a.createdate_dat,'yyyy')= ? and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )) bb,
                            --建档人口数
                            (select  count(a.inhabitantcode_chr) as totalpopulation from t_cs_inhabitantrecord_new a 
                            where a.status_int = 1 and
                            to_char(a.createdate_dat,'yyyy')= ? and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )) cc,
                            --常住人口
                            (select  count(a.inhabitantcode_chr) as czrk from t_cs_inhabitantrecord_new a 
                            where a.status_int = 1 and
                            a.membertype_vchr = '常住' and
                            to_char(a.createdate_dat,'yyyy')= ? and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )) dd,
                            --农村居民人口
                            (select count(a.inhabitantcode_chr) as ncjmrk from t_cs_inhabitantrecord_new a 
                            where a.status_int = 1 and
                            a.censustype_vchr = '农业户口' and
                            to_char(a.createdate_dat,'yyyy')= ? and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )) ee,
                            --常住人口中，男性
                            (select  count(a.inhabitantcode_chr) as manczrk from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            a.membertype_vchr = '常住' and
                            b.sex_chr = '男' and
                            to_char(a.createdate_dat,'yyyy')= ? and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )) ff,
                            --常住人口中，女性
                            (select  count(a.inhabitantcode_chr) as womanczrk from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            a.membertype_vchr = '常住' and
                            b.sex_chr = '女' and
                            to_char(a.createdate_dat,'yyyy')= ? and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )) gg,
                            --育龄妇女人数
                            (select count(m.inhabitantcode_chr) as maternal from 
                            (select patientid_chr,communitycode_chr,a.inhabitantcode_chr from t_cs_inhabitantrecord_new a where status_int = 1
                                    and  to_char(a.createdate_dat,'yyyy')= ?
                                    and exists(
                                    select 1 from (select communitycode_chr from t_cs_community
                                    connect by nocycle prior communitycode_chr = parentcommunity_chr  
                                    start with communitycode_chr = ?) b
                                    where a.communitycode_chr = b.communitycode_chr
                                    )
                            ) m
                            inner join
                            (select patientid_chr from t_bse_patient where (status_int = 1 or status_int = -1) 
                                    and months_between(sysdate,birth_dat) >= 180 and months_between(sysdate,birth_dat) <= 540
                                    and sex_chr = '女') n
                            on m.patientid_chr = n.patientid_chr) hh,
                            --0-6岁儿童居住证人数
                            (select count(a.inhabitantcode_chr) as children1 from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <= 72 and
                            to_char(a.createdate_dat,'yyyy')= ?
                            and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )) ii,
                            --12月龄儿童居住证人数
                            (select  count(a.inhabitantcode_chr) children2 from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <= 12 and
                            to_char(a.createdate_dat,'yyyy')= ? and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )) jj, 
                            --65岁以上居住证人数
                            (select  count(a.inhabitantcode_chr) as sixtypeople from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) >= " + p_lngOldPeopleSet*12 + @" and
                            to_char(a.createdate_dat,'yyyy')= ?
                            and 
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )) kk,
                            --育龄妇女居住证人数
                            ((select count(m.inhabitantcode_chr) as maternal_JZZ from 
                            (select patientid_chr,communitycode_chr,a.inhabitantcode_chr from t_cs_inhabitantrecord_new a where status_int = 1
                                    and  to_char(a.createdate_dat,'yyyy')= ?
                                    and exists(
                                    select 1 from (select communitycode_chr from t_cs_community
                                    connect by nocycle prior communitycode_chr = parentcommunity_chr  
                                    start with communitycode_chr = ?) b
                                    where a.communitycode_chr = b.communitycode_chr
                                    )
                            ) m
                            inner join
                            (select patientid_chr from t_bse_patient where (status_int = 1 or status_int = -1) 
                                    and months_between(sysdate,birth_dat) >= 180 and months_between(sysdate,birth_dat) <= 540
                                    and sex_chr = '女') n
                            on m.patientid_chr = n.patientid_chr)) ll,
                            --35岁以下居住证人数
                            (select  count(a.inhabitantcode_chr) as JZZ_35s from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <=420  and
                            to_char(a.createdate_dat,'yyyy')= ?
                            and 
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )) mm,
                            --育龄妇女常住人数
                            (select  count(a.inhabitantcode_chr) as womanczrs from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            a.membertype_vchr like '常住' and
                            b.sex_chr = '女' and
                            to_char(a.createdate_dat,'yyyy')= ? and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            )and 
                            exists(select 1 from (select patientid_chr from t_bse_patient where (status_int = 1 or status_int = -1)and months_between(sysdate,birth_dat) >= 180 and months_between(sysdate,birth_dat) <= 540 and sex_chr = '女') p where p.patientid_chr = a.patientid_chr))nn,
                            --0-6岁儿童常住人数
                            (select count(a.inhabitantcode_chr) as children_06CZRK from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <= 72 and a.membertype_vchr like '常住' and
                            to_char(a.createdate_dat,'yyyy')= ?
                            and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            ))oo,
                            --12月龄儿童常住人数
                            (select count(a.inhabitantcode_chr) as children_12mCZRK from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <= 12 and a.membertype_vchr like '常住' and
                            to_char(a.createdate_dat,'yyyy')= ?
                            and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            ))pp,
                            --35岁以下常住人数
                            (select count(a.inhabitantcode_chr) as children_35CZRK from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) <= 420 and a.membertype_vchr like '常住' and
                            to_char(a.createdate_dat,'yyyy')= ?
                            and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            ))qq,
                            --重性精神疾病人数
                            (select  count(c.inhabitantcode_chr) as mentalillness from t_cs_inhabitantrecord_new a,t_bse_patient b,t_cs_mentalillnessinfo c
                            where a.patientid_chr = b.patientid_chr and a.inhabitantcode_chr = c.inhabitantcode_chr and
                            a.status_int = 1 and
                            to_char(c.recordedate_dat,'yyyy')= ? and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr 
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            ))rr,
                            --高血压人数
                            (select count(a.inhabitantcode_chr) as chronicemain_GXY from t_cs_inhabitantrecord_new a,t_bse_patient b,t_cs_chronicemain t
                            where a.patientid_chr = b.patientid_chr and t.inhabitantid_chr = a.inhabitantcode_chr and
                            a.status_int = 1 and                           
                            to_char(t.startdate_dat,'yyyy')= ? and t.chronicemintype_int like '%高血压%'
                            and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            ))ss,
                            --糖尿病人数
                            (select count(a.inhabitantcode_chr) as chronicemain_TNB from t_cs_inhabitantrecord_new a,t_bse_patient b,t_cs_chronicemain t
                            where a.patientid_chr = b.patientid_chr and t.inhabitantid_chr = a.inhabitantcode_chr and
                            a.status_int = 1 and                           
                            to_char(t.startdate_dat,'yyyy')= ? and t.chronicemintype_int like '%糖尿病%'
                            and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            ))tt,
                            --恶性肿瘤患者人数
                            (select count(a.inhabitantcode_chr) as EXZL from t_cs_inhabitantrecord_new a,t_bse_patient b,t_cs_membermedical t
                            where a.patientid_chr = b.patientid_chr and t.inhabitantcode_chr = a.inhabitantcode_chr and
                            a.status_int = 1 and                           
                            to_char(t.modify_dat,'yyyy')= ? and t.diseasename_vchr like '%恶性肿瘤%'
                            and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            ))uu,
                            --65岁以上常住人数
                            (select count(a.inhabitantcode_chr) as OLD_65CZRK from t_cs_inhabitantrecord_new a,t_bse_patient b
                            where a.patientid_chr = b.patientid_chr and
                            a.status_int = 1 and
                            months_between(sysdate,b.birth_dat) >= 780 and a.membertype_vchr like '常住' and
                            to_char(a.createdate_dat,'yyyy')= ?
                            and
                            exists(
                            select 1 from (select communitycode_chr from t_cs_community
                            connect by nocycle prior communitycode_chr = parentcommunity_chr  
                            start with communitycode_chr = ?) c
                            where c.communitycode_chr = a.communitycode_chr
                            ))vv";
            // Created by the service through ref; it must hold 44 entries, because indexes 0 to 43
            // are written below.
            IDataParameter[] objDataParameters = null;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // 44 = 22 subqueries × 2 placeholders (year, code).
                objHRPSvc.CreateDatabaseParameter(44 , ref objDataParameters);
                // Even indexes carry the year string and odd indexes the community code. The year
                // is compared as text with to_char(..., 'yyyy'), so only a four-digit string can
                // match.
                objDataParameters[0].Value = p_strYear;
                objDataParameters[1].Value = p_strCSCode;
                objDataParameters[2].Value = p_strYear;
                objDataParameters[3].Value = p_strCSCode;
                objDataParameters[4].Value = p_strYear;
                objDataParameters[5].Value = p_strCSCode;
                objDataParameters[6].Value = p_strYear;
                objDataParameters[7].Value = p_strCSCode;
                objDataParameters[8].Value = p_strYear;
                objDataParameters[9].Value = p_strCSCode;
                objDataParameters[10].Value = p_strYear;
                objDataParameters[11].Value = p_strCSCode;
                objDataParameters[12].Value = p_strYear;
                objDataParameters[13].Value = p_strCSCode;
                objDataParameters[14].Value = p_strYear;
                objDataParameters[15].Value = p_strCSCode;
                objDataParameters[16].Value = p_strYear;
                objDataParameters[17].Value = p_strCSCode;
                objDataParameters[18].Value = p_strYear;
                objDataParameters[19].Value = p_strCSCode;
                objDataParameters[20].Value = p_strYear;
                objDataParameters[21].Value = p_strCSCode;
                objDataParameters[22].Value = p_strYear;
                objDataParameters[23].Value = p_strCSCode;
                objDataParameters[24].Value = p_strYear;
                objDataParameters[25].Value = p_strCSCode;
                objDataParameters[26].Value = p_strYear;
                objDataParameters[27].Value = p_strCSCode;
                objDataParameters[28].Value = p_strYear;
                objDataParameters[29].Value = p_strCSCode;
                objDataParameters[30].Value = p_strYear;
                objDataParameters[31].Value = p_strCSCode;
                objDataParameters[32].Value = p_strYear;
                objDataParameters[33].Value = p_strCSCode;
                objDataParameters[34].Value = p_strYear;
                objDataParameters[35].Value = p_strCSCode;
                objDataParameters[36].Value = p_strYear;
                objDataParameters[37].Value = p_strCSCode;
                objDataParameters[38].Value = p_strYear;
                objDataParameters[39].Value = p_strCSCode;
                objDataParameters[40].Value = p_strYear;
                objDataParameters[41].Value = p_strCSCode;
                objDataParameters[42].Value = p_strYear;
                objDataParameters[43].Value = p_strCSCode;
                // Fills p_dtbStatistics by ref with the single result row; its result replaces the
                // privilege value in lngRes.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbStatistics, objDataParameters);
                // Dispose is reached only when the fetch returns without throwing.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch(Exception objEx)
            {
                // The result is not reset, so after an exception lngRes keeps the privilege
                // result, and p_dtbStatistics stays null unless the service had already assigned
                // it.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
	        return lngRes;
        }
        #endregion
    }
}
