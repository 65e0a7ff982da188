/*
 * Stores and reads rows of t_cs_neonataltetanusuncertainq, one hjalriria at a time, and lists that
 * hjalriria's active employees for the report form. A save takes a key from seq_cs_public and
 * inserts the whole VO. The getter reads one row back by patient, record date and status, turning
 * joined employee ids and dictionary codes into names. The update rewrites the editable columns of
 * rows keyed by patient and record date. The VO carries most dates as text: writes bind empty text
 * as null, bind the blank date mask as DateTime.MinValue and parse anything else, while the read
 * formats stored dates as yyyy年MM月dd日. Each method builds its own clsHRPTableService and binds
 * positional ? parameters, and errors reach the caller through the long result rather than as
 * exceptions.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_InfMenagementServer
{
    /// <summary>
    /// Each call runs inside a COM+ transaction, joining the caller's or starting a new one, and
    /// instances come from an object pool. The methods below keep their working state in locals, so
    /// this class's own code carries nothing from one pooled call into the next. With AutoComplete
    /// on each method, a normal return completes that call's transactional work and a thrown
    /// exception aborts it.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(true)]
    public class clsLockjawServ : clsMiddleTierBase
    {
        /// <summary>
        /// 保存新生儿破伤风漏防登记表
        /// </summary>
        [AutoComplete]
        public long m_lngSaveReport(IPrincipal objPrincipal, clsLockjaw_VO p_objRecord, out long p_lngSeqId, string p_strHjalririaid)
        {
            // Inserts one report row for the hjalriria in p_strHjalririaid and hands its new
            // seqid_int back in p_lngSeqId. The result is 0 for a null record or any exception. It
            // is the sequence call's own result when that is 0 or less, and otherwise the result
            // of the insert. A date string that Convert.ToDateTime cannot read throws, is logged
            // in the catch, and leaves 0 in both the result and p_lngSeqId.
            clsHRPTableService objTables = null;
            IDataParameter[] objParams = null;

            // Set before the null check because an out parameter must be assigned on every path; a
            // caller that passes a null record reads 0 here.
            p_lngSeqId = 0;
            long lngRes = 0;
            if (p_objRecord == null) return lngRes;

            // The column list holds 58 names and the VALUES clause 58 markers, ten per row for
            // five rows and eight in the last. The ? markers match by position, so objParams[i]
            // fills the i-th column: index 0 is seqid_int, 13 is nt1fbirthdate_dat and 57 is
            // hjalririaid_chr. Adding a column means adding it to both lists, raising the
            // parameter count and shifting every later index.
            string strSql = @"insert into t_cs_neonataltetanusuncertainq
  (seqid_int,
   patientid_chr,
   listno_vchr,
   tabdepartment_vchr,
   recordpartment_vchr,
   recordwrit_vchr,
   writeunit_vchr,
   nt1acaseno_vchr,
   nt1bcaseregtype_chr,
   nt1ccasereglocus_vchr,
   nt1dnowfamilyadress_vchr,
   nt1hsickchildname_vchr,
   nt1esickchildsex_int,
   nt1fbirthdate_dat,
   nt1gbirthplace_chr,
   nt1iparentname_name,
   nt1ifamilydetaladress_vchr,
   nt1istreetincept_dat,
   nt1icountyincept_dat,
   nt1icoursepopulation_chr,
   nt2amatherage_int,
   nt2aplanbearing_chr,
   nt2bmatherinoculation_chr,
   nt2binoculationcard_chr,
   nt2cinoculationnumb_chr,
   nt2cinoculationdate_dat,
   nt2dmothercheck_chr,
   nt2dchecknumb_vchr,
   nt3asickchildaccouche_chr,
   nt3amilkcry_chr,
   nt3asicknodate_vchr,
   nt3anomilkfood_chr,
   nt3amuscletic_chr,
   nt3cseedoc_chr,
   nt3dfistcheckdate_dat,
   nt3ehospunitlevel_int,
   nt3ebeinhosp_chr,
   nt3gdeath_chr,
   nt3gdeathdate_dat,
   nt3fdiagnose_chr,
   nt3hanalogycase_chr,
   nt3icasenumb_vchr,
   nt4aneonatetetanus_chr,
   nt4bresearchdate_dat,
   nt4fresearchname_vchr,
   nt4gresearchworkplace_chr,
   nt4gresearchpost_int,
   nt4cspeakername_vchr,
   nt4dspeakerunit_chr,
   nt4espeakdate_dat,
   nt5acountyincept_dat,
   nt5bprovinceincept_dat,
   status_int,
   recorddate_dat,
   nt2mothercheck_chr,
   modifyid_chr,
   modifydate_dat,hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?,?)";

            try
            {
                // A fresh service object for this call only; the other methods create their own
                // and share nothing with it.
                objTables = new clsHRPTableService();
                // Creates exactly as many parameters as the statement has markers, so this 58 must
                // change together with the SQL text.
                objTables.CreateDatabaseParameter(58, out objParams);
                // The key is drawn before anything is bound. A result of 0 or less returns at once
                // with no insert attempted, and that result is passed to the caller.
                lngRes = objTables.m_lngGetSequences("seq_cs_public", out p_lngSeqId);
                if (lngRes <= 0) return lngRes;

                // The same value becomes the row key and the out value, so the caller can refer to
                // the new row by it.
                objParams[0].Value = (object)p_lngSeqId;
                objParams[1].Value = (object)p_objRecord.m_strPATIENTID_CHR;
                objParams[2].Value = (object)p_objRecord.m_strLISTNO_VCHR;
                objParams[3].Value = (object)p_objRecord.m_strTABDEPARTMENT_VCHR;
                objParams[4].Value = (object)p_objRecord.m_strRECORDPARTMENT_VCHR;
                objParams[5].Value = (object)p_objRecord.m_strRECORDWRIT_VCHR;
                objParams[6].Value = (object)p_objRecord.m_strWRITEUNIT_VCHR;
                objParams[7].Value = (object)p_objRecord.m_strNT1ACASENO_VCHR;
                objParams[8].Value = (object)p_objRecord.m_strNT1BCASEREGTYPE_CHR;
                objParams[9].Value = (object)p_objRecord.m_strNT1CCASEREGLOCUS_VCHR;
                objParams[10].Value = (object)p_objRecord.m_strNT1DNOWFAMILYADRESS_VCHR;

                objParams[11].Value = (object)p_objRecord.m_strNT1HSICKCHILDNAME_VCHR;
                // The sex code goes in as the VO's int; the getter later reads it back through the
                // first t_cs_dict join rather than from this column.
                objParams[12].Value = (object)p_objRecord.m_intNT1ESICKCHILDSEX_INT;
                // Dates follow one three-way rule throughout this method. Empty text binds null.
                // The blank date mask binds DateTime.MinValue. Any other text goes through
                // Convert.ToDateTime, so a readable year-month-day string binds that day at
                // midnight, while unreadable text throws FormatException and ends the save in the
                // catch.
                if (p_objRecord.m_strNT1FBIRTHDATE_DAT == "")
                {
                    objParams[13].Value = null;
                }
                else
                {
                    // DbType is set only on this branch, where a DateTime is bound; the null
                    // branch above leaves the parameter as it was created.
                    objParams[13].DbType = System.Data.DbType.DateTime;
                    objParams[13].Value = p_objRecord.m_strNT1FBIRTHDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT1FBIRTHDATE_DAT);
                }

                objParams[14].Value = (object)p_objRecord.m_strNT1GBIRTHPLACE_CHR;
                objParams[15].Value = (object)p_objRecord.m_strNT1IPARENTNAME_NAME;
                objParams[16].Value = (object)p_objRecord.m_strNT1IFAMILYDETALADRESS_VCHR;
                // Index 17 is nt1istreetincept_dat and 18, below, is nt1icountyincept_dat; both
                // use the same three-way date rule as the birth date.
                if (p_objRecord.m_strNT1ISTREETINCEPT_DAT == "")
                {
                    objParams[17].Value = null;
                }
                else
                {
                    objParams[17].DbType = System.Data.DbType.DateTime;
                    objParams[17].Value = p_objRecord.m_strNT1ISTREETINCEPT_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT1ISTREETINCEPT_DAT);
                }

                if (p_objRecord.m_strNT1ICOUNTYINCEPT_DAT == "")
                {
                    objParams[18].Value = null;
                }
                else
                {
                    objParams[18].DbType = System.Data.DbType.DateTime;
                    objParams[18].Value = p_objRecord.m_strNT1ICOUNTYINCEPT_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT1ICOUNTYINCEPT_DAT);
                }

                objParams[19].Value = (object)p_objRecord.m_strNT1ICOURSEPOPULATION_CHR;
                // The mother's age is bound from a string field although the column name ends in
                // _int; the getter reads it back as text into the same field.
                objParams[20].Value = (object)p_objRecord.m_strNT2AMATHERAGE_INT;
                objParams[21].Value = (object)p_objRecord.m_strNT2APLANBEARING_CHR;
                objParams[22].Value = (object)p_objRecord.m_strNT2BMATHERINOCULATION_CHR;
                objParams[23].Value = (object)p_objRecord.m_strNT2BINOCULATIONCARD_CHR;
                objParams[24].Value = (object)p_objRecord.m_strNT2CINOCULATIONNUMB_CHR;
                // Index 25 is nt2cinoculationdate_dat, bound under the same date rule.
                if (p_objRecord.m_strNT2CINOCULATIONDATE_DAT == "")
                {
                    objParams[25].Value = null;
                }
                else
                {
                    objParams[25].DbType = System.Data.DbType.DateTime;
                    objParams[25].Value = p_objRecord.m_strNT2CINOCULATIONDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT2CINOCULATIONDATE_DAT);
                }

                objParams[26].Value = (object)p_objRecord.m_strNT2DMOTHERCHECK_CHR;
                objParams[27].Value = (object)p_objRecord.m_strNT2DCHECKNUMB_VCHR;
                objParams[28].Value = (object)p_objRecord.m_strNT3ASICKCHILDACCOUCHE_CHR;
                objParams[29].Value = (object)p_objRecord.m_strNT3AMILKCRY_CHR;
                objParams[30].Value = (object)p_objRecord.m_strNT3ASICKNODATE_VCHR;
                objParams[31].Value = (object)p_objRecord.m_strNT3ANOMILKFOOD_CHR;
                objParams[32].Value = (object)p_objRecord.m_strNT3AMUSCLETIC_CHR;
                objParams[33].Value = (object)p_objRecord.m_strNT3CSEEDOC_CHR;
                // Index 34 is nt3dfistcheckdate_dat. Empty text, the blank mask and parsed text
                // are handled as for the birth date.
                if (p_objRecord.m_strNT3DFISTCHECKDATE_DAT == "")
                {
                    objParams[34].Value = null;
                }
                else
                {
                    objParams[34].DbType = System.Data.DbType.DateTime;
                    objParams[34].Value = p_objRecord.m_strNT3DFISTCHECKDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT3DFISTCHECKDATE_DAT);
                }

                // Stored as the VO's int. The getter reads this back through the second t_cs_dict
                // join, so the value it returns is that dictionary row's dictseqid_chr converted
                // to int.
                objParams[35].Value = (object)p_objRecord.m_intNT3EHOSPUNITLEVEL_INT;
                objParams[36].Value = (object)p_objRecord.m_strNT3EBEINHOSP_CHR;
                objParams[37].Value = (object)p_objRecord.m_strNT3GDEATH_CHR;
                // Index 38 is nt3gdeathdate_dat. It is bound under the date rule on its own terms,
                // apart from the death flag at index 37.
                if (p_objRecord.m_strNT3GDEATHDATE_DAT == "")
                {
                    objParams[38].Value = null;
                }
                else
                {
                    objParams[38].DbType = System.Data.DbType.DateTime;
                    objParams[38].Value = p_objRecord.m_strNT3GDEATHDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT3GDEATHDATE_DAT);
                }

                objParams[39].Value = (object)p_objRecord.m_strNT3FDIAGNOSE_CHR;
                objParams[40].Value = (object)p_objRecord.m_strNT3HANALOGYCASE_CHR;
                objParams[41].Value = (object)p_objRecord.m_strNT3ICASENUMB_VCHR;
                objParams[42].Value = (object)p_objRecord.m_strNT4ANEONATETETANUS_CHR;
                // Indexes 43, 49 and 50 below are nt4bresearchdate_dat, nt4espeakdate_dat and
                // nt5acountyincept_dat, and all follow the same date rule.
                if (p_objRecord.m_strNT4BRESEARCHDATE_DAT == "")
                {
                    objParams[43].Value = null;
                }
                else
                {
                    objParams[43].DbType = System.Data.DbType.DateTime;
                    objParams[43].Value = p_objRecord.m_strNT4BRESEARCHDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT4BRESEARCHDATE_DAT);
                }

                // nt4fresearchname_vchr receives whatever the VO holds. The getter fills this
                // field from the employee join's empid_chr, so a VO that is loaded and then saved
                // again carries the id, not a surname.
                objParams[44].Value = (object)p_objRecord.m_strNT4FRESEARCHNAME_VCHR;
                objParams[45].Value = (object)p_objRecord.m_strNT4GRESEARCHWORKPLACE_CHR;
                // The post value comes from a string field and goes into nt4gresearchpost_int; the
                // getter copies that column straight back into the same field.
                objParams[46].Value = (object)p_objRecord.m_strNT4GRESEARCHPOST_VCHR;
                // Like the researcher, the speaker column holds the value that the getter's d join
                // matches against empid_chr.
                objParams[47].Value = (object)p_objRecord.m_strNT4CSPEAKERNAME_VCHR;
                objParams[48].Value = (object)p_objRecord.m_strNT4DSPEAKERUNIT_CHR;
                if (p_objRecord.m_strNT4ESPEAKDATE_DAT == "")
                {
                    objParams[49].Value = null;
                }
                else
                {
                    objParams[49].DbType = System.Data.DbType.DateTime;
                    objParams[49].Value = p_objRecord.m_strNT4ESPEAKDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT4ESPEAKDATE_DAT);
                }
                if (p_objRecord.m_strNT5ACOUNTYINCEPT_DAT == "")
                {
                    objParams[50].Value = null;
                }
                else
                {
                    objParams[50].DbType = System.Data.DbType.DateTime;
                    objParams[50].Value = p_objRecord.m_strNT5ACOUNTYINCEPT_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT5ACOUNTYINCEPT_DAT);
                }

                // This date and the modify date test IsNullOrEmpty, so a null string binds null
                // here instead of reaching Convert.ToDateTime. The blank mask binds
                // DateTime.MinValue here, as for the other dates.
                if (string.IsNullOrEmpty(p_objRecord.m_strNT5BPROVINCEINCEPT_DAT))
                {
                    objParams[51].Value = null;
                }
                else
                {
                    objParams[51].DbType = DbType.DateTime;
                    objParams[51].Value = p_objRecord.m_strNT5BPROVINCEINCEPT_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT5BPROVINCEINCEPT_DAT);
                }
                // status_int is written only here. The getter filters on it, and the update
                // neither sets nor tests it, so a row keeps the status it was saved with.
                objParams[52].Value = (object)p_objRecord.m_intSTATUS_INT;
                // The record date comes from a DateTime field, not text. The getter and the update
                // match recorddate_dat with =, so the same value, time of day included, must be
                // passed to find this row again.
                objParams[53].DbType = System.Data.DbType.DateTime;
                objParams[53].Value = (object)p_objRecord.m_datRECORDDATE_DAT;
                objParams[54].Value = (object)p_objRecord.m_strNT2MOTHERCHECK_CHR;

                // modifyid_chr holds an employee id that the getter's e join matches against
                // empid_chr. The modify date below has no blank-mask branch: only null or empty
                // text binds null, and any other text is parsed.
                objParams[55].Value = (object)p_objRecord.m_strModifyID;
                if (string.IsNullOrEmpty(p_objRecord.m_strModifyDat))
                {
                    objParams[56].Value = null;
                }
                else
                {
                    objParams[56].DbType = DbType.DateTime;
                    objParams[56].Value = Convert.ToDateTime(p_objRecord.m_strModifyDat);
                }

                // The hjalriria id is written last. The getter and the update both filter on it, so
                // a row saved under one hjalriria is not found under another.
                objParams[57].Value = (object)p_strHjalririaid;
                long lngRowAffected = 0;
                // This call's result is the method result; the count written to lngRowAffected is
                // not returned.
                lngRes = objTables.lngExecuteParameterSQL(strSql, out lngRowAffected,
                    objParams);
                objTables = null;

                return lngRes;
            }
            catch (Exception ex)
            {
                // Exceptions from parsing, parameter creation or the database end here. The error
                // is logged, and both the result and p_lngSeqId are reset to 0, so a key already
                // drawn from the sequence is not passed back.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                lngRes = 0;
                p_lngSeqId = 0;
            }
            finally
            {
                // This clears only the method's own copy of the reference; the caller's VO is not
                // changed by it.
                p_objRecord = null;
            }
            // Reached only from the catch, because every other path returns earlier, so the value
            // here is always 0.
            return lngRes;
        }

        /// <summary>
        /// 获得人员信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetEmplyee(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaid)
        {
            // Lists the employees with status_int = 1 in the given hjalriria for the report form.
            // The empid_chr returned here is the value the report stores in its researcher and
            // speaker columns. p_dtResult stays null if the query throws.
            p_dtResult = null;
            // Assigned only by the query call, so it stays 0 when an exception is thrown before or
            // inside that call.
            long lngRes = 0;
            try
            {
                // Five columns come back: employee number, surname, technical rank, pycode_chr and
                // empid_chr. The single marker takes the hjalriria id.
                string str = @"select t.empno_chr,
                                           t.lastname_vchr,
                                           t.technicalrank_chr,
                                           t.pycode_chr,
                                           t.empid_chr
                                           from t_bse_employee t
                                           where t.status_int=1
                                            and t.hjalririaid_chr = ?";
                // One parameter is created, matching the single marker in the query above.
                clsHRPTableService objtab = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objtab.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaid;
                // The service's result is passed through unchanged; this method makes no check of
                // its own on the table or its rows.
                lngRes = objtab.lngGetDataTableWithParameters(str, out p_dtResult, objParams);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病人Id 和 日期获得VO
        /// </summary>
        /// <param name="objIprincipal"></param>
        /// <param name="p_intStatus"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_datRecordDate"></param>
        /// <param name="p_objLockjawVO"></param>
        [AutoComplete]
        public long m_lngGetStdVoByPatientIdAndRecordDate(System.Security.Principal.IPrincipal objIprincipal, int p_intStatus,
            string p_strPatientID, DateTime p_datRecordDate, out clsLockjaw_VO p_objLockjawVO, string p_strHjalririaid)
        {
            // Loads at most one report for the given patient, record date, status and hjalriria.
            // Returns 0 with a null VO when the date is DateTime.MinValue or the patient id is an
            // empty string, and a null VO when no row matches.
            long lngRes = 0;
            // Set before the early return so the out parameter is assigned on every path.
            p_objLockjawVO = null;
            // The patient test compares with the empty string only, so a null patient id passes
            // this check and reaches the query.
            if (p_datRecordDate == DateTime.MinValue || p_strPatientID == string.Empty)
                return lngRes;

            try
            {
                clsHRPTableService service = new clsHRPTableService();
                // The employee joins turn the researcher, speaker and modifier columns, which hold
                // empid_chr values, into names. The dictionary joins turn the sex and hjalriria
                // level codes into ids and display names. Every join is scoped to the report's own
                // hjalriria.
                string strSQL = @"select t.seqid_int,
       t.listno_vchr,
       t.tabdepartment_vchr,
       t.recordpartment_vchr,
       t.recordwrit_vchr,
       t.writeunit_vchr,
       t.nt1acaseno_vchr,
       t.nt1bcaseregtype_chr,
       t.nt1ccasereglocus_vchr,
       t.nt1dnowfamilyadress_vchr,
       t.nt1hsickchildname_vchr,
       t.nt1fbirthdate_dat,
       t.nt1gbirthplace_chr,
       t.nt1iparentname_name,
       t.nt1ifamilydetaladress_vchr,
       t.nt1istreetincept_dat,
       t.nt1icountyincept_dat,
       t.nt1icoursepopulation_chr,
       t.nt2amatherage_int,
       t.nt2aplanbearing_chr,
       t.nt2bmatherinoculation_chr,
       t.nt2binoculationcard_chr,
       t.nt2cinoculationnumb_chr,
       t.nt2cinoculationdate_dat,
       t.nt2dmothercheck_chr,
       t.nt2dchecknumb_vchr,
       t.nt3asickchildaccouche_chr,
       t.nt3amilkcry_chr,
       t.nt3asicknodate_vchr,
       t.nt3anomilkfood_chr,
       t.nt3amuscletic_chr,
       t.nt3cseedoc_chr,
       t.nt3dfistcheckdate_dat,
       t.nt3ebeinhosp_chr,
       t.nt3gdeath_chr,
       t.nt3gdeathdate_dat,
       t.nt3fdiagnose_chr,
       t.nt3hanalogycase_chr,
       t.nt3icasenumb_vchr,
       t.nt4aneonatetetanus_chr,
       t.nt4bresearchdate_dat,
       t.nt4gresearchworkplace_chr,
       t.nt4gresearchpost_int,
       t.nt4dspeakerunit_chr,
       t.nt4espeakdate_dat,
       t.nt5acountyincept_dat,
       t.nt5bprovinceincept_dat,
       t.status_int,
       t.nt2mothercheck_chr,
       t.modifyid_chr,
       t.modifydate_dat,
       a.dictseqid_chr nt1esickchildsexid,
       a.dictname_vchr nt1esickchildsexname,
       b.dictseqid_chr nt3ehospunitlevelid,
       b.dictname_vchr nt3ehospunitlevelname,
       c.empid_chr nt4fresearchid,
       c.lastname_vchr nt4fresearchname,
       d.empid_chr nt4cspeakerid,
       d.lastname_vchr nt4cspeakername,
       e.lastname_vchr modifyname
  from t_cs_neonataltetanusuncertainq t
  left outer join t_cs_dict a on t.nt1esickchildsex_int = a.dictseqid_chr and a.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict b on t.nt3ehospunitlevel_int = b.dictseqid_chr and b.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee c on t.nt4fresearchname_vchr = c.empid_chr and c.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee d on t.nt4cspeakername_vchr = d.empid_chr and d.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee e on t.modifyid_chr = e.empid_chr and e.hjalririaid_chr = t.hjalririaid_chr
 where t. patientid_chr = ?
   and t.recorddate_dat = ?
   and t.status_int = ?
   and t.hjalririaid_chr = ?
    and (a.hjalririaid_chr = ? or a.hjalririaid_chr is null)
   and (b.hjalririaid_chr = ? or b.hjalririaid_chr is null)
    and (c.hjalririaid_chr = ? or c.hjalririaid_chr is null)
    and (d.hjalririaid_chr = ? or d.hjalririaid_chr is null)
    and (e.hjalririaid_chr = ? or e.hjalririaid_chr is null)
 order by t.seqid_int desc";
                IDataParameter[] objParams = null;
                // Nine placeholders are bound in this order: patient, record date, status, then
                // p_strHjalririaid six times. The six hjalriria values fill the t, a, b, c, d and e
                // hjalriria filters in that order, so adding or removing a join filter changes this
                // count and the indexes.
                service.CreateDatabaseParameter(9, out objParams);
                objParams[0].Value = p_strPatientID;
                // Typed as DateTime so the comparison with recorddate_dat uses the full value; a
                // time of day that differs from the stored one finds no row.
                objParams[1].DbType = System.Data.DbType.DateTime;
                objParams[1].Value = p_datRecordDate;
                objParams[2].Value = p_intStatus;
                objParams[3].Value = p_strHjalririaid;
                objParams[4].Value = p_strHjalririaid;
                objParams[5].Value = p_strHjalririaid;
                objParams[6].Value = p_strHjalririaid;
                objParams[7].Value = p_strHjalririaid;
                objParams[8].Value = p_strHjalririaid;
                // This empty table is replaced by the out assignment in the next call.
                DataTable dtb = new DataTable();
                // In the WHERE clause, each "= ? or is null" pair keeps joined rows inside the
                // report's hjalriria, while the is-null half still lets a report through when its
                // left join found nothing.
                lngRes = service.lngGetDataTableWithParameters(strSQL, out dtb, objParams);

                // Only Rows[0] is read, and the query orders by seqid_int descending. So when
                // several rows share patient, record date, status and hjalriria, the one with the
                // highest seqid_int is returned.
                if (lngRes <= 0 || dtb == null || dtb.Rows.Count < 1) return lngRes;

                // The VO is created only once a row is found, so a caller can test it for null to
                // tell "not found" apart from a load.
                p_objLockjawVO = new clsLockjaw_VO();
                DataRow row = dtb.Rows[0];
                // Patient id and record date are copied from the arguments because the query does
                // not select patientid_chr or recorddate_dat.
                p_objLockjawVO.m_strPATIENTID_CHR = p_strPatientID;
                p_objLockjawVO.m_datRECORDDATE_DAT = p_datRecordDate;

                // Text columns use ToString, and DBNull's ToString gives an empty string, so a
                // null column becomes "" rather than null in the VO.
                p_objLockjawVO.m_strLISTNO_VCHR = row["listno_vchr"].ToString();
                p_objLockjawVO.m_strTABDEPARTMENT_VCHR = row["tabdepartment_vchr"].ToString();
                p_objLockjawVO.m_strRECORDPARTMENT_VCHR = row["recordpartment_vchr"].ToString();
                p_objLockjawVO.m_strRECORDWRIT_VCHR = row["recordwrit_vchr"].ToString();
                p_objLockjawVO.m_strWRITEUNIT_VCHR = row["writeunit_vchr"].ToString();
                p_objLockjawVO.m_strNT1ACASENO_VCHR = row["nt1acaseno_vchr"].ToString();
                p_objLockjawVO.m_strNT1BCASEREGTYPE_CHR = row["nt1bcaseregtype_chr"].ToString();
                p_objLockjawVO.m_strNT1CCASEREGLOCUS_VCHR = row["nt1ccasereglocus_vchr"].ToString();
                p_objLockjawVO.m_strNT1DNOWFAMILYADRESS_VCHR = row["nt1dnowfamilyadress_vchr"].ToString();
                p_objLockjawVO.m_strNT1HSICKCHILDNAME_VCHR = row["nt1hsickchildname_vchr"].ToString();
                // Sex and hjalriria level are taken from the dictionary join's dictseqid_chr, not
                // from the raw column. When the join finds nothing, the value is DBNull and the
                // int field keeps the VO's default. Convert.ToInt32 throws if dictseqid_chr is not
                // numeric text.
                if (row["nt1esickchildsexid"] != DBNull.Value)
                {
                    p_objLockjawVO.m_intNT1ESICKCHILDSEX_INT = Convert.ToInt32(row["nt1esickchildsexid"].ToString());
                }
                // The sex name comes from dictname_vchr of the matched dictionary row and is empty
                // when no row matched.
                p_objLockjawVO.m_strNT1ESICKCHILDSEX_VHCR = row["nt1esickchildsexname"].ToString();
                // A stored date becomes text as a four-digit year, a two-digit month and a
                // two-digit day, each followed by its literal character from the pattern. A null
                // column becomes empty text, which the save and update bind as null again.
                p_objLockjawVO.m_strNT1FBIRTHDATE_DAT = row["nt1fbirthdate_dat"] != DBNull.Value
                    ? Convert.ToDateTime(row["nt1fbirthdate_dat"]).ToString("yyyy年MM月dd日")
                : "";
                p_objLockjawVO.m_strNT1GBIRTHPLACE_CHR = row["nt1gbirthplace_chr"].ToString();
                p_objLockjawVO.m_strNT1IPARENTNAME_NAME = row["nt1iparentname_name"].ToString();
                p_objLockjawVO.m_strNT1IFAMILYDETALADRESS_VCHR = row["nt1ifamilydetaladress_vchr"].ToString();
                p_objLockjawVO.m_strNT1ISTREETINCEPT_DAT = row["nt1istreetincept_dat"] != DBNull.Value
                    ? Convert.ToDateTime(row["nt1istreetincept_dat"]).ToString("yyyy年MM月dd日")
                    : "";
                p_objLockjawVO.m_strNT1ICOUNTYINCEPT_DAT = row["nt1icountyincept_dat"] != DBNull.Value
                    ? Convert.ToDateTime(row["nt1icountyincept_dat"]).ToString("yyyy年MM月dd日")
                    : "";
                p_objLockjawVO.m_strNT1ICOURSEPOPULATION_CHR = row["nt1icoursepopulation_chr"].ToString();
                // The mother's age is read as text, matching the string field that the save and
                // update bind.
                p_objLockjawVO.m_strNT2AMATHERAGE_INT = row["nt2amatherage_int"].ToString();
                p_objLockjawVO.m_strNT2APLANBEARING_CHR = row["nt2aplanbearing_chr"].ToString();
                p_objLockjawVO.m_strNT2BMATHERINOCULATION_CHR = row["nt2bmatherinoculation_chr"].ToString();
                p_objLockjawVO.m_strNT2BINOCULATIONCARD_CHR = row["nt2binoculationcard_chr"].ToString();
                p_objLockjawVO.m_strNT2CINOCULATIONNUMB_CHR = row["nt2cinoculationnumb_chr"].ToString();
                p_objLockjawVO.m_strNT2CINOCULATIONDATE_DAT = row["nt2cinoculationdate_dat"] != DBNull.Value
                    ? Convert.ToDateTime(row["nt2cinoculationdate_dat"]).ToString("yyyy年MM月dd日")
                    : "";
                p_objLockjawVO.m_strNT2DMOTHERCHECK_CHR = row["nt2dmothercheck_chr"].ToString();
                p_objLockjawVO.m_strNT2DCHECKNUMB_VCHR = row["nt2dchecknumb_vchr"].ToString();
                p_objLockjawVO.m_strNT3ASICKCHILDACCOUCHE_CHR = row["nt3asickchildaccouche_chr"].ToString();
                p_objLockjawVO.m_strNT3AMILKCRY_CHR = row["nt3amilkcry_chr"].ToString();
                p_objLockjawVO.m_strNT3ASICKNODATE_VCHR = row["nt3asicknodate_vchr"].ToString();
                p_objLockjawVO.m_strNT3ANOMILKFOOD_CHR = row["nt3anomilkfood_chr"].ToString();
                p_objLockjawVO.m_strNT3AMUSCLETIC_CHR = row["nt3amuscletic_chr"].ToString();
                p_objLockjawVO.m_strNT3CSEEDOC_CHR = row["nt3cseedoc_chr"].ToString();
                p_objLockjawVO.m_strNT3DFISTCHECKDATE_DAT = row["nt3dfistcheckdate_dat"] != DBNull.Value
                    ? Convert.ToDateTime(row["nt3dfistcheckdate_dat"]).ToString("yyyy年MM月dd日")
                    : "";
                // Same rule as the sex code: the level comes from the dictionary row's id, and the
                // int field is left unchanged when the join misses.
                if (row["nt3ehospunitlevelid"] != DBNull.Value)
                {
                    p_objLockjawVO.m_intNT3EHOSPUNITLEVEL_INT = Convert.ToInt32(row["nt3ehospunitlevelid"].ToString());
                }
                p_objLockjawVO.m_strNT3EHOSPUNITLEVEL_VCHR = row["nt3ehospunitlevelname"].ToString();
                p_objLockjawVO.m_strNT3EBEINHOSP_CHR = row["nt3ebeinhosp_chr"].ToString();
                p_objLockjawVO.m_strNT3GDEATH_CHR = row["nt3gdeath_chr"].ToString();
                p_objLockjawVO.m_strNT3GDEATHDATE_DAT = row["nt3gdeathdate_dat"] != DBNull.Value
                    ? Convert.ToDateTime(row["nt3gdeathdate_dat"]).ToString("yyyy年MM月dd日")
                    : "";
                p_objLockjawVO.m_strNT3FDIAGNOSE_CHR = row["nt3fdiagnose_chr"].ToString();
                p_objLockjawVO.m_strNT3HANALOGYCASE_CHR = row["nt3hanalogycase_chr"].ToString();
                p_objLockjawVO.m_strNT3ICASENUMB_VCHR = row["nt3icasenumb_vchr"].ToString();
                p_objLockjawVO.m_strNT4ANEONATETETANUS_CHR = row["nt4aneonatetetanus_chr"].ToString();
                p_objLockjawVO.m_strNT4BRESEARCHDATE_DAT = row["nt4bresearchdate_dat"] != DBNull.Value
                    ? Convert.ToDateTime(row["nt4bresearchdate_dat"]).ToString("yyyy年MM月dd日")
                    : "";
                // The researcher id is taken from the c join, not the raw nt4fresearchname_vchr
                // column, so it is empty when the stored value matches no employee of the
                // hjalriria. The surname goes into the separate m_strNT4FRESEARCHNAME field.
                p_objLockjawVO.m_strNT4FRESEARCHNAME_VCHR = row["nt4fresearchid"].ToString();
                p_objLockjawVO.m_strNT4FRESEARCHNAME = row["nt4fresearchname"].ToString();
                p_objLockjawVO.m_strNT4GRESEARCHWORKPLACE_CHR = row["nt4gresearchworkplace_chr"].ToString();
                // The post is copied from its raw column with no lookup.
                p_objLockjawVO.m_strNT4GRESEARCHPOST_VCHR = row["nt4gresearchpost_int"].ToString();
                // The speaker id and surname come from the d join in the same way as the
                // researcher's.
                p_objLockjawVO.m_strNT4CSPEAKERNAME_VCHR = row["nt4cspeakerid"].ToString();
                p_objLockjawVO.m_strNT4CSPEAKERNAME = row["nt4cspeakername"].ToString();
                p_objLockjawVO.m_strNT4DSPEAKERUNIT_CHR = row["nt4dspeakerunit_chr"].ToString();
                p_objLockjawVO.m_strNT4ESPEAKDATE_DAT = row["nt4espeakdate_dat"] != DBNull.Value
                    ? Convert.ToDateTime(row["nt4espeakdate_dat"]).ToString("yyyy年MM月dd日")
                    : "";
                p_objLockjawVO.m_strNT5ACOUNTYINCEPT_DAT = row["nt5acountyincept_dat"] != DBNull.Value
                    ? Convert.ToDateTime(row["nt5acountyincept_dat"]).ToString("yyyy年MM月dd日")
                    : "";
                // nt5bprovinceincept_dat follows the same DBNull test and format as the other
                // dates.
                p_objLockjawVO.m_strNT5BPROVINCEINCEPT_DAT = row["nt5bprovinceincept_dat"] != DBNull.Value
                    ? Convert.ToDateTime(row["nt5bprovinceincept_dat"]).ToString("yyyy年MM月dd日")
                    : "";
                p_objLockjawVO.m_strNT2MOTHERCHECK_CHR = row["nt2mothercheck_chr"].ToString();
            }
            catch (Exception ex)
            {
                // When a conversion throws after the VO is created, the error is logged. The
                // caller then gets lngRes from the query, which passed the check above, together
                // with a VO that holds only the fields set before the failure.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // Clears only the local copy of the string; the caller's argument is unaffected.
                p_strPatientID = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 修改破伤风记录
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateJawRecords(System.Security.Principal.IPrincipal p_objPrincipal, clsLockjaw_VO p_objRecord, string p_strHjalririaid)
        {
            // Overwrites every editable column on the rows that match patient, record date and
            // hjalriria. status_int is neither set nor filtered, so rows of any status for that key
            // change and keep their status. Returns 0 without touching the database when the
            // record is null.
            long lngRes = 0;
            string strSQL = null;
            if (p_objRecord == null) return lngRes;
            try
            {
                // There are 53 SET assignments and 3 WHERE markers, 56 in all. Indexes 0 to 52
                // fill the SET list in order, and 53 to 55 fill patient, record date and
                // hjalriria. seqid_int, patientid_chr, recorddate_dat and hjalririaid_chr are
                // never assigned here, so each row keeps its key.
                strSQL = @"update t_cs_neonataltetanusuncertainq t
   set t.listno_vchr                = ?,
       t.tabdepartment_vchr         = ?,
       t.recordpartment_vchr        = ?,
       t.recordwrit_vchr            = ?,
       t.writeunit_vchr             = ?,
       t.nt1acaseno_vchr            = ?,
       t.nt1bcaseregtype_chr        = ?,
       t.nt1ccasereglocus_vchr      = ?,
       t.nt1dnowfamilyadress_vchr   = ?,
       t.nt1hsickchildname_vchr     = ?,
       t.nt1esickchildsex_int       = ?,
       t.nt1fbirthdate_dat          = ?,
       t.nt1gbirthplace_chr         = ?,
       t.nt1iparentname_name        = ?,
       t.nt1ifamilydetaladress_vchr = ?,
       t.nt1istreetincept_dat       = ?,
       t.nt1icountyincept_dat       = ?,
       t.nt1icoursepopulation_chr   = ?,
       t.nt2amatherage_int          = ?,
       t.nt2aplanbearing_chr        = ?,
       t.nt2bmatherinoculation_chr  = ?,
       t.nt2binoculationcard_chr    = ?,
       t.nt2cinoculationnumb_chr    = ?,
       t.nt2cinoculationdate_dat    = ?,
       t.nt2dmothercheck_chr        = ?,
       t.nt2dchecknumb_vchr         = ?,
       t.nt3asickchildaccouche_chr  = ?,
       t.nt3amilkcry_chr            = ?,
       t.nt3asicknodate_vchr        = ?,
       t.nt3anomilkfood_chr         = ?,
       t.nt3amuscletic_chr          = ?,
       t.nt3cseedoc_chr             = ?,
       t.nt3dfistcheckdate_dat      = ?,
       t.nt3ehospunitlevel_int      = ?,
       t.nt3ebeinhosp_chr           = ?,
       t.nt3gdeath_chr              = ?,
       t.nt3gdeathdate_dat          = ?,
       t.nt3fdiagnose_chr           = ?,
       t.nt3hanalogycase_chr        = ?,
       t.nt3icasenumb_vchr          = ?,
       t.nt4aneonatetetanus_chr     = ?,
       t.nt4bresearchdate_dat       = ?,
       t.nt4fresearchname_vchr      = ?,
       t.nt4gresearchworkplace_chr  = ?,
       t.nt4gresearchpost_int       = ?,
       t.nt4cspeakername_vchr       = ?,
       t.nt4dspeakerunit_chr        = ?,
       t.nt4espeakdate_dat          = ?,
       t.nt5acountyincept_dat       = ?,
       t.nt5bprovinceincept_dat     = ?,
       t.nt2mothercheck_chr         = ?,
       t.modifyid_chr               = ?,
       t.modifydate_dat             = ?
 where t.patientid_chr = ?
   and t.recorddate_dat = ?
   and t.hjalririaid_chr = ? ";

                clsHRPTableService objTables = new clsHRPTableService();
                IDataParameter[] objParams = null;

                // 56 matches the marker count of the statement above and must change with it.
                objTables.CreateDatabaseParameter(56, out objParams);

                // The first fifty bindings match the insert's bindings shifted down by two,
                // because the insert starts with seqid_int and patientid_chr. For example, update
                // index 11, the birth date, is insert index 13, and update 49, the province date,
                // is insert 51.
                objParams[0].Value = (object)p_objRecord.m_strLISTNO_VCHR;

                objParams[1].Value = (object)p_objRecord.m_strTABDEPARTMENT_VCHR;
                objParams[2].Value = (object)p_objRecord.m_strRECORDPARTMENT_VCHR;
                objParams[3].Value = (object)p_objRecord.m_strRECORDWRIT_VCHR;
                objParams[4].Value = (object)p_objRecord.m_strWRITEUNIT_VCHR;
                objParams[5].Value = (object)p_objRecord.m_strNT1ACASENO_VCHR;
                objParams[6].Value = (object)p_objRecord.m_strNT1BCASEREGTYPE_CHR;
                objParams[7].Value = (object)p_objRecord.m_strNT1CCASEREGLOCUS_VCHR;
                objParams[8].Value = (object)p_objRecord.m_strNT1DNOWFAMILYADRESS_VCHR;

                objParams[9].Value = (object)p_objRecord.m_strNT1HSICKCHILDNAME_VCHR;
                // The sex code is written as the VO's int, which is the value the getter set from
                // the dictionary join's id.
                objParams[10].Value = (object)p_objRecord.m_intNT1ESICKCHILDSEX_INT;
                if (p_objRecord.m_strNT1FBIRTHDATE_DAT == "")
                {
                    objParams[11].Value = null;
                }
                else
                {
                    objParams[11].DbType = System.Data.DbType.DateTime;
                    objParams[11].Value = p_objRecord.m_strNT1FBIRTHDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT1FBIRTHDATE_DAT);
                }

                objParams[12].Value = (object)p_objRecord.m_strNT1GBIRTHPLACE_CHR;
                objParams[13].Value = (object)p_objRecord.m_strNT1IPARENTNAME_NAME;
                objParams[14].Value = (object)p_objRecord.m_strNT1IFAMILYDETALADRESS_VCHR;

                if (p_objRecord.m_strNT1ISTREETINCEPT_DAT == "")
                {
                    objParams[15].Value = null;
                }
                else
                {
                    objParams[15].DbType = System.Data.DbType.DateTime;
                    objParams[15].Value = p_objRecord.m_strNT1ISTREETINCEPT_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT1ISTREETINCEPT_DAT);
                }

                if (p_objRecord.m_strNT1ICOUNTYINCEPT_DAT == "")
                {
                    objParams[16].Value = null;
                }
                else
                {
                    objParams[16].DbType = System.Data.DbType.DateTime;
                    objParams[16].Value = p_objRecord.m_strNT1ICOUNTYINCEPT_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT1ICOUNTYINCEPT_DAT);
                }

                objParams[17].Value = (object)p_objRecord.m_strNT1ICOURSEPOPULATION_CHR;
                objParams[18].Value = (object)p_objRecord.m_strNT2AMATHERAGE_INT;
                objParams[19].Value = (object)p_objRecord.m_strNT2APLANBEARING_CHR;
                objParams[20].Value = (object)p_objRecord.m_strNT2BMATHERINOCULATION_CHR;
                objParams[21].Value = (object)p_objRecord.m_strNT2BINOCULATIONCARD_CHR;
                objParams[22].Value = (object)p_objRecord.m_strNT2CINOCULATIONNUMB_CHR;

                if (p_objRecord.m_strNT2CINOCULATIONDATE_DAT == "")
                {
                    objParams[23].Value = null;
                }
                else
                {
                    objParams[23].DbType = System.Data.DbType.DateTime;
                    objParams[23].Value = p_objRecord.m_strNT2CINOCULATIONDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT2CINOCULATIONDATE_DAT);
                }

                objParams[24].Value = (object)p_objRecord.m_strNT2DMOTHERCHECK_CHR;
                objParams[25].Value = (object)p_objRecord.m_strNT2DCHECKNUMB_VCHR;
                objParams[26].Value = (object)p_objRecord.m_strNT3ASICKCHILDACCOUCHE_CHR;
                objParams[27].Value = (object)p_objRecord.m_strNT3AMILKCRY_CHR;
                objParams[28].Value = (object)p_objRecord.m_strNT3ASICKNODATE_VCHR;
                objParams[29].Value = (object)p_objRecord.m_strNT3ANOMILKFOOD_CHR;
                objParams[30].Value = (object)p_objRecord.m_strNT3AMUSCLETIC_CHR;
                objParams[31].Value = (object)p_objRecord.m_strNT3CSEEDOC_CHR;

                if (p_objRecord.m_strNT3DFISTCHECKDATE_DAT == "")
                {
                    objParams[32].Value = null;
                }
                else
                {
                    objParams[32].DbType = System.Data.DbType.DateTime;
                    // As with the other dates in this method, the blank mask binds
                    // DateTime.MinValue here and for the death date below.
                    objParams[32].Value = p_objRecord.m_strNT3DFISTCHECKDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT3DFISTCHECKDATE_DAT);
                }

                // The hospital unit level is written as the int the getter loaded through its
                // second dictionary join.
                objParams[33].Value = (object)p_objRecord.m_intNT3EHOSPUNITLEVEL_INT;
                objParams[34].Value = (object)p_objRecord.m_strNT3EBEINHOSP_CHR;
                objParams[35].Value = (object)p_objRecord.m_strNT3GDEATH_CHR;

                if (p_objRecord.m_strNT3GDEATHDATE_DAT == "")
                {
                    objParams[36].Value = null;
                }
                else
                {
                    objParams[36].DbType = System.Data.DbType.DateTime;
                    objParams[36].Value = p_objRecord.m_strNT3GDEATHDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT3GDEATHDATE_DAT);
                }
                objParams[37].Value = (object)p_objRecord.m_strNT3FDIAGNOSE_CHR;
                objParams[38].Value = (object)p_objRecord.m_strNT3HANALOGYCASE_CHR;
                objParams[39].Value = (object)p_objRecord.m_strNT3ICASENUMB_VCHR;
                objParams[40].Value = (object)p_objRecord.m_strNT4ANEONATETETANUS_CHR;

                if (p_objRecord.m_strNT4BRESEARCHDATE_DAT == "")
                {
                    objParams[41].Value = null;
                }
                else
                {
                    objParams[41].DbType = System.Data.DbType.DateTime;
                    objParams[41].Value = p_objRecord.m_strNT4BRESEARCHDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT4BRESEARCHDATE_DAT);
                }

                // The bindings at 42 and 45 write back the researcher and speaker ids that the
                // getter took from its employee joins; a VO whose id is empty writes empty text
                // into these columns.
                objParams[42].Value = (object)p_objRecord.m_strNT4FRESEARCHNAME_VCHR;
                objParams[43].Value = (object)p_objRecord.m_strNT4GRESEARCHWORKPLACE_CHR;
                objParams[44].Value = (object)p_objRecord.m_strNT4GRESEARCHPOST_VCHR;
                objParams[45].Value = (object)p_objRecord.m_strNT4CSPEAKERNAME_VCHR;
                objParams[46].Value = (object)p_objRecord.m_strNT4DSPEAKERUNIT_CHR;

                if (p_objRecord.m_strNT4ESPEAKDATE_DAT == "")
                {
                    objParams[47].Value = null;
                }
                else
                {
                    objParams[47].DbType = System.Data.DbType.DateTime;
                    objParams[47].Value = p_objRecord.m_strNT4ESPEAKDATE_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT4ESPEAKDATE_DAT);
                }

                if (p_objRecord.m_strNT5ACOUNTYINCEPT_DAT == "")
                {
                    objParams[48].Value = null;
                }
                else
                {
                    objParams[48].DbType = System.Data.DbType.DateTime;
                    objParams[48].Value = p_objRecord.m_strNT5ACOUNTYINCEPT_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT5ACOUNTYINCEPT_DAT);
                }

                // The insert tests this date with IsNullOrEmpty, but here it is tested against
                // empty text only, as for the other dates in this method.
                if (p_objRecord.m_strNT5BPROVINCEINCEPT_DAT == "")
                {
                    objParams[49].Value = null;
                }
                else
                {
                    objParams[49].DbType = System.Data.DbType.DateTime;
                    objParams[49].Value = p_objRecord.m_strNT5BPROVINCEINCEPT_DAT == "    年  月  日"
                        ? DateTime.MinValue : Convert.ToDateTime(p_objRecord.m_strNT5BPROVINCEINCEPT_DAT);
                }

                objParams[50].Value = (object)p_objRecord.m_strNT2MOTHERCHECK_CHR;
                objParams[51].Value = (object)p_objRecord.m_strModifyID;
                // As in the insert, the modify date binds null for null or empty text and is
                // otherwise parsed, with no blank-mask branch.
                if (string.IsNullOrEmpty(p_objRecord.m_strModifyDat))
                {
                    objParams[52].Value = null;
                }
                else
                {
                    objParams[52].DbType = System.Data.DbType.DateTime;
                    objParams[52].Value = Convert.ToDateTime(p_objRecord.m_strModifyDat);
                }
                // The three key bindings come last, in WHERE order: patient id, record date,
                // hjalriria.
                objParams[53].Value = (object)p_objRecord.m_strPATIENTID_CHR;
                objParams[54].DbType = System.Data.DbType.DateTime;
                // The record date is bound from the VO's DateTime and matched with =. A VO loaded
                // by the getter carries the exact date it was loaded with, so passing it back here
                // targets the same rows.
                objParams[54].Value = (object)p_objRecord.m_datRECORDDATE_DAT;
                objParams[55].Value = (object)p_strHjalririaid;
                long lngRowAffected = 0;
                // The method result is what lngExecuteParameterSQL returns; the count written to
                // lngRowAffected is not part of it.
                lngRes = objTables.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParams);
            }
            catch (Exception ex)
            {
                // Any exception lands here and is logged. On that path lngRes has not been
                // assigned yet, so the method returns 0.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
    }
}
