/*
 * Builds a report of outpatient charges for one report definition and one date-time range,
 * optionally limited to one cashier. It returns a fee breakdown per report group and a summary of
 * totals per payment type. First it reads two system parameters that hold semicolon-separated pay
 * type ids. These ids are used both inside the SQL, to split fees into the ybfee and gyfee
 * columns, and in C#, to route each charge's account sum. After the grouped fee query and the
 * payment query run, the payment rows are replaced by a fixed list of labelled totals, and the
 * last group row is then adjusted so its columns match those totals. Errors are logged and
 * swallowed, and the method returns the result of the last database call.
 */
#region 引用命名空间
using System;
using System.Data;
using System.Collections;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
#endregion

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    public partial class clsSvc_ChargeReport_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 日报表明细
        /// </summary>
        /// <param name="RptID">报表Id</param>
        /// <param name="p_strDate_begin">开始日期</param>
        /// <param name="p_strDate_end">结束日期</param>
        [AutoComplete]
        public long m_lngGetPayTypeAndCheckOutDatahistory_SELBEZO(
            string RptID, string p_strDate_begin, string p_strDate_end, string BALANCEEMP,
            out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv)
        {
            // All three outputs start as null so that they are assigned even when the method ends
            // through the catch. dtRecipeinv also serves as a scratch table for the two parameter
            // lookups below.
            dtCheckOut = null;
            dtRecipesumde = null;
            dtRecipeinv = null;

            // lngRes holds the result of the most recent database call, and that value is what the
            // method returns, including after a caught exception.
            long lngRes = 0;
            clsHRPTableService clsTableService = null;
            IDataParameter[] p_CreateParmeter = null;
            string strSQL = "";
            try
            {
                // One table service is used for every query in this method.
                clsTableService = new clsHRPTableService();

                // Parameter 0038 holds a semicolon-separated list of pay type ids. Those ids fill
                // {1} (the ybfee column) in the grouped SQL and decide the 统筹金 versus 记帐 split in
                // the payment loop.
                strSQL = "select parmvalue_vchr from t_bse_sysparm where status_int = 1 and parmcode_chr = '0038'";
                ArrayList alyDrugList = new ArrayList();
                lngRes = clsTableService.lngGetDataTableWithoutParameters(strSQL, ref dtRecipeinv);
                // If the lookup fails or finds no active row, alyDrugList stays empty. It then
                // becomes in (null) in the SQL, and every charge's account sum goes to 记帐.
                if (lngRes > 0 && dtRecipeinv.Rows.Count > 0)
                {
                    string strRes = dtRecipeinv.Rows[0]["parmvalue_vchr"].ToString().Trim();
                    // RemoveEmptyEntries drops blanks, so a value such as "A;;B;" gives just A and
                    // B. The table is then set to null so the next lookup fills a fresh one.
                    alyDrugList = new ArrayList(strRes.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                    dtRecipeinv = null;
                }

                // 获取农合支付方式集合
                strSQL = "select parmvalue_vchr from t_bse_sysparm where status_int = 1 and parmcode_chr = '9109'";
                // Parameter 9109 is parsed the same way; its ids fill {2} (the gyfee column) and
                // drive the 市公医记帐 total.
                ArrayList alyNongHeList = new ArrayList();
                lngRes = clsTableService.lngGetDataTableWithoutParameters(strSQL, ref dtRecipeinv);
                if (lngRes > 0 && dtRecipeinv.Rows.Count > 0)
                {
                    string strRes = dtRecipeinv.Rows[0]["parmvalue_vchr"].ToString().Trim();
                    alyNongHeList = new ArrayList(strRes.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                    dtRecipeinv = null;
                }

                string strBalanceemp = string.Empty;
                // The cashier filter is text with a ? marker, so the cashier id is always passed
                // as a bound value and never spliced into the SQL text.
                if (!string.IsNullOrEmpty(BALANCEEMP))
                {
                    strBalanceemp = " and d.recemp_chr = ? ";
                }

                // These lists are spliced into the SQL text rather than bound, so each id is
                // wrapped in single quotes with any inner quote doubled. For example, ids A and
                // O'B give 'A','O''B', before the trailing comma is removed.
                string strDrugList = string.Empty;
                foreach (string strRecipeType in alyDrugList)
                {
                    strDrugList += "'" + strRecipeType.Replace("'", "''") + "',";
                }
                // This strips the trailing comma. An empty list becomes the literal null, so the
                // IN clause stays valid SQL.
                strDrugList = strDrugList.Trim().TrimEnd(new char[] { ',' });
                if (strDrugList == string.Empty) strDrugList = "null";

                // The 9109 ids are quoted the same way for {2}.
                string strNongHeList = string.Empty;
                foreach (string strRecipeType in alyNongHeList)
                {
                    strNongHeList += "'" + strRecipeType.Replace("'", "''") + "',";
                }
                strNongHeList = strNongHeList.Trim().TrimEnd(new char[] { ',' });
                if (strNongHeList == string.Empty) strNongHeList = "null";

                // 按处方统计
                strSQL = @"select a.groupid_chr as typeid_chr,
                                  a.groupname_chr as typename_vchr,
                                   sum(nvl(t.tolfee, 0)) as tolfee,
                                   sum(nvl(t.tolfee, 0) - nvl(t.gffee, 0) - nvl(t.ybfee, 0) -
                                       nvl(t.yhfee, 0)) as sbfee,
                                   sum(nvl(t.gffee, 0)) as gffee,
                                   sum(nvl(t.ybfee, 0) - nvl(t.gyfee, 0)) as ybfee,
                                   sum(nvl(t.yhfee, 0)) as yhfee,
                                   '' as note,
                                   sum(nvl(t.gyfee, 0)) as gyfee
                              from t_aid_rpt_gop_def a,
                                   t_aid_rpt_gop_rla b,
                                   (select x.itemcatid_chr,
                                           x.tolfee,
                                           /*(case
                                             when y.gffee > 0 then
                                              x.tolfee - y.gffee
                                             else
                                              x.sbfee
                                           end) as sbfee,*/
                                           x.tolfee - y.gffee - x.ybfee - x.yhfee as sbfee,
                                           y.gffee,
                                           x.ybfee,
                                           x.yhfee,
                                           x.gyfee
                                      from (select x1.itemcatid_chr,
                                                   sum(x1.tolfee) as tolfee,
                                                   sum(x1.sbfee) as sbfee,
                                                   sum(x1.ybfee) as ybfee,
                                                   sum(x1.yhfee) as yhfee,
                                                   sum(x1.gyfee) as gyfee
                                              from (select f.itemcatid_chr,
                                                           sum(f.tolfee_mny) as tolfee,
                                                           sum(f.sbsum_mny) as sbfee,
                                                           sum(case
                                                                 when d.paytypeid_chr in ({1}) then
                                                                  f.tolfee_mny - f.sbsum_mny -
                                                                  f.loveheartacctsum_mny
                                                                 else
                                                                  0
                                                               end) as ybfee,
                                                           sum(case
                                                                 when d.paytypeid_chr in ({2}) then
                                                                  f.tolfee_mny - f.sbsum_mny -
                                                                  f.loveheartacctsum_mny
                                                                 else
                                                                  0
                                                               end) as gyfee,
                                                           sum(nvl(f.loveheartacctsum_mny, 0)) as yhfee
                                                      from t_opr_charge d, t_opr_outpatientrecipesumde f
                                                     where d.chargeno_chr = f.chargeno_chr
                                                       and d.recflag_int = 1
                                                       and d.recdate_dat between
                                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                           to_date(?,'yyyy-mm-dd hh24:mi:ss')
                                                       {0}
                                                     group by d.paytypeid_chr, f.itemcatid_chr) x1
                                             group by x1.itemcatid_chr) x,
                                           (select g.itemcatid_chr, sum(g.acctsum_mny) as gffee
                                              from t_opr_charge d, t_opr_chargecat_plus g
                                             where d.chargeno_chr = g.chargeno_chr
                                               and d.recflag_int = 1
                                               and d.status_int = 1
                                               and d.recdate_dat between
                                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                               {0}
                                             group by g.itemcatid_chr) y
                                     where x.itemcatid_chr = y.itemcatid_chr(+)) t
                             where a.rptid_chr = b.rptid_chr(+)
                               and a.groupid_chr = b.groupid_chr(+)
                               and b.typeid_chr = t.itemcatid_chr(+)
                               and tolfee <> 0
                               and a.rptid_chr = ?
                             group by a.groupid_chr, a.groupname_chr
                             order by a.groupid_chr";
                // {0} is the optional cashier filter and lands inside subqueries x1 and y, each time
                // after that subquery's two date markers. {1} and {2} are quoted pay-type lists.
                // With lists A;B and C this gives in ('A','B') and in ('C'); an unset list gives
                // in (null), which matches no pay type.
                strSQL = string.Format(strSQL, strBalanceemp, strDrugList, strNongHeList);
                // The ? markers are positional, so the values must follow their order in the text:
                // begin, end, cashier if given (x1), begin, end, cashier if given (y), then RptID.
                // With a cashier there are 7 values, otherwise 5.
                clsTableService.CreateDatabaseParameter(string.IsNullOrEmpty(BALANCEEMP) ? 5 : 7, out p_CreateParmeter);
                // The dates are bound as text and must be in yyyy-mm-dd hh24:mi:ss form, because
                // every to_date in the SQL uses that pattern.
                p_CreateParmeter[0].Value = p_strDate_begin;
                p_CreateParmeter[1].Value = p_strDate_end;
                int intParmIndex = 2;
                if (!string.IsNullOrEmpty(BALANCEEMP))
                {
                    p_CreateParmeter[intParmIndex++].Value = BALANCEEMP;
                }
                p_CreateParmeter[intParmIndex++].Value = p_strDate_begin;
                p_CreateParmeter[intParmIndex++].Value = p_strDate_end;
                if (!string.IsNullOrEmpty(BALANCEEMP))
                {
                    p_CreateParmeter[intParmIndex++].Value = BALANCEEMP;
                }
                // intParmIndex is 6 when the cashier was bound and 4 otherwise, so RptID always
                // fills the last marker.
                p_CreateParmeter[intParmIndex].Value = RptID;
                // dtRecipesumde gets one row for each report group of RptID whose total is
                // nonzero, ordered by groupid. Because the outer select recomputes sbfee from the
                // other parts with nvl, each row keeps tolfee = sbfee + gffee + ybfee + yhfee +
                // gyfee, where ybfee is already net of gyfee; an item category with no
                // t_opr_chargecat_plus row simply counts gffee as 0.
                lngRes = clsTableService.lngGetDataTableWithParameters(strSQL, ref dtRecipesumde, p_CreateParmeter);

                // 缴费信息
                strSQL = @"select d.chargeno_chr,
                               d.paytypeid_chr,
                               d.totalsum_mny,
                               d.sbsum_mny,
                               d.acctsum_mny,
                               d.loveheartacctsum_mny,
                               d.operemp_chr as opremp_chr,
                               d.operdate_dat as recorddate_dat,
                               d.type_int,
                               d.status_int,
                               b.paytypeid_chr,
                               b.paytypeno_vchr,
                               b.internalflag_int,
                               c.paytype_int,
                               (c.paysum_mny - c.refusum_mny) as sbmoney
                          from t_opr_charge d, t_bse_patientpaytype b, t_opr_payment c
                         where d.paytypeid_chr = b.paytypeid_chr(+)
                           and d.chargeno_chr = c.chargeno_vchr  and d.hjalririaid_chr=b.hjalririaid_chr and d.hjalririaid_chr=c.hjalririaid_chr 
                           and d.recflag_int = 1
                           and d.status_int = 1
                           and d.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                              {0}
                         order by d.chargeno_chr";
                // Only {0} appears in this query, so it ignores both pay-type lists. It returns
                // one row for each payment of a charge, and the order by chargeno_chr keeps a
                // charge's payment rows next to each other, which the loop below relies on.
                strSQL = string.Format(strSQL, strBalanceemp);
                // The bound values are begin, end and then the cashier when one is given, so there
                // are two or three.
                clsTableService.CreateDatabaseParameter(string.IsNullOrEmpty(BALANCEEMP) ? 2 : 3, out p_CreateParmeter);
                p_CreateParmeter[0].Value = p_strDate_begin;
                p_CreateParmeter[1].Value = p_strDate_end;
                if (!string.IsNullOrEmpty(BALANCEEMP))
                {
                    p_CreateParmeter[2].Value = BALANCEEMP;
                }
                lngRes = clsTableService.lngGetDataTableWithParameters(strSQL, ref dtCheckOut, p_CreateParmeter);

                // 重新统计支付方式
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add("paytype");
                dtTemp.Columns.Add("totalmny");
                dtTemp.Columns.Add("note");

                // Ten labelled rows are prepared up front at 0.00. Each later addition parses the
                // row's current text and writes the new sum back.
                DataRow drCash = dtTemp.NewRow();
                drCash["paytype"] = "记帐";
                drCash["totalmny"] = "0.00";
                drCash["note"] = "";

                DataRow drPublic = dtTemp.NewRow();
                drPublic["paytype"] = "统筹金";
                drPublic["totalmny"] = "0.00";
                drPublic["note"] = "";

                DataRow drPOS = dtTemp.NewRow();
                drPOS["paytype"] = "汇款存款";
                drPOS["totalmny"] = "0.00";
                drPOS["note"] = "";

                DataRow drkrcard = dtTemp.NewRow();
                drkrcard["paytype"] = "现金";
                drkrcard["totalmny"] = "0.00";
                drkrcard["note"] = "";

                DataRow drother = dtTemp.NewRow();
                drother["paytype"] = "银联POS";
                drother["totalmny"] = "0.00";
                drother["note"] = "";

                DataRow drCheck = dtTemp.NewRow();
                drCheck["paytype"] = "支票";
                drCheck["totalmny"] = "0.00";
                drCheck["note"] = "";

                DataRow drkc = dtTemp.NewRow();
                drkc["paytype"] = "康众卡";
                drkc["totalmny"] = "0.00";
                drkc["note"] = "";

                DataRow drQT = dtTemp.NewRow();
                drQT["paytype"] = "其他";
                drQT["totalmny"] = "0.00";
                drQT["note"] = "";

                DataRow drLH = dtTemp.NewRow();
                drLH["paytype"] = "优惠金额";
                drLH["totalmny"] = "0.00";
                drLH["note"] = "";

                DataRow drPPublic = dtTemp.NewRow();
                drPPublic["paytype"] = "市公医记帐";
                drPPublic["totalmny"] = "0.00";
                drPPublic["note"] = "";

                // An empty payment result skips the loop, and every fixed row is still returned,
                // at 0.00 or with 其他 left out.
                if (dtCheckOut.Rows.Count > 0)
                {
                    DataRow drShortTime = null;
                    string strPayTypeID = "";
                    for (int i = 0; i < dtCheckOut.Rows.Count; i++)
                    {
                        drShortTime = dtCheckOut.Rows[i];
                        // strPayTypeID is the charge's pay type id, and it is looked up in both
                        // parameter lists below.
                        strPayTypeID = dtCheckOut.Rows[i]["paytypeid_chr"].ToString().Trim();

                        // paytype_int picks the bucket for sbmoney, which is the amount paid minus
                        // the amount refunded: 0 goes to 现金, 1 to 银联POS, 2 to 支票, 4 to 汇款存款, and
                        // any other value to 其他. Every payment row adds here, so a charge paid in
                        // two parts adds both parts.
                        switch (drShortTime["paytype_int"].ToString().Trim())
                        {
                            case "0":
                                drkrcard["totalmny"] = Convert.ToDouble(drkrcard["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["sbmoney"].ToString());
                                break;
                            case "1":
                                drother["totalmny"] = Convert.ToDouble(drother["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["sbmoney"].ToString());
                                break;
                            case "2":
                                drCheck["totalmny"] = Convert.ToDouble(drCheck["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["sbmoney"].ToString());
                                break;
                            case "4":
                                drPOS["totalmny"] = Convert.ToDouble(drPOS["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["sbmoney"].ToString());
                                break;
                            default:
                                drQT["totalmny"] = Convert.ToDouble(drQT["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["sbmoney"].ToString());
                                break;
                        }

                        // 市公医记帐
                        if (alyNongHeList.IndexOf(strPayTypeID) >= 0)// 当前支付方式为农合
                        {
                            // acctsum_mny is a per-charge value repeated on each of the charge's
                            // payment rows. It is therefore added only on the first row of a
                            // charge, found by comparing chargeno_chr with the previous row, which
                            // depends on the query's ordering.
                            if (i == 0)
                            {
                                drPPublic["totalmny"] = Convert.ToDouble(drPPublic["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["acctsum_mny"].ToString());
                            }
                            else
                            {
                                if (drShortTime["chargeno_chr"].ToString().Trim() != dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                                {
                                    drPPublic["totalmny"] = Convert.ToDouble(drPPublic["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["acctsum_mny"].ToString());
                                }
                            }
                        }

                        // 记帐
                        if (alyDrugList.IndexOf(strPayTypeID) >= 0)
                        {
                            // Charges whose pay type is in list 0038 add to 统筹金, and all others
                            // add to 记帐, so each charge's account sum lands in exactly one of the
                            // two. For example, rows C1 (pay type in the list, acct 50), C1 again
                            // (second payment) and C2 (pay type not in the list, acct 20) give 统筹金
                            // 50 and 记帐 20.
                            if (i == 0)
                            {
                                drPublic["totalmny"] = Convert.ToDouble(drPublic["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["acctsum_mny"].ToString());
                            }
                            else
                            {
                                if (drShortTime["chargeno_chr"].ToString().Trim() != dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                                {
                                    drPublic["totalmny"] = Convert.ToDouble(drPublic["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["acctsum_mny"].ToString());
                                }
                            }
                        }
                        else
                        {
                            // Pay types outside list 0038 come here, and so does every pay type
                            // when that list is empty.
                            if (i == 0)
                            {
                                drCash["totalmny"] = Convert.ToDouble(drCash["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["acctsum_mny"].ToString());
                            }
                            else
                            {
                                if (drShortTime["chargeno_chr"].ToString().Trim() != dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                                {
                                    drCash["totalmny"] = Convert.ToDouble(drCash["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["acctsum_mny"].ToString());
                                }
                            }
                        }
                        // loveheartacctsum_mny is added only on the first payment row of a charge.
                        if (i == 0 || drShortTime["chargeno_chr"].ToString().Trim() != dtCheckOut.Rows[i - 1]["chargeno_chr"].ToString().Trim())
                        {
                            drLH["totalmny"] = Convert.ToDouble(drLH["totalmny"].ToString().Trim()) + Convert.ToDouble(drShortTime["loveheartacctsum_mny"].ToString());
                        }
                    }
                }

                // 合计相加
                drCash["totalmny"] = Convert.ToDouble(drCash["totalmny"]).ToString("F2");
                // Each total is rewritten as fixed two-decimal text, so 12.5 becomes "12.50".
                drkrcard["totalmny"] = Convert.ToDouble(drkrcard["totalmny"]).ToString("F2");
                // The 市公医记帐 total is taken out of 统筹金, because a charge whose pay type is in both
                // lists added its account sum to both. For example, 统筹金 300 and 市公医记帐 80 give
                // "220.00".
                drPublic["totalmny"] = (Convert.ToDouble(drPublic["totalmny"]) - Convert.ToDouble(drPPublic["totalmny"])).ToString("F2");
                drPOS["totalmny"] = Convert.ToDouble(drPOS["totalmny"]).ToString("F2");
                drother["totalmny"] = Convert.ToDouble(drother["totalmny"]).ToString("F2");
                drCheck["totalmny"] = Convert.ToDouble(drCheck["totalmny"]).ToString("F2");
                drkc["totalmny"] = Convert.ToDouble(drkc["totalmny"]).ToString("F2");
                drQT["totalmny"] = Convert.ToDouble(drQT["totalmny"]).ToString("F2");
                drLH["totalmny"] = Convert.ToDouble(drLH["totalmny"]).ToString("F2");
                drPPublic["totalmny"] = Convert.ToDouble(drPPublic["totalmny"]).ToString("F2");

                // 重新统计支付方式封装
                dtTemp.Rows.Add(drCash);
                // The rows are added in this fixed order, which is the order the caller receives.
                // 其他 goes last, and only when its formatted total is not "0.00".
                dtTemp.Rows.Add(drPublic);
                dtTemp.Rows.Add(drPOS);
                dtTemp.Rows.Add(drkrcard);
                dtTemp.Rows.Add(drother);
                dtTemp.Rows.Add(drCheck);
                dtTemp.Rows.Add(drkc);
                dtTemp.Rows.Add(drLH);
                dtTemp.Rows.Add(drPPublic);
                if (drQT["totalmny"].ToString() != "0.00")
                {
                    dtTemp.Rows.Add(drQT);
                }
                // From here dtCheckOut carries these labelled totals instead of the raw payment
                // rows fetched above.
                dtTemp.AcceptChanges();
                dtCheckOut = dtTemp;

                // 更新记账金额
                if (dtCheckOut != null && dtCheckOut.Rows.Count > 0)
                {
                    // The adjustments below all work through the summary's DefaultView. Each
                    // RowFilter replaces the one before it, and dv[0] is the single row carrying
                    // that label.
                    DataView dv = dtCheckOut.DefaultView;
                    dv.RowFilter = "paytype = '记帐'";
                    if (dv.Count > 0)
                    {
                        decimal tolDeccount = 0;
                        // If the total does not parse, tolDeccount stays 0.
                        decimal.TryParse(dv[0]["totalmny"].ToString().Trim(), out tolDeccount);
                        if (dtRecipesumde != null && dtRecipesumde.Rows.Count > 0)
                        {
                            decimal feeTotal = 0;
                            foreach (DataRow dr in dtRecipesumde.Rows)
                            {
                                decimal tmpMny = 0;
                                decimal.TryParse(dr["gffee"].ToString().Trim(), out tmpMny);
                                feeTotal += tmpMny;
                            }
                            // free is the gap between the 记帐 total and the sum of the group rows'
                            // gffee. It is moved onto the last group row, the one with the highest
                            // groupid, so that the gffee column adds up to the summary total while
                            // that row's sbfee + gffee, and so its tolfee, stay the same. For
                            // example, 记帐 150 against a gffee sum of 120 gives free 30, and the
                            // last row's sbfee goes from 200 to 170 while its gffee goes from 50
                            // to 80.
                            decimal free = tolDeccount - feeTotal;
                            int rowCount = dtRecipesumde.Rows.Count - 1;
                            // feeTotal is reused as a parse target from here on, so it now holds
                            // single values from the last row rather than the column sum.
                            decimal.TryParse(dtRecipesumde.Rows[rowCount]["sbfee"].ToString().Trim(), out feeTotal);
                            dtRecipesumde.Rows[rowCount]["sbfee"] = feeTotal - free;
                            decimal.TryParse(dtRecipesumde.Rows[rowCount]["gffee"].ToString().Trim(), out feeTotal);
                            dtRecipesumde.Rows[rowCount]["gffee"] = feeTotal + free;
                            dtRecipesumde.AcceptChanges();
                        }
                    }

                    // The ybfee column is reconciled the same way against 统筹金, which by this point
                    // is already net of 市公医记帐. The gap again comes out of the last row's sbfee.
                    dv.RowFilter = "paytype = '统筹金'";
                    if (dv.Count > 0)
                    {
                        decimal pubdeccount = 0;
                        decimal.TryParse(dv[0]["totalmny"].ToString().Trim(), out pubdeccount);
                        if (dtRecipesumde != null && dtRecipesumde.Rows.Count > 0)
                        {
                            decimal feeTotal = 0;
                            foreach (DataRow dr in dtRecipesumde.Rows)
                            {
                                decimal tmpMny = 0;
                                decimal.TryParse(dr["ybfee"].ToString().Trim(), out tmpMny);
                                feeTotal += tmpMny;
                            }
                            // If 统筹金 is 220 and the ybfee rows sum to 200, free is 20. The last
                            // row's ybfee then rises by 20 and its sbfee falls by 20.
                            decimal free = pubdeccount - feeTotal;
                            int rowCount = dtRecipesumde.Rows.Count - 1;
                            decimal.TryParse(dtRecipesumde.Rows[rowCount]["sbfee"].ToString().Trim(), out feeTotal);
                            dtRecipesumde.Rows[rowCount]["sbfee"] = feeTotal - free;
                            decimal.TryParse(dtRecipesumde.Rows[rowCount]["ybfee"].ToString().Trim(), out feeTotal);
                            dtRecipesumde.Rows[rowCount]["ybfee"] = feeTotal + free;
                            dtRecipesumde.AcceptChanges();
                        }

                        #region 市公医
                        // This block sits inside the 统筹金 branch, so it runs only when that row is
                        // found. It brings the gyfee column in line with 市公医记帐, again taking the
                        // gap from the last row's sbfee.
                        dv.RowFilter = "paytype = '市公医记帐'";
                        if (dv.Count > 0)
                        {
                            decimal gydeccount = 0;
                            decimal.TryParse(dv[0]["totalmny"].ToString().Trim(), out gydeccount); //市公医
                            if (dtRecipesumde != null && dtRecipesumde.Rows.Count > 0)
                            {
                                decimal feeTotal = 0;
                                foreach (DataRow dr in dtRecipesumde.Rows)
                                {
                                    decimal tmpMny = 0;
                                    decimal.TryParse(dr["gyfee"].ToString().Trim(), out tmpMny);
                                    feeTotal += tmpMny;
                                }
                                // If 市公医记帐 is 80 and the gyfee rows sum to 75, the last row's
                                // gyfee gains 5 and its sbfee loses 5.
                                decimal free = gydeccount - feeTotal;
                                int rowCount = dtRecipesumde.Rows.Count - 1;
                                decimal.TryParse(dtRecipesumde.Rows[rowCount]["sbfee"].ToString().Trim(), out feeTotal);
                                dtRecipesumde.Rows[rowCount]["sbfee"] = feeTotal - free;
                                decimal.TryParse(dtRecipesumde.Rows[rowCount]["gyfee"].ToString().Trim(), out feeTotal);
                                dtRecipesumde.Rows[rowCount]["gyfee"] = feeTotal + free;
                                dtRecipesumde.AcceptChanges();
                            }
                        }
                        #endregion
                    }
                }

                // Dispose is reached only when every step above has completed; the finally block
                // just drops the reference.
                clsTableService.Dispose();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. A caller then sees only lngRes and
                // whichever out tables were filled before the failure.
                string error = ex.Message;
                jalmeDor.Pub.Utility.clsLogText clsLog = new Pub.Utility.clsLogText();
                bool bllRes = clsLog.LogError(ex);
                clsLog = null;
            }
            finally
            {
                clsTableService = null;
            }

            // On success this is the result of the payment query, because the grouped fee query's
            // result is overwritten before it is returned.
            return lngRes;
        }
    }
}
