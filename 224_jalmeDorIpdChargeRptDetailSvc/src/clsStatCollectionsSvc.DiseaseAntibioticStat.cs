/*
 * Runs outpatient statistics and report queries against the HRP database and hands each result
 * back as a DataTable through an out parameter. Each public method follows the same path: it
 * checks the caller with m_lngCheckCallPrivilege and returns -1 at once if that fails, builds
 * Oracle SQL with positional ? markers, creates a parameter array of matching length through its
 * own clsHRPTableService, fills it in the order the markers appear in the text, and runs
 * lngGetDataTableWithParameters. Each query filters its tables by the hjalriria id passed in, and
 * no state is shared between calls. Exceptions are logged through clsLogText instead of being
 * rethrown, so callers see only the long result code and whatever table was produced. A few
 * methods reorder the rows in memory through a DataView after the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    public partial class clsStatCollectionsSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 门诊疾病统计(单病种统计)
        /// </summary>
        /// <param name="p_objPrincipal">系统身分</param>
        /// <param name="strBeginDate">开始时间</param>
        /// <param name="strEndDate">结束时间</param>
        /// <param name="strQueryMode">查询方式(1：精确匹配，其他：模糊匹配)</param>
        /// <param name="strQueryText">疾病</param>
        /// <param name="dtResult">查询结果集</param>
        [AutoComplete]
        public long m_lngFindOutPatintSingleDisStat(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string strQueryMode, string strQueryText, out DataTable dtResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            dtResult = null;
            // The class and method names are passed as strings to the privilege check. A negative
            // result ends the call with -1 before any SQL is built, so dtResult stays null.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngFindOutPatintSingleDisStat");
            if (lngRes < 0)
            {
                return -1;
            }
            // When the query text is blank or only whitespace, strDiagConfine stays empty and
            // strDiagValue stays null. In that case no diagnosis filter is added and no extra
            // parameter is bound, because the null check on strDiagValue drives the parameter
            // count below.
            string strDiagConfine = string.Empty;
            string strDiagValue = null;
            if (!string.IsNullOrEmpty(strQueryText.Trim()))
            {
                // Only the mode text "1", after trimming, selects an exact match. Any other mode,
                // including an empty one, uses LIKE. For example, the text "flu" in mode 2 becomes
                // "%flu%" and matches any diagnosis that contains it.
                if (strQueryMode.Trim().CompareTo("1") == 0)
                {
                    // The diagnosis goes in as a ? marker, not as inlined text, so its value is
                    // bound as a parameter like the dates.
                    strDiagConfine = " and b.diag_vchr = ?";
                    strDiagValue = strQueryText;
                }
                else
                {
                    strDiagConfine = " and b.diag_vchr like ?";
                    strDiagValue = "%" + strQueryText + "%";
                }
            }
            // Joins recipes to case history, patient and diagnosing doctor, and groups by patient,
            // doctor, case history and opfurtherdiag_int. A case seen under both opfurtherdiag_int
            // values therefore gives two rows. firstdia holds a check mark when that value is 0,
            // and secdia holds one when it is 1. recorddate_dat is the earliest record date in
            // each group. The date range applies to recipeorgdate_dat, and strDiagConfine is
            // spliced in between the date range and the hjalriria filters.
            string strSql = @"select c.lastname_vchr,
                                   c.sex_chr,
                                   c.homeaddress_vchr,
                                   c.homephone_vchr,
                                   d.lastname_vchr as doctor,
                                   (case
                                     when a.opfurtherdiag_int = 0 then
                                      '√'
                                     else
                                      ''
                                   end) as firstdia,
                                   (case
                                     when a.opfurtherdiag_int = 1 then
                                      '√'
                                     else
                                      ''
                                   end) as secdia,
                                   b.casehisid_chr,
                                   a.patientid_chr,
                                   min(a.recorddate_dat) recorddate_dat
                              from t_opr_outpatientrecipe  a,
                                   t_opr_outpatientcasehis b,
                                   t_bse_patient           c,
                                   t_bse_employee          d
                             where a.casehisid_chr = b.casehisid_chr
                               and a.patientid_chr = c.patientid_chr
                               and a.diagdr_chr = d.empid_chr
                               and (a.pstauts_int = 2 or a.pstauts_int = 4 or a.pstauts_int = -2)
                               and a.recipeorgdate_dat between
                                   to_date(?, 'yyyy-MM-dd HH24:mi:ss') and
                                   to_date(?, 'yyyy-MM-dd HH24:mi:ss')" + strDiagConfine + @"
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? 
                             group by c.lastname_vchr,
                                      c.sex_chr,
                                      c.homeaddress_vchr,
                                      c.homephone_vchr,
                                      d.lastname_vchr,
                                      a.opfurtherdiag_int,
                                      b.casehisid_chr,
                                      a.patientid_chr";
            try
            {
                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The diagnosis placeholder sits between the two date placeholders and the four
                // hjalriria placeholders, so intOffset moves every hjalriria index up by one when a
                // diagnosis filter is present. With a filter there are seven parameters (dates
                // 0-1, diagnosis 2, hjalririas 3-6). Without one there are six (dates 0-1,
                // hjalririas 2-5).
                int intOffset = strDiagValue == null ? 0 : 1;
                // Six markers are always present: two dates and four hjalririas. The diagnosis
                // adds a seventh.
                objTableSvc.CreateDatabaseParameter(6 + intOffset, out objParams);
                // Each date string is parsed and rewritten to cover whole days. The begin value
                // becomes midnight and the end value becomes 23:59:59, so a begin and end on the
                // same day cover that full day, whatever time part the caller sent.
                objParams[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objParams[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                if (strDiagValue != null)
                {
                    // Index 2 holds the diagnosis only when a filter exists. Otherwise index 2 is
                    // the first hjalriria slot, filled through the offset below.
                    objParams[2].Value = strDiagValue;
                }
                objParams[2 + intOffset].Value = p_strHjalririaID;
                objParams[3 + intOffset].Value = p_strHjalririaID;
                objParams[4 + intOffset].Value = p_strHjalririaID;
                objParams[5 + intOffset].Value = p_strHjalririaID;
                // On return, lngRes holds the table service's result and replaces the earlier
                // privilege-check value.
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, out dtResult, objParams);
                if (lngRes < 0)
                {
                    // Under AutoComplete, a method that returns normally votes to commit. SetAbort
                    // instead marks the COM+ transaction for rollback when the query reports a
                    // negative result.
                    ContextUtil.SetAbort();
                }
                // The SQL has no ORDER BY, so rows are sorted here by earliest record date,
                // ascending. ToTable copies the rows into a new table in view order. An empty
                // result skips the sort.
                if (dtResult.Rows.Count > 0)
                {
                    DataView dv = new DataView(dtResult);
                    dv.Sort = "recorddate_dat";
                    dtResult = dv.ToTable();
                }
            }
            catch (Exception ex)
            {
                clsLogText logTxt = new clsLogText();
                logTxt.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 门诊疾病统计（Top10）
        /// </summary>
        /// <param name="p_objPrincipal">系统身分</param>
        /// <param name="strBeginDate">开始时间</param>
        /// <param name="strEndDate">结束时间</param>
        /// <param name="dtResult">查询结果集</param>
        [AutoComplete]
        public long m_lngFindOutPatintDisStatTop10(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out DataTable dtResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            dtResult = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngFindOutPatintDisStatTop10");
            if (lngRes < 0)
            {
                return -1;
            }
            // The inner query keeps one row per distinct doctor, case history and diagnosis, so
            // several recipes under the same case and doctor count once. The outer query counts
            // those rows per diagnosis. For example, a diagnosis written in three cases by one
            // doctor and in one case by another gets a count of 4. The SQL has no row limit, so
            // every diagnosis in range is returned.
            string strSql = @"select t.diag_vchr,count(t.diag_vchr) as count from 
                                    (select a.diagdr_chr, b.casehisid_chr, b.diag_vchr, min(a.recorddate_dat)
                                      from t_opr_outpatientrecipe a, t_opr_outpatientcasehis b

                                     where a.casehisid_chr = b.casehisid_chr
                                       and (a.pstauts_int = 2 or a.pstauts_int = 4 or a.pstauts_int = -2)
                                       and a.recipeorgdate_dat between
                                           to_date(?, 'yyyy-MM-dd HH24:mi:ss') and
                                           to_date(?, 'yyyy-MM-dd HH24:mi:ss')
 and a.hjalririaid_chr=? and b.hjalririaid_chr=?
                                     group by a.diagdr_chr, b.casehisid_chr, b.diag_vchr) t
                                     group by t.diag_vchr";
            try
            {
                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The SQL has four markers: two dates and two hjalriria ids.
                objTableSvc.CreateDatabaseParameter(4, out objParams);
                // Dates bind to the first two placeholders and the two hjalriria ids follow,
                // matching their order in the SQL text.
                objParams[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objParams[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, out dtResult, objParams);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
                if (dtResult.Rows.Count > 0)
                {
                    DataView dv = new DataView(dtResult);
                    // The counts are ordered largest first. Rows with equal counts have no defined
                    // order among themselves.
                    dv.Sort = "count desc";
                    dtResult = dv.ToTable();
                }
            }
            catch (Exception ex)
            {
                clsLogText logTxt = new clsLogText();
                logTxt.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 门诊抗菌药物统计(处方含三种及以上抗菌药物)
        /// </summary>
        /// <param name="p_objPrincipal">系统身分</param>
        /// <param name="strBeginDate">开始时间</param>
        /// <param name="strEndDate">结束时间</param>
        /// <param name="dtResult">查询结果集</param>
        [AutoComplete]
        public long m_lngFindOutpatientAntibiotic(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out DataTable dtResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            dtResult = null;
            // A negative privilege result returns -1 before the large query below is built.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngFindOutpatientAntibiotic");
            if (lngRes < 0)
            {
                return -1;
            }
            // Detail lines for status 2 or -2 come from t_opr_outpatientpwmrecipede, and lines for
            // status 4 come from t_tmp_outpatientpwmrecipede. count(*) counts antibiotic detail
            // rows per recipe, so any recipe with three or more such rows is listed. The (+) on h,
            // including its hjalriria filter, keeps recipes that have no case history, and their
            // diagnose is null. A patient with several cards yields one row per card.
            string strSql = @"select e.lastname_vchr as doctor,
       pc.patientcardid_chr as cardid,
       p.lastname_vchr as name,
       h.diag_vchr as diagnose,
       r.recipeorgdate_dat as date1,
       a2.outpatrecipeid_chr as recipe
  from (select a1.outpatrecipeid_chr
          from (select a.outpatrecipeid_chr, count(*) num
                  from (select w.outpatrecipeid_chr,
                               w.itemid_chr,
                               w.itemname_vchr
                          from t_opr_outpatientpwmrecipede w,
                               t_opr_outpatientrecipe      r
                         where w.outpatrecipeid_chr = r.outpatrecipeid_chr
                           and (r.pstauts_int=2 or r.pstauts_int=-2)
  and w.hjalririaid_chr=? and r.hjalririaid_chr=?
                           and r.recorddate_dat between
                               to_date(?,
                                       'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?,
                                       'yyyy-mm-dd hh24:mi:ss')
                        union all
                        select w.outpatrecipeid_chr,
                               w.itemid_chr,
                               w.itemname_vchr
                          from t_tmp_outpatientpwmrecipede w,
                               t_opr_outpatientrecipe      r
                         where w.outpatrecipeid_chr = r.outpatrecipeid_chr
                           and (r.pstauts_int=4)
 and w.hjalririaid_chr=? and r.hjalririaid_chr=?
                           and r.recorddate_dat between
                               to_date(?,
                                       'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?,
                                       'yyyy-mm-dd hh24:mi:ss')) a,
                       t_bse_chargeitem c,
                       t_bse_medicine m
                 where m.antibiotics_int = 1
                   and c.deleted_int = 0
                   and m.deleted_int = 0
                   and m.medicineid_chr = c.itemsrcid_vchr
                   and a.itemid_chr = c.itemid_chr and c.hjalririaid_chr=? and m.hjalririaid_chr=?
                 group by a.outpatrecipeid_chr) a1
         where a1.num >= 3) a2,
       t_bse_employee e,
       t_bse_patientcard pc,
       t_bse_patient p,
       t_opr_outpatientcasehis h,
       t_opr_outpatientrecipe r
 where e.empid_chr = r.diagdr_chr
   and pc.patientid_chr = r.patientid_chr
   and p.patientid_chr = r.patientid_chr
   and r.casehisid_chr=h.casehisid_chr(+)
   and r.outpatrecipeid_chr=a2.outpatrecipeid_chr
 and e.hjalririaid_chr=? and pc.hjalririaid_chr=? and p.hjalririaid_chr=? and h.hjalririaid_chr(+)=? and r.hjalririaid_chr=?
 order by doctor,date1
";
            // Subquery a gathers detail lines from both branches. It keeps only lines whose charge
            // item maps to a medicine with antibiotics_int = 1, where neither the item nor the
            // medicine is deleted, and counts the surviving lines per recipe. a2 keeps recipes
            // whose count is at least 3, and the outer query adds doctor, card, patient, diagnosis
            // and date. This query filters on recorddate_dat, unlike the diagnosis statistics,
            // which use recipeorgdate_dat. The rows are already ordered by doctor and date, so no
            // in-memory sort follows.
            try
            {
                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Fifteen markers: four in each union branch, two for the charge item and medicine
                // filters, and five outer filters.
                objTableSvc.CreateDatabaseParameter(15, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                // Inside each union branch the hjalriria filters come before the date range in the
                // SQL text, so hjalririas take 0-1 and 4-5 and dates take 2-3 and 6-7. Positional ?
                // markers bind in text order, so this sequence must follow any edit to the SQL.
                objParams[2].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objParams[3].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                // The second union branch has its own date markers. Positional parameters are not
                // shared, so the same bounds are bound again here.
                objParams[6].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objParams[7].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                // Indexes 8-9 bind the charge item and medicine hjalriria filters. Indexes 10-14
                // bind the five outer filters in the order e, pc, p, h, r.
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_strHjalririaID;
                objParams[11].Value = p_strHjalririaID;
                objParams[12].Value = p_strHjalririaID;
                objParams[13].Value = p_strHjalririaID;
                objParams[14].Value = p_strHjalririaID;
                // The result comes back in doctor-then-date order from the SQL itself.
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, out dtResult, objParams);
                if (lngRes < 0)
                {
                    // Marks the COM+ transaction for rollback when the query reports a negative
                    // result.
                    ContextUtil.SetAbort();
                }
            }
            catch (Exception ex)
            {
                clsLogText logTxt = new clsLogText();
                logTxt.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 门诊银行卡打印
        /// </summary>
        /// <param name="p_objPrincipal">系统身分</param>
        /// <param name="strStart">开始时间</param>
        /// <param name="strEnd">结束时间</param>
        /// <param name="intflag">区分综合窗口和药事窗口(0：综合窗口，1：药事窗口)</param>
        /// <param name="dtMZBankCard">查询结果集</param>
        [AutoComplete]
        public long m_lngMZBankCard(IPrincipal p_objPrincipal, string strStart, string strEnd, int intflag, out DataTable dtMZBankCard, string p_strHjalririaID)
        {
            // The result table starts as null. It remains null if the privilege check fails or if
            // no branch below runs.
            dtMZBankCard = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngMZBankCard");
            if (lngRes < 0)
            {
                return -1;
            }
            IDataParameter[] objParams = null;
            clsHRPTableService objTableSvc = new clsHRPTableService();
            try
            {

                // Only flags 0 and 1 run a query. Any other value leaves dtMZBankCard null, and
                // lngRes keeps the privilege-check result.
                if (intflag == 0)//收费
                {
                    // Takes payments with paytype_int 1, joined to charge, patient and invoice.
                    // Net amount is paysum_mny minus refusum_mny, and rows with a zero net are
                    // dropped. shouxufei is net times 0.003, and shishou is net minus that. For
                    // example, a net of 1000 gives 3 and 997. The HAVING clause keeps only groups
                    // of invoice, name and operdate_dat built from exactly one joined row. An
                    // invoice matched by two payment rows at the same operdate_dat is therefore
                    // left out.
                    const string strSql = @"select a.operdate_dat,c.invoiceno_vchr,
                                   b.lastname_vchr,
                                   sum(t.paysum_mny - t.refusum_mny) as income,
                                   sum((t.paysum_mny - t.refusum_mny) * 0.003) as shouxufei,
                                   sum((t.paysum_mny - t.refusum_mny) -
                                   ((t.paysum_mny - t.refusum_mny) * 0.003)) as shishou
                                  from t_opr_payment      t,
                                       t_opr_charge       a,
                                       t_bse_patient      b,
                                       t_opr_chargedefinv c
                                 where t.paytype_int = 1
                                   and a.chargeno_chr = t.chargeno_vchr
                                   and a.patientid_chr = b.patientid_chr
                                   and t.chargeno_vchr = c.chargeno_chr
                                   and (t.paysum_mny - t.refusum_mny) != 0      
                                   and a.operdate_dat between
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and t.hjalririaid_chr=? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=?
                                    group by c.invoiceno_vchr,b.lastname_vchr,a.operdate_dat
                                    having count(c.invoiceno_vchr) = 1";
                    objTableSvc.CreateDatabaseParameter(6, out objParams);
                    // strStart and strEnd go to to_date unchanged. The caller must pass text in
                    // yyyy-mm-dd hh24:mi:ss form with the exact bounds wanted, because no day
                    // padding is applied here.
                    objParams[0].Value = strStart;
                    objParams[1].Value = strEnd;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    objParams[5].Value = p_strHjalririaID;
                    objTableSvc.lngGetDataTableWithParameters(strSql, out dtMZBankCard, objParams);
                }
                // A separate if rather than else-if. Because intflag holds one value, at most one
                // of the two branches runs.
                if (intflag == 1)//药事
                {
                    // Same columns, fee arithmetic, grouping and HAVING rule as the first query.
                    // It additionally requires recflag_int = 1 and filters on recdate_dat instead
                    // of operdate_dat.
                    const string strSql0 = @"select a.operdate_dat, c.invoiceno_vchr,
                                   b.lastname_vchr,
                                   sum(t.paysum_mny - t.refusum_mny) as income,
                                   sum((t.paysum_mny - t.refusum_mny) * 0.003) as shouxufei,
                                   sum((t.paysum_mny - t.refusum_mny) -
                                   ((t.paysum_mny - t.refusum_mny) * 0.003)) as shishou
                                      from t_opr_payment      t,
                                           t_opr_charge       a,
                                           t_bse_patient      b,
                                           t_opr_chargedefinv c
                                     where t.paytype_int = 1
                                       and a.chargeno_chr = t.chargeno_vchr
                                       and a.patientid_chr = b.patientid_chr
                                       and t.chargeno_vchr = c.chargeno_chr
                                       and (t.paysum_mny - t.refusum_mny) != 0
                                       and a.recflag_int = 1
                                       and a.recdate_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
  and t.hjalririaid_chr=? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=?
                                    group by c.invoiceno_vchr,b.lastname_vchr,a.operdate_dat
                                    having count(c.invoiceno_vchr) = 1";
                    // Six markers again: the two dates, then the t, a, b and c hjalriria ids, in
                    // text order.
                    objTableSvc.CreateDatabaseParameter(6, out objParams);
                    objParams[0].Value = strStart;
                    objParams[1].Value = strEnd;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    objParams[5].Value = p_strHjalririaID;
                    objTableSvc.lngGetDataTableWithParameters(strSql0, out dtMZBankCard, objParams);
                }
            }
            catch (Exception ex)
            {
                clsLogText logTxt = new clsLogText();
                logTxt.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 获得护士换药记录
        /// </summary>
        /// <param name="p_objPrincipal">系统身份</param>
        /// <param name="p_dtStart">开始时间</param>
        /// <param name="p_dtEnd">截止时间</param>
        /// <param name="dtbResult">查询结果</param>
        [AutoComplete]
        public long m_lngGetNursePrintRecord(IPrincipal p_objPrincipal,string p_strDeptID, DateTime p_dtStart, DateTime p_dtEnd, out DataTable dtbResult, string p_strHjalririaID)
        {
            dtbResult = null;
            // The -1 start value is overwritten by the privilege check on the next line.
            long lngRes = -1;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetNursePrintRecord");
            if (lngRes < 0)
            {
                return -1;
            }
            // Subquery b counts, per recording employee, the distinct combinations of employee,
            // recorddate_chr and recipe with billtype_int 1 in the department and date range. The
            // outer query returns every matching consumption line with the employee's name and
            // that count repeated on each line. For example, a nurse with two lines on one recipe
            // and one line on another, all under one recorddate_chr, gets recipecount 2 on all
            // three rows.
            const string strSql = @"select c.lastname_vchr      lastname,
                                       a.itemname_vchr      itemname,
                                       a.itemamount_dec     itemamount,
                                       a.outpatrecipeid_chr recipeid,
                                       b.recipecount
                                  from t_opr_injectroom_consumption a,
                                       (select t.recordempid_chr, count(t.outpatrecipeid_chr) recipecount
                                          from (select distinct a2.recordempid_chr,
                                                                a2.recorddate_chr,
                                                                a2.outpatrecipeid_chr
                                                  from t_opr_injectroom_consumption a2
                                                 where a2.billtype_int = 1 and a2.hjalririaid_chr=?
                                                   and a2.execdeptid_chr(+)=?
                                                   and a2.recorddate_dat between
                                                       to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                                       to_date(?, 'yyyy-MM-dd hh24:mi:ss')) t
                                         group by t.recordempid_chr) b,
                                       t_bse_employee c
                                 where a.recordempid_chr = c.empid_chr
                                   and a.recordempid_chr = b.recordempid_chr(+)
                                   and a.billtype_int = 1 
                                   and a.execdeptid_chr=?
                                   and a.recorddate_dat between
                                       to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-MM-dd hh24:mi:ss') 
 and a.hjalririaid_chr=? and c.hjalririaid_chr=?";
            try
            {
                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objhisParms;
                objTableSvc.CreateDatabaseParameter(9, out objhisParms);
                // The order follows the SQL text: subquery hjalriria, department and dates (0-3),
                // then outer department and dates (4-6), then the a and c hjalriria filters (7-8).
                objhisParms[0].Value = p_strHjalririaID;
                objhisParms[1].Value = p_strDeptID;
                // Only the date part of p_dtStart and p_dtEnd is used. Both are widened to the
                // full first and last day, and any time part the caller set is dropped.
                objhisParms[2].Value = p_dtStart.ToString("yyyy-MM-dd 00:00:00");
                objhisParms[3].Value = p_dtEnd.ToString("yyyy-MM-dd 23:59:59");
                objhisParms[4].Value = p_strDeptID;
                objhisParms[5].Value = p_dtStart.ToString("yyyy-MM-dd 00:00:00");
                objhisParms[6].Value = p_dtEnd.ToString("yyyy-MM-dd 23:59:59");
                objhisParms[7].Value = p_strHjalririaID;
                objhisParms[8].Value = p_strHjalririaID;
                // lngRes takes the table service result, and the service is released right after.
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objhisParms);
                objTableSvc.Dispose();
            }
            catch (Exception e)
            {
                clsLogText clxLog = new clsLogText();
                clxLog.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// 取得门诊挂号统计
        /// </summary>
        /// <param name="p_objPrincipal">系统身分</param>
        /// <param name="strStart">开始时间</param>
        /// <param name="strEnd">结束时间</param>
        /// <param name="dtResult">查询结果集</param>
        [AutoComplete]
        public long m_lngGetDayCheckCollect(IPrincipal p_objPrincipal, string strStart, string strEnd, out DataTable dtResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            dtResult = null;
            // A negative privilege result returns -1 before the SQL is used.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetDayCheckCollect");
            if (lngRes < 0)
            {
                return -1;
            }
            // Returns one row per registration whose balance_dat falls in range. Each column is a
            // scalar subquery giving payment_mny times discount_dec for detail charge id '001' or
            // '002'. The value is non-null only when a.flag_int (and, for flag 3, whether
            // reserveid_chr is set) matches that column. Flags 1 or 4, 2, 3 without a reserve id
            // and 3 with one are mutually exclusive, so at most one pair of columns is filled per
            // row. For example, flag 2 with a '001' detail of 10 at discount 0.8 puts 8 in
            // rchage_kz.
            const string strSql = @"select (select payment_mny * discount_dec
                                      from t_opr_patientregdetail d
                                     where d.registerid_chr = a.registerid_chr
                                       and d.chargeid_chr = '001'
                                       and (a.flag_int = 1 or a.flag_int = 4) and d.hjalririaid_chr=? ) as rcharge,
                                   (select payment_mny * discount_dec
                                      from t_opr_patientregdetail d
                                     where d.registerid_chr = a.registerid_chr
                                       and d.chargeid_chr = '002'
                                       and (a.flag_int = 1 or a.flag_int = 4) and d.hjalririaid_chr=? ) as dcharge,
                                   (select payment_mny * discount_dec
                                      from t_opr_patientregdetail d
                                     where d.registerid_chr = a.registerid_chr
                                       and d.chargeid_chr = '001'
                                       and a.flag_int = 3
                                       and a.reserveid_chr is null and d.hjalririaid_chr=? ) as rcharge_back,
                                   (select payment_mny * discount_dec
                                      from t_opr_patientregdetail d
                                     where d.registerid_chr = a.registerid_chr
                                       and d.chargeid_chr = '002'
                                       and a.flag_int = 3
                                       and a.reserveid_chr is null and d.hjalririaid_chr=? ) as dcharge_back,
                                   (select payment_mny * discount_dec
                                      from t_opr_patientregdetail d
                                     where d.registerid_chr = a.registerid_chr
                                       and d.chargeid_chr = '001'
                                       and a.flag_int = 2 and d.hjalririaid_chr=? ) as rchage_kz,
                                   (select payment_mny * discount_dec
                                      from t_opr_patientregdetail d
                                     where d.registerid_chr = a.registerid_chr
                                       and d.chargeid_chr = '002'
                                       and a.flag_int = 2 and d.hjalririaid_chr=? ) as dcharge_kz,
                                   (select payment_mny * discount_dec
                                      from t_opr_patientregdetail d
                                     where d.registerid_chr = a.registerid_chr
                                       and d.chargeid_chr = '001'
                                       and a.flag_int = 3
                                       and a.reserveid_chr is not null and d.hjalririaid_chr=? ) as rcharge_kz_back,
                                   (select payment_mny * discount_dec
                                      from t_opr_patientregdetail d
                                     where d.registerid_chr = a.registerid_chr
                                       and d.chargeid_chr = '002'
                                       and a.flag_int = 3
                                       and a.reserveid_chr is not null and d.hjalririaid_chr=? ) as dcharge_kz_back
                      from t_opr_patientregister a
                     where a.balance_dat between
                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and a.hjalririaid_chr=?";
            IDataParameter[] objParams = null;
            clsHRPTableService objTableSvc = new clsHRPTableService();
            // The eight scalar subqueries each take a hjalriria parameter in select-list order
            // (0-7). The balance date range follows (8-9), then the outer hjalriria filter (10).
            objTableSvc.CreateDatabaseParameter(11, out objParams);
            objParams[0].Value = p_strHjalririaID;
            objParams[1].Value = p_strHjalririaID;
            objParams[2].Value = p_strHjalririaID;
            objParams[3].Value = p_strHjalririaID;
            objParams[4].Value = p_strHjalririaID;
            objParams[5].Value = p_strHjalririaID;
            objParams[6].Value = p_strHjalririaID;
            objParams[7].Value = p_strHjalririaID;
            // The balance date bounds are passed as the caller's text, unchanged, and must match
            // the yyyy-mm-dd hh24:mi:ss mask.
            objParams[8].Value = strStart;
            objParams[9].Value = strEnd;
            objParams[10].Value = p_strHjalririaID;
            try
            {
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, out dtResult, objParams);

            }
            catch (Exception ex)
            {

                clsLogText clxLog = new clsLogText();
                clxLog.LogError(ex);
            }
            finally
            {
                // Runs on both success and failure, so the table service is disposed in either
                // case.
                objTableSvc.Dispose();
                objTableSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Counts, per doctor, department and register type, the recipes with recipeflag_int 1 and
        /// pstauts_int 2 recorded inside one of that doctor's active schedule slots (status_int 1)
        /// in that department. Results can be limited to the departments in p_lstDeptid.
        /// </summary>
        [AutoComplete]
        public long m_lngMZExpertEspecialWorkRpt(IPrincipal p_objPrincipal, string p_strDateBegin, string p_strDateEnd, List<clsDepartmentVO> p_lstDeptid, out DataTable dtResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            dtResult = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngMZExpertEspecialWorkRpt");
            if (lngRes < 0)
            {
                return -1;
            }

            string strSql = string.Empty;
            string strDept = string.Empty;

            // Adds one marker per department. For example, three departments give "?, ?, ?, ", and
            // the Substring below trims the trailing comma and space.
            for (int i = 0; i < p_lstDeptid.Count; i++)
            {
                strDept += "?, ";
            }


            // An empty list leaves strDept empty, so no department filter is added and all
            // departments are counted.
            if (strDept != string.Empty)
            {
                strDept = @"
           and b.diagdept_chr in (" + strDept.Substring(0, strDept.Length - 2) + ")";
            }


            // Subquery c turns each plan row into a start and end time by joining the plan date
            // with starttime_chr or endtime_chr plus ":00". The stored times therefore have to be
            // in hh24:mi form, such as 08:00. A recipe counts once for each plan row whose doctor,
            // department and time window match it.
            strSql = @"select d.lastname_vchr, g.deptname_vchr, f.registertypename_vchr, count(*) as rcount
  from t_opr_outpatientrecipe b,
       (select to_date(to_char(a.plandate_dat, 'yyyy-mm-dd') || ' ' ||
                       a.starttime_chr || ':00',
                       'yyyy-mm-dd hh24:mi:ss') as starttime,
               to_date(to_char(a.plandate_dat, 'yyyy-mm-dd') || ' ' ||
                       a.endtime_chr || ':00',
                       'yyyy-mm-dd hh24:mi:ss') as endtime,
               a.opdcotor_chr,
               a.opdept_chr,
               a.registertypeid_chr
          from t_opr_opdoctorplan a
         where a.status_int = 1 and a.hjalririaid_chr=? ) c,
       t_bse_employee d,
       t_bse_registertype f,
       t_bse_deptdesc g
 where b.diagdr_chr = c.opdcotor_chr
   and b.diagdept_chr = c.opdept_chr
   and b.recorddate_dat between c.starttime and c.endtime
   and b.recipeflag_int = 1
   and b.pstauts_int = 2
   and d.empid_chr = b.diagdr_chr
   and c.opdept_chr = g.deptid_chr
   and c.registertypeid_chr = f.registertypeid_chr
 and b.hjalririaid_chr=? and d.hjalririaid_chr=? and f.hjalririaid_chr=? and g.hjalririaid_chr=? 
   and b.recorddate_dat between ? and ?
   " + strDept + @"
 group by d.lastname_vchr, g.deptname_vchr, f.registertypename_vchr";
            try
            {

                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objHisParms;
                // Seven fixed markers plus one per department, in the same order as the spliced IN
                // clause.
                objTableSvc.CreateDatabaseParameter(7 + p_lstDeptid.Count, out objHisParms);
                // The schedule subquery hjalriria comes first (0), then the b, d, f and g hjalririas
                // (1-4), the recorded-date bounds (5-6) and the departments (7 onward).
                objHisParms[0].Value = p_strHjalririaID;
                objHisParms[1].Value = p_strHjalririaID;
                objHisParms[2].Value = p_strHjalririaID;
                objHisParms[3].Value = p_strHjalririaID;
                objHisParms[4].Value = p_strHjalririaID;
                // The bounds are bound as DateTime values and compared directly with
                // recorddate_dat, with no day padding. An end value at midnight therefore excludes
                // later records from that day.
                objHisParms[5].DbType = DbType.DateTime;
                objHisParms[5].Value = Convert.ToDateTime(p_strDateBegin);
                objHisParms[6].DbType = DbType.DateTime;
                objHisParms[6].Value = Convert.ToDateTime(p_strDateEnd);
                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    // Department ids are bound in list order. They fill the IN markers that follow
                    // the date bounds.
                    objHisParms[7 + i].Value = p_lstDeptid[i].strDeptID;
                }
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, out dtResult, objHisParms);
            }
            catch (Exception ex)
            {
                clsLogText clxLog = new clsLogText();
                clxLog.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Sums loveheartacctsum_mny per doctor, recipe, recipe flag and report group for recipes
        /// with paytypeid_chr '0002' or '0004'. Charge categories are mapped to groups through the
        /// report definition strRptID. Results can be limited to a list of doctors, and intType
        /// picks which charge date column is filtered.
        /// </summary>
        [AutoComplete]
        public long m_lngYouHuiRecipeStat(IPrincipal p_objPrincipal, DateTime dtmStart, DateTime dtmEnd, string strDoctor, string strRptID, int intType, out DataTable dtResult, string p_strHjalririaID)
        {
            dtResult = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngYouHuiRecipeStat");
            if (lngRes < 0)
            {
                return -1;
            }
            string strCallFunction = string.Empty;
            string strTime = string.Empty;

            // intType 0 filters on operdate_dat and intType 1 on recdate_dat. The chosen column
            // name is placed into the SQL through the {0} slot.
            if (intType == 0)
            {
                strTime = "operdate_dat";
            }
            else if (intType == 1)
            {
                strTime = "recdate_dat";
            }

            string strDoctorIn = string.Empty;
            List<string> lstDoctorID = new List<string>();

            // The doctor list is split on commas, and each item is trimmed of spaces and then of
            // single quotes. Empty items are dropped. For example, "'D1', 'D2',," yields D1 and
            // D2, so both quoted and unquoted lists give plain ids.
            if (!string.IsNullOrEmpty(strDoctor))
            {
                foreach (string strItem in strDoctor.Split(','))
                {
                    string strID = strItem.Trim().Trim('\'');
                    if (strID.Length > 0)
                    {
                        lstDoctorID.Add(strID);
                    }
                }
            }

            // Builds one marker per doctor, so two doctors produce "and a.diagdr_chr in (?, ?) ".
            // With no doctors the clause stays empty and all doctors are included.
            if (lstDoctorID.Count > 0)
            {
                string strDoctorParams = string.Empty;
                for (int i = 0; i < lstDoctorID.Count; i++)
                {
                    strDoctorParams += (i == 0 ? "?" : ", ?");
                }
                strDoctorIn = "and a.diagdr_chr in (" + strDoctorParams + ") ";
            }

            strCallFunction = @"select g.lastname_vchr,
                           a.outpatrecipeid_chr,
                           a.recipeflag_int,
                           f.groupid_chr,
                           sum(b.loveheartacctsum_mny) as loveheartacctsum_mny
                      from t_opr_outpatientrecipe      a,
                           t_opr_outpatientrecipesumde b,
                           t_opr_reciperelation        c,
                           t_opr_charge                d,
                           t_aid_rpt_gop_def           e,
                           t_aid_rpt_gop_rla           f,
                           t_bse_employee              g
                     where a.outpatrecipeid_chr = c.outpatrecipeid_chr
                       and c.chargeno_chr = b.chargeno_chr
                       and c.chargeno_chr = d.chargeno_chr
                       and a.diagdr_chr = g.empid_chr
                       and a.paytypeid_chr in ('0002', '0004')
                       and b.itemcatid_chr = f.typeid_chr
                       and e.groupid_chr = f.groupid_chr
                       and e.rptid_chr = f.rptid_chr
                       and e.rptid_chr = ?
                       {1}
                       and d.{0} between ? and ? 
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=?
 and e.hjalririaid_chr=? and f.hjalririaid_chr=? and g.hjalririaid_chr=?
                     group by g.lastname_vchr,
                              a.outpatrecipeid_chr,
                              a.recipeflag_int,
                              f.groupid_chr";

            // {0} receives the date column name and {1} the doctor clause. The column name has to
            // go in as text because a ? marker can bind only values. The SQL contains no other
            // braces, so Format leaves the rest unchanged.
            strCallFunction = string.Format(strCallFunction, strTime, strDoctorIn);

            try
            {
                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objHisParms;

                int intDocCount = lstDoctorID.Count;
                // Parameters are bound in SQL text order: report id, one per doctor, start and
                // end, then seven hjalriria ids. With two doctors that is twelve parameters, and
                // the dates sit at indexes 3 and 4.
                objTableSvc.CreateDatabaseParameter(10 + intDocCount, out objHisParms);
                objHisParms[0].Value = strRptID;
                for (int i = 0; i < intDocCount; i++)
                {
                    objHisParms[1 + i].Value = lstDoctorID[i];
                }
                // The date bounds are bound as DateTime values exactly as given, with no day
                // padding, and compared with the charge date column chosen by intType.
                objHisParms[1 + intDocCount].DbType = DbType.DateTime;
                objHisParms[1 + intDocCount].Value = dtmStart;
                objHisParms[2 + intDocCount].DbType = DbType.DateTime;
                objHisParms[2 + intDocCount].Value = dtmEnd;
                objHisParms[3 + intDocCount].Value = p_strHjalririaID;
                objHisParms[4 + intDocCount].Value = p_strHjalririaID;
                objHisParms[5 + intDocCount].Value = p_strHjalririaID;
                objHisParms[6 + intDocCount].Value = p_strHjalririaID;
                objHisParms[7 + intDocCount].Value = p_strHjalririaID;
                objHisParms[8 + intDocCount].Value = p_strHjalririaID;
                objHisParms[9 + intDocCount].Value = p_strHjalririaID;
                lngRes = objTableSvc.lngGetDataTableWithParameters(strCallFunction, out dtResult, objHisParms);
                // Rows are sorted in memory by doctor name and then recipe id, ascending. A null
                // or empty result is passed back as it is.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    DataView dvs = dtResult.DefaultView;
                    dvs.Sort = "lastname_vchr,outpatrecipeid_chr asc";
                    dtResult = dvs.ToTable();
                }
            }
            catch (Exception ex)
            {

                clsLogText logTxt = new clsLogText();
                logTxt.LogError(ex);
            }
            return lngRes;
        }
    }
}
