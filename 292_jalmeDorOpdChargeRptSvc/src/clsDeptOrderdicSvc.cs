/*
 * Reads and maintains the assignment of order-dictionary entries and charge items to departments,
 * and builds doctor workload reports filtered by those assignments. Each public method works
 * alone: it builds Oracle SQL with positional '?' marks and a matching list of values, runs it
 * through a clsHRPTableService, logs any exception it catches through clsLogText, and returns the
 * service's status value. The methods share no state. They meet only through the data:
 * m_lngSaveAllData writes t_bse_deptorderdic and t_bse_deptchargeitem, m_lngGetOrderEntry reads
 * those tables back, and the outpatient and t_opr_bih reports join on them to choose which lines
 * to count.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Text;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// Runs as a pooled COM+ serviced component. With TransactionOption.Supported it joins a
    /// caller's transaction when there is one and runs without one otherwise. Each [AutoComplete]
    /// method votes to commit when it returns normally. The methods catch and log exceptions raised
    /// inside their try blocks, so those exceptions do not reach the caller and do not cause an
    /// abort vote. The class has no fields, so pooled instances carry nothing from one call to the
    /// next.
    /// </summary>
    [ObjectPooling(true), Transaction(TransactionOption.Supported)]
    public class clsDeptOrderdicSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 获得规划数据
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPrintData(
            string p_strHjalririaId,
            string p_strBeginDate,
            string p_strEndDate,
            List<string> p_lstDept,
            List<string> p_lstOrderdic,
            out DataTable dtbResult,
            string p_strCreateId)
        {
            // Builds the outpatient workload report of order items per doctor and department over
            // a range of recipe record dates. Two statements run with the same filters. strSql
            // sums the lines of t_opr_outpatient_orderdic. strSql2 sums the lines of
            // t_opr_outpatientothrecipede whose item is linked in t_aid_bih_orderdic_charge to an
            // order assigned to the department. The two tables are merged and sorted again. lngRes
            // ends with the status of the second fetch, because the second assignment overwrites
            // the first.
            long lngRes = 0;
            // dtbResult stays null when neither fetch yields a table, or when an exception is
            // thrown before the sorted copy is made, since that copy is the last step of the try.
            dtbResult = null;

            //医嘱维护
            string strSql = @"select t.diagdr_chr,
       t.diagdept_chr,
       t.orderdicid_chr,
       trim(sum(t.qty_dec)) as qty_dec,
       trim(sum(t.totalmny_dec)) as totalmny_dec,
       t.extendid_vchr,
       t.deptname_vchr,
       t.deptcode,
       t.lastname_vchr,
       t.empno_chr,
       t.usercode_chr,
       t.name_chr
  from (select distinct a.diagdr_chr,
               a.diagdept_chr,
               b.orderdicid_chr,
               b.qty_dec,
               b.totalmny_dec,
               d.extendid_vchr,
               d.deptname_vchr,
               d.usercode_vchr as deptcode,
               e.lastname_vchr,
               e.empno_chr,
               f.usercode_chr,
               f.name_chr,
               a.patientid_chr,a.outpatrecipeid_chr,b.orderid_int
          from t_opr_outpatientrecipe    a,
               t_opr_outpatient_orderdic b,
               t_bse_deptorderdic        c,
               t_bse_deptdesc            d,
               t_bse_employee            e,
               t_bse_bih_orderdic        f
         where a.outpatrecipeid_chr = b.outpatrecipeid_chr
           and a.pstauts_int = 2
           and a.diagdept_chr = c.deptid_chr
           and b.orderdicid_chr = c.orderdicid_chr
           and a.diagdr_chr = e.empid_chr(+)
           and a.diagdept_chr = d.deptid_chr(+)
           and b.orderdicid_chr = f.orderdicid_chr(+)
           {0}
           {1}
           {2}
           {3}
           and a.recorddate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t
 group by t.diagdr_chr,
          t.diagdept_chr,
          t.orderdicid_chr,
          t.extendid_vchr,
          t.deptname_vchr,
          t.deptcode,
          t.lastname_vchr,
          t.empno_chr,
          t.usercode_chr,
          t.name_chr
 order by t.deptcode, t.empno_chr";

            //辅助医嘱维护
            string strSql2 = @"select t.diagdr_chr, t.diagdept_chr, t.itemid_chr orderdicid_chr,
         trim (sum (t.qty_dec)) as qty_dec,
         trim (sum (t.totalmny_dec)) as totalmny_dec, t.extendid_vchr,
         t.deptname_vchr, t.deptcode, t.lastname_vchr, t.empno_chr,
         t.usercode_chr, t.name_chr
    from (select distinct a.diagdr_chr, a.diagdept_chr, b.itemid_chr,
                 trim (b.qty_dec) as qty_dec,
                 trim (b.tolprice_mny) as totalmny_dec, d.extendid_vchr,
                 d.deptname_vchr, d.usercode_vchr as deptcode,
                 e.lastname_vchr, e.empno_chr, '' as usercode_chr,
                 b.itemname_vchr as name_chr,
               a.patientid_chr,a.outpatrecipeid_chr,b.billrowno_int
            from t_opr_outpatientrecipe a,
                 t_opr_outpatientothrecipede b,
                 t_aid_bih_orderdic_charge f,
                 t_bse_deptorderdic c,
                 t_bse_deptdesc d,
                 t_bse_employee e
 where f.orderdicid_chr = c.orderdicid_chr
   and b.itemid_chr = f.itemid_chr
   and a.diagdept_chr = c.deptid_chr
   and a.outpatrecipeid_chr = b.outpatrecipeid_chr
   and a.diagdept_chr = d.deptid_chr(+)
   and a.diagdr_chr = e.empid_chr(+)
   and a.pstauts_int = 2
   {0}
   {1}
   {2}
   {3}
   and a.recorddate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t
group by t.diagdr_chr,
         t.diagdept_chr,
         t.itemid_chr,
         t.extendid_vchr,
         t.deptname_vchr,
         t.deptcode,
         t.lastname_vchr,
         t.empno_chr,
         t.usercode_chr,
         t.name_chr
order by t.deptcode, t.empno_chr";
            
            //取出结果集
            DataTable dtbResult1 = null;
            // Both statements return the same column names: strSql2 aliases itemid_chr to
            // orderdicid_chr and itemname_vchr to name_chr, so Merge can place their rows in the
            // same columns. In each statement the inner DISTINCT keeps the patient, recipe and
            // line ids. Identical lines on different recipes therefore stay separate, while copies
            // produced only by the joins collapse. For example, an item reached through two order
            // mappings of one department is counted once. The sums are wrapped in trim, so
            // quantity and amount come back as text.
            DataTable dtbResult2 = null;

            // Declared before the try so that finally can clear it. It is created only after every
            // filter fragment and value has been built.
            clsHRPTableService objHRPSvc = null;
            try
            {
                // Collects the bound values in the exact order in which their '?' marks appear in
                // the statement. The order-line statement and the auxiliary statement both reuse
                // this one list.
                List<string> strParams = new List<string>();

                string strWheredept = "";
                // One builder serves both IN lists. For three departments the loop leaves '?,?,?'
                // in the builder and adds one value per department to strParams.
                StringBuilder Builder = new StringBuilder(256);
                // A null or empty department list adds no department condition. Every department
                // that has a row in t_bse_deptorderdic is still kept, because the join to c
                // remains in both statements.
                if (p_lstDept != null && p_lstDept.Count > 0)//科室ID或科室CODE

                {
                    strWheredept = " and c.deptid_chr in ({0}) ";
                    foreach (string ar in p_lstDept)
                    {
                        // The comma is written before every mark except the first, so no trailing
                        // comma has to be removed.
                        if (Builder.Length > 0)
                        {
                            Builder.Append(",");
                        }
                        Builder.Append("?");
                        strParams.Add(ar);

                    }
                    // The mark list fills {0} inside the fragment first. The finished fragment
                    // later fills slot {0} of the statement, and it contains no braces that the
                    // second Format could misread.
                    strWheredept = string.Format(strWheredept, Builder.ToString().Trim());
                }


                // Clearing the builder keeps the department marks out of the item list. Without
                // this, 2 departments and 1 order would give an item clause of '?,?,?' with only
                // one matching value.
                Builder.Length = 0;
                string strWhereItem = "";
                // Filters on c.orderdicid_chr, the order side of the department mapping. In
                // strSql2 this selects the auxiliary items linked to those orders, not item ids
                // given directly.
                if (p_lstOrderdic != null && p_lstOrderdic.Count > 0)
                {
                    strWhereItem = " and c.orderdicid_chr in ({0}) ";
                    foreach (string ay in p_lstOrderdic)
                    {
                        if (Builder.Length > 0)
                        {
                            Builder.Append(",");
                        }
                        Builder.Append("?");
                        strParams.Add(ay);
                    }
                    strWhereItem = string.Format(strWhereItem, Builder.ToString().Trim());
                }

                string strWhere2 = string.Empty;
                // Restricts the count to mappings that one creator recorded in t_bse_deptorderdic.
                // A null or empty id keeps mappings of every creator.
                if (!string.IsNullOrEmpty(p_strCreateId))
                {
                    strWhere2 = " and c.createrid_chr = ? ";
                    strParams.Add(p_strCreateId);
                }

                // A null or empty hjalriria id drops the hjalriria condition for both statements.
                string strHjalririaWhere = "";
                //加上医院ID
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    strHjalririaWhere += " and a.hjalririaid_chr = ? ";
                    strParams.Add(p_strHjalririaId);
                }

                // The two dates go last because the recorddate_dat range comes after every
                // optional slot. They are text read by to_date with the pattern yyyy-mm-dd
                // hh24:mi:ss, so a string in another layout fails inside the database. BETWEEN
                // includes both ends of the range.
                strParams.Add(p_strBeginDate);
                strParams.Add(p_strEndDate);

                // The four slots are filled with the department, item, creator and hjalriria
                // fragments, in that order. strParams was filled in that same order, followed by
                // the two dates, which the statement places after {3}. Values bind by position, so
                // moving a fragment in the SQL means moving its values in strParams. Example: 2
                // departments, 3 orders, a creator and a hjalriria give 2 + 3 + 1 + 1 + 2 = 9
                // values.
                strSql = string.Format(strSql, strWheredept, strWhereItem, strWhere2, strHjalririaWhere);

                // The service is created only after all fragments and values are ready, so a
                // failure while building them never reaches the database.
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                IDataParameter[] objParams = null;
                // intLen counts every value, fixed or optional. The parameter array is created
                // with exactly that length and filled index by index, so its length always equals
                // the number of '?' marks.
                int intLen = strParams.Count;
                objHRPSvc.CreateDatabaseParameter(intLen, out objParams);
                for (int i = 0; i < intLen; i++)
                {
                    objParams[i].Value = strParams[i];
                }
                // dtbResult1 receives the order-line rows. Their status stays in lngRes only until
                // the auxiliary fetch replaces it.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult1, objParams);
                // The reference is dropped so that the next CreateDatabaseParameter call supplies
                // a new array for strSql2.
                objParams = null;

                // strSql2 has the same four slots in the same order and the same two trailing date
                // marks, so the same fragments and the same value list fit it without change.
                strSql2 = string.Format(strSql2, strWheredept, strWhereItem, strWhere2, strHjalririaWhere);
                // A new array of the same length is filled from strParams again for the auxiliary
                // statement.
                objHRPSvc.CreateDatabaseParameter(intLen, out objParams);
                for (int i = 0; i < intLen; i++)
                {
                    objParams[i].Value = strParams[i];
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql2, ref dtbResult2, objParams);
                // The service is disposed here, inside the try, once both fetches are done.
                // finally only clears the reference.
                objHRPSvc.Dispose();

                // If only the auxiliary fetch returned a table, that table becomes the result
                // alone. Otherwise its rows are merged into the first table. Merge adds any
                // columns the target lacks, and it matches rows only when the table has a primary
                // key.
                if (dtbResult2 != null)
                {
                    if (dtbResult1 == null)
                    {
                        dtbResult1 = dtbResult2;
                    }
                    else
                    {
                        dtbResult1.Merge(dtbResult2);
                    }
                }
                // Sorting through DefaultView and copying with ToTable gives a new table ordered
                // by department code and then employee number. Each statement already used that
                // order, and now it applies across both row sets. The caller receives this copy,
                // so disposing dtbResult1 and dtbResult2 in finally does not affect it.
                if (dtbResult1 != null)
                {
                    // Marks every row Unchanged before the sorted copy is taken.
                    dtbResult1.AcceptChanges();
                    dtbResult1.DefaultView.Sort = "deptcode, empno_chr";
                    dtbResult = dtbResult1.DefaultView.ToTable();
                }
            }
            catch (Exception objEx)
            {
                // The error is logged and not rethrown. The caller sees lngRes as it was when the
                // exception occurred, and dtbResult stays null because the copy is the final step
                // of the try.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (dtbResult1 != null)
                {
                    dtbResult1.Dispose();
                    dtbResult1 = null;
                }
                if (dtbResult2 != null)
                {
                    dtbResult2.Dispose();
                    dtbResult2 = null;
                }
                objHRPSvc = null;
            }
            // Holds the status of the last lngGetDataTableWithParameters call that completed, or 0
            // if none did.
            return lngRes;
        }

        /// <summary>
        /// 获得规划数据
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPrintData_FP(
            string p_strHjalririaId,
            string p_strBeginDate,
            string p_strEndDate,
            List<string> p_lstDept,
            List<string> p_lstOrderdic,
            out DataTable dtbResult,
            string p_strCreateId)
        {
            // Same report as m_lngGetPrintData, but dated by charge operation time. Recipes are
            // reached through t_opr_reciperelation to t_opr_charge and filtered on a1.operdate_dat
            // instead of the recipe record date. A recipe linked to several charges joins once per
            // charge. The DISTINCT in strSql and strSql2 drops those repeats because no a1 or a2
            // column is selected.
            long lngRes = 0;
            dtbResult = null;

            //医嘱维护
            string strSql = @"select t.diagdr_chr,
       t.diagdept_chr,
       t.orderdicid_chr,
       trim(sum(t.qty_dec)) as qty_dec,
       trim(sum(t.totalmny_dec)) as totalmny_dec,
       t.extendid_vchr,
       t.deptname_vchr,
       t.deptcode,
       t.lastname_vchr,
       t.empno_chr,
       t.usercode_chr,
       t.name_chr
  from (select distinct a.diagdr_chr,
               a.diagdept_chr,
               b.orderdicid_chr,
               b.qty_dec,
               b.totalmny_dec,
               d.extendid_vchr,
               d.deptname_vchr,
               d.usercode_vchr as deptcode,
               e.lastname_vchr,
               e.empno_chr,
               f.usercode_chr,
               f.name_chr,
               a.patientid_chr,a.outpatrecipeid_chr,b.orderid_int
          from t_opr_outpatientrecipe    a,
               t_opr_charge                a1,
               t_opr_reciperelation        a2,
               t_opr_outpatient_orderdic b,
               t_bse_deptorderdic        c,
               t_bse_deptdesc            d,
               t_bse_employee            e,
               t_bse_bih_orderdic        f
         where a1.chargeno_chr = a2.chargeno_chr
           and a2.outpatrecipeid_chr = a.outpatrecipeid_chr
           and a.outpatrecipeid_chr = b.outpatrecipeid_chr
           and a.pstauts_int = 2
           and a.diagdept_chr = c.deptid_chr
           and b.orderdicid_chr = c.orderdicid_chr
           and a.diagdr_chr = e.empid_chr(+)
           and a.diagdept_chr = d.deptid_chr(+)
           and b.orderdicid_chr = f.orderdicid_chr(+)
           {0}
           {1}
           {2}
           {3}
           and a1.operdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t
 group by t.diagdr_chr,
          t.diagdept_chr,
          t.orderdicid_chr,
          t.extendid_vchr,
          t.deptname_vchr,
          t.deptcode,
          t.lastname_vchr,
          t.empno_chr,
          t.usercode_chr,
          t.name_chr
 order by t.deptcode, t.empno_chr";

            //辅助医嘱维护
            string strSql2 = @"select t.diagdr_chr, t.diagdept_chr, t.itemid_chr orderdicid_chr,
         trim (sum (t.qty_dec)) as qty_dec,
         trim (sum (t.totalmny_dec)) as totalmny_dec, t.extendid_vchr,
         t.deptname_vchr, t.deptcode, t.lastname_vchr, t.empno_chr,
         t.usercode_chr, t.name_chr
    from (select distinct a.diagdr_chr, a.diagdept_chr, b.itemid_chr,
                 trim (b.qty_dec) as qty_dec,
                 trim (b.tolprice_mny) as totalmny_dec, d.extendid_vchr,
                 d.deptname_vchr, d.usercode_vchr as deptcode,
                 e.lastname_vchr, e.empno_chr, '' as usercode_chr,
                 b.itemname_vchr as name_chr,
               a.patientid_chr,a.outpatrecipeid_chr,b.billrowno_int
            from t_opr_outpatientrecipe a,
               t_opr_charge                a1,
               t_opr_reciperelation        a2,
                 t_opr_outpatientothrecipede b,
                 t_aid_bih_orderdic_charge f,
                 t_bse_deptorderdic c,
                 t_bse_deptdesc d,
                 t_bse_employee e
 where a1.chargeno_chr = a2.chargeno_chr
   and a2.outpatrecipeid_chr = a.outpatrecipeid_chr
   and f.orderdicid_chr = c.orderdicid_chr
   and b.itemid_chr = f.itemid_chr
   and a.diagdept_chr = c.deptid_chr
   and a.outpatrecipeid_chr = b.outpatrecipeid_chr
   and a.diagdept_chr = d.deptid_chr(+)
   and a.diagdr_chr = e.empid_chr(+)
   and a.pstauts_int = 2
   {0}
   {1}
   {2}
   {3}
   and a1.operdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t
group by t.diagdr_chr,
         t.diagdept_chr,
         t.itemid_chr,
         t.extendid_vchr,
         t.deptname_vchr,
         t.deptcode,
         t.lastname_vchr,
         t.empno_chr,
         t.usercode_chr,
         t.name_chr
order by t.deptcode, t.empno_chr";
            
            //取出结果集
            DataTable dtbResult1 = null;
            // This statement pair differs from the one in m_lngGetPrintData only in the a1 and a2
            // joins and in the date column. Both statements still keep recipes with pstauts_int 2
            // and still join department mappings through c, so the same four filter slots apply.
            DataTable dtbResult2 = null;

            clsHRPTableService objHRPSvc = null;
            try
            {
                // Values are collected in the same order as in m_lngGetPrintData, which the shared
                // slot layout requires.
                List<string> strParams = new List<string>();
                
                string strWheredept = "";
                StringBuilder Builder = new StringBuilder(256);
                if (p_lstDept != null && p_lstDept.Count > 0)//科室ID或科室CODE
                {
                    strWheredept = " and c.deptid_chr in ({0}) ";
                    foreach (string ar in p_lstDept)
                    {
                        if (Builder.Length > 0)
                        {
                            Builder.Append(",");
                        }
                        Builder.Append("?");
                        strParams.Add(ar);

                    }
                    strWheredept = string.Format(strWheredept, Builder.ToString().Trim());
                }


                // Reset so the order IN list starts empty and its marks do not follow the
                // department marks.
                Builder.Length = 0;
                string strWhereItem = "";
                if (p_lstOrderdic != null && p_lstOrderdic.Count > 0)
                {
                    strWhereItem = " and c.orderdicid_chr in ({0}) ";
                    foreach (string ay in p_lstOrderdic)
                    {
                        if (Builder.Length > 0)
                        {
                            Builder.Append(",");
                        }
                        Builder.Append("?");
                        strParams.Add(ay);
                    }
                    strWhereItem = string.Format(strWhereItem, Builder.ToString().Trim());
                }

                string strWhere2 = string.Empty;
                if (!string.IsNullOrEmpty(p_strCreateId))
                {
                    strWhere2 = " and c.createrid_chr = ? ";
                    strParams.Add(p_strCreateId);
                }

                string strHjalririaWhere = "";
                //加上医院ID
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    strHjalririaWhere += " and a.hjalririaid_chr = ? ";
                    strParams.Add(p_strHjalririaId);
                }

                // With the charge-time join, the range applies to a1.operdate_dat. A recipe whose
                // charge falls inside the range is counted even if the recipe was recorded before
                // the range began.
                strParams.Add(p_strBeginDate);
                strParams.Add(p_strEndDate);

                // Same slot order as m_lngGetPrintData: department, item, creator, hjalriria, then
                // the two dates. strSql2 below reuses the same fragments and values.
                strSql = string.Format(strSql, strWheredept, strWhereItem, strWhere2, strHjalririaWhere);

                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                
                IDataParameter[] objParams = null;
                int intLen = strParams.Count;
                objHRPSvc.CreateDatabaseParameter(intLen, out objParams);
                for (int i = 0; i < intLen; i++)
                {
                    objParams[i].Value = strParams[i];
                }
                // First fetch: order lines reached through charge records.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult1, objParams);
                objParams = null;

                strSql2 = string.Format(strSql2, strWheredept, strWhereItem, strWhere2, strHjalririaWhere);
                // A new array of the same length is filled from strParams again for the auxiliary
                // statement.
                objHRPSvc.CreateDatabaseParameter(intLen, out objParams);
                for (int i = 0; i < intLen; i++)
                {
                    objParams[i].Value = strParams[i];
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql2, ref dtbResult2, objParams);
                objHRPSvc.Dispose();

                // Combined and sorted as in m_lngGetPrintData: the auxiliary table stands alone if
                // the first is null, otherwise it is merged into the first. The result is then
                // copied in deptcode, empno_chr order.
                if (dtbResult2 != null)
                {
                    if (dtbResult1 == null)
                    {
                        dtbResult1 = dtbResult2;
                    }
                    else
                    {
                        dtbResult1.Merge(dtbResult2);
                    }
                }
                if (dtbResult1 != null)
                {
                    dtbResult1.AcceptChanges();
                    dtbResult1.DefaultView.Sort = "deptcode, empno_chr";
                    dtbResult = dtbResult1.DefaultView.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (dtbResult1 != null)
                {
                    dtbResult1.Dispose();
                    dtbResult1 = null;
                }
                if (dtbResult2 != null)
                {
                    dtbResult2.Dispose();
                    dtbResult2 = null;
                }
                objHRPSvc = null;
            }
            // When both fetches ran, this is the status of the auxiliary fetch.
            return lngRes;
        }

        /// <summary>
        /// 获得科室ID科室编码科室名称
        /// </summary>
        /// <param name="p_dtbDept"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetDepartmentList(string p_strHjalririaId,string p_strEmpID, out DataTable p_dtbDept)
        {
            // Lists departments the employee currently belongs to (a.end_dat is null) in one
            // hjalriria, ordered by department code.
            long lngRes = 0;
            // Created before the query so the caller always receives a table object. It is passed
            // by ref to the fetch, which fills it.
            p_dtbDept = new DataTable();

            string strSql = string.Empty;
            List<string> lstParam = new List<string>();

            strSql = @"select b.deptid_chr, b.deptname_vchr, b.code_vchr, b.parentid, b.attributeid, b.inpatientoroutpatient_int
  from t_bse_deptemp a, t_bse_deptdesc b
 where a.deptid_chr = b.deptid_chr
   and a.end_dat is null
   and a.empid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
 --group by b.deptid_chr, b.deptname_vchr, b.code_vchr, b.parentid
 order by code_vchr";
            // The employee id must match exactly. Nothing groups the rows.
            lstParam.Add(p_strEmpID);
            // The hjalriria id is bound twice, once for the membership row and once for the
            // department row, following the '?' order.
            lstParam.Add(p_strHjalririaId);
            lstParam.Add(p_strHjalririaId);
            strSql = string.Format(strSql, strSql);
            // Created before the try, so finally can always dispose it.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                int intLen = lstParam.Count;
                objHRPSvc.CreateDatabaseParameter(intLen, out objParams);
                for (int i = 0; i < intLen; i++)
                {
                    objParams[i].Value = lstParam[i];
                }
                // Three values bind in '?' order: employee, then the hjalriria id twice.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbDept, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获得医嘱项目 根据科室不同
        /// </summary>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetOrderEntry(string p_strDeptID, string p_strHjalririaID, out DataTable p_dtbResult, string strEmpID, int intType)
        {
            // Lists the items that one creator assigned to one department in one hjalriria.
            // intType 1 reads order mappings from t_bse_deptorderdic with names from
            // t_bse_bih_orderdic. intType 2 reads charge-item mappings from t_bse_deptchargeitem
            // with names from t_bse_chargeitem, aliased to orderdicid_chr and name_chr. Both
            // therefore return the same four columns, and callers read either kind the same way.
            long lngRes = 0;
            p_dtbResult = null;

            string strSql = string.Empty;
            //医嘱项目
            if (intType == 1)
            {
                // The hjalriria conditions on b and c sit in the ON clauses, so a mapping whose
                // department or item has no row for this hjalriria still comes back, with null
                // names.
                strSql = "select a.deptid_chr, a.orderdicid_chr, b.deptname_vchr, c.name_chr" +
                        "  from t_bse_deptorderdic a" +
                        "  left join t_bse_deptdesc b" +
                        "    on a.deptid_chr = b.deptid_chr" +
                        "   and b.hjalririaid_chr = ?" +
                        "  left join t_bse_bih_orderdic c" +
                        "    on a.orderdicid_chr = c.orderdicid_chr" +
                        "   and c.hjalririaid_chr = ?" +
                        " where a.hjalririaid_chr = ?" +
                        "   and a.createrid_chr = ?" +
                        "   and a.deptid_chr = ?";
            }//收费项目
            else if (intType == 2)
            {
                // Laid out like the order query, so the five '?' marks come in the same order.
                strSql = "select a.deptid_chr," +
                    "       a.chargeitemid_chr as orderdicid_chr," +
                    "       b.deptname_vchr," +
                    "       c.itemname_vchr    as name_chr" +
                    "  from t_bse_deptchargeitem a" +
                    "  left join t_bse_deptdesc b" +
                    "    on a.deptid_chr = b.deptid_chr" +
                    "   and b.hjalririaid_chr = ?" +
                    "  left join t_bse_chargeitem c" +
                    "    on a.chargeitemid_chr = c.itemid_chr" +
                    "   and c.hjalririaid_chr = ?" +
                    " where a.hjalririaid_chr = ?" +
                    "   and a.createrid_chr = ?" +
                    "   and a.deptid_chr = ?";
            }

            // Created before the try, so finally always disposes it.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Five values in '?' order: hjalriria for b, hjalriria for c, hjalriria for a,
                // creator, department. Both statements use that order, so one binding serves
                // either.
                objHRPSvc.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = strEmpID;
                objParams[4].Value = p_strDeptID;
                // p_dtbResult starts as null and is filled by the service.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Works like the single-department overload for several departments. Each statement ends
        /// with an open 'in (' that the loop below completes with one mark per department.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetOrderEntry(List<string> p_lstDeptID, string p_strHjalririaID, out DataTable p_dtbResult, string strEmpID, int intType)
        {
            long lngRes = 0;
            p_dtbResult = null;

            string strSql = string.Empty;
            //医嘱项目
            if (intType == 1)
            {
                strSql = @"select a.deptid_chr, a.orderdicid_chr, b.deptname_vchr, c.name_chr
  from t_bse_deptorderdic a
  left join t_bse_deptdesc b
    on a.deptid_chr = b.deptid_chr
   and b.hjalririaid_chr = ?
  left join t_bse_bih_orderdic c
    on a.orderdicid_chr = c.orderdicid_chr
   and c.hjalririaid_chr = ?
 where a.hjalririaid_chr = ?
   and a.createrid_chr = ?
   and a.deptid_chr in (";
            }//收费项目
            else if (intType == 2)
            {
                strSql = @"select a.deptid_chr,
       a.chargeitemid_chr as orderdicid_chr,
       b.deptname_vchr,
       c.itemname_vchr    as name_chr
  from t_bse_deptchargeitem a
  left join t_bse_deptdesc b
    on a.deptid_chr = b.deptid_chr
   and b.hjalririaid_chr = ?
  left join t_bse_chargeitem c
    on a.chargeitemid_chr = c.itemid_chr
   and c.hjalririaid_chr = ?
 where a.hjalririaid_chr = ?
   and a.createrid_chr = ?
   and a.deptid_chr in (";
            }

            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Four fixed values plus one per department. For departments D1 and D2 the array
                // has 6 entries: the hjalriria id three times, then the creator, D1 and D2.
                objHRPSvc.CreateDatabaseParameter(4 + p_lstDeptID.Count, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = strEmpID;
                for (int i = 0; i < p_lstDeptID.Count; i++)
                {
                    // Each department adds '?, ' to the text and places its value at index 4 + i,
                    // so text and values stay aligned.
                    strSql += "?, ";
                    objParams[4 + i].Value = p_lstDeptID[i];
                }
                // Cutting the last two characters removes the trailing ', ' before the list is
                // closed. Two departments give 'in (?, ?)'.
                strSql = strSql.Substring(0, strSql.Length - 2) + ")";
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        //获得医嘱种类 从t_aid_bih_ordercate表中取医嘱种类名称
        [AutoComplete()]
        public long m_lngGetAidOrderCate(string p_strText, string p_strHjalririaID, out clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            // Finds order categories of one hjalriria whose name or user code contains p_strText,
            // ignoring case, ordered by orderseq_int, and maps each row to a
            // clsT_aid_bih_ordercate_VO.
            DataTable objResultTable = new DataTable();
            // Starts as an empty array, so callers receive a non-null result when nothing matches
            // or the fetch fails.
            p_objResultArr = new clsT_aid_bih_ordercate_VO[0];
            long lngRes = 0;
            // DISTINCT collapses identical category rows. Each decode column turns flag value 1
            // into one mark, value 2 (0 for isattach_int) into another, and any other value into
            // an empty string. The LIKE tests apply lower() to the columns, so the search ignores
            // case.
            string strSql = "select distinct a.ordercateid_chr, a.name_chr, a.des_vchr, a.sourcetable_vchr," +
    @"                                     a.tablepk_vchr, a.dllname_vchr, a.classname_vchr, a.opradd_vchr,
                                     a.oprupd_vchr, a.isattach_int, a.viewname_vchr, a.usageviewtype,
                                     a.dosageviewtype, a.createchargetype, a.iscontrolmoney,
                                     a.feqviewtype, a.appendviewtype_int, a.qtyviewtype_int,
                                     a.orderseq_int, a.usercode_vchr, a.autoshow_int, a.orderselect_int,
                                     a.sameorder_int, a.changetype_int,
                                     decode (a.isattach_int, 1, '√', 0, '×', '') isattach,
                                     decode (a.usageviewtype, 1, '√', 2, '×', '') usageviewtypename,
                                     decode (a.dosageviewtype, 1, '√', 2, '×', '') dosageviewtypename,
                                     decode (a.feqviewtype, 1, '√', 2, '×', '') feqviewtypename,
                                     decode (a.appendviewtype_int,
                                             1, '√',
                                             2, '×',
                                             ''
                                            ) appendviewtypename,
                                     decode (a.qtyviewtype_int, 1, '√', 2, '×', '') qtyviewtypename,
                                     decode (a.autoshow_int, 1, '√', 2, '×', '') canautoshow_int,
                                     decode (a.orderselect_int, 1, '√', 2, '×', '') canorderselect_int,
                                     decode (a.sameorder_int, 1, '√', 2, '×', '') cansameorder_int,
                                     decode (a.changetype_int, 1, '√', 2, '×', '') canchangetype_int
                                from t_aid_bih_ordercate a
                               where (lower(a.name_chr) like ? or lower(a.usercode_vchr) like ?)
                               and a.hjalririaid_chr = ?
                            order by a.orderseq_int";
            // Created before the try, so finally always disposes it.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                // Set before any work, so an exception raised before the fetch completes makes the
                // method return -1. A null p_strText, for example, throws at Trim and ends with -1
                // and the empty array.
                lngRes = -1;

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParams);

                // Both patterns wrap the trimmed, lower-cased text in '%', matching the lower()
                // applied to the columns. The text 'AbC' therefore finds 'xabcx' in either the
                // name or the user code.
                objParams[0].Value = "%" + p_strText.Trim().ToLower() + "%";
                objParams[1].Value = "%" + p_strText.Trim().ToLower() + "%";
                // The third mark limits the categories to one hjalriria.
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref objResultTable, objParams);

                // Rows are mapped only when the service reports a positive status and at least one
                // row came back. Otherwise the empty array set at the start is returned.
                if (lngRes > 0)
                {
                    if (objResultTable.Rows.Count > 0)
                    {
                        // One value object per row, in the query's orderseq_int order.
                        p_objResultArr = new clsT_aid_bih_ordercate_VO[objResultTable.Rows.Count];
                        for (int i = 0; i < p_objResultArr.Length; i++)
                        {
                            p_objResultArr[i] = new clsT_aid_bih_ordercate_VO();
                            // String columns are copied after Trim. A DBNull converts to an empty
                            // string through ToString.
                            p_objResultArr[i].m_strORDERCATEID_CHR = objResultTable.Rows[i]["ORDERCATEID_CHR"].ToString().Trim();
                            p_objResultArr[i].m_strNAME_CHR = objResultTable.Rows[i]["NAME_CHR"].ToString().Trim();
                            p_objResultArr[i].m_strDES_VCHR = objResultTable.Rows[i]["DES_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strSOURCETABLE_VCHR = objResultTable.Rows[i]["SOURCETABLE_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strTABLEPK_VCHR = objResultTable.Rows[i]["TABLEPK_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strDLLNAME_VCHR = objResultTable.Rows[i]["DLLNAME_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strCLASSNAME_VCHR = objResultTable.Rows[i]["CLASSNAME_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strOPRADD_VCHR = objResultTable.Rows[i]["OPRADD_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strOPRUPD_VCHR = objResultTable.Rows[i]["OPRUPD_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strVIEWNAME_VCHR = objResultTable.Rows[i]["VIEWNAME_VCHR"].ToString().Trim();

                            // Integer fields are parsed only when the trimmed text is not empty,
                            // so a null column leaves the object's default value. Text that is not
                            // an integer makes int.Parse throw, and the catch below logs it.
                            if (!objResultTable.Rows[i]["ISATTACH_INT"].ToString().Trim().Equals(""))
                                p_objResultArr[i].m_intISATTACH_INT = int.Parse(objResultTable.Rows[i]["ISATTACH_INT"].ToString());
                            // FEQVIEWTYPE is stored in m_intExecuFrenquenceType. Some property
                            // names here do not repeat their column names, so the mapping must be
                            // read line by line.
                            if (!objResultTable.Rows[i]["FEQVIEWTYPE"].ToString().Trim().Equals(""))
                                p_objResultArr[i].m_intExecuFrenquenceType = int.Parse(objResultTable.Rows[i]["FEQVIEWTYPE"].ToString());
                            if (!objResultTable.Rows[i]["USAGEVIEWTYPE"].ToString().Trim().Equals(""))
                                p_objResultArr[i].m_intUSAGEVIEWTYPE = int.Parse(objResultTable.Rows[i]["USAGEVIEWTYPE"].ToString());
                            if (!objResultTable.Rows[i]["DOSAGEVIEWTYPE"].ToString().Trim().Equals(""))
                                p_objResultArr[i].m_intDOSAGEVIEWTYPE = int.Parse(objResultTable.Rows[i]["DOSAGEVIEWTYPE"].ToString());

                            // CREATECHARGETYPE is stored in m_intChargeType, with the same blank
                            // check written as a comparison with an empty string.
                            if (objResultTable.Rows[i]["CREATECHARGETYPE"].ToString().Trim() != "")
                                p_objResultArr[i].m_intChargeType = int.Parse(objResultTable.Rows[i]["CREATECHARGETYPE"].ToString());

                            if (!objResultTable.Rows[i]["APPENDVIEWTYPE_INT"].ToString().Trim().Equals(""))
                                p_objResultArr[i].m_intAPPENDVIEWTYPE_INT = int.Parse(objResultTable.Rows[i]["APPENDVIEWTYPE_INT"].ToString());
                            if (!objResultTable.Rows[i]["QTYVIEWTYPE_INT"].ToString().Trim().Equals(""))
                                p_objResultArr[i].m_intQTYVIEWTYPE_INT = int.Parse(objResultTable.Rows[i]["QTYVIEWTYPE_INT"].ToString());

                            if (!objResultTable.Rows[i]["ORDERSEQ_INT"].ToString().Trim().Equals(""))
                                p_objResultArr[i].m_intORDERSEQ_INT = int.Parse(objResultTable.Rows[i]["ORDERSEQ_INT"].ToString());
                            // USERCODE_VCHR is tested against DBNull instead of blank text, so a
                            // value made only of spaces is copied as an empty string instead of
                            // being skipped.
                            if (objResultTable.Rows[i]["USERCODE_VCHR"] != DBNull.Value)
                                p_objResultArr[i].m_strUSERCODE_VCHR = objResultTable.Rows[i]["USERCODE_VCHR"].ToString().Trim();
                            if (!objResultTable.Rows[i]["AUTOSHOW_INT"].ToString().Trim().Equals(""))
                                p_objResultArr[i].m_intAUTOSHOW_INT = int.Parse(objResultTable.Rows[i]["AUTOSHOW_INT"].ToString());
                            if (!objResultTable.Rows[i]["ORDERSELECT_INT"].ToString().Trim().Equals(""))
                                p_objResultArr[i].m_intORDERSELECT_INT = int.Parse(objResultTable.Rows[i]["ORDERSELECT_INT"].ToString());
                            if (!objResultTable.Rows[i]["SAMEORDER_INT"].ToString().Trim().Equals(""))
                                p_objResultArr[i].m_intSAMEORDER_INT = int.Parse(objResultTable.Rows[i]["SAMEORDER_INT"].ToString());
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // Returns -1 after an early exception, otherwise the fetch status, whether or not any
            // rows were mapped.
            return lngRes;
        }


        /// <summary>
        /// 查找医嘱
        /// </summary>
        /// <param name="TypeName">医嘱种类</param>
        /// <param name="strFindText">输入信息</param>
        /// <param name="intCount">按收费项对应数量</param>
        /// <param name="stoped">医嘱状态</param>
        /// <param name="dtbResult">返回查找结果数据集</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngFindOrderDic(string TypeName, string strFindText, int intCount, bool stoped, string p_strHjalririaID,
            out DataTable dtbResult)
        {
            // Searches one hjalriria's order dictionary. TypeName '全部' means every category;
            // otherwise only orders whose category has that viewname_vchr match. intCount filters
            // by how many charge links an order has: 1 means exactly one, 2 means none, 3 means
            // more than one, and 0 or any other value means no filter. stoped false keeps only
            // status_int 1.
            long lngRes = 0;
            dtbResult = null;

            // k2 counts, for each order id, the rows of t_aid_bih_orderdic_charge in this
            // hjalriria. The (+) outer join keeps orders with no such row, and their qty is null.
            // The derived table is left open so that optional clauses can be appended inside it.
            // The closing ') b' is added after them.
            string strSql = @"select a.orderdicid_chr, a.name_chr, a.usercode_chr
  from t_bse_bih_orderdic a,
       (select k1.orderdicid_chr
          from t_bse_bih_orderdic k1,
               (select orderdicid_chr, count(orderdicid_chr) qty
                  from t_aid_bih_orderdic_charge
                  where hjalririaid_chr = ?
                 group by orderdicid_chr) k2
         where k1.orderdicid_chr = k2.orderdicid_chr(+)
           and k1.hjalririaid_chr = ?
           and (k1.name_chr like ? or
               k1.usercode_chr like ? or
               k1.wbcode_chr like ? or
               k1.pycode_chr like ?)";

            //医嘱信息集
            List<string> lstStrWhere = new List<string>();
            // An ArrayList, because the values mix strings and the integer 1. They are appended in
            // the same order as the clauses in lstStrWhere, and the final hjalriria id comes last.
            System.Collections.ArrayList strParams = new System.Collections.ArrayList(8);
            string strTemp = string.Empty;
            if (TypeName != "全部")
            {
                // Matches the category by its trimmed viewname_vchr within the same hjalriria.
                // This clause brings two values, the name and the hjalriria id, in that order.
                strTemp = @" and trim(k1.ordercateid_chr) in
               (select ordercateid_chr
                  from t_aid_bih_ordercate
                 where trim(viewname_vchr) = ? and hjalririaid_chr = ?)";

                lstStrWhere.Add(strTemp);
                strParams.Add(TypeName);
                strParams.Add(p_strHjalririaID);
            }

            // The outer check and the switch both skip 0. Any value other than 1, 2 or 3 matches
            // no case and adds nothing.
            if (intCount != 0)
            {
                switch (intCount)
                {
                    case 1:
                        strTemp = " and qty = ?";
                        lstStrWhere.Add(strTemp);
                        strParams.Add(1);
                        break;
                    case 2:
                        // qty is null for orders with no charge link, so the null test is what
                        // lets 'no links' match. qty < 1 alone would miss those orders.
                        strTemp = " and (qty < ? or qty is null)";
                        lstStrWhere.Add(strTemp);
                        strParams.Add(1);
                        break;
                    case 3:
                        strTemp = " and qty > ?";
                        lstStrWhere.Add(strTemp);
                        strParams.Add(1);
                        break;
                }
            }

            // With stoped true no status condition is added, so orders of every status_int come
            // back.
            if (!stoped)
            {
                strTemp = " and k1.status_int = ?";
                lstStrWhere.Add(strTemp);
                strParams.Add(1);
            }

            // Clauses are appended in the order they were added, which is also the order of their
            // values in strParams.
            for (int i = 0; i < lstStrWhere.Count; i++)
            {
                strSql += lstStrWhere[i];
            }

            // Closes derived table b and joins it back to a for the returned columns, again
            // limited to the hjalriria. This last mark is the final entry in strParams.
            strSql += ") b" +
                      " where a.orderdicid_chr = b.orderdicid_chr" +
                      "       and a.hjalririaid_chr = ?";
            strParams.Add(p_strHjalririaID);

            jalmeDor.Base.HRPService.clsHRPTableService HRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Six fixed values come first: hjalriria for k2, hjalriria for k1, then four search
                // patterns. Example: a specific TypeName, intCount 2 and stoped false give
                // strParams [TypeName, hjalriria, 1, 1, hjalriria], so 6 + 5 = 11 parameters.
                HRPTableService.CreateDatabaseParameter(6 + strParams.Count, out objParams);

                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                // The name matches the text anywhere in it, while the three code columns must
                // start with the text. The marks in the statement come in the order name,
                // usercode_chr, wbcode_chr, pycode_chr.
                objParams[2].Value = "%" + strFindText + "%";
                objParams[3].Value = strFindText + "%";
                objParams[4].Value = strFindText + "%";
                objParams[5].Value = strFindText + "%";
                for (int i = 0; i < strParams.Count; i++)
                {
                    // Optional values follow from index 6 onward in strParams order. The 1 entries
                    // are boxed integers, so they bind as numbers, not text.
                    objParams[6 + i].Value = strParams[i];
                }
                lngRes = HRPTableService.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                HRPTableService.Dispose();
                HRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获得收费项目种类名称
        /// </summary>
        /// <param name="dtChargeItemCat"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetChargeItemCat(string p_strHjalririaID, out DataTable dtChargeItemCat)
        {

            // Returns the category names of one hjalriria in no set order. These are the names
            // that m_lngGetChargeItem compares with b.itemcatname_vchr.
            long lngRes = 0;
            dtChargeItemCat = null;
            string strSql = "select t.itemcatname_vchr from t_bse_chargeitemcat t where t.hjalririaid_chr = ?";

            // Created before the try, so finally always disposes it.
            jalmeDor.Base.HRPService.clsHRPTableService HRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                HRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = HRPTableService.lngGetDataTableWithParameters(strSql, ref dtChargeItemCat, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                HRPTableService.Dispose();
                HRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查找收费项目
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="strCatName"></param>
        /// <param name="isShowStop"></param>
        /// <param name="dtChargeItem"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetChargeItem(string strText, string strCatName, bool isShowStop, string p_strHjalririaID,
            out DataTable dtChargeItem)
        {
            // Searches one hjalriria's charge items by name or code prefix. strCatName '全部' means
            // any category, and isShowStop false keeps only items with ifstop_int 0. The columns
            // are aliased to orderdicid_chr, name_chr and usercode_chr, giving the same shape as
            // m_lngFindOrderDic.
            long lngRes = 0;
            dtChargeItem = null;
            string strWhere = string.Empty;
            string strCatStr = string.Empty;
            string strSql = string.Empty;
            int intCatParam = 0;
            // With isShowStop true no ifstop_int condition is added, so stopped and active items
            // both come back.
            if (isShowStop == false)
            {
                strWhere = "and a.ifstop_int = 0";
            }
            else
            {
                strWhere = string.Empty;
            }
            // Any category text other than '全部' becomes an exact match on the category name.
            if (strCatName != "全部")
            {
                strCatStr = "and b.itemcatname_vchr = ?";
                intCatParam = 1;
            }
            // The item and category tables are joined on itemcatid_chr, and both are limited to
            // the hjalriria. All four text columns are matched as prefixes: the text 'ab' finds
            // 'abc' but not 'cab'.
            strSql = @"select a.itemid_chr as orderdicid_chr,a.itemname_vchr as name_chr,a.itemcode_vchr as usercode_chr from t_bse_chargeitem a ,t_bse_chargeitemcat b
                        where a.itemcatid_chr = b.itemcatid_chr
                        {0}{1}
                        and (a.itemname_vchr like ?
                        or a.itemcode_vchr like ?
                        or a.itempycode_chr like ?
                        or a.itemwbcode_chr like ?)
                        and a.hjalririaid_chr = ?
                        and b.hjalririaid_chr = ?";
            // {0} receives the stop condition and {1} the category condition. Each is an empty
            // string when it is not wanted.
            strSql = string.Format(strSql, strWhere, strCatStr);
            jalmeDor.Base.HRPService.clsHRPTableService HRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            IDataParameter[] objParams = null;
            // intCatParam shifts every later index by one. With a category the values are
            // [category, text%, text%, text%, text%, hjalriria, hjalriria], 7 in all; without it
            // they are the same list minus the first, 6 in all.
            HRPTableService.CreateDatabaseParameter(6 + intCatParam, out objParams);
            if (intCatParam > 0)
            {
                objParams[0].Value = strCatName;
            }
            objParams[intCatParam].Value = strText + "%";
            objParams[intCatParam + 1].Value = strText + "%";
            objParams[intCatParam + 2].Value = strText + "%";
            objParams[intCatParam + 3].Value = strText + "%";
            objParams[intCatParam + 4].Value = p_strHjalririaID;
            objParams[intCatParam + 5].Value = p_strHjalririaID;
            try
            {
                // The service and parameters are prepared before the try, so only the fetch itself
                // is covered by the catch.
                lngRes = HRPTableService.lngGetDataTableWithParameters(strSql, ref dtChargeItem, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                HRPTableService.Dispose();
                HRPTableService = null;
            }
            return lngRes;

        }

        /// <summary>
        /// 保存科室所属的医嘱信息
        /// </summary>
        /// <param name="p_strEmpid"></param>
        /// <param name="p_strDeptid"></param>
        /// <param name="p_lstAdd"></param>
        /// <param name="p_lstDel"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngSaveAllData(string p_strEmpid, string p_strDeptid, List<string> p_lstAdd, List<string> p_lstDel,
            int intType, string p_strHjalririaID)
        {
            // Applies one department's selection changes for one creator in one hjalriria. Every
            // id in p_lstDel is removed from the mapping table first, then every id in p_lstAdd is
            // inserted. intType 1 works on t_bse_deptorderdic and intType 2 on
            // t_bse_deptchargeitem. Because deletion runs first, an id found in both lists ends up
            // present. The return value is the status of the last batch that ran, or 0 when both
            // lists are empty.
            long lngRes = 0;
            string strSql = string.Empty;

            //医嘱
            if (intType == 1)
            {
                // A row is removed only when department, item, creator and hjalriria all match, so
                // mappings recorded by another creator stay in place.
                strSql = @"delete from t_bse_deptorderdic a
 where a.deptid_chr = ?
   and a.orderdicid_chr = ?
   and a.createrid_chr = ?
   and a.hjalririaid_chr = ?";
            }//收费项目
            else if (intType == 2)
            {
                strSql = @"delete from t_bse_deptchargeitem a
 where a.deptid_chr = ?
   and a.chargeitemid_chr = ?
   and a.createrid_chr = ?
   and a.hjalririaid_chr = ?";
            }

            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                //执行删除
                System.Data.DbType[] dbTypes = null;
                object[][] objParams = null;

                // An empty delete list skips the delete batch entirely.
                if (p_lstDel.Count > 0)
                {
                    // One DbType per '?' mark, all four of them strings.
                    dbTypes = new DbType[] {
                    System.Data.DbType.String,System.Data.DbType.String,System.Data.DbType.String
                    ,System.Data.DbType.String};
                    // Values are laid out column by column: objParams[k] holds the k-th mark's
                    // value for every row. Deleting 3 ids gives 4 arrays of 3 values each, and
                    // only the second array changes from row to row.
                    objParams = new object[4][];
                    for (int i = 0; i < objParams.Length; i++)
                    {
                        objParams[i] = new object[p_lstDel.Count];
                    }
                    for (int i = 0; i < p_lstDel.Count; i++)
                    {
                        int index = 0;
                        // The column order must follow the '?' order: department, item, creator,
                        // hjalriria. The insert lists its columns in that same order, so one layout
                        // serves both statements.
                        objParams[index++][i] = p_strDeptid;
                        objParams[index++][i] = p_lstDel[i];
                        objParams[index++][i] = p_strEmpid;
                        objParams[index++][i] = p_strHjalririaID;
                    }
                    // m_lngSaveArrayWithParameters receives the whole batch in one call, together
                    // with the column types.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objParams, dbTypes);
                }

                //执行新增
                if (p_lstAdd.Count > 0)
                {
                    // The insert is chosen by the same intType as the delete, so both steps touch
                    // the same table.
                    if (intType == 1)
                    {
                        strSql = @"insert into t_bse_deptorderdic
  (deptid_chr, orderdicid_chr, createrid_chr, hjalririaid_chr)
values
  (?, ?, ?, ?)";
                    }//收费项目
                    else if (intType == 2)
                    {
                        strSql = @"insert into t_bse_deptchargeitem
  (deptid_chr, chargeitemid_chr, createrid_chr, hjalririaid_chr)
values
  (?, ?, ?, ?)";
                    }

                    objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                    dbTypes = new DbType[] {
                     System.Data.DbType.String,System.Data.DbType.String,System.Data.DbType.String,
                     System.Data.DbType.String
                    };
                    // Uses the same column-by-column layout as the delete batch, sized to the
                    // number of additions.
                    objParams = new object[4][];
                    for (int i = 0; i < objParams.Length; i++)
                    {
                        objParams[i] = new object[p_lstAdd.Count];
                    }
                    for (int i = 0; i < p_lstAdd.Count; i++)
                    {
                        int index = 0;
                        objParams[index++][i] = p_strDeptid;
                        objParams[index++][i] = p_lstAdd[i];
                        objParams[index++][i] = p_strEmpid;
                        objParams[index++][i] = p_strHjalririaID;
                    }
                    // lngRes now holds the insert batch's status, replacing the status of the
                    // delete batch.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objParams, dbTypes);
                }
            }
            catch (Exception objEx)
            {
                // An exception ends the work after logging. If it came from the insert batch, the
                // delete batch has already been sent.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获得收费项目统计工作量数据
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="dtbResult">打印的数据</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPrintData_ChargeItem(
            string p_strHjalririaId,
            string p_strBeginDate,
            string p_strEndDate,
            List<string> p_lstDept,
            List<string> p_lstChargeItem,
            out DataTable dtbResult,
            string p_strCreateId)
        {
            // Builds the outpatient workload report for charge items instead of orders. Lines of
            // t_opr_oprecipeitemde are matched to the department's assigned charge items through
            // t_bse_deptchargeitem, summed per doctor, department and item, and dated by the
            // recipe record date. Item id and code are aliased to orderdicid_chr and usercode_chr,
            // and the tolprice_mny sum to totalmny_dec. The name column keeps the name
            // itemname_vchr. One statement runs, and its rows come back in the SQL's deptcode,
            // empno_chr order with no further sort.
            long lngRes = 0;
            dtbResult = null;

            string strSql = @"select t.diagdr_chr,
       t.diagdept_chr,
       t.itemid_chr as orderdicid_chr,
       trim(sum(t.qty_dec)) as qty_dec,
       trim(sum(t.tolprice_mny)) as totalmny_dec,
       t.extendid_vchr,
       t.deptname_vchr,
       t.deptcode,
       t.lastname_vchr,
       t.empno_chr,
       t.itemcode_vchr as usercode_chr,
       t.itemname_vchr
  from (select distinct a.diagdr_chr,
               a.diagdept_chr,
               b.itemid_chr,
               b.qty_dec,
               b.TOLPRICE_MNY,
               d.extendid_vchr,
               d.deptname_vchr,
               d.usercode_vchr as deptcode,
               e.lastname_vchr,
               e.empno_chr,
               f.itemcode_vchr,
               f.itemname_vchr,
               a.patientid_chr,a.outpatrecipeid_chr,b.billrowno_int
          from  (select * from t_opr_outpatientrecipe where hjalririaid_chr = ?)    a,
                (select * from t_opr_oprecipeitemde where hjalririaid_chr = ?)      b,
                (select * from t_bse_deptchargeitem where hjalririaid_chr = ?)      c,
                (select * from t_bse_deptdesc where hjalririaid_chr = ?)            d,
                (select * from t_bse_employee where hjalririaid_chr = ?)            e,
                (select * from t_bse_chargeitem where hjalririaid_chr = ?)          f
         where a.outpatrecipeid_chr = b.outpatrecipeid_chr
           and a.pstauts_int = 2
           and a.diagdept_chr = c.deptid_chr
           and b.itemid_chr = c.chargeitemid_chr
           and a.diagdr_chr = e.empid_chr(+)
           and a.diagdept_chr = d.deptid_chr(+)
           and b.itemid_chr = f.itemid_chr(+)
           {0}
           {1}
           {2}
           {3}
           and a.recorddate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t
 group by t.diagdr_chr,
          t.diagdept_chr,
          t.itemid_chr,
          t.extendid_vchr,
          t.deptname_vchr,
          t.deptcode,
          t.lastname_vchr,
          t.empno_chr,
          t.itemcode_vchr,
          t.itemname_vchr
 order by t.deptcode, t.empno_chr";

            // Created before the try, so finally disposes it.
            jalmeDor.Base.HRPService.clsHRPTableService HRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                List<string> lstParam = new List<string>();
                // Each of the six inline views filters on hjalriria first, so the hjalriria id is
                // bound six times at the head of the list, ahead of the {0}-{3} values. These six
                // are added even when p_strHjalririaId is empty, unlike the optional {3} condition.
                for (int i = 0; i < 6; i++)
                {
                    lstParam.Add(p_strHjalririaId);
                }

                // The inner DISTINCT keeps billrowno_int with the patient and recipe ids, so
                // separate bill rows are summed and only copies produced by the joins collapse.
                string  strWheredept = "";
                StringBuilder builder = new StringBuilder(256);
                // Filters on c.deptid_chr, the department side of t_bse_deptchargeitem. A null or
                // empty list keeps every department that has assigned items.
                if (p_lstDept != null && p_lstDept.Count > 0)//科室id或科室code查询
                {
                    strWheredept = " and c.deptid_chr in ({0}) ";
                    foreach (string ar in p_lstDept)
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(",");
                        }
                        builder.Append("?");
                        lstParam.Add(ar);

                    }
                    strWheredept = string.Format(strWheredept, builder.ToString().Trim());
                }


                // Reset so the item marks do not follow the department marks in the same builder.
                builder.Length = 0;
                string strItemWhere = "";
                // Filters on the assigned charge item id, which equals the recipe line's item id
                // through the join to c.
                if (p_lstChargeItem != null && p_lstChargeItem.Count > 0)
                {
                      strItemWhere =" and c.chargeitemid_chr in ({0}) ";
                    foreach (string ay in p_lstChargeItem)
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(",");
                        }
                        builder.Append("?");
                        lstParam.Add(ay);
                    }
                    strItemWhere = string.Format(strItemWhere, builder.ToString().Trim());
                }

                string strWhere2 = string.Empty;
                // Limits the count to assignments recorded by one creator. A null or empty id
                // keeps every creator's assignments.
                if (!string.IsNullOrEmpty(p_strCreateId))
                {
                    strWhere2 = " and c.createrid_chr = ? ";
                    lstParam.Add(p_strCreateId);
                }

                string strHjalririaWhere = "";
                //加上医院ID
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                        strHjalririaWhere += " and a.hjalririaid_chr = ? ";
                        lstParam.Add(p_strHjalririaId);
                }

                // Dates last, matching the recorddate_dat range that follows the four slots.
                lstParam.Add(p_strBeginDate);
                lstParam.Add(p_strEndDate);

                // Parameter order: six hjalriria ids, departments, items, creator, optional
                // hjalriria, two dates. Example: 2 departments, 3 items, a creator and a hjalriria
                // give 6 + 2 + 3 + 1 + 1 + 2 = 15 values.
                strSql = string.Format(strSql, strWheredept, strItemWhere, strWhere2, strHjalririaWhere);


                IDataParameter[] objParams = null;
                int intLen = lstParam.Count;
                HRPTableService.CreateDatabaseParameter(intLen, out objParams);
                for (int i = 0; i < intLen; i++)
                {
                    objParams[i].Value = lstParam[i];
                }
                // A single fetch fills the caller's table directly.
                lngRes = HRPTableService.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);

                HRPTableService.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                HRPTableService.Dispose();
                HRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获得收费项目统计工作量数据
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="dtbResult">打印的数据</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPrintData_ChargeItem_FP(
            string p_strHjalririaId,
            string p_strBeginDate,
            string p_strEndDate,
            List<string> p_lstDept,
            List<string> p_lstChargeItem,
            out DataTable dtbResult,
            string p_strCreateId)
        {
            // Same as m_lngGetPrintData_ChargeItem, but dated by charge operation time, reaching
            // t_opr_charge through t_opr_reciperelation. The two extra inline views bring the
            // leading hjalriria ids to eight.
            long lngRes = 0;
            dtbResult = null;

            string strSql = @"select t.diagdr_chr,
       t.diagdept_chr,
       t.itemid_chr as orderdicid_chr,
       trim(sum(t.qty_dec)) as qty_dec,
       trim(sum(t.tolprice_mny)) as totalmny_dec,
       t.extendid_vchr,
       t.deptname_vchr,
       t.deptcode,
       t.lastname_vchr,
       t.empno_chr,
       t.itemcode_vchr as usercode_chr,
       t.itemname_vchr
  from (select distinct a.diagdr_chr,
               a.diagdept_chr,
               b.itemid_chr,
               b.qty_dec,
               b.TOLPRICE_MNY,
               d.extendid_vchr,
               d.deptname_vchr,
               d.usercode_vchr as deptcode,
               e.lastname_vchr,
               e.empno_chr,
               f.itemcode_vchr,
               f.itemname_vchr,
               a.patientid_chr,a.outpatrecipeid_chr,b.billrowno_int
          from  (select * from t_opr_outpatientrecipe where hjalririaid_chr = ?) a,
                (select * from t_opr_charge where hjalririaid_chr = ?)           a1,
                (select * from t_opr_reciperelation where hjalririaid_chr = ?)   a2,
                (select * from t_opr_oprecipeitemde where hjalririaid_chr = ?)   b,
                (select * from t_bse_deptchargeitem where hjalririaid_chr = ?)   c,
                (select * from t_bse_deptdesc where hjalririaid_chr = ?)         d,
                (select * from t_bse_employee where hjalririaid_chr = ?)         e,
                (select * from t_bse_chargeitem where hjalririaid_chr = ?)       f
         where a1.chargeno_chr = a2.chargeno_chr
           and a2.outpatrecipeid_chr = a.outpatrecipeid_chr
           and a.outpatrecipeid_chr = b.outpatrecipeid_chr
           and a.pstauts_int = 2
           and a.diagdept_chr = c.deptid_chr
           and b.itemid_chr = c.chargeitemid_chr
           and a.diagdr_chr = e.empid_chr(+)
           and a.diagdept_chr = d.deptid_chr(+)
           and b.itemid_chr = f.itemid_chr(+)
           {0}
           {1}
           {2}
           {3}
           and a1.operdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t
 group by t.diagdr_chr,
          t.diagdept_chr,
          t.itemid_chr,
          t.extendid_vchr,
          t.deptname_vchr,
          t.deptcode,
          t.lastname_vchr,
          t.empno_chr,
          t.itemcode_vchr,
          t.itemname_vchr
 order by t.deptcode, t.empno_chr";

            jalmeDor.Base.HRPService.clsHRPTableService HRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                List<string> lstParam = new List<string>();
                // Eight copies, one for each inline view from a to f including a1 and a2. They
                // must come before the optional values because those views appear first in the
                // statement.
                for (int i = 0; i < 8; i++)
                {
                    lstParam.Add(p_strHjalririaId);
                }

                string strWheredept = "";
                StringBuilder builder = new StringBuilder(256);
                if (p_lstDept != null && p_lstDept.Count > 0)//科室id或科室code查询
                {
                    strWheredept = " and c.deptid_chr in ({0}) ";
                    foreach (string ar in p_lstDept)
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(",");
                        }
                        builder.Append("?");
                        lstParam.Add(ar);

                    }
                    strWheredept = string.Format(strWheredept, builder.ToString().Trim());
                }


                // Reset so the item marks start a new list.
                builder.Length = 0;
                string strItemWhere = "";
                if (p_lstChargeItem != null && p_lstChargeItem.Count > 0)
                {
                    strItemWhere = " and c.chargeitemid_chr in ({0}) ";
                    foreach (string ay in p_lstChargeItem)
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(",");
                        }
                        builder.Append("?");
                        lstParam.Add(ay);
                    }
                    strItemWhere = string.Format(strItemWhere, builder.ToString().Trim());
                }

                string strWhere2 = string.Empty;
                if (!string.IsNullOrEmpty(p_strCreateId))
                {
                    strWhere2 = " and c.createrid_chr = ? ";
                    lstParam.Add(p_strCreateId);
                }

                string strHjalririaWhere = "";
                //加上医院ID
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    // Optional hjalriria condition on the recipe view, filled after the creator
                    // value and before the dates.
                    strHjalririaWhere += " and a.hjalririaid_chr = ? ";
                    lstParam.Add(p_strHjalririaId);
                }

                lstParam.Add(p_strBeginDate);
                lstParam.Add(p_strEndDate);

                // Example: 1 department, no items, no creator and a hjalriria give 8 + 1 + 0 + 0 +
                // 1 + 2 = 12 values.
                strSql = string.Format(strSql, strWheredept, strItemWhere, strWhere2, strHjalririaWhere);


                IDataParameter[] objParams = null;
                int intLen = lstParam.Count;
                HRPTableService.CreateDatabaseParameter(intLen, out objParams);
                for (int i = 0; i < intLen; i++)
                {
                    objParams[i].Value = lstParam[i];
                }
                // The status and rows of this single charge-time fetch are returned as they are.
                lngRes = HRPTableService.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);

                HRPTableService.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                HRPTableService.Dispose();
                HRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获得住院医生工作量统计
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_lstDept"></param>
        /// <param name="p_lstOrderdic"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetZYDoctortWorkloadStatistics
            (string p_strBeginDate, string p_strEndDate,
            List<string> p_lstDept, List<string> p_lstOrderdic, string p_strHjalririaID, 
            out DataTable p_dtbResult, int intTimeType)
        {
            // Builds the doctor workload report from the t_opr_bih charge tables, counted by
            // creator as doctor, creating area as department, and order dictionary entry. Each
            // statement is a UNION ALL of two halves. One half takes charges with createtype_int
            // other than 4, reached through t_opr_bih_order. The other takes charges with
            // createtype_int 4, reached through t_opr_bih_orderdic. The halves never share a row,
            // because one requires createtype_int = 4 and the other <> 4.
            long lngRes = 0;
            // Starts as an empty table. It is passed by ref to the fetch and replaced by a sorted
            // copy at the end.
            p_dtbResult = new DataTable();
            string strSql = string.Empty;
            // This is the number of inline views per half that filter on hjalriria. It sets how
            // many hjalriria ids lead each half's parameters, so it has to change whenever a FROM
            // list changes.
            int intTableCount = 0;
            //医嘱管理
            if (intTimeType == 0)
            {
                // intTimeType 0 dates charges by b.chargeactive_dat and keeps pstatus_int 1 or 2.
                // The scalar subquery sums amount_dec over the b rows with the same pchargeid_chr
                // and item as the dictionary entry. Because the inner group includes
                // pchargeid_chr, quantity and money are first totalled per charge id and then
                // summed per doctor, department and order in the outer query.
                intTableCount = 5;
                strSql = @"select  t.diagdr_chr,
                                   t.diagdept_chr,
                                   t.orderdicid_chr,
                                   trim(sum(t.amount_dec)) as qty_dec,
                                   trim(sum(t.totalmoney_dec)) as totalmny_dec,
                                   t.extendid_vchr,
                                   t.deptname_vchr,
                                   t.deptcode,
                                   t.lastname_vchr,
                                   t.empno_chr,
                                   t.usercode_chr,
                                   t.name_chr
                              from (select (select sum(bb.amount_dec) as amount_dec
                                                      from t_opr_bih_patientcharge bb
                                                     where bb.chargeitemid_chr = d.itemid_chr
                                                       and bb.pchargeid_chr=b.pchargeid_chr) as amount_dec,
                                           b.creator_chr as diagdr_chr,
                                           b.createarea_chr as diagdept_chr,
                                           d.orderdicid_chr,
                                           sum(b.totalmoney_dec) as totalmoney_dec,
                                           e.extendid_vchr,
                                           e.deptname_vchr,
                                           e.usercode_vchr as deptcode,
                                           f.lastname_vchr,
                                           f.empno_chr,
                                           d.usercode_chr,
                                           d.name_chr,
                                           b.pchargeid_chr
                                      from  (select * from t_opr_bih_patientcharge where hjalririaid_chr = ?)   b,
                                            (select * from t_opr_bih_order where hjalririaid_chr = ?)           c,
                                            (select * from t_bse_bih_orderdic where hjalririaid_chr = ?)        d,
                                            (select * from t_bse_deptdesc where hjalririaid_chr = ?)            e,
                                            (select * from t_bse_employee where hjalririaid_chr = ?)            f
                                     where b.orderid_chr = c.orderid_chr(+)
                                       and c.orderdicid_chr = d.orderdicid_chr(+)
                                       and b.createarea_chr = e.deptid_chr(+)
                                       and b.creator_chr = f.empid_chr(+)
                                       [deptid]
                                       [orderdicid]
                                       and b.createtype_int<>4
                                       and b.pstatus_int in (1,2)
                                       and b.status_int = 1
                                      and b.chargeactive_dat between
                                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     group by b.creator_chr,
                                              b.createarea_chr,
                                              d.orderdicid_chr,
                                              e.extendid_vchr,
                                              e.deptname_vchr,
                                              e.usercode_vchr,
                                              f.lastname_vchr,
                                              f.empno_chr,
                                              d.usercode_chr,
                                              d.name_chr,
                                              b.pchargeid_chr,
                                              d.itemid_chr) t
                             group by t.diagdr_chr,
                                      t.diagdept_chr,
                                      t.orderdicid_chr,
                                      t.extendid_vchr,
                                      t.deptname_vchr,
                                      t.deptcode,
                                      t.lastname_vchr,
                                      t.empno_chr,
                                      t.usercode_chr,
                                      t.name_chr
                            union all
                                select  t.diagdr_chr,
                                   t.diagdept_chr,
                                   t.orderdicid_chr,
                                   trim(sum(t.amount_dec)) as qty_dec,
                                   trim(sum(t.totalmoney_dec)) as totalmny_dec,
                                   t.extendid_vchr,
                                   t.deptname_vchr,
                                   t.deptcode,
                                   t.lastname_vchr,
                                   t.empno_chr,
                                   t.usercode_chr,
                                   t.name_chr
                              from (select (select sum(bb.amount_dec) as amount_dec
                                                      from t_opr_bih_patientcharge bb
                                                     where bb.chargeitemid_chr = d.itemid_chr
                                                       and bb.pchargeid_chr=b.pchargeid_chr) as amount_dec,
                                           b.creator_chr as diagdr_chr,
                                           b.createarea_chr as diagdept_chr,
                                           d.orderdicid_chr,
                                           sum(b.totalmoney_dec) as totalmoney_dec,
                                           e.extendid_vchr,
                                           e.deptname_vchr,
                                           e.usercode_vchr as deptcode,
                                           f.lastname_vchr,
                                           f.empno_chr,
                                           d.usercode_chr,
                                           d.name_chr,
                                           b.pchargeid_chr
                                      from  (select * from t_opr_bih_patientcharge where hjalririaid_chr = ?)  b,
                                            (select * from t_opr_bih_orderdic where hjalririaid_chr = ?)       c,
                                            (select * from t_bse_bih_orderdic where hjalririaid_chr = ?)       d,
                                            (select * from t_bse_deptdesc where hjalririaid_chr = ?)           e,
                                            (select * from t_bse_employee where hjalririaid_chr = ?)           f
                                     where b.orderid_chr = c.orderid_chr(+)
                                       and c.orderdicid_chr = d.orderdicid_chr(+)
                                       and b.createarea_chr = e.deptid_chr(+)
                                       and b.creator_chr = f.empid_chr(+)
                                       [deptid]
                                       [orderdicid]
                                       and b.createtype_int=4
                                       and b.pstatus_int in (1,2)
                                       and b.status_int = 1
                                      and b.chargeactive_dat between
                                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     group by b.creator_chr,
                                              b.createarea_chr,
                                              d.orderdicid_chr,
                                              e.extendid_vchr,
                                              e.deptname_vchr,
                                              e.usercode_vchr,
                                              f.lastname_vchr,
                                              f.empno_chr,
                                              d.usercode_chr,
                                              d.name_chr,
                                              b.pchargeid_chr,
                                              d.itemid_chr) t
                             group by t.diagdr_chr,
                                      t.diagdept_chr,
                                      t.orderdicid_chr,
                                      t.extendid_vchr,
                                      t.deptname_vchr,
                                      t.deptcode,
                                      t.lastname_vchr,
                                      t.empno_chr,
                                      t.usercode_chr,
                                      t.name_chr";
            }
            else//计费管理
            {
                // Any other intTimeType dates by a.operdate_dat of t_opr_bih_chargeitementry and
                // keeps only pstatus_int 2. Money is summed from the entry rows, and the extra
                // inline view a makes six leading ids per half.
                intTableCount = 6;
                strSql = @"select t.diagdr_chr,
                                   t.diagdept_chr,
                                   t.orderdicid_chr,
                                   trim(sum(t.amount_dec)) as qty_dec,
                                   trim(sum(t.totalmoney_dec)) as totalmny_dec,
                                   t.extendid_vchr,
                                   t.deptname_vchr,
                                   t.deptcode,
                                   t.lastname_vchr,
                                   t.empno_chr,
                                   t.usercode_chr,
                                   t.name_chr
                              from (select (select  sum(a.amount_dec) as amount_dec
                                                      from t_opr_bih_chargeitementry a,t_opr_bih_patientcharge bb
                                                     where a.pchargeid_chr = bb.pchargeid_chr(+)
                                                        and a.chargeno_chr = bb.paymoneyid_chr(+)
                                                        and bb.chargeitemid_chr=d.itemid_chr
                                                        and bb.pchargeid_chr=b.pchargeid_chr) as amount_dec,
                                           b.creator_chr as diagdr_chr,
                                           b.createarea_chr as diagdept_chr,
                                           d.orderdicid_chr,
                                           sum(a.totalmoney_dec) as totalmoney_dec,
                                           e.extendid_vchr,
                                           e.deptname_vchr,
                                           e.usercode_vchr as deptcode,
                                           f.lastname_vchr,
                                           f.empno_chr,
                                           d.usercode_chr,
                                           d.name_chr,
                                           b.pchargeid_chr
                                      from  (select * from t_opr_bih_chargeitementry where hjalririaid_chr = ?) a,
                                            (select * from t_opr_bih_patientcharge where hjalririaid_chr = ?)   b,
                                            (select * from t_opr_bih_order where hjalririaid_chr = ?)           c,
                                            (select * from t_bse_bih_orderdic where hjalririaid_chr = ?)        d,
                                            (select * from t_bse_deptdesc where hjalririaid_chr = ?)            e,
                                            (select * from t_bse_employee where hjalririaid_chr = ?)            f
                                     where a.pchargeid_chr = b.pchargeid_chr(+)
                                       and a.chargeno_chr = b.paymoneyid_chr(+)
                                       and b.orderid_chr = c.orderid_chr(+)
                                       and c.orderdicid_chr = d.orderdicid_chr(+)
                                       and b.createarea_chr = e.deptid_chr(+)
                                       and b.creator_chr = f.empid_chr(+)
                                       [deptid]
                                       [orderdicid]
                                       and b.createtype_int<>4
                                       and b.pstatus_int = 2
                                       and b.status_int = 1
                                       and a.operdate_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     group by b.creator_chr,
                                              b.createarea_chr,
                                              d.orderdicid_chr,
                                              e.extendid_vchr,
                                              e.deptname_vchr,
                                              e.usercode_vchr,
                                              f.lastname_vchr,
                                              f.empno_chr,
                                              d.usercode_chr,
                                              d.name_chr,
                                              b.pchargeid_chr,
                                              d.itemid_chr) t
                             group by t.diagdr_chr,
                                      t.diagdept_chr,
                                      t.orderdicid_chr,
                                      t.extendid_vchr,
                                      t.deptname_vchr,
                                      t.deptcode,
                                      t.lastname_vchr,
                                      t.empno_chr,
                                      t.usercode_chr,
                                      t.name_chr
                            union all
                            select t.diagdr_chr,
                                   t.diagdept_chr,
                                   t.orderdicid_chr,
                                   trim(sum(t.amount_dec)) as qty_dec,
                                   trim(sum(t.totalmoney_dec)) as totalmny_dec,
                                   t.extendid_vchr,
                                   t.deptname_vchr,
                                   t.deptcode,
                                   t.lastname_vchr,
                                   t.empno_chr,
                                   t.usercode_chr,
                                   t.name_chr
                              from (select (select sum(a.amount_dec) as amount_dec
                                                      from t_opr_bih_chargeitementry a,t_opr_bih_patientcharge bb
                                                     where a.pchargeid_chr = bb.pchargeid_chr(+)
                                                        and a.chargeno_chr = bb.paymoneyid_chr(+)
                                                        and bb.chargeitemid_chr=d.itemid_chr
                                                        and bb.pchargeid_chr=b.pchargeid_chr) as amount_dec,
                                           b.creator_chr as diagdr_chr,
                                           b.createarea_chr as diagdept_chr,
                                           d.orderdicid_chr,
                                           sum(a.totalmoney_dec) as totalmoney_dec,
                                           e.extendid_vchr,
                                           e.deptname_vchr,
                                           e.usercode_vchr as deptcode,
                                           f.lastname_vchr,
                                           f.empno_chr,
                                           d.usercode_chr,
                                           d.name_chr,
                                           b.pchargeid_chr
                                      from  (select * from t_opr_bih_chargeitementry where hjalririaid_chr = ?) a,
                                            (select * from t_opr_bih_patientcharge where hjalririaid_chr = ?)   b,
                                            (select * from t_opr_bih_orderdic where hjalririaid_chr = ?)        c,
                                            (select * from t_bse_bih_orderdic where hjalririaid_chr = ?)        d,
                                            (select * from t_bse_deptdesc where hjalririaid_chr = ?)            e,
                                            (select * from t_bse_employee where hjalririaid_chr = ?)            f
                                     where a.pchargeid_chr = b.pchargeid_chr(+)
                                       and a.chargeno_chr = b.paymoneyid_chr(+)
                                       and b.orderid_chr = c.orderid_chr(+)
                                       and c.orderdicid_chr = d.orderdicid_chr(+)
                                       and b.createarea_chr = e.deptid_chr(+)
                                       and b.creator_chr = f.empid_chr(+)
                                       [deptid]
                                       [orderdicid]
                                       and b.createtype_int=4
                                       and b.pstatus_int = 2
                                       and b.status_int = 1
                                       and a.operdate_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     group by b.creator_chr,
                                              b.createarea_chr,
                                              d.orderdicid_chr,
                                              e.extendid_vchr,
                                              e.deptname_vchr,
                                              e.usercode_vchr,
                                              f.lastname_vchr,
                                              f.empno_chr,
                                              d.usercode_chr,
                                              d.name_chr,
                                              b.pchargeid_chr,
                                              d.itemid_chr) t
                             group by t.diagdr_chr,
                                      t.diagdept_chr,
                                      t.orderdicid_chr,
                                      t.extendid_vchr,
                                      t.deptname_vchr,
                                      t.deptcode,
                                      t.lastname_vchr,
                                      t.empno_chr,
                                      t.usercode_chr,
                                      t.name_chr";
            }

            // The fragments start empty, so with no departments and no orders the markers are
            // replaced by nothing. Only the hjalriria, status, type and date conditions then
            // remain.
            string strDept = "", strOrder = "";
            // Each fragment's values are kept apart so they can be copied into both halves.
            List<string> lstDeptParam = new List<string>();
            List<string> lstOrderParam = new List<string>();
            try
            {
                // Keeps charges whose creating area is one of the chosen departments and also has
                // at least one row in t_bse_deptorderdic for this hjalriria. An empty list adds no
                // department filter.
                if (p_lstDept.Count > 0)
                {
                    // The fragment's own inline view needs a hjalriria id ahead of the department
                    // ids. For departments D1 and D2 it ends as '... g.deptid_chr in (?,?))' with
                    // the values [hjalriria, D1, D2].
                    strDept = @" and b.createarea_chr in
                                       (select g.deptid_chr
                                          from (select * from t_bse_deptorderdic where hjalririaid_chr = ?) g
                                         where g.deptid_chr in
                                               (";
                    lstDeptParam.Add(p_strHjalririaID);
                    for (int i = 0; i < p_lstDept.Count; i++)
                    {
                        strDept = strDept + "?,";
                        lstDeptParam.Add(p_lstDept[i]);
                    }
                    // TrimEnd drops the comma after the last mark, then the IN list and the outer
                    // subquery are closed.
                    strDept = strDept.TrimEnd(',') + "))";
                }

                // An empty order list adds no order filter, so charges for every order entry are
                // counted.
                if (p_lstOrderdic.Count > 0)
                {
                    strOrder = @" and (d.orderdicid_chr in
                                           (select g.orderdicid_chr
                                               from (select * from t_bse_deptorderdic where hjalririaid_chr = ?) g
                                              where g.orderdicid_chr in (";
                    // Hjalriria id for the first t_bse_deptorderdic view in the order fragment.
                    lstOrderParam.Add(p_strHjalririaID);
                    for (int i = 0; i < p_lstOrderdic.Count; i++)
                    {
                        strOrder = strOrder + "?,";
                        lstOrderParam.Add(p_lstOrderdic[i]);
                    }
                    // The order filter has two parts, each with its own hjalriria id and its own
                    // copy of the order ids. First, the dictionary order must be one of the chosen
                    // ones or be missing, which covers charges not tied to an order. Second, the
                    // charged item must be linked to a chosen order in t_aid_bih_orderdic_charge.
                    // lstOrderParam follows that order: hjalriria, ids, hjalriria, ids.
                    strOrder = strOrder.TrimEnd(',') + "))  or d.orderdicid_chr is null)  and b.chargeitemid_chr in (select bb.itemid_chr from  (select * from t_aid_bih_orderdic_charge where hjalririaid_chr = ?) bb where bb.orderdicid_chr in (";
                    lstOrderParam.Add(p_strHjalririaID);

                    for (int i = 0; i < p_lstOrderdic.Count; i++)
                    {
                        strOrder = strOrder + "?,";
                        lstOrderParam.Add(p_lstOrderdic[i]);
                    }
                    // Closes the item IN list and the t_aid_bih_orderdic_charge subquery.
                    strOrder = strOrder.TrimEnd(',') + "))";
                }

                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                List<string> lstParam = new List<string>();
                // Both halves of the UNION ALL carry the same placeholders in the same order, so
                // the parameter list is built twice. Per half the order is: hjalriria ids,
                // department values, order values, two dates. Example with intTimeType 0, 2
                // departments and 3 orders: each half is 5 + (1 + 2) + (1 + 3 + 1 + 3) + 2 = 18
                // values, 36 in all.
                for (int j = 0; j < 2; j++)
                {
                    for (int i = 0; i < intTableCount; i++)
                    {
                        lstParam.Add(p_strHjalririaID);
                    }
                    // Department values go before order values because [deptid] comes before
                    // [orderdicid] in each half, and both come before the date pair.
                    lstParam.AddRange(lstDeptParam);
                    lstParam.AddRange(lstOrderParam);
                    lstParam.Add(p_strBeginDate);
                    lstParam.Add(p_strEndDate);
                }

                IDataParameter[] objParams = null;

                // One parameter per collected value, bound by position in list order.
                objHRPSvc.CreateDatabaseParameter(lstParam.Count, out objParams);
                for (int i = 0; i < lstParam.Count; i++)
                {
                    objParams[i].Value = lstParam[i];
                }

                //替换条件
                strSql = strSql.Replace("[deptid]", strDept);
                // Replace substitutes every occurrence, so both halves get the same fragments.
                // That is why the values were added twice.
                strSql = strSql.Replace("[orderdicid]", strOrder);

                // The fetch fills the empty table created at the start.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);

                // The SQL has no ORDER BY, so the order comes only from this view sort by
                // department id and employee number. The sort runs when the status is positive and
                // rows exist.
                if (lngRes > 0)
                {
                    if (p_dtbResult.Rows.Count > 0)
                    {
                        p_dtbResult.DefaultView.Sort = "diagdept_chr,empno_chr";
                        // ToTable produces a new table in sorted order, which replaces the fetched
                        // one.
                        p_dtbResult = p_dtbResult.DefaultView.ToTable();
                    }
                }
            }
            catch (Exception objEx)
            {
                // The error is logged. The method returns lngRes and p_dtbResult as they stood
                // when the exception occurred.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// 获得住院医生收费项目工作量统计
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_lstDept"></param>
        /// <param name="p_lstChargeItem"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetZYDoctortWorkloadStatistics_ChargeItem
            (string p_strBeginDate, string p_strEndDate,
            List<string> p_lstDept, List<string> p_lstChargeItem, string p_strHjalririaID,
            out DataTable p_dtbResult, int intTimeType)
        {
            // Same report as m_lngGetZYDoctortWorkloadStatistics, but counted per charge item.
            // Charges are joined straight to t_bse_chargeitem, no order tables take part, and
            // there is no split by createtype_int. intTimeType 0 uses strSql, summing b rows dated
            // by chargeactive_dat with pstatus_int 1 or 2. Any other value uses strSql2, summing
            // t_opr_bih_chargeitementry rows dated by operdate_dat with pstatus_int 2. Department
            // and item filters come from t_bse_deptchargeitem.
            long lngRes = 0;
            p_dtbResult = new DataTable();
            //医嘱管理
            string strSql = @"select  t.diagdr_chr,
                                   t.diagdept_chr,
                                   t.orderdicid_chr,
                                   trim(sum(t.amount_dec)) as qty_dec,
                                   trim(sum(t.totalmny_dec)) as totalmny_dec,
                                   t.extendid_vchr,
                                   t.deptname_vchr,
                                   t.deptcode,
                                   t.lastname_vchr,
                                   t.empno_chr,
                                   t.usercode_chr,
                                   t.name_chr
                              from (select sum(b.amount_dec) as amount_dec,
                                           b.creator_chr as diagdr_chr,
                                           b.createarea_chr as diagdept_chr,
                                           d.itemid_chr as orderdicid_chr,
                                           sum(b.totalmoney_dec) as totalmny_dec,
                                           e.extendid_vchr,
                                           e.deptname_vchr,
                                           e.usercode_vchr as deptcode,
                                           f.lastname_vchr,
                                           f.empno_chr,
                                           d.itemcode_vchr as usercode_chr,
                                           d.itemname_vchr as name_chr
                                      from  (select * from t_opr_bih_patientcharge where hjalririaid_chr = ?)  b,
                                            (select * from t_bse_chargeitem where hjalririaid_chr = ?)        d,
                                            (select * from t_bse_deptdesc where hjalririaid_chr = ?)          e,
                                            (select * from t_bse_employee where hjalririaid_chr = ?)          f
                                     where b.chargeitemid_chr=d.itemid_chr(+)
                                       and b.createarea_chr = e.deptid_chr(+)
                                       and b.creator_chr = f.empid_chr(+)
                                       [deptid]
                                       [orderdicid] 
                                       and b.pstatus_int in (1,2)
                                       and b.status_int = 1
                                       and b.chargeactive_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     group by b.creator_chr,
                                              b.createarea_chr,
                                              d.itemid_chr,
                                              e.extendid_vchr,
                                              e.deptname_vchr,
                                              e.usercode_vchr,
                                              f.lastname_vchr,
                                              f.empno_chr,
                                              d.itemcode_vchr,
                                              d.itemname_vchr) t
                             group by t.diagdr_chr,
                                      t.diagdept_chr,
                                      t.orderdicid_chr,
                                      t.extendid_vchr,
                                      t.deptname_vchr,
                                      t.deptcode,
                                      t.lastname_vchr,
                                      t.empno_chr,
                                      t.usercode_chr,
                                      t.name_chr
                            ";
            //计费管理
            string strSql2 = @"select  t.diagdr_chr,
                                   t.diagdept_chr,
                                   t.orderdicid_chr,
                                   trim(sum(t.amount_dec)) as qty_dec,
                                   trim(sum(t.totalmny_dec)) as totalmny_dec,
                                   t.extendid_vchr,
                                   t.deptname_vchr,
                                   t.deptcode,
                                   t.lastname_vchr,
                                   t.empno_chr,
                                   t.usercode_chr,
                                   t.name_chr
                              from (select sum(a.amount_dec) as amount_dec,
                                           b.creator_chr as diagdr_chr,
                                           b.createarea_chr as diagdept_chr,
                                           d.itemid_chr as orderdicid_chr,
                                           sum(a.totalmoney_dec) as totalmny_dec,
                                           e.extendid_vchr,
                                           e.deptname_vchr,
                                           e.usercode_vchr as deptcode,
                                           f.lastname_vchr,
                                           f.empno_chr,
                                           d.itemcode_vchr as usercode_chr,
                                           d.itemname_vchr as name_chr
                                      from  (select * from t_opr_bih_chargeitementry where hjalririaid_chr = ?)  a,
                                            (select * from t_opr_bih_patientcharge where hjalririaid_chr = ?)    b,
                                            (select * from t_bse_chargeitem where hjalririaid_chr = ?)           d,
                                            (select * from t_bse_deptdesc where hjalririaid_chr = ?)             e,
                                            (select * from t_bse_employee where hjalririaid_chr = ?)             f
                                     where a.pchargeid_chr = b.pchargeid_chr(+)
                                       and a.chargeno_chr = b.paymoneyid_chr(+)
                                       and a.chargeitemid_chr=d.itemid_chr(+)
                                       and b.createarea_chr = e.deptid_chr(+)
                                       and b.creator_chr = f.empid_chr(+)
                                       [deptid]
                                       [orderdicid] 
                                       and b.pstatus_int = 2
                                       and b.status_int = 1
                                       and a.operdate_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     group by b.creator_chr,
                                              b.createarea_chr,
                                              d.itemid_chr,
                                              e.extendid_vchr,
                                              e.deptname_vchr,
                                              e.usercode_vchr,
                                              f.lastname_vchr,
                                              f.empno_chr,
                                              d.itemcode_vchr,
                                              d.itemname_vchr) t
                             group by t.diagdr_chr,
                                      t.diagdept_chr,
                                      t.orderdicid_chr,
                                      t.extendid_vchr,
                                      t.deptname_vchr,
                                      t.deptcode,
                                      t.lastname_vchr,
                                      t.empno_chr,
                                      t.usercode_chr,
                                      t.name_chr
                            ";
            // Four leading hjalriria ids for the chargeactive_dat statement, and five for the
            // charge-entry statement because of its extra inline view.
            int intTableCount = 4;
            // The statement text and the leading id count are switched together, so the marks and
            // the values stay aligned.
            if (intTimeType != 0)
            {
                strSql = strSql2;
                intTableCount = 5;
            }
            string strDept = "", strChargeItem = "";
            // With a single statement the values are collected once, in mark order: leading
            // hjalriria ids, department fragment, item fragment, dates. For example, intTimeType 1
            // with 1 department and 2 items gives 5 + (1 + 1) + (1 + 2 + 1 + 2) + 2 = 15 values.
            List<string> lstParam = new List<string>();
            for (int i = 0; i < intTableCount; i++)
            {
                lstParam.Add(p_strHjalririaID);
            }
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                if (p_lstDept.Count > 0)
                {
                    // Keeps charges whose creating area is a chosen department that has at least
                    // one t_bse_deptchargeitem row in the hjalriria.
                    strDept = @" and b.createarea_chr in
                                       (select g.deptid_chr
                                          from (select * from t_bse_deptchargeitem where hjalririaid_chr = ?) g
                                         where g.deptid_chr in
                                               (";
                    lstParam.Add(p_strHjalririaID);
                    for (int i = 0; i < p_lstDept.Count; i++)
                    {
                        strDept = strDept + "?,";
                        lstParam.Add(p_lstDept[i]);
                    }
                    strDept = strDept.TrimEnd(',') + "))";
                }

                if (p_lstChargeItem.Count > 0)
                {
                    // The first part requires the charged item to be a chosen, assigned item, or
                    // requires d.itemid_chr to be null when the charge has no matching
                    // t_bse_chargeitem row. The second part requires b.chargeitemid_chr itself to
                    // be among the chosen, assigned items.
                    strChargeItem = @" and (d.itemid_chr in
                                           (select g.chargeitemid_chr
                                               from (select * from t_bse_deptchargeitem where hjalririaid_chr = ?) g
                                              where g.chargeitemid_chr in
                                                    (";
                    lstParam.Add(p_strHjalririaID);
                    for (int i = 0; i < p_lstChargeItem.Count; i++)
                    {
                        strChargeItem = strChargeItem + "?,";
                        lstParam.Add(p_lstChargeItem[i]);
                    }
                    strChargeItem = strChargeItem.TrimEnd(',') + @") ) or
                                                           d.itemid_chr is null)
                                                       and b.chargeitemid_chr in
                                                           (select bb.chargeitemid_chr
                                                              from (select * from t_bse_deptchargeitem where hjalririaid_chr = ?) bb
                                                             where bb.chargeitemid_chr in
                                                                   (";
                    // Hjalriria id for the bb view of the second part, followed by a second copy
                    // of the chosen item ids.
                    lstParam.Add(p_strHjalririaID);
                    for (int i = 0; i < p_lstChargeItem.Count; i++)
                    {
                        strChargeItem = strChargeItem + "?,";
                        lstParam.Add(p_lstChargeItem[i]);
                    }
                    strChargeItem = strChargeItem.TrimEnd(',') + "))";
                }

                // Dates last, matching the BETWEEN condition that follows the replaced markers.
                lstParam.Add(p_strBeginDate);
                lstParam.Add(p_strEndDate);

                IDataParameter[] objParams = null;

                objHRPSvc.CreateDatabaseParameter(lstParam.Count, out objParams);
                for (int i = 0; i < lstParam.Count; i++)
                {
                    objParams[i].Value = lstParam[i];
                }

                //替换条件
                strSql = strSql.Replace("[deptid]", strDept);
                // The markers appear once in whichever statement was chosen, so the values were
                // added only once.
                strSql = strSql.Replace("[orderdicid]", strChargeItem);

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);

                if (lngRes > 0)
                {
                    if (p_dtbResult.Rows.Count > 0)
                    {
                        // The statements have no ORDER BY. Rows are sorted by department id and
                        // employee number when the status is positive and rows exist, and ToTable
                        // returns the sorted copy.
                        p_dtbResult.DefaultView.Sort = "diagdept_chr,empno_chr";
                        p_dtbResult = p_dtbResult.DefaultView.ToTable();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获得住院医生统计科室
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_dtbDept"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetDeptList(string p_strHjalririaId, out DataTable p_dtbDept)
        {
            // Departments of one hjalriria with inpatientoroutpatient_int 0, excluding attributeid
            // '0000000', ordered by code.
            long lngRes = 0;
            p_dtbDept = new DataTable();
            
            string strSql = string.Empty;
            strSql = @"select a.deptid_chr,
                                   a.deptname_vchr,
                                   a.code_vchr,
                                   a.parentid,
                                   a.attributeid,
                                   a.inpatientoroutpatient_int
                              from t_bse_deptdesc a
                             where a.inpatientoroutpatient_int = 0
                               and a.attributeid <> '0000000'
                               and a.hjalririaid_chr = ?
                             order by code_vchr";
            // Created before the try, so finally always disposes it.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaId;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbDept, objParams);
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                // The error is only logged. lngRes keeps its value and p_dtbDept stays whatever
                // table it held.
                clsLogText objLogger = new clsLogText();
                bool bllAns = objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获得住院医生统计科室(全部科室)
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_dtbDept"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetAllDeptList(string p_strHjalririaId, out DataTable p_dtbDept)
        {
            // Same as m_lngGetDeptList, but keeps departments with inpatientoroutpatient_int 0 or
            // 1, still excludes attributeid '0000000', and orders by code.
            long lngRes = 0;
            p_dtbDept = new DataTable();
            
            string strSql = string.Empty;
            strSql = @"select a.deptid_chr,
                                   a.deptname_vchr,
                                   a.code_vchr,
                                   a.parentid,
                                   a.attributeid,
                                   a.inpatientoroutpatient_int
                              from t_bse_deptdesc a
                             where (a.inpatientoroutpatient_int = 0 or a.inpatientoroutpatient_int = 1)
                               and a.attributeid <> '0000000'
                               and a.hjalririaid_chr = ?
                             order by code_vchr";
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaId;
                // One value binds the single hjalriria mark, and the fetch fills the table created
                // at the start.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbDept, objParams);
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool bllAns = objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }
    }
}
