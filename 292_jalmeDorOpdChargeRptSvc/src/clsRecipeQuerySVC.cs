/*
 * Serves outpatient invoice and prescription lookups for charge reports. Each public method builds
 * parameterized SQL with positional "?" markers, binds values in text order through
 * clsHRPTableService, and hands back the DataTable it fills. The invoice-list searches filter by
 * date range, by a field chosen with intStatu, or by both. When the history flag is set they rerun
 * the same SQL against history tables, merge the rows into the first result and re-sort them. Each
 * public method creates its own service object, disposes it in finally, and logs a caught
 * exception instead of throwing. The long-returning methods return the code from the last query
 * they ran.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Collections.Generic;

using jalmeDor.Base.MiddleTier;		// 引入中间服务基类命名空间 clsMiddleTierBase
using jalmeDor.Base.HRPService;      // HRP服务包
using System.Linq;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// Runs as a pooled COM+ component that joins the caller's transaction when there is one and
    /// runs without one otherwise. With AutoComplete, a normal return votes to complete the
    /// transaction. Because the methods catch and log their own exceptions, they return normally
    /// even when a query fails.
    /// </summary>
    [Transaction(TransactionOption.Supported),
    ObjectPooling(true)]
    public class clsRecipeQuerySVC : clsMiddleTierBase
    {

        #region 处方门诊查询功能
        /// <summary>
        /// 处方条件查询
        /// </summary>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_objRecipeVOArr">处方列表返回值</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngRecipeQueryWithTim_SVC(string p_strHjalririaId, string strTimeFrom,string strTimeto,
            bool m_blnHistory, out clsRecipeQuery_VO[] p_objRecipeVOArr,out System.Data.DataTable dtbRecipe)
        {

            // Stays 0 only if the first query throws. If the history query throws, the first
            // query's code is kept, because the assignment never happens.
            long lngRes = 0;
            // Results come back only in dtbRecipe; this array is left null on every path.
            p_objRecipeVOArr = null;
            dtbRecipe = null;
            // Created before the try so that finally can always dispose it.
            clsHRPTableService objHRPServ = new clsHRPTableService();

            try
            {

                string strSQL = null;
                string subStr = string.Empty;
                List<string> conditionList = new List<string>();
                // Positional "?" placeholders bind by order alone, so this list must follow the
                // SQL text. It holds six hjalriria ids for g, c, a, b, d, f, then the from/to pair
                // for the to_timestamp range, then the same pair for the to_date range, then the
                // optional clause at {0}.
                conditionList.Add(p_strHjalririaId);
                conditionList.Add(p_strHjalririaId);
                conditionList.Add(p_strHjalririaId);
                conditionList.Add(p_strHjalririaId);
                conditionList.Add(p_strHjalririaId);
                conditionList.Add(p_strHjalririaId);
                // Appending the times makes the range cover whole days: a from and a to of the
                // same day give 00:00:00 to 23:59:59 of that day. The strings must be in
                // yyyy-mm-dd form to fit the 'yyyy-mm-dd hh24:mi:ss' masks.
                conditionList.Add(strTimeFrom+" 00:00:00");
                conditionList.Add(strTimeto + " 23:59:59");
                // The same pair is bound again for the to_date range. A row must satisfy both the
                // to_timestamp and the to_date range.
                conditionList.Add(strTimeFrom + " 00:00:00");
                conditionList.Add(strTimeto + " 23:59:59");
                // With an empty or null id the extra clause is left out. The six fixed hjalriria
                // placeholders above are still bound with that same value.
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    subStr += " and a.hjalririaid_chr = ? ";
                    conditionList.Add(p_strHjalririaId);
                }

                // The hjalriria checks for g and c sit in the ON clauses. An invoice with no
                // matching group or operator still appears, with null names; moving them to WHERE
                // would drop those rows. b, d and f are inner joins, and a patient with several
                // cards in the hjalriria yields one row per card.
                strSQL = @"select  a.seqid_chr,
                                   d.patientcardid_chr,
                                   a.invoiceno_vchr,
                                   a.patientname_chr,
                                   case
                                     when a.status_int = 1 then
                                      '正常'
                                     when a.status_int = 2 then
                                      '退票'
                                     when a.status_int = 3 then
                                      '恢复'
                                   end as statusname,
                                   b.sex_chr,
                                   a.recorddate_dat,
                                   a.doctorname_chr,
                                   a.outpatrecipeid_chr,
                                   g.groupname_vchr,
                                   round(a.acctsum_mny, 2) as acctsum_mny,
                                   round(a.sbsum_mny, 2) as sbsum_mny,
                                   round(a.totalsum_mny, 2) as totalsum_mny,
                                   b.employer_vchr,
                                   case
                                     when f.createtype_int = 0 then
                                      '电子处方'
                                     when f.createtype_int = 1 then
                                      '手工处方'
                                   end as createtype,
                                   c.lastname_vchr
                              from t_opr_outpatientrecipeinv a
                              left join t_bse_groupdesc g
                                on a.groupid_chr = g.groupid_chr
                               and g.hjalririaid_chr = ?
                              left join t_bse_employee c
                                on a.opremp_chr = c.empid_chr
                               and c.hjalririaid_chr = ?, t_bse_patient b,
                             t_bse_patientcard d,
                             t_opr_outpatientrecipe f
                             where a.patientid_chr = b.patientid_chr
                               and a.patientid_chr = d.patientid_chr
                               and a.outpatrecipeid_chr = f.outpatrecipeid_chr
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and d.hjalririaid_chr = ?
                               and f.hjalririaid_chr = ?
                               and a.recorddate_dat between to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss')
                               and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
                                   {0}
                            --order by a.recorddate_dat desc";

                // {0} is the only brace pair in the text, so Format inserts the optional clause
                // and nothing else.
                strSQL = string.Format(strSQL, subStr);

                System.Data.IDataParameter[] objDBPars = null;
                // Ten entries, or eleven when a hjalriria id adds the clause at {0}.
                int paramCount = conditionList.Count;
                // Allocates paramCount parameters, which the loop fills by index in the same order
                // as the markers.
                objHRPServ.CreateDatabaseParameter(paramCount, out objDBPars);
                for (int i = 0; i < paramCount; i++)
                {
                    objDBPars[i].Value = conditionList[i];
                }

                // The service fills dtbRecipe through the ref argument. A positive code is treated
                // as success in the checks that follow.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbRecipe, objDBPars);
                // Sorting happens here rather than in SQL, because the ORDER BY line is an SQL
                // comment. DataView.ToTable returns a new table in view order, which replaces
                // dtbRecipe. An empty result is left unsorted.
                if (lngRes > 0 && dtbRecipe != null && dtbRecipe.Rows.Count > 0)
                {
                    DataView dv = dtbRecipe.DefaultView;
                    dv.Sort = "recorddate_dat desc";
                    dtbRecipe = dv.ToTable();
                }
                // The history pass reuses the finished SQL and the same parameter values, so both
                // passes apply identical filters.
                if (m_blnHistory)
                {
                    // The trailing spaces make each name match only where it is followed by its
                    // alias. "t_opr_outpatientrecipe " therefore cannot match inside
                    // "t_opr_outpatientrecipeinv", so the two replacements never collide.
                    strSQL = strSQL.Replace("t_opr_outpatientrecipeinv ", "t_opr_outpatientrecipeinv_his ").Replace("t_opr_outpatientrecipe ", "t_opr_outpatrecipe_his ");
                    DataTable dtbHis = null;
                    objDBPars = null;
                    // A new array carries the same values in the same order. The history SQL keeps
                    // every placeholder where it was, so the earlier count still fits.
                    objHRPServ.CreateDatabaseParameter(paramCount, out objDBPars);
                    for (int i = 0; i < paramCount; i++)
                    {
                        objDBPars[i].Value = conditionList[i];
                    }
                    // This overwrites the first pass's code, so the method returns the history
                    // query's result code.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbHis, objDBPars);
                    // If the history query finds nothing, dtbRecipe stays as the first pass left
                    // it, already sorted.
                    if (lngRes > 0 && dtbHis != null && dtbHis.Rows.Count > 0)
                    {
                        if (dtbRecipe != null)
                        {
                            // Both tables have the same columns, because the two SQL texts differ
                            // only in table names.
                            dtbRecipe.Merge(dtbHis);
                        }
                        else
                        {
                            // Taken when the first pass left dtbRecipe null.
                            dtbRecipe = dtbHis;
                        }
                        // Sorted again so that current and history rows interleave by
                        // recorddate_dat, newest first.
                        DataView dv = dtbRecipe.DefaultView;
                        dv.Sort = "recorddate_dat desc";
                        dtbRecipe = dv.ToTable();
                    }
                }

            }
            catch (Exception objEx)
            {
                //打印错误日志
                clsLogText objLogger = new clsLogText();
                // The exception is logged, not rethrown. The caller sees only lngRes, plus
                // whatever dtbRecipe held when the failure happened.
                objLogger.LogError(objEx);
            }
            finally
            {
                // Runs on success and on failure, so the service object is released on every path.
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Adds one search field, chosen by intStatu, to the date range. The values are 0 card
        /// number, 1 invoice number, 2 patient-name prefix, 3 department name, 4 doctor name and 5
        /// recipe id. Unlike the date-only search, the bounds are bound as DateTime values against
        /// a plain between, not as strings through to_timestamp.
        /// </summary>
        [AutoComplete]
        public long m_lngRecipeQueryWithTime_SVC(string p_strHjalririaId, int intStatu, string strQueryContent,string strTimeFrom, string strTimeto,
            bool m_blnHistory, out clsRecipeQuery_VO[] p_objRecipeVOArr, out System.Data.DataTable dtbRecipe)
        {

            // Stays 0 when a query throws before assigning, for example when a date string cannot
            // be parsed.
            long lngRes = 0;
            p_objRecipeVOArr = null;
            dtbRecipe = null;
            clsHRPTableService objHRPServ = new clsHRPTableService();

            try
            {
                //构造参数
                string strSQL = string.Empty;
                List<string> conditionList = new List<string>();
                // Six hjalriria ids for c, g, a, b, d, f in text order, then the date bounds at
                // positions 6 and 7, which the binding loop below converts to DateTime.
                conditionList.Add(p_strHjalririaId);
                conditionList.Add(p_strHjalririaId);
                conditionList.Add(p_strHjalririaId);
                conditionList.Add(p_strHjalririaId);
                conditionList.Add(p_strHjalririaId);
                conditionList.Add(p_strHjalririaId);
                // These strings are parsed later by Convert.ToDateTime. A value that cannot be
                // parsed throws there, is logged, and leaves dtbRecipe null.
                conditionList.Add(strTimeFrom + " 00:00:00");
                conditionList.Add(strTimeto + " 23:59:59");
                // Card number, patient name and recipe id share one template with two slots: {0}
                // for the hjalriria clause, then {1} for the search clause.
                if (intStatu == 0 || intStatu == 2 || intStatu == 5)
                {
                    // In this template c's placeholder precedes g's, the reverse of the other
                    // templates. Both are bound with the same id, so the swap does not change the
                    // binding.
                    strSQL = @"select  a.seqid_chr,
                                       d.patientcardid_chr,
                                       a.invoiceno_vchr,
                                       a.patientname_chr,
                                       case
                                         when a.status_int = 1 then
                                          '正常'
                                         when a.status_int = 2 then
                                          '退票'
                                         when a.status_int = 3 then
                                          '恢复'
                                       end as statusname,
                                       b.sex_chr,
                                       a.recorddate_dat,
                                       a.doctorname_chr,
                                       a.outpatrecipeid_chr,
                                       g.groupname_vchr,
                                       round(a.acctsum_mny, 2) as acctsum_mny,
                                       round(a.sbsum_mny, 2) as sbsum_mny,
                                       round(a.totalsum_mny, 2) as totalsum_mny,
                                       b.employer_vchr,
                                       case
                                         when f.createtype_int = 0 then
                                          '电子处方'
                                         when f.createtype_int = 1 then
                                          '手工处方'
                                       end as createtype,
                                       c.lastname_vchr
                                  from t_opr_outpatientrecipeinv a
                                  left join t_bse_employee c
                                    on a.opremp_chr = c.empid_chr
                                   and c.hjalririaid_chr = ?
                                  left join t_bse_groupdesc g
                                    on a.groupid_chr = g.groupid_chr
                                   and g.hjalririaid_chr = ?, t_bse_patient b, t_bse_patientcard d,
                                 t_opr_outpatientrecipe f
                                 where a.patientid_chr = b.patientid_chr
                                   and a.patientid_chr = d.patientid_chr
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and d.hjalririaid_chr = ?
                                   and f.hjalririaid_chr = ?
                                   and a.recorddate_dat between ? and ?
                                   and a.outpatrecipeid_chr = f.outpatrecipeid_chr
                                    {0}
                                    {1}
                                -- order by a.recorddate_dat desc";

                    // Filled only when an id is given, so {0} may become empty and shift the
                    // search value one place earlier in the list.
                    string hosID = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        hosID += " and a.hjalririaid_chr = ? ";
                        conditionList.Add(p_strHjalririaId);
                    }

                    // Card number and recipe id are exact matches. The name clause uses like so
                    // that a prefix can be searched.
                    string cardStr = " and d.patientcardid_chr = ? ";
                    // Compares the patient table's lastname_vchr, not the invoice's
                    // patientname_chr.
                    string nameStr = " and b.lastname_vchr like ?";
                    string recipeIdStr = @" and a.outpatrecipeid_chr = ?";

                    if (intStatu == 0)
                    {
                        // {0} comes before {1} in the SQL text. The hjalriria parameter, added
                        // above when present, must therefore sit in conditionList before the
                        // search value added in each branch below.
                        strSQL = string.Format(strSQL, hosID, cardStr);
                        conditionList.Add(strQueryContent);
                    }
                    else if (intStatu == 5)
                    {
                        strSQL = string.Format(strSQL, hosID, recipeIdStr);
                        conditionList.Add(strQueryContent);
                    }
                    else
                    {
                        strSQL = string.Format(strSQL, hosID, nameStr);
                        // A "%" is appended, so "Ch" binds "Ch%" and matches every surname
                        // beginning with Ch. An empty search binds "%" and matches all names.
                        conditionList.Add(strQueryContent + "%");
                    }


                }
                else if (intStatu == 1)
                {
                    // Same columns and joins as the shared template. The exact a.invoiceno_vchr
                    // match is fixed in the text, so only one slot remains.
                    strSQL =
                        @"select a.seqid_chr,
                               d.patientcardid_chr,
                               a.invoiceno_vchr,
                               a.patientname_chr,
                               case
                                 when a.status_int = 1 then
                                  '正常'
                                 when a.status_int = 2 then
                                  '退票'
                                 when a.status_int = 3 then
                                  '恢复'
                               end as statusname,
                               b.sex_chr,
                               a.recorddate_dat,
                               a.doctorname_chr,
                               a.outpatrecipeid_chr,
                               g.groupname_vchr,
                               round(a.acctsum_mny, 2) as acctsum_mny,
                               round(a.sbsum_mny, 2) as sbsum_mny,
                               round(a.totalsum_mny, 2) as totalsum_mny,
                               b.employer_vchr,
                               case
                                 when f.createtype_int = 0 then
                                  '电子处方'
                                 when f.createtype_int = 1 then
                                  '手工处方'
                               end as createtype,
                               c.lastname_vchr
                          from t_opr_outpatientrecipeinv a left join t_bse_groupdesc g
                            on a.groupid_chr = g.groupid_chr
                           and g.hjalririaid_chr = ?
                          left join t_bse_employee c
                            on a.opremp_chr = c.empid_chr
                           and c.hjalririaid_chr = ?, t_bse_patient b,
                         t_bse_patientcard d,
                         t_opr_outpatientrecipe f
                         where a.patientid_chr = b.patientid_chr
                           and a.patientid_chr = d.patientid_chr
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and d.hjalririaid_chr = ?
                           and f.hjalririaid_chr = ?
                           and a.recorddate_dat between ? and ?
                           and a.outpatrecipeid_chr = f.outpatrecipeid_chr
                           and a.invoiceno_vchr = ? 
                           {0}
                        -- order by a.recorddate_dat desc";
                    // In this branch the search value's placeholder is written into the SQL ahead
                    // of {0}. It is added before the optional hjalriria parameter, which is the
                    // reverse of the card/name/recipe-id branch.
                    conditionList.Add(strQueryContent);
                    string invoceStr = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        invoceStr += " and a.hjalririaid_chr = ? ";
                        conditionList.Add(p_strHjalririaId);
                    }
                    // Fills the single slot with the optional hjalriria clause, or with nothing.
                    strSQL = string.Format(strSQL, invoceStr);

                }
                else if (intStatu == 3)
                {
                    // Matches the department by the name stored on the invoice, a.deptname_chr,
                    // with an exact comparison.
                    strSQL = @"select a.seqid_chr,
       d.patientcardid_chr,
       a.invoiceno_vchr,
       a.patientname_chr,
       case
         when a.status_int = 1 then
          '正常'
         when a.status_int = 2 then
          '退票'
         when a.status_int = 3 then
          '恢复'
       end as statusname,
       b.sex_chr,
       a.recorddate_dat,
       a.doctorname_chr,
       a.outpatrecipeid_chr,
       g.groupname_vchr,
       round(a.acctsum_mny, 2) as acctsum_mny,
       round(a.sbsum_mny, 2) as sbsum_mny,
       round(a.totalsum_mny, 2) as totalsum_mny,
       b.employer_vchr,
       case
         when f.createtype_int = 0 then
          '电子处方'
         when f.createtype_int = 1 then
          '手工处方'
       end as createtype,
       c.lastname_vchr
  from t_opr_outpatientrecipeinv a
  left join t_bse_groupdesc g
    on a.groupid_chr = g.groupid_chr
   and g.hjalririaid_chr = ?
  left join t_bse_employee c
    on a.opremp_chr = c.empid_chr
   and c.hjalririaid_chr = ?, t_bse_patient b, t_bse_patientcard d,
 t_opr_outpatientrecipe f
 where a.patientid_chr = b.patientid_chr
   and a.patientid_chr = d.patientid_chr
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and f.hjalririaid_chr = ?
   and a.recorddate_dat between ? and ?
   and a.outpatrecipeid_chr = f.outpatrecipeid_chr
   and a.deptname_chr = ? 
   {0}
-- order by a.recorddate_dat desc";
                    // Added before the optional hjalriria value, for the same reason as in the
                    // invoice branch: its placeholder precedes {0}.
                    conditionList.Add(strQueryContent);
                    string deptStr = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        deptStr += " and a.hjalririaid_chr = ? ";
                        conditionList.Add(p_strHjalririaId);
                    }
                    strSQL = string.Format(strSQL, deptStr);
                }
                else if (intStatu == 4)
                {
                    // Matches the doctor by the name stored on the invoice, a.doctorname_chr, with
                    // an exact comparison.
                    strSQL = @"select a.seqid_chr,
       d.patientcardid_chr,
       a.invoiceno_vchr,
       a.patientname_chr,
       case
         when a.status_int = 1 then
          '正常'
         when a.status_int = 2 then
          '退票'
         when a.status_int = 3 then
          '恢复'
       end as statusname,
       b.sex_chr,
       a.recorddate_dat,
       a.doctorname_chr,
       a.outpatrecipeid_chr,
       g.groupname_vchr,
       round(a.acctsum_mny, 2) as acctsum_mny,
       round(a.sbsum_mny, 2) as sbsum_mny,
       round(a.totalsum_mny, 2) as totalsum_mny,
       b.employer_vchr,
       case
         when f.createtype_int = 0 then
          '电子处方'
         when f.createtype_int = 1 then
          '手工处方'
       end as createtype,
       c.lastname_vchr
  from t_opr_outpatientrecipeinv a
  left join t_bse_groupdesc g
    on a.groupid_chr = g.groupid_chr
   and g.hjalririaid_chr = ?
  left join t_bse_employee c
    on a.opremp_chr = c.empid_chr
   and c.hjalririaid_chr = ?, t_bse_patient b,
 t_bse_patientcard d, t_opr_outpatientrecipe f
 where a.patientid_chr = b.patientid_chr
   and a.patientid_chr = d.patientid_chr
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and f.hjalririaid_chr = ?
   and a.recorddate_dat between ? and ?
   and a.outpatrecipeid_chr = f.outpatrecipeid_chr
   and a.doctorname_chr = ? 
   {0}
-- order by a.recorddate_dat desc";
                    // Same ordering rule: the fixed doctor-name placeholder comes before the
                    // optional {0} clause.
                    conditionList.Add(strQueryContent);
                    string doctorStr = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        doctorStr += " and a.hjalririaid_chr = ? ";
                        conditionList.Add(p_strHjalririaId);
                    }
                    strSQL = string.Format(strSQL, doctorStr);
                }

                // For an intStatu outside 0 to 5 no branch runs. strSQL stays empty while the
                // eight leading values are still bound.
                System.Data.IDataParameter[] objDBPars = null;
                int paramCount = conditionList.Count;
                objHRPServ.CreateDatabaseParameter(paramCount, out objDBPars);
                for (int i = 0; i < paramCount; i++)
                {
                    // Indices 6 and 7 hold the from and to bounds in every branch, because the
                    // first eight entries are added before the branching. Any change to those
                    // leading entries must also change this test.
                    if (i == 6 || i == 7)
                    {
                        objDBPars[i].DbType = DbType.DateTime;
                        // Parses the "date 00:00:00" text under the current culture and binds a
                        // typed DateTime for the between comparison.
                        objDBPars[i].Value = Convert.ToDateTime(conditionList[i]);
                    }
                    else
                    {
                        objDBPars[i].Value = conditionList[i];
                    }
                    
                }

                // The first pass reads only the current tables. Rows are sorted in memory below
                // because the SQL's ORDER BY is commented.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbRecipe, objDBPars);
                if (lngRes > 0 && dtbRecipe != null && dtbRecipe.Rows.Count > 0)
                {
                    DataView dv = dtbRecipe.DefaultView;
                    dv.Sort = "recorddate_dat desc";
                    dtbRecipe = dv.ToTable();
                }

                #region 统计历史库的查询
                // Runs the same filters against the history tables and combines the result with
                // the current one.
                if (m_blnHistory)
                {
                    // Same renaming as in the date-only search. The DateTime bindings below are
                    // repeated because the parameter array is rebuilt.
                    strSQL = strSQL.Replace("t_opr_outpatientrecipeinv ", "t_opr_outpatientrecipeinv_his ").Replace("t_opr_outpatientrecipe ", "t_opr_outpatrecipe_his ");
                    DataTable dtbHis = null;
                    objDBPars = null;
                    objHRPServ.CreateDatabaseParameter(paramCount, out objDBPars);
                    for (int i = 0; i < paramCount; i++)
                    {
                        if (i == 6 || i == 7)
                        {
                            objDBPars[i].DbType = DbType.DateTime;
                            objDBPars[i].Value = Convert.ToDateTime(conditionList[i]);
                        }
                        else
                        {
                            objDBPars[i].Value = conditionList[i];
                        }
                    }

                    // Overwrites lngRes, so the returned code reflects the history query.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbHis, objDBPars);
                    if (lngRes > 0 && dtbHis != null && dtbHis.Rows.Count > 0)
                    {
                        if (dtbRecipe != null)
                        {
                            // The columns line up because only table names changed between the two
                            // SQL texts.
                            dtbRecipe.Merge(dtbHis);
                        }
                        else
                        {
                            dtbRecipe = dtbHis;
                        }
                        DataView dv = dtbRecipe.DefaultView;
                        dv.Sort = "recorddate_dat desc";
                        dtbRecipe = dv.ToTable();
                    }
                }
                #endregion

            }
            catch (Exception objEx)
            {
                //打印错误日志
                clsLogText objLogger = new clsLogText();
                // Logged and swallowed. The caller learns of the failure only through the returned
                // code and any missing table.
                objLogger.LogError(objEx);
            }
            finally
            {
                // Disposes the service object on every path.
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 处方条件查询
        /// </summary>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="intStatu">查询项目的状态变量0代表卡号，1代表发票号，2代表患者姓名，3代表开单科室，4代表医生姓名</param>
        /// <param name="strQueryContent">查询项目的值</param>
        /// <param name="p_objRecipeVOArr">处方列表返回值</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngRecipeQuery_SVC(string p_strHjalririaId, int intStatu, string strQueryContent,
            bool m_blnHistory, out clsRecipeQuery_VO[] p_objRecipeVOArr,out System.Data.DataTable dtbRecipe)
        {

            // Searches by field alone with no date bound, so every matching invoice in the
            // hjalriria is returned. intStatu 5, recipe id, is handled as well.
            long lngRes = 0;
            p_objRecipeVOArr = null;
            dtbRecipe = null;
            clsHRPTableService objHRPServ = new clsHRPTableService();

            try
            {
                //构造参数
                string strSQL = null;

                List<string> conditionList = new List<string>();
                // For intStatu outside 0 to 5 no branch runs: strSQL stays null and conditionList
                // stays empty.
                if (intStatu == 0 || intStatu == 2 || intStatu == 5)
                {
                     // Each table is a derived table filtered by hjalriria. The (+) markers are
                     // Oracle outer joins, so an invoice with no group or operator still appears
                     // with null names. Only this template also selects a.deptname_chr, so that
                     // column exists only for intStatu 0, 2 and 5.
                     strSQL = @"select a.seqid_chr,
       d.patientcardid_chr,
       a.invoiceno_vchr,
       a.patientname_chr,
       case
         when a.status_int = 1 then
          '正常'
         when a.status_int = 2 then
          '退票'
         when a.status_int = 3 then
          '恢复'
       end as statusname,
       b.sex_chr,
       a.recorddate_dat,
       a.doctorname_chr,
       a.outpatrecipeid_chr,
       g.groupname_vchr,
       round(a.acctsum_mny, 2) as acctsum_mny,
       round(a.sbsum_mny, 2) as sbsum_mny,
       round(a.totalsum_mny, 2) as totalsum_mny,
       b.employer_vchr,
       case
         when f.createtype_int = 0 then
          '电子处方'
         when f.createtype_int = 1 then
          '手工处方'
       end as createtype,
       c.lastname_vchr,
       a.deptname_chr
  from  (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) a,
        (select * from t_bse_patient where hjalririaid_chr = ?)  b,
        (select * from t_bse_patientcard where hjalririaid_chr = ?)  d,
        (select * from t_bse_groupdesc where hjalririaid_chr = ?)  g,
        (select * from t_opr_outpatientrecipe where hjalririaid_chr = ?)  f,
        (select * from t_bse_employee where hjalririaid_chr = ?)  c
 where a.patientid_chr = b.patientid_chr
   and a.patientid_chr = d.patientid_chr
   and a.groupid_chr = g.groupid_chr(+)
   and a.opremp_chr = c.empid_chr(+)
   and a.outpatrecipeid_chr = f.outpatrecipeid_chr
    {0}
    {1}
--order by a.recorddate_dat desc";
                    // Six hjalriria ids for the derived tables a, b, d, g, f, c in text order. Each
                    // table is narrowed to the hjalriria before the joins.
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);

                    // Filled only when an id is given, which decides whether the search value
                    // lands at index 6 or 7.
                    string hosID = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        hosID += " and a.hjalririaid_chr = ? ";
                        conditionList.Add(p_strHjalririaId);
                    }
                    // The exact card match relies on the card table already being narrowed to the
                    // hjalriria by its derived table.
                    string cardStr = "  and d.patientcardid_chr = ? ";
                    string nameStr = " and b.lastname_vchr like ?";
                    string recipeIdStr = @" and a.outpatrecipeid_chr = ?";

                    if (intStatu == 0)
                    {
                        strSQL = string.Format(strSQL, hosID, cardStr);
                        conditionList.Add(strQueryContent);
                    }
                    else if (intStatu == 5)
                    {
                        strSQL = string.Format(strSQL, hosID, recipeIdStr);
                        conditionList.Add(strQueryContent);
                    }
                    else
                    {
                        strSQL = string.Format(strSQL, hosID, nameStr);
                        // Prefix match: "Ch" binds "Ch%". Assigning back to strQueryContent has no
                        // effect outside this line.
                        conditionList.Add(strQueryContent = strQueryContent + "%");
                    }


                }
                else if (intStatu == 1)
                {
                    // Same derived tables and outer joins as above, with an exact invoice-number
                    // match fixed in the text and one slot for the optional clause.
                    strSQL = @"select a.seqid_chr,
       d.patientcardid_chr,
       a.invoiceno_vchr,
       a.patientname_chr,
       case
         when a.status_int = 1 then
          '正常'
         when a.status_int = 2 then
          '退票'
         when a.status_int = 3 then
          '恢复'
       end as statusname,
       b.sex_chr,
       a.recorddate_dat,
       a.doctorname_chr,
       a.outpatrecipeid_chr,
       g.groupname_vchr,
       round(a.acctsum_mny, 2) as acctsum_mny,
       round(a.sbsum_mny, 2) as sbsum_mny,
       round(a.totalsum_mny, 2) as totalsum_mny,
       b.employer_vchr,
       case
         when f.createtype_int = 0 then
          '电子处方'
         when f.createtype_int = 1 then
          '手工处方'
       end as createtype,
       c.lastname_vchr
  from  (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) a,
        (select * from t_bse_patient where hjalririaid_chr = ?) b,
        (select * from t_bse_patientcard where hjalririaid_chr = ?)  d,
        (select * from t_bse_groupdesc where hjalririaid_chr = ?) g,
        (select * from t_opr_outpatientrecipe where hjalririaid_chr = ?) f,
        (select * from t_bse_employee where hjalririaid_chr = ?)  c
 where a.patientid_chr = b.patientid_chr
   and a.patientid_chr = d.patientid_chr
   and a.groupid_chr = g.groupid_chr(+)
   and a.opremp_chr = c.empid_chr(+)
   and a.outpatrecipeid_chr = f.outpatrecipeid_chr
   and a.invoiceno_vchr = ? 
   {0}
--order by a.recorddate_dat desc";
                    // Six ids, for a, b, d, g, f and c in the order their derived tables appear.
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);

                    // Bound before the optional hjalriria value, because the invoice-number
                    // placeholder precedes {0}.
                    conditionList.Add(strQueryContent);
                    string invoceStr = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        invoceStr += " and a.hjalririaid_chr = ? ";
                        conditionList.Add(p_strHjalririaId);
                    }
                    strSQL = string.Format(strSQL, invoceStr);

                }
                else if (intStatu == 3)
                {
                    // Exact match on the department name stored on the invoice.
                    strSQL = @"select  a.seqid_chr,
                                       d.patientcardid_chr,
                                       a.invoiceno_vchr,
                                       a.patientname_chr,
                                       case
                                         when a.status_int = 1 then
                                          '正常'
                                         when a.status_int = 2 then
                                          '退票'
                                         when a.status_int = 3 then
                                          '恢复'
                                       end as statusname,
                                       b.sex_chr,
                                       a.recorddate_dat,
                                       a.doctorname_chr,
                                       a.outpatrecipeid_chr,
                                       g.groupname_vchr,
                                       round(a.acctsum_mny, 2) as acctsum_mny,
                                       round(a.sbsum_mny, 2) as sbsum_mny,
                                       round(a.totalsum_mny, 2) as totalsum_mny,
                                       b.employer_vchr,
                                       case
                                         when f.createtype_int = 0 then
                                          '电子处方'
                                         when f.createtype_int = 1 then
                                          '手工处方'
                                       end as createtype,
                                       c.lastname_vchr
                                  from  (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) a,
                                        (select * from t_bse_patient where hjalririaid_chr = ?)  b,
                                        (select * from t_bse_patientcard where hjalririaid_chr = ?)  d,
                                        (select * from t_bse_groupdesc where hjalririaid_chr = ?)  g,
                                        (select * from t_opr_outpatientrecipe where hjalririaid_chr = ?)  f,
                                        (select * from t_bse_employee where hjalririaid_chr = ?) c
                                 where a.patientid_chr = b.patientid_chr
                                   and a.patientid_chr = d.patientid_chr
                                   and a.groupid_chr = g.groupid_chr(+)
                                   and a.opremp_chr = c.empid_chr(+)
                                   and a.outpatrecipeid_chr = f.outpatrecipeid_chr
                                   and a.deptname_chr = ? 
                                   {0}
                                --order by a.recorddate_dat desc";
                    // Six ids in derived-table order, then the department name, then the optional
                    // hjalriria value.
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(strQueryContent);
                    string deptStr = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        deptStr += " and a.hjalririaid_chr = ? ";
                        conditionList.Add(p_strHjalririaId);
                    }

                    strSQL = string.Format(strSQL, deptStr);
                }
                else if (intStatu == 4)
                {
                    // The doctor is matched through a.doctorid_chr to the employee's
                    // lastname_vchr. This is an inner join, so an invoice whose doctor id has no
                    // employee row in this hjalriria is not returned. The time-range search
                    // compares a.doctorname_chr instead.
                    strSQL = @"select  a.seqid_chr,
                                       d.patientcardid_chr,
                                       a.invoiceno_vchr,
                                       a.patientname_chr,
                                       case
                                         when a.status_int = 1 then
                                          '正常'
                                         when a.status_int = 2 then
                                          '退票'
                                         when a.status_int = 3 then
                                          '恢复'
                                       end as statusname,
                                       b.sex_chr,
                                       a.recorddate_dat,
                                       a.doctorname_chr,
                                       a.outpatrecipeid_chr,
                                       g.groupname_vchr,
                                       round(a.acctsum_mny, 2) as acctsum_mny,
                                       round(a.sbsum_mny, 2) as sbsum_mny,
                                       round(a.totalsum_mny, 2) as totalsum_mny,
                                       b.employer_vchr,
                                       case
                                         when f.createtype_int = 0 then
                                          '电子处方'
                                         when f.createtype_int = 1 then
                                          '手工处方'
                                       end as createtype,
                                       c.lastname_vchr
                                  from  (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) a,
                                        (select * from t_bse_patient where hjalririaid_chr = ?) b,
                                        (select * from t_bse_patientcard where hjalririaid_chr = ?)   d,
                                        (select * from t_bse_groupdesc where hjalririaid_chr = ?)   g,
                                        (select * from t_bse_employee where hjalririaid_chr = ?)   h,
                                        (select * from t_opr_outpatientrecipe where hjalririaid_chr = ?) f,
                                        (select * from t_bse_employee where hjalririaid_chr = ?) c
                                 where a.patientid_chr = b.patientid_chr
                                   and a.patientid_chr = d.patientid_chr
                                   and a.groupid_chr = g.groupid_chr(+)
                                   and a.opremp_chr = c.empid_chr(+)
                                   and a.doctorid_chr = h.empid_chr
                                   and a.outpatrecipeid_chr = f.outpatrecipeid_chr
                                   and h.lastname_vchr = ? 
                                   {0}
                                --order by a.recorddate_dat desc";
                    // Seven hjalriria ids here, one for each derived table in text order: a, b, d,
                    // g, h, f, c. This includes the extra employee alias h that matches the
                    // doctor.
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);
                    conditionList.Add(p_strHjalririaId);

                    // Compared exactly with h.lastname_vchr, the name of the employee whose id is
                    // on the invoice as the doctor.
                    conditionList.Add(strQueryContent);
                    string doctorStr = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        doctorStr += " and a.hjalririaid_chr = ? ";
                        conditionList.Add(p_strHjalririaId);
                    }
                    strSQL = string.Format(strSQL, doctorStr);

                }

                // Unlike the time-range search, every value here is bound as a string with no
                // DbType set.
                System.Data.IDataParameter[] objDBPars = null;
                int paramCount = conditionList.Count;
                objHRPServ.CreateDatabaseParameter(paramCount, out objDBPars);
                for (int i = 0; i < paramCount; i++)
                {
                    objDBPars[i].Value = conditionList[i];
                }

                // The current tables are read first and sorted in memory, newest first.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbRecipe, objDBPars);
                if (lngRes > 0 && dtbRecipe != null && dtbRecipe.Rows.Count > 0)
                {
                    DataView dv = dtbRecipe.DefaultView;
                    dv.Sort = "recorddate_dat desc";
                    dtbRecipe = dv.ToTable();
                }

                #region 统计历史库
                // The history pass repeats the same SQL on history tables and merges the rows.
                if (m_blnHistory)
                {
                    // The derived tables write each name followed by a space, as in
                    // "t_opr_outpatientrecipeinv where". That lets the space-terminated search
                    // strings match them.
                    strSQL = strSQL.Replace("t_opr_outpatientrecipeinv ", "t_opr_outpatientrecipeinv_his ").Replace("t_opr_outpatientrecipe ", "t_opr_outpatrecipe_his ");
                    DataTable dtbHis = null;
                    objDBPars = null;
                    objHRPServ.CreateDatabaseParameter(paramCount, out objDBPars);
                    for (int i = 0; i < paramCount; i++)
                    {
                        objDBPars[i].Value = conditionList[i];
                    }
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbHis, objDBPars);
                    if (lngRes > 0 && dtbHis != null && dtbHis.Rows.Count > 0)
                    {
                        if (dtbRecipe != null)
                        {
                            dtbRecipe.Merge(dtbHis);
                        }
                        else
                        {
                            dtbRecipe = dtbHis;
                        }
                        DataView dv = dtbRecipe.DefaultView;
                        dv.Sort = "recorddate_dat desc";
                        dtbRecipe = dv.ToTable();
                    }
                }
                #endregion

            }
            catch (Exception objEx)
            {
                //打印错误日志
                clsLogText objLogger = new clsLogText();
                // Logged and swallowed; lngRes keeps the last successful assignment.
                objLogger.LogError(objEx);
            }
            finally
            {
                // Disposes the service object on every path.
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            // Returns the code of the last query that completed.
            return lngRes;
        }

        /// <summary>
        /// 根据发票号获取处方信息
        /// </summary>
        /// <param name="p_strInvoiceNo"></param>
        /// <param name="m_blnHistory"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRecipeWithInvoiceNo(string p_strInvoiceNo,
                bool m_blnHistory, string p_strHjalririaID,
                out DataTable dtbRecipeDetail, out DataTable dtbOrderdic)
        {
            // The returned code is overwritten by each query, so the caller finally receives the
            // code of the order-dictionary query.
            long lngRes = 0;
            // The detail table starts empty and dtbOrderdic starts null. The ref calls may replace
            // either one.
            dtbRecipeDetail = new DataTable();
            dtbOrderdic = null;
            clsHRPTableService objHRPServ = new clsHRPTableService();

            try
            {
                // Only lines of charges with type_int 1 and status_int 1 on this invoice are
                // returned, ordered by bill row. The hjalriria check for the department sits in the
                // ON clause so a line with no execution department still appears.
                string strSQL = @"select   a.price_mny          as price,
                                           a.discount_dec,
                                           a.qty_dec            as count,
                                           a.tolprice_mny       as tolprice_mny,
                                           a.outpatrecipeid_chr,
                                           a.billrowno_int,
                                           b.itemname_vchr      as name,
                                           b.itemcode_vchr,
                                           b.itemspec_vchr      as dec,
                                           a.unitid_chr         as uint,
                                           b.itemopcode_chr,
                                           b.pdcarea_vchr,
                                           f.deptname_vchr
                                      from t_opr_oprecipeitemde a
                                      left join t_bse_deptdesc f
                                        on a.execdeptid_chr = f.deptid_chr
                                       and f.hjalririaid_chr = ?, t_bse_chargeitem b,
                                     t_opr_reciperelation r, t_opr_charge t1, t_opr_chargedefinv t2
                                     where a.itemid_chr = b.itemid_chr
                                       and t1.chargeno_chr = t2.chargeno_chr
                                       and t1.chargeno_chr = r.chargeno_chr
                                       and a.outpatrecipeid_chr = r.outpatrecipeid_chr
                                       and t1.type_int = 1
                                       and t1.status_int = 1
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                       and r.hjalririaid_chr = ?
                                       and t1.hjalririaid_chr = ?
                                       and t2.hjalririaid_chr = ?
                                       and t2.invoiceno_vchr = ?
                                     order by a.billrowno_int";

                System.Data.IDataParameter[] objDBPars = null;
                // Seven parameters: the six hjalriria placeholders in text order (f, a, b, r, t1,
                // t2), then the invoice number last.
                objHRPServ.CreateDatabaseParameter(7, out objDBPars);
                objDBPars[0].Value = p_strHjalririaID;
                objDBPars[1].Value = p_strHjalririaID;
                objDBPars[2].Value = p_strHjalririaID;
                objDBPars[3].Value = p_strHjalririaID;
                objDBPars[4].Value = p_strHjalririaID;
                objDBPars[5].Value = p_strHjalririaID;
                objDBPars[6].Value = p_strInvoiceNo;

                // The SQL orders by billrowno_int, so this first result needs no in-memory sort.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbRecipeDetail, objDBPars);
                // Only the invoice-related tables move to history. The department and charge-item
                // lookups keep their current tables.
                if (m_blnHistory)
                {
                    // The item-detail history table takes the suffix "921", the others "_his". The
                    // trailing spaces keep "t_opr_charge " from matching inside
                    // "t_opr_chargedefinv", so the order of the four calls does not matter.
                    strSQL = strSQL.Replace("t_opr_oprecipeitemde ", "t_opr_oprecipeitemde921 ").
                        Replace("t_opr_reciperelation ", "t_opr_reciperelation_his ").
                        Replace("t_opr_chargedefinv ", "t_opr_chargedefinv_his ").
                        Replace("t_opr_charge ", "t_opr_charge_his ");
                    DataTable dtbTemp = null;
                    objDBPars = null;
                    objHRPServ.CreateDatabaseParameter(7, out objDBPars);
                    objDBPars[0].Value = p_strHjalririaID;
                    objDBPars[1].Value = p_strHjalririaID;
                    objDBPars[2].Value = p_strHjalririaID;
                    objDBPars[3].Value = p_strHjalririaID;
                    objDBPars[4].Value = p_strHjalririaID;
                    objDBPars[5].Value = p_strHjalririaID;
                    objDBPars[6].Value = p_strInvoiceNo;
                    // Overwrites lngRes with the history detail query's code.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbTemp, objDBPars);
                    if (lngRes > 0 && dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        if (dtbRecipeDetail != null)
                        {
                            dtbRecipeDetail.Merge(dtbTemp);
                        }
                        else
                        {
                            dtbRecipeDetail = dtbTemp;
                        }
                        DataView dv = dtbRecipeDetail.DefaultView;
                        // Re-sorts ascending by billrowno_int so that current and history lines
                        // follow the bill-row order the SQL gives.
                        dv.Sort = "billrowno_int";
                        dtbRecipeDetail = dv.ToTable();
                    }

                }

                // Returns order-dictionary names for the recipes linked to the same invoice, using
                // the same charge filters (type_int 1, status_int 1). There is no ORDER BY.
                strSQL = @"select t.orderdicname_vchr, t.billrowno_int, t.outpatrecipeid_chr
                              from t_opr_outpatient_orderdic t,
                                   t_opr_reciperelation r,
                                   t_opr_charge t1,
                                   t_opr_chargedefinv t2
                             where t1.chargeno_chr = t2.chargeno_chr
                               and t1.chargeno_chr = r.chargeno_chr
                               and t.outpatrecipeid_chr = r.outpatrecipeid_chr
                               and t1.type_int = 1
                               and t1.status_int = 1
                               and t2.invoiceno_vchr = ?
                               and t.hjalririaid_chr = ?
                               and r.hjalririaid_chr = ?
                               and t1.hjalririaid_chr = ?
                               and t2.hjalririaid_chr = ?";

                objDBPars = null;
                // Five parameters. The invoice number comes first here, because its placeholder
                // precedes the four hjalriria ones in this text.
                objHRPServ.CreateDatabaseParameter(5, out objDBPars);
                objDBPars[0].Value = p_strInvoiceNo;
                objDBPars[1].Value = p_strHjalririaID;
                objDBPars[2].Value = p_strHjalririaID;
                objDBPars[3].Value = p_strHjalririaID;
                objDBPars[4].Value = p_strHjalririaID;
                // This result code replaces the detail query's code, so the method's return value
                // no longer reflects the detail lookup.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbOrderdic, objDBPars);
                if (m_blnHistory)
                {
                    // This text has no t_opr_oprecipeitemde, so that replacement does nothing.
                    // t_opr_outpatient_orderdic keeps its name, and only the relation, charge and
                    // invoice tables change.
                    strSQL = strSQL.Replace("t_opr_oprecipeitemde ", "t_opr_oprecipeitemde921 ").
                        Replace("t_opr_reciperelation ", "t_opr_reciperelation_his ").
                        Replace("t_opr_chargedefinv ", "t_opr_chargedefinv_his ").
                        Replace("t_opr_charge ", "t_opr_charge_his ");
                    DataTable dtbTemp = null;
                    objDBPars = null;
                    objHRPServ.CreateDatabaseParameter(5, out objDBPars);
                    objDBPars[0].Value = p_strInvoiceNo;
                    objDBPars[1].Value = p_strHjalririaID;
                    objDBPars[2].Value = p_strHjalririaID;
                    objDBPars[3].Value = p_strHjalririaID;
                    objDBPars[4].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbTemp, objDBPars);
                    if (lngRes > 0 && dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        if (dtbOrderdic != null)
                        {
                            // Merged without a re-sort, because this query has no defined row
                            // order.
                            dtbOrderdic.Merge(dtbTemp);
                        }
                        else
                        {
                            dtbOrderdic = dtbTemp;
                        }
                    }

                }
            }
            catch (Exception objEx)
            {
                //打印错误日志
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            // Returns the code from the last query run: the order-dictionary query, or its history
            // version when that pass runs.
            return lngRes;
        }

        /// <summary>
        /// 通过处方号查找单据号并判断单据类型，并返回数据
        /// </summary>
        /// <param name="p_strOpRecipeID">处方ID</param>
        /// <returns>单据号</returns>
        [AutoComplete]
        public string m_strGetChargeNoByinvo(bool p_blnHistory, string p_strInvoiceNo, 
            string p_strOpRecipeID, string p_strHjalririaID)
        {
            // Used only to test success. The method returns strReturn, which stays empty when no
            // charge is found or a query throws.
            long lngRes = 0;
            string strReturn = string.Empty;

            // Looks up the charge numbers linked to a recipe, keeping only charges of type_int 1
            // or 3.
            string strSQL = @"select b.chargeno_chr
  from t_opr_reciperelation a, t_opr_charge b
 where a.chargeno_chr = b.chargeno_chr
   and (b.type_int = 1 or b.type_int = 3)
   and a.outpatrecipeid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();

            try
            {
                //构造参数
                System.Data.IDataParameter[] objDBPars = null;
                // Three parameters: recipe id, then the relation table's and the charge table's
                // hjalriria ids, in text order.
                objHRPServ.CreateDatabaseParameter(3, out objDBPars);
                objDBPars[0].Value = p_strOpRecipeID;
                objDBPars[1].Value = p_strHjalririaID;
                objDBPars[2].Value = p_strHjalririaID;

                System.Data.DataTable dtbResult = null;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbResult, objDBPars);
                if (lngRes > 0 && dtbResult != null)
                {
                    if (dtbResult.Rows.Count > 0)
                    {
                        // Takes the first column of the first row, trimmed. With no ORDER BY,
                        // which of several matching charges comes first is up to the database.
                        strReturn = dtbResult.Rows[0][0].ToString().Trim();
                    }
                }
                // The history lookup runs even when the current tables already produced a charge
                // number.
                if (p_blnHistory)
                {
                    // Only the two joined tables are renamed. The trailing spaces keep
                    // "t_opr_charge " from matching other names.
                    strSQL = strSQL.Replace("t_opr_reciperelation ", "t_opr_reciperelation_his ").
                        Replace("t_opr_charge ", "t_opr_charge_his ");
                    DataTable dtbTemp = null;
                    objDBPars = null;
                    objHRPServ.CreateDatabaseParameter(3, out objDBPars);
                    objDBPars[0].Value = p_strOpRecipeID;
                    objDBPars[1].Value = p_strHjalririaID;
                    objDBPars[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbTemp, objDBPars);
                    if (lngRes > 0 && dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        if (dtbResult != null)
                        {
                            dtbResult.Merge(dtbTemp);
                        }
                        else
                        {
                            dtbResult = dtbTemp;
                        }
                        // A charge number found in the current tables is kept. Only when none was
                        // found is the first row of the merged table used, and that row comes from
                        // the history pass.
                        if (strReturn == string.Empty && dtbResult.Rows.Count > 0)
                        {
                            strReturn = dtbResult.Rows[0][0].ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                //打印错误日志
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            // Returns the charge number, or the empty string when nothing was found or an
            // exception was logged.
            return strReturn;
        }

        #endregion

        #region 凭票索取

        /// <summary>
        /// 凭票索取功能中通过聚合条件查询病人信息
        /// </summary>
        /// <param name="strPatientString">查询条件</param>
        /// <param name="dtbSource">返回dt</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientCardNobyID(string strPatientString, string p_strHjalririaID, out DataTable dtbSource)
        {
            // Matches patients by name prefix within one hjalriria and returns one row per
            // qualifying card.
            dtbSource = null;
            long lngRes = 0;
            clsHRPTableService objHRPServ = new clsHRPTableService();

            try
            {
                // Only cards with status_int greater than 0 are joined. A patient with no such
                // card is left out, and one with several such cards appears once per card.
                string strSQL = @"select a.patientid_chr, a.lastname_vchr, a.sex_chr, a.birth_dat,
       b.patientcardid_chr
  from t_bse_patient a, t_bse_patientcard b
 where a.patientid_chr = b.patientid_chr
   and b.status_int > 0
   and a.lastname_vchr like ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?";

                System.Data.IDataParameter[] objDBPars = null;
                objHRPServ.CreateDatabaseParameter(3, out objDBPars);
                // "Ch" binds "Ch%". A null or empty strPatientString binds "%" alone, which
                // matches every name in the hjalriria.
                objDBPars[0].Value = strPatientString + "%";
                objDBPars[1].Value = p_strHjalririaID;
                objDBPars[2].Value = p_strHjalririaID;

                // The code from the query is returned as is. dtbSource is null if the call throws
                // before filling it.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbSource, objDBPars);

            }
            catch (Exception objEx)
            {
                //打印错误日志
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return lngRes;
        }
        #endregion

        #region 呼吸道传染病留感察看功能
        /// <summary>
        /// 根据体温范围查找病例信息清单
        /// </summary>
        /// <param name="p_decMinTem"></param>
        /// <param name="p_decMaxTem"></param>
        /// <param name="p_dtb"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDGCPLiugan(string p_strHjalririaId,string p_strDept, string p_strStart, string p_strEnd, decimal p_decMinTem, decimal p_decMaxTem, out DataTable p_dtb)
        {
            // Starts as an empty table so that the caller gets a table object even when the query
            // is not run.
            p_dtb = new DataTable();
            long lngRes = 0;
            // Collects the optional filters that replace {0} in the SQL.
            string strWhere = "";
            bool blnHjalririaFilter = false;
            List<string> lstDeptIds = new List<string>();
            // Compared with "" only, so any other value, including null, adds the filter and binds
            // that value.
            if(p_strHjalririaId != "")
            {
                // There is no leading space, which is fine because the {0} slot in the SQL is
                // surrounded by whitespace.
                strWhere = strWhere+"and a.hjalririaid_chr = ?";
                blnHjalririaFilter = true;
            }
            // A non-empty department string is split into ids. Each id gets its own "?" rather
            // than being pasted into the SQL.
            if (p_strDept != "")
            {
                lstDeptIds = m_lstSplitDeptList(p_strDept);
                string[] arrMarks = new string[lstDeptIds.Count];
                for (int i = 0; i < arrMarks.Length; i++)
                {
                    arrMarks[i] = "?";
                }
                // For example, "'A','B'" yields two ids and appends " and a.diagdept_chr in(?,?)".
                strWhere = strWhere+" and a.diagdept_chr in("+string.Join(",", arrMarks)+")";
            }
            // temperature_chr is compared with the decimal bounds inclusively. The date range goes
            // through to_date with a full time mask. The three trailing hjalriria tests for a, b
            // and c are always present, whether or not the optional filter was added.
            string strSQL = @"select c.deptname_vchr,
                                   a.recorddate_dat,
                                   b.lastname_vchr,
                                   b.sex_chr,
                                   b.birth_dat,
                                   b.homeaddress_vchr,
                                   b.homephone_vchr,
                                   a.temperature_chr,
                                   a.sorethroat_vchr,
                                   a.cough_vchr
                              from t_opr_outpatientcasehis a, t_bse_patient b, t_bse_deptdesc c
                             where a.patientid_chr = b.patientid_chr
                               and a.diagdept_chr = c.deptid_chr
                               {0}
                               and a.temperature_chr >= ?
                               and a.temperature_chr <= ?
                               and a.recorddate_dat between
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and c.hjalririaid_chr = ?";
            // {0} is the only brace pair in the text, so Format inserts the optional filters and
            // nothing else.
            strSQL = string.Format(strSQL,strWhere);

            // Created inside the try, so finally checks for null before disposing it.
            clsHRPTableService objHRPServ = null;

            try
            {
                objHRPServ = new clsHRPTableService();

                //参数
                IDataParameter[] objPars = null;
                // The index of the next parameter to fill. It is shifted by the optional filter
                // and by the department ids, which come earlier in the SQL.
                int intOffset = 0;
                // Count: seven fixed placeholders, one more for the optional hjalriria filter, plus
                // one per department. Example: a hjalriria id and p_strDept "'A','B'" give 1 + 2 +
                // 7 = 10 parameters, and the minimum temperature lands at index 3.
                objHRPServ.CreateDatabaseParameter((blnHjalririaFilter ? 8 : 7) + lstDeptIds.Count, out objPars);
                if (blnHjalririaFilter)
                {
                    // The optional hjalriria filter is the first placeholder in {0}, so it takes
                    // index 0.
                    objPars[0].Value = p_strHjalririaId;
                    intOffset = 1;
                }
                for (int i = 0; i < lstDeptIds.Count; i++)
                {
                    // Department ids follow in split order, matching the "?" list in the in()
                    // clause.
                    objPars[intOffset].Value = lstDeptIds[i];
                    intOffset++;
                }
                // These come after the hjalriria and department values because the temperature,
                // date and trailing hjalriria placeholders follow {0} in the SQL text.
                objPars[intOffset + 0].Value = p_decMinTem;
                objPars[intOffset + 1].Value = p_decMaxTem;
                // Start and end are passed through as given and must already be 'yyyy-mm-dd
                // hh24:mi:ss' text. No time of day is appended here, unlike in the recipe
                // searches.
                objPars[intOffset + 2].Value = p_strStart;
                objPars[intOffset + 3].Value = p_strEnd;
                // These three bind the fixed tests on a, b and c and are filled even when no
                // optional filter was added.
                objPars[intOffset + 4].Value = p_strHjalririaId;
                objPars[intOffset + 5].Value = p_strHjalririaId;
                objPars[intOffset + 6].Value = p_strHjalririaId;
                // The service fills p_dtb through the ref argument and its code becomes the return
                // value.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref p_dtb, objPars);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // The log result is stored but not checked. The method still returns lngRes, which
                // is 0 if the query never completed.
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                //释放资源
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }

            // Returns 0 when the query threw before assigning lngRes.
            return lngRes;
        }

        /// <summary>
        /// Turns a comma-separated department string into plain ids. For example, " 'A' ,
        /// B,,'O''K'" gives A, B and O'K.
        /// </summary>
        private static List<string> m_lstSplitDeptList(string p_strDept)
        {
            List<string> lstIds = new List<string>();
            // A null string yields an empty list, so the caller adds no department placeholders.
            if (p_strDept == null)
            {
                return lstIds;
            }
            // Splits on every comma, including commas inside quotes. "'A,B'" becomes "'A" and
            // "B'", and neither piece is unquoted because neither is quoted at both ends.
            foreach (string strItem in p_strDept.Split(','))
            {
                string strId = strItem.Trim();
                // Strips only one outer pair of single quotes. The length test keeps a lone "'"
                // from being treated as a quoted value.
                if (strId.Length >= 2 && strId.StartsWith("'") && strId.EndsWith("'"))
                {
                    // Turns doubled quotes inside a quoted value back into single ones, so
                    // "'O''K'" becomes O'K.
                    strId = strId.Substring(1, strId.Length - 2).Replace("''", "'");
                }
                // Drops items that are empty after trimming and unquoting, such as those between
                // two adjacent commas or from "''".
                if (strId.Length > 0)
                {
                    lstIds.Add(strId);
                }
            }
            return lstIds;
        }

        #endregion
    }
}
