/*
 * Serves inpatient registration lookups for a middle tier: a recent-discharge notice with
 * diagnosis, patient search by optional filters (optionally merged with a second register source),
 * the ward list an employee may see, a patient's active registration, and the beds of a nursing
 * unit with their occupants. Every public method first calls m_lngCheckCallPrivilege and returns
 * early when that result signals refusal, although the cut-off differs between methods (<= 0 or <
 * 0). Each then builds SQL with positional "?" markers, fills them through clsHRPTableService and
 * maps the returned DataTable into out parameters or value objects. Exceptions are logged through
 * clsLogText and not rethrown, so the returned long is whatever code was last assigned.
 * m_lngQueryPatientByConditionAll calls m_lngQueryPatientByCondition and then appends rows from
 * clsRegisterFromMiddleTabSvc.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;
namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 根据相关信息查询当前病人最近一次的住院诊断信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strMessage"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngQueryLastInHjalririaAndOutDiagnose(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strMessage, string p_strHjalririaID)
        {
            // The message starts as null, so callers get null whenever no recent-discharge notice
            // applies, including on the early returns.
            p_strMessage = null;
            long lngRes = 0;
            // An empty patient ID returns 0 with no privilege check and no query.
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                return lngRes;
            }
            // Any non-positive privilege result is passed straight back to the caller as the
            // return code.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngQueryLastInHjalririaAndOutDiagnose");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            clsHRPTableService objHRPSvc = null;
            try
            {
                // MinValue stands for a missing discharge date. It makes the 15-day comparison
                // below fail, so no notice is built.
                DateTime dtOutHjalriria = DateTime.MinValue;
                // The subquery finds the patient's highest admission count among rows with
                // status_int 1 and pstatus_int 3, and the outer query keeps registrations at that
                // count. The inner join on the leave table means a registration with no active
                // leave row gives no result. The same patient ID fills both "?" markers.
                string strSql = @"select t.registerid_chr,
                                           t.inpatientcount_int,
                                           t.inpatient_dat,
                                           a.outhjalriria_dat,
                                           a.ins_diagnose_vchr,
                                           a.diagnose_vchr
                                      from t_opr_bih_register t
                                     inner join t_opr_bih_leave a on a.registerid_chr = t.registerid_chr
                                                                 and a.status_int = 1
                                     where t.status_int = 1
                                       and t.pstatus_int = 3
                                       and t.patientid_chr = ?
                                       and t.inpatientcount_int =
                                           (select max(a.inpatientcount_int)
                                              from t_opr_bih_register a
                                             where a.status_int = 1
                                               and a.pstatus_int = 3
                                               and a.patientid_chr = ?)";
                IDataParameter[] objParam = null;
                objHRPSvc = new clsHRPTableService();
                // Two positional parameters are created: the first for the outer patientid_chr,
                // the second for the subquery. Both receive the same value.
                objHRPSvc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strPatientID;
                objParam[1].Value = p_strPatientID;
                DataTable dtResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtResult, objParam);
                // Only the first row is read. The SQL has no ORDER BY, so if several rows match,
                // which one comes first depends on the database.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    // A null discharge date becomes MinValue rather than throwing in
                    // Convert.ToDateTime.
                    dtOutHjalriria = dtResult.Rows[0]["outhjalriria_dat"] != DBNull.Value ? Convert.ToDateTime(dtResult.Rows[0]["outhjalriria_dat"]) : DateTime.MinValue;
                    // Both dates are cut to midnight by formatting to the short date string and
                    // parsing back, so only whole calendar days count. Discharge on day D at 23:50
                    // and now on D+15 at 08:00 gives 15, so the notice is built; D+16 gives 16 and
                    // none is built. MinValue gives a huge day count and is skipped. A discharge
                    // date later than today gives a negative count, which passes.
                    if ((Convert.ToDateTime(this.m_dtGetCurrentDateTime().ToShortDateString() + " 00:00:00") - Convert.ToDateTime(dtOutHjalriria.ToShortDateString() + " 00:00:00")).Days <= 15)
                    {
                        p_strMessage = "该病人上次出院时间：" + dtOutHjalriria.ToString("yyyy-MM-dd HH:mm");
                        // The insurance diagnosis is preferred. The general diagnosis column is
                        // used only when the insurance one is empty after trimming.
                        string strDiagnoseName = dtResult.Rows[0]["ins_diagnose_vchr"].ToString().Trim();
                        if (string.IsNullOrEmpty(strDiagnoseName))
                        {
                            strDiagnoseName = dtResult.Rows[0]["diagnose_vchr"].ToString().Trim();
                        }
                        // The diagnosis clause is appended only when one of the two columns had
                        // text, so the message may carry just the discharge time.
                        if (!string.IsNullOrEmpty(strDiagnoseName))
                        {
                            p_strMessage += "； 出院诊断为：" + strDiagnoseName;
                        }
                    }
                }
                else
                {
                    // A failed query, a null table or zero rows all clear the message. The query's
                    // own code is returned, and that code can be positive when the result was
                    // simply empty.
                    p_strMessage = null;
                    return lngRes;
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. lngRes keeps its last value, which can be
                // the positive query code even if the notice was only partly built.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                // These assignments only clear locals and by-value parameters, so nothing outside
                // the method is affected.
                objHRPSvc = null;
                p_strPatientID = null;
            }
            // Returns the privilege code or the query code, whichever was assigned last.
            return lngRes;
        }
        /// <summary>
        /// 条件查询在院病人相关信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInPatientID"></param>
        /// <param name="p_strName"></param>
        /// <param name="p_strSex"></param>
        /// <param name="p_strIDCard"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngQueryPatientByCondition(IPrincipal p_objPrincipal, string p_strInPatientID, string p_strName, string p_strSex, string p_strIDCard, out DataTable p_dtResult, string p_strHjalririaID)
        {
            // The output table stays null on every early return and whenever the query does not
            // assign it.
            p_dtResult = null;
            long lngRes = 0;
            // At least one of the four filters is required. The hjalriria ID alone does not count,
            // and with no filters the method returns 0 and a null table without querying.
            if (string.IsNullOrEmpty(p_strInPatientID) && string.IsNullOrEmpty(p_strName) && string.IsNullOrEmpty(p_strSex) && string.IsNullOrEmpty(p_strIDCard))
            {
                return lngRes;
            }

            // Any non-positive privilege result is returned as is, and the output table stays
            // null.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngQueryPatientByCondition");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            clsHRPTableService objHRPSvc = null;
            try
            {
                StringBuilder sbSql = new StringBuilder(512);
                // The base query keeps registrations with status_int 1 in the given hjalriria that
                // have a detail row. The leave, bed, department and patient card tables are left
                // outer joined, so their columns may be null. A patient with several card rows in
                // the same hjalriria appears once per card.
                sbSql.Append(@"select a.registerid_chr,
       a.patientid_chr,
       a.inpatientid_chr,
       a.pstatus_int,
       a.inpatientcount_int,
       a.feestatus_int,
       b.lastname_vchr,
       b.sex_chr,
       b.birth_dat,
       b.idcard_chr,
       a.inpatient_dat as rysj,
       e.deptname_vchr,
       d.code_chr,
       c.outhjalriria_dat as cysj,
       a.inpatientnotype_int,
       b.homeaddress_vchr,
       b.employer_vchr,
       f.patientcardid_chr
  from t_opr_bih_register a
 inner join t_opr_bih_registerdetail b on a.registerid_chr =
                                          b.registerid_chr
  left outer join t_opr_bih_leave c on a.registerid_chr = c.registerid_chr
                                   and c.status_int = 1
  left outer join t_bse_bed d on d.bihregisterid_chr = a.registerid_chr
                             and a.bedid_chr = d.bedid_chr
  left outer join t_bse_deptdesc e on d.areaid_chr = e.deptid_chr and a.hjalririaid_chr=e.hjalririaid_chr 
  left outer join t_bse_patientcard f on a.patientid_chr = f.patientid_chr and a.hjalririaid_chr=f.hjalririaid_chr
 where a.status_int = 1 and a.hjalririaid_chr=?
   and a.hjalririaid_chr=b.hjalririaid_chr 
");
                // Placeholders are positional, so values must be added in the same order as the
                // "?" clauses are appended. The hjalriria ID is always first, and filters follow in
                // the order inpatient ID, name, sex, ID card.
                List<string> objWherelist = new List<string>();
                objWherelist.Add(p_strHjalririaID);
                if (!string.IsNullOrEmpty(p_strInPatientID))
                {
                    sbSql.Append(Environment.NewLine);
                    sbSql.Append("   and a.inpatientid_chr = ?");
                    objWherelist.Add(p_strInPatientID);
                }
                if (!string.IsNullOrEmpty(p_strName))
                {
                    sbSql.Append(Environment.NewLine);
                    // The name is bound exactly as passed to a LIKE clause. Partial matching
                    // depends on the caller including wildcard characters; without them it acts as
                    // an equality test.
                    sbSql.Append("   and b.lastname_vchr like ?");
                    objWherelist.Add(p_strName);
                }
                if (!string.IsNullOrEmpty(p_strSex))
                {
                    sbSql.Append(Environment.NewLine);
                    sbSql.Append("   and b.sex_chr = ?");
                    objWherelist.Add(p_strSex);
                }
                if (!string.IsNullOrEmpty(p_strIDCard))
                {
                    sbSql.Append(Environment.NewLine);
                    sbSql.Append("   and b.idcard_chr = ?");
                    objWherelist.Add(p_strIDCard);
                }
                IDataParameter[] objParam = null;
                objHRPSvc = new clsHRPTableService();
                // The parameter count follows the filters actually used. It ranges from 1
                // (hjalriria only, which the early return prevents) to 5.
                objHRPSvc.CreateDatabaseParameter(objWherelist.Count, out objParam);
                for (int i = 0; i < objWherelist.Count; i++)
                {
                    // Value i goes to marker i. This works only because the list was filled in the
                    // same order the clauses were appended.
                    objParam[i].Value = objWherelist[i];
                }
                // The query writes straight into the out table, so a failure inside the service
                // decides what the caller receives.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sbSql.ToString(), out p_dtResult, objParam);

                // The service is disposed only on this success path. The finally block just drops
                // the reference.
                objHRPSvc.Dispose();
                objParam = null;
                sbSql = null; 
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed. lngRes keeps the privilege result if the
                // failure happened before the query returned.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                objHRPSvc = null;
                p_strInPatientID = null; p_strName = null;
                p_strSex = null; p_strIDCard = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 条件查询在院病人并联查询配出病人是否展现
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_blnAll"></param>
        /// <param name="p_strInPatientID"></param>
        /// <param name="p_strName"></param>
        /// <param name="p_strSex"></param>
        /// <param name="p_strIDCard"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngQueryPatientByConditionAll(IPrincipal p_objPrincipal, bool p_blnAll, string p_strInPatientID, string p_strName, string p_strSex, string p_strIDCard, out DataTable p_dtResult, string p_strHjalririaID)
        {
            // As in the single-source search, the output stays null on the early returns.
            p_dtResult = null;
            long lngRes = 0;
            // The same four-filter rule applies here, so an all-empty call returns 0 before either
            // source is queried.
            if (string.IsNullOrEmpty(p_strInPatientID) && string.IsNullOrEmpty(p_strName) && string.IsNullOrEmpty(p_strSex) && string.IsNullOrEmpty(p_strIDCard))
            {
                return lngRes;
            }

            // This method checks its own privilege entry first and returns any non-positive result
            // unchanged.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngQueryPatientByConditionAll");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // The first query reuses the same filters and hjalriria. The privilege check runs again
            // inside that call under its own method name.
            lngRes = m_lngQueryPatientByCondition(p_objPrincipal, p_strInPatientID, p_strName, p_strSex, p_strIDCard, out p_dtResult, p_strHjalririaID);
            // A non-positive first result votes to abort the COM+ transaction but does not return.
            // The second source is still queried when p_blnAll is true.
            if (lngRes <= 0)
            {
                ContextUtil.SetAbort();
            }
            // When p_blnAll is false, the return code and the table come only from the first
            // query.
            if (p_blnAll)
            {
                DataTable dtResult = null;
                // The second source gets the same filters, hjalriria and principal as the first
                // query.
                clsRegisterFromMiddleTabSvc objSvc = new clsRegisterFromMiddleTabSvc();
                lngRes = objSvc.m_lngQueryPatientByCondition(p_objPrincipal, p_strInPatientID, p_strName, p_strSex, p_strIDCard, out dtResult, p_strHjalririaID);
                // Rows are merged only when the second call succeeds and returns a table. Its code
                // then replaces the first query's code as the return value, even if the first
                // query failed.
                if (lngRes > 0 && dtResult != null)
                {
                    if (p_dtResult == null)
                    {
                        // Clone copies only the column structure, so rows from the second source
                        // fill an empty table with that source's own schema.
                        p_dtResult = dtResult.Clone();
                    }
                    DataRow dr = null;
                    DataRow row = null;
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        // Rows from the other source are copied field by field into the schema of
                        // the first result, or of the other source when the first gave no table.
                        // That source must return every column named here, or
                        // the indexer throws.
                        row = p_dtResult.NewRow();
                        dr = dtResult.Rows[i];
                        row["registerid_chr"] = dr["registerid_chr"];
                        row["patientid_chr"] = dr["patientid_chr"];
                        row["inpatientid_chr"] = dr["inpatientid_chr"];
                        row["pstatus_int"] = dr["pstatus_int"];
                        row["inpatientcount_int"] = dr["inpatientcount_int"];
                        row["feestatus_int"] = dr["feestatus_int"];
                        row["lastname_vchr"] = dr["lastname_vchr"];
                        row["sex_chr"] = dr["sex_chr"];
                        row["birth_dat"] = dr["birth_dat"];
                        row["idcard_chr"] = dr["idcard_chr"];
                        row["rysj"] = dr["rysj"];
                        row["deptname_vchr"] = dr["deptname_vchr"];
                        row["code_chr"] = dr["code_chr"];
                        row["cysj"] = dr["cysj"];
                        row["inpatientnotype_int"] = dr["inpatientnotype_int"];
                        row["homeaddress_vchr"] = dr["homeaddress_vchr"];
                        row["employer_vchr"] = dr["employer_vchr"];
                        row["patientcardid_chr"] = dr["patientcardid_chr"];
                        // Rows are appended after the first query's rows. Nothing removes a
                        // patient that both sources return.
                        p_dtResult.Rows.Add(row);
                    }
                    // AcceptChanges marks the appended rows as Unchanged, so the caller's change
                    // tracking does not treat them as new.
                    p_dtResult.AcceptChanges();
                }
            }
            // Returns the second source's code when p_blnAll is true, otherwise the first query's
            // code.
            return lngRes;
        }

        /// <summary>
        /// 获取病区基础数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAreaList(IPrincipal p_objPrincipal, string p_strEmpID, out clsAreaInfoVO[] p_objResultArr, string p_strHjalririaID)
        {
            // An empty array, not null, is the result on every failure path and whenever no ward
            // is found.
            p_objResultArr = new clsAreaInfoVO[0];
            long lngRes = 0;

            // Only a negative privilege result stops here. Zero continues into the queries.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetAreaList");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                DataTable dtbResult = new DataTable();
                IDataParameter[] sqlPara = null;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Counts the employee's department links whose department is active and matches
                // either the fixed ID or the name literal. A count above zero picks the
                // whole-hospital branch.
                string strSQL = @"select count(t1.empid_chr) counts
                                      from t_bse_deptemp t1
                                     where exists
                                     (select 'x'
                                              from t_bse_deptdesc t2
                                             where t1.deptid_chr = t2.deptid_chr
                                               and t2.status_int = 1
                                               and t1.empid_chr = ?
                                               and (t2.deptid_chr = '0000001' or t2.deptname_vchr = '全院'))
                                    ";
                objHRPSvc.CreateDatabaseParameter(1, out sqlPara);
                // The parameter value is set only when the service produced an array. Otherwise
                // the query runs with its "?" unfilled.
                if (sqlPara != null)
                    sqlPara[0].Value = p_strEmpID;

                // Row 0 is read below without checking lngRes. A count query yields exactly one
                // row when it succeeds, but a failed call leaves no usable table and the read
                // throws into the catch.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, sqlPara);
                //如果能查询到， 说明有查看全院资料的权限
                if (Convert.ToInt16(dtbResult.Rows[0][0]) > 0)
                {
                    //说明是全院
                    strSQL = @"select t.deptid_chr, t.deptname_vchr, t.pycode_chr, t.code_vchr, t.parentid,'' as parentname
                                     from t_bse_deptdesc t
                                     where t.attributeid = '0000003'
                                       and t.status_int = 1";
                    // The whole-hospital branch lists every active department with the given
                    // attributeid. parentname is an empty literal so that both branches return the
                    // same column names for the mapping loop.
                    lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, out dtbResult);
                }
                else
                {
                    //说明是科室
                    strSQL = @"select  t2.deptid_chr, t1.deptname_vchr, t1.pycode_chr, t1.code_vchr,
                                       t1.parentid, dept.deptname_vchr as parentname
                                  from t_bse_deptdesc t1, t_bse_deptemp t2, t_bse_deptdesc dept
                                 where t1.deptid_chr = t2.deptid_chr
                                   and t1.parentid = dept.deptid_chr
                                   and t1.attributeid = '0000003'
                                   and t1.status_int = 1
                                   and t2.empid_chr = ?";
                    // A fresh parameter array is built for this query rather than reusing the one
                    // from the count query.
                    sqlPara = null;
                    objHRPSvc.CreateDatabaseParameter(1, out sqlPara);
                    sqlPara[0].Value = p_strEmpID;

                    // The parent department is an inner join, so a ward whose parentid has no
                    // matching department row is left out of the employee's list.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, sqlPara);
                }
                // The service is released before mapping, because the mapping works only on the
                // DataTable already returned.
                objHRPSvc.Dispose();
                objHRPSvc = null;

                // With a failed query or no rows, the empty array from the start is returned along
                // with the query's code.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // An empty filter selects every row, and the second argument sorts them by
                    // code_vchr. This sets the order of the returned array.
                    DataRow[] foundRowsArr = dtbResult.Select("", "code_vchr");
                    p_objResultArr = new clsAreaInfoVO[foundRowsArr.Length];
                    for (int i = 0; i < foundRowsArr.Length; i++)
                    {
                        // Each value object is filled from trimmed column text. DBNull turns into
                        // an empty string through ToString.
                        p_objResultArr[i] = new clsAreaInfoVO();
                        p_objResultArr[i].m_strDEPTID_CHR = foundRowsArr[i]["deptid_chr"].ToString().Trim();
                        p_objResultArr[i].m_strDEPTNAME_VCHR = foundRowsArr[i]["deptname_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strPYCODE_CHR = foundRowsArr[i]["pycode_chr"].ToString().Trim();
                        p_objResultArr[i].m_strCODE_VCHR = foundRowsArr[i]["code_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strPARENTDEPTID = foundRowsArr[i]["parentid"].ToString().Trim();
                        p_objResultArr[i].m_strPARENTDEPTNAME = foundRowsArr[i]["parentname"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. If it happens partway through the loop,
                // later array slots stay null.
                string strErrorMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病人ID获取在院登记信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strPStatus"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegisterInfoByPatientID(IPrincipal p_objPrincipal, string p_strPatientID, string p_strPStatus, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID)
        {
            // A new value object is returned even when nothing is found, so callers get default
            // field values rather than null.
            p_objResult = new clsT_Opr_Bih_Register_VO();
            long lngRes = 0;

            // Only a negative privilege result returns -1. Zero and positive results go on to the
            // query.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetRegisterInfoByRegID");
            if (lngRes < 0)
            {
                return -1;
            }

            // The (+) markers are Oracle outer joins, so the area name, doctor name and bed code
            // may be null. Only rows with pstatus_int 3 and status_int 1 are kept. There is no
            // hjalriria filter and no ORDER BY.
            string strSQL = @"select   t1.registerid_chr, t1.inpatientnotype_int, t1.inpatientid_chr,
                                       t1.inpatient_dat, t1.type_int, t1.areaid_chr,
                                       t2.deptname_vchr as areaname, t4.code_chr, t1.mzdoctor_chr,
                                       t3.lastname_vchr as mzdoctormane, t1.state_int, t1.limitrate_mny,
                                       t1.mzdiagnose_vchr, t1.des_vchr, t1.pstatus_int, t1.paytypeid_chr,
                                       inpatientcount_int
                                  from t_opr_bih_register t1,
                                       t_bse_deptdesc t2,
                                       t_bse_employee t3,
                                       t_bse_bed t4
    
                                       --(select * from t_opr_bih_patientstate where active_int = 1) t5
                                 where t1.areaid_chr = t2.deptid_chr(+) and
                                    t1.mzdoctor_chr = t3.empid_chr(+) and
                                    t1.bedid_chr = t4.bedid_chr(+) and
                                  -- t1.registerid_chr = t5.registerid_chr(+) and
                                  -- t5.active_int = 1 and
                                    t1.pstatus_int = 3 and
                                    t1.status_int = 1 and
                                    t1.patientid_chr = ? ";
            try
            {
                //获取登记信息
                DataTable dtbResult = new DataTable();
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] sqlParam = null;
                objHRPSvc.CreateDatabaseParameter(1, out sqlParam);
                // The patient ID fills the single positional marker.
                sqlParam[0].Value = p_strPatientID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, sqlParam);

                // Only the first matching registration is mapped. Any further rows are ignored.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objResult.m_strREGISTERID_CHR = dtbResult.Rows[0]["registerid_chr"].ToString().Trim();
                    // inpatientnotype_int, type_int, pstatus_int and inpatientcount_int are
                    // converted with no null check. A DBNull there throws into the catch, leaving
                    // the object partly filled.
                    p_objResult.m_intINPATIENTNOTYPE_INT = Convert.ToInt16(dtbResult.Rows[0]["inpatientnotype_int"]);
                    p_objResult.m_strINPATIENTID_CHR = dtbResult.Rows[0]["inpatientid_chr"].ToString().Trim();
                    p_objResult.m_strINPATIENT_DAT = dtbResult.Rows[0]["inpatient_dat"].ToString().Trim();
                    p_objResult.m_intTYPE_INT = Convert.ToInt16(dtbResult.Rows[0]["type_int"]);
                    p_objResult.m_strAREAID_CHR = dtbResult.Rows[0]["areaid_chr"].ToString().Trim();
                    p_objResult.m_strAreaName = dtbResult.Rows[0]["areaname"].ToString().Trim();
                    p_objResult.m_strBedNo = dtbResult.Rows[0]["code_chr"].ToString().Trim();
                    p_objResult.m_strMZDOCTOR_CHR = dtbResult.Rows[0]["mzdoctor_chr"].ToString().Trim();
                    p_objResult.m_stroutdoctorname = dtbResult.Rows[0]["mzdoctormane"].ToString().Trim();
                    // state_int and limitrate_mny are guarded, so a null keeps the object's
                    // default value instead of throwing.
                    if (dtbResult.Rows[0]["state_int"] != DBNull.Value)
                    {
                        p_objResult.m_intSTATE_INT = Convert.ToInt16(dtbResult.Rows[0]["state_int"]);
                    }
                    if (dtbResult.Rows[0]["limitrate_mny"] != DBNull.Value)
                    {
                        p_objResult.m_dblLIMITRATE_MNY = Convert.ToDouble(dtbResult.Rows[0]["limitrate_mny"]);
                    }
                    p_objResult.m_strMZDIAGNOSE_VCHR = dtbResult.Rows[0]["mzdiagnose_vchr"].ToString().Trim();
                    p_objResult.DES_VCHR = dtbResult.Rows[0]["des_vchr"].ToString().Trim();
                    p_objResult.m_intPSTATUS_INT = Convert.ToInt16(dtbResult.Rows[0]["pstatus_int"]);
                    p_objResult.m_strPAYTYPEID_CHR = dtbResult.Rows[0]["paytypeid_chr"].ToString().Trim();
                    p_objResult.m_intINPATIENTCOUNT_INT = Convert.ToInt16(dtbResult.Rows[0]["inpatientcount_int"]);
                }
            }
            catch (Exception objEx)
            {
                // The error is logged. The caller gets the query's code together with whatever
                // fields were set before the failure.
                string strErrorMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strAreaID"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBedInfoByArearID(IPrincipal p_objPrincipal, string p_strAreaID, out clsBedManageVO[] p_objResultArr, string p_strHjalririaID)
        {
            // The empty array is what callers receive on a negative privilege result, on a failed
            // or empty query, and on an exception before mapping.
            p_objResultArr = new clsBedManageVO[0];
            long lngRes = 0;

            // Only a negative privilege result returns -1 here.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetBedInfoByArearID");
            if (lngRes < 0)
            {
                return -1;
            }

            #region 查询床位信息
            // Starts from the beds of the nursing unit bound to "?", excluding status_int 5, and
            // outer joins the occupying registration, patient, doctors, pay type, charge items,
            // wrap bed and card. The three flag-table joins are inner joins that turn category,
            // sex and status codes into names, so a bed whose code has no flag row is dropped. The
            // two scalar subqueries must yield at most one active row per registration for each
            // type, or the query fails.
            string strSQLBed = @"select a.bedid_chr,
       a.areaid_chr as currentbeddeptid,
       a.code_chr,
       a.status_int,
       a.bed_no,
       a.bihregisterid_chr,
       a.defaultdeptid_vchr,
       a.sex_int,
       b.registerid_chr,
       b.deptid_chr as currentdeptid,
       b.inpatientid_chr,
       b.casedoctor_chr,
       b.inpatient_dat,
       b.mzdiagnose_vchr,
       b.paytypeid_chr,
       b.state_int,
       b.pstatus_int,
       b.modify_dat,
       b.diagnoseid_chr,
       b.nursing_class,
       b.relateregisterid_chr,
       c.lastname_vchr as maindoc,
       d.name_vchr,
       d.sex_chr,
       d.birth_dat,
       d.avoirdupois_int,
       e.paytypename_vchr as paytypename_vchr,
       e.internalflag_int,
       f.itemname_vchr as itemname_vchr,
       f.itemprice_mny as rate_mny,
       g.itemname_vchr as airchargeitem,
       g.itemprice_mny as airrate_mny,
       h.deptid_chr as defaultdeptid_chr,
       h.deptname_vchr as defaultdeptname,
       t1.flgname_vchr as categoryname,
       t2.flgname_vchr as sexname,
       t3.flgname_vchr statusname,
       t5.code_chr as wrapbed,
       t6.lastname_vchr as mzdoc,
       (select h.name_chr as eatdiccate
          from t_bse_bih_orderdic h, t_opr_bih_patientnurse i
         where h.orderdicid_chr = i.orderdicid_chr
           and i.type_int = 2
           and i.active_int = 1
           and i.registerid_chr = b.registerid_chr) eatdiccate,
       (select h.name_chr as eatdiccate
          from t_bse_bih_orderdic h, t_opr_bih_patientnurse i
         where h.orderdicid_chr = i.orderdicid_chr
           and i.type_int = 1
           and i.active_int = 1
           and i.registerid_chr = b.registerid_chr) nursecate,
       dept.deptname_vchr as currentdept,
       card.patientcardid_chr
  from t_bse_bed                a,
       t_opr_bih_register       b,
       t_bse_employee           c,
       t_opr_bih_registerdetail d,
       t_bse_patientpaytype     e,
       t_bse_chargeitem         f,
       t_bse_chargeitem         g,
       t_bse_deptdesc           h,
       t_sys_flg_table          t1,
       t_sys_flg_table          t2,
       t_sys_flg_table          t3,
       t_opr_bih_wrapbed        t4,
       t_bse_bed                t5,
       t_bse_deptdesc           dept,
       t_bse_patientcard        card,
       t_bse_employee           t6
 where a.nurseunitid_vchr = ?
   and a.status_int <> 5
   and a.bihregisterid_chr = b.registerid_chr(+)
   and b.casedoctor_chr = c.empid_chr(+)
   and b.registerid_chr = d.registerid_chr(+)
   and b.paytypeid_chr = e.paytypeid_chr(+)
   and a.chargeitemid_chr = f.itemid_chr(+)
   and a.airchargeitemid_chr = g.itemid_chr(+)
   and a.defaultdeptid_vchr = h.deptid_chr(+)
   and a.bedid_chr = t4.bedid_chr(+)
   and t4.registerid_chr = t5.bihregisterid_chr(+)
   and b.deptid_chr = dept.deptid_chr(+)
   and b.patientid_chr = card.patientid_chr(+)
   and a.category_int = t1.flg_int
   and a.sex_int = t2.flg_int
   and a.status_int = t3.flg_int
   and b.mzdoctor_chr = t6.empid_chr(+)
   and t1.tablename_vchr = 't_bse_bed'
   and t1.columnname_vchr = 'category_int'
   and t2.tablename_vchr = 't_bse_bed'
   and t2.columnname_vchr = 'sex_int'
   and t3.tablename_vchr = 't_bse_bed'
   and t3.columnname_vchr = 'status_int'";
            try
            {
                IDataParameter[] objParam = null;
                DataTable dtResult = new DataTable();
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strAreaID;
                // The nursing unit ID is the only parameter. Every other condition is fixed in the
                // SQL.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQLBed, out dtResult, objParam);

                // The service is disposed before mapping. The loop needs only the returned table.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                if (lngRes > 0 && dtResult.Rows.Count > 0)
                {
                    DataRow dr = null;
                    // Sorting the default view by bed_no, then code_chr, and materializing it with
                    // ToTable makes the row index follow that order, so the output array is sorted
                    // the same way.
                    dtResult.DefaultView.Sort = "bed_no,code_chr";
                    dtResult = dtResult.DefaultView.ToTable();
                    p_objResultArr = new clsBedManageVO[dtResult.Rows.Count];
                    clsBedManageVO objBedVO = null;
                    // One value object per row. Empty beds still appear, and their patient fields
                    // map to empty strings through ToString on DBNull.
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        dr = dtResult.Rows[i];
                        objBedVO = new clsBedManageVO();
                        objBedVO.m_strBEDID_CHR = dr["bedid_chr"].ToString().Trim();
                        objBedVO.m_strCODE_CHR = dr["code_chr"].ToString().Trim();
                        objBedVO.m_strSTATUS_INT = dr["status_int"].ToString().Trim();
                        objBedVO.m_strSTATUSNAME = dr["statusname"].ToString().Trim();
                        objBedVO.m_strCATEGORYNAME = dr["categoryname"].ToString().Trim();
                        objBedVO.m_strSEXNAME = dr["sexname"].ToString().Trim();

                        objBedVO.m_strREGISTERID_CHR = dr["registerid_chr"].ToString().Trim();
                        objBedVO.m_strINPATIENTID_CHR = dr["inpatientid_chr"].ToString().Trim();
                        objBedVO.m_strNAME_VCHR = dr["name_vchr"].ToString().Trim();
                        objBedVO.m_strSEX_CHR = dr["sex_chr"].ToString().Trim();
                        objBedVO.m_strBIRTH_DAT = dr["birth_dat"].ToString().Trim();
                        objBedVO.m_strINPATIENT_DAT = dr["inpatient_dat"].ToString().Trim();
                        objBedVO.m_strMAINDOC = dr["maindoc"].ToString().Trim();
                        objBedVO.m_strMZDIAGNOSEID_CHR = dr["mzdiagnose_vchr"].ToString().Trim();
                        objBedVO.m_strMZDoctor = dr["mzdoc"].ToString().Trim();

                        objBedVO.m_strPAYTYPENAME_VCHR = dr["paytypename_vchr"].ToString().Trim();
                        objBedVO.m_strINTERNALFLAG_INT = dr["internalflag_int"].ToString().Trim();
                        objBedVO.m_strPAYTYPEID_CHR = dr["paytypeid_chr"].ToString().Trim();
                        objBedVO.m_strSTATE_INT = dr["state_int"].ToString().Trim();
                        objBedVO.m_strPSTATUS_INT = dr["pstatus_int"].ToString().Trim();
                        objBedVO.m_strDIAGNOSEID_CHR = dr["diagnoseid_chr"].ToString().Trim();
                        objBedVO.m_strITEMNAME_VCHR = dr["itemname_vchr"].ToString().Trim();
                        objBedVO.m_strRATE_MNY = dr["rate_mny"].ToString().Trim();
                        objBedVO.m_strEATDICCATE = dr["eatdiccate"].ToString().Trim();
                        // nursing_class is converted only when present, so an empty bed keeps the
                        // default nurse class.
                        if (dr["nursing_class"] != DBNull.Value)
                        {
                            objBedVO.m_intNurseClass = Convert.ToInt32(dr["nursing_class"]);
                        }
                        objBedVO.m_strNURSECATE = dr["nursecate"].ToString().Trim();//护理级别
                        objBedVO.m_strAIRCHARGEITEM = dr["airchargeitem"].ToString().Trim();
                        objBedVO.m_strAIRRATE_MNY = dr["airrate_mny"].ToString().Trim();
                        objBedVO.m_strWRAPBED = dr["wrapbed"].ToString().Trim();
                        objBedVO.m_strDoctroID = dr["casedoctor_chr"].ToString().Trim();
                        objBedVO.m_strCurrentDeptName = dr["currentdept"].ToString().Trim();
                        objBedVO.m_strDefaultDeptId = dr["defaultdeptid_vchr"].ToString().Trim();
                        objBedVO.m_strDefaultDeptName = dr["defaultdeptname"].ToString().Trim();
                        objBedVO.m_strCurrentDeptId = dr["currentdeptid"].ToString().Trim();
                        objBedVO.m_strPatientCard = dr["patientcardid_chr"].ToString().Trim();
                        // Weight is likewise set only when the column is not null.
                        if (dr["avoirdupois_int"] != DBNull.Value)
                        {
                            objBedVO.m_intWeight = Convert.ToInt32(dr["avoirdupois_int"]);
                        }
                        // TryParse puts 0 in m_intBedType when sex_int is empty or not an integer,
                        // so no exception is raised for odd values.
                        int.TryParse(dr["sex_int"].ToString(), out objBedVO.m_intBedType); //获取床位类型 1:普通 2:ICU 4弹性
                        // A non-null related registration ID marks the occupant as a baby.
                        // Otherwise the flag is set false explicitly.
                        if (dr["relateregisterid_chr"] != DBNull.Value)
                        {
                            objBedVO.m_blnBaby = true;
                        }
                        else
                        {
                            objBedVO.m_blnBaby = false;
                        }
                        p_objResultArr[i] = objBedVO;
                    }
                    dr = null;
                    // The sorted copy is disposed once every row has been copied into value
                    // objects.
                    dtResult.Dispose();
                    dtResult = null;
                }
            #endregion
            }
            catch (Exception objEx)
            {
                // The error is logged and swallowed. An exception inside the loop leaves later
                // array slots null while the positive query code is still returned.
                string strErrorMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            // Returns -1 on refusal, otherwise the last code from the query service.
            return lngRes;
        }
    }
}
