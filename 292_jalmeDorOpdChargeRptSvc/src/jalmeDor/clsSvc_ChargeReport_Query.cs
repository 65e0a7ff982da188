/*
 * Builds one employee's charge figures from the outpatient charge tables and returns them as six
 * tables and two signed counts from a single transactional method. IsRec and RecTimeArr pick one
 * of three query sets. The first takes recflag_int = 1 charges at the listed recdate_dat times,
 * matched mostly on recemp_chr. The second takes recflag_int = 0 charges with no time limit,
 * matched on operemp_chr. The third takes recflag_int = 0 charges with an invoice recorded at or
 * before the first listed time. Each set runs eight queries in the same order through one
 * clsHRPTableService, binding p_strHjalririaId and EmpID as positional parameters. Any exception
 * is logged, the transaction is aborted and 0 is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.EnterpriseServices;
using System.Linq;

using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;


namespace jalmeDor
{
    namespace Opd
    {
        namespace Charge
        {
            namespace Rpt
            {
            namespace Svc
            {
                /// <summary>
                /// 收费报表统计服务
                /// </summary>
                public partial class clsSvc_ChargeReport_Query : clsMiddleTierBase
                {
                    /// <summary>
                    /// 获取当前员工的当天收费信息
                    /// </summary>
                    [AutoComplete]
                    public long m_lngDayReckoning_Sollavio(string p_strHjalririaId, string EmpID, 
                       bool IsRec,List<string> RecTimeArr,string RptID,
                        out DataTable dtCharge, out DataTable dtInvoice, 
                        out DataTable dtPayment, out DataTable dtChargeCat, out DataTable dtChargeCat2, 
                        out decimal p_decJzs, out decimal p_decCfs, List<string> p_lstNoJzsTypeList, 
                        out DataTable dtChargeDetail)
                    {
                        #region 变量
                        // Holds the return code of the most recent query. Every call overwrites
                        // it, so on success the method returns whatever the final detail query
                        // returned, and the catch forces it to 0.
                        long lngRes = 0;
                        // Used differently by the branches. In the IsRec branch it becomes an "
                        // and (...) " clause of recdate_dat matches, appended to most queries. In
                        // the cutoff branch it holds RecTimeArr[0] as text, converted to a
                        // DateTime at every bind.
                        string TempStr = "";
                        // Reused for every query. Each SQL text is built in full just before the
                        // parameters for it are created.
                        string strSql = "";
                        // The IsRec invoice union is assembled from the first four slots of this
                        // array, in order, before being joined into strSql.
                        string[] strarrary = new string[8];
                        // In the cutoff branch this holds an EXISTS clause that is spliced into
                        // queries lacking their own invoice join. Because it carries a ? marker,
                        // it shifts the binding order of every query it enters.
                        string strTimeLimit = "";
                       
                        // All outputs are assigned before the try because C# requires out
                        // parameters to be set on every path, including the catch. Any table that
                        // no query reaches before a failure is handed back empty rather than null.
                        dtCharge = new DataTable();
                        dtInvoice = new DataTable();
                        dtPayment = new DataTable();                        
                        dtChargeCat = new DataTable();
                        dtChargeCat2 = new DataTable();
                        dtChargeDetail = new DataTable();
                        // Both counts start at 0 and keep that value when their query yields no
                        // row.
                        p_decJzs = 0;
                        p_decCfs = 0;
                        #endregion
                        // A single instance runs every query of the chosen branch in sequence and
                        // is disposed after the last one.
                        clsHRPTableService objHRPSvc;
                        // Recreated before each query by CreateDatabaseParameter, sized to exactly
                        // the number of ? markers in that query's text. Values are then set by
                        // index in the order the markers appear.
                        IDataParameter[] paras = null;
                        // Building SQL from RecTimeArr and parsing the cutoff both sit inside the
                        // try. Bad input such as an unparsable time therefore ends in the catch
                        // and the 0 return code rather than escaping to the caller.
                        try
                        {
                            // Created inside the try, so a failure while constructing it is also
                            // logged and turned into return code 0.
                            objHRPSvc = new clsHRPTableService();

                            // Accumulates "'id', 0, " pairs for the decode in the three jzs
                            // queries. Each pay type id listed in p_lstNoJzsTypeList maps to 0, so
                            // charges of those pay types add nothing to jzs.
                            string p_strPayIDs = string.Empty;

                            // A null or empty list still needs at least one search/result pair so
                            // the decode in the jzs query keeps a valid argument list. The else
                            // branch supplies a single pair for that purpose.
                            if (p_lstNoJzsTypeList != null && p_lstNoJzsTypeList.Count > 0)
                            {
                                foreach (string a in p_lstNoJzsTypeList)
                                {
                                    // Null entries are written as an empty literal, and embedded
                                    // single quotes are doubled so each id stays inside its own
                                    // SQL literal. Example: entries A and B give the text 'A', 0,
                                    // 'B', 0, with a trailing comma and space. The jzs query
                                    // follows that text with its default decode on type_int, so
                                    // the pairs must always end with a comma.
                                    p_strPayIDs = p_strPayIDs + "'" + (a == null ? "" : a.Replace("'", "''")) + "', 0, ";
                                }
                            }
                            else
                            {
                                // This single pair is the only content when no exclusion list is
                                // given, so no pay type ids are excluded from the jzs count by
                                // name.
                                p_strPayIDs += "'', 0, ";
                            }

                            // Branch one keeps rows with recflag_int = 1 whose recdate_dat equals
                            // one of the RecTimeArr times. RecTimeArr must be non-null and hold at
                            // least one entry here. With an empty list TempStr stays empty,
                            // Substring is asked for length -2 and throws, and the catch returns
                            // 0.
                            if (IsRec == true)
                            {
                                // Every entry adds one equality test, and the tests are joined by
                                // or, so a row matches if its recdate_dat equals any listed time
                                // exactly, to the second.
                                for (int i = 0; i < RecTimeArr.Count; i++)
                                {
                                    // Each time string is embedded as a to_date literal in
                                    // yyyy-mm-dd hh24:mi:ss form, with single quotes doubled. The
                                    // text ends in "or" so the next entry can follow. A string in
                                    // any other format makes to_date fail in the database, and
                                    // that exception reaches the catch.
                                    TempStr += " a.recdate_dat = to_date('" + RecTimeArr[i].ToString().Replace("'", "''") + "', 'yyyy-mm-dd hh24:mi:ss') or";

                                    strTimeLimit += " c.balance_dat = to_date('" + RecTimeArr[i].ToString().Replace("'", "''") + "', 'yyyy-mm-dd hh24:mi:ss') or";
                                }
                                // Cutting the last two characters removes the final "or". Example:
                                // one entry T gives " a.recdate_dat = to_date('T', 'yyyy-mm-dd
                                // hh24:mi:ss') or", which becomes " and ( a.recdate_dat =
                                // to_date('T', 'yyyy-mm-dd hh24:mi:ss') ) ". The clause names
                                // alias a, so it only fits queries in which a has a recdate_dat
                                // column.
                                TempStr = " and (" + TempStr.Substring(0, TempStr.Length - 2) + ") ";
                                strTimeLimit = " and (" + strTimeLimit.Substring(0, strTimeLimit.Length - 2) + ") ";

                                //获取当日的所有发票信息
                                strSql = @"select distinct a.chargeno_chr, a.paytypeid_chr, a.type_int,
                                                   to_char(c.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invotime,
                                                   a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.loveheartacctsum_mny
                                              from t_opr_charge a ,t_opr_outpatientrecipeinv c, t_opr_chargedefinv b2
                                             where a.recflag_int = 1                               
                                               and a.status_int = 1
                                                and a.chargeno_chr = b2.chargeno_chr
                                                and b2.invoiceno_vchr = c.invoiceno_vchr
                                                and a.totalsum_mny = c.totalsum_mny
                                               and a.hjalririaid_chr = ?
                                               and a.recemp_chr = ?" + " " + TempStr + "";
                                // The charge query just built joins each charge to its invoices
                                // through t_opr_chargedefinv and keeps only invoices whose
                                // totalsum_mny equals the charge's. distinct collapses identical
                                // rows, so a charge appears once per distinct invoice record time.
                                // Its two markers are p_strHjalririaId and EmpID, matched on
                                // recemp_chr.
                                objHRPSvc.CreateDatabaseParameter(2, out paras);
                                paras[0].Value = p_strHjalririaId;
                                paras[1].Value = EmpID;
                                // lngGetDataTableWithParameters fills dtCharge through ref. Its
                                // return code survives only until the next query overwrites
                                // lngRes.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtCharge, paras);
                                //获取当天的发票情况
                                strarrary[0] = @"select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.invoiceno_vchr = c.invoiceno_vchr " + " " + TempStr + "";
                                // strarrary[0] opens the flag 1 branch (type_int = 1) and ends
                                // with the time clause. This fragment supplies the rest of that
                                // branch's conditions, including its two markers, then opens the
                                // flag 2 branch. Splitting each branch around TempStr keeps the
                                // time clause inside the correct where list before union all.
                                strarrary[1] = @"
                                               and a.recflag_int = 1
                                               and a.status_int = 1
                                               and a.type_int = 1
                                               and a.hjalririaid_chr = ?
                                               and a.recemp_chr = ?  
                                                    
                                            union all   

                                            select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.invoiceno_vchr = c.invoiceno_vchr " + " " + TempStr + "" + " ";
                                // Closes the flag 2 branch (type_int = 2) and opens the flag 4
                                // branch. In the first three branches the flag value equals the
                                // type_int that branch selects, so a caller can tell invoice kinds
                                // apart by flag.
                                strarrary[2] = @"   
                                               and a.recflag_int = 1
                                               and a.status_int = 1
                                               and a.type_int = 2
                                               and a.hjalririaid_chr = ?
                                               and a.recemp_chr = ?                       
                                            
                                            union all

                                            select 4 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.invoiceno_vchr = c.invoiceno_vchr " + " " + TempStr + "";
                                // Closes the flag 4 branch and adds the reprint branch, flag 999,
                                // from t_opr_invoicerepeatprint with type_chr = '1'. There alias a
                                // is the reprint table, so TempStr filters the reprint row's own
                                // recdate_dat, and the employee is matched on printemp_chr. Only
                                // this branch fills orginvono, from sourceinvono_vchr; the others
                                // return an empty literal.
                                strarrary[3] = @"
                                               and a.recflag_int = 1
                                               and a.status_int = 1
                                               and a.type_int = 4
                                               and a.hjalririaid_chr = ?
                                               and a.recemp_chr = ?  

                                            union all                                

                                            select distinct 999 as flag, a.repprninvono_vchr as invono, a.printemp_chr as empid, a.sourceinvono_vchr as orginvono
                                             from t_opr_invoicerepeatprint  a
                                            where a.type_chr = '1'
                                              and a.hjalririaid_chr = ?
                                              and a.printemp_chr = ?" + " " + TempStr + "";
                                // The fragments only form valid SQL when joined in order 0 to 3,
                                // because each fragment finishes the branch the previous one
                                // opened. union all keeps every row, so duplicates are not removed
                                // across branches.
                                strSql = strarrary[0] + strarrary[1] + strarrary[2] + strarrary[3];
                                // OleDb binds ? markers by position, so values go in the order the
                                // markers appear in the text: one hjalriria/employee pair for each
                                // of the four union branches.
                                objHRPSvc.CreateDatabaseParameter(8, out paras);
                                paras[0].Value = p_strHjalririaId;
                                paras[1].Value = EmpID;
                                paras[2].Value = p_strHjalririaId;
                                paras[3].Value = EmpID;
                                paras[4].Value = p_strHjalririaId;
                                paras[5].Value = EmpID;
                                paras[6].Value = p_strHjalririaId;
                                paras[7].Value = EmpID;
                                // dtInvoice receives one row per invoice link from the first three
                                // branches and one per distinct reprint, all sharing the four
                                // columns flag, invono, empid and orginvono.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtInvoice, paras);
                                //根据发票分组 获取结算方式信息
                                strSql = @"select '#' || b.paytype_int as paytype,
                                                   sum(b.paysum_mny - b.refusum_mny) as paysum
                                              from t_opr_charge a, t_opr_payment b
                                             where a.chargeno_chr = b.chargeno_vchr
                                               and a.recflag_int = 1
                                               and a.status_int = 1 
                                               and a.hjalririaid_chr = ?
                                               and a.recemp_chr = ? " + TempStr + " " + @"
                                             group by b.paytype_int";
                                // The payment query sums net payments (paysum_mny - refusum_mny)
                                // per paytype_int for the matched charges. The paytype column is
                                // the code with a # prefix, so code 3 comes back as '#3'. TempStr
                                // is appended after the employee condition and before group by, so
                                // it filters rows before they are totalled.
                                objHRPSvc.CreateDatabaseParameter(2, out paras);
                                paras[0].Value = p_strHjalririaId;
                                paras[1].Value = EmpID;
                                // dtPayment holds one row per payment type code present among the
                                // matched charges. A code with no payments gives no row, not a
                                // zero row.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtPayment, paras);

                                //统计分类信息
                                strSql = @"select tb.groupid_chr, tb.groupname_chr, sum(b.tolfee_mny) as catsum
                                                 from t_opr_charge a,
                                                      t_opr_outpatientrecipesumde b,
                                                      (select b.groupid_chr, b.groupname_chr, c.typeid_chr
                                                         from t_aid_rpt_def a, t_aid_rpt_gop_def b, t_aid_rpt_gop_rla c
                                                        where a.rptid_chr = ?
                                                          and a.rptid_chr = b.rptid_chr
                                                          and b.rptid_chr = c.rptid_chr
                                                          and b.groupid_chr = c.groupid_chr(+)) tb
                                                where a.chargeno_chr = b.chargeno_chr
                                                  and b.itemcatid_chr = tb.typeid_chr(+)
                                                  and a.recflag_int = 1
                                                  and a.status_int = 1 
                                                  and a.hjalririaid_chr = ?
                                                  and a.recemp_chr = ? " + TempStr + " " + @"
                                                group by tb.groupid_chr, tb.groupname_chr";
                                // RptID is bound first because its marker sits in the inline view,
                                // which comes before the hjalriria and employee markers. Both outer
                                // joins keep rows. A fee category that is in no group of this
                                // report sums into a row with null group id and name. A category
                                // placed in two groups of the report counts in both.
                                objHRPSvc.CreateDatabaseParameter(3, out paras);
                                paras[0].Value = RptID;
                                paras[1].Value = p_strHjalririaId;
                                paras[2].Value = EmpID;
                                // catsum totals tolfee_mny from t_opr_outpatientrecipesumde across
                                // the matched charges. RptID only selects the group layout, not
                                // which charges count.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtChargeCat, paras);


                                // Totals tolfee_mny per item category inside t1, then outer-joins
                                // names from t_bse_chargeitemextype rows with flag_int = 1. A
                                // category without such a row keeps its total under the fixed
                                // fallback label from nvl. Its sortcode_int is null, so Oracle's
                                // default ascending order puts it after the named categories.
                                strSql = @"select nvl(t2.typename_vchr, '未注明') as catname, t1.catsum
                                              from (select b.itemcatid_chr, sum(b.tolfee_mny) as catsum
                                                      from t_opr_charge a, t_opr_outpatientrecipesumde b
                                                     where a.chargeno_chr = b.chargeno_chr
                                                       and a.recflag_int = 1
                                                       and a.status_int = 1
                                                       and a.hjalririaid_chr = ?
                                                       and a.recemp_chr = ? " + TempStr + " " + @"
                                                     group by b.itemcatid_chr) t1,
                                                   (select t.typeid_chr, t.typename_vchr, t.sortcode_int
                                                      from t_bse_chargeitemextype t
                                                     where t.flag_int = 1) t2
                                             where t1.itemcatid_chr = t2.typeid_chr(+)
                                             order by t2.sortcode_int";
                                // Only the two markers inside t1 need values. The name subquery t2
                                // has none, so two parameters cover the whole text.
                                objHRPSvc.CreateDatabaseParameter(2, out paras);
                                paras[0].Value = p_strHjalririaId;
                                paras[1].Value = EmpID;
                                // dtChargeCat2 gives the same money as dtChargeCat split by item
                                // category instead of by report group, so the two totals should
                                // agree when every category maps to exactly one group.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtChargeCat2, paras);

                                // Counts charges with a non-zero acctsum_mny, signed by type_int:
                                // types 1 and 3 add 1, types 2 and 4 subtract 1, any other type
                                // adds 0. The outer decode first tests paytypeid_chr against the
                                // p_strPayIDs pairs, and a listed pay type gives 0. A zero
                                // acctsum_mny falls through the case, which has no else, to null,
                                // and sum skips nulls. Example: charges type 1 with pay X, type 2
                                // with pay X, and type 1 with listed pay A, all with account sums,
                                // give 1 - 1 + 0 = 0.
                                strSql = @"select sum(case
                                                     when a.acctsum_mny != 0 then
                                                      decode(a.paytypeid_chr,
                                                            " + p_strPayIDs + @"
                                                             decode(a.type_int, 1, 1, 2, -1, 3, 1, 4, -1, 0))
                                                   end) as jzs
                                          from t_opr_charge a
                                         where a.recflag_int = 1
                                           and a.status_int = 1
                                           and a.hjalririaid_chr = ?
                                           and a.recemp_chr = ? " + TempStr;
                                // Two markers, in text order: p_strHjalririaId, then EmpID on
                                // recemp_chr. The pay type ids are part of the text, not
                                // parameters.
                                objHRPSvc.CreateDatabaseParameter(2, out paras);
                                paras[0].Value = p_strHjalririaId;
                                paras[1].Value = EmpID;
                                // Starts null so the check below also covers a call that leaves it
                                // unfilled. The query is an aggregate without group by, so when it
                                // runs it returns exactly one row, even when no charge matches.
                                DataTable dtJzs = null;
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtJzs, paras);
                                if (dtJzs != null && dtJzs.Rows.Count > 0)
                                {
                                    // Reads the single aggregate row. The cell is converted
                                    // through its trimmed string form, so a null sum reaches
                                    // ConvertObjToDecimal as an empty string.
                                    p_decJzs = clsCommon.ConvertObjToDecimal(dtJzs.Rows[0]["jzs"].ToString().Trim());
                                }
                                // Counts t_opr_reciperelation rows joined to the matched charges,
                                // with the same type_int signs as jzs but no pay type exclusion
                                // and no account sum condition. A charge with two relation rows
                                // counts twice. Example: a type 1 charge with two rows and a type
                                // 4 charge with one give 2 - 1 = 1.
                                strSql = @"select sum(decode(a.type_int, 1, 1, 2, -1, 3, 1, 4, -1, 0)) as cfs
                                              from t_opr_reciperelation t, t_opr_charge a
                                             where t.chargeno_chr = a.chargeno_chr
                                               and a.recflag_int = 1
                                               and a.status_int = 1
                                               and a.hjalririaid_chr = ?
                                               and a.recemp_chr = ? " + TempStr;
                                objHRPSvc.CreateDatabaseParameter(2, out paras);
                                paras[0].Value = p_strHjalririaId;
                                paras[1].Value = EmpID;
                                // Handled like dtJzs: a single aggregate row whose value may be
                                // null when no relation rows match.
                                DataTable dtCfs = null;
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtCfs, paras);
                                if (dtCfs != null && dtCfs.Rows.Count > 0)
                                {
                                    // Only the first row is read; with no group by there is never
                                    // more than one.
                                    p_decCfs = clsCommon.ConvertObjToDecimal(dtCfs.Rows[0]["cfs"].ToString().Trim());
                                }
                                // Returns one row per invoice for type_int 2 or 4 charges whose
                                // invoice total equals the charge total. fps and cfs are constant
                                // 1. jzs is 0 when acctsum_mny is zero and 1 otherwise, including
                                // when it is null. Each correlated subquery sums net payments of
                                // one paytype_int code (0, 1, 2, 3, 5, 6) for that charge, and nvl
                                // turns no payment into 0; payments with other codes appear in no
                                // column. Unlike the other queries in this branch, it matches
                                // EmpID on operemp_chr.
                                strSql = @"select b1.invoiceno_vchr,
                                                   1 as fps,
                                                   (case
                                                     when (a.acctsum_mny = 0) then
                                                      0
                                                     else
                                                      1
                                                   end) as jzs,
                                                   1 as cfs,
                                                   a.paytypeid_chr,
                                                   a.type_int,
                                                   a.totalsum_mny,
                                                   a.sbsum_mny,
                                                   a.acctsum_mny,
                                                   a.loveheartacctsum_mny as yhje,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 0),
                                                       0) as xj,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 1),
                                                       0) as yhk,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 2),
                                                       0) as zp,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 3),
                                                       0) as ick,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 5),
                                                       0) as hk,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 6),
                                                       0) as qt
                                              from t_opr_charge a, t_opr_outpatientrecipeinv b1, t_opr_chargedefinv b2
                                             where a.recflag_int = 1
                                               and a.status_int = 1
                                               and a.type_int in (2, 4)
                                               and a.chargeno_chr = b2.chargeno_chr
                                               and b2.invoiceno_vchr = b1.invoiceno_vchr
                                               and a.totalsum_mny = b1.totalsum_mny
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ? " + TempStr;
                                objHRPSvc.CreateDatabaseParameter(2, out paras);
                                paras[0].Value = p_strHjalririaId;
                                paras[1].Value = EmpID;
                                // This is the last query of the branch, so its return code becomes
                                // the method's result when nothing throws.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtChargeDetail, paras);
                            }
                            else
                            {

                                // Branch two runs when IsRec is false and RecTimeArr is null or
                                // empty. It takes every recflag_int = 0 charge, with no time
                                // limit, matching EmpID on operemp_chr in the charge queries and
                                // on printemp_chr in the reprint branch, where recdate_dat must
                                // also be null.
                                if (RecTimeArr == null || RecTimeArr.Count == 0)
                                {
                                    //获取当日的所有发票信息
                                    strSql = @"select a.chargeno_chr, a.paytypeid_chr, a.type_int,
                                                   to_char(b1.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invotime,
                                                   a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.loveheartacctsum_mny
                                              from t_opr_charge a ,t_opr_outpatientrecipeinv b1, t_opr_chargedefinv b2
                                                 where a.recflag_int = 0                               
                                                   and a.status_int = 1
                                                   and a.chargeno_chr = b2.chargeno_chr
                                                   and b2.invoiceno_vchr = b1.invoiceno_vchr
                                                   and a.totalsum_mny = b1.totalsum_mny
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ?";
                                    // Same charge and invoice join as branch one but without
                                    // distinct. A charge with several invoices whose totals equal
                                    // its own gives one row per invoice.
                                    objHRPSvc.CreateDatabaseParameter(2, out paras);
                                    paras[0].Value = p_strHjalririaId;
                                    paras[1].Value = EmpID;
                                    // dtCharge here carries the same columns as in branch one, so
                                    // the caller reads it the same way whichever branch ran.
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtCharge, paras);
                                    //获取当天的发票情况
                                    strSql = @"select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.invoiceno_vchr = c.invoiceno_vchr
                                               and a.recflag_int = 0
                                               and a.status_int = 1
                                               and a.type_int = 1
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ? 
                                                    
                                            union all   

                                            select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.invoiceno_vchr = c.invoiceno_vchr
                                               and a.recflag_int = 0
                                               and a.status_int = 1
                                               and a.type_int = 2
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ?                          
                                            
                                            union all

                                            select 4 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.invoiceno_vchr = c.invoiceno_vchr
                                               and a.recflag_int = 0
                                               and a.status_int = 1
                                               and a.type_int = 4
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ? 

                                            union all                                

                                            select distinct 999 as flag, a.repprninvono_vchr as invono, a.printemp_chr as empid, a.sourceinvono_vchr as orginvono
                                             from t_opr_invoicerepeatprint  a
                                            where a.type_chr = '1'
                                              and a.recdate_dat is null
                                              and a.hjalririaid_chr = ?
                                              and a.printemp_chr = ?";
                                    // Bound in marker order: one hjalriria/employee pair for each
                                    // of the four union branches.
                                    objHRPSvc.CreateDatabaseParameter(8, out paras);
                                    paras[0].Value = p_strHjalririaId;
                                    paras[1].Value = EmpID;
                                    paras[2].Value = p_strHjalririaId;
                                    paras[3].Value = EmpID;
                                    paras[4].Value = p_strHjalririaId;
                                    paras[5].Value = EmpID;
                                    paras[6].Value = p_strHjalririaId;
                                    paras[7].Value = EmpID;
                                    // The three charge branches carry no time condition here. Only
                                    // the reprint branch adds a filter beyond employee and
                                    // p_strHjalririaId, requiring recdate_dat to be null.
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtInvoice, paras);
                                    //根据发票分组 获取结算方式信息
                                    strSql = @"select '#' || b.paytype_int as paytype,
                                                   sum(b.paysum_mny - b.refusum_mny) as paysum
                                              from t_opr_charge a, t_opr_payment b
                                             where a.chargeno_chr = b.chargeno_vchr
                                               and a.recflag_int = 0
                                               and a.status_int = 1
                                              and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ?
                                             group by b.paytype_int";
                                    // Net payment totals per #-prefixed type code, as in branch
                                    // one, over every recflag_int = 0 charge of this operator.
                                    objHRPSvc.CreateDatabaseParameter(2, out paras);
                                    paras[0].Value = p_strHjalririaId;
                                    paras[1].Value = EmpID;
                                    // With no time limit, repeated calls before these charges
                                    // change state return the same totals.
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtPayment, paras);
                                    //统计分类信息
                                    strSql = @"select tb.groupid_chr, tb.groupname_chr, sum(b.tolfee_mny) as catsum
                                                 from t_opr_charge a,
                                                      t_opr_outpatientrecipesumde b,
                                                      (select b.groupid_chr, b.groupname_chr, c.typeid_chr
                                                         from t_aid_rpt_def a, t_aid_rpt_gop_def b, t_aid_rpt_gop_rla c
                                                        where a.rptid_chr = ?
                                                          and a.rptid_chr = b.rptid_chr
                                                          and b.rptid_chr = c.rptid_chr
                                                          and b.groupid_chr = c.groupid_chr(+)) tb
                                                where a.chargeno_chr = b.chargeno_chr
                                                  and b.itemcatid_chr = tb.typeid_chr(+)
                                                  and a.recflag_int = 0
                                                  and a.status_int = 1 
                                                  and a.hjalririaid_chr = ?
                                                  and a.operemp_chr = ?
                                                group by tb.groupid_chr, tb.groupname_chr";
                                    // RptID is bound first because its marker is in the inline
                                    // view ahead of the charge conditions. Outer-join behaviour,
                                    // including the null-group row, is the same as in branch one.
                                    objHRPSvc.CreateDatabaseParameter(3, out paras);
                                    paras[0].Value = RptID;
                                    paras[1].Value = p_strHjalririaId;
                                    paras[2].Value = EmpID;
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtChargeCat, paras);

                                    // Category totals with the fallback label and sort order as in
                                    // branch one, over all recflag_int = 0 charges of the
                                    // operator.
                                    strSql = @"select nvl(t2.typename_vchr, '未注明') as catname, t1.catsum
                                                  from (select b.itemcatid_chr, sum(b.tolfee_mny) as catsum
                                                          from t_opr_charge a, t_opr_outpatientrecipesumde b
                                                         where a.chargeno_chr = b.chargeno_chr
                                                           and a.recflag_int = 0
                                                           and a.status_int = 1
                                                           and a.hjalririaid_chr = ?
                                                           and a.operemp_chr = ?
                                                         group by b.itemcatid_chr) t1,
                                                       (select t.typeid_chr, t.typename_vchr, t.sortcode_int
                                                          from t_bse_chargeitemextype t
                                                         where t.flag_int = 1) t2
                                                 where t1.itemcatid_chr = t2.typeid_chr(+)
                                                 order by t2.sortcode_int";
                                    objHRPSvc.CreateDatabaseParameter(2, out paras);
                                    paras[0].Value = p_strHjalririaId;
                                    paras[1].Value = EmpID;
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtChargeCat2, paras);

                                    // The signed jzs count and pay type exclusion as in branch
                                    // one, with no time limit and the operator matched on
                                    // operemp_chr.
                                    strSql = @"select sum(case
                                                     when a.acctsum_mny != 0 then
                                                      decode(a.paytypeid_chr,
                                                            " + p_strPayIDs + @"
                                                             decode(a.type_int, 1, 1, 2, -1, 3, 1, 4, -1, 0))
                                                   end) as jzs
                                          from t_opr_charge a
                                         where a.recflag_int = 0
                                           and a.status_int = 1
                                           and a.hjalririaid_chr = ?
                                           and a.operemp_chr = ? ";
                                    // Two markers only, since p_strPayIDs is embedded as text and
                                    // there is no time clause.
                                    objHRPSvc.CreateDatabaseParameter(2, out paras);
                                    paras[0].Value = p_strHjalririaId;
                                    paras[1].Value = EmpID;
                                    DataTable dtJzs = null;
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtJzs, paras);
                                    if (dtJzs != null && dtJzs.Rows.Count > 0)
                                    {
                                        // Converted the same way as in branch one; the counts keep
                                        // 0 if no row comes back.
                                        p_decJzs = clsCommon.ConvertObjToDecimal(dtJzs.Rows[0]["jzs"].ToString().Trim());
                                    }
                                    // The relation-row count of branch one, over recflag_int = 0
                                    // charges of the operator, with no time limit.
                                    strSql = @"select sum(decode(a.type_int, 1, 1, 2, -1, 3, 1, 4, -1, 0)) as cfs
                                              from t_opr_reciperelation t, t_opr_charge a
                                             where t.chargeno_chr = a.chargeno_chr
                                               and a.recflag_int = 0
                                               and a.status_int = 1
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ? ";
                                    objHRPSvc.CreateDatabaseParameter(2, out paras);
                                    paras[0].Value = p_strHjalririaId;
                                    paras[1].Value = EmpID;
                                    DataTable dtCfs = null;
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtCfs, paras);
                                    if (dtCfs != null && dtCfs.Rows.Count > 0)
                                    {
                                        // Stays at the initial 0 when no row comes back.
                                        p_decCfs = clsCommon.ConvertObjToDecimal(dtCfs.Rows[0]["cfs"].ToString().Trim());
                                    }
                                    // Per-invoice detail for type_int 2 and 4 charges, with the
                                    // same constant and per-payment-code columns as branch one,
                                    // over every recflag_int = 0 charge of the operator.
                                    strSql = @"select b1.invoiceno_vchr,
                                                   1 as fps,
                                                   (case
                                                     when (a.acctsum_mny = 0) then
                                                      0
                                                     else
                                                      1
                                                   end) as jzs,
                                                   1 as cfs,
                                                   a.paytypeid_chr,
                                                   a.type_int,
                                                   a.totalsum_mny,
                                                   a.sbsum_mny,
                                                   a.acctsum_mny,
                                                   a.loveheartacctsum_mny as yhje,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 0),
                                                       0) as xj,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 1),
                                                       0) as yhk,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 2),
                                                       0) as zp,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 3),
                                                       0) as ick,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 5),
                                                       0) as hk,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 6),
                                                       0) as qt
                                              from t_opr_charge a, t_opr_outpatientrecipeinv b1, t_opr_chargedefinv b2
                                             where a.recflag_int = 0
                                               and a.status_int = 1
                                               and a.type_int in (2, 4)
                                               and a.chargeno_chr = b2.chargeno_chr
                                               and b2.invoiceno_vchr = b1.invoiceno_vchr
                                               and a.totalsum_mny = b1.totalsum_mny
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ? ";
                                    objHRPSvc.CreateDatabaseParameter(2, out paras);
                                    paras[0].Value = p_strHjalririaId;
                                    paras[1].Value = EmpID;
                                    // Final query of branch two; its return code is what the
                                    // method returns on success.
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtChargeDetail, paras);
                                }
                                else
                                {
                                    // Branch three reads only the first entry of RecTimeArr as an
                                    // inclusive upper bound; later entries are ignored. The text
                                    // must parse with Convert.ToDateTime under the current
                                    // culture. Otherwise the first bind throws FormatException and
                                    // the catch returns 0.
                                    TempStr = RecTimeArr[0].ToString();
                                    // Queries that do not join the invoice tables use this EXISTS
                                    // as their time limit. It keeps a charge when any of its
                                    // invoices was recorded at or before the cutoff, inclusive.
                                    // Its ? comes before the hjalriria and employee markers, so the
                                    // cutoff is always bound right after any RptID and before
                                    // them.
                                    strTimeLimit = @"exists(select 1 from t_opr_outpatientrecipeinv b1, t_opr_chargedefinv b2
                                                                                where a.chargeno_chr = b2.chargeno_chr
                                                                                and b2.invoiceno_vchr = b1.invoiceno_vchr
                                                                                and b1.recorddate_dat <=?)";


                                    //获取当日的所有发票信息
                                    strSql = @"select a.chargeno_chr, a.paytypeid_chr, a.type_int,
                                                       to_char(b1.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invotime,
                                                       a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.loveheartacctsum_mny
                                                  from t_opr_charge a, t_opr_outpatientrecipeinv b1, t_opr_chargedefinv b2
                                                 where a.recflag_int = 0                               
                                                   and a.status_int = 1
                                                   and a.chargeno_chr = b2.chargeno_chr
                                                   and b2.invoiceno_vchr = b1.invoiceno_vchr
                                                   and b1.recorddate_dat <=?
                                                   and a.totalsum_mny = b1.totalsum_mny
                                                   and a.hjalririaid_chr = ?
                                                   and a.operemp_chr = ?";
                                    // The charge query joins invoices directly and compares
                                    // b1.recorddate_dat with the cutoff, so it needs no EXISTS;
                                    // markers are cutoff, p_strHjalririaId, EmpID. Example: a
                                    // cutoff at 18:00:00 keeps an invoice recorded at 18:00:00 and
                                    // drops one recorded at 18:00:01.
                                    objHRPSvc.CreateDatabaseParameter(3, out paras);
                                    // Convert.ToDateTime runs again for every bind below on the
                                    // same text, so every cutoff marker receives the same DateTime
                                    // value.
                                    paras[0].Value = Convert.ToDateTime(TempStr);
                                    paras[1].Value = p_strHjalririaId;
                                    paras[2].Value = EmpID;
                                    // Only invoices recorded by the cutoff produce rows, so a
                                    // charge also having later invoices shows only its earlier
                                    // ones here.
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtCharge, paras);

                                    //获取当天的发票情况
                                    strSql = @"select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.invoiceno_vchr = c.invoiceno_vchr
                                               and c.recorddate_dat <= ?
                                               and a.recflag_int = 0
                                               and a.status_int = 1
                                               and a.type_int = 1
                                              
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ? 
                                                    
                                            union all   

                                            select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.invoiceno_vchr = c.invoiceno_vchr
                                               and c.recorddate_dat <= ? 
                                               and a.recflag_int = 0
                                               and a.status_int = 1
                                               and a.type_int = 2
                                             
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ?                          
                                            
                                            union all

                                            select 4 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.invoiceno_vchr = c.invoiceno_vchr
                                               and c.recorddate_dat <= ?
                                               and a.recflag_int = 0
                                               and a.status_int = 1
                                               and a.type_int = 4
                                              
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ? 

                                            union all                                

                                            select distinct 999 as flag, a.repprninvono_vchr as invono, a.printemp_chr as empid, a.sourceinvono_vchr as orginvono
                                             from t_opr_invoicerepeatprint  a
                                            where a.type_chr = '1'
                                              and a.recdate_dat is null
                                              and a.printdate_dat <= ?  
                                              and a.hjalririaid_chr = ?
                                              and a.printemp_chr = ?";
                                    // Each of the four union branches has cutoff, hjalriria and
                                    // employee markers in that order, giving 12. The reprint
                                    // branch compares printdate_dat with the cutoff instead of an
                                    // invoice date, and it still requires recdate_dat to be null.
                                    objHRPSvc.CreateDatabaseParameter(12, out paras);
                                    paras[0].Value = Convert.ToDateTime(TempStr);
                                    paras[1].Value = p_strHjalririaId;
                                    paras[2].Value = EmpID;
                                    paras[3].Value = Convert.ToDateTime(TempStr);
                                    paras[4].Value = p_strHjalririaId;
                                    paras[5].Value = EmpID;
                                    paras[6].Value = Convert.ToDateTime(TempStr);
                                    paras[7].Value = p_strHjalririaId;
                                    paras[8].Value = EmpID;
                                    paras[9].Value = Convert.ToDateTime(TempStr);
                                    paras[10].Value = p_strHjalririaId;
                                    paras[11].Value = EmpID;
                                    // dtInvoice has the same four columns as in the other
                                    // branches. The three charge branches test the invoice's
                                    // recorddate_dat, and the reprint branch tests printdate_dat.
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtInvoice, paras);

                                    // The EXISTS keeps a charge when at least one of its invoices
                                    // is recorded by the cutoff, even if others are recorded
                                    // later. It does not multiply rows the way a join would, so
                                    // each payment row of the charge is counted once.
                                    strSql = @"select '#' || b.paytype_int as paytype,
                                                       sum(b.paysum_mny - b.refusum_mny) as paysum
                                                  from t_opr_charge a, t_opr_payment b
                                                 where a.chargeno_chr = b.chargeno_vchr
                                                   and a.recflag_int = 0
                                                   and a.status_int = 1
                                                   and " + strTimeLimit + @"
                                                   and a.hjalririaid_chr = ?  
                                                   and a.operemp_chr = ?
                                                 group by b.paytype_int";
                                    // The payment totals here rely on the EXISTS time limit, so
                                    // the cutoff is bound before the hjalriria and employee.
                                    objHRPSvc.CreateDatabaseParameter(3, out paras);
                                    paras[0].Value = Convert.ToDateTime(TempStr);
                                    paras[1].Value = p_strHjalririaId;
                                    paras[2].Value = EmpID;
                                    // dtPayment therefore covers whole charges, while dtCharge and
                                    // dtChargeDetail list only the invoices recorded by the
                                    // cutoff.
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtPayment, paras);

                                    //统计分类信息
                                    strSql = @"select tb.groupid_chr, tb.groupname_chr, sum(b.tolfee_mny) as catsum
                                                 from t_opr_charge a,
                                                      t_opr_outpatientrecipesumde b,
                                                      (select b.groupid_chr, b.groupname_chr, c.typeid_chr
                                                         from t_aid_rpt_def a, t_aid_rpt_gop_def b, t_aid_rpt_gop_rla c
                                                        where a.rptid_chr = ?
                                                          and a.rptid_chr = b.rptid_chr
                                                          and b.rptid_chr = c.rptid_chr
                                                          and b.groupid_chr = c.groupid_chr(+)) tb
                                                where a.chargeno_chr = b.chargeno_chr
                                                  and b.itemcatid_chr = tb.typeid_chr(+)
                                                  and a.recflag_int = 0
                                                  and a.status_int = 1 
                                                  and " + strTimeLimit + @"
                                                  and a.hjalririaid_chr = ?   
                                                  and a.operemp_chr = ?
                                                group by tb.groupid_chr, tb.groupname_chr";
                                    // Marker order is RptID in the inline view, then the cutoff in
                                    // the EXISTS, then hjalriria and employee.
                                    objHRPSvc.CreateDatabaseParameter(4, out paras);
                                    paras[0].Value = RptID;
                                    paras[1].Value = Convert.ToDateTime(TempStr);
                                    paras[2].Value = p_strHjalririaId;
                                    paras[3].Value = EmpID;
                                    // Group totals cover whole charges admitted by the EXISTS, not
                                    // only their early invoices.
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtChargeCat, paras);

                                    // The cutoff marker is inside the grouped subquery t1, ahead
                                    // of the hjalriria and employee markers.
                                    strSql = @"select nvl(t2.typename_vchr, '未注明') as catname, t1.catsum
                                                  from (select b.itemcatid_chr, sum(b.tolfee_mny) as catsum
                                                          from t_opr_charge a, t_opr_outpatientrecipesumde b
                                                         where a.chargeno_chr = b.chargeno_chr
                                                           and a.recflag_int = 0
                                                           and a.status_int = 1
                                                           and " + strTimeLimit + @"
                                                           and a.hjalririaid_chr = ?  
                                                           and a.operemp_chr = ?
                                                         group by b.itemcatid_chr) t1,
                                                       (select t.typeid_chr, t.typename_vchr, t.sortcode_int
                                                          from t_bse_chargeitemextype t
                                                         where t.flag_int = 1) t2
                                                 where t1.itemcatid_chr = t2.typeid_chr(+)
                                                 order by t2.sortcode_int";
                                    // Bound in marker order: cutoff, hjalriria, employee.
                                    objHRPSvc.CreateDatabaseParameter(3, out paras);
                                    paras[0].Value = Convert.ToDateTime(TempStr);
                                    paras[1].Value = p_strHjalririaId;
                                    paras[2].Value = EmpID;
                                    // Each surviving category appears once, since the cutoff is
                                    // applied inside t1 before grouping.
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtChargeCat2, paras);

                                    // The jzs count takes the EXISTS cutoff, so charges are
                                    // limited by invoice record date even though this query reads
                                    // only t_opr_charge directly.
                                    strSql = @"select sum(case
                                                     when a.acctsum_mny != 0 then
                                                      decode(a.paytypeid_chr,
                                                            " + p_strPayIDs + @"
                                                             decode(a.type_int, 1, 1, 2, -1, 3, 1, 4, -1, 0))
                                                   end) as jzs
                                          from t_opr_charge a
                                         where a.recflag_int = 0
                                           and a.status_int = 1
                                           and " + strTimeLimit + @"
                                           and a.hjalririaid_chr = ?
                                           and a.operemp_chr = ? ";
                                    objHRPSvc.CreateDatabaseParameter(3, out paras);
                                    paras[0].Value = Convert.ToDateTime(TempStr);
                                    paras[1].Value = p_strHjalririaId;
                                    paras[2].Value = EmpID;
                                    DataTable dtJzs = null;
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtJzs, paras);
                                    if (dtJzs != null && dtJzs.Rows.Count > 0)
                                    {
                                        // Read from the single aggregate row, as in the other
                                        // branches.
                                        p_decJzs = clsCommon.ConvertObjToDecimal(dtJzs.Rows[0]["jzs"].ToString().Trim());
                                    }
                                    // Joins relation rows as in the other branches. The EXISTS
                                    // correlates on alias a, which here is still t_opr_charge, so
                                    // the cutoff is applied per charge and each relation row of an
                                    // admitted charge counts.
                                    strSql = @"select sum(decode(a.type_int, 1, 1, 2, -1, 3, 1, 4, -1, 0)) as cfs
                                              from t_opr_reciperelation t, t_opr_charge a
                                             where t.chargeno_chr = a.chargeno_chr
                                               and a.recflag_int = 0
                                               and a.status_int = 1
                                               and " + strTimeLimit + @"
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ? ";
                                    objHRPSvc.CreateDatabaseParameter(3, out paras);
                                    paras[0].Value = Convert.ToDateTime(TempStr);
                                    paras[1].Value = p_strHjalririaId;
                                    paras[2].Value = EmpID;
                                    DataTable dtCfs = null;
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtCfs, paras);
                                    if (dtCfs != null && dtCfs.Rows.Count > 0)
                                    {
                                        // With no admitted charges the sum is null rather than
                                        // zero.
                                        p_decCfs = clsCommon.ConvertObjToDecimal(dtCfs.Rows[0]["cfs"].ToString().Trim());
                                    }
                                    // The detail query filters invoices directly by
                                    // recorddate_dat, so only invoices recorded by the cutoff
                                    // appear, as in dtCharge.
                                    strSql = @"select b1.invoiceno_vchr,
                                                   1 as fps,
                                                   (case
                                                     when (a.acctsum_mny = 0) then
                                                      0
                                                     else
                                                      1
                                                   end) as jzs,
                                                   1 as cfs,
                                                   a.paytypeid_chr,
                                                   a.type_int,
                                                   a.totalsum_mny,
                                                   a.sbsum_mny,
                                                   a.acctsum_mny,
                                                   a.loveheartacctsum_mny as yhje,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 0),
                                                       0) as xj,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 1),
                                                       0) as yhk,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 2),
                                                       0) as zp,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 3),
                                                       0) as ick,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 5),
                                                       0) as hk,
                                                   nvl((select sum(b.paysum_mny - b.refusum_mny)
                                                         from t_opr_payment b
                                                        where a.chargeno_chr = b.chargeno_vchr
                                                          and b.paytype_int = 6),
                                                       0) as qt
                                              from t_opr_charge a, t_opr_outpatientrecipeinv b1, t_opr_chargedefinv b2
                                             where a.recflag_int = 0
                                               and a.status_int = 1
                                               and a.type_int in (2, 4)
                                               and a.chargeno_chr = b2.chargeno_chr
                                               and b2.invoiceno_vchr = b1.invoiceno_vchr
                                               and b1.recorddate_dat <=?
                                               and a.totalsum_mny = b1.totalsum_mny
                                               and a.hjalririaid_chr = ?
                                               and a.operemp_chr = ? ";
                                    // The detail query has its cutoff marker before the hjalriria
                                    // and employee.
                                    objHRPSvc.CreateDatabaseParameter(3, out paras);
                                    paras[0].Value = Convert.ToDateTime(TempStr);
                                    paras[1].Value = p_strHjalririaId;
                                    paras[2].Value = EmpID;
                                    // Final query of branch three; on success, its code is the
                                    // method's return value.
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtChargeDetail, paras);
                                }
                            }
                            // Reached only when every query in the chosen branch returns without
                            // throwing.
                            objHRPSvc.Dispose();
                        }
                        catch (Exception objEx)
                        {
                            // Exceptions are logged and not rethrown, so the caller sees only the
                            // return code. That code is 0 and the transaction is aborted. Output
                            // tables and counts keep whatever was filled before the failure.
                            string strErrMsg = objEx.Message;
                            // The full exception is written through clsLogText before the return
                            // code is forced to 0.
                            clsLogText objLogText = new clsLogText();
                            bool blnRes = objLogText.LogError(objEx);
                            lngRes = 0;
                            // ContextUtil.SetAbort votes to abort the COM+ transaction. With
                            // AutoComplete on the method, a normal return votes to commit instead.
                            ContextUtil.SetAbort();
                        }
                        // 0 is what the catch produces. On success the value comes from the last
                        // query run in the chosen branch.
                        return lngRes;
                    }
                }
            }
            }
        }
    }
}
