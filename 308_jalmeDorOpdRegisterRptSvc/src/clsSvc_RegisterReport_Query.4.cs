/*
 * Builds an outpatient registration statistics table. It first assembles a filter clause with
 * positional parameters from the inputs, then uses p_intFlag to pick one of five grouped SQL
 * queries and reads the result through clsHRPTableService. For flags 0 to 3, the query returns one
 * row per registration, and a further query per row fills that row's fee for each active charge
 * type. The fee columns are renamed to the charge names, and the rows are folded into one row per
 * group with a total amount column. A grand total row is appended and the columns get display
 * headers. Flag 4 returns its own query result, with charge-name columns added but left unfilled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Linq;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Opd.Register.Rpt.Svc
{
    public partial class clsSvc_RegisterReport_Query : clsMiddleTierBase
    {
        /// <summary>
        /// p_intFlag picks the grouping: 0 by registering employee, 1 by department, 2 by register
        /// type, 3 by doctor and register type, and 4 by department and doctor with fee sums per
        /// charge id. An out-of-range flag returns 0 and leaves dtbResult null. Exceptions are
        /// logged and not rethrown, so the caller gets lngRes and dtbResult as they stood when the
        /// failure was raised. With AutoComplete, a normal return votes to commit the COM+
        /// transaction.
        /// </summary>
        [AutoComplete]
        public long m_lngRegisterStat(string p_strHjalririaId,int p_intFlag, string p_strDateBegin, string p_strDateEnd,
            string p_strRegEmpid, string p_strDeptid, string p_strRegtypeid, string p_strHjalririaID, out DataTable dtbResult,
            bool p_blnIsStatBALANCE,int p_intPayType,string p_strGHFID,string p_strZLFID,string p_strGBFID,string p_strQTID)
        {
            // Each database call below overwrites lngRes, so the value returned comes from the
            // last query that ran.
            long lngRes = 0;
            dtbResult = null;
            string strSQL = string.Empty;
            string strOther = string.Empty;
            // Values are added in the same order as their ? markers are appended to strOther,
            // because they are bound by index further down. The two must stay in step.
            List<String> parameters = new List<String>();
            
            // The hjalriria filter is skipped when p_strHjalririaId is null or empty.
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strOther += "  and a.hjalririaid_chr = ?  ";
                parameters.Add(p_strHjalririaId);
            }

            // A blank or all-space employee id skips this filter. The department and register type
            // filters below follow the same rule.
            if (p_strRegEmpid.Trim() != "")
            {
                strOther += "  and a.registeremp_chr = ?  ";
                parameters.Add( p_strRegEmpid);
            }
            
            if (p_strDeptid.Trim() != "")
            {
                strOther += "  and a.diagdept_chr = ?  ";
                parameters.Add( p_strDeptid);
            }

            if (p_strRegtypeid.Trim() != "")
            {
                strOther += " and a.registertypeid_chr = ? ";
                parameters.Add( p_strRegtypeid);
            }
            // Exactly one date range is always appended, so the parameter list always ends with
            // the begin and end dates and is never empty. The dates must be text in the yyyy-mm-dd
            // hh24:mi:ss form that to_date expects. p_blnIsStatBALANCE chooses balance_dat instead
            // of recorddate_dat.
            if (p_blnIsStatBALANCE)
            {
                strOther += " and a.balance_dat between\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                parameters.Add( p_strDateBegin);
                parameters.Add( p_strDateEnd);
            }
            else 
            {
                strOther += " and a.recorddate_dat between\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n               to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                parameters.Add( p_strDateBegin);
                parameters.Add( p_strDateEnd);
            }
            // Cases 0 to 3 also group by registerid_chr, so they yield one row per registration,
            // and the per-row fee lookup later needs that column. The decode counts flag_int 1, 2
            // and 4 as plus one, 3 as minus one and anything else as zero; for example, flags 1, 1
            // and 3 sum to 1.
            switch (p_intFlag)
            {
                //查按挂号人员统计
                case 0:
                    strSQL = @"select a.registerid_chr,
               b.empno_chr as colgh,
               b.lastname_vchr as colxm,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc
          from t_opr_patientregister a, t_bse_employee b
         where a.registeremp_chr = b.empid_chr(+)
           and a.isnurseregister_int <> 1
           and a.hjalririaid_chr=b.hjalririaid_chr
                {0}
         group by a.registerid_chr, b.empno_chr, b.lastname_vchr
 order by b.empno_chr";
                  // strOther goes where {0} stands. The SQL texts contain no other braces, which
                  // string.Format would otherwise read as format items and reject.
                  strSQL = string.Format(strSQL, strOther);
                    break;
                case 1:
                    //查按科室统计
                    strSQL = @"select 
               a.registerid_chr,
               b.deptname_vchr as colksmc,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc
          from t_opr_patientregister a, t_bse_deptdesc b
         where a.diagdept_chr = b.deptid_chr
           and a.isnurseregister_int <> 1
           and a.hjalririaid_chr=b.hjalririaid_chr
                {0}
         group by a.registerid_chr, a.diagdept_chr, b.deptname_vchr
 order by a.diagdept_chr";
                    strSQL = string.Format(strSQL, strOther);
                    break;
                case 2:
                    //查按挂号类别统计
                    strSQL = @"select a.registerid_chr,
               b.registertypeno_vchr as collxbm,
               b.registertypename_vchr as collxmc,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc
          from t_opr_patientregister a, t_bse_registertype b
         where a.registertypeid_chr = b.registertypeid_chr
           and a.isnurseregister_int <> 1
           and a.hjalririaid_chr=b.hjalririaid_chr
                {0}
         group by a.registerid_chr,
                  b.registertypeno_vchr,
                  b.registertypename_vchr
 order by b.registertypeno_vchr";
                    strSQL = string.Format(strSQL, strOther);
                    break;
                case 3:
                    //查按医生、挂号类别统计
                    strSQL = @"select a.registerid_chr,
               e.empno_chr as colgh,
               e.lastname_vchr as colxm,
               b.registertypename_vchr as collxmc,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc
          from t_opr_patientregister a,
               t_bse_registertype    b,
               t_bse_employee        e
         where (a.registertypeid_chr = b.registertypeid_chr)
           and (a.diagdoctor_chr = e.empid_chr(+))
           and a.isnurseregister_int <> 1
           and a.hjalririaid_chr=b.hjalririaid_chr
           and a.hjalririaid_chr=e.hjalririaid_chr(+)
                {0}
         group by a.registerid_chr,
                  b.registertypename_vchr,
                  e.lastname_vchr,
                  e.empno_chr
 order by e.empno_chr";
                    strSQL = string.Format(strSQL, strOther);
                    break;
                case 4:
                    // Two subqueries are outer-joined on department and doctor. t1 counts visits,
                    // and t2 sums payment_mny times discount_dec into four columns, one per charge
                    // id placeholder. Both build the doctor key with the same decode so that the
                    // join lines them up. {0} appears in both subqueries, which is why the
                    // parameter list is bound twice below. This query has no registerid_chr
                    // column.
                    strSQL = @"select t1.colksmc,t1.lastname_vchr colksdm, t1.colrc, t2.colghf, t2.colzlf, t2.colgbf, t2.colccf
  from (select a.diagdept_chr,decode(a.diagdoctor_chr, '', '9999999', a.diagdoctor_chr) as diagdoctor_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               b.code_vchr as colksdm,
               b.deptname_vchr as colksmc,e.lastname_vchr
          from t_opr_patientregister a, t_bse_deptdesc b,t_bse_employee e
         where a.diagdept_chr = b.deptid_chr(+)
         and a.diagdoctor_chr = e.empid_chr(+)
           and a.isnurseregister_int <> 1
                {0}
          group by a.diagdept_chr, a.diagdoctor_chr,b.code_vchr, b.deptname_vchr,e.lastname_vchr) t1,
       (select a.diagdept_chr,decode(a.diagdoctor_chr, '', '9999999', a.diagdoctor_chr) as diagdoctor_chr,
               sum(decode(d.chargeid_chr,
                          '[GHFID]',
                          d.payment_mny * d.discount_dec,
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '[ZLFID]',
                          d.payment_mny * d.discount_dec,
                          0)) as colzlf,
               sum(decode(d.chargeid_chr,
                          '[GBFID]',
                          d.payment_mny * d.discount_dec,
                          0)) as colgbf,
               sum(decode(d.chargeid_chr,
                          '[QTID]',
                          d.payment_mny * d.discount_dec,
                          0)) as colccf
          from t_opr_patientregister a, t_opr_patientregdetail d
         where a.registerid_chr = d.registerid_chr
           and a.isnurseregister_int <> 1 and d.paytype_int = 0
                {0}
         group by a.diagdept_chr, a.diagdoctor_chr) t2
 where t1.diagdept_chr = t2.diagdept_chr(+)
 and  t1.diagdoctor_chr = t2.diagdoctor_chr(+)
 order by t1.diagdept_chr,t1.lastname_vchr";
                    strSQL = string.Format(strSQL, strOther);
                    break;
            }
            // An unknown p_intFlag leaves strSQL empty, so the method returns 0 before any
            // database access.
            if (string.IsNullOrEmpty(strSQL))
                return lngRes;
            // Only the flag 4 text contains this paytype condition. p_intPayType 1 turns it into
            // paytype_int <> 0, 2 removes it, and any other value keeps paytype_int = 0. The
            // per-row detail query is assigned later, so its own paytype_int(+) = 0 is untouched.
            if (p_intPayType == 1)
                strSQL  = strSQL.Replace("paytype_int = 0", "paytype_int <> 0"); 
            else if (p_intPayType == 2) 
                strSQL = strSQL.Replace("and d.paytype_int = 0", " ");

            // The charge ids go into the SQL as quoted literals, not parameters, so each single
            // quote is doubled: O'1 becomes O''1. A null id becomes empty. Only the flag 4 text
            // has these placeholders.
            strSQL =  strSQL.Replace("[GHFID]", (p_strGHFID ?? string.Empty).Replace("'", "''"));
            strSQL =  strSQL.Replace("[ZLFID]", (p_strZLFID ?? string.Empty).Replace("'", "''"));
            strSQL =  strSQL.Replace("[GBFID]", (p_strGBFID ?? string.Empty).Replace("'", "''"));
            strSQL = strSQL.Replace("[QTID]", (p_strQTID ?? string.Empty).Replace("'", "''"));
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] objIDataParameter = null;
                // Example: with only the hjalriria filter set, the list holds id, begin, end. For
                // flag 4 the loop binds six values, id, begin, end, id, begin, end, one set for
                // each copy of {0}.
                Int32 count = p_intFlag == 4 ? parameters.Count * 2 : parameters.Count;
                s.CreateDatabaseParameter(count, out objIDataParameter);
                int temp = 0;

                // temp resets after the last value, so a query that repeats the filters gets the
                // values again in the same order.
                for (Int32 i = 0; i < count; i++)
                {
                    objIDataParameter[i].Value = parameters[temp];
                    temp++;
                    if (temp == parameters.Count)
                    {
                        temp = 0;
                    }
                }

                lngRes = s.lngGetDataTableWithParameters(strSQL, out dtbResult, objIDataParameter);
                DataTable dtbTemp = null;
                DataTable dtbChargeType = null;
                // Charge types are looked up with p_strHjalririaID, while the filter above uses
                // p_strHjalririaId. The two are bound separately.
                strSQL = @"select t.chargeid_chr,t.chargename_chr
                              from t_bse_registerchargetype t
                             where t.isusing_num = 1
                             and t.hjalririaid_chr = ?";
                 objIDataParameter = null;
                s.CreateDatabaseParameter(1, out objIDataParameter);
                objIDataParameter[0].Value = p_strHjalririaID;
                lngRes = s.lngGetDataTableWithParameters(strSQL, out dtbChargeType,objIDataParameter);
                // Sorting by chargeid_chr fixes the order in which the fee columns are appended.
                dtbChargeType.DefaultView.Sort = "chargeid_chr";
                dtbChargeType = dtbChargeType.DefaultView.ToTable();
                // One decimal column per active charge type is appended after the query's own
                // columns, named payment_ plus the trimmed id. Two charge types with the same
                // trimmed id would make Columns.Add throw, and the catch would log it.
                foreach(DataRow dr in dtbChargeType.Rows)
                {
                    dtbResult.Columns.Add("payment_"+dr["chargeid_chr"].ToString().Trim(), typeof(decimal));
                }
                foreach (DataRow dr in dtbResult.Rows)
                {
                    // Only the flag 4 query lacks registerid_chr. For flag 4 the loop therefore
                    // stops at the first row, and its payment_ columns stay empty.
                    if (!dtbResult.Columns.Contains("registerid_chr"))
                        break;
                    // The outer join returns a row for every active charge type of the hjalriria,
                    // even one this registration has no detail for. Such rows carry a null sum,
                    // which is stored as 0. This runs one query per result row.
                    strSQL = @"select a.chargeid_chr, payment_mny * discount_dec sum
                            from t_opr_patientregdetail d,t_bse_registerchargetype a
                            where a.chargeid_chr = d.chargeid_chr(+)
                                and d.registerid_chr(+) = ?
                                and d.hjalririaid_chr(+) = ?
                                and a.hjalririaid_chr = ?
                                and a.isusing_num = 1
                                and d.paytype_int(+) = 0";
                    objIDataParameter = null;
                    s.CreateDatabaseParameter(3, out objIDataParameter);
                    // The registration id restricts the detail side. p_strHjalririaID is bound
                    // twice, once for each table.
                    objIDataParameter[0].Value = dr["registerid_chr"].ToString().Trim();
                    objIDataParameter[1].Value = p_strHjalririaID;
                    objIDataParameter[2].Value = p_strHjalririaID;
                    lngRes = s.lngGetDataTableWithParameters(strSQL, out dtbTemp, objIDataParameter);
                    if (dtbTemp.Rows.Count > 0)
                    {
                        // Each returned row writes its product into the matching payment_ column.
                        // If one registration has several detail rows for the same charge, each
                        // write replaces the previous one, so the column holds the last row read.
                        foreach (DataRow drTemp in dtbTemp.Rows)
                        {
                            dr["payment_" + drTemp["chargeid_chr"].ToString().Trim()] = string.IsNullOrEmpty(drTemp["sum"].ToString().Trim()) ? 0 : drTemp["sum"];
                        }
                    }
                    else
                    {
                        // The lookup returns no rows only when the hjalriria has no active charge
                        // type. In that case the columns from a per-flag start index up to, but
                        // not including, the last column are set to 0. Flag 4 never reaches this
                        // branch.
                        int intStartIndex=0;
                        switch(p_intFlag)
                        {
                            case 0:intStartIndex=2;break;
                            case 1:intStartIndex=1;break;
                            case 2:intStartIndex=2;break;
                            case 3:intStartIndex=3;break;
                        }
                        for (int i = intStartIndex; i < dtbResult.Columns.Count - 1; i++)
                        {
                            dr[i] = 0;
                        }
                    }
                }
                // Each payment_ column takes its charge name. From here on the fee columns are
                // reached by position, because their names come from data.
                foreach (DataColumn dc in dtbResult.Columns)
                {
                    if (dc.ColumnName.StartsWith("payment_"))
                    {
                        foreach (DataRow dr in dtbChargeType.Rows)
                        {
                            if (dc.ColumnName == "payment_" + dr["chargeid_chr"].ToString().Trim())
                            {
                                dc.ColumnName = dr["chargename_chr"].ToString().Trim();
                            }
                        }
                    }
                }
                // For flag 0 the columns are registerid_chr, colgh, colxm, colrc, the fee columns,
                // then zje. zje adds index 4 up to the column before zje; with fees of 5 and 10 it
                // becomes 15.
                if (p_intFlag == 0)
                {
                    dtbResult.Columns.Add("zje", typeof(decimal));
                    foreach (DataRow dr in dtbResult.Rows)//添加总金额
                    {
                        for (int j = 4; j < dtbResult.Columns.Count - 1; j++)
                        {
                            dr["zje"] = clsCommon.ConvertObjToDecimal(dr["zje"]) + clsCommon.ConvertObjToDecimal(dr[j]);
                        }
                    }

                    // Sorting by colgh puts the grouped rows in employee-number order, because
                    // each group row is added at the first occurrence of its key.
                    dtbResult.DefaultView.Sort = "colgh";//按挂号人员排序
                    dtbResult = dtbResult.DefaultView.ToTable();
                    dtbTemp = dtbResult.Clone();
                    List<string> returnDate = new List<string>();
                    DataRow dr1 = null;
                    // Rows are folded into one per colgh. The first row of a key copies the text
                    // columns, and each column from colrc onward is summed with DataTable.Compute
                    // over all rows with that key. Example: two rows for 001 with colrc 1 and 1
                    // and fees 5 and 7 give one row with colrc 2 and fee 12.
                    foreach (DataRow dr in dtbResult.Rows)//筛选数据
                    {
                        if (!returnDate.Contains<object>(dr["colgh"]))
                        {
                            dr1 = dtbTemp.NewRow();
                            returnDate.Add(dr["colgh"].ToString().Trim());
                            dr1[0] = dr[0];
                            dr1[1] = dr[1];
                            dr1[2] = dr[2];
                            for (int i = 3; i < dtbResult.Columns.Count ; i++)
                            {
                                dr1[i] = clsCommon.ConvertObjToDecimal(dtbResult.Compute("sum(" + dtbResult.Columns[i].ToString().Trim() + ")", "colgh='" + dr["colgh"].ToString().Trim() + "'"));
                            }
                            dtbTemp.Rows.Add(dr1);
                        }
                    }
                    //加总
                    dtbResult = dtbTemp;
                    // The grand total row puts 总费用 in colgh and adds up colrc, every fee column
                    // and zje over the grouped rows. Its name and registerid_chr cells stay empty.
                    dr1 = dtbResult.NewRow();
                    dr1["colgh"] = "总费用";
                    for (int j = 0; j < dtbResult.Rows.Count; j++)//添加总费用的总金额
                    {
                        for (int j1 = 3; j1 < dtbResult.Columns.Count; j1++)
                        {
                            dr1[j1] = clsCommon.ConvertObjToDecimal(dr1[j1]) + clsCommon.ConvertObjToDecimal(dtbResult.Rows[j][j1]);
                        }
                    }
                    dtbResult.Rows.Add(dr1);
                    // registerid_chr is removed only after grouping, because the fixed column
                    // indexes above count it. The renames set the display headers.
                    dtbResult.Columns.Remove("registerid_chr");
                    dtbResult.Columns["colgh"].ColumnName = "工号";
                    dtbResult.Columns["colxm"].ColumnName = "姓名";
                    dtbResult.Columns["colrc"].ColumnName = "人次";
                    dtbResult.Columns["zje"].ColumnName = "总金额";
                }
                else if (p_intFlag == 1)//按科室
                {
                    // For flag 1 the columns are registerid_chr, colksmc, colrc, the fees, then
                    // zje, so the fees start at index 3. Rows fold by department name, so
                    // departments that share a name end up in one row.
                    dtbResult.Columns.Add("zje", typeof(decimal));
                    foreach (DataRow dr in dtbResult.Rows)
                    {
                        for (int j = 3; j < dtbResult.Columns.Count - 1; j++)
                        {
                            dr["zje"] = clsCommon.ConvertObjToDecimal(dr["zje"]) + clsCommon.ConvertObjToDecimal(dr[j]);
                        }
                    }
                    dtbTemp = dtbResult.Clone();
                    List<string> returnDate = new List<string>();
                    DataRow dr1 = null;
                    foreach (DataRow dr in dtbResult.Rows)
                    {

                        if (!returnDate.Contains<object>(dr["colksmc"]))
                        {
                            dr1 = dtbTemp.NewRow();
                            returnDate.Add(dr["colksmc"].ToString().Trim());
                            dr1[0] = dr[0];
                            dr1[1] = dr[1];
                            for (int i = 2; i < dtbResult.Columns.Count; i++)
                            {
                                dr1[i] = clsCommon.ConvertObjToDecimal(dtbResult.Compute("sum(" + dtbResult.Columns[i].ToString().Trim() + ")", "colksmc='" + dr["colksmc"].ToString().Trim() + "'"));
                            }
                            dtbTemp.Rows.Add(dr1);
                        }

                    }
                    dtbResult = dtbTemp;
                    dr1 = dtbResult.NewRow();
                    dr1["colksmc"] = "总费用";
                    for (int j = 0; j < dtbResult.Rows.Count; j++)
                    {
                        for (int j1 = 2; j1 < dtbResult.Columns.Count; j1++)
                        {
                            dr1[j1] = clsCommon.ConvertObjToDecimal(dr1[j1]) + clsCommon.ConvertObjToDecimal(dtbResult.Rows[j][j1]);
                        }
                    }
                    dtbResult.Rows.Add(dr1);
                    dtbResult.Columns.Remove("registerid_chr");
                    dtbResult.Columns["colksmc"].ColumnName = "科室名称";
                    dtbResult.Columns["colrc"].ColumnName = "人次";
                    dtbResult.Columns["zje"].ColumnName = "总金额";
                }
                else if (p_intFlag == 2)
                {
                    // For flag 2 the columns are registerid_chr, collxbm, collxmc, colrc, the
                    // fees, then zje. The fees start at index 4, and rows fold by the register
                    // type code collxbm.
                    dtbResult.Columns.Add("zje", typeof(decimal));
                    foreach (DataRow dr in dtbResult.Rows)//添加总金额
                    {
                        for (int j = 4; j < dtbResult.Columns.Count - 1; j++)
                        {
                            dr["zje"] = clsCommon.ConvertObjToDecimal(dr["zje"]) + clsCommon.ConvertObjToDecimal(dr[j]);
                        }
                    }
                    dtbTemp = dtbResult.Clone();
                    List<string> returnDate = new List<string>();
                    DataRow dr1 = null;
                    foreach (DataRow dr in dtbResult.Rows)
                    {

                        if (!returnDate.Contains<object>(dr["collxbm"]))
                        {
                            dr1 = dtbTemp.NewRow();
                            returnDate.Add(dr["collxbm"].ToString().Trim());
                            dr1[0] = dr[0];
                            dr1[1] = dr[1];
                            dr1[2] = dr[2];
                            for (int i = 3; i < dtbResult.Columns.Count; i++)
                            {
                                dr1[i] = clsCommon.ConvertObjToDecimal(dtbResult.Compute("sum(" + dtbResult.Columns[i].ToString().Trim() + ")", "collxbm='" + dr["collxbm"].ToString().Trim() + "'"));
                            }
                            dtbTemp.Rows.Add(dr1);
                        }

                    }
                    dtbResult = dtbTemp;
                    dr1 = dtbResult.NewRow();
                    dr1["collxbm"] = "总费用";
                    for (int j = 0; j < dtbResult.Rows.Count; j++)
                    {
                        for (int j1 = 3; j1 < dtbResult.Columns.Count; j1++)
                        {
                            dr1[j1] = clsCommon.ConvertObjToDecimal(dr1[j1]) + clsCommon.ConvertObjToDecimal(dtbResult.Rows[j][j1]);
                        }
                    }
                    dtbResult.Rows.Add(dr1);
                    dtbResult.Columns.Remove("registerid_chr");
                    dtbResult.Columns["collxbm"].ColumnName = "编码";
                    dtbResult.Columns["collxmc"].ColumnName = "挂号类型";
                    dtbResult.Columns["colrc"].ColumnName = "人次";
                    dtbResult.Columns["zje"].ColumnName = "总金额";
                }
                else if (p_intFlag == 3)//按医生、挂号类别统计
                {
                    // For flag 3 the columns are registerid_chr, colgh, colxm, collxmc, colrc, the
                    // fees, then zje, so the fees start at index 5. The group key joins employee
                    // number and register type name with *, so employee 001 with type A gives
                    // 001*A.
                    dtbResult.Columns.Add("zje", typeof(decimal));
                    foreach (DataRow dr in dtbResult.Rows)//添加总金额
                    {
                        for (int j = 5; j < dtbResult.Columns.Count - 1; j++)
                        {
                            dr["zje"] = clsCommon.ConvertObjToDecimal(dr["zje"]) + clsCommon.ConvertObjToDecimal(dr[j]);
                        }
                    }
                    dtbTemp = dtbResult.Clone();
                    List<string> returnDate = new List<string>();
                    DataRow dr1 = null;
                    foreach (DataRow dr in dtbResult.Rows)
                    {

                        if (!returnDate.Contains(dr["colgh"]+"*"+dr["collxmc"]))
                        {
                            dr1 = dtbTemp.NewRow();
                            returnDate.Add(dr["colgh"].ToString().Trim() + "*" + dr["collxmc"].ToString().Trim());
                            dr1[0] = dr[0];
                            dr1[1] = dr[1];
                            dr1[2] = dr[2];
                            dr1[3] = dr[3];
                            for (int i = 4; i < dtbResult.Columns.Count ; i++)
                            {
                                // Because of the outer join, a doctor with no employee record has
                                // a null colgh. Such rows are matched with colgh is null, so all
                                // of them for one register type fold into a single row.
                                dr1[i] = clsCommon.ConvertObjToDecimal(dtbResult.Compute("sum(" + dtbResult.Columns[i].ToString().Trim() + ")", (string.IsNullOrEmpty( dr["colgh"].ToString().Trim())? "colgh is null" : "colgh='" + dr["colgh"].ToString().Trim() + "'") + " and collxmc='" + dr["collxmc"].ToString().Trim() + "'"));
                            }
                            dtbTemp.Rows.Add(dr1);
                        }

                    }
                    dtbResult = dtbTemp;
                    dr1 = dtbResult.NewRow();
                    // The total row starts summing at colrc, which is index 4 here.
                    dr1["colgh"] = "总费用";
                    for (int j = 0; j < dtbResult.Rows.Count; j++)
                    {
                        for (int j1 = 4; j1 < dtbResult.Columns.Count; j1++)
                        {
                            dr1[j1] = clsCommon.ConvertObjToDecimal(dr1[j1]) + clsCommon.ConvertObjToDecimal(dtbResult.Rows[j][j1]);
                        }
                    }
                    dtbResult.Rows.Add(dr1);
                    dtbResult.Columns.Remove("registerid_chr");
                    dtbResult.Columns["colgh"].ColumnName = "工号";
                    dtbResult.Columns["colxm"].ColumnName = "挂号医生";
                    dtbResult.Columns["collxmc"].ColumnName = "挂号类型";
                    dtbResult.Columns["colrc"].ColumnName = "人次";
                    dtbResult.Columns["zje"].ColumnName = "总金额";
                }
            }
            catch (Exception objEx)
            {
                // The failure is logged and not rethrown. Execution continues to the finally block
                // and then returns lngRes.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // The table service is disposed whether or not a query failed.
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
    }
}
