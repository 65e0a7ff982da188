/*
 * Looks up patient records in the t_tmp_pat_master_index and t_tmp_pat_visit tables for one
 * hjalriria ID and returns them either as a clsPatient_VO or as a DataTable. Each public method
 * takes the same path: return 0 on empty key input, check the caller's privilege through the base
 * class, build SQL with positional '?' placeholders, bind values in order through
 * clsHRPTableService, run the query, then map or reshape the result. Every query pairs each master
 * row with the visit whose visit_id is the highest for that patient within the hjalriria. It keeps
 * only master rows whose synchflag_chr is not 1; a null flag also fails that test in SQL.
 * Exceptions in the query step are logged and not rethrown, so callers read the long result and
 * the out value together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using System.Data;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// Enterprise Services settings: the component joins a caller's COM+ transaction when one
    /// exists but does not start its own, and instances are pooled. The class declares no fields,
    /// and each method keeps its state in locals.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRegisterFromMiddleTabSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Loads one patient by inpatient number (inp_no) within a hjalriria. It returns 0 for an
        /// empty number, the privilege result if that is not positive, and otherwise the query's
        /// result code. The VO is filled only when that code is positive and a row came back.
        /// AutoComplete votes to commit on a normal return; exceptions inside the try are caught
        /// here and do not escape.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientByInPateitID(IPrincipal p_objPrincipal, string p_strInPatientID, out clsPatient_VO p_objPatientVO, string p_strHjalririaID)
        {
            // The out value is cleared first, so every exit, including the early returns, leaves
            // it null unless a row is mapped.
            p_objPatientVO = null;
            long IntResult = 0;
            // An empty or null number returns 0 before the privilege check, so no rights lookup
            // runs and nothing is logged.
            if (string.IsNullOrEmpty(p_strInPatientID))
            {
                return IntResult;
            }

            // The privilege is checked under the class's full type name and the reflected name of
            // this method, so renaming the method changes which rights entry is consulted.
            IntResult = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (IntResult <= 0) { return IntResult; }

            clsHRPTableService objHRPSvc = null;
            try
            {

                objHRPSvc = new clsHRPTableService();

                // The inner query keeps the master rows with this inp_no, attaches each patient's
                // highest-numbered visit, and orders by that visit's admission time, newest first;
                // the outer rownum = 1 keeps the first row. For example, visits 1, 2 and 3 give
                // inpatientcount 3, and insurance_no comes from visit 3. A patient with no visit
                // in this hjalriria still matches, with null visit columns.
                string strSQLCommText = @"select inpatientid,
                                           patientname,
                                           sex,
                                           birthdat,
                                           birth_place,
                                           citizenship,
                                           nation,
                                           idcard,
                                           identity,
                                           charge_type,
                                           mailing_address,
                                           zip_code,
                                           phone_number_home,
                                           next_of_kin,
                                           relationship,
                                           next_of_kin_addr,
                                           next_of_kin_phone,
                                           insurance_no,
                                           inpatientcount,hjalririaid_chr
                                      from (select t.inp_no as inpatientid,
                                                   t.name as patientname,
                                                   t.sex,
                                                   t.date_of_birth birthdat,
                                                   t.birth_place,
                                                   t.citizenship,
                                                   t.nation,
                                                   t.id_no as idcard,
                                                   t.identity,
                                                   t.charge_type,
                                                   t.mailing_address,
                                                   t.zip_code,
                                                   t.phone_number_home,
                                                   t.next_of_kin,
                                                   t.relationship,
                                                   t.next_of_kin_addr,
                                                   t.next_of_kin_phone,
                                                   d.insurance_no,
                                                   c.inpatientcount,t.hjalririaid_chr
                                              from t_tmp_pat_master_index t
                                              left outer join (select b.patient_id,
                                                                     max(b.visit_id) as inpatientcount
                                                                from t_tmp_pat_visit b where b.hjalririaid_chr=?
                                                               group by b.patient_id) c on c.patient_id =
                                                                                           t.patient_id
                                              left outer join t_tmp_pat_visit d on t.patient_id = d.patient_id
                                                                               and d.visit_id = c.inpatientcount and d.hjalririaid_chr=?
                                             where t.synchflag_chr != 1
and t.hjalririaid_chr=?
                                               and t.inp_no = ?
                                             order by d.admission_date_time desc)
                                     where rownum = 1";

                // Placeholders are positional, so values must follow their order in the text:
                // visit subquery hjalriria, joined visit hjalriria, master hjalriria, then the
                // filter.
                IDataParameter[] objsqlparams = null;
                // Exactly four parameters are created, one per '?' in the text. Adding a
                // placeholder means raising this count and binding the new value at its position.
                objHRPSvc.CreateDatabaseParameter(4, ref objsqlparams);

                objsqlparams[0].Value = p_strHjalririaID;
                objsqlparams[1].Value = p_strHjalririaID;
                objsqlparams[2].Value = p_strHjalririaID;
                objsqlparams[3].Value = p_strInPatientID;

                DataTable objResultTable = null;
                // The query fills objResultTable through ref, and its return code replaces the
                // privilege result, so from here IntResult reflects the query alone.
                IntResult = objHRPSvc.lngGetDataTableWithParameters(strSQLCommText, ref objResultTable, objsqlparams);
                // The service is disposed before mapping; the mapping below only reads the
                // DataTable.
                objHRPSvc.Dispose();
                // Zero rows leaves the VO null while IntResult may still be positive, so callers
                // must test the VO as well as the return code.
                if (IntResult > 0 && objResultTable != null && objResultTable.Rows.Count > 0)
                {
                    DataRow objRow = objResultTable.Rows[0];
                    p_objPatientVO = new clsPatient_VO();
                    // ToString on DBNull gives an empty string, so null columns become empty
                    // strings here instead of throwing.
                    p_objPatientVO.m_strINPATIENTID_CHR = objRow["inpatientid"].ToString().Trim();
                    p_objPatientVO.m_strNAME_VCHR = objRow["patientname"].ToString().Trim();
                    p_objPatientVO.m_strSEX_CHR = objRow["sex"].ToString().Trim();
                    // Birth date is the one column tested for DBNull before conversion. It is
                    // rendered as four-digit year, two-digit month and two-digit day joined by
                    // hyphens, and a null date becomes an empty string.
                    p_objPatientVO.m_strBIRTH_DAT = objRow["birthdat"] != DBNull.Value ? Convert.ToDateTime(objRow["birthdat"]).ToString("yyyy-MM-dd") : "";
                    p_objPatientVO.m_strBIRTHPLACE_VCHR = objRow["birth_place"].ToString().Trim();
                    p_objPatientVO.m_strNATIONALITY_VCHR = objRow["citizenship"].ToString().Trim();
                    p_objPatientVO.m_strRACE_VCHR = objRow["nation"].ToString().Trim();
                    p_objPatientVO.m_strIDCARD_CHR = objRow["idcard"].ToString().Trim();
                    p_objPatientVO.strPatType = objRow["identity"].ToString().Trim();
                    p_objPatientVO.m_strPAYTYPEID_CHR = objRow["charge_type"].ToString().Trim();
                    p_objPatientVO.m_strHOMEADDRESS_VCHR = objRow["mailing_address"].ToString().Trim(); ;
                    p_objPatientVO.m_strHOMEPC_CHR = objRow["zip_code"].ToString().Trim();
                    p_objPatientVO.m_strHOMEPHONE_VCHR = objRow["phone_number_home"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONFIRSTNAME_VCHR = objRow["next_of_kin"].ToString().Trim();
                    p_objPatientVO.m_strPATIENTRELATION_VCHR = objRow["relationship"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONADDRESS_VCHR = objRow["next_of_kin_addr"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONPHONE_VCHR = objRow["next_of_kin_phone"].ToString().Trim();
                    p_objPatientVO.m_strINSURANCEID_VCHR = objRow["insurance_no"].ToString().Trim();
                    // m_intOPTIMES_INT receives the highest visit_id. When it is null the text is
                    // empty, TryParse fails and writes 0 into the field.
                    int.TryParse(objRow["inpatientcount"].ToString(), out p_objPatientVO.m_intOPTIMES_INT);
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. IntResult keeps whatever it held at that
                // moment, which can be the positive privilege result, and the VO may be null or
                // partly filled if mapping had begun.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                objHRPSvc = null;
                p_strInPatientID = null;
            }

            return IntResult;
        }

        /// <summary>
        /// Loads one patient by patient_id within a hjalriria, with the same early return,
        /// privilege gate, return codes and field mapping as the inpatient-number lookup. This
        /// query has no rownum limit and no ORDER BY. If several master rows share the patient_id,
        /// the mapped row is whichever one the database returns first.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientByPateitID(IPrincipal p_objPrincipal, string p_strPatientID, out clsPatient_VO p_objPatientVO, string p_strHjalririaID)
        {
            p_objPatientVO = null;
            long IntResult = 0;
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                return IntResult;
            }

            // This privilege check passes a literal method-name string instead of the reflected
            // name, so the rights entry must match that string exactly.
            IntResult = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetPatientBPateitID");
            if (IntResult <= 0) { return IntResult; }

            clsHRPTableService objHRPSvc = null;
            try
            {

                objHRPSvc = new clsHRPTableService();

                // Here inpatientcount is d.visit_id, the joined visit's own number. It equals the
                // patient's highest visit_id in the hjalriria when that visit row exists, and it
                // is null when the patient has no visit there.
                string strSQLCommText = @"select t.inp_no as inpatientid,
                                            t.name as patientname,
                                            t.sex,
                                            t.date_of_birth birthdat,
                                            t.birth_place,
                                            t.citizenship,
                                            t.nation,
                                            t.id_no as idcard,
                                            t.identity,
                                            t.charge_type,
                                            t.mailing_address,
                                            t.zip_code,
                                            t.phone_number_home,
                                            t.next_of_kin,
                                            t.relationship,
                                            t.next_of_kin_addr,
                                            t.next_of_kin_phone,
                                            d.insurance_no,
                                            d.admission_date_time,
                                            d.visit_id as inpatientcount,t.hjalririaid_chr
                                        from t_tmp_pat_master_index t
                                        left outer join (select b.patient_id, max(b.visit_id) as inpatientcount
                                                            from t_tmp_pat_visit b where b.hjalririaid_chr=? 
                                                        group by b.patient_id) c on c.patient_id = t.patient_id
                                        left outer join t_tmp_pat_visit d on t.patient_id = d.patient_id
                                                                        and d.visit_id = c.inpatientcount and d.hjalririaid_chr=? 

                                        where t.synchflag_chr != 1
and t.hjalririaid_chr=?
                                        and t.patient_id = ?";

                IDataParameter[] objsqlparams = null;
                objHRPSvc.CreateDatabaseParameter(4, ref objsqlparams);

                // Same positional order as above: three hjalriria IDs, then the patient number.
                objsqlparams[0].Value = p_strHjalririaID;
                objsqlparams[1].Value = p_strHjalririaID;
                objsqlparams[2].Value = p_strHjalririaID;
                objsqlparams[3].Value = p_strPatientID;

                DataTable objResultTable = null;
                IntResult = objHRPSvc.lngGetDataTableWithParameters(strSQLCommText, ref objResultTable, objsqlparams);
                objHRPSvc.Dispose();
                // As in the inpatient lookup, zero rows returns the query's code with a null VO.
                if (IntResult > 0 && objResultTable != null && objResultTable.Rows.Count > 0)
                {
                    DataRow objRow = objResultTable.Rows[0];
                    p_objPatientVO = new clsPatient_VO();
                    p_objPatientVO.m_strINPATIENTID_CHR = objRow["inpatientid"].ToString().Trim();
                    p_objPatientVO.m_strNAME_VCHR = objRow["patientname"].ToString().Trim();
                    p_objPatientVO.m_strSEX_CHR = objRow["sex"].ToString().Trim();
                    p_objPatientVO.m_strBIRTH_DAT = objRow["birthdat"] != DBNull.Value ? Convert.ToDateTime(objRow["birthdat"]).ToString("yyyy-MM-dd") : "";
                    p_objPatientVO.m_strBIRTHPLACE_VCHR = objRow["birth_place"].ToString().Trim();
                    p_objPatientVO.m_strNATIONALITY_VCHR = objRow["citizenship"].ToString().Trim();
                    p_objPatientVO.m_strRACE_VCHR = objRow["nation"].ToString().Trim();
                    p_objPatientVO.m_strIDCARD_CHR = objRow["idcard"].ToString().Trim();
                    p_objPatientVO.strPatType = objRow["identity"].ToString().Trim();
                    p_objPatientVO.m_strPAYTYPEID_CHR = objRow["charge_type"].ToString().Trim();
                    p_objPatientVO.m_strHOMEADDRESS_VCHR = objRow["mailing_address"].ToString().Trim(); ;
                    p_objPatientVO.m_strHOMEPC_CHR = objRow["zip_code"].ToString().Trim();
                    p_objPatientVO.m_strHOMEPHONE_VCHR = objRow["phone_number_home"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONFIRSTNAME_VCHR = objRow["next_of_kin"].ToString().Trim();
                    p_objPatientVO.m_strPATIENTRELATION_VCHR = objRow["relationship"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONADDRESS_VCHR = objRow["next_of_kin_addr"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONPHONE_VCHR = objRow["next_of_kin_phone"].ToString().Trim();
                    p_objPatientVO.m_strINSURANCEID_VCHR = objRow["insurance_no"].ToString().Trim();
                    // A patient without a visit row gets 0 here, because TryParse fails on the
                    // empty string produced from DBNull.
                    int.TryParse(objRow["inpatientcount"].ToString(), out p_objPatientVO.m_intOPTIMES_INT);
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, and the returned code is whatever
                // IntResult held when it was thrown.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                objHRPSvc = null;
                p_strPatientID = null;
            }

            return IntResult;
        }

        /// <summary>
        /// Searches master rows by name and sex within a hjalriria, optionally narrowed by a
        /// birth-date range. It returns a DataTable shaped like registration rows, with constants
        /// such as pstatus_int 1000, feestatus_int 3 and inpatientnotype_int 1, and empty strings
        /// for registerid_chr, deptname_vchr, code_chr and patientcardid_chr. Every matching row is
        /// returned, not only the first.
        /// </summary>
        [AutoComplete]
        public long m_lngQuertPatientByNameAndSex(IPrincipal p_objPrincipal, string p_strName, string p_strSex, bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth, out DataTable p_dtResult, string p_strHjalririaID)
        {
            p_dtResult = null;
            long IntResult = 0;
            // Both name and sex are required; if either is empty the method returns 0 with a null
            // table, before any rights lookup.
            if (string.IsNullOrEmpty(p_strName) || string.IsNullOrEmpty(p_strSex))
            {
                return IntResult;
            }

            IntResult = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (IntResult <= 0) { return IntResult; }

            clsHRPTableService objHRPSvc = null;
            try
            {

                objHRPSvc = new clsHRPTableService();

                // Each row joins the patient's highest-numbered visit in the hjalriria for
                // visit_id, admission time (rysj), discharge time (cysj) and service_agency.
                // Patients without a visit there come back with those columns null.
                string strSQLCommText = @"select '' as registerid_chr,
                                           b.patient_id as patientid_chr,
                                           b.inp_no as inpatientid_chr,
                                           1000 as pstatus_int,
                                           c.visit_id as inpatientcount_int,
                                           3 as feestatus_int,
                                           b.name as lastname_vchr,
                                           b.sex as sex_chr,
                                           b.date_of_birth as birth_dat,
                                           b.id_no as idcard_chr,
                                           c.admission_date_time as rysj,
                                           '' as deptname_vchr,
                                           '' as code_chr,
                                           discharge_date_time as cysj,
                                           1 as inpatientnotype_int,
                                           b.mailing_address as homeaddress_vchr,
                                           c.service_agency as employer_vchr,
                                           '' as patientcardid_chr
                                      from t_tmp_pat_master_index b
                                      left outer join (select t.patient_id, max(t.visit_id) as inpatientcount
                                                         from t_tmp_pat_visit t where t.hjalririaid_chr=?
                                                        group by t.patient_id) d on d.patient_id = b.patient_id
                                      left outer join t_tmp_pat_visit c on b.patient_id = c.patient_id
                                                                       and c.visit_id = d.inpatientcount and c.hjalririaid_chr=?
                                     where b.synchflag_chr != 1
and b.hjalririaid_chr=?
                                       and b.name like ?
                                       and b.sex = ?";

                // With p_blnIsMatch the name becomes a prefix pattern, so "Ab" turns into "Ab%"
                // and matches any name starting with Ab. Without it the raw value goes to LIKE,
                // which matches exactly unless the caller included wildcards.
                if (p_blnIsMatch)
                {
                    p_strName = p_strName + "%";
                }

                // Three hjalriria IDs plus name and sex. The birth range counts only when both ends
                // are given; if only one end is supplied, it is ignored and the count stays 5.
                int intVarCount = 5; //5个参数

                if (!string.IsNullOrEmpty(p_strStartBirth) && !string.IsNullOrEmpty(p_strEndBirth))
                {
                    // The range clause goes after the sex filter, so its two placeholders take
                    // parameter positions 5 and 6. BETWEEN includes both end dates.
                    strSQLCommText = strSQLCommText + " and b.date_of_birth between ? and ?";
                    intVarCount = 7;
                }

                IDataParameter[] objsqlparams = null;
                objHRPSvc.CreateDatabaseParameter(intVarCount, ref objsqlparams);

                // The three hjalriria IDs fill the placeholders for the visit subquery, the visit
                // join and the master table, in that order.
                objsqlparams[0].Value = p_strHjalririaID;
                objsqlparams[1].Value = p_strHjalririaID;
                objsqlparams[2].Value = p_strHjalririaID;
                objsqlparams[3].Value = p_strName;
                objsqlparams[4].Value = p_strSex;

                if (intVarCount == 7) //赋值时间数组
                {
                    // Both ends are typed DateTime and parsed with Convert.ToDateTime, which uses
                    // the current culture. A string it cannot parse throws, the catch logs it, and
                    // p_dtResult stays null.
                    objsqlparams[5].DbType = DbType.DateTime;
                    objsqlparams[5].Value = Convert.ToDateTime(p_strStartBirth);
                    objsqlparams[6].DbType = DbType.DateTime;
                    objsqlparams[6].Value = Convert.ToDateTime(p_strEndBirth);
                }

                // The result is written straight into the out parameter.
                IntResult = objHRPSvc.lngGetDataTableWithParameters(strSQLCommText, ref p_dtResult, objsqlparams);
                objHRPSvc.Dispose();

                if (IntResult > 0 && p_dtResult != null)
                {
                    // inpatientcount_int and pstatus_int are turned into decimal so callers see
                    // the same type whether or not rows came back. With no rows, DataType can
                    // simply be reassigned, because ADO.NET refuses that change only once a column
                    // holds data.
                    if (p_dtResult.Rows.Count <= 0)
                    {
                        p_dtResult.Columns["inpatientcount_int"].DataType = typeof(decimal);
                        p_dtResult.Columns["pstatus_int"].DataType = typeof(decimal);
                    }
                    else
                    {
                        // With rows present the type cannot change in place. Values are copied
                        // into new decimal columns, the originals are removed, and the new columns
                        // take the old names. The renamed pair ends up last in the column order,
                        // so any code that reads them by ordinal sees positions that differ from
                        // the select list.
                        p_dtResult.Columns.Add("inpatientcount", typeof(decimal)); //增加一列decimal
                        p_dtResult.Columns.Add("pstatus", typeof(decimal)); //增加一列decimal

                        //重新给增加列赋值
                        DataRow objRow = null;
                        decimal decValue = 0;
                        for (int i = 0; i < p_dtResult.Rows.Count; i++)
                        {
                            objRow = p_dtResult.Rows[i];
                            // TryParse writes 0 into decValue when it fails, so a null visit_id
                            // becomes 0 instead of repeating the previous row's value. pstatus_int
                            // comes from the SQL constant 1000 and becomes 1000 as a decimal.
                            decimal.TryParse(objRow["inpatientcount_int"].ToString(), out decValue);
                            objRow["inpatientcount"] = decValue;
                            decimal.TryParse(objRow["pstatus_int"].ToString(), out decValue);
                            objRow["pstatus"] = decValue;
                        }

                        //删除原列
                        p_dtResult.Columns.Remove("inpatientcount_int");
                        p_dtResult.Columns.Remove("pstatus_int");

                        //改变新列列名为原列名
                        p_dtResult.Columns["inpatientcount"].ColumnName = "inpatientcount_int";
                        p_dtResult.Columns["pstatus"].ColumnName = "pstatus_int";
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. A date parse failure or a column error
                // during reshaping ends here, and p_dtResult is left as it stood when the error
                // occurred.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                objHRPSvc = null;
                p_strName = null;
                p_strSex = null;
            }

            return IntResult;
        }

        /// <summary>
        /// Searches master rows by any mix of inpatient number, name, sex and ID card within a
        /// hjalriria, returning the same registration-shaped columns as the name-and-sex search.
        /// Unlike that search, the numeric columns are returned as the query produced them, without
        /// decimal conversion. The name goes to LIKE exactly as given, with no % appended, so
        /// partial matching depends on wildcards supplied by the caller.
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPatientByCondition(IPrincipal p_objPrincipal, string p_strInPatientID, string p_strName, string p_strSex, string p_strIdCard, out DataTable p_dtResult, string p_strHjalririaID)
        {
            p_dtResult = null;
            long IntResult = 0;
            // At least one filter is required. Otherwise 0 is returned with no query, so the whole
            // hjalriria is never listed.
            if (string.IsNullOrEmpty(p_strInPatientID) && string.IsNullOrEmpty(p_strName) && string.IsNullOrEmpty(p_strSex) && string.IsNullOrEmpty(p_strIdCard))
            {
                return IntResult;
            }

            IntResult = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (IntResult <= 0) { return IntResult; }

            clsHRPTableService objHRPSvc = null;
            try
            {
                StringBuilder objSqlBuilder = new StringBuilder(512);
                objSqlBuilder.Append(@"select '' as registerid_chr,
                                           b.patient_id as patientid_chr,
                                           b.inp_no as inpatientid_chr,
                                           1000 as pstatus_int,
                                           c.visit_id as inpatientcount_int,
                                           3 as feestatus_int,
                                           b.name as lastname_vchr,
                                           b.sex as sex_chr,
                                           b.date_of_birth as birth_dat,
                                           b.id_no as idcard_chr,
                                           c.admission_date_time as rysj,
                                           '' as deptname_vchr,
                                           '' as code_chr,
                                           discharge_date_time as cysj,
                                           1 as inpatientnotype_int,
                                           b.mailing_address as homeaddress_vchr,
                                           c.service_agency as employer_vchr,
                                           '' as patientcardid_chr
                                      from t_tmp_pat_master_index b
                                      left outer join (select t.patient_id, max(t.visit_id) as inpatientcount
                                                         from t_tmp_pat_visit t where t.hjalririaid_chr=? 
                                                        group by t.patient_id) d on d.patient_id = b.patient_id
                                      left outer join t_tmp_pat_visit c on b.patient_id = c.patient_id
                                                                       and c.visit_id = d.inpatientcount and c.hjalririaid_chr=? 
                                     where b.synchflag_chr != 1 and b.hjalririaid_chr=?");

                // SQL text and values are built in step with each other. Each optional filter
                // appends one '?' clause and adds its value to this list, so list order matches
                // placeholder order. The first three entries fill the hjalriria placeholders in
                // the fixed text.
                List<string> objWhereList = new List<string>();
                objWhereList.Add(p_strHjalririaID);
                objWhereList.Add(p_strHjalririaID);
                objWhereList.Add(p_strHjalririaID);

                // Example: with a name and an ID card given and the rest empty, the text gains
                // "and b.name like ?" and then "and b.id_no = ?". The list then holds three
                // hjalriria IDs, the name and the ID card, five values in all.
                if (!string.IsNullOrEmpty(p_strInPatientID))
                {
                    objSqlBuilder.Append(Environment.NewLine);
                    objSqlBuilder.Append("   and b.inp_no = ?");
                    objWhereList.Add(p_strInPatientID);
                }

                if (!string.IsNullOrEmpty(p_strName))
                {
                    objSqlBuilder.Append(Environment.NewLine);
                    objSqlBuilder.Append("   and b.name like ?");
                    objWhereList.Add(p_strName);
                }

                if (!string.IsNullOrEmpty(p_strSex))
                {
                    objSqlBuilder.Append(Environment.NewLine);
                    objSqlBuilder.Append("   and b.sex = ?");
                    objWhereList.Add(p_strSex);
                }

                if (!string.IsNullOrEmpty(p_strIdCard))
                {
                    objSqlBuilder.Append(Environment.NewLine);
                    objSqlBuilder.Append("   and b.id_no = ?");
                    objWhereList.Add(p_strIdCard);
                }

                IDataParameter[] objsqlparams = null;
                objHRPSvc = new clsHRPTableService();
                // The parameter count comes from the list, so it runs from four (one filter) to
                // seven (all four filters).
                objHRPSvc.CreateDatabaseParameter(objWhereList.Count, ref objsqlparams);

                // Every value is bound as a string, including the hjalriria ID.
                for (int i = 0; i < objWhereList.Count; i++)
                {
                    objsqlparams[i].Value = objWhereList[i];
                }

                // The query result goes straight into the out table, and IntResult becomes the
                // query's return code.
                IntResult = objHRPSvc.lngGetDataTableWithParameters(objSqlBuilder.ToString(), ref p_dtResult, objsqlparams);
                objHRPSvc.Dispose();

                objsqlparams = null;
                objSqlBuilder = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, and the method returns whatever IntResult
                // held when it was thrown.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                objHRPSvc = null;
                p_strInPatientID = null;
                p_strName = null;
                p_strSex = null;
                p_strIdCard = null;
            }

            return IntResult;
        }
    }
}
