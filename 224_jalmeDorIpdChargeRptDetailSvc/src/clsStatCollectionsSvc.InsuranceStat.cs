/*
 * Builds parameterized Oracle SQL for several charge and prescription statistics reports, binds
 * the values by position through clsHRPTableService, and hands the rows back in DataTable out
 * parameters, in one case regrouped in memory first. Every public method first runs
 * m_lngCheckCallPrivilege and returns -1 without querying when that result is negative, and each
 * limits its query by hjalririaid_chr = p_strHjalririaID. The two m_lngFindBacStatDetail overloads
 * share m_strBuildTypeInList, which turns a comma-separated type list into placeholders plus bound
 * values. Each public method carries [AutoComplete]; three of them call ContextUtil.SetAbort when
 * a query reports a negative result. Exceptions are logged with clsLogText and not rethrown, so
 * callers see only the long result and whatever the out values hold.
 */
using System;
using System.Data;
using System.Security.Principal;

using jalmeDor;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    public partial class clsStatCollectionsSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 医保统计表（吉林）
        /// </summary>
        [AutoComplete]
        public long m_lngSelectGovStatData(IPrincipal p_objPrincipal, string strDateBegin, string strDateEnd,
                                           string[] strTypeid, string strChargeEmpid,
                                           out DataTable dtbSource, string p_strHjalririaID)
        {
            long ret = 0;
            dtbSource = null;
            // m_lngCheckCallPrivilege checks the caller against this class and method name. On a
            // negative result the method returns -1 with dtbSource still null, and the database is
            // never touched.
            ret = m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc",
                                          "m_lngSelectGovStatData");
            if (ret < 0)
                return -1;
            // Each inner row is a charge c reached from a recipe a through b, with patient e, pay
            // type d, an optional diagnosis f and operator w. The w join is inner, so a charge
            // whose operator is missing from t_bse_employee is dropped. Every v_ money column is a
            // scalar subquery summing t_opr_chargecat_plus for that charge number over a fixed set
            // of categories; no match gives null, which the outer nvl turns into 0. v_jzlx is 3
            // when a.type_int is 2 and 0 otherwise. The last column keeps only gfmedfee above
            // paylimit_mny: 120 against 100 gives 20, 80 gives 0, and a null limit also gives 0.
            string strSql = @"select operdate_dat, lastname_vchr_1, lastname_vchr, govcard_chr, v_jzlx,
       nvl(v_zyf, 0), nvl(v_xyf, 0), nvl(v_zlf, 0), nvl(v_jcf, 0),
       nvl(v_cwf, 0), nvl(v_hlf, 0), nvl(v_ssf, 0), nvl(v_sxf, 0),
       nvl(v_gjf, 0), nvl(v_jyf, 0), nvl(v_zjf, 0), diag_vchr, nvl(v_jz, 0),
       chargepercent_dec, nvl(v_gfzf, 0), nvl(v_gfjz, 0), nvl(sbsum_mny, 0),
       nvl(totalsum_mny, 0),decode(sign(nvl(gfmedfee, 0) - paylimit_mny),
              1,
              (nvl(gfmedfee, 0) - paylimit_mny),
              0) as paylimit_mny
  from (select to_char (c.operdate_dat, 'yyyy-mm-dd') as operdate_dat,c.operdate_dat as datetime,
                 w.lastname_vchr as lastname_vchr_1, e.lastname_vchr,
                 e.govcard_chr, decode (a.type_int, 2, 3, 0) as v_jzlx,
                 (select sum (m.totalsum_mny)
                    from t_opr_chargecat_plus m
                   where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?
                     and m.itemcatid_chr in ('1005', '1006')) as v_zyf,
                 (select sum (m.totalsum_mny)
                    from t_opr_chargecat_plus m
                   where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?
                     and m.itemcatid_chr in ('1001')) as v_xyf,
                 (select sum (m.totalsum_mny)
                    from t_opr_chargecat_plus m
                   where m.chargeno_chr = c.chargeno_chr  and m.hjalririaid_chr=?
                     and m.itemcatid_chr not in

                       ('1005', '1006', '1001', '1023', '1025', '1008', '1009',
                        '1010', '1011', '1012', '1019', '1021', '1014', '1007',
                        '1017') ) as v_zlf,
               (select sum(m.totalsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?
                   and m.itemcatid_chr in
                       ('1008', '1009', '1010')
                   ) as v_jcf,               
               (select sum(m.totalsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?
                   and m.itemcatid_chr in ('1023') ) as v_cwf,
               (select sum(m.totalsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?
                   and m.itemcatid_chr in ('1025') ) as v_hlf,
               (select sum(m.totalsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?
                   and m.itemcatid_chr in ('1019', '1021') ) as v_ssf,
               (select sum(m.totalsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?
                   and m.itemcatid_chr in ('1014') ) as v_sxf,
               (select sum(m.totalsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?
                   and m.itemcatid_chr in
                       ( '1011', '1012') 
                   ) as v_gjf,
               (select sum(m.totalsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?
                   and m.itemcatid_chr in ('1007') ) as v_jyf,
               (select sum(m.totalsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?
                   and m.itemcatid_chr in ('1017') ) as v_zjf,
               f.diag_vchr,
               (select sum(m.totalsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?) as v_jz,
               d.chargepercent_dec,
               (select sum(m.totalsum_mny - m.acctsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?) as v_gfzf,
               (select sum(m.acctsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?) as v_gfjz,
               c.sbsum_mny -
               (select sum(m.totalsum_mny - m.acctsum_mny)
                  from t_opr_chargecat_plus m
                 where m.chargeno_chr = c.chargeno_chr and m.hjalririaid_chr=?) as sbsum_mny,
               c.totalsum_mny,
               d.paylimit_mny,
               (nvl(g.tolprice_mny,0) + nvl(h.tolprice_mny,0)) as gfmedfee
          from t_opr_outpatientrecipe  a,
               t_opr_reciperelation    b,
               t_opr_charge            c,
               t_bse_patientpaytype    d,
               t_bse_patient           e,
               (select t.casehisid_chr, t.diag_vchr
                  from t_opr_outpatientcasehis t
                 where t.status_int = 1 and t.hjalririaid_chr=?
                ) f,
               t_bse_employee            w,
               (select a.outpatrecipeid_chr,sum(a.tolprice_mny) as tolprice_mny from t_opr_outpatientpwmrecipede a , t_bse_medicine b,t_bse_chargeitem c
where a.itemid_chr = c.itemid_chr  
                   and b.deleted_int = 0
                   and c.deleted_int = 0
and c.itemsrcid_vchr = b.medicineid_chr and a.hjalririaid_chr(+)=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=?
and b.ispublicexpense = 1 group by a.outpatrecipeid_chr) g,
                (select a.outpatrecipeid_chr, sum(a.tolprice_mny) as tolprice_mny
                  from t_opr_outpatientcmrecipede  a,
                       t_bse_medicine              b,
                       t_bse_chargeitem            c
                 where a.itemid_chr = c.itemid_chr
                   and b.deleted_int = 0
                   and c.deleted_int = 0
                   and c.itemsrcid_vchr = b.medicineid_chr 
                   and b.ispublicexpense = 1 and a.hjalririaid_chr(+)=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=? group by a.outpatrecipeid_chr) h
         where a.outpatrecipeid_chr = b.outpatrecipeid_chr
           and a.outpatrecipeid_chr = g.outpatrecipeid_chr(+)
           and a.outpatrecipeid_chr = h.outpatrecipeid_chr(+)
           and b.chargeno_chr = c.chargeno_chr
           and c.paytypeid_chr = d.paytypeid_chr
           and a.patientid_chr = e.patientid_chr
           and a.casehisid_chr = f.casehisid_chr(+)
           and c.operdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=?
 and d.hjalririaid_chr=? and e.hjalririaid_chr=? 
           {0}
             and c.OPEREMP_CHR = w.empid_chr 
                {1} 
order by operdate_dat,lastname_vchr_1 asc,datetime asc)";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameters = null;
                // lstPara must end up with exactly one value for each ? in the formatted SQL, in
                // text order; the parameter array built further down is sized from its count.
                System.Collections.Generic.List<string> lstPara = new System.Collections.Generic.List<string>();
                // The 22 hjalriria IDs fill every ? that appears before the date range, in text
                // order: 15 in the select-list subqueries, 1 in subquery f, and 3 each in
                // subqueries g and h. Parameters are bound by position, so adding or removing a ?
                // in that part of the SQL means changing this count.
                for (int i = 0; i < 22; i++)
                {
                    lstPara.Add(p_strHjalririaID);
                }
                // The two date strings go to to_date unchanged, so callers must send them in the
                // 'yyyy-mm-dd hh24:mi:ss' layout; between makes both ends of the range inclusive.
                lstPara.Add(strDateBegin);
                lstPara.Add(strDateEnd);
                // These five bind the hjalriria filters on a, b, c, d and e, which follow the date
                // range. After them come the pay-type placeholders from {0} and then the charge
                // employee placeholder from {1}. The list must be filled in this same order.
                for (int i = 0; i < 5; i++)
                {
                    lstPara.Add(p_strHjalririaID);
                }
                string strTypeID = string.Empty;
                // A null or empty strTypeid leaves {0} empty, so every pay type is reported.
                // Otherwise one ? is written per entry and the entry is bound, in array order.
                if (strTypeid != null && strTypeid.Length > 0)
                {
                    strTypeID = @"and c.paytypeid_chr in
                 (";
                    for (int i = 0; i < strTypeid.Length; i++)
                    {
                        strTypeID += "?, "; lstPara.Add(strTypeid[i]);
                    }
                    // Dropping the last two characters removes the trailing ", ": for two entries
                    // the text ends "(?, ?, " and becomes "(?, ?)".
                    strTypeID = strTypeID.Substring(0, strTypeID.Length - 2) + ")";
                }
                string strChargeEmpCondition = string.Empty;
                // With a null or empty strChargeEmpid the {1} slot stays empty and charges by any
                // operator are kept. When present, its value is added after the pay types,
                // matching its later place in the SQL.
                if (!string.IsNullOrEmpty(strChargeEmpid))
                {
                    strChargeEmpCondition = "and c.OPEREMP_CHR = ?"; lstPara.Add(strChargeEmpid);
                }
                // Only fixed text and ? markers are placed into {0} and {1}; the input values
                // themselves are bound as parameters, not written into the text. Any literal brace
                // later added to the SQL must be doubled, or string.Format throws FormatException.
                strSql = string.Format(strSql, strTypeID, strChargeEmpCondition);
                // The array is sized only now because the pay-type and employee conditions change
                // how many values there are.
                objHRPSvc.CreateDatabaseParameter(lstPara.Count, ref objIDataParameters);
                for (int i = 0; i < lstPara.Count; i++)
                {
                    objIDataParameters[i].Value = lstPara[i];
                }
                // In each returned row, sbsum_mny is the charge's c.sbsum_mny minus that charge's
                // summed totalsum_mny - acctsum_mny (200 minus 50 gives 150). v_jz is the plain
                // sum of totalsum_mny over all of the charge's category rows. A positive ret is
                // taken as success below.
                ret = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbSource, objIDataParameters);
                objHRPSvc.Dispose();
                // The default view has no sort or filter set here, so ToTable returns a new table
                // with the same rows and columns. With a ret of 0 or less, dtbSource is passed
                // back as the service left it.
                if (ret > 0 && dtbSource != null)
                {
                    DataView dv = dtbSource.DefaultView;
                    dtbSource = dv.ToTable();
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown, so the method returns whatever ret
                // last held and dtbSource may still be null.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return ret;
        }

        /// <summary>
        /// 处方通用名药物统计表
        /// </summary>
        [AutoComplete]
        public long m_lngFindWmStatByMoney(IPrincipal p_objPrincipal, string p_strDateBegin, string p_strDateEnd, string p_strMoney, out DataTable dtbResult, string p_strHjalririaID)
        {
            long ret = 0;
            dtbResult = null;
            ret = m_lngCheckCallPrivilege(p_objPrincipal,
                           "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc",
                           "m_lngFindWmStatByMoney");
            if (ret < 0)
                return -1;
            // Returns one row per recipe, charge and send-entry combination, filtered by charge
            // recdate_dat, a.PSTAUTS_INT = 2 and c.PSTATUS_INT = 3. A recipe with several
            // t_opr_recipesendentry rows therefore appears several times, each time with its
            // charge's totalsum_mny. The employee join and its hjalriria test both use (+), so a
            // doctor missing from t_bse_employee keeps the row with a null lastname_vchr.
            string strSql = @"select a.outpatrecipeid_chr,
       e.doctorid_chr,
       e.totalsum_mny,
       f.lastname_vchr
  from t_opr_outpatientrecipe a,
       t_opr_reciperelation   b,
       t_opr_charge           e,
       t_bse_employee         f,
       t_opr_recipesend       c,
       t_opr_recipesendentry  d
 where a.outpatrecipeid_chr = b.outpatrecipeid_chr
   and e.doctorid_chr = f.empid_chr(+)
   and b.chargeno_chr = e.chargeno_chr
   and d.sid_int = c.sid_int
   and a.outpatrecipeid_chr = d.outpatrecipeid_chr
   and c.PSTATUS_INT = 3
   and a.PSTAUTS_INT = 2
   and e.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and e.hjalririaid_chr=? and f.hjalririaid_chr(+)=?
 and c.hjalririaid_chr=? and d.hjalririaid_chr=?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameters = null;
                // The eight values follow the ? order of the SQL: the two dates, then the
                // hjalriria ID for a, b, e, f, c and d.
                objHRPSvc.CreateDatabaseParameter(8, ref objIDataParameters);
                objIDataParameters[0].Value = p_strDateBegin;
                objIDataParameters[1].Value = p_strDateEnd;
                objIDataParameters[2].Value = p_strHjalririaID;
                objIDataParameters[3].Value = p_strHjalririaID;
                objIDataParameters[4].Value = p_strHjalririaID;
                objIDataParameters[5].Value = p_strHjalririaID;
                objIDataParameters[6].Value = p_strHjalririaID;
                objIDataParameters[7].Value = p_strHjalririaID;
                ret = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objIDataParameters);
                objHRPSvc.Dispose();
                if (ret > 0 && dtbResult != null)
                {
                    DataView dv = dtbResult.DefaultView;
                    // Sorting by doctor makes each doctor's rows contiguous. The loop below starts
                    // a new output row only the first time a doctor ID is seen, so without this
                    // sort a returning doctor's later recipes would be added to whichever doctor's
                    // row is open.
                    dv.Sort = "doctorid_chr asc";
                    dtbResult = dv.ToTable();
                    // This four-column table replaces dtbResult whenever the query succeeded, so
                    // callers get report rows rather than the raw query rows.
                    DataTable dtbSource = new DataTable();
                    dtbSource.Columns.Add("coltype");
                    dtbSource.Columns.Add("coldoctorname");
                    dtbSource.Columns.Add("colrecipenum", typeof(int));
                    dtbSource.Columns.Add("colwmtotalmny", typeof(decimal));
                    decimal dcMoney;
                    // If p_strMoney is not a decimal, the grouping is skipped and the caller
                    // receives the empty four-column table.
                    if (decimal.TryParse(p_strMoney, out dcMoney))
                    {
                        //按处方通用商品名统计出不同的处方
                        DataRow dr = null;
                        DataRow drNew = null;
                        int i;
                        decimal d;
                        string strParam = string.Empty;
                        string strDoctorId = string.Empty;
                        // Both hashtables act as sets: ht holds doctor IDs that already have an
                        // output row, and htRecipe holds recipe IDs already counted. htRecipe is
                        // shared across all doctors, not reset per doctor.
                        System.Collections.Hashtable ht = new System.Collections.Hashtable();
                        System.Collections.Hashtable htRecipe = new System.Collections.Hashtable();
                        for (int j = 0; j < dtbResult.Rows.Count; j++)
                        {
                            dr = dtbResult.Rows[j];
                            strDoctorId = dr["doctorid_chr"].ToString().Trim();
                            strParam = dr["outpatrecipeid_chr"].ToString().Trim();
                            // First row of a new doctor: the previous doctor's row is added to
                            // dtbSource before drNew is replaced. This recipe is recorded through
                            // the indexer, which does not throw if the ID is already present.
                            if (!ht.ContainsKey(strDoctorId))
                            {
                                ht.Add(strDoctorId, strDoctorId);
                                htRecipe[strParam] = strParam;
                                if (drNew != null)
                                {
                                    dtbSource.Rows.Add(drNew);
                                }
                                drNew = dtbSource.NewRow();
                                drNew["coldoctorname"] = dr["lastname_vchr"];
                                // The count is the number of query rows carrying this recipe ID,
                                // not a count of distinct recipes, and the sum adds totalsum_mny
                                // over those same rows. A recipe appearing twice with 50 each
                                // gives count 2 and sum 100. If the sum is DBNull, its text is
                                // empty, TryParse fails and d is 0.
                                int.TryParse(dtbResult.Compute("count(outpatrecipeid_chr)", "outpatrecipeid_chr = '" + strParam + "'").ToString(), out i);
                                drNew["colrecipenum"] = i;
                                decimal.TryParse(dtbResult.Compute("sum(totalsum_mny)", "outpatrecipeid_chr = '" + strParam + "'").ToString(), out d);
                                drNew["colwmtotalmny"] = d;
                                // coltype is decided from the doctor's first recipe only, using a
                                // strict greater-than; later recipes raise the totals but never
                                // change it. With p_strMoney "60", a first recipe summing 100
                                // gives "60 元以上", and one summing exactly 60 gives "60 元以下".
                                if (d > dcMoney)
                                {
                                    drNew["coltype"] = p_strMoney + " 元以上";
                                }
                                else
                                {
                                    drNew["coltype"] = p_strMoney + " 元以下";
                                }
                            }
                            else if (!htRecipe.ContainsKey(strParam))
                            {
                                htRecipe.Add(strParam, strParam);
                                int.TryParse(dtbResult.Compute("count(outpatrecipeid_chr)", "outpatrecipeid_chr = '" + strParam + "'").ToString(), out i);
                                drNew["colrecipenum"] = Convert.ToInt32(drNew["colrecipenum"]) + i;
                                decimal.TryParse(dtbResult.Compute("sum(totalsum_mny)", "outpatrecipeid_chr = '" + strParam + "'").ToString(), out d);
                                drNew["colwmtotalmny"] = Convert.ToDecimal(drNew["colwmtotalmny"]) + d;
                            }
                        }
                        // The last doctor's row is still pending after the loop and is added here;
                        // with no query rows drNew stays null and nothing is added.
                        if (drNew != null)
                        {
                            dtbSource.Rows.Add(drNew);
                        }
                    }
                    // AcceptChanges marks the added rows as unchanged before the table is handed
                    // back.
                    dtbSource.AcceptChanges();
                    dtbResult = dtbSource;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return ret;
        }


        /// <summary>
        /// 取医生处方中药和西药的使用情况
        /// </summary>
        [AutoComplete]
        public long m_lngFindBacStatDetail(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate,
                                           string p_strTypeID, bool p_blnDateType, out DataTable dtResult, string p_strHjalririaID)
        {
            long ret = 0;
            dtResult = null;
            ret = m_lngCheckCallPrivilege(p_objPrincipal,
                                           "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc",
                                           "m_lngFindBacStatDetail");
            if (ret < 0)
                return -1;
            // The inner select lists one row per recipe item line. decode(a.pstauts_int, -2, -1,
            // 1) makes quantity and amount negative for recipes whose status is -2 and positive
            // for all others, so the outer sums net them: 5 units on a status -2 recipe plus 5 on
            // another give qty_dec 0. The outer query groups by item code, name, price and unit,
            // so one item sold at two prices yields two rows.
            string strSql = @"select a.itemcode_vchr,
       a.itemname_vchr,
       a.price_mny,
       sum(a.qty_dec) qty_dec,
       a.unitid_chr,
       sum(a.tolprice_mny) tolprice_mny from (" +

                        @"select a.outpatrecipeid_chr,c.itemcode_vchr,
       c.itemname_vchr,
       b.price_mny,
       decode(a.pstauts_int, -2, -1, 1) * b.qty_dec as qty_dec,
       b.unitid_chr,
       decode(a.pstauts_int, -2, -1, 1) * b.tolprice_mny as tolprice_mny
  from t_opr_outpatientrecipe a, t_opr_oprecipeitemde b, t_bse_chargeitem c
 where a.outpatrecipeid_chr = b.outpatrecipeid_chr
   and b.itemid_chr = c.itemid_chr  and c.deleted_int = 0
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? ";

            System.Collections.Generic.List<string> lstTypePara = new System.Collections.Generic.List<string>();
            // The item-type filter goes into the inner select, before its closing parenthesis, so
            // its placeholders sit between the three inner and the two outer hjalriria markers.
            if (!string.IsNullOrEmpty(p_strTypeID))
            {
                strSql = strSql + " and c.itemopcalctype_chr in (" + m_strBuildTypeInList(p_strTypeID, lstTypePara) + ")";
            }
            // The outer part joins each inner row to its charge through t_opr_reciperelation, so
            // only recipes that have been charged are counted.
            strSql = strSql + @") a,
                   t_opr_reciperelation b,t_opr_charge c
                   where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                         and b.chargeno_chr = c.chargeno_chr and b.hjalririaid_chr=? and c.hjalririaid_chr=? 
                         and ";

            // p_blnDateType chooses which charge date the range tests: true selects operdate_dat,
            // false selects recdate_dat.
            if (p_blnDateType)
            {
                strSql = strSql + " c.operdate_dat ";
            }
            else
            {
                strSql = strSql + " c.recdate_dat ";
            }
            strSql = strSql +
                     @" between to_date(?, 'yyyy-mm-dd HH24:mi:ss') and
                          to_date(?, 'yyyy-mm-dd HH24:mi:ss')
                    group by a.itemcode_vchr,a.itemname_vchr,a.price_mny,a.unitid_chr";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameters = null;
                // The 7 fixed parameters are 3 inner hjalriria IDs, 2 outer hjalriria IDs and the 2
                // dates. The type values from m_strBuildTypeInList are added on top of these.
                objHRPSvc.CreateDatabaseParameter(7 + lstTypePara.Count, ref objIDataParameters);
                // Values are set in the order the ? markers appear: inner IDs, type values, outer
                // IDs, then dates. Moving the type filter in the SQL means moving its loop here as
                // well.
                int intIdx = 0;
                objIDataParameters[intIdx++].Value = p_strHjalririaID;
                objIDataParameters[intIdx++].Value = p_strHjalririaID;
                objIDataParameters[intIdx++].Value = p_strHjalririaID;
                for (int i = 0; i < lstTypePara.Count; i++)
                {
                    objIDataParameters[intIdx++].Value = lstTypePara[i];
                }
                objIDataParameters[intIdx++].Value = p_strHjalririaID;
                objIDataParameters[intIdx++].Value = p_strHjalririaID;
                // Whatever time of day the inputs carry, the range is widened to whole days, from
                // 00:00:00 on the first day to 23:59:59 on the last. An unparsable date makes
                // DateTime.Parse throw FormatException, which the catch below logs.
                objIDataParameters[intIdx++].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objIDataParameters[intIdx++].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                ret = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objIDataParameters);
                // A negative result marks the COM+ transaction for abort through
                // ContextUtil.SetAbort; the method still returns normally with that value.
                if (ret < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return ret;
        }

        /// <summary>
        /// 取医生处方中药和西药的使用情况（卫材）
        /// </summary>
        [AutoComplete]
        public long m_lngFindBacStatDetail(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate,
                                           string p_strTypeID, string p_strMedstoreID, string p_strMedID, out DataTable dtResult, string p_strHjalririaID)
        {
            long ret = 0;
            dtResult = null;
            ret = m_lngCheckCallPrivilege(p_objPrincipal,
                                           "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc",
                                           "m_lngFindBacStatDetail");
            if (ret < 0)
                return -1;
            // Unlike the other overload, this query does not group. It returns one row per item
            // line of recipes that have a send record in store p_strMedstoreID with d.pstatus_int
            // = 2, filtered by that record's treatdate_dat, and the same status-based sign flip
            // applies. {0} is the optional medicine filter; it sits before the store test, so its
            // value is bound first.
            string strSql = @"select c.itemcode_vchr,
                                   c.itemname_vchr,
                                   b.price_mny,
                                   decode(a.pstauts_int, -2, -1, 1) * b.qty_dec,
                                   b.unitid_chr,
                                   decode(a.pstauts_int, -2, -1, 1) * b.tolprice_mny
                              from t_opr_outpatientrecipe a,
                                   t_opr_oprecipeitemde   b,
                                   t_bse_chargeitem       c,
                                   t_opr_recipesend       d,
                                   t_opr_recipesendentry  e
                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                               and b.itemid_chr = c.itemid_chr
                               {0}
                               and e.outpatrecipeid_chr = a.outpatrecipeid_chr
                               and d.sid_int = e.sid_int
                               and d.pstatus_int=2 and c.deleted_int = 0
                               and d.medstoreid_chr = ?
                               and d.treatdate_dat between
                                   to_date(?, 'yyyy-mm-dd HH24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd HH24:mi:ss')
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=?
 and d.hjalririaid_chr=? and e.hjalririaid_chr=? ";

            System.Collections.Generic.List<string> lstTypePara = new System.Collections.Generic.List<string>();
            if (!string.IsNullOrEmpty(p_strTypeID))
            {
                // The type filter is appended at the end of the SQL, after the hjalriria
                // conditions. Its placeholders are therefore bound last in both branches below,
                // starting at index 8 or 9.
                strSql = strSql + " and c.itemopcalctype_Chr in (" + m_strBuildTypeInList(p_strTypeID, lstTypePara) + ")";
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameters = null;
                // Only an exact empty string omits the medicine filter. Any other value, null
                // included, takes the else branch and binds p_strMedID as the first parameter.
                if (p_strMedID == "")
                {
                    // The type placeholders appended above are plain ? markers, so string.Format
                    // only touches {0}; here it removes that slot.
                    strSql = string.Format(strSql, "");
                    objHRPSvc.CreateDatabaseParameter(8 + lstTypePara.Count, ref objIDataParameters);
                    objIDataParameters[0].Value = p_strMedstoreID;
                    objIDataParameters[1].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objIDataParameters[2].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    objIDataParameters[3].Value = p_strHjalririaID;
                    objIDataParameters[4].Value = p_strHjalririaID;
                    objIDataParameters[5].Value = p_strHjalririaID;
                    objIDataParameters[6].Value = p_strHjalririaID;
                    objIDataParameters[7].Value = p_strHjalririaID;
                    for (int i = 0; i < lstTypePara.Count; i++)
                    {
                        objIDataParameters[8 + i].Value = lstTypePara[i];
                    }
                }
                else
                {
                    string strMedId = "and c.itemsrcid_vchr=?";
                    strSql = string.Format(strSql, strMedId);
                    objHRPSvc.CreateDatabaseParameter(9 + lstTypePara.Count, ref objIDataParameters);
                    // Value order mirrors the text: medicine ID, store, the two whole-day dates,
                    // five hjalriria IDs, then the type values.
                    objIDataParameters[0].Value = p_strMedID;
                    objIDataParameters[1].Value = p_strMedstoreID;
                    objIDataParameters[2].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objIDataParameters[3].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    objIDataParameters[4].Value = p_strHjalririaID;
                    objIDataParameters[5].Value = p_strHjalririaID;
                    objIDataParameters[6].Value = p_strHjalririaID;
                    objIDataParameters[7].Value = p_strHjalririaID;
                    objIDataParameters[8].Value = p_strHjalririaID;
                    for (int i = 0; i < lstTypePara.Count; i++)
                    {
                        objIDataParameters[9 + i].Value = lstTypePara[i];
                    }
                }
                ret = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objIDataParameters);
                if (ret < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return ret;
        }

        /// <summary>
        /// Splits a comma-separated list into one ? per item and appends each trimmed value to
        /// p_lstPara in the same order, returning the markers joined with ", ". For "'01', '02',03"
        /// it returns "?, ?, ?" and adds 01, 02 and 03. Empty items are kept: "01,,02" yields three
        /// markers with an empty middle value. p_strValues must not be null; both callers check for
        /// null or empty first.
        /// </summary>
        private static string m_strBuildTypeInList(string p_strValues, System.Collections.Generic.List<string> p_lstPara)
        {
            System.Text.StringBuilder sbPlaceholders = new System.Text.StringBuilder();
            foreach (string strItem in p_strValues.Split(','))
            {
                string strValue = strItem.Trim();
                // One pair of enclosing single quotes is stripped, so quoted and unquoted items
                // bind the same text. A lone "'" is shorter than 2 characters and is bound as it
                // is.
                if (strValue.Length >= 2 && strValue.StartsWith("'") && strValue.EndsWith("'"))
                {
                    strValue = strValue.Substring(1, strValue.Length - 2);
                }
                if (sbPlaceholders.Length > 0)
                {
                    sbPlaceholders.Append(", ");
                }
                sbPlaceholders.Append("?");
                p_lstPara.Add(strValue);
            }
            return sbPlaceholders.ToString();
        }

        /// <summary>
        /// 取药剂类别表
        /// </summary>
        [AutoComplete]
        public long m_lngGetBacterins(IPrincipal p_objPrincipal, string p_strkey, string p_strType, out DataTable dtbResult, string p_strHjalririaID)
        {
            dtbResult = null;
            long ret = -1;
            ret = m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc",
                                          "m_lngGetBacterins");
            if (ret < 0)
                return -1;
            // Matches medicines of type p_strType that are not deleted, either by a name
            // containing the key or by a pinyin or wubi code starting with it.
            string strSql = @"select t.medicinename_vchr itemname,
                                   t.pycode_chr pycode,
                                   t.wbcode_chr wbcode,
                                   t.medicineid_chr itemid
                              from t_bse_medicine t
                             where (t.medicinename_vchr like ? or t.pycode_chr like ? or t.wbcode_chr like ?)
                               and t.medicinetypeid_chr = ? and t.hjalririaid_chr=?
                                and t.deleted_int = 0";
            IDataParameter[] objIDataParameters = null;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(5, ref objIDataParameters);
                // The key is upper-cased for all three patterns. The name pattern gets % on both
                // sides and the two code patterns only a trailing %, so "AB" matches names
                // containing AB and codes beginning with AB. Any % or _ in the key also acts as a
                // LIKE wildcard. A null p_strkey makes ToUpper throw, and the exception is logged.
                objIDataParameters[0].Value = "%" + p_strkey.ToUpper() + "%";
                objIDataParameters[1].Value = p_strkey.ToUpper() + "%";
                objIDataParameters[2].Value = p_strkey.ToUpper() + "%";
                objIDataParameters[3].Value = p_strType;
                objIDataParameters[4].Value = p_strHjalririaID;
                ret = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objIDataParameters);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return ret;
        }

        /// <summary>
        /// 取模块名称
        /// </summary>
        [AutoComplete]
        public long m_lngFindModeName(IPrincipal p_objPrincipal, string p_strFullClassName, string p_strOpeWay, out string p_strFormName, string p_strHjalririaID)
        {
            long ret = 0;
            p_strFormName = string.Empty;
            ret = m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc",
                                          "m_lngFindModeName");
            if (ret < 0)
                return -1;
            // Looks up the module's display name by full class name and operation name within the
            // hjalriria.
            string strSql = "select t.name_vchr from t_sys_module t where t.classname_vchr=? and t.oprname_vchr=? and t.hjalririaid_chr=?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameters = null;
                objHRPSvc.CreateDatabaseParameter(3, ref objIDataParameters);
                objIDataParameters[0].DbType = DbType.String;
                objIDataParameters[0].Value = p_strFullClassName;
                objIDataParameters[1].DbType = DbType.String;
                objIDataParameters[1].Value = p_strOpeWay;
                objIDataParameters[2].Value = p_strHjalririaID;
                DataTable dtbResult = null;
                ret = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objIDataParameters);
                // p_strFormName stays empty when no row matches. When several rows match, the
                // first one returned is used, and the query imposes no order.
                if (ret > 0 || dtbResult != null)
                {
                    if (dtbResult.Rows.Count > 0)
                    {
                        p_strFormName = dtbResult.Rows[0][0].ToString();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return ret;
        }

        /// <summary>
        /// Fills three tables for one date range: dtResult with invoice fee totals per category,
        /// and dtbInvoice and dtCharge from m_lngGetInvoiceByDate, which receives the same
        /// principal, dates and hjalriria ID.
        /// </summary>
        [AutoComplete]
        public long m_lngFindInvoiceStatDetail(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate,
                                               out DataTable dtResult, out DataTable dtbInvoice, out DataTable dtCharge, string p_strHjalririaID)
        {
            long ret = 0;
            dtResult = null;
            dtbInvoice = null;
            dtCharge = null;
            ret = m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc",
                                          "m_lngFindInvoiceStatDetail");
            if (ret < 0)
                return -1;
            // Sums tolfee_mny per extended charge category, keeping only categories with flag_int
            // = 1, over invoices whose recorddate_dat falls in the range. The group key is the
            // category's sort code and name.
            string strSql = @"select d.sortcode_int, d.typename_vchr, sum(c.tolfee_mny) as tolfee_mny
                              from t_opr_outpatientrecipeinv   a,
                                   t_opr_reciperelation        b,
                                   t_opr_outpatientrecipesumde c,
                                   t_bse_chargeitemextype      d
                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                               and b.chargeno_chr = c.chargeno_chr
                               and c.itemcatid_chr = d.typeid_chr
                               and d.flag_int = 1
                        and a.recorddate_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=?
                             group by d.sortcode_int, d.typename_vchr ";

            try
            {
                clsHRPTableService objHRPSysSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameters = null;
                objHRPSysSvc.CreateDatabaseParameter(6, ref objIDataParameters);
                // As in the other date-range reports, the inputs are widened to whole days before
                // binding.
                objIDataParameters[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objIDataParameters[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                objIDataParameters[2].Value = p_strHjalririaID;
                objIDataParameters[3].Value = p_strHjalririaID;
                objIDataParameters[4].Value = p_strHjalririaID;
                objIDataParameters[5].Value = p_strHjalririaID;
                ret = objHRPSysSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objIDataParameters);
                // ret is overwritten by this call, so the returned value and the abort check below
                // reflect m_lngGetInvoiceByDate, not the summary query above.
                ret = m_lngGetInvoiceByDate(p_objPrincipal, strBeginDate, strEndDate, out dtbInvoice, out dtCharge,
                                            p_strHjalririaID);
                // A negative result from m_lngGetInvoiceByDate marks the COM+ transaction for
                // abort, and dtResult keeps whatever the summary query returned.
                if (ret < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return ret;
        }
    }
}
