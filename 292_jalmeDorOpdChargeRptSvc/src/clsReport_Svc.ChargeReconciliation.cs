/*
 * Builds outpatient charge reports from Oracle queries. The reconciliation method runs a
 * five-branch union that sums fees by report group and payment kind, then folds the rows into one
 * row per group with a column per kind. It also runs a second union over charge invoices and
 * reprints to count invoices. The other two methods return departments linked to doctors and admin
 * bill rows for a bill type and time window. Every method creates its own clsHRPTableService and
 * disposes it in finally, escapes the hjalriria ID with m_strEscapeSqlText before splicing it into
 * SQL, and logs and swallows exceptions, returning the last long status it got.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Collections.Generic;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    public partial class clsReport_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// Doubles each single quote so the value can be placed inside a single-quoted SQL literal,
        /// e.g. a'b becomes a''b. A null input is returned as null rather than throwing.
        /// </summary>
        private static string m_strEscapeSqlText(string p_strValue)
        {
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Produces the charge reconciliation table (one row per report group) and the invoice
        /// counts for records whose recdate_dat falls in the given day range. RptID chooses which
        /// group definition maps item categories to rows. YbPayTypeArr and GyPayTypeArr hold
        /// paytypeid_chr codes that route account-charged fees between the kinds.
        /// </summary>
        [AutoComplete]
        public long m_lngChargeReckoning_SELBEZO(DateTime p_dtBeginRecDate, DateTime p_dtEndRecDate, string RptID, List<string> YbPayTypeArr, List<string> GyPayTypeArr, string p_strHjalririaID, out DataTable dtbCharge, out decimal p_decCfs, out decimal p_decFps, out decimal p_decZffps)
        {
            // Each query call overwrites lng, so on success the value returned is the status of
            // the invoice query, the last call made.
            long lng = 0;
            string sqlRecipeWhere = "";
            string strSql = "";
            // The output columns are all strings, and fee values are written with
            // decimal.ToString. xm is the group name, hj is the grand total, and zffy is the sum
            // of the xj, zp and xykzf columns.
            dtbCharge = new DataTable();
            dtbCharge.Columns.Add("xm", typeof(string));
            dtbCharge.Columns.Add("hj", typeof(string));
            dtbCharge.Columns.Add("ickzf", typeof(string));
            dtbCharge.Columns.Add("icktc", typeof(string));
            dtbCharge.Columns.Add("zffy", typeof(string));
            dtbCharge.Columns.Add("xj", typeof(string));
            dtbCharge.Columns.Add("zp", typeof(string));
            dtbCharge.Columns.Add("xykzf", typeof(string));
            dtbCharge.Columns.Add("jz", typeof(string));
            dtbCharge.Columns.Add("yh", typeof(string));
            dtbCharge.Columns.Add("gy", typeof(string));
            // The out totals are set before the try, so they hold zero if a query throws. p_decFps
            // and p_decZffps are only overwritten when the invoice query returns rows.
            p_decCfs = 0;
            p_decFps = 0;
            p_decZffps = 0;
            // The hjalriria ID is spliced as a literal into every subquery of both statements, so
            // it is escaped once here before any of them is built.
            p_strHjalririaID = m_strEscapeSqlText(p_strHjalririaID);
            // The service is created outside the try so that finally can always dispose it.
            clsHRPTableService oClsHRPTableService = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                DataTable dtTemp = null;
                DataTable dtInvo = null;
                string strYBPayCode = string.Empty;
                // Turns the list into a quoted, comma-separated IN list, e.g. [A, B'C] gives
                // 'A','B''C'. If the list is null or empty, it becomes a subquery returning no rows.
                if (YbPayTypeArr != null && YbPayTypeArr.Count > 0)
                {
                    for (int i = 0; i < YbPayTypeArr.Count; i++)
                    {
                        strYBPayCode += ",'"+m_strEscapeSqlText(YbPayTypeArr[i])+"'";
                    }
                    // Every item is written with a leading comma, so removing the leading comma
                    // leaves a list such as 'A','B'.
                    strYBPayCode = strYBPayCode.TrimStart(',');
                }
                else
                {
                    // A subquery with no rows makes "in ({0})" match nothing, while "not in ({0})"
                    // is true for every row. With no Yb codes, the IC卡统筹 branch returns nothing
                    // and the 记账 branch keeps every account-charged row.
                    strYBPayCode = "select null from dual where 1 = 0";
                }
                string strGYPayCode = string.Empty;
                // Gy codes get the same treatment. With none, the 市公医记账 branch is empty and the
                // IC卡统筹 branch's "not in ({2})" filter excludes nothing.
                if (GyPayTypeArr != null && GyPayTypeArr.Count > 0)
                {
                    for (int i = 0; i < GyPayTypeArr.Count; i++)
                    {
                        strGYPayCode += ",'" + m_strEscapeSqlText(GyPayTypeArr[i]) + "'";
                    }
                    strGYPayCode = strGYPayCode.TrimStart(',');
                }
                else
                {
                    strGYPayCode = "select null from dual where 1 = 0";
                }
                // Runs from the start of the begin day to 23:59:59 on the end day, so a begin and
                // end on the same day cover that whole day. The clause starts with " and", refers
                // to alias a, and is reused in both statements.
                sqlRecipeWhere = sqlRecipeWhere + " and (a.recdate_dat between to_date('" + p_dtBeginRecDate.ToString("yyyy-MM-dd 00:00:00") + "', 'yyyy-mm-dd hh24:mi:ss') and to_date('" + p_dtEndRecDate.ToString("yyyy-MM-dd 23:59:59") + "', 'yyyy-mm-dd hh24:mi:ss')) ";
                // Each of the five branches rebuilds subquery d, which maps item categories to
                // report groups for the report bound to its ?. The outer join keeps groups with no
                // category links. The first branch sums payments minus refunds per paytype_int,
                // where decode maps codes 1, 2 and 3 to labels and any other code to the cash
                // label. The other four branches sum recipe fees under fixed labels, and the pivot
                // below matches those label strings exactly.
                strSql = @"select d.groupid_chr id,
                                   d.groupname_chr xm,
                                   sum(c.paysum_mny - c.refusum_mny) fee,
                                   decode(c.paytype_int,
                                          1,
                                          '信用卡支付',
                                          2,
                                          '支票',
                                          3,
                                          'IC卡支付',
                                          '现金') paytype
                              from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                    (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                    (select * from t_opr_payment where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                                   (select d2.groupid_chr, d2.groupname_chr, d3.typeid_chr
                                      from  (select * from t_aid_rpt_def where hjalririaid_chr = '" + p_strHjalririaID + @"') d1,
                                            (select * from t_aid_rpt_gop_def where hjalririaid_chr = '" + p_strHjalririaID + @"') d2,
                                            (select * from t_aid_rpt_gop_rla where hjalririaid_chr = '" + p_strHjalririaID + @"') d3
                                     where d1.rptid_chr = d2.rptid_chr
                                       and d2.rptid_chr = d3.rptid_chr
                                       and d2.groupid_chr = d3.groupid_chr(+)
                                       and d1.rptid_chr = ?) d
                             where a.chargeno_chr = b.chargeno_chr
                               and a.chargeno_chr = c.chargeno_vchr
                               and b.itemcatid_chr = d.typeid_chr
                               and a.recflag_int = 1
                               and a.status_int = 1
                               {1}
                             group by d.groupid_chr, d.groupname_chr, c.paytype_int
                            union all
                            select  d.groupid_chr id, d.groupname_chr xm, sum(b.tolfee_mny - b.sbsum_mny - b.loveheartacctsum_mny) fee, 'IC卡统筹' paytype
                              from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                    (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                   (select d2.groupid_chr, d2.groupname_chr, d3.typeid_chr
                                      from  (select * from t_aid_rpt_def where hjalririaid_chr = '" + p_strHjalririaID + @"') d1,
                                            (select * from t_aid_rpt_gop_def where hjalririaid_chr = '" + p_strHjalririaID + @"') d2,
                                            (select * from t_aid_rpt_gop_rla where hjalririaid_chr = '" + p_strHjalririaID + @"') d3
                                     where d1.rptid_chr = d2.rptid_chr
                                       and d2.rptid_chr = d3.rptid_chr
                                       and d2.groupid_chr = d3.groupid_chr(+)
                                       and d1.rptid_chr = ?) d
                             where a.chargeno_chr = b.chargeno_chr
                               and b.itemcatid_chr = d.typeid_chr
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.acctsum_mny <> 0
                               and a.paytypeid_chr not in ({2})
                               and a.paytypeid_chr in ({0})
                               {1}
                             group by d.groupid_chr, d.groupname_chr
                            union all
                            select  d.groupid_chr id, d.groupname_chr xm, sum(b.tolfee_mny - b.sbsum_mny - b.loveheartacctsum_mny) fee, '市公医记账' paytype
                              from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                    (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                   (select d2.groupid_chr, d2.groupname_chr, d3.typeid_chr
                                      from  (select * from t_aid_rpt_def where hjalririaid_chr = '" + p_strHjalririaID + @"') d1,
                                            (select * from t_aid_rpt_gop_def where hjalririaid_chr = '" + p_strHjalririaID + @"') d2,
                                            (select * from t_aid_rpt_gop_rla where hjalririaid_chr = '" + p_strHjalririaID + @"') d3
                                     where d1.rptid_chr = d2.rptid_chr
                                       and d2.rptid_chr = d3.rptid_chr
                                       and d2.groupid_chr = d3.groupid_chr(+)
                                       and d1.rptid_chr = ?) d
                             where a.chargeno_chr = b.chargeno_chr
                               and b.itemcatid_chr = d.typeid_chr
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.acctsum_mny <> 0
                               and a.paytypeid_chr in ({2})
                               {1}
                             group by d.groupid_chr, d.groupname_chr
                            union all
                            select  d.groupid_chr id, d.groupname_chr xm, sum(b.tolfee_mny - b.sbsum_mny - b.loveheartacctsum_mny) fee, '记账' paytype
                              from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                    (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                   (select d2.groupid_chr, d2.groupname_chr, d3.typeid_chr
                                      from  (select * from t_aid_rpt_def where hjalririaid_chr = '" + p_strHjalririaID + @"') d1,
                                            (select * from t_aid_rpt_gop_def where hjalririaid_chr = '" + p_strHjalririaID + @"') d2,
                                            (select * from t_aid_rpt_gop_rla where hjalririaid_chr = '" + p_strHjalririaID + @"') d3
                                     where d1.rptid_chr = d2.rptid_chr
                                       and d2.rptid_chr = d3.rptid_chr
                                       and d2.groupid_chr = d3.groupid_chr(+)
                                       and d1.rptid_chr = ?) d
                             where a.chargeno_chr = b.chargeno_chr
                               and b.itemcatid_chr = d.typeid_chr
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.acctsum_mny <> 0
                               and a.paytypeid_chr not in ({0})
                               {1}
                             group by d.groupid_chr, d.groupname_chr
                            union all
                            select d.groupid_chr id, d.groupname_chr xm, sum(b.loveheartacctsum_mny) fee, '优惠' paytype
                              from  (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                    (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                   (select d2.groupid_chr, d2.groupname_chr, d3.typeid_chr
                                      from  (select * from t_aid_rpt_def where hjalririaid_chr = '" + p_strHjalririaID + @"') d1,
                                            (select * from t_aid_rpt_gop_def where hjalririaid_chr = '" + p_strHjalririaID + @"') d2,
                                            (select * from t_aid_rpt_gop_rla where hjalririaid_chr = '" + p_strHjalririaID + @"') d3
                                     where d1.rptid_chr = d2.rptid_chr
                                       and d2.rptid_chr = d3.rptid_chr
                                       and d2.groupid_chr = d3.groupid_chr(+)
                                       and d1.rptid_chr = ?) d
                             where a.chargeno_chr = b.chargeno_chr
                               and b.itemcatid_chr = d.typeid_chr
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.loveheartacctsum_mny <> 0
                               {1}
                             group by d.groupid_chr, d.groupname_chr";
                // {0} takes the Yb list, {1} the date clause and {2} the Gy list. Because the text
                // goes through string.Format, any literal brace added to this SQL must be doubled.
                strSql = string.Format(strSql, strYBPayCode, sqlRecipeWhere, strGYPayCode);
                // The statement has one ? per branch, five in all, and they are bound by position.
                // Each is set to RptID, so adding or removing a branch needs a matching parameter
                // count.
                oClsHRPTableService.CreateDatabaseParameter(5, out objParam);
                objParam[0].Value = RptID;
                objParam[1].Value = RptID;
                objParam[2].Value = RptID;
                objParam[3].Value = RptID;
                objParam[4].Value = RptID;
                lng = oClsHRPTableService.lngGetDataTableWithParameters(strSql, ref dtTemp, objParam);
                // Lists invoice numbers with a flag. Flags 1, 2 and 4 come from charges whose
                // type_int has that value, and 999 comes from reprint records with type_chr '1'.
                // Only the reprint branch is distinct, so union all keeps duplicates from the
                // other three.
                strSql = @"select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                                      from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                     where a.chargeno_chr = b.chargeno_chr
                                       and b.invoiceno_vchr = c.invoiceno_vchr
                                       and a.recflag_int = 1
                                       and a.status_int = 1
                                       and a.type_int = 1
                                       and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                       and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                       and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                        {0}
                                    union all
                                    select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                                      from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                     where a.chargeno_chr = b.chargeno_chr
                                       and b.invoiceno_vchr = c.invoiceno_vchr
                                       and a.recflag_int = 1
                                       and a.status_int = 1
                                       and a.type_int = 2
                                       and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                       and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                       and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                        {0}
                                    union all
                                    select 4 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                                      from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                     where a.chargeno_chr = b.chargeno_chr
                                       and b.invoiceno_vchr = c.invoiceno_vchr
                                       and a.recflag_int = 1
                                       and a.status_int = 1
                                       and a.type_int = 4
                                       and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                       and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                       and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                        {0}
                                    union all
                                    select distinct 999                 as flag,
                                                    a.repprninvono_vchr as invono,
                                                    a.printemp_chr      as empid
                                      from t_opr_invoicerepeatprint a
                                     where a.type_chr = '1'
                                           and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                        {0}";
                // The same date clause is spliced in, and in the last branch alias a is the
                // reprint table, so the clause filters that table's recdate_dat.
                strSql = string.Format(strSql, sqlRecipeWhere);
                lng = oClsHRPTableService.lngGetDataTableWithoutParameters(strSql, ref dtInvo);
                // If the first query returns no rows, dtbCharge is returned with its columns but
                // no rows.
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // The distinct ids are gathered first because the loop below keeps reassigning
                    // RowFilter on this same view. The sort makes output rows come out in
                    // ascending string order of id.
                    DataView dvTemp = dtTemp.DefaultView;
                    dvTemp.Sort = "id asc";
                    List<string> ids = new List<string>();
                    for (int i = 0, f = dvTemp.Count; i < f; i++)
                    {
                        if (!ids.Contains(dvTemp[i]["id"].ToString().Trim()))
                        {
                            ids.Add(dvTemp[i]["id"].ToString().Trim());
                        }
                    }
                    foreach (string id in ids)
                    {
                        // Every later filter in the loop starts from this id clause and adds a
                        // paytype condition.
                        string strFilter = "id = '" + id + "' ";
                        dvTemp.RowFilter = strFilter;
                        if (dvTemp.Count > 0)
                        {
                            // yfeeValue is reset before each payment kind and fills that kind's
                            // column. zffyValue adds up all seven kinds for hj. xjfeeValue adds
                            // only cash, cheque and credit card for zffy.
                            decimal yfeeValue = 0;
                            decimal zffyValue = 0;
                            decimal xjfeeValue = 0;
                            DataRow newRow = dtbCharge.NewRow();
                            // The name is taken from the first row for the id. Every branch groups
                            // by both id and name, so rows for one id normally share it.
                            newRow["xm"] = dvTemp[0]["xm"].ToString().Trim();
                            yfeeValue = 0;
                            // For example, with rows IC卡支付 20, IC卡统筹 30, 现金 10 and 支票 5 for a
                            // group, ickzf becomes 20, icktc 30, xj 10 and zp 5.
                            dvTemp.RowFilter = strFilter + " and paytype = 'IC卡支付'";
                            if (dvTemp.Count > 0)
                            {
                                foreach (DataRowView data in dvTemp)
                                {
                                    decimal fee = 0;
                                    // A DBNull or unparsable fee gives an empty or bad string, so
                                    // TryParse leaves fee at 0 and the row adds nothing.
                                    decimal.TryParse(data["fee"].ToString().Trim(), out fee);
                                    yfeeValue += fee;
                                    zffyValue += fee;
                                }
                            }
                            newRow["ickzf"] = yfeeValue.ToString();
                            yfeeValue = 0;
                            dvTemp.RowFilter = strFilter + " and paytype = 'IC卡统筹'";
                            if (dvTemp.Count > 0)
                            {
                                foreach (DataRowView data in dvTemp)
                                {
                                    decimal fee = 0;
                                    decimal.TryParse(data["fee"].ToString().Trim(), out fee);
                                    yfeeValue += fee;
                                    zffyValue += fee;
                                }
                            }
                            newRow["icktc"] = yfeeValue.ToString();
                            yfeeValue = 0;
                            // Cash, cheque and credit card also go into xjfeeValue. IC card,
                            // account, discount and Gy amounts do not.
                            dvTemp.RowFilter = strFilter + " and paytype = '现金'";
                            if (dvTemp.Count > 0)
                            {
                                foreach (DataRowView data in dvTemp)
                                {
                                    decimal fee = 0;
                                    decimal.TryParse(data["fee"].ToString().Trim(), out fee);
                                    yfeeValue += fee;
                                    xjfeeValue += fee;
                                    zffyValue += fee;
                                }
                            }
                            newRow["xj"] = yfeeValue.ToString();
                            yfeeValue = 0;
                            dvTemp.RowFilter = strFilter + " and paytype = '支票'";
                            if (dvTemp.Count > 0)
                            {
                                foreach (DataRowView data in dvTemp)
                                {
                                    decimal fee = 0;
                                    decimal.TryParse(data["fee"].ToString().Trim(), out fee);
                                    yfeeValue += fee;
                                    xjfeeValue += fee;
                                    zffyValue += fee;
                                }
                            }
                            newRow["zp"] = yfeeValue.ToString();

                            yfeeValue = 0;
                            dvTemp.RowFilter = strFilter + " and paytype = '信用卡支付'";
                            if (dvTemp.Count > 0)
                            {
                                foreach (DataRowView data in dvTemp)
                                {
                                    decimal fee = 0;
                                    decimal.TryParse(data["fee"].ToString().Trim(), out fee);
                                    yfeeValue += fee;
                                    xjfeeValue += fee;
                                    zffyValue += fee;
                                }
                            }
                            newRow["xykzf"] = yfeeValue.ToString();
                            yfeeValue = 0;
                            // These rows come from the branch limited to paytypeid_chr codes not
                            // in the Yb list.
                            dvTemp.RowFilter = strFilter + " and paytype = '记账'";
                            if (dvTemp.Count > 0)
                            {
                                foreach (DataRowView data in dvTemp)
                                {
                                    decimal fee = 0;
                                    decimal.TryParse(data["fee"].ToString().Trim(), out fee);
                                    yfeeValue += fee;
                                    zffyValue += fee;
                                }
                            }
                            newRow["jz"] = yfeeValue.ToString();
                            yfeeValue = 0;
                            // The discount amount is still added into the hj total.
                            dvTemp.RowFilter = strFilter + " and paytype = '优惠'";
                            if (dvTemp.Count > 0)
                            {
                                foreach (DataRowView data in dvTemp)
                                {
                                    decimal fee = 0;
                                    decimal.TryParse(data["fee"].ToString().Trim(), out fee);
                                    yfeeValue += fee;
                                    zffyValue += fee;
                                }
                            }
                            newRow["yh"] = yfeeValue.ToString();
                            yfeeValue = 0;
                            // These rows come from the branch limited to paytypeid_chr codes in
                            // the Gy list.
                            dvTemp.RowFilter = strFilter + " and paytype = '市公医记账'";
                            if (dvTemp.Count > 0)
                            {
                                foreach (DataRowView data in dvTemp)
                                {
                                    decimal fee = 0;
                                    decimal.TryParse(data["fee"].ToString().Trim(), out fee);
                                    yfeeValue += fee;
                                    zffyValue += fee;
                                }
                            }
                            newRow["gy"] = yfeeValue.ToString();
                            // Continuing the example above, with no other kinds, hj is 20+30+10+5
                            // = 65 and zffy is 10+5 = 15.
                            newRow["hj"] = zffyValue.ToString();
                            newRow["zffy"] = xjfeeValue.ToString();
                            newRow.EndEdit();
                            dtbCharge.Rows.Add(newRow);
                        }
                    }
                    // The added rows are marked Unchanged rather than Added.
                    dtbCharge.AcceptChanges();
                }
                if (dtInvo != null && dtInvo.Rows.Count > 0)
                {
                    DataView dv = dtInvo.DefaultView;
                    // Fps counts every row of the invoice union, reprints included. Zffps counts
                    // those whose flag is not 1. For example, 10 rows with 6 flagged 1 give Fps 10
                    // and Zffps 4.
                    p_decFps = dv.Count;
                    dv.RowFilter = "flag <> 1";
                    p_decZffps = dv.Count;
                }
            }

            catch (Exception objEx)
            {
                // The exception is logged and not rethrown. The caller gets whatever lng was last
                // assigned, and dtbCharge may hold only part of its rows.
                string errMess = objEx.Message;

                clsLogText objLogText = new clsLogText();
                bool IsFinish = objLogText.LogError(objEx);
            }
            finally
            {
                // Disposal runs whether or not a query threw.
                oClsHRPTableService.Dispose();
                oClsHRPTableService = null;
            }

            return lng;
        }

        /// <summary>
        /// Lists departments that appear in t_bse_doctorvsdept for this hjalriria. Distinct
        /// collapses the duplicate rows that come from several doctors sharing one department.
        /// dtbResult stays null unless the query call assigns it.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorVsDept_gy(string p_strHjalririaID, out System.Data.DataTable dtbResult)
        {
            // Stays 0 unless the query call returns, so a failure before it leaves 0.
            long returnValue = 0;



            dtbResult = null;
            clsHRPTableService oClsHRPTableService = null;


            try
            {
                // Both tables are restricted to the same hjalriria ID, which is escaped because it
                // is spliced in as a literal.
                string strSql = @"select distinct t.code_vchr,
                t.deptname_vchr,
                t.pycode_chr,
                t.wbcode_chr,
                t.deptid_chr
  from t_bse_doctorvsdept a, t_bse_deptdesc t
 where t.deptid_chr = a.deptid_chr
   and t.hjalririaid_chr = '" + m_strEscapeSqlText(p_strHjalririaID) + @"'
   and a.hjalririaid_chr = '" + m_strEscapeSqlText(p_strHjalririaID) + "'";

                oClsHRPTableService = new clsHRPTableService();
                // The query fills dtbResult through the ref argument, which is how the out
                // parameter gets a value.
                returnValue = oClsHRPTableService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);

            }
            catch (Exception e)
            {


                // The error is logged and swallowed, and the caller sees the return value and
                // dtbResult as they were before the failing call.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            finally
            {
                // The service is released after every call, so each request opens its own one.
                oClsHRPTableService.Dispose();
                oClsHRPTableService = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the main bill rows joined to their per-category fee rows, for bills with
        /// paytype_int 4 and the given bill type. The time window applies to either the bill date
        /// or the balance date, depending on p_blnTimeType.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAdminBillReport(string p_strHjalririaId, out DataTable p_dtResult, string p_strStartTime, string p_strEndTime, int p_intBillTypeID, bool p_blnTimeType)
        {

            long returnValue = 0;


            // The result table is created before the query, so the caller gets an empty table
            // rather than null if the query throws.
            p_dtResult = new DataTable();
            // The hjalriria ID is bound as a parameter for a but spliced as an escaped literal for
            // b. The ? markers are bound by position: bill type, hjalriria, then the two time
            // bounds.
            string strSql = @"select a.recorddate_dat,
                                   a.payer_chr,
                                   a.balance_dat,
                                   a.billtypeid_int,
                                   a.totalsum_mny,
                                   b.itemcatid_chr,
                                   b.tolfee_mny
                              from t_opr_mainbill a, t_opr_billcalcsumde b
                             where a.seqid_chr = b.seqid_chr
                               and a.paytype_int = 4
                               and a.billtypeid_int = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = '" + m_strEscapeSqlText(p_strHjalririaId) + "'";
            // True filters on billdate_dat, and false filters on balance_dat. Both variants add
            // exactly two ? markers, so the parameter count stays at four.
            if (p_blnTimeType == true)
                strSql += @" and a.billdate_dat between
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            else
                strSql += @" and a.balance_dat between
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            // As in the other methods, the service is created before the try so that finally can
            // dispose it.
            clsHRPTableService oClsHRPTableService = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Four parameters match the four ? markers. Their order must follow the order in
                // which the markers appear in strSql.
                oClsHRPTableService.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_intBillTypeID;
                objParams[1].Value = p_strHjalririaId;
                // The inputs must hold only a date part in yyyy-mm-dd form. The suffixes stretch
                // the window to cover the whole start and end days, and a value that already has a
                // time would not match the to_date mask.
                objParams[2].Value = p_strStartTime + " 00:00:00";
                objParams[3].Value = p_strEndTime + " 23:59:59";
                // The result rows fill p_dtResult through the ref argument.
                returnValue = oClsHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
            }
            catch (Exception e)
            {

                // The error is logged and swallowed, and the return value stays 0 unless the query
                // call had already returned.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            finally
            {
                // Disposal runs after both a successful and a failed query.
                oClsHRPTableService.Dispose();
                oClsHRPTableService = null;
            }
            return returnValue;

        }
    }
}
