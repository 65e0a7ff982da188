/*
 * Stores, updates and queries chronic disease report records in t_cs_chronicdiseasereport, and
 * also updates a resident's medical history row and lists residents by chronic disease type. Every
 * public method first calls the base class's m_lngCheckCallPrivilege and stops with its result
 * when that is zero or below. It then builds SQL with positional "?" placeholders and fills an
 * IDataParameter array from clsHRPTableService.CreateDatabaseParameter in the same order.
 * Exceptions are written to the log through clsLogText. Saving draws a new id from the sequence
 * seq_cs_public and hands it back, and m_lngGetChronicReportBySeqid reads one record back into a
 * clsChronicDiseasescard_VO with dictionary display names. No state is shared between calls: each
 * call builds its own service object and parameters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    /// <summary>
    /// Pooled COM+ component whose calls all need a transaction. AutoComplete on each method votes
    /// to complete when the method returns and to abort when an exception escapes it. The methods
    /// catch most exceptions themselves, so a failure there reaches the caller only as the returned
    /// value. Pooled instances can be reused by other callers, and the class declares no fields, so
    /// all working data stays in locals.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsChronicDiseasescardserv : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region 保存慢性病报告（存在一个病人对一个慢病多个文档的问题），返回慢病Id

        /// <summary>
        /// Inserts one active report and returns the database service's result, with zero or below
        /// meaning failure. The new id is written to p_lngSeqid as soon as the sequence returns it,
        /// before the insert runs. If the insert then fails, the caller still holds that id while
        /// the return value reports the failure, so the return value has to be checked before the
        /// id is used.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveReport(IPrincipal objPrincipal, clsChronicDiseasescard_VO p_objRecord, out long p_lngSeqid)
        {
            // Defaults for the early exits: a null record or a refused privilege check leaves the
            // caller with id 0.
            p_lngSeqid = 0;
            long lngRes = 0;

            // A null record returns 0 at once, without a privilege check or any database access.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            string strSql = string.Empty;
            IDataParameter[] objParams = null;

            try
            {
                // 安全验证
                lngRes = this.m_lngCheckCallPrivilege(objPrincipal
                    , "clsChronicDiseasescardserv"
                    , "m_lngSaveReport");

                // The privilege result is passed back unchanged, so callers see the same
                // non-positive code the check produced.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The statement lists 36 columns, but status_int is written as the literal 1, so
                // it takes only 35 placeholders. Every "?" is bound by position, so the parameter
                // index must follow the column order with status skipped. Adding or reordering a
                // column means shifting the indexes below to match.
                strSql = @"
insert into t_cs_chronicdiseasereport
  (seqid_int,
   class_chr,
   number_vchr,
   household_chr,
   patientid_chr,
   inpatientid_chr,
   identitycard_chr,
   patientname_vchr,
   sex_int,
   nation_int,
   birthdate_dat,
   culture_int,
   patientstreet_vchr,
   patientvillage_vchr,
   patienthousenumber_vchr,
   postcode_chr,
   patientlinktel_chr,
   patientprofession_int,
   workplace_vchr,
   diagnosisbasis_chr,
   diagnosishos_chr,
   diagnosisdate_dat,
   deathreason_vchr,
   deathdate_dat,
   reportunit_vchr,
   reportdoc_chr,
   reportdate_dat,
   previousdiagnosis_vchr,
   previousdiagnosisdate_dat,
   entity_vchr,
   diagnosisgrouping_vchr,
   pathologytype_vchr,
   status_int,
   patientaddressprovice_vchr,
   patientaddresscity_vchr,
   patientaddresscounty_vchr)
values
  (?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   1,
   ?,
   ?,
   ?)";

                clsHRPTableService objHRPService = new clsHRPTableService();
                // The count 35 must equal the number of "?" in the statement, or binding goes
                // wrong.
                objHRPService.CreateDatabaseParameter(35, ref objParams);

                // Seq
                long lngNewSeq = 0;
                // The id comes from a database sequence before the insert, so it is known without
                // reading the row back. A non-positive result stops the save before anything is
                // written.
                lngRes = objHRPService.m_lngGetSequences("seq_cs_public", ref lngNewSeq);

                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Published before the insert. On a later failure this id is never used by a
                // stored row.
                p_lngSeqid = lngNewSeq;

                // Index 0 binds seqid_int. The indexes that follow track the column list one for
                // one up to pathologytype_vchr at 31.
                objParams[0].Value = lngNewSeq;
                objParams[1].Value = p_objRecord.m_strCLASS_CHR;
                objParams[2].Value = p_objRecord.m_strNUMBER_VCHR;
                objParams[3].Value = p_objRecord.m_strHOUSEHOLD_CHR;
                objParams[4].Value = p_objRecord.m_strPatientId;
                objParams[5].Value = p_objRecord.m_strInPATIENTID_CHR;
                objParams[6].Value = p_objRecord.m_strIDENTITYCARD_CHR;
                objParams[7].Value = p_objRecord.m_strPATIENTNAME_VCHR;
                objParams[8].Value = p_objRecord.m_intSEX_INT;
                objParams[9].Value = p_objRecord.m_strNATION_INT;
                // Date columns get DbType.DateTime and a value parsed from the record's text by
                // Convert.ToDateTime. Empty or unparseable text throws FormatException, which the
                // catch turns into a return of 0, so nothing is inserted.
                objParams[10].DbType = System.Data.DbType.DateTime;
                objParams[10].Value = Convert.ToDateTime(p_objRecord.m_strBIRTHDATE_DAT);
                objParams[11].Value = p_objRecord.m_intCULTURE_INT;
                objParams[12].Value = p_objRecord.m_strPATIENTSTREET_VCHR;
                objParams[13].Value = p_objRecord.m_strPATIENTVILLAGE_VCHR;
                objParams[14].Value = p_objRecord.m_strPATIENTHOUSENUMBER_VCHR;
                objParams[15].Value = p_objRecord.m_strPOSTCODE_CHR;
                objParams[16].Value = p_objRecord.m_strPATIENTLINKTEL_CHR;
                objParams[17].Value = p_objRecord.m_intPATIENTPROFESSION_INT;
                objParams[18].Value = p_objRecord.m_strWORKPLACE_VCHR;
                objParams[19].Value = p_objRecord.m_strDIAGNOSISBASIS_CHR;
                objParams[20].Value = p_objRecord.m_intDIAGNOSISHOS_INT;
                objParams[21].DbType = System.Data.DbType.DateTime;
                objParams[21].Value = Convert.ToDateTime(p_objRecord.m_strDIAGNOSISDATE_DAT);
                objParams[22].Value = p_objRecord.m_strDEATHREASON_VCHR;
                // The death date is optional. Only the exact empty string sends a null value with
                // no DateTime type, while any other text is parsed and fails the whole save if it
                // is not a date.
                if (p_objRecord.m_strDEATHDATE_DAT == "")
                {
                    objParams[23].Value = null;
                }
                else
                {
                    objParams[23].DbType = System.Data.DbType.DateTime;
                    objParams[23].Value = Convert.ToDateTime(p_objRecord.m_strDEATHDATE_DAT);
                }
                objParams[24].Value = p_objRecord.m_strREPORTUNIT_VCHR;
                objParams[25].Value = p_objRecord.m_strREPORTDOC_CHR;
                objParams[26].DbType = System.Data.DbType.DateTime;
                objParams[26].Value = Convert.ToDateTime(p_objRecord.m_strREPORTDATE_DAT);
                objParams[27].Value = p_objRecord.m_strPREVIOUSDIAGNOSIS_VCHR;
                // Same optional-date rule as the death date, applied to the previous diagnosis
                // date.
                if (p_objRecord.m_strPREVIOUSDIAGNOSISDATE_DAT == "")
                {
                    objParams[28].Value = null;
                }
                else
                {
                    objParams[28].DbType = System.Data.DbType.DateTime;
                    objParams[28].Value = Convert.ToDateTime(p_objRecord.m_strPREVIOUSDIAGNOSISDATE_DAT);
                }
                // The integer entity code is bound to the entity_vchr column. Later lookups join
                // that column to t_cs_dict.dictseqid_chr to get the disease name.
                objParams[29].Value = p_objRecord.m_intENTITY_INT;
                objParams[30].Value = p_objRecord.m_strDIAGNOSISGROUPING_VCHR;
                objParams[31].Value = p_objRecord.m_strPATHOLOGYTYPE_VCHR;
                // The index jumps from the pathology type at 31 to 32 here because status_int sits
                // between them as a literal. The province therefore fills the 33rd placeholder,
                // which is the 35th column.
                objParams[32].Value = p_objRecord.m_strPATIENTADDRESSPROVICE_VCHR;
                objParams[33].Value = p_objRecord.m_strPATIENTADDRESSCITY_VCHR;
                objParams[34].Value = p_objRecord.m_strPATIENTADDRESSCOUNTY_VCHR;

                long lngAffected = 0;
                // lngRes becomes the service's return value. The affected-row count is filled in
                // but not examined.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, ref lngAffected, objParams);
            }
            catch (Exception objEx)
            {
                // Any exception, including a date parse failure, turns the result into 0 after
                // logging.
                lngRes = 0;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
                objLogTxt = null;
            }
            finally
            {
                // Clears only this method's copy of the reference. The caller's object is not
                // changed.
                p_objRecord = null;
            }

            return lngRes;
        }

        #endregion

        #region 更新慢性病报告（存在一个病人对一个慢病多个文档的问题）

        /// <summary>
        /// Overwrites every editable column of one report, found by its seqid, but only while that
        /// report has status_int 1. It returns the database service's result, or 0 after an
        /// exception.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateReport(IPrincipal objPrincipal, clsChronicDiseasescard_VO p_objRecord)
        {
            long lngRes = 0;

            // A null record returns 0 before the privilege check.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            string strSql = string.Empty;
            IDataParameter[] objParams = null;

            try
            {
                // 安全验证
                lngRes = this.m_lngCheckCallPrivilege(objPrincipal
                    , "clsChronicDiseasescardserv"
                    , "m_lngSaveReport");

                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The 34 SET placeholders and 1 WHERE placeholder make the 35 parameters.
                // status_int is not in the SET list, so an update never changes it. A report whose
                // status is not 1 is not matched, and the statement then changes no row.
                strSql = @"update t_cs_chronicdiseasereport
   set class_chr                  = ?,
       number_vchr                = ?,
       household_chr              = ?,
       patientid_chr              = ?,
       inpatientid_chr            = ?,
       identitycard_chr           = ?,
       patientname_vchr           = ?,
       sex_int                    = ?,
       nation_int                 = ?,
       birthdate_dat              = ?,
       culture_int                = ?,
       patientstreet_vchr         = ?,
       patientvillage_vchr        = ?,
       patienthousenumber_vchr    = ?,
       postcode_chr               = ?,
       patientlinktel_chr         = ?,
       patientprofession_int      = ?,
       workplace_vchr             = ?,
       diagnosisbasis_chr         = ?,
       diagnosishos_chr           = ?,
       diagnosisdate_dat          = ?,
       deathreason_vchr           = ?,
       deathdate_dat              = ?,
       reportunit_vchr            = ?,
       reportdoc_chr              = ?,
       reportdate_dat             = ?,
       previousdiagnosis_vchr     = ?,
       previousdiagnosisdate_dat  = ?,
       entity_vchr                = ?,
       diagnosisgrouping_vchr     = ?,
       pathologytype_vchr         = ?,
       patientaddressprovice_vchr = ?,
       patientaddresscity_vchr    = ?,
       patientaddresscounty_vchr  = ?
 where status_int = 1
   and seqid_int = ?";

                clsHRPTableService objHRPService = new clsHRPTableService();
                objHRPService.CreateDatabaseParameter(35, ref objParams);

                // Seq
                long lngNewSeq = 0;
                lngRes = clsPublicRecordServ.m_lngGetSequence(objPrincipal, out lngNewSeq);

                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Indexes run one lower than in the save, because seqid moves from the first
                // position to the last. For example, class is 0 here but 1 in the save, and the
                // county is 33 here but 34 there.
                objParams[0].Value = p_objRecord.m_strCLASS_CHR;
                objParams[1].Value = p_objRecord.m_strNUMBER_VCHR;
                objParams[2].Value = p_objRecord.m_strHOUSEHOLD_CHR;
                objParams[3].Value = p_objRecord.m_strPatientId;
                objParams[4].Value = p_objRecord.m_strInPATIENTID_CHR;
                objParams[5].Value = p_objRecord.m_strIDENTITYCARD_CHR;
                objParams[6].Value = p_objRecord.m_strPATIENTNAME_VCHR;
                objParams[7].Value = p_objRecord.m_intSEX_INT;
                objParams[8].Value = p_objRecord.m_strNATION_INT;
                objParams[9].DbType = System.Data.DbType.DateTime;
                objParams[9].Value = Convert.ToDateTime(p_objRecord.m_strBIRTHDATE_DAT);
                objParams[10].Value = p_objRecord.m_intCULTURE_INT;
                objParams[11].Value = p_objRecord.m_strPATIENTSTREET_VCHR;
                objParams[12].Value = p_objRecord.m_strPATIENTVILLAGE_VCHR;
                objParams[13].Value = p_objRecord.m_strPATIENTHOUSENUMBER_VCHR;
                objParams[14].Value = p_objRecord.m_strPOSTCODE_CHR;
                objParams[15].Value = p_objRecord.m_strPATIENTLINKTEL_CHR;
                objParams[16].Value = p_objRecord.m_intPATIENTPROFESSION_INT;
                objParams[17].Value = p_objRecord.m_strWORKPLACE_VCHR;
                objParams[18].Value = p_objRecord.m_strDIAGNOSISBASIS_CHR;
                objParams[19].Value = p_objRecord.m_intDIAGNOSISHOS_INT;
                objParams[20].DbType = System.Data.DbType.DateTime;
                objParams[20].Value = Convert.ToDateTime(p_objRecord.m_strDIAGNOSISDATE_DAT);
                objParams[21].Value = p_objRecord.m_strDEATHREASON_VCHR;
                // The empty-string-to-null rule for the two optional dates matches the save. Other
                // text must parse as a date.
                if (p_objRecord.m_strDEATHDATE_DAT == "")
                {
                    objParams[22].Value = null;
                }
                else
                {
                    objParams[22].DbType = System.Data.DbType.DateTime;
                    objParams[22].Value = Convert.ToDateTime(p_objRecord.m_strDEATHDATE_DAT);
                }
                objParams[23].Value = p_objRecord.m_strREPORTUNIT_VCHR;
                objParams[24].Value = p_objRecord.m_strREPORTDOC_CHR;
                objParams[25].DbType = System.Data.DbType.DateTime;
                objParams[25].Value = Convert.ToDateTime(p_objRecord.m_strREPORTDATE_DAT);
                objParams[26].Value = p_objRecord.m_strPREVIOUSDIAGNOSIS_VCHR;
                if (p_objRecord.m_strPREVIOUSDIAGNOSISDATE_DAT == "")
                {
                    objParams[27].Value = null;
                }
                else
                {
                    objParams[27].DbType = System.Data.DbType.DateTime;
                    objParams[27].Value = Convert.ToDateTime(p_objRecord.m_strPREVIOUSDIAGNOSISDATE_DAT);
                }
                objParams[28].Value = p_objRecord.m_intENTITY_INT;
                objParams[29].Value = p_objRecord.m_strDIAGNOSISGROUPING_VCHR;
                objParams[30].Value = p_objRecord.m_strPATHOLOGYTYPE_VCHR;
                objParams[31].Value = p_objRecord.m_strPATIENTADDRESSPROVICE_VCHR;
                objParams[32].Value = p_objRecord.m_strPATIENTADDRESSCITY_VCHR;
                objParams[33].Value = p_objRecord.m_strPATIENTADDRESSCOUNTY_VCHR;
                // Binds the WHERE seqid_int placeholder, which is last in the statement.
                objParams[34].Value = p_objRecord.m_strSEQID_INT;

                long lngAffected = 0;
                // The affected count is not checked, so an unmatched seqid or an inactive report
                // is not reported separately from success.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, ref lngAffected, objParams);
            }
            catch (Exception objEx)
            {
                // Any exception, such as a date that will not parse, gives 0 after logging.
                lngRes = 0;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
                objLogTxt = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }
        #endregion

        #region 根据Seqid获取慢性病记录

        /// <summary>
        /// Loads one report by seqid into a new clsChronicDiseasescard_VO, resolving dictionary
        /// codes, the reporting employee's name and the active patient card number. The output
        /// stays null when nothing is found. The return value comes from the privilege check or the
        /// query, so a positive return with a null record means no such row.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChronicReportBySeqid(IPrincipal p_objPrincial, long p_lngSeqId, out clsChronicDiseasescard_VO p_objRecord)
        {
            long lngRes = 0;
            p_objRecord = null;

            // An id of zero or below returns 0 without a privilege check or a query.
            if (p_lngSeqId <= 0)
            {
                return lngRes;
            }

            // This check runs outside the try, so an exception thrown by it reaches the caller
            // instead of the log.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincial
                , "clsChronicDiseasescardserv"
                , "m_lngGetChronicReportBySeqid");

            if (lngRes <= 0)
            {
                return lngRes;
            }

            // The left joins keep the report even when a dictionary, employee or card row is
            // missing, and those name columns then come back as DBNull. Every report status is
            // returned here, not only active ones. A patient with several active cards yields
            // several rows, of which only the first is read below.
            string strSql = @"select t.seqid_int,
       t.class_chr,
       t.number_vchr,
       t.household_chr,
       t.patientid_chr,
       t.inpatientid_chr,
       t.identitycard_chr,
       t.patientname_vchr,
       t.sex_int,
       t.nation_int,
       t.birthdate_dat,
       t.culture_int,
       t.patientstreet_vchr,
       t.patientvillage_vchr,
       t.patienthousenumber_vchr,
       t.postcode_chr,
       t.patientlinktel_chr,
       t.patientprofession_int,
       t.workplace_vchr,
       t.diagnosisbasis_chr,
       t.diagnosishos_chr,
       t.diagnosisdate_dat,
       t.deathreason_vchr,
       t.deathdate_dat,
       t.reportunit_vchr,
       t.reportdoc_chr,
       t.reportdate_dat,
       t.previousdiagnosis_vchr,
       t.previousdiagnosisdate_dat,
       t.entity_vchr,
       t.diagnosisgrouping_vchr,
       t.pathologytype_vchr,
       t.status_int,
       t.patientaddressprovice_vchr,
       t.patientaddresscity_vchr,
       t.patientaddresscounty_vchr,
       t.workplace_vchr,
       a.dictname_vchr sexname,
       b.dictname_vchr nationname,
       c.dictname_vchr culturename,
       d.dictname_vchr entytyname,
       e.dictname_vchr carrear,
       f.dictname_vchr diagnosishos,
       g.lastname_vchr reportdocname,
       h.patientcardid_chr
  from t_cs_chronicdiseasereport t
  left outer join t_cs_dict a on a.dictseqid_chr = t.sex_int
  left outer join t_cs_dict b on b.dictseqid_chr = t.nation_int
  left outer join t_cs_dict c on c.dictseqid_chr = t.culture_int
  left outer join t_cs_dict d on d.dictseqid_chr = t.entity_vchr
  left outer join t_cs_dict e on e.dictseqid_chr = t.patientprofession_int
  left outer join t_cs_dict f on f.dictseqid_chr = t.diagnosishos_chr
  left outer join t_bse_employee g on g.empid_chr = t.reportdoc_chr
  left outer join t_bse_patientcard h on t.patientid_chr = h.patientid_chr
                                     and h.status_int = 1
 where t.seqid_int = ?";

            try
            {
                clsHRPTableService objHRPSrv = new clsHRPTableService();
                System.Data.IDataParameter[] objParamter = null;

                // One parameter, bound to the single "?" on seqid_int.
                objHRPSrv.CreateDatabaseParameter(1, ref objParamter);

                objParamter[0].Value = p_lngSeqId;

                System.Data.DataTable dtResult = null;

                lngRes = objHRPSrv.lngGetDataTableWithParameters(strSql, ref dtResult, objParamter);

                objHRPSrv = null;
                objParamter = null;

                // The object is built only after a successful query with at least one row.
                // Otherwise it stays null.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    // Only the first row is used.
                    System.Data.DataRow dtRow = dtResult.Rows[0];

                    p_objRecord = new clsChronicDiseasescard_VO();

                    // Read without a DBNull check. The row was matched on this column, so the
                    // value is present.
                    p_objRecord.m_strSEQID_INT = Convert.ToInt64(dtRow["seqid_int"]);
                    p_objRecord.m_strCLASS_CHR = dtRow["class_chr"].ToString();
                    p_objRecord.m_strNUMBER_VCHR = dtRow["number_vchr"].ToString();
                    p_objRecord.m_strHOUSEHOLD_CHR = dtRow["household_chr"].ToString();
                    p_objRecord.m_strPatientId = dtRow["patientid_chr"].ToString();
                    p_objRecord.m_strPATIENTCARDID_CHR = dtRow["patientcardid_chr"].ToString();
                    p_objRecord.m_strInPATIENTID_CHR = dtRow["inpatientid_chr"].ToString();
                    p_objRecord.m_strIDENTITYCARD_CHR = dtRow["identitycard_chr"].ToString();
                    p_objRecord.m_strPATIENTNAME_VCHR = dtRow["patientname_vchr"].ToString();
                    // Pattern for coded columns: DBNull becomes 0, otherwise the value is
                    // converted to int. The matching display name comes from the joined dictionary
                    // alias, and DBNull.ToString() gives an empty string.
                    p_objRecord.m_intSEX_INT = dtRow["sex_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtRow["sex_int"]);
                    p_objRecord.m_strSex_int = dtRow["sexname"].ToString();
                    p_objRecord.m_strNATION_INT = dtRow["nation_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtRow["nation_int"]);
                    p_objRecord.m_strNation_int = dtRow["nationname"].ToString();
                    // Dates are turned into display text. For example, 5 March 2010 becomes
                    // "2010年03月05日", and a missing date becomes "". The same pattern is used for
                    // the diagnosis, death, report and previous diagnosis dates.
                    p_objRecord.m_strBIRTHDATE_DAT = dtRow["birthdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dtRow["birthdate_dat"]).ToString("yyyy年MM月dd日");
                    p_objRecord.m_intCULTURE_INT = dtRow["culture_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtRow["culture_int"]);
                    p_objRecord.m_strCulture_int = dtRow["culturename"].ToString();
                    p_objRecord.m_strPATIENTSTREET_VCHR = dtRow["patientstreet_vchr"].ToString();
                    p_objRecord.m_strPATIENTVILLAGE_VCHR = dtRow["patientvillage_vchr"].ToString();
                    p_objRecord.m_strPATIENTHOUSENUMBER_VCHR = dtRow["patienthousenumber_vchr"].ToString();
                    p_objRecord.m_strPOSTCODE_CHR = dtRow["postcode_chr"].ToString();
                    p_objRecord.m_strPATIENTLINKTEL_CHR = dtRow["patientlinktel_chr"].ToString();
                    p_objRecord.m_intPATIENTPROFESSION_INT = dtRow["patientprofession_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtRow["patientprofession_int"]);
                    // The profession's display name comes from the column aliased carrear in the
                    // query.
                    p_objRecord.m_strPATIENTPROFESSION_INT = dtRow["carrear"].ToString();
                    p_objRecord.m_strWORKPLACE_VCHR = dtRow["workplace_vchr"].ToString();
                    p_objRecord.m_strDIAGNOSISBASIS_CHR = dtRow["diagnosisbasis_chr"].ToString();
                    // diagnosishos_chr is read as an integer code, and its name comes from the
                    // alias diagnosishos.
                    p_objRecord.m_intDIAGNOSISHOS_INT = dtRow["diagnosishos_chr"] == DBNull.Value ? 0 : Convert.ToInt32(dtRow["diagnosishos_chr"]);
                    p_objRecord.m_strDIAGNOSISHOS_INT = dtRow["diagnosishos"].ToString();
                    p_objRecord.m_strDIAGNOSISDATE_DAT = dtRow["diagnosisdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dtRow["diagnosisdate_dat"]).ToString("yyyy年MM月dd日");
                    p_objRecord.m_strDEATHREASON_VCHR = dtRow["deathreason_vchr"].ToString();
                    p_objRecord.m_strDEATHDATE_DAT = dtRow["deathdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dtRow["deathdate_dat"]).ToString("yyyy年MM月dd日");
                    p_objRecord.m_strREPORTUNIT_VCHR = dtRow["reportunit_vchr"].ToString();
                    p_objRecord.m_strREPORTDOC_CHR = dtRow["reportdoc_chr"].ToString();
                    p_objRecord.m_strReportDocName = dtRow["reportdocname"].ToString();
                    p_objRecord.m_strREPORTDATE_DAT = dtRow["reportdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dtRow["reportdate_dat"]).ToString("yyyy年MM月dd日");
                    p_objRecord.m_strPREVIOUSDIAGNOSIS_VCHR = dtRow["previousdiagnosis_vchr"].ToString();
                    p_objRecord.m_strPREVIOUSDIAGNOSISDATE_DAT = dtRow["previousdiagnosisdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dtRow["previousdiagnosisdate_dat"]).ToString("yyyy年MM月dd日");
                    // The entity code is stored in entity_vchr but read as an integer, paired with
                    // the name aliased entytyname.
                    p_objRecord.m_intENTITY_INT = dtRow["entity_vchr"] == DBNull.Value ? 0 : Convert.ToInt32(dtRow["entity_vchr"]);
                    p_objRecord.m_strEntity_int = dtRow["entytyname"].ToString();
                    p_objRecord.m_strDIAGNOSISGROUPING_VCHR = dtRow["diagnosisgrouping_vchr"].ToString();
                    p_objRecord.m_strPATHOLOGYTYPE_VCHR = dtRow["pathologytype_vchr"].ToString();
                    // Converted directly. A DBNull here would throw and be logged by the catch.
                    p_objRecord.m_intSTATUS_INT = Convert.ToInt32(dtRow["status_int"]);
                    p_objRecord.m_strPATIENTADDRESSPROVICE_VCHR = dtRow["patientaddressprovice_vchr"].ToString();
                    p_objRecord.m_strPATIENTADDRESSCITY_VCHR = dtRow["patientaddresscity_vchr"].ToString();
                    p_objRecord.m_strPATIENTADDRESSCOUNTY_VCHR = dtRow["patientaddresscounty_vchr"].ToString();
                    p_objRecord.m_strWORKPLACE_VCHR = dtRow["workplace_vchr"].ToString();
                }

                // The table reference is dropped after the row has been copied into the object.
                dtResult = null;
            }
            catch (Exception ex)
            {
                // Unlike the save and update methods, this catch only logs. lngRes keeps the value
                // it had when the exception was thrown.
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(ex);

                objLogTxt = null;
            }

            return lngRes;
        }

        #endregion

        #region 根据条件查询慢病报表

        /// <summary>
        /// Lists active reports whose report date lies in the given range, with dictionary names,
        /// the reporting doctor's name and the active card number. It adds a combined LinkAddress
        /// column to each row.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChronicReport(IPrincipal p_objPrincial, DateTime p_dtStart, DateTime p_dtEnd, out System.Data.DataTable p_dataTable)
        {
            long lngRes = 0;
            p_dataTable = null;

            try
            {
                // Here the privilege check is inside the try, so an exception from it is logged
                // instead of reaching the caller.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincial, "clsChronicDiseasescardserv", "m_lngGetChronicReport");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // BETWEEN includes both ends. Reports on the end day but later than p_dtEnd's time
                // of day are left out, so a caller wanting whole days should pass an end time at
                // the close of that day. Only status_int 1 rows are returned.
                string strSql = @"select t.seqid_int,
       t.patientname_vchr,
       t.sex_int,
       t.birthdate_dat,
       t.identitycard_chr,
       t.patientid_chr,
       t.patientlinktel_chr,
       t.patientstreet_vchr,
       t.patientvillage_vchr,
       t.patienthousenumber_vchr,
       t.patientaddressprovice_vchr,
       t.patientaddresscity_vchr,
       t.patientaddresscounty_vchr,
       t.reportdate_dat,
       t.reportunit_vchr,
       t.entity_vchr,
       t.diagnosisgrouping_vchr,
       t.workplace_vchr,
       a.dictname_vchr sexname,
       b.dictname_vchr entityname,
       c.dictname_vchr culturename,
       f.dictname_vchr carrear,
       d.lastname_vchr reportdocname,
       e.patientcardid_chr
  from t_cs_chronicdiseasereport t
  left outer join t_cs_dict a on a.dictseqid_chr = t.sex_int
  left outer join t_cs_dict b on b.dictseqid_chr = t.entity_vchr
  left outer join t_cs_dict c on c.dictseqid_chr = t.culture_int
  left outer join t_cs_dict f on f.dictseqid_chr = t.patientprofession_int
  left outer join t_bse_employee d on d.empid_chr = t.reportdoc_chr
  left outer join t_bse_patientcard e on e.patientid_chr = t.patientid_chr
                                     and e.status_int = 1
 where t.status_int = 1
   and (t.reportdate_dat between ? and ?)";

                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] sqlPara = null;
                objHRPService.CreateDatabaseParameter(2, ref sqlPara);

                // Both bounds are bound as DateTime, in the order of the two "?" placeholders.
                sqlPara[0].DbType = System.Data.DbType.DateTime;
                sqlPara[0].Value = p_dtStart;

                sqlPara[1].DbType = System.Data.DbType.DateTime;
                sqlPara[1].Value = p_dtEnd;

                // A fresh table is passed by ref, and the service may fill it or replace it.
                p_dataTable = new System.Data.DataTable();
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, ref p_dataTable, sqlPara);

                // Post-processing runs only after a successful query that left a table. An empty
                // table gets the column but no values.
                if (lngRes > 0 && p_dataTable != null)
                {
                    // Added on the server after the query, so the column exists only in results
                    // from this method.
                    p_dataTable.Columns.Add("LinkAddress");

                    // One builder is reused for all rows and emptied at the start of each.
                    StringBuilder sbAddress = new StringBuilder(64);
                    foreach (System.Data.DataRow row in p_dataTable.Rows)
                    {
                        sbAddress.Remove(0, sbAddress.Length);

                        // Six parts are joined by single spaces, and empty parts still keep their
                        // separator. For example, province "A", city "", county "C", street "D",
                        // village "E" and house "F" give "A  C D E F".
                        sbAddress.Append(row["patientaddressprovice_vchr"].ToString()).Append(" ");
                        sbAddress.Append(row["patientaddresscity_vchr"].ToString()).Append(" ");
                        sbAddress.Append(row["patientaddresscounty_vchr"].ToString()).Append(" ");
                        sbAddress.Append(row["patientstreet_vchr"].ToString()).Append(" ");
                        sbAddress.Append(row["patientvillage_vchr"].ToString()).Append(" ");
                        sbAddress.Append(row["patienthousenumber_vchr"].ToString());

                        row["LinkAddress"] = sbAddress.ToString();
                    }

                    // Setting LinkAddress marks every row Modified. AcceptChanges returns the rows
                    // to Unchanged, so the table arrives with no pending changes.
                    p_dataTable.AcceptChanges();
                }

                sqlPara = null;
                objHRPService = null;
                strSql = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
                objLogTxt = null;
            }
            finally
            {
                // Only the local reference is cleared.
                p_objPrincial = null;
            }

            return lngRes;
        }

        #endregion

        #region 根据登陆人查询慢病报表

        /// <summary>
        /// Lists active reports filed by one employee, with the same columns and LinkAddress
        /// handling as the date-range overload.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChronicReport(IPrincipal p_objPrincial, string p_strEmpID, out System.Data.DataTable p_dataTable)
        {
            long lngRes = 0;
            p_dataTable = null;

            // A null or empty employee id returns 0 before the privilege check.
            if (string.IsNullOrEmpty(p_strEmpID))
            {
                return lngRes;
            }

            try
            {
                // This overload is checked under the same method name as the date-range overload.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincial, "clsChronicDiseasescardserv", "m_lngGetChronicReport");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Filtering on d.empid_chr turns the employee left join into an inner one. A
                // report whose reportdoc_chr has no row in t_bse_employee is therefore never
                // returned, even when the stored id equals the parameter.
                string strSql = @"select t.seqid_int,
       t.patientname_vchr,
       t.sex_int,
       t.birthdate_dat,
       t.identitycard_chr,
       t.patientid_chr,
       t.patientlinktel_chr,
       t.patientstreet_vchr,
       t.patientvillage_vchr,
       t.patienthousenumber_vchr,
       t.patientaddressprovice_vchr,
       t.patientaddresscity_vchr,
       t.patientaddresscounty_vchr,
       t.reportdate_dat,
       t.reportunit_vchr,
       t.entity_vchr,
       t.diagnosisgrouping_vchr,
       t.workplace_vchr,
       a.dictname_vchr sexname,
       b.dictname_vchr entityname,
       c.dictname_vchr culturename,
       f.dictname_vchr carrear,
       d.lastname_vchr reportdocname,
       e.patientcardid_chr
  from t_cs_chronicdiseasereport t
  left outer join t_cs_dict a on a.dictseqid_chr = t.sex_int
  left outer join t_cs_dict b on b.dictseqid_chr = t.entity_vchr
  left outer join t_cs_dict c on c.dictseqid_chr = t.culture_int
  left outer join t_cs_dict f on f.dictseqid_chr = t.patientprofession_int
  left outer join t_bse_employee d on d.empid_chr = t.reportdoc_chr
  left outer join t_bse_patientcard e on e.patientid_chr = t.patientid_chr
                                     and e.status_int = 1
 where t.status_int = 1
   and d.empid_chr = ?";

                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] sqlPara = null;
                objHRPService.CreateDatabaseParameter(1, ref sqlPara);

                sqlPara[0].Value = p_strEmpID;

                // Unlike the date overload, no table is created first. The result table comes only
                // from the service through the ref argument, and if it stays null the address step
                // is skipped.
                p_dataTable = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, ref p_dataTable, sqlPara);

                if (lngRes > 0 && p_dataTable != null)
                {
                    // LinkAddress is built the same way as in the date-range overload: six parts
                    // joined by single spaces, with empty parts kept.
                    p_dataTable.Columns.Add("LinkAddress");

                    StringBuilder sbAddress = new StringBuilder(64);
                    foreach (System.Data.DataRow row in p_dataTable.Rows)
                    {
                        sbAddress.Remove(0, sbAddress.Length);

                        sbAddress.Append(row["patientaddressprovice_vchr"].ToString()).Append(" ");
                        sbAddress.Append(row["patientaddresscity_vchr"].ToString()).Append(" ");
                        sbAddress.Append(row["patientaddresscounty_vchr"].ToString()).Append(" ");
                        sbAddress.Append(row["patientstreet_vchr"].ToString()).Append(" ");
                        sbAddress.Append(row["patientvillage_vchr"].ToString()).Append(" ");
                        sbAddress.Append(row["patienthousenumber_vchr"].ToString());

                        row["LinkAddress"] = sbAddress.ToString();
                    }

                    // Clears the Modified state left by filling LinkAddress.
                    p_dataTable.AcceptChanges();
                }

                sqlPara = null;
                objHRPService = null;
                strSql = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
                objLogTxt = null;
            }
            finally
            {
                // Clears local references only. The caller's values are not affected.
                p_objPrincial = null;
                p_strEmpID = null;
            }

            return lngRes;
        }

        #endregion

        #region 根据附属条件（未上报）

        /// <summary>
        /// Lists records from t_cs_notinfectionrecord with status_int 2 for which there is no
        /// active chronic report for the same patient and disease code. The caller thus gets the
        /// cases still waiting for a report.
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnReportChronic(IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            // The check passes the class and method names given here, which differ from this
            // class's own name. It runs outside the try, so an exception from it reaches the
            // caller.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal
                , "clsInfectionManageServ"
                , "m_lngGetUnReportChronic");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // The inner joins drop any record whose patient, dictionary entry or reporting
                // doctor row is missing. NOT EXISTS compares the report's entity_vchr with the
                // record's infectionid_int, and only reports with status_int 1 count, so a record
                // reported under an inactive report is still listed.
                string strSql = @"select t.seqid_int,
       t.patientid_chr,
       t.recorddate_dat,
       t.reportdoctor_chr,
       t.infectionid_int,
       t.diagnoses_vchr,
       t.status_int,
       a.lastname_vchr patientname,
       a.birth_dat,
       a.sex_chr,
       b.dictname_vchr infectionname,
       c.lastname_vchr reportdoctor
  from t_cs_notinfectionrecord t
 inner join t_bse_patient a on a.patientid_chr = t.patientid_chr
 inner join t_cs_dict b on t.infectionid_int = b.dictseqid_chr
 inner join t_bse_employee c on t.reportdoctor_chr = c.empid_chr
 where not exists (select 1
          from t_cs_chronicdiseasereport t1
         where t1.patientid_chr = t.patientid_chr
           and (t1.entity_vchr = t.infectionid_int)
           and t1.status_int = 1)
   and t.status_int = 2";

                clsHRPTableService objHRPSrv = new clsHRPTableService();

                // The query has no placeholders, so no parameters are created.
                lngRes = objHRPSrv.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
                objLogTxt = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Same search as the overload above, limited to one reporting doctor and sorted by
        /// seqid_int in descending order.
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnReportChronic(IPrincipal p_objPrincipal, string p_strDoctorID, out System.Data.DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            // A null or empty doctor id returns 0 before the privilege check or a query.
            if (string.IsNullOrEmpty(p_strDoctorID))
            {
                return lngRes;
            }

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal
                    , "clsInfectionManageServ"
                    , "m_lngGetUnReportChronic");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // The extra "?" on reportdoctor_chr is the single bound parameter. The descending
                // sort puts the highest seqid first.
                string strSql = @"select t.seqid_int,
       t.patientid_chr,
       t.recorddate_dat,
       t.reportdoctor_chr,
       t.infectionid_int,
       t.diagnoses_vchr,
       t.status_int,
       a.lastname_vchr patientname,
       a.birth_dat,
       a.sex_chr,
       b.dictname_vchr infectionname,
       c.lastname_vchr reportdoctor
  from t_cs_notinfectionrecord t
 inner join t_bse_patient a on a.patientid_chr = t.patientid_chr
 inner join t_cs_dict b on t.infectionid_int = b.dictseqid_chr
 inner join t_bse_employee c on t.reportdoctor_chr = c.empid_chr
 where not exists (select 1
          from t_cs_chronicdiseasereport t1
         where t1.patientid_chr = t.patientid_chr
           and (t1.entity_vchr = t.infectionid_int)
           and t1.status_int = 1)
   and t.status_int = 2
   and t.reportdoctor_chr = ?
 order by t.seqid_int desc";

                clsHRPTableService objHRPSrv = new clsHRPTableService();

                IDataParameter[] objParamter = null;
                objHRPSrv.CreateDatabaseParameter(1, ref objParamter);

                objParamter[0].Value = p_strDoctorID;

                // The result is whatever the service returns, and p_dtResult comes back through
                // the ref argument.
                lngRes = objHRPSrv.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParamter);

                objHRPSrv = null;
                strSql = null;
                objParamter = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
                objLogTxt = null;
            }
            finally
            {
                p_strDoctorID = null;
                p_objPrincipal = null;
            }

            return lngRes;
        }

        #endregion

        #region 根据患者Id，附属条件查询

        /// <summary>
        /// Finds a patient's active reports whose entity code matches any id in the list. Each row
        /// is returned as a clsChroniccardMin_VO, so the caller can see which diseases already have
        /// a report. The array stays null when none match.
        /// </summary>
        [AutoComplete]
        public long m_lngQueryHasReport(IPrincipal p_objPrincipal, string p_strPatientId
            , long[] p_lngDiseaseIDArr, out clsChroniccardMin_VO[] p_objRecordArr)

        {
            p_objRecordArr = null;
            long lngRes = 0;

            // A missing patient id or an empty or null id list returns 0 without a privilege check
            // or a query.
            if (string.IsNullOrEmpty(p_strPatientId)
                || p_lngDiseaseIDArr == null || p_lngDiseaseIDArr.Length <= 0)
            {
                return lngRes;
            }

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChronicDiseasescardserv", "m_lngQueryHasReport");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Holds the parameter values in the order their "?" placeholders appear in the SQL
                // being built.
                System.Collections.ArrayList arrData = new System.Collections.ArrayList();

                StringBuilder sbSql = new StringBuilder(128);
                // The last condition opens a parenthesis that the loop extends and that is closed
                // after it.
                sbSql.Append(@"select t.seqid_int,
       t.class_chr,
       t.patientid_chr,
       t.diagnosisdate_dat,
       t.reportdoc_chr,
       t.reportdate_dat,
       t.entity_vchr,
       a.lastname_vchr doctorname,
       b.dictname_vchr entityname
  from t_cs_chronicdiseasereport t
  left outer join t_bse_employee a on a.empid_chr = t.reportdoc_chr
  left outer join t_cs_dict b on b.dictseqid_chr = t.entity_vchr
 where t.status_int = 1
   and t.patientid_chr = ?
   and (t.entity_vchr = ?");

                // The patient id fills the first placeholder, and the first disease id fills the
                // one inside the parenthesis.
                arrData.Add(p_strPatientId);
                arrData.Add(p_lngDiseaseIDArr[0]);

                // Starts at 1 because the first id is already in the statement. Each further id
                // adds one OR clause and one value.
                for (int i = 1; i < p_lngDiseaseIDArr.Length; i++)
                {
                    sbSql.Append(Environment.NewLine);
                    sbSql.Append("    or t.entity_vchr = ?");

                    arrData.Add(p_lngDiseaseIDArr[i]);
                }

                // Keeps the OR group inside the status and patient conditions. For ids [5, 9, 12]
                // the tail reads "(t.entity_vchr = ? or t.entity_vchr = ? or t.entity_vchr = ?)"
                // with values [patient, 5, 9, 12].
                sbSql.Append(")");

                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] sqlPara = null;
                // The parameter count follows the collected values, which is one plus the number
                // of ids.
                objHRPService.CreateDatabaseParameter(arrData.Count, ref sqlPara);

                for (int i = 0; i < arrData.Count; i++)
                {
                    sqlPara[i].Value = arrData[i];
                }

                System.Data.DataTable dtChr = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(sbSql.ToString(), ref dtChr, sqlPara);

                // The array is created only when rows come back, with one element per row.
                if (lngRes > 0 && dtChr != null && dtChr.Rows.Count > 0)
                {
                    int lngCount = dtChr.Rows.Count;

                    p_objRecordArr = new clsChroniccardMin_VO[lngCount];

                    System.Data.DataRow chrRow = null;
                    clsChroniccardMin_VO objTemp = null;

                    for (int i = 0; i < lngCount; i++)
                    {
                        chrRow = dtChr.Rows[i];
                        objTemp = new clsChroniccardMin_VO();

                        // TryParse writes straight into the object's field. Text that does not
                        // parse leaves the field at 0 without raising an error.
                        Int64.TryParse(chrRow["seqid_int"].ToString(), out objTemp.m_lngSEQID_INT);

                        objTemp.m_strCLASS_CHR = chrRow["class_chr"].ToString();
                        objTemp.m_strPatientId = chrRow["patientid_chr"].ToString();
                        // This view includes the time, for example "2010年03月05日 14:30:00". A
                        // missing date gives "".
                        objTemp.m_strDIAGNOSISDATE_DAT = chrRow["diagnosisdate_dat"] != DBNull.Value
                            ? Convert.ToDateTime(chrRow["diagnosisdate_dat"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";
                        objTemp.m_strREPORTDOC_CHR = chrRow["reportdoc_chr"].ToString();
                        objTemp.m_strREPORTDATE_DAT = chrRow["reportdate_dat"] != DBNull.Value
                            ? Convert.ToDateTime(chrRow["reportdate_dat"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";

                        // The stored entity code is parsed to a long, giving 0 when absent or not
                        // numeric.
                        Int64.TryParse(chrRow["entity_vchr"].ToString(), out objTemp.m_lngENTITY_INT);

                        objTemp.m_strReportDocName = chrRow["doctorname"].ToString();
                        objTemp.m_strEntity_int = chrRow["entityname"].ToString();

                        p_objRecordArr[i] = objTemp;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
                objLogTxt = null;
            }
            finally
            {
                // Clears local references only. The caller's array is unchanged.
                p_strPatientId = null;
                p_lngDiseaseIDArr = null;
            }

            return lngRes;
        }

        #endregion

        #region 更新慢病个人史
        /// <summary>
        /// Writes the date, disease type, name and ICD code into t_cs_membermedical for one
        /// inhabitant code. It returns the service's result, or 0 on an exception.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePersonalHistory(IPrincipal p_objPrincipal, clsMemberMedical_VO objMemberVO)
        {
            long lngRes = 0;

            // The privilege check sits outside the try, so an exception from it is not logged
            // here.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChronicDiseasescardserv", "m_lngUpdatePersonalHistory");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
            // Every row carrying this inhabitant code is updated. No status or other filter
            // narrows the match.
            string strSql = @"update t_cs_membermedical set 
happendate_dat=?,
diseasetype_int=?,
diseasename_vchr=?,
diseaseicd_vchr=? 
where inhabitantcode_chr=?";

            clsHRPTableService objHRP = new clsHRPTableService();
            System.Data.IDataParameter[] objParamter = null;

            objHRP.CreateDatabaseParameter(5, ref objParamter);
            // A null object throws NullReferenceException, and an empty or invalid date string
            // throws FormatException. Both reach the catch and return 0.
            objParamter[0].Value = Convert.ToDateTime(objMemberVO.m_strHappenDate_dat);
            objParamter[1].Value = objMemberVO.m_strDiseaseType_vchr;
            objParamter[2].Value = objMemberVO.m_strDiseaseName_vchr;
            objParamter[3].Value = objMemberVO.m_strDiseaseICD_vchr;
            objParamter[4].Value = objMemberVO.m_strInhabitantCode_chr;

            // lngRes receives the affected-row count through ref and is then overwritten by the
            // call's return value, so only the return value is kept.
            lngRes = objHRP.lngExecuteParameterSQL(strSql,ref lngRes,objParamter);
            objHRP.Dispose();
            objHRP = null;
            }
            catch(Exception objEx)
            {
                // Any exception gives 0 after logging.
                lngRes = 0;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }

            return lngRes;
        }
        #endregion

        #region 根据慢病类型查询全部慢病居民

        /// <summary>
        /// Lists residents with an active chronic disease registration of the given type. Each row
        /// carries archive, contact and community details plus fields from the patient's latest
        /// chronic report, and the result comes back through p_dtResult.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllChronic(IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult, string strDictType)
        {
            p_dtResult = null;
            long lngRes = 0;

            // The check uses the same class and method names as m_lngGetUnReportChronic.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal
                , "clsInfectionManageServ"
                , "m_lngGetUnReportChronic");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // The inner join to d11 and the WHERE conditions on i, m and y turn their left
                // joins into required matches, so only patients with an active inhabitant record
                // and an active chronic main entry of the given type appear. The subquery t picks
                // each patient name's latest report date, and reports sharing that date and name
                // each add a row. The CASE maps archive status codes 0 to 4 to fixed labels and
                // any other value to an empty string.
                string strSql = @"select distinct i.inhabitantcode_chr,
                i.patientcardid_chr,
                i.homephone_vchr,
                (i.addressdoorplate_vchr || i.doorplatenum_vchr) as homeaddress_vchr,
                p.patientid_chr,
                p.lastname_vchr,
                p.sex_chr,
                p.birth_dat,
                p.idcard_chr,
                p.homephone_vchr as selfphone_vchr,
                d11.dictname_vchr,
                e.lastname_vchr as createdoctorname_vchr,
                i.createdate_dat,
                i.addressprovince_vchr,
                i.addresscity_vchr,
                i.addresscounty_vchr,
                i.addressvillage_vchr,
                i.addresshamlet_vchr,
                i.addressdoorplate_vchr,
                (case i.archivesstatus_int
                  when 0 then
                   '在册'
                  when 1 then
                   '死亡'
                  when 2 then
                   '迁出'
                  when 3 then
                   '注销'
                  when 4 then
                   '空挂'
                  else
                   ''
                end) as archivesstatus,
                p.contactpersonlastname_vchr,
                p.contactpersonphone_vchr,
                y.communityname_vchr,
                t.entity_vchr,
                t.diagnosisgrouping_vchr,
                t.reportdate_dat,
                t.workplace_vchr,
                t.carrear,
                t.culturename
  from t_bse_patient p
  left outer join t_cs_inhabitantrecord_new i
    on p.patientid_chr = i.patientid_chr
  left outer join t_bse_employee e
    on i.createdoctorid_chr = e.empid_chr
  left outer join t_cs_community y
    on i.communitycode_chr = y.communitycode_chr
  left outer join (select aa.lastname_vchr, aa.empid_chr
                     from t_bse_employee aa) z
    on z.empid_chr = i.modifyuserid_chr
  left outer join (select bb.lastname_vchr, bb.empid_chr
                     from t_bse_employee bb) y
    on y.empid_chr = i.deleteuserid_chr
  left outer join (select cc.lastname_vchr, cc.empid_chr
                     from t_bse_employee cc) x
    on x.empid_chr = i.recorderid_chr
  left outer join t_cs_chronicemain m
    on i.inhabitantcode_chr = m.inhabitantid_chr
  left outer join t_cs_mentalillnessinfo d
    on i.inhabitantcode_chr = d.inhabitantcode_chr
  left outer join t_bse_deptemp a
    on a.empid_chr = i.createdoctorid_chr
  left outer join t_bse_deptdesc b
    on a.deptid_chr = b.deptid_chr
 inner join t_cs_dict d11
    on m.chroniceid_int = d11.dictseqid_chr
  left outer join (select t11.patientid_chr,
                          t11.workplace_vchr,
                          c.dictname_vchr            culturename,
                          f.dictname_vchr            carrear,
                          t11.entity_vchr,
                          t11.diagnosisgrouping_vchr,
                          t11.reportdate_dat
                     from t_cs_chronicdiseasereport t11
                    inner join (select patientname_vchr, max(reportdate_dat) as reportdate_dat
                                 from t_cs_chronicdiseasereport
                                group by patientname_vchr) t12
                       on t11.reportdate_dat = t12.reportdate_dat
                      and t11.patientname_vchr = t12.patientname_vchr
                     left outer join t_cs_dict c
                       on c.dictseqid_chr = t11.culture_int
                     left outer join t_cs_dict f
                       on f.dictseqid_chr = t11.patientprofession_int) t
    on p.patientid_chr = t.patientid_chr

 where (p.status_int = 1 or p.status_int = -1)
   and y.status_int = 1
   and i.status_int = 1
   and m.chroniceid_int = ?
   and m.status_int = 1
 order by i.inhabitantcode_chr
";

                clsHRPTableService objHRPSrv = new clsHRPTableService();

                IDataParameter[] objPara = null;
                objHRPSrv.CreateDatabaseParameter(1, ref objPara);
                // The type arrives as a string and is compared with m.chroniceid_int in the single
                // "?".
                objPara[0].Value = strDictType;

                // The result table comes back through the ref argument, and lngRes carries the
                // service's result.
                lngRes = objHRPSrv.lngGetDataTableWithParameters(strSql, ref p_dtResult, objPara);
                // The service is disposed when the query completes without an exception.
                objHRPSrv.Dispose();
                objHRPSrv = null;
                strSql = null;
            }
            catch (Exception objEx)
            {
                // The catch logs only, so lngRes keeps its value from the privilege check or from
                // the query.
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
                objLogTxt = null;
            }
            finally
            {
                // Clears the local reference only. The caller's principal is untouched.
                p_objPrincipal = null;
            }

            return lngRes;
        }

        #endregion
    }
}
