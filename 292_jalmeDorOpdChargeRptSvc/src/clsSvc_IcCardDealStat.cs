/*
 * Builds a per-bank IC card payment report for one hjalriria over a date range. It runs three
 * grouped queries on the IC card charge table: outpatient charges whose pay type is outside a
 * configured list, outpatient charges whose pay type is inside it, and inpatient charges. The bank
 * names from all three results are merged into one list. Each bank then gets one output row
 * holding the count and money from each query, with zero where the bank is absent. Errors are
 * logged and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Rpt.Svc {
    /// <summary>
    /// IC卡缴费统计
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_IcCardDealStat : jalmeDor.Base.MiddleTier.clsMiddleTierBase {
        /// <summary>
        /// Returns the status of the last query call that returned, or -1 if none did. The out
        /// table may then be empty or hold only some rows.
        /// </summary>
        [AutoComplete]
        public long m_lngIcCardDealStat_Gy(DateTime dtStart, DateTime dtEnd, string p_strHjalririaID, out DataTable p_dtbIcCardDealStat_Gy) {
            long ret = -1;
            p_dtbIcCardDealStat_Gy = new DataTable();
            // The seven typed columns are added before the try, so callers get the same schema
            // even when a query fails or finds nothing.
            p_dtbIcCardDealStat_Gy.Columns.Add("bankname", typeof(string));
            p_dtbIcCardDealStat_Gy.Columns.Add("patnum_ptmz", typeof(decimal));
            p_dtbIcCardDealStat_Gy.Columns.Add("money_ptmz", typeof(decimal));
            p_dtbIcCardDealStat_Gy.Columns.Add("patnum_mbmz", typeof(decimal));
            p_dtbIcCardDealStat_Gy.Columns.Add("money_mbmz", typeof(decimal));
            p_dtbIcCardDealStat_Gy.Columns.Add("patnum_zy", typeof(decimal));
            p_dtbIcCardDealStat_Gy.Columns.Add("money_zy", typeof(decimal));
            string strSQL = string.Empty;
            IDataParameter[] idpa = null;
            clsHRPTableService s = new clsHRPTableService();
            try {
                DataTable dtbPt = null;
                DataTable dtbMzZj = null;
                DataTable dtbZy = null;

                // System parameter "0123" holds pay type ids separated by semicolons.
                // RemoveEmptyEntries drops blank pieces, so "A;;B;" yields two ids.
                string strPayTypes = s.m_strGetSysParaValue("0123", p_strHjalririaID);
                string[] strarrPayTypes = strPayTypes.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                string strWhere = string.Empty;
                // Values bind to "?" by position, so this order must follow the placeholders in
                // the outpatient queries: hjalriria, hjalriria, start, end, hjalriria, then one per
                // pay type.
                List<string> strPars = new List<string>();
                strPars.Add(p_strHjalririaID);
                strPars.Add(p_strHjalririaID);
                // These strings match the to_date mask 'yyyy-mm-dd hh24:mi:ss' in the queries.
                // They widen the range to whole days, from the start day's midnight through the
                // end day's last second.
                strPars.Add(dtStart.ToString("yyyy-MM-dd 00:00:00"));
                strPars.Add(dtEnd.ToString("yyyy-MM-dd 23:59:59"));
                strPars.Add(p_strHjalririaID);

                if (strarrPayTypes != null && strarrPayTypes.Length > 0) {
                    foreach (string strPayType in strarrPayTypes) {
                        if (string.IsNullOrEmpty(strPayType)) {
                            continue;
                        }
                        // Adds one placeholder and one bound value per id. Two ids give "?,?," and
                        // the trim makes it "?,?", so strPars grows from five values to seven.
                        strWhere += "?,";
                        strPars.Add(strPayType);
                    }
                    strWhere = strWhere.Trim().TrimEnd(',');
                }
                if (strWhere.Length == 0) {
                    // With no pay types configured the IN list matches nothing.
                    strWhere = "null";
                }
                // Both outpatient queries share the same placeholder layout, so this count and
                // strPars serve them both.
                int ilen = strPars.Count;

                /// 门诊数据
                strSQL = @"select decode(t.bankname_vchr, '1', '居民IC卡', t.bankname_vchr) as bankname,
                               sum(1) as patnum,
                               sum(dealmoney_dec) as money
                          from t_opr_charge_icbc t
                         where t.status_int = 0
                           and t.bankname_vchr is not null
                           and t.cardflag_chr <> '4'
                           and t.payflag_dec = 1
                           and t.hjalririaid_chr = ?
                           and exists
                         (select 1
                                  from t_opr_charge a
                                 where a.chargeno_chr = t.chargeno_chr
                                   and a.hjalririaid_chr = ?
                                   and a.operdate_dat between
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                           and not exists
                         (select 1
                                  from t_opr_charge a
                                 where a.chargeno_chr = t.chargeno_chr
                                   and a.hjalririaid_chr = ?
                                   and a.paytypeid_chr in ({0}))
                         group by t.bankname_vchr
                         order by t.bankname_vchr";
                // Only placeholders or the literal null are formatted into the SQL, and the ids
                // themselves stay bound parameters.
                strSQL = string.Format(strSQL, strWhere);

                // Each query gets a fresh parameter array filled in the strPars order.
                s.CreateDatabaseParameter(ilen, out idpa);
                for (int i = 0; i < ilen; i++) {
                    idpa[i].Value = strPars[i];
                }

                // This query counts outpatient IC card charges (payflag 1, status 0, card flag not
                // '4', charge dated in range) whose charge has no pay type in the configured list.
                // A bank name of '1' is shown as a fixed label.
                ret = s.lngGetDataTableWithParameters(strSQL, ref dtbPt, idpa);

                #region 门诊充值
                // This query matches the first one except that its last subquery is exists rather
                // than not exists. Together the two split outpatient charges by pay type. With no
                // pay types configured, IN (null) matches nothing, so this result is empty and the
                // first query counts every charge.
                strSQL = @"select decode(t.bankname_vchr, '1', '居民IC卡', t.bankname_vchr) as bankname,
                               sum(1) as patnum,
                               sum(dealmoney_dec) as money
                          from t_opr_charge_icbc t
                         where t.status_int = 0
                           and t.bankname_vchr is not null
                           and t.cardflag_chr <> '4'
                           and t.payflag_dec = 1
                           and t.hjalririaid_chr = ?
                           and exists
                         (select 1
                                  from t_opr_charge a
                                 where a.chargeno_chr = t.chargeno_chr
                                   and a.hjalririaid_chr = ?
                                   and a.operdate_dat between
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                           and exists
                         (select 1
                                  from t_opr_charge a
                                 where a.chargeno_chr = t.chargeno_chr
                                   and a.hjalririaid_chr = ?
                                   and a.paytypeid_chr in ({0}))
                         group by t.bankname_vchr
                         order by t.bankname_vchr";
                strSQL = string.Format(strSQL, strWhere);

                s.CreateDatabaseParameter(ilen, out idpa);
                for (int i = 0; i < ilen; i++) {
                    idpa[i].Value = strPars[i];
                }
                ret = s.lngGetDataTableWithParameters(strSQL, ref dtbMzZj, idpa);
                #endregion

                /// 住院数据
                strSQL = @"select decode(t.bankname_vchr, '1', '居民IC卡', t.bankname_vchr) as bankname,
                            sum(1) as patnum,
                            sum(t.dealmoney_dec) as money
                        from t_opr_charge_icbc t
                        where t.status_int = 0
                        and t.bankname_vchr is not null
                        and t.cardflag_chr <> '4'
                        and t.payflag_dec = 2
                        and t.hjalririaid_chr = ?
                        and exists
                        (select 1
                                from t_opr_bih_charge a
                                where a.chargeno_chr = t.chargeno_chr
                                and a.hjalririaid_chr = ?
                                and a.operdate_dat between
                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                        group by t.bankname_vchr
                        order by t.bankname_vchr";

                // The inpatient query uses the inpatient charge table and payflag 2, with no pay
                // type filter. It has four placeholders, bound in the order hjalriria, hjalriria,
                // start, end.
                s.CreateDatabaseParameter(4, out idpa);
                idpa[0].Value = p_strHjalririaID;
                idpa[1].Value = p_strHjalririaID;
                idpa[2].Value = dtStart.ToString("yyyy-MM-dd 00:00:00");
                idpa[3].Value = dtEnd.ToString("yyyy-MM-dd 23:59:59");

                ret = s.lngGetDataTableWithParameters(strSQL, ref dtbZy, idpa);

                /// 组装数据
                List<string> banknames = new List<string>();
                // Bank names are gathered in first-seen order: first-query banks, then banks new
                // in the second, then banks new in the inpatient result. The Contains check keeps
                // each name once, and that order becomes the output row order.
                if (dtbPt != null) {
                    foreach (DataRow dr in dtbPt.Rows) {
                        if (banknames.Contains(dr["bankname"].ToString())) {
                            continue;
                        }
                        banknames.Add(dr["bankname"].ToString());
                    }
                }
                if (dtbMzZj != null) {
                    foreach (DataRow dr in dtbMzZj.Rows) {
                        if (banknames.Contains(dr["bankname"].ToString())) {
                            continue;
                        }
                        banknames.Add(dr["bankname"].ToString());
                    }
                }
                if (dtbZy != null) {
                    foreach (DataRow dr in dtbZy.Rows) {
                        if (banknames.Contains(dr["bankname"].ToString())) {
                            continue;
                        }
                        banknames.Add(dr["bankname"].ToString());
                    }
                }

                DataView dv = null;
                DataRow dr1 = null;
                decimal m = 0;
                foreach (string bankname in banknames) {
                    dr1 = p_dtbIcCardDealStat_Gy.NewRow();
                    dr1["bankname"] = bankname;
                    dv = dtbPt.DefaultView;
                    // Each query groups by bank, so the filter is expected to find one row, and
                    // only dv[0] is read.
                    dv.RowFilter = "bankname = '" + bankname + "'";
                    if (dv.Count > 0) {
                        // On parse failure TryParse sets m to 0, so a sum of nulls, read as empty
                        // text, is stored as 0.
                        decimal.TryParse(dv[0]["patnum"].ToString().Trim(), out m);
                        dr1["patnum_ptmz"] = m;
                        decimal.TryParse(dv[0]["money"].ToString().Trim(), out m);
                        dr1["money_ptmz"] = m;
                    } else {
                        // A bank absent from this query gets "0", which the decimal column
                        // converts to 0.
                        dr1["patnum_ptmz"] = "0";
                        dr1["money_ptmz"] = "0";
                    }
                    // Same lookup against the second outpatient result, filling the mbmz columns.
                    dv = dtbMzZj.DefaultView;
                    dv.RowFilter = "bankname = '" + bankname + "'";
                    if (dv.Count > 0) {
                        decimal.TryParse(dv[0]["patnum"].ToString().Trim(), out m);
                        dr1["patnum_mbmz"] = m;
                        decimal.TryParse(dv[0]["money"].ToString().Trim(), out m);
                        dr1["money_mbmz"] = m;
                    } else {
                        dr1["patnum_mbmz"] = "0";
                        dr1["money_mbmz"] = "0";
                    }
                    // Same lookup against the inpatient result, filling the zy columns.
                    dv = dtbZy.DefaultView;
                    dv.RowFilter = "bankname = '" + bankname + "'";
                    if (dv.Count > 0) {
                        decimal.TryParse(dv[0]["patnum"].ToString().Trim(), out m);
                        dr1["patnum_zy"] = m;
                        decimal.TryParse(dv[0]["money"].ToString().Trim(), out m);
                        dr1["money_zy"] = m;
                    } else {
                        dr1["patnum_zy"] = "0";
                        dr1["money_zy"] = "0";
                    }
                    dr1.EndEdit();
                    p_dtbIcCardDealStat_Gy.Rows.Add(dr1);
                }
                // Marks the built rows unchanged, so the table reaches the caller with no pending
                // changes.
                p_dtbIcCardDealStat_Gy.AcceptChanges();

            } catch (Exception Err) {
                // The exception is only logged, so rows already added stay in the out table and
                // ret keeps its last value.
                string strError = Err.Message;
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                bool blnRet = objLogger.LogError(Err);

            } finally {
                // Disposes the service whether the queries succeeded or failed.
                if (s != null) {
                    s.Dispose();
                    s = null;
                }
            }
            return ret;
        }
    }
}
