/*
 * Runs outpatient charge report queries for a single site id and hands the results back as
 * DataTables through out parameters, with a long result code as the return value. Both methods
 * first pass a call-privilege check and return -1 if it fails, then open one clsHRPTableService
 * and run SQL whose `?` placeholders are bound by position. The first method either reads one
 * exact record date for one reconciling employee, or reads a date range with an optional employee
 * filter and then reduces the payment detail to totals per pay type. The second method produces
 * only the report-group totals, limited to a caller-supplied list of group ids. Exceptions are
 * logged and not rethrown, so callers must check the returned code and the out tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Linq;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    public partial class clsSvc_ChargeReport_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 【新增】门诊报表（交易报表-应收款报表）
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeAndCheckOutDatahistory(IPrincipal p_objPrincipal,
            enmHjalriria p_enmHjalriria,
            string p_strHjalririaId,
            string RptID,
            int RptType,
            string[] strDateArr,
            string BALANCEEMP,
            out DataTable dtRecipesumde,
            out DataTable dtCheckOut,
            out DataTable dtRecipeinv,
            bool p_blnIsYxey,
            out DataTable dtPayType)
        {
            // All four outputs start null so they are assigned on every exit, including the early
            // privilege return. Only the range path below fills dtPayType, and only for one site
            // kind.
            dtCheckOut = null;
            dtRecipesumde = null;
            dtRecipeinv = null;
            dtPayType = null;
            // A negative privilege result ends the call with -1 before any database work, so all
            // four tables stay null.
            long lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "Inf_clsSvc_ChargeReport_Query", "m_lngGetPayTypeAndCheckOutDatahistory");
            if (lngRes < 0)
                return -1;
            clsHRPTableService objHRPSvc = null;
            string strSqlClause = "";
            try
            {
                // 创建帮助组件实例
                objHRPSvc = new clsHRPTableService();// 获取第一章的数据
                // RptType 0 matches one exact record date (strDateArr[0]) and requires recemp_chr
                // to equal BALANCEEMP. Any other value reads the range strDateArr[0] to
                // strDateArr[1] and filters by employee only when BALANCEEMP is non-empty. Each
                // date string is parsed by to_date with the 'yyyy-mm-dd hh24:mi:ss' mask.
                if (RptType == 0)
                {
                    #region 获取第一张表的数据
                    // The inner query sums tolfee_mny per item category over charges with
                    // recflag_int = 1. The outer query maps those categories to the report groups
                    // of RptID through the relation table and sums them per group. Groups whose
                    // total is zero are dropped, and rows are ordered by group id.
                    strSqlClause = @"select a.groupname_chr as typename_vchr, sum(c.tolfee) as tolfee
                                 from t_aid_rpt_gop_def a,
                                      t_aid_rpt_gop_rla b,
                                      (select f.itemcatid_chr, sum(f.tolfee_mny) as tolfee
                                         from t_opr_charge d, t_opr_outpatientrecipesumde f
                                        where d.chargeno_chr = f.chargeno_chr
                                          and d.recflag_int = 1
                                          and d.recdate_dat = to_date (?, 'yyyy-mm-dd HH24:mi:ss')
                                          and d.recemp_chr = ?
                                          and d.hjalririaid_chr = ? and d.hjalririaid_chr=f.hjalririaid_chr
                                        group by f.itemcatid_chr) c
                                where a.groupid_chr = b.groupid_chr(+)
                                  and b.typeid_chr = c.itemcatid_chr(+)
                                  and a.rptid_chr = ?
                                  and b.rptid_chr = ? and a.hjalririaid_chr=? and a.hjalririaid_chr=b.hjalririaid_chr(+)
                                  and tolfee <> 0
                                group by a.groupid_chr, a.groupname_chr
                                order by a.groupid_chr";
                    IDataParameter[] sqlParamArray3 = null;
                    // There are six placeholders in text order: date, employee, site id, RptID,
                    // RptID, site id. The array index must follow that order, because each value
                    // is bound by its position.
                    objHRPSvc.CreateDatabaseParameter(6, out sqlParamArray3);
                    sqlParamArray3[0].Value = strDateArr[0];
                    sqlParamArray3[1].Value = BALANCEEMP;
                    sqlParamArray3[2].Value = p_strHjalririaId;
                    sqlParamArray3[3].Value = RptID;
                    sqlParamArray3[4].Value = RptID;
                    sqlParamArray3[5].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtRecipesumde, sqlParamArray3);
                    #endregion
                    #region 获取第二张表的数据
                    // Each charge joins to its payment rows through an inner join, so a charge
                    // with two payment records gives two rows. sbmoney is paid minus refunded:
                    // paysum 100 and refusum 30 give 70.
                    strSqlClause = @"select a.chargeno_chr, a.paytypeid_chr, a.totalsum_mny, a.sbsum_mny,
                                  a.acctsum_mny, a.operemp_chr as opremp_chr,
                                  a.operdate_dat as recorddate_dat, a.type_int, a.status_int,
                                  b.paytypeid_chr, b.paytypeno_vchr, b.internalflag_int, c.paytype_int,
                                  (c.paysum_mny - c.refusum_mny) as sbmoney
                             from t_opr_charge a, t_bse_patientpaytype b, t_opr_payment c
                            where a.paytypeid_chr = b.paytypeid_chr(+)
                              and a.chargeno_chr = c.chargeno_vchr
                              and a.recflag_int = 1
                              and a.recdate_dat = to_date (?, 'yyyy-mm-dd HH24:mi:ss')
                              and a.recemp_chr = ?
                              and a.hjalririaid_chr = ? and a.hjalririaid_chr=b.hjalririaid_chr and a.hjalririaid_chr=c.hjalririaid_chr 
                         order by a.chargeno_chr";
                    sqlParamArray3 = null;
                    objHRPSvc.CreateDatabaseParameter(3, out sqlParamArray3);
                    sqlParamArray3[0].Value = strDateArr[0];
                    sqlParamArray3[1].Value = BALANCEEMP;
                    sqlParamArray3[2].Value = p_strHjalririaId;
                    // lngRes is overwritten by each query, so the method returns the code of the
                    // last query that ran.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtCheckOut, sqlParamArray3);
                    #endregion
                    #region 获取第三张表的数据
                    // Lists reconciled charges with their invoice numbers, one row per invoice,
                    // ordered by operation time, then charge number, then invoice number.
                    strSqlClause = @"select a.chargeno_chr, a.patientid_chr, a.paytypeid_chr,
                                  a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.hjalririaacctsum_mny,
                                  a.operemp_chr, a.operdate_dat, a.recflag_int, a.recemp_chr,
                                  a.recdate_dat, a.type_int, a.status_int, a.doctorid_chr,
                                  a.deptid_chr, a.groupid_chr, a.note_vchr, b.invoiceno_vchr
                             from t_opr_charge a, t_opr_chargedefinv b
                            where a.chargeno_chr = b.chargeno_chr     
                              and a.recflag_int = 1     
                              and a.recdate_dat = to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                              and a.recemp_chr = ? and a.hjalririaid_chr=b.hjalririaid_chr and a.hjalririaid_chr=?
                         order by a.operdate_dat, a.chargeno_chr, b.invoiceno_vchr";
                    sqlParamArray3 = null;
                    objHRPSvc.CreateDatabaseParameter(3, out sqlParamArray3);
                    sqlParamArray3[0].Value = strDateArr[0];
                    sqlParamArray3[1].Value = BALANCEEMP;
                    sqlParamArray3[2].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtRecipeinv, sqlParamArray3);
                    #endregion
                }
                else
                {
                    // The anonymous object only carries the DataTable that becomes the summarised
                    // dtCheckOut at the end of this branch.
                    var objData = new
                    {
                        dtTmp = new DataTable()
                    };
                    // strWhere stays empty unless BALANCEEMP is non-empty. Every later query in
                    // this branch tests the same BALANCEEMP, so a value left over from an earlier
                    // query always matches the current one.
                    string strWhere = "";
                    string str_tmp = "";
                    #region 获取第一张表的数据
                    // The head ends inside the subquery's where clause. This lets the optional
                    // employee clause land before the subquery's group by, and str_tmp then closes
                    // the subquery and adds the outer filters.
                    strSqlClause = @"select a.groupname_chr as typename_vchr, sum(c.tolfee) as tolfee, '' as note
                                 from t_aid_rpt_gop_def a,
                                      t_aid_rpt_gop_rla b,
                                      (select f.itemcatid_chr, sum(f.tolfee_mny) as tolfee
                                         from t_opr_charge d, t_opr_outpatientrecipesumde f
                                        where d.chargeno_chr = f.chargeno_chr
                                          and d.recflag_int = 1
                                          and d.hjalririaid_chr = ? and d.hjalririaid_chr=f.hjalririaid_chr
                                          and d.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                              to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    str_tmp = @"
                                        group by f.itemcatid_chr) c
                                where a.groupid_chr = b.groupid_chr(+)
                                  and b.typeid_chr = c.itemcatid_chr(+)
                                  and a.rptid_chr = ?
                                  and b.rptid_chr = ? and a.hjalririaid_chr=b.hjalririaid_chr(+) and a.hjalririaid_chr=?
                                  and tolfee <> 0
                                group by a.groupid_chr, a.groupname_chr
                                order by a.groupid_chr";
                    IDataParameter[] sqlParamArray3 = null;
                    // Without an employee there are six values: site id, start, end, RptID, RptID,
                    // site id. With one, the recemp placeholder follows the dates in the text, so
                    // BALANCEEMP takes index 3 and the remaining three values shift up by one.
                    if (string.IsNullOrEmpty(BALANCEEMP))
                    {
                        objHRPSvc.CreateDatabaseParameter(6, out sqlParamArray3);
                        sqlParamArray3[0].Value = p_strHjalririaId;
                        sqlParamArray3[1].Value = strDateArr[0];
                        sqlParamArray3[2].Value = strDateArr[1];
                        sqlParamArray3[3].Value = RptID;
                        sqlParamArray3[4].Value = RptID;
                        sqlParamArray3[5].Value = p_strHjalririaId;
                    }
                    else
                    {
                        strWhere = @"
                                              and d.recemp_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(7, out sqlParamArray3);
                        sqlParamArray3[0].Value = p_strHjalririaId;
                        sqlParamArray3[1].Value = strDateArr[0];
                        sqlParamArray3[2].Value = strDateArr[1];
                        sqlParamArray3[3].Value = BALANCEEMP;
                        sqlParamArray3[4].Value = RptID;
                        sqlParamArray3[5].Value = RptID;
                        sqlParamArray3[6].Value = p_strHjalririaId;
                    }
                    // The pieces are joined as head, then employee clause, then tail, which is the
                    // order the parameter arrays above assume.
                    strSqlClause = strSqlClause + strWhere + str_tmp;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtRecipesumde, sqlParamArray3);
                    #endregion
                    #region 获取第二张表的数据
                    // Reads the value of one active system parameter by code and site id. The same
                    // SQL text is reused for four codes below, with dtRecipeinv serving as a
                    // scratch table until its final value is set at the end of this branch.
                    strSqlClause = @"select parmvalue_vchr
  from t_bse_sysparm
 where status_int = 1 and parmcode_chr = ? and hjalririaid_chr=?";
                    sqlParamArray3 = null;
                    objHRPSvc.CreateDatabaseParameter(2, out sqlParamArray3);
                    sqlParamArray3[0].Value = "0036";
                    sqlParamArray3[1].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtRecipeinv, sqlParamArray3);
                    ArrayList a1 = new ArrayList();//微信支付方式
                    ArrayList a2 = new ArrayList();//支付宝支付方式
                    ArrayList a3 = new ArrayList();//自助机支付方式
                    ArrayList a4 = new ArrayList();//云闪付支付方式
                    string[] str微信 = null;
                    string[] str支付宝 = null;
                    string[] strSj = null;
                    string[] strYsf = null;
                    string str = "";
                    if (lngRes > 0 && dtRecipeinv.Rows.Count > 0)
                    {
                        // Only the first row is read. Its value is trimmed and split on ';' with
                        // empty pieces dropped, so "a;;b;" yields ["a","b"].
                        str = dtRecipeinv.Rows[0]["parmvalue_vchr"].ToString().Trim();
                        str微信 = str.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        if (str微信 != null && str微信.Length > 0)
                        {
                            a1.AddRange(str微信);
                        }
                        // Clearing the table means the next lookup also starts from a null
                        // reference, as the first one did.
                        dtRecipeinv = null;
                    }
                    sqlParamArray3 = null;
                    objHRPSvc.CreateDatabaseParameter(2, out sqlParamArray3);
                    sqlParamArray3[0].Value = "0038";
                    sqlParamArray3[1].Value = p_strHjalririaId;
                    // strSqlClause still holds the parameter lookup here. Only the code value
                    // changes between these four calls.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtRecipeinv, sqlParamArray3);
                    if (lngRes > 0 && dtRecipeinv.Rows.Count > 0)
                    {
                        str = dtRecipeinv.Rows[0]["parmvalue_vchr"].ToString().Trim();
                        str支付宝 = str.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        if (str支付宝 != null && str支付宝.Length > 0)
                        {
                            a2.AddRange(str支付宝);
                        }
                        dtRecipeinv = null;
                    }
                    sqlParamArray3 = null;
                    objHRPSvc.CreateDatabaseParameter(2, out sqlParamArray3);
                    sqlParamArray3[0].Value = "1005";
                    sqlParamArray3[1].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtRecipeinv, sqlParamArray3);
                    if (lngRes > 0 && dtRecipeinv.Rows.Count > 0)
                    {
                        str = dtRecipeinv.Rows[0]["parmvalue_vchr"].ToString().Trim();
                        strSj = str.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        if (strSj != null && strSj.Length > 0)
                        {
                            a3.AddRange(strSj);
                        }
                        dtRecipeinv = null;
                    }
                    sqlParamArray3 = null;
                    objHRPSvc.CreateDatabaseParameter(2, out sqlParamArray3);
                    sqlParamArray3[0].Value = "9109";
                    sqlParamArray3[1].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtRecipeinv, sqlParamArray3);
                    if (lngRes > 0 && dtRecipeinv.Rows.Count > 0)
                    {
                        str = dtRecipeinv.Rows[0]["parmvalue_vchr"].ToString().Trim();
                        strYsf = str.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        if (strYsf != null && strYsf.Length > 0)
                        {
                            a4.AddRange(strYsf);
                        }
                        dtRecipeinv = null;
                    }
                    // This is the detail for the second table on the range path. It adds
                    // loveheartacctsum_mny and a pay type label from t_bse_paytype, and keeps only
                    // payments whose type row exists with status_int = 1. The label is the text
                    // after the first '.', so "01.X" gives "X". When there is no '.', instr
                    // returns 0 and substr starts at 1, so the whole value is returned.
                    strSqlClause = @"select a.chargeno_chr, a.paytypeid_chr, a.totalsum_mny, a.sbsum_mny,
                                  a.acctsum_mny, a.loveheartacctsum_mny, a.operemp_chr as opremp_chr,
                                  a.operdate_dat as recorddate_dat, a.type_int, a.status_int,
                                  b.paytypeid_chr, b.paytypeno_vchr, b.internalflag_int, c.paytype_int,
                                  (c.paysum_mny - c.refusum_mny) as sbmoney,substr(t.paytype_vchr, instr(t.paytype_vchr, '.') + 1) paytype
                             from t_opr_charge a, t_bse_patientpaytype b, t_opr_payment c,t_bse_paytype t
                            where a.paytypeid_chr = b.paytypeid_chr(+)
                              and c.paytype_int = t.paytypeid_vchr
                              and a.chargeno_chr = c.chargeno_vchr  and a.hjalririaid_chr=b.hjalririaid_chr and a.hjalririaid_chr=c.hjalririaid_chr 
                              and a.recflag_int = 1
                              and t.status_int = 1
                              and a.hjalririaid_chr = ? 
                              and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                              to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    // Here the tail is only the order by, so the optional employee clause is
                    // appended at the end of the where clause.
                    str_tmp = @"
                         order by a.chargeno_chr";
                    sqlParamArray3 = null;
                    // Three values (site id, start, end), or four with BALANCEEMP last, matching
                    // the placeholder order of head plus strWhere.
                    if (string.IsNullOrEmpty(BALANCEEMP))
                    {
                        objHRPSvc.CreateDatabaseParameter(3, out sqlParamArray3);
                        sqlParamArray3[0].Value = p_strHjalririaId;
                        sqlParamArray3[1].Value = strDateArr[0];
                        sqlParamArray3[2].Value = strDateArr[1];
                    }
                    else
                    {
                        strWhere = @"
                              and a.recemp_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(4, out sqlParamArray3);
                        sqlParamArray3[0].Value = p_strHjalririaId;
                        sqlParamArray3[1].Value = strDateArr[0];
                        sqlParamArray3[2].Value = strDateArr[1];
                        sqlParamArray3[3].Value = BALANCEEMP;
                    }
                    strSqlClause = strSqlClause + strWhere + str_tmp;
                    // dtCheckOut holds payment detail rows at this point. They are grouped by pay
                    // type below, and the grouped result replaces this table.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtCheckOut, sqlParamArray3);
                    // Only this hjalriria gets the per-patient-pay-type totals. For any other
                    // hjalriria, dtPayType stays null.
                    if (p_enmHjalriria == enmHjalriria.ixmelio)
                    {
                        DataTable dtPatientPayType = new DataTable();
                        string str_payTypeId = string.Empty;
                        // Unlike the four lookups above, this read of parameter 9122 does not
                        // filter on status_int.
                        strSqlClause = @"select t.parmvalue_vchr  from t_bse_sysparm t where t.parmcode_chr = ? and t.hjalririaid_chr = ?";
                        sqlParamArray3 = null;
                        objHRPSvc.CreateDatabaseParameter(2, out sqlParamArray3);
                        sqlParamArray3[0].Value = "9122";
                        sqlParamArray3[1].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtPatientPayType, sqlParamArray3);
                        if (lngRes > 0 && dtPatientPayType.Rows.Count > 0)
                        {
                            // Only the first row is used. An empty or missing value skips the
                            // query, leaving dtPayType null.
                            str_payTypeId = dtPatientPayType.Rows[0]["parmvalue_vchr"].ToString();
                        }
                        if (!string.IsNullOrEmpty(str_payTypeId))
                        {
                            // The ids are inserted as SQL text inside in(...) rather than bound,
                            // so the stored value is used exactly as written once each ';' becomes
                            // ','. For example, "A;B" becomes "A,B".
                            str_payTypeId = str_payTypeId.Replace(';', ',');
                            // The outer select groups the detail by patient pay type name and sums
                            // acctsum_mny into totalmny, with an empty note column. This gives one
                            // row per name.
                            strSqlClause = @"select t.paytypename_vchr paytype, sum(t.acctsum_mny) totalmny,''note
                                            from (select a.chargeno_chr,
                                                        a.paytypeid_chr,
                                                        a.totalsum_mny,
                                                        a.sbsum_mny,
                                                        a.acctsum_mny,
                                                        a.loveheartacctsum_mny,
                                                        a.operemp_chr as opremp_chr,
                                                        a.operdate_dat as recorddate_dat,
                                                        a.type_int,
                                                        a.status_int,
                                                        b.paytypeno_vchr,
                                                        b.paytypename_vchr,
                                                        b.internalflag_int,
                                                        c.paytype_int,
                                                        (c.paysum_mny - c.refusum_mny) as sbmoney
                                                    from t_opr_charge a, t_bse_patientpaytype b, t_opr_payment c
                                                    where a.paytypeid_chr = b.paytypeid_chr(+)
                                                    and a.chargeno_chr = c.chargeno_vchr  and a.hjalririaid_chr=b.hjalririaid_chr and a.hjalririaid_chr=c.hjalririaid_chr 
                                                    and a.recflag_int = 1
                                                    and a.hjalririaid_chr = ?
                                                    and a.recdate_dat between
                                                        to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                        to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                            // The in-list filter comes after the optional employee clause and then
                            // closes the inner select as t. It adds no placeholders, so the array
                            // still has three or four entries.
                            str_tmp = @" and a.paytypeid_chr in(" + str_payTypeId + @")
                                                    order by a.chargeno_chr) t
                                            group by t.paytypename_vchr";
                            sqlParamArray3 = null;
                            if (string.IsNullOrEmpty(BALANCEEMP))
                            {
                                objHRPSvc.CreateDatabaseParameter(3, out sqlParamArray3);
                                sqlParamArray3[0].Value = p_strHjalririaId;
                                sqlParamArray3[1].Value = strDateArr[0];
                                sqlParamArray3[2].Value = strDateArr[1];
                            }
                            else
                            {
                                // This clause has no leading line break, but it still joins the
                                // where clause because the in-list text that follows starts with
                                // its own " and".
                                strWhere = @" and a.recemp_chr = ?";
                                objHRPSvc.CreateDatabaseParameter(4, out sqlParamArray3);
                                sqlParamArray3[0].Value = p_strHjalririaId;
                                sqlParamArray3[1].Value = strDateArr[0];
                                sqlParamArray3[2].Value = strDateArr[1];
                                sqlParamArray3[3].Value = BALANCEEMP;
                            }
                            strSqlClause = strSqlClause + strWhere + str_tmp;
                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtPayType, sqlParamArray3);
                        }
                    }
                    // Columns added by name only default to string type, so each decimal sum is
                    // stored as text, and note is left DBNull in every row.
                    objData.dtTmp.Columns.Add("paytype");
                    objData.dtTmp.Columns.Add("totalmny");
                    objData.dtTmp.Columns.Add("note");
                    // Groups the detail rows by the derived paytype and sums sbmoney. Rows (X,70),
                    // (X,30), (Y,50) become X 100 and Y 50. A DBNull sbmoney makes Field<decimal>
                    // throw, which sends control to the catch below with the outputs as they stand
                    // at that moment.
                    var query = from dr in dtCheckOut.AsEnumerable()
                                group dr by new
                                {
                                    paytype = dr.Field<string>("paytype")
                                } into groups
                                select new
                                {
                                    groups.Key.paytype,
                                    sbmoney = groups.Sum(n => n.Field<decimal>("sbmoney"))
                                };
                    // Rows are added in the order each paytype first appears in dtCheckOut, which
                    // is sorted by charge number.
                    query.ToList().ForEach(m =>
                    {
                        DataRow drNew = objData.dtTmp.NewRow();
                        drNew["paytype"] = m.paytype;
                        drNew["totalmny"] = m.sbmoney;
                        objData.dtTmp.Rows.Add(drNew);
                    });
                    // Callers on the range path receive the per-type summary in dtCheckOut and an
                    // empty, non-null dtRecipeinv. The group totals are in dtRecipesumde.
                    dtCheckOut = objData.dtTmp;
                    dtRecipeinv = new DataTable();
                    #endregion
                }
                // Dispose runs only when no exception was raised. The finally block only drops the
                // reference.
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                // The exception is logged through clsLogText and swallowed. The return value is
                // whatever lngRes last held, which may be a positive code from a query that
                // finished before the failure.
                string strErrMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 门诊报表（交易报表-药品交易）
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeAndCheckOutDatahistory_Drug(IPrincipal p_objPrincipal,
            enmHjalriria p_enmHjalriria,
            string p_strHjalririaId,
            string RptID,
            List<string> lstRptGroupID,
            string[] strDateArr,
            string BALANCEEMP,
            out DataTable dtRecipesumde)
        {
            // There is a single output, null until the group query fills it.
            dtRecipesumde = null;
            // A negative privilege result returns -1 with dtRecipesumde still null.
            long lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "Inf_clsSvc_ChargeReport_Query", "m_lngGetPayTypeAndCheckOutDatahistory_Drug");
            if (lngRes < 0) return -1;

            clsHRPTableService objHRPSvc = null;
            string strSqlClause = "";
            try
            {
                objHRPSvc = new clsHRPTableService();

                // Builds one placeholder per group id: three ids give ",?,?,?", and Substring(1)
                // drops the leading comma to give "?,?,?". An empty list makes Substring throw on
                // "", and a null list fails in the foreach. Both are caught and logged, so the
                // method returns the privilege result with a null table.
                string strGroups = "";
                foreach (string strGroupID in lstRptGroupID)
                {
                    strGroups = strGroups + ",?";
                }
                strGroups = strGroups.Substring(1);

                string strWhere = "";
                string str_tmp = "";

                #region 获取第一张表的数据
                // This head matches the range path of the first method: reconciled charges for one
                // site between two dates, summed per item category. It ends inside the subquery so
                // the optional employee clause can follow.
                strSqlClause = @"select a.groupname_chr as typename_vchr, sum(c.tolfee) as tolfee, '' as note
                                 from t_aid_rpt_gop_def a,
                                      t_aid_rpt_gop_rla b,
                                      (select f.itemcatid_chr, sum(f.tolfee_mny) as tolfee
                                         from t_opr_charge d, t_opr_outpatientrecipesumde f
                                        where d.chargeno_chr = f.chargeno_chr
                                          and d.recflag_int = 1
                                          and d.hjalririaid_chr = ?
                                          and d.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                              to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                // The outer filter limits rows to RptID and to the listed group ids. Unlike the
                // first method, it has no site condition on the group tables.
                str_tmp = @"
                                        group by f.itemcatid_chr) c
                                where a.groupid_chr = b.groupid_chr(+)
                                  and b.typeid_chr = c.itemcatid_chr(+)
                                  and a.rptid_chr = ? and a.groupid_chr in (_GROUPID_CHR_)
                                  and b.rptid_chr = ?
                                  and tolfee <> 0
                                group by a.groupid_chr, a.groupname_chr
                                order by a.groupid_chr";

                // The token is replaced by placeholders only, so every group id is still passed as
                // a bound value.
                str_tmp = str_tmp.Replace("_GROUPID_CHR_", strGroups);

                IDataParameter[] sqlParamArray3 = null;
                int intGroupIdx = 0;
                if (string.IsNullOrEmpty(BALANCEEMP))
                {
                    // Each `?` is bound by position, in the order it appears in the SQL: hjalriria,
                    // the two dates, RptID, one value per group id, then RptID again. With 3 group
                    // ids this is 8 parameters: ids at indexes 4 to 6 and the trailing RptID at 7.
                    objHRPSvc.CreateDatabaseParameter(5 + lstRptGroupID.Count, out sqlParamArray3);
                    sqlParamArray3[0].Value = p_strHjalririaId;
                    sqlParamArray3[1].Value = strDateArr[0];
                    sqlParamArray3[2].Value = strDateArr[1];
                    sqlParamArray3[3].Value = RptID;
                    intGroupIdx = 4;
                }
                else
                {
                    // With an employee there are 6 + Count values: site id, start, end,
                    // BALANCEEMP, RptID, then the ids. With 3 ids that makes 9 slots, with the ids
                    // at 5 to 7 and the trailing RptID at 8.
                    strWhere = @"
                                              and d.recemp_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(6 + lstRptGroupID.Count, out sqlParamArray3);
                    sqlParamArray3[0].Value = p_strHjalririaId;
                    sqlParamArray3[1].Value = strDateArr[0];
                    sqlParamArray3[2].Value = strDateArr[1];
                    sqlParamArray3[3].Value = BALANCEEMP;
                    sqlParamArray3[4].Value = RptID;
                    intGroupIdx = 5;
                }
                // The ids are bound in list order straight after the first RptID, matching the
                // order of the placeholders inside "in (...)".
                for (int i = 0; i < lstRptGroupID.Count; i++)
                {
                    sqlParamArray3[intGroupIdx + i].Value = lstRptGroupID[i];
                }
                // The last slot always holds the second RptID, for b.rptid_chr, since that
                // placeholder follows the in-list in the text.
                sqlParamArray3[intGroupIdx + lstRptGroupID.Count].Value = RptID;
                strSqlClause = strSqlClause + strWhere + str_tmp;
                // The code from this single query is the value the method returns.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClause, ref dtRecipesumde, sqlParamArray3);
                #endregion

                // As in the first method, Dispose is reached only on success.
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed, and lngRes keeps its earlier value, so a
                // failure after the privilege check returns that check's result with a null table.
                string strErrMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc = null;
            }
            return lngRes;
        }
    }
}
