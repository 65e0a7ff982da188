/*
 * Reads a resident's disability records: the active archive entry, the rehabilitation-training
 * registrations, the householder contact row, the follow-up visits and the list of follow-up
 * dates. Each public method follows the same sequence. It asks m_lngCheckCallPrivilege with the
 * class and method name and stops if the answer is not positive. It then binds the resident code
 * to the single "?" placeholder through clsHRPTableService, runs the query, disposes the service
 * and copies the rows into value objects, a table or a string array. Results go back through out
 * or ref parameters, while the long return carries the status from the privilege check and then
 * from the query. The methods share no fields, so any instance can serve any call in any order,
 * and exceptions raised inside each try block are logged through clsLogText rather than passed to
 * the caller.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;


using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule_HandicappedManagementSVC
{
    /// <summary>
    /// Instances come from a COM+ object pool and are reused, which is why every method keeps its
    /// state in locals. Supported means a call joins the caller's transaction when there is one and
    /// runs without one otherwise. AutoComplete on each method votes to commit on a normal return
    /// and to abort on an exception, and because every method catches what its try block throws,
    /// those failures still end in a normal return.
    /// </summary>
    [ObjectPooling(Enabled = true),
    Transaction(TransactionOption.Supported)]

    public class clsHandicappedManageSelectServ : clsMiddleTierBase
    {

        /// <summary>
        /// 获取残疾档案信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantID">居民编号</param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetArchiveRecord(IPrincipal p_objPrincipal, string p_strInhabitantID, out clsHandicappedArchive_VO p_objResult)
        {
            long lngRes = 0;
            // Cleared first so that every early return, including the empty-code one, leaves the
            // out value null.
            p_objResult = null;
            // A null or empty code returns 0 before the privilege check, so neither the check nor
            // the database is called.
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return lngRes;
            }
            try
            {
                //1.检查权限
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHandicappedManageSelectServ", "m_lngGetArchiveRecord");
                // A zero or negative check result is returned unchanged, so callers receive the
                // privilege code itself.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Only rows with status_int = 1 for this resident are read. The three left joins
                // to t_bse_employee look up the visitor, checker and recorder surnames by employee
                // id, and a missing employee leaves the alias column null instead of dropping the
                // archive row. There is no order by, so if several active rows exist, the row the
                // database returns first is the one mapped below.
                string strSql =
@"select t.seqid_int,
       t.status_int,
       t.inhabitantcode_chr,
       t.vision_barrier_vchr,
       t.vision_grade_vchr,
       t.vision_reason_vchr,
       t.vision_reason_other_vchr,
       t.hearing_barrier_vchr,
       t.hearing_aids_vchr,
       t.hearing_grade_vchr,
       t.hearing_reason_vchr,
       t.hearing_reason_other_vchr,
       t.language_barrier_vchr,
       t.language_reason_vchr,
       t.language_reason_other_vchr,
       t.intelligence_barrier_vchr,
       t.intelligence_grade_vchr,
       t.intelligence_reason_vchr,
       t.intelligence_reason_other_vchr,
       t.body_barrier_vchr,
       t.body_grade_vchr,
       t.body_reason_vchr,
       t.body_reason_other_vchr,
       t.body_class_vchr,
       t.spirit_barrier_vchr,
       t.spirit_diagnosisresult_vchr,
       t.spirit_diagnosisorg_vchr,
       t.spirit_grade_vchr,
       t.spirit_reason_vchr,
       t.spirit_reason_other_vchr,
       t.mergedeformity_vchr,
       t.cure_history_vchr,
       t.cure_institution_vchr,
       t.cure_institution_other_vchr,
       t.cure_times_vchr,
       t.cure_times_other_vchr,
       t.cure_need_vchr,
       t.cure_instintutionchoose_vchr,
       t.cure_instinchoose_other_vchr,
       t.cure_noneedreason_vchr,
       t.cure_noneedreason_other_vchr,
       t.visitor_vchr,
       b.lastname_vchr as visitorname_vchr,
       t.visitdate_dat,
       t.checker_vhcr,
       c.lastname_vchr as checkername_vhcr,
       t.checkdate_vhcr,
       t.recorder_vhcr,
       d.lastname_vchr as recordername_vhcr,
       t.recordate_dat,
       t.signdate_dat
  from t_cs_handicapped t 
 left join t_bse_employee b on t.visitor_vchr= b.empid_chr
 left join t_bse_employee c on t.checker_vhcr= c.empid_chr
 left join t_bse_employee d on t.recorder_vhcr= d.empid_chr
  where t.status_int =1 
  and t.inhabitantcode_chr = ?";

                // The bare braces that follow only scope the parameter and table variables; they
                // do not dispose the service.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                {
                    IDataParameter[] objParams = null;
                    // One parameter is created to match the single "?" in the query, and the value
                    // is bound by position.
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);

                    // The code is bound exactly as passed, without Trim, so the where clause
                    // compares against that exact string.
                    objParams[0].Value = p_strInhabitantID;
                    DataTable dtbResult = new DataTable();
                    // The query status overwrites the privilege result. From here a positive
                    // lngRes means the query ran, and zero rows with a positive status give a
                    // positive return with p_objResult still null.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                    if (lngRes > 0)
                    {
                        int intCount = dtbResult.Rows.Count;
                        if (intCount > 0)
                        {
                            // Only row 0 is mapped; any further rows are ignored.
                            p_objResult = new clsHandicappedArchive_VO();
                            // Converting through text means a null seqid becomes an empty string,
                            // and Convert.ToInt64 then throws FormatException, which lands in the
                            // catch.
                            p_objResult.m_lngSEQID_INT = Convert.ToInt64(dtbResult.Rows[0]["seqid_int"].ToString().Trim());
                            // Column names here are upper case while the query used lower case;
                            // DataRow lookup by name falls back to a case-insensitive match, so
                            // both spellings reach the same column.
                            p_objResult.m_intSTATUS_INT = Convert.ToInt32(dtbResult.Rows[0]["STATUS_INT"].ToString().Trim());
                            // A null text column gives an empty string because DBNull.ToString
                            // returns empty, and Trim strips the padding of fixed-width char
                            // columns.
                            p_objResult.m_strINHABITANTCODE_CHR = dtbResult.Rows[0]["INHABITANTCODE_CHR"].ToString().Trim();
                            p_objResult.m_strVISION_BARRIER_VCHR = dtbResult.Rows[0]["VISION_BARRIER_VCHR"].ToString().Trim();
                            p_objResult.m_strVISION_GRADE_VCHR = dtbResult.Rows[0]["VISION_GRADE_VCHR"].ToString().Trim();
                            p_objResult.m_strVISION_REASON_VCHR = dtbResult.Rows[0]["VISION_REASON_VCHR"].ToString().Trim();
                            p_objResult.m_strVISION_REASON_OTHER_VCHR = dtbResult.Rows[0]["VISION_REASON_OTHER_VCHR"].ToString().Trim();
                            p_objResult.m_strHEARING_BARRIER_VCHR = dtbResult.Rows[0]["HEARING_BARRIER_VCHR"].ToString().Trim();
                            p_objResult.m_strHEARING_AIDS_VCHR = dtbResult.Rows[0]["HEARING_AIDS_VCHR"].ToString().Trim();
                            p_objResult.m_strHEARING_GRADE_VCHR = dtbResult.Rows[0]["HEARING_GRADE_VCHR"].ToString().Trim();
                            p_objResult.m_strHEARING_REASON_VCHR = dtbResult.Rows[0]["HEARING_REASON_VCHR"].ToString().Trim();
                            p_objResult.m_strHEARING_REASON_OTHER_VCHR = dtbResult.Rows[0]["HEARING_REASON_OTHER_VCHR"].ToString().Trim();
                            p_objResult.m_strLANGUAGE_BARRIER_VCHR = dtbResult.Rows[0]["LANGUAGE_BARRIER_VCHR"].ToString().Trim();
                            p_objResult.m_strLANGUAGE_REASON_VCHR = dtbResult.Rows[0]["LANGUAGE_REASON_VCHR"].ToString().Trim();
                            p_objResult.m_strLANGUAGE_REASON_OTHER_VCHR = dtbResult.Rows[0]["LANGUAGE_REASON_OTHER_VCHR"].ToString().Trim();
                            p_objResult.m_strINTELLIGENCE_BARRIER_VCHR = dtbResult.Rows[0]["INTELLIGENCE_BARRIER_VCHR"].ToString().Trim();
                            p_objResult.m_strINTELLIGENCE_GRADE_VCHR = dtbResult.Rows[0]["INTELLIGENCE_GRADE_VCHR"].ToString().Trim();
                            p_objResult.m_strINTELLIGENCE_REASON_VCHR = dtbResult.Rows[0]["INTELLIGENCE_REASON_VCHR"].ToString().Trim();
                            p_objResult.m_strINTELLIGENCE_REASON_OTHER_VCHR = dtbResult.Rows[0]["INTELLIGENCE_REASON_OTHER_VCHR"].ToString().Trim();
                            p_objResult.m_strBODY_BARRIER_VCHR = dtbResult.Rows[0]["BODY_BARRIER_VCHR"].ToString().Trim();
                            p_objResult.m_strBODY_GRADE_VCHR = dtbResult.Rows[0]["BODY_GRADE_VCHR"].ToString().Trim();
                            p_objResult.m_strBODY_REASON_VCHR = dtbResult.Rows[0]["BODY_REASON_VCHR"].ToString().Trim();
                            p_objResult.m_strBODY_REASON_OTHER_VCHR = dtbResult.Rows[0]["BODY_REASON_OTHER_VCHR"].ToString().Trim();
                            p_objResult.m_strBODY_CLASS_VCHR = dtbResult.Rows[0]["BODY_CLASS_VCHR"].ToString().Trim();
                            p_objResult.m_strSPIRIT_BARRIER_VCHR = dtbResult.Rows[0]["SPIRIT_BARRIER_VCHR"].ToString().Trim();
                            p_objResult.m_strSPIRIT_DIAGNOSISRESULT_VCHR = dtbResult.Rows[0]["SPIRIT_DIAGNOSISRESULT_VCHR"].ToString().Trim();
                            p_objResult.m_strSPIRIT_DIAGNOSISORG_VCHR = dtbResult.Rows[0]["SPIRIT_DIAGNOSISORG_VCHR"].ToString().Trim();
                            p_objResult.m_strSPIRIT_GRADE_VCHR = dtbResult.Rows[0]["SPIRIT_GRADE_VCHR"].ToString().Trim();
                            p_objResult.m_strSPIRIT_REASON_VCHR = dtbResult.Rows[0]["SPIRIT_REASON_VCHR"].ToString().Trim();
                            p_objResult.m_strSPIRIT_REASON_OTHER_VCHR = dtbResult.Rows[0]["SPIRIT_REASON_OTHER_VCHR"].ToString().Trim();
                            p_objResult.m_strMERGEDEFORMITY_VCHR = dtbResult.Rows[0]["MERGEDEFORMITY_VCHR"].ToString().Trim();
                            p_objResult.m_strCURE_HISTORY_VCHR = dtbResult.Rows[0]["CURE_HISTORY_VCHR"].ToString().Trim();
                            p_objResult.m_strCURE_INSTITUTION_VCHR = dtbResult.Rows[0]["CURE_INSTITUTION_VCHR"].ToString().Trim();
                            p_objResult.m_strCURE_INSTITUTION_OTHER_VCHR = dtbResult.Rows[0]["CURE_INSTITUTION_OTHER_VCHR"].ToString().Trim();
                            p_objResult.m_strCURE_TIMES_VCHR = dtbResult.Rows[0]["CURE_TIMES_VCHR"].ToString().Trim();
                            p_objResult.m_strCURE_TIMES_OTHER_VCHR = dtbResult.Rows[0]["CURE_TIMES_OTHER_VCHR"].ToString().Trim();
                            p_objResult.m_strCURE_NEED_VCHR = dtbResult.Rows[0]["CURE_NEED_VCHR"].ToString().Trim();
                            p_objResult.m_strCURE_INSTINTUTIONCHOOSE_VCHR = dtbResult.Rows[0]["CURE_INSTINTUTIONCHOOSE_VCHR"].ToString().Trim();
                            p_objResult.m_strCURE_INSTINCHOOSE_OTHER_VCHR = dtbResult.Rows[0]["CURE_INSTINCHOOSE_OTHER_VCHR"].ToString().Trim();
                            p_objResult.m_strCURE_NONEEDREASON_VCHR = dtbResult.Rows[0]["CURE_NONEEDREASON_VCHR"].ToString().Trim();
                            p_objResult.m_strCURE_NONEEDREASON_OTHER_VCHR = dtbResult.Rows[0]["CURE_NONEEDREASON_OTHER_VCHR"].ToString().Trim();
                            // The raw visitor id goes into the ID field and the joined employee
                            // surname into m_strVISITOR_VCHR; the checker and recorder pairs below
                            // follow the same split.
                            p_objResult.m_strVISITORID_VCHR = dtbResult.Rows[0]["VISITOR_VCHR"].ToString().Trim();
                            p_objResult.m_strVISITOR_VCHR = dtbResult.Rows[0]["visitorname_vchr"].ToString().Trim();
                            // DateTime.Parse reads back the text that ToString produced in the
                            // same culture. A null date gives an empty string and Parse throws.
                            // The catch logs it, clears p_objResult and returns 0.
                            p_objResult.m_dtpVISITDATE_DAT = DateTime.Parse(dtbResult.Rows[0]["VISITDATE_DAT"].ToString());
                            p_objResult.m_strCHECKERID_VHCR = dtbResult.Rows[0]["CHECKER_VHCR"].ToString().Trim();
                            p_objResult.m_strCHECKER_VHCR = dtbResult.Rows[0]["checkername_vhcr"].ToString().Trim();
                            // The check, record and sign dates follow the same Parse rule as the
                            // visit date, so a null in any one of the four fails the whole read.
                            p_objResult.m_dtpCHECKDATE_VHCR = DateTime.Parse(dtbResult.Rows[0]["CHECKDATE_VHCR"].ToString());
                            p_objResult.m_strRECORDERID_VHCR = dtbResult.Rows[0]["RECORDER_VHCR"].ToString().Trim();
                            p_objResult.m_strRECORDER_VHCR = dtbResult.Rows[0]["recordername_vhcr"].ToString().Trim();
                            p_objResult.m_dtpRECORDATE_DAT = DateTime.Parse(dtbResult.Rows[0]["RECORDATE_DAT"].ToString());
                            p_objResult.m_dtpSIGNDATE_DAT = DateTime.Parse(dtbResult.Rows[0]["SIGNDATE_DAT"].ToString());
                        }
                    }
                    objParams = null;
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // Any failure resets the result to null and returns 0, so a caller never receives
                // a half-filled archive object.
                p_objResult = null;
                lngRes = 0;
            }
            finally
            {
                p_strInhabitantID = "";
            }
            // Returns 0 for empty input or failure, the privilege code when the check refuses, and
            // otherwise the query status. p_objResult is non-null only on that last path and only
            // with at least one row.
            return lngRes;
        }

        /// <summary>
        /// 取得康复训练的登记信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode">居民编号</param>
        /// <param name="p_dtbHandicappedTraRegRecord">结果</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetHandicappedTrainRegisterRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsHandicappedRegister_VO[] p_dtbHandicappedTraRegRecord)
        {
            long lngRes = 0;
            //1.检查权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHandicappedManageSelectServ", "m_lngGetHandicappedTrainRegisterRecord");
            // Unlike m_lngGetArchiveRecord, this check runs before any test of the code and
            // outside the try block, so it is made even for a null or empty code.
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {

                // Reads active registrations (status_int = 1) for the resident with the newest
                // registerdate_dat first, so index 0 of the result is the latest registration.
                // Therapist and recorder names come from left joins on employee id, so an unknown
                // id gives an empty name rather than a missing row.
                string strSql =
                @"select  a.seqid_int,
                                        a.mseqid_int,
                                        a.status_int,
                                        a.handicappedtype_int,
                                        a.inhabitantcode_chr,
                                        a.registerdate_vchr,
                                        a.mastername_vchr,
                                        a.relation_vchr,
                                        a.phone_vchr,
                                        a.handicapclass_vchr,
                                        a.handicapclass_other_vchr,
                                        a.isotherhandicap_vchr,
                                        a.diagnosisorg_vchr,
                                        a.diagnosisresult_vchr,
                                        a.iq_int,
                                        a.adaptive_vchr,
                                        a.crippledate_dat,
                                        a.cripplereason_vchr,
                                        a.cripplereason_other_vchr,
                                        a.treathistory_vchr,
                                        a.treathistory_other_vchr,
                                        a.describe_vchr,
                                        a.therapistid_int,
                                        c.lastname_vchr as therapistname_vchr,
                                        a.registerdate_dat,
                                        a.recordid_int,
                                        b.lastname_vchr as recordername_vhcr,
                                        a.recorddate_dat       
                        from t_cs_handicapped_register a 
                        left join t_bse_employee b on a.recordid_int = b.empid_chr
                        left join t_bse_employee c on a.therapistid_int = c.empid_chr
                        where a.inhabitantcode_chr = ?
                          and a.status_int = 1
                         order by a.registerdate_dat desc";

                // Uses the same single-parameter pattern as the archive read, except that the
                // value is trimmed before binding.
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                {
                    IDataParameter[] arrPar = null;
                    objHRPTableService.CreateDatabaseParameter(1, out arrPar);
                    // Trim on a null code throws. The catch logs it, and the method returns 0
                    // with the array left as the caller passed it.
                    arrPar[0].Value = p_strInhabitantCode.Trim();
                    // Starts as null and is filled through the ref argument by the service.
                    DataTable dtbResult = null;
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtbResult, arrPar);
                    // The service is disposed right after the query and before conversion, since
                    // only the returned table is used from here on.
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                    //转换成结果
                    if (lngRes > 0)
                    {
                        int intCount = dtbResult.Rows.Count;
                        if (intCount > 0)
                        {
                            // The caller's array is replaced only when rows exist; if the query
                            // status is not positive, the array passed in comes back unchanged.
                            p_dtbHandicappedTraRegRecord = new clsHandicappedRegister_VO[intCount];
                            DataRow dr = null;
                            clsHandicappedRegister_VO objHandicappedTraRegRecord = null;
                            for (int i = 0; i < intCount; i++)
                            {
                                dr = dtbResult.Rows[i];
                                objHandicappedTraRegRecord = new clsHandicappedRegister_VO();
                                // Integer columns map null to 0, so a 0 cannot be told apart from
                                // a stored zero. seqid is read with Convert.ToInt32 and widened
                                // into the long field, so a stored value outside the int range
                                // throws OverflowException.
                                objHandicappedTraRegRecord.m_lngSEQID_INT = dr["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["seqid_int"]);
                                objHandicappedTraRegRecord.m_lngMSEQID_INT = dr["mseqid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["mseqid_int"]);
                                objHandicappedTraRegRecord.m_intSTATUS_INT = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                                objHandicappedTraRegRecord.m_intHANDICAPPEDTYPE_INT = dr["handicappedtype_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["handicappedtype_int"]);
                                objHandicappedTraRegRecord.m_strINHABITANTCODE_CHR = dr["inhabitantcode_chr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strREGISTERDATE_VCHR = dr["registerdate_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strMASTERNAME_VCHR = dr["mastername_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strRELATION_VCHR = dr["relation_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strPHONE_VCHR = dr["phone_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strHANDICAPCLASS_VCHR = dr["handicapclass_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strHANDICAPCLASS_OTHER_VCHR = dr["handicapclass_other_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strISOTHERHANDICAP_VCHR = dr["isotherhandicap_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strDIAGNOSISORG_VCHR = dr["diagnosisorg_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strDIAGNOSISRESULT_VCHR = dr["diagnosisresult_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_intIQ_INT = dr["iq_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["iq_int"]);
                                objHandicappedTraRegRecord.m_strADAPTIVE_VCHR = dr["adaptive_vchr"].ToString().Trim();
                                // The three date columns have no DBNull guard, and
                                // Convert.ToDateTime on a null value throws InvalidCastException.
                                // The array is already allocated by then, so the caller gets a
                                // return of 0 with the rows before the failing one filled and the
                                // rest null.
                                objHandicappedTraRegRecord.m_strCRIPPLEDATE_DAT = Convert.ToDateTime(dr["crippledate_dat"]);
                                objHandicappedTraRegRecord.m_strCRIPPLEREASON_VCHR = dr["cripplereason_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strCRIPPLEREASON_OTHER_VCHR = dr["cripplereason_other_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strTREATHISTORY_VCHR = dr["treathistory_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strTREATHISTORY_OTHER_VCHR = dr["treathistory_other_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strDESCRIBE_VCHR = dr["describe_vchr"].ToString().Trim();
                                // Therapist and recorder ids are kept as trimmed strings, and the
                                // joined names sit beside them in m_strTHERAPISTNAME and
                                // m_strRECORDNAME.
                                objHandicappedTraRegRecord.m_strTHERAPISTID_INT = dr["therapistid_int"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strTHERAPISTNAME = dr["therapistname_vchr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strREGISTERDATE_DAT = Convert.ToDateTime(dr["registerdate_dat"]);
                                objHandicappedTraRegRecord.m_strRECORDID_INT = dr["recordid_int"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strRECORDNAME = dr["recordername_vhcr"].ToString().Trim();
                                objHandicappedTraRegRecord.m_strRECORDDATE_DAT = Convert.ToDateTime(dr["recorddate_dat"]);
                                p_dtbHandicappedTraRegRecord[i] = objHandicappedTraRegRecord;
                            }
                        }
                        else
                        {
                            // A successful query with zero rows sets the array to null rather than
                            // to an empty array, so callers test for null.
                            p_dtbHandicappedTraRegRecord = null;
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // Forcing 0 here separates a failed read from a successful empty one, which
                // returns a positive status with a null array.
                lngRes = 0;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取户主信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGeHandicappedHouseholder(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref DataTable p_dtbResult)
        {
            long lngRes = 0;
            //1.检查权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHandicappedManageSelectServ", "m_lngGeHandicappedHouseholder");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {

                // The inner select takes the resident's family code and rehouseholder_vchr from
                // t_cs_inhabitantrecord_new. The outer query joins that row to t_cs_familyrecord
                // on the family code to fetch the householder name and the fixed and mobile phone
                // numbers. Each matching pair of rows gives one output row, so duplicates on
                // either side multiply the rows returned.
                string strSql = @"select a.householdername_vchr as householdername_vchr,a.fixphone_vchr as fixphone_vchr,a.mobilephone_vchr as mobilephone_vchr,c.rehouseholder_vchr as rehouseholder_vchr
                                from t_cs_familyrecord a,(select familycode_chr,rehouseholder_vchr  from t_cs_inhabitantrecord_new where inhabitantcode_chr = ?) c 
                               where a.familycord_chr = c.familycode_chr";

                clsHRPTableService objHRPTableService = new clsHRPTableService();
                {
                    IDataParameter[] arrPar = null;
                    objHRPTableService.CreateDatabaseParameter(1, out arrPar);
                    // A null code throws on Trim before any query runs. The catch below logs it
                    // but does not reset lngRes, so the method returns the positive privilege
                    // result with p_dtbResult unchanged.
                    arrPar[0].Value = p_strInhabitantCode.Trim();
                    DataTable dtbResult = null;
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtbResult, arrPar);
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                    if (lngRes > 0)
                    {
                        // The service's table is handed over as is, so a positive return with an
                        // empty table means no matching rows.
                        p_dtbResult = dtbResult;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取随访记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetHistoryFollowUpRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsDisabledFollowUpRecord_VO[] p_objResultArr)
        {
            long lngRes = 0;
            //1.检查权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHandicappedManageSelectServ", "m_lngGetHistoryFollowUpRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // The query is built before the try block and lists the resident's active follow-ups
            // with the newest followupdate_dat first.
            string strSql = @"select a.seqid_int,
                                      a.inhabitantcode_chr,
                                      a.status_int,
                                      a.majordisability_chr,
                                      a.multipledisability_chr,
                                      a.disabilitydegree_chr,
                                      a.followupdate_dat,
                                      a.followupmethod_chr,
                                      a.systolicpressure_int,
                                      a.diastolicpressure_int,
                                      a.weight_int,
                                      a.heartrate_int,
                                      a.checkupother_vchr,
                                      a.rehabilitationservicecondition,
                                      a.rehabilitationserviceother,
                                      a.referralservicereason_vchr,
                                      a.referraldispositon_vchr,
                                      a.functionaltraniningnumpermon,
                                      a.functionaltraniningminpertime,
                                      a.trainingground_chr,
                                      a.trainingassessmentscore_int,
                                      a.rehabilitationgoal_chr,
                                      a.rehabilitationgoaother_vchr,
                                      a.trainingeffect_chr,
                                      a.complicance_chr,
                                      a.followupevaluation_chr,
                                      a.nextfollowupdate_dat,
                                      a.familiessignature_vchr,
                                      a.followupdoctorname_vchr 
                                  from t_cs_disabledfollowuprecord a
                                  where a.inhabitantcode_chr = ?
                                        and a.status_int = 1
                                         order by followupdate_dat desc";
            // Declared outside the try block so it is in scope across it; it is set to null once
            // it has been disposed.
            clsHRPTableService objService = null;
            try
            {

                objService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objService.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_strInhabitantCode.Trim();
                DataTable dtbSearch = null;
                lngRes = objService.lngGetDataTableWithParameters(strSql, ref dtbSearch, objParamArr);
                objService.Dispose();
                objService = null;
                objParamArr = null;
                // The array is created only when the query succeeded and returned rows; otherwise
                // the caller's array, possibly null, comes back as it was passed in.
                if (lngRes > 0 && dtbSearch.Rows.Count > 0)
                {
                    int intCount = dtbSearch.Rows.Count;
                    DataRow dr;
                    p_objResultArr = new clsDisabledFollowUpRecord_VO[intCount];
                    for (int i = 0; i < intCount; i++)
                    {
                        dr = dtbSearch.Rows[i];
                        p_objResultArr[i] = new clsDisabledFollowUpRecord_VO();
                        // seqid has no DBNull guard, unlike the other numeric columns, so a null
                        // value here throws InvalidCastException.
                        p_objResultArr[i].m_lngSEQID_INT = Convert.ToInt64(dr["seqid_int"]);
                        p_objResultArr[i].m_strINHABITANTCODE_CHR = dr["inhabitantcode_chr"].ToString().Trim();
                        p_objResultArr[i].m_intSTATUS_INT = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                        p_objResultArr[i].m_strMAJORDISABILITY_CHR = dr["majordisability_chr"].ToString().Trim();
                        p_objResultArr[i].m_strMULTIPLEDISABILITY_CHR = dr["multipledisability_chr"].ToString().Trim();
                        p_objResultArr[i].m_strDISABILITYDEGREE_CHR = dr["disabilitydegree_chr"].ToString().Trim();
                        // Null dates become DateTime.MinValue, so callers test for that value
                        // instead of null.
                        p_objResultArr[i].m_dtmFOLLOWUPDATE_DAT = dr["followupdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["followupdate_dat"]);
                        p_objResultArr[i].m_strFOLLOWUPMETHOD_CHR = dr["followupmethod_chr"].ToString().Trim();
                        // Columns named _int are read with Convert.ToSingle into the flt fields,
                        // so fractional readings are kept, and null becomes 0.
                        p_objResultArr[i].m_fltSYSTOLICPRESSURE_INT = dr["systolicpressure_int"] == DBNull.Value ? 0 : Convert.ToSingle(dr["systolicpressure_int"]);
                        p_objResultArr[i].m_fltDIASTOLICPRESSURE_INT = dr["diastolicpressure_int"] == DBNull.Value ? 0 : Convert.ToSingle(dr["diastolicpressure_int"]);
                        p_objResultArr[i].m_fltWEIGHT_INT = dr["weight_int"] == DBNull.Value ? 0 : Convert.ToSingle(dr["weight_int"]);
                        p_objResultArr[i].m_intHEARTRATE_INT = dr["heartrate_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["heartrate_int"]);
                        p_objResultArr[i].m_strCHECKUPOTHER_VCHR = dr["checkupother_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strREHABILITATIONSERVICECONDITION = dr["rehabilitationservicecondition"].ToString().Trim();
                        p_objResultArr[i].m_strREHABILITATIONSERVICEOTHER = dr["rehabilitationserviceother"].ToString().Trim();
                        p_objResultArr[i].m_strREFERRALSERVICEREASON_VCHR = dr["referralservicereason_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strREFERRALDISPOSITON_VCHR = dr["referraldispositon_vchr"].ToString().Trim();
                        p_objResultArr[i].m_intFUNCTIONALTRANININGNUMPERMON = dr["functionaltraniningnumpermon"] == DBNull.Value ? 0 : Convert.ToInt32(dr["functionaltraniningnumpermon"]);
                        p_objResultArr[i].m_fltFUNCTIONALTRANININGMINPERTIME = dr["functionaltraniningminpertime"] == DBNull.Value ? 0 : Convert.ToSingle(dr["functionaltraniningminpertime"]);
                        p_objResultArr[i].m_strTRAININGGROUND_CHR = dr["trainingground_chr"].ToString().Trim();
                        p_objResultArr[i].m_fltTRAININGASSESSMENTSCORE_INT = dr["trainingassessmentscore_int"] == DBNull.Value ? 0 : Convert.ToSingle(dr["trainingassessmentscore_int"]);
                        p_objResultArr[i].m_strREHABILITATIONGOAL_CHR = dr["rehabilitationgoal_chr"].ToString().Trim();
                        p_objResultArr[i].m_strREHABILITATIONGOAOTHER_VCHR = dr["rehabilitationgoaother_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strTRAININGEFFECT_CHR = dr["trainingeffect_chr"].ToString().Trim();
                        p_objResultArr[i].m_strCOMPLICANCE_CHR = dr["complicance_chr"].ToString().Trim();
                        p_objResultArr[i].m_strFOLLOWUPEVALUATION_CHR = dr["followupevaluation_chr"].ToString().Trim();
                        p_objResultArr[i].m_dtmNEXTFOLLOWUPDATE_DAT = dr["nextfollowupdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["nextfollowupdate_dat"]);
                        p_objResultArr[i].m_strFAMILIESSIGNATURE_VCHR = dr["familiessignature_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strFOLLOWUPDOCTORNAME_VCHR = dr["followupdoctorname_vchr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                // This catch keeps whatever lngRes held. An exception during row mapping therefore
                // returns the positive query status along with a partly filled array whose later
                // entries are null.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 取得残疾随访日期列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_strVisitDateArr"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetDisabledVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strVisitDateArr)
        {
            // Both outputs are set before the empty-code test, so a null or empty code returns 0
            // with a null array and makes no privilege check.
            p_strVisitDateArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHandicappedManageSelectServ", "m_lngGetDisabledVisitDateList");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {

                // Ascending order here, the reverse of m_lngGetHistoryFollowUpRecord, so index 0
                // is the earliest visit.
                string strSql = @"select followupdate_dat from t_cs_disabledfollowuprecord t
                                    where t.inhabitantcode_chr = ?
                                      and t.status_int = 1
                                order by t.followupdate_dat";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                {
                    IDataParameter[] objParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);

                    // The code is bound untrimmed, as in the archive read, so any padding in the
                    // argument is sent to the database as is.
                    objParams[0].Value = p_strInhabitantID;
                    DataTable dtbResult = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                    objParams = null;
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                    // This method, unlike the others, also checks the table for null before
                    // reading Rows.
                    if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        // The array is sized from the row count, so each row yields exactly one
                        // string in query order.
                        p_strVisitDateArr = new string[dtbResult.Rows.Count];
                        DataRow dr = null;
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            dr = dtbResult.Rows[i];
                            // The single selected column is formatted as a four-digit year,
                            // two-digit month and two-digit day joined by hyphens, which drops the
                            // time of day, so two visits on the same day give equal strings. A
                            // null date makes Convert.ToDateTime throw, and the catch then leaves
                            // the positive status and a partly filled array.
                            p_strVisitDateArr[i] = Convert.ToDateTime(dr[0]).ToString("yyyy-MM-dd");
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                p_strInhabitantID = null;
            }

            return lngRes;
        }

    }
}
