/*
 * Provides read-only lookups for inpatient work: department parents, sequence values, employee
 * groups, bed counts, ICD-10 entries, today's admissions, card use, unsettled prepayments,
 * discharge diagnoses and a filtered patient search. Each public method first calls
 * m_lngCheckCallPrivilege with its own name and stops early when that call reports a negative
 * value, or a non-positive value in some methods. A method then builds a fresh clsHRPTableService,
 * binds its values to the "?" placeholders in the order they appear, runs one query and copies the
 * rows into out or ref results. Exceptions are caught and logged through clsLogText rather than
 * thrown, so callers learn of failure only through the returned code or from empty or default
 * outputs.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.EnterpriseServices;
using System.Data;

using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Patient.Svc
{
    #region "Class clsHISBeInHjalririaNoTransation_Svc"
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// Finds the parent of an active department (status_int = 1). The first matching row wins.
        /// p_strParentId stays "" when there is no match, when the query fails or when an exception
        /// is logged. If the query throws before it returns, the privilege-check result is returned
        /// in its place. AutoComplete, from System.EnterpriseServices, votes to commit the COM+
        /// context when the method returns normally and to abort when it throws. Here and in every
        /// method below the catch block means it always returns normally.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetParentIdByDeptId(System.Security.Principal.IPrincipal p_objPrincipal, string p_strDeptID, out string p_strParentId,string p_strHjalririaID)
        {
            p_strParentId = "";
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetParentIdByDeptId");
            if (lngRes < 0)
            {
                return -1;
            }
            // The only placeholder receives p_strDeptID. The parentid column is read back as
            // trimmed text.
            String strSql = @"select a.parentid
                              from t_bse_deptdesc a
                              where 
                                   a.status_int = 1 and 
                                   a.deptid_chr = ? ";
            IDataParameter[] objParameters = null;

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();

                objHRPServ.CreateDatabaseParameter(1, out objParameters);
                objParameters[0].Value = p_strDeptID;
                DataTable tabResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out tabResult, objParameters);
                // Both checks are needed. A positive code with an empty table would make Rows[0]
                // throw, and the exception would only be logged.
                if (lngRes > 0 && tabResult.Rows.Count > 0)
                {
                    p_strParentId = tabResult.Rows[0]["parentid"].ToString().Trim();
                }

            }
            catch (Exception objE)
            {
                string a = objE.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }

            return lngRes;


        }
        /// <summary>
        /// Reads the next value of a named database sequence and returns it as trimmed text. "0"
        /// means that the privilege check failed, that the name was rejected, or that the query
        /// failed or threw. A caller that needs a real identifier must treat "0" as an error, not
        /// as a value.
        /// </summary>
        [AutoComplete()]
        public string m_lngGetNextSeq(System.Security.Principal.IPrincipal p_objPrincipal, string p_seqName,string p_strHjalririaID)
        {
            long lngRes = 0;
            // The sequence name is spliced into the SQL text, because a sequence name cannot be
            // bound as a parameter. The text is built here, but the query runs only after the name
            // passes the pattern check below.
            String strSql = "select " + p_seqName + ".nextval from dual";
            DataTable tabResult = new DataTable();
            string m_nextseq = "0";
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetNextSeq");
            if (lngRes < 0)
            {
                return m_nextseq;
            }
            // The name must start with a letter or underscore and may then hold letters, digits,
            // _, $, # and dots, so a qualified name like owner.seq_a passes. Names such as "1seq",
            // "seq a" or "seq;x" are refused and "0" is returned.
            if (string.IsNullOrEmpty(p_seqName) || !Regex.IsMatch(p_seqName, @"^[A-Za-z_][A-Za-z0-9_$#.]*$"))
            {
                return m_nextseq;
            }

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out tabResult);
                objHRPServ.Dispose();
                if ((lngRes > 0) && (tabResult != null))
                {
                    // Rows[0] is read without a row-count check. A "select ... from dual" query
                    // yields exactly one row whenever it succeeds.
                    m_nextseq = tabResult.Rows[0][0].ToString().Trim();
                }
            }
            catch (Exception objE)
            {
                string a = objE.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            return m_nextseq;
        }
        /// <summary>
        /// Returns the employee's group memberships that are in force now. A membership counts when
        /// begin_dat is before the database's sysdate and end_dat is after it or null (open-ended).
        /// p_dtResult starts as an empty table, so a caller that is refused privilege still gets a
        /// non-null table. When the query runs, p_dtResult becomes whatever table the service hands
        /// back.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetGroupbyEmpID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult,string p_strHjalririaID)
        {
            p_dtResult = new DataTable();

            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetGroupbyEmpID");
            if (lngRes < 0)
            {
                return -1;
            }

            // The comparisons use the database clock (sysdate), not the application server's
            // clock, so both sides of the window are judged against one time source.
            string strSql = @"select t.empid_chr, t.groupid_chr
                                from t_bse_groupemp t
                               where t.begin_dat < sysdate
                                 and (t.end_dat > sysdate or t.end_dat is null)
                                 and t.empid_chr = ? ";

            IDataParameter[] objParameters;

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                objHRPServ.CreateDatabaseParameter(1, out objParameters);
                objParameters[0].Value = p_strEmpID;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtResult, objParameters);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objE)
            {
                string a = objE.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }

            return lngRes;
        }

        /// <summary>
        /// 根据登记号获取床位
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="intRowCount"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetWarpBedByRegID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref int intRowCount,string p_strHjalririaID)
        {
            string strSql = "select a.seq_int from t_opr_bih_wrapbed a where a.registerid_chr= ? ";
            long lngRes = -1;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetWarpBedByRegID");
            if (lngRes < 0)
            {
                return -1;
            }           
            DataTable dtResult = new DataTable();
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParameters = null;
                objHRPServ.CreateDatabaseParameter(1, out objParameters);
                objParameters[0].Value = p_strRegisterID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtResult, objParameters);
                if ((lngRes > 0) && (dtResult != null))
                {
                    intRowCount = dtResult.Rows.Count;
                }
                objHRPServ.Dispose();
            }
            catch (Exception objE)
            {
                string a = objE.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            return lngRes;
        }

        /// <summary>
        /// Loads the full ICD-10 dictionary with the code, name and three lookup-code columns.
        /// There is no filter and no row limit. p_dtResult stays null when the privilege check
        /// fails or an exception is logged before the table is assigned.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetICDDic(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult,string p_strHjalririaID)
        {
            p_dtResult = null;
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetICDDic");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = "select t.jxcode_chr,t.wbcode_chr, t.pycode_chr, t.icdname_vchr, t.icdcode_chr from t_aid_icd10 t";
            try
            {
                DataTable tabRes = new DataTable();
                clsHRPTableService objHRPServ = new clsHRPTableService();
                // lngRes is reset here so that a later exception cannot leave the privilege-check
                // value in place as if it were the query result.
                lngRes = 0;
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, out tabRes);
                objHRPServ.Dispose();
                p_dtResult = tabRes;

            }
            catch (Exception objE)
            {
                string a = objE.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }

            return lngRes;
        }

        /// <summary>
        /// An overload that searches the ICD-10 dictionary for a picker. It renames the columns to
        /// usercode_vchr and diseasename_vchr, the names callers bind to. With no filter it returns
        /// a fixed first batch; with a filter it matches by prefix. rownum &lt; 100 caps both
        /// branches at 99 rows.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetICDDic(System.Security.Principal.IPrincipal p_objPrincipal, string filter, out System.Data.DataTable p_dtResult,string p_strHjalririaID)
        {
            p_dtResult = null;
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetICDDic");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = "";

            try
            {
                if (string.IsNullOrEmpty(filter))
                {
                    // In Oracle the rownum condition is applied before ORDER BY. The 99 rows are
                    // picked first and only then sorted by code.
                    strSql = @" select icdcode_chr as usercode_vchr, icdname_vchr as diseasename_vchr
                                from t_aid_icd10 
                               where  rownum < 100
                               order by icdcode_chr";
                    clsHRPTableService objHRPServ = new clsHRPTableService();

                    lngRes = 0;
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                    objHRPServ.Dispose();
                    objHRPServ = null;

                }
                else
                {
                    // Trimming and upper-casing the filter means that " a0" searches as "A0". The
                    // comparison to the stored columns is case-sensitive, so matches depend on
                    // those columns holding upper-case text.
                    filter = filter.Trim().ToUpper();
                    strSql = @"select icdcode_chr as usercode_vchr, icdname_vchr as diseasename_vchr
                                from t_aid_icd10 
                               where (icdcode_chr like ? or pycode_chr like ? or wbcode_chr like ? or icdname_vchr like ? )
                                 and rownum < 100
                               order by icdcode_chr";
                    IDataParameter[] objParameters = null;
                    clsHRPTableService objHRPServ = new clsHRPTableService();
                    objHRPServ.CreateDatabaseParameter(4, out objParameters);
                    // The same prefix pattern goes into all four slots, so a row matches when any
                    // of the ICD code, pinyin code, wubi code or name starts with the filter. For
                    // example, "A0" becomes "A0%" in each slot.
                    objParameters[0].Value = filter + "%";
                    objParameters[1].Value = filter + "%";
                    objParameters[2].Value = filter + "%";
                    objParameters[3].Value = filter + "%";


                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtResult,objParameters);
                    objHRPServ.Dispose();
                    objHRPServ = null;

                }

            }
            catch (Exception objE)
            {
                string a = objE.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }

            return lngRes;
        }

        /// <summary>
        /// Returns the current date and time as the database reports it, so timestamps agree with
        /// sysdate-based queries. No privilege check is made. An exception here reaches the caller,
        /// because nothing catches it.
        /// </summary>
        public DateTime m_dtmGetServerDateTime()
        {
            clsHRPTableService objServ = new clsHRPTableService();
            DateTime dtmRes = objServ.m_mthGetDateCurrentTimeByDataBase();
            objServ.Dispose();
            objServ = null;
            return dtmRes;
        }
        /// <summary>
        /// 获取当天入院登记的病人。
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetCurrentDateRegister(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult,string p_strHjalririaID)
        {
            p_dtResult = null;
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetCurrentDateRegister");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            clsHRPTableService objHRPServ = null;
            try
            {
                // Only registrations with status 1, for the given hjalriria and with pstatus_int
                // other than 3, are listed. The patient card must have status 1 or 3.
                string strSql = @"select t.registerid_chr,
       t.patientid_chr,
       t.inpatientid_chr,
       t.pstatus_int,
       t.inpatientnotype_int,
       t.inpatientcount_int,
       a.lastname_vchr,
       a.sex_chr,
       b.patientcardid_chr,
       t.inpatient_dat
  from t_opr_bih_register t
 inner join t_opr_bih_registerdetail a on a.registerid_chr =
                                          t.registerid_chr and a.hjalririaid_chr=t.hjalririaid_chr
 inner join t_bse_patientcard b on b.patientid_chr = t.patientid_chr and b.hjalririaid_chr=t.hjalririaid_chr
                               and (b.status_int = 1 or b.status_int = 3)
 where t.status_int = 1 and t.hjalririaid_chr=?
   and t.pstatus_int != 3
   and t.inpatient_dat between ? and ?";

                // The window runs from midnight of the current date to one second before the next
                // midnight. If the current time is 14:30, the bounds become 00:00:00 and 23:59:59
                // of that same day, and BETWEEN includes both ends.
                DateTime m_dtmCurDateTime = m_dtGetCurrentDateTime().Date;
                DateTime endDaTime = m_dtmCurDateTime.AddDays(1).AddSeconds(-1);
                IDataParameter[] objParameters = null;

                objHRPServ = new clsHRPTableService();
                objHRPServ.CreateDatabaseParameter(3, out objParameters);
                // The parameters follow the placeholder order: the hjalriria id first, then the
                // two bounds. The bounds are typed DateTime explicitly, so they compare as dates
                // rather than as text.
                objParameters[0].Value = p_strHjalririaID;
                objParameters[1].DbType = DbType.DateTime;
                objParameters[1].Value = m_dtmCurDateTime;
                objParameters[2].DbType = DbType.DateTime;
                objParameters[2].Value = endDaTime;

                DataTable tabRes = null;
                lngRes =
                    objHRPServ.lngGetDataTableWithParameters(strSql.ToString(), out tabRes, objParameters);
                // Sorting through DefaultView and then calling ToTable gives a new table whose
                // rows are physically in registerid_chr order. If tabRes comes back null, this
                // line throws, and the exception is logged by the catch block below.
                tabRes.DefaultView.Sort = "registerid_chr asc";
                p_dtResult = tabRes.DefaultView.ToTable();

                objHRPServ.Dispose();
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objE, true);
            }
            finally
            {
                objHRPServ = null;
            }


            return lngRes;
        }

        /// <summary>
        /// Reports whether a patient card number is already on file. A null or empty number returns
        /// -1 without any privilege check. A privilege result of 0 or less is passed back
        /// unchanged, with p_blnUsed left false.
        /// </summary>
        [AutoComplete()]
        public long m_lngCheckCardNoUsed(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCardNo, out bool p_blnUsed,string p_strHjalririaID)
        {
            long lngRes = -1;
            p_blnUsed = false;
            if (string.IsNullOrEmpty(p_strCardNo))
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngCheckCardNoUsed");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Any row with this card id counts as used. The card's status and its hjalriria
                // are not looked at. The 'x' constant is selected only so that the row count can
                // be tested.
                string strSql = @"select 'x' from t_bse_patientcard where patientcardid_chr = ?";

                IDataParameter[] objParameters = null;
                clsHRPTableService objHRPServ = new clsHRPTableService();
                objHRPServ.CreateDatabaseParameter(1, out objParameters);
                objParameters[0].Value = p_strCardNo;
                DataTable tabRes = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out tabRes, objParameters);
                objHRPServ.Dispose();
                objHRPServ = null;
                // p_blnUsed is decided only when the query succeeds. On failure it stays false, so
                // a false result is meaningful only together with a positive return code.
                if (lngRes > 0)
                {
                    if (tabRes.Rows.Count > 0)
                    {
                        p_blnUsed = true;
                    }
                    else
                    {
                        p_blnUsed = false;
                    }
                }
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objE, true);
            }
            return lngRes;
        }

        /// <summary>
        /// Totals a registration's prepayments that are valid (status_int = 1) and not yet cleared
        /// (isclear_int = 0). An empty registration id returns 0 at once, before the privilege
        /// check, with p_dblPreMoney at 0.
        /// </summary>
        [AutoComplete()]
        public long m_lngQueryPatientPrePay(System.Security.Principal.IPrincipal p_objPrincipal, string p_strResterID, out double p_dblPreMoney,string p_strHjalririaID)
        {
            p_dblPreMoney = 0;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strResterID))
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngQueryPatientPrePay");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            clsHRPTableService objHRPServ = null;
            try
            {
                // SUM with no GROUP BY always yields one row. When no prepayment matches, that row
                // holds NULL, not zero. nvl only replaces a null amount inside rows that do match.
                string strSql = @"select sum(nvl(a.money_dec, 0)) as total
  from t_opr_bih_prepay a
 where a.status_int = 1
   and a.isclear_int = 0
   and a.registerid_chr = ?";

                IDataParameter[] objParameters = null;
                objHRPServ = new clsHRPTableService();
                objHRPServ.CreateDatabaseParameter(1, out objParameters);
                objParameters[0].Value = p_strResterID;
                DataTable tabRes = null;
                lngRes =
                    objHRPServ.lngGetDataTableWithParameters(strSql, out tabRes, objParameters);
                objHRPServ.Dispose();
                if (lngRes > 0 && tabRes != null && tabRes.Rows.Count == 1)
                {
                    // When no prepayment matches, the NULL total turns into "" and TryParse fails.
                    // TryParse then writes 0 to p_dblPreMoney, so a patient with no open
                    // prepayments reads as 0. Two open prepayments of 500 and 300 give "800",
                    // which parses to 800.
                    double.TryParse(tabRes.Rows[0][0].ToString(), out p_dblPreMoney);
                }

            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objE, true);
            }
            finally
            {
                objHRPServ = null;
                p_strResterID = null;
            }

            return lngRes;
        }
      
        /// <summary>
        /// Checks the discharge diagnosis on a registration that has no related registration
        /// (relateregisterid_chr is null). blnExists becomes true when no such row is found or when
        /// the first row's outdiagnose_vchr is not null. It stays false only when a row exists and
        /// its diagnosis is null. On refusal, failure or an exception it also stays false.
        /// </summary>
        [AutoComplete()]
        public long m_lngExistsOutDiagnose(System.Security.Principal.IPrincipal p_objPrincipal, string RegID, out bool blnExists,string p_strHjalririaID)
        {
            long lngRes = -1;
            blnExists = false;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngExistsOutDiagnose");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = @"select a.outdiagnose_vchr
  from t_opr_bih_register a
 where a.registerid_chr = ?
   and a.relateregisterid_chr is null";
            DataTable tabRes = null;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParameters = null;
                objHRPServ.CreateDatabaseParameter(1, out objParameters);
                objParameters[0].Value = RegID;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out tabRes, objParameters);
                objHRPServ.Dispose();
                objHRPServ = null;

                // A negative code or a missing table ends the method before any rows are read, and
                // the query's own code is returned.
                if (lngRes < 0 || tabRes == null)
                {
                    return lngRes;
                }
                if (tabRes.Rows.Count < 1 || tabRes.Rows[0][0] != DBNull.Value)
                {
                    blnExists = true;
                }

            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objE, true);
            }
            return lngRes;

        }
        /// <summary>
        /// Searches patients by optional conditions and joins each one to its latest registration
        /// and its patient card. Department, pay type, bed and doctor names come from subqueries,
        /// and the status codes are decoded into text labels. p_dtbResult starts as an empty table.
        /// With a null condition object no filter is added, and every matching patient is returned.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetPatientInfoByCondition(System.Security.Principal.IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult,string p_strHjalririaID)
        {
            p_dtbResult = new DataTable();

            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetPatientInfoByCondition");
            if (lngRes < 0)
            {
                return -1;
            }

            // The inner query keeps, for each inpatientid_chr, only the registration row whose
            // modify_dat equals that number's latest modify_dat. If two rows share that latest
            // time, both are kept. A patient with more than one card appears once per card.
            string strSql = @"select a.patientid_chr,
                                   a.inpatientid_chr,
                                   a.lastname_vchr,
                                   a.idcard_chr,
                                   a.married_chr,
                                   a.birthplace_vchr,
                                   a.homeaddress_vchr,
                                   a.sex_chr,
                                   a.nationality_vchr,
                                   a.firstname_vchr,
                                   a.birth_dat,
                                   a.race_vchr,
                                   a.nativeplace_vchr,
                                   a.occupation_vchr,
                                   a.name_vchr,
                                   a.homephone_vchr,
                                   a.officephone_vchr,
                                   a.insuranceid_vchr,
                                   a.mobile_chr,
                                   a.officeaddress_vchr,
                                   a.employer_vchr,
                                   a.officepc_vchr,
                                   a.homepc_chr,
                                   a.email_vchr,
                                   a.contactpersonfirstname_vchr,
                                   a.contactpersonlastname_vchr,
                                   a.contactpersonaddress_vchr,
                                   a.contactpersonphone_vchr,
                                   a.contactpersonpc_chr,
                                   a.patientrelation_vchr,
                                   a.firstdate_dat,
                                   a.isemployee_int,
                                   a.status_int,
                                   a.deactivate_dat,
                                   a.operatorid_chr,
                                   a.modify_dat,
                                   a.paytypeid_chr,
                                   a.optimes_int,
                                   a.govcard_chr,
                                   a.bloodtype_chr,
                                   a.ifallergic_int,
                                   a.allergicdesc_vchr,
                                   a.difficulty_vchr,
                                   a.extendid_vchr,
                                   a.inpatienttempid_vchr,
                                   a.modifytime_dat,
                                   a.modifyman_vchr,
                                   a.registertime_dat,
                                   a.registerman_vchr,
                                   b.registerid_chr,
                                   b.modify_dat,
                                   b.patientid_chr,
                                   b.isbooking_int,
                                   b.inpatientid_chr as inpatientno,
                                   b.inpatient_dat,
                                   b.deptid_chr,
                                   b.areaid_chr,
                                   b.bedid_chr,
                                   (select deptname_vchr
                                      from t_bse_deptdesc
                                     where t_bse_deptdesc.deptid_chr = b.areaid_chr) as deptname,
                                   (select paytypename_vchr
                                      from t_bse_patientpaytype
                                     where paytypeid_chr = a.paytypeid_chr) as paytypename,
                                   (select code_chr
                                      from t_bse_bed
                                     where t_bse_bed.bedid_chr = b.bedid_chr) as bedno,
                                   decode(state_int, 1, '危', 2, '急', 3, '普通', '') as sickstatus,
                                   decode(pstatus_int,
                                          0,
                                          '未上床',
                                          1,
                                          '已上床',
                                          2,
                                          '预出院',
                                          3,
                                          '实际出院',
                                          4,
                                          '请假',
                                          '') inhjalririastatus,
                                   decode(type_int, 1, '门诊', 2, '急诊', 3, '他院转入', '') intype,
                                   (select lastname_vchr
                                      from t_bse_employee
                                     where empid_chr = casedoctor_chr) as doctorname,
                                   b.diagnose_vchr,
                                   b.icd10diagtext_vchr,
                                   c.patientcardid_chr
                              from t_bse_patient a,
                                   (select a.registerid_chr,
                                           a.modify_dat,
                                           a.patientid_chr,
                                           a.isbooking_int,
                                           a.inpatientid_chr,
                                           a.inpatient_dat,
                                           a.deptid_chr,
                                           a.areaid_chr,
                                           a.bedid_chr,
                                           a.type_int,
                                           a.diagnose_vchr,
                                           a.icd10diagtext_vchr,
                                           a.status_int,
                                           a.pstatus_int,
                                           a.state_int,
                                           a.casedoctor_chr  
                                      from t_opr_bih_register a,
                                           (select inpatientid_chr, max(modify_dat) as modify_dat
                                              from t_opr_bih_register
                                             group by inpatientid_chr) b
                                     where a.inpatientid_chr = b.inpatientid_chr
                                       and a.modify_dat = b.modify_dat) b,
                                   t_bse_patientcard c
                             where a.patientid_chr = b.patientid_chr
                               and a.patientid_chr = c.patientid_chr";
            // Each filter appends text ending in "?" and adds its value to lstValues in the same
            // step. The placeholders are bound by position, so the append order must match the
            // list order. A new condition must add its SQL and its value together.
            string strWhereStat = "";
            List<object> lstValues = new List<object>();
            if (p_QueryCondition != null)
            {
                // The conditions are compared with "" and not checked for null. A null string
                // property would then pass this test, and calling Trim on it would throw. That
                // exception is logged nowhere, because the try block starts later.
                if (p_QueryCondition.PatientName != "")
                {
                    strWhereStat = strWhereStat + @" and trim (lower (a.lastname_vchr)) like ?";
                    // The name matches anywhere in lastname_vchr, ignoring case and outer spaces.
                    // For example, " Li " becomes "%li%".
                    lstValues.Add("%" + p_QueryCondition.PatientName.Trim().ToLower() + "%");
                }

                if (p_QueryCondition.InhjalririaNo != "")
                {
                    strWhereStat = strWhereStat + @" and trim (lower (b.inpatientid_chr)) like ?";
                    // Only a leading "%" is added, so this is a suffix match. For example, "0123"
                    // finds inpatient numbers ending in 0123.
                    lstValues.Add("%" + p_QueryCondition.InhjalririaNo.Trim().ToLower());
                }
                if (p_QueryCondition.SickCondition != -1)
                {
                    // SickCondition is a number, and -1 means no filter. Its value is written into
                    // the SQL text, so it takes no slot in lstValues.
                    strWhereStat = strWhereStat + @" and b.state_int = " + p_QueryCondition.SickCondition;
                }


                if (p_QueryCondition.MainDoctor != "")
                {
                    // An exact match on the case doctor's id after trimming and lower-casing. No
                    // wildcard is used.
                    strWhereStat = strWhereStat + @" and trim (lower (b.casedoctor_chr)) = ?";
                    lstValues.Add(p_QueryCondition.MainDoctor.Trim().ToLower());
                }

                if (p_QueryCondition.InHjalririaContion != -1)
                {
                    // InHjalririaContion is a number, and -1 means no filter. Like SickCondition,
                    // it is written into the SQL text and takes no slot in lstValues.
                    strWhereStat = strWhereStat + @" and b.pstatus_int = " + p_QueryCondition.InHjalririaContion;
                }
                if (p_QueryCondition.AreaID != "")
                {
                    strWhereStat = strWhereStat + @" and trim (b.areaid_chr) = ?";
                    lstValues.Add(p_QueryCondition.AreaID.Trim());
                }

                if (p_QueryCondition.strProtectType != "")
                {
                    strWhereStat = strWhereStat + @" and a.paytypeid_chr = ?";
                    lstValues.Add(p_QueryCondition.strProtectType.Trim());
                }
                // strBeginDate alone switches on the date range, but it adds two values.
                // strEndDate is bound even when it is empty. Both are expected as yyyy-mm-dd text:
                // begin "2020-01-01" and end "2020-01-31" would cover 00:00:00 of the first day to
                // 23:59:59 of the last.
                if (p_QueryCondition.strBeginDate != "")
                {
                    strWhereStat = strWhereStat + @" and b.inpatient_dat between to_date (? || ' 00:00:00',
                                        'yyyy-mm-dd hh24:mi:ss'
                                       )
                           and to_date (? || ' 23:59:59',
                                        'yyyy-mm-dd hh24:mi:ss'
                                       )";
                    lstValues.Add(p_QueryCondition.strBeginDate);
                    lstValues.Add(p_QueryCondition.strEndDate);
                }
            }

            if (strWhereStat != "")
            {
                strSql = strSql + strWhereStat;
            }


            // inhjalririastatus is the decoded text label, so rows within an area are ordered by
            // that text and not by pstatus_int.
            strSql = strSql + @" order by areaid_chr,inhjalririastatus,inpatient_dat";

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();

                // A parameter array is built only when there is at least one value. Otherwise the
                // query text runs without parameters.
                if (lstValues.Count > 0)
                {
                    IDataParameter[] objParameters = null;
                    objHRPServ.CreateDatabaseParameter(lstValues.Count, out objParameters);
                    for (int i = 0; i < lstValues.Count; i++)
                    {
                        // A null value in the list is bound as "" rather than as a null object.
                        objParameters[i].Value = lstValues[i] ?? (object)"";
                    }
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParameters);
                }
                else
                {
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, out p_dtbResult);
                }
                objHRPServ.Dispose();

            }
            catch (Exception objE)
            {
                string a = objE.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }

            return lngRes;
        }
    }
    #endregion
}
