/*
 * Builds public-expense medical report data for outpatient charging by running Oracle SQL through
 * clsHRPTableService and returning DataTables together with a status code. Each public method
 * escapes the hjalriria id and inlines it as a quoted literal that filters every table it reads.
 * Dates, report ids, pay types and doctor ids are instead bound as positional ? parameters, so
 * their order must match where they appear in the SQL text. The private helpers at the end do the
 * shared string work: doubling quotes, splitting a comma list into values, and writing one
 * placeholder per value. Every public method creates its own table service, logs any exception
 * through clsLogText instead of rethrowing it, and disposes the service in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    #region 类 clsReport_Svc
    public partial class clsReport_Svc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region 需要在Web方法中添加[System.EnterpriseServices.AutoComplete]属性的方法

        #region 获取公费医疗补助汇总统计数据
        /// <summary>
        /// 获取公费医疗补助汇总统计数据
        /// </summary>
        /// <param name="p_strDateBegin">开始时间</param>
        /// <param name="p_strDateEnd">结束时间</param>
        /// <param name="p_strGfTypeIdArr">公费身份类型</param>
        /// <param name="p_strChargeEmpId">收费员ID</param>
        /// <param name="p_dtbResult">最终处理过的结果</param>
        /// <returns>不为-1，则为成功</returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetGovstatReport_GFGZSYJ(string p_strDateBegin, string p_strDateEnd, string[] p_strGfTypeIdArr, string p_strChargeEmpId, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Runs three outpatient queries and one inpatient query over the same date range, then
            // merges their first rows into one row of 15 decimal columns. The value returned is
            // whatever the last query call returned. If an exception is thrown, it is logged and
            // the value from the last finished call is returned. In that case p_dtbResult stays
            // null if the failure came before the table was built, or holds a table without its
            // row if it came after.
            p_dtbResult = null;
            long lngRes = 0;

            jalmeDor.Base.HRPService.clsHRPTableService clsTableSvc = null;
            IDataParameter[] paraArr = null;

            // The hjalriria id is inlined as a literal into every subquery, so it is escaped once
            // here.
            p_strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);

            string ghzzTypeId = string.Empty; //公费身份
            string chrEmpId = string.Empty;

            string mzypyjcb = string.Empty; //门诊药品药价差补
            string zyypyjcb = string.Empty; //住院药品药价差补
            // Item category ids used as the drug price-difference lists. The first list is used
            // only by the third outpatient query, and the second only by the inpatient query.
            var arrMzypyjcb = new[] { "101", "102", "103", "104", "105", "106", "107", "108" }; //门诊药品药价差补
            var arrZyypyjcb = new[] { "301", "302", "303", "304", "305", "306", "307", "308" }; //住院药品药价差补

            string strsql;
            DataTable dtbMz, dtbMzFee, dtbMzypyjcb, dtbZy;
            string strGhzzType = string.Empty; //公费的身份类型
            string strEmpId = string.Empty;

            try
            {
                clsTableSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                #region 门诊实际支付信息

                ghzzTypeId = string.Empty;
                chrEmpId = string.Empty;

                // The list always starts with the empty literal, so the IN clause is never
                // syntactically empty. For example, {"A","B"} gives '','A','B'. With no types
                // given it is just '', which Oracle treats as NULL, so no pay type matches and the
                // outpatient sums come back null.
                var aghztype = new StringBuilder(128);
                aghztype.Append("''");
                if (p_strGfTypeIdArr != null && p_strGfTypeIdArr.Length > 0)
                {
                    foreach (string st in p_strGfTypeIdArr)
                    {
                        aghztype.Append(",'").Append(m_strEscapeSqlValue(st)).Append("'");
                    }
                }
                ghzzTypeId = aghztype.ToString().Trim();

                // Null or empty means no cashier filter. The filter names alias t, so it can only
                // be placed where the charge table is aliased t, as it is in every outpatient
                // subquery.
                if (!string.IsNullOrEmpty(p_strChargeEmpId))
                {
                    chrEmpId = " and t.operemp_chr = '" + m_strEscapeSqlValue(p_strChargeEmpId) + "' ";
                }

                // The array is a fixed literal, so the check always passes and the result is
                // always the empty literal followed by the eight quoted ids.
                StringBuilder sbrMzypyjcb = new StringBuilder(128);
                sbrMzypyjcb.Append("''");
                if (arrMzypyjcb != null && arrMzypyjcb.Length > 0)
                {
                    foreach (var st in arrMzypyjcb)
                    {
                        sbrMzypyjcb.Append(",'").Append(st).Append("'");
                    }
                }
                mzypyjcb = sbrMzypyjcb.ToString().Trim();

                dtbMz = null;
                // Visit count: each valid charge (status 1) in range adds 1 when type_int is 1 or
                // 3 and subtracts 1 for any other type. This lets reversal records cancel the
                // charges they undo. With no matching rows, the SUM is null and is later read as
                // 0.
                strsql = @"select sum(decode(t.type_int, 1, 1, 3, 1, -1)) as rc_mz
                              from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') t
                             where t.status_int = 1
                               and t.operdate_dat between
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and t.paytypeid_chr in ({0})
                                {1}";
                // {0} becomes the pay type IN list and {1} the optional cashier filter. Both are
                // inlined text, so only the two dates remain as bind parameters.
                strsql = string.Format(strsql, ghzzTypeId, chrEmpId);

                // Positional binding: the first ? is the begin date and the second the end date.
                // Both are strings converted by to_date, so they must be in yyyy-mm-dd hh24:mi:ss
                // form.
                clsTableSvc.CreateDatabaseParameter(2, out paraArr);
                paraArr[0].Value = p_strDateBegin;
                paraArr[1].Value = p_strDateEnd;

                lngRes = clsTableSvc.lngGetDataTableWithParameters(strsql, ref dtbMz, paraArr);

                dtbMzFee = null;
                // Sums recipe detail per charge number and item category (t), then outer-joins the
                // category settlement sums (a) on the same two keys. Pairs with no settlement row
                // keep their total but add nothing to the other two sums. ylzfy_mz is the detail
                // total, gfjzje_mz the account part, and gfzfje_mz the settled total minus the
                // account part.
                strsql = @"select nvl(sum(t.tolfee), 0) as ylzfy_mz,
                           nvl(sum(a.tolfee - a.acctfee), 0) as gfzfje_mz,
                           nvl(sum(a.acctfee), 0) as gfjzje_mz
                      from (select t1.chargeno_chr, 
                                   t1.itemcatid_chr, 
                                   sum(t1.tolfee_mny) tolfee
                              from  (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') t1, 
                                    (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') t
                             where t1.chargeno_chr = t.chargeno_chr
                               and t.status_int = 1
                               and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and t.paytypeid_chr in ({0}) 
                               {1}
                             group by t1.chargeno_chr, t1.itemcatid_chr) t,
                           (select a1.chargeno_chr,
                                   a1.itemcatid_chr,
                                   sum(a1.totalsum_mny) tolfee,
                                   sum(a1.acctsum_mny) acctfee
                              from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') a1,
                                    (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') t
                             where a1.chargeno_chr = t.chargeno_chr
                               and t.status_int = 1
                               and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and t.paytypeid_chr in ({0}) 
                               {1}
                             group by a1.chargeno_chr, a1.itemcatid_chr) a
                     where t.chargeno_chr = a.chargeno_chr(+)
                       and t.itemcatid_chr = a.itemcatid_chr(+)";
                strsql = string.Format(strsql, ghzzTypeId, chrEmpId);

                // Each of the two subqueries has its own between clause, so the dates are bound
                // twice, in text order: begin, end, begin, end.
                clsTableSvc.CreateDatabaseParameter(4, out paraArr);
                paraArr[0].Value = p_strDateBegin;
                paraArr[1].Value = p_strDateEnd;
                paraArr[2].Value = p_strDateBegin;
                paraArr[3].Value = p_strDateEnd;

                lngRes = clsTableSvc.lngGetDataTableWithParameters(strsql, ref dtbMzFee, paraArr);

                dtbMzypyjcb = null;
                // Per charge number, m1 sums recipe detail in the listed drug categories and m2
                // sums settlement rows in the same categories where medoverstepflag_int is 1.
                // Because the join is inner, a charge with no flagged row adds nothing. For
                // example, a charge with 500 of detail and 420 flagged adds 80 to ypcbje_mz.
                strsql = "select sum(nvl(m1.tolfee, 0) - nvl(m2.tolfee, 0)) as ypcbje_mz" +
                         @"
                              from (select sum(m11.tolfee_mny) as tolfee, m11.chargeno_chr
                                      from  (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') m11,
                                            (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"') t
                                     where m11.chargeno_chr = t.chargeno_chr
                                       and t.status_int = 1
                                       and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                       and t.paytypeid_chr in ({0})
                                       {1}
                                       and m11.itemcatid_chr in ({2})
                                     group by m11.chargeno_chr) m1,
                                   (select sum(m21.totalsum_mny) as tolfee, m21.chargeno_chr
                                      from  (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') m21, 
                                            (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') t
                                     where m21.chargeno_chr = t.chargeno_chr
                                       and t.status_int = 1
                                       and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                       and t.paytypeid_chr in ({0})
                                       {1}
                                       and m21.medoverstepflag_int = 1
                                       and m21.itemcatid_chr in ({2})
                                     group by m21.chargeno_chr) m2
                             where m1.chargeno_chr = m2.chargeno_chr";
                // {2} receives the outpatient drug category list. Since {0} and {1} appear in both
                // subqueries, string.Format fills each placeholder at every occurrence.
                strsql = string.Format(strsql, ghzzTypeId, chrEmpId, mzypyjcb);

                clsTableSvc.CreateDatabaseParameter(4, out paraArr);
                paraArr[0].Value = p_strDateBegin;
                paraArr[1].Value = p_strDateEnd;
                paraArr[2].Value = p_strDateBegin;
                paraArr[3].Value = p_strDateEnd;

                lngRes = clsTableSvc.lngGetDataTableWithParameters(strsql, ref dtbMzypyjcb, paraArr);

                #endregion

                #region 住院实际支付信息

                zyypyjcb = string.Empty;
                strGhzzType = string.Empty;
                strEmpId = string.Empty;

                // Same construction as the outpatient list, giving the empty literal followed by
                // the eight inpatient ids.
                StringBuilder sbrZyypyjcb = new StringBuilder(128);
                sbrZyypyjcb.Append("''");
                if (arrZyypyjcb != null && arrZyypyjcb.Length > 0)
                {
                    foreach (var st in arrZyypyjcb)
                    {
                        sbrZyypyjcb.Append(",'").Append(st).Append("'");
                    }
                }
                zyypyjcb = sbrZyypyjcb.ToString().Trim();

                // Rebuilt from p_strGfTypeIdArr in the same way as the outpatient list, so the two
                // parts of the report always filter on the same pay types.
                StringBuilder sbrGhzzType = new StringBuilder(128);
                sbrGhzzType.Append("''");
                if (p_strGfTypeIdArr != null && p_strGfTypeIdArr.Length > 0)
                {
                    foreach (string st in p_strGfTypeIdArr)
                    {
                        sbrGhzzType.Append(",'").Append(m_strEscapeSqlValue(st)).Append("'");
                    }
                }
                strGhzzType = sbrGhzzType.ToString().Trim();

                // For inpatients, the cashier filter targets alias e, the settlement charge row
                // selected through d, rather than the registration.
                if (!string.IsNullOrEmpty(p_strChargeEmpId))
                {
                    strEmpId = " and e.operemp_chr = '" + m_strEscapeSqlValue(p_strChargeEmpId) + "' ";
                }

                dtbZy = null;
                // One inner row per discharged registration (pstatus 3) and per settlement charge
                // number from d. Each row gets: days equal to ceil(leave date minus admission
                // date) plus 1; a self-paid part of 10% of the total; a public part of 90% of the
                // total minus the account sum; and drug amount f. Drug spend above 100 per day
                // becomes the price-difference amount and is taken out of the self-paid part.
                // Example: 2000 total, 5 days and 600 of drugs give a difference of 600−500=100
                // and self-paid 200−100=100. dwzfje_zy is always 0.
                strsql = @"select sum(t_out.rc_zy) as rc_zy,
                               sum(t_out.ts_zy) as ts_zy,
                               sum(nvl(t_out.ylfzje_zy, 0)) as ylzfy_zy,
                               sum(nvl(t_out.zfje_zy - (case
                                         when t_out.ypje_zy > t_out.ts_zy * 100 then
                                          t_out.ypje_zy - t_out.ts_zy * 100
                                         else
                                          0
                                       end),
                                       0)) as zfje_zy,
                               sum(nvl((case
                                         when t_out.ypje_zy > t_out.ts_zy * 100 then
                                          t_out.ypje_zy - t_out.ts_zy * 100
                                         else
                                          0
                                       end),
                                       0)) as ypcbje_zy,
                               0 as dwzfje_zy,
                               sum(nvl(t_out.gfzfje_zy, 0)) as gfzfje_zy,
                               sum(nvl(t_out.gfjzje_zy, 0)) as gfjzje_zy
                          from (select 1 as rc_zy,
                                       ceil(c.outhjalriria_dat - a.inpatient_dat) + 1 as ts_zy,
                                       e.totalsum_mny as ylfzje_zy,
                                       nvl(e.totalsum_mny * 0.1, 0) as zfje_zy,
                                       nvl(f.ypje_zy, 0) as ypje_zy,
                                       nvl((e.totalsum_mny * 0.9 - e.acctsum_mny), 0) gfzfje_zy,
                                       e.acctsum_mny gfjzje_zy
                                  from  (select * from t_opr_bih_register where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') a
                                 inner join  (select * from t_opr_bih_registerdetail where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') b
                                    on (a.registerid_chr = b.registerid_chr and b.status_int = 1)
                                 inner join  (select * from t_opr_bih_leave where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') c
                                    on (a.registerid_chr = c.registerid_chr and c.status_int = 1 and
                                       c.pstatus_int = 1)
                                 inner join (select t1.registerid_chr,
                                                   max(t2.operdate_dat) chargedate,
                                                   t2.chargeno_chr
                                              from  (select * from t_opr_bih_register where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') t1,
                                                    (select * from t_opr_bih_charge where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') t2
                                             where t1.registerid_chr = t2.registerid_chr
                                               and t1.status_int = 1
                                               and t1.pstatus_int = 3
                                               and t2.status_int = 1
                                               and t2.class_int = 2
                                               and t2.type_int = 1
                                             group by t1.registerid_chr, t2.chargeno_chr) d
                                    on (d.registerid_chr = a.registerid_chr)
                                 inner join  (select * from t_opr_bih_charge where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') e
                                    on (e.registerid_chr = a.registerid_chr and
                                       e.chargeno_chr = d.chargeno_chr and e.status_int = 1)
                                  left join (select t.chargeno_chr, sum(t.totalsum_mny) as ypje_zy
                                              from  (select * from t_opr_bih_chargecat where hjalririaid_chr = '" + p_strHjalririaID +
                         @"') t
                                             where t.itemcatid_chr in ({0})
                                             group by t.chargeno_chr) f
                                    on e.chargeno_chr = f.chargeno_chr
                                 where a.status_int = 1
                                   and a.pstatus_int = 3
                                   and a.paytypeid_chr in ({1})
                                   {2}
                                   and d.chargedate between
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t_out";
                strsql = string.Format(strsql, zyypyjcb, strGhzzType, strEmpId);

                // Only d.chargedate carries a date condition here, so just the begin and end dates
                // are bound.
                clsTableSvc.CreateDatabaseParameter(2, out paraArr);
                paraArr[0].Value = p_strDateBegin;
                paraArr[1].Value = p_strDateEnd;

                lngRes = clsTableSvc.lngGetDataTableWithParameters(strsql, ref dtbZy, paraArr);

                #endregion

                #region 最终处理数据

                // Column names match the aliases of the four queries, plus gfjzje_mzzy, which is
                // computed here rather than read.
                p_dtbResult = new DataTable();

                p_dtbResult.Columns.Add("rc_mz", typeof(decimal));
                p_dtbResult.Columns.Add("ylzfy_mz", typeof(decimal));
                p_dtbResult.Columns.Add("zfje_mz", typeof(decimal));
                p_dtbResult.Columns.Add("ypcbje_mz", typeof(decimal));
                p_dtbResult.Columns.Add("gfzfje_mz", typeof(decimal));
                p_dtbResult.Columns.Add("gfjzje_mz", typeof(decimal));

                p_dtbResult.Columns.Add("rc_zy", typeof(decimal));
                p_dtbResult.Columns.Add("ts_zy", typeof(decimal));
                p_dtbResult.Columns.Add("ylzfy_zy", typeof(decimal));
                p_dtbResult.Columns.Add("zfje_zy", typeof(decimal));
                p_dtbResult.Columns.Add("ypcbje_zy", typeof(decimal));
                p_dtbResult.Columns.Add("dwzfje_zy", typeof(decimal));
                p_dtbResult.Columns.Add("gfzfje_zy", typeof(decimal));
                p_dtbResult.Columns.Add("gfjzje_zy", typeof(decimal));
                p_dtbResult.Columns.Add("gfjzje_mzzy", typeof(decimal));

                // Columns stay DBNull unless their source table returned a row. The exceptions are
                // zfje_mz and gfjzje_mzzy, which are always written.
                DataRow drw = p_dtbResult.NewRow();

                if (dtbMz != null && dtbMz.Rows.Count > 0)
                {
                    decimal mzsl = 0;
                    // A null SUM arrives as DBNull. Its ToString is empty, so TryParse fails and
                    // sets the value to 0. Parsing uses the current culture.
                    decimal.TryParse(dtbMz.Rows[0]["rc_mz"].ToString().Trim(), out mzsl); //门诊人次
                    drw["rc_mz"] = mzsl;
                }

                // Outpatient self-paid amount is derived as total minus gfzfje minus gfjzje minus
                // the drug price difference. For example, 1000 − 300 − 500 − 50 = 150. If a source
                // table has no row, its terms are simply skipped.
                decimal mzzfsj = 0;
                if (dtbMzFee != null && dtbMzFee.Rows.Count > 0)
                {
                    decimal mzylzsje = 0;
                    decimal.TryParse(dtbMzFee.Rows[0]["ylzfy_mz"].ToString().Trim(), out mzylzsje); //门诊医疗总费用
                    drw["ylzfy_mz"] = mzylzsje;
                    mzzfsj = mzylzsje;

                    //门诊个费总金额
                    decimal mzgfzje = 0;
                    decimal.TryParse(dtbMzFee.Rows[0]["gfzfje_mz"].ToString().Trim(), out mzgfzje);
                    drw["gfzfje_mz"] = mzgfzje;
                    mzzfsj = (mzzfsj - mzgfzje);

                    //门诊公费总金额
                    decimal mzgzfzje = 0;
                    decimal.TryParse(dtbMzFee.Rows[0]["gfjzje_mz"].ToString().Trim(), out mzgzfzje);
                    drw["gfjzje_mz"] = mzgzfzje;
                    mzzfsj = (mzzfsj - mzgzfzje);
                }

                if (dtbMzypyjcb != null && dtbMzypyjcb.Rows.Count > 0)
                {
                    decimal mzzpyjcb = new decimal(0);
                    decimal.TryParse(dtbMzypyjcb.Rows[0]["ypcbje_mz"].ToString().Trim(), out mzzpyjcb);
                    drw["ypcbje_mz"] = mzzpyjcb;

                    mzzfsj = (mzzfsj - mzzpyjcb);
                }

                // Written even when every outpatient query returned nothing, in which case it is
                // 0.
                drw["zfje_mz"] = mzzfsj;

                if (dtbZy != null && dtbZy.Rows.Count > 0)
                {
                    decimal zycs = new decimal(0);
                    decimal.TryParse(dtbZy.Rows[0]["rc_zy"].ToString().Trim(), out zycs); //住院人次
                    drw["rc_zy"] = zycs;

                    decimal zyts = new decimal(0);
                    decimal.TryParse(dtbZy.Rows[0]["ts_zy"].ToString().Trim(), out zyts); //住院天数
                    drw["ts_zy"] = zyts;

                    decimal zyylzj = new decimal(0);
                    decimal.TryParse(dtbZy.Rows[0]["ylzfy_zy"].ToString().Trim(), out zyylzj); //住院医疗总金额
                    drw["ylzfy_zy"] = zyylzj;

                    decimal zyzfje = new decimal(0);
                    decimal.TryParse(dtbZy.Rows[0]["zfje_zy"].ToString().Trim(), out zyzfje); //住院职工负担金额
                    drw["zfje_zy"] = zyzfje;

                    decimal zypsj = new decimal(0);
                    decimal.TryParse(dtbZy.Rows[0]["ypcbje_zy"].ToString().Trim(), out zypsj); //住院药品差补金额
                    drw["ypcbje_zy"] = zypsj;

                    decimal zydwzf = new decimal(0);
                    // The inpatient query always selects 0 for this column, so this is always 0
                    // when a row exists.
                    decimal.TryParse(dtbZy.Rows[0]["dwzfje_zy"].ToString().Trim(), out zydwzf); //住院单位支付金额
                    drw["dwzfje_zy"] = zydwzf;

                    decimal zygfzfje = new decimal(0);
                    decimal.TryParse(dtbZy.Rows[0]["gfzfje_zy"].ToString().Trim(), out zygfzfje); //住院个费支付金额
                    drw["gfzfje_zy"] = zygfzfje;

                    decimal zygzfje = new decimal(0);
                    decimal.TryParse(dtbZy.Rows[0]["gfjzje_zy"].ToString().Trim(), out zygzfje); //住院公费支付金额
                    drw["gfjzje_zy"] = zygzfje;
                }

                // Combined public payment across outpatient and inpatient. Each part is read back
                // from the row, so a part left DBNull parses as 0. For example, 500 outpatient +
                // 1200 inpatient = 1700.
                decimal gfjzje_mzzy = new decimal(0);

                decimal gfjzje_mz_temp = new decimal(0);
                decimal.TryParse(drw["gfjzje_mz"].ToString().Trim(), out gfjzje_mz_temp);
                gfjzje_mzzy = gfjzje_mzzy + gfjzje_mz_temp;

                decimal gfjzje_zy_temp = new decimal(0);
                decimal.TryParse(drw["gfjzje_zy"].ToString().Trim(), out gfjzje_zy_temp);
                gfjzje_mzzy = gfjzje_mzzy + gfjzje_zy_temp;

                drw["gfjzje_mzzy"] = gfjzje_mzzy;

                // After adding the row, AcceptChanges marks it Unchanged, so callers see a settled
                // single-row table rather than a pending insert.
                drw.EndEdit();
                p_dtbResult.Rows.Add(drw);
                p_dtbResult.AcceptChanges();

                #endregion
            }
            catch (Exception ex)
            {
                // The exception is only logged, so callers must judge success from the returned
                // code and whether p_dtbResult holds a row.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                // Runs on success and on failure, releasing the table service created at the start
                // of the try block.
                clsTableSvc.Dispose();
                clsTableSvc = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取月度公费统计表的数据
        /// <summary>
        ///  获取月度公费统计表的数据
        /// </summary>
        /// <param name="p_strBeginDate">统计时间段起始日期</param>
        /// <param name="p_dtRecord">统计结果集</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngRptGFMonth(string p_strBeginDate,
                                    string p_strEndDate,
                                    string p_strRptID,
                                    string p_strPayTypeIDArr,
                                    string p_strHjalririaID,
                                    out DataTable p_dtRecord)
        {
            // Summarises charges for one report definition over a date range, grouped by pay type
            // and report group. The pay type list arrives as one comma string and is bound as
            // separate parameters.
            long lngRes = 0;
            // Starts as an empty table, so an exception before the query still leaves a non-null
            // table. The query call may replace it through its ref argument.
            p_dtRecord = new DataTable();
            p_strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);

            jalmeDor.Base.HRPService.clsHRPTableService clsTableSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                // Accepts items either quoted or bare. For example, "'01', 02" becomes
                // {"01","02"}, so existing SQL-style lists can be passed unchanged.
                string[] strPayTypeIDArr = m_strArrSplitSqlList(p_strPayTypeIDArr);
                IDataParameter[] paraArr = null;
                // Parameter order follows the text: the report id sits in the inner subquery
                // before the date range, and the pay types come last. That gives 3 fixed
                // parameters plus one per pay type.
                clsTableSvc.CreateDatabaseParameter(3 + strPayTypeIDArr.Length, out paraArr);
                paraArr[0].Value = p_strRptID;
                // Only a date is expected. The day is widened to run from 00:00:00 to 23:59:59 so
                // the whole end day is included. A value Convert.ToDateTime cannot parse throws
                // and falls to the catch, leaving lngRes at 0.
                paraArr[1].Value = Convert.ToDateTime(p_strBeginDate + " 00:00:00");
                paraArr[2].Value = Convert.ToDateTime(p_strEndDate + " 23:59:59");
                for (int i = 0; i < strPayTypeIDArr.Length; i++)
                {
                    paraArr[3 + i].Value = strPayTypeIDArr[i];
                }

                // Joins each valid charge to its category settlement rows and outer-joins the
                // category to the report's group definitions, so categories outside every group
                // land in a null groupid_chr row. persons is summed over the joined category rows,
                // adding 1 for type_int 1 and subtracting 1 otherwise. With an empty pay type list
                // the IN clause becomes '' and matches nothing.
                string strSql = @"select  a.paytypeid_chr,
                                       c.paytypename_vchr, 
                                       t.groupid_chr,
                                       sum(case a.type_int when 1 then 1 else -1 end) as persons, 
                                       sum(b.totalsum_mny) as totalsum,
                                       sum(b.acctsum_mny) as acctsum
                                  from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                        (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                        (select * from t_bse_patientpaytype where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                                       (select b.groupid_chr, c.typeid_chr
                                          from  (select * from t_aid_rpt_def where hjalririaid_chr = '" + p_strHjalririaID + @"') a, 
                                        (select * from t_aid_rpt_gop_def where hjalririaid_chr = '" + p_strHjalririaID + @"') b, 
                                        (select * from t_aid_rpt_gop_rla where hjalririaid_chr = '" + p_strHjalririaID + @"') c
                                         where a.rptid_chr = ?
                                           and a.rptid_chr = b.rptid_chr
                                           and b.rptid_chr = c.rptid_chr
                                           and b.groupid_chr = c.groupid_chr) t
                                 where a.chargeno_chr = b.chargeno_chr 
                                   and a.paytypeid_chr = c.paytypeid_chr 
                                   and b.itemcatid_chr = t.typeid_chr(+)
                                   and a.status_int = 1
                                   and (a.operdate_dat between ? and ?)
                                   and a.paytypeid_chr in (" + m_strSqlPlaceholders(strPayTypeIDArr.Length) + ")" +

                                 @" group by a.paytypeid_chr, c.paytypename_vchr, t.groupid_chr";

                lngRes = clsTableSvc.lngGetDataTableWithParameters(strSql, ref p_dtRecord, paraArr);
            }
            catch (Exception exp)
            {
                // The message and the log result are captured but not used. The method still
                // returns the last lngRes and the table as it was.
                string strErrMsg = exp.Message;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                bool blnRes = objLogText.LogError(exp);
            }
            finally
            {
                clsTableSvc.Dispose();
                clsTableSvc = null;
            }

            return lngRes;
        }
        #endregion

        #region 取门诊病人费用结算种类
        /// <summary>
        /// 获取门诊病人费用结算种类
        /// </summary>
        /// <param name="dtbResult">病人费用结算种类记录集</param>
        /// <returns>不为-1，则为成功</returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetAllPatientPaytype(string p_strHjalririaID, out System.Data.DataTable dtbResult)
        {
            // Returns every pay type id and name for the hjalriria id. The id is inlined as an
            // escaped literal and no bind parameters are used.
            long lngRes = 0;
            dtbResult = null;
            p_strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);

            jalmeDor.Base.HRPService.clsHRPTableService clsTableSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                string strSql = "select paytypeid_chr, paytypename_vchr"
                   + " from t_bse_patientpaytype"
                   + " where hjalririaid_chr = '" + p_strHjalririaID + "'";

                lngRes = clsTableSvc.lngGetDataTableWithoutParameters(strSql, ref dtbResult);

                // If the query produced no table, an empty one with the same two string columns is
                // returned instead. This lets callers bind or iterate without a null check. It
                // does not cover an exception, after which dtbResult may still be null.
                if (dtbResult == null)
                {
                    dtbResult = new DataTable();
                    dtbResult.Columns.AddRange(new DataColumn[] { new DataColumn("paytypeid_chr", typeof(string)), new DataColumn("paytypename_vchr", typeof(string)) });
                    dtbResult.AcceptChanges();
                }
            }
            catch (Exception exp)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(exp);
            }
            finally
            {
                clsTableSvc.Dispose();
                clsTableSvc = null;
            }

            return lngRes;
        }
        #endregion

        #region 优惠患者处方收取情况统计
        /// <summary>
        /// 优惠患者处方收取情况统计
        /// </summary>
        /// <param name="dtmStart">起始日期</param>
        /// <param name="dtmEnd">终止日期</param>
        /// <param name="strDoctor">医生Id串</param>
        /// <param name="strRptID">报表ID</param>
        /// <param name="intType">处方类型 0-挂号时间 1-收费时间</param>
        /// <param name="dtResult">优惠患者处方记录集</param>
        /// <returns>不为-1，则为成功</returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngYouHuiRecipeStat(DateTime dtmStart, DateTime dtmEnd, string strDoctor, string strRptID, int intType, string p_strHjalririaID, out System.Data.DataTable dtResult)
        {
            // Lists discounted-recipe amounts per doctor, recipe and report group for the fixed
            // pay types in the SQL. The filter date is either the charge operation date or the
            // record date, chosen by intType.
            dtResult = null;
            long lngRes = 0;
            string strSql = string.Empty;
            string strDate = string.Empty;
            p_strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);
            strRptID = m_strEscapeSqlValue(strRptID);

            // Only 0 and 1 pick a column. Any other value leaves strDate empty, and the format
            // step then inserts nothing after "d.".
            if (intType == 0)
            {
                strDate = "operdate_dat";
            }
            else if (intType == 1)
            {
                strDate = "recdate_dat";
            }

            string strDoctorSql = string.Empty;
            string[] strDoctorArr = new string[0];
            // Only an empty string skips the doctor filter. Null or blank input passes this check
            // but splits to no values, giving "in ('')", which in Oracle matches no doctor.
            if (strDoctor != string.Empty)
            {
                strDoctorArr = m_strArrSplitSqlList(strDoctor);
                strDoctorSql = "and a.diagdr_chr in (" + m_strSqlPlaceholders(strDoctorArr.Length) + ") ";
            }

            // {0} is the date column chosen above and {1} the doctor filter. The hjalriria id and
            // report id are inlined as quoted literals after escaping.
            strSql = @"select g.lastname_vchr,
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
                       and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                       and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                       and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                       and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
                       and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
                       and f.hjalririaid_chr = '" + p_strHjalririaID + @"'
                       and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
                       and e.rptid_chr = '" + strRptID + @"'
                       {1}
                       and d.{0} between ? and ?
                     group by g.lastname_vchr,
                              a.outpatrecipeid_chr,
                              a.recipeflag_int,
                              f.groupid_chr";

            // {0} is a column name, not a value, so it cannot be bound and is inserted as text.
            // {1} adds one ? per doctor ahead of the date range.
            strSql = string.Format(strSql, strDate, strDoctorSql);

            jalmeDor.Base.HRPService.clsHRPTableService clsTableSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            IDataParameter[] paraArr = null;

            try
            {
                // Doctor ids take the first positions because their placeholders come before the
                // between clause in the SQL. The two dates then follow at indexes n and n+1.
                clsTableSvc.CreateDatabaseParameter(strDoctorArr.Length + 2, out paraArr);
                for (int i = 0; i < strDoctorArr.Length; i++)
                {
                    paraArr[i].Value = strDoctorArr[i];
                }

                int intIdx = strDoctorArr.Length;
                // The DbType is set explicitly so the DateTime values are sent as dates, matching
                // a direct comparison with the date column.
                paraArr[intIdx].DbType = System.Data.DbType.DateTime;
                paraArr[intIdx].Value = dtmStart;

                paraArr[intIdx + 1].DbType = System.Data.DbType.DateTime;
                paraArr[intIdx + 1].Value = dtmEnd;

                lngRes = clsTableSvc.lngGetDataTableWithParameters(strSql, ref dtResult, paraArr);

                // Sorting goes through DefaultView.ToTable, which returns a new table ordered by
                // doctor name and then recipe id. An empty or null result is returned as it is.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    DataView dv = dtResult.DefaultView;
                    dv.Sort = "lastname_vchr,outpatrecipeid_chr asc";

                    dtResult = dv.ToTable();
                }
            }
            catch (Exception exp)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(exp);
            }
            finally
            {
                clsTableSvc.Dispose();
                clsTableSvc = null;
            }

            return lngRes;
        }
        #endregion
        #endregion

        #region SQL字符串值转义
        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal. For example,
        /// a'b becomes a''b. Null stays null, which string concatenation then writes as an empty
        /// literal.
        /// </summary>
        private static string m_strEscapeSqlValue(string p_strValue)
        {
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Splits on commas first, then trims each item and strips one pair of surrounding quotes
        /// while undoing doubled quotes. For example, " 'a''b' ,c,," gives {"a'b","c"}. Empty items
        /// are dropped, and a null or empty list gives an empty array. A comma inside a quoted item
        /// still splits it.
        /// </summary>
        private static string[] m_strArrSplitSqlList(string p_strList)
        {
            List<string> lstValue = new List<string>();
            if (string.IsNullOrEmpty(p_strList))
            {
                return lstValue.ToArray();
            }
            foreach (string strItem in p_strList.Split(','))
            {
                string strValue = strItem.Trim();
                // A lone "'" is shorter than 2 characters, so it is kept as a bare value instead
                // of being unquoted.
                if (strValue.Length >= 2 && strValue.StartsWith("'") && strValue.EndsWith("'"))
                {
                    lstValue.Add(strValue.Substring(1, strValue.Length - 2).Replace("''", "'"));
                }
                else if (strValue.Length > 0)
                {
                    lstValue.Add(strValue);
                }
            }
            return lstValue.ToArray();
        }

        /// <summary>
        /// Returns one ? per value joined by commas, so 3 gives "?,?,?". Zero or a negative count
        /// gives the empty literal so that an IN clause stays valid, and no parameter is needed for
        /// it.
        /// </summary>
        private static string m_strSqlPlaceholders(int p_intCount)
        {
            if (p_intCount <= 0)
            {
                return "''";
            }
            StringBuilder sbrPlaceholders = new StringBuilder("?");
            for (int i = 1; i < p_intCount; i++)
            {
                sbrPlaceholders.Append(",?");
            }
            return sbrPlaceholders.ToString();
        }
        #endregion
    }
    #endregion
}
