/*
 * Builds inpatient charge report tables by assembling Oracle SQL text and running it through
 * clsHRPTableService, which binds parameter arrays to the '?' markers by position. Each public
 * method first checks the caller with m_lngCheckCallPrivilege and returns -1 on a negative result
 * before any query runs. Exceptions raised inside the try blocks are logged through clsLogText and
 * not rethrown, so callers see only the returned code and whatever output tables were filled.
 * Optional filters are written into the SQL by replacing bracketed placeholders such as [strTemp],
 * so the parameter count and order must match the '?' markers left after replacement. Each query
 * filters its main tables by the hjalriria id passed in, either as a quoted literal or as a bound
 * parameter.
 */
using System;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using System.Data;
using System.Collections;
using jalmeDor.Pub;
using jalmeDor.Pub.Utility;
using System.EnterpriseServices;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    public partial class clsReport : clsMiddleTierBase
    {
        #region 预收款统计

        /// <summary>
        /// Fills two tables for a prepayment receipt summary: p_dtbResult with per-receipt amounts
        /// split by currency category, and dtChongda with reprinted receipts. intIsRijie equal to 1
        /// selects the variant that filters on settlement and charge record dates. Any other value
        /// selects the variant that filters on creation and operation dates. Dates arrive as text
        /// and are parsed with DateTime.Parse. The return value is the result code of the last
        /// query run, or the privilege-check result if an exception stops the work earlier.
        /// </summary>
        public long m_mthGetPrepayChargeCPColl(IPrincipal p_objPrincipal, int intIsRijie,
            string p_strStartDate, string p_strEndDate, string p_strOperemp, out DataTable p_dtbResult, out DataTable dtChongda, string p_strHjalririaID)
        {
            // Both outputs start as null, so a failed privilege check or an early exception leaves
            // them null, not partly filled.
            p_dtbResult = null;
            dtChongda = null;
            long m_lngRes = 0;
            string parmSQL = string.Empty;
            // The hjalriria id is spliced into the SQL as a quoted literal, so embedded single
            // quotes are doubled to keep the literal closed.
            string strHjalririaIDSql = p_strHjalririaID == null ? null : p_strHjalririaID.Replace("'", "''");

            // The privilege check runs before any SQL is built or executed; a negative result
            // returns -1 with both outputs still null.
            m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_mthGetPrepayChargeCPColl");
            if (m_lngRes < 0)
            {
                return -1;
            }
            try
            {

                // One table service object runs both queries of the chosen branch and is disposed
                // after them at the end of the try block.
                clsHRPTableService objHRPPub = new clsHRPTableService();


                IDataParameter[] objParams = null;
                // The settlement-date SQL below is a union of three blocks. The first takes
                // prepayments with paytype_int 1 or 3. The second takes paytype_int 2, 4 or 5;
                // both require balanceflag_int = 1 and a balance_dat in range. The third takes
                // cleared prepayments (isclear_int = 1) joined to charge rows with recflag_int = 1
                // on both registerid_chr and chargeno_chr, dated by recdate_dat. The outer select
                // distinct drops the flag column, so identical rows from different blocks collapse
                // into one.
                if (intIsRijie == 1)
                {
                    //读物日结统计表
                    parmSQL = @"select distinct invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int from(select flag,invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int,flag from(
select '#1' flag,a.prepayinv_vchr invoiceno_vchr,
       decode(a.paytype_int, 2, 0, 5, 0, 1) zs,
       a.money_dec hj,
       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,
       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,
       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,
       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,
       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,
       decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,
       a.paytype_int status_int
  from t_opr_bih_prepay a
 where a.paytype_int in (1,3)
 --and a.isclear_int = 0
 and a.balanceflag_int = 1 and a.hjalririaid_chr='" + strHjalririaIDSql + @"'
[strTemp]
   and a.balance_dat between ? and ?
 order by a.prepayinv_vchr )
union all
select flag,invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int,flag from(
select '#2' flag,a.prepayinv_vchr invoiceno_vchr,
       decode(a.paytype_int, 2, 0, 5, 0, 1) zs,
       a.money_dec hj,
       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,
       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,
       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,
       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,
       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,
       decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,
       a.paytype_int status_int
  from t_opr_bih_prepay a
 where 
  a.paytype_int in (2,4,5)
  --and a.isclear_int = 0 
  and a.balanceflag_int = 1 and a.hjalririaid_chr='" + strHjalririaIDSql + @"' 
[strTemp]
   and a.balance_dat between ? and ?
 order by a.prepayinv_vchr )
union all
select flag,invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int,flag from(
 select '#2' flag,a.prepayinv_vchr invoiceno_vchr,
       decode(a.paytype_int, 2, 0, 5, 0, 1) zs,
       a.money_dec hj,
       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,
       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,
       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,
       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,
       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,
       decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,
       a.paytype_int status_int
  from t_opr_bih_prepay a,t_opr_bih_charge b
 where a.isclear_int = 1
   and b.recflag_int = 1
   and a.registerid_chr = b.registerid_chr and a.hjalririaid_chr='" + strHjalririaIDSql + "' and b.hjalririaid_chr='" + strHjalririaIDSql + @"'
[strTemp1]
   and a.chargeno_chr = b.chargeno_chr
   and b.recdate_dat between ? and ?
 order by a.prepayinv_vchr))";
                    // In the SQL, zs is 0 for paytype_int 2 or 5 and 1 otherwise. Each of the five
                    // currency columns holds money_dec only when cuycate_int equals its code, so a
                    // row with cuycate_int 3 and money_dec 500 shows yinhangka 500 and 0 in the
                    // other four. yinhangkasum counts that row as 1 only when paytype_int is also
                    // not 2 or 5. An empty or null operator skips the operator filter.
                    if (p_strOperemp != ""&&p_strOperemp!=null)
                    {
                        // Nine parameters are needed because each of the three union blocks has an
                        // operator marker placed before its two date markers, giving the order
                        // operator, start, end repeated three times.
                        objHRPPub.CreateDatabaseParameter(9, out objParams);
                        // string.Replace substitutes every occurrence, so both blocks holding
                        // [strTemp] get the creator filter while the third block gets the charge
                        // operator filter. Each filter maps the employee number to an employee id
                        // through t_bse_employee.
                        parmSQL = parmSQL.Replace("[strTemp]", "and a.creatorid_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                        parmSQL = parmSQL.Replace("[strTemp1]", "and b.operemp_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                        // The operator number is trimmed, so surrounding spaces from the caller do
                        // not break the match against empno_chr.
                        objParams[0].Value = p_strOperemp.ToString().Trim();
                        // DateTime.Parse throws on text it cannot read; the catch below then logs
                        // it, and the method returns the privilege-check code with p_dtbResult
                        // still null.
                        objParams[1].Value = DateTime.Parse(p_strStartDate);
                        objParams[2].Value = DateTime.Parse(p_strEndDate);
                        objParams[3].Value = p_strOperemp.ToString().Trim();
                        objParams[4].Value = DateTime.Parse(p_strStartDate);
                        objParams[5].Value = DateTime.Parse(p_strEndDate);
                        objParams[6].Value = p_strOperemp.ToString().Trim();
                        objParams[7].Value = DateTime.Parse(p_strStartDate);
                        objParams[8].Value = DateTime.Parse(p_strEndDate);
                    }
                    else
                    {
                        // Blank replacements remove the operator markers entirely, leaving only
                        // the three pairs of date markers.
                        parmSQL = parmSQL.Replace("[strTemp]", " ");
                        parmSQL = parmSQL.Replace("[strTemp1]", " ");

                        // Six parameters bind start and end once for each union block, in block
                        // order.
                        objHRPPub.CreateDatabaseParameter(6, out objParams);
                        objParams[0].Value = DateTime.Parse(p_strStartDate);
                        objParams[1].Value = DateTime.Parse(p_strEndDate);
                        objParams[2].Value = DateTime.Parse(p_strStartDate);
                        objParams[3].Value = DateTime.Parse(p_strEndDate);
                        objParams[4].Value = DateTime.Parse(p_strStartDate);
                        objParams[5].Value = DateTime.Parse(p_strEndDate);
                    }

                    // This status code is overwritten by the reprint query that follows, so the
                    // method's return value reflects only the later call.
                    m_lngRes = objHRPPub.lngGetDataTableWithParameters(parmSQL, out p_dtbResult, objParams);

                    // Reprinted receipts go into a second table. The constant '999' in
                    // chargeno_chr tags these rows, and the reprint bill number stands in for the
                    // receipt number. The hjalriria id is bound here instead of inlined.
                    parmSQL = @"select '999' as chargeno_chr,
                                   b.repprnbillno_vchr as prepayinv_vchr,
                                   b.printdate_dat as invotime,
                                   a.paytype_int,
                                   a.uptype_int,
                                   a.cuycate_int,
                                   a.money_dec
                              from t_opr_bih_prepay a, t_opr_bih_billrepeatprint b
                             where a.prepayinv_vchr = b.sourcebillno_vchr
                               and b.billtype_chr = 1 
                                [strTemp]
                               and b.recdate_dat between ? and ? and a.hjalririaid_chr=? and b.hjalririaid_chr=?";

                    // The operator placeholder sits above the date condition, so its value comes
                    // first, followed by the two dates and then the two hjalriria ids.
                    if (p_strOperemp != "" && p_strOperemp != null)
                    {
                        objHRPPub.CreateDatabaseParameter(5, out objParams);
                        parmSQL = parmSQL.Replace("[strTemp]", "and b.printemp_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                        objParams[0].Value = p_strOperemp.ToString().Trim();
                        objParams[1].Value = DateTime.Parse(p_strStartDate);
                        objParams[2].Value = DateTime.Parse(p_strEndDate);
                        // The hjalriria id is bound as a parameter here, so it is passed raw
                        // without quote doubling.
                        objParams[3].Value = p_strHjalririaID;
                        objParams[4].Value = p_strHjalririaID;
                    }
                    else
                    {
                        parmSQL = parmSQL.Replace("[strTemp]", " ");

                        objHRPPub.CreateDatabaseParameter(4, out objParams);
                        objParams[0].Value = DateTime.Parse(p_strStartDate);
                        objParams[1].Value = DateTime.Parse(p_strEndDate);
                        objParams[2].Value = p_strHjalririaID;
                        objParams[3].Value = p_strHjalririaID;
                    }

                    // Reprinted receipts land in dtChongda; rows carry chargeno_chr '999' and the
                    // reprint bill number in place of the receipt number.
                    m_lngRes = objHRPPub.lngGetDataTableWithParameters(parmSQL, out dtChongda, objParams);




                }
                else
                {
                    //读物月结统计表
                    parmSQL = @"select distinct invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int from(select flag,invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int,flag from(
select '#1' flag,a.prepayinv_vchr invoiceno_vchr,
       decode(a.paytype_int, 2, 0, 5, 0, 1) zs,
       a.money_dec hj,
       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,
       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,
       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,
       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,
       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,
       decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,
       a.paytype_int status_int
  from t_opr_bih_prepay a
 where a.paytype_int in (1,3) and a.hjalririaid_chr='" + strHjalririaIDSql + @"'
 --and a.isclear_int = 0
[strTemp]
   and a.create_dat between ? and ?
 order by a.prepayinv_vchr )
union all
select flag,invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int,flag from(
select '#2' flag,a.prepayinv_vchr invoiceno_vchr,
       decode(a.paytype_int, 2, 0, 5, 0, 1) zs,
       a.money_dec hj,
       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,
       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,
       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,
       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,
       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,
       decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,
       a.paytype_int status_int
  from t_opr_bih_prepay a
 where 
  a.paytype_int in (2,4,5)  and a.hjalririaid_chr='" + strHjalririaIDSql + @"'
  --and a.isclear_int = 0
[strTemp]
   and a.create_dat between ? and ?
 order by a.prepayinv_vchr)
 union all
select flag,invoiceno_vchr,zs,hj,xianjin,zhipiao,yinhangka,huikuan,qita,yinhangkasum,status_int,flag from(
 select '#2' flag,a.prepayinv_vchr invoiceno_vchr,
       decode(a.paytype_int, 2, 0, 5, 0, 1) zs,
       a.money_dec hj,
       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,
       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,
       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,
       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,
       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,
       decode(a.cuycate_int, 3, decode(a.paytype_int, 2, 0, 5, 0, 1), 0) as yinhangkasum,
       a.paytype_int status_int
  from t_opr_bih_prepay a,t_opr_bih_charge b
 where a.isclear_int = 1
   and a.registerid_chr = b.registerid_chr and a.hjalririaid_chr='" + strHjalririaIDSql + "' and b.hjalririaid_chr='" + strHjalririaIDSql + @"'
[strTemp1]
   and a.chargeno_chr = b.chargeno_chr
   and b.operdate_dat between ? and ?
 order by a.prepayinv_vchr))";
                    // The creation-date SQL above mirrors the settlement-date union with these
                    // differences. The first two blocks filter on create_dat and do not require
                    // balanceflag_int. The cleared-prepayment block uses operdate_dat and has no
                    // recflag_int condition. Parameter layout is the same: nine values with an
                    // operator, six without.
                    if (p_strOperemp != "" && p_strOperemp != null)
                    {
                        // Same positional order as the settlement branch: operator, start, end for
                        // each of the three blocks.
                        objHRPPub.CreateDatabaseParameter(9, out objParams);
                        parmSQL = parmSQL.Replace("[strTemp]", "and a.creatorid_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                        parmSQL = parmSQL.Replace("[strTemp1]", "and b.operemp_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                        objParams[0].Value = p_strOperemp.ToString().Trim();
                        objParams[1].Value = DateTime.Parse(p_strStartDate);
                        objParams[2].Value = DateTime.Parse(p_strEndDate);
                        objParams[3].Value = p_strOperemp.ToString().Trim();
                        objParams[4].Value = DateTime.Parse(p_strStartDate);
                        objParams[5].Value = DateTime.Parse(p_strEndDate);
                        objParams[6].Value = p_strOperemp.ToString().Trim();
                        objParams[7].Value = DateTime.Parse(p_strStartDate);
                        objParams[8].Value = DateTime.Parse(p_strEndDate);
                    }
                    else
                    {
                        // Without an operator both placeholders become blanks, leaving six date
                        // markers.
                        parmSQL = parmSQL.Replace("[strTemp]", " ");
                        parmSQL = parmSQL.Replace("[strTemp1]", " ");

                        objHRPPub.CreateDatabaseParameter(6, out objParams);
                        objParams[0].Value = DateTime.Parse(p_strStartDate);
                        objParams[1].Value = DateTime.Parse(p_strEndDate);
                        objParams[2].Value = DateTime.Parse(p_strStartDate);
                        objParams[3].Value = DateTime.Parse(p_strEndDate);
                        objParams[4].Value = DateTime.Parse(p_strStartDate);
                        objParams[5].Value = DateTime.Parse(p_strEndDate);
                    }

                    // As in the other branch, this code is replaced by the result of the reprint
                    // query below.
                    m_lngRes = objHRPPub.lngGetDataTableWithParameters(parmSQL, out p_dtbResult, objParams);

                    // The reprint query in this branch filters on printdate_dat instead of
                    // recdate_dat, and the remaining layout matches the settlement branch.
                    parmSQL = @"select '999' as chargeno_chr,
                                   b.repprnbillno_vchr as prepayinv_vchr,
                                   b.printdate_dat as invotime,
                                   a.paytype_int,
                                   a.uptype_int,
                                   a.cuycate_int,
                                   a.money_dec
                              from t_opr_bih_prepay a, t_opr_bih_billrepeatprint b
                             where a.prepayinv_vchr = b.sourcebillno_vchr
                               and b.billtype_chr = 1
                                [strTemp]
                               and b.printdate_dat between ? and ? and a.hjalririaid_chr=? and b.hjalririaid_chr=?";

                    // The printing employee marker precedes the date pair, so the operator value
                    // goes first, then the dates, then the two hjalriria ids.
                    if (p_strOperemp != "" && p_strOperemp != null)
                    {
                        objHRPPub.CreateDatabaseParameter(5, out objParams);
                        parmSQL = parmSQL.Replace("[strTemp]", "and b.printemp_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                        objParams[0].Value = p_strOperemp.ToString().Trim();
                        objParams[1].Value = DateTime.Parse(p_strStartDate);
                        objParams[2].Value = DateTime.Parse(p_strEndDate);
                        objParams[3].Value = p_strHjalririaID;
                        objParams[4].Value = p_strHjalririaID;
                    }
                    else
                    {
                        parmSQL = parmSQL.Replace("[strTemp]", " ");

                        // Four parameters: the date pair, then the hjalriria id once for each of
                        // the two joined tables.
                        objHRPPub.CreateDatabaseParameter(4, out objParams);
                        objParams[0].Value = DateTime.Parse(p_strStartDate);
                        objParams[1].Value = DateTime.Parse(p_strEndDate);
                        objParams[2].Value = p_strHjalririaID;
                        objParams[3].Value = p_strHjalririaID;
                    }

                    // The returned code comes from this call when both queries run without
                    // throwing.
                    m_lngRes = objHRPPub.lngGetDataTableWithParameters(parmSQL, out dtChongda, objParams);
                }
                // Disposal sits inside the try, so it happens only when both queries of the branch
                // finish without an exception.
                objHRPPub.Dispose();
                objHRPPub = null;
            }
            catch (Exception ex)
            {
                // The message is read into a local and not used further; the exception object
                // itself is what gets logged.
                string strMessage = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }

            // Returns the last stored code: the reprint query's result on success, or the
            // privilege-check result if parsing or the first query threw.
            return m_lngRes;
        }

        #endregion

        /// <summary>
        /// 查询治疗统计查询数据
        /// </summary>
        /// <param name="str_parmval">要查询的项目串，以*分隔</param>
        [AutoComplete]
        public long GetoperationitemcaseHy(IPrincipal p_objPrincipal, string str_parmval, string p_strBeginDate, string p_strEndDate, string StrdeptID, int intIsSquareup, ArrayList p_arrDept, out DataTable p_dtResult, string p_strHjalririaID)
        {
            // Returns treatment item detail rows in one of three layouts chosen by StrdeptID. "0"
            // selects outpatient recipe lines from three fixed medicine stores, and "1" selects
            // inpatient charges by doctor. Any other value is treated as a charge-area department
            // id. Optional item and department lists are added as IN filters.
            long lngRes = 0;
            string strReadstat = string.Empty;
            // The hjalriria id is inlined as a quoted literal many times in each query, so
            // embedded single quotes are doubled to keep each literal closed.
            string strHjalririaIDSql = p_strHjalririaID == null ? null : p_strHjalririaID.Replace("'", "''");

            StringBuilder sb = null;
            // p_arrDept is read here, before both the privilege check and the try block, so a null
            // list throws to the caller instead of being logged.
            if (p_arrDept.Count > 0)
            {
                // Builds a quoted, comma-separated list with no trailing comma. For example,
                // entries "0101" and "0202 " become '0101','0202', with each entry trimmed and its
                // quotes doubled. The capacity is only an initial size guess.
                sb = new StringBuilder((10 * p_arrDept.Count));
                for (int i = 0; i < p_arrDept.Count - 1; i++)
                {
                    sb.Append("'" + p_arrDept[i].ToString().Trim().Replace("'", "''") + "',");
                }
                sb.Append("'" + p_arrDept[p_arrDept.Count - 1].ToString().Trim().Replace("'", "''") + "'");
            }
            // The outpatient query has no [stbTmp] marker, so the department list has no effect in
            // this layout. Its date markers go through to_date with 'yyyy-mm-dd hh24:mi:ss', so
            // the begin and end strings must be in that text form.
            if (StrdeptID == "0")
            {
                strReadstat = @"select ta.outpatrecipeid_chr,
                                   ta.patientid_chr,
                                   to_char(ta.recorddate_dat, 'yyyy-mm-dd') as recorddate_dat,
                                   ta.diagdr_chr,th5.deptname_vchr,
                                   tb.lastname_vchr,
                                   tc.lastname_vchr as patientname,
                                   tg.itemcode_vchr,
                                   td.itemname_vchr,
                                   td.itemspec_vchr,
                                   td.tolqty_dec qty_dec,
                                   td.unitid_chr dosageunit_chr,
                                   td.unitprice_mny,
                                   td.tolprice_mny,
                                   th1.lastname_vchr as treatemp_name,
                                   th2.lastname_vchr as give_name,
                                   tf.medstoreid_chr,
                                   tf.medstorename_vchr,
                                   td.itemid_chr,
                                   td.itemid_chr strtemp1
                              from t_opr_outpatientrecipe      ta,
                                   t_bse_employee              tb,
                                   t_bse_patient               tc,
                                   t_opr_outpatientpwmrecipede td,
                                   t_opr_recipesend            te,
                                   t_opr_recipesendentry       i,
                                   t_bse_medstore              tf,
                                   t_bse_chargeitem            tg,
                                   t_bse_employee              th1,
                                   t_bse_employee              th2,
                                   t_bse_chargeitem            th3,
                                   t_bse_medicine              th4,
                                   t_bse_deptdesc              th5
                             where te.sid_int = i.sid_int
                               and ta.outpatrecipeid_chr = td.outpatrecipeid_chr
                               and td.outpatrecipeid_chr = i.outpatrecipeid_chr
                               and td.itemid_chr = tg.itemid_chr(+)
                               and td.medstoreid_chr = te.medstoreid_chr
                               and te.medstoreid_chr = tf.medstoreid_chr(+)
                               and (ta.pstauts_int = 2 or ta.pstauts_int = 3)
                               and ta.diagdr_chr = tb.empid_chr(+)
                               and ta.patientid_chr = tc.patientid_chr(+)
                               and te.treatemp_chr = th1.empid_chr(+)
                               and te.sendemp_chr = th2.empid_chr(+)
                               and td.itemid_chr = th3.itemid_chr(+)
                               and th3.itemsrcid_vchr = th4.medicineid_chr(+)
                               and ta.diagdept_chr = th5.deptid_chr
                               and tg.deleted_int = 0
                               and th3.deleted_int = 0
                               and th4.deleted_int = 0
                               and (tf.medstoreid_chr = '0001' or tf.medstoreid_chr = '0005' or tf.medstoreid_chr = '0006')
 and ta.hjalririaid_chr='" + strHjalririaIDSql + @"' and tb.hjalririaid_chr(+)='" + strHjalririaIDSql + @"' and tc.hjalririaid_chr(+)='" + strHjalririaIDSql + @"'
 and td.hjalririaid_chr='" + strHjalririaIDSql + @"' and te.hjalririaid_chr='" + strHjalririaIDSql + @"' and i.hjalririaid_chr='" + strHjalririaIDSql + @"'
 and tf.hjalririaid_chr(+)='" + strHjalririaIDSql + @"' and tg.hjalririaid_chr(+)='" + strHjalririaIDSql + @"' and th1.hjalririaid_chr(+)='" + strHjalririaIDSql + @"'
 and th2.hjalririaid_chr(+)='" + strHjalririaIDSql + @"' and th3.hjalririaid_chr(+)='" + strHjalririaIDSql + @"' and th4.hjalririaid_chr(+)='" + strHjalririaIDSql + @"'
 and th5.hjalririaid_chr='" + strHjalririaIDSql + @"'
                               [strTemp]
                               and (ta.recorddate_dat between
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss'))";
            }
            else if (StrdeptID == "1")
            {
                // The inpatient query excludes rows whose ordering doctor's technical rank matches
                // the quoted pattern. Because e is outer-joined, a charge with no matching doctor
                // gives a null rank, the not-like test is not true, and the row is dropped. Dates
                // are checked twice: once as text through to_date and once as bound DateTime
                // values.
                strReadstat = @"select c.inpatientid_chr,
                                   b.lastname_vchr      as creator_chr,
                                   d.lastname_vchr      as chargedoctorid_chr,
                                   e.lastname_vchr,
                                   a.chargeitemname_chr,
                                   a.doctorid_chr,
                                   a.totalmoney_dec,
                                   a.amount_dec,
                                   a.unit_vchr,
                                   a.unitprice_dec,
                                   f.deptname_vchr
                              from t_opr_bih_patientcharge a,
                                   t_bse_employee          b,
                                   t_opr_bih_register      c,
                                   t_bse_employee          d,
                                   t_bse_employee          e,
                                   t_bse_deptdesc          f
                             where a.registerid_chr = c.registerid_chr
                               and a.creator_chr = b.empid_chr(+)
                               and a.chargedoctorid_chr = d.empid_chr(+)
                               and a.doctorid_chr = e.empid_chr(+)
                               and a.createarea_chr = f.deptid_chr
                               and e.technicalrank_chr not like '%护%'
 and a.hjalririaid_chr='" + strHjalririaIDSql + @"' and b.hjalririaid_chr(+)='" + strHjalririaIDSql + @"' and c.hjalririaid_chr='" + strHjalririaIDSql + @"'
 and d.hjalririaid_chr(+)='" + strHjalririaIDSql + @"' and e.hjalririaid_chr(+)='" + strHjalririaIDSql + @"' and f.hjalririaid_chr='" + strHjalririaIDSql + @"'
                               and a.status_int = 1  [pstatus] 
                               [strTemp]
                               [stbTmp]
                               and a.chargeactive_dat between
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and a.chargeactive_dat between ? and ? ";
                // intIsSquareup 1 keeps charges with pstatus_int 2, 2 keeps pstatus_int 1, and any
                // other value applies no pstatus filter.
                if (intIsSquareup == 1)
                {
                    strReadstat = strReadstat.Replace("[pstatus]", " and a.pstatus_int = 2");
                }
                else if (intIsSquareup == 2)
                {
                    strReadstat = strReadstat.Replace("[pstatus]", " and a.pstatus_int = 1");
                }
                else
                {
                    strReadstat = strReadstat.Replace("[pstatus]", "  ");
                }
            }
            else
            {
                // In this layout StrdeptID itself is bound to the final marker as g.deptid_chr, so
                // only charges whose charge area equals that department are returned. The
                // pstatus_int column is turned into text for the two non-zero states, and rows
                // with pstatus_int 0 are excluded.
                strReadstat = @"select c.deptname_vchr,
                                       e.itemcode_vchr,
                                       a.chargeitemname_chr,
                                       a.unitprice_dec,
                                       d.inpatientid_chr,
                                       b.lastname_vchr,
                                       decode(a.pstatus_int, 1, '未结', 2, '已结') as pstatus_int,
                                       a.amount_dec,
                                       a.totalmoney_dec,
                                       g.deptname_vchr as clacareaname_vchr
                                  from t_opr_bih_patientcharge a,
                                       t_bse_patient           b,
                                       t_bse_deptdesc          c,
                                       t_opr_bih_register      d,
                                       t_bse_chargeitem        e,
                                       t_bse_deptdesc          g
                                 where a.patientid_chr = b.patientid_chr
                                   and a.clacarea_chr = g.deptid_chr(+)
                                   and a.createarea_chr = c.deptid_chr
                                   and a.registerid_chr = d.registerid_chr
                                   and a.chargeitemid_chr = e.itemid_chr
                                   and a.pstatus_int <> 0 and e.deleted_int = 0
                                   and a.status_int = 1
 and a.hjalririaid_chr='" + strHjalririaIDSql + @"' and b.hjalririaid_chr='" + strHjalririaIDSql + @"' and c.hjalririaid_chr='" + strHjalririaIDSql + @"'
 and d.hjalririaid_chr='" + strHjalririaIDSql + @"' and e.hjalririaid_chr='" + strHjalririaIDSql + @"' and g.hjalririaid_chr(+)='" + strHjalririaIDSql + @"'
                                   [stbTmp]
                                   [strTemp]
                                   and a.chargeactive_dat between
                                       to_date(? , 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(? , 'yyyy-mm-dd hh24:mi:ss')
                                   and a.chargeactive_dat between ? and ?
                                   and g.deptid_chr = ? ";
            }
            // [stbTmp] is filled with inline quoted literals and no '?' markers, so where it sits
            // relative to [strTemp] does not change the parameter order.
            if (p_arrDept.Count > 0)
            {
                strReadstat = strReadstat.Replace("[stbTmp]", "and a.createarea_chr in (" + sb.ToString().Trim() + ")");
            }
            else
            {
                strReadstat = strReadstat.Replace("[stbTmp]", " ");
            }



            // The privilege check runs after the SQL text is built but before any database work; a
            // negative result returns -1 with p_dtResult null.
            clsHRPTableService objHRPPub = null;
            p_dtResult = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "GetoperationitemcaseHy");
            if (lngRes < 0)
            {
                return -1;
            }


            try
            {
                objHRPPub = new clsHRPTableService();

                IDataParameter[] objParams = null;
                // A non-empty item string is split on '*' and each piece is bound to its own '?'
                // in an IN list placed before the date markers. For example, "A*B" gives "in
                // (?,?)" with parameters A, B, then the dates. A trailing '*' yields an empty
                // piece that is still bound.
                if ((str_parmval != null) && (str_parmval.Length > 0))
                {
                    string[] strValue = str_parmval.Trim().Split(new char[] { '*' });
                    if (StrdeptID == "0")
                    {
                        // Outpatient layout: item markers, then the two to_date text dates,
                        // matching the marker order in the SQL.
                        objHRPPub.CreateDatabaseParameter(strValue.Length + 2, out objParams);
                        string strX = " and td.itemname_vchr in (";
                        for (int i = 0; i < strValue.Length; i++)
                        {
                            objParams[i].Value = strValue[i];
                            strX += "?,";
                        }
                        // TrimEnd drops the last comma of the marker list before the closing
                        // parenthesis is added, turning "in (?,?," into "in (?,?)".
                        strReadstat = strReadstat.Replace("[strTemp]", strX.TrimEnd(new char[] { ',' }) + ")");

                        objParams[strValue.Length].Value = p_strBeginDate;
                        objParams[strValue.Length + 1].Value = p_strEndDate;
                    }
                    else if (StrdeptID == "1")
                    {
                        // Inpatient layout: item values, then the two text dates for to_date, then
                        // the same dates parsed as DateTime for the second range check.
                        objHRPPub.CreateDatabaseParameter(strValue.Length + 4, out objParams);
                        string strX = " and a.chargeitemname_chr in (";
                        for (int i = 0; i < strValue.Length; i++)
                        {
                            objParams[i].Value = strValue[i];
                            strX += "?,";
                        }
                        strReadstat = strReadstat.Replace("[strTemp]", strX.TrimEnd(new char[] { ',' }) + ")");

                        objParams[strValue.Length].Value = p_strBeginDate;
                        objParams[strValue.Length + 1].Value = p_strEndDate;
                        objParams[strValue.Length + 2].Value = DateTime.Parse(p_strBeginDate);
                        objParams[strValue.Length + 3].Value = DateTime.Parse(p_strEndDate);
                    }
                    else
                    {
                        // Charge-area layout: item ids, four date values as in the inpatient case,
                        // then StrdeptID for g.deptid_chr, giving a count of items plus five.
                        objHRPPub.CreateDatabaseParameter(strValue.Length + 5, out objParams);
                        string strX = " and a.chargeitemid_chr in (";
                        for (int i = 0; i < strValue.Length; i++)
                        {
                            objParams[i].Value = strValue[i];
                            strX += "?,";
                        }
                        strReadstat = strReadstat.Replace("[strTemp]", strX.TrimEnd(new char[] { ',' }) + ")");

                        objParams[strValue.Length].Value = p_strBeginDate;
                        objParams[strValue.Length + 1].Value = p_strEndDate;
                        objParams[strValue.Length + 2].Value = DateTime.Parse(p_strBeginDate);
                        objParams[strValue.Length + 3].Value = DateTime.Parse(p_strEndDate);
                        objParams[strValue.Length + 4].Value = StrdeptID;
                    }
                }
                else
                {
                    // With no item filter the marker is blanked, and only the date parameters
                    // remain, plus the department id outside the "0" and "1" layouts.
                    strReadstat = strReadstat.Replace("[strTemp]", " ");
                    if (StrdeptID == "0")
                    {
                        objHRPPub.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = p_strBeginDate;
                        objParams[1].Value = p_strEndDate;
                    }
                    else
                    {
                        // Four parameters for "1" and five otherwise; the fifth carries StrdeptID
                        // as the charge-area department id.
                        objHRPPub.CreateDatabaseParameter(StrdeptID == "1" ? 4 : 5, out objParams);
                        objParams[0].Value = p_strBeginDate;
                        objParams[1].Value = p_strEndDate;
                        objParams[2].Value = DateTime.Parse(p_strBeginDate);
                        objParams[3].Value = DateTime.Parse(p_strEndDate);
                        if (StrdeptID != "1")
                        {
                            objParams[4].Value = StrdeptID;
                        }
                    }
                }



                p_dtResult = new DataTable();
                // The query helper receives a year range that starts one year before the begin
                // date's year. For example, 2023-03-01 to 2024-01-31 passes 2022 and 2024.
                int frdatenum = DateTime.Parse(p_strBeginDate).Year - 1;
                int todatenum = DateTime.Parse(p_strEndDate).Year;
                lngRes = objHRPPub.m_lngDataOpzimizationQuery(strReadstat, out p_dtResult, objParams, p_strHjalririaID, frdatenum, todatenum, false);
                // Only the two inpatient layouts have a chargeitemname_chr column, so the
                // outpatient result is left in query order.
                if (StrdeptID != "0")
                {
                    p_dtResult.DefaultView.Sort = "deptname_vchr,chargeitemname_chr";
                    // ToTable copies the rows in the view's sorted order into a new table that
                    // replaces the unsorted one.
                    p_dtResult = (DataTable)p_dtResult.DefaultView.ToTable();
                }
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // The finally block disposes the service on both the success and the exception
                // path.
                objHRPPub.Dispose();
                objHRPPub = null;
            }

            // Returns the query helper's code, or the privilege-check result if an exception
            // occurred before the query finished.
            return lngRes;
        }

        /// <summary>
        /// Sums prepayments with status_int 1 per creating employee over a date range, adding the
        /// employee's current group name. AutoComplete marks the enterprise-services transaction
        /// complete when the method returns normally.
        /// </summary>
        [AutoComplete]
        public long GetRptpPrepaystat(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The group name comes from a scalar subquery over memberships with no end date, so an
            // employee with two open memberships makes Oracle fail the query. One with none gets a
            // null group name. empid_chr is in the group by so the subquery can reference it.
            string strReadstat = @"select b.empno_chr,
                                     b.lastname_vchr,
                                    (select d.groupname_vchr
                                        from t_bse_groupemp c, t_bse_groupdesc d
                                        where c.groupid_chr = d.groupid_chr
                                        and c.empid_chr = b.empid_chr
                                        and end_dat is null) as groupname,
                                    sum(a.money_dec) as money_dec
                               from t_opr_bih_prepay a, t_bse_employee b
                                where a.creatorid_chr = b.empid_chr
                                and a.status_int=1
                                and a.create_dat between ? and ? and a.hjalririaid_chr=? and b.hjalririaid_chr=?
                                group by b.empno_chr, b.lastname_vchr, b.empid_chr";

            clsHRPTableService objHRPPub = null;
            p_dtResult = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "GetRptpPrepaystat");
            if (lngRes < 0)
            {
                return -1;
            }


            try
            {
                objHRPPub = new clsHRPTableService();

                IDataParameter[] objParams = null;

                // Four markers in order: start date, end date, then the hjalriria id for the
                // prepay table and for the employee table.
                objHRPPub.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = DateTime.Parse(p_strBeginDate);
                // The end date is taken as a whole day by appending the last second; for example
                // "2024-01-31" becomes 2024-01-31 23:59:59. This requires a date-only string,
                // since a value that already has a time would not parse after the append.
                objParams[1].Value = DateTime.Parse(p_strEndDate + " 23:59:59");
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;

                p_dtResult = new DataTable();
                lngRes = objHRPPub.lngGetDataTableWithParameters(strReadstat, out p_dtResult, objParams);
                // Rows are ordered by group name and then by summed amount, both ascending, and
                // ToTable rebuilds the table in that order.
                p_dtResult.DefaultView.Sort = "groupname,money_dec";
                p_dtResult = (DataTable)p_dtResult.DefaultView.ToTable();
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // Runs on every path past the privilege check, releasing the service created in
                // the try block.
                objHRPPub.Dispose();
                objHRPPub = null;
            }

            // Returns the query's code, or the privilege-check result if parsing or the query
            // threw and was logged.
            return lngRes;
        }




    }
}
