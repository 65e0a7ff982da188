/*
 * Builds and runs Oracle report queries over outpatient registrations and returns DataTables or
 * value objects to callers of this middle-tier class. The two statistics methods share one path:
 * collect optional filters into a "?" clause and a matching value list, pick an SQL template by
 * flag, splice the clause into both of the template's subqueries with string.Format, rewrite the
 * pay-type filter as text, then bind the value list twice and run the query through
 * clsHRPTableService. The other two methods list the active registration types and the employees
 * who have balanced registrations in a recent window of days. Every method creates its own service
 * object and disposes it in a finally block, and each logs exceptions instead of rethrowing them.
 */
namespace jalmeDor.Opd.Register.Rpt.Svc
{
    using jalmeDor.Base.HRPService;
    using jalmeDor.Opd.ValueObject;
    using System;
    using System.Data;
    using System.EnterpriseServices;
    using System.Security.Principal;

    /// <summary>
    /// clsSvc_RegisterReport_Query
    /// </summary>
    public partial class clsSvc_RegisterReport_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 统计--出纳挂号员
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_strDateBegin"></param>
        /// <param name="p_strDateEnd"></param>
        /// <param name="p_strRegEmpid"></param>
        /// <param name="p_strDeptid"></param>
        /// <param name="p_strRegtypeid"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngRegisterStat_Obdatix(string p_strHjalririaId,
                                            int p_intFlag,
                                            string p_strDateBegin,
                                            string p_strDateEnd,
                                            string p_strRegEmpid,
                                            string p_strDeptid,
                                            string p_strRegtypeid,
                                            out DataTable dtbResult,bool p_blnIsStatBALANCE,int p_intPayType)
        {
            // lngRes is returned unchanged when the flag matches no template or an exception is
            // logged, so callers then get 0 with dtbResult still null.
            long lngRes = 0;
            dtbResult = null;
                string l_strSql = string.Empty;
                string l_strOtherCondition = string.Empty;
                // Values go in here in the same order their "?" markers are appended to
                // l_strOtherCondition; binding later relies on that order alone.
                System.Collections.Generic.List<string> l_arlParameters = new System.Collections.Generic.List<string>();


                // Filters are appended in the same order their values are added, because the ?
                // placeholders bind by position. A null or empty hjalriria id applies no hjalriria
                // filter.
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    l_strOtherCondition += "  and a.hjalririaid_chr = ?  ";
                    l_arlParameters.Add(p_strHjalririaId);
                }

                // Only the hjalriria id is null-checked; a null employee, department or type id
                // makes Trim throw here, before the try block, so that exception reaches the
                // caller instead of the log. A whitespace-only value skips the filter, and a
                // non-blank one is bound untrimmed.
                if (p_strRegEmpid.Trim() != "")
                {
                    l_strOtherCondition += "  and a.registeremp_chr = ?  ";
                    l_arlParameters.Add(p_strRegEmpid);
                }

                // This filter always tests the raw a.diagdept_chr column, including in case 1,
                // where rows are grouped under a derived department key instead.
                if (p_strDeptid.Trim() != "")
                {
                    l_strOtherCondition += "  and a.diagdept_chr = ?  ";
                    l_arlParameters.Add(p_strDeptid);
                }
                if (p_strRegtypeid.Trim() != "")
                {
                    l_strOtherCondition += " and a.registertypeid_chr = ? ";
                    l_arlParameters.Add(p_strRegtypeid);
                }
                // Exactly one date range is always added, so the value list never has fewer than
                // two entries. Both bounds are inclusive, and each string must fit the 'yyyy-mm-dd
                // hh24:mi:ss' mask or to_date fails when the query runs, which ends in the catch
                // block below.
                if (p_blnIsStatBALANCE)
                {
                    l_strOtherCondition += " and a.balance_dat between\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                    l_arlParameters.Add(p_strDateBegin);
                    l_arlParameters.Add(p_strDateEnd);
                }
                else
                {
                    l_strOtherCondition += " and a.recorddate_dat between\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                    l_arlParameters.Add(p_strDateBegin);
                    l_arlParameters.Add(p_strDateEnd);
                }
                // The flag picks the grouping of the report: 0 by registering employee, 1 by
                // department, 2 by registration type, 3 by doctor and type; any other value leaves
                // l_strSql empty.
                switch (p_intFlag)
                {
                    case 0:
                        // t1 counts registrations per registering employee and t2 sums their
                        // charge details; the inner join on registeremp_chr drops employees whose
                        // details are all removed by the pay-type filter. colrc adds 1 for
                        // flag_int 1, 2 or 4, subtracts 1 for 3 and ignores other values, so rows
                        // flagged 1, 1, 3 and 5 give 1.
                        l_strSql = @"select t1.colgh, t1.colxm, t1.colrc, t2.colghf, t2.colzlf, t2.colgbf
  from (select a.registeremp_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               b.lastname_vchr as colxm,
               b.empno_chr as colgh
          from t_opr_patientregister a, t_bse_employee b
         where a.registeremp_chr = b.empid_chr(+)
           and a.isnurseregister_int <> 1
                {0}
         group by a.registeremp_chr, b.lastname_vchr, b.empno_chr) t1,
       (select a.registeremp_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          d.payment_mny * d.discount_dec,
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '001',
                           0,
                          d.payment_mny * d.discount_dec)) as colzlf,
               0 as colgbf
          from t_opr_patientregister a, t_opr_patientregdetail d
         where a.registerid_chr = d.registerid_chr
           and a.isnurseregister_int <> 1 and d.paytype_int = 0
                {0}
         group by a.registeremp_chr) t2
 where t1.registeremp_chr = t2.registeremp_chr
 order by t1.colgh"; 

                        // The templates hold no braces other than {0}, which string.Format needs,
                        // since any other brace would be read as a format item and throw.
                        l_strSql = string.Format(l_strSql, l_strOtherCondition);
                        break;

                    //科室
                    case 1:
                        // The ta subquery keeps only the take-diag row with the lowest rowid per
                        // registration, so the outer join adds at most one row per registration
                        // and amounts are not counted twice. t1 holds the money and drives the
                        // outer joins, so a key with no t_bse_deptdesc row shows code '<null>' and
                        // name '本科室'.
                        l_strSql = @"select nvl(t3.code_vchr, '<null>')     as colksdm,
       nvl(t3.deptname_vchr, '本科室') as colksmc,
       t2.colrc,
       t1.colghf,
       t1.colzlf,
       t1.colgbf
  from (select decode(a.diagdoctor_chr,
                      '',
                     nvl(ta.takediagdept_chr, '0000000'),
                      a.diagdept_chr) as diagdept_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          d.payment_mny * d.discount_dec,
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '001',
                          0,
                          d.payment_mny * d.discount_dec)) as colzlf,
               0 as colgbf
          from t_opr_patientregister a,
               t_opr_patientregdetail d,
               (select take.registerid_chr, take.takediagdept_chr
                  from t_opr_takediagrec take
                 where take.rowid =
                       (select min(take1.rowid)
                          from t_opr_takediagrec take1
                         where take1.registerid_chr = take.registerid_chr)) ta
         where a.registerid_chr = ta.registerid_chr(+)
           and a.registerid_chr = d.registerid_chr
           and a.isnurseregister_int <> 1
           and d.paytype_int = 0
          {0}
         group by decode(a.diagdoctor_chr,
                      '',
                     nvl(ta.takediagdept_chr, '0000000'),
                      a.diagdept_chr)) t1,
       (select decode(a.diagdoctor_chr,
                      '',
                     nvl(ta.takediagdept_chr, '0000000'),
                      a.diagdept_chr) as diagdept_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc
          from t_opr_patientregister a,
               (select take.registerid_chr, take.takediagdept_chr
                  from t_opr_takediagrec take
                 where take.rowid =
                       (select min(take1.rowid)
                          from t_opr_takediagrec take1
                         where take1.registerid_chr = take.registerid_chr)) ta
         where a.registerid_chr = ta.registerid_chr(+)
           and a.isnurseregister_int <> 1
           {0}
         group by decode(a.diagdoctor_chr,
                      '',
                     nvl(ta.takediagdept_chr, '0000000'),
                      a.diagdept_chr)) t2,
       t_bse_deptdesc t3
 where t1.diagdept_chr = t2.diagdept_chr(+)
   and t1.diagdept_chr = t3.deptid_chr(+)
 order by nvl(t3.deptname_vchr, '')";
                        l_strSql = string.Format(l_strSql, l_strOtherCondition);
                        break;

                    // 挂号类型
                    case 2:
                        // Registration types are joined without (+), so registrations whose type
                        // id has no t_bse_registertype row are left out of both count and money.
                        l_strSql = @"select t1.collxbm, t1.collxmc, t1.colrc, t2.colghf, t2.colzlf, t2.colgbf
  from (select a.registertypeid_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               b.registertypeno_vchr as collxbm,
               b.registertypename_vchr as collxmc
          from t_opr_patientregister a, t_bse_registertype b
         where a.registertypeid_chr = b.registertypeid_chr
           and a.isnurseregister_int <> 1
                {0}
         group by a.registertypeid_chr,
                  b.registertypeno_vchr,
                  b.registertypename_vchr) t1,
       (select a.registertypeid_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          d.payment_mny * d.discount_dec,
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '001',
                           0,
                          d.payment_mny * d.discount_dec)) as colzlf,
               0 as colgbf
          from t_opr_patientregister a, t_opr_patientregdetail d
         where a.registerid_chr = d.registerid_chr
           and a.isnurseregister_int <> 1 and d.paytype_int = 0
                {0}
         group by a.registertypeid_chr) t2
 where t1.registertypeid_chr = t2.registertypeid_chr
 order by t1.collxbm"; 


                        l_strSql = string.Format(l_strSql, l_strOtherCondition);
                        break;
                    //医生
                    case 3:
                        // t1 (money) drives every outer join, so a doctor key with no
                        // t_bse_employee row shows number '<null>' and name '本科室'. The {0} filter
                        // sits before the nurse test here, which works because each appended
                        // condition starts with "and".
                        l_strSql = @"select nvl(t4.empno_chr, '<null>') as colgh,
       nvl(t4.lastname_vchr,'本科室') as colxm,
       t3.registertypename_vchr as collxmc,
       t2.colrc,
       t1.colghf,
       t1.colzlf,
       t1.colgbf
  from (select nvl(a.diagdoctor_chr, nvl(ta.takediagdr_chr, '0000000')) as diagdoctor_chr,
               a.registertypeid_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          d.payment_mny * d.discount_dec,
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '001',
                          0,
                          d.payment_mny * d.discount_dec)) as colzlf,
               0 as colgbf
          from t_opr_patientregister a,
               t_opr_patientregdetail d,
               (select take.registerid_chr, take.takediagdr_chr
                  from t_opr_takediagrec take
                 where take.rowid =
                       (select min(take1.rowid)
                          from t_opr_takediagrec take1
                         where take1.registerid_chr = take.registerid_chr)) ta
         where a.registerid_chr = d.registerid_chr
           and a.registerid_chr = ta.registerid_chr(+)
           and d.paytype_int = 0
                {0}
           and a.isnurseregister_int <> 1
         group by nvl(a.diagdoctor_chr, nvl(ta.takediagdr_chr, '0000000')),
                  a.registertypeid_chr) t1,
       (select nvl(a.diagdoctor_chr, nvl(ta.takediagdr_chr, '0000000')) as diagdoctor_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               a.registertypeid_chr
          from t_opr_patientregister a,
               (select take.registerid_chr, take.takediagdr_chr
                  from t_opr_takediagrec take
                 where take.rowid =
                       (select min(take1.rowid)
                          from t_opr_takediagrec take1
                         where take1.registerid_chr = take.registerid_chr)) ta
         where a.registerid_chr = ta.registerid_chr(+)
                {0}
           and a.isnurseregister_int <> 1
         group by nvl(a.diagdoctor_chr, nvl(ta.takediagdr_chr, '0000000')), a.registertypeid_chr) t2,
       t_bse_registertype t3,
       t_bse_employee t4
 where t1.diagdoctor_chr = t2.diagdoctor_chr(+)
   and t1.registertypeid_chr = t2.registertypeid_chr(+)
   and t1.registertypeid_chr = t3.registertypeid_chr(+)
   and t1.diagdoctor_chr = t4.empid_chr(+)
 order by nvl(t4.empno_chr, ''),t1.registertypeid_chr"; 

                        l_strSql = string.Format(l_strSql, l_strOtherCondition);
                        break;
                }
                // An empty string here means the flag matched no case; no query runs and 0 is
                // returned with dtbResult null.
                if (string.IsNullOrEmpty(l_strSql))
                {
                    return lngRes;
                }
                // The rewrite is a plain text Replace over the whole statement, so it works only
                // while every template spells the filter exactly as "and d.paytype_int = 0". Pay
                // type 1 keeps only details whose paytype_int is not 0.
                if (p_intPayType == 1)
                {
                    l_strSql = l_strSql.Replace("paytype_int = 0", "paytype_int <> 0");
                }
                else if(p_intPayType == 2)
                {
                    // Pay type 2 removes the filter, so details of every pay type are summed; any
                    // other value keeps pay type 0 only.
                    l_strSql = l_strSql.Replace("and d.paytype_int = 0", " ");
                }

                #region 取出数据返回
                //这里不用构造带参数的对象原因是由于这个Sql语句的参数占位符的不确定性
                jalmeDor.Base.HRPService.clsHRPTableService l_objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                try
                {

                    IDataParameter[] l_objParams = null;
                    int l_intParamCount = l_arlParameters.Count;
                    // The array is twice the list's length, one slot for each "?" in the two
                    // copies of the filter clause; with three values it holds six parameters.
                    l_objHRPServ.CreateDatabaseParameter(2 * l_intParamCount, out l_objParams);
                    int row = 0;  //记录程序运行到哪个参数，这样将List中的参数正确赋值到数组参数中
                    // Each query template holds {0} twice, once per subquery, so every filter
                    // placeholder appears twice and the parameter array is the list repeated. For
                    // example, hjalriria, cashier and the two dates give 4 values and 8 parameters,
                    // bound as h,c,b,e,h,c,b,e. A template with {0} once or three times would bind
                    // values to the wrong placeholders.
                    for (int i = 0; i < 2 * l_intParamCount; i++) //sql语句里有两个and条件，且参数是相同的
                    {
                        l_objParams[i].Value = l_arlParameters[row];
                        row++;
                        if (row == l_intParamCount)
                        {
                            row = 0;
                        }
                    }
                    // On success the service's return code becomes the method's result and
                    // dtbResult carries the rows.
                    lngRes = l_objHRPServ.lngGetDataTableWithParameters(l_strSql, out dtbResult, l_objParams);
               #endregion
                }
                catch (Exception ex)
                {
                    // Any failure in parameter creation, binding or the query ends here; lngRes
                    // keeps its last value, 0 if the query call never returned.
                    new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
                }
                finally
                {
                    // Disposal runs on success and on failure, so the service never outlives this
                    // call.
                    l_objHRPServ.Dispose();
                    l_objHRPServ = null;
                }


                return lngRes;
        }

        /// <summary>
        /// 统计--出纳科室
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_strDateBegin"></param>
        /// <param name="p_strDateEnd"></param>
        /// <param name="p_strRegEmpid"></param>
        /// <param name="p_strDeptid"></param>
        /// <param name="p_strRegtypeid"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngRegisterStat_Sollavio(string p_strHjalririaId,
                                           int p_intFlag,
                                           string p_strDateBegin,
                                           string p_strDateEnd,
                                           string p_strRegEmpid,
                                           string p_strDeptid,
                                           string p_strRegtypeid,
                                           out DataTable dtbResult,bool p_blnIsStatBALANCE, int p_intPayType)
        {
            // This method follows the same steps and rules as m_lngRegisterStat_Obdatix; only the
            // templates differ, and it adds flag 4.
            long lngRes = 0;
            dtbResult = null;
                string l_strSql = string.Empty;
                string l_strOtherCondition = string.Empty;
                System.Collections.Generic.List<string> l_arlParameters = new System.Collections.Generic.List<string>();

                // The filter clause and value list are built exactly as in
                // m_lngRegisterStat_Obdatix, so both copies must keep "?" order and value order in
                // step with their templates.
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    l_strOtherCondition += "  and a.hjalririaid_chr = ?  ";
                    l_arlParameters.Add(p_strHjalririaId);
                }

                if (p_strRegEmpid.Trim() != "")
                {
                    l_strOtherCondition += "  and a.registeremp_chr = ?  ";
                    l_arlParameters.Add(p_strRegEmpid);
                }

                if (p_strDeptid.Trim() != "")
                {
                    l_strOtherCondition += "  and a.diagdept_chr = ?  ";
                    l_arlParameters.Add(p_strDeptid);
                }
                if (p_strRegtypeid.Trim() != "")
                {
                    l_strOtherCondition += " and a.registertypeid_chr = ? ";
                    l_arlParameters.Add(p_strRegtypeid);
                }
                if (p_blnIsStatBALANCE)
                {
                    l_strOtherCondition += " and a.balance_dat between\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                    l_arlParameters.Add(p_strDateBegin);
                    l_arlParameters.Add(p_strDateEnd);
                }
                else
                {
                    l_strOtherCondition += " and a.recorddate_dat between\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                    l_arlParameters.Add(p_strDateBegin);
                    l_arlParameters.Add(p_strDateEnd);
                }
                // Flags 0 to 4 are handled; any other value leaves l_strSql empty and the method
                // returns 0 without querying.
                switch (p_intFlag)
                {
                    case 0:
                        // Unlike m_lngRegisterStat_Obdatix, rows with isregcert_int = 1 are excluded,
                        // and charges '001', '002' and '003' go to three separate columns. Charges
                        // with other ids count only toward colxj or colyypt. colxj sums pay type 0
                        // and colyypt sums pay type 1.
                        l_strSql = @"select t1.colgh, t1.colxm, t1.colrc, t2.colghf, t2.colzlf, t2.colgbf, t2.colxj, t2.colyypt
  from (select a.registeremp_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               b.lastname_vchr as colxm,
               b.empno_chr as colgh
          from t_opr_patientregister a, t_bse_employee b
         where a.registeremp_chr = b.empid_chr(+)
           and a.isnurseregister_int <> 1
           and a.isregcert_int <> 1
                {0}
         group by a.registeremp_chr, b.lastname_vchr, b.empno_chr) t1,
       (select a.registeremp_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          d.payment_mny * d.discount_dec,
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '002',
                          d.payment_mny * d.discount_dec,
                          0)) as colzlf,
               sum(decode(d.chargeid_chr,
                          '003',
                          d.payment_mny * d.discount_dec,
                          0)) as colgbf,
               sum(decode(d.paytype_int, 0,  d.payment_mny * d.discount_dec, 0)) as colxj,
               sum(decode(d.paytype_int, 1,  d.payment_mny * d.discount_dec, 0)) as colyypt
          from t_opr_patientregister a, t_opr_patientregdetail d
         where a.registerid_chr = d.registerid_chr
           and a.isnurseregister_int <> 1 and d.paytype_int = 0 and a.isregcert_int <> 1
                {0}
         group by a.registeremp_chr) t2
 where t1.registeremp_chr = t2.registeremp_chr
 order by t1.colgh"; 

                        l_strSql = string.Format(l_strSql, l_strOtherCondition);
                        break;

                    //科室
                    case 1:
                        l_strSql = @"select t1.colksdm, t1.colksmc, t1.colrc, t2.colghf, t2.colzlf, t2.colgbf, t2.colxj, t2.colyypt
  from (select a.diagdept_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               b.code_vchr as colksdm,
               b.deptname_vchr as colksmc
          from t_opr_patientregister a, t_bse_deptdesc b
         where a.diagdept_chr = b.deptid_chr
           and a.isnurseregister_int <> 1
           and a.isregcert_int <> 1
                {0}
         group by a.diagdept_chr, b.code_vchr, b.deptname_vchr) t1,
       (select a.diagdept_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          d.payment_mny * d.discount_dec,
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '002',
                          d.payment_mny * d.discount_dec,
                          0)) as colzlf,
               sum(decode(d.chargeid_chr,
                          '003',
                          d.payment_mny * d.discount_dec,
                          0)) as colgbf,
               sum(decode(d.paytype_int, 0,  d.payment_mny * d.discount_dec, 0)) as colxj,
               sum(decode(d.paytype_int, 1,  d.payment_mny * d.discount_dec, 0)) as colyypt
          from t_opr_patientregister a, t_opr_patientregdetail d
         where a.registerid_chr = d.registerid_chr
           and a.isnurseregister_int <> 1 and d.paytype_int = 0 and a.isregcert_int <> 1
                {0}
         group by a.diagdept_chr) t2
 where t1.diagdept_chr = t2.diagdept_chr
 order by t1.diagdept_chr"; 

                        l_strSql = string.Format(l_strSql, l_strOtherCondition);
                        break;

                    // 挂号类型
                    case 2:
                        l_strSql = @"select t1.collxbm, t1.collxmc, t1.colrc, t2.colghf, t2.colzlf, t2.colgbf, t2.colxj, t2.colyypt
  from (select a.registertypeid_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               b.registertypeno_vchr as collxbm,
               b.registertypename_vchr as collxmc
          from t_opr_patientregister a, t_bse_registertype b
         where a.registertypeid_chr = b.registertypeid_chr
           and a.isnurseregister_int <> 1
           and a.isregcert_int <> 1
                {0}
         group by a.registertypeid_chr,
                  b.registertypeno_vchr,
                  b.registertypename_vchr) t1,
       (select a.registertypeid_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          d.payment_mny * d.discount_dec,
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '002',
                          d.payment_mny * d.discount_dec,
                          0)) as colzlf,
               sum(decode(d.chargeid_chr,
                          '003',
                          d.payment_mny * d.discount_dec,
                          0)) as colgbf,
               sum(decode(d.paytype_int, 0,  d.payment_mny * d.discount_dec, 0)) as colxj,
               sum(decode(d.paytype_int, 1,  d.payment_mny * d.discount_dec, 0)) as colyypt
          from t_opr_patientregister a, t_opr_patientregdetail d
         where a.registerid_chr = d.registerid_chr
           and a.isnurseregister_int <> 1 and d.paytype_int = 0 and a.isregcert_int <> 1
                {0}
         group by a.registertypeid_chr) t2
 where t1.registertypeid_chr = t2.registertypeid_chr
 order by t1.collxbm"; 
                        l_strSql = string.Format(l_strSql, l_strOtherCondition);
                        break;

                    //医生
                    case 3:
                        l_strSql = @"select t1.colgh,
       t1.colxm,
       t1.collxmc,
       t1.colrc,
       t2.colghf,
       t2.colzlf,
       t2.colgbf,
       t2.colxj,
       t2.colyypt
  from (select decode(a.diagdoctor_chr, '', '9999999', a.diagdoctor_chr) as diagdoctor_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               b.registertypeid_chr as collxbm,
               b.registertypename_vchr as collxmc,
               e.lastname_vchr as colxm,
               e.empno_chr as colgh
          from t_opr_patientregister a,
               t_bse_registertype    b,
               t_bse_employee        e
         where (a.registertypeid_chr = b.registertypeid_chr)
           and (a.diagdoctor_chr = e.empid_chr(+))
           and a.isnurseregister_int <> 1
           and a.isregcert_int <> 1
                {0}
         group by a.diagdoctor_chr,
                  b.registertypeid_chr,
                  b.registertypename_vchr,
                  e.lastname_vchr,
                  e.empno_chr) t1,
       (select decode(a.diagdoctor_chr, '', '9999999', a.diagdoctor_chr) as diagdoctor_chr,
               a.registertypeid_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          d.payment_mny * d.discount_dec,
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '002',
                          d.payment_mny * d.discount_dec,
                          0)) as colzlf,
               sum(decode(d.chargeid_chr,
                          '003',
                          d.payment_mny * d.discount_dec,
                          0)) as colgbf,
               sum(decode(d.paytype_int, 0,  d.payment_mny * d.discount_dec, 0)) as colxj,
               sum(decode(d.paytype_int, 1,  d.payment_mny * d.discount_dec, 0)) as colyypt
          from t_opr_patientregister a, t_opr_patientregdetail d
         where a.registerid_chr = d.registerid_chr
           and a.isnurseregister_int <> 1 and d.paytype_int = 0 and a.isregcert_int <> 1
                {0}
         group by a.diagdoctor_chr, a.registertypeid_chr) t2
 where t1.diagdoctor_chr(+) = t2.diagdoctor_chr
   and t1.collxbm = t2.registertypeid_chr
 order by t1.collxbm"; 
                        l_strSql = string.Format(l_strSql, l_strOtherCondition);
                        break;

                    //医生科室统计
                    case 4:
                        l_strSql = @"select t1.colksmc,t1.lastname_vchr colksdm, t1.colrc, t2.colghf, t2.colzlf, t2.colgbf, t2.colxj, t2.colyypt
  from (select a.diagdept_chr,decode(a.diagdoctor_chr, '', '9999999', a.diagdoctor_chr) as diagdoctor_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               b.code_vchr as colksdm,
               b.deptname_vchr as colksmc,e.lastname_vchr
          from t_opr_patientregister a, t_bse_deptdesc b,t_bse_employee e
         where a.diagdept_chr = b.deptid_chr(+)
         and a.diagdoctor_chr = e.empid_chr(+)
           and a.isnurseregister_int <> 1
           and a.isregcert_int <> 1
                {0}
          group by a.diagdept_chr, a.diagdoctor_chr,b.code_vchr, b.deptname_vchr,e.lastname_vchr) t1,
       (select a.diagdept_chr,decode(a.diagdoctor_chr, '', '9999999', a.diagdoctor_chr) as diagdoctor_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          d.payment_mny * d.discount_dec,
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '002',
                          d.payment_mny * d.discount_dec,
                          0)) as colzlf,
               sum(decode(d.chargeid_chr,
                          '003',
                          d.payment_mny * d.discount_dec,
                          0)) as colgbf,
               sum(decode(d.paytype_int, 0,  d.payment_mny * d.discount_dec, 0)) as colxj,
               sum(decode(d.paytype_int, 1,  d.payment_mny * d.discount_dec, 0)) as colyypt
          from t_opr_patientregister a, t_opr_patientregdetail d
         where a.registerid_chr = d.registerid_chr
           and a.isnurseregister_int <> 1 and d.paytype_int = 0 and a.isregcert_int <> 1
                {0}
         group by a.diagdept_chr, a.diagdoctor_chr) t2
 where t1.diagdept_chr = t2.diagdept_chr(+)
 and  t1.diagdoctor_chr = t2.diagdoctor_chr(+)
 order by t1.diagdept_chr,t1.lastname_vchr"; 

                        l_strSql = string.Format(l_strSql, l_strOtherCondition);
                        break;

                }
                // An empty statement means the flag matched no case, so nothing runs and 0 comes
                // back with dtbResult null.
                if (string.IsNullOrEmpty(l_strSql))
                {
                    return lngRes;
                }
                // Same text rewrite as in m_lngRegisterStat_Obdatix. The colxj and colyypt decodes
                // are written "paytype_int, 0" and "paytype_int, 1", which Replace does not match,
                // so only the where filter changes. With the default filter, colyypt stays 0; with
                // 1, colxj stays 0.
                if (p_intPayType == 1)
                {
                    l_strSql = l_strSql.Replace("paytype_int = 0", "paytype_int <> 0");
                }
                else if (p_intPayType == 2)
                {
                    l_strSql = l_strSql.Replace("and d.paytype_int = 0", " ");
                }
                #region 取出数据返回
                //这里不用构造带参数的对象原因是由于这个Sql语句的参数占位符的不确定性
                jalmeDor.Base.HRPService.clsHRPTableService l_objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                try
                {

                    IDataParameter[] l_objParams = null;
                    int l_intParamCount = l_arlParameters.Count;
                    // Every template here also holds {0} twice, so the doubled, repeated binding
                    // of m_lngRegisterStat_Obdatix applies unchanged.
                    l_objHRPServ.CreateDatabaseParameter(2 * l_intParamCount, out l_objParams);
                    int row = 0;  //记录程序运行到哪个参数，这样将List中的参数正确赋值到数组参数中
                    for (int i = 0; i < 2 * l_intParamCount; i++) //sql语句里有两个and条件，且参数是相同的
                    {
                        l_objParams[i].Value = l_arlParameters[row];
                        row++;
                        if (row == l_intParamCount)
                        {
                            row = 0;
                        }
                    }
                    lngRes = l_objHRPServ.lngGetDataTableWithParameters(l_strSql, out dtbResult, l_objParams);
                #endregion
                }
                catch (Exception ex)
                {
                    // As in the other statistics method, a failure is only logged, and the caller
                    // sees lngRes as it stood before the failure.
                    new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
                }
                finally
                {
                    l_objHRPServ.Dispose();
                    l_objHRPServ = null;
                }
                return lngRes;
        }

        /// <summary>
        /// 获取挂号类型
        /// </summary>
        /// <param name="objResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetRegType(string p_strHjalririaID,out clsRegisterType_VO[] objResult)
        {
            // The out array starts empty, never null, so callers get a zero-length array when no
            // rows come back or the query fails.
            objResult = new clsRegisterType_VO[0];
            long lngRes = 0;
            string strSql = "  select a.registertypeid_chr,\r\n                                       a.registertypename_vchr,\r\n                                       a.memo_vchr,\r\n                                       a.registertypeno_vchr,\r\n                                       a.isusing_num,\r\n                                       a.isdoctor_num,\r\n                                       a.urgency_int,\r\n                                       expertdeptflag_int \r\n                                  from t_bse_registertype a\r\n                                 where a.isusing_num = 1 and a.hjalririaid_chr = ?\r\n                                 order by a.registertypeno_vchr";
            jalmeDor.Base.HRPService.clsHRPTableService l_svcTable = new clsHRPTableService();
            try
            {
                System.Data.DataTable l_dtbResult = new System.Data.DataTable();
                System.Data.IDataParameter[] parm =null;
                // The query has a single "?", bound to the hjalriria id.
                l_svcTable.CreateDatabaseParameter(1, out parm);
                parm[0].Value = p_strHjalririaID;
                lngRes = l_svcTable.lngGetDataTableWithParameters(strSql, out l_dtbResult, parm);
                // Only active types (isusing_num = 1) of the given hjalriria come back, ordered by
                // type number.
                if (lngRes > 0 && l_dtbResult.Rows.Count > 0)
                {
                    objResult = new clsRegisterType_VO[l_dtbResult.Rows.Count];
                    for (int i = 0; i < objResult.Length; i++)
                    {
                        objResult[i] = new clsRegisterType_VO();
                        // DataRow lookups by name fall back to case-insensitive matching, so
                        // mixed-case names such as "REGISTERTYPENo_VCHR" still find the columns
                        // the query returns.
                        objResult[i].m_strRegisterTypeID = l_dtbResult.Rows[i]["REGISTERTYPEID_CHR"].ToString().Trim();
                        objResult[i].m_strRegisterTypeName = l_dtbResult.Rows[i]["REGISTERTYPENAME_VCHR"].ToString().Trim();
                        objResult[i].m_strRegisterTypeNo = l_dtbResult.Rows[i]["REGISTERTYPENo_VCHR"].ToString().Trim();
                        // m_decRegPay is filled from the isdoctor_num column. decimal.Parse and
                        // int.Parse throw on a null column, which ToString turns into an empty
                        // string; the catch then logs it and the array already created is returned
                        // with its remaining entries null, while lngRes keeps the query's value.
                        objResult[i].m_decRegPay = decimal.Parse(l_dtbResult.Rows[i]["ISDOCTOR_NUM"].ToString().Trim());
                        objResult[i].m_intUrgency =int.Parse( l_dtbResult.Rows[i]["urgency_int"].ToString());
                        objResult[i].m_intExpertDept = int.Parse(l_dtbResult.Rows[i]["expertdeptflag_int"].ToString());
                    }
                }
            }
            catch(Exception ex)
            {
                // The message is copied into strErr but not used; the full exception is written to
                // the log.
                string strErr = ex.Message;
                new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
            }
            finally
            {
                l_svcTable.Dispose();
                l_svcTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询存在挂号结账记录的出纳人
        /// </summary>
        /// <param name="p_intDiffDate">时间间隔CurrentDate-p_intDiffDate</param>
        /// <returns>出纳人列表</returns>
        [AutoComplete()]
        public long m_lngGetCheckMan(System.Security.Principal.IPrincipal p_objPrincipal,string strHjalririaId,out System.Data.DataTable dtCheckMan, int p_intDiffDate,string p_strHjalririaID)
        {
            //防止在使用completeall情况下造成的datable乱掉
            dtCheckMan = new DataTable();
            // The privilege check names a fixed component and method; a negative result returns -1
            // at once with the empty table set above and no query.
            long p_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetCheckMan");
            if (p_lngRes < 0)
            {
                return -1;
            }
            // Returns each employee of the given hjalriria who appears as balanceemp_chr on at
            // least one registration of that hjalriria in the window. The window is tested twice,
            // once through to_timestamp and once through to_date, with the same bound strings.
            string l_strSql = @"select a.empid_chr as balanceemp_chr, a.lastname_vchr
                                  from t_bse_employee a
                                 where exists (select 1
                                          from t_opr_patientregister b
                                         where b.balanceemp_chr = a.empid_chr
                                           and b.balanceemp_chr is not null
                                           and b.hjalririaid_chr = ?
                                           and b.registerdate_dat between
                                               to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss') and
                                               to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss')
                                           and b.registerdate_dat between
                                               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                               to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                                  and a.hjalririaid_chr = ?";

            #region 取出数据返回
            //这里不用构造带参数的对象原因是由于这个Sql语句的参数占位符的不确定性
            jalmeDor.Base.HRPService.clsHRPTableService l_objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] l_objParams = null;
                // The window is based on the database's clock, not the application server's, so it
                // follows the database's current day.
                DateTime l_datCurrentTime = l_objHRPServ.m_mthGetDateCurrentTimeByDataBase();
                l_objHRPServ.CreateDatabaseParameter(6, out l_objParams);
                l_objParams[0].Value = strHjalririaId;
                // With p_intDiffDate 3 the window runs from midnight three days before the
                // database's current day through 23:59:59 of that day, four calendar days in all;
                // a negative value puts the start after the end, so no rows match.
                l_objParams[1].Value = l_datCurrentTime.AddDays(-p_intDiffDate).ToString("yyyy-MM-dd 00:00:00");
                l_objParams[2].Value = l_datCurrentTime.ToString("yyyy-MM-dd 23:59:59");
                l_objParams[3].Value = l_datCurrentTime.AddDays(-p_intDiffDate).ToString("yyyy-MM-dd 00:00:00");
                l_objParams[4].Value = l_datCurrentTime.ToString("yyyy-MM-dd 23:59:59");
                // The first hjalriria id filters the registrations and this one filters the
                // employees, so the two arguments are bound separately.
                l_objParams[5].Value = p_strHjalririaID;
                // On success the service's return code replaces the privilege result as the value
                // returned.
                p_lngRes = l_objHRPServ.lngGetDataTableWithParameters(l_strSql, out dtCheckMan, l_objParams);
            #endregion
            }
            catch (Exception ex)
            {
                string l_strError = ex.Message;
                // After a logged failure the method returns the privilege check's non-negative
                // result, and dtCheckMan keeps whatever table it held when the failure happened.
                new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
            }
            finally
            {
                l_objHRPServ.Dispose();
                l_objHRPServ = null;
            }
            return p_lngRes;
        }
    }
}
