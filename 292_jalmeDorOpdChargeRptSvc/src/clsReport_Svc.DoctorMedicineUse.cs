/*
 * Builds and runs one of two Oracle report queries that count outpatient recipes charged in a time
 * window for one hjalriria ID, and what share of them fall into medicine-type and pharmaid
 * categories. Flag 0 groups the counts by diagnosing department and doctor and adds names from
 * t_bse_deptdesc and t_bse_employee. Any other flag groups them by the day of the charge's
 * operdate_dat, as YYYYMMDD. Both statements have the same shape: four grouped subqueries, tt1 to
 * tt4, joined on the group key, with tt1's net recipe count as the divisor for every percentage.
 * Text values are spliced into the SQL with their quotes doubled, while the start and end times
 * are bound as eight positional parameters. One try block runs the query, logs any exception and
 * disposes the table service; the method returns the service's code, or 0 if the call throws.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Data.SqlClient;
using jalmeDor.Base.MiddleTier;
using System.Text;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    public partial class clsReport_Svc : clsMiddleTierBase
    {
        #region 医师用药情形查询
        /// <summary>
        /// 医师用药情形查询
        /// </summary>
        /// <param name="p_intFlag">0：范围;1:明细</param>
        /// <param name="p_strStartTime"></param>
        /// <param name="p_strEndTime"></param>
        /// <param name="p_strPharmaidArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDoctorUseMedicine(int p_intFlag,string p_strStartTime, string p_strEndTime, string[] p_strPharmaidArr,string p_strHjalririaID, out DataTable p_dtResult)
        {
            // Stays 0 if parameter creation or execution throws, because the catch block only
            // logs. That 0 is then what the method returns.
            long lngRes = 0;
            // Set before any work, so the out parameter has a value on every path, including the
            // logged-exception path. The table is passed to the service by ref, so the service may
            // replace it.
            p_dtResult = new DataTable();
            string strSql = "";

            if (p_strHjalririaID != null)
            {
                // The hjalriria ID is concatenated into every quoted literal in both queries, so
                // its quotes are doubled here to keep each literal closed. A null ID is left as it
                // is.
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }

            // Turns the pharmaid array into the body of an SQL IN list. The array must be non-null
            // and hold at least one element: Length is read here, and index Length - 1 is used
            // below. Both happen before the try, so a bad array is not caught. The capacity is
            // only a starting size.
            StringBuilder strB_pharmaid = new StringBuilder(p_strPharmaidArr.Length*10);

            // Stops one short of the end, so every element except the last gets a trailing comma.
            for (int i = 0; i < p_strPharmaidArr.Length - 1; i++)
            {
                // Each element is quoted with its quotes doubled, and a null element becomes an
                // empty literal instead of failing on Replace. For example, {"A", "B'C"} ends up
                // as 'A','B''C'.
                strB_pharmaid.Append("'" + (p_strPharmaidArr[i] ?? "").Replace("'", "''") + "',");
            }

            // The last element is added without a comma, which closes the list. With a one-element
            // array the loop does nothing, and this line alone builds the list.
            strB_pharmaid.Append("'" + (p_strPharmaidArr[p_strPharmaidArr.Length - 1] ?? "").Replace("'", "''") + "'");

            // Flag 0 selects the per-department-and-doctor statement; every other value, not just
            // 1, selects the per-day statement. In both, decode(a.type_int, 1, 1, 3, 1, -1) scores
            // a charge +1 for type 1 or 3 and -1 for any other type, so every count is a net
            // figure. Select distinct keeps one row per recipe and score, however many detail
            // lines the recipe has. A recipe with both a type '3' and a type '2' line yields rows
            // (1, 0) and (0, 1) in tt3, adding one to each column.
            if (p_intFlag == 0)
            {
                // tt1 counts recipes with recipetype_int '0001' or '0002' per diagdept_chr and
                // diagdr_chr. tt2 counts '0001' recipes that hold medicinetypeid_chr '1'. tt3
                // counts '0001' or '0002' recipes that hold type '3' and type '2', in separate
                // columns. tt4 counts '0001' recipes that hold a medicine whose pharmaid_chr is in
                // the built list. Each percentage is count * 100 / cfs, rounded to two places; for
                // example, xycf 10 over cfs 40 gives 25. The inner joins to t_bse_deptdesc and
                // t_bse_employee drop any group whose department or doctor has no row there for
                // the same hjalriria ID.
                strSql = @"select j.deptname_vchr,
       g.lastname_vchr,
       tt1.cfs,
       tt2.xycf,
       round(tt2.xycf * 100 / tt1.cfs, 2) xyb,
       tt3.zcycf,
       round(tt3.zcycf * 100 / tt1.cfs, 2) zcyb,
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
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                 /*  and not exists
                 (select 1
                          from t_opr_oprecipeitemde t1
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                               and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                               and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.recipetype_int in ('0003', '0004', '0005'))*/ ) t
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
                  /* and not exists
                 (select 1
                          from t_opr_oprecipeitemde t1
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                               and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                               and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.recipetype_int in ('0003', '0004', '0005'))
                   and not exists
                 (select 1
                          from t_opr_oprecipeitemde t1,
                               t_bse_chargeitem     t2,
                               t_bse_medicine       t3
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and t1.itemid_chr = t2.itemid_chr
                           and t2.itemsrcid_vchr = t3.medicineid_chr
                           and t3.medicinetypeid_chr = '3'
                           and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t2.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t3.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.recipetype_int = '0001')*/ ) t
         group by t.diagdept_chr, t.diagdr_chr) tt2,
       (select t.diagdept_chr,
               t.diagdr_chr,
               nvl(sum(t.zcy), 0) zcycf,
               nvl(sum(t.cy), 0) cycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) *
                                decode(e.medicinetypeid_chr, '3', 1, 0) zcy,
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
                  /* and not exists
                 (select 1
                          from t_opr_oprecipeitemde t1
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and t1.recipetype_int in ('0003', '0004', '0005'))*/ ) t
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
                   and e.pharmaid_chr in (" + strB_pharmaid + @")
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
                  /* and not exists
                 (select 1
                          from t_opr_oprecipeitemde t1
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.recipetype_int in ('0003', '0004', '0005'))*/ ) t
         group by t.diagdept_chr, t.diagdr_chr) tt4,
       t_bse_employee g,
       t_bse_deptdesc j
 where tt1.diagdept_chr = tt2.diagdept_chr(+)
   and tt1.diagdr_chr = tt2.diagdr_chr(+)
   and tt1.diagdept_chr = tt3.diagdept_chr(+)
   and tt1.diagdr_chr = tt3.diagdr_chr(+)
   and tt1.diagdept_chr = tt4.diagdept_chr(+)
   and tt1.diagdr_chr = tt4.diagdr_chr(+)
   and tt1.diagdept_chr = j.deptid_chr
   and tt1.diagdr_chr = g.empid_chr
   and j.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and tt1.cfs > 0";

                
            }
            else
            {
                // Uses the same four subqueries as the range statement but keys them on
                // to_char(a.operdate_dat, 'YYYYMMDD'). The time window still filters on
                // a.recdate_dat, so a charge is counted on its operdate_dat day. In both
                // statements, a group missing from tt2, tt3 or tt4 comes through the (+) outer
                // joins as nulls, so its counts and percentages are null rather than 0; nvl only
                // covers groups that do appear. The final tt1.cfs > 0 keeps groups with a positive
                // net count, which also keeps every divisor above zero.
                strSql = @"select tt1.operdate,
       tt1.cfs,
       tt2.xycf,
       round(tt2.xycf * 100 / tt1.cfs, 2) xyb,
       tt3.zcycf,
       round(tt3.zcycf * 100 / tt1.cfs, 2) zcyb,
       tt3.cycf,
       round(tt3.cycf * 100 / tt1.cfs, 2) cyb,
       tt4.kjycf,
       round(tt4.kjycf * 100 / tt1.cfs, 2) kjyb

  from (select t.operdate, sum(t.state) cfs
          from (select distinct cc.outpatrecipeid_chr,
                decode(a.type_int, 1, 1, 3, 1, -1) state,
                to_char(a.operdate_dat,'YYYYMMDD') operdate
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
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                  /* and not exists
                 (select 1
                          from t_opr_oprecipeitemde t1
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and t1.recipetype_int in ('0003', '0004', '0005'))*/ ) t
         group by t.operdate) tt1,
       (select t.operdate, nvl(sum(t.xy), 0) xycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) *
                                decode(e.medicinetypeid_chr, '1', 1, 0) xy,
                                to_char(a.operdate_dat,'YYYYMMDD') operdate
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
                  /* and not exists
                 (select 1
                          from t_opr_oprecipeitemde t1
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.recipetype_int in ('0003', '0004', '0005'))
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
                           and t1.recipetype_int = '0001')*/ ) t
         group by t.operdate) tt2,
       (select t.operdate,
               nvl(sum(t.zcy), 0) zcycf,
               nvl(sum(t.cy), 0) cycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) *
                                decode(e.medicinetypeid_chr, '3', 1, 0) zcy,
                                decode(a.type_int, 1, 1, 3, 1, -1) *
                                decode(e.medicinetypeid_chr, '2', 1, 0) cy,
                                to_char(a.operdate_dat,'YYYYMMDD') operdate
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
                  /* and not exists
                 (select 1
                          from t_opr_oprecipeitemde t1
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and t1.recipetype_int in ('0003', '0004', '0005'))*/ ) t
         group by t.operdate) tt3,
       (select t.operdate, nvl(sum(t.kyj), 0) kjycf
          from (select distinct cc.outpatrecipeid_chr,
                                decode(a.type_int, 1, 1, 3, 1, -1) kyj,
                                to_char(a.operdate_dat,'YYYYMMDD') operdate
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
                   and e.pharmaid_chr in (" + strB_pharmaid + @")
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
                  /* and not exists
                 (select 1
                          from t_opr_oprecipeitemde t1
                         where c.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.hjalririaid_chr = '" + p_strHjalririaID + @"'
                           and t1.recipetype_int in ('0003', '0004', '0005'))*/  ) t
         group by t.operdate) tt4
 where tt1.operdate = tt2.operdate(+)
   and tt1.operdate = tt3.operdate(+)
   and tt1.operdate = tt4.operdate(+)
   and tt1.cfs > 0 ";

            }

            // Created before the try so that the finally block can always dispose it.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

            try
            {
             
                IDataParameter[] objHRPPara = null;
                // Asks the service for eight parameters, one per ? placeholder. Each statement
                // holds exactly eight, two in each subquery's between clause, so the same array
                // fits whichever flag was chosen.
                objHRPSvc.CreateDatabaseParameter(8,out objHRPPara);

                // Values are bound by position in text order, so they alternate start and end for
                // tt1, tt2, tt3 and tt4 in turn. to_date reads each value in 'yyyy-mm-dd
                // hh24:mi:ss' form, and between includes both ends of the window.
                objHRPPara[0].Value = p_strStartTime;
                objHRPPara[1].Value = p_strEndTime;
                objHRPPara[2].Value = p_strStartTime;
                objHRPPara[3].Value = p_strEndTime;
                objHRPPara[4].Value = p_strStartTime;
                objHRPPara[5].Value = p_strEndTime;
                objHRPPara[6].Value = p_strStartTime;
                objHRPPara[7].Value = p_strEndTime;


                // Runs the chosen statement and fills p_dtResult. The service's return code
                // becomes the method's result.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtResult, objHRPPara);

                // A zero or negative code is returned at once; the finally block still disposes
                // the service on this path.
                if (lngRes  <= 0)            
                {
                    return lngRes;
                }
            }
            catch (Exception objEx)
            {
                // An exception from parameter creation or execution is logged and swallowed, so
                // the caller gets lngRes, which is still 0 at this point, instead of an exception.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();

                objLogger.LogError(objEx);
             
            }
            finally
            {
                // Runs on every exit from the try, including the early return, so the service is
                // disposed exactly once per call that reaches the try.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            // Reached after a positive result or a logged exception, so it returns either the
            // positive code or 0.
            return lngRes;
        }

        #endregion
    }
}
