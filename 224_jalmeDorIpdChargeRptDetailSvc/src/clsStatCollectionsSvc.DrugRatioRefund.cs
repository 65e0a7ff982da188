/*
 * Runs outpatient charge reports for one hjalriria ID against an Oracle-style schema (to_date,
 * nvl, decode and (+) outer joins). Each result goes back as a DataTable through an out parameter,
 * with a long status as the return value. Each public method first calls m_lngCheckCallPrivilege
 * and returns -1 when it is negative; it then builds its SQL, asks clsHRPTableService for as many
 * parameters as the text has ? placeholders, fills them strictly in text order and runs
 * lngGetDataTableWithParameters. Exceptions inside the query block are logged through clsLogText
 * and not rethrown, so the method returns whatever lngRes held at that point. m_strQuoteList turns
 * a comma-separated category list into quoted SQL literals for the drug percentage query, and two
 * methods vote to abort the COM+ transaction with ContextUtil.SetAbort when the query reports a
 * negative result.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    public partial class clsStatCollectionsSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Produces one row per doctor and department that has status-1 charges in the period:
        /// invoice count, total amount, prescription count, the fee total for the item categories
        /// in p_strCatIDs, and the doctor's and department's names. AutoComplete lets COM+ complete
        /// the transaction when the method returns normally; exceptions are caught below, so an
        /// error never reaches it as an exception. If the try block throws, lngRes still holds the
        /// privilege-check value, and that is what the caller gets back.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPDrugPercentRpt(IPrincipal p_objPrincipal, string p_strCatIDs, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable p_dtbResult,string p_strHjalririaID)
        {
            // Set before the privilege check so that a denied call still leaves the out parameter
            // assigned, as C# requires, and the caller sees null.
            p_dtbResult = null;
            long lngRes = -1;
            // A negative result means the principal may not call this method; no SQL is built or
            // run in that case.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetOPDrugPercentRpt");
            if (lngRes < 0)
            {
                return -1;
            }

            // Subquery aa drives the result, and bb, cc, the employee table and the department
            // table are all outer-joined to it. A doctor-department pair with charges but no
            // matching prescriptions or category fees still appears, with wmsum_mny turned into 0
            // by nvl while recipesum_int stays null. In aa, type 1 counts as +1 invoice and types
            // 2 and 4 as -1, so two type-1 rows and one type-2 row give invsum_int = 1. In bb only
            // prescriptions with recipeflag_int 1 count; type 3 also adds 1, and any other type
            // yields null, which sum skips. The category list is pasted into the text through
            // m_strQuoteList rather than bound.
            string strSql = @"select invsum_int,
                                   totalsum_mny,
                                   recipesum_int,
                                   nvl(wmsum_mny, 0) wmsum_mny,
                                   dd.lastname_vchr doctorname_chr,
                                   ee.deptname_vchr deptname_chr
                              from (select d.doctorid_chr,
                                           d.deptid_chr,
                                           sum(case d.type_int
                                                 when 1 then
                                                  1
                                                 when 2 then
                                                  -1
                                                 when 4 then
                                                  -1
                                                 else
                                                  0
                                               end) as invsum_int, --发票数
                                           sum(d.totalsum_mny) totalsum_mny --合计金额
                                      from t_opr_charge d
                                     where d.status_int = 1 and d.hjalririaid_chr=?
                                       and d.operdate_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     group by d.doctorid_chr, d.deptid_chr) aa,
                                   (select c.diagdr_chr doctorid_chr,
                                           c.diagdept_chr deptid_chr,
                                           sum(decode(c.recipeflag_int,
                                                      1,
                                                      case d.type_int
                                                        when 1 then
                                                         1
                                                        when 3 then
                                                         1
                                                        when 2 then
                                                         -1
                                                        when 4 then
                                                         -1
                                                      end,
                                                      0)) as recipesum_int --处方数(正方)
                                      from t_opr_charge           d,
                                           t_opr_reciperelation   f,
                                           t_opr_outpatientrecipe c
                                     where d.chargeno_chr = f.chargeno_chr
                                       and c.outpatrecipeid_chr = f.outpatrecipeid_chr
 and d.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=?
                                       and d.operdate_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     group by c.diagdr_chr, c.diagdept_chr) bb,
                                   (select sum(b.tolfee_mny) wmsum_mny, --西药费
                                           a.doctorid_chr,
                                           a.deptid_chr
                                      from t_opr_charge a, t_opr_outpatientrecipesumde b
                                     where b.itemcatid_chr in (" + m_strQuoteList(p_strCatIDs) + @")
                                       and a.chargeno_chr = b.chargeno_chr
                                       and a.status_int = 1
 and a.hjalririaid_chr(+)=? and b.hjalririaid_chr(+)=?
                                       and a.operdate_dat between
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                     group by a.doctorid_chr, a.deptid_chr) cc,
                                   t_bse_employee dd,
                                   t_bse_deptdesc ee
                             where aa.doctorid_chr = dd.empid_chr(+)
                               and aa.deptid_chr = ee.deptid_chr(+)
                               and aa.doctorid_chr = cc.doctorid_chr(+)
                               and aa.deptid_chr = cc.deptid_chr(+)
                               and aa.doctorid_chr = bb.doctorid_chr(+)
                               and aa.deptid_chr = bb.deptid_chr(+)
 and dd.hjalririaid_chr(+)=? and ee.hjalririaid_chr(+)=? ";
            // Declared outside the try so it is in scope for the whole call; the service fills it
            // with fourteen parameter objects.
            IDataParameter[] objParams = null;
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                // Fourteen placeholders, filled in the order they appear in the text: hjalriria,
                // begin and end for aa (0-2); hjalriria three times, begin and end for bb (3-7);
                // hjalriria twice, begin and end for cc (8-11); then hjalriria for the employee and
                // department tables (12, 13).
                objHRPSvc.CreateDatabaseParameter(14, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                // Only the date part of each DateTime is used: the begin becomes 00:00:00 and the
                // end 23:59:59 of its day, so equal begin and end dates cover that whole day. The
                // strings match the to_date mask in the SQL, and the same pair is repeated for
                // each subquery's date range.
                objParams[1].Value = p_dtBegin.ToString("yyyy-MM-dd 00:00:00");
                objParams[2].Value = p_dtEnd.ToString("yyyy-MM-dd 23:59:59");
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_dtBegin.ToString("yyyy-MM-dd 00:00:00");
                objParams[7].Value = p_dtEnd.ToString("yyyy-MM-dd 23:59:59");
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_dtBegin.ToString("yyyy-MM-dd 00:00:00");
                objParams[11].Value = p_dtEnd.ToString("yyyy-MM-dd 23:59:59");
                objParams[12].Value = p_strHjalririaID;
                objParams[13].Value = p_strHjalririaID;

                // The service fills p_dtbResult and its own status code becomes the method's
                // return value; no SetAbort is called here on a negative code.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, so p_dtbResult may still be null when the
                // caller checks it.
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Turns a comma-separated list into SQL string literals joined by commas. Each item is
        /// trimmed; an item already wrapped in one pair of single quotes is unwrapped and its
        /// doubled quotes undone, then every quote is doubled and the item rewrapped, so quoted and
        /// unquoted input give the same text. Example: "01, '02',o'k" becomes "'01','02','o''k'",
        /// and "'a''b'" stays "'a''b'". An empty string gives "''", and blank items between commas
        /// also give ''.
        /// </summary>
        private static string m_strQuoteList(string p_strList)
        {
            // Null is returned unchanged; concatenated into the SQL it contributes nothing,
            // leaving the in list empty.
            if (p_strList == null)
            {
                return p_strList;
            }
            string[] arrItem = p_strList.Split(',');
            for (int i = 0; i < arrItem.Length; i++)
            {
                string strItem = arrItem[i].Trim();
                // The length check keeps a lone quote from being read as an opening and closing
                // pair: "'" skips this branch and becomes "''''" below.
                if (strItem.Length >= 2 && strItem.StartsWith("'") && strItem.EndsWith("'"))
                {
                    // Undoing the doubling here keeps the escaping on the next line from doubling
                    // quotes twice.
                    strItem = strItem.Substring(1, strItem.Length - 2).Replace("''", "'");
                }
                arrItem[i] = "'" + strItem.Replace("'", "''") + "'";
            }
            return string.Join(",", arrItem);
        }

        /// <summary>
        /// Reads the per-doctor prescription totals stored in t_tmp_totalrecipebydoctor for rows
        /// created in the period, each with the doctor's technical rank. The dates arrive as
        /// strings and go through DateTime.Parse, which follows the current culture. An unparsable
        /// string throws and is logged below, and the method then returns the privilege-check
        /// value.
        /// </summary>
        [AutoComplete]
        public long m_lngFindOutpatientCountSort(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out DataTable dtResult,string p_strHjalririaID)
        {
            long lngRes = 0;
            dtResult = null;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngFindOutpatientCountSort");
            if (lngRes < 0)
            {
                return -1;
            }

            // Plain inner join: a totals row whose doctor has no employee row for the same
            // hjalriria ID is left out.
            string strSql = @"select a.totalrecipe_dec,
       a.totalurgrecipe_dec,
       a.totalcomrecipe_dec,
       a.totalmedrecipe_dec,
       b.technicalrank_chr
  from t_tmp_totalrecipebydoctor a, t_bse_employee b
 where a.doctorid_chr = b.empid_chr    
   and a.create_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr=? and b.hjalririaid_chr=?";
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                // Parsed and rewritten as whole-day bounds, 00:00:00 on the begin day through
                // 23:59:59 on the end day; any time in the input strings is dropped.
                objParams[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objParams[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);

                // A negative code from the query votes to abort the surrounding COM+ transaction
                // before the code is returned.
                if (lngRes < 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// Returns a settlement report over charges filtered by pay type, in a shape chosen by
        /// intType. Case 0 gives daily totals and case 1 one row per charge with card and operator.
        /// Case 2 gives daily totals with the personal cash and account parts split by pay type,
        /// and case 3 one row per invoiced charge with employer, identity number and doctor. The
        /// pay type ID and the hjalriria ID go into the SQL text as literals; only the dates are
        /// bound. Values other than -1 and 0 to 3 match no case and leave strSql empty.
        /// </summary>
        [AutoComplete]
        public long m_lngFindCommunityMBalanceDetail(IPrincipal p_objPrincipal, int intType, string p_strTypeID, string strBeginDate, string strEndDate, out DataTable dtResult,string p_strHjalririaID)
        {
            long lngRes = -1;
            string[] arrType = null;
            string strType = "";
            dtResult = null;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngFindCommunityMBalanceDetail");
            if (lngRes < 0)
            {
                return -1;
            }

            // The hjalriria ID and the type ID are pasted into the SQL text as literals rather than
            // bound, so any single quotes in them are doubled first.
            if (p_strHjalririaID != null)
            {
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }

            // Cases 0 and 1 put this whole value inside one pair of quotes, so "a,b" becomes the
            // single literal 'a,b', not two items; only cases 2 and 3 split the list. A null here
            // adds nothing, giving in ('').
            string strTypeIDValue = p_strTypeID == null ? null : p_strTypeID.Replace("'", "''");

            // Stays empty unless intType is 0 to 3. With intType -1 the method returns just below,
            // handing back the non-negative privilege-check value without running any query.
            string strSql = string.Empty;
            //参保人员统计
            //0按结算日期,1按药品组成,2按灵活医保种类,3按社保统筹类型
            if (intType == -1) { return lngRes; }
            //取得灵活医保的类型字符串
            if (intType == 2 || intType == 3)
            {
                // Only cases 2 and 3 use this list, and a null or empty p_strTypeID falls back to
                // the single pay type "0010". Only the whole string is trimmed before splitting,
                // so "0009, 0010" keeps the space and yields ' 0010'.
                if (!string.IsNullOrEmpty(p_strTypeID))
                {
                    arrType = p_strTypeID.Trim().Split(',');
                }
                else
                {
                    arrType = new string[1];
                    arrType[0] = "0010";
                }
                // Builds a quoted, comma-separated list with quotes doubled: "0009,0010" gives
                // '0009','0010'.
                for (int i = 0; i < arrType.Length; i++)
                {
                    if (i == 0)
                    {
                        strType = "'" + arrType[0].Replace("'", "''") + "'";
                    }
                    else
                    {
                        strType = strType + ",'" + arrType[i].Replace("'", "''") + "'";
                    }
                }
            }
            switch (intType)
            {
                case 0:
                    {
                        // Filters on recdate_dat but groups on the operdate_dat text of the inner
                        // query, which is formatted yyyy/mm/dd, so each output row is one calendar
                        // day of operdate_dat. csrc counts distinct patients that day, and grxj
                        // and ybzf are the summed sbsum_mny and acctsum_mny.
                        strSql = @"select operdate_dat,
       count(distinct patientid_chr) csrc,
       sum(totalsum_mny) mzfy,
       sum(grxj) grxj,
       sum(ybzf) ybzf
  from (select to_char(a.operdate_dat, 'yyyy/mm/dd') as operdate_dat,
               a.patientid_chr,
               a.totalsum_mny,
               a.sbsum_mny as grxj,
               a.acctsum_mny as ybzf
          from t_opr_charge a
         where a.paytypeid_chr in ('" + strTypeIDValue + @"') and a.hjalririaid_chr='" + p_strHjalririaID + @"'
           and a.recdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
 group by operdate_dat
";
                        break;
                    }
                case 1:
                    {
                        // No grouping: one row per charge and patient card, so a patient with two
                        // card rows makes each of their charges appear twice. The operator is
                        // outer-joined through operemp_chr for its employee number.
                        strSql = @"select k.empno_chr,
       f.patientcardid_chr,
       t.lastname_vchr,
       to_char(a.operdate_dat, 'yyyy-mm-dd') as operdate_dat,
       a.patientid_chr,
       a.totalsum_mny,
       a.sbsum_mny as grxj,
       a.acctsum_mny as ybzf
  from t_opr_charge      a,
       t_bse_patient     t,
       t_bse_patientcard f,
       t_bse_employee    k
 where a.patientid_chr = t.patientid_chr
   and t.patientid_chr = f.patientid_chr
   and a.operemp_chr = k.empid_chr(+)
   and a.paytypeid_chr in ('" + strTypeIDValue + @"') and a.hjalririaid_chr='" + p_strHjalririaID + @"' and t.hjalririaid_chr='" + p_strHjalririaID + @"'
 and f.hjalririaid_chr='" + p_strHjalririaID + @"' and k.hjalririaid_chr='" + p_strHjalririaID + @"'
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
";
                        break;
                    }
                case 2:
                    {
                        // The personal part grxj and the account part grzh depend on the charge's
                        // pay type. For '0009' they come from the charge's own sbsum_mny and
                        // acctsum_mny. For '0010' they come from payments: net of refunds for
                        // paytype_int other than 3, gross for paytype_int 3. Any other pay type
                        // gives null for both, which the outer sums skip, and rows are grouped per
                        // operdate_dat day as in case 0.
                        strSql = @"select operdate_dat,
                               count(distinct patientid_chr) csrc,
                               sum(totalsum_mny) mzfy,
                               sum(grxj) grxj,
                               sum(grzh) grzh
                          from (select to_char(a.operdate_dat, 'yyyy/mm/dd') as operdate_dat,
                                       a.patientid_chr,
                                       a.totalsum_mny,
                                       case a.paytypeid_chr
                                         when '0009' then
                                          (select sum(b.sbsum_mny)
                                             from t_opr_charge b
                                            where b.chargeno_chr = a.chargeno_chr and b.hjalririaid_chr='" + p_strHjalririaID + @"')
                                         when '0010' then
                                          (select sum(b.paysum_mny - b.refusum_mny)
                                             from t_opr_payment b
                                            where b.chargeno_vchr = a.chargeno_chr
                                              and b.paytype_int <> 3 and b.hjalririaid_chr='" + p_strHjalririaID + @"')
                                       end as grxj,
                                       case a.paytypeid_chr
                                         when '0009' then
                                          (select sum(b.acctsum_mny)
                                             from t_opr_charge b
                                            where b.chargeno_chr = a.chargeno_chr and b.hjalririaid_chr='" + p_strHjalririaID + @"')
                                         when '0010' then
                                          (select sum(b.paysum_mny)
                                             from t_opr_payment b
                                            where b.chargeno_vchr = a.chargeno_chr
                                              and b.paytype_int = 3 and b.hjalririaid_chr='" + p_strHjalririaID + @"')
                                       end as grzh
                                  from t_opr_charge a
                                         where a.paytypeid_chr in (" + strType + @") and a.hjalririaid_chr='" + p_strHjalririaID + @"'
                                           and a.recdate_dat between
                                               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                               to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                                 group by operdate_dat";
                        break;
                    }
                case 3:
                    {
                        // The inline view g keeps only charges with a matching invoice whose
                        // status fits the charge type: type 1 with invoice status 1, types 2 and 4
                        // with status 2, and type 3 with status 3. It also supplies the invoice's
                        // patient name. grxj and grzh follow the same pay-type rules as case 2.
                        // The text has eight ? placeholders, all begin-end pairs: two for each
                        // union branch and two for the outer query.
                        strSql = @"select t.employer_vchr,
       g.patientname_chr,
       f.idno_vchr,
       to_char(a.operdate_dat, 'yyyy-mm-dd') as operdate_dat,
       a.patientid_chr,
       a.totalsum_mny,
       case a.paytypeid_chr
         when '0009' then
          (select sum(b.sbsum_mny)
             from t_opr_charge b
            where b.chargeno_chr = a.chargeno_chr and b.hjalririaid_chr='" + p_strHjalririaID + @"')
         when '0010' then
          (select sum(b.paysum_mny - b.refusum_mny)
             from t_opr_payment b
            where b.chargeno_vchr = a.chargeno_chr
              and b.paytype_int <> 3 and b.hjalririaid_chr='" + p_strHjalririaID + @"')
       end as grxj,
       case a.paytypeid_chr
         when '0009' then
          (select sum(b.acctsum_mny)
             from t_opr_charge b
            where b.chargeno_chr = a.chargeno_chr and b.hjalririaid_chr='" + p_strHjalririaID + @"')
         when '0010' then
          (select sum(b.paysum_mny)
             from t_opr_payment b
            where b.chargeno_vchr = a.chargeno_chr
              and b.paytype_int = 3 and b.hjalririaid_chr='" + p_strHjalririaID + @"')
       end as grzh,
       k.empno_chr,
       k.lastname_vchr
  from t_opr_charge            a,
       t_bse_patient           t,
       t_bse_employee          k,
       t_bse_patientidentityno f,
       (select a.chargeno_chr, b.invoiceno_vchr, b.patientname_chr
  from t_opr_charge a, t_opr_outpatientrecipeinv b, t_opr_chargedefinv c
 where c.chargeno_chr = a.chargeno_chr
   and b.invoiceno_vchr = c.invoiceno_vchr
   and a.status_int = 1
   and a.type_int = 1
   and b.status_int = 1
   and a.paytypeid_chr in (" + strType + @") 
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, ' yyyy - mm - dd hh24 :mi :ss ')
union all
select a.chargeno_chr, b.invoiceno_vchr, b.patientname_chr
  from t_opr_charge a, t_opr_outpatientrecipeinv b, t_opr_chargedefinv c
 where c.chargeno_chr = a.chargeno_chr
   and b.invoiceno_vchr = c.invoiceno_vchr
   and a.status_int = 1
   and (a.type_int = 2 or a.type_int=4)
   and b.status_int = 2
   and a.paytypeid_chr in (" + strType + @")
  and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, ' yyyy - mm - dd hh24 :mi :ss ')
union all
select a.chargeno_chr, b.invoiceno_vchr, b.patientname_chr
  from t_opr_charge a, t_opr_outpatientrecipeinv b, t_opr_chargedefinv c
 where c.chargeno_chr = a.chargeno_chr
   and b.invoiceno_vchr = c.invoiceno_vchr
   and a.status_int = 1
   and a.type_int = 3
   and b.status_int = 3
   and a.paytypeid_chr in (" + strType + @")
  and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, ' yyyy - mm - dd hh24 :mi :ss ')) g
 where a.patientid_chr = t.patientid_chr
   and a.doctorid_chr = k.empid_chr(+)
   and a.patientid_chr = f.patientid_chr(+)
   and a.paytypeid_chr = f.paytypeid_chr(+)
   and a.paytypeid_chr in (" + strType + @")
   and a.chargeno_chr=g.chargeno_chr
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and a.hjalririaid_chr='" + p_strHjalririaID + @"' and k.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
 and f.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
   and a.recdate_dat between
        to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, ' yyyy - mm - dd hh24 :mi :ss ')
";
                        break;
                    }
            }
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;
                // Eight values, alternating begin and end in text order: one pair for each of the
                // three union branches of g, then one pair for the outer query.
                if (intType == 3)
                {
                    objHRPSvc.CreateDatabaseParameter(8, ref objParams);
                    objParams[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objParams[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    objParams[2].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objParams[3].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    objParams[4].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objParams[5].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    objParams[6].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objParams[7].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);
                }
                else
                {
                    // Cases 0 to 2 each have a single begin-end pair.
                    objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                    objParams[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objParams[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);
                }
                // As in m_lngFindOutpatientCountSort, a negative query result votes to abort the
                // COM+ transaction.
                if (lngRes < 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// Breaks refund charges (types 2 and 4, recflag_int 1, recdate_dat in the period) down by
        /// pay type and item category. Each item's fee is split by the share each payment kind had
        /// in the charge: xj from paytype_int 0, yhk from 1 or 2, sbick from 3, and jz from
        /// acctsum_mny over totalsum_mny. Categories are named and ordered through
        /// t_bse_chargeitemextype rows with flag_int 1.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutPatientRefundmentSort(IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable dtResult,string p_strHjalririaID)
        {
            dtResult = null;
            long lngRes = -1;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetOutPatientRefundmentSort");
            if (lngRes < 0)
            {
                return -1;
            }

            // The first union branch gives each item its rounded share: a fee of 60 on a charge of
            // 100 with 50 net paid in kind 0 gives xj = round(60 * 0.5, 2) = 30. The second branch
            // adds, once per charge, the payment total minus the summed rounded shares, assigned
            // to the charge's highest item category id, so the shares add up to the payments.
            // Three items of 10 on a charge of 30 paid 10 in kind 0 get 3.33 each, 9.99 in all,
            // plus a remainder row of 0.01.
            string strSql = @"select t.paytypeid_chr,
                           t.itemcatid_chr,
                           h.typename_vchr,
                           h.sortcode_int,
                           sum(round(xj, 2)) as xj,
                           sum(round(yhk, 2)) as yhk,
                           sum(round(sbick, 2)) as sbick,
                           sum(round(jz, 2)) as jz

                      from (select a.chargeno_chr,
                                   a.paytypeid_chr,
                                   b.itemcatid_chr,
                                   round(b.tolfee_mny *
                                         (select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny
                                            from t_opr_payment c
                                           where c.chargeno_vchr = a.chargeno_chr
                                             and c.paytype_int = 0 and c.hjalririaid_chr=? ),
                                         2) as xj,
                                   round(b.tolfee_mny *
                                         (select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny
                                            from t_opr_payment c
                                           where c.chargeno_vchr = a.chargeno_chr
                                             and (c.paytype_int = 2 or c.paytype_int = 1)  and c.hjalririaid_chr=? ),
                                         2) as yhk,
                                   round(b.tolfee_mny *
                                         (select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny
                                            from t_opr_payment c
                                           where c.chargeno_vchr = a.chargeno_chr
                                             and (c.paytype_int = 3) and c.hjalririaid_chr=? ),
                                         2) as sbick,
                                   round(b.tolfee_mny * (decode(a.totalsum_mny, 0, 0, a.acctsum_mny / a.totalsum_mny)), 2) as jz
                              from t_opr_charge a, t_opr_outpatientrecipesumde b
                             where a.chargeno_chr = b.chargeno_chr
                               and (a.type_int = 2 or a.type_int = 4)  and a.hjalririaid_chr=? and b.hjalririaid_chr=?   
                               and a.recdate_dat between ? and ?
                               and a.recflag_int=1
                            union all
                            select m.chargeno_chr,
                                   m.paytypeid_chr,
                                   m.itemcatid_chr,
                                   (select sum(c.paysum_mny - c.refusum_mny)
                                      from t_opr_payment c
                                     where c.chargeno_vchr = m.chargeno_chr
                                       and c.paytype_int = 0 and c.hjalririaid_chr=? ) - m.xj as xj,
                                   (select sum(c.paysum_mny - c.refusum_mny)
                                      from t_opr_payment c
                                     where c.chargeno_vchr = m.chargeno_chr
                                       and (c.paytype_int = 2 or c.paytype_int = 1) and c.hjalririaid_chr=? ) - m.yhk as yhk,
                                   (select sum(c.paysum_mny - c.refusum_mny)
                                      from t_opr_payment c
                                     where c.chargeno_vchr = m.chargeno_chr
                                       and c.paytype_int = 3 and c.hjalririaid_chr=? ) - m.sbick as sbick,
                                   (select c.acctsum_mny
                                      from t_opr_charge c
                                     where c.chargeno_chr = m.chargeno_chr and c.hjalririaid_chr=? ) - m.jz as jz
                              from (select a.chargeno_chr,
                                           a.paytypeid_chr,
                                           (select max(c.itemcatid_chr)
                                              from t_opr_outpatientrecipesumde c
                                             where c.chargeno_chr = a.chargeno_chr and c.hjalririaid_chr=? ) as itemcatid_chr,
                                           
                                           sum(round(b.tolfee_mny *
                                                     (select (c.paysum_mny - c.refusum_mny) /
                                                             a.totalsum_mny
                                                        from t_opr_payment c
                                                       where c.chargeno_vchr = a.chargeno_chr
                                                         and c.paytype_int = 0 and c.hjalririaid_chr=? ),
                                                     2)) as xj,
                                           sum(round(b.tolfee_mny *
                                                     (select (c.paysum_mny - c.refusum_mny) /
                                                             a.totalsum_mny
                                                        from t_opr_payment c
                                                       where c.chargeno_vchr = a.chargeno_chr
                                                         and (c.paytype_int = 2 or
                                                             c.paytype_int = 1) and c.hjalririaid_chr=? ),
                                                     2)) as yhk,
                                           
                                           sum(round(b.tolfee_mny *
                                                     (select (c.paysum_mny - c.refusum_mny) /
                                                             a.totalsum_mny
                                                        from t_opr_payment c
                                                       where c.chargeno_vchr = a.chargeno_chr
                                                         and (c.paytype_int = 3) and c.hjalririaid_chr=? ),
                                                     2)) as sbick,
                                           
                                           sum(round(b.tolfee_mny *
                                                     (decode(a.totalsum_mny, 0, 0, a.acctsum_mny / a.totalsum_mny)),
                                                     2)) as jz
                                      from t_opr_charge a, t_opr_outpatientrecipesumde b
                                     where a.chargeno_chr = b.chargeno_chr
                                       and (a.type_int = 2 or a.type_int = 4) and a.hjalririaid_chr=?  and b.hjalririaid_chr=? 
                                       and a.recdate_dat between ? and ?
                                       and a.recflag_int=1
                                     group by a.chargeno_chr, a.paytypeid_chr) m) t,
                           t_bse_chargeitemextype h
                     where t.itemcatid_chr = h.typeid_chr
                       and h.flag_int = 1  and h.hjalririaid_chr=? 
                     group by t.paytypeid_chr, t.itemcatid_chr, h.typename_vchr, h.sortcode_int
                    ";
            IDataParameter[] objParams = null;
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                // Twenty placeholders in text order: hjalriria for the three share subqueries
                // (0-2), the charge and item rows (3, 4), then the dates (5, 6). The second branch
                // follows: four remainder subqueries (7-10), the category lookup (11), three share
                // subqueries (12-14), the charge and item rows (15, 16) and the dates (17, 18).
                // Index 19 filters the category table.
                objHRPSvc.CreateDatabaseParameter(20, ref objParams);
                objParams[0].Value =p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                // Bound as DateTime values, not whole-day strings, so the range uses exactly the
                // times passed in; an end at midnight leaves out the rest of that day.
                objParams[5].DbType = DbType.DateTime;
                objParams[5].Value = p_dtBegin;
                objParams[6].DbType = DbType.DateTime;
                objParams[6].Value = p_dtEnd;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_strHjalririaID;
                objParams[11].Value = p_strHjalririaID;
                objParams[12].Value = p_strHjalririaID;
                objParams[13].Value = p_strHjalririaID;
                objParams[14].Value = p_strHjalririaID;
                objParams[15].Value = p_strHjalririaID;
                objParams[16].Value = p_strHjalririaID;
                objParams[17].DbType = DbType.DateTime;
                objParams[17].Value = p_dtBegin;
                objParams[18].DbType = DbType.DateTime;
                objParams[18].Value = p_dtEnd;
                objParams[19].Value = p_strHjalririaID;
                // On success the service is disposed, and the query status is returned as is, with
                // no SetAbort on a negative code.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// Lists refunded invoices, returning the receiving employee's number (via recemp_chr), the
        /// patient name, the invoice number and the invoice total. It takes each invoice with
        /// status 2 linked through t_opr_reciperelation to a charge of type 2 or 4 with recflag_int
        /// 1 and recdate_dat in the period. All four tables are inner-joined, so a charge whose
        /// recemp_chr has no employee row for the hjalriria ID is left out.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutPatientRefundmentde(IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable dtResult,string p_strHjalririaID)
        {
            // Assigned before the privilege check so every return path leaves it set.
            dtResult = null;
            long lngRes = -1;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetOutPatientRefundmentde");
            if (lngRes < 0)
            {
                return -1;
            }

            string strSql = @"select d.empno_chr, b.patientname_chr, b.invoiceno_vchr, b.totalsum_mny
                          from t_opr_charge              a,
                               t_opr_outpatientrecipeinv b,
                               t_opr_reciperelation      c,
                               t_bse_employee            d
                         where a.chargeno_chr = c.chargeno_chr
                           and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                           and a.recemp_chr = d.empid_chr
                          and b.status_int=2
                           and (a.type_int = 2 or a.type_int = 4)
                           and a.recdate_dat between ? and ?
                           and a.recflag_int=1
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=?";
            IDataParameter[] objParams = null;
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                // The two dates come first here, ahead of the four hjalriria IDs, because they
                // appear first in the text. As above, they are exact DateTime bounds including the
                // time of day.
                objParams[0].DbType = DbType.DateTime;
                objParams[0].Value = p_dtBegin;
                objParams[1].DbType = DbType.DateTime;
                objParams[1].Value = p_dtEnd;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                // The result table and status come straight from the service; an exception may
                // leave dtResult null, with the privilege-check value as the return.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError(objEx);
            }
            return lngRes;
        }
    }
}
