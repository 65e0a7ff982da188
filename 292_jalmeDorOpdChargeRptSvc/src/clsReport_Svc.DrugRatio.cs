/*
 * Builds the outpatient drug-ratio report for one hjalriria and a time window. It counts net
 * charged recipes per group, then counts four subsets and gives each as a percentage of that
 * total: recipes with medicine type '1', recipes with medicine type '3', recipes with medicine
 * type '2' in recipe type '0002', and recipes with antibiotic items. A single method chooses one
 * of two Oracle SQL texts, grouped either by department and doctor or by the charge's operation
 * day. It binds the start and end times to the query's ten placeholders and fills a DataTable
 * through clsHRPTableService. Exceptions raised by the query are logged rather than rethrown, so
 * the caller sees failure only through the returned code.
 */
using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor;
namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    public partial class clsReport_Svc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region 药占比统计报表 门诊


        /// <summary>
        /// 根据条件查询药占比统计报表
        /// </summary>
        /// <param name="p_intFlag">报表类型：0按科室医生，其他按日期</param>
        /// <param name="p_strStartTime">开始时间</param>
        /// <param name="p_strEndTime">结束时间</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtResult">返回的数据集</param>
        [AutoComplete]
        public long m_lngGetDoctorUseMedicine2(int p_intFlag, string p_strStartTime, string p_strEndTime, string p_strHjalririaID, out System.Data.DataTable p_dtResult)
        {
            // Receives the code returned by lngGetDataTableWithParameters. If that call throws,
            // the value stays 0 and that 0 is what the method returns.
            long lngRes = 0;
            // Assigned before any other work so the out parameter holds a table on every path out
            // of the method. The same object is then passed by ref to the data call, which fills
            // it.
            p_dtResult = new System.Data.DataTable();
            // Called before the SQL is built or run. It sits outside the try block, so an
            // exception from it is not caught or logged here.
            m_mthSetNoCommit();
            // The hjalriria ID is concatenated into single-quoted SQL literals, so each quote in it
            // is doubled. A null ID skips this step because Replace cannot be called on null.
            if (p_strHjalririaID != null)
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            // Each of the five derived tables in either SQL text carries one pair of ?
            // placeholders for the recdate_dat window, ten in all. These match the ten parameters
            // bound below. The values are parsed with to_date and 'yyyy-mm-dd hh24:mi:ss', so the
            // caller must pass times in that form.
            string strSql = "";
            // A flag of 0 selects the department-and-doctor layout, and every other value,
            // including negatives, selects the per-day layout. Both layouts compute each ratio as
            // round(count * 100 / cfs, 2), so 10 of 40 net recipes gives 25.00. The outer where
            // keeps only groups with cfs > 0, which keeps the divisor positive. The (+) outer
            // joins keep a group even when a category has no rows there, leaving that category's
            // count and ratio null.
            if(p_intFlag==0)
            {
                // Every derived table takes distinct rows of (recipe, value, department, doctor)
                // from charges with status_int 1 and sums the value. The sign is +1 for charge
                // type_int 1 or 3 and -1 otherwise: a recipe charged once with type 1 and once
                // with type 2 adds +1 and -1, netting 0. Category tables multiply the sign by 1 or
                // 0, so a recipe adds at most one ±1 per sign, and non-matching items add 0. tt2
                // skips recipes holding any type '3' item in recipe type '0001', while ttt2
                // requires one.
                strSql = @"select j.deptname_vchr,
       g.lastname_vchr,
       tt1.cfs,
       tt2.xycf,
       round(tt2.xycf * 100 / tt1.cfs, 2) xyb,
       ttt2.zcycf,
       round(ttt2.zcycf * 100 / tt1.cfs, 2) zcyb,
       tt3.cycf,
       round(tt3.cycf * 100 / tt1.cfs, 2) cyb,
       tt4.kjycf,
       round(tt4.kjycf * 100 / tt1.cfs, 2) kjyb
  from (select t.diagdept_chr, t.diagdr_chr, sum(t.state) cfs
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) state,
                                cc.diagdept_chr,
                                cc.diagdr_chr
                  from t_opr_charge           a,
                       t_opr_reciperelation   b,
                       t_opr_oprecipeitemde   c,
                       t_opr_outpatientrecipe cc
                 where a.chargeno_chr = b.chargeno_chr
                   and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
                   and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
                   and c.recipetype_int in ('0001', '0002')
                   and a.status_int = 1
                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and cc.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and a.recdate_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t
         group by t.diagdept_chr, t.diagdr_chr) tt1,
       (select t.diagdept_chr, t.diagdr_chr, nvl(sum(t.xy), 0) xycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) *
                                decode(e.medicinetypeid_chr, '1', 1, 0) xy,
                                cc.diagdept_chr,
                                cc.diagdr_chr
                  from t_opr_charge           a,
                       t_opr_reciperelation   b,
                       t_opr_oprecipeitemde   c,
                       t_opr_outpatientrecipe cc,
                       t_bse_chargeitem       d,
                       t_bse_medicine         e
                 where a.chargeno_chr = b.chargeno_chr
                   and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
                   and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
                   and c.itemid_chr = d.itemid_chr
                   and d.itemsrcid_vchr = e.medicineid_chr
                   and c.recipetype_int = '0001'
                   and a.status_int = 1
                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and cc.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and a.recdate_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                   and not exists
                 (select 1
                          from t_opr_oprecipeitemde t1,
                               t_bse_chargeitem     t2,
                               t_bse_medicine       t3
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and t1.itemid_chr = t2.itemid_chr
                           and t2.itemsrcid_vchr = t3.medicineid_chr
                           and t3.medicinetypeid_chr = '3'
                           and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t2.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t3.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.recipetype_int = '0001')) t
         group by t.diagdept_chr, t.diagdr_chr) tt2,       
       (select t.diagdept_chr, t.diagdr_chr, nvl(sum(t.zcy), 0) zcycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) *
                                decode(e.medicinetypeid_chr, '3', 1, 0) zcy,
                                cc.diagdept_chr,
                                cc.diagdr_chr
                  from t_opr_charge           a,
                       t_opr_reciperelation   b,
                       t_opr_oprecipeitemde   c,
                       t_opr_outpatientrecipe cc,
                       t_bse_chargeitem       d,
                       t_bse_medicine         e
                 where a.chargeno_chr = b.chargeno_chr
                   and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
                   and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
                   and c.itemid_chr = d.itemid_chr
                   and d.itemsrcid_vchr = e.medicineid_chr
                   and c.recipetype_int = '0001'
                   and a.status_int = 1
                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and cc.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and a.recdate_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                   and exists
                 (select 1
                          from t_opr_oprecipeitemde t1,
                               t_bse_chargeitem     t2,
                               t_bse_medicine       t3
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and t1.itemid_chr = t2.itemid_chr
                           and t2.itemsrcid_vchr = t3.medicineid_chr
                           and t3.medicinetypeid_chr = '3'
                           and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t2.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t3.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.recipetype_int = '0001')) t
         group by t.diagdept_chr, t.diagdr_chr) ttt2,
       (select t.diagdept_chr, t.diagdr_chr, nvl(sum(t.cy), 0) cycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) *
                                decode(e.medicinetypeid_chr, '2', 1, 0) cy,
                                cc.diagdept_chr,
                                cc.diagdr_chr
                  from t_opr_charge           a,
                       t_opr_reciperelation   b,
                       t_opr_oprecipeitemde   c,
                       t_opr_outpatientrecipe cc,
                       t_bse_chargeitem       d,
                       t_bse_medicine         e
                 where a.chargeno_chr = b.chargeno_chr
                   and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
                   and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
                   and c.itemid_chr = d.itemid_chr
                   and d.itemsrcid_vchr = e.medicineid_chr
                   and c.recipetype_int in ('0002')
                   and a.status_int = 1
                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and cc.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and a.recdate_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                   and exists
                 (select 1
                          from t_opr_oprecipeitemde t1,
                               t_bse_chargeitem     t2,
                               t_bse_medicine       t3
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and t1.itemid_chr = t2.itemid_chr
                           and t2.itemsrcid_vchr = t3.medicineid_chr
                           and t3.medicinetypeid_chr = '2'
                           and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t2.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t3.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.recipetype_int = '0002')) t
         group by t.diagdept_chr, t.diagdr_chr) tt3,
       (select t.diagdept_chr, t.diagdr_chr, nvl(sum(t.kyj), 0) kjycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) kyj,
                                cc.diagdept_chr,
                                cc.diagdr_chr
                  from t_opr_charge           a,
                       t_opr_reciperelation   b,
                       t_opr_oprecipeitemde   c,
                       t_opr_outpatientrecipe cc,
                       t_bse_chargeitem       d,
                       t_bse_medicine         e
                 where a.chargeno_chr = b.chargeno_chr
                   and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
                   and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
                   and c.itemid_chr = d.itemid_chr
                   and d.itemsrcid_vchr = e.medicineid_chr
                   and e.antibiotics_int = 1
                   and c.recipetype_int = '0001'
                   and a.status_int = 1
                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and cc.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and a.recdate_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t
         group by t.diagdept_chr, t.diagdr_chr) tt4,
       t_bse_employee g,
       t_bse_deptdesc j
 where tt1.diagdept_chr = tt2.diagdept_chr(+)
   and tt1.diagdr_chr = tt2.diagdr_chr(+)
   and tt1.diagdept_chr = ttt2.diagdept_chr(+)
   and tt1.diagdr_chr = ttt2.diagdr_chr(+)
   and tt1.diagdept_chr = tt3.diagdept_chr(+)
   and tt1.diagdr_chr = tt3.diagdr_chr(+)
   and tt1.diagdept_chr = tt4.diagdept_chr(+)
   and tt1.diagdr_chr = tt4.diagdr_chr(+)
   and tt1.diagdept_chr = j.deptid_chr
   and tt1.diagdr_chr = g.empid_chr
   and tt1.cfs > 0 ";

            }
            else
            {
                 // Per-day layout: the same five counts, but each is keyed by the charge's
                 // operdate_dat formatted as YYYYMMDD. The window still filters on recdate_dat, so
                 // the rows chosen depend on the record date while the day a row falls under comes
                 // from the operation date. There is no department or employee join here, so every
                 // day with cfs above zero appears. The rows come back in whatever order Oracle
                 // returns them.
                 strSql = @"select tt1.operdate,
       tt1.cfs,
       tt2.xycf,
       round(tt2.xycf * 100 / tt1.cfs, 2) xyb,
       ttt2.zcycf,
       round(ttt2.zcycf * 100 / tt1.cfs, 2) zcyb,
       tt3.cycf,
       round(tt3.cycf * 100 / tt1.cfs, 2) cyb,
       tt4.kjycf,
       round(tt4.kjycf * 100 / tt1.cfs, 2) kjyb

  from (select t.operdate, sum(t.state) cfs
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) state,
                                to_char(a.operdate_dat, 'YYYYMMDD') operdate
                  from t_opr_charge           a,
                       t_opr_reciperelation   b,
                       t_opr_oprecipeitemde   c,
                       t_opr_outpatientrecipe cc
                 where a.chargeno_chr = b.chargeno_chr
                   and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
                   and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
                   and c.recipetype_int in ('0001', '0002')
                   and a.status_int = 1
                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and cc.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and a.recdate_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t
         group by t.operdate) tt1,
       (select t.operdate, nvl(sum(t.xy), 0) xycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) *
                                decode(e.medicinetypeid_chr, '1', 1, 0) xy,
                                to_char(a.operdate_dat, 'YYYYMMDD') operdate
                  from t_opr_charge           a,
                       t_opr_reciperelation   b,
                       t_opr_oprecipeitemde   c,
                       t_opr_outpatientrecipe cc,
                       t_bse_chargeitem       d,
                       t_bse_medicine         e
                 where a.chargeno_chr = b.chargeno_chr
                   and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
                   and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
                   and c.itemid_chr = d.itemid_chr
                   and d.itemsrcid_vchr = e.medicineid_chr
                   and c.recipetype_int = '0001'
                   and a.status_int = 1
                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and cc.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and a.recdate_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                   and not exists
                 (select 1
                          from t_opr_oprecipeitemde t1,
                               t_bse_chargeitem     t2,
                               t_bse_medicine       t3
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and t1.itemid_chr = t2.itemid_chr
                           and t2.itemsrcid_vchr = t3.medicineid_chr
                           and t3.medicinetypeid_chr = '3'
                           and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t2.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t3.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.recipetype_int = '0001')) t
         group by t.operdate) tt2,
       (select t.operdate, nvl(sum(t.zcy), 0) zcycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) *
                                decode(e.medicinetypeid_chr, '3', 1, 0) zcy,
                                to_char(a.operdate_dat, 'YYYYMMDD') operdate
                  from t_opr_charge           a,
                       t_opr_reciperelation   b,
                       t_opr_oprecipeitemde   c,
                       t_opr_outpatientrecipe cc,
                       t_bse_chargeitem       d,
                       t_bse_medicine         e
                 where a.chargeno_chr = b.chargeno_chr
                   and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
                   and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
                   and c.itemid_chr = d.itemid_chr
                   and d.itemsrcid_vchr = e.medicineid_chr
                   and c.recipetype_int = '0001'
                   and a.status_int = 1
                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and cc.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and a.recdate_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                   and exists
                 (select 1
                          from t_opr_oprecipeitemde t1,
                               t_bse_chargeitem     t2,
                               t_bse_medicine       t3
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and t1.itemid_chr = t2.itemid_chr
                           and t2.itemsrcid_vchr = t3.medicineid_chr
                           and t3.medicinetypeid_chr = '3'
                           and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t2.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t3.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.recipetype_int = '0001')) t
         group by t.operdate) ttt2,       
       (select t.operdate, nvl(sum(t.cy), 0) cycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) *
                                decode(e.medicinetypeid_chr, '2', 1, 0) cy,
                                to_char(a.operdate_dat, 'YYYYMMDD') operdate
                  from t_opr_charge           a,
                       t_opr_reciperelation   b,
                       t_opr_oprecipeitemde   c,
                       t_opr_outpatientrecipe cc,
                       t_bse_chargeitem       d,
                       t_bse_medicine         e
                 where a.chargeno_chr = b.chargeno_chr
                   and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
                   and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
                   and c.itemid_chr = d.itemid_chr
                   and d.itemsrcid_vchr = e.medicineid_chr
                   and c.recipetype_int in ('0001', '0002')
                   and a.status_int = 1
                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and cc.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and a.recdate_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                   and exists
                 (select 1
                          from t_opr_oprecipeitemde t1,
                               t_bse_chargeitem     t2,
                               t_bse_medicine       t3
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and t1.itemid_chr = t2.itemid_chr
                           and t2.itemsrcid_vchr = t3.medicineid_chr
                           and t3.medicinetypeid_chr = '2'
                           and t1.recipetype_int = '0002')) t
         group by t.operdate) tt3,
       (select t.operdate, nvl(sum(t.kyj), 0) kjycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) kyj,
                                to_char(a.operdate_dat, 'YYYYMMDD') operdate
                  from t_opr_charge           a,
                       t_opr_reciperelation   b,
                       t_opr_oprecipeitemde   c,
                       t_opr_outpatientrecipe cc,
                       t_bse_chargeitem       d,
                       t_bse_medicine         e
                 where a.chargeno_chr = b.chargeno_chr
                   and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
                   and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
                   and c.itemid_chr = d.itemid_chr
                   and d.itemsrcid_vchr = e.medicineid_chr
                   and e.antibiotics_int = 1
                   and c.recipetype_int = '0001'
                   and a.status_int = 1
                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and cc.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                   and a.recdate_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t
         group by t.operdate) tt4
 where tt1.operdate = tt2.operdate(+)
   and tt1.operdate = ttt2.operdate(+)
   and tt1.operdate = tt3.operdate(+)
   and tt1.operdate = tt4.operdate(+)
   and tt1.cfs > 0 ";

            }


            // Created outside the try block so that the finally block can always reach it and
            // dispose it.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                // Filled by CreateDatabaseParameter with exactly as many parameters as the SQL has
                // ? placeholders. A smaller count would leave later placeholders unbound.
                System.Data.IDataParameter[] objParam = null;
                objHRPSvc.CreateDatabaseParameter(10, out objParam);
                // Placeholders are bound by position, so start and end alternate in the order the
                // derived tables appear in the text: tt1, tt2, ttt2, tt3, tt4. Reordering the
                // subqueries needs no change here, because every pair is the same.
                objParam[0].Value = p_strStartTime;
                objParam[1].Value = p_strEndTime;
                objParam[2].Value = p_strStartTime;
                objParam[3].Value = p_strEndTime;
                objParam[4].Value = p_strStartTime;
                objParam[5].Value = p_strEndTime;
                objParam[6].Value = p_strStartTime;
                objParam[7].Value = p_strEndTime;
                objParam[8].Value = p_strStartTime;
                objParam[9].Value = p_strEndTime;
                // Runs whichever SQL text the flag chose. The rows land in p_dtResult, and the
                // service's return code becomes the method's result.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtResult,objParam);
            }
            catch (Exception objEx)
            {
                // Exceptions from parameter creation, binding or the query are written to the log
                // and not rethrown. The method then returns whatever lngRes held, 0 if the data
                // call never returned.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Runs on both success and failure, so the table service is released even when the
                // query throws.
                objHRPSvc.Dispose();
                objHRPSvc = null;

            }
            // Returns the data service's code on success, or 0 if an exception was caught.
            // p_dtResult holds whatever rows were loaded.
            return lngRes;
        }
        #endregion 药占比统计报表 门诊
    }
}
